/*
 * Subclasses DefaultSqlTxts without adding members; its constructor forwards the connection system
 * and table name unchanged.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;


namespace Talnovio.WC.Balancedoc
{
    public class BalancedocDetailSqlTxts : DefaultSqlTxts
    {
        public BalancedocDetailSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {

        }
    }
}
