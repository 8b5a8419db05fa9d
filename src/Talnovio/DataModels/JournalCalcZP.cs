/*
 * Plain record of a sum, a code string and two dates.
 */
using System;

namespace Talnovio.DataModels
{
    public class JournalCalcZP
    {
        public double sum;
        public string codeNU;
        public DateTime dateu;
        public DateTime dater;
    }
}
