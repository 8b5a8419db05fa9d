/*
 * Passes the connection system and table name to DefaultSqlTxts and adds nothing of its own.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Kekvdet
{
    public class KekvdetSqlTxts : Talnovio.DataModels.DefaultSqlTxts
    {
        public KekvdetSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            :base(mcs, nameTable)  
        { 
        }
    }
}
