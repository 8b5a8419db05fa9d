/*
 * Tariff group SQL texts that add nothing to DefaultSqlTxts; the class only passes its arguments
 * to the base.
 */
using FirebirdSql.Data.FirebirdClient;

using Talnovio.ManagerConnection;
using Talnovio.DataModels;



namespace Talnovio.WC.Tariffgroup
{
    public class TariffgroupSqlTxts : DefaultSqlTxts
	{
public TariffgroupSqlTxts(ManagerConnectionSystem mcs, string nameTable):
			base(mcs,nameTable)
		{
			
		}
    }
}
