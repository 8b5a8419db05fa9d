/*
 * Declares a filter model that adds no members of its own, so it behaves exactly like
 * DefaultFilterModel.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Report.SpravkaForDeclaraciya
{
    public class SotrudniksWageTotalFilterModel : DefaultFilterModel
    {        
        #region Конструктор
        public SotrudniksWageTotalFilterModel()
            : base()
        {
        }
        #endregion
    }
}
