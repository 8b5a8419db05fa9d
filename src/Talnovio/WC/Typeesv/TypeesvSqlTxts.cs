/*
 * Supplies SQL texts by passing the connection system and table name unchanged to DefaultSqlTxts.
 */
using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;


namespace Talnovio.WC.Typeesv
{
    public class TypeesvSqlTxts : DefaultSqlTxts
    {
        

        public TypeesvSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
       
    }
}
