using Talnovio.DataModels;

namespace Talnovio.WC.Reports.NFZP2
{
    /// <summary>
    /// Модель фильтра отчета NFZP2
    /// </summary>
    public class ReportNfzpFilterModel : DefaultFilterModel
    {
        /// <summary>
        /// Adds no state; DefaultFilterModel's parameterless constructor runs implicitly first.
        /// </summary>
        public ReportNfzpFilterModel()
        {

        }
    }
}
