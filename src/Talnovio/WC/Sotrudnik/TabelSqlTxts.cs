/*
 * Adds nothing to DefaultSqlTxts; its constructor only forwards the connection and table name.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Sotrudnik
{
	internal class TabelSqlTxts: DefaultSqlTxts
	{
		public TabelSqlTxts(ManagerConnectionSystem mcs, string nameTable): base(mcs, nameTable) {}
	}
}
