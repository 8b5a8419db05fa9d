/*
 * Filter model for the MO5 report; it adds nothing to DefaultFilterModel.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Reports.SourceFinMO5
{
    public class SourceFinMO5FilterModel : DefaultFilterModel
    {
        public SourceFinMO5FilterModel()
            : base()
        {
            
        }
    }
}
