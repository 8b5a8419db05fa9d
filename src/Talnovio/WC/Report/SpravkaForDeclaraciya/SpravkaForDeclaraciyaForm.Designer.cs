namespace Talnovio.WC.Report.SpravkaForDeclaraciya
{
    partial class SpravkaForDeclaraciyaForm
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
            this.label3 = new System.Windows.Forms.Label();
            this.dtxtBoxEndDate = new DateTextBox.DateTextBox();
            this.dtxtBegDate = new DateTextBox.DateTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBoxSotr = new TextBoxWithButton.TextBoxWithButton();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.chAddMonthBefore = new System.Windows.Forms.CheckBox();
            this.txtMatPom3 = new System.Windows.Forms.TextBox();
            this.txtMatPom2 = new System.Windows.Forms.TextBox();
            this.txtMatPom1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtOtherNuch3 = new System.Windows.Forms.TextBox();
            this.txtOtherNuch2 = new System.Windows.Forms.TextBox();
            this.txtOtherNuch1 = new System.Windows.Forms.TextBox();
            this.txtUdr3 = new System.Windows.Forms.TextBox();
            this.txtUdr2 = new System.Windows.Forms.TextBox();
            this.txtUdr1 = new System.Windows.Forms.TextBox();
            this.txtNuch3 = new System.Windows.Forms.TextBox();
            this.txtNuch2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNuch1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBoxDep = new TextBoxWithButton.TextBoxWithButton();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 228);
            this.buttonsPanel.Size = new System.Drawing.Size(551, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.label4);
            this.workPanel.Controls.Add(this.txtBoxDep);
            this.workPanel.Controls.Add(this.txtMatPom3);
            this.workPanel.Controls.Add(this.txtMatPom2);
            this.workPanel.Controls.Add(this.txtMatPom1);
            this.workPanel.Controls.Add(this.label13);
            this.workPanel.Controls.Add(this.txtOtherNuch3);
            this.workPanel.Controls.Add(this.txtOtherNuch2);
            this.workPanel.Controls.Add(this.txtOtherNuch1);
            this.workPanel.Controls.Add(this.txtUdr3);
            this.workPanel.Controls.Add(this.txtUdr2);
            this.workPanel.Controls.Add(this.txtUdr1);
            this.workPanel.Controls.Add(this.txtNuch3);
            this.workPanel.Controls.Add(this.txtNuch2);
            this.workPanel.Controls.Add(this.label8);
            this.workPanel.Controls.Add(this.label9);
            this.workPanel.Controls.Add(this.label11);
            this.workPanel.Controls.Add(this.txtNuch1);
            this.workPanel.Controls.Add(this.chAddMonthBefore);
            this.workPanel.Controls.Add(this.label3);
            this.workPanel.Controls.Add(this.dtxtBoxEndDate);
            this.workPanel.Controls.Add(this.dtxtBegDate);
            this.workPanel.Controls.Add(this.label2);
            this.workPanel.Controls.Add(this.label1);
            this.workPanel.Controls.Add(this.txtBoxSotr);
            this.workPanel.Size = new System.Drawing.Size(551, 228);
            // 
            // clearBtn
            // 
            this.clearBtn.Location = new System.Drawing.Point(12, 22);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(425, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(306, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(262, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 18);
            this.label3.TabIndex = 21;
            this.label3.Text = " по";
            // 
            // dtxtBoxEndDate
            // 
            this.dtxtBoxEndDate.AutoSize = true;
            this.dtxtBoxEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtBoxEndDate.Location = new System.Drawing.Point(307, 78);
            this.dtxtBoxEndDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtBoxEndDate.Name = "dtxtBoxEndDate";
            this.dtxtBoxEndDate.Size = new System.Drawing.Size(103, 32);
            this.dtxtBoxEndDate.TabIndex = 20;
            this.dtxtBoxEndDate.TextValue = "";
            // 
            // dtxtBegDate
            // 
            this.dtxtBegDate.AutoSize = true;
            this.dtxtBegDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtBegDate.Location = new System.Drawing.Point(152, 78);
            this.dtxtBegDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtBegDate.Name = "dtxtBegDate";
            this.dtxtBegDate.Size = new System.Drawing.Size(103, 32);
            this.dtxtBegDate.TabIndex = 19;
            this.dtxtBegDate.TextValue = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 18);
            this.label2.TabIndex = 18;
            this.label2.Text = "за период : с";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 18);
            this.label1.TabIndex = 17;
            this.label1.Text = "для сотрудника";
            // 
            // txtBoxSotr
            // 
            this.txtBoxSotr.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxSotr.Location = new System.Drawing.Point(155, 52);
            this.txtBoxSotr.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxSotr.Name = "txtBoxSotr";
            this.txtBoxSotr.ReadOnly = false;
            this.txtBoxSotr.Size = new System.Drawing.Size(352, 26);
            this.txtBoxSotr.TabIndex = 16;
            this.txtBoxSotr.TextValue = "";
            this.txtBoxSotr.Click += new System.EventHandler(this.txtBoxSotr_Click);
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "NewDataSet";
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
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\wagetotal_declaraciya.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // chAddMonthBefore
            // 
            this.chAddMonthBefore.AutoSize = true;
            this.chAddMonthBefore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chAddMonthBefore.Location = new System.Drawing.Point(15, 117);
            this.chAddMonthBefore.Name = "chAddMonthBefore";
            this.chAddMonthBefore.Size = new System.Drawing.Size(160, 20);
            this.chAddMonthBefore.TabIndex = 41;
            this.chAddMonthBefore.Text = "добавить в начало : ";
            this.chAddMonthBefore.UseVisualStyleBackColor = true;
            this.chAddMonthBefore.Click += new System.EventHandler(this.chAddMonthBefore_Click);
            // 
            // txtMatPom3
            // 
            this.txtMatPom3.Enabled = false;
            this.txtMatPom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtMatPom3.Location = new System.Drawing.Point(238, 195);
            this.txtMatPom3.Name = "txtMatPom3";
            this.txtMatPom3.Size = new System.Drawing.Size(62, 20);
            this.txtMatPom3.TabIndex = 57;
            this.txtMatPom3.Text = "0";
            // 
            // txtMatPom2
            // 
            this.txtMatPom2.Enabled = false;
            this.txtMatPom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtMatPom2.Location = new System.Drawing.Point(238, 175);
            this.txtMatPom2.Name = "txtMatPom2";
            this.txtMatPom2.Size = new System.Drawing.Size(62, 20);
            this.txtMatPom2.TabIndex = 56;
            this.txtMatPom2.Text = "0";
            // 
            // txtMatPom1
            // 
            this.txtMatPom1.Enabled = false;
            this.txtMatPom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtMatPom1.Location = new System.Drawing.Point(238, 154);
            this.txtMatPom1.Name = "txtMatPom1";
            this.txtMatPom1.Size = new System.Drawing.Size(62, 20);
            this.txtMatPom1.TabIndex = 55;
            this.txtMatPom1.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label13.Location = new System.Drawing.Point(233, 138);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 13);
            this.label13.TabIndex = 54;
            this.label13.Text = "мат.помощь :\r\n";
            // 
            // txtOtherNuch3
            // 
            this.txtOtherNuch3.Enabled = false;
            this.txtOtherNuch3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOtherNuch3.Location = new System.Drawing.Point(306, 195);
            this.txtOtherNuch3.Name = "txtOtherNuch3";
            this.txtOtherNuch3.Size = new System.Drawing.Size(62, 20);
            this.txtOtherNuch3.TabIndex = 53;
            this.txtOtherNuch3.Text = "0";
            // 
            // txtOtherNuch2
            // 
            this.txtOtherNuch2.Enabled = false;
            this.txtOtherNuch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOtherNuch2.Location = new System.Drawing.Point(306, 175);
            this.txtOtherNuch2.Name = "txtOtherNuch2";
            this.txtOtherNuch2.Size = new System.Drawing.Size(62, 20);
            this.txtOtherNuch2.TabIndex = 52;
            this.txtOtherNuch2.Text = "0";
            // 
            // txtOtherNuch1
            // 
            this.txtOtherNuch1.Enabled = false;
            this.txtOtherNuch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOtherNuch1.Location = new System.Drawing.Point(306, 154);
            this.txtOtherNuch1.Name = "txtOtherNuch1";
            this.txtOtherNuch1.Size = new System.Drawing.Size(62, 20);
            this.txtOtherNuch1.TabIndex = 51;
            this.txtOtherNuch1.Text = "0";
            // 
            // txtUdr3
            // 
            this.txtUdr3.Enabled = false;
            this.txtUdr3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtUdr3.Location = new System.Drawing.Point(157, 194);
            this.txtUdr3.Name = "txtUdr3";
            this.txtUdr3.Size = new System.Drawing.Size(62, 20);
            this.txtUdr3.TabIndex = 50;
            this.txtUdr3.Text = "0";
            // 
            // txtUdr2
            // 
            this.txtUdr2.Enabled = false;
            this.txtUdr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtUdr2.Location = new System.Drawing.Point(157, 174);
            this.txtUdr2.Name = "txtUdr2";
            this.txtUdr2.Size = new System.Drawing.Size(62, 20);
            this.txtUdr2.TabIndex = 49;
            this.txtUdr2.Text = "0";
            // 
            // txtUdr1
            // 
            this.txtUdr1.Enabled = false;
            this.txtUdr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtUdr1.Location = new System.Drawing.Point(157, 153);
            this.txtUdr1.Name = "txtUdr1";
            this.txtUdr1.Size = new System.Drawing.Size(62, 20);
            this.txtUdr1.TabIndex = 48;
            this.txtUdr1.Text = "0";
            // 
            // txtNuch3
            // 
            this.txtNuch3.Enabled = false;
            this.txtNuch3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNuch3.Location = new System.Drawing.Point(89, 194);
            this.txtNuch3.Name = "txtNuch3";
            this.txtNuch3.Size = new System.Drawing.Size(62, 20);
            this.txtNuch3.TabIndex = 47;
            this.txtNuch3.Text = "0";
            // 
            // txtNuch2
            // 
            this.txtNuch2.Enabled = false;
            this.txtNuch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNuch2.Location = new System.Drawing.Point(89, 174);
            this.txtNuch2.Name = "txtNuch2";
            this.txtNuch2.Size = new System.Drawing.Size(62, 20);
            this.txtNuch2.TabIndex = 46;
            this.txtNuch2.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(303, 138);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 45;
            this.label8.Text = "комп.налога :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(150, 137);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 44;
            this.label9.Text = "удержано ЕСВ :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new System.Drawing.Point(86, 137);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 43;
            this.label11.Text = "начислено :";
            // 
            // txtNuch1
            // 
            this.txtNuch1.Enabled = false;
            this.txtNuch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNuch1.Location = new System.Drawing.Point(89, 153);
            this.txtNuch1.Name = "txtNuch1";
            this.txtNuch1.Size = new System.Drawing.Size(62, 20);
            this.txtNuch1.TabIndex = 42;
            this.txtNuch1.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(146, 18);
            this.label4.TabIndex = 59;
            this.label4.Text = "для подразделения";
            // 
            // txtBoxDep
            // 
            this.txtBoxDep.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDep.Location = new System.Drawing.Point(155, 4);
            this.txtBoxDep.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDep.Name = "txtBoxDep";
            this.txtBoxDep.ReadOnly = false;
            this.txtBoxDep.Size = new System.Drawing.Size(352, 26);
            this.txtBoxDep.TabIndex = 58;
            this.txtBoxDep.TextValue = "";
            this.txtBoxDep.Click += new System.EventHandler(this.txtBoxDep_Click);
            // 
            // SpravkaForDeclaraciyaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 296);
            this.Name = "SpravkaForDeclaraciyaForm";
            this.Text = "Справка для декларации";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label3;
        private DateTextBox.DateTextBox dtxtBoxEndDate;
        private DateTextBox.DateTextBox dtxtBegDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private TextBoxWithButton.TextBoxWithButton txtBoxSotr;
        private System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private System.Windows.Forms.CheckBox chAddMonthBefore;
        private System.Windows.Forms.TextBox txtMatPom3;
        private System.Windows.Forms.TextBox txtMatPom2;
        private System.Windows.Forms.TextBox txtMatPom1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtOtherNuch3;
        private System.Windows.Forms.TextBox txtOtherNuch2;
        private System.Windows.Forms.TextBox txtOtherNuch1;
        private System.Windows.Forms.TextBox txtUdr3;
        private System.Windows.Forms.TextBox txtUdr2;
        private System.Windows.Forms.TextBox txtUdr1;
        private System.Windows.Forms.TextBox txtNuch3;
        private System.Windows.Forms.TextBox txtNuch2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtNuch1;
        private System.Windows.Forms.Label label4;
        private TextBoxWithButton.TextBoxWithButton txtBoxDep;
    }
}
