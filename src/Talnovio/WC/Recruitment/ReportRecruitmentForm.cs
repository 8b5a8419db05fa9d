/*
 * Recruitment report that passes all seven constructor arguments unchanged to
 * DefaultSimpleReportForOneTable and overrides initDataSet with an empty body.
 */
using Talnovio.DataModels;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Components;
using System;
using System.Windows.Forms;
using Talnovio.ManagerConnection;
using Talnovio.SystemFunctions;

namespace Talnovio.WC.Recruitment
{
    public class ReportRecruitmentForm : DefaultSimpleReportForOneTable
    {

        public ReportRecruitmentForm(
           ManagerConnectionSystem manConnection,
           FilterModel fdm, string repName, ReportManager reportManager,
            string nameDataSource, Object dataSource, Form ownerForm
            )
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {

        }

        /// <summary>
        /// Overriding with an empty body means this class builds no data set of its own when the
        /// base calls initDataSet.
        /// </summary>
        protected override void initDataSet()
        {
        }
    }
}
