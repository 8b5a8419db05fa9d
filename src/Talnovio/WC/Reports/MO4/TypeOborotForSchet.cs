/*
 * Pairs a schet name and type_oborot with a sum and a grid column number.
 */
namespace Talnovio.WC.Reports.MO4
{
    public class TypeOborotForSchet
    {
        public string name_schet;
        public string type_oborot;
        public double sum = 0;
        public int nColumnFromGrid = 0;
    }
}
