/*
 * SQL text provider for TYPEASSURANCE that passes the connection manager and table name unchanged
 * to DefaultSqlTxts.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Typeassurance
{
    public class TypeassuranceSqlTxts : DefaultSqlTxts
    {
        public TypeassuranceSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }

    }
}
