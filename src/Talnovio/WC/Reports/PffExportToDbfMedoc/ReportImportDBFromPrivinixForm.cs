/*
 * A single-table report form that passes every constructor argument unchanged to
 * DefaultSimpleReportForOneTable and replaces the base data-set setup with an empty method.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;
using Talnovio.SystemFunctions;
using System.Resources;
using System.Windows.Forms;
using Talnovio.ManagerCoordination;
using PerpetuumSoft.Reporting.Export.Prt;
using Talnovio.ManagerMainWindow;
using Talnovio.OneTableViewBaseForms;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Components;

namespace Talnovio.WC.Reports.PffExportToDbfMedoc
{
    public class ReportImportDBFromPrivinixForm : DefaultSimpleReportForOneTable
    {
        /// <summary>
        /// All seven arguments go to the base constructor in the same order, with no checks here,
        /// so the base class decides what happens on null input.
        /// </summary>
        public ReportImportDBFromPrivinixForm(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }


        /// <summary>
        /// Left empty and without a base call, so the base implementation of this step does not run
        /// for this report.
        /// </summary>
        protected override void initDataSet()
        { 
        }
    }
}
