namespace Talnovio.WC.CashDoc
{
    /// <summary>
    /// Интерфейс формы для экспорта накладной из меню расходных документов
    /// </summary>
    partial class ExportCashDocToDBF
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtBoxDPAFileName = new System.Windows.Forms.TextBox();
            this.getCatalogForExportBtn = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.infoActionsLbl = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnExport = new System.Windows.Forms.Button();
            this.grBoxSberBankInfo = new System.Windows.Forms.GroupBox();
            this.txtTrSchet = new System.Windows.Forms.TextBox();
            this.txtZKPO = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMFO = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbt866 = new System.Windows.Forms.RadioButton();
            this.rbt1251 = new System.Windows.Forms.RadioButton();
            this.rbtn1125 = new System.Windows.Forms.RadioButton();
            this.rbtkoir8ukr = new System.Windows.Forms.RadioButton();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.grBoxSberBankInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.btnExport);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 212);
            this.buttonsPanel.Size = new System.Drawing.Size(769, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.btnExport, 0);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.rbtkoir8ukr);
            this.workPanel.Controls.Add(this.rbtn1125);
            this.workPanel.Controls.Add(this.rbt1251);
            this.workPanel.Controls.Add(this.rbt866);
            this.workPanel.Controls.Add(this.grBoxSberBankInfo);
            this.workPanel.Controls.Add(this.infoActionsLbl);
            this.workPanel.Controls.Add(this.progressBar);
            this.workPanel.Controls.Add(this.getCatalogForExportBtn);
            this.workPanel.Controls.Add(this.txtBoxDPAFileName);
            this.workPanel.Controls.Add(this.label1);
            this.workPanel.Size = new System.Drawing.Size(769, 212);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(688, 14);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(521, 14);
            this.okBtn.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Каталог для експорту";
            // 
            // txtBoxDPAFileName
            // 
            this.txtBoxDPAFileName.Location = new System.Drawing.Point(216, 15);
            this.txtBoxDPAFileName.Name = "txtBoxDPAFileName";
            this.txtBoxDPAFileName.Size = new System.Drawing.Size(349, 24);
            this.txtBoxDPAFileName.TabIndex = 1;
            this.txtBoxDPAFileName.Text = "c:\\";
            // 
            // getCatalogForExportBtn
            // 
            this.getCatalogForExportBtn.Enabled = false;
            this.getCatalogForExportBtn.Location = new System.Drawing.Point(571, 16);
            this.getCatalogForExportBtn.Name = "getCatalogForExportBtn";
            this.getCatalogForExportBtn.Size = new System.Drawing.Size(31, 23);
            this.getCatalogForExportBtn.TabIndex = 2;
            this.getCatalogForExportBtn.Text = "...";
            this.getCatalogForExportBtn.UseVisualStyleBackColor = true;
            this.getCatalogForExportBtn.Click += new System.EventHandler(this.getCatalogForExportBtn_Click);
            // 
            // infoActionsLbl
            // 
            this.infoActionsLbl.AutoSize = true;
            this.infoActionsLbl.Location = new System.Drawing.Point(20, 71);
            this.infoActionsLbl.Name = "infoActionsLbl";
            this.infoActionsLbl.Size = new System.Drawing.Size(46, 18);
            this.infoActionsLbl.TabIndex = 18;
            this.infoActionsLbl.Text = "label1";
            this.infoActionsLbl.Visible = false;
            this.infoActionsLbl.Click += new System.EventHandler(this.infoActionsLbl_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(19, 45);
            this.progressBar.MarqueeAnimationSpeed = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(720, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 17;
            this.progressBar.Visible = false;
            this.progressBar.Click += new System.EventHandler(this.progressBar_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(549, 14);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(139, 46);
            this.btnExport.TabIndex = 12;
            this.btnExport.Text = "Експорт";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // grBoxSberBankInfo
            // 
            this.grBoxSberBankInfo.Controls.Add(this.txtTrSchet);
            this.grBoxSberBankInfo.Controls.Add(this.txtZKPO);
            this.grBoxSberBankInfo.Controls.Add(this.label4);
            this.grBoxSberBankInfo.Controls.Add(this.txtMFO);
            this.grBoxSberBankInfo.Controls.Add(this.label3);
            this.grBoxSberBankInfo.Controls.Add(this.label2);
            this.grBoxSberBankInfo.Location = new System.Drawing.Point(19, 92);
            this.grBoxSberBankInfo.Name = "grBoxSberBankInfo";
            this.grBoxSberBankInfo.Size = new System.Drawing.Size(733, 95);
            this.grBoxSberBankInfo.TabIndex = 19;
            this.grBoxSberBankInfo.TabStop = false;
            this.grBoxSberBankInfo.Text = "Дотаткова інформація для формату 4 (ОщадБанк) :";
            // 
            // txtTrSchet
            // 
            this.txtTrSchet.Location = new System.Drawing.Point(409, 61);
            this.txtTrSchet.Name = "txtTrSchet";
            this.txtTrSchet.Size = new System.Drawing.Size(315, 24);
            this.txtTrSchet.TabIndex = 5;
            // 
            // txtZKPO
            // 
            this.txtZKPO.Location = new System.Drawing.Point(531, 27);
            this.txtZKPO.Name = "txtZKPO";
            this.txtZKPO.Size = new System.Drawing.Size(193, 24);
            this.txtZKPO.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(371, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 18);
            this.label4.TabIndex = 3;
            this.label4.Text = "ЗКПО платника :";
            // 
            // txtMFO
            // 
            this.txtMFO.Location = new System.Drawing.Point(99, 28);
            this.txtMFO.Name = "txtMFO";
            this.txtMFO.Size = new System.Drawing.Size(262, 24);
            this.txtMFO.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(398, 18);
            this.label3.TabIndex = 1;
            this.label3.Text = "Головний рахунок 2600* або транзитний рахунок 2909* :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "МФО Банка:";
            // 
            // rbt866
            // 
            this.rbt866.AutoSize = true;
            this.rbt866.Location = new System.Drawing.Point(21, 187);
            this.rbt866.Name = "rbt866";
            this.rbt866.Size = new System.Drawing.Size(50, 22);
            this.rbt866.TabIndex = 20;
            this.rbt866.Text = "866";
            this.rbt866.UseVisualStyleBackColor = true;
            // 
            // rbt1251
            // 
            this.rbt1251.AutoSize = true;
            this.rbt1251.Checked = true;
            this.rbt1251.Location = new System.Drawing.Point(81, 187);
            this.rbt1251.Name = "rbt1251";
            this.rbt1251.Size = new System.Drawing.Size(58, 22);
            this.rbt1251.TabIndex = 21;
            this.rbt1251.TabStop = true;
            this.rbt1251.Text = "1251";
            this.rbt1251.UseVisualStyleBackColor = true;
            // 
            // rbtn1125
            // 
            this.rbtn1125.AutoSize = true;
            this.rbtn1125.Location = new System.Drawing.Point(145, 187);
            this.rbtn1125.Name = "rbtn1125";
            this.rbtn1125.Size = new System.Drawing.Size(58, 22);
            this.rbtn1125.TabIndex = 22;
            this.rbtn1125.Text = "1125";
            this.rbtn1125.UseVisualStyleBackColor = true;
            // 
            // rbtkoir8ukr
            // 
            this.rbtkoir8ukr.AutoSize = true;
            this.rbtkoir8ukr.Location = new System.Drawing.Point(209, 187);
            this.rbtkoir8ukr.Name = "rbtkoir8ukr";
            this.rbtkoir8ukr.Size = new System.Drawing.Size(96, 22);
            this.rbtkoir8ukr.TabIndex = 23;
            this.rbtkoir8ukr.Text = "KOIR8-ukr";
            this.rbtkoir8ukr.UseVisualStyleBackColor = true;
            // 
            // ExportCashDocToDBF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 280);
            this.Name = "ExportCashDocToDBF";
            this.Text = "Експорт";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.grBoxSberBankInfo.ResumeLayout(false);
            this.grBoxSberBankInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button getCatalogForExportBtn;
        private System.Windows.Forms.TextBox txtBoxDPAFileName;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label infoActionsLbl;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.GroupBox grBoxSberBankInfo;
        private System.Windows.Forms.TextBox txtTrSchet;
        private System.Windows.Forms.TextBox txtZKPO;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMFO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbtkoir8ukr;
        private System.Windows.Forms.RadioButton rbtn1125;
        private System.Windows.Forms.RadioButton rbt1251;
        private System.Windows.Forms.RadioButton rbt866;
    }
}
