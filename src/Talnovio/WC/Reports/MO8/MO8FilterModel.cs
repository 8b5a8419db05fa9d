/*
 * Adds nothing to the default filter model; its constructor only calls the base constructor.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Reports.MO8
{
    public class MO8FilterModel : DefaultFilterModel
    {
        public MO8FilterModel()
            : base()
        {
        }
    }
}
