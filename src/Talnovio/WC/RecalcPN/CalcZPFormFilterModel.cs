/*
 * Filter model that adds nothing to its base filter model.
 */
namespace Talnovio.WC.RecalcPN
{
    public class CalcZPFormFilterModel: Talnovio.DataModels.DefaultFilterModel
    {
        public CalcZPFormFilterModel()
        {
        }
    }
}
