using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.PnTax
{
    /// <summary>
    /// Adds nothing to DefaultSqlTxts; it only passes the connection manager and table name on.
    /// </summary>
    public class PnTaxSqlTxts : DefaultSqlTxts
    {
        public PnTaxSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
