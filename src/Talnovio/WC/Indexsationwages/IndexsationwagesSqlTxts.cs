using System.Windows.Forms;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Indexsationwages
{
    //тексты sql запросов для View,DataSet и Report
    public class IndexsationwagesSqlTxts : DefaultSqlTxts
    {
        //конструктор
        public IndexsationwagesSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable){ }
    }
}
