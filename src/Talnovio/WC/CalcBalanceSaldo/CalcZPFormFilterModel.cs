/*
 * Filter model for the saldo form, created by createWindow; it adds nothing to DefaultFilterModel.
 */
namespace Talnovio.WC.CalcBalanceSaldo
{
    #region

    using Talnovio.DataModels;

    #endregion

    /// <summary>
    /// Модель для фильтрации
    /// </summary>
    public class CalcZPFormFilterModel : DefaultFilterModel
    {
        public CalcZPFormFilterModel()
            : base()
        {
        }         
    
    }  
  
}
