namespace Talnovio.WC.OrderDocForConst
{
    partial class CreateListSotrForConstDocForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.sotrudnikLbl = new System.Windows.Forms.Label();
            this.deleteOldDataChBox = new System.Windows.Forms.CheckBox();
            this.nameDepCBox = new ExtendedComboBox.ExtendedComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.createFromProcentSumaGBox = new System.Windows.Forms.GroupBox();
            this.procentTxtBox = new System.Windows.Forms.TextBox();
            this.procentLbl = new System.Windows.Forms.Label();
            this.sumTxtBox = new System.Windows.Forms.TextBox();
            this.sumLbl = new System.Windows.Forms.Label();
            this.createFromProcentSumaChBox = new System.Windows.Forms.CheckBox();
            this.createFromConstantchChBox = new System.Windows.Forms.CheckBox();
            this.createFromConstantcheGBox = new System.Windows.Forms.GroupBox();
            this.codeNUCBox = new ExtendedComboBox.ExtendedComboBox();
            this.koefcientLbl = new System.Windows.Forms.Label();
            this.koefcientTxtBox = new System.Windows.Forms.TextBox();
            this.monthLbl = new System.Windows.Forms.Label();
            this.codeNULbl = new System.Windows.Forms.Label();
            this.monthDTxtBox = new DateTextBox.DateTextBox();
            this.cBoxPositions = new ExtendedComboBox.ExtendedComboBox();
            this.lblPositions = new System.Windows.Forms.Label();
            this.txtBtnPositions = new TextBoxWithButton.TextBoxWithButton();
            this.roundTxtBox = new System.Windows.Forms.TextBox();
            this.roundLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.createFromProcentSumaGBox.SuspendLayout();
            this.createFromConstantcheGBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 240);
            this.buttonsPanel.Size = new System.Drawing.Size(834, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.txtBtnPositions);
            this.workPanel.Controls.Add(this.cBoxPositions);
            this.workPanel.Controls.Add(this.lblPositions);
            this.workPanel.Controls.Add(this.createFromConstantchChBox);
            this.workPanel.Controls.Add(this.createFromConstantcheGBox);
            this.workPanel.Controls.Add(this.createFromProcentSumaChBox);
            this.workPanel.Controls.Add(this.createFromProcentSumaGBox);
            this.workPanel.Controls.Add(this.progressBar);
            this.workPanel.Controls.Add(this.sotrudnikLbl);
            this.workPanel.Controls.Add(this.deleteOldDataChBox);
            this.workPanel.Controls.Add(this.nameDepCBox);
            this.workPanel.Controls.Add(this.label1);
            this.workPanel.Size = new System.Drawing.Size(834, 240);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(768, 14);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(706, 14);
            this.okBtn.TabIndex = 32;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(3, 146);
            this.progressBar.MarqueeAnimationSpeed = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(826, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 33;
            this.progressBar.Visible = false;
            // 
            // sotrudnikLbl
            // 
            this.sotrudnikLbl.AutoSize = true;
            this.sotrudnikLbl.Location = new System.Drawing.Point(6, 172);
            this.sotrudnikLbl.Name = "sotrudnikLbl";
            this.sotrudnikLbl.Size = new System.Drawing.Size(40, 18);
            this.sotrudnikLbl.TabIndex = 32;
            this.sotrudnikLbl.Text = "____";
            this.sotrudnikLbl.Visible = false;
            // 
            // deleteOldDataChBox
            // 
            this.deleteOldDataChBox.AutoSize = true;
            this.deleteOldDataChBox.Location = new System.Drawing.Point(575, 9);
            this.deleteOldDataChBox.Name = "deleteOldDataChBox";
            this.deleteOldDataChBox.Size = new System.Drawing.Size(224, 22);
            this.deleteOldDataChBox.TabIndex = 29;
            this.deleteOldDataChBox.Text = "Сформувати список заново";
            this.deleteOldDataChBox.UseVisualStyleBackColor = true;
            // 
            // nameDepCBox
            // 
            this.nameDepCBox.DataSource = null;
            this.nameDepCBox.DisplayMember = "";
            this.nameDepCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nameDepCBox.Location = new System.Drawing.Point(129, 7);
            this.nameDepCBox.Margin = new System.Windows.Forms.Padding(4);
            this.nameDepCBox.Name = "nameDepCBox";
            this.nameDepCBox.SelectedItem = null;
            this.nameDepCBox.SelectedValue = null;
            this.nameDepCBox.ShowAddBtn = false;
            this.nameDepCBox.Size = new System.Drawing.Size(392, 26);
            this.nameDepCBox.TabIndex = 28;
            this.nameDepCBox.ValueMember = "";
            this.nameDepCBox.Click += new System.EventHandler(this.nameDepCBox_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 18);
            this.label1.TabIndex = 27;
            this.label1.Text = "Підрозділ";
            // 
            // createFromProcentSumaGBox
            // 
            this.createFromProcentSumaGBox.Controls.Add(this.procentTxtBox);
            this.createFromProcentSumaGBox.Controls.Add(this.procentLbl);
            this.createFromProcentSumaGBox.Controls.Add(this.sumTxtBox);
            this.createFromProcentSumaGBox.Controls.Add(this.sumLbl);
            this.createFromProcentSumaGBox.Location = new System.Drawing.Point(30, 40);
            this.createFromProcentSumaGBox.Name = "createFromProcentSumaGBox";
            this.createFromProcentSumaGBox.Size = new System.Drawing.Size(239, 100);
            this.createFromProcentSumaGBox.TabIndex = 35;
            this.createFromProcentSumaGBox.TabStop = false;
            this.createFromProcentSumaGBox.Text = "Рознести відсоток та суму";
            this.createFromProcentSumaGBox.Enter += new System.EventHandler(this.createFromProcentSumaGBox_Enter);
            // 
            // procentTxtBox
            // 
            this.procentTxtBox.Location = new System.Drawing.Point(141, 26);
            this.procentTxtBox.Name = "procentTxtBox";
            this.procentTxtBox.Size = new System.Drawing.Size(83, 24);
            this.procentTxtBox.TabIndex = 36;
            this.procentTxtBox.Text = "0";
            this.procentTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // procentLbl
            // 
            this.procentLbl.AutoSize = true;
            this.procentLbl.Location = new System.Drawing.Point(15, 30);
            this.procentLbl.Name = "procentLbl";
            this.procentLbl.Size = new System.Drawing.Size(71, 18);
            this.procentLbl.TabIndex = 38;
            this.procentLbl.Text = "Відсоток";
            // 
            // sumTxtBox
            // 
            this.sumTxtBox.Location = new System.Drawing.Point(141, 51);
            this.sumTxtBox.Name = "sumTxtBox";
            this.sumTxtBox.Size = new System.Drawing.Size(83, 24);
            this.sumTxtBox.TabIndex = 37;
            this.sumTxtBox.Text = "0";
            this.sumTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sumLbl
            // 
            this.sumLbl.AutoSize = true;
            this.sumLbl.Location = new System.Drawing.Point(15, 55);
            this.sumLbl.Name = "sumLbl";
            this.sumLbl.Size = new System.Drawing.Size(45, 18);
            this.sumLbl.TabIndex = 35;
            this.sumLbl.Text = "Сума";
            // 
            // createFromProcentSumaChBox
            // 
            this.createFromProcentSumaChBox.AutoSize = true;
            this.createFromProcentSumaChBox.Checked = true;
            this.createFromProcentSumaChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.createFromProcentSumaChBox.Location = new System.Drawing.Point(9, 45);
            this.createFromProcentSumaChBox.Name = "createFromProcentSumaChBox";
            this.createFromProcentSumaChBox.Size = new System.Drawing.Size(15, 14);
            this.createFromProcentSumaChBox.TabIndex = 36;
            this.createFromProcentSumaChBox.UseVisualStyleBackColor = true;
            this.createFromProcentSumaChBox.CheckedChanged += new System.EventHandler(this.createFromProcentSumaChBox_CheckedChanged);
            // 
            // createFromConstantchChBox
            // 
            this.createFromConstantchChBox.AutoSize = true;
            this.createFromConstantchChBox.Checked = true;
            this.createFromConstantchChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.createFromConstantchChBox.Location = new System.Drawing.Point(280, 45);
            this.createFromConstantchChBox.Name = "createFromConstantchChBox";
            this.createFromConstantchChBox.Size = new System.Drawing.Size(15, 14);
            this.createFromConstantchChBox.TabIndex = 38;
            this.createFromConstantchChBox.UseVisualStyleBackColor = true;
            this.createFromConstantchChBox.CheckedChanged += new System.EventHandler(this.createFromProcentSumaChBox_CheckedChanged);
            // 
            // createFromConstantcheGBox
            // 
            this.createFromConstantcheGBox.Controls.Add(this.roundTxtBox);
            this.createFromConstantcheGBox.Controls.Add(this.roundLbl);
            this.createFromConstantcheGBox.Controls.Add(this.codeNUCBox);
            this.createFromConstantcheGBox.Controls.Add(this.koefcientLbl);
            this.createFromConstantcheGBox.Controls.Add(this.koefcientTxtBox);
            this.createFromConstantcheGBox.Controls.Add(this.monthLbl);
            this.createFromConstantcheGBox.Controls.Add(this.codeNULbl);
            this.createFromConstantcheGBox.Controls.Add(this.monthDTxtBox);
            this.createFromConstantcheGBox.Location = new System.Drawing.Point(301, 40);
            this.createFromConstantcheGBox.Name = "createFromConstantcheGBox";
            this.createFromConstantcheGBox.Size = new System.Drawing.Size(403, 100);
            this.createFromConstantcheGBox.TabIndex = 37;
            this.createFromConstantcheGBox.TabStop = false;
            this.createFromConstantcheGBox.Text = "Рознести на підставі Постійної частини";
            // 
            // codeNUCBox
            // 
            this.codeNUCBox.DataSource = null;
            this.codeNUCBox.DisplayMember = "";
            this.codeNUCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codeNUCBox.Location = new System.Drawing.Point(84, 49);
            this.codeNUCBox.Margin = new System.Windows.Forms.Padding(4);
            this.codeNUCBox.Name = "codeNUCBox";
            this.codeNUCBox.SelectedItem = null;
            this.codeNUCBox.SelectedValue = null;
            this.codeNUCBox.ShowAddBtn = false;
            this.codeNUCBox.Size = new System.Drawing.Size(136, 26);
            this.codeNUCBox.TabIndex = 42;
            this.codeNUCBox.ValueMember = "";
            // 
            // koefcientLbl
            // 
            this.koefcientLbl.AutoSize = true;
            this.koefcientLbl.Location = new System.Drawing.Point(214, 29);
            this.koefcientLbl.Name = "koefcientLbl";
            this.koefcientLbl.Size = new System.Drawing.Size(78, 18);
            this.koefcientLbl.TabIndex = 41;
            this.koefcientLbl.Text = "* Коеф-цт";
            // 
            // koefcientTxtBox
            // 
            this.koefcientTxtBox.Location = new System.Drawing.Point(295, 27);
            this.koefcientTxtBox.Name = "koefcientTxtBox";
            this.koefcientTxtBox.Size = new System.Drawing.Size(83, 24);
            this.koefcientTxtBox.TabIndex = 36;
            this.koefcientTxtBox.Text = "1";
            this.koefcientTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // monthLbl
            // 
            this.monthLbl.AutoSize = true;
            this.monthLbl.Location = new System.Drawing.Point(15, 29);
            this.monthLbl.Name = "monthLbl";
            this.monthLbl.Size = new System.Drawing.Size(56, 18);
            this.monthLbl.TabIndex = 38;
            this.monthLbl.Text = "Місяць";
            this.monthLbl.Click += new System.EventHandler(this.label2_Click);
            // 
            // codeNULbl
            // 
            this.codeNULbl.AutoSize = true;
            this.codeNULbl.Location = new System.Drawing.Point(15, 56);
            this.codeNULbl.Name = "codeNULbl";
            this.codeNULbl.Size = new System.Drawing.Size(29, 18);
            this.codeNULbl.TabIndex = 35;
            this.codeNULbl.Text = "НУ";
            this.codeNULbl.Click += new System.EventHandler(this.label3_Click);
            // 
            // monthDTxtBox
            // 
            this.monthDTxtBox.AutoSize = true;
            this.monthDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.monthDTxtBox.Location = new System.Drawing.Point(81, 20);
            this.monthDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.monthDTxtBox.Name = "monthDTxtBox";
            this.monthDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.monthDTxtBox.TabIndex = 39;
            this.monthDTxtBox.TextValue = "";
            this.monthDTxtBox.Load += new System.EventHandler(this.dateTextBox1_Load);
            // 
            // cBoxPositions
            // 
            this.cBoxPositions.DataSource = null;
            this.cBoxPositions.DisplayMember = "";
            this.cBoxPositions.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cBoxPositions.Location = new System.Drawing.Point(551, 201);
            this.cBoxPositions.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxPositions.Name = "cBoxPositions";
            this.cBoxPositions.SelectedItem = null;
            this.cBoxPositions.SelectedValue = null;
            this.cBoxPositions.ShowAddBtn = false;
            this.cBoxPositions.Size = new System.Drawing.Size(266, 26);
            this.cBoxPositions.TabIndex = 40;
            this.cBoxPositions.ValueMember = "";
            this.cBoxPositions.Visible = false;
            // 
            // lblPositions
            // 
            this.lblPositions.AutoSize = true;
            this.lblPositions.Location = new System.Drawing.Point(6, 201);
            this.lblPositions.Name = "lblPositions";
            this.lblPositions.Size = new System.Drawing.Size(61, 18);
            this.lblPositions.TabIndex = 39;
            this.lblPositions.Text = "Посада";
            // 
            // txtBtnPositions
            // 
            this.txtBtnPositions.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBtnPositions.Location = new System.Drawing.Point(106, 201);
            this.txtBtnPositions.Margin = new System.Windows.Forms.Padding(4);
            this.txtBtnPositions.Name = "txtBtnPositions";
            this.txtBtnPositions.ReadOnly = false;
            this.txtBtnPositions.Size = new System.Drawing.Size(415, 26);
            this.txtBtnPositions.TabIndex = 41;
            this.txtBtnPositions.TextValue = "";
            this.txtBtnPositions.Click += new System.EventHandler(this.textBoxWithButton1_Click);
            // 
            // roundTxtBox
            // 
            this.roundTxtBox.Location = new System.Drawing.Point(359, 73);
            this.roundTxtBox.Name = "roundTxtBox";
            this.roundTxtBox.Size = new System.Drawing.Size(24, 24);
            this.roundTxtBox.TabIndex = 44;
            this.roundTxtBox.Text = "2";
            this.roundTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // roundLbl
            // 
            this.roundLbl.AutoSize = true;
            this.roundLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.roundLbl.Location = new System.Drawing.Point(292, 71);
            this.roundLbl.Name = "roundLbl";
            this.roundLbl.Size = new System.Drawing.Size(61, 26);
            this.roundLbl.TabIndex = 43;
            this.roundLbl.Text = "округляти \r\nдо знаків:";
            // 
            // CreateListSotrForConstDocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 308);
            this.Name = "CreateListSotrForConstDocForm";
            this.Text = "Створення списку співробітників";
            this.Load += new System.EventHandler(this.CreateListSotrForConstDocForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.createFromProcentSumaGBox.ResumeLayout(false);
            this.createFromProcentSumaGBox.PerformLayout();
            this.createFromConstantcheGBox.ResumeLayout(false);
            this.createFromConstantcheGBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label sotrudnikLbl;
        private System.Windows.Forms.CheckBox deleteOldDataChBox;
        private ExtendedComboBox.ExtendedComboBox nameDepCBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox createFromProcentSumaGBox;
        private System.Windows.Forms.TextBox procentTxtBox;
        private System.Windows.Forms.Label procentLbl;
        private System.Windows.Forms.TextBox sumTxtBox;
        private System.Windows.Forms.Label sumLbl;
        private System.Windows.Forms.CheckBox createFromProcentSumaChBox;
        private System.Windows.Forms.CheckBox createFromConstantchChBox;
        private System.Windows.Forms.GroupBox createFromConstantcheGBox;
        private System.Windows.Forms.TextBox koefcientTxtBox;
        private System.Windows.Forms.Label monthLbl;
        private System.Windows.Forms.Label codeNULbl;
        private DateTextBox.DateTextBox monthDTxtBox;
        private System.Windows.Forms.Label koefcientLbl;
        private ExtendedComboBox.ExtendedComboBox codeNUCBox;
        private ExtendedComboBox.ExtendedComboBox cBoxPositions;
        private System.Windows.Forms.Label lblPositions;
        private TextBoxWithButton.TextBoxWithButton txtBtnPositions;
        private System.Windows.Forms.TextBox roundTxtBox;
        private System.Windows.Forms.Label roundLbl;
    }
}
