/*
 * Table-specific SQL texts that add no members and take all SQL from DefaultSqlTxts.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Type_Orderdoc
{
    public class Type_OrderdocSqlTxts : DefaultSqlTxts
    {
        public Type_OrderdocSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable)
        {
        }
    }
}
