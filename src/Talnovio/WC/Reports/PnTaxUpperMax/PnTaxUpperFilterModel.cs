/*
 * Report filter model that only runs DefaultFilterModel's default constructor and adds no members.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Reports.PnTaxUpperMax
{
    public class PnTaxUpperFilterModel : DefaultFilterModel
    {
        public PnTaxUpperFilterModel()
            : base()
        {
          
         
        }
    }
}
