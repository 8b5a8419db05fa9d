/*
 * Supplies SQL texts for the named table through DefaultSqlTxts and adds nothing of its own.
 */
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Schet
{
    public class SchetSqlTxts: DefaultSqlTxts
    {
		public SchetSqlTxts(ManagerConnectionSystem mcs, string nameTable)
				:base(mcs, nameTable)
		{}

    }
}
