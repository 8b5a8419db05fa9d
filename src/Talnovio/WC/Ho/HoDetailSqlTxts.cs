/*
 * Supplies SQL texts for HoAddEditForm's HOSOPERATIONSDET detail model, adding nothing to
 * DefaultSqlTxts.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Ho
{
    public class HoDetailSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Passes both arguments unchanged to the DefaultSqlTxts constructor.
        /// </summary>
        public HoDetailSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
