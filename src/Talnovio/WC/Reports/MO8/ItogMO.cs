/*
 * Holds six public double sums as three D/K pairs: beginning saldo, plain sums and ending saldo.
 */
namespace Talnovio.WC.Reports.MO8
{
    public class ItogMO
    {
        public double sumSaldoBegD;
        public double sumSaldoBegK;
        public double sumD;
        public double sumK;
        public double sumSaldoEndD;
        public double sumSaldoEndK;
    }
}
