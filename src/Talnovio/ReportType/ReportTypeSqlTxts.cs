/*
 * SQL texts for a table are those of DefaultSqlTxts, used unchanged for the given table name.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.ReportType
{
	public class ReportTypeSqlTxts : DefaultSqlTxts
	{
		public ReportTypeSqlTxts(ManagerConnectionSystem mcs, string nameTable)
			: base(mcs, nameTable) { }
	}
}
