using System.Data;
using System.Windows.Forms;

using PerpetuumSoft.Reporting.Components;

namespace Talnovio.SimpleReport
{
    /// <summary>
    /// A report over data the caller has already filled (dataSource, usually a DataSet with the
    /// grid's table). The caller runs prepareToRender first, which builds the template in code
    /// (createDocument) and stores it; createAndShowReport then shows it.
    /// </summary>
    public class DefaultSimpleReportForAllReadyFillOneTable : SimpleReport
    {
        public DefaultSimpleReportForAllReadyFillOneTable(string repName, ReportManager reportManager, string nameDataSource,
            object dataSource, Form ownerForm)
            : base(repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        /// <summary>The data is already there: nothing is read, the given data source is bound as it is.</summary>
        protected override void fillDataSet()
        {
            DataSet = dataSource as DataSet ?? DataSet;
        }

        protected override object getBoundDataSource()
        {
            return dataSource ?? DataSet;
        }
    }
}
