/*
 * Report filter that only calls the DefaultFilterModel constructor and adds nothing to it.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Reports.BalanceOborotkaDet
{
    public class BalanceOborotkaDetFilterModel : DefaultFilterModel
    {
        public BalanceOborotkaDetFilterModel() : base() { }
    }
}
