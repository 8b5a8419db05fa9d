/*
 * Builds the controls of the pay recalculation form and places them on the inherited work panel.
 * There is a date box for the recalculation date, and three radio buttons choose all departments,
 * one picked department or a list of department codes. A payments group holds a code box and a
 * bank/cash choice, both hidden at first. A progress bar and an employee label stay hidden until a
 * run starts. InitializeComponent wires the OK button, the checkbox and the radio buttons to
 * handlers in the other part of the class.
 */
using System.Windows.Forms;
using System;
using FirebirdSql.Data.FirebirdClient;
namespace Talnovio.WC.Report.ReCalcZP
{
  
    public partial class ReCalcZPForm
    {

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base.Dispose still runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Необходимый метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.DepartSotrSelBox = new System.Windows.Forms.GroupBox();
            this.lblRecalcDate = new System.Windows.Forms.Label();
            this.dtxtRecalcDate = new DateTextBox.DateTextBox();
            this.typePayGBox = new System.Windows.Forms.GroupBox();
            this.bankRBtn = new System.Windows.Forms.RadioButton();
            this.cashRBtn = new System.Windows.Forms.RadioButton();
            this.codeNuLbl = new System.Windows.Forms.Label();
            this.codeNuTxtBox = new System.Windows.Forms.TextBox();
            this.closePayChBox = new System.Windows.Forms.CheckBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.sotrudnikLbl = new System.Windows.Forms.Label();
            this.txtBoxDepartmantsCodeList = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnDepartmantsCodeList = new System.Windows.Forms.RadioButton();
            this.selDepRbtn = new System.Windows.Forms.RadioButton();
            this.allDepRbtn = new System.Windows.Forms.RadioButton();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.DepartSotrSelBox.SuspendLayout();
            this.typePayGBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 244);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.DepartSotrSelBox);
            this.workPanel.Size = new System.Drawing.Size(832, 244);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "repDS";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.OwnerForm = this;
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.frs});
            // 
            // frs
            // 
            this.frs.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\CalcZP.rst";
            this.frs.ReportName = "";
            this.frs.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // DepartSotrSelBox
            // 
            this.DepartSotrSelBox.Controls.Add(this.lblRecalcDate);
            this.DepartSotrSelBox.Controls.Add(this.dtxtRecalcDate);
            this.DepartSotrSelBox.Controls.Add(this.typePayGBox);
            this.DepartSotrSelBox.Controls.Add(this.progressBar);
            this.DepartSotrSelBox.Controls.Add(this.sotrudnikLbl);
            this.DepartSotrSelBox.Controls.Add(this.txtBoxDepartmantsCodeList);
            this.DepartSotrSelBox.Controls.Add(this.txtBoxDepartmants);
            this.DepartSotrSelBox.Controls.Add(this.rbtnDepartmantsCodeList);
            this.DepartSotrSelBox.Controls.Add(this.selDepRbtn);
            this.DepartSotrSelBox.Controls.Add(this.allDepRbtn);
            this.DepartSotrSelBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DepartSotrSelBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DepartSotrSelBox.Location = new System.Drawing.Point(0, 0);
            this.DepartSotrSelBox.Margin = new System.Windows.Forms.Padding(4);
            this.DepartSotrSelBox.Name = "DepartSotrSelBox";
            this.DepartSotrSelBox.Padding = new System.Windows.Forms.Padding(4);
            this.DepartSotrSelBox.Size = new System.Drawing.Size(832, 244);
            this.DepartSotrSelBox.TabIndex = 1;
            this.DepartSotrSelBox.TabStop = false;
            this.DepartSotrSelBox.Text = "Пересчет ЗП";
            // 
            // lblRecalcDate
            // 
            this.lblRecalcDate.AutoSize = true;
            this.lblRecalcDate.Location = new System.Drawing.Point(34, 39);
            this.lblRecalcDate.Name = "lblRecalcDate";
            this.lblRecalcDate.Size = new System.Drawing.Size(140, 20);
            this.lblRecalcDate.TabIndex = 19;
            this.lblRecalcDate.Text = "Дата пересчета :";
            // 
            // dtxtRecalcDate
            // 
            this.dtxtRecalcDate.AutoSize = true;
            this.dtxtRecalcDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtRecalcDate.Location = new System.Drawing.Point(181, 39);
            this.dtxtRecalcDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtRecalcDate.Name = "dtxtRecalcDate";
            this.dtxtRecalcDate.Size = new System.Drawing.Size(103, 32);
            this.dtxtRecalcDate.TabIndex = 18;
            this.dtxtRecalcDate.TextValue = "";
            // 
            // typePayGBox
            // 
            this.typePayGBox.Controls.Add(this.bankRBtn);
            this.typePayGBox.Controls.Add(this.cashRBtn);
            this.typePayGBox.Controls.Add(this.codeNuLbl);
            this.typePayGBox.Controls.Add(this.codeNuTxtBox);
            this.typePayGBox.Controls.Add(this.closePayChBox);
            this.typePayGBox.Location = new System.Drawing.Point(544, 52);
            this.typePayGBox.Name = "typePayGBox";
            this.typePayGBox.Size = new System.Drawing.Size(268, 101);
            this.typePayGBox.TabIndex = 17;
            this.typePayGBox.TabStop = false;
            this.typePayGBox.Text = "Выплаты";
            // 
            // bankRBtn
            // 
            this.bankRBtn.AutoSize = true;
            this.bankRBtn.Checked = true;
            this.bankRBtn.Location = new System.Drawing.Point(134, 76);
            this.bankRBtn.Name = "bankRBtn";
            this.bankRBtn.Size = new System.Drawing.Size(91, 24);
            this.bankRBtn.TabIndex = 24;
            this.bankRBtn.TabStop = true;
            this.bankRBtn.Text = "по банку";
            this.bankRBtn.UseVisualStyleBackColor = true;
            this.bankRBtn.Visible = false;
            // 
            // cashRBtn
            // 
            this.cashRBtn.AutoSize = true;
            this.cashRBtn.Location = new System.Drawing.Point(21, 76);
            this.cashRBtn.Name = "cashRBtn";
            this.cashRBtn.Size = new System.Drawing.Size(91, 24);
            this.cashRBtn.TabIndex = 23;
            this.cashRBtn.Text = "по кассе";
            this.cashRBtn.UseVisualStyleBackColor = true;
            this.cashRBtn.Visible = false;
            // 
            // codeNuLbl
            // 
            this.codeNuLbl.AutoSize = true;
            this.codeNuLbl.Location = new System.Drawing.Point(19, 52);
            this.codeNuLbl.Name = "codeNuLbl";
            this.codeNuLbl.Size = new System.Drawing.Size(65, 20);
            this.codeNuLbl.TabIndex = 22;
            this.codeNuLbl.Text = "Код НУ";
            this.codeNuLbl.Visible = false;
            // 
            // codeNuTxtBox
            // 
            this.codeNuTxtBox.Location = new System.Drawing.Point(87, 49);
            this.codeNuTxtBox.Name = "codeNuTxtBox";
            this.codeNuTxtBox.Size = new System.Drawing.Size(60, 26);
            this.codeNuTxtBox.TabIndex = 21;
            this.codeNuTxtBox.Text = "767";
            this.codeNuTxtBox.Visible = false;
            // 
            // closePayChBox
            // 
            this.closePayChBox.AutoSize = true;
            this.closePayChBox.Location = new System.Drawing.Point(23, 27);
            this.closePayChBox.Name = "closePayChBox";
            this.closePayChBox.Size = new System.Drawing.Size(184, 24);
            this.closePayChBox.TabIndex = 20;
            this.closePayChBox.Text = "Закрывать выплаты";
            this.closePayChBox.UseVisualStyleBackColor = true;
            this.closePayChBox.CheckedChanged += new System.EventHandler(this.closePayChBox_CheckedChanged);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(19, 159);
            this.progressBar.MarqueeAnimationSpeed = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(793, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 16;
            this.progressBar.Visible = false;
            // 
            // sotrudnikLbl
            // 
            this.sotrudnikLbl.AutoSize = true;
            this.sotrudnikLbl.Location = new System.Drawing.Point(16, 191);
            this.sotrudnikLbl.Name = "sotrudnikLbl";
            this.sotrudnikLbl.Size = new System.Drawing.Size(45, 20);
            this.sotrudnikLbl.TabIndex = 10;
            this.sotrudnikLbl.Text = "____";
            this.sotrudnikLbl.Visible = false;
            // 
            // txtBoxDepartmantsCodeList
            // 
            this.txtBoxDepartmantsCodeList.Enabled = false;
            this.txtBoxDepartmantsCodeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmantsCodeList.Location = new System.Drawing.Point(270, 114);
            this.txtBoxDepartmantsCodeList.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmantsCodeList.Name = "txtBoxDepartmantsCodeList";
            this.txtBoxDepartmantsCodeList.ReadOnly = false;
            this.txtBoxDepartmantsCodeList.Size = new System.Drawing.Size(267, 26);
            this.txtBoxDepartmantsCodeList.TabIndex = 7;
            this.txtBoxDepartmantsCodeList.TextValue = "";
            this.txtBoxDepartmantsCodeList.Load += new System.EventHandler(this.txtBoxDepartmantsList_Load);
            // 
            // txtBoxDepartmants
            // 
            this.txtBoxDepartmants.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmants.Location = new System.Drawing.Point(270, 88);
            this.txtBoxDepartmants.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmants.Name = "txtBoxDepartmants";
            this.txtBoxDepartmants.ReadOnly = false;
            this.txtBoxDepartmants.Size = new System.Drawing.Size(267, 26);
            this.txtBoxDepartmants.TabIndex = 5;
            this.txtBoxDepartmants.TextValue = "";
            this.txtBoxDepartmants.Click += new System.EventHandler(this.txtBoxDepartmants_Click);
            // 
            // rbtnDepartmantsCodeList
            // 
            this.rbtnDepartmantsCodeList.AutoSize = true;
            this.rbtnDepartmantsCodeList.Location = new System.Drawing.Point(20, 114);
            this.rbtnDepartmantsCodeList.Margin = new System.Windows.Forms.Padding(4);
            this.rbtnDepartmantsCodeList.Name = "rbtnDepartmantsCodeList";
            this.rbtnDepartmantsCodeList.Size = new System.Drawing.Size(203, 24);
            this.rbtnDepartmantsCodeList.TabIndex = 4;
            this.rbtnDepartmantsCodeList.Text = "списка подразделений";
            this.rbtnDepartmantsCodeList.UseVisualStyleBackColor = true;
            this.rbtnDepartmantsCodeList.CheckedChanged += new System.EventHandler(this.listDepRbtn_CheckedChanged);
            // 
            // selDepRbtn
            // 
            this.selDepRbtn.AutoSize = true;
            this.selDepRbtn.Location = new System.Drawing.Point(20, 90);
            this.selDepRbtn.Margin = new System.Windows.Forms.Padding(4);
            this.selDepRbtn.Name = "selDepRbtn";
            this.selDepRbtn.Size = new System.Drawing.Size(242, 24);
            this.selDepRbtn.TabIndex = 3;
            this.selDepRbtn.Text = "выбранного подразделения";
            this.selDepRbtn.UseVisualStyleBackColor = true;
            this.selDepRbtn.CheckedChanged += new System.EventHandler(this.selDepRbtn_CheckedChanged);
            // 
            // allDepRbtn
            // 
            this.allDepRbtn.AutoSize = true;
            this.allDepRbtn.Location = new System.Drawing.Point(20, 67);
            this.allDepRbtn.Margin = new System.Windows.Forms.Padding(4);
            this.allDepRbtn.Name = "allDepRbtn";
            this.allDepRbtn.Size = new System.Drawing.Size(185, 24);
            this.allDepRbtn.TabIndex = 0;
            this.allDepRbtn.Text = "всех подразделений";
            this.allDepRbtn.UseVisualStyleBackColor = true;
            this.allDepRbtn.CheckedChanged += new System.EventHandler(this.allDepRbtn_CheckedChanged);
            // 
            // ReCalcZPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 312);
            this.Name = "ReCalcZPForm";
            this.Text = "Пересчет ЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.DepartSotrSelBox.ResumeLayout(false);
            this.DepartSotrSelBox.PerformLayout();
            this.typePayGBox.ResumeLayout(false);
            this.typePayGBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// createWindow compares the requested report name with this value to decide whether this
        /// form is built.
        /// </summary>
        public static string REPORTNAME = "REPORT_RECALCZP";
        public System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot frs;
        public System.Windows.Forms.GroupBox DepartSotrSelBox;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmantsCodeList;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmants;
        private System.Windows.Forms.RadioButton selDepRbtn;
        private System.Windows.Forms.RadioButton allDepRbtn;
        private Label sotrudnikLbl;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.RadioButton rbtnDepartmantsCodeList;
        private System.Windows.Forms.GroupBox typePayGBox;
        private System.Windows.Forms.CheckBox closePayChBox;
        private System.Windows.Forms.Label codeNuLbl;
        private System.Windows.Forms.TextBox codeNuTxtBox;
        private RadioButton bankRBtn;
        private RadioButton cashRBtn;
        private Label lblRecalcDate;
        private DateTextBox.DateTextBox dtxtRecalcDate;
    }
}
