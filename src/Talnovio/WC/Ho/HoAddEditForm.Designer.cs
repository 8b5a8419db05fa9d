namespace Talnovio.WC.Ho
{
    partial class HoAddEditForm
    {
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
            this.codeLbl = new System.Windows.Forms.Label();
            this.codehosoperationsTxtBox = new System.Windows.Forms.TextBox();
            this.namehosoperationsLbl = new System.Windows.Forms.Label();
            this.namehosoperationsTxtBox = new System.Windows.Forms.TextBox();
            this.bsdLbl = new System.Windows.Forms.Label();
            this.bsdTxtBox = new System.Windows.Forms.TextBox();
            this.bsdsubLbl = new System.Windows.Forms.Label();
            this.bsdsubTxtBox = new System.Windows.Forms.TextBox();
            this.bskLbl = new System.Windows.Forms.Label();
            this.bskTxtBox = new System.Windows.Forms.TextBox();
            this.nschetdLbl = new System.Windows.Forms.Label();
            this.nschetdCBox = new System.Windows.Forms.ComboBox();
            this.nschetkLbl = new System.Windows.Forms.Label();
            this.nschetkCBox = new System.Windows.Forms.ComboBox();
            this.codekekvLbl = new System.Windows.Forms.Label();
            this.codekekvCBox = new System.Windows.Forms.ComboBox();
            this.nmoLbl = new System.Windows.Forms.Label();
            this.nmoTxtBox = new System.Windows.Forms.TextBox();
            this.namesourceLbl = new System.Windows.Forms.Label();
            this.sfCBox = new System.Windows.Forms.ComboBox();
            this.bsksubLbl = new System.Windows.Forms.Label();
            this.bsksubTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.myApplyBtn.Location = new System.Drawing.Point(428, 16);
            this.myApplyBtn.Size = new System.Drawing.Size(116, 29);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 436);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.buttonsPanel.Size = new System.Drawing.Size(969, 68);
            // 
            // splitter
            // 
            this.splitter.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.splitter.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.splitter.Panel1.Controls.Add(this.bsksubLbl);
            this.splitter.Panel1.Controls.Add(this.bsksubTxtBox);
            this.splitter.Panel1.Controls.Add(this.codeLbl);
            this.splitter.Panel1.Controls.Add(this.codehosoperationsTxtBox);
            this.splitter.Panel1.Controls.Add(this.namehosoperationsLbl);
            this.splitter.Panel1.Controls.Add(this.namehosoperationsTxtBox);
            this.splitter.Panel1.Controls.Add(this.bsdLbl);
            this.splitter.Panel1.Controls.Add(this.bsdTxtBox);
            this.splitter.Panel1.Controls.Add(this.bsdsubLbl);
            this.splitter.Panel1.Controls.Add(this.bsdsubTxtBox);
            this.splitter.Panel1.Controls.Add(this.bskLbl);
            this.splitter.Panel1.Controls.Add(this.bskTxtBox);
            this.splitter.Panel1.Controls.Add(this.nschetdLbl);
            this.splitter.Panel1.Controls.Add(this.nschetdCBox);
            this.splitter.Panel1.Controls.Add(this.nschetkLbl);
            this.splitter.Panel1.Controls.Add(this.nschetkCBox);
            this.splitter.Panel1.Controls.Add(this.codekekvLbl);
            this.splitter.Panel1.Controls.Add(this.codekekvCBox);
            this.splitter.Panel1.Controls.Add(this.nmoLbl);
            this.splitter.Panel1.Controls.Add(this.nmoTxtBox);
            this.splitter.Panel1.Controls.Add(this.namesourceLbl);
            this.splitter.Panel1.Controls.Add(this.sfCBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(969, 411);
            this.splitter.SplitterDistance = 545;
            this.splitter.SplitterWidth = 8;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.Location = new System.Drawing.Point(557, 16);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.closeBtn.Size = new System.Drawing.Size(112, 29);
            this.closeBtn.Text = "Закрыть";
            // 
            // codeLbl
            // 
            this.codeLbl.AutoSize = true;
            this.codeLbl.Location = new System.Drawing.Point(10, 13);
            this.codeLbl.Name = "codeLbl";
            this.codeLbl.Size = new System.Drawing.Size(23, 18);
            this.codeLbl.TabIndex = 0;
            this.codeLbl.Text = "№";
            // 
            // codehosoperationsTxtBox
            // 
            this.codehosoperationsTxtBox.Location = new System.Drawing.Point(87, 10);
            this.codehosoperationsTxtBox.Name = "codehosoperationsTxtBox";
            this.codehosoperationsTxtBox.Size = new System.Drawing.Size(76, 24);
            this.codehosoperationsTxtBox.TabIndex = 0;
            // 
            // namehosoperationsLbl
            // 
            this.namehosoperationsLbl.AutoSize = true;
            this.namehosoperationsLbl.Location = new System.Drawing.Point(10, 38);
            this.namehosoperationsLbl.Name = "namehosoperationsLbl";
            this.namehosoperationsLbl.Size = new System.Drawing.Size(75, 18);
            this.namehosoperationsLbl.TabIndex = 0;
            this.namehosoperationsLbl.Text = "Название";
            // 
            // namehosoperationsTxtBox
            // 
            this.namehosoperationsTxtBox.Location = new System.Drawing.Point(87, 35);
            this.namehosoperationsTxtBox.Name = "namehosoperationsTxtBox";
            this.namehosoperationsTxtBox.Size = new System.Drawing.Size(431, 24);
            this.namehosoperationsTxtBox.TabIndex = 0;
            // 
            // bsdLbl
            // 
            this.bsdLbl.AutoSize = true;
            this.bsdLbl.Location = new System.Drawing.Point(10, 63);
            this.bsdLbl.Name = "bsdLbl";
            this.bsdLbl.Size = new System.Drawing.Size(52, 18);
            this.bsdLbl.TabIndex = 0;
            this.bsdLbl.Text = "Дебет";
            this.bsdLbl.Visible = false;
            // 
            // bsdTxtBox
            // 
            this.bsdTxtBox.Location = new System.Drawing.Point(87, 60);
            this.bsdTxtBox.Name = "bsdTxtBox";
            this.bsdTxtBox.Size = new System.Drawing.Size(150, 24);
            this.bsdTxtBox.TabIndex = 0;
            this.bsdTxtBox.Visible = false;
            // 
            // bsdsubLbl
            // 
            this.bsdsubLbl.AutoSize = true;
            this.bsdsubLbl.Location = new System.Drawing.Point(10, 88);
            this.bsdsubLbl.Name = "bsdsubLbl";
            this.bsdsubLbl.Size = new System.Drawing.Size(69, 18);
            this.bsdsubLbl.TabIndex = 0;
            this.bsdsubLbl.Text = "Деб.суб.";
            this.bsdsubLbl.Visible = false;
            // 
            // bsdsubTxtBox
            // 
            this.bsdsubTxtBox.Location = new System.Drawing.Point(87, 85);
            this.bsdsubTxtBox.Name = "bsdsubTxtBox";
            this.bsdsubTxtBox.Size = new System.Drawing.Size(150, 24);
            this.bsdsubTxtBox.TabIndex = 0;
            this.bsdsubTxtBox.Visible = false;
            // 
            // bskLbl
            // 
            this.bskLbl.AutoSize = true;
            this.bskLbl.Location = new System.Drawing.Point(10, 113);
            this.bskLbl.Name = "bskLbl";
            this.bskLbl.Size = new System.Drawing.Size(58, 18);
            this.bskLbl.TabIndex = 0;
            this.bskLbl.Text = "Кредит";
            this.bskLbl.Visible = false;
            // 
            // bskTxtBox
            // 
            this.bskTxtBox.Location = new System.Drawing.Point(87, 110);
            this.bskTxtBox.Name = "bskTxtBox";
            this.bskTxtBox.Size = new System.Drawing.Size(150, 24);
            this.bskTxtBox.TabIndex = 0;
            this.bskTxtBox.Visible = false;
            // 
            // nschetdLbl
            // 
            this.nschetdLbl.AutoSize = true;
            this.nschetdLbl.Location = new System.Drawing.Point(10, 138);
            this.nschetdLbl.Name = "nschetdLbl";
            this.nschetdLbl.Size = new System.Drawing.Size(51, 18);
            this.nschetdLbl.TabIndex = 0;
            this.nschetdLbl.Text = "Дт сч.";
            // 
            // nschetdCBox
            // 
            this.nschetdCBox.FormattingEnabled = true;
            this.nschetdCBox.Location = new System.Drawing.Point(87, 135);
            this.nschetdCBox.Name = "nschetdCBox";
            this.nschetdCBox.Size = new System.Drawing.Size(112, 26);
            this.nschetdCBox.TabIndex = 0;
            // 
            // nschetkLbl
            // 
            this.nschetkLbl.AutoSize = true;
            this.nschetkLbl.Location = new System.Drawing.Point(10, 165);
            this.nschetkLbl.Name = "nschetkLbl";
            this.nschetkLbl.Size = new System.Drawing.Size(49, 18);
            this.nschetkLbl.TabIndex = 0;
            this.nschetkLbl.Text = "Кт сч.";
            // 
            // nschetkCBox
            // 
            this.nschetkCBox.FormattingEnabled = true;
            this.nschetkCBox.Location = new System.Drawing.Point(87, 162);
            this.nschetkCBox.Name = "nschetkCBox";
            this.nschetkCBox.Size = new System.Drawing.Size(114, 26);
            this.nschetkCBox.TabIndex = 0;
            // 
            // codekekvLbl
            // 
            this.codekekvLbl.AutoSize = true;
            this.codekekvLbl.Location = new System.Drawing.Point(10, 209);
            this.codekekvLbl.Name = "codekekvLbl";
            this.codekekvLbl.Size = new System.Drawing.Size(48, 18);
            this.codekekvLbl.TabIndex = 0;
            this.codekekvLbl.Text = "КЕКВ";
            // 
            // codekekvCBox
            // 
            this.codekekvCBox.FormattingEnabled = true;
            this.codekekvCBox.Location = new System.Drawing.Point(87, 206);
            this.codekekvCBox.Name = "codekekvCBox";
            this.codekekvCBox.Size = new System.Drawing.Size(114, 26);
            this.codekekvCBox.TabIndex = 0;
            // 
            // nmoLbl
            // 
            this.nmoLbl.AutoSize = true;
            this.nmoLbl.Location = new System.Drawing.Point(10, 252);
            this.nmoLbl.Name = "nmoLbl";
            this.nmoLbl.Size = new System.Drawing.Size(56, 18);
            this.nmoLbl.TabIndex = 0;
            this.nmoLbl.Text = "№ М/О";
            // 
            // nmoTxtBox
            // 
            this.nmoTxtBox.Location = new System.Drawing.Point(87, 249);
            this.nmoTxtBox.Name = "nmoTxtBox";
            this.nmoTxtBox.Size = new System.Drawing.Size(76, 24);
            this.nmoTxtBox.TabIndex = 0;
            // 
            // namesourceLbl
            // 
            this.namesourceLbl.AutoSize = true;
            this.namesourceLbl.Location = new System.Drawing.Point(10, 293);
            this.namesourceLbl.Name = "namesourceLbl";
            this.namesourceLbl.Size = new System.Drawing.Size(71, 18);
            this.namesourceLbl.TabIndex = 0;
            this.namesourceLbl.Text = "Ист.Фин.";
            // 
            // sfCBox
            // 
            this.sfCBox.FormattingEnabled = true;
            this.sfCBox.Location = new System.Drawing.Point(87, 290);
            this.sfCBox.Name = "sfCBox";
            this.sfCBox.Size = new System.Drawing.Size(431, 26);
            this.sfCBox.TabIndex = 0;

            // 
            // bsksubLbl
            // 
            this.bsksubLbl.AutoSize = true;
            this.bsksubLbl.Location = new System.Drawing.Point(243, 113);
            this.bsksubLbl.Name = "bsksubLbl";
            this.bsksubLbl.Size = new System.Drawing.Size(75, 18);
            this.bsksubLbl.TabIndex = 2;
            this.bsksubLbl.Text = "Кред.суб.";
            this.bsksubLbl.Visible = false;
            // 
            // bsksubTxtBox
            // 
            this.bsksubTxtBox.Location = new System.Drawing.Point(320, 110);
            this.bsksubTxtBox.Name = "bsksubTxtBox";
            this.bsksubTxtBox.Size = new System.Drawing.Size(150, 24);
            this.bsksubTxtBox.TabIndex = 1;
            this.bsksubTxtBox.Visible = false;
            // 
            // HoAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 504);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "HoAddEditForm";
            this.Text = "Редактирование : Хоз. операции";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.Label codeLbl;
        private System.Windows.Forms.TextBox codehosoperationsTxtBox;
        private System.Windows.Forms.Label namehosoperationsLbl;
        private System.Windows.Forms.TextBox namehosoperationsTxtBox;
        private System.Windows.Forms.Label bsdLbl;
        private System.Windows.Forms.TextBox bsdTxtBox;
        private System.Windows.Forms.Label bsdsubLbl;
        private System.Windows.Forms.TextBox bsdsubTxtBox;
        private System.Windows.Forms.Label bskLbl;
        private System.Windows.Forms.TextBox bskTxtBox;
        private System.Windows.Forms.Label nschetdLbl;
        private System.Windows.Forms.ComboBox nschetdCBox;
        private System.Windows.Forms.Label nschetkLbl;
        private System.Windows.Forms.ComboBox nschetkCBox;
        private System.Windows.Forms.Label codekekvLbl;
        private System.Windows.Forms.ComboBox codekekvCBox;
        private System.Windows.Forms.Label nmoLbl;
        private System.Windows.Forms.TextBox nmoTxtBox;
        private System.Windows.Forms.Label namesourceLbl;
        private System.Windows.Forms.ComboBox sfCBox;
        private System.Windows.Forms.Label bsksubLbl;
        private System.Windows.Forms.TextBox bsksubTxtBox;
    }
}
