/*
 * Adds nothing to DefaultSqlTxts and passes both arguments straight to its constructor.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.MinZP
{
   public class MinZPSqlTxts : DefaultSqlTxts
   {
      public MinZPSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable)
      {
      }
   }
}
