/*
 * Holds six double totals, all starting at zero, as begin, middle and end pairs with D and K
 * variants.
 */
namespace Talnovio.WC.Reports.MO4
{
    public class ItogMO
    {
        public double sumSaldoBegD = 0;
        public double sumSaldoBegK = 0;
        
        public double sumD = 0;
        public double sumK = 0;

        public double sumSaldoEndD = 0;
        public double sumSaldoEndK = 0;
    }
}
