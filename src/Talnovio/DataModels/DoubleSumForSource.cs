/*
 * Plain holder of a sum and tax sum for one named source.
 */
namespace Talnovio.DataModels
{
    public class DoubleSumForSource
    {
        public double sum = 0;
        public string nameSource = "";
        public double sumTax = 0;
        public bool isSickList = false;
    }

}
