using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Mo5
{
    /// <summary>
    /// класс содержит информацию об SQL-запросах, используемых в программе
    /// </summary>
    public class Mo5SqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// установка параметров и код открытия (работы) программы
        /// </summary>
        /// <param name="mcs">менеджер соединений</param>
        /// <param name="nameTable">имя таблицы</param>
        public Mo5SqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
