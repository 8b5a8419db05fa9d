/*
 * Subclasses DefaultSqlTxts unchanged, passing connection system and table name straight to base.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.TypeValue
{
	public class TypeValueSqlTxts : DefaultSqlTxts
	{
		public TypeValueSqlTxts(ManagerConnectionSystem mcs, string nameTable)
			: base(mcs, nameTable) { }
	}
}
