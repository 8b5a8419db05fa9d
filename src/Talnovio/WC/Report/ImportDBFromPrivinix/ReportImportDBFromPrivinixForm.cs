using System.Windows.Forms;
using PerpetuumSoft.Reporting.Data;
using Talnovio.ManagerAutorisation;
using Talnovio.SimpleReport;
using Talnovio.WC.Report.ImportDBFromPrivinix;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using PerpetuumSoft.Reporting.Components;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Report.ImportDBFromPrivinix
{
    public class ReportImportDBFromPrivinixForm : DefaultSimpleReportForOneTable
    {
        public static string REPORTNAME = "REPORT_IMPORTDBFROMCHIZH";

        /// <summary>
        /// Registry entry for REPORT_IMPORTDBFROMCHIZH. Only the protocol report of the import is
        /// in this part; the import window itself and the layout of the source database are not,
        /// so no window is created and the caller reports the report as absent, as it does for
        /// every name that yields no window.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            return null;
        }

        /// <summary>
        /// Passes every argument unchanged to the base form.
        /// </summary>
        public ReportImportDBFromPrivinixForm(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager,
            string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        #region СВОЙСТВА И ИНИЦИАЛИЗАЦИЯ  (INITIALIZE AND PROPERTIES)

        /// <summary>
        /// Overridden empty, so this form prepares no data of its own and the report shows only the
        /// data source passed to the constructor.
        /// </summary>
        protected override void initDataSet()
        {
        }
        #endregion
        

    }
}
