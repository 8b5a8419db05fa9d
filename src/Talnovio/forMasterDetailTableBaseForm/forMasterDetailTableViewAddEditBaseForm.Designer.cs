namespace Talnovio.forMasterDetailTableBaseForm
{
    partial class forMasterDetailTableViewAddEditBaseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(forMasterDetailTableViewAddEditBaseForm));
            this.myApplyBtn = new System.Windows.Forms.Button();
            this.printBtn = new System.Windows.Forms.Button();
            this.saveSqlsBtn = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buttonsPanel.Controls.Add(this.saveSqlsBtn);
            this.buttonsPanel.Controls.Add(this.printBtn);
            this.buttonsPanel.Controls.Add(this.myApplyBtn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 451);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(6);
            this.buttonsPanel.Size = new System.Drawing.Size(948, 64);
            this.buttonsPanel.Controls.SetChildIndex(this.closeBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.myApplyBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.printBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.saveSqlsBtn, 0);
            // 
            // splitter
            // 
            this.splitter.Margin = new System.Windows.Forms.Padding(6);
            this.splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitter.Size = new System.Drawing.Size(948, 406);
            this.splitter.SplitterDistance = 160;
            this.splitter.SplitterWidth = 7;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.Image = global::Talnovio.forMasterDetailTableBaseForm.Properties.Resources.icon_cancel;
            this.closeBtn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.closeBtn.Location = new System.Drawing.Point(819, 1);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(6);
            this.closeBtn.Size = new System.Drawing.Size(103, 59);
            this.closeBtn.Text = "Отменить";
            this.closeBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myApplyBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.myApplyBtn.Image = global::Talnovio.forMasterDetailTableBaseForm.Properties.Resources.icon_ok;
            this.myApplyBtn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.myApplyBtn.Location = new System.Drawing.Point(712, 1);
            this.myApplyBtn.Margin = new System.Windows.Forms.Padding(4);
            this.myApplyBtn.Name = "myApplyBtn";
            this.myApplyBtn.Size = new System.Drawing.Size(103, 59);
            this.myApplyBtn.TabIndex = 1;
            this.myApplyBtn.Text = "Применить";
            this.myApplyBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.myApplyBtn.UseVisualStyleBackColor = true;
            // 
            // printBtn
            // 
            this.printBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.printBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.printBtn.Location = new System.Drawing.Point(22, 17);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(84, 26);
            this.printBtn.TabIndex = 2;
            this.printBtn.TabStop = false;
            this.printBtn.Text = "Печать";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Visible = false;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // saveSqlsBtn
            // 
            this.saveSqlsBtn.Location = new System.Drawing.Point(125, 17);
            this.saveSqlsBtn.Name = "saveSqlsBtn";
            this.saveSqlsBtn.Size = new System.Drawing.Size(73, 26);
            this.saveSqlsBtn.TabIndex = 3;
            this.saveSqlsBtn.Text = "Save Sqls";
            this.saveSqlsBtn.UseVisualStyleBackColor = true;
            this.saveSqlsBtn.Visible = false;
            this.saveSqlsBtn.Click += new System.EventHandler(this.saveSqlsBtn_Click);
            // 
            // forMasterDetailTableViewAddEditBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(948, 515);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.Name = "forMasterDetailTableViewAddEditBaseForm";
            this.Text = "forMasterDetailTableViewAddEditBaseForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.forMasterDetailTableViewAddEditBaseForm_FormClosing);
            this.Load += new System.EventHandler(this.forMasterDetailTableViewAddEditBaseForm_Load);
            this.Shown += new System.EventHandler(this.forMasterDetailTableViewAddEditBaseForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.forMasterDetailTableViewAddEditBaseForm_KeyDown);
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
