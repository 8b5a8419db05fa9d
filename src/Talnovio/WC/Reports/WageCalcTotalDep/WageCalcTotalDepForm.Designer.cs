namespace Talnovio.WC.Reports.WageCalcTotalDep
{
    partial class WageCalcTotalDepForm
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
			this.dtxtBoxDateJournalNak = new DateTextBox.DateTextBox();
			this.panelForSelectJournal = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbtnNotAttSotr = new System.Windows.Forms.RadioButton();
			this.rbtnAttRotr = new System.Windows.Forms.RadioButton();
			this.rbtnAllSotr = new System.Windows.Forms.RadioButton();
			this.chWithoutUder = new System.Windows.Forms.CheckBox();
			this.rbtnCalcedForPeriod = new System.Windows.Forms.RadioButton();
			this.rbtnCurrentCalc = new System.Windows.Forms.RadioButton();
			this.grBoxDataSource = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rbtnNotUseTypeEsv = new System.Windows.Forms.RadioButton();
			this.cBoxTypeEsv = new System.Windows.Forms.ComboBox();
			this.rbtnUseTypeesv = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtBoxListSFinCodes = new System.Windows.Forms.TextBox();
			this.rbtListCodeSFin = new System.Windows.Forms.RadioButton();
			this.chBoxSourceFinance = new System.Windows.Forms.RadioButton();
			this.txtBoxSourceFinance = new TextBoxWithButton.TextBoxWithButton();
			this.rbtAllSotrFromAllDep = new System.Windows.Forms.RadioButton();
			this.txtBoxDepartmantsCodeList = new TextBoxWithButton.TextBoxWithButton();
			this.txtBoxDepartmants = new TextBoxWithButton.TextBoxWithButton();
			this.rbtnDepartmantsCodeList = new System.Windows.Forms.RadioButton();
			this.RbtnDepartmants = new System.Windows.Forms.RadioButton();
			this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
			this.reportDataSet = new System.Data.DataSet();
			this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.excelExport = new PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter(this.components);
			this.buttonsPanel.SuspendLayout();
			this.workPanel.SuspendLayout();
			this.panelForSelectJournal.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grBoxDataSource.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 426);
			this.buttonsPanel.Size = new System.Drawing.Size(700, 68);
			// 
			// workPanel
			// 
			this.workPanel.Controls.Add(this.grBoxDataSource);
			this.workPanel.Controls.Add(this.panelForSelectJournal);
			this.workPanel.Size = new System.Drawing.Size(700, 426);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(563, 21);
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(443, 20);
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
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
			this.dtxtBoxDateJournalNak.Visible = false;
			// 
			// panelForSelectJournal
			// 
			this.panelForSelectJournal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelForSelectJournal.Controls.Add(this.groupBox1);
			this.panelForSelectJournal.Controls.Add(this.chWithoutUder);
			this.panelForSelectJournal.Controls.Add(this.dtxtBoxDateJournalNak);
			this.panelForSelectJournal.Controls.Add(this.rbtnCalcedForPeriod);
			this.panelForSelectJournal.Controls.Add(this.rbtnCurrentCalc);
			this.panelForSelectJournal.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelForSelectJournal.Location = new System.Drawing.Point(0, 0);
			this.panelForSelectJournal.Name = "panelForSelectJournal";
			this.panelForSelectJournal.Size = new System.Drawing.Size(700, 120);
			this.panelForSelectJournal.TabIndex = 13;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbtnNotAttSotr);
			this.groupBox1.Controls.Add(this.rbtnAttRotr);
			this.groupBox1.Controls.Add(this.rbtnAllSotr);
			this.groupBox1.Location = new System.Drawing.Point(3, 58);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(691, 54);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "вид сотрудника :";
			// 
			// rbtnNotAttSotr
			// 
			this.rbtnNotAttSotr.AutoSize = true;
			this.rbtnNotAttSotr.Location = new System.Drawing.Point(348, 23);
			this.rbtnNotAttSotr.Name = "rbtnNotAttSotr";
			this.rbtnNotAttSotr.Size = new System.Drawing.Size(180, 22);
			this.rbtnNotAttSotr.TabIndex = 2;
			this.rbtnNotAttSotr.Text = "только вольный найм";
			this.rbtnNotAttSotr.UseVisualStyleBackColor = true;
			// 
			// rbtnAttRotr
			// 
			this.rbtnAttRotr.AutoSize = true;
			this.rbtnAttRotr.Location = new System.Drawing.Point(166, 22);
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
			this.rbtnAllSotr.Location = new System.Drawing.Point(14, 22);
			this.rbtnAllSotr.Name = "rbtnAllSotr";
			this.rbtnAllSotr.Size = new System.Drawing.Size(136, 22);
			this.rbtnAllSotr.TabIndex = 0;
			this.rbtnAllSotr.TabStop = true;
			this.rbtnAllSotr.Text = "Все сотрудники";
			this.rbtnAllSotr.UseVisualStyleBackColor = true;
			// 
			// chWithoutUder
			// 
			this.chWithoutUder.AutoSize = true;
			this.chWithoutUder.Location = new System.Drawing.Point(285, 31);
			this.chWithoutUder.Name = "chWithoutUder";
			this.chWithoutUder.Size = new System.Drawing.Size(176, 22);
			this.chWithoutUder.TabIndex = 14;
			this.chWithoutUder.Text = "не включать выплату";
			this.chWithoutUder.UseVisualStyleBackColor = true;
			this.chWithoutUder.Visible = false;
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
			this.rbtnCalcedForPeriod.Visible = false;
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
			// grBoxDataSource
			// 
			this.grBoxDataSource.Controls.Add(this.groupBox3);
			this.grBoxDataSource.Controls.Add(this.groupBox2);
			this.grBoxDataSource.Controls.Add(this.rbtAllSotrFromAllDep);
			this.grBoxDataSource.Controls.Add(this.txtBoxDepartmantsCodeList);
			this.grBoxDataSource.Controls.Add(this.txtBoxDepartmants);
			this.grBoxDataSource.Controls.Add(this.rbtnDepartmantsCodeList);
			this.grBoxDataSource.Controls.Add(this.RbtnDepartmants);
			this.grBoxDataSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grBoxDataSource.Location = new System.Drawing.Point(0, 120);
			this.grBoxDataSource.Name = "grBoxDataSource";
			this.grBoxDataSource.Size = new System.Drawing.Size(700, 306);
			this.grBoxDataSource.TabIndex = 14;
			this.grBoxDataSource.TabStop = false;
			this.grBoxDataSource.Text = "Формировать данными";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rbtnNotUseTypeEsv);
			this.groupBox3.Controls.Add(this.cBoxTypeEsv);
			this.groupBox3.Controls.Add(this.rbtnUseTypeesv);
			this.groupBox3.Location = new System.Drawing.Point(18, 212);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(664, 88);
			this.groupBox3.TabIndex = 15;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "условия отбора по ЕСВ :";
			// 
			// rbtnNotUseTypeEsv
			// 
			this.rbtnNotUseTypeEsv.AutoSize = true;
			this.rbtnNotUseTypeEsv.Checked = true;
			this.rbtnNotUseTypeEsv.Location = new System.Drawing.Point(26, 60);
			this.rbtnNotUseTypeEsv.Name = "rbtnNotUseTypeEsv";
			this.rbtnNotUseTypeEsv.Size = new System.Drawing.Size(152, 22);
			this.rbtnNotUseTypeEsv.TabIndex = 20;
			this.rbtnNotUseTypeEsv.TabStop = true;
			this.rbtnNotUseTypeEsv.Text = "Не выделять ЕСВ";
			this.rbtnNotUseTypeEsv.UseVisualStyleBackColor = true;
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
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtBoxListSFinCodes);
			this.groupBox2.Controls.Add(this.rbtListCodeSFin);
			this.groupBox2.Controls.Add(this.chBoxSourceFinance);
			this.groupBox2.Controls.Add(this.txtBoxSourceFinance);
			this.groupBox2.Location = new System.Drawing.Point(12, 115);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(670, 91);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "с учетом";
			// 
			// txtBoxListSFinCodes
			// 
			this.txtBoxListSFinCodes.Enabled = false;
			this.txtBoxListSFinCodes.Location = new System.Drawing.Point(194, 62);
			this.txtBoxListSFinCodes.Name = "txtBoxListSFinCodes";
			this.txtBoxListSFinCodes.Size = new System.Drawing.Size(470, 24);
			this.txtBoxListSFinCodes.TabIndex = 18;
			// 
			// rbtListCodeSFin
			// 
			this.rbtListCodeSFin.AutoSize = true;
			this.rbtListCodeSFin.Location = new System.Drawing.Point(6, 63);
			this.rbtListCodeSFin.Name = "rbtListCodeSFin";
			this.rbtListCodeSFin.Size = new System.Drawing.Size(182, 22);
			this.rbtListCodeSFin.TabIndex = 17;
			this.rbtListCodeSFin.TabStop = true;
			this.rbtListCodeSFin.Text = "По списку источников";
			this.rbtListCodeSFin.UseVisualStyleBackColor = true;
			this.rbtListCodeSFin.Click += new System.EventHandler(this.rbtListCodeSFin_Click);
			// 
			// chBoxSourceFinance
			// 
			this.chBoxSourceFinance.AutoSize = true;
			this.chBoxSourceFinance.Location = new System.Drawing.Point(6, 29);
			this.chBoxSourceFinance.Name = "chBoxSourceFinance";
			this.chBoxSourceFinance.Size = new System.Drawing.Size(215, 22);
			this.chBoxSourceFinance.TabIndex = 16;
			this.chBoxSourceFinance.TabStop = true;
			this.chBoxSourceFinance.Text = "Источник финансирования";
			this.chBoxSourceFinance.UseVisualStyleBackColor = true;
			this.chBoxSourceFinance.CheckedChanged += new System.EventHandler(this.chBoxSourceFinance_CheckedChanged);
			this.chBoxSourceFinance.Click += new System.EventHandler(this.chBoxSourceFinance_Click);
			// 
			// txtBoxSourceFinance
			// 
			this.txtBoxSourceFinance.Enabled = false;
			this.txtBoxSourceFinance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtBoxSourceFinance.Location = new System.Drawing.Point(228, 29);
			this.txtBoxSourceFinance.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxSourceFinance.Name = "txtBoxSourceFinance";
			this.txtBoxSourceFinance.ReadOnly = false;
			this.txtBoxSourceFinance.Size = new System.Drawing.Size(249, 26);
			this.txtBoxSourceFinance.TabIndex = 14;
			this.txtBoxSourceFinance.TextValue = "";
			this.txtBoxSourceFinance.Click += new System.EventHandler(this.txtBoxSourceFinance_Click);
			// 
			// rbtAllSotrFromAllDep
			// 
			this.rbtAllSotrFromAllDep.AutoSize = true;
			this.rbtAllSotrFromAllDep.Location = new System.Drawing.Point(18, 25);
			this.rbtAllSotrFromAllDep.Name = "rbtAllSotrFromAllDep";
			this.rbtAllSotrFromAllDep.Size = new System.Drawing.Size(208, 22);
			this.rbtAllSotrFromAllDep.TabIndex = 11;
			this.rbtAllSotrFromAllDep.Text = "по всем Подразделениям";
			this.rbtAllSotrFromAllDep.UseVisualStyleBackColor = true;
			// 
			// txtBoxDepartmantsCodeList
			// 
			this.txtBoxDepartmantsCodeList.Enabled = false;
			this.txtBoxDepartmantsCodeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtBoxDepartmantsCodeList.Location = new System.Drawing.Point(18, 82);
			this.txtBoxDepartmantsCodeList.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDepartmantsCodeList.Name = "txtBoxDepartmantsCodeList";
			this.txtBoxDepartmantsCodeList.ReadOnly = false;
			this.txtBoxDepartmantsCodeList.Size = new System.Drawing.Size(673, 26);
			this.txtBoxDepartmantsCodeList.TabIndex = 5;
			this.txtBoxDepartmantsCodeList.TextValue = "";
			// 
			// txtBoxDepartmants
			// 
			this.txtBoxDepartmants.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtBoxDepartmants.Location = new System.Drawing.Point(406, 25);
			this.txtBoxDepartmants.Margin = new System.Windows.Forms.Padding(4);
			this.txtBoxDepartmants.Name = "txtBoxDepartmants";
			this.txtBoxDepartmants.ReadOnly = false;
			this.txtBoxDepartmants.Size = new System.Drawing.Size(285, 26);
			this.txtBoxDepartmants.TabIndex = 4;
			this.txtBoxDepartmants.TextValue = "";
			this.txtBoxDepartmants.Click += new System.EventHandler(this.txtBoxDepartmants_Click);
			// 
			// rbtnDepartmantsCodeList
			// 
			this.rbtnDepartmantsCodeList.AutoSize = true;
			this.rbtnDepartmantsCodeList.Location = new System.Drawing.Point(18, 53);
			this.rbtnDepartmantsCodeList.Name = "rbtnDepartmantsCodeList";
			this.rbtnDepartmantsCodeList.Size = new System.Drawing.Size(519, 22);
			this.rbtnDepartmantsCodeList.TabIndex = 1;
			this.rbtnDepartmantsCodeList.Text = "для списка подразделений (по кодам через запятую. Пример: 1,20,34)";
			this.rbtnDepartmantsCodeList.UseVisualStyleBackColor = true;
			this.rbtnDepartmantsCodeList.CheckedChanged += new System.EventHandler(this.rbtnDepartmantsCodeList_CheckedChanged);
			this.rbtnDepartmantsCodeList.Click += new System.EventHandler(this.rbtnDepartmantsCodeList_Click);
			// 
			// RbtnDepartmants
			// 
			this.RbtnDepartmants.AutoSize = true;
			this.RbtnDepartmants.Location = new System.Drawing.Point(232, 28);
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
			// excelExport
			// 
			this.excelExport.ExtraParameters = extraParameters1;
			this.excelExport.WithoutPageBreaks = false;
			// 
			// WageCalcTotalDepForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(700, 494);
			this.Name = "WageCalcTotalDepForm";
			this.Text = "Сводная ведомость по отделам";
			this.buttonsPanel.ResumeLayout(false);
			this.workPanel.ResumeLayout(false);
			this.panelForSelectJournal.ResumeLayout(false);
			this.panelForSelectJournal.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grBoxDataSource.ResumeLayout(false);
			this.grBoxDataSource.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
