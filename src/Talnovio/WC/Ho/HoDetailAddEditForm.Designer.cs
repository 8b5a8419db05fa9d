namespace Talnovio.WC.Ho
{
    partial class HoDetailAddEditForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.nhosoperationsdetLbl = new System.Windows.Forms.Label();
            this.nhosoperationsdetTxtBox = new System.Windows.Forms.TextBox();
            this.namehosoperationsLbl = new System.Windows.Forms.Label();
            this.hoCBox = new System.Windows.Forms.ComboBox();
            this.code_hoLbl = new System.Windows.Forms.Label();
            this.code_hoTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 102);
            this.buttonsPanel.Size = new System.Drawing.Size(614, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nhosoperationsdetLbl);
            this.dataPanel.Controls.Add(this.nhosoperationsdetTxtBox);
            this.dataPanel.Controls.Add(this.namehosoperationsLbl);
            this.dataPanel.Controls.Add(this.hoCBox);
            this.dataPanel.Controls.Add(this.code_hoLbl);
            this.dataPanel.Controls.Add(this.code_hoTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(614, 165);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(266, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(395, 17);
            // 
            // nhosoperationsdetLbl
            // 
            this.nhosoperationsdetLbl.AutoSize = true;
            this.nhosoperationsdetLbl.Location = new System.Drawing.Point(10, 13);
            this.nhosoperationsdetLbl.Name = "nhosoperationsdetLbl";
            this.nhosoperationsdetLbl.Size = new System.Drawing.Size(23, 18);
            this.nhosoperationsdetLbl.TabIndex = 0;
            this.nhosoperationsdetLbl.Text = "№";
            // 
            // nhosoperationsdetTxtBox
            // 
            this.nhosoperationsdetTxtBox.Location = new System.Drawing.Point(132, 10);
            this.nhosoperationsdetTxtBox.Name = "nhosoperationsdetTxtBox";
            this.nhosoperationsdetTxtBox.Size = new System.Drawing.Size(68, 24);
            this.nhosoperationsdetTxtBox.TabIndex = 0;
            // 
            // namehosoperationsLbl
            // 
            this.namehosoperationsLbl.AutoSize = true;
            this.namehosoperationsLbl.Location = new System.Drawing.Point(10, 38);
            this.namehosoperationsLbl.Name = "namehosoperationsLbl";
            this.namehosoperationsLbl.Size = new System.Drawing.Size(108, 18);
            this.namehosoperationsLbl.TabIndex = 0;
            this.namehosoperationsLbl.Text = "Хоз. операция";
            // 
            // hoCBox
            // 
            this.hoCBox.FormattingEnabled = true;
            this.hoCBox.Location = new System.Drawing.Point(132, 35);
            this.hoCBox.Name = "hoCBox";
            this.hoCBox.Size = new System.Drawing.Size(435, 26);
            this.hoCBox.TabIndex = 0;
            // 
            // code_hoLbl
            // 
            this.code_hoLbl.AutoSize = true;
            this.code_hoLbl.Location = new System.Drawing.Point(10, 65);
            this.code_hoLbl.Name = "code_hoLbl";
            this.code_hoLbl.Size = new System.Drawing.Size(36, 18);
            this.code_hoLbl.TabIndex = 0;
            this.code_hoLbl.Text = "Код";
            // 
            // code_hoTxtBox
            // 
            this.code_hoTxtBox.Location = new System.Drawing.Point(132, 62);
            this.code_hoTxtBox.Name = "code_hoTxtBox";
            this.code_hoTxtBox.Size = new System.Drawing.Size(150, 24);
            this.code_hoTxtBox.TabIndex = 0;
            // 
            // HoDetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 165);
            this.Name = "HoDetailAddEditForm";
            this.Text = "Редактирование : Вторые проводки Хоз. операции";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label nhosoperationsdetLbl;
    private System.Windows.Forms.TextBox nhosoperationsdetTxtBox;
    private System.Windows.Forms.Label namehosoperationsLbl;
    private System.Windows.Forms.ComboBox hoCBox;
    private System.Windows.Forms.Label code_hoLbl;
    private System.Windows.Forms.TextBox code_hoTxtBox;
}
}
