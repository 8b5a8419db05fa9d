namespace Talnovio.WC.Typeoperationdiv
{
    public partial class TypeoperationdivAddEditForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.nametypeoperationdivTxtBox = new System.Windows.Forms.TextBox();
            this.ntypeoperationdivTxtBox = new System.Windows.Forms.TextBox();
            this.nameTypeoperationdivLbl = new System.Windows.Forms.Label();
            this.nTypeoperationdivLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 70);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nametypeoperationdivTxtBox);
            this.dataPanel.Controls.Add(this.ntypeoperationdivTxtBox);
            this.dataPanel.Controls.Add(this.nameTypeoperationdivLbl);
            this.dataPanel.Controls.Add(this.nTypeoperationdivLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 133);
            // 
            // nametypeoperationdivTxtBox
            // 
            this.nametypeoperationdivTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.nametypeoperationdivTxtBox.Location = new System.Drawing.Point(176, 33);
            this.nametypeoperationdivTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.nametypeoperationdivTxtBox.Name = "nametypeoperationdivTxtBox";
            this.nametypeoperationdivTxtBox.Size = new System.Drawing.Size(337, 24);
            this.nametypeoperationdivTxtBox.TabIndex = 21;
            // 
            // ntypeoperationdivTxtBox
            // 
            this.ntypeoperationdivTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ntypeoperationdivTxtBox.Location = new System.Drawing.Point(176, 8);
            this.ntypeoperationdivTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.ntypeoperationdivTxtBox.Name = "ntypeoperationdivTxtBox";
            this.ntypeoperationdivTxtBox.Size = new System.Drawing.Size(68, 24);
            this.ntypeoperationdivTxtBox.TabIndex = 20;
            // 
            // nameTypeoperationdivLbl
            // 
            this.nameTypeoperationdivLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.nameTypeoperationdivLbl.AutoSize = true;
            this.nameTypeoperationdivLbl.Location = new System.Drawing.Point(13, 36);
            this.nameTypeoperationdivLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nameTypeoperationdivLbl.Name = "nameTypeoperationdivLbl";
            this.nameTypeoperationdivLbl.Size = new System.Drawing.Size(111, 18);
            this.nameTypeoperationdivLbl.TabIndex = 19;
            this.nameTypeoperationdivLbl.Text = "Наименование";
            // 
            // nTypeoperationdivLbl
            // 
            this.nTypeoperationdivLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.nTypeoperationdivLbl.AutoSize = true;
            this.nTypeoperationdivLbl.Location = new System.Drawing.Point(13, 12);
            this.nTypeoperationdivLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nTypeoperationdivLbl.Name = "nTypeoperationdivLbl";
            this.nTypeoperationdivLbl.Size = new System.Drawing.Size(23, 18);
            this.nTypeoperationdivLbl.TabIndex = 18;
            this.nTypeoperationdivLbl.Text = "№";
            // 
            // TypeoperationdivAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 133);
            this.Name = "TypeoperationdivAddEditForm";
            this.Text = "Редактирование : Операции деления";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox nametypeoperationdivTxtBox;
        private System.Windows.Forms.TextBox ntypeoperationdivTxtBox;
        private System.Windows.Forms.Label nameTypeoperationdivLbl;
        private System.Windows.Forms.Label nTypeoperationdivLbl;
    }
}
