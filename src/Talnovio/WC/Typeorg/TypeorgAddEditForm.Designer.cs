namespace Talnovio.WC.Typeorg
{
    partial class TypeorgAddEditForm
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
        private void InitializeComponent ()
        {
            this.nametypeorgTxtBox = new System.Windows.Forms.TextBox();
            this.NameTypeorgLbl = new System.Windows.Forms.Label();
            this.ntypeorgTxtBox = new System.Windows.Forms.TextBox();
            this.nTypeorgLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 76);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nametypeorgTxtBox);
            this.dataPanel.Controls.Add(this.NameTypeorgLbl);
            this.dataPanel.Controls.Add(this.ntypeorgTxtBox);
            this.dataPanel.Controls.Add(this.nTypeorgLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 139);
            // 
            // nametypeorgTxtBox
            // 
            this.nametypeorgTxtBox.Location = new System.Drawing.Point(130, 31);
            this.nametypeorgTxtBox.Name = "nametypeorgTxtBox";
            this.nametypeorgTxtBox.Size = new System.Drawing.Size(383, 24);
            this.nametypeorgTxtBox.TabIndex = 7;
            // 
            // NameTypeorgLbl
            // 
            this.NameTypeorgLbl.AutoSize = true;
            this.NameTypeorgLbl.Location = new System.Drawing.Point(13, 34);
            this.NameTypeorgLbl.Name = "NameTypeorgLbl";
            this.NameTypeorgLbl.Size = new System.Drawing.Size(111, 18);
            this.NameTypeorgLbl.TabIndex = 6;
            this.NameTypeorgLbl.Text = "Наименование";
            // 
            // ntypeorgTxtBox
            // 
            this.ntypeorgTxtBox.Location = new System.Drawing.Point(130, 6);
            this.ntypeorgTxtBox.Name = "ntypeorgTxtBox";
            this.ntypeorgTxtBox.Size = new System.Drawing.Size(38, 24);
            this.ntypeorgTxtBox.TabIndex = 5;
            // 
            // nTypeorgLbl
            // 
            this.nTypeorgLbl.AutoSize = true;
            this.nTypeorgLbl.Location = new System.Drawing.Point(13, 9);
            this.nTypeorgLbl.Name = "nTypeorgLbl";
            this.nTypeorgLbl.Size = new System.Drawing.Size(23, 18);
            this.nTypeorgLbl.TabIndex = 4;
            this.nTypeorgLbl.Text = "№";
            // 
            // TypeorgAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 139);
            this.Name = "TypeorgAddEditForm";
            this.Text = "Редактирование : Тип организации";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox nametypeorgTxtBox;
        private System.Windows.Forms.Label NameTypeorgLbl;
        private System.Windows.Forms.TextBox ntypeorgTxtBox;
        private System.Windows.Forms.Label nTypeorgLbl;
    }
}
