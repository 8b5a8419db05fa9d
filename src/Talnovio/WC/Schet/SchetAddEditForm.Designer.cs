namespace Talnovio.WC.Schet
{
    partial class SchetAddEditForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			  this.nschetLbl = new System.Windows.Forms.Label();
			  this.nschetTxtBox = new System.Windows.Forms.TextBox();
			  this.subschetLbl = new System.Windows.Forms.Label();
			  this.subschetTxtBox = new System.Windows.Forms.TextBox();
			  this.nameschetLbl = new System.Windows.Forms.Label();
			  this.nameschetTxtBox = new System.Windows.Forms.TextBox();
			  this.nameTypeschetLbl = new System.Windows.Forms.Label();
			  this.nameTypeschetCBox = new System.Windows.Forms.ComboBox();
			  this.classLbl = new System.Windows.Forms.Label();
			  this.classTxtBox = new System.Windows.Forms.TextBox();
			  this.aboutschetLbl = new System.Windows.Forms.Label();
			  this.aboutschetTxtBox = new System.Windows.Forms.TextBox();
			  this.mo_dLbl = new System.Windows.Forms.Label();
			  this.mo_dTxtBox = new System.Windows.Forms.TextBox();
			  this.mo_kLbl = new System.Windows.Forms.Label();
			  this.mo_kTxtBox = new System.Windows.Forms.TextBox();
			  this.sfCBox = new System.Windows.Forms.ComboBox();
			  this.sfLbl = new System.Windows.Forms.Label();
			  this.buttonsPanel.SuspendLayout();
			  this.dataPanel.SuspendLayout();
			  this.SuspendLayout();
				// 
				// buttonsPanel
				// 
			  this.buttonsPanel.Location = new System.Drawing.Point(0, 381);
			  this.buttonsPanel.Size = new System.Drawing.Size(692, 63);
				// 
				// dataPanel
				// 
			  this.dataPanel.Controls.Add(this.sfCBox);
			  this.dataPanel.Controls.Add(this.sfLbl);
			  this.dataPanel.Controls.Add(this.mo_kLbl);
			  this.dataPanel.Controls.Add(this.mo_kTxtBox);
			  this.dataPanel.Controls.Add(this.mo_dLbl);
			  this.dataPanel.Controls.Add(this.mo_dTxtBox);
			  this.dataPanel.Controls.Add(this.aboutschetLbl);
			  this.dataPanel.Controls.Add(this.aboutschetTxtBox);
			  this.dataPanel.Controls.Add(this.classLbl);
			  this.dataPanel.Controls.Add(this.classTxtBox);
			  this.dataPanel.Controls.Add(this.nameTypeschetCBox);
			  this.dataPanel.Controls.Add(this.nameTypeschetLbl);
			  this.dataPanel.Controls.Add(this.nschetLbl);
			  this.dataPanel.Controls.Add(this.nschetTxtBox);
			  this.dataPanel.Controls.Add(this.subschetLbl);
			  this.dataPanel.Controls.Add(this.subschetTxtBox);
			  this.dataPanel.Controls.Add(this.nameschetLbl);
			  this.dataPanel.Controls.Add(this.nameschetTxtBox);
			  this.dataPanel.Size = new System.Drawing.Size(692, 444);
				// 
				// okBtn
				// 
			  this.okBtn.Location = new System.Drawing.Point(362, 15);
				// 
				// cancelBtn
				// 
			  this.cancelBtn.Location = new System.Drawing.Point(491, 15);
				// 
				// nschetLbl
				// 
			  this.nschetLbl.AutoSize = true;
			  this.nschetLbl.Location = new System.Drawing.Point(12, 37);
			  this.nschetLbl.Name = "nschetLbl";
			  this.nschetLbl.Size = new System.Drawing.Size(106, 36);
			  this.nschetLbl.TabIndex = 0;
			  this.nschetLbl.Text = "Счет первого \r\nпорядка";
				// 
				// nschetTxtBox
				// 
			  this.nschetTxtBox.Location = new System.Drawing.Point(123, 37);
			  this.nschetTxtBox.Name = "nschetTxtBox";
			  this.nschetTxtBox.Size = new System.Drawing.Size(52, 24);
			  this.nschetTxtBox.TabIndex = 0;
				// 
				// subschetLbl
				// 
			  this.subschetLbl.AutoSize = true;
			  this.subschetLbl.Location = new System.Drawing.Point(12, 76);
			  this.subschetLbl.Name = "subschetLbl";
			  this.subschetLbl.Size = new System.Drawing.Size(106, 36);
			  this.subschetLbl.TabIndex = 0;
			  this.subschetLbl.Text = "Счет второго \r\nпорядка";
				// 
				// subschetTxtBox
				// 
			  this.subschetTxtBox.Location = new System.Drawing.Point(123, 73);
			  this.subschetTxtBox.Name = "subschetTxtBox";
			  this.subschetTxtBox.Size = new System.Drawing.Size(79, 24);
			  this.subschetTxtBox.TabIndex = 0;
				// 
				// nameschetLbl
				// 
			  this.nameschetLbl.AutoSize = true;
			  this.nameschetLbl.Location = new System.Drawing.Point(12, 114);
			  this.nameschetLbl.Name = "nameschetLbl";
			  this.nameschetLbl.Size = new System.Drawing.Size(75, 18);
			  this.nameschetLbl.TabIndex = 0;
			  this.nameschetLbl.Text = "Название";
				// 
				// nameschetTxtBox
				// 
			  this.nameschetTxtBox.Location = new System.Drawing.Point(123, 111);
			  this.nameschetTxtBox.Name = "nameschetTxtBox";
			  this.nameschetTxtBox.Size = new System.Drawing.Size(490, 24);
			  this.nameschetTxtBox.TabIndex = 0;
				// 
				// nameTypeschetLbl
				// 
			  this.nameTypeschetLbl.AutoSize = true;
			  this.nameTypeschetLbl.Location = new System.Drawing.Point(12, 150);
			  this.nameTypeschetLbl.Name = "nameTypeschetLbl";
			  this.nameTypeschetLbl.Size = new System.Drawing.Size(57, 18);
			  this.nameTypeschetLbl.TabIndex = 2;
			  this.nameTypeschetLbl.Text = "Тип сч.";
				// 
				// nameTypeschetCBox
				// 
			  this.nameTypeschetCBox.FormattingEnabled = true;
			  this.nameTypeschetCBox.Location = new System.Drawing.Point(123, 147);
			  this.nameTypeschetCBox.Name = "nameTypeschetCBox";
			  this.nameTypeschetCBox.Size = new System.Drawing.Size(288, 26);
			  this.nameTypeschetCBox.TabIndex = 3;
				// 
				// classLbl
				// 
			  this.classLbl.AutoSize = true;
			  this.classLbl.Location = new System.Drawing.Point(12, 9);
			  this.classLbl.Name = "classLbl";
			  this.classLbl.Size = new System.Drawing.Size(51, 18);
			  this.classLbl.TabIndex = 5;
			  this.classLbl.Text = "Класс";
				// 
				// classTxtBox
				// 
			  this.classTxtBox.Location = new System.Drawing.Point(123, 6);
			  this.classTxtBox.Name = "classTxtBox";
			  this.classTxtBox.Size = new System.Drawing.Size(50, 24);
			  this.classTxtBox.TabIndex = 4;
				// 
				// aboutschetLbl
				// 
			  this.aboutschetLbl.AutoSize = true;
			  this.aboutschetLbl.Location = new System.Drawing.Point(12, 185);
			  this.aboutschetLbl.Name = "aboutschetLbl";
			  this.aboutschetLbl.Size = new System.Drawing.Size(76, 18);
			  this.aboutschetLbl.TabIndex = 7;
			  this.aboutschetLbl.Text = "Описание";
				// 
				// aboutschetTxtBox
				// 
			  this.aboutschetTxtBox.Location = new System.Drawing.Point(125, 182);
			  this.aboutschetTxtBox.Multiline = true;
			  this.aboutschetTxtBox.Name = "aboutschetTxtBox";
			  this.aboutschetTxtBox.Size = new System.Drawing.Size(490, 72);
			  this.aboutschetTxtBox.TabIndex = 6;
				// 
				// mo_dLbl
				// 
			  this.mo_dLbl.AutoSize = true;
			  this.mo_dLbl.Location = new System.Drawing.Point(12, 282);
			  this.mo_dLbl.Name = "mo_dLbl";
			  this.mo_dLbl.Size = new System.Drawing.Size(53, 18);
			  this.mo_dLbl.TabIndex = 9;
			  this.mo_dLbl.Text = "МО  Д";
				// 
				// mo_dTxtBox
				// 
			  this.mo_dTxtBox.Location = new System.Drawing.Point(123, 279);
			  this.mo_dTxtBox.Name = "mo_dTxtBox";
			  this.mo_dTxtBox.Size = new System.Drawing.Size(50, 24);
			  this.mo_dTxtBox.TabIndex = 8;
				// 
				// mo_kLbl
				// 
			  this.mo_kLbl.AutoSize = true;
			  this.mo_kLbl.Location = new System.Drawing.Point(12, 308);
			  this.mo_kLbl.Name = "mo_kLbl";
			  this.mo_kLbl.Size = new System.Drawing.Size(51, 18);
			  this.mo_kLbl.TabIndex = 11;
			  this.mo_kLbl.Text = "МО  K";
				// 
				// mo_kTxtBox
				// 
			  this.mo_kTxtBox.Location = new System.Drawing.Point(123, 305);
			  this.mo_kTxtBox.Name = "mo_kTxtBox";
			  this.mo_kTxtBox.Size = new System.Drawing.Size(50, 24);
			  this.mo_kTxtBox.TabIndex = 10;
				// 
				// sfCBox
				// 
			  this.sfCBox.FormattingEnabled = true;
			  this.sfCBox.Location = new System.Drawing.Point(123, 340);
			  this.sfCBox.Name = "sfCBox";
			  this.sfCBox.Size = new System.Drawing.Size(288, 26);
			  this.sfCBox.TabIndex = 13;
				// 
				// sfLbl
				// 
			  this.sfLbl.AutoSize = true;
			  this.sfLbl.Location = new System.Drawing.Point(12, 343);
			  this.sfLbl.Name = "sfLbl";
			  this.sfLbl.Size = new System.Drawing.Size(71, 18);
			  this.sfLbl.TabIndex = 12;
			  this.sfLbl.Text = "Ист.фин.";
				// 
				// SchetAddEditForm
				// 
			  this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			  this.ClientSize = new System.Drawing.Size(692, 444);
			  this.Name = "SchetAddEditForm";
			  this.Text = "Редактирование : Счет";
			  this.buttonsPanel.ResumeLayout(false);
			  this.dataPanel.ResumeLayout(false);
			  this.dataPanel.PerformLayout();
			  this.ResumeLayout(false);

        }

			private System.Windows.Forms.Label nschetLbl;
			private System.Windows.Forms.TextBox nschetTxtBox;
			private System.Windows.Forms.Label subschetLbl;
			private System.Windows.Forms.TextBox subschetTxtBox;
			private System.Windows.Forms.Label nameschetLbl;
			private System.Windows.Forms.TextBox nameschetTxtBox;
			private System.Windows.Forms.ComboBox nameTypeschetCBox;
			private System.Windows.Forms.Label nameTypeschetLbl;
			private System.Windows.Forms.Label classLbl;
			private System.Windows.Forms.TextBox classTxtBox;
			private System.Windows.Forms.Label aboutschetLbl;
			private System.Windows.Forms.TextBox aboutschetTxtBox;
			private System.Windows.Forms.Label mo_kLbl;
			private System.Windows.Forms.TextBox mo_kTxtBox;
			private System.Windows.Forms.Label mo_dLbl;
			private System.Windows.Forms.TextBox mo_dTxtBox;
			private System.Windows.Forms.ComboBox sfCBox;
			private System.Windows.Forms.Label sfLbl;
	}
}
