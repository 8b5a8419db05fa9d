/*
 * Declares a filter model for this report that adds nothing of its own, so all filtering comes
 * from DefaultFilterModel.
 */
namespace Talnovio.WC.Reports._DFExportToDbf
{
    public class ImportXMLromPrivinixFormFilterModel : Talnovio.DataModels.DefaultFilterModel
    {
         #region конструктор фильтра
         public ImportXMLromPrivinixFormFilterModel()
        {
        }
        #endregion
 }
}
