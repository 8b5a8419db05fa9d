/*
 * Query texts for the table all come from DefaultSqlTxts; nothing is added.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.CashDocRepFile
{
	public class CashDocRepFileSqlTxts : DefaultSqlTxts
	{
		public CashDocRepFileSqlTxts(ManagerConnectionSystem mcs, string nameTable)
			: base(mcs, nameTable) { }
	}
}
