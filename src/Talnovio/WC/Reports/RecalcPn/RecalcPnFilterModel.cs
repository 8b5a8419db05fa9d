/*
 * Filter model for the RecalcPn report; it adds no members or behavior beyond DefaultFilterModel.
 */
namespace Talnovio.WC.Reports.RecalcPn
{
    using System.Windows.Forms;

    using Talnovio.DataModels;

    /// <summary>
    /// Данные для фильтрации
    /// </summary>
    public class RecalcPnFilterModel : DefaultFilterModel
    {
        public RecalcPnFilterModel()
        {
        }

    }
}
