/*
 * Goods-table SQL texts that add nothing to DefaultSqlTxts, only forwarding the connection system
 * and table name.
 */
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Tovar
{
    public class TovarSqlTxts : DefaultSqlTxts
    {
        public TovarSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {

        }  
    }
    
}
