/*
 * Filter model for the balance report, adding nothing to DefaultFilterModel.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Reports.BalanceInfo
{
    public class BalanceInfoReportFilterModel : DefaultFilterModel
    {
        public BalanceInfoReportFilterModel()
        {
        }


    }
}
