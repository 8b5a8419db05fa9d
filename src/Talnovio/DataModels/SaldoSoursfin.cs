/*
 * Plain record keyed by idSours with five double amounts, sumDohod, sumTax, sumSaldoBegin,
 * sumSaldoEnd and sum, each starting at zero.
 */
namespace Talnovio.DataModels
{
    public class SaldoSoursfin
    {
        public string idSours;
        public double sumDohod = 0;
        public double sumTax = 0;
        public double sumSaldoBegin = 0;
        public double sumSaldoEnd = 0;
        public double sum = 0;            
    }
}
