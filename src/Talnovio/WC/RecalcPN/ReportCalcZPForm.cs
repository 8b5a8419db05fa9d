/*
 * Report form for one table that hands all constructor arguments unchanged to its base. Its
 * initDataSet override has an empty body, so none of the base class's data set setup runs for this
 * report.
 */
namespace Talnovio.WC.RecalcPN
{
    public class ReportCalcZPForm : Talnovio.SimpleReport.DefaultSimpleReportForOneTable
    {
        public ReportCalcZPForm(Talnovio.ManagerConnection.ManagerConnectionSystem manConnection, Talnovio.DataModels.FilterModel fdm, string repName,
                                        PerpetuumSoft.Reporting.Components.ReportManager reportManager,
                                        string nameDataSource, object dataSource, System.Windows.Forms.Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        protected override void initDataSet()
        {
        }
    }
}
