using Talnovio.DataModels;

namespace Talnovio.WC.Sicklist
{
    /// <summary>
    /// Модель фильтра для отчета по больничному листу
    /// </summary>
    public class ReportSicklistFilterModel : DefaultFilterModel
    {
        /// <summary>
        /// Adds nothing to DefaultFilterModel; the report reads only the ID_SICKLIST constraint
        /// from it.
        /// </summary>
        public ReportSicklistFilterModel()
            : base()
        {
        }
    }
}
