/*
 * Passes the connection system and table name unchanged to DefaultSqlTxts and adds no SQL
 * behaviour of its own.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.CashDoc
{
    public class CashDocDetSqlTxts : DefaultSqlTxts
    {
        public CashDocDetSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable)
        { 
        
        }
    }
}
