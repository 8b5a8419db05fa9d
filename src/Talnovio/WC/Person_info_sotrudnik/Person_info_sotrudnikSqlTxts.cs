using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Person_info_sotrudnik
{
    /// <summary>
    /// Тексты запросов таблицы PERSON_INFO_SOTRUDNIK; all come from DefaultSqlTxts.
    /// </summary>
    public class Person_info_sotrudnikSqlTxts : DefaultSqlTxts
    {
        public Person_info_sotrudnikSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) { }
    }
}
