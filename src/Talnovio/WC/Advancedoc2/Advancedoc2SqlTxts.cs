/*
 * SQL provider for ADVANCEDOC2. It only passes the connection system and the table name to
 * DefaultSqlTxts.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Advancedoc2
{
    public class Advancedoc2SqlTxts : DefaultSqlTxts
    {
        public Advancedoc2SqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
