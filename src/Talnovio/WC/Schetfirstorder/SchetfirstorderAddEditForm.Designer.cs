using System.Windows.Forms;

namespace Talnovio.WC.Schetfirstorder
{
    partial class SchetfirstorderAddEditForm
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.nschetfirstorderLbl = new System.Windows.Forms.Label();
            this.nschetfirstorderTxtBox = new System.Windows.Forms.TextBox();
            this.nameschetfirstorderLbl = new System.Windows.Forms.Label();
            this.nameschetfirstorderTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 128);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nschetfirstorderLbl);
            this.dataPanel.Controls.Add(this.nschetfirstorderTxtBox);
            this.dataPanel.Controls.Add(this.nameschetfirstorderLbl);
            this.dataPanel.Controls.Add(this.nameschetfirstorderTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 191);
            this.okBtn.Location = new System.Drawing.Point(207, 17);
            this.cancelBtn.Location = new System.Drawing.Point(336, 17);
            // 
            // nschetfirstorderLbl
            // 
            this.nschetfirstorderLbl.AutoSize = true;
            this.nschetfirstorderLbl.Location = new System.Drawing.Point(10, 13);
            this.nschetfirstorderLbl.Name = "nschetfirstorderLbl";
            this.nschetfirstorderLbl.Size = new System.Drawing.Size(23, 18);
            this.nschetfirstorderLbl.TabIndex = 0;
            this.nschetfirstorderLbl.Text = "№";
            // 
            // nschetfirstorderTxtBox
            // 
            this.nschetfirstorderTxtBox.Location = new System.Drawing.Point(86, 10);
            this.nschetfirstorderTxtBox.Name = "nschetfirstorderTxtBox";
            this.nschetfirstorderTxtBox.Size = new System.Drawing.Size(45, 24);
            this.nschetfirstorderTxtBox.TabIndex = 0;
            // 
            // nameschetfirstorderLbl
            // 
            this.nameschetfirstorderLbl.AutoSize = true;
            this.nameschetfirstorderLbl.Location = new System.Drawing.Point(10, 38);
            this.nameschetfirstorderLbl.Name = "nameschetfirstorderLbl";
            this.nameschetfirstorderLbl.Size = new System.Drawing.Size(75, 18);
            this.nameschetfirstorderLbl.TabIndex = 0;
            this.nameschetfirstorderLbl.Text = "Название";
            // 
            // nameschetfirstorderTxtBox
            // 
            this.nameschetfirstorderTxtBox.Location = new System.Drawing.Point(87, 35);
            this.nameschetfirstorderTxtBox.Multiline = true;
            this.nameschetfirstorderTxtBox.Name = "nameschetfirstorderTxtBox";
            this.nameschetfirstorderTxtBox.Size = new System.Drawing.Size(348, 77);
            this.nameschetfirstorderTxtBox.TabIndex = 0;
            // 
            // SchetfirstorderAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 191);
            this.Name = "SchetfirstorderAddEditForm";
            this.Text = "Редактирование : Счета первого порядка";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Label nschetfirstorderLbl;
        private TextBox nschetfirstorderTxtBox;
        private Label nameschetfirstorderLbl;
        private TextBox nameschetfirstorderTxtBox;
    }
}
