/*
 * Gives DefaultSqlTxts its own public type without adding or overriding anything; the constructor
 * just forwards the connection system and table name.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Prepayment
{
    public class PrepaymentSqlTxts : DefaultSqlTxts
    {
        #region Конструктор

        public PrepaymentSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }

        #endregion
    }
}
