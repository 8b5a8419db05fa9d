namespace Talnovio.WC.Reports.WageCalcListSotrudnikForm
{
    partial class WageListSotrudnikFormMainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.grBoxDataSource = new System.Windows.Forms.GroupBox();
            this.rbtAllSotrFromAllDep = new System.Windows.Forms.RadioButton();
            this.txtBoxSourceFinance = new TextBoxWithButton.TextBoxWithButton();
            this.chBoxSourceFinance = new System.Windows.Forms.CheckBox();
            this.txtBoxKategorySotr = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxSotrTabNumList = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxDepartmantsCodeList = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnKategorySotr = new System.Windows.Forms.RadioButton();
            this.rbtnSotrCodeList = new System.Windows.Forms.RadioButton();
            this.rbtnDepartmantsCodeList = new System.Windows.Forms.RadioButton();
            this.RbtnDepartmants = new System.Windows.Forms.RadioButton();
            this.grBoxTotalSums = new System.Windows.Forms.GroupBox();
            this.chBoxIsFioOrder = new System.Windows.Forms.CheckBox();
            this.chBoxTotalForSourceFinance = new System.Windows.Forms.CheckBox();
            this.rbtTotalSumsAdDepSums = new System.Windows.Forms.RadioButton();
            this.rbtnTotalSumsOnly = new System.Windows.Forms.RadioButton();
            this.panelForSelectJournal = new System.Windows.Forms.Panel();
            this.chNotUseTbl = new System.Windows.Forms.CheckBox();
            this.chWithoutUder = new System.Windows.Forms.CheckBox();
            this.dtxtBoxDateJournalNak = new DateTextBox.DateTextBox();
            this.rbtnCalcedForPeriod = new System.Windows.Forms.RadioButton();
            this.rbtnCurrentCalc = new System.Windows.Forms.RadioButton();
            this.dtpDateu = new DateTextBox.DateTextBox();
            this.chUseDateu = new System.Windows.Forms.CheckBox();
            this.txtPageSize = new System.Windows.Forms.TextBox();
            this.lblPageSize = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.grBoxDataSource.SuspendLayout();
            this.grBoxTotalSums.SuspendLayout();
            this.panelForSelectJournal.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 491);
            this.buttonsPanel.Size = new System.Drawing.Size(701, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.lblPageSize);
            this.workPanel.Controls.Add(this.txtPageSize);
            this.workPanel.Controls.Add(this.chUseDateu);
            this.workPanel.Controls.Add(this.dtpDateu);
            this.workPanel.Controls.Add(this.panelForSelectJournal);
            this.workPanel.Controls.Add(this.grBoxTotalSums);
            this.workPanel.Controls.Add(this.grBoxDataSource);
            this.workPanel.Size = new System.Drawing.Size(701, 491);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(631, 16);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(569, 16);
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
            ((object)(this.reportDataSet))});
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
            this.grBoxDataSource.Controls.Add(this.rbtAllSotrFromAllDep);
            this.grBoxDataSource.Controls.Add(this.txtBoxSourceFinance);
            this.grBoxDataSource.Controls.Add(this.chBoxSourceFinance);
            this.grBoxDataSource.Controls.Add(this.txtBoxKategorySotr);
            this.grBoxDataSource.Controls.Add(this.txtBoxSotrTabNumList);
            this.grBoxDataSource.Controls.Add(this.txtBoxDepartmantsCodeList);
            this.grBoxDataSource.Controls.Add(this.txtBoxDepartmants);
            this.grBoxDataSource.Controls.Add(this.rbtnKategorySotr);
            this.grBoxDataSource.Controls.Add(this.rbtnSotrCodeList);
            this.grBoxDataSource.Controls.Add(this.rbtnDepartmantsCodeList);
            this.grBoxDataSource.Controls.Add(this.RbtnDepartmants);
            this.grBoxDataSource.Location = new System.Drawing.Point(5, 63);
            this.grBoxDataSource.Name = "grBoxDataSource";
            this.grBoxDataSource.Size = new System.Drawing.Size(681, 252);
            this.grBoxDataSource.TabIndex = 2;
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
            this.rbtAllSotrFromAllDep.TabIndex = 10;
            this.rbtAllSotrFromAllDep.TabStop = true;
            this.rbtAllSotrFromAllDep.Text = "по всем Подразделениям";
            this.rbtAllSotrFromAllDep.UseVisualStyleBackColor = true;
            // 
            // txtBoxSourceFinance
            // 
            this.txtBoxSourceFinance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxSourceFinance.Location = new System.Drawing.Point(299, 219);
            this.txtBoxSourceFinance.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxSourceFinance.Name = "txtBoxSourceFinance";
            this.txtBoxSourceFinance.ReadOnly = false;
            this.txtBoxSourceFinance.Size = new System.Drawing.Size(249, 26);
            this.txtBoxSourceFinance.TabIndex = 9;
            this.txtBoxSourceFinance.TextValue = "";
            this.txtBoxSourceFinance.Click += new System.EventHandler(this.txtBoxSourceFinance_Click);
            this.txtBoxSourceFinance.Load += new System.EventHandler(this.txtBoxSourceFinance_Load);
            // 
            // chBoxSourceFinance
            // 
            this.chBoxSourceFinance.AutoSize = true;
            this.chBoxSourceFinance.Location = new System.Drawing.Point(9, 219);
            this.chBoxSourceFinance.Name = "chBoxSourceFinance";
            this.chBoxSourceFinance.Size = new System.Drawing.Size(292, 22);
            this.chBoxSourceFinance.TabIndex = 8;
            this.chBoxSourceFinance.Text = "Учитывать источник финансирования";
            this.chBoxSourceFinance.UseVisualStyleBackColor = true;
            // 
            // txtBoxKategorySotr
            // 
            this.txtBoxKategorySotr.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxKategorySotr.Location = new System.Drawing.Point(225, 187);
            this.txtBoxKategorySotr.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxKategorySotr.Name = "txtBoxKategorySotr";
            this.txtBoxKategorySotr.ReadOnly = false;
            this.txtBoxKategorySotr.Size = new System.Drawing.Size(189, 26);
            this.txtBoxKategorySotr.TabIndex = 7;
            this.txtBoxKategorySotr.TextValue = "";
            this.txtBoxKategorySotr.Click += new System.EventHandler(this.txtBoxSotr_Click);
            // 
            // txtBoxSotrTabNumList
            // 
            this.txtBoxSotrTabNumList.Enabled = false;
            this.txtBoxSotrTabNumList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxSotrTabNumList.Location = new System.Drawing.Point(9, 158);
            this.txtBoxSotrTabNumList.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxSotrTabNumList.Name = "txtBoxSotrTabNumList";
            this.txtBoxSotrTabNumList.ReadOnly = false;
            this.txtBoxSotrTabNumList.Size = new System.Drawing.Size(665, 26);
            this.txtBoxSotrTabNumList.TabIndex = 6;
            this.txtBoxSotrTabNumList.TextValue = "";
            // 
            // txtBoxDepartmantsCodeList
            // 
            this.txtBoxDepartmantsCodeList.Enabled = false;
            this.txtBoxDepartmantsCodeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmantsCodeList.Location = new System.Drawing.Point(9, 82);
            this.txtBoxDepartmantsCodeList.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmantsCodeList.Name = "txtBoxDepartmantsCodeList";
            this.txtBoxDepartmantsCodeList.ReadOnly = false;
            this.txtBoxDepartmantsCodeList.Size = new System.Drawing.Size(665, 26);
            this.txtBoxDepartmantsCodeList.TabIndex = 5;
            this.txtBoxDepartmantsCodeList.TextValue = "";
            // 
            // txtBoxDepartmants
            // 
            this.txtBoxDepartmants.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmants.Location = new System.Drawing.Point(445, 24);
            this.txtBoxDepartmants.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmants.Name = "txtBoxDepartmants";
            this.txtBoxDepartmants.ReadOnly = false;
            this.txtBoxDepartmants.Size = new System.Drawing.Size(229, 26);
            this.txtBoxDepartmants.TabIndex = 4;
            this.txtBoxDepartmants.TextValue = "";
            this.txtBoxDepartmants.Click += new System.EventHandler(this.txtBoxDepartmants_Click);
            // 
            // rbtnKategorySotr
            // 
            this.rbtnKategorySotr.AutoSize = true;
            this.rbtnKategorySotr.Location = new System.Drawing.Point(8, 191);
            this.rbtnKategorySotr.Name = "rbtnKategorySotr";
            this.rbtnKategorySotr.Size = new System.Drawing.Size(210, 22);
            this.rbtnKategorySotr.TabIndex = 3;
            this.rbtnKategorySotr.Text = "для категории сотрудника";
            this.rbtnKategorySotr.UseVisualStyleBackColor = true;
            // 
            // rbtnSotrCodeList
            // 
            this.rbtnSotrCodeList.AutoSize = true;
            this.rbtnSotrCodeList.Enabled = false;
            this.rbtnSotrCodeList.Location = new System.Drawing.Point(6, 113);
            this.rbtnSotrCodeList.Name = "rbtnSotrCodeList";
            this.rbtnSotrCodeList.Size = new System.Drawing.Size(482, 40);
            this.rbtnSotrCodeList.TabIndex = 2;
            this.rbtnSotrCodeList.Text = "для списка сотрудников (по табельным номерам через запятую.\r\nПрмер: 101,102,103)";
            this.rbtnSotrCodeList.UseVisualStyleBackColor = true;
            // 
            // rbtnDepartmantsCodeList
            // 
            this.rbtnDepartmantsCodeList.AutoSize = true;
            this.rbtnDepartmantsCodeList.Enabled = false;
            this.rbtnDepartmantsCodeList.Location = new System.Drawing.Point(9, 53);
            this.rbtnDepartmantsCodeList.Name = "rbtnDepartmantsCodeList";
            this.rbtnDepartmantsCodeList.Size = new System.Drawing.Size(495, 22);
            this.rbtnDepartmantsCodeList.TabIndex = 1;
            this.rbtnDepartmantsCodeList.Text = "для списка подразделений (по кодам через запятую. Прмер: 1,2,3)";
            this.rbtnDepartmantsCodeList.UseVisualStyleBackColor = true;
            // 
            // RbtnDepartmants
            // 
            this.RbtnDepartmants.AutoSize = true;
            this.RbtnDepartmants.Location = new System.Drawing.Point(271, 24);
            this.RbtnDepartmants.Name = "RbtnDepartmants";
            this.RbtnDepartmants.Size = new System.Drawing.Size(167, 22);
            this.RbtnDepartmants.TabIndex = 0;
            this.RbtnDepartmants.Text = "для Подразделения";
            this.RbtnDepartmants.UseVisualStyleBackColor = true;
            // 
            // grBoxTotalSums
            // 
            this.grBoxTotalSums.Controls.Add(this.chBoxIsFioOrder);
            this.grBoxTotalSums.Controls.Add(this.chBoxTotalForSourceFinance);
            this.grBoxTotalSums.Controls.Add(this.rbtTotalSumsAdDepSums);
            this.grBoxTotalSums.Controls.Add(this.rbtnTotalSumsOnly);
            this.grBoxTotalSums.Location = new System.Drawing.Point(5, 321);
            this.grBoxTotalSums.Name = "grBoxTotalSums";
            this.grBoxTotalSums.Size = new System.Drawing.Size(683, 100);
            this.grBoxTotalSums.TabIndex = 3;
            this.grBoxTotalSums.TabStop = false;
            this.grBoxTotalSums.Text = "Формировать итоги";
            // 
            // chBoxIsFioOrder
            // 
            this.chBoxIsFioOrder.AutoSize = true;
            this.chBoxIsFioOrder.Location = new System.Drawing.Point(320, 24);
            this.chBoxIsFioOrder.Name = "chBoxIsFioOrder";
            this.chBoxIsFioOrder.Size = new System.Drawing.Size(184, 22);
            this.chBoxIsFioOrder.TabIndex = 3;
            this.chBoxIsFioOrder.Text = "Сортировка по Ф.И.О.";
            this.chBoxIsFioOrder.UseVisualStyleBackColor = true;
            // 
            // chBoxTotalForSourceFinance
            // 
            this.chBoxTotalForSourceFinance.AutoSize = true;
            this.chBoxTotalForSourceFinance.Enabled = false;
            this.chBoxTotalForSourceFinance.Location = new System.Drawing.Point(8, 73);
            this.chBoxTotalForSourceFinance.Name = "chBoxTotalForSourceFinance";
            this.chBoxTotalForSourceFinance.Size = new System.Drawing.Size(365, 22);
            this.chBoxTotalForSourceFinance.TabIndex = 2;
            this.chBoxTotalForSourceFinance.Text = "Подводить итоги по источнику финансирования";
            this.chBoxTotalForSourceFinance.UseVisualStyleBackColor = true;
            // 
            // rbtTotalSumsAdDepSums
            // 
            this.rbtTotalSumsAdDepSums.AutoSize = true;
            this.rbtTotalSumsAdDepSums.Location = new System.Drawing.Point(9, 51);
            this.rbtTotalSumsAdDepSums.Name = "rbtTotalSumsAdDepSums";
            this.rbtTotalSumsAdDepSums.Size = new System.Drawing.Size(169, 22);
            this.rbtTotalSumsAdDepSums.TabIndex = 1;
            this.rbtTotalSumsAdDepSums.Text = "Только общие итоги";
            this.rbtTotalSumsAdDepSums.UseVisualStyleBackColor = true;
            // 
            // rbtnTotalSumsOnly
            // 
            this.rbtnTotalSumsOnly.AutoSize = true;
            this.rbtnTotalSumsOnly.Checked = true;
            this.rbtnTotalSumsOnly.Location = new System.Drawing.Point(9, 23);
            this.rbtnTotalSumsOnly.Name = "rbtnTotalSumsOnly";
            this.rbtnTotalSumsOnly.Size = new System.Drawing.Size(301, 22);
            this.rbtnTotalSumsOnly.TabIndex = 0;
            this.rbtnTotalSumsOnly.TabStop = true;
            this.rbtnTotalSumsOnly.Text = "Сведения о сотрудниках и общие итоги";
            this.rbtnTotalSumsOnly.UseVisualStyleBackColor = true;
            // 
            // panelForSelectJournal
            // 
            this.panelForSelectJournal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForSelectJournal.Controls.Add(this.chNotUseTbl);
            this.panelForSelectJournal.Controls.Add(this.chWithoutUder);
            this.panelForSelectJournal.Controls.Add(this.dtxtBoxDateJournalNak);
            this.panelForSelectJournal.Controls.Add(this.rbtnCalcedForPeriod);
            this.panelForSelectJournal.Controls.Add(this.rbtnCurrentCalc);
            this.panelForSelectJournal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelForSelectJournal.Location = new System.Drawing.Point(0, 0);
            this.panelForSelectJournal.Name = "panelForSelectJournal";
            this.panelForSelectJournal.Size = new System.Drawing.Size(701, 57);
            this.panelForSelectJournal.TabIndex = 12;
            // 
            // chNotUseTbl
            // 
            this.chNotUseTbl.AutoSize = true;
            this.chNotUseTbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chNotUseTbl.Location = new System.Drawing.Point(476, 30);
            this.chNotUseTbl.Name = "chNotUseTbl";
            this.chNotUseTbl.Size = new System.Drawing.Size(219, 20);
            this.chNotUseTbl.TabIndex = 15;
            this.chNotUseTbl.Text = "не учитывать часы из табеля";
            this.chNotUseTbl.UseVisualStyleBackColor = true;
            // 
            // chWithoutUder
            // 
            this.chWithoutUder.AutoSize = true;
            this.chWithoutUder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chWithoutUder.Location = new System.Drawing.Point(285, 30);
            this.chWithoutUder.Name = "chWithoutUder";
            this.chWithoutUder.Size = new System.Drawing.Size(168, 20);
            this.chWithoutUder.TabIndex = 14;
            this.chWithoutUder.Text = "не включать выплату";
            this.chWithoutUder.UseVisualStyleBackColor = true;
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
            // dtpDateu
            // 
            this.dtpDateu.AutoSize = true;
            this.dtpDateu.Enabled = false;
            this.dtpDateu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtpDateu.Location = new System.Drawing.Point(228, 451);
            this.dtpDateu.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDateu.Name = "dtpDateu";
            this.dtpDateu.Size = new System.Drawing.Size(103, 32);
            this.dtpDateu.TabIndex = 16;
            this.dtpDateu.TextValue = "";
            // 
            // chUseDateu
            // 
            this.chUseDateu.AutoSize = true;
            this.chUseDateu.Location = new System.Drawing.Point(11, 454);
            this.chUseDateu.Name = "chUseDateu";
            this.chUseDateu.Size = new System.Drawing.Size(210, 22);
            this.chUseDateu.TabIndex = 17;
            this.chUseDateu.Text = "Выделить начисления за :";
            this.chUseDateu.UseVisualStyleBackColor = true;
            this.chUseDateu.CheckedChanged += new System.EventHandler(this.chUseDateu_CheckedChanged);
            // 
            // txtPageSize
            // 
            this.txtPageSize.Location = new System.Drawing.Point(639, 459);
            this.txtPageSize.Name = "txtPageSize";
            this.txtPageSize.Size = new System.Drawing.Size(50, 24);
            this.txtPageSize.TabIndex = 18;
            this.txtPageSize.Text = "1500";
            // 
            // lblPageSize
            // 
            this.lblPageSize.AutoSize = true;
            this.lblPageSize.Location = new System.Drawing.Point(550, 438);
            this.lblPageSize.Name = "lblPageSize";
            this.lblPageSize.Size = new System.Drawing.Size(139, 18);
            this.lblPageSize.TabIndex = 19;
            this.lblPageSize.Text = "Высота страницы :";
            // 
            // WageListSotrudnikFormMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 559);
            this.Name = "WageListSotrudnikFormMainForm";
            this.Text = "Расчетно-платежная ведомость форма П-50 вид 2";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.grBoxDataSource.ResumeLayout(false);
            this.grBoxDataSource.PerformLayout();
            this.grBoxTotalSums.ResumeLayout(false);
            this.grBoxTotalSums.PerformLayout();
            this.panelForSelectJournal.ResumeLayout(false);
            this.panelForSelectJournal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot frs;
        private System.Windows.Forms.GroupBox grBoxDataSource;
        private System.Windows.Forms.GroupBox grBoxTotalSums;
        private System.Windows.Forms.RadioButton rbtnKategorySotr;
        private System.Windows.Forms.RadioButton rbtnSotrCodeList;
        private System.Windows.Forms.RadioButton rbtnDepartmantsCodeList;
        private System.Windows.Forms.RadioButton RbtnDepartmants;
        private System.Windows.Forms.RadioButton rbtnTotalSumsOnly;
        private System.Windows.Forms.RadioButton rbtTotalSumsAdDepSums;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmantsCodeList;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmants;
        private TextBoxWithButton.TextBoxWithButton txtBoxKategorySotr;
        private TextBoxWithButton.TextBoxWithButton txtBoxSotrTabNumList;
        private System.Windows.Forms.Panel panelForSelectJournal;
        private DateTextBox.DateTextBox dtxtBoxDateJournalNak;
        private System.Windows.Forms.RadioButton rbtnCalcedForPeriod;
        private System.Windows.Forms.RadioButton rbtnCurrentCalc;
        private System.Windows.Forms.CheckBox chBoxTotalForSourceFinance;
        private TextBoxWithButton.TextBoxWithButton txtBoxSourceFinance;
        private System.Windows.Forms.CheckBox chBoxSourceFinance;
        private System.Windows.Forms.RadioButton rbtAllSotrFromAllDep;
        private System.Windows.Forms.CheckBox chBoxIsFioOrder;
        private System.Windows.Forms.CheckBox chWithoutUder;
        private System.Windows.Forms.CheckBox chNotUseTbl;
        private System.Windows.Forms.CheckBox chUseDateu;
        private DateTextBox.DateTextBox dtpDateu;
        private System.Windows.Forms.Label lblPageSize;
        private System.Windows.Forms.TextBox txtPageSize;
    }
}
