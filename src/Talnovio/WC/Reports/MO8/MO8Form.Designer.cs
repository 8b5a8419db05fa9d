namespace Talnovio.WC.Reports.MO8
{
    partial class MO8Form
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
            this.groupFromPeriodDate = new System.Windows.Forms.GroupBox();
            this.endperiodDTxtBox = new DateTextBox.DateTextBox();
            this.endperiodLbl = new System.Windows.Forms.Label();
            this.beginperiodDTxtBox = new DateTextBox.DateTextBox();
            this.beginperiodLbl = new System.Windows.Forms.Label();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.reportDataSet = new System.Data.DataSet();
            this.isCalcSaldoChBox = new System.Windows.Forms.CheckBox();
            this.isCreateFromSFChBox = new System.Windows.Forms.CheckBox();
            this.codeSfTxtBox = new System.Windows.Forms.TextBox();
            this.codeSfLbl = new System.Windows.Forms.Label();
            this.oborotkaBtn = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.groupFromPeriodDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 194);
            this.buttonsPanel.Size = new System.Drawing.Size(434, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.codeSfLbl);
            this.workPanel.Controls.Add(this.codeSfTxtBox);
            this.workPanel.Controls.Add(this.oborotkaBtn);
            this.workPanel.Controls.Add(this.isCreateFromSFChBox);
            this.workPanel.Controls.Add(this.isCalcSaldoChBox);
            this.workPanel.Controls.Add(this.groupFromPeriodDate);
            this.workPanel.Size = new System.Drawing.Size(434, 194);
            // 
            // clearBtn
            // 
            this.clearBtn.Visible = false;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(276, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(154, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // groupFromPeriodDate
            // 
            this.groupFromPeriodDate.Controls.Add(this.endperiodDTxtBox);
            this.groupFromPeriodDate.Controls.Add(this.endperiodLbl);
            this.groupFromPeriodDate.Controls.Add(this.beginperiodDTxtBox);
            this.groupFromPeriodDate.Controls.Add(this.beginperiodLbl);
            this.groupFromPeriodDate.Location = new System.Drawing.Point(12, 12);
            this.groupFromPeriodDate.Name = "groupFromPeriodDate";
            this.groupFromPeriodDate.Size = new System.Drawing.Size(313, 63);
            this.groupFromPeriodDate.TabIndex = 4;
            this.groupFromPeriodDate.TabStop = false;
            this.groupFromPeriodDate.Text = "За период";
            // 
            // endperiodDTxtBox
            // 
            this.endperiodDTxtBox.AutoSize = true;
            this.endperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.endperiodDTxtBox.Location = new System.Drawing.Point(195, 22);
            this.endperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.endperiodDTxtBox.Name = "endperiodDTxtBox";
            this.endperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.endperiodDTxtBox.TabIndex = 3;
            this.endperiodDTxtBox.TextValue = "";
            // 
            // endperiodLbl
            // 
            this.endperiodLbl.AutoSize = true;
            this.endperiodLbl.Location = new System.Drawing.Point(163, 30);
            this.endperiodLbl.Name = "endperiodLbl";
            this.endperiodLbl.Size = new System.Drawing.Size(25, 18);
            this.endperiodLbl.TabIndex = 2;
            this.endperiodLbl.Text = "по";
            // 
            // beginperiodDTxtBox
            // 
            this.beginperiodDTxtBox.AutoSize = true;
            this.beginperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.beginperiodDTxtBox.Location = new System.Drawing.Point(42, 22);
            this.beginperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.beginperiodDTxtBox.Name = "beginperiodDTxtBox";
            this.beginperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.beginperiodDTxtBox.TabIndex = 1;
            this.beginperiodDTxtBox.TextValue = "";
            // 
            // beginperiodLbl
            // 
            this.beginperiodLbl.AutoSize = true;
            this.beginperiodLbl.Location = new System.Drawing.Point(10, 30);
            this.beginperiodLbl.Name = "beginperiodLbl";
            this.beginperiodLbl.Size = new System.Drawing.Size(19, 18);
            this.beginperiodLbl.TabIndex = 0;
            this.beginperiodLbl.Text = "С";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{REGISTRATION_KEY}";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\FormP50.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "NewDataSet";
            // 
            // isCalcSaldoChBox
            // 
            this.isCalcSaldoChBox.AutoSize = true;
            this.isCalcSaldoChBox.Checked = true;
            this.isCalcSaldoChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isCalcSaldoChBox.Location = new System.Drawing.Point(12, 90);
            this.isCalcSaldoChBox.Name = "isCalcSaldoChBox";
            this.isCalcSaldoChBox.Size = new System.Drawing.Size(131, 22);
            this.isCalcSaldoChBox.TabIndex = 5;
            this.isCalcSaldoChBox.Text = "Расчет сальдо";
            this.isCalcSaldoChBox.UseVisualStyleBackColor = true;
            this.isCalcSaldoChBox.CheckedChanged += new System.EventHandler(this.isCalcSaldoChBox_CheckedChanged);
            // 
            // isCreateFromSFChBox
            // 
            this.isCreateFromSFChBox.AutoSize = true;
            this.isCreateFromSFChBox.Checked = true;
            this.isCreateFromSFChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isCreateFromSFChBox.Location = new System.Drawing.Point(12, 118);
            this.isCreateFromSFChBox.Name = "isCreateFromSFChBox";
            this.isCreateFromSFChBox.Size = new System.Drawing.Size(345, 22);
            this.isCreateFromSFChBox.TabIndex = 6;
            this.isCreateFromSFChBox.Text = "Формировать по Источнику финансирования";
            this.isCreateFromSFChBox.UseVisualStyleBackColor = true;
            this.isCreateFromSFChBox.CheckedChanged += new System.EventHandler(this.isCreateFromSFChBox_CheckedChanged);
            // 
            // codeSfTxtBox
            // 
            this.codeSfTxtBox.Location = new System.Drawing.Point(122, 146);
            this.codeSfTxtBox.Name = "codeSfTxtBox";
            this.codeSfTxtBox.Size = new System.Drawing.Size(100, 24);
            this.codeSfTxtBox.TabIndex = 7;
            // 
            // codeSfLbl
            // 
            this.codeSfLbl.AutoSize = true;
            this.codeSfLbl.Location = new System.Drawing.Point(9, 149);
            this.codeSfLbl.Name = "codeSfLbl";
            this.codeSfLbl.Size = new System.Drawing.Size(100, 18);
            this.codeSfLbl.TabIndex = 8;
            this.codeSfLbl.Text = "Код ист.фин.";
            // 
            // oborotkaBtn
            // 
            this.oborotkaBtn.Location = new System.Drawing.Point(278, 158);
            this.oborotkaBtn.Name = "oborotkaBtn";
            this.oborotkaBtn.Size = new System.Drawing.Size(151, 29);
            this.oborotkaBtn.TabIndex = 9;
            this.oborotkaBtn.Text = "Оборотка";
            this.oborotkaBtn.UseVisualStyleBackColor = true;
            this.oborotkaBtn.Visible = false;
            this.oborotkaBtn.Click += new System.EventHandler(this.oborotkaBtn_Click);
            // 
            // MO8Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 262);
            this.Name = "MO8Form";
            this.Text = "МО № 8";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.groupFromPeriodDate.ResumeLayout(false);
            this.groupFromPeriodDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupFromPeriodDate;
        private DateTextBox.DateTextBox endperiodDTxtBox;
        private System.Windows.Forms.Label endperiodLbl;
        private DateTextBox.DateTextBox beginperiodDTxtBox;
        private System.Windows.Forms.Label beginperiodLbl;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private System.Windows.Forms.Label codeSfLbl;
        private System.Windows.Forms.TextBox codeSfTxtBox;
        private System.Windows.Forms.CheckBox isCreateFromSFChBox;
        private System.Windows.Forms.CheckBox isCalcSaldoChBox;
        private System.Windows.Forms.Button oborotkaBtn;
    }
}
