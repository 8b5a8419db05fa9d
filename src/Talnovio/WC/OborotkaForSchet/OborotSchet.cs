using System;
using System.Collections.Generic;

namespace Talnovio.WC.OborotkaForSchet
{
    /// <summary>
    /// Correspondent account of the selected account: its number, and type 1 (it is debited while
    /// the selected account is credited) or 2 (the reverse).
    /// </summary>
    public class Schet
    {
        public string name;
        public int type;
    }

    /// <summary>
    /// One turnover of a correspondent account: per day (summed) or per posting, with the KEKV
    /// code and its analytics in the per-posting case.
    /// </summary>
    public class DayOborot
    {
        public DateTime date;
        public double sumValue = 0.0;
        public string codekekv;
        public string nkekvdet;
    }

    /// <summary>
    /// Turnovers of one correspondent account, the grid column it is shown in and their total.
    /// </summary>
    public class OborotSchet
    {
        public Schet schet;
        public List<DayOborot> dayOborot = new List<DayOborot>();
        public int nColum;
        public double sumOborot = 0.0;
    }

    /// <summary>
    /// A posting date of the period and the table row it is shown in.
    /// </summary>
    public class Day
    {
        public DateTime date;
        public int nRow;
    }
}
