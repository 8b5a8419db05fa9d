/*
 * Recruitment report form whose constructor hands the connection, filter, report name, report
 * manager, data source and owner form unchanged to DefaultSimpleReportForOneTable.
 */
using System;
using System.Windows.Forms;

using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.SimpleReport;

using PerpetuumSoft.Reporting.Components;

using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.QRecruitment
{
    public class QReportRecruitmentForm : DefaultSimpleReportForOneTable
    {
        public QReportRecruitmentForm(ManagerConnectionSystem manConnection, FilterModel fdm, string repName,
            ReportManager reportManager, string nameDataSource, Object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        { }

        /// <summary>
        /// The body is empty, so this override prepares no data set.
        /// </summary>
        protected override void initDataSet()
        {
        }
    }
}
