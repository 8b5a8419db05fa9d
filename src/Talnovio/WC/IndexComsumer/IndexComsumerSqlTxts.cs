/*
 * SQL text provider for the INDEXCOMSUMER list; it forwards the connection manager and table name
 * to DefaultSqlTxts unchanged.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.IndexComsumer
{
    public class IndexComsumerSqlTxts : DefaultSqlTxts
    {
        public IndexComsumerSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
