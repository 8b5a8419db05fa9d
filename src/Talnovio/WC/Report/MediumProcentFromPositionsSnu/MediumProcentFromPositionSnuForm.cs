/*
 * Builds a filter window for a report on the average percent by position and accrual kind, and
 * runs that report from it. createWindow pairs the window with a new filter model. The full
 * constructor creates the controls, then a MediumProcentFromPositionSnuReport bound to
 * reportManager and reportDataSet, then fills the kind list and sets the default month. Each OK
 * click frees data model memory, copies the controls into the shared filterModel, passes it to the
 * report, shows the report and empties filterModel again, so every run starts from an empty
 * filter.
 */
namespace Talnovio.WC.Report.MediumProcentFromPositionsSnu
{
    /// <summary>
    /// Filter window for the report: a month, a kind of accrual from the SNU table, and whether to
    /// split the results by department.
    /// </summary>
    public class MediumProcentFromPositionSnuForm : Talnovio.OneTableViewBaseForms.ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Returns a window only when the requested report name equals REPORTNAME, otherwise null,
        /// so callers must check the result.
        /// </summary>
        public static Talnovio.OneTableViewBaseForms.ForOneTableViewFilterBaseForm createWindow(Talnovio.DataModels.CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                Talnovio.DataModels.FilterModel filterModel = null;
                // Each window gets its own ReportMediumProcentFromPositionSnuFilterModel, so two
                // open windows never share filter entries.
                filterModel = new ReportMediumProcentFromPositionSnuFilterModel();
                return new MediumProcentFromPositionSnuForm(
                    filterModel,
                    param.managerCoordination,
                    param.autorisationSys);
            }
            return null;
        }

        /// <summary>
        /// Built once in the full constructor with the template MediumProcentFromPositionSnu.rst
        /// and the data set name REPDS, then reused for every run. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private MediumProcentFromPositionSnuReport report = null;

        #region Данные формы
        private ExtendedComboBox.ExtendedComboBox codenuCBox;
        private System.Windows.Forms.Label codenuLbl;
        private System.Windows.Forms.Label monthLbl;
        private DateTextBox.DateTextBox monthDTxtBox;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter excelExportFilter1;
        private System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        #endregion Данные формы

        /// <summary>
        /// Compared against CreateReportWindowParam.reportName in createWindow.
        /// </summary>
        public static string REPORTNAME = "MEDIUM_PROC_POSITION_SNU";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the controls. No filter model, report or kind list is set up here.
        /// </summary>
        public MediumProcentFromPositionSnuForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// InitializeComponent must run before the report is built, because the report receives
        /// reportManager and reportDataSet, which are created there.
        /// </summary>
        public MediumProcentFromPositionSnuForm(
            Talnovio.DataModels.FilterModel fdm,
            Talnovio.DataModels.IManagerCoordinationSystem mcs,
            Talnovio.ManagerAutorisation.AutorisationSystem aSys)
            : base(fdm,
                   mcs,
                   aSys)
        {
            // InitializeComponent replaces this with a new container, which owns reportManager,
            // excelExportFilter1 and fileReportSlot1.
            components = null;
            InitializeComponent();
            formManager = new Talnovio.OneTableViewBaseForms.FormManager(this);
            isOkBtnClicked = true;
            report = new MediumProcentFromPositionSnuReport(currentConnectionSystem(),
                filterModel, "MediumProcentFromPositionSnu.rst", this.reportManager, "REPDS",
               this.reportDataSet, this);

            codenuCBox.TextValueCursorEnable = true;
            System.Windows.Forms.ComboBox ncb = codenuCBox.getComboBox();
            Talnovio.DataModels.DataModel snuModel;
            System.Data.DataTable snuDataTable;

            // Fills the combo box from the SNU table, showing CODESNU and keeping ID_SNU as the
            // selected value.
            Talnovio.OneTableViewBaseForms.DefaultIAddEditRelease.
                createDataSourceForTable(openSelectFunctions, "SNU", out snuModel, out snuDataTable);
            Talnovio.OneTableViewBaseForms.DefaultIAddEditRelease.
                setDataSourceToCBox(ref ncb, "CODESNU", "ID_SNU", snuModel, snuDataTable);

            // The designer already checks the box, so the department split starts switched on.
            isFromDepartmantsDataChBox.Checked = true;
            // Starts with no kind selected; the report query then uses code 0.
            codenuCBox.Text = null;
            // Defaults the month to the current payroll calculation date.
            monthDTxtBox.TextValue = getCurDateCalZP();
        }

        /// <summary>
        /// Returns DCURDATECALCZP from the first CURDATECALCZP row. The loop runs at most once.
        /// With no rows it shows a message and returns "0", which then goes into the month box.
        /// </summary>
        private string getCurDateCalZP()
        {
            string output = "0";
            Talnovio.DataModels.DataModel dm = getEmptyDataModelForTable("CURDATECALCZP");
            Talnovio.DataModels.FilterModel filter = dm.getSqlTxts().createEmptyFilterModel();
            dm = getDataModelWithFilterModelForTable("CURDATECALCZP", ref filter);
            System.Data.DataSet parentDataSet = dm.getDataSource();
            System.Data.DataRow curRow = null;
            // Select with no arguments returns every row of the table, and only the first row is
            // used.
            System.Data.DataRow[] curDataRow = parentDataSet.Tables["CURDATECALCZP"].Select();
            int ii = 0;
            while (ii < curDataRow.Length)
            {
                curRow = curDataRow[ii];
                output = curRow["DCURDATECALCZP"].ToString();
                break;
            }
            // The message shows only when no row exists. A row whose DCURDATECALCZP is null yields
            // an empty string instead, so no message appears and the month box is left empty,
            // which later drops controlDate from the filter.
            if (output == "0")
            {
                System.Windows.Forms.MessageBox.Show("Отсутсутствует информация по текущей дате расчета ЗП");
            }
            return output;
        }

        /// <summary>
        /// bindingComponentToFilterModel adds entries to filterModel on every run, so clearFilter
        /// must follow the report; otherwise the next run adds a second set.
        /// </summary>
        public override void doReportWork()
        {
            // The base work runs first, before any filter entries are added.
            base.doReportWork();
            bindingComponentToFilterModel();
            report.setFilter(this.filterModel);
            report.createAndShowReport();
            clearFilter();
        }

        /// <summary>
        /// Copies the controls into filterModel. controlDate is added only when not empty, and the
        /// report then falls back to today. isFromDep is "1" when the checkbox is checked, else
        /// "0".
        /// </summary>
        public override void bindingComponentToFilterModel()
        {
            System.Windows.Forms.ComboBox codesnuCB = codenuCBox.getComboBox();
            string controlDate = monthDTxtBox.TextValue;
            // ID_SNU comes from the data row behind the selected item, while CODESNU below is the
            // shown text, so both the code and its key reach the report.
            string idSNU = Talnovio.SystemFunctions.ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref codesnuCB, "ID_SNU");
            string codenu = codenuCBox.Text;
            // The branch below always overwrites this start value.
            int isFromDepParam = 1;
            if (isFromDepartmantsDataChBox.Checked)
                isFromDepParam = 1;
            else
                isFromDepParam = 0;
            if (!string.IsNullOrEmpty(controlDate))
            {
                // Ten characters hold a date in a form such as dd.MM.yyyy.
                Talnovio.DataModels.ColumValueFilterInfo controlDateFilter = new Talnovio.DataModels.ColumValueFilterInfo("controlDate", "VARCHAR", 10);
                controlDateFilter.Value = controlDate;
                filterModel.Add(controlDateFilter);
            }

            Talnovio.DataModels.ColumValueFilterInfo codesnuFilter = new Talnovio.DataModels.ColumValueFilterInfo("CODESNU", "VARCHAR", 30);
            codesnuFilter.Value = codenu;
            filterModel.Add(codesnuFilter);

            Talnovio.DataModels.ColumValueFilterInfo idsnuFilter = new Talnovio.DataModels.ColumValueFilterInfo("ID_SNU", "VARCHAR", 30);
            idsnuFilter.Value = idSNU;
            filterModel.Add(idsnuFilter);

            // Passed with length 0, with the flag as text: "1" or "0".
            Talnovio.DataModels.ColumValueFilterInfo isFromDepFilter = new Talnovio.DataModels.ColumValueFilterInfo("isFromDep", "INTEGER", 0);
            isFromDepFilter.Value = isFromDepParam.ToString();
            filterModel.Add(isFromDepFilter);
        }

        public void clearFilter()
        {
            // Removes every entry, including those added by bindingComponentToFilterModel, so the
            // filter model is empty again for the next click.
            this.filterModel.Clear();
        }

        /// <summary>
        /// Frees data model memory before a new report is built.
        /// </summary>
        private void okBtn_Click(object sender, System.EventArgs e)
        {
            Talnovio.DataModels.DataModel.tryFreeMemory();
            doReportWork();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes reportManager, excelExportFilter1 and
            // fileReportSlot1, which were created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.CheckBox isFromDepartmantsDataChBox;

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// reportManager, excelExportFilter1 and fileReportSlot1 are created with components, so
        /// they are disposed with the form. reportManager lists fileReportSlot1 as its only report
        /// slot.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            this.codenuCBox = new ExtendedComboBox.ExtendedComboBox();
            this.codenuLbl = new System.Windows.Forms.Label();
            this.monthLbl = new System.Windows.Forms.Label();
            this.monthDTxtBox = new DateTextBox.DateTextBox();
            this.isFromDepartmantsDataChBox = new System.Windows.Forms.CheckBox();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.excelExportFilter1 = new PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter(this.components);
            this.reportDataSet = new System.Data.DataSet();
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 73);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.isFromDepartmantsDataChBox);
            this.workPanel.Controls.Add(this.codenuCBox);
            this.workPanel.Controls.Add(this.codenuLbl);
            this.workPanel.Controls.Add(this.monthLbl);
            this.workPanel.Controls.Add(this.monthDTxtBox);
            this.workPanel.Size = new System.Drawing.Size(832, 73);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // codenuCBox
            // 
            this.codenuCBox.DataSource = null;
            this.codenuCBox.DisplayMember = "";
            this.codenuCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codenuCBox.Location = new System.Drawing.Point(84, 31);
            this.codenuCBox.Margin = new System.Windows.Forms.Padding(4);
            this.codenuCBox.Name = "codenuCBox";
            this.codenuCBox.SelectedItem = null;
            this.codenuCBox.SelectedValue = null;
            this.codenuCBox.ShowAddBtn = false;
            this.codenuCBox.Size = new System.Drawing.Size(134, 26);
            this.codenuCBox.TabIndex = 34;
            this.codenuCBox.ValueMember = "";
            // 
            // codenuLbl
            // 
            this.codenuLbl.AutoSize = true;
            this.codenuLbl.Location = new System.Drawing.Point(16, 34);
            this.codenuLbl.Name = "codenuLbl";
            this.codenuLbl.Size = new System.Drawing.Size(60, 18);
            this.codenuLbl.TabIndex = 33;
            this.codenuLbl.Text = "Вид НУ";
            // 
            // monthLbl
            // 
            this.monthLbl.AutoSize = true;
            this.monthLbl.Location = new System.Drawing.Point(16, 9);
            this.monthLbl.Name = "monthLbl";
            this.monthLbl.Size = new System.Drawing.Size(53, 18);
            this.monthLbl.TabIndex = 31;
            this.monthLbl.Text = "Месяц";
            // 
            // monthDTxtBox
            // 
            this.monthDTxtBox.AutoSize = true;
            this.monthDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.monthDTxtBox.Location = new System.Drawing.Point(80, 2);
            this.monthDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.monthDTxtBox.Name = "monthDTxtBox";
            this.monthDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.monthDTxtBox.TabIndex = 32;
            this.monthDTxtBox.TextValue = "";
            // 
            // isFromDepartmantsDataChBox
            // 
            this.isFromDepartmantsDataChBox.AutoSize = true;
            this.isFromDepartmantsDataChBox.Checked = true;
            this.isFromDepartmantsDataChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isFromDepartmantsDataChBox.Location = new System.Drawing.Point(251, 33);
            this.isFromDepartmantsDataChBox.Name = "isFromDepartmantsDataChBox";
            this.isFromDepartmantsDataChBox.Size = new System.Drawing.Size(209, 22);
            this.isFromDepartmantsDataChBox.TabIndex = 35;
            this.isFromDepartmantsDataChBox.Text = "В разрезе подразделений";
            this.isFromDepartmantsDataChBox.UseVisualStyleBackColor = true;
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{REPORT_REGISTRATION_KEY}";
            // 
            // excelExportFilter1
            // 
            this.excelExportFilter1.Accuracy = 10F;
            this.excelExportFilter1.ExportMode = PerpetuumSoft.Reporting.Export.Excel.ExportMode.SaveAsXls;
            this.excelExportFilter1.ExtraParameters = extraParameters1;
            this.excelExportFilter1.KeepAppearance = false;
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "NewDataSet";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\CalcZP.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // MediumProcentFromPositionSnuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 141);
            this.Name = "MediumProcentFromPositionSnuForm";
            this.Text = "Расчет среднего процента по должности и НУ на основании постоянной части";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    } //Окно фильтра.

} //namespace

//Talnovio.WC.Report.MediumProcentFromPositionsSnu
