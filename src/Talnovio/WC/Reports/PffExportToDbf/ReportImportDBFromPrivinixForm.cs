/*
 * Passes every constructor argument unchanged to DefaultSimpleReportForOneTable and otherwise only
 * overrides initDataSet. All remaining behaviour comes from the base class.
 */
using Talnovio.SystemFunctions;
using Talnovio.DataModels;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Components;
using Talnovio.ManagerConnection;
using System.Windows.Forms;

namespace Talnovio.WC.Reports.PffExportToDbf
{
	public class ReportImportDBFromPrivinixForm : DefaultSimpleReportForOneTable
	{
		public ReportImportDBFromPrivinixForm(
			ManagerConnectionSystem manConnection,
			FilterModel fdm,
			string repName,
			ReportManager reportManager,
			string nameDataSource,
			object dataSource,
			Form ownerForm)
			: base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
		{
		}

		/// <summary>
		/// This empty override replaces the base implementation, so no dataset is set up at this
		/// step.
		/// </summary>
		protected override void initDataSet()
		{
		}
	}
}
