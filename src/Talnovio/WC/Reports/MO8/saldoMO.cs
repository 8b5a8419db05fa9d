namespace Talnovio.WC.Reports.MO8
{
    /// <summary>
    /// Balance of one employee on one account and KEKV, split into debit and credit.
    /// </summary>
    public class saldoMO
    {
        public int id_sotr;
        public int id_schet;
        public string name_schet;
        public double sumD;//Сальдо Дебет
        public double sumK;//Сальдо Кредит
        public int id_kekv;
        public int id_kekvdet;
        public string name_kekv;
        public string name_kekvdet;
        public string fio;
        /// <summary>
        /// Активно только для вывода сальдо и не доступно для вывода инфо по остальным полям
        /// </summary>
        public int isFill = 0;
    }
}
