/*
 * Adds nothing to DefaultSqlTxts and only forwards the connection manager and table name.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Ci
{
    public class CiSqlTxts : DefaultSqlTxts
    {
        public CiSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
