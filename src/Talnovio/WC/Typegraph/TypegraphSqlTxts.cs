/*
 * Supplies SQL texts for the table named by createWindow, reusing DefaultSqlTxts unchanged with no
 * overrides.
 */
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Typegraph
{
    public class TypegraphSqlTxts : DefaultSqlTxts
    {
      public TypegraphSqlTxts(ManagerConnectionSystem mcs, string nameTable): base(mcs, nameTable) {}
    }
}
