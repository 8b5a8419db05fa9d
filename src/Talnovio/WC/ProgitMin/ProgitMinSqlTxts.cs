using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.ProgitMin
{
    /// <summary>
    /// Класс, содержащий sql-запросы форм ставок прожиточного минимума
    /// </summary>
    public class ProgitMinSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="mcs"><b>ManagerConnectionSystem</b> системы управления подключениями</param>
        public ProgitMinSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable)
        {
        }
    }
}
