/*
 * Adds nothing to DefaultSqlTxts; it only passes on the connection manager and table name.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.TypeSortForSotrudnik
{
	public class TypeSortForSotrudnikSqlTxts : DefaultSqlTxts
	{
		public TypeSortForSotrudnikSqlTxts(ManagerConnectionSystem mcs, string nameTable)
			: base(mcs, nameTable) { }
	}
}
