/*
 * Supplies SQL texts for a table by passing the connection manager and table name unchanged to
 * DefaultSqlTxts.
 */
using FirebirdSql.Data.FirebirdClient;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Hosoperations
{
    public class HosoperationsSqlTxts : DefaultSqlTxts
    {
        public HosoperationsSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        { }

    }
}
