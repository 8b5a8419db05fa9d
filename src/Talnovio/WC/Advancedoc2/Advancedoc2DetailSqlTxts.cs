/*
 * SQL provider for the detail table. It only passes the connection system and the table name to
 * DefaultSqlTxts.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Advancedoc2
{
    public class Advancedoc2DetailSqlTxts : DefaultSqlTxts
    {
        public Advancedoc2DetailSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
