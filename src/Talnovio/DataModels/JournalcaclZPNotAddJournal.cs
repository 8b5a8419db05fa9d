/*
 * Plain record of integers id_sotr and code_snu with a sum.
 */
namespace Talnovio.DataModels
{
    public class JournalcaclZPNotAddJournal
    {
        public int id_sotr;
        public int code_snu;
        public double sum;
    }
}
