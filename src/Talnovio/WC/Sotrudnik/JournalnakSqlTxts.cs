using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Sotrudnik
{
    //тексты sql запросов для View,DataSet и Report
    public class JournalnakSqlTxts : DefaultSqlTxts
    {
        //конструктор
        public JournalnakSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable){ }
    }
}
