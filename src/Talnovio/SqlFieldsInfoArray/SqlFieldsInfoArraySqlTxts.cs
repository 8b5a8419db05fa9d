/*
 * Subclass of DefaultSqlTxts that adds nothing; its constructor forwards the connection system and
 * table name to the base.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.SqlFieldsInfoArray
{
    public class SqlFieldsInfoArraySqlTxts : DefaultSqlTxts
    {
        public SqlFieldsInfoArraySqlTxts(ManagerConnectionSystem mcs, string nameTable) :
            base(mcs, nameTable)
        {
        }
    }
}
