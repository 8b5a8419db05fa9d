using Talnovio.DataModels;

namespace Talnovio.WC.RecalcIndexations
{
    /// <summary>
    /// Filter model of the indexation recalculation window; all behaviour comes from DefaultFilterModel.
    /// </summary>
    public class RecalcIndexationsFilterModel : DefaultFilterModel
    {
        public RecalcIndexationsFilterModel() : base()
        {
        }
    }
}
