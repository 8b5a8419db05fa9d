/*
 * Organizations SQL text provider that adds nothing of its own and hands the connection manager
 * and table name straight to DefaultSqlTxts.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Organizations_
{
	public class Organizations_SqlTxts: DefaultSqlTxts
	{
		public Organizations_SqlTxts(ManagerConnectionSystem mcs, string nameTable):
            base(mcs, nameTable)
        {
        }
	}
}
