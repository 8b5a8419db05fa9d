using System;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
namespace Talnovio.WC.Typealimtax
{
     /// <summary>
    /// Класс  представляет набор SqlTxts по умолчанию 
    /// Реализация  DefaultSqlsTxts
    /// </summary>
    public class TypealimtaxSqlTxts: DefaultSqlTxts
    {
         /// <summary>
         /// Adds nothing to DefaultSqlTxts. It gives createWindow a table-specific type to
         /// construct.
         /// </summary>
         public TypealimtaxSqlTxts(ManagerConnectionSystem mcs, String nameTable):
                    base(mcs,nameTable)
         {
             
         }
    }
}
