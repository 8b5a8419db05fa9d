/*
 * Adds nothing to DefaultSqlTxts; it only forwards the connection manager and table name.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.TypeCashDoc
{
	public class TypeCashDocSqlTxts : DefaultSqlTxts
	{
		public TypeCashDocSqlTxts(ManagerConnectionSystem mcs, string nameTable)
			: base(mcs, nameTable) { }
	}
}
