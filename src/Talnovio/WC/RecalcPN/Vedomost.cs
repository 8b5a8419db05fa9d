/*
 * Plain data holders with public fields and no logic: SumDataFromMonth keeps one month's totals
 * keyed by dateMonth, and Vedomost gathers a year's totals for one id_sotr.
 */
using System;

namespace Talnovio.WC.RecalcPN
{
    public class PilgaForMonth
    {
        public double pilga;
        public double max_zp_for_pilga;
    }

    public class SumDataFromMonth
    {
        public DateTime dateMonth;
        public double sumZp;
        public double sumEsv;
        public double sumPilga;
        public double sumMaxZpForPilga;

        public double sumPn;
        public double sumNewPn;
        public double sumRaznica;
    }

    public class Vedomost
    {
        public double dec2012 = 0;
        public double jen2013 = 0;
        /// <summary>
        /// Fixed at 12 slots whose elements start as null, so each SumDataFromMonth must be created
        /// before its fields are set.
        /// </summary>
        public SumDataFromMonth[] month = new SumDataFromMonth[12];
        public double sumZp;
        public double sumEsv;
        public double sumPilga;
        public double sumPn;

        public int countMonth;

        public double sumNewPn;
        public double sumRaznica;

        public int id_sotr;
        public int year;

        public double barier;
        public int countChildren;

        public double maxZpForPilga;
    }
}
