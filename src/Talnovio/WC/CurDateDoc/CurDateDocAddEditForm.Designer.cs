namespace Talnovio.WC.CurDateDoc
{
    partial class CurDateDocAddEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bcurdatedocLbl = new System.Windows.Forms.Label();
            this.bcurdatedocDTxtBox = new DateTextBox.DateTextBox();
            this.ecurdatedocLbl = new System.Windows.Forms.Label();
            this.ecurdatedocDTxtBox = new DateTextBox.DateTextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // buttonsPanel
            this.buttonsPanel.Location = new System.Drawing.Point(0, 84);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // dataPanel
            this.dataPanel.Controls.Add(this.bcurdatedocLbl);
            this.dataPanel.Controls.Add(this.bcurdatedocDTxtBox);
            this.dataPanel.Controls.Add(this.ecurdatedocLbl);
            this.dataPanel.Controls.Add(this.ecurdatedocDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 147);
            // okBtn
            this.okBtn.Location = new System.Drawing.Point(123, 17);
            // cancelBtn
            this.cancelBtn.Location = new System.Drawing.Point(252, 17);
            // bcurdatedocLbl
            this.bcurdatedocLbl.AutoSize = true;
            this.bcurdatedocLbl.Location = new System.Drawing.Point(10, 13);
            this.bcurdatedocLbl.Name = "bcurdatedocLbl";
            this.bcurdatedocLbl.Size = new System.Drawing.Size(58, 18);
            this.bcurdatedocLbl.TabIndex = 0;
            this.bcurdatedocLbl.Text = "С даты";
            // bcurdatedocDTxtBox
            this.bcurdatedocDTxtBox.AutoSize = true;
            this.bcurdatedocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcurdatedocDTxtBox.Location = new System.Drawing.Point(78, 4);
            this.bcurdatedocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bcurdatedocDTxtBox.Name = "bcurdatedocDTxtBox";
            this.bcurdatedocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.bcurdatedocDTxtBox.TabIndex = 0;
            this.bcurdatedocDTxtBox.TextValue = "";
            // ecurdatedocLbl
            this.ecurdatedocLbl.AutoSize = true;
            this.ecurdatedocLbl.Location = new System.Drawing.Point(10, 41);
            this.ecurdatedocLbl.Name = "ecurdatedocLbl";
            this.ecurdatedocLbl.Size = new System.Drawing.Size(66, 18);
            this.ecurdatedocLbl.TabIndex = 0;
            this.ecurdatedocLbl.Text = "По Дату";
            // ecurdatedocDTxtBox
            this.ecurdatedocDTxtBox.AutoSize = true;
            this.ecurdatedocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ecurdatedocDTxtBox.Location = new System.Drawing.Point(78, 32);
            this.ecurdatedocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.ecurdatedocDTxtBox.Name = "ecurdatedocDTxtBox";
            this.ecurdatedocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.ecurdatedocDTxtBox.TabIndex = 0;
            this.ecurdatedocDTxtBox.TextValue = "";
            // CurDateDocAddEditForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 147);
            this.Name = "CurDateDocAddEditForm";
            this.Text = "Редактирование : Текущая дата документов";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label bcurdatedocLbl;
        private DateTextBox.DateTextBox bcurdatedocDTxtBox;
        private System.Windows.Forms.Label ecurdatedocLbl;
        private DateTextBox.DateTextBox ecurdatedocDTxtBox;
    }
}
