namespace Talnovio.WC.Docalimony
{
    partial class CreatelistForm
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

        #region Код, автоматически созданный конструктором форм

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.deleteOldDataChBox = new System.Windows.Forms.CheckBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.isCreateFromNReestrChBox = new System.Windows.Forms.CheckBox();
            this.nreestrTxtBox = new System.Windows.Forms.TextBox();
            this.codeAlimLbl = new System.Windows.Forms.Label();
            this.codeAlimTxtBox = new System.Windows.Forms.TextBox();
            this.codePosttaxTxtBox = new System.Windows.Forms.TextBox();
            this.codePosttaxLbl = new System.Windows.Forms.Label();
            this.codeAlimDescriptioLbl = new System.Windows.Forms.Label();
            this.codePosttaxDescriptionLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 159);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.codePosttaxDescriptionLbl);
            this.workPanel.Controls.Add(this.codeAlimDescriptioLbl);
            this.workPanel.Controls.Add(this.codePosttaxTxtBox);
            this.workPanel.Controls.Add(this.codePosttaxLbl);
            this.workPanel.Controls.Add(this.codeAlimTxtBox);
            this.workPanel.Controls.Add(this.codeAlimLbl);
            this.workPanel.Controls.Add(this.nreestrTxtBox);
            this.workPanel.Controls.Add(this.isCreateFromNReestrChBox);
            this.workPanel.Controls.Add(this.progressBar);
            this.workPanel.Controls.Add(this.deleteOldDataChBox);
            this.workPanel.Size = new System.Drawing.Size(832, 159);
            // 
            // deleteOldDataChBox
            // 
            this.deleteOldDataChBox.AutoSize = true;
            this.deleteOldDataChBox.Location = new System.Drawing.Point(571, 7);
            this.deleteOldDataChBox.Name = "deleteOldDataChBox";
            this.deleteOldDataChBox.Size = new System.Drawing.Size(242, 22);
            this.deleteOldDataChBox.TabIndex = 20;
            this.deleteOldDataChBox.Text = "Сформировать список заново";
            this.deleteOldDataChBox.UseVisualStyleBackColor = true;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 115);
            this.progressBar.MarqueeAnimationSpeed = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(801, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 21;
            this.progressBar.Visible = false;
            // 
            // isCreateFromNReestrChBox
            // 
            this.isCreateFromNReestrChBox.AutoSize = true;
            this.isCreateFromNReestrChBox.Checked = true;
            this.isCreateFromNReestrChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isCreateFromNReestrChBox.Location = new System.Drawing.Point(12, 12);
            this.isCreateFromNReestrChBox.Name = "isCreateFromNReestrChBox";
            this.isCreateFromNReestrChBox.Size = new System.Drawing.Size(127, 22);
            this.isCreateFromNReestrChBox.TabIndex = 22;
            this.isCreateFromNReestrChBox.Text = "По № Реестра";
            this.isCreateFromNReestrChBox.UseVisualStyleBackColor = true;
            this.isCreateFromNReestrChBox.CheckedChanged += new System.EventHandler(this.isCreateFromNReestrChBox_CheckedChanged);
            // 
            // nreestrTxtBox
            // 
            this.nreestrTxtBox.Location = new System.Drawing.Point(171, 10);
            this.nreestrTxtBox.Name = "nreestrTxtBox";
            this.nreestrTxtBox.Size = new System.Drawing.Size(66, 24);
            this.nreestrTxtBox.TabIndex = 23;
            // 
            // codeAlimLbl
            // 
            this.codeAlimLbl.AutoSize = true;
            this.codeAlimLbl.Location = new System.Drawing.Point(9, 38);
            this.codeAlimLbl.Name = "codeAlimLbl";
            this.codeAlimLbl.Size = new System.Drawing.Size(153, 18);
            this.codeAlimLbl.TabIndex = 24;
            this.codeAlimLbl.Text = "Коды НУ Алиментов";
            // 
            // codeAlimTxtBox
            // 
            this.codeAlimTxtBox.Location = new System.Drawing.Point(171, 35);
            this.codeAlimTxtBox.Name = "codeAlimTxtBox";
            this.codeAlimTxtBox.Size = new System.Drawing.Size(453, 24);
            this.codeAlimTxtBox.TabIndex = 25;
            this.codeAlimTxtBox.Text = "769,770";
            // 
            // codePosttaxTxtBox
            // 
            this.codePosttaxTxtBox.Location = new System.Drawing.Point(171, 60);
            this.codePosttaxTxtBox.Name = "codePosttaxTxtBox";
            this.codePosttaxTxtBox.Size = new System.Drawing.Size(453, 24);
            this.codePosttaxTxtBox.TabIndex = 27;
            this.codePosttaxTxtBox.Text = "869";
            // 
            // codePosttaxLbl
            // 
            this.codePosttaxLbl.AutoSize = true;
            this.codePosttaxLbl.Location = new System.Drawing.Point(9, 63);
            this.codePosttaxLbl.Name = "codePosttaxLbl";
            this.codePosttaxLbl.Size = new System.Drawing.Size(157, 18);
            this.codePosttaxLbl.TabIndex = 26;
            this.codePosttaxLbl.Text = "Коды НУ Почт.сбора";
            // 
            // codeAlimDescriptioLbl
            // 
            this.codeAlimDescriptioLbl.AutoSize = true;
            this.codeAlimDescriptioLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codeAlimDescriptioLbl.ForeColor = System.Drawing.Color.MidnightBlue;
            this.codeAlimDescriptioLbl.Location = new System.Drawing.Point(630, 38);
            this.codeAlimDescriptioLbl.Name = "codeAlimDescriptioLbl";
            this.codeAlimDescriptioLbl.Size = new System.Drawing.Size(137, 12);
            this.codeAlimDescriptioLbl.TabIndex = 28;
            this.codeAlimDescriptioLbl.Text = "*) Например: 769,770,771";
            // 
            // codePosttaxDescriptionLbl
            // 
            this.codePosttaxDescriptionLbl.AutoSize = true;
            this.codePosttaxDescriptionLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codePosttaxDescriptionLbl.ForeColor = System.Drawing.Color.MidnightBlue;
            this.codePosttaxDescriptionLbl.Location = new System.Drawing.Point(630, 68);
            this.codePosttaxDescriptionLbl.Name = "codePosttaxDescriptionLbl";
            this.codePosttaxDescriptionLbl.Size = new System.Drawing.Size(137, 12);
            this.codePosttaxDescriptionLbl.TabIndex = 29;
            this.codePosttaxDescriptionLbl.Text = "*) Например: 869,870,871";
            // 
            // CreatelistForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 227);
            this.Name = "CreatelistForm";
            this.Text = "Получить список переводов";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox deleteOldDataChBox;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.CheckBox isCreateFromNReestrChBox;
        private System.Windows.Forms.TextBox nreestrTxtBox;
        private System.Windows.Forms.TextBox codeAlimTxtBox;
        private System.Windows.Forms.Label codeAlimLbl;
        private System.Windows.Forms.Label codePosttaxDescriptionLbl;
        private System.Windows.Forms.Label codeAlimDescriptioLbl;
        private System.Windows.Forms.TextBox codePosttaxTxtBox;
        private System.Windows.Forms.Label codePosttaxLbl;
    }
}
