/*
 * Passes the connection system and table name unchanged to DefaultSqlTxts, adding nothing else.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Sicklist
{
    public class SicklistSqlTxts: DefaultSqlTxts
    {

        public SicklistSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) { }
    }
}
