namespace Talnovio.WC.Reports.MO8
{
    /// <summary>
    /// Totals grouped by KEKV and account, each split into debit and credit.
    /// </summary>
    public class saldoEnd
    {
        public string kekv;
        public string schet;
        /// <summary>
        /// Суммы оборотов за месяц
        /// </summary>
        public double sumD;
        public double sumK;
        /// <summary>
        /// Сальдо на начало месяца
        /// </summary>
        public double sumSaldoBegD;
        public double sumSaldoBegK;
        /// <summary>
        /// Сальдо на конец месяца
        /// </summary>
        public double sumSaldoEndD;
        public double sumSaldoEndK;
    }
}
