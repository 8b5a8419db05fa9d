/*
 * Collects the options of a WinForms filter window and turns them into a report drawn from a
 * report file. createWindow builds the form, with a fresh SotrudniksKategoryFilterModel, only for
 * one report name. The constructor binds the model once and fills the ESV combo box. On OK,
 * doReportWork empties the model, runs the base step and rebuilds every entry from the current
 * controls. It then picks a report file from the radio buttons and check boxes, recreates the
 * report object, shows it and empties the model again. Ids chosen with the picker text boxes stay
 * in private fields between clicks and are read only when the model is bound.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Data;
using TextBoxWithButton;
using Talnovio.SystemFunctions;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Reports.KategorySotrSums
{
    /// <summary>
    /// Filter window that turns the chosen period, category and options into named YES/NO and id
    /// entries in the filter model, then picks a report file and shows the report.
    /// </summary>
    public class KategorySotrSumsForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Set by the category picker in txtBoxSotr_Click and read only by
        /// createKategorySotrudnikValue; it stays null until a row has been picked.
        /// </summary>
        private string id_KategorySotrudnik;
        private string id_sotrudnik;
        private string tabnumlist;
        private string id_departmants;
        private string codedeplist;
        /// <summary>
        /// Set by the source of funding picker and read by createSFinValue; unchecking the head
        /// count box does not clear it, so checking the box again brings back the earlier choice.
        /// </summary>
        private string id_sourcefinance;

        /// <summary>
        /// Replaced on every run of doReportWork, so the instance built in the constructor is only
        /// used until the first OK.
        /// </summary>
        private ReportSotrudnikKategorySnuSums report;

        /// <summary>
        /// Passed to every report instance and registered on reportManager under the name "REPDS",
        /// so both see the same data set.
        /// </summary>
        public System.Data.DataSet reportDataSet;

        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot frs;
        private System.Windows.Forms.GroupBox grBoxDataSource;
        private System.Windows.Forms.RadioButton rbtnKategorySotr;
        private TextBoxWithButton.TextBoxWithButton txtBoxKategorySotr;
        private System.Windows.Forms.Panel panelForSelectJournal;
        private DateTextBox.DateTextBox dtxtBoxDateJournalNak;
        private System.Windows.Forms.RadioButton rbtnCalcedForPeriod;
        private System.Windows.Forms.RadioButton rbtnCurrentCalc;
        private System.Windows.Forms.RadioButton rbtnAllKategory;
        private System.Windows.Forms.CheckBox chCountSotrInSnu;
        private TextBoxWithButton.TextBoxWithButton txtBoxSourceFinance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbtnNotUseTypeEsv;
        private System.Windows.Forms.ComboBox cBoxTypeEsv;
        private System.Windows.Forms.RadioButton rbtnUseTypeesv;
        private System.Windows.Forms.CheckBox chBoxCountDaysHoursSnu;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Compared with the requested report name in createWindow.
        /// </summary>
        public static string REPORTNAME = "REPORT_KATSNUSUMS";

        /// <summary>
        /// Returns a form only for REPORT_KATSNUSUMS and null for any other report name.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            // The string comparison with == is exact and case-sensitive, so a name that differs
            // only in letter case gets null.
            if (param.reportName == KategorySotrSumsForm.REPORTNAME)
            {
                FilterModel cm = null;

                cm = new SotrudniksKategoryFilterModel();
              

                // Each window gets its own model instance, so entries never leak between two open
                // windows.
                return new KategorySotrSumsForm(cm, param.managerCoordination, param.autorisationSys);
            }
            else return null;
        }

        public KategorySotrSumsForm(FilterModel fdm, 
            IManagerCoordinationSystem mcs, 
            AutorisationSystem aSys) : base(fdm, mcs, aSys)
        {
            InitializeComponent();

            // Created after InitializeComponent so that the controls it is given already exist.
            this.formManager = new FormManager(this);

            this.isOkBtnClicked = true;

            // Binding here reads the current pay date, so CURDATECALCZP must already have a
            // selected row when the form is built.
            this.bindingComponentToFilterModel();
            // Looked up under the WLSTOTAL key, the same starting file that doReportWork uses
            // before the options choose another.
            string reportFileName = getReportFileNameFromSysTable("WLSTOTAL", "WageListSotrudnikForm.rst");

            // Built with the model exactly as the constructor's binding just filled it.
            this.report = new ReportSotrudnikKategorySnuSums(this.currentConnectionSystem(),
                                    this.filterModel,
                                    reportFileName,
                                    this.reportManager,
                                    "REPDS",
                                    this.reportDataSet, this);

            // A local copy is needed because setDataSourceToCBox takes the combo box by ref, and a
            // field cannot be passed that way directly here.
            ComboBox cBox = this.cBoxTypeEsv;
            Talnovio.DataModels.DataModel dataM;
            System.Data.DataTable dataTable;

            // Fills the ESV type combo box from TYPEESV, showing NAMETYPEESV and using ID_TYPEESV
            // as the value read by createTypeEsvValues.
            DefaultIAddEditRelease.createDataSourceForTable(this.openSelectFunctions, 
                                                            "TYPEESV", 
                                                            out dataM, 
                                                            out dataTable);

            DefaultIAddEditRelease.setDataSourceToCBox(ref cBox,
                                                       "NAMETYPEESV",
                                                       "ID_TYPEESV",
                                                       dataM,
                                                       dataTable);
        }

        /// <summary>
        /// Builds only the controls; no report is created and the ESV combo box is not filled.
        /// </summary>
        public KategorySotrSumsForm()
        {
            InitializeComponent();
        }

        public override void doReportWork()
        {
            // Starts from an empty filter model so entries bound on an earlier run (or by the
            // constructor) are not carried into this one; every entry is then rebuilt from the
            // current controls.
            clearFilter();

            // Runs after the model is cleared and before this form binds, so this form's entries
            // are added to whatever the base step leaves.
            base.doReportWork();

            this.bindingComponentToFilterModel();

            string reportFileName = getReportFileNameFromSysTable("WLSTOTAL", "WageListSotrudnikForm.rst");

            // Choosing one category overrides every other option. With all categories the file
            // depends on the two check boxes: none gives the base file, head count alone gives EX,
            // and days-hours gives EX2 whether or not head count is checked.
            if (rbtnKategorySotr.Checked)
            {
                reportFileName = getReportFileNameFromSysTable("WLKATTOTAL", "WageListKategorySotrudnikForm.rst");
            }
            else
            {
                // Example: all categories chosen, head count unchecked and days-hours checked goes
                // through the else branch and ends at EX2. All categories with only head count
                // checked ends at EX.
                if (rbtnAllKategory.Checked)
                {
                    reportFileName = getReportFileNameFromSysTable("WLKATTOTAL", "WageListForCategorySotrudnikForm.rst");

                    if (chCountSotrInSnu.Checked)
                    {
                        reportFileName = getReportFileNameFromSysTable("WLKATTOTAL", "WageListForCategorySotrudnikFormEX.rst");

                        if (chBoxCountDaysHoursSnu.Checked)
                            reportFileName = getReportFileNameFromSysTable("WLKATTOTAL", "WageListForCategorySotrudnikFormEX2.rst");
                    }
                    else
                    {
                        if (chBoxCountDaysHoursSnu.Checked)
                            reportFileName = getReportFileNameFromSysTable("WLKATTOTAL", "WageListForCategorySotrudnikFormEX2.rst");
                    }
                }
            }

            // The report is recreated on each run because the file name can differ between runs.
            // "REPDS" must match the data source name registered on reportManager in
            // InitializeComponent.
            this.report = new ReportSotrudnikKategorySnuSums(this.currentConnectionSystem(),
                                    this.filterModel,
                                    reportFileName,
                                    this.reportManager,
                                    "REPDS",
                                    this.reportDataSet, this);
           
            // Gives the report the same model object that its constructor already received, now
            // filled for this run.
            this.report.setFilter(this.filterModel);

            this.report.createAndShowReport();

            // Cleared again after the report is shown, so the model holds this run's values only
            // while the report is built.
            clearFilter();
        }

        public void clearFilter()
        {
            // Used both before and after each run, so between runs the model holds no entries.
            this.filterModel.Clear();
        }

        public override void bindingComponentToFilterModel()
        {
            // The base entries are added first, and this form's entries follow in a fixed order.
            base.bindingComponentToFilterModel();

             String isPredPeriodCalcValue;
             String calcDateValue;

            // Yields the pair of entries for the period: the flag for the previous month and the
            // date text.
            cretePeriodForCalcInfo(out isPredPeriodCalcValue, out calcDateValue);

            // Flags are passed as the strings "YES" or "NO", and ids as strings, with "-1" when
            // nothing is chosen.
            ColumValueFilterInfo isPredPeriodCalcInfo = new ColumValueFilterInfo("ISPREDPERIODCALC",
                                                                                 "VARCHAR", 10);

            isPredPeriodCalcInfo.Value = isPredPeriodCalcValue;

            this.filterModel.Add(isPredPeriodCalcInfo);

            ColumValueFilterInfo calcDateInfo = new ColumValueFilterInfo("CALCDATE", "VARCHAR", 10);
            calcDateInfo.Value = calcDateValue;

            this.filterModel.Add(calcDateInfo);

            String isOneSotrudnikValue;
            String id_SotrValue;

            createSotrudnikValue(out isOneSotrudnikValue, out id_SotrValue);

            // ISONESOTRUDNIK is "YES" only in single-category mode with a non-empty id_sotrudnik.
            ColumValueFilterInfo isOneSotrudnikInfo = new ColumValueFilterInfo("ISONESOTRUDNIK", "VARCHAR", 10);
            isOneSotrudnikInfo.Value = isOneSotrudnikValue;

            this.filterModel.Add(isOneSotrudnikInfo);

            ColumValueFilterInfo id_SotrudnikInfo = new ColumValueFilterInfo("ID_SOTRUDNIK", "VARCHAR", 100);
            id_SotrudnikInfo.Value = id_sotrudnik;

            this.filterModel.Add(id_SotrudnikInfo);

            String isOneKategorySotrudnikValue;
            String id_KategorySotrValue;

            createKategorySotrudnikValue(out isOneKategorySotrudnikValue, out id_KategorySotrValue);

            // Example: a category with id "7" was picked but all categories is checked, so the
            // entries become "NO" and "-1".
            ColumValueFilterInfo isOneKategorySotrudnikInfo = new ColumValueFilterInfo("ISONEKATSOTRUDNIK", "VARCHAR", 10);
            isOneKategorySotrudnikInfo.Value = isOneKategorySotrudnikValue;

            this.filterModel.Add(isOneKategorySotrudnikInfo);

            ColumValueFilterInfo id_KategorySotrudnikInfo = new ColumValueFilterInfo("ID_KATEGORY", "VARCHAR", 100);
            id_KategorySotrudnikInfo.Value = id_KategorySotrValue;

            this.filterModel.Add(id_KategorySotrudnikInfo);



            String isOneSFinValue = String.Empty;
            String id_SFinValue = String.Empty;
            createSFinValue(out isOneSFinValue, out id_SFinValue);

            // This entry is always added, unlike the two source of funding entries below.
            ColumValueFilterInfo isOneCountSotrInSnuInfo = new ColumValueFilterInfo("ISCOUNTSOTRINSNU", "VARCHAR", 10);
            if (this.chCountSotrInSnu.Checked)
            {
                isOneCountSotrInSnuInfo.Value = "YES";
            }
            else
            {
                isOneCountSotrInSnuInfo.Value = "NO";
            }

            this.filterModel.Add(isOneCountSotrInSnuInfo);

            // The source of funding entries are added only when head counts are requested, so
            // without that option the report gets neither ID_SOURCEFINANCE nor ISONESFIN.
            if (this.chCountSotrInSnu.Checked)
            {
                ColumValueFilterInfo isOneSFinInfo = new ColumValueFilterInfo("ID_SOURCEFINANCE", "VARCHAR", 100);
                isOneSFinInfo.Value = id_SFinValue;
                this.filterModel.Add(isOneSFinInfo);

                isOneSFinInfo = new ColumValueFilterInfo("ISONESFIN", "VARCHAR", 10);
                isOneSFinInfo.Value = isOneSFinValue;
                this.filterModel.Add(isOneSFinInfo);
            }

            // The ESV entries are always added. Example: a type is selected but "not use" is
            // checked, so ISUSETYPEESV is "NO" while ID_TYPEESV still carries the selected id.
            String isUseESVtype = String.Empty;
            String id_typeesv = String.Empty;
            createTypeEsvValues(out isUseESVtype, out id_typeesv);

            ColumValueFilterInfo isUseESVtypeInfo = new ColumValueFilterInfo("ISUSETYPEESV", "VARCHAR", 10);
            isUseESVtypeInfo.Value = isUseESVtype;
            this.filterModel.Add(isUseESVtypeInfo);

            ColumValueFilterInfo id_ESVtypeInfo = new ColumValueFilterInfo("ID_TYPEESV", "VARCHAR", 100);
            id_ESVtypeInfo.Value = id_typeesv;
            this.filterModel.Add(id_ESVtypeInfo);

        }

        /// <summary>
        /// ISUSETYPEESV is "YES" only when a type is selected and the "use" radio button is
        /// checked. The selected id is passed even when the flag is "NO".
        /// </summary>
        private void createTypeEsvValues(out string isUseESVtype, out string id_typeesv)
        {
            id_typeesv = string.Empty;
            isUseESVtype = "NO";

            // Reads ID_TYPEESV from the combo box data source filled in the main constructor. A
            // form built with the empty constructor has no such data source.
            id_typeesv = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref this.cBoxTypeEsv, "ID_TYPEESV");

            if (!string.IsNullOrEmpty(id_typeesv))
            {
                if (rbtnUseTypeesv.Checked)
                {
                    isUseESVtype = "YES";
                }
            }
        }

        /// <summary>
        /// "-1" with "NO" means no single source. A source picked earlier is ignored once the head
        /// count box is unchecked.
        /// </summary>
        private void createSFinValue(out String isOneSFinValue, out String id_sfinValue)
        {
            // These defaults stay in place when head counts are off or no source of funding was
            // ever picked.
            id_sfinValue = "-1";
            isOneSFinValue = "NO";

            if (chCountSotrInSnu.Checked)
            {
                if (!String.IsNullOrEmpty(id_sourcefinance))
                {
                    id_sfinValue = id_sourcefinance;
                    isOneSFinValue = "YES";
                }
            }
        }

        /// <summary>
        /// Yields "YES" and the picked id only in single-category mode with an id chosen, otherwise
        /// "NO" and "-1".
        /// </summary>
        private void createSotrudnikValue(out String isOneSotrValue, out String id_sotrValue)
        {
            isOneSotrValue = "NO";
            id_sotrValue = "-1";

            // Only the single-category radio button enables the id; with all categories any stored
            // id is ignored.
            if (rbtnKategorySotr.Checked)
            {
                if (!String.IsNullOrEmpty(id_sotrudnik))
                {
                    isOneSotrValue = "YES";
                    id_sotrValue = id_sotrudnik;
                }
            }
        }

        private void createKategorySotrudnikValue(out String isOneKategorySotrValue, out String id_KategorySotrValue)
        {
            isOneKategorySotrValue = "NO";
            id_KategorySotrValue = "-1";

            // Same rule as createSotrudnikValue, but driven by the id stored from the category
            // picker.
            if (rbtnKategorySotr.Checked)
            {
                if (!String.IsNullOrEmpty(id_KategorySotrudnik))
                {
                    isOneKategorySotrValue = "YES";
                    id_KategorySotrValue = id_KategorySotrudnik;
                }
            }
        }

        /// <summary>
        /// The current pay month comes from the selected row of CURDATECALCZP and is read even when
        /// the previous month is chosen, so that table needs a selected row in both cases. For the
        /// previous month, the date box text is passed as typed.
        /// </summary>
        private void cretePeriodForCalcInfo(out String isPredPeriodCalcValue, out string calcDateValue)
        {
            isPredPeriodCalcValue = "NO";

            // Comes through the base form, which must hold a data model for CURDATECALCZP; the
            // date is read from its selected row.
            DataModel dmCurDate = base.getDataModelForTable("CURDATECALCZP");

            // Converted with ToString, so the text form is whatever that column value gives, while
            // the previous month path passes typed text instead.
            calcDateValue = dmCurDate.getSelectedRow()["DCURDATECALCZP"].ToString();

            if (rbtnCalcedForPeriod.Checked)
            {
                isPredPeriodCalcValue = "YES";
                calcDateValue = dtxtBoxDateJournalNak.TextValue;
            }
        }

        #region обработчики событий

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Wired to okBtn.Click in InitializeComponent, so each OK press rebuilds the model and
            // a new report.
            doReportWork();
        }

        /// <summary>
        /// If the picker returns no row, the stored category id keeps its previous value while the
        /// text shows whatever the picker returned.
        /// </summary>
        private void txtBoxSotr_Click(object sender, EventArgs e)
        {
            System.Data.DataRow selectedRow;

            // The text box takes the returned display value of NAMEKATEGORY even when selectedRow
            // comes back null.
            this.txtBoxKategorySotr.Text = base.getSelectedValueAndRowWithoutBinding("KATEGORY", "NAMEKATEGORY",
                                                                                     out selectedRow);
            
            if(selectedRow != null)
                this.id_KategorySotrudnik = selectedRow["ID_KATEGORY"].ToString();

        }

        #endregion

        /// <summary>
        /// The source of funding can be picked only while head counts per accrual type are
        /// requested.
        /// </summary>
        private void chCountSotrInSnu_Click(object sender, EventArgs e)
        {
            // On a CheckBox, Checked already holds the new state when Click is raised, so the
            // picker's Enabled always matches the box.
            this.txtBoxSourceFinance.Enabled = this.chCountSotrInSnu.Checked;
        }

        /// <summary>
        /// Same rule as the category picker: with no row returned, the earlier source id is kept.
        /// </summary>
        private void txtBoxSourceFinance_Click(object sender, EventArgs e)
        {
            System.Data.DataRow selectedRow;

            // Shows NAMESOURCE and stores ID_SOURCEFINANCE from the same row.
            this.txtBoxSourceFinance.Text = base.getSelectedValueAndRowWithoutBinding("SOURCEFINANCE", "NAMESOURCE",
                                                                                     out selectedRow);

            if (selectedRow != null)
                this.id_sourcefinance = selectedRow["ID_SOURCEFINANCE"].ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // reportManager and frs were created with the components container, so disposing the
            // container also disposes them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The single-category radio button and its picker start disabled. All
        /// categories, the current month and "do not use ESV" start checked, so the first run uses
        /// the all-categories files unless the check boxes are changed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.grBoxDataSource = new System.Windows.Forms.GroupBox();
            this.rbtnAllKategory = new System.Windows.Forms.RadioButton();
            this.txtBoxKategorySotr = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnKategorySotr = new System.Windows.Forms.RadioButton();
            this.panelForSelectJournal = new System.Windows.Forms.Panel();
            this.dtxtBoxDateJournalNak = new DateTextBox.DateTextBox();
            this.rbtnCalcedForPeriod = new System.Windows.Forms.RadioButton();
            this.rbtnCurrentCalc = new System.Windows.Forms.RadioButton();
            this.chCountSotrInSnu = new System.Windows.Forms.CheckBox();
            this.txtBoxSourceFinance = new TextBoxWithButton.TextBoxWithButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rbtnNotUseTypeEsv = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cBoxTypeEsv = new System.Windows.Forms.ComboBox();
            this.rbtnUseTypeesv = new System.Windows.Forms.RadioButton();
            this.chBoxCountDaysHoursSnu = new System.Windows.Forms.CheckBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.grBoxDataSource.SuspendLayout();
            this.panelForSelectJournal.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 336);
            this.buttonsPanel.Size = new System.Drawing.Size(701, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.chBoxCountDaysHoursSnu);
            this.workPanel.Controls.Add(this.groupBox3);
            this.workPanel.Controls.Add(this.label1);
            this.workPanel.Controls.Add(this.txtBoxSourceFinance);
            this.workPanel.Controls.Add(this.chCountSotrInSnu);
            this.workPanel.Controls.Add(this.panelForSelectJournal);
            this.workPanel.Controls.Add(this.grBoxDataSource);
            this.workPanel.Size = new System.Drawing.Size(701, 336);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(302, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(182, 21);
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
            this.frs.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\WageListSotrudnikForm.rst";
            this.frs.ReportName = "";
            this.frs.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // grBoxDataSource
            // 
            this.grBoxDataSource.Controls.Add(this.rbtnAllKategory);
            this.grBoxDataSource.Controls.Add(this.txtBoxKategorySotr);
            this.grBoxDataSource.Controls.Add(this.rbtnKategorySotr);
            this.grBoxDataSource.Location = new System.Drawing.Point(8, 46);
            this.grBoxDataSource.Name = "grBoxDataSource";
            this.grBoxDataSource.Size = new System.Drawing.Size(681, 99);
            this.grBoxDataSource.TabIndex = 2;
            this.grBoxDataSource.TabStop = false;
            this.grBoxDataSource.Text = "Формировать данными";
            // 
            // rbtnAllKategory
            // 
            this.rbtnAllKategory.AutoSize = true;
            this.rbtnAllKategory.Checked = true;
            this.rbtnAllKategory.Location = new System.Drawing.Point(7, 23);
            this.rbtnAllKategory.Name = "rbtnAllKategory";
            this.rbtnAllKategory.Size = new System.Drawing.Size(195, 22);
            this.rbtnAllKategory.TabIndex = 11;
            this.rbtnAllKategory.TabStop = true;
            this.rbtnAllKategory.Text = "включить все категории";
            this.rbtnAllKategory.UseVisualStyleBackColor = true;
            // 
            // txtBoxKategorySotr
            // 
            this.txtBoxKategorySotr.Enabled = false;
            this.txtBoxKategorySotr.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.txtBoxKategorySotr.Location = new System.Drawing.Point(223, 47);
            this.txtBoxKategorySotr.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxKategorySotr.Name = "txtBoxKategorySotr";
            this.txtBoxKategorySotr.ReadOnly = false;
            this.txtBoxKategorySotr.Size = new System.Drawing.Size(189, 26);
            this.txtBoxKategorySotr.TabIndex = 7;
            this.txtBoxKategorySotr.TextValue = "";
            this.txtBoxKategorySotr.Click += new System.EventHandler(this.txtBoxSotr_Click);
            // 
            // rbtnKategorySotr
            // 
            this.rbtnKategorySotr.AutoSize = true;
            this.rbtnKategorySotr.Enabled = false;
            this.rbtnKategorySotr.Location = new System.Drawing.Point(6, 51);
            this.rbtnKategorySotr.Name = "rbtnKategorySotr";
            this.rbtnKategorySotr.Size = new System.Drawing.Size(210, 22);
            this.rbtnKategorySotr.TabIndex = 3;
            this.rbtnKategorySotr.Text = "для категории сотрудника";
            this.rbtnKategorySotr.UseVisualStyleBackColor = true;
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
            this.panelForSelectJournal.Size = new System.Drawing.Size(701, 40);
            this.panelForSelectJournal.TabIndex = 12;
            // 
            // dtxtBoxDateJournalNak
            // 
            this.dtxtBoxDateJournalNak.AutoSize = true;
            this.dtxtBoxDateJournalNak.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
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
            this.rbtnCalcedForPeriod.Location = new System.Drawing.Point(285, 3);
            this.rbtnCalcedForPeriod.Name = "rbtnCalcedForPeriod";
            this.rbtnCalcedForPeriod.Size = new System.Drawing.Size(292, 22);
            this.rbtnCalcedForPeriod.TabIndex = 11;
            this.rbtnCalcedForPeriod.Text = "Для расчета ЗП предыдущего месяца";
            this.rbtnCalcedForPeriod.UseVisualStyleBackColor = true;
            // 
            // rbtnCurrentCalc
            // 
            this.rbtnCurrentCalc.AutoSize = true;
            this.rbtnCurrentCalc.Checked = true;
            this.rbtnCurrentCalc.Location = new System.Drawing.Point(17, 3);
            this.rbtnCurrentCalc.Name = "rbtnCurrentCalc";
            this.rbtnCurrentCalc.Size = new System.Drawing.Size(262, 22);
            this.rbtnCurrentCalc.TabIndex = 10;
            this.rbtnCurrentCalc.TabStop = true;
            this.rbtnCurrentCalc.Text = "Для расчета ЗП текущего месяца";
            this.rbtnCurrentCalc.UseVisualStyleBackColor = true;
            // 
            // chCountSotrInSnu
            // 
            this.chCountSotrInSnu.AutoSize = true;
            this.chCountSotrInSnu.Location = new System.Drawing.Point(18, 151);
            this.chCountSotrInSnu.Name = "chCountSotrInSnu";
            this.chCountSotrInSnu.Size = new System.Drawing.Size(380, 22);
            this.chCountSotrInSnu.TabIndex = 13;
            this.chCountSotrInSnu.Text = "количество человек по каждому виду начисления";
            this.chCountSotrInSnu.UseVisualStyleBackColor = true;
            this.chCountSotrInSnu.Click += new System.EventHandler(this.chCountSotrInSnu_Click);
            // 
            // txtBoxSourceFinance
            // 
            this.txtBoxSourceFinance.Enabled = false;
            this.txtBoxSourceFinance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.txtBoxSourceFinance.Location = new System.Drawing.Point(219, 181);
            this.txtBoxSourceFinance.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxSourceFinance.Name = "txtBoxSourceFinance";
            this.txtBoxSourceFinance.ReadOnly = false;
            this.txtBoxSourceFinance.Size = new System.Drawing.Size(249, 26);
            this.txtBoxSourceFinance.TabIndex = 17;
            this.txtBoxSourceFinance.TextValue = "";
            this.txtBoxSourceFinance.Click += new System.EventHandler(this.txtBoxSourceFinance_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 18);
            this.label1.TabIndex = 18;
            this.label1.Text = "источник финансирования :";
            // 
            // rbtnNotUseTypeEsv
            // 
            this.rbtnNotUseTypeEsv.AutoSize = true;
            this.rbtnNotUseTypeEsv.Checked = true;
            this.rbtnNotUseTypeEsv.Location = new System.Drawing.Point(25, 60);
            this.rbtnNotUseTypeEsv.Name = "rbtnNotUseTypeEsv";
            this.rbtnNotUseTypeEsv.Size = new System.Drawing.Size(152, 22);
            this.rbtnNotUseTypeEsv.TabIndex = 20;
            this.rbtnNotUseTypeEsv.TabStop = true;
            this.rbtnNotUseTypeEsv.Text = "Не выделять ЕСВ";
            this.rbtnNotUseTypeEsv.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtnNotUseTypeEsv);
            this.groupBox3.Controls.Add(this.cBoxTypeEsv);
            this.groupBox3.Controls.Add(this.rbtnUseTypeesv);
            this.groupBox3.Location = new System.Drawing.Point(14, 241);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(664, 88);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "условия отбора по ЕСВ :";
            // 
            // cBoxTypeEsv
            // 
            this.cBoxTypeEsv.FormattingEnabled = true;
            this.cBoxTypeEsv.Location = new System.Drawing.Point(164, 22);
            this.cBoxTypeEsv.Name = "cBoxTypeEsv";
            this.cBoxTypeEsv.Size = new System.Drawing.Size(224, 26);
            this.cBoxTypeEsv.TabIndex = 19;
            // 
            // rbtnUseTypeesv
            // 
            this.rbtnUseTypeesv.AutoSize = true;
            this.rbtnUseTypeesv.Location = new System.Drawing.Point(25, 23);
            this.rbtnUseTypeesv.Name = "rbtnUseTypeesv";
            this.rbtnUseTypeesv.Size = new System.Drawing.Size(133, 22);
            this.rbtnUseTypeesv.TabIndex = 18;
            this.rbtnUseTypeesv.Text = "выделить ЕСВ:";
            this.rbtnUseTypeesv.UseVisualStyleBackColor = true;
            // 
            // chBoxCountDaysHoursSnu
            // 
            this.chBoxCountDaysHoursSnu.AutoSize = true;
            this.chBoxCountDaysHoursSnu.Location = new System.Drawing.Point(18, 214);
            this.chBoxCountDaysHoursSnu.Name = "chBoxCountDaysHoursSnu";
            this.chBoxCountDaysHoursSnu.Size = new System.Drawing.Size(401, 22);
            this.chBoxCountDaysHoursSnu.TabIndex = 20;
            this.chBoxCountDaysHoursSnu.Text = "количество дней-часов по каждому виду начисления";
            this.chBoxCountDaysHoursSnu.UseVisualStyleBackColor = true;
            // 
            // KategorySotrSumsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 404);
            this.Name = "KategorySotrSumsForm";
            this.Text = "Общие итоги по категориям сотрудников";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.grBoxDataSource.ResumeLayout(false);
            this.grBoxDataSource.PerformLayout();
            this.panelForSelectJournal.ResumeLayout(false);
            this.panelForSelectJournal.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Adds nothing to DefaultFilterModel; it gives this report its own filter model type.
    /// </summary>
    public class SotrudniksKategoryFilterModel : DefaultFilterModel
    {
        /// <summary>
        /// Calls only DefaultFilterModel's parameterless constructor; createWindow makes one new
        /// instance per form.
        /// </summary>
        public SotrudniksKategoryFilterModel()
            : base()
        {
        }
    }
}
