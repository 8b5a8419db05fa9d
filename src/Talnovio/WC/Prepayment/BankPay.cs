/*
 * Plain data holder for a bank pay entry: two public string fields, no logic.
 */
namespace Talnovio.WC.Prepayment
{
    public class BankPay
    {
        public string id;
        public string name;
    }
}
