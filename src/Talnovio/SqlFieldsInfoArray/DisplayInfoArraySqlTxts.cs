/*
 * Subclass of DefaultSqlTxts that adds nothing; its constructor forwards the connection system and
 * table name to the base.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.SqlFieldsInfoArray
{
    public class DisplayInfoArraySqlTxts : DefaultSqlTxts
    {
        public DisplayInfoArraySqlTxts(ManagerConnectionSystem mcs, string nameTable) :
            base(mcs, nameTable)
        {
        }
    }
}
