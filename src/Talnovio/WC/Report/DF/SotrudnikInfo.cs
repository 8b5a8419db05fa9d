/*
 * Holds one record's identifying strings, rate and totals, plus a NakInfo with its three numbered
 * groups, which the constructor creates.
 */
namespace Talnovio.WC.Report.DF
{
    public class SotrudnikInfo
    {
        public int      id_sotr;
        public int      sotr_type;
        public string   fio;
        public string   bdatework;
        public string   edatework;
        public string   inn;
        public string   tabnumber;
        public int      type_pilga;
        public double   procentPilga;

        public double dohod;
        public double nalog;

        public NakInfo nakInfo;

        /// <summary>
        /// fio, inn and tabnumber are not set here and stay null, while the two work-date strings
        /// start empty.
        /// </summary>
        public SotrudnikInfo()
        {
            nakInfo     = new NakInfo();
            bdatework   = string.Empty;
            edatework   = string.Empty;
            dohod       = 0;
            nalog       = 0;
        }
    }
}
