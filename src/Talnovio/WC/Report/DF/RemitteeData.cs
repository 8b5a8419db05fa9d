namespace Talnovio.WC.Report.DF
{
    /// <summary>
    /// One alimony recipient of one employee, summed from the payroll journal for the quarter.
    /// </summary>
    public class RemitteeData
    {
        public int      id_sotrudnik;
        public string   fio_sotrdunik;
        public string   fio_remittee;
        public string   inn_remittee;

        public double   sum_dohod;
        public double   sum_posttax;
        public double   sum_dohod_clearposttax;

        public RemitteeData()
        {
            fio_sotrdunik   = string.Empty;
            fio_remittee    = string.Empty;
            inn_remittee    = string.Empty;
            sum_dohod       = 0;
            sum_posttax     = 0;
            sum_dohod_clearposttax = 0;
        }
    }
}
