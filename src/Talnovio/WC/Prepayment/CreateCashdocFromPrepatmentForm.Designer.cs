namespace Talnovio.WC.Prepayment
{
    partial class CreateCashdocFromPrepatmentForm
    {
        private System.Windows.Forms.Label dateoperationLbl;
        private System.Windows.Forms.Label datedocLbl;
        private System.Windows.Forms.Label typedocLbl;
        private System.Windows.Forms.ComboBox codesnuCBox;
        private System.Windows.Forms.TextBox ndocTxtBox;
        private System.Windows.Forms.ComboBox typedocCBox;
        private System.Windows.Forms.Label ndocLbl;
        private System.Windows.Forms.Label codesnuLbl;
        private DateTextBox.DateTextBox datedocDTxtBox;
        private DateTextBox.DateTextBox dateoperationDTxtBox;
        private System.Windows.Forms.ComboBox hosoperationCBox;
        private System.Windows.Forms.Label hosoperationLbl;
        private System.Windows.Forms.TextBox aboutdocTxtBox;
        private System.Windows.Forms.Label aboutdocLbl;
        private System.Windows.Forms.CheckBox isCreateCashdocForSourceChBox;
        private System.Windows.Forms.CheckBox isCreateCashdocForPlacePayChBox;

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
            this.typedocLbl = new System.Windows.Forms.Label();
            this.datedocLbl = new System.Windows.Forms.Label();
            this.dateoperationLbl = new System.Windows.Forms.Label();
            this.codesnuLbl = new System.Windows.Forms.Label();
            this.ndocLbl = new System.Windows.Forms.Label();
            this.typedocCBox = new System.Windows.Forms.ComboBox();
            this.ndocTxtBox = new System.Windows.Forms.TextBox();
            this.datedocDTxtBox = new DateTextBox.DateTextBox();
            this.dateoperationDTxtBox = new DateTextBox.DateTextBox();
            this.codesnuCBox = new System.Windows.Forms.ComboBox();
            this.aboutdocTxtBox = new System.Windows.Forms.TextBox();
            this.aboutdocLbl = new System.Windows.Forms.Label();
            this.hosoperationCBox = new System.Windows.Forms.ComboBox();
            this.hosoperationLbl = new System.Windows.Forms.Label();
            this.isCreateCashdocForSourceChBox = new System.Windows.Forms.CheckBox();
            this.isCreateCashdocForPlacePayChBox = new System.Windows.Forms.CheckBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 252);
            this.buttonsPanel.Size = new System.Drawing.Size(604, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.isCreateCashdocForPlacePayChBox);
            this.workPanel.Controls.Add(this.isCreateCashdocForSourceChBox);
            this.workPanel.Controls.Add(this.hosoperationCBox);
            this.workPanel.Controls.Add(this.hosoperationLbl);
            this.workPanel.Controls.Add(this.aboutdocTxtBox);
            this.workPanel.Controls.Add(this.aboutdocLbl);
            this.workPanel.Controls.Add(this.codesnuCBox);
            this.workPanel.Controls.Add(this.ndocTxtBox);
            this.workPanel.Controls.Add(this.typedocCBox);
            this.workPanel.Controls.Add(this.ndocLbl);
            this.workPanel.Controls.Add(this.codesnuLbl);
            this.workPanel.Controls.Add(this.dateoperationLbl);
            this.workPanel.Controls.Add(this.datedocLbl);
            this.workPanel.Controls.Add(this.typedocLbl);
            this.workPanel.Controls.Add(this.datedocDTxtBox);
            this.workPanel.Controls.Add(this.dateoperationDTxtBox);
            this.workPanel.Size = new System.Drawing.Size(604, 252);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(536, 8);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(474, 8);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // typedocLbl
            // 
            this.typedocLbl.AutoSize = true;
            this.typedocLbl.Location = new System.Drawing.Point(12, 9);
            this.typedocLbl.Name = "typedocLbl";
            this.typedocLbl.Size = new System.Drawing.Size(112, 18);
            this.typedocLbl.TabIndex = 0;
            this.typedocLbl.Text = "Тип документа";
            // 
            // datedocLbl
            // 
            this.datedocLbl.AutoSize = true;
            this.datedocLbl.Location = new System.Drawing.Point(12, 60);
            this.datedocLbl.Name = "datedocLbl";
            this.datedocLbl.Size = new System.Drawing.Size(122, 18);
            this.datedocLbl.TabIndex = 1;
            this.datedocLbl.Text = "Дата документа";
            // 
            // dateoperationLbl
            // 
            this.dateoperationLbl.AutoSize = true;
            this.dateoperationLbl.Location = new System.Drawing.Point(269, 60);
            this.dateoperationLbl.Name = "dateoperationLbl";
            this.dateoperationLbl.Size = new System.Drawing.Size(129, 18);
            this.dateoperationLbl.TabIndex = 2;
            this.dateoperationLbl.Text = "Дата проведення";
            // 
            // codesnuLbl
            // 
            this.codesnuLbl.AutoSize = true;
            this.codesnuLbl.Location = new System.Drawing.Point(12, 85);
            this.codesnuLbl.Name = "codesnuLbl";
            this.codesnuLbl.Size = new System.Drawing.Size(61, 18);
            this.codesnuLbl.TabIndex = 3;
            this.codesnuLbl.Text = "Код НУ";
            // 
            // ndocLbl
            // 
            this.ndocLbl.AutoSize = true;
            this.ndocLbl.Location = new System.Drawing.Point(12, 36);
            this.ndocLbl.Name = "ndocLbl";
            this.ndocLbl.Size = new System.Drawing.Size(102, 18);
            this.ndocLbl.TabIndex = 4;
            this.ndocLbl.Text = "№ документа";
            // 
            // typedocCBox
            // 
            this.typedocCBox.FormattingEnabled = true;
            this.typedocCBox.Location = new System.Drawing.Point(169, 6);
            this.typedocCBox.Name = "typedocCBox";
            this.typedocCBox.Size = new System.Drawing.Size(248, 26);
            this.typedocCBox.TabIndex = 5;
            // 
            // ndocTxtBox
            // 
            this.ndocTxtBox.Location = new System.Drawing.Point(169, 33);
            this.ndocTxtBox.Name = "ndocTxtBox";
            this.ndocTxtBox.Size = new System.Drawing.Size(100, 24);
            this.ndocTxtBox.TabIndex = 6;
            // 
            // datedocDTxtBox
            // 
            this.datedocDTxtBox.AutoSize = true;
            this.datedocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datedocDTxtBox.Location = new System.Drawing.Point(165, 52);
            this.datedocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datedocDTxtBox.Name = "datedocDTxtBox";
            this.datedocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datedocDTxtBox.TabIndex = 7;
            this.datedocDTxtBox.TextValue = "";
            // 
            // dateoperationDTxtBox
            // 
            this.dateoperationDTxtBox.AutoSize = true;
            this.dateoperationDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dateoperationDTxtBox.Location = new System.Drawing.Point(405, 52);
            this.dateoperationDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dateoperationDTxtBox.Name = "dateoperationDTxtBox";
            this.dateoperationDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateoperationDTxtBox.TabIndex = 8;
            this.dateoperationDTxtBox.TextValue = "";
            // 
            // codesnuCBox
            // 
            this.codesnuCBox.FormattingEnabled = true;
            this.codesnuCBox.Location = new System.Drawing.Point(169, 82);
            this.codesnuCBox.Name = "codesnuCBox";
            this.codesnuCBox.Size = new System.Drawing.Size(121, 26);
            this.codesnuCBox.TabIndex = 9;
            // 
            // aboutdocTxtBox
            // 
            this.aboutdocTxtBox.Location = new System.Drawing.Point(169, 109);
            this.aboutdocTxtBox.Name = "aboutdocTxtBox";
            this.aboutdocTxtBox.Size = new System.Drawing.Size(341, 24);
            this.aboutdocTxtBox.TabIndex = 11;
            // 
            // aboutdocLbl
            // 
            this.aboutdocLbl.AutoSize = true;
            this.aboutdocLbl.Location = new System.Drawing.Point(12, 112);
            this.aboutdocLbl.Name = "aboutdocLbl";
            this.aboutdocLbl.Size = new System.Drawing.Size(161, 18);
            this.aboutdocLbl.TabIndex = 10;
            this.aboutdocLbl.Text = "Призначення платежу";
            // 
            // hosoperationCBox
            // 
            this.hosoperationCBox.FormattingEnabled = true;
            this.hosoperationCBox.Location = new System.Drawing.Point(169, 134);
            this.hosoperationCBox.Name = "hosoperationCBox";
            this.hosoperationCBox.Size = new System.Drawing.Size(341, 26);
            this.hosoperationCBox.TabIndex = 13;
            // 
            // hosoperationLbl
            // 
            this.hosoperationLbl.AutoSize = true;
            this.hosoperationLbl.Location = new System.Drawing.Point(12, 137);
            this.hosoperationLbl.Name = "hosoperationLbl";
            this.hosoperationLbl.Size = new System.Drawing.Size(110, 18);
            this.hosoperationLbl.TabIndex = 12;
            this.hosoperationLbl.Text = "Госп. операція";
            // 
            // isCreateCashdocForSourceChBox
            // 
            this.isCreateCashdocForSourceChBox.AutoSize = true;
            this.isCreateCashdocForSourceChBox.Location = new System.Drawing.Point(15, 167);
            this.isCreateCashdocForSourceChBox.Name = "isCreateCashdocForSourceChBox";
            this.isCreateCashdocForSourceChBox.Size = new System.Drawing.Size(582, 22);
            this.isCreateCashdocForSourceChBox.TabIndex = 14;
            this.isCreateCashdocForSourceChBox.Text = "Створювати для кожного джерела фінансування окремий Платіжний документ";
            this.isCreateCashdocForSourceChBox.UseVisualStyleBackColor = true;
            // 
            // isCreateCashdocForPlacePayChBox
            // 
            this.isCreateCashdocForPlacePayChBox.AutoSize = true;
            this.isCreateCashdocForPlacePayChBox.Location = new System.Drawing.Point(15, 195);
            this.isCreateCashdocForPlacePayChBox.Name = "isCreateCashdocForPlacePayChBox";
            this.isCreateCashdocForPlacePayChBox.Size = new System.Drawing.Size(462, 22);
            this.isCreateCashdocForPlacePayChBox.TabIndex = 15;
            this.isCreateCashdocForPlacePayChBox.Text = "Створювати для кожного банку окремий Платіжний документ";
            this.isCreateCashdocForPlacePayChBox.UseVisualStyleBackColor = true;
            // 
            // CreateCashdocFromPrepatmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 320);
            this.Name = "CreateCashdocFromPrepatmentForm";
            this.Text = "Створення Платіжного документа на підставі нарахованого Авансу";
            this.Load += new System.EventHandler(this.CreateCashdocFromPrepatmentForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
