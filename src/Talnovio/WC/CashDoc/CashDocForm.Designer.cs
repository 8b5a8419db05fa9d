namespace Talnovio.WC.CashDoc
{
    partial class CashDocForm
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
            this.exportReestrBtn = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 386);
            this.buttonsPanel.Size = new System.Drawing.Size(956, 65);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(956, 341);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(888, 8);
            // 
            // exportReestrBtn
            // 
            this.exportReestrBtn.Image = global::Talnovio.WC.CashDoc.Properties.Resources.BT_database_export_32;
            this.exportReestrBtn.Location = new System.Drawing.Point(903, 3);
            this.exportReestrBtn.Name = "exportReestrBtn";
            this.exportReestrBtn.Size = new System.Drawing.Size(48, 38);
            this.exportReestrBtn.TabIndex = 3;
            this.toolTip.SetToolTip(this.exportReestrBtn, "Експорт реєстру виплат");
            this.exportReestrBtn.UseVisualStyleBackColor = true;
            this.exportReestrBtn.Click += new System.EventHandler(this.exportReestrBtn_Click);
            // 
            // CashDocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 451);
            this.Controls.Add(this.exportReestrBtn);
            this.Name = "CashDocForm";
            this.Text = "Платіжні документи";
            this.Controls.SetChildIndex(this.buttonsPanel, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.exportReestrBtn, 0);
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button exportReestrBtn;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
