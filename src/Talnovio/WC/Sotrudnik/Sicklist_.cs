/*
 * Plain field holder for one period, with start and end dates, an nSL string and a sum.
 */
using System;

namespace Talnovio.WC.Sotrudnik
{
    public class Sicklist_
    {
        public int id;
        public DateTime beginDate;
        public DateTime endDate;
        public string nSL;
        public double sum;
    }
}
