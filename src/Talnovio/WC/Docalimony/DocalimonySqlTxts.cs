/*
 * Passes the connection system and table name to DefaultSqlTxts unchanged and adds no behaviour of
 * its own.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Docalimony
{
   public class DocalimonySqlTxts: DefaultSqlTxts
    {
       public DocalimonySqlTxts(ManagerConnectionSystem mcs, string nameTable)
           : base(mcs, nameTable) 
       {
       }
    }
}
