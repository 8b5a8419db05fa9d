/*
 * Defines a report form that forwards all of its constructor arguments unchanged to
 * DefaultSimpleReportForOneTable and overrides initDataSet with an empty body, adding no behaviour
 * of its own.
 */
using System.Windows.Forms;

using Talnovio.DataModels;
using PerpetuumSoft.Reporting.Components;

using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Report.CalcZP
{
  public class ReportCalcZPForm : DefaultSimpleReportForOneTable
  {
    /// <summary>
    /// The seven arguments are passed on in the same order; any checks on them are left to the base
    /// class.
    /// </summary>
    public ReportCalcZPForm(ManagerConnectionSystem manConnection,
                                      FilterModel fdm,
                                      string repName,
                                      ReportManager reportManager,
                                      string nameDataSource,
                                      object dataSource,
                                      System.Windows.Forms.Form ownerForm)
      : base(manConnection,
             fdm,
             repName,
             reportManager,
             nameDataSource,
             dataSource,
             ownerForm)
    {
    }

    /// <summary>
    /// The empty override means this form prepares no data set at this step.
    /// </summary>
    protected override void initDataSet()
    {
    }
  }
}
