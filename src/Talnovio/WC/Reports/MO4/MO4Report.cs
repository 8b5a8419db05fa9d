/*
 * Report class built on DefaultSimpleReportForOneTable, passing all seven constructor arguments
 * straight to the base. Its own methods do no work: the data set and SQL builders return new empty
 * objects, and the initDataSet override and the helpers have empty bodies.
 */
using System;
using System.Text;
using PerpetuumSoft.Reporting.Components;
using System.Data.SqlClient;
using System.Data;
using Talnovio.ManagerConnection;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Data;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.DOM;
using Talnovio.DataModels;

namespace Talnovio.WC.Reports.MO4
{
    public class MO4Report : DefaultSimpleReportForOneTable
    {

        /// <summary>
        /// Adds no setup of its own, so the report's behaviour comes from the base class and these
        /// arguments.
        /// </summary>
        public MO4Report(ManagerConnectionSystem manConnection, FilterModel fdm, String repName, ReportManager reportManager, String nameDataSource, Object dataSource, Form ownerForm)
            : base( manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm) 
        {

        }



        /// <summary>
        /// Builds a fresh DataSet with no tables on each call.
        /// </summary>
        public DataSet getFilledDataSet()
        {
            return new DataSet();
        }



        /// <summary>
        /// Returns an empty builder whatever filter is passed; the filter is not read.
        /// </summary>
        private StringBuilder createSqlText(FilterModel filterModel)
        {
            return new StringBuilder();
        }
        private StringBuilder createSqlTextForTotalSums(FilterModel filterModel)
        {
            return new StringBuilder();
        }
        private static void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Empty override that does not call the base implementation, so this step does nothing for
        /// this report.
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
    }
}
