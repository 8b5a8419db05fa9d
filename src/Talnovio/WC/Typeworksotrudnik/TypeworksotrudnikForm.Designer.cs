using System.Windows.Forms;

namespace Talnovio.WC.Typeworksotrudnik
{
    partial class TypeworksotrudnikForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Код, автоматически созданный конструктором форм Windows

        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Size = new System.Drawing.Size(805, 65);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(805, 472);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(655, 17);
            // 
            // TypeworksotrudnikForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 562);
            this.Name = "TypeworksotrudnikForm";
            this.Text = "Вид сотрудника";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
