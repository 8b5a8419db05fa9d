using Talnovio.DataModels;

namespace Talnovio.WC.Transitionmonth
{
    /// <summary>
    /// Filter model of the month-transition window; all behaviour comes from DefaultFilterModel.
    /// </summary>
    public class TransitionmonthFormFilterModel : DefaultFilterModel
    {
        public TransitionmonthFormFilterModel() : base()
        {
        }
    }
}
