using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.OrderDocForConst
{
    /// <summary>
    /// SqlTxts of the orders for the constant part (ORDERDOCFORCONST) and of their lines (ORDERDOCDET).
    /// </summary>
    public class OrderDocForConstSqlTxts : DefaultSqlTxts
    {
        public OrderDocForConstSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
