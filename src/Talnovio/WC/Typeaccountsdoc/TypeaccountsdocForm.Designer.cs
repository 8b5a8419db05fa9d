namespace Talnovio.WC.Typeaccountsdoc
{
    partial class TypeaccountsdocForm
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
this.buttonsPanel.SuspendLayout();
this.splitter.SuspendLayout();
this.SuspendLayout();
						
this.buttonsPanel.Location = new System.Drawing.Point(0, 373);
this.buttonsPanel.Size = new System.Drawing.Size(770, 65);
			
this.splitter.Size = new System.Drawing.Size(770, 348);
						
this.closeBtn.Location = new System.Drawing.Point(382, 20);
			
this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(770, 438);
this.Name = "TypeaccountsdocForm";
this.Text = "Тип документа расчета с Дебеторами-Кредиторами";
this.buttonsPanel.ResumeLayout(false);
this.splitter.ResumeLayout(false);
this.ResumeLayout(false);
this.PerformLayout();

        }
        #endregion
    }
}
