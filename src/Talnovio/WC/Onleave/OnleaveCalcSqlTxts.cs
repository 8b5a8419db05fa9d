using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Onleave
{
    /// <summary>
    /// Тексты запросов таблицы ONLEAVECALC (розрахунок відпустки по місяцях); all come from DefaultSqlTxts.
    /// </summary>
    public class OnleaveCalcSqlTxts : DefaultSqlTxts
    {
        public OnleaveCalcSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) { }
    }
}
