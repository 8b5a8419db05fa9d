/*
 * Plain data holder for an order, with id, number, date and about all kept as strings.
 */
namespace Talnovio.WC.Sotrudnik
{
    public class Order
    {
        public string id;
        public string number;
        public string date;
        public string about;
    }
}
