namespace Talnovio.WC.Snu
{
    partial class SnudetailAddEditForm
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
            this.nameLbl = new System.Windows.Forms.Label();
            this.codesnuTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.lblNameSnu = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 52);
            this.buttonsPanel.Size = new System.Drawing.Size(399, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.lblNameSnu);
            this.dataPanel.Controls.Add(this.codesnuTxtBox);
            this.dataPanel.Controls.Add(this.nameLbl);
            this.dataPanel.Size = new System.Drawing.Size(399, 115);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(144, 15);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(264, 17);
            // 
            // nameLbl
            // 
            this.nameLbl.AutoSize = true;
            this.nameLbl.Location = new System.Drawing.Point(13, 14);
            this.nameLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(64, 18);
            this.nameLbl.TabIndex = 5;
            this.nameLbl.Text = "Вид Н\\У";
            // 
            // codesnuTxtBox
            // 
            this.codesnuTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codesnuTxtBox.Location = new System.Drawing.Point(85, 6);
            this.codesnuTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.codesnuTxtBox.Name = "codesnuTxtBox";
            this.codesnuTxtBox.ReadOnly = false;
            this.codesnuTxtBox.Size = new System.Drawing.Size(87, 26);
            this.codesnuTxtBox.TabIndex = 8;
            this.codesnuTxtBox.TextValue = "";
            this.codesnuTxtBox.Click += new System.EventHandler(this.codesnuTxtBox_Click);
            // 
            // lblNameSnu
            // 
            this.lblNameSnu.AutoSize = true;
            this.lblNameSnu.Location = new System.Drawing.Point(179, 9);
            this.lblNameSnu.Name = "lblNameSnu";
            this.lblNameSnu.Size = new System.Drawing.Size(0, 18);
            this.lblNameSnu.TabIndex = 9;
            // 
            // SnudetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 115);
            this.Name = "SnudetailAddEditForm";
            this.Text = "Редактирование : Зависимости видов начисления\\удержаний";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label nameLbl;
        private TextBoxWithButton.TextBoxWithButton codesnuTxtBox;
        private System.Windows.Forms.Label lblNameSnu;
    }
}
