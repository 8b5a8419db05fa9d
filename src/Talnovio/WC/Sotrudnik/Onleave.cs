/*
 * Plain field holders with no behavior: one for a dated period with an order number, order date
 * and sum, and one grouping six DataModel references.
 */
using System;
using Talnovio.DataModels;

namespace Talnovio.WC.Sotrudnik
{
    public class Onleave
    {
        public int id;
        public DateTime beginDate;
        public DateTime endDate;
        public string nPrikaz;
        public DateTime dPrikaz;
        public double sum;
    }

    /// <summary>
    /// Each DataModel field stays null until a caller assigns it.
    /// </summary>
    public class DataInfoForCalcZPFromSotr
    {
        public DataModel oncechDM;
        public DataModel constantchDM;
        public DataModel privilegeDM;
        public DataModel tabelDM;
        public DataModel journalnakDM;
        public DataModel sotrudnikDM;
    }
}
