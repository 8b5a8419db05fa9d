/*
 * Plain data holder with only public fields and no methods: names and ids, seven sub strings, four
 * amounts, three level indexes, two text forms, four flags and a count.
 */
namespace Talnovio.WC.Reports.BalanceOborotkaDet
{
    public class Schet
    {
        public string name_schet;
        public string name_kekv;
        public string name_kekvdet;
        public int id_schet;
        public int id_kekv;
        public int id_kekvdet;
        public string sub1;
        public string sub2;
        public string sub3;
        public string sub4;
        public string sub5;
        public string sub6;
        public string sub7;
        /// <summary>
        /// The four amounts start at 0.0, so values can be added to them without first being set.
        /// </summary>
        public double saldoB = 0.0;
        public double saldoE = 0.0;
        public double dt = 0.0;
        public double kt = 0.0;
        /// <summary>
        /// These three start at -1 rather than 0, so an index never assigned differs from index 0.
        /// </summary>
        public int nClass = -1;
        public int nFirstSchet = -1;
        public int nSecondSchet = -1;
        /// <summary>
        /// Both start as empty strings rather than null.
        /// </summary>
        public string mainSchet = string.Empty;
        public string fullSchet = string.Empty;
        public bool typeCalc = false;
        public bool isClass = false;
        public bool isFirstSchet = false;
        public bool isSecondSchet = false;
        public int countSubsSchet = 0;
    }
}
