using System.Collections.Generic;
using System.Windows.Forms;
using DateTextBox;

using PerpetuumSoft.Reporting.Components;

using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.DataModels;
using Talnovio.SimpleReport;
using Talnovio.SystemFunctions;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Reports.MO5_XLS
{
    /// <summary>
    /// Модели на IO для данных из справочника источников финансирования
    /// </summary>
    public class SourceFinance
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id;

        /// <summary>
        /// Наименование
        /// </summary>
        public string name;

        /// <summary>
        /// Код
        /// </summary>
        public string code;
    }

    /// <summary>
    /// Модели IO для сохраняемых настроек
    /// </summary>
    public class OptionsReport
    {
        /// <summary>
        /// Путь на экспорт отчетов
        /// </summary>
        public string pathForExport;

        /// <summary>
        /// ID выбранного источника файнансирования
        /// </summary>
        public int id_source;

        /// <summary>
        /// Список ID подразделений в даннные момент
        /// </summary>
        public List<string> departmantsFilterList = new List<string>();

        /// <summary>
        /// Список ID источников финансирования в данный момент
        /// </summary>
        public List<string> sourcesFilterList = new List<string>();
    }

    /// <summary>
    /// ReportsInfo has no fields, and its only member is the parameterless constructor.
    /// </summary>
    public class ReportsInfo
    {
        public ReportsInfo()
        {
        }
    }

    /// <summary>
    /// Реализация режима "отбор" как представление данных о выбранных пользователем фильтрах
    /// и параметрах поиска данных в отчете.
    /// </summary>
    public class MO5_XLSFilterModel : DefaultFilterModel
    {
        /// <summary>
        /// This filter model adds nothing to DefaultFilterModel.
        /// </summary>
        public MO5_XLSFilterModel()
        {
        }
    }

    public class MO5_XLSList : DefaultSimpleReportForOneTable
    {
        /// <summary>
        /// Year is held as text and stays null until a caller assigns it.
        /// </summary>
        public string Year;

        /// <summary>
        /// All arguments go unchanged to the base class, and no state of this class is set here.
        /// </summary>
        public MO5_XLSList(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base (manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {}

        protected override void initDataSet()
        {
            // fdm may be null when the list is built without a filter, so any filter values must
            // be read only inside this check.
            if (fdm != null)
            {
            }
        }
    }
}
