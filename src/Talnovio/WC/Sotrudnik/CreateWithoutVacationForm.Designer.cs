namespace Talnovio.WC.Sotrudnik
{
    partial class CreateWithoutVacationForm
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
            this.components = new System.ComponentModel.Container();
            this.countVacationDaysLbl = new System.Windows.Forms.Label();
            this.countVacationDaysTxtBox = new System.Windows.Forms.TextBox();
            this.sumVacationFromMonthGBox = new System.Windows.Forms.GroupBox();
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
            this.monthForViborDTxtBox = new DateTextBox.DateTextBox();
            this.monthForViborLbl = new System.Windows.Forms.Label();
            this.getDataFromJournalnakBtn = new System.Windows.Forms.Button();
            this.mediumSumLbl = new System.Windows.Forms.Label();
            this.mediumSumTxtBox = new System.Windows.Forms.TextBox();
            this.sumFromNakLbl = new System.Windows.Forms.Label();
            this.sumFromNakTxtBox = new System.Windows.Forms.TextBox();
            this.nakGBox = new System.Windows.Forms.GroupBox();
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
            this.day8TxtBox = new System.Windows.Forms.TextBox();
            this.sum8TxtBox = new System.Windows.Forms.TextBox();
            this.k8TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak8TxtBox = new System.Windows.Forms.TextBox();
            this.month8DTxtBox = new DateTextBox.DateTextBox();
            this.day7TxtBox = new System.Windows.Forms.TextBox();
            this.sum7TxtBox = new System.Windows.Forms.TextBox();
            this.k7TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak7TxtBox = new System.Windows.Forms.TextBox();
            this.month7DTxtBox = new DateTextBox.DateTextBox();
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
            this.countkalendardayLbl = new System.Windows.Forms.Label();
            this.countkalendardayTxtBox = new System.Windows.Forms.TextBox();
            this.codeNUotherCBox = new ExtendedComboBox.ExtendedComboBox();
            this.codeNUotherLbl = new System.Windows.Forms.Label();
            this.codeNUcurCBox = new ExtendedComboBox.ExtendedComboBox();
            this.codeNUcurLbl = new System.Windows.Forms.Label();
            this.enddatePeriodDTxtBox = new DateTextBox.DateTextBox();
            this.enddatePeriodLbl = new System.Windows.Forms.Label();
            this.begindatePeriodDTxtBox = new DateTextBox.DateTextBox();
            this.begindatePeriodlbl = new System.Windows.Forms.Label();
            this.dataprikazDTxtBox = new DateTextBox.DateTextBox();
            this.dataprikazLbl = new System.Windows.Forms.Label();
            this.nprikazLbl = new System.Windows.Forms.Label();
            this.nprikazTxtBox = new System.Windows.Forms.TextBox();
            this.datebeginWorkDTxtBox = new DateTextBox.DateTextBox();
            this.datebeginWorkLbl = new System.Windows.Forms.Label();
            this.dataBeginDTxtBox = new DateTextBox.DateTextBox();
            this.dataBeginLbl = new System.Windows.Forms.Label();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.countDaysVacationWLbl = new System.Windows.Forms.Label();
            this.countDaysVacationWTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.sumVacationFromMonthGBox.SuspendLayout();
            this.nakGBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 498);
            this.buttonsPanel.Size = new System.Drawing.Size(738, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.countDaysVacationWTxtBox);
            this.workPanel.Controls.Add(this.countDaysVacationWLbl);
            this.workPanel.Controls.Add(this.countVacationDaysLbl);
            this.workPanel.Controls.Add(this.countVacationDaysTxtBox);
            this.workPanel.Controls.Add(this.sumVacationFromMonthGBox);
            this.workPanel.Controls.Add(this.monthForViborDTxtBox);
            this.workPanel.Controls.Add(this.monthForViborLbl);
            this.workPanel.Controls.Add(this.getDataFromJournalnakBtn);
            this.workPanel.Controls.Add(this.mediumSumLbl);
            this.workPanel.Controls.Add(this.mediumSumTxtBox);
            this.workPanel.Controls.Add(this.sumFromNakLbl);
            this.workPanel.Controls.Add(this.sumFromNakTxtBox);
            this.workPanel.Controls.Add(this.nakGBox);
            this.workPanel.Controls.Add(this.countkalendardayLbl);
            this.workPanel.Controls.Add(this.countkalendardayTxtBox);
            this.workPanel.Controls.Add(this.codeNUotherCBox);
            this.workPanel.Controls.Add(this.codeNUotherLbl);
            this.workPanel.Controls.Add(this.codeNUcurCBox);
            this.workPanel.Controls.Add(this.codeNUcurLbl);
            this.workPanel.Controls.Add(this.enddatePeriodDTxtBox);
            this.workPanel.Controls.Add(this.enddatePeriodLbl);
            this.workPanel.Controls.Add(this.begindatePeriodDTxtBox);
            this.workPanel.Controls.Add(this.begindatePeriodlbl);
            this.workPanel.Controls.Add(this.dataprikazDTxtBox);
            this.workPanel.Controls.Add(this.dataprikazLbl);
            this.workPanel.Controls.Add(this.nprikazLbl);
            this.workPanel.Controls.Add(this.nprikazTxtBox);
            this.workPanel.Controls.Add(this.datebeginWorkDTxtBox);
            this.workPanel.Controls.Add(this.datebeginWorkLbl);
            this.workPanel.Controls.Add(this.dataBeginDTxtBox);
            this.workPanel.Controls.Add(this.dataBeginLbl);
            this.workPanel.Size = new System.Drawing.Size(738, 498);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(604, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(484, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // countVacationDaysLbl
            // 
            this.countVacationDaysLbl.AutoSize = true;
            this.countVacationDaysLbl.Location = new System.Drawing.Point(450, 251);
            this.countVacationDaysLbl.Name = "countVacationDaysLbl";
            this.countVacationDaysLbl.Size = new System.Drawing.Size(109, 18);
            this.countVacationDaysLbl.TabIndex = 98;
            this.countVacationDaysLbl.Text = "К-во дней отп.";
            // 
            // countVacationDaysTxtBox
            // 
            this.countVacationDaysTxtBox.Location = new System.Drawing.Point(581, 248);
            this.countVacationDaysTxtBox.Name = "countVacationDaysTxtBox";
            this.countVacationDaysTxtBox.Size = new System.Drawing.Size(97, 24);
            this.countVacationDaysTxtBox.TabIndex = 97;
            // 
            // sumVacationFromMonthGBox
            // 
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
            this.sumVacationFromMonthGBox.Location = new System.Drawing.Point(453, 274);
            this.sumVacationFromMonthGBox.Name = "sumVacationFromMonthGBox";
            this.sumVacationFromMonthGBox.Size = new System.Drawing.Size(260, 207);
            this.sumVacationFromMonthGBox.TabIndex = 96;
            this.sumVacationFromMonthGBox.TabStop = false;
            this.sumVacationFromMonthGBox.Text = "Начислено:";
            // 
            // vmd6TxtBox
            // 
            this.vmd6TxtBox.Location = new System.Drawing.Point(208, 175);
            this.vmd6TxtBox.Name = "vmd6TxtBox";
            this.vmd6TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd6TxtBox.TabIndex = 87;
            this.vmd6TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum6TxtBox
            // 
            this.vmsum6TxtBox.Location = new System.Drawing.Point(108, 175);
            this.vmsum6TxtBox.Name = "vmsum6TxtBox";
            this.vmsum6TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum6TxtBox.TabIndex = 86;
            // 
            // vm6DTxtBox
            // 
            this.vm6DTxtBox.AutoSize = true;
            this.vm6DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm6DTxtBox.Location = new System.Drawing.Point(4, 170);
            this.vm6DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm6DTxtBox.Name = "vm6DTxtBox";
            this.vm6DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.vm6DTxtBox.TabIndex = 85;
            this.vm6DTxtBox.TextValue = "";
            // 
            // vmd5TxtBox
            // 
            this.vmd5TxtBox.Location = new System.Drawing.Point(208, 145);
            this.vmd5TxtBox.Name = "vmd5TxtBox";
            this.vmd5TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd5TxtBox.TabIndex = 84;
            this.vmd5TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum5TxtBox
            // 
            this.vmsum5TxtBox.Location = new System.Drawing.Point(108, 145);
            this.vmsum5TxtBox.Name = "vmsum5TxtBox";
            this.vmsum5TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum5TxtBox.TabIndex = 83;
            // 
            // vm5DTxtBox
            // 
            this.vm5DTxtBox.AutoSize = true;
            this.vm5DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm5DTxtBox.Location = new System.Drawing.Point(4, 140);
            this.vm5DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm5DTxtBox.Name = "vm5DTxtBox";
            this.vm5DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.vm5DTxtBox.TabIndex = 82;
            this.vm5DTxtBox.TextValue = "";
            // 
            // vmd4TxtBox
            // 
            this.vmd4TxtBox.Location = new System.Drawing.Point(208, 115);
            this.vmd4TxtBox.Name = "vmd4TxtBox";
            this.vmd4TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd4TxtBox.TabIndex = 81;
            this.vmd4TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum4TxtBox
            // 
            this.vmsum4TxtBox.Location = new System.Drawing.Point(108, 115);
            this.vmsum4TxtBox.Name = "vmsum4TxtBox";
            this.vmsum4TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum4TxtBox.TabIndex = 80;
            // 
            // vm4DTxtBox
            // 
            this.vm4DTxtBox.AutoSize = true;
            this.vm4DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm4DTxtBox.Location = new System.Drawing.Point(4, 110);
            this.vm4DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm4DTxtBox.Name = "vm4DTxtBox";
            this.vm4DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.vm4DTxtBox.TabIndex = 79;
            this.vm4DTxtBox.TextValue = "";
            // 
            // vmd3TxtBox
            // 
            this.vmd3TxtBox.Location = new System.Drawing.Point(208, 85);
            this.vmd3TxtBox.Name = "vmd3TxtBox";
            this.vmd3TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd3TxtBox.TabIndex = 78;
            this.vmd3TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum3TxtBox
            // 
            this.vmsum3TxtBox.Location = new System.Drawing.Point(108, 85);
            this.vmsum3TxtBox.Name = "vmsum3TxtBox";
            this.vmsum3TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum3TxtBox.TabIndex = 77;
            // 
            // vm3DTxtBox
            // 
            this.vm3DTxtBox.AutoSize = true;
            this.vm3DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm3DTxtBox.Location = new System.Drawing.Point(4, 80);
            this.vm3DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm3DTxtBox.Name = "vm3DTxtBox";
            this.vm3DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.vm3DTxtBox.TabIndex = 76;
            this.vm3DTxtBox.TextValue = "";
            // 
            // vmd2TxtBox
            // 
            this.vmd2TxtBox.Location = new System.Drawing.Point(208, 55);
            this.vmd2TxtBox.Name = "vmd2TxtBox";
            this.vmd2TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd2TxtBox.TabIndex = 75;
            this.vmd2TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum2TxtBox
            // 
            this.vmsum2TxtBox.Location = new System.Drawing.Point(108, 55);
            this.vmsum2TxtBox.Name = "vmsum2TxtBox";
            this.vmsum2TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum2TxtBox.TabIndex = 74;
            // 
            // vm2DTxtBox
            // 
            this.vm2DTxtBox.AutoSize = true;
            this.vm2DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm2DTxtBox.Location = new System.Drawing.Point(4, 50);
            this.vm2DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm2DTxtBox.Name = "vm2DTxtBox";
            this.vm2DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.vm2DTxtBox.TabIndex = 73;
            this.vm2DTxtBox.TextValue = "";
            // 
            // vmd1TxtBox
            // 
            this.vmd1TxtBox.Location = new System.Drawing.Point(209, 26);
            this.vmd1TxtBox.Name = "vmd1TxtBox";
            this.vmd1TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd1TxtBox.TabIndex = 72;
            this.vmd1TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum1TxtBox
            // 
            this.vmsum1TxtBox.Location = new System.Drawing.Point(109, 26);
            this.vmsum1TxtBox.Name = "vmsum1TxtBox";
            this.vmsum1TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum1TxtBox.TabIndex = 71;
            // 
            // vm1DTxtBox
            // 
            this.vm1DTxtBox.AutoSize = true;
            this.vm1DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm1DTxtBox.Location = new System.Drawing.Point(5, 21);
            this.vm1DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm1DTxtBox.Name = "vm1DTxtBox";
            this.vm1DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.vm1DTxtBox.TabIndex = 70;
            this.vm1DTxtBox.TextValue = "";
            // 
            // monthForViborDTxtBox
            // 
            this.monthForViborDTxtBox.AutoSize = true;
            this.monthForViborDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.monthForViborDTxtBox.Location = new System.Drawing.Point(298, 2);
            this.monthForViborDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.monthForViborDTxtBox.Name = "monthForViborDTxtBox";
            this.monthForViborDTxtBox.Size = new System.Drawing.Size(103, 36);
            this.monthForViborDTxtBox.TabIndex = 85;
            this.monthForViborDTxtBox.TextValue = "";
            this.monthForViborDTxtBox.Leave += new System.EventHandler(this.monthForViborDTxtBox_Leave);
            // 
            // monthForViborLbl
            // 
            this.monthForViborLbl.AutoSize = true;
            this.monthForViborLbl.Location = new System.Drawing.Point(212, 9);
            this.monthForViborLbl.Name = "monthForViborLbl";
            this.monthForViborLbl.Size = new System.Drawing.Size(85, 18);
            this.monthForViborLbl.TabIndex = 95;
            this.monthForViborLbl.Text = "Выбрать с ";
            // 
            // getDataFromJournalnakBtn
            // 
            this.getDataFromJournalnakBtn.Location = new System.Drawing.Point(453, 123);
            this.getDataFromJournalnakBtn.Name = "getDataFromJournalnakBtn";
            this.getDataFromJournalnakBtn.Size = new System.Drawing.Size(221, 45);
            this.getDataFromJournalnakBtn.TabIndex = 94;
            this.getDataFromJournalnakBtn.Text = "Получить данные по накоплениям";
            this.getDataFromJournalnakBtn.UseVisualStyleBackColor = true;
            this.getDataFromJournalnakBtn.Click += new System.EventHandler(this.getDataFromJournalnakBtn_Click);
            // 
            // mediumSumLbl
            // 
            this.mediumSumLbl.AutoSize = true;
            this.mediumSumLbl.Location = new System.Drawing.Point(450, 226);
            this.mediumSumLbl.Name = "mediumSumLbl";
            this.mediumSumLbl.Size = new System.Drawing.Size(68, 18);
            this.mediumSumLbl.TabIndex = 93;
            this.mediumSumLbl.Text = "Средний";
            // 
            // mediumSumTxtBox
            // 
            this.mediumSumTxtBox.Location = new System.Drawing.Point(581, 223);
            this.mediumSumTxtBox.Name = "mediumSumTxtBox";
            this.mediumSumTxtBox.Size = new System.Drawing.Size(97, 24);
            this.mediumSumTxtBox.TabIndex = 92;
            this.mediumSumTxtBox.TextChanged += new System.EventHandler(this.mediumSumTxtBox_TextChanged);
            // 
            // sumFromNakLbl
            // 
            this.sumFromNakLbl.AutoSize = true;
            this.sumFromNakLbl.Location = new System.Drawing.Point(450, 201);
            this.sumFromNakLbl.Name = "sumFromNakLbl";
            this.sumFromNakLbl.Size = new System.Drawing.Size(125, 18);
            this.sumFromNakLbl.TabIndex = 91;
            this.sumFromNakLbl.Text = "По накоплениям";
            // 
            // sumFromNakTxtBox
            // 
            this.sumFromNakTxtBox.Location = new System.Drawing.Point(581, 198);
            this.sumFromNakTxtBox.Name = "sumFromNakTxtBox";
            this.sumFromNakTxtBox.Size = new System.Drawing.Size(97, 24);
            this.sumFromNakTxtBox.TabIndex = 90;
            this.sumFromNakTxtBox.TextChanged += new System.EventHandler(this.sumFromNakTxtBox_TextChanged);
            // 
            // nakGBox
            // 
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
            this.nakGBox.Controls.Add(this.day8TxtBox);
            this.nakGBox.Controls.Add(this.sum8TxtBox);
            this.nakGBox.Controls.Add(this.k8TxtBox);
            this.nakGBox.Controls.Add(this.sumnak8TxtBox);
            this.nakGBox.Controls.Add(this.month8DTxtBox);
            this.nakGBox.Controls.Add(this.day7TxtBox);
            this.nakGBox.Controls.Add(this.sum7TxtBox);
            this.nakGBox.Controls.Add(this.k7TxtBox);
            this.nakGBox.Controls.Add(this.sumnak7TxtBox);
            this.nakGBox.Controls.Add(this.month7DTxtBox);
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
            this.nakGBox.Location = new System.Drawing.Point(19, 89);
            this.nakGBox.Name = "nakGBox";
            this.nakGBox.Size = new System.Drawing.Size(425, 392);
            this.nakGBox.TabIndex = 89;
            this.nakGBox.TabStop = false;
            this.nakGBox.Text = "Накопления";
            // 
            // day12TxtBox
            // 
            this.day12TxtBox.Location = new System.Drawing.Point(382, 354);
            this.day12TxtBox.Name = "day12TxtBox";
            this.day12TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day12TxtBox.TabIndex = 104;
            this.day12TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum12TxtBox
            // 
            this.sum12TxtBox.Location = new System.Drawing.Point(265, 354);
            this.sum12TxtBox.Name = "sum12TxtBox";
            this.sum12TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum12TxtBox.TabIndex = 103;
            this.sum12TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k12TxtBox
            // 
            this.k12TxtBox.Location = new System.Drawing.Point(215, 354);
            this.k12TxtBox.Name = "k12TxtBox";
            this.k12TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k12TxtBox.TabIndex = 102;
            this.k12TxtBox.TextChanged += new System.EventHandler(this.k1TxtBox_TextChanged);
            // 
            // sumnak12TxtBox
            // 
            this.sumnak12TxtBox.Location = new System.Drawing.Point(112, 354);
            this.sumnak12TxtBox.Name = "sumnak12TxtBox";
            this.sumnak12TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak12TxtBox.TabIndex = 101;
            this.sumnak12TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month12DTxtBox
            // 
            this.month12DTxtBox.AutoSize = true;
            this.month12DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month12DTxtBox.Location = new System.Drawing.Point(8, 349);
            this.month12DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month12DTxtBox.Name = "month12DTxtBox";
            this.month12DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.month12DTxtBox.TabIndex = 100;
            this.month12DTxtBox.TextValue = "";
            // 
            // day11TxtBox
            // 
            this.day11TxtBox.Location = new System.Drawing.Point(382, 325);
            this.day11TxtBox.Name = "day11TxtBox";
            this.day11TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day11TxtBox.TabIndex = 99;
            this.day11TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum11TxtBox
            // 
            this.sum11TxtBox.Location = new System.Drawing.Point(265, 325);
            this.sum11TxtBox.Name = "sum11TxtBox";
            this.sum11TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum11TxtBox.TabIndex = 98;
            this.sum11TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k11TxtBox
            // 
            this.k11TxtBox.Location = new System.Drawing.Point(215, 325);
            this.k11TxtBox.Name = "k11TxtBox";
            this.k11TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k11TxtBox.TabIndex = 97;
            this.k11TxtBox.TextChanged += new System.EventHandler(this.k1TxtBox_TextChanged);
            // 
            // sumnak11TxtBox
            // 
            this.sumnak11TxtBox.Location = new System.Drawing.Point(112, 325);
            this.sumnak11TxtBox.Name = "sumnak11TxtBox";
            this.sumnak11TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak11TxtBox.TabIndex = 96;
            this.sumnak11TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month11DTxtBox
            // 
            this.month11DTxtBox.AutoSize = true;
            this.month11DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month11DTxtBox.Location = new System.Drawing.Point(8, 320);
            this.month11DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month11DTxtBox.Name = "month11DTxtBox";
            this.month11DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.month11DTxtBox.TabIndex = 95;
            this.month11DTxtBox.TextValue = "";
            // 
            // day10TxtBox
            // 
            this.day10TxtBox.Location = new System.Drawing.Point(382, 295);
            this.day10TxtBox.Name = "day10TxtBox";
            this.day10TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day10TxtBox.TabIndex = 94;
            this.day10TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum10TxtBox
            // 
            this.sum10TxtBox.Location = new System.Drawing.Point(265, 295);
            this.sum10TxtBox.Name = "sum10TxtBox";
            this.sum10TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum10TxtBox.TabIndex = 93;
            this.sum10TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k10TxtBox
            // 
            this.k10TxtBox.Location = new System.Drawing.Point(215, 295);
            this.k10TxtBox.Name = "k10TxtBox";
            this.k10TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k10TxtBox.TabIndex = 92;
            this.k10TxtBox.TextChanged += new System.EventHandler(this.k1TxtBox_TextChanged);
            // 
            // sumnak10TxtBox
            // 
            this.sumnak10TxtBox.Location = new System.Drawing.Point(112, 295);
            this.sumnak10TxtBox.Name = "sumnak10TxtBox";
            this.sumnak10TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak10TxtBox.TabIndex = 91;
            this.sumnak10TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month10DTxtBox
            // 
            this.month10DTxtBox.AutoSize = true;
            this.month10DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month10DTxtBox.Location = new System.Drawing.Point(8, 290);
            this.month10DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month10DTxtBox.Name = "month10DTxtBox";
            this.month10DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.month10DTxtBox.TabIndex = 90;
            this.month10DTxtBox.TextValue = "";
            // 
            // day9TxtBox
            // 
            this.day9TxtBox.Location = new System.Drawing.Point(382, 265);
            this.day9TxtBox.Name = "day9TxtBox";
            this.day9TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day9TxtBox.TabIndex = 89;
            this.day9TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum9TxtBox
            // 
            this.sum9TxtBox.Location = new System.Drawing.Point(265, 265);
            this.sum9TxtBox.Name = "sum9TxtBox";
            this.sum9TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum9TxtBox.TabIndex = 88;
            this.sum9TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k9TxtBox
            // 
            this.k9TxtBox.Location = new System.Drawing.Point(215, 265);
            this.k9TxtBox.Name = "k9TxtBox";
            this.k9TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k9TxtBox.TabIndex = 87;
            this.k9TxtBox.TextChanged += new System.EventHandler(this.k1TxtBox_TextChanged);
            // 
            // sumnak9TxtBox
            // 
            this.sumnak9TxtBox.Location = new System.Drawing.Point(112, 265);
            this.sumnak9TxtBox.Name = "sumnak9TxtBox";
            this.sumnak9TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak9TxtBox.TabIndex = 86;
            this.sumnak9TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month9DTxtBox
            // 
            this.month9DTxtBox.AutoSize = true;
            this.month9DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month9DTxtBox.Location = new System.Drawing.Point(8, 260);
            this.month9DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month9DTxtBox.Name = "month9DTxtBox";
            this.month9DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.month9DTxtBox.TabIndex = 85;
            this.month9DTxtBox.TextValue = "";
            // 
            // day8TxtBox
            // 
            this.day8TxtBox.Location = new System.Drawing.Point(382, 235);
            this.day8TxtBox.Name = "day8TxtBox";
            this.day8TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day8TxtBox.TabIndex = 84;
            this.day8TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum8TxtBox
            // 
            this.sum8TxtBox.Location = new System.Drawing.Point(265, 235);
            this.sum8TxtBox.Name = "sum8TxtBox";
            this.sum8TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum8TxtBox.TabIndex = 83;
            this.sum8TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k8TxtBox
            // 
            this.k8TxtBox.Location = new System.Drawing.Point(215, 235);
            this.k8TxtBox.Name = "k8TxtBox";
            this.k8TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k8TxtBox.TabIndex = 82;
            this.k8TxtBox.TextChanged += new System.EventHandler(this.k1TxtBox_TextChanged);
            // 
            // sumnak8TxtBox
            // 
            this.sumnak8TxtBox.Location = new System.Drawing.Point(112, 235);
            this.sumnak8TxtBox.Name = "sumnak8TxtBox";
            this.sumnak8TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak8TxtBox.TabIndex = 81;
            this.sumnak8TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month8DTxtBox
            // 
            this.month8DTxtBox.AutoSize = true;
            this.month8DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month8DTxtBox.Location = new System.Drawing.Point(8, 230);
            this.month8DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month8DTxtBox.Name = "month8DTxtBox";
            this.month8DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.month8DTxtBox.TabIndex = 80;
            this.month8DTxtBox.TextValue = "";
            // 
            // day7TxtBox
            // 
            this.day7TxtBox.Location = new System.Drawing.Point(382, 206);
            this.day7TxtBox.Name = "day7TxtBox";
            this.day7TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day7TxtBox.TabIndex = 79;
            this.day7TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum7TxtBox
            // 
            this.sum7TxtBox.Location = new System.Drawing.Point(265, 206);
            this.sum7TxtBox.Name = "sum7TxtBox";
            this.sum7TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum7TxtBox.TabIndex = 78;
            this.sum7TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k7TxtBox
            // 
            this.k7TxtBox.Location = new System.Drawing.Point(215, 206);
            this.k7TxtBox.Name = "k7TxtBox";
            this.k7TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k7TxtBox.TabIndex = 77;
            this.k7TxtBox.TextChanged += new System.EventHandler(this.k1TxtBox_TextChanged);
            // 
            // sumnak7TxtBox
            // 
            this.sumnak7TxtBox.Location = new System.Drawing.Point(112, 206);
            this.sumnak7TxtBox.Name = "sumnak7TxtBox";
            this.sumnak7TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak7TxtBox.TabIndex = 76;
            this.sumnak7TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month7DTxtBox
            // 
            this.month7DTxtBox.AutoSize = true;
            this.month7DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month7DTxtBox.Location = new System.Drawing.Point(8, 201);
            this.month7DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month7DTxtBox.Name = "month7DTxtBox";
            this.month7DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.month7DTxtBox.TabIndex = 75;
            this.month7DTxtBox.TextValue = "";
            // 
            // day6TxtBox
            // 
            this.day6TxtBox.Location = new System.Drawing.Point(382, 176);
            this.day6TxtBox.Name = "day6TxtBox";
            this.day6TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day6TxtBox.TabIndex = 74;
            this.day6TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum6TxtBox
            // 
            this.sum6TxtBox.Location = new System.Drawing.Point(265, 176);
            this.sum6TxtBox.Name = "sum6TxtBox";
            this.sum6TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum6TxtBox.TabIndex = 73;
            this.sum6TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k6TxtBox
            // 
            this.k6TxtBox.Location = new System.Drawing.Point(215, 176);
            this.k6TxtBox.Name = "k6TxtBox";
            this.k6TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k6TxtBox.TabIndex = 72;
            this.k6TxtBox.TextChanged += new System.EventHandler(this.k1TxtBox_TextChanged);
            // 
            // sumnak6TxtBox
            // 
            this.sumnak6TxtBox.Location = new System.Drawing.Point(112, 176);
            this.sumnak6TxtBox.Name = "sumnak6TxtBox";
            this.sumnak6TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak6TxtBox.TabIndex = 71;
            this.sumnak6TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month6DTxtBox
            // 
            this.month6DTxtBox.AutoSize = true;
            this.month6DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month6DTxtBox.Location = new System.Drawing.Point(8, 171);
            this.month6DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month6DTxtBox.Name = "month6DTxtBox";
            this.month6DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.month6DTxtBox.TabIndex = 70;
            this.month6DTxtBox.TextValue = "";
            // 
            // day5TxtBox
            // 
            this.day5TxtBox.Location = new System.Drawing.Point(382, 147);
            this.day5TxtBox.Name = "day5TxtBox";
            this.day5TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day5TxtBox.TabIndex = 69;
            this.day5TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum5TxtBox
            // 
            this.sum5TxtBox.Location = new System.Drawing.Point(265, 147);
            this.sum5TxtBox.Name = "sum5TxtBox";
            this.sum5TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum5TxtBox.TabIndex = 68;
            this.sum5TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k5TxtBox
            // 
            this.k5TxtBox.Location = new System.Drawing.Point(215, 147);
            this.k5TxtBox.Name = "k5TxtBox";
            this.k5TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k5TxtBox.TabIndex = 67;
            this.k5TxtBox.TextChanged += new System.EventHandler(this.k1TxtBox_TextChanged);
            // 
            // sumnak5TxtBox
            // 
            this.sumnak5TxtBox.Location = new System.Drawing.Point(112, 147);
            this.sumnak5TxtBox.Name = "sumnak5TxtBox";
            this.sumnak5TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak5TxtBox.TabIndex = 66;
            this.sumnak5TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month5DTxtBox
            // 
            this.month5DTxtBox.AutoSize = true;
            this.month5DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month5DTxtBox.Location = new System.Drawing.Point(8, 142);
            this.month5DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month5DTxtBox.Name = "month5DTxtBox";
            this.month5DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.month5DTxtBox.TabIndex = 65;
            this.month5DTxtBox.TextValue = "";
            // 
            // day4TxtBox
            // 
            this.day4TxtBox.Location = new System.Drawing.Point(382, 118);
            this.day4TxtBox.Name = "day4TxtBox";
            this.day4TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day4TxtBox.TabIndex = 64;
            this.day4TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum4TxtBox
            // 
            this.sum4TxtBox.Location = new System.Drawing.Point(265, 118);
            this.sum4TxtBox.Name = "sum4TxtBox";
            this.sum4TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum4TxtBox.TabIndex = 63;
            this.sum4TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k4TxtBox
            // 
            this.k4TxtBox.Location = new System.Drawing.Point(215, 118);
            this.k4TxtBox.Name = "k4TxtBox";
            this.k4TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k4TxtBox.TabIndex = 62;
            this.k4TxtBox.TextChanged += new System.EventHandler(this.k1TxtBox_TextChanged);
            // 
            // sumnak4TxtBox
            // 
            this.sumnak4TxtBox.Location = new System.Drawing.Point(112, 118);
            this.sumnak4TxtBox.Name = "sumnak4TxtBox";
            this.sumnak4TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak4TxtBox.TabIndex = 61;
            this.sumnak4TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month4DTxtBox
            // 
            this.month4DTxtBox.AutoSize = true;
            this.month4DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month4DTxtBox.Location = new System.Drawing.Point(8, 113);
            this.month4DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month4DTxtBox.Name = "month4DTxtBox";
            this.month4DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.month4DTxtBox.TabIndex = 60;
            this.month4DTxtBox.TextValue = "";
            // 
            // day3TxtBox
            // 
            this.day3TxtBox.Location = new System.Drawing.Point(382, 89);
            this.day3TxtBox.Name = "day3TxtBox";
            this.day3TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day3TxtBox.TabIndex = 59;
            this.day3TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum3TxtBox
            // 
            this.sum3TxtBox.Location = new System.Drawing.Point(265, 89);
            this.sum3TxtBox.Name = "sum3TxtBox";
            this.sum3TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum3TxtBox.TabIndex = 58;
            this.sum3TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k3TxtBox
            // 
            this.k3TxtBox.Location = new System.Drawing.Point(215, 89);
            this.k3TxtBox.Name = "k3TxtBox";
            this.k3TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k3TxtBox.TabIndex = 57;
            this.k3TxtBox.TextChanged += new System.EventHandler(this.k1TxtBox_TextChanged);
            // 
            // sumnak3TxtBox
            // 
            this.sumnak3TxtBox.Location = new System.Drawing.Point(112, 89);
            this.sumnak3TxtBox.Name = "sumnak3TxtBox";
            this.sumnak3TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak3TxtBox.TabIndex = 56;
            this.sumnak3TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month3DTxtBox
            // 
            this.month3DTxtBox.AutoSize = true;
            this.month3DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month3DTxtBox.Location = new System.Drawing.Point(8, 84);
            this.month3DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month3DTxtBox.Name = "month3DTxtBox";
            this.month3DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.month3DTxtBox.TabIndex = 55;
            this.month3DTxtBox.TextValue = "";
            // 
            // day1TxtBox
            // 
            this.day1TxtBox.Location = new System.Drawing.Point(381, 29);
            this.day1TxtBox.Name = "day1TxtBox";
            this.day1TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day1TxtBox.TabIndex = 49;
            this.day1TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum1TxtBox
            // 
            this.sum1TxtBox.Location = new System.Drawing.Point(264, 29);
            this.sum1TxtBox.Name = "sum1TxtBox";
            this.sum1TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum1TxtBox.TabIndex = 48;
            this.sum1TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k1TxtBox
            // 
            this.k1TxtBox.Location = new System.Drawing.Point(214, 29);
            this.k1TxtBox.Name = "k1TxtBox";
            this.k1TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k1TxtBox.TabIndex = 47;
            this.k1TxtBox.TextChanged += new System.EventHandler(this.k1TxtBox_TextChanged);
            // 
            // sumnak1TxtBox
            // 
            this.sumnak1TxtBox.Location = new System.Drawing.Point(111, 29);
            this.sumnak1TxtBox.Name = "sumnak1TxtBox";
            this.sumnak1TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak1TxtBox.TabIndex = 46;
            this.sumnak1TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month1DTxtBox
            // 
            this.month1DTxtBox.AutoSize = true;
            this.month1DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month1DTxtBox.Location = new System.Drawing.Point(7, 24);
            this.month1DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month1DTxtBox.Name = "month1DTxtBox";
            this.month1DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.month1DTxtBox.TabIndex = 3;
            this.month1DTxtBox.TextValue = "";
            // 
            // day2TxtBox
            // 
            this.day2TxtBox.Location = new System.Drawing.Point(382, 59);
            this.day2TxtBox.Name = "day2TxtBox";
            this.day2TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day2TxtBox.TabIndex = 54;
            this.day2TxtBox.TextChanged += new System.EventHandler(this.day1TxtBox_TextChanged);
            // 
            // sum2TxtBox
            // 
            this.sum2TxtBox.Location = new System.Drawing.Point(265, 59);
            this.sum2TxtBox.Name = "sum2TxtBox";
            this.sum2TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum2TxtBox.TabIndex = 53;
            this.sum2TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            // 
            // k2TxtBox
            // 
            this.k2TxtBox.Location = new System.Drawing.Point(215, 59);
            this.k2TxtBox.Name = "k2TxtBox";
            this.k2TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k2TxtBox.TabIndex = 52;
            this.k2TxtBox.TextChanged += new System.EventHandler(this.k1TxtBox_TextChanged);
            // 
            // sumnak2TxtBox
            // 
            this.sumnak2TxtBox.Location = new System.Drawing.Point(112, 59);
            this.sumnak2TxtBox.Name = "sumnak2TxtBox";
            this.sumnak2TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak2TxtBox.TabIndex = 51;
            this.sumnak2TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month2DTxtBox
            // 
            this.month2DTxtBox.AutoSize = true;
            this.month2DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month2DTxtBox.Location = new System.Drawing.Point(8, 54);
            this.month2DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month2DTxtBox.Name = "month2DTxtBox";
            this.month2DTxtBox.Size = new System.Drawing.Size(103, 36);
            this.month2DTxtBox.TabIndex = 50;
            this.month2DTxtBox.TextValue = "";
            // 
            // countkalendardayLbl
            // 
            this.countkalendardayLbl.AutoSize = true;
            this.countkalendardayLbl.Location = new System.Drawing.Point(450, 175);
            this.countkalendardayLbl.Name = "countkalendardayLbl";
            this.countkalendardayLbl.Size = new System.Drawing.Size(173, 18);
            this.countkalendardayLbl.TabIndex = 88;
            this.countkalendardayLbl.Text = "К-во календарных дней";
            // 
            // countkalendardayTxtBox
            // 
            this.countkalendardayTxtBox.Location = new System.Drawing.Point(629, 172);
            this.countkalendardayTxtBox.Name = "countkalendardayTxtBox";
            this.countkalendardayTxtBox.Size = new System.Drawing.Size(49, 24);
            this.countkalendardayTxtBox.TabIndex = 87;
            this.countkalendardayTxtBox.TextChanged += new System.EventHandler(this.countkalendardayTxtBox_TextChanged);
            // 
            // codeNUotherCBox
            // 
            this.codeNUotherCBox.DataSource = null;
            this.codeNUotherCBox.DisplayMember = "";
            this.codeNUotherCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codeNUotherCBox.Location = new System.Drawing.Point(474, 60);
            this.codeNUotherCBox.Margin = new System.Windows.Forms.Padding(4);
            this.codeNUotherCBox.Name = "codeNUotherCBox";
            this.codeNUotherCBox.SelectedItem = null;
            this.codeNUotherCBox.SelectedValue = null;
            this.codeNUotherCBox.ShowAddBtn = false;
            this.codeNUotherCBox.Size = new System.Drawing.Size(136, 26);
            this.codeNUotherCBox.TabIndex = 84;
            this.codeNUotherCBox.UseWaitCursor = true;
            this.codeNUotherCBox.ValueMember = "";
            this.codeNUotherCBox.Visible = false;
            // 
            // codeNUotherLbl
            // 
            this.codeNUotherLbl.AutoSize = true;
            this.codeNUotherLbl.Location = new System.Drawing.Point(312, 64);
            this.codeNUotherLbl.Name = "codeNUotherLbl";
            this.codeNUotherLbl.Size = new System.Drawing.Size(161, 18);
            this.codeNUotherLbl.TabIndex = 86;
            this.codeNUotherLbl.Text = "Вид НУ посл. отпуска";
            this.codeNUotherLbl.UseWaitCursor = true;
            this.codeNUotherLbl.Visible = false;
            // 
            // codeNUcurCBox
            // 
            this.codeNUcurCBox.DataSource = null;
            this.codeNUcurCBox.DisplayMember = "";
            this.codeNUcurCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codeNUcurCBox.Location = new System.Drawing.Point(106, 60);
            this.codeNUcurCBox.Margin = new System.Windows.Forms.Padding(4);
            this.codeNUcurCBox.Name = "codeNUcurCBox";
            this.codeNUcurCBox.SelectedItem = null;
            this.codeNUcurCBox.SelectedValue = null;
            this.codeNUcurCBox.ShowAddBtn = false;
            this.codeNUcurCBox.Size = new System.Drawing.Size(136, 26);
            this.codeNUcurCBox.TabIndex = 82;
            this.codeNUcurCBox.ValueMember = "";
            // 
            // codeNUcurLbl
            // 
            this.codeNUcurLbl.AutoSize = true;
            this.codeNUcurLbl.Location = new System.Drawing.Point(16, 64);
            this.codeNUcurLbl.Name = "codeNUcurLbl";
            this.codeNUcurLbl.Size = new System.Drawing.Size(64, 18);
            this.codeNUcurLbl.TabIndex = 83;
            this.codeNUcurLbl.Text = "Вид НУ ";
            // 
            // enddatePeriodDTxtBox
            // 
            this.enddatePeriodDTxtBox.AutoSize = true;
            this.enddatePeriodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.enddatePeriodDTxtBox.Location = new System.Drawing.Point(571, 28);
            this.enddatePeriodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.enddatePeriodDTxtBox.Name = "enddatePeriodDTxtBox";
            this.enddatePeriodDTxtBox.Size = new System.Drawing.Size(103, 36);
            this.enddatePeriodDTxtBox.TabIndex = 81;
            this.enddatePeriodDTxtBox.TextValue = "";
            // 
            // enddatePeriodLbl
            // 
            this.enddatePeriodLbl.AutoSize = true;
            this.enddatePeriodLbl.Location = new System.Drawing.Point(541, 35);
            this.enddatePeriodLbl.Name = "enddatePeriodLbl";
            this.enddatePeriodLbl.Size = new System.Drawing.Size(25, 18);
            this.enddatePeriodLbl.TabIndex = 80;
            this.enddatePeriodLbl.Text = "по";
            // 
            // begindatePeriodDTxtBox
            // 
            this.begindatePeriodDTxtBox.AutoSize = true;
            this.begindatePeriodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begindatePeriodDTxtBox.Location = new System.Drawing.Point(439, 28);
            this.begindatePeriodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begindatePeriodDTxtBox.Name = "begindatePeriodDTxtBox";
            this.begindatePeriodDTxtBox.Size = new System.Drawing.Size(103, 36);
            this.begindatePeriodDTxtBox.TabIndex = 79;
            this.begindatePeriodDTxtBox.TextValue = "";
            // 
            // begindatePeriodlbl
            // 
            this.begindatePeriodlbl.AutoSize = true;
            this.begindatePeriodlbl.Location = new System.Drawing.Point(349, 35);
            this.begindatePeriodlbl.Name = "begindatePeriodlbl";
            this.begindatePeriodlbl.Size = new System.Drawing.Size(92, 18);
            this.begindatePeriodlbl.TabIndex = 78;
            this.begindatePeriodlbl.Text = "За период с";
            // 
            // dataprikazDTxtBox
            // 
            this.dataprikazDTxtBox.AutoSize = true;
            this.dataprikazDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataprikazDTxtBox.Location = new System.Drawing.Point(239, 28);
            this.dataprikazDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dataprikazDTxtBox.Name = "dataprikazDTxtBox";
            this.dataprikazDTxtBox.Size = new System.Drawing.Size(103, 36);
            this.dataprikazDTxtBox.TabIndex = 77;
            this.dataprikazDTxtBox.TextValue = "";
            // 
            // dataprikazLbl
            // 
            this.dataprikazLbl.AutoSize = true;
            this.dataprikazLbl.Location = new System.Drawing.Point(212, 35);
            this.dataprikazLbl.Name = "dataprikazLbl";
            this.dataprikazLbl.Size = new System.Drawing.Size(24, 18);
            this.dataprikazLbl.TabIndex = 76;
            this.dataprikazLbl.Text = "от";
            // 
            // nprikazLbl
            // 
            this.nprikazLbl.AutoSize = true;
            this.nprikazLbl.Location = new System.Drawing.Point(16, 35);
            this.nprikazLbl.Name = "nprikazLbl";
            this.nprikazLbl.Size = new System.Drawing.Size(86, 18);
            this.nprikazLbl.TabIndex = 75;
            this.nprikazLbl.Text = "№ Приказа";
            // 
            // nprikazTxtBox
            // 
            this.nprikazTxtBox.Location = new System.Drawing.Point(106, 34);
            this.nprikazTxtBox.Name = "nprikazTxtBox";
            this.nprikazTxtBox.Size = new System.Drawing.Size(100, 24);
            this.nprikazTxtBox.TabIndex = 74;
            // 
            // datebeginWorkDTxtBox
            // 
            this.datebeginWorkDTxtBox.AutoSize = true;
            this.datebeginWorkDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datebeginWorkDTxtBox.Location = new System.Drawing.Point(701, 0);
            this.datebeginWorkDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datebeginWorkDTxtBox.Name = "datebeginWorkDTxtBox";
            this.datebeginWorkDTxtBox.Size = new System.Drawing.Size(103, 36);
            this.datebeginWorkDTxtBox.TabIndex = 73;
            this.datebeginWorkDTxtBox.TextValue = "";
            this.datebeginWorkDTxtBox.Visible = false;
            // 
            // datebeginWorkLbl
            // 
            this.datebeginWorkLbl.AutoSize = true;
            this.datebeginWorkLbl.Location = new System.Drawing.Point(604, 7);
            this.datebeginWorkLbl.Name = "datebeginWorkLbl";
            this.datebeginWorkLbl.Size = new System.Drawing.Size(99, 18);
            this.datebeginWorkLbl.TabIndex = 72;
            this.datebeginWorkLbl.Text = "Дата выхода";
            this.datebeginWorkLbl.Visible = false;
            // 
            // dataBeginDTxtBox
            // 
            this.dataBeginDTxtBox.AutoSize = true;
            this.dataBeginDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataBeginDTxtBox.Location = new System.Drawing.Point(494, 0);
            this.dataBeginDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dataBeginDTxtBox.Name = "dataBeginDTxtBox";
            this.dataBeginDTxtBox.Size = new System.Drawing.Size(103, 36);
            this.dataBeginDTxtBox.TabIndex = 71;
            this.dataBeginDTxtBox.TextValue = "";
            this.dataBeginDTxtBox.Visible = false;
            this.dataBeginDTxtBox.Leave += new System.EventHandler(this.dataBeginDTxtBox_Leave);
            // 
            // dataBeginLbl
            // 
            this.dataBeginLbl.AutoSize = true;
            this.dataBeginLbl.Location = new System.Drawing.Point(408, 7);
            this.dataBeginLbl.Name = "dataBeginLbl";
            this.dataBeginLbl.Size = new System.Drawing.Size(58, 18);
            this.dataBeginLbl.TabIndex = 70;
            this.dataBeginLbl.Text = "С даты";
            this.dataBeginLbl.Visible = false;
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
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\onleave.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // countDaysVacationWLbl
            // 
            this.countDaysVacationWLbl.AutoSize = true;
            this.countDaysVacationWLbl.Location = new System.Drawing.Point(16, 9);
            this.countDaysVacationWLbl.Name = "countDaysVacationWLbl";
            this.countDaysVacationWLbl.Size = new System.Drawing.Size(81, 18);
            this.countDaysVacationWLbl.TabIndex = 99;
            this.countDaysVacationWLbl.Text = "К-во дней ";
            // 
            // countDaysVacationWTxtBox
            // 
            this.countDaysVacationWTxtBox.Location = new System.Drawing.Point(106, 6);
            this.countDaysVacationWTxtBox.Name = "countDaysVacationWTxtBox";
            this.countDaysVacationWTxtBox.Size = new System.Drawing.Size(100, 24);
            this.countDaysVacationWTxtBox.TabIndex = 100;
            this.countDaysVacationWTxtBox.TextChanged += new System.EventHandler(this.countDaysVacationWTxtBox_TextChanged);
            // 
            // CreateWithoutVacationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 566);
            this.Name = "CreateWithoutVacationForm";
            this.Text = "Расчет компенсации за неиспользованный отпуск";
            this.Load += new System.EventHandler(this.CreateWithoutVacationForm_Load);
            this.buttonsPanel.ResumeLayout(false);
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
        private System.Windows.Forms.Label countVacationDaysLbl;
        private System.Windows.Forms.TextBox countVacationDaysTxtBox;
        private System.Windows.Forms.GroupBox sumVacationFromMonthGBox;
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
        private DateTextBox.DateTextBox monthForViborDTxtBox;
        private System.Windows.Forms.Label monthForViborLbl;
        private System.Windows.Forms.Button getDataFromJournalnakBtn;
        private System.Windows.Forms.Label mediumSumLbl;
        private System.Windows.Forms.TextBox mediumSumTxtBox;
        private System.Windows.Forms.Label sumFromNakLbl;
        private System.Windows.Forms.TextBox sumFromNakTxtBox;
        private System.Windows.Forms.GroupBox nakGBox;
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
        private System.Windows.Forms.TextBox day8TxtBox;
        private System.Windows.Forms.TextBox sum8TxtBox;
        private System.Windows.Forms.TextBox k8TxtBox;
        private System.Windows.Forms.TextBox sumnak8TxtBox;
        private DateTextBox.DateTextBox month8DTxtBox;
        private System.Windows.Forms.TextBox day7TxtBox;
        private System.Windows.Forms.TextBox sum7TxtBox;
        private System.Windows.Forms.TextBox k7TxtBox;
        private System.Windows.Forms.TextBox sumnak7TxtBox;
        private DateTextBox.DateTextBox month7DTxtBox;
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
        private System.Windows.Forms.Label countkalendardayLbl;
        private System.Windows.Forms.TextBox countkalendardayTxtBox;
        private ExtendedComboBox.ExtendedComboBox codeNUotherCBox;
        private System.Windows.Forms.Label codeNUotherLbl;
        private ExtendedComboBox.ExtendedComboBox codeNUcurCBox;
        private System.Windows.Forms.Label codeNUcurLbl;
        private DateTextBox.DateTextBox enddatePeriodDTxtBox;
        private System.Windows.Forms.Label enddatePeriodLbl;
        private DateTextBox.DateTextBox begindatePeriodDTxtBox;
        private System.Windows.Forms.Label begindatePeriodlbl;
        private DateTextBox.DateTextBox dataprikazDTxtBox;
        private System.Windows.Forms.Label dataprikazLbl;
        private System.Windows.Forms.Label nprikazLbl;
        private System.Windows.Forms.TextBox nprikazTxtBox;
        private DateTextBox.DateTextBox datebeginWorkDTxtBox;
        private System.Windows.Forms.Label datebeginWorkLbl;
        private DateTextBox.DateTextBox dataBeginDTxtBox;
        private System.Windows.Forms.Label dataBeginLbl;
        private System.Data.DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private System.Windows.Forms.Label countDaysVacationWLbl;
        private System.Windows.Forms.TextBox countDaysVacationWTxtBox;

    }
}
