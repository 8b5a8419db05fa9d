namespace Talnovio.WC.CashDoc
{
    partial class CashDocDetailAddEditForm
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
            this.fioTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.amountTxtBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 71);
            this.buttonsPanel.Size = new System.Drawing.Size(591, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.label1);
            this.dataPanel.Controls.Add(this.amountTxtBox);
            this.dataPanel.Controls.Add(this.fioTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(591, 134);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(469, 11);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(530, 11);
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fioTxtBox.Location = new System.Drawing.Point(115, 6);
            this.fioTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.ReadOnly = false;
            this.fioTxtBox.Size = new System.Drawing.Size(337, 26);
            this.fioTxtBox.TabIndex = 0;
            this.fioTxtBox.TextValue = "";
            this.fioTxtBox.Click += new System.EventHandler(this.fioTxtBox_Click);
            // 
            // amountTxtBox
            // 
            this.amountTxtBox.Location = new System.Drawing.Point(116, 32);
            this.amountTxtBox.Name = "amountTxtBox";
            this.amountTxtBox.Size = new System.Drawing.Size(69, 24);
            this.amountTxtBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "Співробітник";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "Сума";
            // 
            // CashDocDetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 134);
            this.Name = "CashDocDetailAddEditForm";
            this.Text = "Редагування: Платежні документи співробітників";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private TextBoxWithButton.TextBoxWithButton fioTxtBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox amountTxtBox;
    }
}
