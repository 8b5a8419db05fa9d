/*
 * Report filter with no members beyond those it inherits.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Report.JournalNakInfo
{
    public class SotrudniksWageTotalFilterModel: DefaultFilterModel
    {
        public SotrudniksWageTotalFilterModel()
        {
        }
    }
}
