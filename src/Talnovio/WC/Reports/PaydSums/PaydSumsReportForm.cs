/*
 * Collects the paid-sums report options from the controls, turns each one into a VARCHAR text
 * entry in the shared filterModel, and passes that model to one of three report classes chosen by
 * the detail radio buttons. The constructor sets the period to the whole month of the current
 * pay-run date, binds the controls once and creates a first summary report object. On OK,
 * doReportWork empties the filter, rebinds every control, builds a fresh report object and shows
 * it. It then empties the filter again so that no entries carry over between runs. Both the
 * constructor and cretePeriodForCalcInfo read the selected row of CURDATECALCZP.
 */
using System;
using System.Data;
using System.Windows.Forms;

using PerpetuumSoft.Reporting.Components;

using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Reports.PaydSums
{
    /// <summary>
    /// Window of the paid sums report (REPORT_PAYD_SUMS). The sums come from posted cash
    /// documents or from the one-off part of the employees, for a payment period, and are shown
    /// as a summary (ReportSPaydSums), by department (ReportSPaydSumsEx) or by employee
    /// (ReportSPaydSumsSotrEx). Every choice goes to the report as a text entry in the filter
    /// model.
    /// </summary>
    public class PaydSumsReportForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// createWindow compares report names against this value with ordinary string equality, so
        /// the match is case-sensitive.
        /// </summary>
        public static string REPORTNAME = "REPORT_PAYD_SUMS";

        private DefaultSimpleReportForOneTable report;
        /// <summary>
        /// Set only by txtBoxDepartmants_Click, and only when the lookup returns a row. It stays
        /// null until a department is picked, and a lookup that returns no row leaves the earlier
        /// id in place.
        /// </summary>
        private string id_departmants;

        /// <summary>
        /// InitializeComponent registers this data set with reportManager under the name REPDS, the
        /// same name every report class is given.
        /// </summary>
        public DataSet reportDataSet;
        private ReportManager reportManager;
        private FileReportSlot frs;

        private Label lblPeriod;
        private DateTextBox.DateTextBox dtxtBoxBegPeriod;
        private Label lblPeriodTo;
        private DateTextBox.DateTextBox dtxtBoxEndPeriod;
        private GroupBox grBoxSource;
        private RadioButton rbtnCashDoc;
        private RadioButton rbtnOnceCh;
        private Panel panelForSelectJournal;
        private DateTextBox.DateTextBox dtxtBoxDateJournalNak;
        private RadioButton rbtnCalcedForPeriod;
        private RadioButton rbtnCurrentCalc;
        private CheckBox chOnlyNotPayd;
        private GroupBox grBoxDataSource;
        private RadioButton rbtAllSotrFromAllDep;
        private RadioButton RbtnDepartmants;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmants;
        private RadioButton rbtnDepartmantsCodeList;
        private TextBox txtBoxDepartmantsCodeList;
        private CheckBox chCashList;
        private TextBox txtBoxCashCodeList;
        private CheckBox chBankList;
        private TextBox txtBoxBankCodeList;
        private GroupBox grBoxRepType;
        private RadioButton rbtnResume;
        private RadioButton rbtnByDepartmants;
        private RadioButton rbtnBySotrudnik;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Answers only REPORT_PAYD_SUMS and returns null for any other name.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = new PaydSumsFilterModel();
                return new PaydSumsReportForm(fdm, param.managerCoordination, param.autorisationSys);
            }
            else return null;
        }

        public PaydSumsReportForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            // The period defaults to the month of the current pay run.
            DataModel dmCurcalcData = getDataModelForTable("CURDATECALCZP");
            DateTime curDate = (DateTime)dmCurcalcData.getSelectedRow()["DCURDATECALCZP"];
            // ToShortDateString uses the current culture, so the period boxes hold
            // culture-formatted text. For example, a pay-run date in February of a leap year gives
            // the 1st, and the 1st of March minus one day gives the 29th.
            DateTime begMonth = new DateTime(curDate.Year, curDate.Month, 1);
            dtxtBoxBegPeriod.TextValue = begMonth.ToShortDateString();
            dtxtBoxEndPeriod.TextValue = begMonth.AddMonths(1).AddDays(-1).ToShortDateString();
            bindingComponentToFilterModel();
            // Built with ISCREATEOPERATION YES, so the first report object loads no data.
            ColumValueFilterInfo cInfo = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            cInfo.Value = "YES";
            filterModel.Add(cInfo);
            // The first report object is always the summary class, whatever the detail buttons
            // show.
            report = new ReportSPaydSums(currentConnectionSystem(), filterModel,
                getReportFileNameFromSysTable("PAYDSUMS", "PaydSums.rst"), reportManager, "REPDS", reportDataSet, this);
        }

        /// <summary>
        /// Only builds the controls. It sets no filter model, form manager or report object.
        /// </summary>
        public PaydSumsReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The filter is emptied, rebuilt from the controls, and emptied again after the report
        /// is shown; the report class follows the chosen level of detail.
        /// </summary>
        public override void doReportWork()
        {
            clearFilter();
            base.doReportWork();
            bindingComponentToFilterModel();
            // rbtnResume is never tested. The summary report is the fallback whenever neither of
            // the other two detail buttons is checked.
            if (rbtnByDepartmants.Checked)
            {
                report = new ReportSPaydSumsEx(currentConnectionSystem(), filterModel,
                    getReportFileNameFromSysTable("PAYDSUMSEX", "PaydSumsEx.rst"), reportManager, "REPDS", reportDataSet, this);
            }
            else if (rbtnBySotrudnik.Checked)
            {
                report = new ReportSPaydSumsSotrEx(currentConnectionSystem(), filterModel,
                    getReportFileNameFromSysTable("PAYDSUMSSOT", "PaydSumsSotrEx.rst"), reportManager, "REPDS", reportDataSet, this);
            }
            else
            {
                report = new ReportSPaydSums(currentConnectionSystem(), filterModel,
                    getReportFileNameFromSysTable("PAYDSUMS", "PaydSums.rst"), reportManager, "REPDS", reportDataSet, this);
            }
            // This is the same filterModel instance already passed to the constructor above.
            report.setFilter(filterModel);
            report.createAndShowReport();
            clearFilter();
        }

        public void clearFilter()
        {
            filterModel.Clear();
        }

        public override void bindingComponentToFilterModel()
        {
            base.bindingComponentToFilterModel();

            string isPredPeriodCalcValue;
            string calcDateValue;
            // Must run before the entries below are added, because it supplies the values for
            // ISPREDPERIODCALC and CALCDATE.
            cretePeriodForCalcInfo(out isPredPeriodCalcValue, out calcDateValue);

            addFilterValue("ISCREATEOPERATION", 10, "NO");
            addFilterValue("BEGPERIOD", 10, dtxtBoxBegPeriod.TextValue);
            addFilterValue("ENDPERIOD", 10, dtxtBoxEndPeriod.TextValue);
            // Only the cash-document button is tested, so choosing the one-off-part button simply
            // sends NO.
            addFilterValue("ISCASHDOC", 10, rbtnCashDoc.Checked ? "YES" : "NO");
            addFilterValue("ISPREDPERIODCALC", 10, isPredPeriodCalcValue);
            addFilterValue("CALCDATE", 10, calcDateValue);
            addFilterValue("ISONLYNOTPAYD", 10, chOnlyNotPayd.Checked ? "YES" : "NO");

            string isOneDepValue = "NO";
            // -1 is what the report receives whenever the single-department mode is off or no
            // department has been picked.
            string id_depValue = "-1";
            // The radio button alone is not enough: a department must have been picked.
            if (RbtnDepartmants.Checked && !string.IsNullOrEmpty(id_departmants))
            {
                isOneDepValue = "YES";
                id_depValue = id_departmants;
            }
            addFilterValue("ISONEDEPARTMANT", 10, isOneDepValue);
            addFilterValue("ID_DEPARTMANTS", 100, id_depValue);

            string isDepListValue = "NO";
            // The code-list text goes to the report exactly as typed, with no parsing or checking
            // of the comma-separated codes. When the option is off, EMPTY is sent instead.
            string codeDepListValue = "EMPTY";
            if (rbtnDepartmantsCodeList.Checked)
            {
                isDepListValue = "YES";
                codeDepListValue = txtBoxDepartmantsCodeList.Text;
            }
            addFilterValue("ISDEPARTMANTSLIST", 10, isDepListValue);
            addFilterValue("CODEDEPLIST", 1000, codeDepListValue);

            addFilterValue("ISCASHLIST", 10, chCashList.Checked ? "YES" : "NO");
            // When a box is unchecked, an empty string is sent and any text left in that box is
            // ignored.
            addFilterValue("CODECASHLIST", 1000, chCashList.Checked ? txtBoxCashCodeList.Text : string.Empty);
            addFilterValue("ISBANKLIST", 10, chBankList.Checked ? "YES" : "NO");
            addFilterValue("CODEBANKLIST", 1000, chBankList.Checked ? txtBoxBankCodeList.Text : string.Empty);
        }

        private void addFilterValue(string name, int length, string value)
        {
            // Every entry is declared VARCHAR with the given length. Nothing here trims or checks
            // a value against that length.
            ColumValueFilterInfo cInfo = new ColumValueFilterInfo(name, "VARCHAR", length);
            cInfo.Value = value;
            filterModel.Add(cInfo);
        }

        private void cretePeriodForCalcInfo(out string isPredPeriodCalcValue, out string calcDateValue)
        {
            isPredPeriodCalcValue = "NO";
            DataModel dmCurcalcData = getDataModelForTable("CURDATECALCZP");
            // The cast throws InvalidCastException if the column does not hold a DateTime, for
            // example when it is DBNull.
            calcDateValue = ((DateTime)dmCurcalcData.getSelectedRow()["DCURDATECALCZP"]).ToShortDateString();
            if (rbtnCalcedForPeriod.Checked)
            {
                isPredPeriodCalcValue = "YES";
                // The journal date is taken as typed. It starts as an empty string, so choosing
                // the previous-month option without entering a date sends empty text.
                calcDateValue = dtxtBoxDateJournalNak.TextValue;
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            doReportWork();
        }

        private void txtBoxDepartmants_Click(object sender, EventArgs e)
        {
            DataRow dr_temp;
            // The text box shows whatever the lookup returns, even when no row comes back.
            txtBoxDepartmants.Text = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out dr_temp);
            if (dr_temp != null) id_departmants = dr_temp["ID_DEPARTMANTS"].ToString();
        }

        private void rbtnCalcedForPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // The journal date box is enabled only while its option is chosen, matching the one
            // case in which cretePeriodForCalcInfo reads it.
            dtxtBoxDateJournalNak.Enabled = rbtnCalcedForPeriod.Checked;
        }

        private void rbtnDepartmantsCodeList_CheckedChanged(object sender, EventArgs e)
        {
            txtBoxDepartmantsCodeList.Enabled = rbtnDepartmantsCodeList.Checked;
        }

        private void chCashList_CheckedChanged(object sender, EventArgs e)
        {
            txtBoxCashCodeList.Enabled = chCashList.Checked;
        }

        private void chBankList_CheckedChanged(object sender, EventArgs e)
        {
            txtBoxBankCodeList.Enabled = chBankList.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns reportManager and frs, so both are disposed with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The defaults are set here: current-month calculation, posted payments, all departments
        /// and the summary detail. The journal date box and the three code-list boxes start
        /// disabled until their option is switched on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.lblPeriod = new System.Windows.Forms.Label();
            this.dtxtBoxBegPeriod = new DateTextBox.DateTextBox();
            this.lblPeriodTo = new System.Windows.Forms.Label();
            this.dtxtBoxEndPeriod = new DateTextBox.DateTextBox();
            this.grBoxSource = new System.Windows.Forms.GroupBox();
            this.rbtnCashDoc = new System.Windows.Forms.RadioButton();
            this.rbtnOnceCh = new System.Windows.Forms.RadioButton();
            this.panelForSelectJournal = new System.Windows.Forms.Panel();
            this.dtxtBoxDateJournalNak = new DateTextBox.DateTextBox();
            this.rbtnCalcedForPeriod = new System.Windows.Forms.RadioButton();
            this.rbtnCurrentCalc = new System.Windows.Forms.RadioButton();
            this.chOnlyNotPayd = new System.Windows.Forms.CheckBox();
            this.grBoxDataSource = new System.Windows.Forms.GroupBox();
            this.rbtAllSotrFromAllDep = new System.Windows.Forms.RadioButton();
            this.RbtnDepartmants = new System.Windows.Forms.RadioButton();
            this.txtBoxDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnDepartmantsCodeList = new System.Windows.Forms.RadioButton();
            this.txtBoxDepartmantsCodeList = new System.Windows.Forms.TextBox();
            this.chCashList = new System.Windows.Forms.CheckBox();
            this.txtBoxCashCodeList = new System.Windows.Forms.TextBox();
            this.chBankList = new System.Windows.Forms.CheckBox();
            this.txtBoxBankCodeList = new System.Windows.Forms.TextBox();
            this.grBoxRepType = new System.Windows.Forms.GroupBox();
            this.rbtnResume = new System.Windows.Forms.RadioButton();
            this.rbtnByDepartmants = new System.Windows.Forms.RadioButton();
            this.rbtnBySotrudnik = new System.Windows.Forms.RadioButton();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.grBoxSource.SuspendLayout();
            this.panelForSelectJournal.SuspendLayout();
            this.grBoxDataSource.SuspendLayout();
            this.grBoxRepType.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 452);
            this.buttonsPanel.Size = new System.Drawing.Size(701, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.grBoxRepType);
            this.workPanel.Controls.Add(this.txtBoxBankCodeList);
            this.workPanel.Controls.Add(this.chBankList);
            this.workPanel.Controls.Add(this.txtBoxCashCodeList);
            this.workPanel.Controls.Add(this.chCashList);
            this.workPanel.Controls.Add(this.grBoxDataSource);
            this.workPanel.Controls.Add(this.chOnlyNotPayd);
            this.workPanel.Controls.Add(this.grBoxSource);
            this.workPanel.Controls.Add(this.dtxtBoxEndPeriod);
            this.workPanel.Controls.Add(this.lblPeriodTo);
            this.workPanel.Controls.Add(this.dtxtBoxBegPeriod);
            this.workPanel.Controls.Add(this.lblPeriod);
            this.workPanel.Controls.Add(this.panelForSelectJournal);
            this.workPanel.Size = new System.Drawing.Size(701, 452);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(557, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(437, 21);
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
            this.frs.FilePath = "PaydSums.rst";
            this.frs.ReportName = "";
            this.frs.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // panelForSelectJournal
            // 
            this.panelForSelectJournal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForSelectJournal.Controls.Add(this.dtxtBoxDateJournalNak);
            this.panelForSelectJournal.Controls.Add(this.rbtnCalcedForPeriod);
            this.panelForSelectJournal.Controls.Add(this.rbtnCurrentCalc);
            this.panelForSelectJournal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelForSelectJournal.Location = new System.Drawing.Point(0, 0);
            this.panelForSelectJournal.Name = "panelForSelectJournal";
            this.panelForSelectJournal.Size = new System.Drawing.Size(701, 38);
            this.panelForSelectJournal.TabIndex = 0;
            // 
            // dtxtBoxDateJournalNak
            // 
            this.dtxtBoxDateJournalNak.AutoSize = true;
            this.dtxtBoxDateJournalNak.Enabled = false;
            this.dtxtBoxDateJournalNak.Location = new System.Drawing.Point(591, -1);
            this.dtxtBoxDateJournalNak.Name = "dtxtBoxDateJournalNak";
            this.dtxtBoxDateJournalNak.Size = new System.Drawing.Size(103, 32);
            this.dtxtBoxDateJournalNak.TabIndex = 2;
            this.dtxtBoxDateJournalNak.TextValue = "";
            // 
            // rbtnCalcedForPeriod
            // 
            this.rbtnCalcedForPeriod.AutoSize = true;
            this.rbtnCalcedForPeriod.Location = new System.Drawing.Point(285, 3);
            this.rbtnCalcedForPeriod.Name = "rbtnCalcedForPeriod";
            this.rbtnCalcedForPeriod.Size = new System.Drawing.Size(292, 22);
            this.rbtnCalcedForPeriod.TabIndex = 1;
            this.rbtnCalcedForPeriod.Text = "Для расчета ЗП предыдущего месяца";
            this.rbtnCalcedForPeriod.UseVisualStyleBackColor = true;
            this.rbtnCalcedForPeriod.CheckedChanged += new System.EventHandler(this.rbtnCalcedForPeriod_CheckedChanged);
            // 
            // rbtnCurrentCalc
            // 
            this.rbtnCurrentCalc.AutoSize = true;
            this.rbtnCurrentCalc.Checked = true;
            this.rbtnCurrentCalc.Location = new System.Drawing.Point(17, 3);
            this.rbtnCurrentCalc.Name = "rbtnCurrentCalc";
            this.rbtnCurrentCalc.Size = new System.Drawing.Size(262, 22);
            this.rbtnCurrentCalc.TabIndex = 0;
            this.rbtnCurrentCalc.TabStop = true;
            this.rbtnCurrentCalc.Text = "Для расчета ЗП текущего месяца";
            this.rbtnCurrentCalc.UseVisualStyleBackColor = true;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(14, 50);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(140, 18);
            this.lblPeriod.TabIndex = 1;
            this.lblPeriod.Text = "Выплаты за период с";
            // 
            // dtxtBoxBegPeriod
            // 
            this.dtxtBoxBegPeriod.AutoSize = true;
            this.dtxtBoxBegPeriod.Location = new System.Drawing.Point(200, 44);
            this.dtxtBoxBegPeriod.Name = "dtxtBoxBegPeriod";
            this.dtxtBoxBegPeriod.Size = new System.Drawing.Size(103, 32);
            this.dtxtBoxBegPeriod.TabIndex = 2;
            this.dtxtBoxBegPeriod.TextValue = "";
            // 
            // lblPeriodTo
            // 
            this.lblPeriodTo.AutoSize = true;
            this.lblPeriodTo.Location = new System.Drawing.Point(315, 50);
            this.lblPeriodTo.Name = "lblPeriodTo";
            this.lblPeriodTo.Size = new System.Drawing.Size(24, 18);
            this.lblPeriodTo.TabIndex = 3;
            this.lblPeriodTo.Text = "по";
            // 
            // dtxtBoxEndPeriod
            // 
            this.dtxtBoxEndPeriod.AutoSize = true;
            this.dtxtBoxEndPeriod.Location = new System.Drawing.Point(350, 44);
            this.dtxtBoxEndPeriod.Name = "dtxtBoxEndPeriod";
            this.dtxtBoxEndPeriod.Size = new System.Drawing.Size(103, 32);
            this.dtxtBoxEndPeriod.TabIndex = 4;
            this.dtxtBoxEndPeriod.TextValue = "";
            // 
            // grBoxSource
            // 
            this.grBoxSource.Controls.Add(this.rbtnOnceCh);
            this.grBoxSource.Controls.Add(this.rbtnCashDoc);
            this.grBoxSource.Location = new System.Drawing.Point(14, 82);
            this.grBoxSource.Name = "grBoxSource";
            this.grBoxSource.Size = new System.Drawing.Size(681, 52);
            this.grBoxSource.TabIndex = 5;
            this.grBoxSource.TabStop = false;
            this.grBoxSource.Text = "Формировать на основании";
            // 
            // rbtnCashDoc
            // 
            this.rbtnCashDoc.AutoSize = true;
            this.rbtnCashDoc.Checked = true;
            this.rbtnCashDoc.Location = new System.Drawing.Point(9, 22);
            this.rbtnCashDoc.Name = "rbtnCashDoc";
            this.rbtnCashDoc.Size = new System.Drawing.Size(220, 22);
            this.rbtnCashDoc.TabIndex = 0;
            this.rbtnCashDoc.TabStop = true;
            this.rbtnCashDoc.Text = "проведенных платежей";
            this.rbtnCashDoc.UseVisualStyleBackColor = true;
            // 
            // rbtnOnceCh
            // 
            this.rbtnOnceCh.AutoSize = true;
            this.rbtnOnceCh.Location = new System.Drawing.Point(285, 22);
            this.rbtnOnceCh.Name = "rbtnOnceCh";
            this.rbtnOnceCh.Size = new System.Drawing.Size(320, 22);
            this.rbtnOnceCh.TabIndex = 1;
            this.rbtnOnceCh.Text = "данных в разовой части сотрудника";
            this.rbtnOnceCh.UseVisualStyleBackColor = true;
            // 
            // chOnlyNotPayd
            // 
            this.chOnlyNotPayd.AutoSize = true;
            this.chOnlyNotPayd.Location = new System.Drawing.Point(14, 140);
            this.chOnlyNotPayd.Name = "chOnlyNotPayd";
            this.chOnlyNotPayd.Size = new System.Drawing.Size(320, 22);
            this.chOnlyNotPayd.TabIndex = 6;
            this.chOnlyNotPayd.Text = "без кодов выплат (только невыплаченное)";
            this.chOnlyNotPayd.UseVisualStyleBackColor = true;
            // 
            // grBoxDataSource
            // 
            this.grBoxDataSource.Controls.Add(this.txtBoxDepartmantsCodeList);
            this.grBoxDataSource.Controls.Add(this.rbtnDepartmantsCodeList);
            this.grBoxDataSource.Controls.Add(this.txtBoxDepartmants);
            this.grBoxDataSource.Controls.Add(this.RbtnDepartmants);
            this.grBoxDataSource.Controls.Add(this.rbtAllSotrFromAllDep);
            this.grBoxDataSource.Location = new System.Drawing.Point(14, 168);
            this.grBoxDataSource.Name = "grBoxDataSource";
            this.grBoxDataSource.Size = new System.Drawing.Size(681, 115);
            this.grBoxDataSource.TabIndex = 7;
            this.grBoxDataSource.TabStop = false;
            this.grBoxDataSource.Text = "Формировать данными";
            // 
            // rbtAllSotrFromAllDep
            // 
            this.rbtAllSotrFromAllDep.AutoSize = true;
            this.rbtAllSotrFromAllDep.Checked = true;
            this.rbtAllSotrFromAllDep.Location = new System.Drawing.Point(9, 25);
            this.rbtAllSotrFromAllDep.Name = "rbtAllSotrFromAllDep";
            this.rbtAllSotrFromAllDep.Size = new System.Drawing.Size(208, 22);
            this.rbtAllSotrFromAllDep.TabIndex = 0;
            this.rbtAllSotrFromAllDep.TabStop = true;
            this.rbtAllSotrFromAllDep.Text = "по всем Подразделениям";
            this.rbtAllSotrFromAllDep.UseVisualStyleBackColor = true;
            // 
            // RbtnDepartmants
            // 
            this.RbtnDepartmants.AutoSize = true;
            this.RbtnDepartmants.Location = new System.Drawing.Point(271, 24);
            this.RbtnDepartmants.Name = "RbtnDepartmants";
            this.RbtnDepartmants.Size = new System.Drawing.Size(167, 22);
            this.RbtnDepartmants.TabIndex = 1;
            this.RbtnDepartmants.Text = "для Подразделения";
            this.RbtnDepartmants.UseVisualStyleBackColor = true;
            // 
            // txtBoxDepartmants
            // 
            this.txtBoxDepartmants.Location = new System.Drawing.Point(445, 24);
            this.txtBoxDepartmants.Name = "txtBoxDepartmants";
            this.txtBoxDepartmants.ReadOnly = false;
            this.txtBoxDepartmants.Size = new System.Drawing.Size(229, 26);
            this.txtBoxDepartmants.TabIndex = 2;
            this.txtBoxDepartmants.TextValue = "";
            this.txtBoxDepartmants.Click += new System.EventHandler(this.txtBoxDepartmants_Click);
            // 
            // rbtnDepartmantsCodeList
            // 
            this.rbtnDepartmantsCodeList.AutoSize = true;
            this.rbtnDepartmantsCodeList.Location = new System.Drawing.Point(9, 53);
            this.rbtnDepartmantsCodeList.Name = "rbtnDepartmantsCodeList";
            this.rbtnDepartmantsCodeList.Size = new System.Drawing.Size(503, 22);
            this.rbtnDepartmantsCodeList.TabIndex = 3;
            this.rbtnDepartmantsCodeList.Text = "для списка подразделений (по кодам через запятую. Пример: 1,2,3)";
            this.rbtnDepartmantsCodeList.UseVisualStyleBackColor = true;
            this.rbtnDepartmantsCodeList.CheckedChanged += new System.EventHandler(this.rbtnDepartmantsCodeList_CheckedChanged);
            // 
            // txtBoxDepartmantsCodeList
            // 
            this.txtBoxDepartmantsCodeList.Enabled = false;
            this.txtBoxDepartmantsCodeList.Location = new System.Drawing.Point(9, 82);
            this.txtBoxDepartmantsCodeList.Name = "txtBoxDepartmantsCodeList";
            this.txtBoxDepartmantsCodeList.Size = new System.Drawing.Size(665, 24);
            this.txtBoxDepartmantsCodeList.TabIndex = 4;
            // 
            // chCashList
            // 
            this.chCashList.AutoSize = true;
            this.chCashList.Location = new System.Drawing.Point(14, 292);
            this.chCashList.Name = "chCashList";
            this.chCashList.Size = new System.Drawing.Size(300, 22);
            this.chCashList.TabIndex = 8;
            this.chCashList.Text = "коды выплат через кассу (через запятую):";
            this.chCashList.UseVisualStyleBackColor = true;
            this.chCashList.CheckedChanged += new System.EventHandler(this.chCashList_CheckedChanged);
            // 
            // txtBoxCashCodeList
            // 
            this.txtBoxCashCodeList.Enabled = false;
            this.txtBoxCashCodeList.Location = new System.Drawing.Point(400, 290);
            this.txtBoxCashCodeList.Name = "txtBoxCashCodeList";
            this.txtBoxCashCodeList.Size = new System.Drawing.Size(295, 24);
            this.txtBoxCashCodeList.TabIndex = 9;
            // 
            // chBankList
            // 
            this.chBankList.AutoSize = true;
            this.chBankList.Location = new System.Drawing.Point(14, 322);
            this.chBankList.Name = "chBankList";
            this.chBankList.Size = new System.Drawing.Size(300, 22);
            this.chBankList.TabIndex = 10;
            this.chBankList.Text = "коды выплат через банк (через запятую):";
            this.chBankList.UseVisualStyleBackColor = true;
            this.chBankList.CheckedChanged += new System.EventHandler(this.chBankList_CheckedChanged);
            // 
            // txtBoxBankCodeList
            // 
            this.txtBoxBankCodeList.Enabled = false;
            this.txtBoxBankCodeList.Location = new System.Drawing.Point(400, 320);
            this.txtBoxBankCodeList.Name = "txtBoxBankCodeList";
            this.txtBoxBankCodeList.Size = new System.Drawing.Size(295, 24);
            this.txtBoxBankCodeList.TabIndex = 11;
            // 
            // grBoxRepType
            // 
            this.grBoxRepType.Controls.Add(this.rbtnBySotrudnik);
            this.grBoxRepType.Controls.Add(this.rbtnByDepartmants);
            this.grBoxRepType.Controls.Add(this.rbtnResume);
            this.grBoxRepType.Location = new System.Drawing.Point(14, 354);
            this.grBoxRepType.Name = "grBoxRepType";
            this.grBoxRepType.Size = new System.Drawing.Size(681, 88);
            this.grBoxRepType.TabIndex = 12;
            this.grBoxRepType.TabStop = false;
            this.grBoxRepType.Text = "Детализация";
            // 
            // rbtnResume
            // 
            this.rbtnResume.AutoSize = true;
            this.rbtnResume.Checked = true;
            this.rbtnResume.Location = new System.Drawing.Point(9, 22);
            this.rbtnResume.Name = "rbtnResume";
            this.rbtnResume.Size = new System.Drawing.Size(200, 22);
            this.rbtnResume.TabIndex = 0;
            this.rbtnResume.TabStop = true;
            this.rbtnResume.Text = "итоги по датам выплат";
            this.rbtnResume.UseVisualStyleBackColor = true;
            // 
            // rbtnByDepartmants
            // 
            this.rbtnByDepartmants.AutoSize = true;
            this.rbtnByDepartmants.Location = new System.Drawing.Point(271, 22);
            this.rbtnByDepartmants.Name = "rbtnByDepartmants";
            this.rbtnByDepartmants.Size = new System.Drawing.Size(200, 22);
            this.rbtnByDepartmants.TabIndex = 1;
            this.rbtnByDepartmants.Text = "по подразделениям";
            this.rbtnByDepartmants.UseVisualStyleBackColor = true;
            // 
            // rbtnBySotrudnik
            // 
            this.rbtnBySotrudnik.AutoSize = true;
            this.rbtnBySotrudnik.Location = new System.Drawing.Point(9, 54);
            this.rbtnBySotrudnik.Name = "rbtnBySotrudnik";
            this.rbtnBySotrudnik.Size = new System.Drawing.Size(200, 22);
            this.rbtnBySotrudnik.TabIndex = 2;
            this.rbtnBySotrudnik.Text = "по сотрудникам";
            this.rbtnBySotrudnik.UseVisualStyleBackColor = true;
            // 
            // PaydSumsReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 520);
            this.Name = "PaydSumsReportForm";
            this.Text = "Выплаченные суммы";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.grBoxSource.ResumeLayout(false);
            this.grBoxSource.PerformLayout();
            this.panelForSelectJournal.ResumeLayout(false);
            this.panelForSelectJournal.PerformLayout();
            this.grBoxDataSource.ResumeLayout(false);
            this.grBoxDataSource.PerformLayout();
            this.grBoxRepType.ResumeLayout(false);
            this.grBoxRepType.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Adds nothing to DefaultFilterModel; the form fills it with text entries.
    /// </summary>
    public class PaydSumsFilterModel : DefaultFilterModel
    {
        public PaydSumsFilterModel() : base()
        {
        }
    }
}
