using Talnovio.DataModels;

namespace Talnovio.WC.Reports.FormP50
{

    /// <summary>
    /// Класс - модель БД выборок данных над формой Формы P50
    /// </summary>
    public class ReportFormP50FilterModel : DefaultFilterModel
    {
        #region ПУБЛИЧНЫЕ МЕТОДЫ

        /// <summary>
        /// Конструктор
        /// </summary>
        public ReportFormP50FilterModel()
        {
        }

        #endregion //ПУБЛИЧНЫЕ МЕТОДЫ
    }
}
