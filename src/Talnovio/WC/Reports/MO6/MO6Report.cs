using System.Text;

using PerpetuumSoft.Reporting.Components;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using System.Data;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Reports.MO6
{
    /// <summary>
    /// Report class on the shared single-table simple report base; the constructor passes every
    /// argument to the base unchanged.
    /// </summary>
    public class MO6Report:
        DefaultSimpleReportForOneTable
    {
        public MO6Report(ManagerConnectionSystem manConnection, FilterModel fdm,
            string repName, ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        /// <summary>
        /// Returns a new DataSet with no tables on every call.
        /// </summary>
        public DataSet getFilledDataSet()
        {
            DataSet resultDataSet = new DataSet();

            return resultDataSet;
        }

        private StringBuilder createSqlText(FilterModel filterModel)
        {
            StringBuilder resultSql = new StringBuilder();
            return resultSql;
        }

        private StringBuilder createSqlTextForTotalSums(FilterModel filterModel)
        {
            StringBuilder resultSql = new StringBuilder();
            return resultSql;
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
