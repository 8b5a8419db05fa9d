namespace Talnovio.WC.Kategory
{
    partial class KategoryAddEditForm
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
			this.namekategoryTxtBox = new System.Windows.Forms.TextBox ();
			this.codekategoryTxtBox = new System.Windows.Forms.TextBox ();
			this.namekategoryLbl = new System.Windows.Forms.Label ();
			this.codekategoryLbl = new System.Windows.Forms.Label ();
			this.buttonsPanel.SuspendLayout ();
			this.dataPanel.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point (0, 74);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add (this.namekategoryTxtBox);
			this.dataPanel.Controls.Add (this.codekategoryTxtBox);
			this.dataPanel.Controls.Add (this.namekategoryLbl);
			this.dataPanel.Controls.Add (this.codekategoryLbl);
			this.dataPanel.Size = new System.Drawing.Size (544, 137);
			// 
			// namekategoryTxtBox
			// 
			this.namekategoryTxtBox.Location = new System.Drawing.Point (69, 31);
			this.namekategoryTxtBox.Margin = new System.Windows.Forms.Padding (4);
			this.namekategoryTxtBox.Name = "namekategoryTxtBox";
			this.namekategoryTxtBox.Size = new System.Drawing.Size (444, 24);
			this.namekategoryTxtBox.TabIndex = 22;
			// 
			// codekategoryTxtBox
			// 
			this.codekategoryTxtBox.Location = new System.Drawing.Point (69, 6);
			this.codekategoryTxtBox.Margin = new System.Windows.Forms.Padding (4);
			this.codekategoryTxtBox.Name = "codekategoryTxtBox";
			this.codekategoryTxtBox.Size = new System.Drawing.Size (142, 24);
			this.codekategoryTxtBox.TabIndex = 21;
			// 
			// namekategoryLbl
			// 
			this.namekategoryLbl.AutoSize = true;
			this.namekategoryLbl.Location = new System.Drawing.Point (13, 34);
			this.namekategoryLbl.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
			this.namekategoryLbl.Name = "namekategoryLbl";
			this.namekategoryLbl.Size = new System.Drawing.Size (51, 18);
			this.namekategoryLbl.TabIndex = 20;
			this.namekategoryLbl.Text = "Назва";
			// 
			// codekategoryLbl
			// 
			this.codekategoryLbl.AutoSize = true;
			this.codekategoryLbl.Location = new System.Drawing.Point (13, 9);
			this.codekategoryLbl.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
			this.codekategoryLbl.Name = "codekategoryLbl";
			this.codekategoryLbl.Size = new System.Drawing.Size (36, 18);
			this.codekategoryLbl.TabIndex = 19;
			this.codekategoryLbl.Text = "Код";
			// 
			// KategoryAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size (544, 137);
			this.Name = "KategoryAddEditForm";
			this.Text = "Редагування : Категорії працівника";
			this.buttonsPanel.ResumeLayout (false);
			this.dataPanel.ResumeLayout (false);
			this.dataPanel.PerformLayout ();
			this.ResumeLayout (false);
		}
		#endregion
		private System.Windows.Forms.TextBox namekategoryTxtBox;
		private System.Windows.Forms.TextBox codekategoryTxtBox;
		private System.Windows.Forms.Label namekategoryLbl;
		private System.Windows.Forms.Label codekategoryLbl;
    }
}
