/*
 * Passes the connection system and table name unchanged to DefaultSqlTxts, adding nothing of its
 * own.
 */
using System.Windows.Forms;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
 

namespace Talnovio.WC.Typeoperationdiv
{
    public class TypeoperationdivSqlTxts : DefaultSqlTxts
    {
        public TypeoperationdivSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
            
        }
    }
}
