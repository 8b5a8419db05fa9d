/*
 * Collects options for a saldo sums report and shows the report built from them. createWindow
 * builds the form with a ReportSaldoSumsFilterModel. The constructor binds the controls into that
 * model, fills the payment-place combo and creates a first report. The OK button runs
 * doReportWork, which empties the filter and rebinds it: the base values come first, then
 * ISCREATEOPERATION, the calc period taken from the selected CURDATECALCZP row, and ISFULLINFO. It
 * then builds a ReportSaldoSums with the template for the chosen detail level and shows it.
 * getSqltTextForSaldo builds a separate employee-balance query from the same controls and from the
 * ids stored by the department and employee pickers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SimpleReport;
using Talnovio.SystemFunctions;
using TextBoxWithButton;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.Report.SaldoSums {
    /// <summary>
    /// Extends the filter base form; filterModel, formManager, isOkBtnClicked, openSelectFunctions
    /// and the data-model and picker helpers used below come from that base.
    /// </summary>
    public class SaldoSumsForm : ForOneTableViewFilterBaseForm {

        /// <summary>
        /// createWindow builds this form only when the requested report name equals this key.
        /// </summary>
        public static String REPORTNAME = "REPORT_SLD_SUMS";
        /// <summary>
        /// Set only by txtBtnDepartmants_Click; until a department is picked it stays null, which
        /// toSqlNumber turns into NULL.
        /// </summary>
        private string id_departmants;
        /// <summary>
        /// Set only by txtBtnSotrudnik_Click; until an employee is picked it stays null, which
        /// toSqlNumber turns into NULL.
        /// </summary>
        private string id_sotrudnik;
        protected string sqlText;
        /// <summary>
        /// Holds the last ReportSaldoSums built; doReportWork replaces it on every run.
        /// </summary>
        private ReportSaldoSums report;
        private bool isClearDetail;



        #region properties

        /// <summary>
        /// Factory entry: returns null for any other report name, so a caller can try several
        /// report factories in turn.
        /// </summary>
        public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param) {
            // String == compares ordinally and is case-sensitive, so "report_sld_sums" would not
            // match.
            if (param.reportName == REPORTNAME) {
                FilterModel filterModel = null;
                filterModel = new ReportSaldoSumsFilterModel();
                // The cast throws InvalidCastException if param.managerCoordination holds any
                // other type.
                return new SaldoSumsForm(filterModel, (ManagerCoordinationSystem)param.managerCoordination, param.autorisationSys);
            } else
                return null;
        }

        public string SqlText {
            get {
                return sqlText;
            }
        }

        /// <summary>
        /// Returns the live filterModel instance, so reading it after doReportWork shows the values
        /// bound by the last run.
        /// </summary>
        public FilterModel Filter {
            get {
                return filterModel;
            }
        }

        public bool UseNewData {
            get {
                return isClearDetail;
            }
        }

        #endregion



        /// <summary>
        /// Created with fileReportSlot1 in InitializeComponent and handed, with reportDataSet and
        /// the "REPDS" name, to every ReportSaldoSums this form builds.
        /// </summary>
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;

        #region default constructors

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; it skips filter binding, the combo data source and report
        /// creation.
        /// </summary>
        public SaldoSumsForm() {
            InitializeComponent();
        }

        public SaldoSumsForm(FilterModel fdm, ManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys) {
            // Cleared first; InitializeComponent then gives components a new Container that owns
            // reportManager and fileReportSlot1.
            components = null;
            InitializeComponent();
            formManager = new FormManager(this);
            // The flag is set before binding so the base form treats this dialog as confirmed.
            isOkBtnClicked = true;
            bindingComponentToFilterModel();
            // The flag is only set here; UseNewData reports it.
            isClearDetail = true;
            #region default filter detail (create LazyDataSourceForComboBox)

            ComboBox cbox = null;
            cbox = cBoxTypePay;
            // A DropDown style with list-item autocomplete lets the user type to find a payment
            // place.
            cbox.DropDownStyle = ComboBoxStyle.DropDown;
            cbox.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbox.AutoCompleteSource = AutoCompleteSource.ListItems;

            DataModel dataModel = null;
            DataTable dt = null;

            // Loads the TYPEPAY table through openSelectFunctions. The combo then shows
            // NAMETYPEPAY and keeps ID_TYPEPAY as the value that getSqltTextForSaldo reads back.
            DefaultIAddEditRelease.createDataSourceForTable(this.openSelectFunctions, "TYPEPAY", out dataModel, out dt);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cbox, "NAMETYPEPAY", "ID_TYPEPAY", dataModel, dt);

            #endregion

            // This initial report is replaced in doReportWork, which always picks its own
            // template.
            report = new ReportSaldoSums(currentConnectionSystem(), filterModel, "bankcashdocdep.rst",
                this.reportManager, "REPDS", reportDataSet, this);
        }

        #endregion

        #region helper functions

        /// <summary>
        /// Defaults to "0" (full breakdown) when neither detail radio button is checked.
        /// </summary>
        private string getRepType() {
            string result = "0";
            if (rbtnAllPodr.Checked)
                result = "0";
            else {
                if (rbtnResume.Checked)
                    result = "1";
            }
            return result;
        }

        /// <summary>
        /// The filter is cleared first so values added on earlier clicks do not pile up. The report
        /// is then rebuilt with the template that matches the chosen detail level.
        /// </summary>
        public override void doReportWork() {
            clearFilter();
            string repTypeInfo = getRepType();
            this.bindingComponentToFilterModel();
            // getRepType only returns "0" or "1", so one of the two branches always runs.
            switch (repTypeInfo) {
                case "0":
                    report = new ReportSaldoSums(currentConnectionSystem(), filterModel, "sldsumsex.rst",
                        this.reportManager, "REPDS", reportDataSet, this);
                    // Hands over the same filterModel already passed to the constructor, now
                    // filled by the rebinding above.
                    report.setFilter(filterModel);
                    report.createAndShowReport();
                    break;
                case "1":
                    report = new ReportSaldoSums(currentConnectionSystem(), filterModel, "sldsums.rst",
                        this.reportManager, "REPDS", reportDataSet, this);
                    report.setFilter(filterModel);
                    report.createAndShowReport();
                    break;
            }
        }

        /// <summary>
        /// The base binding runs first, then the period values, which are recomputed from the
        /// current calc date on every call.
        /// </summary>
        public override void bindingComponentToFilterModel() {

            base.bindingComponentToFilterModel();
            string isPredPeriodCalcValue;
            string calcDateValue;
            string begPeriod;
            string endPeriod;
            cretePeriodForCalcInfo(out isPredPeriodCalcValue, out calcDateValue, out begPeriod, out endPeriod);

            ColumValueFilterInfo tempFOneValue = null;
            // Each value is declared as VARCHAR of 10 characters, the length of a day.month.year
            // string such as 01.04.<year>.
            tempFOneValue = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            // ISCREATEOPERATION is always NO on this form.
            tempFOneValue.Value = "NO";
            filterModel.Add(tempFOneValue);
            tempFOneValue = new ColumValueFilterInfo("ISPREDPERIODCALC", "VARCHAR", 10);
            tempFOneValue.Value = isPredPeriodCalcValue;
            filterModel.Add(tempFOneValue);
            tempFOneValue = new ColumValueFilterInfo("CALCDATE", "VARCHAR", 10);
            tempFOneValue.Value = calcDateValue;
            filterModel.Add(tempFOneValue);
            tempFOneValue = new ColumValueFilterInfo("BEGPERIOD", "VARCHAR", 10);
            tempFOneValue.Value = begPeriod;
            filterModel.Add(tempFOneValue);
            tempFOneValue = new ColumValueFilterInfo("ENDPERIOD", "VARCHAR", 10);
            tempFOneValue.Value = endPeriod;
            filterModel.Add(tempFOneValue);
            // ISFULLINFO mirrors the detail choice: YES for the breakdown by department and
            // source, NO for totals only.
            if (rbtnAllPodr.Checked) {
                tempFOneValue = new ColumValueFilterInfo("ISFULLINFO", "VARCHAR", 10);
                tempFOneValue.Value = "YES";
                filterModel.Add(tempFOneValue);
            } else {
                tempFOneValue = new ColumValueFilterInfo("ISFULLINFO", "VARCHAR", 10);
                tempFOneValue.Value = "NO";
                filterModel.Add(tempFOneValue);
            }
        }

        /// <summary>
        /// Forwards unchanged to createPeriodFromCurCalcInfo.
        /// </summary>
        private void cretePeriodForCalcInfo(out string isPredPeriodCalcValue, out string calcDateValue,
                                            out string begPeriod, out string endPeriod) {
            createPeriodFromCurCalcInfo(out isPredPeriodCalcValue, out calcDateValue, out begPeriod, out endPeriod);
        }

        /// <summary>
        /// begPeriod is the first day of the calc month and endPeriod its last day. For a calc date
        /// in month 3, one month is added, giving "01.04.&lt;year&gt;", and one day is taken off,
        /// giving the last day of month 3.
        /// </summary>
        private void createPeriodFromCurCalcInfo(out string isPredPeriodCalcValue, out string calcDateValue,
                                                 out string begPeriod, out string endPeriod) {
            // ISPREDPERIODCALC is always NO here.
            isPredPeriodCalcValue = "NO";
            DataModel dmodel = getDataModelForTable("CURDATECALCZP");
            // The cast throws if the selected CURDATECALCZP row holds no DateTime in
            // DCURDATECALCZP.
            calcDateValue = ((DateTime)dmodel.getSelectedRow()["DCURDATECALCZP"]).ToShortDateString();
            // These strings are built as day.month.year and read back with the current culture. If
            // parsing fails, the value stays DateTime.MinValue.
            DateTime.TryParse(calcDateValue, out DateTime dtTemp);
            // A December calc date wraps to month 1 of the next year, giving "01.01.<next year>";
            // taking off one day below gives 31.12 of the calc year.
            DateTime endPeriodTemp = dtTemp.AddMonths(1);
            string tmpDateString;
            if (endPeriodTemp.Month >= 9)
                tmpDateString = "01." + endPeriodTemp.Month.ToString() + "." + endPeriodTemp.Year.ToString();
            else
                tmpDateString = "01.0" + endPeriodTemp.Month.ToString() + "." + endPeriodTemp.Year.ToString();
            DateTime.TryParse(tmpDateString, out endPeriodTemp);
            endPeriodTemp = endPeriodTemp.AddDays(-1);
            // begPeriod keeps this built day.month.year form, while endPeriod below is formatted
            // by ToShortDateString in the current culture.
            if (dtTemp.Month >= 9)
                begPeriod = "01." + dtTemp.Month.ToString() + "." + dtTemp.Year.ToString();
            else
                begPeriod = "01.0" + dtTemp.Month.ToString() + "." + dtTemp.Year.ToString();
            endPeriod = endPeriodTemp.ToShortDateString();
        }

        /// <summary>
        /// Removes every entry, including the values from the base binding, so
        /// bindingComponentToFilterModel must run again before a report uses the model.
        /// </summary>
        public void clearFilter() {
            filterModel.Clear();
        }

        private void tst() {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// Returns a select of distinct employees with their AMOUNT on the saldo date. isPodr and
        /// isSotr choose the scope; all other conditions come from the current control state and
        /// the stored picker ids.
        /// </summary>
        private string getSqltTextForSaldo(bool isPodr, bool isSotr)
        {
            string ondateSaldo = "";

            // Gets the calc date moved one month ahead as a short date string.
            createDateForSaldo(out ondateSaldo);
            // Single quotes are doubled because the date is placed inside SQL string literals
            // below.
            ondateSaldo = ondateSaldo.Replace("'", "''");

            StringBuilder strBuilder = new StringBuilder();
            // Distinct is needed because saldo can hold several rows per employee, for example one
            // per finance source, which would repeat an employee.
            strBuilder.Append(" select distinct sotr.id_sotrudnik,sotr.fio, ");
            // AMOUNT is computed per employee by calling getsimplesaldo with the same saldo date
            // used in the WHERE clause.
            strBuilder.Append(" (select sumsaldo from getsimplesaldo(sotr.id_sotrudnik, '" + ondateSaldo + "')) as AMOUNT ");
            strBuilder.Append(" from saldo mtbl ");
            strBuilder.Append(" left join sotrudnik  sotr on sotr.id_sotrudnik = mtbl.id_sotrudnik ");
            strBuilder.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            strBuilder.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=mtbl.id_sourcefinance ");
            strBuilder.Append(" where mtbl.ondatesaldo = '" + ondateSaldo + "' ");
          
            // An empty result leaves out the payment-place condition even when the checkbox is
            // ticked.
            string idOfTypeForPay = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBoxTypePay, "ID_TYPEPAY");
            // Payment place is filtered only when the checkbox is ticked and the combo has a
            // selected id.
            if (!string.IsNullOrEmpty(idOfTypeForPay) && chTypePay.Checked)
            {
                strBuilder.Append(" and sotr.PAYPLACE=" + toSqlNumber(idOfTypeForPay));
            }

            // The two employee-type buttons share groupBox3, so at most one of these conditions is
            // added. With rbtnAllSotr checked, neither is added.
            if (rbtnNotAttSotr.Checked)
            {
                strBuilder.Append(" and sotr.ID_PENTAX <> 2");
            }
            if (rbtnAttRotr.Checked)
            {
                strBuilder.Append(" and sotr.ID_PENTAX = 2");
            }

            // A department filter wins over an employee filter; the two are never applied
            // together.
            if (isPodr)
            {
                // The id goes through toSqlNumber, so only an integer or the word NULL reaches the
                // SQL text.
                strBuilder.Append(" and dep.id_departmants=" + toSqlNumber(id_departmants));
            }
            else if (isSotr)
            {
                strBuilder.Append(" and sotr.id_sotrudnik=" + toSqlNumber(id_sotrudnik));
            }

            // Keeps only employees whose balance on the saldo date is above 0.001, so zero and
            // negative balances drop out.
            strBuilder.Append(" and (select sumsaldo from getsimplesaldo(sotr.id_sotrudnik, '" + ondateSaldo + "')) >0.001 ");


            return strBuilder.ToString();
        }

        /// <summary>
        /// Only an integer id becomes a number. Anything else, including null or empty, becomes
        /// NULL, and a "= NULL" comparison matches no rows in SQL.
        /// </summary>
        private static string toSqlNumber(string value) {
            long number;
            // NumberStyles.Integer allows surrounding whitespace and a sign: " 42 " gives "42",
            // "-5" gives "-5", and "12a" gives "NULL".
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "NULL";
        }

        /// <summary>
        /// The saldo date is the calc date moved one month ahead; a calc date in month 3 gives a
        /// date in month 4.
        /// </summary>
        private void createDateForSaldo(out string calcDateValue) {
            DataModel dmodel = getDataModelForTable("CURDATECALCZP");
            // The cell is turned into text and parsed here, not cast as in
            // createPeriodFromCurCalcInfo. A failed parse leaves DateTime.MinValue, which gives
            // day 1 of month 2 of year 1.
            DateTime.TryParse(dmodel.getSelectedRow()["DCURDATECALCZP"].ToString(), out DateTime dtTemp);
            calcDateValue = (dtTemp.AddMonths(1)).ToShortDateString();
        }
        #region events


        private void txtBtnDepartmants_Click(object sender, System.EventArgs e) {
            // A null row means nothing was picked, so the earlier department and id stay as they
            // were.
            DataRow dr = openSelectedWindow("DEPARTMANTS").fillingRow;
            if (dr != null) {
                txtBtnDepartmants.Text = dr["NAMEDEP"].ToString();
                // Stored as text and turned into a number only when the SQL is built.
                id_departmants = dr["ID_DEPARTMANTS"].ToString();
                // Picking a department also switches the scope to that department.
                rbtnPodr.Checked = true;
            }
        }

        private void txtBtnSotrudnik_Click(object sender, System.EventArgs e) {
            DataRow dr = openSelectedWindow("SOTRUDNIK").fillingRow;
            if (dr != null) {
                txtBtnSotrudnik.Text = dr["FIO"].ToString();
                // Stored as text and turned into a number only when the SQL is built.
                id_sotrudnik = dr["ID_SOTRUDNIK"].ToString();
                // Picking an employee also switches the scope to that employee.
                rbtnSotr.Checked = true;
            }
        }
        #endregion

        private void okBtn_Click(object sender, EventArgs e) {
            // Wired to okBtn.Click in InitializeComponent.
            doReportWork();
        }

        #region InitializeComponent

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposing the container also disposes reportManager and fileReportSlot1, which were
            // created with it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.reportDataSet = new System.Data.DataSet();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtnSaldo = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chTypePay = new System.Windows.Forms.CheckBox();
            this.cBoxTypePay = new System.Windows.Forms.ComboBox();
            this.rbtAll = new System.Windows.Forms.RadioButton();
            this.txtBtnSotrudnik = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnSotr = new System.Windows.Forms.RadioButton();
            this.txtBtnDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnPodr = new System.Windows.Forms.RadioButton();
            this.rbtnNotAttSotr = new System.Windows.Forms.RadioButton();
            this.rbtnAttRotr = new System.Windows.Forms.RadioButton();
            this.rbtnAllSotr = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtnAllPodr = new System.Windows.Forms.RadioButton();
            this.rbtnResume = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtSFinValues = new System.Windows.Forms.TextBox();
            this.chUseSFin = new System.Windows.Forms.CheckBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            this.buttonsPanel.Location = new System.Drawing.Point(0, 295);
            this.buttonsPanel.Size = new System.Drawing.Size(802, 68);
            this.workPanel.Controls.Add(this.groupBox4);
            this.workPanel.Controls.Add(this.rbtnAllPodr);
            this.workPanel.Controls.Add(this.rbtnResume);
            this.workPanel.Controls.Add(this.groupBox2);
            this.workPanel.Controls.Add(this.groupBox1);
            this.workPanel.Controls.Add(this.groupBox3);
            this.workPanel.Size = new System.Drawing.Size(802, 295);
            this.cancelBtn.Location = new System.Drawing.Point(666, 21);
            this.okBtn.Location = new System.Drawing.Point(532, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{YOUR_REPORTING_REGISTRATION_KEY}";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\bankcashdocdep.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "NewDataSet";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtnSaldo);
            this.groupBox2.Location = new System.Drawing.Point(9, 150);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(568, 56);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "при формировании";
            // 
            // rbtnSaldo
            // 
            this.rbtnSaldo.AutoSize = true;
            this.rbtnSaldo.Checked = true;
            this.rbtnSaldo.Location = new System.Drawing.Point(9, 23);
            this.rbtnSaldo.Name = "rbtnSaldo";
            this.rbtnSaldo.Size = new System.Drawing.Size(213, 22);
            this.rbtnSaldo.TabIndex = 4;
            this.rbtnSaldo.TabStop = true;
            this.rbtnSaldo.Text = "Учитывать только Сальдо";
            this.rbtnSaldo.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chTypePay);
            this.groupBox1.Controls.Add(this.cBoxTypePay);
            this.groupBox1.Controls.Add(this.rbtAll);
            this.groupBox1.Controls.Add(this.txtBtnSotrudnik);
            this.groupBox1.Controls.Add(this.rbtnSotr);
            this.groupBox1.Controls.Add(this.txtBtnDepartmants);
            this.groupBox1.Controls.Add(this.rbtnPodr);
            this.groupBox1.Location = new System.Drawing.Point(9, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(568, 129);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Формировать данными";
            // 
            // chTypePay
            // 
            this.chTypePay.AutoSize = true;
            this.chTypePay.Enabled = false;
            this.chTypePay.Location = new System.Drawing.Point(376, 54);
            this.chTypePay.Name = "chTypePay";
            this.chTypePay.Size = new System.Drawing.Size(131, 22);
            this.chTypePay.TabIndex = 12;
            this.chTypePay.Text = "с выплатой  в :";
            this.chTypePay.UseVisualStyleBackColor = true;
            // 
            // cBoxTypePay
            // 
            this.cBoxTypePay.Enabled = false;
            this.cBoxTypePay.FormattingEnabled = true;
            this.cBoxTypePay.Location = new System.Drawing.Point(376, 89);
            this.cBoxTypePay.Name = "cBoxTypePay";
            this.cBoxTypePay.Size = new System.Drawing.Size(153, 26);
            this.cBoxTypePay.TabIndex = 11;
            // 
            // rbtAll
            // 
            this.rbtAll.AutoSize = true;
            this.rbtAll.Checked = true;
            this.rbtAll.Location = new System.Drawing.Point(9, 23);
            this.rbtAll.Name = "rbtAll";
            this.rbtAll.Size = new System.Drawing.Size(177, 22);
            this.rbtAll.TabIndex = 9;
            this.rbtAll.TabStop = true;
            this.rbtAll.Text = "по всем сотрудникам";
            this.rbtAll.UseVisualStyleBackColor = true;
            // 
            // txtBtnSotrudnik
            // 
            this.txtBtnSotrudnik.Enabled = false;
            this.txtBtnSotrudnik.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBtnSotrudnik.Location = new System.Drawing.Point(180, 88);
            this.txtBtnSotrudnik.Margin = new System.Windows.Forms.Padding(4);
            this.txtBtnSotrudnik.Name = "txtBtnSotrudnik";
            this.txtBtnSotrudnik.ReadOnly = false;
            this.txtBtnSotrudnik.Size = new System.Drawing.Size(189, 26);
            this.txtBtnSotrudnik.TabIndex = 8;
            this.txtBtnSotrudnik.TextValue = "";
            this.txtBtnSotrudnik.Click += new System.EventHandler(this.txtBtnSotrudnik_Click);
            // 
            // rbtnSotr
            // 
            this.rbtnSotr.AutoSize = true;
            this.rbtnSotr.Enabled = false;
            this.rbtnSotr.Location = new System.Drawing.Point(9, 93);
            this.rbtnSotr.Name = "rbtnSotr";
            this.rbtnSotr.Size = new System.Drawing.Size(136, 22);
            this.rbtnSotr.TabIndex = 7;
            this.rbtnSotr.Text = "для сотрудника";
            this.rbtnSotr.UseVisualStyleBackColor = true;
            // 
            // txtBtnDepartmants
            // 
            this.txtBtnDepartmants.Enabled = false;
            this.txtBtnDepartmants.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBtnDepartmants.Location = new System.Drawing.Point(180, 54);
            this.txtBtnDepartmants.Margin = new System.Windows.Forms.Padding(4);
            this.txtBtnDepartmants.Name = "txtBtnDepartmants";
            this.txtBtnDepartmants.ReadOnly = false;
            this.txtBtnDepartmants.Size = new System.Drawing.Size(189, 26);
            this.txtBtnDepartmants.TabIndex = 6;
            this.txtBtnDepartmants.TextValue = "";
            this.txtBtnDepartmants.Click += new System.EventHandler(this.txtBtnDepartmants_Click);
            // 
            // rbtnPodr
            // 
            this.rbtnPodr.AutoSize = true;
            this.rbtnPodr.Enabled = false;
            this.rbtnPodr.Location = new System.Drawing.Point(9, 53);
            this.rbtnPodr.Name = "rbtnPodr";
            this.rbtnPodr.Size = new System.Drawing.Size(164, 22);
            this.rbtnPodr.TabIndex = 0;
            this.rbtnPodr.Text = "для подразделения";
            this.rbtnPodr.UseVisualStyleBackColor = true;
            // 
            // rbtnNotAttSotr
            // 
            this.rbtnNotAttSotr.AutoSize = true;
            this.rbtnNotAttSotr.Enabled = false;
            this.rbtnNotAttSotr.Location = new System.Drawing.Point(14, 90);
            this.rbtnNotAttSotr.Name = "rbtnNotAttSotr";
            this.rbtnNotAttSotr.Size = new System.Drawing.Size(180, 22);
            this.rbtnNotAttSotr.TabIndex = 2;
            this.rbtnNotAttSotr.Text = "только вольный найм";
            this.rbtnNotAttSotr.UseVisualStyleBackColor = true;
            // 
            // rbtnAttRotr
            // 
            this.rbtnAttRotr.AutoSize = true;
            this.rbtnAttRotr.Enabled = false;
            this.rbtnAttRotr.Location = new System.Drawing.Point(14, 62);
            this.rbtnAttRotr.Name = "rbtnAttRotr";
            this.rbtnAttRotr.Size = new System.Drawing.Size(178, 22);
            this.rbtnAttRotr.TabIndex = 1;
            this.rbtnAttRotr.Text = "только атестованные";
            this.rbtnAttRotr.UseVisualStyleBackColor = true;
            // 
            // rbtnAllSotr
            // 
            this.rbtnAllSotr.AutoSize = true;
            this.rbtnAllSotr.Checked = true;
            this.rbtnAllSotr.Location = new System.Drawing.Point(14, 34);
            this.rbtnAllSotr.Name = "rbtnAllSotr";
            this.rbtnAllSotr.Size = new System.Drawing.Size(136, 22);
            this.rbtnAllSotr.TabIndex = 0;
            this.rbtnAllSotr.TabStop = true;
            this.rbtnAllSotr.Text = "Все сотрудники";
            this.rbtnAllSotr.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtnNotAttSotr);
            this.groupBox3.Controls.Add(this.rbtnAttRotr);
            this.groupBox3.Controls.Add(this.rbtnAllSotr);
            this.groupBox3.Location = new System.Drawing.Point(583, 21);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(208, 123);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "вид сотрудника :";
            // 
            // rbtnAllPodr
            // 
            this.rbtnAllPodr.AutoSize = true;
            this.rbtnAllPodr.Checked = true;
            this.rbtnAllPodr.Location = new System.Drawing.Point(18, 228);
            this.rbtnAllPodr.Name = "rbtnAllPodr";
            this.rbtnAllPodr.Size = new System.Drawing.Size(366, 22);
            this.rbtnAllPodr.TabIndex = 23;
            this.rbtnAllPodr.TabStop = true;
            this.rbtnAllPodr.Text = "Выполнить разбиение по отделам и источникам";
            this.rbtnAllPodr.UseVisualStyleBackColor = true;
            // 
            // rbtnResume
            // 
            this.rbtnResume.AutoSize = true;
            this.rbtnResume.Location = new System.Drawing.Point(18, 256);
            this.rbtnResume.Name = "rbtnResume";
            this.rbtnResume.Size = new System.Drawing.Size(228, 22);
            this.rbtnResume.TabIndex = 24;
            this.rbtnResume.Text = "Только итоги по источникам";
            this.rbtnResume.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtSFinValues);
            this.groupBox4.Controls.Add(this.chUseSFin);
            this.groupBox4.Location = new System.Drawing.Point(589, 149);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 138);
            this.groupBox4.TabIndex = 25;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Источник финансирования";
            // 
            // txtSFinValues
            // 
            this.txtSFinValues.Enabled = false;
            this.txtSFinValues.Location = new System.Drawing.Point(15, 108);
            this.txtSFinValues.Name = "txtSFinValues";
            this.txtSFinValues.Size = new System.Drawing.Size(169, 24);
            this.txtSFinValues.TabIndex = 1;
            // 
            // chUseSFin
            // 
            this.chUseSFin.AutoSize = true;
            this.chUseSFin.Enabled = false;
            this.chUseSFin.Location = new System.Drawing.Point(17, 52);
            this.chUseSFin.Name = "chUseSFin";
            this.chUseSFin.Size = new System.Drawing.Size(173, 40);
            this.chUseSFin.TabIndex = 0;
            this.chUseSFin.Text = "Использовать коды \r\nиз списка\r\n";
            this.chUseSFin.UseVisualStyleBackColor = true;
            // 
            // SaldoSumsForm
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 363);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "SaldoSumsForm";
            this.Text = "Итоги о выплатах на основании Сальдо";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtnSaldo;
        /// <summary>
        /// rbtAll, rbtnPodr and rbtnSotr share this box, so checking one clears the others. rbtAll
        /// starts checked, and the picker handlers switch the choice by checking rbtnPodr or
        /// rbtnSotr.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Starts disabled; the payment-place condition needs this box ticked and an id selected in
        /// cBoxTypePay.
        /// </summary>
        private System.Windows.Forms.CheckBox chTypePay;
        private System.Windows.Forms.ComboBox cBoxTypePay;
        private System.Windows.Forms.RadioButton rbtAll;
        private TextBoxWithButton.TextBoxWithButton txtBtnSotrudnik;
        private System.Windows.Forms.RadioButton rbtnSotr;
        private TextBoxWithButton.TextBoxWithButton txtBtnDepartmants;
        private System.Windows.Forms.RadioButton rbtnPodr;
        /// <summary>
        /// Holds the three employee-type buttons; rbtnAllSotr starts checked.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbtnNotAttSotr;
        private System.Windows.Forms.RadioButton rbtnAttRotr;
        private System.Windows.Forms.RadioButton rbtnAllSotr;
        /// <summary>
        /// rbtnAllPodr and rbtnResume sit directly on workPanel, so they form their own radio group
        /// apart from the group boxes. rbtnAllPodr starts checked, so the default detail level is
        /// "0".
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnAllPodr;
        private System.Windows.Forms.RadioButton rbtnResume;
        #endregion
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Starts disabled in InitializeComponent, like chUseSFin.
        /// </summary>
        private System.Windows.Forms.TextBox txtSFinValues;
        private System.Windows.Forms.CheckBox chUseSFin;




    }
}
