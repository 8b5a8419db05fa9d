/*
 * Carries five double totals and an integer record count as public fields, with no behavior.
 */
namespace Talnovio.WC.Personifdoc
{
    public class TotalSumTable6
    {
        public double SUM_TOTAL;
        public double SUM_MAX;
        public double SUM_DIFF;
        public double SUM_INS;
        public double SUM_NARAH;
        public int countRec;
    }
}
