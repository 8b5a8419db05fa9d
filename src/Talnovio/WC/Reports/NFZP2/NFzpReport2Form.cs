/*
 * Collects payroll report options from a Windows Forms dialog, turns them into named string filter
 * values, and passes them to a ReportNfzp2 object that builds and shows the report. The options
 * cover the period mode and dates, the department scope and the ESV type. The main constructor
 * builds the controls, binds them once, appends ISCREATEOPERATION=YES, creates the report with
 * that filter and fills the ESV combo from the TYPEESV table. Each OK click then runs
 * doReportWork, which clears the inherited filterModel, binds the controls again and hands the
 * filter to the report. The department picker stores the chosen department id in a field that the
 * next binding reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SimpleReport;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.SystemFunctions;

using FirebirdSql.Data.FirebirdClient;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Reports.NFZP2
{
    public class NFzpReport2Form : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// createWindow compares report names against this value. It is a public static field that
        /// is not readonly, so it can be reassigned at run time.
        /// </summary>
        public static string REPORTNAME = "REPORT_NFZP2";
        /// <summary>
        /// Only bindingComponentToFilterModel reads this value, as ID_SOTRUDNIK, and this class
        /// never assigns it.
        /// </summary>
        private string id_sotrudnik;
        private string tabnumlist;
        /// <summary>
        /// Only txtBoxDepartmants_Click sets this value, from the picked DEPARTMANTS row. It keeps
        /// that value across runs until another row is picked.
        /// </summary>
        private string id_departmants;
        /// <summary>
        /// createDepartmantsCodeListValue writes the typed code list here each time the code-list
        /// mode is bound.
        /// </summary>
        private string codedeplist;
        private string id_sourcefinance;
        /// <summary>
        /// The main constructor creates this report, and doReportWork uses it on every run. The
        /// parameterless constructor leaves it null.
        /// </summary>
        private ReportNfzp2 report;
        /// <summary>
        /// InitializeComponent creates this data set and registers it with reportManager under
        /// "REPDS". The constructor also passes it to the report together with the name
        /// "REPORTDATASET".
        /// </summary>
        public DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot frs;
        private GroupBox grBoxDataSource;
        private RadioButton rbtnDepartmantsCodeList;
        private RadioButton RbtnDepartmants;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmantsCodeList;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmants;
        private Panel panelForSelectJournal;
        private DateTextBox.DateTextBox dtxtBoxDateJournalNak;
        private RadioButton rbtnCalcedForPeriod;
        private RadioButton rbtnCurrentCalc;
        private RadioButton rbtAllSotrFromAllDep;
        private RadioButton rbtnNotUseTypeEsv;
        private ComboBox cBoxTypeEsv;
        private RadioButton rbtnUseTypeesv;
        private PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter excelXmlExportFilter1;
        private RadioButton chBoxDateu2015;
        private RadioButton chBoxDateu2016;
        private DateTextBox.DateTextBox dtxtDaterBeg;
        private DateTextBox.DateTextBox dtxtDaterEnd;
        private Label label2;
        private Label label1;
        private CheckBox chBoxPrevPeriodCalc;
        /// <summary>
        /// Acts as a factory keyed on CreateReportWindowParam.reportName. On a match it builds the
        /// form with a new ReportNfzpFilterModel and the coordination and authorisation objects
        /// taken from the parameter.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            // Any other report name gives null, so callers can try several form factories in turn.
            if (param.reportName == NFzpReport2Form.REPORTNAME)
            {
                FilterModel fltrMdl = null;
                fltrMdl = new ReportNfzpFilterModel();
                return new NFzpReport2Form(fltrMdl, param.managerCoordination, param.autorisationSys);
            }
            return null;
        }        
        /// <summary>
        /// The steps run in a fixed order. Controls are created first, then they are bound into the
        /// filter, the YES flag is appended, and only then is the report built. The ESV combo is
        /// filled last, after that first binding has already read it.
        /// </summary>
        public NFzpReport2Form(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            :base(fdm, mcs, aSys)
        {
            // InitializeComponent has to run first. It creates the controls that the binding
            // reads, and it creates the reportManager and reportDataSet that the report
            // constructor receives.
            InitializeComponent();
            this.formManager = new FormManager(this);
            // This is set before bindingComponentToFilterModel runs, which also calls the base
            // binding.
            this.isOkBtnClicked = true;
            this.bindingComponentToFilterModel();
            //загружаем 
            string reportFilePath = this.getReportFileNameFromSysTable("WLSTOTAL2", "NFZP2.rst");            
            // This flag is appended after the values from bindingComponentToFilterModel, and the
            // report object is built with that filter.
            ColumValueFilterInfo cv = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            cv.Value = "YES";
            filterModel.Add(cv);
            // The report receives the connection, the filter as bound so far, the report file path
            // looked up in WLSTOTAL2, the report manager and the data set under the name
            // "REPORTDATASET".
            report = new ReportNfzp2(
                this.currentConnectionSystem(),
                filterModel,
                reportFilePath,
                reportManager,
                "REPORTDATASET",
                reportDataSet,
                this
            );
            // The combo is bound to TYPEESV with NAMETYPEESV as the shown text and ID_TYPEESV as
            // the value. createTypeEsvValues later reads that ID_TYPEESV as the selected value.
            ComboBox cBox = this.cBoxTypeEsv;
            DataModel dm_typesv; DataTable dt_typesv;
            DefaultIAddEditRelease.createDataSourceForTable(this.openSelectFunctions, "TYPEESV", out dm_typesv, out dt_typesv);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cBox, "NAMETYPEESV", "ID_TYPEESV", dm_typesv, dt_typesv);            
        }
        /// <summary>
        /// This constructor leaves report and formManager unset, so doReportWork needs the other
        /// constructor.
        /// </summary>
        public NFzpReport2Form() { InitializeComponent(); }
        /// <summary>
        /// The OK button runs this method on every click. Each run rebuilds the whole filter from
        /// the current control states.
        /// </summary>
        public override void doReportWork()
        {
            // The filter is cleared before binding, because binding appends every entry again.
            // This also drops the ISCREATEOPERATION=YES entry added in the constructor, so only
            // this run's values reach the report.
            this.clearFilter();
            base.doReportWork();
            this.bindingComponentToFilterModel();            
            // The filter is handed to the report before createAndShowReport, so the report is
            // built from this run's values.
            this.report.setFilter(this.filterModel);
            this.report.createAndShowReport();            
            // Clearing again leaves no values from this run for the next call.
            this.clearFilter();
        }//doReportWork
        /// <summary>
        /// This empties the inherited filterModel, including any entries that the base binding
        /// added.
        /// </summary>
        public void clearFilter()
        {
            this.filterModel.Clear();
        }
        /// <summary>
        /// Each option is first turned into text by a create helper, and then one VARCHAR
        /// ColumValueFilterInfo is appended for each filter name. Flags are "YES" or "NO". Unused
        /// ids are sent as "-1" and unused lists as "EMPTY", so every name is always present with
        /// some value. A repeated call appends a second full set, which is why callers clear the
        /// filter first.
        /// </summary>
        public override void bindingComponentToFilterModel()
        {            
            // The base entries are appended before this class's entries.
            base.bindingComponentToFilterModel();
            string allSotrAllDepValue;
            this.createAllSotrAllDepValue(out allSotrAllDepValue);
            string isPredPeriodCalcValue; string calcDateValue; string isDateRCalc; string DateRbeg; string DateRend;
            this.cretePeriodForCalcInfo(
                out isPredPeriodCalcValue, out calcDateValue, out isDateRCalc, out DateRbeg, out DateRend
            );
            string isOneDepValue; string id_depValue;
            this.createDepartmantValue(out isOneDepValue,out id_depValue);            
            string isDepListValue; string codeDepListValue;
            this.createDepartmantsCodeListValue(out isDepListValue,out codeDepListValue);
            string isOneSotrValue; string id_sotrValue;
            this.createSotrudnikValue(out isOneSotrValue,out id_sotrValue);
            string isSotrListValue; string tabNumListValue;
            this.createSotrudniksTabNumsValue(out isSotrListValue,out tabNumListValue);
            string useSourceFinanceValue; string id_sourcefinValue;
            this.createSourceFinanceValue(out useSourceFinanceValue, out id_sourcefinValue);
            string isUseESVtype; string id_typeesv;
            this.createTypeEsvValues(out isUseESVtype, out id_typeesv);
            // NO is added here, while the constructor adds YES. doReportWork clears first, so a
            // real run sends only NO.
            ColumValueFilterInfo cv = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            cv.Value = "NO";            
            filterModel.Add(cv);
            string isUse2015type;
            this.createType2015EsvValues( out isUse2015type);
            cv = new ColumValueFilterInfo("ISUSE2015", "VARCHAR", 10);
            cv.Value = isUse2015type;
            filterModel.Add(cv);
            string isUse2016type;
            this.createType2016EsvValues(out isUse2016type);
            cv = new ColumValueFilterInfo("ISUSE2016", "VARCHAR", 10);
            cv.Value = isUse2016type;
            filterModel.Add(cv);
            cv = new ColumValueFilterInfo("ISPREDPERIODCALC", "VARCHAR", 10);
            cv.Value = isPredPeriodCalcValue;
            filterModel.Add(cv);
            cv = new ColumValueFilterInfo("CALCDATE", "VARCHAR", 10);
            cv.Value = calcDateValue;
            filterModel.Add(cv);
            cv = new ColumValueFilterInfo("ISDATERCALC", "VARCHAR", 10);
            cv.Value = isDateRCalc;
            filterModel.Add(cv);            
            cv = new ColumValueFilterInfo("CALCDATERBEG", "VARCHAR", 10);
            cv.Value = DateRbeg;
            filterModel.Add(cv);            
            cv = new ColumValueFilterInfo("CALCDATEREND", "VARCHAR", 10);
            cv.Value = DateRend;
            filterModel.Add(cv);
            // This must run after cretePeriodForCalcInfo. The rate is looked up for calcDateValue,
            // which is the date typed in for "на дату" mode and the current calculation date
            // otherwise.
            double minStavkaFromTable = this.getStavkaSocstandartValueFromTables(calcDateValue);
            // MINZP is declared with length 30. It carries the numeric rate as text rather than as
            // a number.
            cv = new ColumValueFilterInfo("MINZP", "VARCHAR", 30);
            // double.ToString follows the current culture, so a comma decimal separator is turned
            // into a dot. For example, 1234,5 is sent as "1234.5".
            cv.Value = minStavkaFromTable.ToString().Replace(',', '.');
            filterModel.Add(cv);
            cv = new ColumValueFilterInfo("ISALLSOTRALLDEPCALC", "VARCHAR", 10);
            cv.Value = allSotrAllDepValue;
            filterModel.Add(cv);
            //ISONEDEPARTMANT
            cv = new ColumValueFilterInfo("ISONEDEPARTMANT", "VARCHAR", 10);
            cv.Value = isOneDepValue;
            filterModel.Add(cv);
            //ID_DEPARTMANTS
            cv = new ColumValueFilterInfo("ID_DEPARTMANTS", "VARCHAR", 100);
            cv.Value = id_depValue;
            filterModel.Add(cv);
            //ISDEPARTMANTSLIST
            cv = new ColumValueFilterInfo("ISDEPARTMANTSLIST", "VARCHAR", 10);
            cv.Value = isDepListValue;
            filterModel.Add(cv);
            //CODEDEPLIST
            cv = new ColumValueFilterInfo("CODEDEPLIST", "VARCHAR", 1000);
            cv.Value = codeDepListValue;
            filterModel.Add(cv);
            //ISONESOTRUDNIK
            cv = new ColumValueFilterInfo("ISONESOTRUDNIK", "VARCHAR", 10);
            cv.Value = isOneSotrValue;
            filterModel.Add(cv);
            //ID_SOTRUDNIK
            cv = new ColumValueFilterInfo("ID_SOTRUDNIK", "VARCHAR", 100);
            cv.Value = this.id_sotrudnik;
            filterModel.Add(cv);
            cv = new ColumValueFilterInfo("ISSOTRUDNIKLIST", "VARCHAR", 10);
            cv.Value = isSotrListValue;
            filterModel.Add(cv);
            cv = new ColumValueFilterInfo("TABNUMLIST", "VARCHAR", 100);
            cv.Value = tabNumListValue;
            filterModel.Add(cv);
            cv = new ColumValueFilterInfo("USESOURCEFINANCE", "VARCHAR", 10);
            cv.Value = useSourceFinanceValue;
            filterModel.Add(cv);
            cv = new ColumValueFilterInfo("ID_SOURCEFINANCE", "VARCHAR", 100);
            cv.Value = id_sourcefinValue;
            filterModel.Add(cv);
            cv = new ColumValueFilterInfo("ISUSETYPEESV", "VARCHAR", 10);
            cv.Value = isUseESVtype;
            filterModel.Add(cv);
            cv = new ColumValueFilterInfo("ID_TYPEESV", "VARCHAR", 100);
            cv.Value = id_typeesv;
            filterModel.Add(cv);
        }
        private void createType2016EsvValues(out string isUse2016type)
        {
            // Both split buttons start unchecked. Since they share a radio group, at most one of
            // ISUSE2015 and ISUSE2016 is YES, and both can be NO.
            isUse2016type = "NO";
            if (this.chBoxDateu2016.Checked)
                isUse2016type = "YES";
        }
        private void createType2015EsvValues(out string isUse2015type)
        {
            isUse2015type = "NO";
            if (this.chBoxDateu2015.Checked)
                isUse2015type = "YES";
        }
        /// <summary>
        /// In InitializeComponent, rbtnUseTypeesv and cBoxTypeEsv are disabled and
        /// rbtnNotUseTypeEsv starts checked, and nothing in this class enables them. As built,
        /// ISUSETYPEESV is therefore NO, while ID_TYPEESV carries whatever the combo currently has
        /// selected.
        /// </summary>
        private void createTypeEsvValues(out string isUseESVtype, out string id_typeesv)
        {
            id_typeesv = string.Empty;
            isUseESVtype = "NO";
            // YES needs a non-empty selected ID_TYPEESV and rbtnUseTypeesv checked. Otherwise the
            // selected id is still sent, with NO.
            id_typeesv = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref this.cBoxTypeEsv, "ID_TYPEESV");
            if (string.IsNullOrEmpty(id_typeesv) == false)
            {
                if (this.rbtnUseTypeesv.Checked == true)
                {
                    isUseESVtype = "YES";
                }
            }
        }
        /// <summary>
        /// rbtAllSotrFromAllDep, RbtnDepartmants and rbtnDepartmantsCodeList share grBoxDataSource,
        /// so only one of them is checked at a time. Suppose the department button is checked but
        /// nothing has been picked yet. Then this method gives NO, createDepartmantValue also gives
        /// NO, and the code list is NO, so all three scope flags are NO.
        /// </summary>
        private void createAllSotrAllDepValue(out string isAllSotrFromAllDep)
        {
            isAllSotrFromAllDep = "NO";
            if (this.rbtAllSotrFromAllDep.Checked)
            {
                isAllSotrFromAllDep = "YES";
            }
        }//createAllSotrAllDepValue
        /// <summary>
        /// Source-finance filtering is never enabled here. The report always gets NO and "-1".
        /// </summary>
        private void createSourceFinanceValue(out string useSourceFinanceValue, out string id_sourcefinValue)
        {
            //USESOURCEFINANCE
            //ID_SOURCEFINANCE
            useSourceFinanceValue = "NO";
            id_sourcefinValue = "-1";
        }//createSourceFinanceValue
        /// <summary>
        /// Employee list filtering is never enabled here. The report always gets NO and "EMPTY".
        /// </summary>
        private void createSotrudniksTabNumsValue(out string isSotrListValue, out string tabNumListValue)
        {
            //ISSOTRUDNIKLIST
            //TABNUMLIST
            isSotrListValue = "NO";
            tabNumListValue = "EMPTY";
        }//createSotrudniksTabNumsValue
        /// <summary>
        /// Single-employee filtering is never enabled here, and id_sotrValue is always "-1".
        /// </summary>
        private void createSotrudnikValue(out string isOneSotrValue, out string id_sotrValue)
        {
            //ISONESOTRUDNIK
            //ID_SOTRUDNIK
            isOneSotrValue = "NO";
            id_sotrValue = "-1";
        }//createSotrudnikValue
        private void createDepartmantsCodeListValue(out string isDepListValue, out string codeDepListValue)
        {
            //outputVariables
            //ISDEPARTMANTSLIST
            //CODEDEPLIST
            isDepListValue = "NO";
            codeDepListValue = "EMPTY";
            // The code list is passed exactly as typed, in the "1,2,3" form the label asks for.
            // Empty text still sends YES with an empty string.
            if (this.rbtnDepartmantsCodeList.Checked)
            {
                this.codedeplist = this.txtBoxDepartmantsCodeList.Text;
                isDepListValue = "YES";
                codeDepListValue = this.codedeplist;
            }
        }//createDepartmantsCodeListValue
        private void createDepartmantValue(out string isOneDepValue, out string id_depValue)
        {
            //outputVariables
            //ISONEDEPARTMANT
            //ID_DEPARTMANTS
            id_depValue = "-1";
            isOneDepValue = "NO";
            // One department is sent only when its button is checked and a department has been
            // picked. Otherwise the report gets NO and "-1".
            if ((this.RbtnDepartmants.Checked) && (!string.IsNullOrEmpty(this.id_departmants)))
            {
                id_depValue = this.id_departmants;
                isOneDepValue = "YES";
            }
        }//createDepartmantValue
        /// <summary>
        /// Here is the result in each mode. In the current-month mode, the date-split modes, or the
        /// date mode with the period box unchecked, ISPREDPERIODCALC stays NO, CALCDATE is the
        /// current calculation date, and the range is that one day. In the date mode with the
        /// period box checked, the result is YES, CALCDATE becomes the typed date, and the range
        /// comes from dtxtDaterBeg to dtxtDaterEnd. isDateRCalc is NO in every case.
        /// </summary>
        private void cretePeriodForCalcInfo(
            out string isPredPeriodCalcValue, out string calcDateValue, 
            out string isDateRCalc, out string DateRbeg, out string DateRend
            )
        {
            isPredPeriodCalcValue = "NO";
            isDateRCalc = "NO";
            // The current calculation date is read from the selected row of the CURDATECALCZP data
            // model.
            DataModel dmForCurDate = this.getDataModelForTable("CURDATECALCZP");
            // The cast needs DCURDATECALCZP in the selected row to hold a DateTime.
            // ToShortDateString formats it in the current culture.
            calcDateValue = ((DateTime)dmForCurDate.getSelectedRow()["DCURDATECALCZP"]).ToShortDateString();
            // The range starts as a single day at the current calculation date. In date mode with
            // the period box unchecked, the range stays on that day while calcDateValue moves to
            // the typed date.
            DateRbeg = calcDateValue;
            DateRend = calcDateValue;
            // All four radio buttons in panelForSelectJournal form one group: current month, a
            // past date, and the two 2015 splits. Picking either split therefore unchecks this
            // button, and the report runs for the current date.
            if (this.rbtnCalcedForPeriod.Checked)
            {
                isPredPeriodCalcValue = "YES";
                // The typed date text is used as it stands. This method does not parse or check
                // it, and an empty box gives an empty CALCDATE.
                calcDateValue = dtxtBoxDateJournalNak.TextValue;                
                if (this.chBoxPrevPeriodCalc.Checked)
                {
                    DateRbeg = this.dtxtDaterBeg.TextValue;
                    DateRend = this.dtxtDaterEnd.TextValue;
                }                
            }
        }//cretePeriodForCalcInfo
        /// <summary>
        /// This method looks up the MINZP rate for a date by choosing rows whose BDATE..EDATE
        /// interval contains that date, with both ends included. If no row matches, it returns 0.
        /// For example, rows 01.01–30.06 with STAVKA 100 and 01.07–31.12 with STAVKA 120 give 120
        /// for a date in August.
        /// </summary>
        private double getStavkaSocstandartValueFromTables(string date)
        {
            double minStavka = 0;
            DataModel dmMinZp = this.getDataModelForTable("MINZP");
            DataTable dtMinZp = dmMinZp.getDataSource().Tables["MINZP"];
            DataRow[] result;
            // The date text goes inside a DataTable.Select string literal, so single quotes are
            // doubled to keep the filter expression well formed.
            string escapedDate = (date == null) ? date : date.Replace("'", "''");
            // The comparison is done by the DataTable expression engine on the column values. The
            // date is inserted as a quoted literal in the same text form that
            // cretePeriodForCalcInfo produced.
            result = dtMinZp.Select("BDATE<='"+escapedDate+"' and EDATE>='"+escapedDate+"'");
            // Only the first matching MINZP row is used. A STAVKA that does not parse as a number
            // leaves the rate at 0, because double.TryParse sets its out value to 0 when it fails.
            if (!(((result == null) || (result.Length <= 0)) && (result.Length >= 2))) {
                if (result.Length > 0)
                {
                    double.TryParse( (result[0])["STAVKA"].ToString(),out minStavka );
                }
                else
                {
                    minStavka = 0;
                }
            }
            else
            {
                minStavka = 0;
                throw (new Exception("В базе данных несколько ставок MINZP  на дату " + date));                
            }
            return minStavka;
        }
        /// <summary>
        /// InitializeComponent wires this handler to okBtn.Click, so each OK press rebuilds the
        /// filter and shows the report again.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            this.doReportWork();
        }

        /// <summary>
        /// The text box shows the NAMEDEP returned by the DEPARTMANTS picker. The stored id is what
        /// the report actually receives at the next run, through createDepartmantValue.
        /// </summary>
        private void txtBoxDepartmants_Click(object sender, EventArgs e)
        {
            DataRow result;
            this.txtBoxDepartmants.Text = this.getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out result);
            // The id changes only when a row is picked. Cancelling the picker keeps the earlier id
            // while the text box takes the returned text.
            if (result != null) id_departmants = result["ID_DEPARTMANTS"].ToString();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the report manager, the report slot and the Excel export filter, so
            // disposing it releases all three along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        #endregion

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Sets the starting state: all departments, current month and the unused ESV option are
        /// checked, and the ESV type controls are disabled. All four radio buttons in
        /// panelForSelectJournal share one group, and the three scope radio buttons in
        /// grBoxDataSource share another. The report manager gets reportDataSet as its "REPDS" data
        /// source and frs as its report slot.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.grBoxDataSource = new System.Windows.Forms.GroupBox();
            this.rbtAllSotrFromAllDep = new System.Windows.Forms.RadioButton();
            this.txtBoxDepartmantsCodeList = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnDepartmantsCodeList = new System.Windows.Forms.RadioButton();
            this.RbtnDepartmants = new System.Windows.Forms.RadioButton();            
            this.panelForSelectJournal = new System.Windows.Forms.Panel();
            this.dtxtDaterBeg = new DateTextBox.DateTextBox();
            this.dtxtDaterEnd = new DateTextBox.DateTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chBoxPrevPeriodCalc = new System.Windows.Forms.CheckBox();
            this.chBoxDateu2015 = new System.Windows.Forms.RadioButton();
            this.chBoxDateu2016 = new System.Windows.Forms.RadioButton();
            this.dtxtBoxDateJournalNak = new DateTextBox.DateTextBox();
            this.rbtnCalcedForPeriod = new System.Windows.Forms.RadioButton();
            this.rbtnCurrentCalc = new System.Windows.Forms.RadioButton();
            this.rbtnNotUseTypeEsv = new System.Windows.Forms.RadioButton();
            this.cBoxTypeEsv = new System.Windows.Forms.ComboBox();
            this.rbtnUseTypeesv = new System.Windows.Forms.RadioButton();
            this.excelXmlExportFilter1 = new PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter(this.components);
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.grBoxDataSource.SuspendLayout();
            this.panelForSelectJournal.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 284);
            this.buttonsPanel.Size = new System.Drawing.Size(701, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.rbtnNotUseTypeEsv);
            this.workPanel.Controls.Add(this.cBoxTypeEsv);
            this.workPanel.Controls.Add(this.rbtnUseTypeesv);
            this.workPanel.Controls.Add(this.panelForSelectJournal);
            this.workPanel.Controls.Add(this.grBoxDataSource);
            this.workPanel.Size = new System.Drawing.Size(701, 284);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(575, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(455, 22);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "repDS";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] {
            "REPDS"}, new object[] {
            this.reportDataSet});
            this.reportManager.OwnerForm = this;
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.frs});
            // 
            // frs
            // 
            this.frs.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\MO5.rst";
            this.frs.ReportName = "";
            this.frs.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // grBoxDataSource
            // 
            this.grBoxDataSource.Controls.Add(this.rbtAllSotrFromAllDep);
            this.grBoxDataSource.Controls.Add(this.txtBoxDepartmantsCodeList);
            this.grBoxDataSource.Controls.Add(this.txtBoxDepartmants);
            this.grBoxDataSource.Controls.Add(this.rbtnDepartmantsCodeList);
            this.grBoxDataSource.Controls.Add(this.RbtnDepartmants);
            this.grBoxDataSource.Location = new System.Drawing.Point(14, 124);
            this.grBoxDataSource.Name = "grBoxDataSource";
            this.grBoxDataSource.Size = new System.Drawing.Size(681, 116);
            this.grBoxDataSource.TabIndex = 2;
            this.grBoxDataSource.TabStop = false;
            this.grBoxDataSource.Text = "Формувати :";
            // 
            // rbtAllSotrFromAllDep
            // 
            this.rbtAllSotrFromAllDep.AutoSize = true;
            this.rbtAllSotrFromAllDep.Checked = true;
            this.rbtAllSotrFromAllDep.Location = new System.Drawing.Point(9, 25);
            this.rbtAllSotrFromAllDep.Name = "rbtAllSotrFromAllDep";
            this.rbtAllSotrFromAllDep.Size = new System.Drawing.Size(175, 22);
            this.rbtAllSotrFromAllDep.TabIndex = 10;
            this.rbtAllSotrFromAllDep.TabStop = true;
            this.rbtAllSotrFromAllDep.Text = "по всім Подрозділам\r\n";
            this.rbtAllSotrFromAllDep.UseVisualStyleBackColor = true;
            // 
            // txtBoxDepartmantsCodeList
            // 
            this.txtBoxDepartmantsCodeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmantsCodeList.Location = new System.Drawing.Point(9, 81);
            this.txtBoxDepartmantsCodeList.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmantsCodeList.Name = "txtBoxDepartmantsCodeList";
            this.txtBoxDepartmantsCodeList.ReadOnly = false;
            this.txtBoxDepartmantsCodeList.Size = new System.Drawing.Size(665, 27);
            this.txtBoxDepartmantsCodeList.TabIndex = 5;
            this.txtBoxDepartmantsCodeList.TextValue = "";
            // 
            // txtBoxDepartmants
            // 
            this.txtBoxDepartmants.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmants.Location = new System.Drawing.Point(445, 24);
            this.txtBoxDepartmants.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmants.Name = "txtBoxDepartmants";
            this.txtBoxDepartmants.ReadOnly = false;
            this.txtBoxDepartmants.Size = new System.Drawing.Size(229, 26);
            this.txtBoxDepartmants.TabIndex = 4;
            this.txtBoxDepartmants.TextValue = "";
            this.txtBoxDepartmants.Click += new System.EventHandler(this.txtBoxDepartmants_Click);
            // 
            // rbtnDepartmantsCodeList
            // 
            this.rbtnDepartmantsCodeList.AutoSize = true;
            this.rbtnDepartmantsCodeList.Location = new System.Drawing.Point(9, 53);
            this.rbtnDepartmantsCodeList.Name = "rbtnDepartmantsCodeList";
            this.rbtnDepartmantsCodeList.Size = new System.Drawing.Size(429, 40);
            this.rbtnDepartmantsCodeList.TabIndex = 1;
            this.rbtnDepartmantsCodeList.Text = "перелік подрозділі (по кодам через кому. Приклад: 1,2,3)\r\n\r\n";
            this.rbtnDepartmantsCodeList.UseVisualStyleBackColor = true;
            // 
            // RbtnDepartmants
            // 
            this.RbtnDepartmants.AutoSize = true;
            this.RbtnDepartmants.Location = new System.Drawing.Point(271, 24);
            this.RbtnDepartmants.Name = "RbtnDepartmants";
            this.RbtnDepartmants.Size = new System.Drawing.Size(138, 22);
            this.RbtnDepartmants.TabIndex = 0;
            this.RbtnDepartmants.Text = "для Подрозділу\r\n";
            this.RbtnDepartmants.UseVisualStyleBackColor = true;
            // 
            // panelForSelectJournal
            // 
            this.panelForSelectJournal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForSelectJournal.Controls.Add(this.dtxtDaterBeg);
            this.panelForSelectJournal.Controls.Add(this.dtxtDaterEnd);
            this.panelForSelectJournal.Controls.Add(this.label2);
            this.panelForSelectJournal.Controls.Add(this.label1);
            this.panelForSelectJournal.Controls.Add(this.chBoxPrevPeriodCalc);
            this.panelForSelectJournal.Controls.Add(this.chBoxDateu2015);
            this.panelForSelectJournal.Controls.Add(this.chBoxDateu2016);
            this.panelForSelectJournal.Controls.Add(this.dtxtBoxDateJournalNak);
            this.panelForSelectJournal.Controls.Add(this.rbtnCalcedForPeriod);
            this.panelForSelectJournal.Controls.Add(this.rbtnCurrentCalc);
            this.panelForSelectJournal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelForSelectJournal.Location = new System.Drawing.Point(0, 0);
            this.panelForSelectJournal.Name = "panelForSelectJournal";
            this.panelForSelectJournal.Size = new System.Drawing.Size(701, 118);
            this.panelForSelectJournal.TabIndex = 12;
            // 
            // dtxtDaterBeg
            // 
            this.dtxtDaterBeg.AutoSize = true;
            this.dtxtDaterBeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtDaterBeg.Location = new System.Drawing.Point(425, 50);
            this.dtxtDaterBeg.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtDaterBeg.Name = "dtxtDaterBeg";
            this.dtxtDaterBeg.Size = new System.Drawing.Size(103, 32);
            this.dtxtDaterBeg.TabIndex = 20;
            this.dtxtDaterBeg.TextValue = "";
            // 
            // dtxtDaterEnd
            // 
            this.dtxtDaterEnd.AutoSize = true;
            this.dtxtDaterEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtDaterEnd.Location = new System.Drawing.Point(588, 49);
            this.dtxtDaterEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtDaterEnd.Name = "dtxtDaterEnd";
            this.dtxtDaterEnd.Size = new System.Drawing.Size(103, 32);
            this.dtxtDaterEnd.TabIndex = 19;
            this.dtxtDaterEnd.TextValue = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(554, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 18);
            this.label2.TabIndex = 18;
            this.label2.Text = "по:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(385, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 18);
            this.label1.TabIndex = 17;
            this.label1.Text = "з :";
            // 
            // chBoxPrevPeriodCalc
            // 
            this.chBoxPrevPeriodCalc.AutoSize = true;
            this.chBoxPrevPeriodCalc.Location = new System.Drawing.Point(388, 28);
            this.chBoxPrevPeriodCalc.Name = "chBoxPrevPeriodCalc";
            this.chBoxPrevPeriodCalc.Size = new System.Drawing.Size(158, 22);
            this.chBoxPrevPeriodCalc.TabIndex = 16;
            this.chBoxPrevPeriodCalc.Text = "період розрахунку:";
            this.chBoxPrevPeriodCalc.UseVisualStyleBackColor = true;
            // 
            // chBoxDateu2015
            // 
            this.chBoxDateu2015.AutoSize = true;
            this.chBoxDateu2015.Location = new System.Drawing.Point(17, 28);
            this.chBoxDateu2015.Name = "chBoxDateu2015";
            this.chBoxDateu2015.Size = new System.Drawing.Size(274, 40);
            this.chBoxDateu2015.TabIndex = 15;
            this.chBoxDateu2015.TabStop = true;
            this.chBoxDateu2015.Text = "поточна ЗП\r\nвиділити нарахування до 31.12.2015";
            this.chBoxDateu2015.UseVisualStyleBackColor = true;
            // 
            // chBoxDateu2016
            // 
            this.chBoxDateu2016.AutoSize = true;
            this.chBoxDateu2016.Location = new System.Drawing.Point(17, 73);
            this.chBoxDateu2016.Name = "chBoxDateu2016";
            this.chBoxDateu2016.Size = new System.Drawing.Size(292, 40);
            this.chBoxDateu2016.TabIndex = 14;
            this.chBoxDateu2016.TabStop = true;
            this.chBoxDateu2016.Text = "поточна ЗП\r\nвиділити нарахування після 31.12.2015";
            this.chBoxDateu2016.UseVisualStyleBackColor = true;
            // 
            // dtxtBoxDateJournalNak
            // 
            this.dtxtBoxDateJournalNak.AutoSize = true;
            this.dtxtBoxDateJournalNak.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtBoxDateJournalNak.Location = new System.Drawing.Point(591, -1);
            this.dtxtBoxDateJournalNak.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtBoxDateJournalNak.Name = "dtxtBoxDateJournalNak";
            this.dtxtBoxDateJournalNak.Size = new System.Drawing.Size(103, 32);
            this.dtxtBoxDateJournalNak.TabIndex = 12;
            this.dtxtBoxDateJournalNak.TextValue = "";
            // 
            // rbtnCalcedForPeriod
            // 
            this.rbtnCalcedForPeriod.AutoSize = true;
            this.rbtnCalcedForPeriod.Location = new System.Drawing.Point(363, 3);
            this.rbtnCalcedForPeriod.Name = "rbtnCalcedForPeriod";
            this.rbtnCalcedForPeriod.Size = new System.Drawing.Size(221, 22);
            this.rbtnCalcedForPeriod.TabIndex = 11;
            this.rbtnCalcedForPeriod.Text = "Отримати відомості на дату";
            this.rbtnCalcedForPeriod.UseVisualStyleBackColor = true;
            // 
            // rbtnCurrentCalc
            // 
            this.rbtnCurrentCalc.AutoSize = true;
            this.rbtnCurrentCalc.Checked = true;
            this.rbtnCurrentCalc.Location = new System.Drawing.Point(17, 3);
            this.rbtnCurrentCalc.Name = "rbtnCurrentCalc";
            this.rbtnCurrentCalc.Size = new System.Drawing.Size(136, 22);
            this.rbtnCurrentCalc.TabIndex = 10;
            this.rbtnCurrentCalc.TabStop = true;
            this.rbtnCurrentCalc.Text = "Поточний місяц";
            this.rbtnCurrentCalc.UseVisualStyleBackColor = true;
            // 
            // rbtnNotUseTypeEsv
            // 
            this.rbtnNotUseTypeEsv.AutoSize = true;
            this.rbtnNotUseTypeEsv.Checked = true;
            this.rbtnNotUseTypeEsv.Enabled = false;
            this.rbtnNotUseTypeEsv.Location = new System.Drawing.Point(20, 246);
            this.rbtnNotUseTypeEsv.Name = "rbtnNotUseTypeEsv";
            this.rbtnNotUseTypeEsv.Size = new System.Drawing.Size(152, 22);
            this.rbtnNotUseTypeEsv.TabIndex = 20;
            this.rbtnNotUseTypeEsv.TabStop = true;
            this.rbtnNotUseTypeEsv.Text = "Не выделять ЕСВ";
            this.rbtnNotUseTypeEsv.UseVisualStyleBackColor = true;
            // 
            // cBoxTypeEsv
            // 
            this.cBoxTypeEsv.Enabled = false;
            this.cBoxTypeEsv.FormattingEnabled = true;
            this.cBoxTypeEsv.Location = new System.Drawing.Point(336, 245);
            this.cBoxTypeEsv.Name = "cBoxTypeEsv";
            this.cBoxTypeEsv.Size = new System.Drawing.Size(224, 26);
            this.cBoxTypeEsv.TabIndex = 19;
            // 
            // rbtnUseTypeesv
            // 
            this.rbtnUseTypeesv.AutoSize = true;
            this.rbtnUseTypeesv.Enabled = false;
            this.rbtnUseTypeesv.Location = new System.Drawing.Point(197, 246);
            this.rbtnUseTypeesv.Name = "rbtnUseTypeesv";
            this.rbtnUseTypeesv.Size = new System.Drawing.Size(133, 22);
            this.rbtnUseTypeesv.TabIndex = 18;
            this.rbtnUseTypeesv.Text = "выделить ЕСВ:";
            this.rbtnUseTypeesv.UseVisualStyleBackColor = true;
            // 
            // excelXmlExportFilter1
            // 
            this.excelXmlExportFilter1.ExtraParameters = extraParameters1;
            // 
            // NFzpReport2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 352);
            this.Name = "NFzpReport2Form";
            this.Text = "Зведена по фондам: по співробітникам";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.grBoxDataSource.ResumeLayout(false);
            this.grBoxDataSource.PerformLayout();
            this.panelForSelectJournal.ResumeLayout(false);
            this.panelForSelectJournal.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
