/*
 * Data holders and a report class for a payroll calculation report. Plain classes carry finance
 * sources, departments, accruals, tariff groups and export options. SumValuesForDepSource keeps
 * running totals for one department and finance source pair: dictionaries keyed by column code,
 * plus fixed double totals. The report list class gets its connection, filter, report manager,
 * data source and owner form through its constructor.
 */
using System.Collections.Generic;


using System.Windows.Forms;

using PerpetuumSoft.Reporting.Components;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.SimpleReport;
using Talnovio.SystemFunctions;


namespace Talnovio.WC.Reports.PayrollCalculationReportExls
{
    #region Классы

    public class SourceFinance
    {
        public string id;
        public string name;
        public string code;
    }

    public class Departmant
    {
        public string id;
        public string name;
        public string code;
        /// <summary>
        /// Reads and writes the same id field, so ID and id always hold one value.
        /// </summary>
        public string ID { get { return this.id; } set { this.id = value; } }
    }

    // Класс для начислений
    public class NU
    {
        public string id;
        public string name;
        public int code;
        /// <summary>
        /// Starts at 0, so an accrual whose tariff is never set reads as tariff 0.
        /// </summary>
        public int tarrif = 0;
    }

    public class TariffGroup
    {
        public string id;
        public string name;
        public int code;
    }

    public class OptionsReport
    {
        public string pathForExport;
        public bool isAddColumnsForNFZP = false;
        public bool isSumAllColumnsToOneColumnForNFZP = false;
        public bool isAddToEndColumnCount = false;
        public bool isAddToEndColumnInn = false;
        public bool isAddToEndColumnFIO = false;
        /// <summary>
        /// Both filter lists start empty rather than null, so callers can add to them or loop over
        /// them without a null check.
        /// </summary>
        public List<string> departmantsFilterList = new List<string>();
        public List<string> sourcesFilterList = new List<string>();

        public bool isSplitFromTariffGroup = false;

        /// <summary>
        /// A value other than 1 or 2 matches neither documented view type.
        /// </summary>
        public int typeViewReport = 2;// 1 - Hard type, 2 - Marsrut type
    }

    public class SumValuesForDepSource //Класс для сохранения Sum значений для группы Подразделение - Источник финансирования
    {
        /// <summary>
        /// Keys are column codes and values are running totals; a code must already be a key before
        /// its total can be changed by index.
        /// </summary>
        public Dictionary<string, double> sum_BECREDITED_;// for hard type
        public Dictionary<string, double> sum_BEDEBITED_;// for hard type

        public double sum_WORKDAYS = 0;// for marsrut type
        public double sum_WORKHOURS = 0;// for marsrut type
        public double sum_VACANTIONDAYS = 0;// for marsrut type
        public double sum_SICKDAYS = 0;// for marsrut type

        public double sum_BEGIN_BALANCE = 0;// for marsrut type
        public double sum_BECREDITED_ALL = 0;// for marsrut type
        public double sum_BEDEBITED_ALL = 0;// for marsrut type
        public double sum_END_BALANCE = 0;// for marsrut type

        /// <summary>
        /// These totals start at zero in both constructors and are not touched by either.
        /// </summary>
        public double sum_ID_TYPENFZP_6 = 0;
        public double sum_ID_TYPENFZP_7_11 = 0;
        public double sum_ID_TYPENFZP_9 = 0;
        public double sum_ID_TYPENFZP_8 = 0;
        public double sum_ID_TYPENFZP = 0;

        /// <summary>
        /// Leaves both dictionaries empty, so any column code must be added before its total is
        /// updated.
        /// </summary>
        public SumValuesForDepSource()
        {
            this.sum_BECREDITED_ = new Dictionary<string, double>();
            this.sum_BEDEBITED_ = new Dictionary<string, double>();
        }

        /// <summary>
        /// Seeds a zero total for each code, e.g. credited ["A","B"] and debited ["C"] give
        /// {A:0,B:0} and {C:0}. A code repeated within one list makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public SumValuesForDepSource(List<string> columnsForBECREDITED, List<string> columnsForBEDEBITED)
        {
            this.sum_BECREDITED_ = new Dictionary<string, double>();
            this.sum_BEDEBITED_ = new Dictionary<string, double>();
            string code;
            foreach (string item in columnsForBECREDITED)
            {
                code = item;
                this.sum_BECREDITED_.Add(code, 0);
            }

            foreach (string item in columnsForBEDEBITED)
            {
                code = item;
                this.sum_BEDEBITED_.Add(code, 0);
            }
        }
    }

    #endregion

    public class PayrollCalculationReportXlsFilterModel : DefaultFilterModel
    {
        // Перенес все в DefaultFilterModel . Сюда уже ничего добавлять не нужно/
        #region Конструкторы класса

        public PayrollCalculationReportXlsFilterModel()
        {
        }

        #endregion
    }

    public class PayrollCalculationReportXlsList : DefaultSimpleReportForOneTable
    {
        public string Year;

        /// <summary>
        /// Passes every argument unchanged to the DefaultSimpleReportForOneTable constructor.
        /// </summary>
        public PayrollCalculationReportXlsList(
                            ManagerConnectionSystem manConnection, FilterModel fdm, string repName,
                            ReportManager reportManager, string nameDataSource,
                            object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
                {
        }

        protected override void initDataSet()
        {
            if (this.fdm != null)
            {
            }
        }
    }      
}
