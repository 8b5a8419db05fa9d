/*
 * Runs a filter dialog for a wage report. The constructor loads the default month from
 * CURDATECALCZP and the code list from SNU, then builds a first WageTotalReport. On OK,
 * doReportWork clears the shared filterModel and fills it with the start and end of the chosen
 * month, the selected ID_SNU, and the percent-or-sum and zero-sum flags. It then rebuilds the
 * report with the current employee-type code and shows it. The filter must be cleared before
 * binding, because binding only appends entries. createWindow is the factory that builds the form
 * with an empty NullFilterModel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;
using Talnovio.SystemFunctions;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Reports.GetInfoForNuFromConstantch
{
    public class ReportNamespaceStub
    {
        public ReportNamespaceStub()
        {
        }
    }

    /// <summary>
    /// Dialog that collects month, NU code, percent-or-sum, employee type and the zero-sum option
    /// into the filter model, then fills and shows the report.
    /// </summary>
    public class GetInfoForNuFromConstantchForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// createWindow compares the incoming report name against this field. It is static and not
        /// readonly, so assigning it changes which name the factory accepts.
        /// </summary>
        public static string REPORTNAME = "REPORT_GET_INFO_NU_LIST_FROM_CONSTANTCH";
        /// <summary>
        /// Assigned in the constructor and again on every doReportWork, so the instance in use
        /// carries the employee-type code read at the start of the latest run.
        /// </summary>
        private WageTotalReport report = null;
        private DateTextBox.DateTextBox monthDTxtBox;
        private System.Windows.Forms.Label monthLbl;
        private System.Windows.Forms.Label codeNuLbl;
        private System.Windows.Forms.GroupBox kriteriyGBox;
        private System.Windows.Forms.RadioButton sumaRBtn;
        private System.Windows.Forms.RadioButton procentRBtn;
        /// <summary>
        /// Passed to each WageTotalReport together with reportDataSet under the data source name
        /// "REPDS". Its Reports list holds fileReportSlot1.
        /// </summary>
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private System.Windows.Forms.GroupBox typSotr;
        private System.Windows.Forms.RadioButton allSotrRBtn;
        private System.Windows.Forms.RadioButton vnSotrRBtn;
        private System.Windows.Forms.RadioButton atSotrRBtn;
        /// <summary>
        /// Filled from table SNU in the constructor. bindingComponentToFilterModel reads its ID_SNU
        /// column to build the ID_SNU filter entry.
        /// </summary>
        private ExtendedComboBox.ExtendedComboBox codeNuCBox;
        /// <summary>
        /// Checked by default in InitializeComponent, so a fresh dialog sends IS_NOT_NULL_SUMA = 1.
        /// </summary>
        private System.Windows.Forms.CheckBox isNotNullSumChBox;
        private PerpetuumSoft.Reporting.Export.Rtf.RtfExportFilter rtfExportFilter1;
        private PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter excelXmlExportFilter1;

        /// <summary>
        /// Owns the report manager, the report slot and both export filters, which are created with
        /// this container. Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the controls. Unlike the three-argument constructor, it sets up no form
        /// manager, report, default month or code list.
        /// </summary>
        public GetInfoForNuFromConstantchForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// создание экземпляра данной формы
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            // Returns null for any other report name, so this form is only built for REPORTNAME.
            if (param.reportName == GetInfoForNuFromConstantchForm.REPORTNAME)
            {
                // NullFilterModel adds nothing to DefaultFilterModel, so the form starts with an
                // empty filter of the default kind.
                FilterModel fm = null;             
                fm = new NullFilterModel();
                return new GetInfoForNuFromConstantchForm(fm
                                                         , param.managerCoordination
                                                         , param.autorisationSys);
            }
            else

                return null;
        }

        /// <summary>
        /// Steps run in a fixed order. Controls exist only after InitializeComponent, and
        /// getTypeSotr, getCurDateCalZP and the combo setup all touch controls or data that need
        /// it.
        /// </summary>
        public GetInfoForNuFromConstantchForm(FilterModel fdm
                                                        , IManagerCoordinationSystem mcs
                                                        , AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            components = null;

            // Creates a new components container and every control; all control fields are null
            // before this call.
            InitializeComponent();

            this.formManager = new FormManager(this);       //ДОЛЖНА БЫТЬ СИСТЕМА УПРАВЛЕНИЯ ФОРМАМИ
            isOkBtnClicked = true;

            // Filled before the month is set below. doReportWork clears and rebinds, so these
            // values are replaced before any report is shown.
            this.bindingComponentToFilterModel();

            // The report file name comes from the system table under key LSTNUCONST, with
            // listNuFromConstantch.rst given as the second argument.
            string fileName = base.getReportFileNameFromSysTable("LSTNUCONST"
                                                                 , "listNuFromConstantch.rst");

            // At this point getTypeSotr reads the designer defaults, where allSotrRBtn is checked,
            // so this report gets code 1.
            report = new WageTotalReport(base.currentConnectionSystem()
                                         , this.filterModel
                                         , fileName
                                         , this.reportManager
                                         , "REPDS"
                                         , this.reportDataSet 
                                         , this 
                                         ,this.getTypeSotr()
                                         ); 

            // Either the first DCURDATECALCZP value as text, or "0" when the table returned no
            // rows.
            this.monthDTxtBox.TextValue = this.getCurDateCalZP();
            this.codeNuCBox.TextValueCursorEnable = true;

            ComboBox cb = this.codeNuCBox.getComboBox();
            DataModel dm = null;
            DataTable snuTable=null;

            // Loads table SNU through base.openSelectFunctions and returns both its data model and
            // the DataTable through out parameters.
            DefaultIAddEditRelease.createDataSourceForTable(base.openSelectFunctions
                                                            , "SNU"
                                                            , out dm
                                                            , out snuTable);

            // Binds snuTable to the inner ComboBox with columns CODESNU and ID_SNU. cb is passed
            // by ref to the helper.
            DefaultIAddEditRelease.setDataSourceToCBox(ref cb, "CODESNU"
                                                               , "ID_SNU"
                                                               , dm
                                                               , snuTable);

            // No code is preselected, and percent is the starting criterion.
            this.codeNuCBox.Text = null;
            // procentRBtn is already checked in InitializeComponent, so these two lines set the
            // same state again.
            this.procentRBtn.Checked = true;
            this.sumaRBtn.Checked = false;
        }

        /// <summary>
        /// возвращает выбранный тип сотрудника
        /// </summary>
        /// <returns></returns>
        private int getTypeSotr()
        {
            // Codes passed to the report: 2 for atSotrRBtn, 3 for vnSotrRBtn, and 1 for
            // allSotrRBtn or when nothing is checked.
            int result = 1;

            // The branches are tested in order. Because all three buttons share the typSotr group
            // box, at most one is checked; for example, only vnSotrRBtn checked gives 3.
            if (this.atSotrRBtn.Checked)
            {
                result = 2;
            }
            else if (this.vnSotrRBtn.Checked)
            {
                result = 3;
            }
            else if (this.allSotrRBtn.Checked)
            {
                result = 1;
            }
            else
            { 
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// возвращает первый день текущего месяца для расчета ЗП
        /// </summary>
        /// <returns></returns>
        private string getCurDateCalZP()
        {
            // "0" marks that no row was found. Only the first row of CURDATECALCZP is used. With
            // no rows, a message is shown and "0" is returned, and that ends up as the month text.
            string result="0";
            // The empty data model is used only to obtain its SQL texts and, from them, an empty
            // filter model.
            DataModel dmTmp = this.getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel filterModelTmp = dmTmp.getSqlTxts().createEmptyFilterModel();

            // Loads CURDATECALCZP with that empty filter model passed by ref, and replaces dmTmp
            // with the loaded model.
            dmTmp = this.getDataModelWithFilterModelForTable("CURDATECALCZP"
                                                                    , ref filterModelTmp);
            DataSet dsTmp = dmTmp.getDataSource();
            // Select() with no arguments returns all rows. The loop breaks after the first row, so
            // any later rows are ignored.
            foreach (DataRow dr in dsTmp.Tables["CURDATECALCZP"].Select())
            {
                result = dr["DCURDATECALCZP"].ToString();

                break;
            }

            if (result == "0")
            {
                // This runs from the constructor, so the message box appears before the dialog
                // itself is shown.
                MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            }

            return result;
        }

        /// <summary>
        /// Wired to okBtn.Click in InitializeComponent.
        /// </summary>
        private void okBtn_Click(object sender, System.EventArgs e)
        {
            this.doReportWork();
        }

        /// <summary>
        /// работа при формировании
        /// </summary>
        public override void doReportWork()
        {
            // bindingComponentToFilterModel adds entries without removing old ones. Clearing first
            // keeps values from the constructor or a previous run from piling up. Clearing at the
            // end leaves the shared filter empty again.
            this.clearFilter();

            base.doReportWork();

            this.bindingComponentToFilterModel();

            // The file name is read again from the system table on each run rather than reused
            // from the constructor.
            string fileName = String.Empty;
            fileName = base.getReportFileNameFromSysTable("LSTNUCONST"
                                                                , "listNuFromConstantch.rst");

            // The report is rebuilt on every run because getTypeSotr() is read only when the
            // report is constructed. This way the employee type currently chosen is the one used.
            report = new WageTotalReport(base.currentConnectionSystem()
                                        , this.filterModel
                                        , fileName
                                        , this.reportManager
                                        , "REPDS"
                                        , this.reportDataSet
                                        , this
                                        , this.getTypeSotr()
                                        );

            // Passes the same filterModel object the report was just constructed with, now holding
            // the five entries bound above.
            report.setFilter(this.filterModel);
            report.createAndShowReport();

            this.clearFilter();
        }

        /// <summary>
        /// очистка фильтра (окончание работы с фильтром)
        /// </summary>
        public void clearFilter()
        {
            // Empties the filter model shared with the base form and with the report that holds
            // it.
            this.filterModel.Clear();
        }

        /// <summary>
        /// привязка компонент к фильтру
        /// </summary>
        public override void bindingComponentToFilterModel()
        {
            // The base binding runs first. This method then appends five entries in order:
            // BEGDATE, ENDDATE, ID_SNU, IS_PROCENT_OR_SUMA and IS_NOT_NULL_SUMA.
            base.bindingComponentToFilterModel();

            ColumValueFilterInfo columnInfo = new ColumValueFilterInfo("BEGDATE", "VARCHAR", 10);            
            DateTime bDate;
            // If the text does not parse, bDate stays DateTime.MinValue and that date is what gets
            // sent. The value is sent as text in the current culture's short date format.
            DateTime.TryParse(this.monthDTxtBox.TextValue, out bDate);
            // The column is declared as VARCHAR of size 10, and the length of the short date text
            // depends on the current culture's format.
            columnInfo.Value = bDate.ToShortDateString();       
            this.filterModel.Add(columnInfo);

            columnInfo = new ColumValueFilterInfo("ENDDATE", "VARCHAR", 10);
            DateTime eDate;
            // Last day of the chosen month: day 1 of a 31-day month gives day 31, and day 1 of
            // February in a non-leap year gives day 28. This holds only while BEGDATE is the first
            // of the month.
            eDate = bDate.AddMonths(1).AddDays(-1);
            columnInfo.Value = eDate.ToShortDateString();
            this.filterModel.Add(columnInfo);
            
            // The value is an integer id, but it is declared as VARCHAR of size 100 and sent as
            // its decimal text.
            columnInfo = new ColumValueFilterInfo("ID_SNU", "VARCHAR", 100);
            ComboBox cBox = this.codeNuCBox.getComboBox();

            int idSnu = 0;
            // With no selection or a non-numeric value, idSnu stays 0 and "0" is passed as ID_SNU.
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBox
                                                                               , "ID_SNU")
                         , out idSnu);
            columnInfo.Value = idSnu.ToString();
            this.filterModel.Add(columnInfo);

            // 0 means percent and 1 means sum. If neither button is checked, 0 is sent.
            int valueCriteriy=0;
            if (this.procentRBtn.Checked)
            {
                valueCriteriy = 0;
            }
            // This test comes last, so if both buttons were checked, sum (1) would win.
            if (this.sumaRBtn.Checked)
            {
                valueCriteriy = 1;
            }
            // Declared INTEGER with size 0, yet the value is stored as text, here "0" or "1".
            columnInfo = new ColumValueFilterInfo("IS_PROCENT_OR_SUMA", "INTEGER", 0);
            columnInfo.Value = valueCriteriy.ToString();
            this.filterModel.Add(columnInfo);

            // 1 asks the report to leave out zero sums, and 0 keeps them.
            int isNotNullValue=0;
            if (this.isNotNullSumChBox.Checked)
            {
                isNotNullValue = 1;
            }
            else
            {
                isNotNullValue = 0;
            }
            columnInfo = new ColumValueFilterInfo("IS_NOT_NULL_SUMA", "INTEGER", 0);
            columnInfo.Value = isNotNullValue.ToString();
            this.filterModel.Add(columnInfo);
        }

		/// <summary>
		/// Disposing components releases the report manager, the report slot and both export
		/// filters. base.Dispose then runs in both the disposing and finalizing paths.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout code. It creates the components container and the controls, attaches
		/// okBtn.Click to okBtn_Click, and sets the defaults: procentRBtn checked, allSotrRBtn
		/// checked, isNotNullSumChBox checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
			PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters2 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
			this.codeNuLbl = new System.Windows.Forms.Label();
			this.monthLbl = new System.Windows.Forms.Label();
			this.monthDTxtBox = new DateTextBox.DateTextBox();
			this.kriteriyGBox = new System.Windows.Forms.GroupBox();
			this.sumaRBtn = new System.Windows.Forms.RadioButton();
			this.procentRBtn = new System.Windows.Forms.RadioButton();
			this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
			this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.reportDataSet = new System.Data.DataSet();
			this.codeNuCBox = new ExtendedComboBox.ExtendedComboBox();
			this.typSotr = new System.Windows.Forms.GroupBox();
			this.allSotrRBtn = new System.Windows.Forms.RadioButton();
			this.vnSotrRBtn = new System.Windows.Forms.RadioButton();
			this.atSotrRBtn = new System.Windows.Forms.RadioButton();
			this.isNotNullSumChBox = new System.Windows.Forms.CheckBox();
			this.rtfExportFilter1 = new PerpetuumSoft.Reporting.Export.Rtf.RtfExportFilter(this.components);
			this.excelXmlExportFilter1 = new PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter(this.components);
			this.buttonsPanel.SuspendLayout();
			this.workPanel.SuspendLayout();
			this.kriteriyGBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
			this.typSotr.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 130);
			this.buttonsPanel.Size = new System.Drawing.Size(465, 68);
			// 
			// workPanel
			// 
			this.workPanel.Controls.Add(this.isNotNullSumChBox);
			this.workPanel.Controls.Add(this.typSotr);
			this.workPanel.Controls.Add(this.codeNuCBox);
			this.workPanel.Controls.Add(this.kriteriyGBox);
			this.workPanel.Controls.Add(this.monthDTxtBox);
			this.workPanel.Controls.Add(this.monthLbl);
			this.workPanel.Controls.Add(this.codeNuLbl);
			this.workPanel.Size = new System.Drawing.Size(465, 130);
			// 
			// clearBtn
			// 
			this.clearBtn.Location = new System.Drawing.Point(18, 22);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(323, 22);
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(199, 22);
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// codeNuLbl
			// 
			this.codeNuLbl.AutoSize = true;
			this.codeNuLbl.Location = new System.Drawing.Point(16, 9);
			this.codeNuLbl.Name = "codeNuLbl";
			this.codeNuLbl.Size = new System.Drawing.Size(61, 18);
			this.codeNuLbl.TabIndex = 0;
			this.codeNuLbl.Text = "Код НУ";
			// 
			// monthLbl
			// 
			this.monthLbl.AutoSize = true;
			this.monthLbl.Location = new System.Drawing.Point(218, 9);
			this.monthLbl.Name = "monthLbl";
			this.monthLbl.Size = new System.Drawing.Size(51, 18);
			this.monthLbl.TabIndex = 2;
			this.monthLbl.Text = "месяц";
			// 
			// monthDTxtBox
			// 
			this.monthDTxtBox.AutoSize = true;
			this.monthDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.monthDTxtBox.Location = new System.Drawing.Point(280, 4);
			this.monthDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.monthDTxtBox.Name = "monthDTxtBox";
			this.monthDTxtBox.Size = new System.Drawing.Size(103, 32);
			this.monthDTxtBox.TabIndex = 3;
			this.monthDTxtBox.TextValue = "";
			// 
			// kriteriyGBox
			// 
			this.kriteriyGBox.Controls.Add(this.sumaRBtn);
			this.kriteriyGBox.Controls.Add(this.procentRBtn);
			this.kriteriyGBox.Location = new System.Drawing.Point(12, 38);
			this.kriteriyGBox.Name = "kriteriyGBox";
			this.kriteriyGBox.Size = new System.Drawing.Size(236, 58);
			this.kriteriyGBox.TabIndex = 4;
			this.kriteriyGBox.TabStop = false;
			this.kriteriyGBox.Text = "Выбрать:";
			// 
			// sumaRBtn
			// 
			this.sumaRBtn.AutoSize = true;
			this.sumaRBtn.Location = new System.Drawing.Point(112, 23);
			this.sumaRBtn.Name = "sumaRBtn";
			this.sumaRBtn.Size = new System.Drawing.Size(73, 22);
			this.sumaRBtn.TabIndex = 8;
			this.sumaRBtn.Text = "Сумму";
			this.sumaRBtn.UseVisualStyleBackColor = true;
			// 
			// procentRBtn
			// 
			this.procentRBtn.AutoSize = true;
			this.procentRBtn.Checked = true;
			this.procentRBtn.Location = new System.Drawing.Point(9, 23);
			this.procentRBtn.Name = "procentRBtn";
			this.procentRBtn.Size = new System.Drawing.Size(85, 22);
			this.procentRBtn.TabIndex = 7;
			this.procentRBtn.TabStop = true;
			this.procentRBtn.Text = "Процент";
			this.procentRBtn.UseVisualStyleBackColor = true;
			// 
			// reportManager
			// 
			this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
			this.reportManager.OwnerForm = this;
			this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
			// 
			// fileReportSlot1
			// 
			this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\ MO5Preview.rst";
			this.fileReportSlot1.ReportName = "";
			this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
			// 
			// reportDataSet
			// 
			this.reportDataSet.DataSetName = "NewDataSet";
			// 
			// codeNuCBox
			// 
			this.codeNuCBox.DataSource = null;
			this.codeNuCBox.DisplayMember = "";
			this.codeNuCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.codeNuCBox.Location = new System.Drawing.Point(75, 8);
			this.codeNuCBox.Margin = new System.Windows.Forms.Padding(4);
			this.codeNuCBox.Name = "codeNuCBox";
			this.codeNuCBox.SelectedItem = null;
			this.codeNuCBox.SelectedValue = null;
			this.codeNuCBox.ShowAddBtn = false;
			this.codeNuCBox.Size = new System.Drawing.Size(136, 26);
			this.codeNuCBox.TabIndex = 63;
			this.codeNuCBox.ValueMember = "";
			// 
			// typSotr
			// 
			this.typSotr.Controls.Add(this.allSotrRBtn);
			this.typSotr.Controls.Add(this.vnSotrRBtn);
			this.typSotr.Controls.Add(this.atSotrRBtn);
			this.typSotr.Location = new System.Drawing.Point(254, 38);
			this.typSotr.Name = "typSotr";
			this.typSotr.Size = new System.Drawing.Size(182, 72);
			this.typSotr.TabIndex = 64;
			this.typSotr.TabStop = false;
			this.typSotr.Text = "Тип сотрудника";
			// 
			// allSotrRBtn
			// 
			this.allSotrRBtn.AutoSize = true;
			this.allSotrRBtn.Checked = true;
			this.allSotrRBtn.Location = new System.Drawing.Point(6, 23);
			this.allSotrRBtn.Name = "allSotrRBtn";
			this.allSotrRBtn.Size = new System.Drawing.Size(52, 22);
			this.allSotrRBtn.TabIndex = 2;
			this.allSotrRBtn.TabStop = true;
			this.allSotrRBtn.Text = "Все";
			this.allSotrRBtn.UseVisualStyleBackColor = true;
			// 
			// vnSotrRBtn
			// 
			this.vnSotrRBtn.AutoSize = true;
			this.vnSotrRBtn.Location = new System.Drawing.Point(96, 43);
			this.vnSotrRBtn.Name = "vnSotrRBtn";
			this.vnSotrRBtn.Size = new System.Drawing.Size(52, 22);
			this.vnSotrRBtn.TabIndex = 1;
			this.vnSotrRBtn.TabStop = true;
			this.vnSotrRBtn.Text = "В.н.";
			this.vnSotrRBtn.UseVisualStyleBackColor = true;
			// 
			// atSotrRBtn
			// 
			this.atSotrRBtn.AutoSize = true;
			this.atSotrRBtn.Location = new System.Drawing.Point(96, 21);
			this.atSotrRBtn.Name = "atSotrRBtn";
			this.atSotrRBtn.Size = new System.Drawing.Size(78, 22);
			this.atSotrRBtn.TabIndex = 0;
			this.atSotrRBtn.TabStop = true;
			this.atSotrRBtn.Text = "Ат.сост";
			this.atSotrRBtn.UseVisualStyleBackColor = true;
			// 
			// isNotNullSumChBox
			// 
			this.isNotNullSumChBox.AutoSize = true;
			this.isNotNullSumChBox.Checked = true;
			this.isNotNullSumChBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.isNotNullSumChBox.Location = new System.Drawing.Point(19, 102);
			this.isNotNullSumChBox.Name = "isNotNullSumChBox";
			this.isNotNullSumChBox.Size = new System.Drawing.Size(229, 22);
			this.isNotNullSumChBox.TabIndex = 65;
			this.isNotNullSumChBox.Text = "не включать нулевые суммы";
			this.isNotNullSumChBox.UseVisualStyleBackColor = true;
			// 
			// rtfExportFilter1
			// 
			this.rtfExportFilter1.ExtraParameters = extraParameters1;
			// 
			// excelXmlExportFilter1
			// 
			this.excelXmlExportFilter1.ExtraParameters = extraParameters2;
			// 
			// GetInfoForNuFromConstantchForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(465, 198);
			this.Name = "GetInfoForNuFromConstantchForm";
			this.Text = "Сформировать ведомость по НУ из постоянной части";
			this.buttonsPanel.ResumeLayout(false);
			this.workPanel.ResumeLayout(false);
			this.workPanel.PerformLayout();
			this.kriteriyGBox.ResumeLayout(false);
			this.kriteriyGBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
			this.typSotr.ResumeLayout(false);
			this.typSotr.PerformLayout();
			this.ResumeLayout(false);

		}
	}

    #region данный класс для заглушки при создании окна на форме
    /// <summary>
    /// Adds no members to DefaultFilterModel. createWindow uses it to give the form an empty
    /// starting filter.
    /// </summary>
    public class NullFilterModel : DefaultFilterModel
    {
        public NullFilterModel():base()
        {
        }
    }

    #endregion
}
