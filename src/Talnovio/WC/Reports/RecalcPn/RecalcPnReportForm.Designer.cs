namespace Talnovio.WC.Reports.RecalcPn
{
    partial class RecalcPnReportForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtxtBoxDateJournalNak = new DateTextBox.DateTextBox();
            this.panelForSelectJournal = new System.Windows.Forms.Panel();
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
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.dataSet1 = new System.Data.DataSet();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.panelForSelectJournal.SuspendLayout();
            this.grBoxDataSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 185);
            this.buttonsPanel.Size = new System.Drawing.Size(704, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.grBoxDataSource);
            this.workPanel.Controls.Add(this.panelForSelectJournal);
            this.workPanel.Size = new System.Drawing.Size(704, 185);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(425, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(305, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // dtxtBoxDateJournalNak
            // 
            this.dtxtBoxDateJournalNak.AutoSize = true;
            this.dtxtBoxDateJournalNak.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtBoxDateJournalNak.Location = new System.Drawing.Point(591, 35);
            this.dtxtBoxDateJournalNak.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtBoxDateJournalNak.Name = "dtxtBoxDateJournalNak";
            this.dtxtBoxDateJournalNak.Size = new System.Drawing.Size(103, 32);
            this.dtxtBoxDateJournalNak.TabIndex = 12;
            this.dtxtBoxDateJournalNak.TextValue = "";
            this.dtxtBoxDateJournalNak.Visible = false;
            // 
            // panelForSelectJournal
            // 
            this.panelForSelectJournal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            this.panelForSelectJournal.Size = new System.Drawing.Size(704, 42);
            this.panelForSelectJournal.TabIndex = 13;
            // 
            // typeMonthChBox
            // 
            this.typeMonthChBox.AutoSize = true;
            this.typeMonthChBox.Checked = true;
            this.typeMonthChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.typeMonthChBox.Location = new System.Drawing.Point(356, 12);
            this.typeMonthChBox.Name = "typeMonthChBox";
            this.typeMonthChBox.Size = new System.Drawing.Size(150, 22);
            this.typeMonthChBox.TabIndex = 17;
            this.typeMonthChBox.Text = "Расчетный месяц";
            this.typeMonthChBox.UseVisualStyleBackColor = true;
            this.typeMonthChBox.Visible = false;
            // 
            // yearTxtBox
            // 
            this.yearTxtBox.Location = new System.Drawing.Point(278, 10);
            this.yearTxtBox.Name = "yearTxtBox";
            this.yearTxtBox.Size = new System.Drawing.Size(52, 24);
            this.yearTxtBox.TabIndex = 16;
            this.yearTxtBox.Text = "2011";
            // 
            // yearLbl
            // 
            this.yearLbl.AutoSize = true;
            this.yearLbl.Location = new System.Drawing.Point(233, 13);
            this.yearLbl.Name = "yearLbl";
            this.yearLbl.Size = new System.Drawing.Size(39, 18);
            this.yearLbl.TabIndex = 15;
            this.yearLbl.Text = "Год:";
            // 
            // rbtnWageCalcYear
            // 
            this.rbtnWageCalcYear.AutoSize = true;
            this.rbtnWageCalcYear.Checked = true;
            this.rbtnWageCalcYear.Location = new System.Drawing.Point(18, 11);
            this.rbtnWageCalcYear.Name = "rbtnWageCalcYear";
            this.rbtnWageCalcYear.Size = new System.Drawing.Size(130, 22);
            this.rbtnWageCalcYear.TabIndex = 14;
            this.rbtnWageCalcYear.TabStop = true;
            this.rbtnWageCalcYear.Text = "данные за  год";
            this.rbtnWageCalcYear.UseVisualStyleBackColor = true;
            this.rbtnWageCalcYear.CheckedChanged += new System.EventHandler(this.rbtnWageCalcYear_CheckedChanged);
            // 
            // chWithoutUder
            // 
            this.chWithoutUder.AutoSize = true;
            this.chWithoutUder.Location = new System.Drawing.Point(285, 61);
            this.chWithoutUder.Name = "chWithoutUder";
            this.chWithoutUder.Size = new System.Drawing.Size(176, 22);
            this.chWithoutUder.TabIndex = 13;
            this.chWithoutUder.Text = "не включать выплату";
            this.chWithoutUder.UseVisualStyleBackColor = true;
            this.chWithoutUder.Visible = false;
            // 
            // rbtnCalcedForPeriod
            // 
            this.rbtnCalcedForPeriod.AutoSize = true;
            this.rbtnCalcedForPeriod.Location = new System.Drawing.Point(285, 39);
            this.rbtnCalcedForPeriod.Name = "rbtnCalcedForPeriod";
            this.rbtnCalcedForPeriod.Size = new System.Drawing.Size(292, 22);
            this.rbtnCalcedForPeriod.TabIndex = 11;
            this.rbtnCalcedForPeriod.Text = "Для расчета ЗП предыдущего месяца";
            this.rbtnCalcedForPeriod.UseVisualStyleBackColor = true;
            this.rbtnCalcedForPeriod.Visible = false;
            // 
            // rbtnCurrentCalc
            // 
            this.rbtnCurrentCalc.AutoSize = true;
            this.rbtnCurrentCalc.Location = new System.Drawing.Point(17, 39);
            this.rbtnCurrentCalc.Name = "rbtnCurrentCalc";
            this.rbtnCurrentCalc.Size = new System.Drawing.Size(262, 22);
            this.rbtnCurrentCalc.TabIndex = 10;
            this.rbtnCurrentCalc.Text = "Для расчета ЗП текущего месяца";
            this.rbtnCurrentCalc.UseVisualStyleBackColor = true;
            this.rbtnCurrentCalc.Visible = false;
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
            this.grBoxDataSource.Location = new System.Drawing.Point(0, 42);
            this.grBoxDataSource.Name = "grBoxDataSource";
            this.grBoxDataSource.Size = new System.Drawing.Size(704, 143);
            this.grBoxDataSource.TabIndex = 14;
            this.grBoxDataSource.TabStop = false;
            this.grBoxDataSource.Text = "Формировать данными";
            // 
            // chBoxIsFioOrder
            // 
            this.chBoxIsFioOrder.AutoSize = true;
            this.chBoxIsFioOrder.Location = new System.Drawing.Point(385, 59);
            this.chBoxIsFioOrder.Name = "chBoxIsFioOrder";
            this.chBoxIsFioOrder.Size = new System.Drawing.Size(184, 22);
            this.chBoxIsFioOrder.TabIndex = 12;
            this.chBoxIsFioOrder.Text = "Сортировка по Ф.И.О.";
            this.chBoxIsFioOrder.UseVisualStyleBackColor = true;
            // 
            // rbtAllSotrFromAllDep
            // 
            this.rbtAllSotrFromAllDep.AutoSize = true;
            this.rbtAllSotrFromAllDep.Checked = true;
            this.rbtAllSotrFromAllDep.Location = new System.Drawing.Point(12, 29);
            this.rbtAllSotrFromAllDep.Name = "rbtAllSotrFromAllDep";
            this.rbtAllSotrFromAllDep.Size = new System.Drawing.Size(208, 22);
            this.rbtAllSotrFromAllDep.TabIndex = 11;
            this.rbtAllSotrFromAllDep.TabStop = true;
            this.rbtAllSotrFromAllDep.Text = "по всем Подразделениям";
            this.rbtAllSotrFromAllDep.UseVisualStyleBackColor = true;
            // 
            // txtBoxSotr
            // 
            this.txtBoxSotr.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxSotr.Location = new System.Drawing.Point(189, 54);
            this.txtBoxSotr.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxSotr.Name = "txtBoxSotr";
            this.txtBoxSotr.ReadOnly = false;
            this.txtBoxSotr.Size = new System.Drawing.Size(189, 26);
            this.txtBoxSotr.TabIndex = 7;
            this.txtBoxSotr.TextValue = "";
            this.txtBoxSotr.Click += new System.EventHandler(this.txtBoxSotr_Click);
            // 
            // txtBoxSotrTabNumList
            // 
            this.txtBoxSotrTabNumList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxSotrTabNumList.Location = new System.Drawing.Point(3, 162);
            this.txtBoxSotrTabNumList.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxSotrTabNumList.Name = "txtBoxSotrTabNumList";
            this.txtBoxSotrTabNumList.ReadOnly = false;
            this.txtBoxSotrTabNumList.Size = new System.Drawing.Size(682, 26);
            this.txtBoxSotrTabNumList.TabIndex = 6;
            this.txtBoxSotrTabNumList.TextValue = "";
            this.txtBoxSotrTabNumList.Visible = false;
            // 
            // txtBoxDepartmantsCodeList
            // 
            this.txtBoxDepartmantsCodeList.Enabled = false;
            this.txtBoxDepartmantsCodeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmantsCodeList.Location = new System.Drawing.Point(12, 86);
            this.txtBoxDepartmantsCodeList.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmantsCodeList.Name = "txtBoxDepartmantsCodeList";
            this.txtBoxDepartmantsCodeList.ReadOnly = false;
            this.txtBoxDepartmantsCodeList.Size = new System.Drawing.Size(673, 26);
            this.txtBoxDepartmantsCodeList.TabIndex = 5;
            this.txtBoxDepartmantsCodeList.TextValue = "";
            this.txtBoxDepartmantsCodeList.Visible = false;
            // 
            // txtBoxDepartmants
            // 
            this.txtBoxDepartmants.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmants.Location = new System.Drawing.Point(400, 29);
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
            this.rbtnSotr.Location = new System.Drawing.Point(14, 58);
            this.rbtnSotr.Name = "rbtnSotr";
            this.rbtnSotr.Size = new System.Drawing.Size(136, 22);
            this.rbtnSotr.TabIndex = 3;
            this.rbtnSotr.Text = "для сотрудника";
            this.rbtnSotr.UseVisualStyleBackColor = true;
            // 
            // rbtnSotrCodeList
            // 
            this.rbtnSotrCodeList.AutoSize = true;
            this.rbtnSotrCodeList.Location = new System.Drawing.Point(12, 119);
            this.rbtnSotrCodeList.Name = "rbtnSotrCodeList";
            this.rbtnSotrCodeList.Size = new System.Drawing.Size(482, 40);
            this.rbtnSotrCodeList.TabIndex = 2;
            this.rbtnSotrCodeList.Text = "для списка сотрудников (по табельным номерам через запятую.\r\nПрмер: 101,102,103)";
            this.rbtnSotrCodeList.UseVisualStyleBackColor = true;
            this.rbtnSotrCodeList.Visible = false;
            // 
            // rbtnDepartmantsCodeList
            // 
            this.rbtnDepartmantsCodeList.AutoSize = true;
            this.rbtnDepartmantsCodeList.Enabled = false;
            this.rbtnDepartmantsCodeList.Location = new System.Drawing.Point(12, 57);
            this.rbtnDepartmantsCodeList.Name = "rbtnDepartmantsCodeList";
            this.rbtnDepartmantsCodeList.Size = new System.Drawing.Size(495, 22);
            this.rbtnDepartmantsCodeList.TabIndex = 1;
            this.rbtnDepartmantsCodeList.Text = "для списка подразделений (по кодам через запятую. Прмер: 1,2,3)";
            this.rbtnDepartmantsCodeList.UseVisualStyleBackColor = true;
            this.rbtnDepartmantsCodeList.Visible = false;
            // 
            // RbtnDepartmants
            // 
            this.RbtnDepartmants.AutoSize = true;
            this.RbtnDepartmants.Location = new System.Drawing.Point(226, 32);
            this.RbtnDepartmants.Name = "RbtnDepartmants";
            this.RbtnDepartmants.Size = new System.Drawing.Size(167, 22);
            this.RbtnDepartmants.TabIndex = 0;
            this.RbtnDepartmants.Text = "для Подразделения";
            this.RbtnDepartmants.UseVisualStyleBackColor = true;
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] {
            "REPDS"}, new object[] {
            ((object)(this.reportDataSet))});
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.frs});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{REPORTING_REGISTRATION_KEY}";
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "REPDS";
            // 
            // frs
            // 
            this.frs.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\WageCalcLists.rst";
            this.frs.ReportName = "";
            this.frs.StyleSheet = null;
            // 
            // reportManager1
            // 
            this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManager1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager1.StringRegKey = "{REPORTING_REGISTRATION_KEY}";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\WageCalcYear.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            // 
            // RecalcPnReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 253);
            this.Name = "RecalcPnReportForm";
            this.Text = "Результат пересчета подоходного налога за год";
            this.Load += new System.EventHandler(this.WageCalcListsForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.panelForSelectJournal.ResumeLayout(false);
            this.panelForSelectJournal.PerformLayout();
            this.grBoxDataSource.ResumeLayout(false);
            this.grBoxDataSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelForSelectJournal;
        private DateTextBox.DateTextBox dtxtBoxDateJournalNak;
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
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private System.Windows.Forms.Label yearLbl;
        private System.Windows.Forms.TextBox yearTxtBox;
        private System.Windows.Forms.CheckBox typeMonthChBox;
    }
}
