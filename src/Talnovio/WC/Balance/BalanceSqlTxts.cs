using Talnovio.DataModels;
using Talnovio.ManagerConnection;

// Класс, управляющий текстами sql запросов получения, записи и обновления данных
namespace Talnovio.WC.Balance
{
    /// <summary>
    /// Класс, управляющий текстами sql запросов получения, записи и обновления данных
    /// при операциях из окна
    /// </summary>
    public class BalanceSqlTxts : DefaultSqlTxts
    {
        #region  Конструкторы -----------------------------------------
        /// <summary>
        /// Adds nothing to DefaultSqlTxts. The balance table uses the default SQL texts built from
        /// the table name passed in.
        /// </summary>
        public BalanceSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
        #endregion
    }
 }
