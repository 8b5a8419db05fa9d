/*
 * Plain pair of string fields, id_snu and dateu, with no behaviour.
 */
namespace Talnovio.DataModels
{
    public class InfoFromId_snuDateu
    {
        public string id_snu;
        public string dateu;

    }
}
