using Talnovio.DataModels;

namespace Talnovio.WC.PersentRecount
{
    /// <summary>
    /// Filter model of the percent recount window; all behaviour comes from DefaultFilterModel.
    /// </summary>
    public class PercentRecountFilterModel : DefaultFilterModel
    {
        public PercentRecountFilterModel() : base()
        {
        }
    }
}
