/*
 * Only forwards the connection manager and table name to DefaultSqlTxts.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.TypeDoc
{
	public class TypeDocSqlTxts : DefaultSqlTxts
	{
		public TypeDocSqlTxts(ManagerConnectionSystem mcs, string nameTable)
			: base(mcs, nameTable) { }
	}
}
