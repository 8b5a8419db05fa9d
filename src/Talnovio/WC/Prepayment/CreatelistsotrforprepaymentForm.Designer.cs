namespace Talnovio.WC.Prepayment
{
    partial class CreatelistsotrforprepaymentForm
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
            this.nameDepCBox = new global::ExtendedComboBox.ExtendedComboBox();
            this.typecalcGBox = new System.Windows.Forms.GroupBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.isGetSumFromJournalcalcChBox = new System.Windows.Forms.CheckBox();
            this.isGetSumFromOncechChBox = new System.Windows.Forms.CheckBox();
            this.isCalcProfTaxChBox = new System.Windows.Forms.CheckBox();
            this.selectNuBtn = new System.Windows.Forms.Button();
            this.nuListLbl = new System.Windows.Forms.Label();
            this.rbtnForOncech = new System.Windows.Forms.RadioButton();
            this.isNotAddNullSumChBox = new System.Windows.Forms.CheckBox();
            this.txtAvansSuma = new System.Windows.Forms.TextBox();
            this.rbtnSumma = new System.Windows.Forms.RadioButton();
            this.roundTxtBox = new System.Windows.Forms.TextBox();
            this.roundLbl = new System.Windows.Forms.Label();
            this.codesnuTxtBox = new System.Windows.Forms.TextBox();
            this.stavkaESVCHTxtBox = new System.Windows.Forms.TextBox();
            this.stavkaESVCHLbl = new System.Windows.Forms.Label();
            this.calctaxChBox = new System.Windows.Forms.CheckBox();
            this.endperiodDTxtBox = new global::DateTextBox.DateTextBox();
            this.beginperiodDTxtBox = new global::DateTextBox.DateTextBox();
            this.periodLbl = new System.Windows.Forms.Label();
            this.onlyOkladChBox = new System.Windows.Forms.CheckBox();
            this.factZPRBtn = new System.Windows.Forms.RadioButton();
            this.summaRBtn = new System.Windows.Forms.RadioButton();
            this.procentRBtn = new System.Windows.Forms.RadioButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.sotrudnikLbl = new System.Windows.Forms.Label();
            this.deleteOldDataChBox = new System.Windows.Forms.CheckBox();
            this.txtBank = new global::TextBoxWithButton.TextBoxWithButton();
            this.txtBoxSourceFinance = new global::TextBoxWithButton.TextBoxWithButton();
            this.lblBank = new System.Windows.Forms.Label();
            this.lblSourceFin = new System.Windows.Forms.Label();
            this.departmantsGBox = new System.Windows.Forms.GroupBox();
            this.selectAllDChBox = new System.Windows.Forms.CheckBox();
            this.departmantsChListBox = new System.Windows.Forms.CheckedListBox();
            this.manyDepartmanRBtn = new System.Windows.Forms.RadioButton();
            this.oneDepartmanRBtn = new System.Windows.Forms.RadioButton();
            this.d_progressBar = new System.Windows.Forms.ProgressBar();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.typecalcGBox.SuspendLayout();
            this.departmantsGBox.SuspendLayout();
            this.SuspendLayout();

            this.buttonsPanel.Location = new System.Drawing.Point(0, 507);
            this.buttonsPanel.Size = new System.Drawing.Size(907, 68);

            this.workPanel.Controls.Add(this.d_progressBar);
            this.workPanel.Controls.Add(this.departmantsGBox);
            this.workPanel.Controls.Add(this.lblSourceFin);
            this.workPanel.Controls.Add(this.lblBank);
            this.workPanel.Controls.Add(this.txtBoxSourceFinance);
            this.workPanel.Controls.Add(this.txtBank);
            this.workPanel.Controls.Add(this.deleteOldDataChBox);
            this.workPanel.Controls.Add(this.progressBar);
            this.workPanel.Controls.Add(this.sotrudnikLbl);
            this.workPanel.Controls.Add(this.typecalcGBox);
            this.workPanel.Size = new System.Drawing.Size(907, 507);

            this.cancelBtn.Location = new System.Drawing.Point(832, 14);

            this.okBtn.Location = new System.Drawing.Point(770, 14);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);

            this.nameDepCBox.DataSource = null;
            this.nameDepCBox.DisplayMember = "";
            this.nameDepCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.nameDepCBox.Location = new System.Drawing.Point(17, 51);
            this.nameDepCBox.Margin = new System.Windows.Forms.Padding(4);
            this.nameDepCBox.Name = "nameDepCBox";
            this.nameDepCBox.SelectedItem = null;
            this.nameDepCBox.SelectedValue = null;
            this.nameDepCBox.ShowAddBtn = false;
            this.nameDepCBox.Size = new System.Drawing.Size(450, 26);
            this.nameDepCBox.TabIndex = 9;
            this.nameDepCBox.ValueMember = "";
            this.nameDepCBox.Visible = false;
            this.nameDepCBox.ClearClick += new System.EventHandler(this.nameDepCBox_ClearClick);

            this.typecalcGBox.Controls.Add(this.checkBox3);
            this.typecalcGBox.Controls.Add(this.isGetSumFromJournalcalcChBox);
            this.typecalcGBox.Controls.Add(this.isGetSumFromOncechChBox);
            this.typecalcGBox.Controls.Add(this.isCalcProfTaxChBox);
            this.typecalcGBox.Controls.Add(this.selectNuBtn);
            this.typecalcGBox.Controls.Add(this.nuListLbl);
            this.typecalcGBox.Controls.Add(this.rbtnForOncech);
            this.typecalcGBox.Controls.Add(this.isNotAddNullSumChBox);
            this.typecalcGBox.Controls.Add(this.txtAvansSuma);
            this.typecalcGBox.Controls.Add(this.rbtnSumma);
            this.typecalcGBox.Controls.Add(this.roundTxtBox);
            this.typecalcGBox.Controls.Add(this.roundLbl);
            this.typecalcGBox.Controls.Add(this.codesnuTxtBox);
            this.typecalcGBox.Controls.Add(this.stavkaESVCHTxtBox);
            this.typecalcGBox.Controls.Add(this.stavkaESVCHLbl);
            this.typecalcGBox.Controls.Add(this.calctaxChBox);
            this.typecalcGBox.Controls.Add(this.endperiodDTxtBox);
            this.typecalcGBox.Controls.Add(this.beginperiodDTxtBox);
            this.typecalcGBox.Controls.Add(this.periodLbl);
            this.typecalcGBox.Controls.Add(this.onlyOkladChBox);
            this.typecalcGBox.Controls.Add(this.factZPRBtn);
            this.typecalcGBox.Controls.Add(this.summaRBtn);
            this.typecalcGBox.Controls.Add(this.procentRBtn);
            this.typecalcGBox.Location = new System.Drawing.Point(3, 130);
            this.typecalcGBox.Name = "typecalcGBox";
            this.typecalcGBox.Size = new System.Drawing.Size(404, 295);
            this.typecalcGBox.TabIndex = 10;
            this.typecalcGBox.TabStop = false;
            this.typecalcGBox.Text = "Тип розрахунку авансу";

            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.checkBox3.Location = new System.Drawing.Point(275, 180);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(114, 17);
            this.checkBox3.TabIndex = 23;
            this.checkBox3.Text = "Журнал накоп-нь";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Visible = false;

            this.isGetSumFromJournalcalcChBox.AutoSize = true;
            this.isGetSumFromJournalcalcChBox.Enabled = false;
            this.isGetSumFromJournalcalcChBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.isGetSumFromJournalcalcChBox.Location = new System.Drawing.Point(198, 221);
            this.isGetSumFromJournalcalcChBox.Name = "isGetSumFromJournalcalcChBox";
            this.isGetSumFromJournalcalcChBox.Size = new System.Drawing.Size(135, 17);
            this.isGetSumFromJournalcalcChBox.TabIndex = 22;
            this.isGetSumFromJournalcalcChBox.Text = "Журнала розрахунків";
            this.isGetSumFromJournalcalcChBox.UseVisualStyleBackColor = true;
            this.isGetSumFromJournalcalcChBox.CheckedChanged += new System.EventHandler(this.isGetSumFromJournalcalcChBox_CheckedChanged);

            this.isGetSumFromOncechChBox.AutoSize = true;
            this.isGetSumFromOncechChBox.Checked = true;
            this.isGetSumFromOncechChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isGetSumFromOncechChBox.Enabled = false;
            this.isGetSumFromOncechChBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.isGetSumFromOncechChBox.Location = new System.Drawing.Point(80, 221);
            this.isGetSumFromOncechChBox.Name = "isGetSumFromOncechChBox";
            this.isGetSumFromOncechChBox.Size = new System.Drawing.Size(109, 17);
            this.isGetSumFromOncechChBox.TabIndex = 21;
            this.isGetSumFromOncechChBox.Text = "Разової частини";
            this.isGetSumFromOncechChBox.UseVisualStyleBackColor = true;
            this.isGetSumFromOncechChBox.CheckedChanged += new System.EventHandler(this.isGetSumFromOncechChBox_CheckedChanged);

            this.isCalcProfTaxChBox.AutoSize = true;
            this.isCalcProfTaxChBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.isCalcProfTaxChBox.Location = new System.Drawing.Point(200, 272);
            this.isCalcProfTaxChBox.Name = "isCalcProfTaxChBox";
            this.isCalcProfTaxChBox.Size = new System.Drawing.Size(159, 17);
            this.isCalcProfTaxChBox.TabIndex = 20;
            this.isCalcProfTaxChBox.Text = "розрахунок Проф. внесків";
            this.isCalcProfTaxChBox.UseVisualStyleBackColor = true;

            this.selectNuBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.selectNuBtn.Image = global::Talnovio.WC.Prepayment.Properties.Resources.add_list;
            this.selectNuBtn.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.selectNuBtn.Location = new System.Drawing.Point(23, 197);
            this.selectNuBtn.Name = "selectNuBtn";
            this.selectNuBtn.Size = new System.Drawing.Size(43, 41);
            this.selectNuBtn.TabIndex = 19;
            this.selectNuBtn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.selectNuBtn.UseVisualStyleBackColor = true;
            this.selectNuBtn.Click += new System.EventHandler(this.button1_Click);

            this.nuListLbl.AutoSize = true;
            this.nuListLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.nuListLbl.Location = new System.Drawing.Point(72, 203);
            this.nuListLbl.Name = "nuListLbl";
            this.nuListLbl.Size = new System.Drawing.Size(10, 13);
            this.nuListLbl.TabIndex = 18;
            this.nuListLbl.Text = "-";

            this.rbtnForOncech.AutoSize = true;
            this.rbtnForOncech.Location = new System.Drawing.Point(6, 175);
            this.rbtnForOncech.Name = "rbtnForOncech";
            this.rbtnForOncech.Size = new System.Drawing.Size(164, 22);
            this.rbtnForOncech.TabIndex = 17;
            this.rbtnForOncech.Text = "Виставити по НУ з :";
            this.rbtnForOncech.UseVisualStyleBackColor = true;
            this.rbtnForOncech.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);

            this.isNotAddNullSumChBox.AutoSize = true;
            this.isNotAddNullSumChBox.Checked = true;
            this.isNotAddNullSumChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isNotAddNullSumChBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.isNotAddNullSumChBox.Location = new System.Drawing.Point(200, 257);
            this.isNotAddNullSumChBox.Name = "isNotAddNullSumChBox";
            this.isNotAddNullSumChBox.Size = new System.Drawing.Size(198, 17);
            this.isNotAddNullSumChBox.TabIndex = 16;
            this.isNotAddNullSumChBox.Text = "не включати з нульовими сумами";
            this.isNotAddNullSumChBox.UseVisualStyleBackColor = true;

            this.txtAvansSuma.Location = new System.Drawing.Point(165, 148);
            this.txtAvansSuma.Name = "txtAvansSuma";
            this.txtAvansSuma.Size = new System.Drawing.Size(69, 24);
            this.txtAvansSuma.TabIndex = 15;
            this.txtAvansSuma.Text = "1500,00";
            this.txtAvansSuma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.rbtnSumma.AutoSize = true;
            this.rbtnSumma.Location = new System.Drawing.Point(6, 149);
            this.rbtnSumma.Name = "rbtnSumma";
            this.rbtnSumma.Size = new System.Drawing.Size(139, 22);
            this.rbtnSumma.TabIndex = 14;
            this.rbtnSumma.Text = "Виставити суму:";
            this.rbtnSumma.UseVisualStyleBackColor = true;
            this.rbtnSumma.CheckedChanged += new System.EventHandler(this.summaRBtn_CheckedChanged);

            this.roundTxtBox.Location = new System.Drawing.Point(240, 45);
            this.roundTxtBox.Name = "roundTxtBox";
            this.roundTxtBox.Size = new System.Drawing.Size(24, 24);
            this.roundTxtBox.TabIndex = 13;
            this.roundTxtBox.Text = "2";
            this.roundTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.roundLbl.AutoSize = true;
            this.roundLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.roundLbl.Location = new System.Drawing.Point(173, 43);
            this.roundLbl.Name = "roundLbl";
            this.roundLbl.Size = new System.Drawing.Size(61, 26);
            this.roundLbl.TabIndex = 12;
            this.roundLbl.Text = "округляти \r\nдо знаків:";

            this.codesnuTxtBox.Location = new System.Drawing.Point(116, 45);
            this.codesnuTxtBox.Name = "codesnuTxtBox";
            this.codesnuTxtBox.Size = new System.Drawing.Size(51, 24);
            this.codesnuTxtBox.TabIndex = 11;
            this.codesnuTxtBox.Text = "7001";
            this.codesnuTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.stavkaESVCHTxtBox.Location = new System.Drawing.Point(121, 259);
            this.stavkaESVCHTxtBox.Name = "stavkaESVCHTxtBox";
            this.stavkaESVCHTxtBox.Size = new System.Drawing.Size(55, 24);
            this.stavkaESVCHTxtBox.TabIndex = 10;
            this.stavkaESVCHTxtBox.Text = "0,22";
            this.stavkaESVCHTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.stavkaESVCHLbl.AutoSize = true;
            this.stavkaESVCHLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.stavkaESVCHLbl.Location = new System.Drawing.Point(32, 266);
            this.stavkaESVCHLbl.Name = "stavkaESVCHLbl";
            this.stavkaESVCHLbl.Size = new System.Drawing.Size(70, 13);
            this.stavkaESVCHLbl.TabIndex = 9;
            this.stavkaESVCHLbl.Text = "Ставка ЄСВ:";

            this.calctaxChBox.AutoSize = true;
            this.calctaxChBox.Checked = true;
            this.calctaxChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.calctaxChBox.Location = new System.Drawing.Point(6, 238);
            this.calctaxChBox.Name = "calctaxChBox";
            this.calctaxChBox.Size = new System.Drawing.Size(249, 22);
            this.calctaxChBox.TabIndex = 7;
            this.calctaxChBox.Text = "проводити розрахунок податків";
            this.calctaxChBox.UseVisualStyleBackColor = true;

            this.endperiodDTxtBox.AutoSize = true;
            this.endperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.endperiodDTxtBox.Location = new System.Drawing.Point(205, 66);
            this.endperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.endperiodDTxtBox.Name = "endperiodDTxtBox";
            this.endperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.endperiodDTxtBox.TabIndex = 6;
            this.endperiodDTxtBox.TextValue = "";

            this.beginperiodDTxtBox.AutoSize = true;
            this.beginperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.beginperiodDTxtBox.Location = new System.Drawing.Point(94, 66);
            this.beginperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.beginperiodDTxtBox.Name = "beginperiodDTxtBox";
            this.beginperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.beginperiodDTxtBox.TabIndex = 5;
            this.beginperiodDTxtBox.TextValue = "";

            this.periodLbl.AutoSize = true;
            this.periodLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.periodLbl.Location = new System.Drawing.Point(21, 74);
            this.periodLbl.Name = "periodLbl";
            this.periodLbl.Size = new System.Drawing.Size(54, 13);
            this.periodLbl.TabIndex = 4;
            this.periodLbl.Text = "за період";

            this.onlyOkladChBox.AutoSize = true;
            this.onlyOkladChBox.Checked = true;
            this.onlyOkladChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.onlyOkladChBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.onlyOkladChBox.Location = new System.Drawing.Point(24, 39);
            this.onlyOkladChBox.Name = "onlyOkladChBox";
            this.onlyOkladChBox.Size = new System.Drawing.Size(96, 30);
            this.onlyOkladChBox.TabIndex = 3;
            this.onlyOkladChBox.Text = "від \r\nнарахування :";
            this.onlyOkladChBox.UseVisualStyleBackColor = true;

            this.factZPRBtn.AutoSize = true;
            this.factZPRBtn.Location = new System.Drawing.Point(6, 18);
            this.factZPRBtn.Name = "factZPRBtn";
            this.factZPRBtn.Size = new System.Drawing.Size(273, 22);
            this.factZPRBtn.TabIndex = 2;
            this.factZPRBtn.Text = "За фактично відпрацьованого часу";
            this.factZPRBtn.UseVisualStyleBackColor = true;
            this.factZPRBtn.CheckedChanged += new System.EventHandler(this.factZPRBtn_CheckedChanged);

            this.summaRBtn.AutoSize = true;
            this.summaRBtn.Location = new System.Drawing.Point(6, 126);
            this.summaRBtn.Name = "summaRBtn";
            this.summaRBtn.Size = new System.Drawing.Size(251, 22);
            this.summaRBtn.TabIndex = 1;
            this.summaRBtn.Text = "За сумою в картці співробітника";
            this.summaRBtn.UseVisualStyleBackColor = true;
            this.summaRBtn.CheckedChanged += new System.EventHandler(this.summaRBtn_CheckedChanged);

            this.procentRBtn.AutoSize = true;
            this.procentRBtn.Checked = true;
            this.procentRBtn.Location = new System.Drawing.Point(6, 104);
            this.procentRBtn.Name = "procentRBtn";
            this.procentRBtn.Size = new System.Drawing.Size(277, 22);
            this.procentRBtn.TabIndex = 0;
            this.procentRBtn.TabStop = true;
            this.procentRBtn.Text = "За відсотком в картці співробітника";
            this.procentRBtn.UseVisualStyleBackColor = true;
            this.procentRBtn.CheckedChanged += new System.EventHandler(this.procentRBtn_CheckedChanged);

            this.progressBar.Location = new System.Drawing.Point(3, 431);
            this.progressBar.MarqueeAnimationSpeed = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(892, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 18;
            this.progressBar.Visible = false;

            this.sotrudnikLbl.AutoSize = true;
            this.sotrudnikLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.sotrudnikLbl.Location = new System.Drawing.Point(6, 456);
            this.sotrudnikLbl.Name = "sotrudnikLbl";
            this.sotrudnikLbl.Size = new System.Drawing.Size(21, 9);
            this.sotrudnikLbl.TabIndex = 17;
            this.sotrudnikLbl.Text = "____";
            this.sotrudnikLbl.Visible = false;

            this.deleteOldDataChBox.AutoSize = true;
            this.deleteOldDataChBox.Location = new System.Drawing.Point(15, 11);
            this.deleteOldDataChBox.Name = "deleteOldDataChBox";
            this.deleteOldDataChBox.Size = new System.Drawing.Size(224, 22);
            this.deleteOldDataChBox.TabIndex = 19;
            this.deleteOldDataChBox.Text = "Сформувати список заново";
            this.deleteOldDataChBox.UseVisualStyleBackColor = true;

            this.txtBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.txtBank.Location = new System.Drawing.Point(15, 50);
            this.txtBank.Margin = new System.Windows.Forms.Padding(4);
            this.txtBank.Name = "txtBank";
            this.txtBank.ReadOnly = false;
            this.txtBank.Size = new System.Drawing.Size(392, 26);
            this.txtBank.TabIndex = 20;
            this.txtBank.TextValue = "";
            this.txtBank.Click += new System.EventHandler(this.txtBank_Click);

            this.txtBoxSourceFinance.Enabled = false;
            this.txtBoxSourceFinance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.txtBoxSourceFinance.Location = new System.Drawing.Point(15, 97);
            this.txtBoxSourceFinance.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxSourceFinance.Name = "txtBoxSourceFinance";
            this.txtBoxSourceFinance.ReadOnly = false;
            this.txtBoxSourceFinance.Size = new System.Drawing.Size(392, 26);
            this.txtBoxSourceFinance.TabIndex = 21;
            this.txtBoxSourceFinance.TextValue = "";
            this.txtBoxSourceFinance.Click += new System.EventHandler(this.txtBoxSourceFinance_Click);

            this.lblBank.AutoSize = true;
            this.lblBank.Location = new System.Drawing.Point(12, 32);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(170, 18);
            this.lblBank.TabIndex = 22;
            this.lblBank.Text = "Каса або Банк виплати";

            this.lblSourceFin.AutoSize = true;
            this.lblSourceFin.Enabled = false;
            this.lblSourceFin.Location = new System.Drawing.Point(12, 78);
            this.lblSourceFin.Name = "lblSourceFin";
            this.lblSourceFin.Size = new System.Drawing.Size(329, 18);
            this.lblSourceFin.TabIndex = 23;
            this.lblSourceFin.Text = "Джерело фінансування в картці співробітника\r\n";

            this.departmantsGBox.Controls.Add(this.selectAllDChBox);
            this.departmantsGBox.Controls.Add(this.departmantsChListBox);
            this.departmantsGBox.Controls.Add(this.manyDepartmanRBtn);
            this.departmantsGBox.Controls.Add(this.oneDepartmanRBtn);
            this.departmantsGBox.Controls.Add(this.nameDepCBox);
            this.departmantsGBox.Location = new System.Drawing.Point(414, 11);
            this.departmantsGBox.Name = "departmantsGBox";
            this.departmantsGBox.Size = new System.Drawing.Size(481, 414);
            this.departmantsGBox.TabIndex = 24;
            this.departmantsGBox.TabStop = false;
            this.departmantsGBox.Text = "Підрозділи";

            this.selectAllDChBox.AutoSize = true;
            this.selectAllDChBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.selectAllDChBox.Location = new System.Drawing.Point(375, 13);
            this.selectAllDChBox.Name = "selectAllDChBox";
            this.selectAllDChBox.Size = new System.Drawing.Size(84, 17);
            this.selectAllDChBox.TabIndex = 12;
            this.selectAllDChBox.Text = "вибрати всі";
            this.selectAllDChBox.UseVisualStyleBackColor = true;
            this.selectAllDChBox.CheckedChanged += new System.EventHandler(this.selectAllDChBox_CheckedChanged);

            this.departmantsChListBox.FormattingEnabled = true;
            this.departmantsChListBox.Location = new System.Drawing.Point(17, 35);
            this.departmantsChListBox.Name = "departmantsChListBox";
            this.departmantsChListBox.Size = new System.Drawing.Size(450, 365);
            this.departmantsChListBox.TabIndex = 11;

            this.manyDepartmanRBtn.AutoSize = true;
            this.manyDepartmanRBtn.Checked = true;
            this.manyDepartmanRBtn.Location = new System.Drawing.Point(17, 85);
            this.manyDepartmanRBtn.Name = "manyDepartmanRBtn";
            this.manyDepartmanRBtn.Size = new System.Drawing.Size(171, 22);
            this.manyDepartmanRBtn.TabIndex = 10;
            this.manyDepartmanRBtn.TabStop = true;
            this.manyDepartmanRBtn.Text = "Декілька підрозділів";
            this.manyDepartmanRBtn.UseVisualStyleBackColor = true;
            this.manyDepartmanRBtn.Visible = false;

            this.oneDepartmanRBtn.AutoSize = true;
            this.oneDepartmanRBtn.Location = new System.Drawing.Point(17, 29);
            this.oneDepartmanRBtn.Name = "oneDepartmanRBtn";
            this.oneDepartmanRBtn.Size = new System.Drawing.Size(133, 22);
            this.oneDepartmanRBtn.TabIndex = 0;
            this.oneDepartmanRBtn.Text = "Один підрозділ";
            this.oneDepartmanRBtn.UseVisualStyleBackColor = true;
            this.oneDepartmanRBtn.Visible = false;
            this.oneDepartmanRBtn.CheckedChanged += new System.EventHandler(this.oneDepartmanRBtn_CheckedChanged);

            this.d_progressBar.Location = new System.Drawing.Point(3, 481);
            this.d_progressBar.MarqueeAnimationSpeed = 1000;
            this.d_progressBar.Name = "d_progressBar";
            this.d_progressBar.Size = new System.Drawing.Size(892, 23);
            this.d_progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.d_progressBar.TabIndex = 25;
            this.d_progressBar.Visible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 575);
            this.Name = "CreatelistsotrforprepaymentForm";
            this.Text = "Створення списку співробітників";
            this.Load += new System.EventHandler(this.CreatelistsotrforprepaymentForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.typecalcGBox.ResumeLayout(false);
            this.typecalcGBox.PerformLayout();
            this.departmantsGBox.ResumeLayout(false);
            this.departmantsGBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private global::ExtendedComboBox.ExtendedComboBox nameDepCBox;
        private System.Windows.Forms.GroupBox typecalcGBox;
        private System.Windows.Forms.RadioButton factZPRBtn;
        private System.Windows.Forms.RadioButton summaRBtn;
        private System.Windows.Forms.RadioButton procentRBtn;
        private System.Windows.Forms.CheckBox calctaxChBox;
        private global::DateTextBox.DateTextBox endperiodDTxtBox;
        private global::DateTextBox.DateTextBox beginperiodDTxtBox;
        private System.Windows.Forms.Label periodLbl;
        private System.Windows.Forms.CheckBox onlyOkladChBox;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label sotrudnikLbl;
        private System.Windows.Forms.CheckBox deleteOldDataChBox;
        private System.Windows.Forms.TextBox stavkaESVCHTxtBox;
        private System.Windows.Forms.Label stavkaESVCHLbl;
        private System.Windows.Forms.TextBox codesnuTxtBox;
        private System.Windows.Forms.TextBox roundTxtBox;
        private System.Windows.Forms.Label roundLbl;
        private System.Windows.Forms.TextBox txtAvansSuma;
        private System.Windows.Forms.RadioButton rbtnSumma;
        private System.Windows.Forms.Label lblSourceFin;
        private System.Windows.Forms.Label lblBank;
        private global::TextBoxWithButton.TextBoxWithButton txtBoxSourceFinance;
        private global::TextBoxWithButton.TextBoxWithButton txtBank;
        private System.Windows.Forms.GroupBox departmantsGBox;
        private System.Windows.Forms.RadioButton oneDepartmanRBtn;
        private System.Windows.Forms.CheckBox selectAllDChBox;
        private System.Windows.Forms.CheckedListBox departmantsChListBox;
        private System.Windows.Forms.RadioButton manyDepartmanRBtn;
        private System.Windows.Forms.ProgressBar d_progressBar;
        private System.Windows.Forms.CheckBox isNotAddNullSumChBox;
        private System.Windows.Forms.Button selectNuBtn;
        private System.Windows.Forms.Label nuListLbl;
        private System.Windows.Forms.RadioButton rbtnForOncech;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox isGetSumFromJournalcalcChBox;
        private System.Windows.Forms.CheckBox isGetSumFromOncechChBox;
        private System.Windows.Forms.CheckBox isCalcProfTaxChBox;
    }
}
