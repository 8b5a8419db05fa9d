/*
 * Defines a one-table report form and a plain class of public string fields for report header
 * values. The form's constructor passes its connection, filter, report name, report manager, data
 * source and owner window straight to its base class. The form overrides initDataSet with no
 * statements. HeaderInfoReport holds only data, grouped into blocks by its existing comments.
 */
using System.Windows.Forms;


using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;

using Talnovio.DataModels;

using Talnovio.SystemFunctions;
using Talnovio.ManagerConnection;

using Talnovio.SimpleReport;

namespace Talnovio.WC.Reports._DFExportToDbf
{
    public class ReportImportXMLromPrivinixForm : Talnovio.SimpleReport.DefaultSimpleReportForOneTable
    {
        public ReportImportXMLromPrivinixForm(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, PerpetuumSoft.Reporting.Components.ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm) : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {}

        /// <summary>
        /// Any data the report shows has to come from the data source passed to the constructor,
        /// because this override builds none.
        /// </summary>
        protected override void initDataSet()
        {
        }
    }

    /// <summary>
    /// Класс заполнения
    /// </summary>
    
    
    public class HeaderInfoReport
    {
        #region конструктор
        /// <summary>
        /// The constructor assigns nothing, so every field stays null until a caller sets it.
        /// </summary>
        public HeaderInfoReport()
        {
        }
        #endregion конструктор
        #region свойства
        /// <summary>
        /// Заголовок XML
        /// </summary>
       
        public string PERIOD;
        public string RIK;
        public string KOD;
        public string TYP;

        /// <summary>
        /// Блок Титульный
        /// </summary>
       
        public string FIODIR;
        public string INNDIR;
        public string TELDIR;
        public string FIOBUH;
        public string INNBUH;
        public string TELBUH;

        public string OKPO_ORG;
        public string NAME_ORG;

        public string OKPO_NALOG;
        public string NAME_NALOG;

        public string ADRESS_ORG;
        /// <summary>
        /// Counts are kept as strings, so nothing here checks that they are numeric or
        /// non-negative.
        /// </summary>
        public string COUNT_SOTR;
        public string COUNT_SOTR_OUT;
        public string DATE_REPORT;
        public string PORCIYA_REPORT;
        public string KVARTAL_REPORT;
        public string MONTH_REPORT;
        public string YEAR_REPORT;
        public string TYPE_REPORT;
        public string COUNT_PAGES_REPORT;
        public string COUNT_PEOPLE_REPORT;
        public string COUNT_ROW_REPORT;
        /// <summary>
        /// These sums are strings too, so their number format is set entirely by whatever code
        /// fills and reads them.
        /// </summary>
        public string SUM_SALDO; 
        public string SUM_TOTAL_DOHOD;
        public string SUM_TOTAL_DOHODPAY;
        public string SUM_TOTAL_NALOG;
        public string SUM_TOTAL_NALOGPAY;

        /// <summary>
        /// Блок 09
        /// </summary>
        
        public string REG;      ///--region
        public string RAJ;      ///---razion
        public string CODE_NALOG;

        /// <summary>
        /// The _P group and the _M group below use the same four names and differ only in suffix.
        /// </summary>
        public string FondZP_VN1_P;
        public string FondZP_VN2_P;
        public string VN1_P;                  /// VN1
        public string VN2_P;                 /// VN2

        public string FondZP_VN1_M;
        public string FondZP_VN2_M;
        public string VN1_M;                  /// VN1
        public string VN2_M;                 /// VN2
        #endregion свойства
    }
}
