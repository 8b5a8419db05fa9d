/*
 * Plain data holder with three public string fields: id, name and kpk.
 */
namespace Talnovio.WC.Prepayment
{
    public class Source
    {
        public string id;
        public string name;
        public string kpk;
    }
}
