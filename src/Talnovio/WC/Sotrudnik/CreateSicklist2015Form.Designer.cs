namespace Talnovio.WC.Sotrudnik
{
    partial class CreateSicklist2015Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.monthRCalcChBox = new System.Windows.Forms.CheckBox();
            this.procentSSTxtBox = new System.Windows.Forms.TextBox();
            this.procentSSLbl = new System.Windows.Forms.Label();
            this.isCalcOnlySicklistForSSChBox = new System.Windows.Forms.CheckBox();
            this.nblTxtBox = new System.Windows.Forms.TextBox();
            this.sblTxtBox = new System.Windows.Forms.TextBox();
            this.nblLbl = new System.Windows.Forms.Label();
            this.procentTxtBox = new System.Windows.Forms.TextBox();
            this.procentLbl = new System.Windows.Forms.Label();
            this.isCalcFromDays = new System.Windows.Forms.CheckBox();
            this.sumVacationFromMonthGBox = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.typeSicklistLbl = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.bd6 = new DateTextBox.DateTextBox();
            this.ed6 = new DateTextBox.DateTextBox();
            this.bd5 = new DateTextBox.DateTextBox();
            this.ed5 = new DateTextBox.DateTextBox();
            this.bd4 = new DateTextBox.DateTextBox();
            this.ed4 = new DateTextBox.DateTextBox();
            this.bd3 = new DateTextBox.DateTextBox();
            this.ed3 = new DateTextBox.DateTextBox();
            this.bd2 = new DateTextBox.DateTextBox();
            this.ed2 = new DateTextBox.DateTextBox();
            this.wh6 = new System.Windows.Forms.TextBox();
            this.wh5 = new System.Windows.Forms.TextBox();
            this.wh4 = new System.Windows.Forms.TextBox();
            this.wh3 = new System.Windows.Forms.TextBox();
            this.wh2 = new System.Windows.Forms.TextBox();
            this.wh1 = new System.Windows.Forms.TextBox();
            this.t6TxtBox = new System.Windows.Forms.TextBox();
            this.t5TxtBox = new System.Windows.Forms.TextBox();
            this.t4TxtBox = new System.Windows.Forms.TextBox();
            this.t3TxtBox = new System.Windows.Forms.TextBox();
            this.t2TxtBox = new System.Windows.Forms.TextBox();
            this.t1TxtBox = new System.Windows.Forms.TextBox();
            this.vmd6TxtBox = new System.Windows.Forms.TextBox();
            this.vmsum6TxtBox = new System.Windows.Forms.TextBox();
            this.vm6DTxtBox = new DateTextBox.DateTextBox();
            this.vmd5TxtBox = new System.Windows.Forms.TextBox();
            this.vmsum5TxtBox = new System.Windows.Forms.TextBox();
            this.vm5DTxtBox = new DateTextBox.DateTextBox();
            this.vmd4TxtBox = new System.Windows.Forms.TextBox();
            this.vmsum4TxtBox = new System.Windows.Forms.TextBox();
            this.vm4DTxtBox = new DateTextBox.DateTextBox();
            this.vmd3TxtBox = new System.Windows.Forms.TextBox();
            this.vmsum3TxtBox = new System.Windows.Forms.TextBox();
            this.vm3DTxtBox = new DateTextBox.DateTextBox();
            this.vmd2TxtBox = new System.Windows.Forms.TextBox();
            this.vmsum2TxtBox = new System.Windows.Forms.TextBox();
            this.vm2DTxtBox = new DateTextBox.DateTextBox();
            this.vmd1TxtBox = new System.Windows.Forms.TextBox();
            this.vmsum1TxtBox = new System.Windows.Forms.TextBox();
            this.vm1DTxtBox = new DateTextBox.DateTextBox();
            this.bd1 = new DateTextBox.DateTextBox();
            this.ed1 = new DateTextBox.DateTextBox();
            this.monthForViborDTxtBox = new DateTextBox.DateTextBox();
            this.monthForViborLbl = new System.Windows.Forms.Label();
            this.getDataFromJournalnakBtn = new System.Windows.Forms.Button();
            this.nakGBox = new System.Windows.Forms.GroupBox();
            this.gd12TxtBox = new System.Windows.Forms.TextBox();
            this.gd11TxtBox = new System.Windows.Forms.TextBox();
            this.gd10TxtBox = new System.Windows.Forms.TextBox();
            this.gd9TxtBox = new System.Windows.Forms.TextBox();
            this.gd7TxtBox = new System.Windows.Forms.TextBox();
            this.gd8TxtBox = new System.Windows.Forms.TextBox();
            this.psr12TxtBox = new System.Windows.Forms.TextBox();
            this.psr11TxtBox = new System.Windows.Forms.TextBox();
            this.psr10TxtBox = new System.Windows.Forms.TextBox();
            this.psr9TxtBox = new System.Windows.Forms.TextBox();
            this.psr7TxtBox = new System.Windows.Forms.TextBox();
            this.psr8TxtBox = new System.Windows.Forms.TextBox();
            this.sr12TxtBox = new System.Windows.Forms.TextBox();
            this.sr11TxtBox = new System.Windows.Forms.TextBox();
            this.sr10TxtBox = new System.Windows.Forms.TextBox();
            this.sr9TxtBox = new System.Windows.Forms.TextBox();
            this.sr7TxtBox = new System.Windows.Forms.TextBox();
            this.sr8TxtBox = new System.Windows.Forms.TextBox();
            this.day12TxtBox = new System.Windows.Forms.TextBox();
            this.sum12TxtBox = new System.Windows.Forms.TextBox();
            this.k12TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak12TxtBox = new System.Windows.Forms.TextBox();
            this.month12DTxtBox = new DateTextBox.DateTextBox();
            this.day11TxtBox = new System.Windows.Forms.TextBox();
            this.sum11TxtBox = new System.Windows.Forms.TextBox();
            this.k11TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak11TxtBox = new System.Windows.Forms.TextBox();
            this.month11DTxtBox = new DateTextBox.DateTextBox();
            this.day10TxtBox = new System.Windows.Forms.TextBox();
            this.sum10TxtBox = new System.Windows.Forms.TextBox();
            this.k10TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak10TxtBox = new System.Windows.Forms.TextBox();
            this.month10DTxtBox = new DateTextBox.DateTextBox();
            this.day9TxtBox = new System.Windows.Forms.TextBox();
            this.sum9TxtBox = new System.Windows.Forms.TextBox();
            this.k9TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak9TxtBox = new System.Windows.Forms.TextBox();
            this.month9DTxtBox = new DateTextBox.DateTextBox();
            this.day7TxtBox = new System.Windows.Forms.TextBox();
            this.sum7TxtBox = new System.Windows.Forms.TextBox();
            this.k7TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak7TxtBox = new System.Windows.Forms.TextBox();
            this.month7DTxtBox = new DateTextBox.DateTextBox();
            this.day8TxtBox = new System.Windows.Forms.TextBox();
            this.sum8TxtBox = new System.Windows.Forms.TextBox();
            this.k8TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak8TxtBox = new System.Windows.Forms.TextBox();
            this.month8DTxtBox = new DateTextBox.DateTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.gd6TxtBox = new System.Windows.Forms.TextBox();
            this.gd5TxtBox = new System.Windows.Forms.TextBox();
            this.gd4TxtBox = new System.Windows.Forms.TextBox();
            this.gd3TxtBox = new System.Windows.Forms.TextBox();
            this.gd1TxtBox = new System.Windows.Forms.TextBox();
            this.gd2TxtBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.psr6TxtBox = new System.Windows.Forms.TextBox();
            this.psr5TxtBox = new System.Windows.Forms.TextBox();
            this.psr4TxtBox = new System.Windows.Forms.TextBox();
            this.psr3TxtBox = new System.Windows.Forms.TextBox();
            this.psr1TxtBox = new System.Windows.Forms.TextBox();
            this.psr2TxtBox = new System.Windows.Forms.TextBox();
            this.sr6TxtBox = new System.Windows.Forms.TextBox();
            this.sr5TxtBox = new System.Windows.Forms.TextBox();
            this.sr4TxtBox = new System.Windows.Forms.TextBox();
            this.sr3TxtBox = new System.Windows.Forms.TextBox();
            this.sr1TxtBox = new System.Windows.Forms.TextBox();
            this.sr2TxtBox = new System.Windows.Forms.TextBox();
            this.day6TxtBox = new System.Windows.Forms.TextBox();
            this.sum6TxtBox = new System.Windows.Forms.TextBox();
            this.k6TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak6TxtBox = new System.Windows.Forms.TextBox();
            this.month6DTxtBox = new DateTextBox.DateTextBox();
            this.day5TxtBox = new System.Windows.Forms.TextBox();
            this.sum5TxtBox = new System.Windows.Forms.TextBox();
            this.k5TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak5TxtBox = new System.Windows.Forms.TextBox();
            this.month5DTxtBox = new DateTextBox.DateTextBox();
            this.day4TxtBox = new System.Windows.Forms.TextBox();
            this.sum4TxtBox = new System.Windows.Forms.TextBox();
            this.k4TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak4TxtBox = new System.Windows.Forms.TextBox();
            this.month4DTxtBox = new DateTextBox.DateTextBox();
            this.day3TxtBox = new System.Windows.Forms.TextBox();
            this.sum3TxtBox = new System.Windows.Forms.TextBox();
            this.k3TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak3TxtBox = new System.Windows.Forms.TextBox();
            this.month3DTxtBox = new DateTextBox.DateTextBox();
            this.day1TxtBox = new System.Windows.Forms.TextBox();
            this.sum1TxtBox = new System.Windows.Forms.TextBox();
            this.k1TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak1TxtBox = new System.Windows.Forms.TextBox();
            this.month1DTxtBox = new DateTextBox.DateTextBox();
            this.day2TxtBox = new System.Windows.Forms.TextBox();
            this.sum2TxtBox = new System.Windows.Forms.TextBox();
            this.k2TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak2TxtBox = new System.Windows.Forms.TextBox();
            this.month2DTxtBox = new DateTextBox.DateTextBox();
            this.codeNUotherCBox = new ExtendedComboBox.ExtendedComboBox();
            this.codeNUcurCBox = new ExtendedComboBox.ExtendedComboBox();
            this.codeNUcurLbl = new System.Windows.Forms.Label();
            this.datebeginWorkDTxtBox = new DateTextBox.DateTextBox();
            this.datebeginWorkLbl = new System.Windows.Forms.Label();
            this.dataBeginDTxtBox = new DateTextBox.DateTextBox();
            this.dataBeginLbl = new System.Windows.Forms.Label();
            this.codeNUotherLbl = new System.Windows.Forms.Label();
            this.mediumSumSSLbl = new System.Windows.Forms.Label();
            this.mediumSumSSTxtBox = new System.Windows.Forms.TextBox();
            this.curTarifLbl = new System.Windows.Forms.Label();
            this.curTarifTxtBox = new System.Windows.Forms.TextBox();
            this.MaxTarifLbl = new System.Windows.Forms.Label();
            this.MaxTarifTxtBox = new System.Windows.Forms.TextBox();
            this.MaxOkladLbl = new System.Windows.Forms.Label();
            this.MaxOkladTxtBox = new System.Windows.Forms.TextBox();
            this.normaGraphLbl = new System.Windows.Forms.Label();
            this.normaGraphTxtBox = new System.Windows.Forms.TextBox();
            this.countVacationDaysLbl = new System.Windows.Forms.Label();
            this.countVacationDaysTxtBox = new System.Windows.Forms.TextBox();
            this.mediumSumLbl = new System.Windows.Forms.Label();
            this.mediumSumTxtBox = new System.Windows.Forms.TextBox();
            this.sumFromNakLbl = new System.Windows.Forms.Label();
            this.sumFromNakTxtBox = new System.Windows.Forms.TextBox();
            this.countkalendardayLbl = new System.Windows.Forms.Label();
            this.countkalendardayTxtBox = new System.Windows.Forms.TextBox();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.warredLbl = new System.Windows.Forms.Label();
            this.nu1TxtBox = new System.Windows.Forms.TextBox();
            this.nu2TxtBox = new System.Windows.Forms.TextBox();
            this.stagLbl = new System.Windows.Forms.Label();
            this.stagCBox = new System.Windows.Forms.ComboBox();
            this.vneskiLbl = new System.Windows.Forms.Label();
            this.vneskiCBox = new System.Windows.Forms.ComboBox();
            this.posadOkladLbl = new System.Windows.Forms.Label();
            this.posadOkladTxtBox = new System.Windows.Forms.TextBox();
            this.MinTarifLbl = new System.Windows.Forms.Label();
            this.MinTarifTxtBox = new System.Windows.Forms.TextBox();
            this.MinOkladLbl = new System.Windows.Forms.Label();
            this.MinOkladTxtBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lnkUpd = new System.Windows.Forms.LinkLabel();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.sumVacationFromMonthGBox.SuspendLayout();
            this.nakGBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.lnkUpd);
            this.buttonsPanel.Controls.Add(this.label9);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 549);
            this.buttonsPanel.Size = new System.Drawing.Size(1005, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.label9, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.lnkUpd, 0);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.MinTarifLbl);
            this.workPanel.Controls.Add(this.MinTarifTxtBox);
            this.workPanel.Controls.Add(this.MinOkladLbl);
            this.workPanel.Controls.Add(this.MinOkladTxtBox);
            this.workPanel.Controls.Add(this.posadOkladTxtBox);
            this.workPanel.Controls.Add(this.posadOkladLbl);
            this.workPanel.Controls.Add(this.vneskiCBox);
            this.workPanel.Controls.Add(this.vneskiLbl);
            this.workPanel.Controls.Add(this.stagCBox);
            this.workPanel.Controls.Add(this.stagLbl);
            this.workPanel.Controls.Add(this.nu2TxtBox);
            this.workPanel.Controls.Add(this.nu1TxtBox);
            this.workPanel.Controls.Add(this.warredLbl);
            this.workPanel.Controls.Add(this.mediumSumSSLbl);
            this.workPanel.Controls.Add(this.mediumSumSSTxtBox);
            this.workPanel.Controls.Add(this.curTarifLbl);
            this.workPanel.Controls.Add(this.curTarifTxtBox);
            this.workPanel.Controls.Add(this.MaxTarifLbl);
            this.workPanel.Controls.Add(this.MaxTarifTxtBox);
            this.workPanel.Controls.Add(this.MaxOkladLbl);
            this.workPanel.Controls.Add(this.MaxOkladTxtBox);
            this.workPanel.Controls.Add(this.normaGraphLbl);
            this.workPanel.Controls.Add(this.normaGraphTxtBox);
            this.workPanel.Controls.Add(this.countVacationDaysLbl);
            this.workPanel.Controls.Add(this.countVacationDaysTxtBox);
            this.workPanel.Controls.Add(this.mediumSumLbl);
            this.workPanel.Controls.Add(this.mediumSumTxtBox);
            this.workPanel.Controls.Add(this.sumFromNakLbl);
            this.workPanel.Controls.Add(this.sumFromNakTxtBox);
            this.workPanel.Controls.Add(this.countkalendardayLbl);
            this.workPanel.Controls.Add(this.countkalendardayTxtBox);
            this.workPanel.Controls.Add(this.nblTxtBox);
            this.workPanel.Controls.Add(this.monthRCalcChBox);
            this.workPanel.Controls.Add(this.isCalcOnlySicklistForSSChBox);
            this.workPanel.Controls.Add(this.sblTxtBox);
            this.workPanel.Controls.Add(this.procentTxtBox);
            this.workPanel.Controls.Add(this.procentLbl);
            this.workPanel.Controls.Add(this.nblLbl);
            this.workPanel.Controls.Add(this.isCalcFromDays);
            this.workPanel.Controls.Add(this.sumVacationFromMonthGBox);
            this.workPanel.Controls.Add(this.monthForViborDTxtBox);
            this.workPanel.Controls.Add(this.monthForViborLbl);
            this.workPanel.Controls.Add(this.getDataFromJournalnakBtn);
            this.workPanel.Controls.Add(this.nakGBox);
            this.workPanel.Controls.Add(this.codeNUotherCBox);
            this.workPanel.Controls.Add(this.codeNUcurCBox);
            this.workPanel.Controls.Add(this.codeNUcurLbl);
            this.workPanel.Controls.Add(this.datebeginWorkLbl);
            this.workPanel.Controls.Add(this.dataBeginLbl);
            this.workPanel.Controls.Add(this.codeNUotherLbl);
            this.workPanel.Controls.Add(this.dataBeginDTxtBox);
            this.workPanel.Controls.Add(this.datebeginWorkDTxtBox);
            this.workPanel.Controls.Add(this.procentSSTxtBox);
            this.workPanel.Controls.Add(this.procentSSLbl);
            this.workPanel.Size = new System.Drawing.Size(1005, 549);
            // 
            // clearBtn
            // 
            this.clearBtn.Text = "_";
            this.clearBtn.Visible = false;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(879, 21);
            this.cancelBtn.Text = "Скасувати";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click_1);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(761, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // monthRCalcChBox
            // 
            this.monthRCalcChBox.AutoSize = true;
            this.monthRCalcChBox.Checked = true;
            this.monthRCalcChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monthRCalcChBox.Location = new System.Drawing.Point(660, 63);
            this.monthRCalcChBox.Name = "monthRCalcChBox";
            this.monthRCalcChBox.Size = new System.Drawing.Size(131, 22);
            this.monthRCalcChBox.TabIndex = 124;
            this.monthRCalcChBox.Text = "Розрах. місяць";
            this.monthRCalcChBox.UseVisualStyleBackColor = true;
            // 
            // procentSSTxtBox
            // 
            this.procentSSTxtBox.Location = new System.Drawing.Point(495, 8);
            this.procentSSTxtBox.Name = "procentSSTxtBox";
            this.procentSSTxtBox.Size = new System.Drawing.Size(40, 24);
            this.procentSSTxtBox.TabIndex = 123;
            this.procentSSTxtBox.Text = "100";
            this.procentSSTxtBox.Visible = false;
            this.procentSSTxtBox.TextChanged += new System.EventHandler(this.procentTxtBox_TextChanged);
            // 
            // procentSSLbl
            // 
            this.procentSSLbl.AutoSize = true;
            this.procentSSLbl.Location = new System.Drawing.Point(473, 12);
            this.procentSSLbl.Name = "procentSSLbl";
            this.procentSSLbl.Size = new System.Drawing.Size(47, 18);
            this.procentSSLbl.TabIndex = 122;
            this.procentSSLbl.Text = "% СС";
            this.procentSSLbl.Visible = false;
            // 
            // isCalcOnlySicklistForSSChBox
            // 
            this.isCalcOnlySicklistForSSChBox.AutoSize = true;
            this.isCalcOnlySicklistForSSChBox.Location = new System.Drawing.Point(602, 12);
            this.isCalcOnlySicklistForSSChBox.Name = "isCalcOnlySicklistForSSChBox";
            this.isCalcOnlySicklistForSSChBox.Size = new System.Drawing.Size(128, 22);
            this.isCalcOnlySicklistForSSChBox.TabIndex = 121;
            this.isCalcOnlySicklistForSSChBox.Text = "за рахунок СС";
            this.isCalcOnlySicklistForSSChBox.UseVisualStyleBackColor = true;
            // 
            // nblTxtBox
            // 
            this.nblTxtBox.Location = new System.Drawing.Point(103, 87);
            this.nblTxtBox.Name = "nblTxtBox";
            this.nblTxtBox.Size = new System.Drawing.Size(100, 24);
            this.nblTxtBox.TabIndex = 120;
            // 
            // sblTxtBox
            // 
            this.sblTxtBox.Location = new System.Drawing.Point(103, 60);
            this.sblTxtBox.Name = "sblTxtBox";
            this.sblTxtBox.Size = new System.Drawing.Size(100, 24);
            this.sblTxtBox.TabIndex = 119;
            // 
            // nblLbl
            // 
            this.nblLbl.AutoSize = true;
            this.nblLbl.Location = new System.Drawing.Point(12, 63);
            this.nblLbl.Name = "nblLbl";
            this.nblLbl.Size = new System.Drawing.Size(73, 18);
            this.nblLbl.TabIndex = 118;
            this.nblLbl.Text = "Серія, № ";
            // 
            // procentTxtBox
            // 
            this.procentTxtBox.Location = new System.Drawing.Point(549, 10);
            this.procentTxtBox.Name = "procentTxtBox";
            this.procentTxtBox.Size = new System.Drawing.Size(40, 24);
            this.procentTxtBox.TabIndex = 117;
            this.procentTxtBox.Text = "100";
            this.procentTxtBox.TextChanged += new System.EventHandler(this.procentTxtBox_TextChanged);
            // 
            // procentLbl
            // 
            this.procentLbl.AutoSize = true;
            this.procentLbl.Location = new System.Drawing.Point(526, 13);
            this.procentLbl.Name = "procentLbl";
            this.procentLbl.Size = new System.Drawing.Size(21, 18);
            this.procentLbl.TabIndex = 116;
            this.procentLbl.Text = "%";
            // 
            // isCalcFromDays
            // 
            this.isCalcFromDays.AutoSize = true;
            this.isCalcFromDays.Checked = true;
            this.isCalcFromDays.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isCalcFromDays.Enabled = false;
            this.isCalcFromDays.Location = new System.Drawing.Point(-142, 62);
            this.isCalcFromDays.Name = "isCalcFromDays";
            this.isCalcFromDays.Size = new System.Drawing.Size(154, 22);
            this.isCalcFromDays.TabIndex = 115;
            this.isCalcFromDays.Text = "розрахунок у днях";
            this.isCalcFromDays.UseVisualStyleBackColor = true;
            // 
            // sumVacationFromMonthGBox
            // 
            this.sumVacationFromMonthGBox.Controls.Add(this.label20);
            this.sumVacationFromMonthGBox.Controls.Add(this.label21);
            this.sumVacationFromMonthGBox.Controls.Add(this.label22);
            this.sumVacationFromMonthGBox.Controls.Add(this.typeSicklistLbl);
            this.sumVacationFromMonthGBox.Controls.Add(this.label26);
            this.sumVacationFromMonthGBox.Controls.Add(this.label27);
            this.sumVacationFromMonthGBox.Controls.Add(this.label28);
            this.sumVacationFromMonthGBox.Controls.Add(this.bd6);
            this.sumVacationFromMonthGBox.Controls.Add(this.ed6);
            this.sumVacationFromMonthGBox.Controls.Add(this.bd5);
            this.sumVacationFromMonthGBox.Controls.Add(this.ed5);
            this.sumVacationFromMonthGBox.Controls.Add(this.bd4);
            this.sumVacationFromMonthGBox.Controls.Add(this.ed4);
            this.sumVacationFromMonthGBox.Controls.Add(this.bd3);
            this.sumVacationFromMonthGBox.Controls.Add(this.ed3);
            this.sumVacationFromMonthGBox.Controls.Add(this.bd2);
            this.sumVacationFromMonthGBox.Controls.Add(this.ed2);
            this.sumVacationFromMonthGBox.Controls.Add(this.wh6);
            this.sumVacationFromMonthGBox.Controls.Add(this.wh5);
            this.sumVacationFromMonthGBox.Controls.Add(this.wh4);
            this.sumVacationFromMonthGBox.Controls.Add(this.wh3);
            this.sumVacationFromMonthGBox.Controls.Add(this.wh2);
            this.sumVacationFromMonthGBox.Controls.Add(this.wh1);
            this.sumVacationFromMonthGBox.Controls.Add(this.t6TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.t5TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.t4TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.t3TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.t2TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.t1TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmd6TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmsum6TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vm6DTxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmd5TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmsum5TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vm5DTxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmd4TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmsum4TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vm4DTxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmd3TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmsum3TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vm3DTxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmd2TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmsum2TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vm2DTxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmd1TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmsum1TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vm1DTxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.bd1);
            this.sumVacationFromMonthGBox.Controls.Add(this.ed1);
            this.sumVacationFromMonthGBox.Location = new System.Drawing.Point(437, 134);
            this.sumVacationFromMonthGBox.Name = "sumVacationFromMonthGBox";
            this.sumVacationFromMonthGBox.Size = new System.Drawing.Size(566, 225);
            this.sumVacationFromMonthGBox.TabIndex = 114;
            this.sumVacationFromMonthGBox.TabStop = false;
            this.sumVacationFromMonthGBox.Text = "Розрахунок:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(470, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 18);
            this.label20.TabIndex = 139;
            this.label20.Text = "По ";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(301, 19);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 18);
            this.label21.TabIndex = 138;
            this.label21.Text = "Години";
            this.label21.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(381, 19);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(18, 18);
            this.label22.TabIndex = 137;
            this.label22.Text = "З";
            // 
            // typeSicklistLbl
            // 
            this.typeSicklistLbl.AutoSize = true;
            this.typeSicklistLbl.Location = new System.Drawing.Point(261, 20);
            this.typeSicklistLbl.Name = "typeSicklistLbl";
            this.typeSicklistLbl.Size = new System.Drawing.Size(33, 18);
            this.typeSicklistLbl.TabIndex = 136;
            this.typeSicklistLbl.Text = "Тип";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(122, 19);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(45, 18);
            this.label26.TabIndex = 135;
            this.label26.Text = "Сума";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(209, 19);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(31, 18);
            this.label27.TabIndex = 134;
            this.label27.Text = "Дні";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(23, 20);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(56, 18);
            this.label28.TabIndex = 133;
            this.label28.Text = "Місяць";
            // 
            // bd6
            // 
            this.bd6.AutoSize = true;
            this.bd6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bd6.Location = new System.Drawing.Point(357, 188);
            this.bd6.Margin = new System.Windows.Forms.Padding(4);
            this.bd6.Name = "bd6";
            this.bd6.Size = new System.Drawing.Size(103, 32);
            this.bd6.TabIndex = 110;
            this.bd6.TextValue = "";
            // 
            // ed6
            // 
            this.ed6.AutoSize = true;
            this.ed6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed6.Location = new System.Drawing.Point(456, 188);
            this.ed6.Margin = new System.Windows.Forms.Padding(4);
            this.ed6.Name = "ed6";
            this.ed6.Size = new System.Drawing.Size(103, 32);
            this.ed6.TabIndex = 111;
            this.ed6.TextValue = "";
            // 
            // bd5
            // 
            this.bd5.AutoSize = true;
            this.bd5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bd5.Location = new System.Drawing.Point(357, 158);
            this.bd5.Margin = new System.Windows.Forms.Padding(4);
            this.bd5.Name = "bd5";
            this.bd5.Size = new System.Drawing.Size(103, 32);
            this.bd5.TabIndex = 108;
            this.bd5.TextValue = "";
            // 
            // ed5
            // 
            this.ed5.AutoSize = true;
            this.ed5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed5.Location = new System.Drawing.Point(456, 158);
            this.ed5.Margin = new System.Windows.Forms.Padding(4);
            this.ed5.Name = "ed5";
            this.ed5.Size = new System.Drawing.Size(103, 32);
            this.ed5.TabIndex = 109;
            this.ed5.TextValue = "";
            // 
            // bd4
            // 
            this.bd4.AutoSize = true;
            this.bd4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bd4.Location = new System.Drawing.Point(357, 128);
            this.bd4.Margin = new System.Windows.Forms.Padding(4);
            this.bd4.Name = "bd4";
            this.bd4.Size = new System.Drawing.Size(103, 32);
            this.bd4.TabIndex = 106;
            this.bd4.TextValue = "";
            // 
            // ed4
            // 
            this.ed4.AutoSize = true;
            this.ed4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed4.Location = new System.Drawing.Point(456, 128);
            this.ed4.Margin = new System.Windows.Forms.Padding(4);
            this.ed4.Name = "ed4";
            this.ed4.Size = new System.Drawing.Size(103, 32);
            this.ed4.TabIndex = 107;
            this.ed4.TextValue = "";
            // 
            // bd3
            // 
            this.bd3.AutoSize = true;
            this.bd3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bd3.Location = new System.Drawing.Point(357, 98);
            this.bd3.Margin = new System.Windows.Forms.Padding(4);
            this.bd3.Name = "bd3";
            this.bd3.Size = new System.Drawing.Size(103, 32);
            this.bd3.TabIndex = 104;
            this.bd3.TextValue = "";
            // 
            // ed3
            // 
            this.ed3.AutoSize = true;
            this.ed3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed3.Location = new System.Drawing.Point(456, 98);
            this.ed3.Margin = new System.Windows.Forms.Padding(4);
            this.ed3.Name = "ed3";
            this.ed3.Size = new System.Drawing.Size(103, 32);
            this.ed3.TabIndex = 105;
            this.ed3.TextValue = "";
            // 
            // bd2
            // 
            this.bd2.AutoSize = true;
            this.bd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bd2.Location = new System.Drawing.Point(357, 68);
            this.bd2.Margin = new System.Windows.Forms.Padding(4);
            this.bd2.Name = "bd2";
            this.bd2.Size = new System.Drawing.Size(103, 32);
            this.bd2.TabIndex = 102;
            this.bd2.TextValue = "";
            // 
            // ed2
            // 
            this.ed2.AutoSize = true;
            this.ed2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed2.Location = new System.Drawing.Point(456, 68);
            this.ed2.Margin = new System.Windows.Forms.Padding(4);
            this.ed2.Name = "ed2";
            this.ed2.Size = new System.Drawing.Size(103, 32);
            this.ed2.TabIndex = 103;
            this.ed2.TextValue = "";
            // 
            // wh6
            // 
            this.wh6.Location = new System.Drawing.Point(305, 193);
            this.wh6.Name = "wh6";
            this.wh6.Size = new System.Drawing.Size(48, 24);
            this.wh6.TabIndex = 99;
            // 
            // wh5
            // 
            this.wh5.Location = new System.Drawing.Point(305, 163);
            this.wh5.Name = "wh5";
            this.wh5.Size = new System.Drawing.Size(48, 24);
            this.wh5.TabIndex = 98;
            // 
            // wh4
            // 
            this.wh4.Location = new System.Drawing.Point(305, 133);
            this.wh4.Name = "wh4";
            this.wh4.Size = new System.Drawing.Size(48, 24);
            this.wh4.TabIndex = 97;
            // 
            // wh3
            // 
            this.wh3.Location = new System.Drawing.Point(305, 103);
            this.wh3.Name = "wh3";
            this.wh3.Size = new System.Drawing.Size(48, 24);
            this.wh3.TabIndex = 96;
            // 
            // wh2
            // 
            this.wh2.Location = new System.Drawing.Point(305, 73);
            this.wh2.Name = "wh2";
            this.wh2.Size = new System.Drawing.Size(48, 24);
            this.wh2.TabIndex = 95;
            // 
            // wh1
            // 
            this.wh1.Location = new System.Drawing.Point(306, 44);
            this.wh1.Name = "wh1";
            this.wh1.Size = new System.Drawing.Size(48, 24);
            this.wh1.TabIndex = 94;
            // 
            // t6TxtBox
            // 
            this.t6TxtBox.Location = new System.Drawing.Point(259, 193);
            this.t6TxtBox.Name = "t6TxtBox";
            this.t6TxtBox.Size = new System.Drawing.Size(31, 24);
            this.t6TxtBox.TabIndex = 93;
            // 
            // t5TxtBox
            // 
            this.t5TxtBox.Location = new System.Drawing.Point(259, 163);
            this.t5TxtBox.Name = "t5TxtBox";
            this.t5TxtBox.Size = new System.Drawing.Size(31, 24);
            this.t5TxtBox.TabIndex = 92;
            // 
            // t4TxtBox
            // 
            this.t4TxtBox.Location = new System.Drawing.Point(259, 133);
            this.t4TxtBox.Name = "t4TxtBox";
            this.t4TxtBox.Size = new System.Drawing.Size(31, 24);
            this.t4TxtBox.TabIndex = 91;
            // 
            // t3TxtBox
            // 
            this.t3TxtBox.Location = new System.Drawing.Point(259, 103);
            this.t3TxtBox.Name = "t3TxtBox";
            this.t3TxtBox.Size = new System.Drawing.Size(31, 24);
            this.t3TxtBox.TabIndex = 90;
            // 
            // t2TxtBox
            // 
            this.t2TxtBox.Location = new System.Drawing.Point(259, 73);
            this.t2TxtBox.Name = "t2TxtBox";
            this.t2TxtBox.Size = new System.Drawing.Size(31, 24);
            this.t2TxtBox.TabIndex = 89;
            // 
            // t1TxtBox
            // 
            this.t1TxtBox.Location = new System.Drawing.Point(260, 44);
            this.t1TxtBox.Name = "t1TxtBox";
            this.t1TxtBox.Size = new System.Drawing.Size(31, 24);
            this.t1TxtBox.TabIndex = 88;
            // 
            // vmd6TxtBox
            // 
            this.vmd6TxtBox.Location = new System.Drawing.Point(208, 193);
            this.vmd6TxtBox.Name = "vmd6TxtBox";
            this.vmd6TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd6TxtBox.TabIndex = 87;
            this.vmd6TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum6TxtBox
            // 
            this.vmsum6TxtBox.Location = new System.Drawing.Point(108, 193);
            this.vmsum6TxtBox.Name = "vmsum6TxtBox";
            this.vmsum6TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum6TxtBox.TabIndex = 86;
            // 
            // vm6DTxtBox
            // 
            this.vm6DTxtBox.AutoSize = true;
            this.vm6DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm6DTxtBox.Location = new System.Drawing.Point(4, 188);
            this.vm6DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm6DTxtBox.Name = "vm6DTxtBox";
            this.vm6DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.vm6DTxtBox.TabIndex = 85;
            this.vm6DTxtBox.TextValue = "";
            // 
            // vmd5TxtBox
            // 
            this.vmd5TxtBox.Location = new System.Drawing.Point(208, 163);
            this.vmd5TxtBox.Name = "vmd5TxtBox";
            this.vmd5TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd5TxtBox.TabIndex = 84;
            this.vmd5TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum5TxtBox
            // 
            this.vmsum5TxtBox.Location = new System.Drawing.Point(108, 163);
            this.vmsum5TxtBox.Name = "vmsum5TxtBox";
            this.vmsum5TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum5TxtBox.TabIndex = 83;
            // 
            // vm5DTxtBox
            // 
            this.vm5DTxtBox.AutoSize = true;
            this.vm5DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm5DTxtBox.Location = new System.Drawing.Point(4, 158);
            this.vm5DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm5DTxtBox.Name = "vm5DTxtBox";
            this.vm5DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.vm5DTxtBox.TabIndex = 82;
            this.vm5DTxtBox.TextValue = "";
            // 
            // vmd4TxtBox
            // 
            this.vmd4TxtBox.Location = new System.Drawing.Point(208, 133);
            this.vmd4TxtBox.Name = "vmd4TxtBox";
            this.vmd4TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd4TxtBox.TabIndex = 81;
            this.vmd4TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum4TxtBox
            // 
            this.vmsum4TxtBox.Location = new System.Drawing.Point(108, 133);
            this.vmsum4TxtBox.Name = "vmsum4TxtBox";
            this.vmsum4TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum4TxtBox.TabIndex = 80;
            // 
            // vm4DTxtBox
            // 
            this.vm4DTxtBox.AutoSize = true;
            this.vm4DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm4DTxtBox.Location = new System.Drawing.Point(4, 128);
            this.vm4DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm4DTxtBox.Name = "vm4DTxtBox";
            this.vm4DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.vm4DTxtBox.TabIndex = 79;
            this.vm4DTxtBox.TextValue = "";
            // 
            // vmd3TxtBox
            // 
            this.vmd3TxtBox.Location = new System.Drawing.Point(208, 103);
            this.vmd3TxtBox.Name = "vmd3TxtBox";
            this.vmd3TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd3TxtBox.TabIndex = 78;
            this.vmd3TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum3TxtBox
            // 
            this.vmsum3TxtBox.Location = new System.Drawing.Point(108, 103);
            this.vmsum3TxtBox.Name = "vmsum3TxtBox";
            this.vmsum3TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum3TxtBox.TabIndex = 77;
            // 
            // vm3DTxtBox
            // 
            this.vm3DTxtBox.AutoSize = true;
            this.vm3DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm3DTxtBox.Location = new System.Drawing.Point(4, 98);
            this.vm3DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm3DTxtBox.Name = "vm3DTxtBox";
            this.vm3DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.vm3DTxtBox.TabIndex = 76;
            this.vm3DTxtBox.TextValue = "";
            // 
            // vmd2TxtBox
            // 
            this.vmd2TxtBox.Location = new System.Drawing.Point(208, 73);
            this.vmd2TxtBox.Name = "vmd2TxtBox";
            this.vmd2TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd2TxtBox.TabIndex = 75;
            this.vmd2TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum2TxtBox
            // 
            this.vmsum2TxtBox.Location = new System.Drawing.Point(108, 73);
            this.vmsum2TxtBox.Name = "vmsum2TxtBox";
            this.vmsum2TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum2TxtBox.TabIndex = 74;
            // 
            // vm2DTxtBox
            // 
            this.vm2DTxtBox.AutoSize = true;
            this.vm2DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm2DTxtBox.Location = new System.Drawing.Point(4, 68);
            this.vm2DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm2DTxtBox.Name = "vm2DTxtBox";
            this.vm2DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.vm2DTxtBox.TabIndex = 73;
            this.vm2DTxtBox.TextValue = "";
            // 
            // vmd1TxtBox
            // 
            this.vmd1TxtBox.Location = new System.Drawing.Point(209, 44);
            this.vmd1TxtBox.Name = "vmd1TxtBox";
            this.vmd1TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd1TxtBox.TabIndex = 72;
            this.vmd1TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum1TxtBox
            // 
            this.vmsum1TxtBox.Location = new System.Drawing.Point(109, 44);
            this.vmsum1TxtBox.Name = "vmsum1TxtBox";
            this.vmsum1TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum1TxtBox.TabIndex = 71;
            // 
            // vm1DTxtBox
            // 
            this.vm1DTxtBox.AutoSize = true;
            this.vm1DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm1DTxtBox.Location = new System.Drawing.Point(5, 39);
            this.vm1DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm1DTxtBox.Name = "vm1DTxtBox";
            this.vm1DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.vm1DTxtBox.TabIndex = 70;
            this.vm1DTxtBox.TextValue = "";
            // 
            // bd1
            // 
            this.bd1.AutoSize = true;
            this.bd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bd1.Location = new System.Drawing.Point(357, 38);
            this.bd1.Margin = new System.Windows.Forms.Padding(4);
            this.bd1.Name = "bd1";
            this.bd1.Size = new System.Drawing.Size(103, 32);
            this.bd1.TabIndex = 100;
            this.bd1.TextValue = "";
            // 
            // ed1
            // 
            this.ed1.AutoSize = true;
            this.ed1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed1.Location = new System.Drawing.Point(456, 38);
            this.ed1.Margin = new System.Windows.Forms.Padding(4);
            this.ed1.Name = "ed1";
            this.ed1.Size = new System.Drawing.Size(103, 32);
            this.ed1.TabIndex = 101;
            this.ed1.TextValue = "";
            // 
            // monthForViborDTxtBox
            // 
            this.monthForViborDTxtBox.AutoSize = true;
            this.monthForViborDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.monthForViborDTxtBox.Location = new System.Drawing.Point(877, 7);
            this.monthForViborDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.monthForViborDTxtBox.Name = "monthForViborDTxtBox";
            this.monthForViborDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.monthForViborDTxtBox.TabIndex = 111;
            this.monthForViborDTxtBox.TextValue = "";
            this.monthForViborDTxtBox.Leave += new System.EventHandler(this.monthForViborDTxtBox_Leave);
            // 
            // monthForViborLbl
            // 
            this.monthForViborLbl.AutoSize = true;
            this.monthForViborLbl.Location = new System.Drawing.Point(791, 14);
            this.monthForViborLbl.Name = "monthForViborLbl";
            this.monthForViborLbl.Size = new System.Drawing.Size(78, 18);
            this.monthForViborLbl.TabIndex = 113;
            this.monthForViborLbl.Text = "Вибрати з";
            // 
            // getDataFromJournalnakBtn
            // 
            this.getDataFromJournalnakBtn.Location = new System.Drawing.Point(794, 39);
            this.getDataFromJournalnakBtn.Name = "getDataFromJournalnakBtn";
            this.getDataFromJournalnakBtn.Size = new System.Drawing.Size(188, 45);
            this.getDataFromJournalnakBtn.TabIndex = 112;
            this.getDataFromJournalnakBtn.Text = "Завантажити дані з журналу нарахувань";
            this.getDataFromJournalnakBtn.UseVisualStyleBackColor = true;
            this.getDataFromJournalnakBtn.Click += new System.EventHandler(this.getDataFromJournalnakBtn_Click);
            // 
            // nakGBox
            // 
            this.nakGBox.Controls.Add(this.gd12TxtBox);
            this.nakGBox.Controls.Add(this.gd11TxtBox);
            this.nakGBox.Controls.Add(this.gd10TxtBox);
            this.nakGBox.Controls.Add(this.gd9TxtBox);
            this.nakGBox.Controls.Add(this.gd7TxtBox);
            this.nakGBox.Controls.Add(this.gd8TxtBox);
            this.nakGBox.Controls.Add(this.psr12TxtBox);
            this.nakGBox.Controls.Add(this.psr11TxtBox);
            this.nakGBox.Controls.Add(this.psr10TxtBox);
            this.nakGBox.Controls.Add(this.psr9TxtBox);
            this.nakGBox.Controls.Add(this.psr7TxtBox);
            this.nakGBox.Controls.Add(this.psr8TxtBox);
            this.nakGBox.Controls.Add(this.sr12TxtBox);
            this.nakGBox.Controls.Add(this.sr11TxtBox);
            this.nakGBox.Controls.Add(this.sr10TxtBox);
            this.nakGBox.Controls.Add(this.sr9TxtBox);
            this.nakGBox.Controls.Add(this.sr7TxtBox);
            this.nakGBox.Controls.Add(this.sr8TxtBox);
            this.nakGBox.Controls.Add(this.day12TxtBox);
            this.nakGBox.Controls.Add(this.sum12TxtBox);
            this.nakGBox.Controls.Add(this.k12TxtBox);
            this.nakGBox.Controls.Add(this.sumnak12TxtBox);
            this.nakGBox.Controls.Add(this.month12DTxtBox);
            this.nakGBox.Controls.Add(this.day11TxtBox);
            this.nakGBox.Controls.Add(this.sum11TxtBox);
            this.nakGBox.Controls.Add(this.k11TxtBox);
            this.nakGBox.Controls.Add(this.sumnak11TxtBox);
            this.nakGBox.Controls.Add(this.month11DTxtBox);
            this.nakGBox.Controls.Add(this.day10TxtBox);
            this.nakGBox.Controls.Add(this.sum10TxtBox);
            this.nakGBox.Controls.Add(this.k10TxtBox);
            this.nakGBox.Controls.Add(this.sumnak10TxtBox);
            this.nakGBox.Controls.Add(this.month10DTxtBox);
            this.nakGBox.Controls.Add(this.day9TxtBox);
            this.nakGBox.Controls.Add(this.sum9TxtBox);
            this.nakGBox.Controls.Add(this.k9TxtBox);
            this.nakGBox.Controls.Add(this.sumnak9TxtBox);
            this.nakGBox.Controls.Add(this.month9DTxtBox);
            this.nakGBox.Controls.Add(this.day7TxtBox);
            this.nakGBox.Controls.Add(this.sum7TxtBox);
            this.nakGBox.Controls.Add(this.k7TxtBox);
            this.nakGBox.Controls.Add(this.sumnak7TxtBox);
            this.nakGBox.Controls.Add(this.month7DTxtBox);
            this.nakGBox.Controls.Add(this.day8TxtBox);
            this.nakGBox.Controls.Add(this.sum8TxtBox);
            this.nakGBox.Controls.Add(this.k8TxtBox);
            this.nakGBox.Controls.Add(this.sumnak8TxtBox);
            this.nakGBox.Controls.Add(this.month8DTxtBox);
            this.nakGBox.Controls.Add(this.label8);
            this.nakGBox.Controls.Add(this.gd6TxtBox);
            this.nakGBox.Controls.Add(this.gd5TxtBox);
            this.nakGBox.Controls.Add(this.gd4TxtBox);
            this.nakGBox.Controls.Add(this.gd3TxtBox);
            this.nakGBox.Controls.Add(this.gd1TxtBox);
            this.nakGBox.Controls.Add(this.gd2TxtBox);
            this.nakGBox.Controls.Add(this.label7);
            this.nakGBox.Controls.Add(this.label6);
            this.nakGBox.Controls.Add(this.label5);
            this.nakGBox.Controls.Add(this.label4);
            this.nakGBox.Controls.Add(this.label3);
            this.nakGBox.Controls.Add(this.label2);
            this.nakGBox.Controls.Add(this.label1);
            this.nakGBox.Controls.Add(this.psr6TxtBox);
            this.nakGBox.Controls.Add(this.psr5TxtBox);
            this.nakGBox.Controls.Add(this.psr4TxtBox);
            this.nakGBox.Controls.Add(this.psr3TxtBox);
            this.nakGBox.Controls.Add(this.psr1TxtBox);
            this.nakGBox.Controls.Add(this.psr2TxtBox);
            this.nakGBox.Controls.Add(this.sr6TxtBox);
            this.nakGBox.Controls.Add(this.sr5TxtBox);
            this.nakGBox.Controls.Add(this.sr4TxtBox);
            this.nakGBox.Controls.Add(this.sr3TxtBox);
            this.nakGBox.Controls.Add(this.sr1TxtBox);
            this.nakGBox.Controls.Add(this.sr2TxtBox);
            this.nakGBox.Controls.Add(this.day6TxtBox);
            this.nakGBox.Controls.Add(this.sum6TxtBox);
            this.nakGBox.Controls.Add(this.k6TxtBox);
            this.nakGBox.Controls.Add(this.sumnak6TxtBox);
            this.nakGBox.Controls.Add(this.month6DTxtBox);
            this.nakGBox.Controls.Add(this.day5TxtBox);
            this.nakGBox.Controls.Add(this.sum5TxtBox);
            this.nakGBox.Controls.Add(this.k5TxtBox);
            this.nakGBox.Controls.Add(this.sumnak5TxtBox);
            this.nakGBox.Controls.Add(this.month5DTxtBox);
            this.nakGBox.Controls.Add(this.day4TxtBox);
            this.nakGBox.Controls.Add(this.sum4TxtBox);
            this.nakGBox.Controls.Add(this.k4TxtBox);
            this.nakGBox.Controls.Add(this.sumnak4TxtBox);
            this.nakGBox.Controls.Add(this.month4DTxtBox);
            this.nakGBox.Controls.Add(this.day3TxtBox);
            this.nakGBox.Controls.Add(this.sum3TxtBox);
            this.nakGBox.Controls.Add(this.k3TxtBox);
            this.nakGBox.Controls.Add(this.sumnak3TxtBox);
            this.nakGBox.Controls.Add(this.month3DTxtBox);
            this.nakGBox.Controls.Add(this.day1TxtBox);
            this.nakGBox.Controls.Add(this.sum1TxtBox);
            this.nakGBox.Controls.Add(this.k1TxtBox);
            this.nakGBox.Controls.Add(this.sumnak1TxtBox);
            this.nakGBox.Controls.Add(this.month1DTxtBox);
            this.nakGBox.Controls.Add(this.day2TxtBox);
            this.nakGBox.Controls.Add(this.sum2TxtBox);
            this.nakGBox.Controls.Add(this.k2TxtBox);
            this.nakGBox.Controls.Add(this.sumnak2TxtBox);
            this.nakGBox.Controls.Add(this.month2DTxtBox);
            this.nakGBox.Location = new System.Drawing.Point(6, 135);
            this.nakGBox.Name = "nakGBox";
            this.nakGBox.Size = new System.Drawing.Size(425, 407);
            this.nakGBox.TabIndex = 110;
            this.nakGBox.TabStop = false;
            this.nakGBox.Text = "Нарахування";
            // 
            // gd12TxtBox
            // 
            this.gd12TxtBox.Location = new System.Drawing.Point(-39, 370);
            this.gd12TxtBox.Name = "gd12TxtBox";
            this.gd12TxtBox.Size = new System.Drawing.Size(46, 24);
            this.gd12TxtBox.TabIndex = 148;
            this.gd12TxtBox.Visible = false;
            this.gd12TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // gd11TxtBox
            // 
            this.gd11TxtBox.Location = new System.Drawing.Point(-39, 341);
            this.gd11TxtBox.Name = "gd11TxtBox";
            this.gd11TxtBox.Size = new System.Drawing.Size(46, 24);
            this.gd11TxtBox.TabIndex = 147;
            this.gd11TxtBox.Visible = false;
            this.gd11TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // gd10TxtBox
            // 
            this.gd10TxtBox.Location = new System.Drawing.Point(-39, 312);
            this.gd10TxtBox.Name = "gd10TxtBox";
            this.gd10TxtBox.Size = new System.Drawing.Size(46, 24);
            this.gd10TxtBox.TabIndex = 146;
            this.gd10TxtBox.Visible = false;
            this.gd10TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // gd9TxtBox
            // 
            this.gd9TxtBox.Location = new System.Drawing.Point(-39, 283);
            this.gd9TxtBox.Name = "gd9TxtBox";
            this.gd9TxtBox.Size = new System.Drawing.Size(46, 24);
            this.gd9TxtBox.TabIndex = 145;
            this.gd9TxtBox.Visible = false;
            this.gd9TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // gd7TxtBox
            // 
            this.gd7TxtBox.Location = new System.Drawing.Point(-39, 223);
            this.gd7TxtBox.Name = "gd7TxtBox";
            this.gd7TxtBox.Size = new System.Drawing.Size(46, 24);
            this.gd7TxtBox.TabIndex = 143;
            this.gd7TxtBox.Visible = false;
            this.gd7TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // gd8TxtBox
            // 
            this.gd8TxtBox.Location = new System.Drawing.Point(-39, 253);
            this.gd8TxtBox.Name = "gd8TxtBox";
            this.gd8TxtBox.Size = new System.Drawing.Size(46, 24);
            this.gd8TxtBox.TabIndex = 144;
            this.gd8TxtBox.Visible = false;
            this.gd8TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // psr12TxtBox
            // 
            this.psr12TxtBox.Location = new System.Drawing.Point(-111, 370);
            this.psr12TxtBox.Name = "psr12TxtBox";
            this.psr12TxtBox.Size = new System.Drawing.Size(67, 24);
            this.psr12TxtBox.TabIndex = 142;
            this.psr12TxtBox.Visible = false;
            this.psr12TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // psr11TxtBox
            // 
            this.psr11TxtBox.Location = new System.Drawing.Point(-111, 341);
            this.psr11TxtBox.Name = "psr11TxtBox";
            this.psr11TxtBox.Size = new System.Drawing.Size(67, 24);
            this.psr11TxtBox.TabIndex = 141;
            this.psr11TxtBox.Visible = false;
            this.psr11TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // psr10TxtBox
            // 
            this.psr10TxtBox.Location = new System.Drawing.Point(-111, 312);
            this.psr10TxtBox.Name = "psr10TxtBox";
            this.psr10TxtBox.Size = new System.Drawing.Size(67, 24);
            this.psr10TxtBox.TabIndex = 140;
            this.psr10TxtBox.Visible = false;
            this.psr10TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // psr9TxtBox
            // 
            this.psr9TxtBox.Location = new System.Drawing.Point(-111, 283);
            this.psr9TxtBox.Name = "psr9TxtBox";
            this.psr9TxtBox.Size = new System.Drawing.Size(67, 24);
            this.psr9TxtBox.TabIndex = 139;
            this.psr9TxtBox.Visible = false;
            this.psr9TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // psr7TxtBox
            // 
            this.psr7TxtBox.Location = new System.Drawing.Point(-112, 223);
            this.psr7TxtBox.Name = "psr7TxtBox";
            this.psr7TxtBox.Size = new System.Drawing.Size(67, 24);
            this.psr7TxtBox.TabIndex = 137;
            this.psr7TxtBox.Visible = false;
            this.psr7TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // psr8TxtBox
            // 
            this.psr8TxtBox.Location = new System.Drawing.Point(-111, 253);
            this.psr8TxtBox.Name = "psr8TxtBox";
            this.psr8TxtBox.Size = new System.Drawing.Size(67, 24);
            this.psr8TxtBox.TabIndex = 138;
            this.psr8TxtBox.Visible = false;
            this.psr8TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sr12TxtBox
            // 
            this.sr12TxtBox.Location = new System.Drawing.Point(-181, 370);
            this.sr12TxtBox.Name = "sr12TxtBox";
            this.sr12TxtBox.Size = new System.Drawing.Size(67, 24);
            this.sr12TxtBox.TabIndex = 136;
            this.sr12TxtBox.Visible = false;
            this.sr12TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // sr11TxtBox
            // 
            this.sr11TxtBox.Location = new System.Drawing.Point(-181, 341);
            this.sr11TxtBox.Name = "sr11TxtBox";
            this.sr11TxtBox.Size = new System.Drawing.Size(67, 24);
            this.sr11TxtBox.TabIndex = 135;
            this.sr11TxtBox.Visible = false;
            this.sr11TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // sr10TxtBox
            // 
            this.sr10TxtBox.Location = new System.Drawing.Point(-181, 312);
            this.sr10TxtBox.Name = "sr10TxtBox";
            this.sr10TxtBox.Size = new System.Drawing.Size(67, 24);
            this.sr10TxtBox.TabIndex = 134;
            this.sr10TxtBox.Visible = false;
            this.sr10TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // sr9TxtBox
            // 
            this.sr9TxtBox.Location = new System.Drawing.Point(-181, 283);
            this.sr9TxtBox.Name = "sr9TxtBox";
            this.sr9TxtBox.Size = new System.Drawing.Size(67, 24);
            this.sr9TxtBox.TabIndex = 133;
            this.sr9TxtBox.Visible = false;
            this.sr9TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // sr7TxtBox
            // 
            this.sr7TxtBox.Location = new System.Drawing.Point(-182, 223);
            this.sr7TxtBox.Name = "sr7TxtBox";
            this.sr7TxtBox.Size = new System.Drawing.Size(67, 24);
            this.sr7TxtBox.TabIndex = 131;
            this.sr7TxtBox.Visible = false;
            this.sr7TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // sr8TxtBox
            // 
            this.sr8TxtBox.Location = new System.Drawing.Point(-181, 253);
            this.sr8TxtBox.Name = "sr8TxtBox";
            this.sr8TxtBox.Size = new System.Drawing.Size(67, 24);
            this.sr8TxtBox.TabIndex = 132;
            this.sr8TxtBox.Visible = false;
            this.sr8TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // day12TxtBox
            // 
            this.day12TxtBox.Location = new System.Drawing.Point(374, 370);
            this.day12TxtBox.Name = "day12TxtBox";
            this.day12TxtBox.Size = new System.Drawing.Size(46, 24);
            this.day12TxtBox.TabIndex = 130;
            this.day12TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum12TxtBox
            // 
            this.sum12TxtBox.Location = new System.Drawing.Point(268, 370);
            this.sum12TxtBox.Name = "sum12TxtBox";
            this.sum12TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum12TxtBox.TabIndex = 129;
            this.sum12TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k12TxtBox
            // 
            this.k12TxtBox.Location = new System.Drawing.Point(218, 370);
            this.k12TxtBox.Name = "k12TxtBox";
            this.k12TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k12TxtBox.TabIndex = 128;
            this.k12TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak12TxtBox
            // 
            this.sumnak12TxtBox.Location = new System.Drawing.Point(115, 370);
            this.sumnak12TxtBox.Name = "sumnak12TxtBox";
            this.sumnak12TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak12TxtBox.TabIndex = 127;
            this.sumnak12TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month12DTxtBox
            // 
            this.month12DTxtBox.AutoSize = true;
            this.month12DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month12DTxtBox.Location = new System.Drawing.Point(9, 367);
            this.month12DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month12DTxtBox.Name = "month12DTxtBox";
            this.month12DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month12DTxtBox.TabIndex = 126;
            this.month12DTxtBox.TextValue = "";
            // 
            // day11TxtBox
            // 
            this.day11TxtBox.Location = new System.Drawing.Point(374, 341);
            this.day11TxtBox.Name = "day11TxtBox";
            this.day11TxtBox.Size = new System.Drawing.Size(46, 24);
            this.day11TxtBox.TabIndex = 125;
            this.day11TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum11TxtBox
            // 
            this.sum11TxtBox.Location = new System.Drawing.Point(268, 341);
            this.sum11TxtBox.Name = "sum11TxtBox";
            this.sum11TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum11TxtBox.TabIndex = 124;
            this.sum11TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k11TxtBox
            // 
            this.k11TxtBox.Location = new System.Drawing.Point(218, 341);
            this.k11TxtBox.Name = "k11TxtBox";
            this.k11TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k11TxtBox.TabIndex = 123;
            this.k11TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak11TxtBox
            // 
            this.sumnak11TxtBox.Location = new System.Drawing.Point(115, 341);
            this.sumnak11TxtBox.Name = "sumnak11TxtBox";
            this.sumnak11TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak11TxtBox.TabIndex = 122;
            this.sumnak11TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month11DTxtBox
            // 
            this.month11DTxtBox.AutoSize = true;
            this.month11DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month11DTxtBox.Location = new System.Drawing.Point(9, 338);
            this.month11DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month11DTxtBox.Name = "month11DTxtBox";
            this.month11DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month11DTxtBox.TabIndex = 121;
            this.month11DTxtBox.TextValue = "";
            // 
            // day10TxtBox
            // 
            this.day10TxtBox.Location = new System.Drawing.Point(374, 312);
            this.day10TxtBox.Name = "day10TxtBox";
            this.day10TxtBox.Size = new System.Drawing.Size(46, 24);
            this.day10TxtBox.TabIndex = 120;
            this.day10TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum10TxtBox
            // 
            this.sum10TxtBox.Location = new System.Drawing.Point(268, 312);
            this.sum10TxtBox.Name = "sum10TxtBox";
            this.sum10TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum10TxtBox.TabIndex = 119;
            this.sum10TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k10TxtBox
            // 
            this.k10TxtBox.Location = new System.Drawing.Point(218, 312);
            this.k10TxtBox.Name = "k10TxtBox";
            this.k10TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k10TxtBox.TabIndex = 118;
            this.k10TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak10TxtBox
            // 
            this.sumnak10TxtBox.Location = new System.Drawing.Point(115, 312);
            this.sumnak10TxtBox.Name = "sumnak10TxtBox";
            this.sumnak10TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak10TxtBox.TabIndex = 117;
            this.sumnak10TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month10DTxtBox
            // 
            this.month10DTxtBox.AutoSize = true;
            this.month10DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month10DTxtBox.Location = new System.Drawing.Point(9, 309);
            this.month10DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month10DTxtBox.Name = "month10DTxtBox";
            this.month10DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month10DTxtBox.TabIndex = 116;
            this.month10DTxtBox.TextValue = "";
            // 
            // day9TxtBox
            // 
            this.day9TxtBox.Location = new System.Drawing.Point(374, 283);
            this.day9TxtBox.Name = "day9TxtBox";
            this.day9TxtBox.Size = new System.Drawing.Size(46, 24);
            this.day9TxtBox.TabIndex = 115;
            this.day9TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum9TxtBox
            // 
            this.sum9TxtBox.Location = new System.Drawing.Point(268, 283);
            this.sum9TxtBox.Name = "sum9TxtBox";
            this.sum9TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum9TxtBox.TabIndex = 114;
            this.sum9TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k9TxtBox
            // 
            this.k9TxtBox.Location = new System.Drawing.Point(218, 283);
            this.k9TxtBox.Name = "k9TxtBox";
            this.k9TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k9TxtBox.TabIndex = 113;
            this.k9TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak9TxtBox
            // 
            this.sumnak9TxtBox.Location = new System.Drawing.Point(115, 283);
            this.sumnak9TxtBox.Name = "sumnak9TxtBox";
            this.sumnak9TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak9TxtBox.TabIndex = 112;
            this.sumnak9TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month9DTxtBox
            // 
            this.month9DTxtBox.AutoSize = true;
            this.month9DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month9DTxtBox.Location = new System.Drawing.Point(9, 280);
            this.month9DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month9DTxtBox.Name = "month9DTxtBox";
            this.month9DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month9DTxtBox.TabIndex = 111;
            this.month9DTxtBox.TextValue = "";
            // 
            // day7TxtBox
            // 
            this.day7TxtBox.Location = new System.Drawing.Point(373, 223);
            this.day7TxtBox.Name = "day7TxtBox";
            this.day7TxtBox.Size = new System.Drawing.Size(46, 24);
            this.day7TxtBox.TabIndex = 105;
            this.day7TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum7TxtBox
            // 
            this.sum7TxtBox.Location = new System.Drawing.Point(267, 223);
            this.sum7TxtBox.Name = "sum7TxtBox";
            this.sum7TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum7TxtBox.TabIndex = 104;
            this.sum7TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k7TxtBox
            // 
            this.k7TxtBox.Location = new System.Drawing.Point(217, 223);
            this.k7TxtBox.Name = "k7TxtBox";
            this.k7TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k7TxtBox.TabIndex = 103;
            this.k7TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak7TxtBox
            // 
            this.sumnak7TxtBox.Location = new System.Drawing.Point(114, 223);
            this.sumnak7TxtBox.Name = "sumnak7TxtBox";
            this.sumnak7TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak7TxtBox.TabIndex = 102;
            this.sumnak7TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month7DTxtBox
            // 
            this.month7DTxtBox.AutoSize = true;
            this.month7DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month7DTxtBox.Location = new System.Drawing.Point(8, 220);
            this.month7DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month7DTxtBox.Name = "month7DTxtBox";
            this.month7DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month7DTxtBox.TabIndex = 101;
            this.month7DTxtBox.TextValue = "";
            // 
            // day8TxtBox
            // 
            this.day8TxtBox.Location = new System.Drawing.Point(374, 253);
            this.day8TxtBox.Name = "day8TxtBox";
            this.day8TxtBox.Size = new System.Drawing.Size(46, 24);
            this.day8TxtBox.TabIndex = 110;
            this.day8TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum8TxtBox
            // 
            this.sum8TxtBox.Location = new System.Drawing.Point(268, 253);
            this.sum8TxtBox.Name = "sum8TxtBox";
            this.sum8TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum8TxtBox.TabIndex = 109;
            this.sum8TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k8TxtBox
            // 
            this.k8TxtBox.Location = new System.Drawing.Point(218, 253);
            this.k8TxtBox.Name = "k8TxtBox";
            this.k8TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k8TxtBox.TabIndex = 108;
            this.k8TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak8TxtBox
            // 
            this.sumnak8TxtBox.Location = new System.Drawing.Point(115, 253);
            this.sumnak8TxtBox.Name = "sumnak8TxtBox";
            this.sumnak8TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak8TxtBox.TabIndex = 107;
            this.sumnak8TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month8DTxtBox
            // 
            this.month8DTxtBox.AutoSize = true;
            this.month8DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month8DTxtBox.Location = new System.Drawing.Point(9, 250);
            this.month8DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month8DTxtBox.Name = "month8DTxtBox";
            this.month8DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month8DTxtBox.TabIndex = 106;
            this.month8DTxtBox.TextValue = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(-42, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 18);
            this.label8.TabIndex = 100;
            this.label8.Text = "Дні Гр.";
            this.label8.Visible = false;
            // 
            // gd6TxtBox
            // 
            this.gd6TxtBox.Location = new System.Drawing.Point(-40, 194);
            this.gd6TxtBox.Name = "gd6TxtBox";
            this.gd6TxtBox.Size = new System.Drawing.Size(46, 24);
            this.gd6TxtBox.TabIndex = 99;
            this.gd6TxtBox.Visible = false;
            this.gd6TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // gd5TxtBox
            // 
            this.gd5TxtBox.Location = new System.Drawing.Point(-40, 165);
            this.gd5TxtBox.Name = "gd5TxtBox";
            this.gd5TxtBox.Size = new System.Drawing.Size(46, 24);
            this.gd5TxtBox.TabIndex = 98;
            this.gd5TxtBox.Visible = false;
            this.gd5TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // gd4TxtBox
            // 
            this.gd4TxtBox.Location = new System.Drawing.Point(-40, 136);
            this.gd4TxtBox.Name = "gd4TxtBox";
            this.gd4TxtBox.Size = new System.Drawing.Size(46, 24);
            this.gd4TxtBox.TabIndex = 97;
            this.gd4TxtBox.Visible = false;
            this.gd4TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // gd3TxtBox
            // 
            this.gd3TxtBox.Location = new System.Drawing.Point(-40, 107);
            this.gd3TxtBox.Name = "gd3TxtBox";
            this.gd3TxtBox.Size = new System.Drawing.Size(46, 24);
            this.gd3TxtBox.TabIndex = 96;
            this.gd3TxtBox.Visible = false;
            this.gd3TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // gd1TxtBox
            // 
            this.gd1TxtBox.Location = new System.Drawing.Point(-40, 47);
            this.gd1TxtBox.Name = "gd1TxtBox";
            this.gd1TxtBox.Size = new System.Drawing.Size(46, 24);
            this.gd1TxtBox.TabIndex = 94;
            this.gd1TxtBox.Visible = false;
            this.gd1TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // gd2TxtBox
            // 
            this.gd2TxtBox.Location = new System.Drawing.Point(-40, 77);
            this.gd2TxtBox.Name = "gd2TxtBox";
            this.gd2TxtBox.Size = new System.Drawing.Size(46, 24);
            this.gd2TxtBox.TabIndex = 95;
            this.gd2TxtBox.Visible = false;
            this.gd2TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(371, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 18);
            this.label7.TabIndex = 93;
            this.label7.Text = "Дні";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(291, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 18);
            this.label6.TabIndex = 92;
            this.label6.Text = "Сума";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(218, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 18);
            this.label5.TabIndex = 91;
            this.label5.Text = "Індекс";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(120, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 18);
            this.label4.TabIndex = 90;
            this.label4.Text = "Нарахування";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(-120, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 18);
            this.label3.TabIndex = 89;
            this.label3.Text = "Пропор.дн.";
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-184, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 18);
            this.label2.TabIndex = 88;
            this.label2.Text = "Разові";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 18);
            this.label1.TabIndex = 87;
            this.label1.Text = "Місяць";
            // 
            // psr6TxtBox
            // 
            this.psr6TxtBox.Location = new System.Drawing.Point(-112, 194);
            this.psr6TxtBox.Name = "psr6TxtBox";
            this.psr6TxtBox.Size = new System.Drawing.Size(67, 24);
            this.psr6TxtBox.TabIndex = 86;
            this.psr6TxtBox.Visible = false;
            this.psr6TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // psr5TxtBox
            // 
            this.psr5TxtBox.Location = new System.Drawing.Point(-112, 165);
            this.psr5TxtBox.Name = "psr5TxtBox";
            this.psr5TxtBox.Size = new System.Drawing.Size(67, 24);
            this.psr5TxtBox.TabIndex = 85;
            this.psr5TxtBox.Visible = false;
            this.psr5TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // psr4TxtBox
            // 
            this.psr4TxtBox.Location = new System.Drawing.Point(-112, 136);
            this.psr4TxtBox.Name = "psr4TxtBox";
            this.psr4TxtBox.Size = new System.Drawing.Size(67, 24);
            this.psr4TxtBox.TabIndex = 84;
            this.psr4TxtBox.Visible = false;
            this.psr4TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // psr3TxtBox
            // 
            this.psr3TxtBox.Location = new System.Drawing.Point(-112, 107);
            this.psr3TxtBox.Name = "psr3TxtBox";
            this.psr3TxtBox.Size = new System.Drawing.Size(67, 24);
            this.psr3TxtBox.TabIndex = 83;
            this.psr3TxtBox.Visible = false;
            this.psr3TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // psr1TxtBox
            // 
            this.psr1TxtBox.Location = new System.Drawing.Point(-113, 47);
            this.psr1TxtBox.Name = "psr1TxtBox";
            this.psr1TxtBox.Size = new System.Drawing.Size(67, 24);
            this.psr1TxtBox.TabIndex = 81;
            this.psr1TxtBox.Visible = false;
            this.psr1TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // psr2TxtBox
            // 
            this.psr2TxtBox.Location = new System.Drawing.Point(-112, 77);
            this.psr2TxtBox.Name = "psr2TxtBox";
            this.psr2TxtBox.Size = new System.Drawing.Size(67, 24);
            this.psr2TxtBox.TabIndex = 82;
            this.psr2TxtBox.Visible = false;
            this.psr2TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sr6TxtBox
            // 
            this.sr6TxtBox.Location = new System.Drawing.Point(-182, 194);
            this.sr6TxtBox.Name = "sr6TxtBox";
            this.sr6TxtBox.Size = new System.Drawing.Size(67, 24);
            this.sr6TxtBox.TabIndex = 80;
            this.sr6TxtBox.Visible = false;
            this.sr6TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // sr5TxtBox
            // 
            this.sr5TxtBox.Location = new System.Drawing.Point(-182, 165);
            this.sr5TxtBox.Name = "sr5TxtBox";
            this.sr5TxtBox.Size = new System.Drawing.Size(67, 24);
            this.sr5TxtBox.TabIndex = 79;
            this.sr5TxtBox.Visible = false;
            this.sr5TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // sr4TxtBox
            // 
            this.sr4TxtBox.Location = new System.Drawing.Point(-182, 136);
            this.sr4TxtBox.Name = "sr4TxtBox";
            this.sr4TxtBox.Size = new System.Drawing.Size(67, 24);
            this.sr4TxtBox.TabIndex = 78;
            this.sr4TxtBox.Visible = false;
            this.sr4TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // sr3TxtBox
            // 
            this.sr3TxtBox.Location = new System.Drawing.Point(-182, 107);
            this.sr3TxtBox.Name = "sr3TxtBox";
            this.sr3TxtBox.Size = new System.Drawing.Size(67, 24);
            this.sr3TxtBox.TabIndex = 77;
            this.sr3TxtBox.Visible = false;
            this.sr3TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // sr1TxtBox
            // 
            this.sr1TxtBox.Location = new System.Drawing.Point(-183, 47);
            this.sr1TxtBox.Name = "sr1TxtBox";
            this.sr1TxtBox.Size = new System.Drawing.Size(67, 24);
            this.sr1TxtBox.TabIndex = 75;
            this.sr1TxtBox.Visible = false;
            this.sr1TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // sr2TxtBox
            // 
            this.sr2TxtBox.Location = new System.Drawing.Point(-182, 77);
            this.sr2TxtBox.Name = "sr2TxtBox";
            this.sr2TxtBox.Size = new System.Drawing.Size(67, 24);
            this.sr2TxtBox.TabIndex = 76;
            this.sr2TxtBox.Visible = false;
            this.sr2TxtBox.TextChanged += new System.EventHandler(this.gd6TxtBox_TextChanged);
            // 
            // day6TxtBox
            // 
            this.day6TxtBox.Location = new System.Drawing.Point(373, 194);
            this.day6TxtBox.Name = "day6TxtBox";
            this.day6TxtBox.Size = new System.Drawing.Size(46, 24);
            this.day6TxtBox.TabIndex = 74;
            this.day6TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum6TxtBox
            // 
            this.sum6TxtBox.Location = new System.Drawing.Point(267, 194);
            this.sum6TxtBox.Name = "sum6TxtBox";
            this.sum6TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum6TxtBox.TabIndex = 73;
            this.sum6TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k6TxtBox
            // 
            this.k6TxtBox.Location = new System.Drawing.Point(217, 194);
            this.k6TxtBox.Name = "k6TxtBox";
            this.k6TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k6TxtBox.TabIndex = 72;
            this.k6TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak6TxtBox
            // 
            this.sumnak6TxtBox.Location = new System.Drawing.Point(114, 194);
            this.sumnak6TxtBox.Name = "sumnak6TxtBox";
            this.sumnak6TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak6TxtBox.TabIndex = 71;
            this.sumnak6TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month6DTxtBox
            // 
            this.month6DTxtBox.AutoSize = true;
            this.month6DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month6DTxtBox.Location = new System.Drawing.Point(8, 191);
            this.month6DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month6DTxtBox.Name = "month6DTxtBox";
            this.month6DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month6DTxtBox.TabIndex = 70;
            this.month6DTxtBox.TextValue = "";
            // 
            // day5TxtBox
            // 
            this.day5TxtBox.Location = new System.Drawing.Point(373, 165);
            this.day5TxtBox.Name = "day5TxtBox";
            this.day5TxtBox.Size = new System.Drawing.Size(46, 24);
            this.day5TxtBox.TabIndex = 69;
            this.day5TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum5TxtBox
            // 
            this.sum5TxtBox.Location = new System.Drawing.Point(267, 165);
            this.sum5TxtBox.Name = "sum5TxtBox";
            this.sum5TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum5TxtBox.TabIndex = 68;
            this.sum5TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k5TxtBox
            // 
            this.k5TxtBox.Location = new System.Drawing.Point(217, 165);
            this.k5TxtBox.Name = "k5TxtBox";
            this.k5TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k5TxtBox.TabIndex = 67;
            this.k5TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak5TxtBox
            // 
            this.sumnak5TxtBox.Location = new System.Drawing.Point(114, 165);
            this.sumnak5TxtBox.Name = "sumnak5TxtBox";
            this.sumnak5TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak5TxtBox.TabIndex = 66;
            this.sumnak5TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month5DTxtBox
            // 
            this.month5DTxtBox.AutoSize = true;
            this.month5DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month5DTxtBox.Location = new System.Drawing.Point(8, 162);
            this.month5DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month5DTxtBox.Name = "month5DTxtBox";
            this.month5DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month5DTxtBox.TabIndex = 65;
            this.month5DTxtBox.TextValue = "";
            // 
            // day4TxtBox
            // 
            this.day4TxtBox.Location = new System.Drawing.Point(373, 136);
            this.day4TxtBox.Name = "day4TxtBox";
            this.day4TxtBox.Size = new System.Drawing.Size(46, 24);
            this.day4TxtBox.TabIndex = 64;
            this.day4TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum4TxtBox
            // 
            this.sum4TxtBox.Location = new System.Drawing.Point(267, 136);
            this.sum4TxtBox.Name = "sum4TxtBox";
            this.sum4TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum4TxtBox.TabIndex = 63;
            this.sum4TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k4TxtBox
            // 
            this.k4TxtBox.Location = new System.Drawing.Point(217, 136);
            this.k4TxtBox.Name = "k4TxtBox";
            this.k4TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k4TxtBox.TabIndex = 62;
            this.k4TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak4TxtBox
            // 
            this.sumnak4TxtBox.Location = new System.Drawing.Point(114, 136);
            this.sumnak4TxtBox.Name = "sumnak4TxtBox";
            this.sumnak4TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak4TxtBox.TabIndex = 61;
            this.sumnak4TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month4DTxtBox
            // 
            this.month4DTxtBox.AutoSize = true;
            this.month4DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month4DTxtBox.Location = new System.Drawing.Point(8, 133);
            this.month4DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month4DTxtBox.Name = "month4DTxtBox";
            this.month4DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month4DTxtBox.TabIndex = 60;
            this.month4DTxtBox.TextValue = "";
            // 
            // day3TxtBox
            // 
            this.day3TxtBox.Location = new System.Drawing.Point(373, 107);
            this.day3TxtBox.Name = "day3TxtBox";
            this.day3TxtBox.Size = new System.Drawing.Size(46, 24);
            this.day3TxtBox.TabIndex = 59;
            this.day3TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum3TxtBox
            // 
            this.sum3TxtBox.Location = new System.Drawing.Point(267, 107);
            this.sum3TxtBox.Name = "sum3TxtBox";
            this.sum3TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum3TxtBox.TabIndex = 58;
            this.sum3TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k3TxtBox
            // 
            this.k3TxtBox.Location = new System.Drawing.Point(217, 107);
            this.k3TxtBox.Name = "k3TxtBox";
            this.k3TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k3TxtBox.TabIndex = 57;
            this.k3TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak3TxtBox
            // 
            this.sumnak3TxtBox.Location = new System.Drawing.Point(114, 107);
            this.sumnak3TxtBox.Name = "sumnak3TxtBox";
            this.sumnak3TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak3TxtBox.TabIndex = 56;
            this.sumnak3TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month3DTxtBox
            // 
            this.month3DTxtBox.AutoSize = true;
            this.month3DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month3DTxtBox.Location = new System.Drawing.Point(8, 104);
            this.month3DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month3DTxtBox.Name = "month3DTxtBox";
            this.month3DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month3DTxtBox.TabIndex = 55;
            this.month3DTxtBox.TextValue = "";
            // 
            // day1TxtBox
            // 
            this.day1TxtBox.Location = new System.Drawing.Point(372, 47);
            this.day1TxtBox.Name = "day1TxtBox";
            this.day1TxtBox.Size = new System.Drawing.Size(46, 24);
            this.day1TxtBox.TabIndex = 49;
            this.day1TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum1TxtBox
            // 
            this.sum1TxtBox.Location = new System.Drawing.Point(266, 47);
            this.sum1TxtBox.Name = "sum1TxtBox";
            this.sum1TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum1TxtBox.TabIndex = 48;
            this.sum1TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k1TxtBox
            // 
            this.k1TxtBox.Location = new System.Drawing.Point(216, 47);
            this.k1TxtBox.Name = "k1TxtBox";
            this.k1TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k1TxtBox.TabIndex = 47;
            this.k1TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak1TxtBox
            // 
            this.sumnak1TxtBox.Location = new System.Drawing.Point(114, 47);
            this.sumnak1TxtBox.Name = "sumnak1TxtBox";
            this.sumnak1TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak1TxtBox.TabIndex = 46;
            this.sumnak1TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month1DTxtBox
            // 
            this.month1DTxtBox.AutoSize = true;
            this.month1DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month1DTxtBox.Location = new System.Drawing.Point(7, 44);
            this.month1DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month1DTxtBox.Name = "month1DTxtBox";
            this.month1DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month1DTxtBox.TabIndex = 3;
            this.month1DTxtBox.TextValue = "";
            // 
            // day2TxtBox
            // 
            this.day2TxtBox.Location = new System.Drawing.Point(373, 77);
            this.day2TxtBox.Name = "day2TxtBox";
            this.day2TxtBox.Size = new System.Drawing.Size(46, 24);
            this.day2TxtBox.TabIndex = 54;
            this.day2TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum2TxtBox
            // 
            this.sum2TxtBox.Location = new System.Drawing.Point(267, 77);
            this.sum2TxtBox.Name = "sum2TxtBox";
            this.sum2TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum2TxtBox.TabIndex = 53;
            this.sum2TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k2TxtBox
            // 
            this.k2TxtBox.Location = new System.Drawing.Point(217, 77);
            this.k2TxtBox.Name = "k2TxtBox";
            this.k2TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k2TxtBox.TabIndex = 52;
            this.k2TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak2TxtBox
            // 
            this.sumnak2TxtBox.Location = new System.Drawing.Point(114, 77);
            this.sumnak2TxtBox.Name = "sumnak2TxtBox";
            this.sumnak2TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak2TxtBox.TabIndex = 51;
            this.sumnak2TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month2DTxtBox
            // 
            this.month2DTxtBox.AutoSize = true;
            this.month2DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month2DTxtBox.Location = new System.Drawing.Point(8, 74);
            this.month2DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month2DTxtBox.Name = "month2DTxtBox";
            this.month2DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month2DTxtBox.TabIndex = 50;
            this.month2DTxtBox.TextValue = "";
            // 
            // codeNUotherCBox
            // 
            this.codeNUotherCBox.DataSource = null;
            this.codeNUotherCBox.DisplayMember = "";
            this.codeNUotherCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codeNUotherCBox.Location = new System.Drawing.Point(412, 101);
            this.codeNUotherCBox.Margin = new System.Windows.Forms.Padding(4);
            this.codeNUotherCBox.Name = "codeNUotherCBox";
            this.codeNUotherCBox.SelectedItem = null;
            this.codeNUotherCBox.SelectedValue = null;
            this.codeNUotherCBox.ShowAddBtn = false;
            this.codeNUotherCBox.Size = new System.Drawing.Size(136, 26);
            this.codeNUotherCBox.TabIndex = 108;
            this.codeNUotherCBox.ValueMember = "";
            this.codeNUotherCBox.Visible = false;
            // 
            // codeNUcurCBox
            // 
            this.codeNUcurCBox.DataSource = null;
            this.codeNUcurCBox.DisplayMember = "";
            this.codeNUcurCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codeNUcurCBox.Location = new System.Drawing.Point(412, 72);
            this.codeNUcurCBox.Margin = new System.Windows.Forms.Padding(4);
            this.codeNUcurCBox.Name = "codeNUcurCBox";
            this.codeNUcurCBox.SelectedItem = null;
            this.codeNUcurCBox.SelectedValue = null;
            this.codeNUcurCBox.ShowAddBtn = false;
            this.codeNUcurCBox.Size = new System.Drawing.Size(136, 26);
            this.codeNUcurCBox.TabIndex = 106;
            this.codeNUcurCBox.ValueMember = "";
            this.codeNUcurCBox.Visible = false;
            // 
            // codeNUcurLbl
            // 
            this.codeNUcurLbl.AutoSize = true;
            this.codeNUcurLbl.Location = new System.Drawing.Point(224, 76);
            this.codeNUcurLbl.Name = "codeNUcurLbl";
            this.codeNUcurLbl.Size = new System.Drawing.Size(185, 18);
            this.codeNUcurLbl.TabIndex = 107;
            this.codeNUcurLbl.Text = "Вид нарах. за рах. Робот.";
            // 
            // datebeginWorkDTxtBox
            // 
            this.datebeginWorkDTxtBox.AutoSize = true;
            this.datebeginWorkDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datebeginWorkDTxtBox.Location = new System.Drawing.Point(100, 29);
            this.datebeginWorkDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datebeginWorkDTxtBox.Name = "datebeginWorkDTxtBox";
            this.datebeginWorkDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datebeginWorkDTxtBox.TabIndex = 105;
            this.datebeginWorkDTxtBox.TextValue = "";
            // 
            // datebeginWorkLbl
            // 
            this.datebeginWorkLbl.AutoSize = true;
            this.datebeginWorkLbl.Location = new System.Drawing.Point(12, 37);
            this.datebeginWorkLbl.Name = "datebeginWorkLbl";
            this.datebeginWorkLbl.Size = new System.Drawing.Size(83, 18);
            this.datebeginWorkLbl.TabIndex = 104;
            this.datebeginWorkLbl.Text = "До роботи";
            // 
            // dataBeginDTxtBox
            // 
            this.dataBeginDTxtBox.AutoSize = true;
            this.dataBeginDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataBeginDTxtBox.Location = new System.Drawing.Point(100, 3);
            this.dataBeginDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dataBeginDTxtBox.Name = "dataBeginDTxtBox";
            this.dataBeginDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dataBeginDTxtBox.TabIndex = 103;
            this.dataBeginDTxtBox.TextValue = "";
            this.dataBeginDTxtBox.Leave += new System.EventHandler(this.dataBeginDTxtBox_Leave);
            // 
            // dataBeginLbl
            // 
            this.dataBeginLbl.AutoSize = true;
            this.dataBeginLbl.Location = new System.Drawing.Point(12, 12);
            this.dataBeginLbl.Name = "dataBeginLbl";
            this.dataBeginLbl.Size = new System.Drawing.Size(18, 18);
            this.dataBeginLbl.TabIndex = 102;
            this.dataBeginLbl.Text = "З";
            // 
            // codeNUotherLbl
            // 
            this.codeNUotherLbl.AutoSize = true;
            this.codeNUotherLbl.Location = new System.Drawing.Point(224, 102);
            this.codeNUotherLbl.Name = "codeNUotherLbl";
            this.codeNUotherLbl.Size = new System.Drawing.Size(159, 18);
            this.codeNUotherLbl.TabIndex = 109;
            this.codeNUotherLbl.Text = "Вид нарах. за рах. СС";
            // 
            // mediumSumSSLbl
            // 
            this.mediumSumSSLbl.AutoSize = true;
            this.mediumSumSSLbl.Location = new System.Drawing.Point(442, 456);
            this.mediumSumSSLbl.Name = "mediumSumSSLbl";
            this.mediumSumSSLbl.Size = new System.Drawing.Size(97, 18);
            this.mediumSumSSLbl.TabIndex = 142;
            this.mediumSumSSLbl.Text = "Середній CC";
            // 
            // mediumSumSSTxtBox
            // 
            this.mediumSumSSTxtBox.Location = new System.Drawing.Point(573, 453);
            this.mediumSumSSTxtBox.Name = "mediumSumSSTxtBox";
            this.mediumSumSSTxtBox.Size = new System.Drawing.Size(97, 24);
            this.mediumSumSSTxtBox.TabIndex = 141;
            this.mediumSumSSTxtBox.TextChanged += new System.EventHandler(this.mediumSumTxtBox_TextChanged);
            // 
            // curTarifLbl
            // 
            this.curTarifLbl.AutoSize = true;
            this.curTarifLbl.Location = new System.Drawing.Point(759, 508);
            this.curTarifLbl.Name = "curTarifLbl";
            this.curTarifLbl.Size = new System.Drawing.Size(54, 18);
            this.curTarifLbl.TabIndex = 140;
            this.curTarifLbl.Text = "Тариф";
            this.curTarifLbl.Visible = false;
            // 
            // curTarifTxtBox
            // 
            this.curTarifTxtBox.Location = new System.Drawing.Point(890, 505);
            this.curTarifTxtBox.Name = "curTarifTxtBox";
            this.curTarifTxtBox.Size = new System.Drawing.Size(97, 24);
            this.curTarifTxtBox.TabIndex = 139;
            this.curTarifTxtBox.Visible = false;
            // 
            // MaxTarifLbl
            // 
            this.MaxTarifLbl.AutoSize = true;
            this.MaxTarifLbl.Location = new System.Drawing.Point(759, 431);
            this.MaxTarifLbl.Name = "MaxTarifLbl";
            this.MaxTarifLbl.Size = new System.Drawing.Size(97, 18);
            this.MaxTarifLbl.TabIndex = 138;
            this.MaxTarifLbl.Text = "Макс. тариф";
            // 
            // MaxTarifTxtBox
            // 
            this.MaxTarifTxtBox.Location = new System.Drawing.Point(890, 428);
            this.MaxTarifTxtBox.Name = "MaxTarifTxtBox";
            this.MaxTarifTxtBox.Size = new System.Drawing.Size(97, 24);
            this.MaxTarifTxtBox.TabIndex = 137;
            // 
            // MaxOkladLbl
            // 
            this.MaxOkladLbl.AutoSize = true;
            this.MaxOkladLbl.Location = new System.Drawing.Point(759, 406);
            this.MaxOkladLbl.Name = "MaxOkladLbl";
            this.MaxOkladLbl.Size = new System.Drawing.Size(96, 18);
            this.MaxOkladLbl.TabIndex = 136;
            this.MaxOkladLbl.Text = "Макс. оклад";
            // 
            // MaxOkladTxtBox
            // 
            this.MaxOkladTxtBox.Location = new System.Drawing.Point(890, 403);
            this.MaxOkladTxtBox.Name = "MaxOkladTxtBox";
            this.MaxOkladTxtBox.Size = new System.Drawing.Size(97, 24);
            this.MaxOkladTxtBox.TabIndex = 135;
            // 
            // normaGraphLbl
            // 
            this.normaGraphLbl.AutoSize = true;
            this.normaGraphLbl.Location = new System.Drawing.Point(759, 367);
            this.normaGraphLbl.Name = "normaGraphLbl";
            this.normaGraphLbl.Size = new System.Drawing.Size(107, 36);
            this.normaGraphLbl.TabIndex = 134;
            this.normaGraphLbl.Text = "Середньоміс. \r\nкількість днів";
            // 
            // normaGraphTxtBox
            // 
            this.normaGraphTxtBox.Location = new System.Drawing.Point(890, 377);
            this.normaGraphTxtBox.Name = "normaGraphTxtBox";
            this.normaGraphTxtBox.Size = new System.Drawing.Size(97, 24);
            this.normaGraphTxtBox.TabIndex = 133;
            this.normaGraphTxtBox.Text = "30,44";
            // 
            // countVacationDaysLbl
            // 
            this.countVacationDaysLbl.AutoSize = true;
            this.countVacationDaysLbl.Location = new System.Drawing.Point(442, 482);
            this.countVacationDaysLbl.Name = "countVacationDaysLbl";
            this.countVacationDaysLbl.Size = new System.Drawing.Size(108, 18);
            this.countVacationDaysLbl.TabIndex = 132;
            this.countVacationDaysLbl.Text = "К-сть днів Лік.";
            // 
            // countVacationDaysTxtBox
            // 
            this.countVacationDaysTxtBox.Location = new System.Drawing.Point(573, 479);
            this.countVacationDaysTxtBox.Name = "countVacationDaysTxtBox";
            this.countVacationDaysTxtBox.Size = new System.Drawing.Size(97, 24);
            this.countVacationDaysTxtBox.TabIndex = 131;
            // 
            // mediumSumLbl
            // 
            this.mediumSumLbl.AutoSize = true;
            this.mediumSumLbl.Location = new System.Drawing.Point(442, 431);
            this.mediumSumLbl.Name = "mediumSumLbl";
            this.mediumSumLbl.Size = new System.Drawing.Size(97, 18);
            this.mediumSumLbl.TabIndex = 130;
            this.mediumSumLbl.Text = "Середній РД";
            // 
            // mediumSumTxtBox
            // 
            this.mediumSumTxtBox.Location = new System.Drawing.Point(573, 428);
            this.mediumSumTxtBox.Name = "mediumSumTxtBox";
            this.mediumSumTxtBox.Size = new System.Drawing.Size(97, 24);
            this.mediumSumTxtBox.TabIndex = 129;
            this.mediumSumTxtBox.TextChanged += new System.EventHandler(this.mediumSumTxtBox_TextChanged);
            // 
            // sumFromNakLbl
            // 
            this.sumFromNakLbl.AutoSize = true;
            this.sumFromNakLbl.Location = new System.Drawing.Point(442, 406);
            this.sumFromNakLbl.Name = "sumFromNakLbl";
            this.sumFromNakLbl.Size = new System.Drawing.Size(129, 18);
            this.sumFromNakLbl.TabIndex = 128;
            this.sumFromNakLbl.Text = "По нарахуванням";
            // 
            // sumFromNakTxtBox
            // 
            this.sumFromNakTxtBox.Location = new System.Drawing.Point(573, 403);
            this.sumFromNakTxtBox.Name = "sumFromNakTxtBox";
            this.sumFromNakTxtBox.Size = new System.Drawing.Size(97, 24);
            this.sumFromNakTxtBox.TabIndex = 127;
            this.sumFromNakTxtBox.TextChanged += new System.EventHandler(this.countkalendardayTxtBox_TextChanged);
            // 
            // countkalendardayLbl
            // 
            this.countkalendardayLbl.AutoSize = true;
            this.countkalendardayLbl.Location = new System.Drawing.Point(442, 380);
            this.countkalendardayLbl.Name = "countkalendardayLbl";
            this.countkalendardayLbl.Size = new System.Drawing.Size(111, 18);
            this.countkalendardayLbl.TabIndex = 126;
            this.countkalendardayLbl.Text = "К-сть кал. днів";
            // 
            // countkalendardayTxtBox
            // 
            this.countkalendardayTxtBox.Location = new System.Drawing.Point(606, 377);
            this.countkalendardayTxtBox.Name = "countkalendardayTxtBox";
            this.countkalendardayTxtBox.Size = new System.Drawing.Size(64, 24);
            this.countkalendardayTxtBox.TabIndex = 125;
            this.countkalendardayTxtBox.TextChanged += new System.EventHandler(this.countkalendardayTxtBox_TextChanged);
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "NewDataSet";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.OwnerForm = this;
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\sicklist.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // warredLbl
            // 
            this.warredLbl.AutoSize = true;
            this.warredLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.warredLbl.ForeColor = System.Drawing.Color.Red;
            this.warredLbl.Location = new System.Drawing.Point(477, 86);
            this.warredLbl.Name = "warredLbl";
            this.warredLbl.Size = new System.Drawing.Size(378, 54);
            this.warredLbl.TabIndex = 143;
            this.warredLbl.Text = "Увага!!! В розрахунковому періоді присутні дні,\r\nщо не входять до розрахунку (\"Б" +
                "\", \"Л\", \"А\"). \r\nПеревірте кількість календарних днів!!!";
            this.warredLbl.Visible = false;
            // 
            // nu1TxtBox
            // 
            this.nu1TxtBox.Location = new System.Drawing.Point(412, 74);
            this.nu1TxtBox.Name = "nu1TxtBox";
            this.nu1TxtBox.Size = new System.Drawing.Size(49, 24);
            this.nu1TxtBox.TabIndex = 144;
            this.nu1TxtBox.Text = "6902_";
            // 
            // nu2TxtBox
            // 
            this.nu2TxtBox.Location = new System.Drawing.Point(412, 100);
            this.nu2TxtBox.Name = "nu2TxtBox";
            this.nu2TxtBox.Size = new System.Drawing.Size(49, 24);
            this.nu2TxtBox.TabIndex = 145;
            this.nu2TxtBox.Text = "6901_";
            // 
            // stagLbl
            // 
            this.stagLbl.AutoSize = true;
            this.stagLbl.Location = new System.Drawing.Point(221, 12);
            this.stagLbl.Name = "stagLbl";
            this.stagLbl.Size = new System.Drawing.Size(120, 18);
            this.stagLbl.TabIndex = 146;
            this.stagLbl.Text = "Страховий стаж";
            // 
            // stagCBox
            // 
            this.stagCBox.FormattingEnabled = true;
            this.stagCBox.Items.AddRange(new object[] {
            "до 3 років",
            "від 3 до 5 років",
            "від 5 до 8 років",
            "понад 8 років"});
            this.stagCBox.Location = new System.Drawing.Point(412, 9);
            this.stagCBox.Name = "stagCBox";
            this.stagCBox.Size = new System.Drawing.Size(108, 26);
            this.stagCBox.TabIndex = 147;
            this.stagCBox.SelectedIndexChanged += new System.EventHandler(this.stagCBox_SelectedIndexChanged);
            // 
            // vneskiLbl
            // 
            this.vneskiLbl.AutoSize = true;
            this.vneskiLbl.Location = new System.Drawing.Point(224, 40);
            this.vneskiLbl.Name = "vneskiLbl";
            this.vneskiLbl.Size = new System.Drawing.Size(174, 18);
            this.vneskiLbl.TabIndex = 148;
            this.vneskiLbl.Text = "Наявність страх.внесків";
            // 
            // vneskiCBox
            // 
            this.vneskiCBox.FormattingEnabled = true;
            this.vneskiCBox.Items.AddRange(new object[] {
            "Так",
            "Ні"});
            this.vneskiCBox.Location = new System.Drawing.Point(412, 37);
            this.vneskiCBox.Name = "vneskiCBox";
            this.vneskiCBox.Size = new System.Drawing.Size(108, 26);
            this.vneskiCBox.TabIndex = 149;
            // 
            // posadOkladLbl
            // 
            this.posadOkladLbl.AutoSize = true;
            this.posadOkladLbl.Location = new System.Drawing.Point(535, 40);
            this.posadOkladLbl.Name = "posadOkladLbl";
            this.posadOkladLbl.Size = new System.Drawing.Size(133, 18);
            this.posadOkladLbl.TabIndex = 150;
            this.posadOkladLbl.Text = "Посадовий оклад";
            // 
            // posadOkladTxtBox
            // 
            this.posadOkladTxtBox.Location = new System.Drawing.Point(674, 37);
            this.posadOkladTxtBox.Name = "posadOkladTxtBox";
            this.posadOkladTxtBox.Size = new System.Drawing.Size(100, 24);
            this.posadOkladTxtBox.TabIndex = 151;
            this.posadOkladTxtBox.Text = "0,00";
            // 
            // MinTarifLbl
            // 
            this.MinTarifLbl.AutoSize = true;
            this.MinTarifLbl.Location = new System.Drawing.Point(759, 481);
            this.MinTarifLbl.Name = "MinTarifLbl";
            this.MinTarifLbl.Size = new System.Drawing.Size(84, 18);
            this.MinTarifLbl.TabIndex = 155;
            this.MinTarifLbl.Text = "Мін. тариф";
            // 
            // MinTarifTxtBox
            // 
            this.MinTarifTxtBox.Location = new System.Drawing.Point(890, 478);
            this.MinTarifTxtBox.Name = "MinTarifTxtBox";
            this.MinTarifTxtBox.Size = new System.Drawing.Size(97, 24);
            this.MinTarifTxtBox.TabIndex = 154;
            // 
            // MinOkladLbl
            // 
            this.MinOkladLbl.AutoSize = true;
            this.MinOkladLbl.Location = new System.Drawing.Point(759, 456);
            this.MinOkladLbl.Name = "MinOkladLbl";
            this.MinOkladLbl.Size = new System.Drawing.Size(83, 18);
            this.MinOkladLbl.TabIndex = 153;
            this.MinOkladLbl.Text = "Мін. оклад";
            // 
            // MinOkladTxtBox
            // 
            this.MinOkladTxtBox.Location = new System.Drawing.Point(890, 453);
            this.MinOkladTxtBox.Name = "MinOkladTxtBox";
            this.MinOkladTxtBox.Size = new System.Drawing.Size(97, 24);
            this.MinOkladTxtBox.TabIndex = 152;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(17, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(614, 18);
            this.label9.TabIndex = 3;
            this.label9.Text = "Розрахунок виконуэться в тестовому режимі. Уважно перевірте розрахунок!";
            // 
            // lnkUpd
            // 
            this.lnkUpd.AutoSize = true;
            this.lnkUpd.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lnkUpd.Location = new System.Drawing.Point(16, 30);
            this.lnkUpd.Name = "lnkUpd";
            this.lnkUpd.Size = new System.Drawing.Size(423, 23);
            this.lnkUpd.TabIndex = 5;
            this.lnkUpd.TabStop = true;
            this.lnkUpd.Text = "Рекомендації щодо внесення лікарняного";
            this.lnkUpd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUpd_LinkClicked);
            // 
            // CreateSicklist2015Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1005, 617);
            this.Name = "CreateSicklist2015Form";
            this.Text = "Розрахунок лікарняного";
            this.Load += new System.EventHandler(this.CreateSicklist2015Form_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.buttonsPanel.PerformLayout();
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.sumVacationFromMonthGBox.ResumeLayout(false);
            this.sumVacationFromMonthGBox.PerformLayout();
            this.nakGBox.ResumeLayout(false);
            this.nakGBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox monthRCalcChBox;
        private System.Windows.Forms.TextBox procentSSTxtBox;
        private System.Windows.Forms.Label procentSSLbl;
        private System.Windows.Forms.CheckBox isCalcOnlySicklistForSSChBox;
        private System.Windows.Forms.TextBox nblTxtBox;
        private System.Windows.Forms.TextBox sblTxtBox;
        private System.Windows.Forms.Label nblLbl;
        private System.Windows.Forms.TextBox procentTxtBox;
        private System.Windows.Forms.Label procentLbl;
        private System.Windows.Forms.CheckBox isCalcFromDays;
        private System.Windows.Forms.GroupBox sumVacationFromMonthGBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label typeSicklistLbl;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private DateTextBox.DateTextBox bd6;
        private DateTextBox.DateTextBox ed6;
        private DateTextBox.DateTextBox bd5;
        private DateTextBox.DateTextBox ed5;
        private DateTextBox.DateTextBox bd4;
        private DateTextBox.DateTextBox ed4;
        private DateTextBox.DateTextBox bd3;
        private DateTextBox.DateTextBox ed3;
        private DateTextBox.DateTextBox bd2;
        private DateTextBox.DateTextBox ed2;
        private System.Windows.Forms.TextBox wh6;
        private System.Windows.Forms.TextBox wh5;
        private System.Windows.Forms.TextBox wh4;
        private System.Windows.Forms.TextBox wh3;
        private System.Windows.Forms.TextBox wh2;
        private System.Windows.Forms.TextBox wh1;
        private System.Windows.Forms.TextBox t6TxtBox;
        private System.Windows.Forms.TextBox t5TxtBox;
        private System.Windows.Forms.TextBox t4TxtBox;
        private System.Windows.Forms.TextBox t3TxtBox;
        private System.Windows.Forms.TextBox t2TxtBox;
        private System.Windows.Forms.TextBox t1TxtBox;
        private System.Windows.Forms.TextBox vmd6TxtBox;
        private System.Windows.Forms.TextBox vmsum6TxtBox;
        private DateTextBox.DateTextBox vm6DTxtBox;
        private System.Windows.Forms.TextBox vmd5TxtBox;
        private System.Windows.Forms.TextBox vmsum5TxtBox;
        private DateTextBox.DateTextBox vm5DTxtBox;
        private System.Windows.Forms.TextBox vmd4TxtBox;
        private System.Windows.Forms.TextBox vmsum4TxtBox;
        private DateTextBox.DateTextBox vm4DTxtBox;
        private System.Windows.Forms.TextBox vmd3TxtBox;
        private System.Windows.Forms.TextBox vmsum3TxtBox;
        private DateTextBox.DateTextBox vm3DTxtBox;
        private System.Windows.Forms.TextBox vmd2TxtBox;
        private System.Windows.Forms.TextBox vmsum2TxtBox;
        private DateTextBox.DateTextBox vm2DTxtBox;
        private System.Windows.Forms.TextBox vmd1TxtBox;
        private System.Windows.Forms.TextBox vmsum1TxtBox;
        private DateTextBox.DateTextBox vm1DTxtBox;
        private DateTextBox.DateTextBox bd1;
        private DateTextBox.DateTextBox ed1;
        private DateTextBox.DateTextBox monthForViborDTxtBox;
        private System.Windows.Forms.Label monthForViborLbl;
        private System.Windows.Forms.Button getDataFromJournalnakBtn;
        private System.Windows.Forms.GroupBox nakGBox;
        private System.Windows.Forms.TextBox gd12TxtBox;
        private System.Windows.Forms.TextBox gd11TxtBox;
        private System.Windows.Forms.TextBox gd10TxtBox;
        private System.Windows.Forms.TextBox gd9TxtBox;
        private System.Windows.Forms.TextBox gd7TxtBox;
        private System.Windows.Forms.TextBox gd8TxtBox;
        private System.Windows.Forms.TextBox psr12TxtBox;
        private System.Windows.Forms.TextBox psr11TxtBox;
        private System.Windows.Forms.TextBox psr10TxtBox;
        private System.Windows.Forms.TextBox psr9TxtBox;
        private System.Windows.Forms.TextBox psr7TxtBox;
        private System.Windows.Forms.TextBox psr8TxtBox;
        private System.Windows.Forms.TextBox sr12TxtBox;
        private System.Windows.Forms.TextBox sr11TxtBox;
        private System.Windows.Forms.TextBox sr10TxtBox;
        private System.Windows.Forms.TextBox sr9TxtBox;
        private System.Windows.Forms.TextBox sr7TxtBox;
        private System.Windows.Forms.TextBox sr8TxtBox;
        private System.Windows.Forms.TextBox day12TxtBox;
        private System.Windows.Forms.TextBox sum12TxtBox;
        private System.Windows.Forms.TextBox k12TxtBox;
        private System.Windows.Forms.TextBox sumnak12TxtBox;
        private DateTextBox.DateTextBox month12DTxtBox;
        private System.Windows.Forms.TextBox day11TxtBox;
        private System.Windows.Forms.TextBox sum11TxtBox;
        private System.Windows.Forms.TextBox k11TxtBox;
        private System.Windows.Forms.TextBox sumnak11TxtBox;
        private DateTextBox.DateTextBox month11DTxtBox;
        private System.Windows.Forms.TextBox day10TxtBox;
        private System.Windows.Forms.TextBox sum10TxtBox;
        private System.Windows.Forms.TextBox k10TxtBox;
        private System.Windows.Forms.TextBox sumnak10TxtBox;
        private DateTextBox.DateTextBox month10DTxtBox;
        private System.Windows.Forms.TextBox day9TxtBox;
        private System.Windows.Forms.TextBox sum9TxtBox;
        private System.Windows.Forms.TextBox k9TxtBox;
        private System.Windows.Forms.TextBox sumnak9TxtBox;
        private DateTextBox.DateTextBox month9DTxtBox;
        private System.Windows.Forms.TextBox day7TxtBox;
        private System.Windows.Forms.TextBox sum7TxtBox;
        private System.Windows.Forms.TextBox k7TxtBox;
        private System.Windows.Forms.TextBox sumnak7TxtBox;
        private DateTextBox.DateTextBox month7DTxtBox;
        private System.Windows.Forms.TextBox day8TxtBox;
        private System.Windows.Forms.TextBox sum8TxtBox;
        private System.Windows.Forms.TextBox k8TxtBox;
        private System.Windows.Forms.TextBox sumnak8TxtBox;
        private DateTextBox.DateTextBox month8DTxtBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox gd6TxtBox;
        private System.Windows.Forms.TextBox gd5TxtBox;
        private System.Windows.Forms.TextBox gd4TxtBox;
        private System.Windows.Forms.TextBox gd3TxtBox;
        private System.Windows.Forms.TextBox gd1TxtBox;
        private System.Windows.Forms.TextBox gd2TxtBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox psr6TxtBox;
        private System.Windows.Forms.TextBox psr5TxtBox;
        private System.Windows.Forms.TextBox psr4TxtBox;
        private System.Windows.Forms.TextBox psr3TxtBox;
        private System.Windows.Forms.TextBox psr1TxtBox;
        private System.Windows.Forms.TextBox psr2TxtBox;
        private System.Windows.Forms.TextBox sr6TxtBox;
        private System.Windows.Forms.TextBox sr5TxtBox;
        private System.Windows.Forms.TextBox sr4TxtBox;
        private System.Windows.Forms.TextBox sr3TxtBox;
        private System.Windows.Forms.TextBox sr1TxtBox;
        private System.Windows.Forms.TextBox sr2TxtBox;
        private System.Windows.Forms.TextBox day6TxtBox;
        private System.Windows.Forms.TextBox sum6TxtBox;
        private System.Windows.Forms.TextBox k6TxtBox;
        private System.Windows.Forms.TextBox sumnak6TxtBox;
        private DateTextBox.DateTextBox month6DTxtBox;
        private System.Windows.Forms.TextBox day5TxtBox;
        private System.Windows.Forms.TextBox sum5TxtBox;
        private System.Windows.Forms.TextBox k5TxtBox;
        private System.Windows.Forms.TextBox sumnak5TxtBox;
        private DateTextBox.DateTextBox month5DTxtBox;
        private System.Windows.Forms.TextBox day4TxtBox;
        private System.Windows.Forms.TextBox sum4TxtBox;
        private System.Windows.Forms.TextBox k4TxtBox;
        private System.Windows.Forms.TextBox sumnak4TxtBox;
        private DateTextBox.DateTextBox month4DTxtBox;
        private System.Windows.Forms.TextBox day3TxtBox;
        private System.Windows.Forms.TextBox sum3TxtBox;
        private System.Windows.Forms.TextBox k3TxtBox;
        private System.Windows.Forms.TextBox sumnak3TxtBox;
        private DateTextBox.DateTextBox month3DTxtBox;
        private System.Windows.Forms.TextBox day1TxtBox;
        private System.Windows.Forms.TextBox sum1TxtBox;
        private System.Windows.Forms.TextBox k1TxtBox;
        private System.Windows.Forms.TextBox sumnak1TxtBox;
        private DateTextBox.DateTextBox month1DTxtBox;
        private System.Windows.Forms.TextBox day2TxtBox;
        private System.Windows.Forms.TextBox sum2TxtBox;
        private System.Windows.Forms.TextBox k2TxtBox;
        private System.Windows.Forms.TextBox sumnak2TxtBox;
        private DateTextBox.DateTextBox month2DTxtBox;
        private ExtendedComboBox.ExtendedComboBox codeNUotherCBox;
        private ExtendedComboBox.ExtendedComboBox codeNUcurCBox;
        private System.Windows.Forms.Label codeNUcurLbl;
        private DateTextBox.DateTextBox datebeginWorkDTxtBox;
        private System.Windows.Forms.Label datebeginWorkLbl;
        private DateTextBox.DateTextBox dataBeginDTxtBox;
        private System.Windows.Forms.Label dataBeginLbl;
        private System.Windows.Forms.Label codeNUotherLbl;
        private System.Windows.Forms.Label mediumSumSSLbl;
        private System.Windows.Forms.TextBox mediumSumSSTxtBox;
        private System.Windows.Forms.Label curTarifLbl;
        private System.Windows.Forms.TextBox curTarifTxtBox;
        private System.Windows.Forms.Label MaxTarifLbl;
        private System.Windows.Forms.TextBox MaxTarifTxtBox;
        private System.Windows.Forms.Label MaxOkladLbl;
        private System.Windows.Forms.TextBox MaxOkladTxtBox;
        private System.Windows.Forms.Label normaGraphLbl;
        private System.Windows.Forms.TextBox normaGraphTxtBox;
        private System.Windows.Forms.Label countVacationDaysLbl;
        private System.Windows.Forms.TextBox countVacationDaysTxtBox;
        private System.Windows.Forms.Label mediumSumLbl;
        private System.Windows.Forms.TextBox mediumSumTxtBox;
        private System.Windows.Forms.Label sumFromNakLbl;
        private System.Windows.Forms.TextBox sumFromNakTxtBox;
        private System.Windows.Forms.Label countkalendardayLbl;
        private System.Windows.Forms.TextBox countkalendardayTxtBox;
        private System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private System.Windows.Forms.Label warredLbl;
        private System.Windows.Forms.TextBox nu1TxtBox;
        private System.Windows.Forms.TextBox nu2TxtBox;
        private System.Windows.Forms.Label stagLbl;
        private System.Windows.Forms.ComboBox stagCBox;
        private System.Windows.Forms.Label vneskiLbl;
        private System.Windows.Forms.ComboBox vneskiCBox;
        private System.Windows.Forms.Label posadOkladLbl;
        private System.Windows.Forms.TextBox posadOkladTxtBox;
        private System.Windows.Forms.Label MinTarifLbl;
        private System.Windows.Forms.TextBox MinTarifTxtBox;
        private System.Windows.Forms.Label MinOkladLbl;
        private System.Windows.Forms.TextBox MinOkladTxtBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel lnkUpd;
    }
}
