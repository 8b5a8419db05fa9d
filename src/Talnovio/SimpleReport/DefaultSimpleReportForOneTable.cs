using System.Windows.Forms;

using PerpetuumSoft.Reporting.Components;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.SimpleReport
{
    /// <summary>
    /// A report whose data the subclass reads from the database in initDataSet (into DataSet,
    /// with managerConnection and the filter model fdm); the template is the file named repName
    /// in the reports folder.
    /// </summary>
    public class DefaultSimpleReportForOneTable : SimpleReport
    {
        public DefaultSimpleReportForOneTable(ManagerConnectionSystem manConnection, FilterModel fdm, string repName,
            ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        public DefaultSimpleReportForOneTable(string repName, ReportManager reportManager, string nameDataSource,
            object dataSource, Form ownerForm)
            : base(repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }
    }
}
