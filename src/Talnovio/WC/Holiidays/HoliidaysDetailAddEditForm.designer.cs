namespace Talnovio.WC.Holiidays
{
    partial class HoliidaysDetailAddEditForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateholidaysLbl = new System.Windows.Forms.Label();
            this.dateholidaysDTxtBox = new DateTextBox.DateTextBox();
            this.aboutLbl = new System.Windows.Forms.Label();
            this.aboutTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 143);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.dateholidaysLbl);
            this.dataPanel.Controls.Add(this.dateholidaysDTxtBox);
            this.dataPanel.Controls.Add(this.aboutLbl);
            this.dataPanel.Controls.Add(this.aboutTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 206);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(123, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(252, 17);
            // 
            // dateholidaysLbl
            // 
            this.dateholidaysLbl.AutoSize = true;
            this.dateholidaysLbl.Location = new System.Drawing.Point(10, 13);
            this.dateholidaysLbl.Name = "dateholidaysLbl";
            this.dateholidaysLbl.Size = new System.Drawing.Size(43, 18);
            this.dateholidaysLbl.TabIndex = 0;
            this.dateholidaysLbl.Text = "Дата";
            // 
            // dateholidaysDTxtBox
            // 
            this.dateholidaysDTxtBox.AutoSize = true;
            this.dateholidaysDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dateholidaysDTxtBox.Location = new System.Drawing.Point(51, 10);
            this.dateholidaysDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dateholidaysDTxtBox.Name = "dateholidaysDTxtBox";
            this.dateholidaysDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateholidaysDTxtBox.TabIndex = 0;
            this.dateholidaysDTxtBox.TextValue = "";
            // 
            // aboutLbl
            // 
            this.aboutLbl.AutoSize = true;
            this.aboutLbl.Location = new System.Drawing.Point(10, 46);
            this.aboutLbl.Name = "aboutLbl";
            this.aboutLbl.Size = new System.Drawing.Size(76, 18);
            this.aboutLbl.TabIndex = 0;
            this.aboutLbl.Text = "Описание";
            // 
            // aboutTxtBox
            // 
            this.aboutTxtBox.Location = new System.Drawing.Point(87, 43);
            this.aboutTxtBox.Multiline = true;
            this.aboutTxtBox.Name = "aboutTxtBox";
            this.aboutTxtBox.Size = new System.Drawing.Size(372, 93);
            this.aboutTxtBox.TabIndex = 0;
            // 
            // HoliidaysDetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 206);
            this.Name = "HoliidaysDetailAddEditForm";
            this.Text = "Редагування : Святкові та неробочі дні";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label dateholidaysLbl;
        private DateTextBox.DateTextBox dateholidaysDTxtBox;
        private System.Windows.Forms.Label aboutLbl;
        private System.Windows.Forms.TextBox aboutTxtBox;

    }
}
