namespace Talnovio.WC.Reports.WageCalcLists
{
    partial class WageCalcListsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters2 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters3 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters4 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters5 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters6 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            this.dtxtBoxDateJournalNak = new DateTextBox.DateTextBox();
            this.panelForSelectJournal = new System.Windows.Forms.Panel();
            this.chBoxNotShowSotr = new System.Windows.Forms.CheckBox();
            this.chNotUseTbl = new System.Windows.Forms.CheckBox();
            this.chPodrItog = new System.Windows.Forms.CheckBox();
            this.typeMonthChBox = new System.Windows.Forms.CheckBox();
            this.yearTxtBox = new System.Windows.Forms.TextBox();
            this.yearLbl = new System.Windows.Forms.Label();
            this.rbtnWageCalcYear = new System.Windows.Forms.RadioButton();
            this.chWithoutUder = new System.Windows.Forms.CheckBox();
            this.rbtnCalcedForPeriod = new System.Windows.Forms.RadioButton();
            this.rbtnCurrentCalc = new System.Windows.Forms.RadioButton();
            this.grBoxDataSource = new System.Windows.Forms.GroupBox();
            this.chBoxIsFioOrder = new System.Windows.Forms.CheckBox();
            this.rbtAllSotrFromAllDep = new System.Windows.Forms.RadioButton();
            this.txtBoxSotr = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxSotrTabNumList = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxDepartmantsCodeList = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnSotr = new System.Windows.Forms.RadioButton();
            this.rbtnSotrCodeList = new System.Windows.Forms.RadioButton();
            this.rbtnDepartmantsCodeList = new System.Windows.Forms.RadioButton();
            this.RbtnDepartmants = new System.Windows.Forms.RadioButton();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.reportDataSet = new System.Data.DataSet();
            this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot2 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.dataSet1 = new System.Data.DataSet();
            this.reportManager2 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.dataSet2 = new System.Data.DataSet();
            this.csvExportFilter1 = new PerpetuumSoft.Reporting.Export.Csv.CsvExportFilter(this.components);
            this.excelXmlExportFilter1 = new PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter(this.components);
            this.htmlExportFilter1 = new PerpetuumSoft.Reporting.Export.Html.HtmlExportFilter(this.components);
            this.excelExportFilter1 = new PerpetuumSoft.Reporting.Export.OpenXML.ExcelExportFilter(this.components);
            this.pdfExportFilter1 = new PerpetuumSoft.Reporting.Export.Pdf.PdfExportFilter(this.components);
            this.xpsExportFilter1 = new PerpetuumSoft.Reporting.Export.Xps.XpsExportFilter(this.components);
            this.reportManager3 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot3 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.dataSet3 = new System.Data.DataSet();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.panelForSelectJournal.SuspendLayout();
            this.grBoxDataSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet3)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 365);
            this.buttonsPanel.Size = new System.Drawing.Size(733, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.grBoxDataSource);
            this.workPanel.Controls.Add(this.panelForSelectJournal);
            this.workPanel.Size = new System.Drawing.Size(733, 365);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(665, 14);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(603, 14);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // dtxtBoxDateJournalNak
            // 
            this.dtxtBoxDateJournalNak.AutoSize = true;
            this.dtxtBoxDateJournalNak.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtBoxDateJournalNak.Location = new System.Drawing.Point(620, 72);
            this.dtxtBoxDateJournalNak.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtBoxDateJournalNak.Name = "dtxtBoxDateJournalNak";
            this.dtxtBoxDateJournalNak.Size = new System.Drawing.Size(103, 36);
            this.dtxtBoxDateJournalNak.TabIndex = 12;
            this.dtxtBoxDateJournalNak.TextValue = "";
            // 
            // panelForSelectJournal
            // 
            this.panelForSelectJournal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForSelectJournal.Controls.Add(this.chBoxNotShowSotr);
            this.panelForSelectJournal.Controls.Add(this.chNotUseTbl);
            this.panelForSelectJournal.Controls.Add(this.chPodrItog);
            this.panelForSelectJournal.Controls.Add(this.typeMonthChBox);
            this.panelForSelectJournal.Controls.Add(this.yearTxtBox);
            this.panelForSelectJournal.Controls.Add(this.yearLbl);
            this.panelForSelectJournal.Controls.Add(this.rbtnWageCalcYear);
            this.panelForSelectJournal.Controls.Add(this.chWithoutUder);
            this.panelForSelectJournal.Controls.Add(this.dtxtBoxDateJournalNak);
            this.panelForSelectJournal.Controls.Add(this.rbtnCalcedForPeriod);
            this.panelForSelectJournal.Controls.Add(this.rbtnCurrentCalc);
            this.panelForSelectJournal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelForSelectJournal.Location = new System.Drawing.Point(0, 0);
            this.panelForSelectJournal.Name = "panelForSelectJournal";
            this.panelForSelectJournal.Size = new System.Drawing.Size(733, 133);
            this.panelForSelectJournal.TabIndex = 13;
            // 
            // chBoxNotShowSotr
            // 
            this.chBoxNotShowSotr.AutoSize = true;
            this.chBoxNotShowSotr.Location = new System.Drawing.Point(42, 34);
            this.chBoxNotShowSotr.Name = "chBoxNotShowSotr";
            this.chBoxNotShowSotr.Size = new System.Drawing.Size(391, 22);
            this.chBoxNotShowSotr.TabIndex = 20;
            this.chBoxNotShowSotr.Text = "Загальна картка. Не виділяти картки співробітників.";
            this.chBoxNotShowSotr.UseVisualStyleBackColor = true;
            this.chBoxNotShowSotr.Visible = false;
            this.chBoxNotShowSotr.CheckedChanged += new System.EventHandler(this.chBoxNotShowSotr_CheckedChanged);
            // 
            // chNotUseTbl
            // 
            this.chNotUseTbl.AutoSize = true;
            this.chNotUseTbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chNotUseTbl.Location = new System.Drawing.Point(504, 104);
            this.chNotUseTbl.Name = "chNotUseTbl";
            this.chNotUseTbl.Size = new System.Drawing.Size(225, 20);
            this.chNotUseTbl.TabIndex = 19;
            this.chNotUseTbl.Text = "не враховувати год. із тебелю";
            this.chNotUseTbl.UseVisualStyleBackColor = true;
            // 
            // chPodrItog
            // 
            this.chPodrItog.AutoSize = true;
            this.chPodrItog.Location = new System.Drawing.Point(531, 13);
            this.chPodrItog.Name = "chPodrItog";
            this.chPodrItog.Size = new System.Drawing.Size(158, 22);
            this.chPodrItog.TabIndex = 18;
            this.chPodrItog.Text = "ітоги по підрозділу";
            this.chPodrItog.UseVisualStyleBackColor = true;
            this.chPodrItog.CheckedChanged += new System.EventHandler(this.chPodrItog_CheckedChanged);
            // 
            // typeMonthChBox
            // 
            this.typeMonthChBox.AutoSize = true;
            this.typeMonthChBox.Checked = true;
            this.typeMonthChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.typeMonthChBox.Location = new System.Drawing.Point(356, 12);
            this.typeMonthChBox.Name = "typeMonthChBox";
            this.typeMonthChBox.Size = new System.Drawing.Size(175, 22);
            this.typeMonthChBox.TabIndex = 17;
            this.typeMonthChBox.Text = "Розрахунковий місяц";
            this.typeMonthChBox.UseVisualStyleBackColor = true;
            // 
            // yearTxtBox
            // 
            this.yearTxtBox.Location = new System.Drawing.Point(280, 10);
            this.yearTxtBox.Name = "yearTxtBox";
            this.yearTxtBox.Size = new System.Drawing.Size(52, 24);
            this.yearTxtBox.TabIndex = 16;
            this.yearTxtBox.Text = "2011";
            // 
            // yearLbl
            // 
            this.yearLbl.AutoSize = true;
            this.yearLbl.Location = new System.Drawing.Point(235, 13);
            this.yearLbl.Name = "yearLbl";
            this.yearLbl.Size = new System.Drawing.Size(33, 18);
            this.yearLbl.TabIndex = 15;
            this.yearLbl.Text = "Рік:";
            // 
            // rbtnWageCalcYear
            // 
            this.rbtnWageCalcYear.AutoSize = true;
            this.rbtnWageCalcYear.Location = new System.Drawing.Point(18, 11);
            this.rbtnWageCalcYear.Name = "rbtnWageCalcYear";
            this.rbtnWageCalcYear.Size = new System.Drawing.Size(189, 22);
            this.rbtnWageCalcYear.TabIndex = 14;
            this.rbtnWageCalcYear.Text = "Особливу картку за рік";
            this.rbtnWageCalcYear.UseVisualStyleBackColor = true;
            this.rbtnWageCalcYear.CheckedChanged += new System.EventHandler(this.rbtnWageCalcYear_CheckedChanged);
            // 
            // chWithoutUder
            // 
            this.chWithoutUder.AutoSize = true;
            this.chWithoutUder.Location = new System.Drawing.Point(314, 102);
            this.chWithoutUder.Name = "chWithoutUder";
            this.chWithoutUder.Size = new System.Drawing.Size(172, 22);
            this.chWithoutUder.TabIndex = 13;
            this.chWithoutUder.Text = "не додавати виплату";
            this.chWithoutUder.UseVisualStyleBackColor = true;
            // 
            // rbtnCalcedForPeriod
            // 
            this.rbtnCalcedForPeriod.AutoSize = true;
            this.rbtnCalcedForPeriod.Location = new System.Drawing.Point(314, 76);
            this.rbtnCalcedForPeriod.Name = "rbtnCalcedForPeriod";
            this.rbtnCalcedForPeriod.Size = new System.Drawing.Size(285, 22);
            this.rbtnCalcedForPeriod.TabIndex = 11;
            this.rbtnCalcedForPeriod.Text = "Розр.лист для попереднього періоду";
            this.rbtnCalcedForPeriod.UseVisualStyleBackColor = true;
            // 
            // rbtnCurrentCalc
            // 
            this.rbtnCurrentCalc.AutoSize = true;
            this.rbtnCurrentCalc.Checked = true;
            this.rbtnCurrentCalc.Location = new System.Drawing.Point(17, 76);
            this.rbtnCurrentCalc.Name = "rbtnCurrentCalc";
            this.rbtnCurrentCalc.Size = new System.Drawing.Size(288, 22);
            this.rbtnCurrentCalc.TabIndex = 10;
            this.rbtnCurrentCalc.TabStop = true;
            this.rbtnCurrentCalc.Text = "Розрахунковий лист для поточної ЗП";
            this.rbtnCurrentCalc.UseVisualStyleBackColor = true;
            // 
            // grBoxDataSource
            // 
            this.grBoxDataSource.Controls.Add(this.chBoxIsFioOrder);
            this.grBoxDataSource.Controls.Add(this.rbtAllSotrFromAllDep);
            this.grBoxDataSource.Controls.Add(this.txtBoxSotr);
            this.grBoxDataSource.Controls.Add(this.txtBoxSotrTabNumList);
            this.grBoxDataSource.Controls.Add(this.txtBoxDepartmantsCodeList);
            this.grBoxDataSource.Controls.Add(this.txtBoxDepartmants);
            this.grBoxDataSource.Controls.Add(this.rbtnSotr);
            this.grBoxDataSource.Controls.Add(this.rbtnSotrCodeList);
            this.grBoxDataSource.Controls.Add(this.rbtnDepartmantsCodeList);
            this.grBoxDataSource.Controls.Add(this.RbtnDepartmants);
            this.grBoxDataSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grBoxDataSource.Location = new System.Drawing.Point(0, 133);
            this.grBoxDataSource.Name = "grBoxDataSource";
            this.grBoxDataSource.Size = new System.Drawing.Size(733, 232);
            this.grBoxDataSource.TabIndex = 14;
            this.grBoxDataSource.TabStop = false;
            this.grBoxDataSource.Text = "Формувати даними";
            // 
            // chBoxIsFioOrder
            // 
            this.chBoxIsFioOrder.AutoSize = true;
            this.chBoxIsFioOrder.Location = new System.Drawing.Point(481, 198);
            this.chBoxIsFioOrder.Name = "chBoxIsFioOrder";
            this.chBoxIsFioOrder.Size = new System.Drawing.Size(181, 22);
            this.chBoxIsFioOrder.TabIndex = 12;
            this.chBoxIsFioOrder.Text = "Впорядкувати за П.І.Б";
            this.chBoxIsFioOrder.UseVisualStyleBackColor = true;
            // 
            // rbtAllSotrFromAllDep
            // 
            this.rbtAllSotrFromAllDep.AutoSize = true;
            this.rbtAllSotrFromAllDep.Checked = true;
            this.rbtAllSotrFromAllDep.Location = new System.Drawing.Point(13, 33);
            this.rbtAllSotrFromAllDep.Name = "rbtAllSotrFromAllDep";
            this.rbtAllSotrFromAllDep.Size = new System.Drawing.Size(181, 22);
            this.rbtAllSotrFromAllDep.TabIndex = 11;
            this.rbtAllSotrFromAllDep.TabStop = true;
            this.rbtAllSotrFromAllDep.Text = "за всіма підрозділами";
            this.rbtAllSotrFromAllDep.UseVisualStyleBackColor = true;
            // 
            // txtBoxSotr
            // 
            this.txtBoxSotr.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxSotr.Location = new System.Drawing.Point(167, 195);
            this.txtBoxSotr.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxSotr.Name = "txtBoxSotr";
            this.txtBoxSotr.ReadOnly = false;
            this.txtBoxSotr.Size = new System.Drawing.Size(307, 26);
            this.txtBoxSotr.TabIndex = 7;
            this.txtBoxSotr.TextValue = "";
            this.txtBoxSotr.Click += new System.EventHandler(this.txtBoxSotr_Click);
            // 
            // txtBoxSotrTabNumList
            // 
            this.txtBoxSotrTabNumList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxSotrTabNumList.Location = new System.Drawing.Point(13, 159);
            this.txtBoxSotrTabNumList.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxSotrTabNumList.Name = "txtBoxSotrTabNumList";
            this.txtBoxSotrTabNumList.ReadOnly = false;
            this.txtBoxSotrTabNumList.Size = new System.Drawing.Size(707, 26);
            this.txtBoxSotrTabNumList.TabIndex = 6;
            this.txtBoxSotrTabNumList.TextValue = "";
            // 
            // txtBoxDepartmantsCodeList
            // 
            this.txtBoxDepartmantsCodeList.Enabled = false;
            this.txtBoxDepartmantsCodeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmantsCodeList.Location = new System.Drawing.Point(12, 79);
            this.txtBoxDepartmantsCodeList.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmantsCodeList.Name = "txtBoxDepartmantsCodeList";
            this.txtBoxDepartmantsCodeList.ReadOnly = false;
            this.txtBoxDepartmantsCodeList.Size = new System.Drawing.Size(708, 26);
            this.txtBoxDepartmantsCodeList.TabIndex = 5;
            this.txtBoxDepartmantsCodeList.TextValue = "";
            // 
            // txtBoxDepartmants
            // 
            this.txtBoxDepartmants.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmants.Location = new System.Drawing.Point(441, 29);
            this.txtBoxDepartmants.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmants.Name = "txtBoxDepartmants";
            this.txtBoxDepartmants.ReadOnly = false;
            this.txtBoxDepartmants.Size = new System.Drawing.Size(285, 26);
            this.txtBoxDepartmants.TabIndex = 4;
            this.txtBoxDepartmants.TextValue = "";
            this.txtBoxDepartmants.Click += new System.EventHandler(this.txtBoxDepartmants_Click);
            // 
            // rbtnSotr
            // 
            this.rbtnSotr.AutoSize = true;
            this.rbtnSotr.Location = new System.Drawing.Point(13, 195);
            this.rbtnSotr.Name = "rbtnSotr";
            this.rbtnSotr.Size = new System.Drawing.Size(151, 22);
            this.rbtnSotr.TabIndex = 3;
            this.rbtnSotr.Text = "для співробітника";
            this.rbtnSotr.UseVisualStyleBackColor = true;
            // 
            // rbtnSotrCodeList
            // 
            this.rbtnSotrCodeList.AutoSize = true;
            this.rbtnSotrCodeList.Location = new System.Drawing.Point(13, 112);
            this.rbtnSotrCodeList.Name = "rbtnSotrCodeList";
            this.rbtnSotrCodeList.Size = new System.Drawing.Size(480, 40);
            this.rbtnSotrCodeList.TabIndex = 2;
            this.rbtnSotrCodeList.Text = "для списку співробітників (за табельними номерами через кому.\r\nПриклад: 101,103,1" +
    "05)";
            this.rbtnSotrCodeList.UseVisualStyleBackColor = true;
            // 
            // rbtnDepartmantsCodeList
            // 
            this.rbtnDepartmantsCodeList.AutoSize = true;
            this.rbtnDepartmantsCodeList.Enabled = false;
            this.rbtnDepartmantsCodeList.Location = new System.Drawing.Point(12, 59);
            this.rbtnDepartmantsCodeList.Name = "rbtnDepartmantsCodeList";
            this.rbtnDepartmantsCodeList.Size = new System.Drawing.Size(462, 22);
            this.rbtnDepartmantsCodeList.TabIndex = 1;
            this.rbtnDepartmantsCodeList.Text = "для списку підразділів (за кодами через кому. Приклад: 1,3,4)";
            this.rbtnDepartmantsCodeList.UseVisualStyleBackColor = true;
            // 
            // RbtnDepartmants
            // 
            this.RbtnDepartmants.AutoSize = true;
            this.RbtnDepartmants.Location = new System.Drawing.Point(261, 33);
            this.RbtnDepartmants.Name = "RbtnDepartmants";
            this.RbtnDepartmants.Size = new System.Drawing.Size(173, 22);
            this.RbtnDepartmants.TabIndex = 0;
            this.RbtnDepartmants.Text = "лише для  підрозділу";
            this.RbtnDepartmants.UseVisualStyleBackColor = true;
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
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "REPDS";
            // 
            // frs
            // 
            this.frs.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\WageCalcLists.rst";
            this.frs.ReportName = "";
            this.frs.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // reportManager1
            // 
            this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager1.OwnerForm = this;
            this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot2});
            // 
            // fileReportSlot2
            // 
            this.fileReportSlot2.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\WageCalcYear.rst";
            this.fileReportSlot2.ReportName = "";
            this.fileReportSlot2.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            // 
            // reportManager2
            // 
            this.reportManager2.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager2.OwnerForm = this;
            this.reportManager2.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\WCYearPodr.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // dataSet2
            // 
            this.dataSet2.DataSetName = "NewDataSet";
            // 
            // csvExportFilter1
            // 
            this.csvExportFilter1.ExtraParameters = extraParameters1;
            // 
            // excelXmlExportFilter1
            // 
            this.excelXmlExportFilter1.ExtraParameters = extraParameters2;
            // 
            // htmlExportFilter1
            // 
            this.htmlExportFilter1.ExtraParameters = extraParameters3;
            // 
            // excelExportFilter1
            // 
            this.excelExportFilter1.ExportInLargePage = true;
            this.excelExportFilter1.ExportInOnePage = true;
            this.excelExportFilter1.ExportWithoutPageDelimeters = true;
            this.excelExportFilter1.ExtraParameters = extraParameters4;
            // 
            // pdfExportFilter1
            // 
            this.pdfExportFilter1.ChangePermissionsPassword = null;
            this.pdfExportFilter1.Compress = true;
            this.pdfExportFilter1.ExtraParameters = extraParameters5;
            this.pdfExportFilter1.UserPassword = null;
            // 
            // xpsExportFilter1
            // 
            this.xpsExportFilter1.ExtraParameters = extraParameters6;
            // 
            // reportManager3
            // 
            this.reportManager3.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager3.OwnerForm = this;
            this.reportManager3.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot3});
            // 
            // fileReportSlot3
            // 
            this.fileReportSlot3.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\FORMP50.rst";
            this.fileReportSlot3.ReportName = "";
            this.fileReportSlot3.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // dataSet3
            // 
            this.dataSet3.DataSetName = "NewDataSet";
            // 
            // WageCalcListsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 433);
            this.Name = "WageCalcListsForm";
            this.Text = "Розрахункові листки та річні картки співробітників";
            this.Load += new System.EventHandler(this.WageCalcListsForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.panelForSelectJournal.ResumeLayout(false);
            this.panelForSelectJournal.PerformLayout();
            this.grBoxDataSource.ResumeLayout(false);
            this.grBoxDataSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DateTextBox.DateTextBox dtxtBoxDateJournalNak;
        private System.Windows.Forms.Panel panelForSelectJournal;
        private System.Windows.Forms.RadioButton rbtnCalcedForPeriod;
        private System.Windows.Forms.RadioButton rbtnCurrentCalc;
        private System.Windows.Forms.GroupBox grBoxDataSource;
        private TextBoxWithButton.TextBoxWithButton txtBoxSotr;
        private TextBoxWithButton.TextBoxWithButton txtBoxSotrTabNumList;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmantsCodeList;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmants;
        private System.Windows.Forms.RadioButton rbtnSotr;
        private System.Windows.Forms.RadioButton rbtnSotrCodeList;
        private System.Windows.Forms.RadioButton rbtnDepartmantsCodeList;
        private System.Windows.Forms.RadioButton RbtnDepartmants;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.FileReportSlot frs;
        private System.Windows.Forms.RadioButton rbtAllSotrFromAllDep;
        private System.Windows.Forms.CheckBox chBoxIsFioOrder;
        private System.Windows.Forms.CheckBox chWithoutUder;
        private System.Windows.Forms.RadioButton rbtnWageCalcYear;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager1;
        private System.Data.DataSet dataSet1;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot2;
        private System.Windows.Forms.Label yearLbl;
        private System.Windows.Forms.TextBox yearTxtBox;
        private System.Windows.Forms.CheckBox typeMonthChBox;
        private System.Windows.Forms.CheckBox chPodrItog;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager2;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private System.Data.DataSet dataSet2;
        private PerpetuumSoft.Reporting.Export.Csv.CsvExportFilter csvExportFilter1;
        private PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter excelXmlExportFilter1;
        private PerpetuumSoft.Reporting.Export.Html.HtmlExportFilter htmlExportFilter1;
        private PerpetuumSoft.Reporting.Export.OpenXML.ExcelExportFilter excelExportFilter1;
        private PerpetuumSoft.Reporting.Export.Pdf.PdfExportFilter pdfExportFilter1;
        private PerpetuumSoft.Reporting.Export.Xps.XpsExportFilter xpsExportFilter1;
        private System.Windows.Forms.CheckBox chNotUseTbl;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager3;
        private System.Data.DataSet dataSet3;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot3;
        private System.Windows.Forms.CheckBox chBoxNotShowSotr;
    }
}
