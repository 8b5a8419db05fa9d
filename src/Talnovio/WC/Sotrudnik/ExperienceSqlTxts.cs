using System.Windows.Forms;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Sotrudnik
{
    //тексты sql запросов для View,DataSet и Report
    class ExperienceSqlTxts : DefaultSqlTxts
    {
        //конструктор
        public ExperienceSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable){ }
    }
}
