using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Typeaccountsdoc
{
    /// <summary>
    /// вспомогательный класс, содержащий все SQL запросы 
    /// вызываемые во время работы таблицы
    /// </summary>
    public class TypeaccountsdocSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Adds no queries; all SQL comes from DefaultSqlTxts for the given table name.
        /// </summary>
        public TypeaccountsdocSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }  
    }
}
