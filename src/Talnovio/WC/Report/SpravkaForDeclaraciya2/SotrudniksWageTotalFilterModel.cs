/*
 * Filter model that inherits everything from DefaultFilterModel, adding no members or constructor
 * logic.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Report.SpravkaForDeclaraciya2
{
    public class SotrudniksWageTotalFilterModel : DefaultFilterModel
    {
        public SotrudniksWageTotalFilterModel()
        {
        }
    }
}
