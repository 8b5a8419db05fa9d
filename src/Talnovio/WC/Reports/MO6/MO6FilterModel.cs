/*
 * Filter model for the MO6 report; it adds nothing to DefaultFilterModel.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Reports.MO6
{
    public class MO6FilterModel :
        DefaultFilterModel
    {
        public MO6FilterModel():
            base()
        {
        }
    }
}
