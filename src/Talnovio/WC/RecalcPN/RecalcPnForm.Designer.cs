namespace Talnovio.WC.RecalcPN
{
    partial class RecalcPnForm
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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.sotrudnikLbl = new System.Windows.Forms.Label();
            this.txtBoxDepartmantsCodeList = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnDepartmantsCodeList = new System.Windows.Forms.RadioButton();
            this.selDepRbtn = new System.Windows.Forms.RadioButton();
            this.allDepRbtn = new System.Windows.Forms.RadioButton();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.yearLbl = new System.Windows.Forms.Label();
            this.yearTxtBox = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.correctRecalcPn = new System.Windows.Forms.CheckBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 214);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.correctRecalcPn);
            this.workPanel.Controls.Add(this.yearTxtBox);
            this.workPanel.Controls.Add(this.yearLbl);
            this.workPanel.Controls.Add(this.progressBar);
            this.workPanel.Controls.Add(this.sotrudnikLbl);
            this.workPanel.Controls.Add(this.txtBoxDepartmantsCodeList);
            this.workPanel.Controls.Add(this.txtBoxDepartmants);
            this.workPanel.Controls.Add(this.rbtnDepartmantsCodeList);
            this.workPanel.Controls.Add(this.selDepRbtn);
            this.workPanel.Controls.Add(this.allDepRbtn);
            this.workPanel.Size = new System.Drawing.Size(832, 214);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(18, 138);
            this.progressBar.MarqueeAnimationSpeed = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(793, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 23;
            this.progressBar.Visible = false;
            // 
            // sotrudnikLbl
            // 
            this.sotrudnikLbl.AutoSize = true;
            this.sotrudnikLbl.Location = new System.Drawing.Point(15, 173);
            this.sotrudnikLbl.Name = "sotrudnikLbl";
            this.sotrudnikLbl.Size = new System.Drawing.Size(40, 18);
            this.sotrudnikLbl.TabIndex = 22;
            this.sotrudnikLbl.Text = "____";
            this.sotrudnikLbl.Visible = false;
            // 
            // txtBoxDepartmantsCodeList
            // 
            this.txtBoxDepartmantsCodeList.Enabled = false;
            this.txtBoxDepartmantsCodeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmantsCodeList.Location = new System.Drawing.Point(269, 93);
            this.txtBoxDepartmantsCodeList.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmantsCodeList.Name = "txtBoxDepartmantsCodeList";
            this.txtBoxDepartmantsCodeList.ReadOnly = false;
            this.txtBoxDepartmantsCodeList.Size = new System.Drawing.Size(267, 26);
            this.txtBoxDepartmantsCodeList.TabIndex = 21;
            this.txtBoxDepartmantsCodeList.TextValue = "";
            // 
            // txtBoxDepartmants
            // 
            this.txtBoxDepartmants.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmants.Location = new System.Drawing.Point(269, 67);
            this.txtBoxDepartmants.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmants.Name = "txtBoxDepartmants";
            this.txtBoxDepartmants.ReadOnly = false;
            this.txtBoxDepartmants.Size = new System.Drawing.Size(267, 26);
            this.txtBoxDepartmants.TabIndex = 20;
            this.txtBoxDepartmants.TextValue = "";
            this.txtBoxDepartmants.Click += new System.EventHandler(this.txtBoxDepartmants_Click_1);
            // 
            // rbtnDepartmantsCodeList
            // 
            this.rbtnDepartmantsCodeList.AutoSize = true;
            this.rbtnDepartmantsCodeList.Location = new System.Drawing.Point(19, 93);
            this.rbtnDepartmantsCodeList.Margin = new System.Windows.Forms.Padding(4);
            this.rbtnDepartmantsCodeList.Name = "rbtnDepartmantsCodeList";
            this.rbtnDepartmantsCodeList.Size = new System.Drawing.Size(186, 22);
            this.rbtnDepartmantsCodeList.TabIndex = 19;
            this.rbtnDepartmantsCodeList.Text = "списка подразделений";
            this.rbtnDepartmantsCodeList.UseVisualStyleBackColor = true;
            this.rbtnDepartmantsCodeList.CheckedChanged += new System.EventHandler(this.rbtnDepartmantsCodeList_CheckedChanged);
            // 
            // selDepRbtn
            // 
            this.selDepRbtn.AutoSize = true;
            this.selDepRbtn.Location = new System.Drawing.Point(19, 69);
            this.selDepRbtn.Margin = new System.Windows.Forms.Padding(4);
            this.selDepRbtn.Name = "selDepRbtn";
            this.selDepRbtn.Size = new System.Drawing.Size(222, 22);
            this.selDepRbtn.TabIndex = 18;
            this.selDepRbtn.Text = "выбранного подразделения";
            this.selDepRbtn.UseVisualStyleBackColor = true;
            this.selDepRbtn.CheckedChanged += new System.EventHandler(this.selDepRbtn_CheckedChanged);
            // 
            // allDepRbtn
            // 
            this.allDepRbtn.AutoSize = true;
            this.allDepRbtn.Location = new System.Drawing.Point(19, 46);
            this.allDepRbtn.Margin = new System.Windows.Forms.Padding(4);
            this.allDepRbtn.Name = "allDepRbtn";
            this.allDepRbtn.Size = new System.Drawing.Size(169, 22);
            this.allDepRbtn.TabIndex = 17;
            this.allDepRbtn.Text = "всех подразделений";
            this.allDepRbtn.UseVisualStyleBackColor = true;
            this.allDepRbtn.CheckedChanged += new System.EventHandler(this.allDepRbtn_CheckedChanged);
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
            this.fileReportSlot1});
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\cashdocresume.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // yearLbl
            // 
            this.yearLbl.AutoSize = true;
            this.yearLbl.Location = new System.Drawing.Point(16, 9);
            this.yearLbl.Name = "yearLbl";
            this.yearLbl.Size = new System.Drawing.Size(110, 18);
            this.yearLbl.TabIndex = 24;
            this.yearLbl.Text = "Год пересчета";
            // 
            // yearTxtBox
            // 
            this.yearTxtBox.Location = new System.Drawing.Point(141, 6);
            this.yearTxtBox.Name = "yearTxtBox";
            this.yearTxtBox.Size = new System.Drawing.Size(64, 24);
            this.yearTxtBox.TabIndex = 25;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(101, 22);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // correctRecalcPn
            // 
            this.correctRecalcPn.AutoSize = true;
            this.correctRecalcPn.Location = new System.Drawing.Point(234, 8);
            this.correctRecalcPn.Name = "correctRecalcPn";
            this.correctRecalcPn.Size = new System.Drawing.Size(525, 22);
            this.correctRecalcPn.TabIndex = 26;
            this.correctRecalcPn.Text = "Скорректировать и занести разницу с учетм ранее расчитанной суммы";
            this.correctRecalcPn.UseVisualStyleBackColor = true;
            this.correctRecalcPn.Visible = false;
            // 
            // RecalcPnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 282);
            this.Controls.Add(this.checkBox1);
            this.Name = "RecalcPnForm";
            this.Text = "Пересчет Подоходного налога";
            this.Load += new System.EventHandler(this.RecalcPnForm_Load);
            this.Controls.SetChildIndex(this.checkBox1, 0);
            this.Controls.SetChildIndex(this.buttonsPanel, 0);
            this.Controls.SetChildIndex(this.workPanel, 0);
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label sotrudnikLbl;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmantsCodeList;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmants;
        private System.Windows.Forms.RadioButton rbtnDepartmantsCodeList;
        private System.Windows.Forms.RadioButton selDepRbtn;
        private System.Windows.Forms.RadioButton allDepRbtn;
        public System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private System.Windows.Forms.TextBox yearTxtBox;
        private System.Windows.Forms.Label yearLbl;
        private System.Windows.Forms.CheckBox correctRecalcPn;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
