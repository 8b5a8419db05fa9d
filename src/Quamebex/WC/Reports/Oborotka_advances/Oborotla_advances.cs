/*
 * Declares a filter model and a single-table report class built on the simple-report library. The
 * report's constructor hands all of its arguments to its base, and its own methods either return
 * new empty objects or have no body.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using PerpetuumSoft.Reporting.Components;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting.DOM;
using Talnovio.ManagerAutorisation;

namespace Quamebex.WC.Reports.Oborotka_advances
{
    /// <summary>
    /// Adds nothing to DefaultFilterModel beyond a parameterless constructor that calls the base
    /// one.
    /// </summary>
    public class Oborotla_advancesFilterModel : DefaultFilterModel
    {
        public Oborotla_advancesFilterModel() : base() { }
    }

    public class Oborotla_advancesReport : DefaultSimpleReportForOneTable
    {
        /// <summary>
        /// Every argument goes unchanged to the base constructor, and the class sets no state of
        /// its own.
        /// </summary>
        public Oborotla_advancesReport(ManagerConnectionSystem manConnection,
            FilterModel fdm, string repName,
            ReportManager reportManager,
            string nameDataSource,
            object dataSource,
            Form ownerForm) :
            base(manConnection,
                fdm, repName, reportManager, nameDataSource, dataSource, ownerForm) { }

        /// <summary>
        /// Returns a new DataSet with no tables, and a separate instance on each call.
        /// </summary>
        public System.Data.DataSet getFilledDataSet()
        {
            return new DataSet();

        }

        /// <summary>
        /// Ignores filterModel and returns an empty builder, as the totals variant below also does.
        /// </summary>
        private StringBuilder createSqlText(FilterModel filterModel)
        {
            return new StringBuilder();
        }

        private StringBuilder createSqlTextForTotalSums(FilterModel filterModel)
        {
            return new StringBuilder();
        }

        /// <summary>
        /// The override has no body, so this class adds no tables or data at this step.
        /// </summary>
        protected override void initDataSet()
        {
        }
        /// <summary>
        /// Leaves the given DataSet unchanged.
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
        }

        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
        }
    }
}
