/*
 * SQL text set for one table; it adds nothing and passes both arguments to DefaultSqlTxts.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
namespace Talnovio.WC.Sotrudnikmol
{
	public class SotrudnikmolSqlTxts : DefaultSqlTxts
	{
		public SotrudnikmolSqlTxts(ManagerConnectionSystem mcs, string nameTable) 
        : base(mcs, nameTable)
		{
		}
	}
}
