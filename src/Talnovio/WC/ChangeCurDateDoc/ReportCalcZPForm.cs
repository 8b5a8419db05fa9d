/*
 * Report class that passes every constructor argument unchanged to DefaultSimpleReportForOneTable
 * and gives initDataSet an empty body.
 */
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;

namespace Talnovio.WC.ChangeCurDateDoc
{
    public class ReportCalcZPForm : DefaultSimpleReportForOneTable
    {
        public ReportCalcZPForm(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager,
                                    string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager,
                nameDataSource, dataSource, ownerForm)
        {
           

        }

        /// <summary>
        /// Does not call the base version, so a call to initDataSet on this report does nothing.
        /// </summary>
        protected override void initDataSet()
        { }

    }
}
