/*
 * Subclass of DefaultSqlTxts that adds nothing; its constructor passes the connection manager and
 * table name to the base.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using System.Windows.Forms;

namespace Talnovio.SqlFieldsInfoArray
{
    public class QueryforsqltxtsSqlTxts : DefaultSqlTxts
    {

        public QueryforsqltxtsSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable)
        {
        }
    }
}
