using Talnovio.DataModels;

namespace Talnovio.WC.Balancedoc2
{
    partial class Balancedoc2DetailAddEditForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Используемые ресурсы.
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.namehosoperationsLbl = new System.Windows.Forms.Label();
            this.hosopeartionCBox = new System.Windows.Forms.ComboBox();
            this.nkekvLbl = new System.Windows.Forms.Label();
            this.kekvCBox = new System.Windows.Forms.ComboBox();
            this.nkekvdetLbl = new System.Windows.Forms.Label();
            this.kekvdetCBox = new System.Windows.Forms.ComboBox();
            this.sumvalueLbl = new System.Windows.Forms.Label();
            this.sumvalueTxtBox = new System.Windows.Forms.TextBox();
            this.sotrCBox = new System.Windows.Forms.ComboBox();
            this.orgCBox = new System.Windows.Forms.ComboBox();
            this.sotrLbl = new System.Windows.Forms.Label();
            this.orgLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 224);
            this.buttonsPanel.Size = new System.Drawing.Size(679, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.sotrCBox);
            this.dataPanel.Controls.Add(this.orgCBox);
            this.dataPanel.Controls.Add(this.sotrLbl);
            this.dataPanel.Controls.Add(this.orgLbl);
            this.dataPanel.Controls.Add(this.namehosoperationsLbl);
            this.dataPanel.Controls.Add(this.hosopeartionCBox);
            this.dataPanel.Controls.Add(this.nkekvLbl);
            this.dataPanel.Controls.Add(this.kekvCBox);
            this.dataPanel.Controls.Add(this.nkekvdetLbl);
            this.dataPanel.Controls.Add(this.kekvdetCBox);
            this.dataPanel.Controls.Add(this.sumvalueLbl);
            this.dataPanel.Controls.Add(this.sumvalueTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(679, 287);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(404, 17);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(533, 17);
            // 
            // namehosoperationsLbl
            // 
            this.namehosoperationsLbl.AutoSize = true;
            this.namehosoperationsLbl.Location = new System.Drawing.Point(10, 13);
            this.namehosoperationsLbl.Name = "namehosoperationsLbl";
            this.namehosoperationsLbl.Size = new System.Drawing.Size(108, 18);
            this.namehosoperationsLbl.TabIndex = 0;
            this.namehosoperationsLbl.Text = "Хоз. операция";
            // 
            // hosopeartionCBox
            // 
            this.hosopeartionCBox.FormattingEnabled = true;
            this.hosopeartionCBox.Location = new System.Drawing.Point(132, 10);
            this.hosopeartionCBox.Name = "hosopeartionCBox";
            this.hosopeartionCBox.Size = new System.Drawing.Size(305, 26);
            this.hosopeartionCBox.TabIndex = 0;
            // 
            // nkekvLbl
            // 
            this.nkekvLbl.AutoSize = true;
            this.nkekvLbl.Location = new System.Drawing.Point(10, 40);
            this.nkekvLbl.Name = "nkekvLbl";
            this.nkekvLbl.Size = new System.Drawing.Size(48, 18);
            this.nkekvLbl.TabIndex = 0;
            this.nkekvLbl.Text = "КЕКВ";
            // 
            // kekvCBox
            // 
            this.kekvCBox.FormattingEnabled = true;
            this.kekvCBox.Location = new System.Drawing.Point(132, 37);
            this.kekvCBox.Name = "kekvCBox";
            this.kekvCBox.Size = new System.Drawing.Size(78, 26);
            this.kekvCBox.TabIndex = 0;
            this.kekvCBox.SelectedValueChanged += new System.EventHandler(this.kekvCBox_SelectedValueChanged);
            // 
            // nkekvdetLbl
            // 
            this.nkekvdetLbl.AutoSize = true;
            this.nkekvdetLbl.Location = new System.Drawing.Point(10, 67);
            this.nkekvdetLbl.Name = "nkekvdetLbl";
            this.nkekvdetLbl.Size = new System.Drawing.Size(104, 18);
            this.nkekvdetLbl.TabIndex = 0;
            this.nkekvdetLbl.Text = "КЕКВ аналит.";
            // 
            // kekvdetCBox
            // 
            this.kekvdetCBox.FormattingEnabled = true;
            this.kekvdetCBox.Location = new System.Drawing.Point(132, 64);
            this.kekvdetCBox.Name = "kekvdetCBox";
            this.kekvdetCBox.Size = new System.Drawing.Size(78, 26);
            this.kekvdetCBox.TabIndex = 0;
            // 
            // sumvalueLbl
            // 
            this.sumvalueLbl.AutoSize = true;
            this.sumvalueLbl.Location = new System.Drawing.Point(10, 94);
            this.sumvalueLbl.Name = "sumvalueLbl";
            this.sumvalueLbl.Size = new System.Drawing.Size(56, 18);
            this.sumvalueLbl.TabIndex = 0;
            this.sumvalueLbl.Text = "Сумма";
            // 
            // sumvalueTxtBox
            // 
            this.sumvalueTxtBox.Location = new System.Drawing.Point(132, 91);
            this.sumvalueTxtBox.Name = "sumvalueTxtBox";
            this.sumvalueTxtBox.Size = new System.Drawing.Size(152, 24);
            this.sumvalueTxtBox.TabIndex = 0;
            // 
            // sotrCBox
            // 
            this.sotrCBox.FormattingEnabled = true;
            this.sotrCBox.Location = new System.Drawing.Point(105, 163);
            this.sotrCBox.Name = "sotrCBox";
            this.sotrCBox.Size = new System.Drawing.Size(530, 26);
            this.sotrCBox.TabIndex = 16;
            // 
            // orgCBox
            // 
            this.orgCBox.FormattingEnabled = true;
            this.orgCBox.Location = new System.Drawing.Point(105, 136);
            this.orgCBox.Name = "orgCBox";
            this.orgCBox.Size = new System.Drawing.Size(530, 26);
            this.orgCBox.TabIndex = 15;
            // 
            // sotrLbl
            // 
            this.sotrLbl.AutoSize = true;
            this.sotrLbl.Location = new System.Drawing.Point(10, 166);
            this.sotrLbl.Name = "sotrLbl";
            this.sotrLbl.Size = new System.Drawing.Size(83, 18);
            this.sotrLbl.TabIndex = 14;
            this.sotrLbl.Text = "Сотрудник";
            // 
            // orgLbl
            // 
            this.orgLbl.AutoSize = true;
            this.orgLbl.Location = new System.Drawing.Point(10, 139);
            this.orgLbl.Name = "orgLbl";
            this.orgLbl.Size = new System.Drawing.Size(98, 18);
            this.orgLbl.TabIndex = 13;
            this.orgLbl.Text = "Организация";
            // 
            // Balancedoc2DetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 287);
            this.Name = "Balancedoc2DetailAddEditForm";
            this.Text = "Редактирование : Проводки";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label namehosoperationsLbl;
        private System.Windows.Forms.ComboBox hosopeartionCBox;
        private System.Windows.Forms.Label nkekvLbl;
        private System.Windows.Forms.ComboBox kekvCBox;
        private System.Windows.Forms.Label nkekvdetLbl;
        private System.Windows.Forms.ComboBox kekvdetCBox;
        private System.Windows.Forms.Label sumvalueLbl;
        private System.Windows.Forms.TextBox sumvalueTxtBox;
        private System.Windows.Forms.ComboBox sotrCBox;
        private System.Windows.Forms.ComboBox orgCBox;
        private System.Windows.Forms.Label sotrLbl;
        private System.Windows.Forms.Label orgLbl;
    }
}
