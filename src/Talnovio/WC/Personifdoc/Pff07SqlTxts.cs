/*
 * Supplies a DefaultSqlTxts subclass that adds no members of its own, so all its behaviour is
 * inherited unchanged.
 */
namespace Talnovio.WC.Personifdoc {
  using System.Windows.Forms;
  using PerpetuumSoft.Reporting.Data;
  using PerpetuumSoft.Reporting.Export;
  using Talnovio.DataModels;
  using Talnovio.WC.Reports.PffExportToDbf;

  public class Pff07SqlTxts: DefaultSqlTxts {
    /// <summary>
    /// Passes both arguments straight to the base constructor and does nothing else.
    /// </summary>
    public Pff07SqlTxts(Talnovio.ManagerConnection.ManagerConnectionSystem mcs, string nameTable)
      : base(mcs, nameTable)
    { }
  }
}
