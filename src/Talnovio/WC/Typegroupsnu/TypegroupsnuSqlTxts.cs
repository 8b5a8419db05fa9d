/*
 * Adds nothing to DefaultSqlTxts and only forwards the connection system and table name.
 */
using System;

using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Typegroupsnu
{
    public class TypegroupsnuSqlTxts : DefaultSqlTxts
   {
     public TypegroupsnuSqlTxts(ManagerConnectionSystem mcs, String nameTable)
       : base(mcs, nameTable)
     {
     }
   }
}
