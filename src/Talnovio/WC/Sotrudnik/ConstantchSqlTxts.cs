/*
 * Declares a table-bound SQL text holder whose only member passes the connection system and table
 * name to DefaultSqlTxts.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using FirebirdSql.Data.FirebirdClient;


namespace Talnovio.WC.Sotrudnik
{
    class ConstantchSqlTxts : DefaultSqlTxts
    {
        public ConstantchSqlTxts(ManagerConnectionSystem mcs,
            string nameTable): base(mcs,nameTable)
        {
        }     
    }
}
