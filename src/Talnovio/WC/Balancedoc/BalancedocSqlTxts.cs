/*
 * Adds nothing to DefaultSqlTxts; its constructor passes the connection system and table name
 * straight to the base.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Balancedoc
{
    public class BalancedocSqlTxts : DefaultSqlTxts
    {
        public BalancedocSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {

        }

    }
}
