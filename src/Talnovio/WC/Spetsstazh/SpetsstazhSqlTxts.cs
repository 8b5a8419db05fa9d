using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;

namespace Talnovio.WC.Spetsstazh
{
    /// <summary>
    /// Содержит пользовательские SQL для таблицы SPETSSTAZH
    /// </summary>
    public class SpetsstazhSqlTxts: DefaultSqlTxts
    {
        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="mcs">менеджер соединемия</param>
        /// <param name="nameTable">название таблицы БД</param>
        public SpetsstazhSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {

        }
    }
}
