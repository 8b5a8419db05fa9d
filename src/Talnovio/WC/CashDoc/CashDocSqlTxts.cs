/*
 * Passes the connection system and table name unchanged to DefaultSqlTxts, so CASHDOC uses the
 * default SQL text.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;


namespace Talnovio.WC.CashDoc
{
    public class CashDocSqlTxts : DefaultSqlTxts
    {
        public CashDocSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable)
        {
        
        }

    }
}
