/*
 * Plain data holder with one double, one string code and two dates, and no logic.
 */
using System;

namespace Talnovio.WC.DataSetForWageCalc
{
    public class JournalCalcZP
    {
        public double sum;
        public string codeNU;
        /// <summary>
        /// Unassigned date fields stay at DateTime.MinValue because they have no initializer.
        /// </summary>
        public DateTime dateu;
        public DateTime dater;
    }
   
}
