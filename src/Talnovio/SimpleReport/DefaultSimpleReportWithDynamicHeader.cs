using System.Windows.Forms;

using PerpetuumSoft.Reporting.Components;

using Talnovio.ManagerConnection;

namespace Talnovio.SimpleReport
{
    /// <summary>
    /// A report that reads its data in initDataSet and then builds its template in code from
    /// that data (the header depends on which columns came back): each run fills the DataSet,
    /// then runs setReportDocTemplateVariable / createDocument / saveReportDocTemplate.
    /// </summary>
    public class DefaultSimpleReportWithDynamicHeader : SimpleReport
    {
        public DefaultSimpleReportWithDynamicHeader(ManagerConnectionSystem manConnection, string repName, ReportManager reportManager,
            string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, null, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        protected override void buildTemplate()
        {
            prepareToRender();
        }
    }
}
