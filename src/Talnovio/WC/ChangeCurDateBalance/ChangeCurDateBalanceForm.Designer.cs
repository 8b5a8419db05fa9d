namespace Talnovio.WC.ChangeCurDateBalance
{
    partial class ChangeCurDateBalanceForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.datebalanceLbl = new System.Windows.Forms.Label();
            this.datebalanceDTxtBox = new DateTextBox.DateTextBox();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 60);
            this.buttonsPanel.Size = new System.Drawing.Size(436, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.datebalanceDTxtBox);
            this.workPanel.Controls.Add(this.datebalanceLbl);
            this.workPanel.Size = new System.Drawing.Size(436, 60);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(310, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(190, 22);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // datebalanceLbl
            // 
            this.datebalanceLbl.AutoSize = true;
            this.datebalanceLbl.Location = new System.Drawing.Point(16, 20);
            this.datebalanceLbl.Name = "datebalanceLbl";
            this.datebalanceLbl.Size = new System.Drawing.Size(106, 18);
            this.datebalanceLbl.TabIndex = 0;
            this.datebalanceLbl.Text = "Дата Баланса";
            // 
            // datebalanceDTxtBox
            // 
            this.datebalanceDTxtBox.AutoSize = true;
            this.datebalanceDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datebalanceDTxtBox.Location = new System.Drawing.Point(129, 13);
            this.datebalanceDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datebalanceDTxtBox.Name = "datebalanceDTxtBox";
            this.datebalanceDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datebalanceDTxtBox.TabIndex = 1;
            this.datebalanceDTxtBox.TextValue = "";
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "repDS";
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
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\balance.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // ChangeCurDateBalanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 128);
            this.Name = "ChangeCurDateBalanceForm";
            this.Text = "Дата Баланса";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public static string REPORTNAME = "CHANGE_CUR_DATE_BALANCE";

        private ReportCalcZPForm report;
        private System.Windows.Forms.Label datebalanceLbl;
        private DateTextBox.DateTextBox datebalanceDTxtBox;
        public System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        
    }
}
