/*
 * Report class for MO6 on top of DefaultSimpleReportForOneTable. Its constructor passes the
 * connection, filter model, report name, report manager, data source name and object, and owner
 * form unchanged to the base. The SQL builders return empty StringBuilders. The initDataSet
 * override and remaining helpers have empty bodies.
 */
using System.Text;

using PerpetuumSoft.Reporting.Components;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using System.Data;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Reports.MO6
{
    public class MO6Report:
        DefaultSimpleReportForOneTable
    {
        public MO6Report(ManagerConnectionSystem manConnection, FilterModel fdm,
            string repName, ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        /// <summary>
        /// Returns a new DataSet with no tables each time it is called.
        /// </summary>
        public DataSet getFilledDataSet()
        {
            return new DataSet();
        }

        private StringBuilder createSqlText(FilterModel filterModel)
        {
            return new StringBuilder();
        }

        private StringBuilder createSqlTextForTotalSums(FilterModel filterModel)
        {
            return new StringBuilder();
        }

        protected override void initDataSet()
        {
        }

        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
        }

        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
        }
    }
}
