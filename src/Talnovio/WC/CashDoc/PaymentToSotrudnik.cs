/*
 * A plain holder of eleven public string fields with no logic; sum and datePay are text, so
 * callers must parse and format them.
 */
namespace Talnovio.WC.CashDoc
{
    public class PaymentToSotrudnik
    {
        public string datePay;
        public string account;
        public string nameBank;
        public string mfoBank;
        public string edrpouBank;
        public string sum;
        public string fio;
        public string inn;
        public string pasport;
        public string address;
        public string tabnumber;
    }
}
