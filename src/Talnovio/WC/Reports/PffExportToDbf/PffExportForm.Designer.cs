using System.Windows.Forms;

namespace Talnovio.WC.Reports.PffExportToDbf
{
    partial class PffExportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        public System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private TextBox pathTxtBox;
        private Label pathLbl;
        private Button pathBtn;
        private Button btnExport;
        private PerpetuumSoft.Reporting.Components.FileReportSlot frs;
        private System.Windows.Forms.ProgressBar progressBar;
        private Label infoActionsLbl;
        private Label label1;
        private TextBox txtBoxExportFolderPath;
        private Label lblPathTo;
        private Button btnExportPathChoose;
        private TextBox txtBoxPersonicDoc;
        private Label lblPersonDoc;
        private Button btnPersonicDoc;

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
        }//Dispose

        #region Component Designer generated code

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
            this.label1 = new System.Windows.Forms.Label();
            this.txtBoxExportFolderPath = new System.Windows.Forms.TextBox();
            this.lblPathTo = new System.Windows.Forms.Label();
            this.btnExportPathChoose = new System.Windows.Forms.Button();
            this.txtBoxPersonicDoc = new System.Windows.Forms.TextBox();
            this.lblPersonDoc = new System.Windows.Forms.Label();
            this.btnPersonicDoc = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.btnExport);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 218);
            this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.btnExport, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.txtBoxPersonicDoc);
            this.workPanel.Controls.Add(this.lblPersonDoc);
            this.workPanel.Controls.Add(this.btnPersonicDoc);
            this.workPanel.Controls.Add(this.txtBoxExportFolderPath);
            this.workPanel.Controls.Add(this.lblPathTo);
            this.workPanel.Controls.Add(this.btnExportPathChoose);
            this.workPanel.Controls.Add(this.label1);
            this.workPanel.Controls.Add(this.infoActionsLbl);
            this.workPanel.Controls.Add(this.progressBar);
            this.workPanel.Controls.Add(this.pathTxtBox);
            this.workPanel.Controls.Add(this.pathLbl);
            this.workPanel.Controls.Add(this.pathBtn);
            this.workPanel.Size = new System.Drawing.Size(807, 218);
            //
            // clearBtn
            //
            this.clearBtn.Visible = false;

            //
            // cancelBtn
            //
            this.cancelBtn.Location = new System.Drawing.Point(674, 21);
            //
            // okBtn
            //
            this.okBtn.Location = new System.Drawing.Point(165, 21);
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
            this.reportManager.OwnerForm = this;
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.frs});
            //
            // frs
            //
            this.frs.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\ImportDBFromPrivinixForm.rst";
            this.frs.ReportName = "";
            this.frs.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            //
            // btnExport
            //
            this.btnExport.Location = new System.Drawing.Point(493, 21);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(139, 32);
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "Импорт";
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
            this.progressBar.Location = new System.Drawing.Point(19, 141);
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
            this.infoActionsLbl.Location = new System.Drawing.Point(20, 167);
            this.infoActionsLbl.Name = "infoActionsLbl";
            this.infoActionsLbl.Size = new System.Drawing.Size(46, 18);
            this.infoActionsLbl.TabIndex = 16;
            this.infoActionsLbl.Text = "label1";
            this.infoActionsLbl.Visible = false;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 194);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 18);
            this.label1.TabIndex = 17;
            this.label1.Text = "label1";
            this.label1.Visible = false;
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
            this.txtBoxPersonicDoc.Location = new System.Drawing.Point(297, 92);
            this.txtBoxPersonicDoc.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxPersonicDoc.Name = "txtBoxPersonicDoc";
            this.txtBoxPersonicDoc.Size = new System.Drawing.Size(442, 24);
            this.txtBoxPersonicDoc.TabIndex = 23;
            this.txtBoxPersonicDoc.Text = "d:\\privinix";
            //
            // lblPersonDoc
            //
            this.lblPersonDoc.AutoSize = true;
            this.lblPersonDoc.Location = new System.Drawing.Point(16, 95);
            this.lblPersonDoc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPersonDoc.Name = "lblPersonDoc";
            this.lblPersonDoc.Size = new System.Drawing.Size(148, 18);
            this.lblPersonDoc.TabIndex = 22;
            this.lblPersonDoc.Text = "Отчет для экспорта";
            //
            // btnPersonicDoc
            //
            this.btnPersonicDoc.Location = new System.Drawing.Point(747, 88);
            this.btnPersonicDoc.Margin = new System.Windows.Forms.Padding(4);
            this.btnPersonicDoc.Name = "btnPersonicDoc";
            this.btnPersonicDoc.Size = new System.Drawing.Size(40, 32);
            this.btnPersonicDoc.TabIndex = 21;
            this.btnPersonicDoc.Text = "...";
            this.btnPersonicDoc.UseVisualStyleBackColor = true;
            this.btnPersonicDoc.Click += new System.EventHandler(this.btnPersonicDoc_Click);
            // 
            // PffExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 286);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "PffExportForm";
            this.Text = "Импорт данных в Dbf (dBASE IV)";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }//partial class PffExportForm

}
