/*
 * Detail SQL texts that only forward the connection system and table name to DefaultSqlTxts.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Tarifs
{
    public class TarifsDetailSqlTxts : DefaultSqlTxts
    {
        public TarifsDetailSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
