using System.Data;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;
using Talnovio.SystemFunctions;

namespace Talnovio.WC.Reports._DFExportToDbf
{
    /// <summary>
    /// Класс, который отвечает за набор данных и вывод отчета "Экспорт записей в DBF".
    /// </summary>
    public class ReportImportDBFromPrivinixForm : DefaultSimpleReportForOneTable
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="manConnection">Класс-менеджер подключения к БД.</param>
        /// <param name="fdm">Фильтры для набора данных из таблицы.</param>
        /// <param name="repName">Наименование отчета, необходимое для поиска его реализации в менеджере-менеджере.</param>
        /// <param name="reportManager">
        /// Класс, осуществляющий просмотр, печать и конструирование отчета. 
        /// Настройка класса просмотра отчета.
        /// </param>
        /// <param name="nameDataSource">
        /// Имя таблицы. Используется при загрузке данных в DataSet (уникальное имя, под которым привязаны данные).
        /// </param>
        /// <param name="dataSource">Набор данных, соответствующий по структуре отчету.</param>
        /// <param name="ownerForm">Форма, которая владеет классом набора данных между страниц.</param>
        public ReportImportDBFromPrivinixForm(ManagerConnectionSystem manConnection, FilterModel fdm, string repName,
                                            PerpetuumSoft.Reporting.Components.ReportManager reportManager,
                                            string nameDataSource, object dataSource, System.Windows.Forms.Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }


        #region Методы

        /// <summary>
        /// Загрузка данных в DataSet не выполняется.
        /// </summary>
        protected override void initDataSet()
        {
        }

        #endregion
    }
}
