using System.Windows.Forms;
using PerpetuumSoft.Reporting.Data;
using Talnovio.BaseForms;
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
