using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Transitionmonth
{
    /// <summary>
    /// Report of the month-transition window. It prepares no data of its own: the report shows
    /// only the data source passed to the constructor.
    /// </summary>
    public class ReportTransitionmonthFormPrivinixForm : DefaultSimpleReportForOneTable
    {
        public ReportTransitionmonthFormPrivinixForm(ManagerConnectionSystem manConnection, FilterModel fdm, string repName,
            ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        protected override void initDataSet()
        {
        }
    }
}
