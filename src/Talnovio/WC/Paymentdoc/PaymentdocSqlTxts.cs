using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Paymentdoc
{
    /// <summary>
    /// SqlTxts of the payment documents (PAYMENTDOC); the detail lines use PaymentdocDetailSqlTxts.
    /// </summary>
    public class PaymentdocSqlTxts : DefaultSqlTxts
    {
        public PaymentdocSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
