/*
 * Gives a table its SQL texts, adding nothing to DefaultSqlTxts beyond passing constructor
 * arguments.
 */
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;

namespace Talnovio.stateyn
{
	public class StateynSqlTxts : DefaultSqlTxts
	{
		public StateynSqlTxts(ManagerConnectionSystem mcs, string nameTable)
			: base(mcs, nameTable) { }
	}
}
