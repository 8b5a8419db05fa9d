namespace Talnovio.WC.Typedocs
{
    partial class TypedocsAddEditForm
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

        #region инициализация компонентов
        private void InitializeComponent()
        {
            this.ntypedocsLbl = new System.Windows.Forms.Label();
            this.ntypedocsTxtBox = new System.Windows.Forms.TextBox();
            this.nametypedocsLbl = new System.Windows.Forms.Label();
            this.nametypedocsTxtBox = new System.Windows.Forms.TextBox();
            this.namehosoperationsLbl = new System.Windows.Forms.Label();
            this.hoCBox = new System.Windows.Forms.ComboBox();
            this.codetypedocsLbl = new System.Windows.Forms.Label();
            this.codetypedocsTxtBox = new System.Windows.Forms.TextBox();

            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 142);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.ntypedocsLbl);
            this.dataPanel.Controls.Add(this.ntypedocsTxtBox);
            this.dataPanel.Controls.Add(this.nametypedocsLbl);
            this.dataPanel.Controls.Add(this.nametypedocsTxtBox);
            this.dataPanel.Controls.Add(this.namehosoperationsLbl);
            this.dataPanel.Controls.Add(this.hoCBox);
            this.dataPanel.Controls.Add(this.codetypedocsLbl);
            this.dataPanel.Controls.Add(this.codetypedocsTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 205);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(123, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(252, 17);
            // 
            // ntypedocsLbl
            // 
            this.ntypedocsLbl.AutoSize = true;
            this.ntypedocsLbl.Location = new System.Drawing.Point(10, 13);
            this.ntypedocsLbl.Name = "ntypedocsLbl";
            this.ntypedocsLbl.Size = new System.Drawing.Size(23, 18);
            this.ntypedocsLbl.TabIndex = 0;
            this.ntypedocsLbl.Text = "№";
            // 
            // ntypedocsTxtBox
            // 
            this.ntypedocsTxtBox.Location = new System.Drawing.Point(123, 10);
            this.ntypedocsTxtBox.Name = "ntypedocsTxtBox";
            this.ntypedocsTxtBox.Size = new System.Drawing.Size(69, 24);
            this.ntypedocsTxtBox.TabIndex = 0;
            // 
            // nametypedocsLbl
            // 
            this.nametypedocsLbl.AutoSize = true;
            this.nametypedocsLbl.Location = new System.Drawing.Point(10, 38);
            this.nametypedocsLbl.Name = "nametypedocsLbl";
            this.nametypedocsLbl.Size = new System.Drawing.Size(75, 18);
            this.nametypedocsLbl.TabIndex = 0;
            this.nametypedocsLbl.Text = "Название";
            // 
            // nametypedocsTxtBox
            // 
            this.nametypedocsTxtBox.Location = new System.Drawing.Point(123, 35);
            this.nametypedocsTxtBox.Name = "nametypedocsTxtBox";
            this.nametypedocsTxtBox.Size = new System.Drawing.Size(299, 24);
            this.nametypedocsTxtBox.TabIndex = 0;
            // 
            // namehosoperationsLbl
            // 
            this.namehosoperationsLbl.AutoSize = true;
            this.namehosoperationsLbl.Location = new System.Drawing.Point(10, 63);
            this.namehosoperationsLbl.Name = "namehosoperationsLbl";
            this.namehosoperationsLbl.Size = new System.Drawing.Size(104, 18);
            this.namehosoperationsLbl.TabIndex = 0;
            this.namehosoperationsLbl.Text = "Хоз.операция";
            // 
            // hoCBox
            // 
            this.hoCBox.FormattingEnabled = true;
            this.hoCBox.Location = new System.Drawing.Point(123, 60);
            this.hoCBox.Name = "hoCBox";
            this.hoCBox.Size = new System.Drawing.Size(299, 26);
            this.hoCBox.TabIndex = 0;
            // 
            // codetypedocsLbl
            // 
            this.codetypedocsLbl.AutoSize = true;
            this.codetypedocsLbl.Location = new System.Drawing.Point(10, 90);
            this.codetypedocsLbl.Name = "codetypedocsLbl";
            this.codetypedocsLbl.Size = new System.Drawing.Size(36, 18);
            this.codetypedocsLbl.TabIndex = 0;
            this.codetypedocsLbl.Text = "Код";
            // 
            // codetypedocsTxtBox
            // 
            this.codetypedocsTxtBox.Location = new System.Drawing.Point(123, 87);
            this.codetypedocsTxtBox.Name = "codetypedocsTxtBox";
            this.codetypedocsTxtBox.Size = new System.Drawing.Size(69, 24);
            this.codetypedocsTxtBox.TabIndex = 0;
            
            // 
            // TypedocsAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 205);
            this.Name = "TypedocsAddEditForm";
            this.Text = "Редактирование : Тип Кассового документа";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label ntypedocsLbl;
        private System.Windows.Forms.TextBox ntypedocsTxtBox;
        private System.Windows.Forms.Label nametypedocsLbl;
        private System.Windows.Forms.TextBox nametypedocsTxtBox;
        private System.Windows.Forms.Label namehosoperationsLbl;
        private System.Windows.Forms.ComboBox hoCBox;
        private System.Windows.Forms.Label codetypedocsLbl;
        private System.Windows.Forms.TextBox codetypedocsTxtBox;
    }
}
