namespace Talnovio.WC.Typeaccountsdoc
{
    partial class TypeaccountsdocAddEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
this.ntypeaccountsdocLbl = new System.Windows.Forms.Label();
this.ntypeaccountsdocTxtBox = new System.Windows.Forms.TextBox();
this.nametypeaccountsdocLbl = new System.Windows.Forms.Label();
this.nametypeaccountsdocTxtBox = new System.Windows.Forms.TextBox();
this.namehosoperationsLbl = new System.Windows.Forms.Label();
this.hoCBox = new System.Windows.Forms.ComboBox();
this.codetypedocLbl = new System.Windows.Forms.Label();
this.codetypedocTxtBox = new System.Windows.Forms.TextBox();
this.buttonsPanel.SuspendLayout();
this.dataPanel.SuspendLayout();
this.SuspendLayout();

//
// buttonsPanel
//
this.buttonsPanel.Location = new System.Drawing.Point(0, 131);
this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
			
//
// dataPanel
//
this.dataPanel.Controls.Add(this.ntypeaccountsdocLbl);
this.dataPanel.Controls.Add(this.ntypeaccountsdocTxtBox);
this.dataPanel.Controls.Add(this.nametypeaccountsdocLbl);
this.dataPanel.Controls.Add(this.nametypeaccountsdocTxtBox);
this.dataPanel.Controls.Add(this.namehosoperationsLbl);
this.dataPanel.Controls.Add(this.hoCBox);
this.dataPanel.Controls.Add(this.codetypedocLbl);
this.dataPanel.Controls.Add(this.codetypedocTxtBox);
this.dataPanel.Size = new System.Drawing.Size(471, 194);
			
//
// okBtn
//
this.okBtn.Location = new System.Drawing.Point(123, 17);
			
//
// cancelBtn
//
this.cancelBtn.Location = new System.Drawing.Point(252, 17);
			
//
// ntypeaccountsdocLbl
//
this.ntypeaccountsdocLbl.AutoSize = true;
this.ntypeaccountsdocLbl.Location = new System.Drawing.Point(10, 13);
this.ntypeaccountsdocLbl.Name = "ntypeaccountsdocLbl";
this.ntypeaccountsdocLbl.Size = new System.Drawing.Size(23, 18);
this.ntypeaccountsdocLbl.TabIndex = 0;
this.ntypeaccountsdocLbl.Text = "№";
//
// ntypeaccountsdocTxtBox
//
this.ntypeaccountsdocTxtBox.Location = new System.Drawing.Point(123, 10);
this.ntypeaccountsdocTxtBox.Name = "ntypeaccountsdocTxtBox";
this.ntypeaccountsdocTxtBox.Size = new System.Drawing.Size(63, 24);
this.ntypeaccountsdocTxtBox.TabIndex = 0;
//
// nametypeaccountsdocLbl
//
this.nametypeaccountsdocLbl.AutoSize = true;
this.nametypeaccountsdocLbl.Location = new System.Drawing.Point(10, 38);
this.nametypeaccountsdocLbl.Name = "nametypeaccountsdocLbl";
this.nametypeaccountsdocLbl.Size = new System.Drawing.Size(75, 18);
this.nametypeaccountsdocLbl.TabIndex = 0;
this.nametypeaccountsdocLbl.Text = "Название";
//
// nametypeaccountsdocTxtBox
//
this.nametypeaccountsdocTxtBox.Location = new System.Drawing.Point(123, 35);
this.nametypeaccountsdocTxtBox.Name = "nametypeaccountsdocTxtBox";
this.nametypeaccountsdocTxtBox.Size = new System.Drawing.Size(316, 24);
this.nametypeaccountsdocTxtBox.TabIndex = 0;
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
this.hoCBox.Size = new System.Drawing.Size(316, 26);
this.hoCBox.TabIndex = 0;
//
// codetypedocLbl
//
this.codetypedocLbl.AutoSize = true;
this.codetypedocLbl.Location = new System.Drawing.Point(10, 90);
this.codetypedocLbl.Name = "codetypedocLbl";
this.codetypedocLbl.Size = new System.Drawing.Size(48, 18);
this.codetypedocLbl.TabIndex = 0;
this.codetypedocLbl.Text = "Код #";
//
// codetypedocTxtBox
//
this.codetypedocTxtBox.Location = new System.Drawing.Point(123, 87);
this.codetypedocTxtBox.Name = "codetypedocTxtBox";
this.codetypedocTxtBox.Size = new System.Drawing.Size(150, 24);
this.codetypedocTxtBox.TabIndex = 0;
//
// TypeaccountsdocAddEditForm
//
this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(471, 194);
this.Name = "TypeaccountsdocAddEditForm";
this.Text = "Редактирование : Тип документа расчета с Дебеторами-Кредиторами";
this.buttonsPanel.ResumeLayout(false);
this.dataPanel.ResumeLayout(false);
this.dataPanel.PerformLayout();
this.ResumeLayout(false);
        }
		#endregion
    }
}
