using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.OrderDocForOnce
{
    /// <summary>
    /// SqlTxts of the orders for the one-off part (ORDERDOCFORONCE) and of their lines (ORDERONCEDOCDET).
    /// </summary>
    public class OrderDocForOnceSqlTxts : DefaultSqlTxts
    {
        public OrderDocForOnceSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
