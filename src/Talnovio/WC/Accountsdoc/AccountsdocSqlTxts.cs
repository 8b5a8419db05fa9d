/*
 * Passes the connection system and table name unchanged to DefaultSqlTxts, adding no SQL of its
 * own.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;


namespace Talnovio.WC.Accountsdoc
{
    public class AccountsdocSqlTxts : DefaultSqlTxts
    {
        public AccountsdocSqlTxts(ManagerConnectionSystem mcs,
                        string nameTable)
            : base(mcs, nameTable)
        {

        }
    }
}
