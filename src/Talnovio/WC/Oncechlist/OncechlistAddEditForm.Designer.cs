namespace Talnovio.WC.Oncechlist
{
    partial class OncechlistAddEditForm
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
            this.workdaysLbl = new System.Windows.Forms.Label();
            this.workdaysTxtBox = new System.Windows.Forms.TextBox();
            this.workhoursLbl = new System.Windows.Forms.Label();
            this.workhoursTxtBox = new System.Windows.Forms.TextBox();
            this.procentvalueLbl = new System.Windows.Forms.Label();
            this.sumavalueLbl = new System.Windows.Forms.Label();
            this.sumavalueTxtBox = new System.Windows.Forms.TextBox();
            this.registrdateLbl = new System.Windows.Forms.Label();
            this.registrdateDTxtBox = new DateTextBox.DateTextBox();
            this.codesnuLbl = new System.Windows.Forms.Label();
            this.codesnuCBoxBtn = new ExtendedComboBox.ExtendedComboBox();
            this.fioLbl = new System.Windows.Forms.Label();
            this.fioTxtBoxBtn = new TextBoxWithButton.TextBoxWithButton();
            this.codekekvLbl = new System.Windows.Forms.Label();
            this.codekekvCBoxBtn = new ExtendedComboBox.ExtendedComboBox();
            this.codesourceLbl = new System.Windows.Forms.Label();
            this.namehosoperationsLbl = new System.Windows.Forms.Label();
            this.namehosoperationTxtBoxBtn = new TextBoxWithButton.TextBoxWithButton();
            this.namedepTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.namedepLbl = new System.Windows.Forms.Label();
            this.codesourceCBoxBtn = new ExtendedComboBox.ExtendedComboBox();
            this.remitteeLbl = new System.Windows.Forms.Label();
            this.remitteeCBox = new ExtendedComboBox.ExtendedComboBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 336);
            this.buttonsPanel.Size = new System.Drawing.Size(553, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.remitteeLbl);
            this.dataPanel.Controls.Add(this.remitteeCBox);
            this.dataPanel.Controls.Add(this.codesourceCBoxBtn);
            this.dataPanel.Controls.Add(this.namedepTxtBox);
            this.dataPanel.Controls.Add(this.namedepLbl);
            this.dataPanel.Controls.Add(this.workdaysLbl);
            this.dataPanel.Controls.Add(this.workdaysTxtBox);
            this.dataPanel.Controls.Add(this.workhoursLbl);
            this.dataPanel.Controls.Add(this.workhoursTxtBox);
            this.dataPanel.Controls.Add(this.procentvalueLbl);
            this.dataPanel.Controls.Add(this.sumavalueLbl);
            this.dataPanel.Controls.Add(this.sumavalueTxtBox);
            this.dataPanel.Controls.Add(this.codesnuLbl);
            this.dataPanel.Controls.Add(this.codesnuCBoxBtn);
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Controls.Add(this.fioTxtBoxBtn);
            this.dataPanel.Controls.Add(this.codekekvLbl);
            this.dataPanel.Controls.Add(this.codekekvCBoxBtn);
            this.dataPanel.Controls.Add(this.codesourceLbl);
            this.dataPanel.Controls.Add(this.namehosoperationsLbl);
            this.dataPanel.Controls.Add(this.namehosoperationTxtBoxBtn);
            this.dataPanel.Controls.Add(this.registrdateLbl);
            this.dataPanel.Controls.Add(this.registrdateDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(553, 399);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(217, 17);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(346, 17);
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);

            // 
            // workdaysLbl
            // 
            this.workdaysLbl.AutoSize = true;
            this.workdaysLbl.Location = new System.Drawing.Point(11, 110);
            this.workdaysLbl.Name = "workdaysLbl";
            this.workdaysLbl.Size = new System.Drawing.Size(36, 18);
            this.workdaysLbl.TabIndex = 0;
            this.workdaysLbl.Text = "Дни";
            // 
            // workdaysTxtBox
            // 
            this.workdaysTxtBox.Location = new System.Drawing.Point(108, 107);
            this.workdaysTxtBox.Name = "workdaysTxtBox";
            this.workdaysTxtBox.Size = new System.Drawing.Size(42, 24);
            this.workdaysTxtBox.TabIndex = 0;
            // 
            // workhoursLbl
            // 
            this.workhoursLbl.AutoSize = true;
            this.workhoursLbl.Location = new System.Drawing.Point(10, 135);
            this.workhoursLbl.Name = "workhoursLbl";
            this.workhoursLbl.Size = new System.Drawing.Size(45, 18);
            this.workhoursLbl.TabIndex = 0;
            this.workhoursLbl.Text = "Часы";
            // 
            // workhoursTxtBox
            // 
            this.workhoursTxtBox.Location = new System.Drawing.Point(108, 132);
            this.workhoursTxtBox.Name = "workhoursTxtBox";
            this.workhoursTxtBox.Size = new System.Drawing.Size(58, 24);
            this.workhoursTxtBox.TabIndex = 0;
            // 
            // procentvalueLbl
            // 
            this.procentvalueLbl.AutoSize = true;
            this.procentvalueLbl.Location = new System.Drawing.Point(10, 66);
            this.procentvalueLbl.Name = "procentvalueLbl";
            this.procentvalueLbl.Size = new System.Drawing.Size(0, 18);
            this.procentvalueLbl.TabIndex = 0;
            // 
            // sumavalueLbl
            // 
            this.sumavalueLbl.AutoSize = true;
            this.sumavalueLbl.Location = new System.Drawing.Point(10, 85);
            this.sumavalueLbl.Name = "sumavalueLbl";
            this.sumavalueLbl.Size = new System.Drawing.Size(56, 18);
            this.sumavalueLbl.TabIndex = 0;
            this.sumavalueLbl.Text = "Сумма";
            // 
            // sumavalueTxtBox
            // 
            this.sumavalueTxtBox.Location = new System.Drawing.Point(108, 82);
            this.sumavalueTxtBox.Name = "sumavalueTxtBox";
            this.sumavalueTxtBox.Size = new System.Drawing.Size(99, 24);
            this.sumavalueTxtBox.TabIndex = 0;
            // 
            // registrdateLbl
            // 
            this.registrdateLbl.AutoSize = true;
            this.registrdateLbl.Location = new System.Drawing.Point(11, 60);
            this.registrdateLbl.Name = "registrdateLbl";
            this.registrdateLbl.Size = new System.Drawing.Size(43, 18);
            this.registrdateLbl.TabIndex = 0;
            this.registrdateLbl.Text = "Дата";
            // 
            // registrdateDTxtBox
            // 
            this.registrdateDTxtBox.AutoSize = true;
            this.registrdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.registrdateDTxtBox.Location = new System.Drawing.Point(104, 52);
            this.registrdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.registrdateDTxtBox.Name = "registrdateDTxtBox";
            this.registrdateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.registrdateDTxtBox.TabIndex = 0;
            this.registrdateDTxtBox.TextValue = "";
            // 
            // codesnuLbl
            // 
            this.codesnuLbl.AutoSize = true;
            this.codesnuLbl.Location = new System.Drawing.Point(10, 35);
            this.codesnuLbl.Name = "codesnuLbl";
            this.codesnuLbl.Size = new System.Drawing.Size(61, 18);
            this.codesnuLbl.TabIndex = 0;
            this.codesnuLbl.Text = "Код НУ";
            // 
            // codesnuCBoxBtn
            // 
            this.codesnuCBoxBtn.DataSource = null;
            this.codesnuCBoxBtn.DisplayMember = "";
            this.codesnuCBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codesnuCBoxBtn.Location = new System.Drawing.Point(108, 33);
            this.codesnuCBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.codesnuCBoxBtn.Name = "codesnuCBoxBtn";
            this.codesnuCBoxBtn.SelectedItem = null;
            this.codesnuCBoxBtn.SelectedValue = null;
            this.codesnuCBoxBtn.Size = new System.Drawing.Size(130, 23);
            this.codesnuCBoxBtn.TabIndex = 0;
            this.codesnuCBoxBtn.ValueMember = "";
            this.codesnuCBoxBtn.Click += new System.EventHandler(this.codesnuCBoxBtn_Click);
            this.codesnuCBoxBtn.ClearClick += new System.EventHandler(this.codesnuCBoxBtn_ClearClick);
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(10, 9);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(56, 18);
            this.fioLbl.TabIndex = 0;
            this.fioLbl.Text = "Ф.И.О.";
            // 
            // fioTxtBoxBtn
            // 
            this.fioTxtBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fioTxtBoxBtn.Location = new System.Drawing.Point(107, 9);
            this.fioTxtBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.fioTxtBoxBtn.Name = "fioTxtBoxBtn";
            this.fioTxtBoxBtn.ReadOnly = false;
            this.fioTxtBoxBtn.Size = new System.Drawing.Size(413, 25);
            this.fioTxtBoxBtn.TabIndex = 0;
            this.fioTxtBoxBtn.TextValue = "";
            this.fioTxtBoxBtn.Click += new System.EventHandler(this.fioTxtBoxBtn_Click);
            // 
            // codekekvLbl
            // 
            this.codekekvLbl.AutoSize = true;
            this.codekekvLbl.Location = new System.Drawing.Point(11, 206);
            this.codekekvLbl.Name = "codekekvLbl";
            this.codekekvLbl.Size = new System.Drawing.Size(48, 18);
            this.codekekvLbl.TabIndex = 0;
            this.codekekvLbl.Text = "КЕКВ";
            // 
            // codekekvCBoxBtn
            // 
            this.codekekvCBoxBtn.DataSource = null;
            this.codekekvCBoxBtn.DisplayMember = "";
            this.codekekvCBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codekekvCBoxBtn.Location = new System.Drawing.Point(108, 205);
            this.codekekvCBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.codekekvCBoxBtn.Name = "codekekvCBoxBtn";
            this.codekekvCBoxBtn.SelectedItem = null;
            this.codekekvCBoxBtn.SelectedValue = null;
            this.codekekvCBoxBtn.Size = new System.Drawing.Size(200, 23);
            this.codekekvCBoxBtn.TabIndex = 0;
            this.codekekvCBoxBtn.ValueMember = "";
            this.codekekvCBoxBtn.Click += new System.EventHandler(this.codekekvCBoxBtn_Click);
            this.codekekvCBoxBtn.ClearClick += new System.EventHandler(this.codekekvCBoxBtn_ClearClick);
            // 
            // codesourceLbl
            // 
            this.codesourceLbl.AutoSize = true;
            this.codesourceLbl.Location = new System.Drawing.Point(11, 158);
            this.codesourceLbl.Name = "codesourceLbl";
            this.codesourceLbl.Size = new System.Drawing.Size(95, 18);
            this.codesourceLbl.TabIndex = 0;
            this.codesourceLbl.Text = "Ист.финанс.";
            // 
            // namehosoperationsLbl
            // 
            this.namehosoperationsLbl.AutoSize = true;
            this.namehosoperationsLbl.Location = new System.Drawing.Point(10, 183);
            this.namehosoperationsLbl.Name = "namehosoperationsLbl";
            this.namehosoperationsLbl.Size = new System.Drawing.Size(80, 18);
            this.namehosoperationsLbl.TabIndex = 0;
            this.namehosoperationsLbl.Text = "Хоз. опер.";
            // 
            // namehosoperationTxtBoxBtn
            // 
            this.namehosoperationTxtBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.namehosoperationTxtBoxBtn.Location = new System.Drawing.Point(107, 180);
            this.namehosoperationTxtBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.namehosoperationTxtBoxBtn.Name = "namehosoperationTxtBoxBtn";
            this.namehosoperationTxtBoxBtn.ReadOnly = false;
            this.namehosoperationTxtBoxBtn.Size = new System.Drawing.Size(150, 25);
            this.namehosoperationTxtBoxBtn.TabIndex = 0;
            this.namehosoperationTxtBoxBtn.TextValue = "";
            this.namehosoperationTxtBoxBtn.Click += new System.EventHandler(this.namehosoperationTxtBoxBtn_Click);
            this.namehosoperationTxtBoxBtn.BtnClick += new System.EventHandler(this.namehosoperationTxtBoxBtn_Click);
            // 
            // namedepTxtBox
            // 
            this.namedepTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.namedepTxtBox.Location = new System.Drawing.Point(107, 238);
            this.namedepTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.namedepTxtBox.Name = "namedepTxtBox";
            this.namedepTxtBox.ReadOnly = false;
            this.namedepTxtBox.Size = new System.Drawing.Size(394, 26);
            this.namedepTxtBox.TabIndex = 91;
            this.namedepTxtBox.TextValue = "";
            this.namedepTxtBox.BtnClick += new System.EventHandler(this.namedepTxtBox_BtnClick);
            // 
            // namedepLbl
            // 
            this.namedepLbl.AutoSize = true;
            this.namedepLbl.Location = new System.Drawing.Point(11, 242);
            this.namedepLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.namedepLbl.Name = "namedepLbl";
            this.namedepLbl.Size = new System.Drawing.Size(97, 18);
            this.namedepLbl.TabIndex = 90;
            this.namedepLbl.Text = "Отдел совм.";
            // 
            // codesourceCBoxBtn
            // 
            this.codesourceCBoxBtn.DataSource = null;
            this.codesourceCBoxBtn.DisplayMember = "";
            this.codesourceCBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codesourceCBoxBtn.Location = new System.Drawing.Point(108, 156);
            this.codesourceCBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.codesourceCBoxBtn.Name = "codesourceCBoxBtn";
            this.codesourceCBoxBtn.SelectedItem = null;
            this.codesourceCBoxBtn.SelectedValue = null;
            this.codesourceCBoxBtn.Size = new System.Drawing.Size(200, 23);
            this.codesourceCBoxBtn.TabIndex = 92;
            this.codesourceCBoxBtn.ValueMember = "";
            this.codesourceCBoxBtn.Click += new System.EventHandler(this.codesourceCBoxBtn_Click_1);
            this.codesourceCBoxBtn.ClearClick += new System.EventHandler(this.codesourceCBoxBtn_ClearClick);
            // 
            // remitteeLbl
            // 
            this.remitteeLbl.AutoSize = true;
            this.remitteeLbl.Location = new System.Drawing.Point(10, 282);
            this.remitteeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.remitteeLbl.Name = "remitteeLbl";
            this.remitteeLbl.Size = new System.Drawing.Size(137, 18);
            this.remitteeLbl.TabIndex = 93;
            this.remitteeLbl.Text = "Получ. Алиментов";
            // 
            // remitteeCBox
            // 
            this.remitteeCBox.DataSource = null;
            this.remitteeCBox.DisplayMember = "";
            this.remitteeCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.remitteeCBox.Location = new System.Drawing.Point(155, 275);
            this.remitteeCBox.Margin = new System.Windows.Forms.Padding(4);
            this.remitteeCBox.Name = "remitteeCBox";
            this.remitteeCBox.SelectedItem = null;
            this.remitteeCBox.SelectedValue = null;
            this.remitteeCBox.Size = new System.Drawing.Size(373, 28);
            this.remitteeCBox.TabIndex = 94;
            this.remitteeCBox.ValueMember = "";
            // 
            // OncechlistAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 399);
            this.Name = "OncechlistAddEditForm";
            this.Text = "Редактирование : Разовой части";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label workdaysLbl;
        private System.Windows.Forms.TextBox workdaysTxtBox;
        private System.Windows.Forms.Label workhoursLbl;
        private System.Windows.Forms.TextBox workhoursTxtBox;
        private System.Windows.Forms.Label procentvalueLbl;
        private System.Windows.Forms.Label sumavalueLbl;
        private System.Windows.Forms.TextBox sumavalueTxtBox;
        private System.Windows.Forms.Label registrdateLbl;
        private DateTextBox.DateTextBox registrdateDTxtBox;
        private System.Windows.Forms.Label codesnuLbl;
        private ExtendedComboBox.ExtendedComboBox codesnuCBoxBtn;
        private System.Windows.Forms.Label fioLbl;
        private TextBoxWithButton.TextBoxWithButton fioTxtBoxBtn;
        private System.Windows.Forms.Label codekekvLbl;
        private ExtendedComboBox.ExtendedComboBox codekekvCBoxBtn;
        private System.Windows.Forms.Label codesourceLbl;
        private System.Windows.Forms.Label namehosoperationsLbl;
        private TextBoxWithButton.TextBoxWithButton namehosoperationTxtBoxBtn;
        private TextBoxWithButton.TextBoxWithButton namedepTxtBox;
        private System.Windows.Forms.Label namedepLbl;
        private ExtendedComboBox.ExtendedComboBox codesourceCBoxBtn;
        private System.Windows.Forms.Label remitteeLbl;
        private ExtendedComboBox.ExtendedComboBox remitteeCBox;
    }
}
