namespace Talnovio.Optionsprog
{
    partial class OptionsprogAddEditForm
    {

        /// <summary>
        /// Требуется переменная конструктора.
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameoptionsprogLbl = new System.Windows.Forms.Label();
            this.valueoptionsprogLbl = new System.Windows.Forms.Label();
            this.begindateLbl = new System.Windows.Forms.Label();
            this.enddateLbl = new System.Windows.Forms.Label();
            this.nameoptionsprogTxtBox = new System.Windows.Forms.TextBox();
            this.valueoptionsprogTxtBox = new System.Windows.Forms.TextBox();
            this.begindateDTxtBox = new DateTextBox.DateTextBox();
            this.enddateDTxtBox = new DateTextBox.DateTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.infoTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 319);
            this.buttonsPanel.Size = new System.Drawing.Size(524, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.infoTxtBox);
            this.dataPanel.Controls.Add(this.label1);
            this.dataPanel.Controls.Add(this.enddateDTxtBox);
            this.dataPanel.Controls.Add(this.begindateDTxtBox);
            this.dataPanel.Controls.Add(this.valueoptionsprogTxtBox);
            this.dataPanel.Controls.Add(this.nameoptionsprogTxtBox);
            this.dataPanel.Controls.Add(this.enddateLbl);
            this.dataPanel.Controls.Add(this.begindateLbl);
            this.dataPanel.Controls.Add(this.valueoptionsprogLbl);
            this.dataPanel.Controls.Add(this.nameoptionsprogLbl);
            this.dataPanel.Size = new System.Drawing.Size(524, 382);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(244, 16);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(371, 16);
            // 
            // nameoptionsprogLbl
            // 
            this.nameoptionsprogLbl.AutoSize = true;
            this.nameoptionsprogLbl.Location = new System.Drawing.Point(23, 23);
            this.nameoptionsprogLbl.Name = "nameoptionsprogLbl";
            this.nameoptionsprogLbl.Size = new System.Drawing.Size(215, 18);
            this.nameoptionsprogLbl.TabIndex = 0;
            this.nameoptionsprogLbl.Text = "Наименование\\код  параметр";
            // 
            // valueoptionsprogLbl
            // 
            this.valueoptionsprogLbl.AutoSize = true;
            this.valueoptionsprogLbl.Location = new System.Drawing.Point(22, 55);
            this.valueoptionsprogLbl.Name = "valueoptionsprogLbl";
            this.valueoptionsprogLbl.Size = new System.Drawing.Size(152, 18);
            this.valueoptionsprogLbl.TabIndex = 1;
            this.valueoptionsprogLbl.Text = "Значение параметра";
            // 
            // begindateLbl
            // 
            this.begindateLbl.AutoSize = true;
            this.begindateLbl.Location = new System.Drawing.Point(23, 82);
            this.begindateLbl.Name = "begindateLbl";
            this.begindateLbl.Size = new System.Drawing.Size(164, 18);
            this.begindateLbl.TabIndex = 2;
            this.begindateLbl.Text = "Дата начала действия";
            // 
            // enddateLbl
            // 
            this.enddateLbl.AutoSize = true;
            this.enddateLbl.Location = new System.Drawing.Point(22, 111);
            this.enddateLbl.Name = "enddateLbl";
            this.enddateLbl.Size = new System.Drawing.Size(189, 18);
            this.enddateLbl.TabIndex = 3;
            this.enddateLbl.Text = "Дата окончания действия";
            // 
            // nameoptionsprogTxtBox
            // 
            this.nameoptionsprogTxtBox.Location = new System.Drawing.Point(265, 20);
            this.nameoptionsprogTxtBox.Name = "nameoptionsprogTxtBox";
            this.nameoptionsprogTxtBox.Size = new System.Drawing.Size(124, 24);
            this.nameoptionsprogTxtBox.TabIndex = 4;
            // 
            // valueoptionsprogTxtBox
            // 
            this.valueoptionsprogTxtBox.Location = new System.Drawing.Point(194, 49);
            this.valueoptionsprogTxtBox.Name = "valueoptionsprogTxtBox";
            this.valueoptionsprogTxtBox.Size = new System.Drawing.Size(229, 24);
            this.valueoptionsprogTxtBox.TabIndex = 5;
            // 
            // begindateDTxtBox
            // 
            this.begindateDTxtBox.AutoSize = true;
            this.begindateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begindateDTxtBox.Location = new System.Drawing.Point(209, 74);
            this.begindateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begindateDTxtBox.Name = "begindateDTxtBox";
            this.begindateDTxtBox.Size = new System.Drawing.Size(147, 32);
            this.begindateDTxtBox.TabIndex = 6;
            this.begindateDTxtBox.TextValue = "";
            // 
            // enddateDTxtBox
            // 
            this.enddateDTxtBox.AutoSize = true;
            this.enddateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.enddateDTxtBox.Location = new System.Drawing.Point(219, 103);
            this.enddateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.enddateDTxtBox.Name = "enddateDTxtBox";
            this.enddateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.enddateDTxtBox.TabIndex = 7;
            this.enddateDTxtBox.TextValue = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 18);
            this.label1.TabIndex = 8;
            this.label1.Text = "Назначение настройки : ";
            // 
            // infoTxtBox
            // 
            this.infoTxtBox.Location = new System.Drawing.Point(25, 162);
            this.infoTxtBox.Multiline = true;
            this.infoTxtBox.Name = "infoTxtBox";
            this.infoTxtBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.infoTxtBox.Size = new System.Drawing.Size(479, 150);
            this.infoTxtBox.TabIndex = 9;
            // 
            // OptionsprogAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 382);
            this.Name = "OptionsprogAddEditForm";
            this.Text = "Редактирование: OPTIONSPROG";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label nameoptionsprogLbl;
        private System.Windows.Forms.TextBox valueoptionsprogTxtBox;
        private System.Windows.Forms.TextBox nameoptionsprogTxtBox;
        private System.Windows.Forms.Label enddateLbl;
        private System.Windows.Forms.Label begindateLbl;
        private System.Windows.Forms.Label valueoptionsprogLbl;
        private DateTextBox.DateTextBox enddateDTxtBox;
        private DateTextBox.DateTextBox begindateDTxtBox;
        private System.Windows.Forms.TextBox infoTxtBox;
        private System.Windows.Forms.Label label1;
    }
}
