using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using System.Windows.Forms;

namespace Talnovio.WC.Balancesaldo
{
    /// <summary>
    /// Adds nothing of its own: all SQL texts come from DefaultSqlTxts, built for the table name
    /// given.
    /// </summary>
    public class BalancesaldoSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// SQL texts of the table with default behaviour
        /// SQL-тексты таблицы с поведением по умолчанию
        /// </summary>
        /// <param name="mcs">
        /// Connection manager
        /// Менеджер подключений
        /// </param>
        /// <param name="nameTable">
        /// The name of the table to be a source of generation
        /// Имя таблицы источника генерации
        /// </param>
        public BalancesaldoSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {         
        }
    }
}
