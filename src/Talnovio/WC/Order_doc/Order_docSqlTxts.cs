using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Order_doc
{
    /// <summary>
    /// SqlTxts of the staff orders (ORDER_DOC) and of their lines (ORDER_DOC_DET).
    /// </summary>
    public class Order_docSqlTxts : DefaultSqlTxts
    {
        public Order_docSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
