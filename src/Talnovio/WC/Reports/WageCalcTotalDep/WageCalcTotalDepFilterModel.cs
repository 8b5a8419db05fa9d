/*
 * Declares a filter model that adds no members beyond DefaultFilterModel.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Reports.WageCalcTotalDep
{
    public class WageCalcTotalDepFilterModel : DefaultFilterModel
    {
        public WageCalcTotalDepFilterModel()
        {
        }
    }
}
