/*
 * Report form for a single table that hands every constructor argument unchanged to
 * DefaultSimpleReportForOneTable and replaces the base dataset setup with an empty step.
 */
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.PrintViewBaseForm;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Reports.BalanceOborotkaDet
{
    public class BalanceOborotkaDetReport : DefaultSimpleReportForOneTable
    {
        public BalanceOborotkaDetReport(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, PerpetuumSoft.Reporting.Components.ReportManager reportManager, string nameDataSource, object dataSource,
            Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        { }

        /// <summary>
        /// Overridden with an empty body, so no dataset setup of this class's own runs when this
        /// method is called.
        /// </summary>
        protected override void initDataSet()
        {
        }
    }
}
