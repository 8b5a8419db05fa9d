/*
 * Supplies SQL texts for a named table; it adds nothing to DefaultSqlTxts.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Nalognaklad
{
  public class NalognakladDetailSqlTxts : DefaultSqlTxts
  {
    public NalognakladDetailSqlTxts(ManagerConnectionSystem mcs, string nameTable)
      : base(mcs, nameTable) { }
  }
}
