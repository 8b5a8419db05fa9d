/*
 * Supplies SQL texts for the named table using only the behaviour inherited from DefaultSqlTxts.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Oncechlist
{
    public class OncechlistSqlTxts : DefaultSqlTxts
    {
        public OncechlistSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
