namespace Talnovio.WC.CashDoc
{
    partial class AskFormatForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Выполнить любые требуемые очистки используемых ресурсов.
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
            this.rbtnFormat1MebaBankFormat = new System.Windows.Forms.RadioButton();
            this.rbtnFormat2PrivatBankFormat = new System.Windows.Forms.RadioButton();
            this.btnChooseAndClose = new System.Windows.Forms.Button();
            this.chBoxUseRepName = new System.Windows.Forms.CheckBox();
            this.rbtnFormat3 = new System.Windows.Forms.RadioButton();
            this.rbtnFormat4 = new System.Windows.Forms.RadioButton();
            this.rbtnFormat5 = new System.Windows.Forms.RadioButton();
            this.rbtnFormat6 = new System.Windows.Forms.RadioButton();
            this.rbtnFormat7 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rbtnFormat1MebaBankFormat
            // 
            this.rbtnFormat1MebaBankFormat.AutoSize = true;
            this.rbtnFormat1MebaBankFormat.Checked = true;
            this.rbtnFormat1MebaBankFormat.Location = new System.Drawing.Point(12, 12);
            this.rbtnFormat1MebaBankFormat.Name = "rbtnFormat1MebaBankFormat";
            this.rbtnFormat1MebaBankFormat.Size = new System.Drawing.Size(141, 17);
            this.rbtnFormat1MebaBankFormat.TabIndex = 0;
            this.rbtnFormat1MebaBankFormat.TabStop = true;
            this.rbtnFormat1MebaBankFormat.Text = "Формат 1 (Мегабанка)";
            this.rbtnFormat1MebaBankFormat.UseVisualStyleBackColor = true;
            // 
            // rbtnFormat2PrivatBankFormat
            // 
            this.rbtnFormat2PrivatBankFormat.AutoSize = true;
            this.rbtnFormat2PrivatBankFormat.Location = new System.Drawing.Point(12, 35);
            this.rbtnFormat2PrivatBankFormat.Name = "rbtnFormat2PrivatBankFormat";
            this.rbtnFormat2PrivatBankFormat.Size = new System.Drawing.Size(150, 17);
            this.rbtnFormat2PrivatBankFormat.TabIndex = 1;
            this.rbtnFormat2PrivatBankFormat.Text = "Формат 2 (Приват Банк)";
            this.rbtnFormat2PrivatBankFormat.UseVisualStyleBackColor = true;
            // 
            // btnChooseAndClose
            // 
            this.btnChooseAndClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnChooseAndClose.Location = new System.Drawing.Point(129, 128);
            this.btnChooseAndClose.Name = "btnChooseAndClose";
            this.btnChooseAndClose.Size = new System.Drawing.Size(75, 23);
            this.btnChooseAndClose.TabIndex = 2;
            this.btnChooseAndClose.Text = "Обрати";
            this.btnChooseAndClose.UseVisualStyleBackColor = true;
            this.btnChooseAndClose.Click += new System.EventHandler(this.btnChooseAndClose_Click);
            // 
            // chBoxUseRepName
            // 
            this.chBoxUseRepName.AutoSize = true;
            this.chBoxUseRepName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chBoxUseRepName.Location = new System.Drawing.Point(15, 107);
            this.chBoxUseRepName.Name = "chBoxUseRepName";
            this.chBoxUseRepName.Size = new System.Drawing.Size(78, 16);
            this.chBoxUseRepName.TabIndex = 3;
            this.chBoxUseRepName.Text = "Дотати \"ПІБ\"";
            this.chBoxUseRepName.UseVisualStyleBackColor = true;
            // 
            // rbtnFormat3
            // 
            this.rbtnFormat3.AutoSize = true;
            this.rbtnFormat3.Location = new System.Drawing.Point(12, 58);
            this.rbtnFormat3.Name = "rbtnFormat3";
            this.rbtnFormat3.Size = new System.Drawing.Size(134, 17);
            this.rbtnFormat3.TabIndex = 4;
            this.rbtnFormat3.Text = "Формат 3 (Приват24)";
            this.rbtnFormat3.UseVisualStyleBackColor = true;
            // 
            // rbtnFormat4
            // 
            this.rbtnFormat4.AutoSize = true;
            this.rbtnFormat4.Location = new System.Drawing.Point(179, 12);
            this.rbtnFormat4.Name = "rbtnFormat4";
            this.rbtnFormat4.Size = new System.Drawing.Size(139, 17);
            this.rbtnFormat4.TabIndex = 5;
            this.rbtnFormat4.Text = "Формат 4 (ОщадБанк)";
            this.rbtnFormat4.UseVisualStyleBackColor = true;
            // 
            // rbtnFormat5
            // 
            this.rbtnFormat5.AutoSize = true;
            this.rbtnFormat5.Location = new System.Drawing.Point(179, 36);
            this.rbtnFormat5.Name = "rbtnFormat5";
            this.rbtnFormat5.Size = new System.Drawing.Size(149, 30);
            this.rbtnFormat5.TabIndex = 6;
            this.rbtnFormat5.Text = "Формат 5 (УкрСибБанк)\r\nтекстовый";
            this.rbtnFormat5.UseVisualStyleBackColor = true;
            // 
            // rbtnFormat6
            // 
            this.rbtnFormat6.AutoSize = true;
            this.rbtnFormat6.Location = new System.Drawing.Point(179, 71);
            this.rbtnFormat6.Name = "rbtnFormat6";
            this.rbtnFormat6.Size = new System.Drawing.Size(116, 17);
            this.rbtnFormat6.TabIndex = 7;
            this.rbtnFormat6.Text = "Формат 6 (Аваль)";
            this.rbtnFormat6.UseVisualStyleBackColor = true;
            // 
            // rbtnFormat7
            // 
            this.rbtnFormat7.AutoSize = true;
            this.rbtnFormat7.Location = new System.Drawing.Point(179, 94);
            this.rbtnFormat7.Name = "rbtnFormat7";
            this.rbtnFormat7.Size = new System.Drawing.Size(146, 17);
            this.rbtnFormat7.TabIndex = 8;
            this.rbtnFormat7.Text = "Формат 7 (Укргазбанк)";
            this.rbtnFormat7.UseVisualStyleBackColor = true;
            // 
            // AskFormatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 163);
            this.Controls.Add(this.rbtnFormat7);
            this.Controls.Add(this.rbtnFormat6);
            this.Controls.Add(this.rbtnFormat5);
            this.Controls.Add(this.rbtnFormat4);
            this.Controls.Add(this.rbtnFormat3);
            this.Controls.Add(this.chBoxUseRepName);
            this.Controls.Add(this.btnChooseAndClose);
            this.Controls.Add(this.rbtnFormat2PrivatBankFormat);
            this.Controls.Add(this.rbtnFormat1MebaBankFormat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskFormatForm";
            this.Text = "Вибір формату для банку";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbtnFormat1MebaBankFormat;
        private System.Windows.Forms.RadioButton rbtnFormat2PrivatBankFormat;
        private System.Windows.Forms.Button btnChooseAndClose;
        private System.Windows.Forms.CheckBox chBoxUseRepName;
        private System.Windows.Forms.RadioButton rbtnFormat3;
        private System.Windows.Forms.RadioButton rbtnFormat4;
        private System.Windows.Forms.RadioButton rbtnFormat5;
        private System.Windows.Forms.RadioButton rbtnFormat6;
        private System.Windows.Forms.RadioButton rbtnFormat7;
    }
}
