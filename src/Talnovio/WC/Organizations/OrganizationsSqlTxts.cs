/*
 * Supplies SQL texts for a named table, adding nothing to DefaultSqlTxts.
 */
namespace Talnovio.WC.Organizations
{ using Talnovio.DataModels;
using Talnovio.ManagerConnection;

	public class OrganizationsSqlTxts : DefaultSqlTxts
	{
		public OrganizationsSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) {
		}
	}
}
