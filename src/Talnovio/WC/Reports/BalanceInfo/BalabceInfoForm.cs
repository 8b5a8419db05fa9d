/*
 * Builds a summary balance report from a parameter window on the shared filter-form base. The
 * window collects a period and a mode for the closing balance. bindingComponentToFilterModel turns
 * these choices into named filter entries, and doReportWork hands them to a new ReportBalanceInfo
 * that builds and shows the report. The period defaults to the calendar month of the current
 * calculation date, read from the CURDATECALCZP data model. The filter model is shared with the
 * base form, so it is cleared before and after each run to keep entries from piling up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SimpleReport;

using Talnovio.ManagerAutorisation;
using System.Data;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Export.Excel;
using PerpetuumSoft.Reporting.Export.ExcelXml;
using PerpetuumSoft.Reporting.Export.Rtf;





namespace Talnovio.WC.Reports.BalanceInfo
{
    /// <summary>
    /// Parameter window for the balance report. It is created through createWindow when the
    /// requested report name equals REPORTNAME.
    /// </summary>
    public class BalabceInfoForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Report template file name, looked up under the BALANCE key with balance.rst as the
        /// fallback default.
        /// </summary>
        string repname;
        ReportBalanceInfo report;
        ReportManager reportManager;
        ExcelExportFilter excelExportFilter1;
        ExcelXmlExportFilter excelXmlExportFilter1;
        RtfExportFilter rtfExportFilter1;
        FileReportSlot fileReportSlot1;
        private GroupBox groupBox1;
        private Label label1;
        private DateTextBox.DateTextBox dtxtEnd;
        private DateTextBox.DateTextBox dtxtBeg;
        private RadioButton rbtnCalcedForPeriod;
        private RadioButton radioButton1;
        private GroupBox groupBox2;
        private RadioButton rbtnUseOnceCh;
        private RadioButton rbtnUseCashDoc;
        private DataSet reportDataSet;

        /// <summary>
        /// Report key that createWindow compares against the requested name.
        /// </summary>
        public static string REPORTNAME = "REPORT_BALNCE";

        /// <summary>
        /// Фабричный метод для создания окны
        /// </summary>
        /// <param name="param">Класс с параметрами для создания</param>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            // Returns null for any other report name, so the caller can go on to other window
            // factories.
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = null;

                fdm = new BalanceInfoReportFilterModel();

                return new BalabceInfoForm(fdm, param.managerCoordination, param.autorisationSys);
            }

            return null;
        }

        public BalabceInfoForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            // Must run first, because reportManager, reportDataSet and the date boxes used below
            // are created here.
            InitializeComponent();

            formManager = new FormManager(this);
            isOkBtnClicked = true;


            bindingComponentToFilterModel();

            string isPredPeriodCalcValue;
            string calcDateValue;
            string begPeriod;
            string endPeriod;

            // Fills the date boxes with the first and last day of the current calculation month.
            // These are the values a user sees when picking a custom period.
            createPeriodFromCurCalcInfo(out isPredPeriodCalcValue, out calcDateValue, out begPeriod, out endPeriod);

            this.dtxtBeg.TextValue = begPeriod;
            this.dtxtEnd.TextValue = endPeriod;

            repname = getReportFileNameFromSysTable("BALANCE", "balance.rst");

            // These two entries are added after the bound ones, so at construction the model holds
            // ISCREATEOPERATION and ISCALCSLD twice. doReportWork clears the model before it uses
            // it.
            ColumValueFilterInfo c = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            c.Value = "YES";
            filterModel.Add(c);

            c = new ColumValueFilterInfo("ISCALCSLD", "VARCHAR", 10);
            c.Value = "YES";
            filterModel.Add(c);


            report = new ReportBalanceInfo(currentConnectionSystem(), filterModel,
                                       repname,
                                       reportManager, "REPDS", reportDataSet, this);
        }

        /// <summary>
        /// Возвращает начальнцю и конечнцю даты периода, выбранного пользователем
        /// </summary>
        private void cretePeriodForCalcInfo(out string isPredPeriodCalcValue, out string calcDateValue, out string begPeriod, out string endPeriod)
        {
            // Starts from the current calculation month and overrides only when the custom-period
            // option is checked. In that case ISPREDPERIODCALC becomes YES and both dates come
            // from the text boxes as typed.
            createPeriodFromCurCalcInfo(out isPredPeriodCalcValue, out calcDateValue, out begPeriod, out endPeriod);

            if (this.rbtnCalcedForPeriod.Checked == true)
            {
                isPredPeriodCalcValue = "YES";
                begPeriod = this.dtxtBeg.TextValue;
                endPeriod = this.dtxtEnd.TextValue;
            }
        }

        /// <summary>
        /// Возвращает начальнцю и конечнцю даты периода, в пределах текущего периода
        /// </summary>
        private void createPeriodFromCurCalcInfo(out string isPredPeriodCalcValue, out string calcDateValue, out string begPeriod, out string endPeriod)
        {
            isPredPeriodCalcValue = "NO";
            DataModel curDateCalcZp = this.getDataModelForTable("CURDATECALCZP");
            // The cast requires the selected row to hold a non-null DateTime in DCURDATECALCZP.
            calcDateValue = ((DateTime)curDateCalcZp.getSelectedRow()["DCURDATECALCZP"]).ToShortDateString();
            DateTime calcDate; DateTime.TryParse(calcDateValue, out calcDate);
            DateTime calcDatePl1Mon = calcDate.AddMonths(1);
            string substrAdd = string.Empty;
            // Pads single-digit months, so month 3 is written as "03".
            if (calcDatePl1Mon.Month < 10)
                substrAdd = "0";

            // Example: for a calculation date in month 3 of year Y, this gives "01.04.Y". It is
            // parsed back, and stepping back one day yields the last day of month 3. The strings
            // put the day first, so they parse as intended only under a day-first current culture.
            // A failed parse leaves DateTime.MinValue.
            string calcDatePl1MonStr = "01." + substrAdd + calcDatePl1Mon.Month.ToString() + "." + calcDatePl1Mon.Year.ToString();
            DateTime.TryParse(calcDatePl1MonStr, out calcDatePl1Mon);
            calcDatePl1Mon = calcDatePl1Mon.AddDays(-1);

            substrAdd = string.Empty;
            if (calcDate.Month < 10)
                substrAdd = "0";

            begPeriod = "01." + substrAdd + calcDate.Month.ToString() + "." + calcDate.Year.ToString();
            endPeriod = calcDatePl1Mon.ToShortDateString();
        }


        public override void doReportWork()
        {
            // Clearing first drops the entries added by the constructor or by a previous run
            // before rebinding.
            this.clearFilter();
            bindingComponentToFilterModel();

            repname = getReportFileNameFromSysTable("BALANCE", "balance.rst");

            // Recreated on every run so that it picks up the current template name and the freshly
            // bound filter.
            report = new ReportBalanceInfo(currentConnectionSystem(), filterModel,
                                               repname,
                                               reportManager, "REPDS", reportDataSet, this);


            report.setFilter(filterModel);

            report.createAndShowReport();
            this.clearFilter();
        }

        public void clearFilter()
        {
            filterModel.Clear();
        }

        /// <summary>
        /// Adds the period entries and the closing-balance mode on top of the base bindings. The
        /// caller must clear the model first, or entries are duplicated.
        /// </summary>
        public override void bindingComponentToFilterModel()
        {
            base.bindingComponentToFilterModel();


            //--- PREDPERIODCALC
            string isPredPeriodCalcValue;
            string calcDateValue;
            string begPeriod;
            string endPeriod;

            cretePeriodForCalcInfo(out isPredPeriodCalcValue, out calcDateValue, out begPeriod, out endPeriod);

            // Always NO here. Only the constructor adds YES.
            ColumValueFilterInfo c = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            c.Value = "NO";
            filterModel.Add(c);


            c = new ColumValueFilterInfo("ISPREDPERIODCALC", "VARCHAR", 10);
            c.Value = isPredPeriodCalcValue;
            filterModel.Add(c);

            c = new ColumValueFilterInfo("CALCDATE", "VARCHAR", 10);
            c.Value = calcDateValue;
            filterModel.Add(c);

            c = new ColumValueFilterInfo("BEGPERIOD", "VARCHAR", 10);
            c.Value = begPeriod;
            filterModel.Add(c);

            c = new ColumValueFilterInfo("ENDPERIOD", "VARCHAR", 10);
            c.Value = endPeriod;
            filterModel.Add(c);

            // ISCALCSLD is YES when the closing balance is to be computed while the report is
            // built, and NO when already entered values are used.
            if (this.rbtnUseCashDoc.Checked == true)
            {
                c = new ColumValueFilterInfo("ISCALCSLD", "VARCHAR", 10);
                c.Value = "YES";
                filterModel.Add(c);
            }
            else
            {
                c = new ColumValueFilterInfo("ISCALCSLD", "VARCHAR", 10);
                c.Value = "NO";
                filterModel.Add(c);
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            doReportWork();
        }

        #region  codeGenerated

        /// <summary>
        /// Designer-only constructor. It has no filter model or report, so doReportWork cannot be
        /// used from an instance made this way.
        /// </summary>
        public BalabceInfoForm()
        {
            InitializeComponent();
        }






        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components = null;




        /// <summary>
        /// Components created with this.components are released by Dispose through that container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters2 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters3 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.excelExportFilter1 = new PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter(this.components);
            this.excelXmlExportFilter1 = new PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter(this.components);
            this.rtfExportFilter1 = new PerpetuumSoft.Reporting.Export.Rtf.RtfExportFilter(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.dtxtEnd = new DateTextBox.DateTextBox();
            this.dtxtBeg = new DateTextBox.DateTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnCalcedForPeriod = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtnUseOnceCh = new System.Windows.Forms.RadioButton();
            this.rbtnUseCashDoc = new System.Windows.Forms.RadioButton();
            this.reportDataSet = new System.Data.DataSet();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 300);
            this.buttonsPanel.Size = new System.Drawing.Size(493, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.groupBox2);
            this.workPanel.Controls.Add(this.groupBox1);
            this.workPanel.Size = new System.Drawing.Size(493, 300);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(366, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(248, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{REPORTING_REGISTRATION_KEY}";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\FormP50.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // excelExportFilter1
            // 
            this.excelExportFilter1.Accuracy = 10F;
            this.excelExportFilter1.ExportMode = PerpetuumSoft.Reporting.Export.Excel.ExportMode.SinglePageOnSingleWorksheetWithLessMemoryConsumption;
            this.excelExportFilter1.ExtraParameters = extraParameters1;
            this.excelExportFilter1.KeepAppearance = false;
            // 
            // excelXmlExportFilter1
            // 
            this.excelXmlExportFilter1.ExtraParameters = extraParameters2;
            // 
            // rtfExportFilter1
            // 
            this.rtfExportFilter1.Accuracy = 10F;
            this.rtfExportFilter1.ExtraParameters = extraParameters3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(234, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "по ";
            // 
            // dtxtEnd
            // 
            this.dtxtEnd.AutoSize = true;
            this.dtxtEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtEnd.Location = new System.Drawing.Point(270, 51);
            this.dtxtEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtEnd.Name = "dtxtEnd";
            this.dtxtEnd.Size = new System.Drawing.Size(103, 32);
            this.dtxtEnd.TabIndex = 3;
            this.dtxtEnd.TextValue = "";
            // 
            // dtxtBeg
            // 
            this.dtxtBeg.AutoSize = true;
            this.dtxtBeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtBeg.Location = new System.Drawing.Point(124, 51);
            this.dtxtBeg.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtBeg.Name = "dtxtBeg";
            this.dtxtBeg.Size = new System.Drawing.Size(103, 32);
            this.dtxtBeg.TabIndex = 2;
            this.dtxtBeg.TextValue = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtxtEnd);
            this.groupBox1.Controls.Add(this.dtxtBeg);
            this.groupBox1.Controls.Add(this.rbtnCalcedForPeriod);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(467, 107);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "за период :";
            // 
            // rbtnCalcedForPeriod
            // 
            this.rbtnCalcedForPeriod.AutoSize = true;
            this.rbtnCalcedForPeriod.Location = new System.Drawing.Point(9, 51);
            this.rbtnCalcedForPeriod.Name = "rbtnCalcedForPeriod";
            this.rbtnCalcedForPeriod.Size = new System.Drawing.Size(108, 22);
            this.rbtnCalcedForPeriod.TabIndex = 1;
            this.rbtnCalcedForPeriod.Text = "в период : с";
            this.rbtnCalcedForPeriod.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(9, 23);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(184, 22);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "только текущий месяц";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtnUseOnceCh);
            this.groupBox2.Controls.Add(this.rbtnUseCashDoc);
            this.groupBox2.Location = new System.Drawing.Point(12, 125);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(467, 101);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Конечное сальдо  :";
            // 
            // rbtnUseOnceCh
            // 
            this.rbtnUseOnceCh.AutoSize = true;
            this.rbtnUseOnceCh.Location = new System.Drawing.Point(9, 60);
            this.rbtnUseOnceCh.Name = "rbtnUseOnceCh";
            this.rbtnUseOnceCh.Size = new System.Drawing.Size(239, 22);
            this.rbtnUseOnceCh.TabIndex = 1;
            this.rbtnUseOnceCh.Text = "использовать уже занесенное";
            this.rbtnUseOnceCh.UseVisualStyleBackColor = true;
            // 
            // rbtnUseCashDoc
            // 
            this.rbtnUseCashDoc.AutoSize = true;
            this.rbtnUseCashDoc.Checked = true;
            this.rbtnUseCashDoc.Location = new System.Drawing.Point(9, 32);
            this.rbtnUseCashDoc.Name = "rbtnUseCashDoc";
            this.rbtnUseCashDoc.Size = new System.Drawing.Size(311, 22);
            this.rbtnUseCashDoc.TabIndex = 0;
            this.rbtnUseCashDoc.TabStop = true;
            this.rbtnUseCashDoc.Text = "вычислять в ходе формирования отчета";
            this.rbtnUseCashDoc.UseVisualStyleBackColor = true;
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "NewDataSet";
            // 
            // BalabceInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 368);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "BalabceInfoForm";
            this.Text = "Сводный баланс по оборотам";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }

    #endregion

    }
}
