using System;

namespace Talnovio.WC.Reports.MO8
{
    /// <summary>
    /// One turnover line for an employee on one account and KEKV. It holds debit and credit sums
    /// with their document numbers, plus opening and closing balances.
    /// </summary>
    public class oborotiMO
    {
        public DateTime date;
        public string nameSchet;//Наименование счета
        public int id_schet;//id счета
        public int id_sf;//id специального фонда
        public string kekv;//КЕКВ
        public string kekvdet;//КЕКВ
        public string nameDep;//Наименование структурного подразделения
        public string fio;//ФИО
        public int id_sotr;//id сотрудника
        public double sumD;//Дебет
        public double sumK;//Кредит
        public string ndokD;//Номер дебетового документа
        public string ndokK;//Номер кредитового документа
        public double saldoBeginD;
        public double saldoBeginK;
        public double saldoEndD;
        public double saldoEndK;
        /// <summary>
        /// When true, the line carries only balances. It defaults to false.
        /// </summary>
        public bool isOnlySaldo=false;//Только сальдо?
    }
}
