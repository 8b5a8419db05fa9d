/*
 * SQL text provider for the detail table; it forwards the connection manager and table name to
 * DefaultSqlTxts unchanged.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.IndexComsumer
{
    public class IndexComsumerDetailSqlTxts : DefaultSqlTxts
    {
        public IndexComsumerDetailSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {

        }

    }
}
