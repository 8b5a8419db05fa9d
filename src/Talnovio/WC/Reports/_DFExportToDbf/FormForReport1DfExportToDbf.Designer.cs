namespace Talnovio.WC.Reports._DFExportToDbf
{
    partial class FormForReport1DfExportToDbf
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
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.btnExport = new System.Windows.Forms.Button();
            this.pathBtn = new System.Windows.Forms.Button();
            this.pathLbl = new System.Windows.Forms.Label();
            this.pathTxtBox = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.infoActionsLbl = new System.Windows.Forms.Label();
            this.txtBoxExportFolderPath = new System.Windows.Forms.TextBox();
            this.lblPathTo = new System.Windows.Forms.Label();
            this.btnExportPathChoose = new System.Windows.Forms.Button();
            this.txtBoxPersonicDoc = new System.Windows.Forms.TextBox();
            this.lblPersonDoc = new System.Windows.Forms.Label();
            this.btnPersonicDoc = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBoxDPAFileName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBoxDPACode = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.btnExport);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 242);
            this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.btnExport, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.txtBoxDPACode);
            this.workPanel.Controls.Add(this.label2);
            this.workPanel.Controls.Add(this.txtBoxDPAFileName);
            this.workPanel.Controls.Add(this.label1);
            this.workPanel.Controls.Add(this.txtBoxPersonicDoc);
            this.workPanel.Controls.Add(this.lblPersonDoc);
            this.workPanel.Controls.Add(this.btnPersonicDoc);
            this.workPanel.Controls.Add(this.txtBoxExportFolderPath);
            this.workPanel.Controls.Add(this.lblPathTo);
            this.workPanel.Controls.Add(this.btnExportPathChoose);
            this.workPanel.Controls.Add(this.infoActionsLbl);
            this.workPanel.Controls.Add(this.progressBar);
            this.workPanel.Controls.Add(this.pathTxtBox);
            this.workPanel.Controls.Add(this.pathLbl);
            this.workPanel.Controls.Add(this.pathBtn);
            this.workPanel.Size = new System.Drawing.Size(807, 242);
            // 
            // clearBtn
            // 
            this.clearBtn.Visible = false;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(649, 22);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(160, 21);
            this.okBtn.Visible = false;
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "repDS";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] {
            "REPDS"}, new object[] {
            this.reportDataSet});
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.frs});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{REGISTRATION-KEY-PLACEHOLDER}";
            // 
            // frs
            // 
            this.frs.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\ImportDBFromPrivinixForm.rst";
            ((PerpetuumSoft.Reporting.Components.ReportSlot)(this.frs)).ReportName = "";
            ((PerpetuumSoft.Reporting.Components.ReportSlot)(this.frs)).StyleSheet = null;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(485, 22);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(139, 32);
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "Экспорт";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // pathBtn
            // 
            this.pathBtn.Enabled = false;
            this.pathBtn.Location = new System.Drawing.Point(747, 6);
            this.pathBtn.Margin = new System.Windows.Forms.Padding(4);
            this.pathBtn.Name = "pathBtn";
            this.pathBtn.Size = new System.Drawing.Size(40, 32);
            this.pathBtn.TabIndex = 12;
            this.pathBtn.Text = "...";
            this.pathBtn.UseVisualStyleBackColor = true;
            this.pathBtn.Click += new System.EventHandler(this.pathBtn_Click);
            // 
            // pathLbl
            // 
            this.pathLbl.AutoSize = true;
            this.pathLbl.Location = new System.Drawing.Point(16, 13);
            this.pathLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pathLbl.Name = "pathLbl";
            this.pathLbl.Size = new System.Drawing.Size(267, 18);
            this.pathLbl.TabIndex = 13;
            this.pathLbl.Text = "Путь к Эталонам - источнику данных";
            // 
            // pathTxtBox
            // 
            this.pathTxtBox.Enabled = false;
            this.pathTxtBox.Location = new System.Drawing.Point(297, 10);
            this.pathTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.pathTxtBox.Name = "pathTxtBox";
            this.pathTxtBox.Size = new System.Drawing.Size(442, 24);
            this.pathTxtBox.TabIndex = 14;
            this.pathTxtBox.Text = "d:\\privinix";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(19, 191);
            this.progressBar.MarqueeAnimationSpeed = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(720, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 15;
            this.progressBar.Visible = false;
            // 
            // infoActionsLbl
            // 
            this.infoActionsLbl.AutoSize = true;
            this.infoActionsLbl.Location = new System.Drawing.Point(20, 217);
            this.infoActionsLbl.Name = "infoActionsLbl";
            this.infoActionsLbl.Size = new System.Drawing.Size(46, 18);
            this.infoActionsLbl.TabIndex = 16;
            this.infoActionsLbl.Text = "label1";
            this.infoActionsLbl.Visible = false;
            // 
            // txtBoxExportFolderPath
            // 
            this.txtBoxExportFolderPath.Location = new System.Drawing.Point(297, 51);
            this.txtBoxExportFolderPath.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxExportFolderPath.Name = "txtBoxExportFolderPath";
            this.txtBoxExportFolderPath.ReadOnly = true;
            this.txtBoxExportFolderPath.Size = new System.Drawing.Size(442, 24);
            this.txtBoxExportFolderPath.TabIndex = 20;
            this.txtBoxExportFolderPath.Text = "d:\\privinix";
            // 
            // lblPathTo
            // 
            this.lblPathTo.AutoSize = true;
            this.lblPathTo.Location = new System.Drawing.Point(16, 54);
            this.lblPathTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPathTo.Name = "lblPathTo";
            this.lblPathTo.Size = new System.Drawing.Size(273, 18);
            this.lblPathTo.TabIndex = 19;
            this.lblPathTo.Text = "Путь к каталогу с готовыми файлами";
            // 
            // btnExportPathChoose
            // 
            this.btnExportPathChoose.Location = new System.Drawing.Point(747, 47);
            this.btnExportPathChoose.Margin = new System.Windows.Forms.Padding(4);
            this.btnExportPathChoose.Name = "btnExportPathChoose";
            this.btnExportPathChoose.Size = new System.Drawing.Size(40, 32);
            this.btnExportPathChoose.TabIndex = 18;
            this.btnExportPathChoose.Text = "...";
            this.btnExportPathChoose.UseVisualStyleBackColor = true;
            this.btnExportPathChoose.Click += new System.EventHandler(this.btnExportPathChoose_Click);
            // 
            // txtBoxPersonicDoc
            // 
            this.txtBoxPersonicDoc.Location = new System.Drawing.Point(297, 117);
            this.txtBoxPersonicDoc.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxPersonicDoc.Name = "txtBoxPersonicDoc";
            this.txtBoxPersonicDoc.Size = new System.Drawing.Size(442, 24);
            this.txtBoxPersonicDoc.TabIndex = 23;
            this.txtBoxPersonicDoc.Text = "Выберите отчет для экспорта";
            // 
            // lblPersonDoc
            // 
            this.lblPersonDoc.AutoSize = true;
            this.lblPersonDoc.Location = new System.Drawing.Point(135, 120);
            this.lblPersonDoc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPersonDoc.Name = "lblPersonDoc";
            this.lblPersonDoc.Size = new System.Drawing.Size(148, 18);
            this.lblPersonDoc.TabIndex = 22;
            this.lblPersonDoc.Text = "Отчет для экспорта";
            // 
            // btnPersonicDoc
            // 
            this.btnPersonicDoc.Location = new System.Drawing.Point(747, 113);
            this.btnPersonicDoc.Margin = new System.Windows.Forms.Padding(4);
            this.btnPersonicDoc.Name = "btnPersonicDoc";
            this.btnPersonicDoc.Size = new System.Drawing.Size(40, 32);
            this.btnPersonicDoc.TabIndex = 21;
            this.btnPersonicDoc.Text = "...";
            this.btnPersonicDoc.UseVisualStyleBackColor = true;
            this.btnPersonicDoc.Click += new System.EventHandler(this.btnPersonicDoc_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(90, 158);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(193, 18);
            this.label1.TabIndex = 24;
            this.label1.Text = "имя файла для налоговой";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // txtBoxDPAFileName
            // 
            this.txtBoxDPAFileName.Location = new System.Drawing.Point(297, 155);
            this.txtBoxDPAFileName.Name = "txtBoxDPAFileName";
            this.txtBoxDPAFileName.Size = new System.Drawing.Size(171, 24);
            this.txtBoxDPAFileName.TabIndex = 25;
            this.txtBoxDPAFileName.TextChanged += new System.EventHandler(this.txtBoxDPAFileName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(211, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 18);
            this.label2.TabIndex = 26;
            this.label2.Text = "Код ДПА";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // txtBoxDPACode
            // 
            this.txtBoxDPACode.Location = new System.Drawing.Point(297, 86);
            this.txtBoxDPACode.Name = "txtBoxDPACode";
            this.txtBoxDPACode.Size = new System.Drawing.Size(100, 24);
            this.txtBoxDPACode.TabIndex = 27;
            this.txtBoxDPACode.TextChanged += new System.EventHandler(this.txtBoxDPACode_TextChanged);
            // 
            // FormForReport1DfExportToDbf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 310);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "FormForReport1DfExportToDbf";
            this.Text = "Экспорт данных из Отчета 1ДФ в формат  Dbf";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        public System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private System.Windows.Forms.TextBox pathTxtBox;
        private System.Windows.Forms.Label pathLbl;
        private System.Windows.Forms.Button pathBtn;
        private System.Windows.Forms.Button btnExport;
        private PerpetuumSoft.Reporting.Components.FileReportSlot frs;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label infoActionsLbl;
        private System.Windows.Forms.TextBox txtBoxExportFolderPath;
        private System.Windows.Forms.Label lblPathTo;
        private System.Windows.Forms.Button btnExportPathChoose;
        private System.Windows.Forms.TextBox txtBoxPersonicDoc;
        private System.Windows.Forms.Label lblPersonDoc;
        private System.Windows.Forms.Button btnPersonicDoc;
        private System.Windows.Forms.TextBox txtBoxDPAFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBoxDPACode;
        private System.Windows.Forms.Label label2;
    }
}
