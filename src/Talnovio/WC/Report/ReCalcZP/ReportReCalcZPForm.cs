/*
 * A single-table report form that passes every constructor argument straight to
 * DefaultSimpleReportForOneTable and replaces only initDataSet.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Components;
using Talnovio.SystemFunctions;

namespace Talnovio.WC.Report.ReCalcZP
{
   public class ReportReCalcZPForm : DefaultSimpleReportForOneTable
   {
      public ReportReCalcZPForm(ManagerConnectionSystem manConnection,
                     FilterModel fdm, string repName, ReportManager reportManager,
                     string nameDataSource, object dataSource, Form ownerForm)
         : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
      {
      }

      /// <summary>
      /// The empty body means this form does no data-set setup of its own when this hook runs.
      /// </summary>
      protected override void initDataSet()
      {
      }
   }
}
