/*
 * Table-specific SQL texts that reuse the DefaultSqlTxts behaviour unchanged, passing the
 * connection system and table name through.
 */
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Typeadvancedoc
{
   public class TypeadvancedocSqlTxts : DefaultSqlTxts
    {
       public TypeadvancedocSqlTxts(ManagerConnectionSystem mcs, string nameTable)
           : base( mcs,nameTable)
       {
       }

    }
}
