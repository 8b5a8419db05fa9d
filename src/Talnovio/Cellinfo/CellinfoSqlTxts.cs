using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.Cellinfo
{
    /// <summary>
    /// Adds nothing to DefaultSqlTxts; the table's SQL comes from the base for nameTable.
    /// </summary>
    public class CellinfoSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="mcs">Менеджер соединения</param>
        /// <param name="nameTable">Имя таблицы</param>
        public CellinfoSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
