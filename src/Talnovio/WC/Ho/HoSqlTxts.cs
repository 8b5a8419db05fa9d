using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Ho
{
    /// <summary>
    /// Класс, содержащий набор SQL-скриптов для модели данных Хоз. операций.
    /// Класс является специализацией DefaultSqlTxts.
    /// </summary>
    public class HoSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Конструктор класса. 
        /// </summary>
        /// <param name="mcs">ссылка на ManagerConnectionSystem</param>
        /// <param name="nameTable">имя таблицы</param>
        public HoSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
