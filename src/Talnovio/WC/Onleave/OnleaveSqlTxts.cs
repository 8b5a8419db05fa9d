using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Onleave
{
    /// <summary>
    /// Тексты запросов таблицы ONLEAVE (журнал відпусток); all come from DefaultSqlTxts.
    /// </summary>
    public class OnleaveSqlTxts : DefaultSqlTxts
    {
        public OnleaveSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) { }
    }
}
