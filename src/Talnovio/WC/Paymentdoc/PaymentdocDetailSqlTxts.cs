/*
 * SQL texts for the named table, all inherited from DefaultSqlTxts given the connection manager
 * and table name.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Paymentdoc
{
    public class PaymentdocDetailSqlTxts : DefaultSqlTxts
    {
        //conctructor
        public PaymentdocDetailSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
