/*
 * Subclass of DefaultSqlTxts that is visible only inside its assembly; its constructor passes mcs
 * and nameTable unchanged to the base.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Prepayment
{
    internal class PrepaymentdetSqlTxts : DefaultSqlTxts
    {
        #region Конструктор

        public PrepaymentdetSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    
        #endregion
    }
}
