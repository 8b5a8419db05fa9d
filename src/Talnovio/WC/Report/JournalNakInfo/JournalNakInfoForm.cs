/*
 * Collects the choices of the wage certificate window into the filter model and builds one of
 * three reports from them. A run goes from okBtn_Click to doReportWork, which checks that an
 * employee or department is chosen, empties the filter model, lets the base form run, refills the
 * model through bindingComponentToFilterModel, then creates the chosen report over the shared
 * reportDataSet and shows it. id_sotrudnik and id_dep are set by the picker boxes and are read
 * only when a report runs. The filter model is emptied again after each run, so every run starts
 * from an empty model.
 */
using System;
using System.Data;
using System.Windows.Forms;

using PerpetuumSoft.Reporting.Components;

using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Report.JournalNakInfo
{
    /// <summary>
    /// Window of the wage certificate from the closed pay journal (REPORT_WAGE_NAKL, and the
    /// "issue certificate" button of the employee card). For one employee or a whole department
    /// over a period it shows the sums by accrual date (NakInfoReportDateR), by the month the sum
    /// is for (NakInfoReportDateU) or as an income certificate (WageTotalReport). The current,
    /// not yet closed month can be added from the running calculation or typed in.
    /// </summary>
    public class JournalNakInfoForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// createWindow compares the requested report name with this value to decide whether to
        /// open this form.
        /// </summary>
        public static string REPORTNAME = "REPORT_WAGE_NAKL";

        /// <summary>
        /// Replaced on every run with a new report of the chosen kind; it is declared as
        /// DefaultSimpleReportForOneTable so all three kinds can be held in it.
        /// </summary>
        private DefaultSimpleReportForOneTable report = null;

        /// <summary>
        /// An empty string means nothing has been chosen; doReportWork checks for this.
        /// </summary>
        private string id_sotrudnik = "";
        /// <summary>
        /// Used only while id_sotrudnik is empty; a picked employee makes
        /// bindingComponentToFilterModel send an empty department.
        /// </summary>
        private string id_dep = "";

        /// <summary>
        /// InitializeComponent registers this data set in reportManager under the name "REPDS", the
        /// same name doReportWork passes to each report.
        /// </summary>
        public DataSet reportDataSet;
        private ReportManager reportManager;
        /// <summary>
        /// Report slot added to reportManager.Reports, with NakInfoReportDateR.rst as its file
        /// path.
        /// </summary>
        private FileReportSlot frs;

        private Label lblSotr;
        private TextBoxWithButton.TextBoxWithButton txtBoxSotr;
        private Label lblDep;
        private TextBoxWithButton.TextBoxWithButton txtBoxDep;
        private Label lblBegDate;
        private DateTextBox.DateTextBox dtxtBegDate;
        private Label lblEndDate;
        private DateTextBox.DateTextBox dtxtBoxEndDate;
        private GroupBox grBoxRepKind;
        private RadioButton rbtnDateR;
        private RadioButton rbtnDateU;
        private RadioButton rbtnWageTotal;
        private GroupBox grBoxTypeRep;
        private RadioButton rbtnTypeRepNachUder;
        private RadioButton rbtnTypeRepNachOther;
        private RadioButton rbtnTypeRepAll;
        private GroupBox grBoxSumState;
        private RadioButton rbtnSumStateNone;
        private RadioButton rbtnSumStateCalc;
        private RadioButton rbtnSumStateInput;
        private Label lblNuch;
        private TextBox txtNuch;
        private Label lblUdr;
        private TextBox txtUdr;
        private Label lblAlim;
        private TextBox txtAlim;
        private Label lblOther;
        private TextBox txtOther;
        private Label lblMatPom;
        private TextBox txtMatPom;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs only InitializeComponent, so the default dates are not filled and the sum boxes are
        /// not locked as doInitActions would do.
        /// </summary>
        public JournalNakInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null for any report name other than REPORTNAME.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                // Each window opened this way gets its own new filter model.
                FilterModel f = new SotrudniksWageTotalFilterModel();
                return new JournalNakInfoForm(f, param.managerCoordination, param.autorisationSys);
            }
            else
                return null;
        }

        /// <summary>
        /// Opens the form for one fixed employee, so the employee and department boxes are
        /// disabled.
        /// </summary>
        public JournalNakInfoForm(FilterModel fdm,
            IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_sotrudnik, string fio)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            doInitActions();
            // Set after doInitActions, so the fixed employee passes the check in doReportWork and
            // the department is never sent.
            this.id_sotrudnik = id_sotrudnik;
            txtBoxSotr.Text = fio;
            txtBoxSotr.Enabled = false;
            txtBoxDep.Enabled = false;
        }

        public JournalNakInfoForm(FilterModel fdm,
            IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            doInitActions();
        }

        private void doInitActions()
        {
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            // The default period is the last twelve closed months: in 05.2024 it is 01.05.2023 to
            // 30.04.2024.
            DateTime begMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtxtBegDate.TextValue = begMonth.AddMonths(-12).ToShortDateString();
            dtxtBoxEndDate.TextValue = begMonth.AddDays(-1).ToShortDateString();
            // The sum boxes stay locked until the "enter sums" option is chosen.
            setEnabledSumInput(false);
        }

        public override void doReportWork()
        {
            // The income certificate is built for one employee only; the journal reports take an
            // employee or a department.
            if (string.IsNullOrEmpty(id_sotrudnik) && (rbtnWageTotal.Checked || string.IsNullOrEmpty(id_dep)))
            {
                MessageBox.Show(rbtnWageTotal.Checked ? "Выберите сотрудника" : "Выберите отдел или сотрудника", "Внимание",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Without this, every OK click would add another copy of each filter value to the
                // model.
                clearFilter();
                base.doReportWork();
                // Runs after base.doReportWork, so the values this form adds are the ones in the
                // model when the report is created.
                bindingComponentToFilterModel();
                // rbtnDateR is the default, so when neither of the other two options is checked
                // the accrual-date report is built.
                if (rbtnWageTotal.Checked)
                {
                    report = new WageTotalReport(currentConnectionSystem(), filterModel,
                        getReportFileNameFromSysTable("WAGETOTALNAK", "wagetotal.rst"), reportManager, "REPDS", reportDataSet, this);
                }
                else if (rbtnDateU.Checked)
                {
                    report = new NakInfoReportDateU(currentConnectionSystem(), filterModel,
                        getReportFileNameFromSysTable("NAKINFODATEU", "NakInfoReportDateU.rst"), reportManager, "REPDS", reportDataSet, this);
                }
                else
                {
                    report = new NakInfoReportDateR(currentConnectionSystem(), filterModel,
                        getReportFileNameFromSysTable("NAKINFODATER", "NakInfoReportDateR.rst"), reportManager, "REPDS", reportDataSet, this);
                }
                // The same filter model is passed again after construction, now holding the values
                // just bound.
                report.setFilter(filterModel);
                report.createAndShowReport();
                // Leaves the model empty between runs; the next run binds everything again.
                clearFilter();
            }
        }

        public override void bindingComponentToFilterModel()
        {
            base.bindingComponentToFilterModel();
            addFilterValue("BEGDATE", 10, dtxtBegDate.TextValue);
            addFilterValue("ENDDATE", 10, dtxtBoxEndDate.TextValue);
            addFilterValue("ID_SOTRUDNIK", 100, id_sotrudnik);
            // A picked employee wins over the department: the journal reports select by
            // department whenever ID_DEPARTMANTS is not empty.
            addFilterValue("ID_DEPARTMANTS", 100, string.IsNullOrEmpty(id_sotrudnik) ? id_dep : string.Empty);
            // Follows the same rule as ID_DEPARTMANTS, so the department name is also empty when
            // an employee is picked.
            addFilterValue("NAMEDEP", 300, string.IsNullOrEmpty(id_sotrudnik) ? txtBoxDep.Text : string.Empty);

            // The first option, or no checked option, sends "2"; the second sends "4" and the
            // third "5".
            string typeRep = "2";
            if (rbtnTypeRepNachOther.Checked) typeRep = "4";
            if (rbtnTypeRepAll.Checked) typeRep = "5";
            addFilterValue("TYPEREP", 100, typeRep);

            // "Do not add" sends an empty string, the running calculation sends "CALC" and typed
            // sums send "INPUT".
            string sumState = string.Empty;
            if (rbtnSumStateCalc.Checked) sumState = "CALC";
            if (rbtnSumStateInput.Checked) sumState = "INPUT";
            addFilterValue("SUMSTATE", 100, sumState);
            // Typed sums are sent only in INPUT mode: with 1500 in txtNuch and INPUT checked
            // SUMNUCH is "1500", but after switching to CALC it is "0" though the box still shows
            // 1500.
            addFilterValue("SUMNUCH", 100, rbtnSumStateInput.Checked ? txtNuch.Text : "0");
            addFilterValue("SUMUDER", 100, rbtnSumStateInput.Checked ? txtUdr.Text : "0");
            addFilterValue("SUMALIM", 100, rbtnSumStateInput.Checked ? txtAlim.Text : "0");
            addFilterValue("SUMOTHER", 100, rbtnSumStateInput.Checked ? txtOther.Text : "0");
            addFilterValue("SUMMATPOM", 100, rbtnSumStateInput.Checked ? txtMatPom.Text : "0");

            // No earlier months are typed in on this form.
            addFilterValue("COUNTMONTHSBEFORE", 100, "0");
        }

        /// <summary>
        /// Every value is added as a VARCHAR column with the given length; the text is not checked
        /// against that length here.
        /// </summary>
        private void addFilterValue(string name, int length, string value)
        {
            ColumValueFilterInfo fInfo = new ColumValueFilterInfo(name, "VARCHAR", length);
            fInfo.Value = value;
            filterModel.Add(fInfo);
        }

        public void clearFilter()
        {
            filterModel.Clear();
        }

        private void txtBoxSotr_Click(object sender, EventArgs e)
        {
            DataRow dr;
            // The id changes only when a row comes back; otherwise the earlier id stays.
            txtBoxSotr.Text = getSelectedValueAndRowWithoutBinding("SOTRUDNIK", "FIO", out dr);
            if (dr != null)
                id_sotrudnik = dr["ID_SOTRUDNIK"].ToString();
        }

        private void txtBoxDep_Click(object sender, EventArgs e)
        {
            // Picking a department leaves id_sotrudnik as it is, so an employee picked earlier
            // still takes precedence over it.
            DataRow dr;
            txtBoxDep.Text = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out dr);
            if (dr != null)
                id_dep = dr["ID_DEPARTMANTS"].ToString();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            doReportWork();
        }

        private void rbtnSumStateInput_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when this option loses its check, so choosing another
            // option locks the boxes again.
            setEnabledSumInput(rbtnSumStateInput.Checked);
        }

        /// <summary>
        /// Toggles only whether the boxes can be edited; their values stay as they are.
        /// </summary>
        private void setEnabledSumInput(bool enabled)
        {
            txtNuch.Enabled = enabled;
            txtUdr.Enabled = enabled;
            txtAlim.Enabled = enabled;
            txtOther.Enabled = enabled;
            txtMatPom.Enabled = enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // reportManager and frs were created with this container, so they are disposed
                // together with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.lblSotr = new System.Windows.Forms.Label();
            this.txtBoxSotr = new TextBoxWithButton.TextBoxWithButton();
            this.lblDep = new System.Windows.Forms.Label();
            this.txtBoxDep = new TextBoxWithButton.TextBoxWithButton();
            this.lblBegDate = new System.Windows.Forms.Label();
            this.dtxtBegDate = new DateTextBox.DateTextBox();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtxtBoxEndDate = new DateTextBox.DateTextBox();
            this.grBoxRepKind = new System.Windows.Forms.GroupBox();
            this.rbtnDateR = new System.Windows.Forms.RadioButton();
            this.rbtnDateU = new System.Windows.Forms.RadioButton();
            this.rbtnWageTotal = new System.Windows.Forms.RadioButton();
            this.grBoxTypeRep = new System.Windows.Forms.GroupBox();
            this.rbtnTypeRepNachUder = new System.Windows.Forms.RadioButton();
            this.rbtnTypeRepNachOther = new System.Windows.Forms.RadioButton();
            this.rbtnTypeRepAll = new System.Windows.Forms.RadioButton();
            this.grBoxSumState = new System.Windows.Forms.GroupBox();
            this.rbtnSumStateNone = new System.Windows.Forms.RadioButton();
            this.rbtnSumStateCalc = new System.Windows.Forms.RadioButton();
            this.rbtnSumStateInput = new System.Windows.Forms.RadioButton();
            this.lblNuch = new System.Windows.Forms.Label();
            this.txtNuch = new System.Windows.Forms.TextBox();
            this.lblUdr = new System.Windows.Forms.Label();
            this.txtUdr = new System.Windows.Forms.TextBox();
            this.lblAlim = new System.Windows.Forms.Label();
            this.txtAlim = new System.Windows.Forms.TextBox();
            this.lblOther = new System.Windows.Forms.Label();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.lblMatPom = new System.Windows.Forms.Label();
            this.txtMatPom = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.grBoxRepKind.SuspendLayout();
            this.grBoxTypeRep.SuspendLayout();
            this.grBoxSumState.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 420);
            this.buttonsPanel.Size = new System.Drawing.Size(701, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.grBoxSumState);
            this.workPanel.Controls.Add(this.grBoxTypeRep);
            this.workPanel.Controls.Add(this.grBoxRepKind);
            this.workPanel.Controls.Add(this.dtxtBoxEndDate);
            this.workPanel.Controls.Add(this.lblEndDate);
            this.workPanel.Controls.Add(this.dtxtBegDate);
            this.workPanel.Controls.Add(this.lblBegDate);
            this.workPanel.Controls.Add(this.txtBoxDep);
            this.workPanel.Controls.Add(this.lblDep);
            this.workPanel.Controls.Add(this.txtBoxSotr);
            this.workPanel.Controls.Add(this.lblSotr);
            this.workPanel.Size = new System.Drawing.Size(701, 420);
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
            this.frs.FilePath = "NakInfoReportDateR.rst";
            this.frs.ReportName = "";
            this.frs.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // lblSotr
            // 
            this.lblSotr.AutoSize = true;
            this.lblSotr.Location = new System.Drawing.Point(14, 16);
            this.lblSotr.Name = "lblSotr";
            this.lblSotr.Size = new System.Drawing.Size(90, 18);
            this.lblSotr.TabIndex = 0;
            this.lblSotr.Text = "Сотрудник:";
            // 
            // txtBoxSotr
            // 
            this.txtBoxSotr.Location = new System.Drawing.Point(130, 12);
            this.txtBoxSotr.Name = "txtBoxSotr";
            this.txtBoxSotr.ReadOnly = true;
            this.txtBoxSotr.Size = new System.Drawing.Size(560, 26);
            this.txtBoxSotr.TabIndex = 1;
            this.txtBoxSotr.TextValue = "";
            this.txtBoxSotr.Click += new System.EventHandler(this.txtBoxSotr_Click);
            // 
            // lblDep
            // 
            this.lblDep.AutoSize = true;
            this.lblDep.Location = new System.Drawing.Point(14, 48);
            this.lblDep.Name = "lblDep";
            this.lblDep.Size = new System.Drawing.Size(90, 18);
            this.lblDep.TabIndex = 2;
            this.lblDep.Text = "Отдел:";
            // 
            // txtBoxDep
            // 
            this.txtBoxDep.Location = new System.Drawing.Point(130, 44);
            this.txtBoxDep.Name = "txtBoxDep";
            this.txtBoxDep.ReadOnly = true;
            this.txtBoxDep.Size = new System.Drawing.Size(560, 26);
            this.txtBoxDep.TabIndex = 3;
            this.txtBoxDep.TextValue = "";
            this.txtBoxDep.Click += new System.EventHandler(this.txtBoxDep_Click);
            // 
            // lblBegDate
            // 
            this.lblBegDate.AutoSize = true;
            this.lblBegDate.Location = new System.Drawing.Point(14, 84);
            this.lblBegDate.Name = "lblBegDate";
            this.lblBegDate.Size = new System.Drawing.Size(90, 18);
            this.lblBegDate.TabIndex = 4;
            this.lblBegDate.Text = "Период с";
            // 
            // dtxtBegDate
            // 
            this.dtxtBegDate.AutoSize = true;
            this.dtxtBegDate.Location = new System.Drawing.Point(130, 78);
            this.dtxtBegDate.Name = "dtxtBegDate";
            this.dtxtBegDate.Size = new System.Drawing.Size(103, 32);
            this.dtxtBegDate.TabIndex = 5;
            this.dtxtBegDate.TextValue = "";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(250, 84);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(24, 18);
            this.lblEndDate.TabIndex = 6;
            this.lblEndDate.Text = "по";
            // 
            // dtxtBoxEndDate
            // 
            this.dtxtBoxEndDate.AutoSize = true;
            this.dtxtBoxEndDate.Location = new System.Drawing.Point(285, 78);
            this.dtxtBoxEndDate.Name = "dtxtBoxEndDate";
            this.dtxtBoxEndDate.Size = new System.Drawing.Size(103, 32);
            this.dtxtBoxEndDate.TabIndex = 7;
            this.dtxtBoxEndDate.TextValue = "";
            // 
            // grBoxRepKind
            // 
            this.grBoxRepKind.Controls.Add(this.rbtnWageTotal);
            this.grBoxRepKind.Controls.Add(this.rbtnDateU);
            this.grBoxRepKind.Controls.Add(this.rbtnDateR);
            this.grBoxRepKind.Location = new System.Drawing.Point(14, 118);
            this.grBoxRepKind.Name = "grBoxRepKind";
            this.grBoxRepKind.Size = new System.Drawing.Size(330, 110);
            this.grBoxRepKind.TabIndex = 8;
            this.grBoxRepKind.TabStop = false;
            this.grBoxRepKind.Text = "Справка";
            // 
            // rbtnDateR
            // 
            this.rbtnDateR.AutoSize = true;
            this.rbtnDateR.Checked = true;
            this.rbtnDateR.Location = new System.Drawing.Point(9, 22);
            this.rbtnDateR.Name = "rbtnDateR";
            this.rbtnDateR.Size = new System.Drawing.Size(300, 22);
            this.rbtnDateR.TabIndex = 0;
            this.rbtnDateR.TabStop = true;
            this.rbtnDateR.Text = "по месяцам начисления";
            this.rbtnDateR.UseVisualStyleBackColor = true;
            // 
            // rbtnDateU
            // 
            this.rbtnDateU.AutoSize = true;
            this.rbtnDateU.Location = new System.Drawing.Point(9, 50);
            this.rbtnDateU.Name = "rbtnDateU";
            this.rbtnDateU.Size = new System.Drawing.Size(300, 22);
            this.rbtnDateU.TabIndex = 1;
            this.rbtnDateU.Text = "по месяцам, за которые начислено";
            this.rbtnDateU.UseVisualStyleBackColor = true;
            // 
            // rbtnWageTotal
            // 
            this.rbtnWageTotal.AutoSize = true;
            this.rbtnWageTotal.Location = new System.Drawing.Point(9, 78);
            this.rbtnWageTotal.Name = "rbtnWageTotal";
            this.rbtnWageTotal.Size = new System.Drawing.Size(300, 22);
            this.rbtnWageTotal.TabIndex = 2;
            this.rbtnWageTotal.Text = "справка о доходах сотрудника";
            this.rbtnWageTotal.UseVisualStyleBackColor = true;
            // 
            // grBoxTypeRep
            // 
            this.grBoxTypeRep.Controls.Add(this.rbtnTypeRepAll);
            this.grBoxTypeRep.Controls.Add(this.rbtnTypeRepNachOther);
            this.grBoxTypeRep.Controls.Add(this.rbtnTypeRepNachUder);
            this.grBoxTypeRep.Location = new System.Drawing.Point(355, 118);
            this.grBoxTypeRep.Name = "grBoxTypeRep";
            this.grBoxTypeRep.Size = new System.Drawing.Size(335, 110);
            this.grBoxTypeRep.TabIndex = 9;
            this.grBoxTypeRep.TabStop = false;
            this.grBoxTypeRep.Text = "Суммы в справке";
            // 
            // rbtnTypeRepNachUder
            // 
            this.rbtnTypeRepNachUder.AutoSize = true;
            this.rbtnTypeRepNachUder.Checked = true;
            this.rbtnTypeRepNachUder.Location = new System.Drawing.Point(9, 22);
            this.rbtnTypeRepNachUder.Name = "rbtnTypeRepNachUder";
            this.rbtnTypeRepNachUder.Size = new System.Drawing.Size(300, 22);
            this.rbtnTypeRepNachUder.TabIndex = 0;
            this.rbtnTypeRepNachUder.TabStop = true;
            this.rbtnTypeRepNachUder.Text = "начислено и удержано";
            this.rbtnTypeRepNachUder.UseVisualStyleBackColor = true;
            // 
            // rbtnTypeRepNachOther
            // 
            this.rbtnTypeRepNachOther.AutoSize = true;
            this.rbtnTypeRepNachOther.Location = new System.Drawing.Point(9, 50);
            this.rbtnTypeRepNachOther.Name = "rbtnTypeRepNachOther";
            this.rbtnTypeRepNachOther.Size = new System.Drawing.Size(320, 22);
            this.rbtnTypeRepNachOther.TabIndex = 1;
            this.rbtnTypeRepNachOther.Text = "начислено, алименты, компенсация, мат. помощь";
            this.rbtnTypeRepNachOther.UseVisualStyleBackColor = true;
            // 
            // rbtnTypeRepAll
            // 
            this.rbtnTypeRepAll.AutoSize = true;
            this.rbtnTypeRepAll.Location = new System.Drawing.Point(9, 78);
            this.rbtnTypeRepAll.Name = "rbtnTypeRepAll";
            this.rbtnTypeRepAll.Size = new System.Drawing.Size(300, 22);
            this.rbtnTypeRepAll.TabIndex = 2;
            this.rbtnTypeRepAll.Text = "все суммы";
            this.rbtnTypeRepAll.UseVisualStyleBackColor = true;
            // 
            // grBoxSumState
            // 
            this.grBoxSumState.Controls.Add(this.txtMatPom);
            this.grBoxSumState.Controls.Add(this.lblMatPom);
            this.grBoxSumState.Controls.Add(this.txtOther);
            this.grBoxSumState.Controls.Add(this.lblOther);
            this.grBoxSumState.Controls.Add(this.txtAlim);
            this.grBoxSumState.Controls.Add(this.lblAlim);
            this.grBoxSumState.Controls.Add(this.txtUdr);
            this.grBoxSumState.Controls.Add(this.lblUdr);
            this.grBoxSumState.Controls.Add(this.txtNuch);
            this.grBoxSumState.Controls.Add(this.lblNuch);
            this.grBoxSumState.Controls.Add(this.rbtnSumStateInput);
            this.grBoxSumState.Controls.Add(this.rbtnSumStateCalc);
            this.grBoxSumState.Controls.Add(this.rbtnSumStateNone);
            this.grBoxSumState.Location = new System.Drawing.Point(14, 236);
            this.grBoxSumState.Name = "grBoxSumState";
            this.grBoxSumState.Size = new System.Drawing.Size(676, 176);
            this.grBoxSumState.TabIndex = 10;
            this.grBoxSumState.TabStop = false;
            this.grBoxSumState.Text = "Текущий (незакрытый) месяц";
            // 
            // rbtnSumStateNone
            // 
            this.rbtnSumStateNone.AutoSize = true;
            this.rbtnSumStateNone.Checked = true;
            this.rbtnSumStateNone.Location = new System.Drawing.Point(9, 22);
            this.rbtnSumStateNone.Name = "rbtnSumStateNone";
            this.rbtnSumStateNone.Size = new System.Drawing.Size(200, 22);
            this.rbtnSumStateNone.TabIndex = 0;
            this.rbtnSumStateNone.TabStop = true;
            this.rbtnSumStateNone.Text = "не добавлять";
            this.rbtnSumStateNone.UseVisualStyleBackColor = true;
            // 
            // rbtnSumStateCalc
            // 
            this.rbtnSumStateCalc.AutoSize = true;
            this.rbtnSumStateCalc.Location = new System.Drawing.Point(215, 22);
            this.rbtnSumStateCalc.Name = "rbtnSumStateCalc";
            this.rbtnSumStateCalc.Size = new System.Drawing.Size(220, 22);
            this.rbtnSumStateCalc.TabIndex = 1;
            this.rbtnSumStateCalc.Text = "из текущего расчета";
            this.rbtnSumStateCalc.UseVisualStyleBackColor = true;
            // 
            // rbtnSumStateInput
            // 
            this.rbtnSumStateInput.AutoSize = true;
            this.rbtnSumStateInput.Location = new System.Drawing.Point(445, 22);
            this.rbtnSumStateInput.Name = "rbtnSumStateInput";
            this.rbtnSumStateInput.Size = new System.Drawing.Size(220, 22);
            this.rbtnSumStateInput.TabIndex = 2;
            this.rbtnSumStateInput.Text = "ввести суммы";
            this.rbtnSumStateInput.UseVisualStyleBackColor = true;
            this.rbtnSumStateInput.CheckedChanged += new System.EventHandler(this.rbtnSumStateInput_CheckedChanged);
            // 
            // lblNuch
            // 
            this.lblNuch.AutoSize = true;
            this.lblNuch.Location = new System.Drawing.Point(9, 58);
            this.lblNuch.Name = "lblNuch";
            this.lblNuch.Size = new System.Drawing.Size(100, 18);
            this.lblNuch.TabIndex = 3;
            this.lblNuch.Text = "Начислено";
            // 
            // txtNuch
            // 
            this.txtNuch.Location = new System.Drawing.Point(180, 55);
            this.txtNuch.Name = "txtNuch";
            this.txtNuch.Size = new System.Drawing.Size(120, 24);
            this.txtNuch.TabIndex = 4;
            this.txtNuch.Text = "0";
            // 
            // lblUdr
            // 
            this.lblUdr.AutoSize = true;
            this.lblUdr.Location = new System.Drawing.Point(9, 88);
            this.lblUdr.Name = "lblUdr";
            this.lblUdr.Size = new System.Drawing.Size(100, 18);
            this.lblUdr.TabIndex = 5;
            this.lblUdr.Text = "Удержано";
            // 
            // txtUdr
            // 
            this.txtUdr.Location = new System.Drawing.Point(180, 85);
            this.txtUdr.Name = "txtUdr";
            this.txtUdr.Size = new System.Drawing.Size(120, 24);
            this.txtUdr.TabIndex = 6;
            this.txtUdr.Text = "0";
            // 
            // lblAlim
            // 
            this.lblAlim.AutoSize = true;
            this.lblAlim.Location = new System.Drawing.Point(9, 118);
            this.lblAlim.Name = "lblAlim";
            this.lblAlim.Size = new System.Drawing.Size(100, 18);
            this.lblAlim.TabIndex = 7;
            this.lblAlim.Text = "Алименты";
            // 
            // txtAlim
            // 
            this.txtAlim.Location = new System.Drawing.Point(180, 115);
            this.txtAlim.Name = "txtAlim";
            this.txtAlim.Size = new System.Drawing.Size(120, 24);
            this.txtAlim.TabIndex = 8;
            this.txtAlim.Text = "0";
            // 
            // lblOther
            // 
            this.lblOther.AutoSize = true;
            this.lblOther.Location = new System.Drawing.Point(340, 58);
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(160, 18);
            this.lblOther.TabIndex = 9;
            this.lblOther.Text = "Компенсация налога";
            // 
            // txtOther
            // 
            this.txtOther.Location = new System.Drawing.Point(540, 55);
            this.txtOther.Name = "txtOther";
            this.txtOther.Size = new System.Drawing.Size(120, 24);
            this.txtOther.TabIndex = 10;
            this.txtOther.Text = "0";
            // 
            // lblMatPom
            // 
            this.lblMatPom.AutoSize = true;
            this.lblMatPom.Location = new System.Drawing.Point(340, 88);
            this.lblMatPom.Name = "lblMatPom";
            this.lblMatPom.Size = new System.Drawing.Size(160, 18);
            this.lblMatPom.TabIndex = 11;
            this.lblMatPom.Text = "Мат. помощь";
            // 
            // txtMatPom
            // 
            this.txtMatPom.Location = new System.Drawing.Point(540, 85);
            this.txtMatPom.Name = "txtMatPom";
            this.txtMatPom.Size = new System.Drawing.Size(120, 24);
            this.txtMatPom.TabIndex = 12;
            this.txtMatPom.Text = "0";
            // 
            // JournalNakInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 488);
            this.Name = "JournalNakInfoForm";
            this.Text = "Справка о заработной плате";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.grBoxRepKind.ResumeLayout(false);
            this.grBoxRepKind.PerformLayout();
            this.grBoxTypeRep.ResumeLayout(false);
            this.grBoxTypeRep.PerformLayout();
            this.grBoxSumState.ResumeLayout(false);
            this.grBoxSumState.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
