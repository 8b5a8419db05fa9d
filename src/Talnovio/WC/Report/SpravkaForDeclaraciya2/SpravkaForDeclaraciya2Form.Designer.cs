namespace Talnovio.WC.Report.SpravkaForDeclaraciya2
{
    partial class SpravkaForDeclaraciya2Form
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
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters11 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters12 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBoxDep = new TextBoxWithButton.TextBoxWithButton();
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
            this.chAddMonthBefore = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtxtBoxEndDate = new DateTextBox.DateTextBox();
            this.dtxtBegDate = new DateTextBox.DateTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBoxSotr = new TextBoxWithButton.TextBoxWithButton();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.nameOrgForSpravkaLbl = new System.Windows.Forms.Label();
            this.nameOrgForSpravkaTxtBox = new System.Windows.Forms.TextBox();
            this.rtfExportFilter1 = new PerpetuumSoft.Reporting.Export.Rtf.RtfExportFilter(this.components);
            this.excelXmlExportFilter1 = new PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter(this.components);
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 290);
            this.buttonsPanel.Size = new System.Drawing.Size(537, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.nameOrgForSpravkaTxtBox);
            this.workPanel.Controls.Add(this.nameOrgForSpravkaLbl);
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
            this.workPanel.Size = new System.Drawing.Size(537, 290);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            this.cancelBtn.Location = new System.Drawing.Point(411, 21);
            this.okBtn.Location = new System.Drawing.Point(277, 21);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(146, 18);
            this.label4.TabIndex = 84;
            this.label4.Text = "для подразделения";
            // 
            // txtBoxDep
            // 
            this.txtBoxDep.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDep.Location = new System.Drawing.Point(159, 6);
            this.txtBoxDep.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDep.Name = "txtBoxDep";
            this.txtBoxDep.ReadOnly = false;
            this.txtBoxDep.Size = new System.Drawing.Size(352, 26);
            this.txtBoxDep.TabIndex = 83;
            this.txtBoxDep.TextValue = "";
            this.txtBoxDep.Click += new System.EventHandler(this.txtBoxDep_Click);
            // 
            // txtMatPom3
            // 
            this.txtMatPom3.Enabled = false;
            this.txtMatPom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtMatPom3.Location = new System.Drawing.Point(242, 255);
            this.txtMatPom3.Name = "txtMatPom3";
            this.txtMatPom3.Size = new System.Drawing.Size(62, 20);
            this.txtMatPom3.TabIndex = 82;
            this.txtMatPom3.Text = "0";
            // 
            // txtMatPom2
            // 
            this.txtMatPom2.Enabled = false;
            this.txtMatPom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtMatPom2.Location = new System.Drawing.Point(242, 235);
            this.txtMatPom2.Name = "txtMatPom2";
            this.txtMatPom2.Size = new System.Drawing.Size(62, 20);
            this.txtMatPom2.TabIndex = 81;
            this.txtMatPom2.Text = "0";
            // 
            // txtMatPom1
            // 
            this.txtMatPom1.Enabled = false;
            this.txtMatPom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtMatPom1.Location = new System.Drawing.Point(242, 214);
            this.txtMatPom1.Name = "txtMatPom1";
            this.txtMatPom1.Size = new System.Drawing.Size(62, 20);
            this.txtMatPom1.TabIndex = 80;
            this.txtMatPom1.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label13.Location = new System.Drawing.Point(237, 198);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 13);
            this.label13.TabIndex = 79;
            this.label13.Text = "мат.помощь :\r\n";
            // 
            // txtOtherNuch3
            // 
            this.txtOtherNuch3.Enabled = false;
            this.txtOtherNuch3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOtherNuch3.Location = new System.Drawing.Point(310, 255);
            this.txtOtherNuch3.Name = "txtOtherNuch3";
            this.txtOtherNuch3.Size = new System.Drawing.Size(62, 20);
            this.txtOtherNuch3.TabIndex = 78;
            this.txtOtherNuch3.Text = "0";
            // 
            // txtOtherNuch2
            // 
            this.txtOtherNuch2.Enabled = false;
            this.txtOtherNuch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOtherNuch2.Location = new System.Drawing.Point(310, 235);
            this.txtOtherNuch2.Name = "txtOtherNuch2";
            this.txtOtherNuch2.Size = new System.Drawing.Size(62, 20);
            this.txtOtherNuch2.TabIndex = 77;
            this.txtOtherNuch2.Text = "0";
            // 
            // txtOtherNuch1
            // 
            this.txtOtherNuch1.Enabled = false;
            this.txtOtherNuch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOtherNuch1.Location = new System.Drawing.Point(310, 214);
            this.txtOtherNuch1.Name = "txtOtherNuch1";
            this.txtOtherNuch1.Size = new System.Drawing.Size(62, 20);
            this.txtOtherNuch1.TabIndex = 76;
            this.txtOtherNuch1.Text = "0";
            // 
            // txtUdr3
            // 
            this.txtUdr3.Enabled = false;
            this.txtUdr3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtUdr3.Location = new System.Drawing.Point(161, 254);
            this.txtUdr3.Name = "txtUdr3";
            this.txtUdr3.Size = new System.Drawing.Size(62, 20);
            this.txtUdr3.TabIndex = 75;
            this.txtUdr3.Text = "0";
            // 
            // txtUdr2
            // 
            this.txtUdr2.Enabled = false;
            this.txtUdr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtUdr2.Location = new System.Drawing.Point(161, 234);
            this.txtUdr2.Name = "txtUdr2";
            this.txtUdr2.Size = new System.Drawing.Size(62, 20);
            this.txtUdr2.TabIndex = 74;
            this.txtUdr2.Text = "0";
            // 
            // txtUdr1
            // 
            this.txtUdr1.Enabled = false;
            this.txtUdr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtUdr1.Location = new System.Drawing.Point(161, 213);
            this.txtUdr1.Name = "txtUdr1";
            this.txtUdr1.Size = new System.Drawing.Size(62, 20);
            this.txtUdr1.TabIndex = 73;
            this.txtUdr1.Text = "0";
            // 
            // txtNuch3
            // 
            this.txtNuch3.Enabled = false;
            this.txtNuch3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNuch3.Location = new System.Drawing.Point(93, 254);
            this.txtNuch3.Name = "txtNuch3";
            this.txtNuch3.Size = new System.Drawing.Size(62, 20);
            this.txtNuch3.TabIndex = 72;
            this.txtNuch3.Text = "0";
            // 
            // txtNuch2
            // 
            this.txtNuch2.Enabled = false;
            this.txtNuch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNuch2.Location = new System.Drawing.Point(93, 234);
            this.txtNuch2.Name = "txtNuch2";
            this.txtNuch2.Size = new System.Drawing.Size(62, 20);
            this.txtNuch2.TabIndex = 71;
            this.txtNuch2.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(307, 198);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 70;
            this.label8.Text = "комп.налога :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(154, 197);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 69;
            this.label9.Text = "удержано ЕСВ :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new System.Drawing.Point(90, 197);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 68;
            this.label11.Text = "начислено :";
            // 
            // txtNuch1
            // 
            this.txtNuch1.Enabled = false;
            this.txtNuch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNuch1.Location = new System.Drawing.Point(93, 213);
            this.txtNuch1.Name = "txtNuch1";
            this.txtNuch1.Size = new System.Drawing.Size(62, 20);
            this.txtNuch1.TabIndex = 67;
            this.txtNuch1.Text = "0";
            // 
            // chAddMonthBefore
            // 
            this.chAddMonthBefore.AutoSize = true;
            this.chAddMonthBefore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chAddMonthBefore.Location = new System.Drawing.Point(19, 177);
            this.chAddMonthBefore.Name = "chAddMonthBefore";
            this.chAddMonthBefore.Size = new System.Drawing.Size(160, 20);
            this.chAddMonthBefore.TabIndex = 66;
            this.chAddMonthBefore.Text = "добавить в начало : ";
            this.chAddMonthBefore.UseVisualStyleBackColor = true;
            this.chAddMonthBefore.Click += new System.EventHandler(this.chAddMonthBefore_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(266, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 18);
            this.label3.TabIndex = 65;
            this.label3.Text = " по";
            // 
            // dtxtBoxEndDate
            // 
            this.dtxtBoxEndDate.AutoSize = true;
            this.dtxtBoxEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtBoxEndDate.Location = new System.Drawing.Point(311, 80);
            this.dtxtBoxEndDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtBoxEndDate.Name = "dtxtBoxEndDate";
            this.dtxtBoxEndDate.Size = new System.Drawing.Size(103, 32);
            this.dtxtBoxEndDate.TabIndex = 64;
            this.dtxtBoxEndDate.TextValue = "";
            // 
            // dtxtBegDate
            // 
            this.dtxtBegDate.AutoSize = true;
            this.dtxtBegDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtBegDate.Location = new System.Drawing.Point(156, 80);
            this.dtxtBegDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtBegDate.Name = "dtxtBegDate";
            this.dtxtBegDate.Size = new System.Drawing.Size(103, 32);
            this.dtxtBegDate.TabIndex = 63;
            this.dtxtBegDate.TextValue = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 18);
            this.label2.TabIndex = 62;
            this.label2.Text = "за период : с";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 18);
            this.label1.TabIndex = 61;
            this.label1.Text = "для сотрудника";
            // 
            // txtBoxSotr
            // 
            this.txtBoxSotr.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxSotr.Location = new System.Drawing.Point(159, 54);
            this.txtBoxSotr.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxSotr.Name = "txtBoxSotr";
            this.txtBoxSotr.ReadOnly = false;
            this.txtBoxSotr.Size = new System.Drawing.Size(352, 26);
            this.txtBoxSotr.TabIndex = 60;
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
            this.reportManager.StringRegKey = "{YOUR_REGISTRATION_KEY}";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\bankcashdoc.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // nameOrgForSpravkaLbl
            // 
            this.nameOrgForSpravkaLbl.AutoSize = true;
            this.nameOrgForSpravkaLbl.Location = new System.Drawing.Point(16, 129);
            this.nameOrgForSpravkaLbl.Name = "nameOrgForSpravkaLbl";
            this.nameOrgForSpravkaLbl.Size = new System.Drawing.Size(111, 18);
            this.nameOrgForSpravkaLbl.TabIndex = 85;
            this.nameOrgForSpravkaLbl.Text = "Куда подается";
            // 
            // nameOrgForSpravkaTxtBox
            // 
            this.nameOrgForSpravkaTxtBox.Location = new System.Drawing.Point(156, 126);
            this.nameOrgForSpravkaTxtBox.Name = "nameOrgForSpravkaTxtBox";
            this.nameOrgForSpravkaTxtBox.Size = new System.Drawing.Size(355, 24);
            this.nameOrgForSpravkaTxtBox.TabIndex = 86;
            this.nameOrgForSpravkaTxtBox.Text = "за місцем вимоги";
            // 
            // rtfExportFilter1
            // 
            this.rtfExportFilter1.Accuracy = 10F;
            this.rtfExportFilter1.ExtraParameters = extraParameters11;
            // 
            // excelXmlExportFilter1
            // 
            this.excelXmlExportFilter1.ExtraParameters = extraParameters12;
            // 
            // SpravkaForDeclaraciya2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 358);
            this.Name = "SpravkaForDeclaraciya2Form";
            this.Text = "Справка для декларации";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private TextBoxWithButton.TextBoxWithButton txtBoxDep;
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
        private System.Windows.Forms.CheckBox chAddMonthBefore;
        private System.Windows.Forms.Label label3;
        private DateTextBox.DateTextBox dtxtBoxEndDate;
        private DateTextBox.DateTextBox dtxtBegDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private TextBoxWithButton.TextBoxWithButton txtBoxSotr;

        private System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private System.Windows.Forms.Label nameOrgForSpravkaLbl;
        private System.Windows.Forms.TextBox nameOrgForSpravkaTxtBox;
        private PerpetuumSoft.Reporting.Export.Rtf.RtfExportFilter rtfExportFilter1;
        private PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter excelXmlExportFilter1;
    }
}
