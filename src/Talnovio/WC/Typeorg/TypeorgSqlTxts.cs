using Talnovio.DataModels;

namespace Talnovio.WC.Typeorg
{
    /// <summary>
    /// Класс-хранитель запросов.
    /// </summary>
    public class TypeorgSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="mcs">Менеджер подключения.</param>
        /// <param name="nameTable">Имя таблицы в БД</param>
        public TypeorgSqlTxts(Talnovio.ManagerConnection.ManagerConnectionSystem mcs, string nameTable)
            : base ( mcs, nameTable )
        {
        }
    }
}
