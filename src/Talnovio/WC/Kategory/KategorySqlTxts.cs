/*
 * Table-specific SQL texts that add nothing and pass the connection manager and table name to
 * DefaultSqlTxts.
 */
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Kategory
{
	public class KategorySqlTxts : DefaultSqlTxts
	{

		public KategorySqlTxts (ManagerConnectionSystem mcs, string nameTable) : base (mcs, nameTable)
		{

		}
	}
}
