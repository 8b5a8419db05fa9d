using Talnovio.DataModels;

namespace Talnovio.WC.Reports._DFExportToDbf
{
    /// <summary>
    /// Класс фильтров на форме о выводе отчета.
    /// </summary>
    public class ImportDBFromPrivinixFormFilterModel : DefaultFilterModel
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public ImportDBFromPrivinixFormFilterModel() : base()
        {
        }
    }
}
