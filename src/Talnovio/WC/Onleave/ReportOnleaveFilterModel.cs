using Talnovio.DataModels;

namespace Talnovio.WC.Onleave
{
    /// <summary>
    /// Модель фильтра для отчета по отпуску; the report reads only the ID_ONLEAVE constraint.
    /// </summary>
    public class ReportOnleaveFilterModel : DefaultFilterModel
    {
        public ReportOnleaveFilterModel()
            : base()
        {
        }
    }
}
