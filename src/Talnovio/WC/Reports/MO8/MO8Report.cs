/*
 * Defines a report on top of the one-table simple report base, which does the setup. The
 * constructor hands the connection, filter, report name, report manager, data source name, data
 * source object and owner form to that base, and the class overrides the base dataset
 * initialization hook.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Reports.MO8
{
    public class MO8Report : DefaultSimpleReportForOneTable
    {
        #region .ctors

        /// <summary>
        /// Passes every argument to the base constructor unchanged and in the same order, so this
        /// class adds no handling of its own.
        /// </summary>
        public MO8Report(
            ManagerConnectionSystem manConnection,
            FilterModel fdm,
            string repName,
            ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager,nameDataSource, dataSource, ownerForm)
        {
        }
        #endregion
        #region Methods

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

        static void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Overrides the base hook without calling base.initDataSet, so the base version's work is
        /// not done for this report.
        /// </summary>
        protected override void initDataSet()
        {
        }

        

        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {

        }
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
        }
        #endregion
    }
}
