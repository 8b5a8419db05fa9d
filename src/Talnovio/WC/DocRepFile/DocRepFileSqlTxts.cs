/*
 * Every query text of the table is inherited from DefaultSqlTxts unchanged.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.DocRepFile
{
	public class DocRepFileSqlTxts : DefaultSqlTxts
	{
		public DocRepFileSqlTxts(ManagerConnectionSystem mcs, string nameTable)
			: base(mcs, nameTable) { }
	}
}
