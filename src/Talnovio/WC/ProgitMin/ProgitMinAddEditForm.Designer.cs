namespace Talnovio.WC.ProgitMin
{
    partial class ProgitMinAddEditForm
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
            this.edateDTxtBox = new DateTextBox.DateTextBox();
            this.bdateDTxtBox = new DateTextBox.DateTextBox();
            this.stavkaTxtBox = new System.Windows.Forms.TextBox();
            this.stavkaLbl = new System.Windows.Forms.Label();
            this.edateLbl = new System.Windows.Forms.Label();
            this.bdateLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 134);
            this.buttonsPanel.Size = new System.Drawing.Size(404, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.edateDTxtBox);
            this.dataPanel.Controls.Add(this.bdateDTxtBox);
            this.dataPanel.Controls.Add(this.stavkaTxtBox);
            this.dataPanel.Controls.Add(this.stavkaLbl);
            this.dataPanel.Controls.Add(this.edateLbl);
            this.dataPanel.Controls.Add(this.bdateLbl);
            this.dataPanel.Size = new System.Drawing.Size(404, 197);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(124, 18);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(260, 18);
            // 
            // edateDTxtBox
            // 
            this.edateDTxtBox.AutoSize = true;
            this.edateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edateDTxtBox.Location = new System.Drawing.Point(173, 46);
            this.edateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.edateDTxtBox.Name = "edateDTxtBox";
            this.edateDTxtBox.Size = new System.Drawing.Size(182, 32);
            this.edateDTxtBox.TabIndex = 11;
            this.edateDTxtBox.TextValue = "";
            // 
            // bdateDTxtBox
            // 
            this.bdateDTxtBox.AutoSize = true;
            this.bdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bdateDTxtBox.Location = new System.Drawing.Point(173, 17);
            this.bdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bdateDTxtBox.Name = "bdateDTxtBox";
            this.bdateDTxtBox.Size = new System.Drawing.Size(182, 32);
            this.bdateDTxtBox.TabIndex = 10;
            this.bdateDTxtBox.TextValue = "";
            // 
            // stavkaTxtBox
            // 
            this.stavkaTxtBox.Location = new System.Drawing.Point(173, 85);
            this.stavkaTxtBox.Name = "stavkaTxtBox";
            this.stavkaTxtBox.Size = new System.Drawing.Size(200, 24);
            this.stavkaTxtBox.TabIndex = 9;
            // 
            // stavkaLbl
            // 
            this.stavkaLbl.AutoSize = true;
            this.stavkaLbl.Location = new System.Drawing.Point(27, 88);
            this.stavkaLbl.Name = "stavkaLbl";
            this.stavkaLbl.Size = new System.Drawing.Size(74, 18);
            this.stavkaLbl.TabIndex = 8;
            this.stavkaLbl.Text = "Значение";
            // 
            // edateLbl
            // 
            this.edateLbl.AutoSize = true;
            this.edateLbl.Location = new System.Drawing.Point(27, 55);
            this.edateLbl.Name = "edateLbl";
            this.edateLbl.Size = new System.Drawing.Size(139, 18);
            this.edateLbl.TabIndex = 7;
            this.edateLbl.Text = "Период окончания";
            // 
            // bdateLbl
            // 
            this.bdateLbl.AutoSize = true;
            this.bdateLbl.Location = new System.Drawing.Point(27, 23);
            this.bdateLbl.Name = "bdateLbl";
            this.bdateLbl.Size = new System.Drawing.Size(118, 18);
            this.bdateLbl.TabIndex = 6;
            this.bdateLbl.Text = "Период начала ";
            // 
            // ProgitMinAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 197);
            this.Name = "ProgitMinAddEditForm";
            this.Text = "Редактирование : Ставки прожит минимума";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DateTextBox.DateTextBox edateDTxtBox;
        private DateTextBox.DateTextBox bdateDTxtBox;
        private System.Windows.Forms.TextBox stavkaTxtBox;
        private System.Windows.Forms.Label stavkaLbl;
        private System.Windows.Forms.Label edateLbl;
        private System.Windows.Forms.Label bdateLbl;
    }
}
