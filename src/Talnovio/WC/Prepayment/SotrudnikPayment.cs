/*
 * Pairs an id_sotrudnik string with a sum typed as object, so any value fits.
 */
namespace Talnovio.WC.Prepayment
{
    public class SotrudnikPayment
    {
        public string id_sotrudnik;
        public object sum;
    }
}
