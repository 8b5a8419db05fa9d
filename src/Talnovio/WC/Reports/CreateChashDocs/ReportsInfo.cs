/*
 * Declares an empty info class, a filter model that adds nothing to DefaultFilterModel, and a
 * single-table report list that relies on its base for construction and overrides dataset setup.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

using FirebirdSql.Data.FirebirdClient;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;

using Talnovio.SimpleReport;

using Talnovio.SystemFunctions;

namespace Talnovio.WC.Reports.CreateChashDocs
{
    public class ReportsInfo
    {

    }
    public class ReportsInfoFilterModel : DefaultFilterModel
    {

    }
    public class ReportsInfoList : DefaultSimpleReportForOneTable
    {

        public string Year;
        /// <summary>
        /// Forwards every argument unchanged and in the same order, so the base class holds the
        /// connection, filter, report manager, data source and owner form.
        /// </summary>
        public ReportsInfoList(
            ManagerConnectionSystem manConnection,
            FilterModel fdm,
            string repName,
            ReportManager reportManager,
            string nameDataSource,
            object dataSource,
            System.Windows.Forms.Form ownerForm
            )
            : base(
            manConnection,
            fdm,
            repName,
            reportManager,
            nameDataSource,
            dataSource,
            ownerForm
        )
        {
        }
        /// <summary>
        /// Replaces the base dataset setup without calling base.initDataSet, so no base
        /// initialization runs here.
        /// </summary>
        protected override void initDataSet()
        {
            if (this.fdm != null)
            {
                
            }
        }
    }
}
