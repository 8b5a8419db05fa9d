/*
 * Holds three numbered groups of public fields, suffixed 1, 2 and 3, each with a date, four double
 * amounts and three int codes. The constructor gives every group the same starting values: amounts
 * and typePilga at 0, countChildren at 1, type_dohod at 101.
 */
using System;

namespace Talnovio.WC.Report.DF
{
    public class NakInfo
    {
        /// <summary>
        /// Each group has the same eight fields, so adding a field to one group means adding it to
        /// the other two.
        /// </summary>
        public DateTime date1;
        public double   dohod1;
        public double   nalog1;
        public double   esv1;
        public double procentPilga1;
        public int typePilga1;
        public int countChildren1;
        public int type_dohod1;

        public DateTime date2;
        public double   dohod2;
        public double   nalog2;
        public double   esv2;
        public double procentPilga2;
        public int typePilga2;
        public int countChildren2;
        public int type_dohod2;

        public DateTime date3;
        public double   dohod3;
        public double   nalog3;
        public double   esv3;
        public double   procentPilga3;
        public int      typePilga3;
        public int      countChildren3;
        public int type_dohod3;

        /// <summary>
        /// The dates are never set here, so each stays at DateTime.MinValue until it is assigned.
        /// </summary>
        public NakInfo()
        {
            dohod1 = 0;
            nalog1 = 0;
            esv1 = 0;
            procentPilga1 = 0;
            typePilga1 = 0;
            // countChildren starts at 1, not 0, in all three groups.
            countChildren1 = 1;
            type_dohod1 = 101;

            dohod2 = 0;
            nalog2 = 0;
            esv2 = 0;
            procentPilga2 = 0;
            typePilga2 = 0;
            countChildren2 = 1;
            type_dohod2 = 101;
            
            dohod3 = 0;
            nalog3 = 0;
            esv3 = 0;
            procentPilga3 = 0;
            typePilga3 = 0;
            countChildren3 = 1;
            type_dohod3 = 101;
        }
    }
}
