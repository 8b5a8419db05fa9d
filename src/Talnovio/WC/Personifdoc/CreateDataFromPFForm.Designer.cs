namespace Talnovio.WC.Personifdoc
{
    partial class CreateDataFromPFForm
    {
        private DateTextBox.DateTextBox datePFDTxtBox;
        private System.Windows.Forms.Label datePFLbl;
        private System.Windows.Forms.CheckBox deleteOldDataChBox;
        private System.Windows.Forms.CheckBox isNotShowMessageChBox;
        private System.Windows.Forms.CheckBox isUnionSumFroZPChBox;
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
            this.datePFLbl = new System.Windows.Forms.Label();
            this.datePFDTxtBox = new DateTextBox.DateTextBox();
            this.deleteOldDataChBox = new System.Windows.Forms.CheckBox();
            this.isNotShowMessageChBox = new System.Windows.Forms.CheckBox();
            this.isUnionSumFroZPChBox = new System.Windows.Forms.CheckBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 113);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.isUnionSumFroZPChBox);
            this.workPanel.Controls.Add(this.isNotShowMessageChBox);
            this.workPanel.Controls.Add(this.deleteOldDataChBox);
            this.workPanel.Controls.Add(this.datePFDTxtBox);
            this.workPanel.Controls.Add(this.datePFLbl);
            this.workPanel.Size = new System.Drawing.Size(832, 113);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // datePFLbl
            // 
            this.datePFLbl.AutoSize = true;
            this.datePFLbl.Location = new System.Drawing.Point(12, 9);
            this.datePFLbl.Name = "datePFLbl";
            this.datePFLbl.Size = new System.Drawing.Size(149, 18);
            this.datePFLbl.TabIndex = 0;
            this.datePFLbl.Text = "Дата  персоніфікації";
            // 
            // datePFDTxtBox
            // 
            this.datePFDTxtBox.AutoSize = true;
            this.datePFDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datePFDTxtBox.Location = new System.Drawing.Point(188, 4);
            this.datePFDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datePFDTxtBox.Name = "datePFDTxtBox";
            this.datePFDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datePFDTxtBox.TabIndex = 1;
            this.datePFDTxtBox.TextValue = "";
            // 
            // deleteOldDataChBox
            // 
            this.deleteOldDataChBox.AutoSize = true;
            this.deleteOldDataChBox.Checked = true;
            this.deleteOldDataChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.deleteOldDataChBox.Location = new System.Drawing.Point(571, 8);
            this.deleteOldDataChBox.Name = "deleteOldDataChBox";
            this.deleteOldDataChBox.Size = new System.Drawing.Size(224, 22);
            this.deleteOldDataChBox.TabIndex = 23;
            this.deleteOldDataChBox.Text = "Сформувати список заново";
            this.deleteOldDataChBox.UseVisualStyleBackColor = true;
            // 
            // isNotShowMessageChBox
            // 
            this.isNotShowMessageChBox.AutoSize = true;
            this.isNotShowMessageChBox.Checked = true;
            this.isNotShowMessageChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isNotShowMessageChBox.Location = new System.Drawing.Point(15, 59);
            this.isNotShowMessageChBox.Name = "isNotShowMessageChBox";
            this.isNotShowMessageChBox.Size = new System.Drawing.Size(217, 22);
            this.isNotShowMessageChBox.TabIndex = 24;
            this.isNotShowMessageChBox.Text = "Не виводити застереження";
            this.isNotShowMessageChBox.UseVisualStyleBackColor = true;
            // 
            // isUnionSumFroZPChBox
            // 
            this.isUnionSumFroZPChBox.AutoSize = true;
            this.isUnionSumFroZPChBox.Checked = true;
            this.isUnionSumFroZPChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isUnionSumFroZPChBox.Location = new System.Drawing.Point(12, 84);
            this.isUnionSumFroZPChBox.Name = "isUnionSumFroZPChBox";
            this.isUnionSumFroZPChBox.Size = new System.Drawing.Size(378, 22);
            this.isUnionSumFroZPChBox.TabIndex = 25;
            this.isUnionSumFroZPChBox.Text = "Об'єднати суми перерахунку ЗП за минулі періоди";
            this.isUnionSumFroZPChBox.UseVisualStyleBackColor = true;
            // 
            // CreateDataFromPFForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 181);
            this.Name = "CreateDataFromPFForm";
            this.Text = "Створення даних ";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
