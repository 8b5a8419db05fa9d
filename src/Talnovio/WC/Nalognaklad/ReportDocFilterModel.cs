/*
 * Report filter model that adds nothing to DefaultFilterModel.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Nalognaklad
{
  public class ReportDocFilterModel : DefaultFilterModel
  {
    public ReportDocFilterModel()
      : base() { }
  }
}
