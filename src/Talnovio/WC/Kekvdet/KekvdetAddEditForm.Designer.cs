namespace Talnovio.WC.Kekvdet {
    partial class KekvdetAddEditForm {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.codekekvLbl = new System.Windows.Forms.Label();
            this.kekvCBox = new System.Windows.Forms.ComboBox();
            this.nkekvdetLbl = new System.Windows.Forms.Label();
            this.nkekvdetTxtBox = new System.Windows.Forms.TextBox();
            this.namekekvdetLbl = new System.Windows.Forms.Label();
            this.namekekvdetTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 122);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.codekekvLbl);
            this.dataPanel.Controls.Add(this.kekvCBox);
            this.dataPanel.Controls.Add(this.nkekvdetLbl);
            this.dataPanel.Controls.Add(this.nkekvdetTxtBox);
            this.dataPanel.Controls.Add(this.namekekvdetLbl);
            this.dataPanel.Controls.Add(this.namekekvdetTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 185);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(197, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(326, 17);
            // 
            // codekekvLbl
            // 
            this.codekekvLbl.AutoSize = true;
            this.codekekvLbl.Location = new System.Drawing.Point(10, 13);
            this.codekekvLbl.Name = "codekekvLbl";
            this.codekekvLbl.Size = new System.Drawing.Size(48, 18);
            this.codekekvLbl.TabIndex = 0;
            this.codekekvLbl.Text = "КЕКВ";
            // 
            // kekvCBox
            // 
            this.kekvCBox.FormattingEnabled = true;
            this.kekvCBox.Location = new System.Drawing.Point(87, 10);
            this.kekvCBox.Name = "kekvCBox";
            this.kekvCBox.Size = new System.Drawing.Size(99, 26);
            this.kekvCBox.TabIndex = 0;
            // 
            // nkekvdetLbl
            // 
            this.nkekvdetLbl.AutoSize = true;
            this.nkekvdetLbl.Location = new System.Drawing.Point(10, 40);
            this.nkekvdetLbl.Name = "nkekvdetLbl";
            this.nkekvdetLbl.Size = new System.Drawing.Size(36, 18);
            this.nkekvdetLbl.TabIndex = 0;
            this.nkekvdetLbl.Text = "Код";
            // 
            // nkekvdetTxtBox
            // 
            this.nkekvdetTxtBox.Location = new System.Drawing.Point(87, 37);
            this.nkekvdetTxtBox.Name = "nkekvdetTxtBox";
            this.nkekvdetTxtBox.Size = new System.Drawing.Size(99, 24);
            this.nkekvdetTxtBox.TabIndex = 0;
            // 
            // namekekvdetLbl
            // 
            this.namekekvdetLbl.AutoSize = true;
            this.namekekvdetLbl.Location = new System.Drawing.Point(10, 65);
            this.namekekvdetLbl.Name = "namekekvdetLbl";
            this.namekekvdetLbl.Size = new System.Drawing.Size(75, 18);
            this.namekekvdetLbl.TabIndex = 0;
            this.namekekvdetLbl.Text = "Название";
            // 
            // namekekvdetTxtBox
            // 
            this.namekekvdetTxtBox.Location = new System.Drawing.Point(87, 62);
            this.namekekvdetTxtBox.Multiline = true;
            this.namekekvdetTxtBox.Name = "namekekvdetTxtBox";
            this.namekekvdetTxtBox.Size = new System.Drawing.Size(354, 53);
            this.namekekvdetTxtBox.TabIndex = 0;
            // 
            // KekvdetAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 185);
            this.Name = "KekvdetAddEditForm";
            this.Text = "Редактирование : Аналитика КЕКВ";
            this.Load += new System.EventHandler(this.KekvdetAddEditForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label codekekvLbl;
        private System.Windows.Forms.ComboBox kekvCBox;
        private System.Windows.Forms.Label nkekvdetLbl;
        private System.Windows.Forms.TextBox nkekvdetTxtBox;
        private System.Windows.Forms.Label namekekvdetLbl;
        private System.Windows.Forms.TextBox namekekvdetTxtBox;
    }
}
