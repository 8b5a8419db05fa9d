/*
 * Filter model that adds nothing to DefaultFilterModel.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.ChangeCurDateDoc
{
    public class CalcZPFormFilterModel : DefaultFilterModel
    {
        public CalcZPFormFilterModel()
        {
        }


    }
}
