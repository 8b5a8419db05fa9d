namespace Talnovio.WC.PnTax
{
    partial class PnTaxAddEditForm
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
            this.bdateLbl = new System.Windows.Forms.Label();
            this.edateLbl = new System.Windows.Forms.Label();
            this.stavkaLbl = new System.Windows.Forms.Label();
            this.stavkaTxtBox = new System.Windows.Forms.TextBox();
            this.bdateTxtBox = new DateTextBox.DateTextBox();
            this.edateTxtBox = new DateTextBox.DateTextBox();
            this.barTxtBox = new System.Windows.Forms.TextBox();
            this.barLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 146);
            this.buttonsPanel.Size = new System.Drawing.Size(398, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.barTxtBox);
            this.dataPanel.Controls.Add(this.barLbl);
            this.dataPanel.Controls.Add(this.edateTxtBox);
            this.dataPanel.Controls.Add(this.bdateTxtBox);
            this.dataPanel.Controls.Add(this.stavkaTxtBox);
            this.dataPanel.Controls.Add(this.stavkaLbl);
            this.dataPanel.Controls.Add(this.edateLbl);
            this.dataPanel.Controls.Add(this.bdateLbl);
            this.dataPanel.Size = new System.Drawing.Size(398, 209);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(118, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(254, 17);
            // 
            // bdateLbl
            // 
            this.bdateLbl.AutoSize = true;
            this.bdateLbl.Location = new System.Drawing.Point(23, 27);
            this.bdateLbl.Name = "bdateLbl";
            this.bdateLbl.Size = new System.Drawing.Size(118, 18);
            this.bdateLbl.TabIndex = 0;
            this.bdateLbl.Text = "Период начала ";
            // 
            // edateLbl
            // 
            this.edateLbl.AutoSize = true;
            this.edateLbl.Location = new System.Drawing.Point(23, 59);
            this.edateLbl.Name = "edateLbl";
            this.edateLbl.Size = new System.Drawing.Size(139, 18);
            this.edateLbl.TabIndex = 1;
            this.edateLbl.Text = "Период окончания";
            // 
            // stavkaLbl
            // 
            this.stavkaLbl.AutoSize = true;
            this.stavkaLbl.Location = new System.Drawing.Point(23, 92);
            this.stavkaLbl.Name = "stavkaLbl";
            this.stavkaLbl.Size = new System.Drawing.Size(74, 18);
            this.stavkaLbl.TabIndex = 2;
            this.stavkaLbl.Text = "Значение";
            // 
            // stavkaTxtBox
            // 
            this.stavkaTxtBox.Location = new System.Drawing.Point(169, 89);
            this.stavkaTxtBox.Name = "stavkaTxtBox";
            this.stavkaTxtBox.Size = new System.Drawing.Size(62, 24);
            this.stavkaTxtBox.TabIndex = 3;
            // 
            // bdateTxtBox
            // 
            this.bdateTxtBox.AutoSize = true;
            this.bdateTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bdateTxtBox.Location = new System.Drawing.Point(169, 21);
            this.bdateTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bdateTxtBox.Name = "bdateTxtBox";
            this.bdateTxtBox.Size = new System.Drawing.Size(103, 32);
            this.bdateTxtBox.TabIndex = 4;
            this.bdateTxtBox.TextValue = "";
            // 
            // edateTxtBox
            // 
            this.edateTxtBox.AutoSize = true;
            this.edateTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edateTxtBox.Location = new System.Drawing.Point(169, 50);
            this.edateTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.edateTxtBox.Name = "edateTxtBox";
            this.edateTxtBox.Size = new System.Drawing.Size(103, 32);
            this.edateTxtBox.TabIndex = 5;
            this.edateTxtBox.TextValue = "";
            // 
            // barTxtBox
            // 
            this.barTxtBox.Location = new System.Drawing.Point(169, 114);
            this.barTxtBox.Name = "barTxtBox";
            this.barTxtBox.Size = new System.Drawing.Size(81, 24);
            this.barTxtBox.TabIndex = 7;
            // 
            // barLbl
            // 
            this.barLbl.AutoSize = true;
            this.barLbl.Location = new System.Drawing.Point(23, 117);
            this.barLbl.Name = "barLbl";
            this.barLbl.Size = new System.Drawing.Size(58, 18);
            this.barLbl.TabIndex = 6;
            this.barLbl.Text = "Барьер";
            // 
            // PnTaxAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 209);
            this.Name = "PnTaxAddEditForm";
            this.Text = "Редактирование : Ставки Подох. Налога";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label bdateLbl;
        private DateTextBox.DateTextBox edateTxtBox;
        private DateTextBox.DateTextBox bdateTxtBox;
        private System.Windows.Forms.TextBox stavkaTxtBox;
        private System.Windows.Forms.Label stavkaLbl;
        private System.Windows.Forms.Label edateLbl;
        private System.Windows.Forms.TextBox barTxtBox;
        private System.Windows.Forms.Label barLbl;
    }
}
