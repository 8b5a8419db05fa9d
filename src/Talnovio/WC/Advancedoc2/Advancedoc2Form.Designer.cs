namespace Talnovio.WC.Advancedoc2
{
    partial class Advancedoc2Form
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
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 373);
            this.buttonsPanel.Size = new System.Drawing.Size(770, 65);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(770, 348);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(382, 20);
            // 
            // Advancedoc2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "Advancedoc2Form";
            this.Text = "Учет расчетов с Д-К";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
