/*
 * A SQL text provider for the TYPEOPERATIONMULT window that only forwards the connection manager
 * and table name to DefaultSqlTxts.
 */
using System;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Typeoperationmult/* NameMainNamespace */
{
    public class TypeoperationmultSqlTxts : DefaultSqlTxts
    {
      
        public TypeoperationmultSqlTxts(ManagerConnectionSystem mcs, String nameTable) : base(mcs, nameTable)
        {
        }
    }
}
