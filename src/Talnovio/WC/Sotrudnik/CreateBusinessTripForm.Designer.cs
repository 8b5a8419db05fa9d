namespace Talnovio.WC.Sotrudnik
{
	public partial class CreateBusinessTripForm : Talnovio.OneTableViewBaseForms.ForOneTableViewFilterBaseForm
	{
		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.datebeginWorkLbl = new System.Windows.Forms.Label();
			this.dataBeginLbl = new System.Windows.Forms.Label();
			this.dataBeginDTxtBox = new DateTextBox.DateTextBox();
			this.datebeginWorkDTxtBox = new DateTextBox.DateTextBox();
			this.nu1TxtBox = new System.Windows.Forms.TextBox();
			this.codeNUcurLbl = new System.Windows.Forms.Label();
			this.posadOkladTxtBox = new System.Windows.Forms.TextBox();
			this.posadOkladLbl = new System.Windows.Forms.Label();
			this.monthForViborDTxtBox = new DateTextBox.DateTextBox();
			this.monthForViborLbl = new System.Windows.Forms.Label();
			this.getDataFromJournalnakBtn = new System.Windows.Forms.Button();
			this.nakGBox = new System.Windows.Forms.GroupBox();
			this.sr12TxtBox = new System.Windows.Forms.TextBox();
			this.sr11TxtBox = new System.Windows.Forms.TextBox();
			this.sr10TxtBox = new System.Windows.Forms.TextBox();
			this.sr9TxtBox = new System.Windows.Forms.TextBox();
			this.sr7TxtBox = new System.Windows.Forms.TextBox();
			this.sr8TxtBox = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.gd1TxtBox = new System.Windows.Forms.TextBox();
			this.gd2TxtBox = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.psr1TxtBox = new System.Windows.Forms.TextBox();
			this.psr2TxtBox = new System.Windows.Forms.TextBox();
			this.sr6TxtBox = new System.Windows.Forms.TextBox();
			this.sr5TxtBox = new System.Windows.Forms.TextBox();
			this.sr4TxtBox = new System.Windows.Forms.TextBox();
			this.sr3TxtBox = new System.Windows.Forms.TextBox();
			this.sr1TxtBox = new System.Windows.Forms.TextBox();
			this.sr2TxtBox = new System.Windows.Forms.TextBox();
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
			this.sumVacationFromMonthGBox = new System.Windows.Forms.GroupBox();
			this.svDniLbl = new System.Windows.Forms.Label();
			this.countSvyatDni6TxtBox = new System.Windows.Forms.TextBox();
			this.countSvyatDni5TxtBox = new System.Windows.Forms.TextBox();
			this.countSvyatDni4TxtBox = new System.Windows.Forms.TextBox();
			this.countSvyatDni3TxtBox = new System.Windows.Forms.TextBox();
			this.countSvyatDni2TxtBox = new System.Windows.Forms.TextBox();
			this.countSvyatDni1TxtBox = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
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
			this.bd6 = new DateTextBox.DateTextBox();
			this.bd5 = new DateTextBox.DateTextBox();
			this.bd4 = new DateTextBox.DateTextBox();
			this.bd3 = new DateTextBox.DateTextBox();
			this.bd2 = new DateTextBox.DateTextBox();
			this.bd1 = new DateTextBox.DateTextBox();
			this.ed6 = new DateTextBox.DateTextBox();
			this.ed5 = new DateTextBox.DateTextBox();
			this.ed4 = new DateTextBox.DateTextBox();
			this.ed3 = new DateTextBox.DateTextBox();
			this.ed2 = new DateTextBox.DateTextBox();
			this.ed1 = new DateTextBox.DateTextBox();
			this.countVacationDaysLbl = new System.Windows.Forms.Label();
			this.countVacationDaysTxtBox = new System.Windows.Forms.TextBox();
			this.mediumSumLbl = new System.Windows.Forms.Label();
			this.mediumSumTxtBox = new System.Windows.Forms.TextBox();
			this.sumFromNakLbl = new System.Windows.Forms.Label();
			this.sumFromNakTxtBox = new System.Windows.Forms.TextBox();
			this.countkalendardayLbl = new System.Windows.Forms.Label();
			this.countkalendardayTxtBox = new System.Windows.Forms.TextBox();
			this.codeNUotherCBox = new ExtendedComboBox.ExtendedComboBox();
			this.codeNUcurCBox = new ExtendedComboBox.ExtendedComboBox();
			this.reportDataSet = new System.Data.DataSet();
			this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
			this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.isCalcFromDays = new System.Windows.Forms.CheckBox();
			this.monthRCalcChBox = new System.Windows.Forms.CheckBox();
			this.isCalcOnlySicklistForSSChBox = new System.Windows.Forms.CheckBox();
			this.sumItogLbl = new System.Windows.Forms.Label();
			this.sumItogTxtBox = new System.Windows.Forms.TextBox();
			this.PerfectZPGB = new System.Windows.Forms.GroupBox();
			this.CountWorkDaysPerfectZPLbl = new System.Windows.Forms.Label();
			this.SumPerfectZPLbl = new System.Windows.Forms.Label();
			this.MonthPerfectZPLbl = new System.Windows.Forms.Label();
			this.CountWorkDaysPerfectZPTxtBox = new System.Windows.Forms.TextBox();
			this.SumPerfectZPTxtBox = new System.Windows.Forms.TextBox();
			this.MonthPerfectZPDTxtBox = new DateTextBox.DateTextBox();
			this.mediumSumPerfectZPLbl = new System.Windows.Forms.Label();
			this.mediumSumPerfectZPTxtBox = new System.Windows.Forms.TextBox();
			this.tarifForCalcLbl = new System.Windows.Forms.Label();
			this.tarifForCalcTxtBox = new System.Windows.Forms.TextBox();
			this.InfoLbl = new System.Windows.Forms.Label();
			this.nnakazLbl = new System.Windows.Forms.Label();
			this.nnakazTxtBox = new System.Windows.Forms.TextBox();
			this.datenakazDTxtBox = new DateTextBox.DateTextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.isCalcHolidays = new System.Windows.Forms.CheckBox();
			this.buttonsPanel.SuspendLayout();
			this.workPanel.SuspendLayout();
			this.nakGBox.SuspendLayout();
			this.sumVacationFromMonthGBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
			this.PerfectZPGB.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 529);
			this.buttonsPanel.Size = new System.Drawing.Size(868, 68);
			// 
			// workPanel
			// 
			this.workPanel.Controls.Add(this.isCalcHolidays);
			this.workPanel.Controls.Add(this.datenakazDTxtBox);
			this.workPanel.Controls.Add(this.label9);
			this.workPanel.Controls.Add(this.nnakazLbl);
			this.workPanel.Controls.Add(this.nnakazTxtBox);
			this.workPanel.Controls.Add(this.InfoLbl);
			this.workPanel.Controls.Add(this.tarifForCalcLbl);
			this.workPanel.Controls.Add(this.tarifForCalcTxtBox);
			this.workPanel.Controls.Add(this.mediumSumPerfectZPLbl);
			this.workPanel.Controls.Add(this.mediumSumPerfectZPTxtBox);
			this.workPanel.Controls.Add(this.PerfectZPGB);
			this.workPanel.Controls.Add(this.sumItogLbl);
			this.workPanel.Controls.Add(this.sumItogTxtBox);
			this.workPanel.Controls.Add(this.isCalcOnlySicklistForSSChBox);
			this.workPanel.Controls.Add(this.monthRCalcChBox);
			this.workPanel.Controls.Add(this.isCalcFromDays);
			this.workPanel.Controls.Add(this.countVacationDaysLbl);
			this.workPanel.Controls.Add(this.countVacationDaysTxtBox);
			this.workPanel.Controls.Add(this.mediumSumLbl);
			this.workPanel.Controls.Add(this.mediumSumTxtBox);
			this.workPanel.Controls.Add(this.sumFromNakLbl);
			this.workPanel.Controls.Add(this.sumFromNakTxtBox);
			this.workPanel.Controls.Add(this.countkalendardayLbl);
			this.workPanel.Controls.Add(this.countkalendardayTxtBox);
			this.workPanel.Controls.Add(this.sumVacationFromMonthGBox);
			this.workPanel.Controls.Add(this.nakGBox);
			this.workPanel.Controls.Add(this.getDataFromJournalnakBtn);
			this.workPanel.Controls.Add(this.monthForViborDTxtBox);
			this.workPanel.Controls.Add(this.monthForViborLbl);
			this.workPanel.Controls.Add(this.posadOkladTxtBox);
			this.workPanel.Controls.Add(this.posadOkladLbl);
			this.workPanel.Controls.Add(this.nu1TxtBox);
			this.workPanel.Controls.Add(this.codeNUcurLbl);
			this.workPanel.Controls.Add(this.datebeginWorkLbl);
			this.workPanel.Controls.Add(this.dataBeginLbl);
			this.workPanel.Controls.Add(this.dataBeginDTxtBox);
			this.workPanel.Controls.Add(this.datebeginWorkDTxtBox);
			this.workPanel.Controls.Add(this.codeNUotherCBox);
			this.workPanel.Controls.Add(this.codeNUcurCBox);
			this.workPanel.Size = new System.Drawing.Size(868, 529);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(796, 14);
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(734, 14);
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// datebeginWorkLbl
			// 
			this.datebeginWorkLbl.AutoSize = true;
			this.datebeginWorkLbl.Location = new System.Drawing.Point(7, 34);
			this.datebeginWorkLbl.Name = "datebeginWorkLbl";
			this.datebeginWorkLbl.Size = new System.Drawing.Size(83, 18);
			this.datebeginWorkLbl.TabIndex = 108;
			this.datebeginWorkLbl.Text = "До роботи";
			// 
			// dataBeginLbl
			// 
			this.dataBeginLbl.AutoSize = true;
			this.dataBeginLbl.Location = new System.Drawing.Point(7, 9);
			this.dataBeginLbl.Name = "dataBeginLbl";
			this.dataBeginLbl.Size = new System.Drawing.Size(18, 18);
			this.dataBeginLbl.TabIndex = 106;
			this.dataBeginLbl.Text = "З";
			// 
			// dataBeginDTxtBox
			// 
			this.dataBeginDTxtBox.AutoSize = true;
			this.dataBeginDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dataBeginDTxtBox.Location = new System.Drawing.Point(95, 0);
			this.dataBeginDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.dataBeginDTxtBox.Name = "dataBeginDTxtBox";
			this.dataBeginDTxtBox.Size = new System.Drawing.Size(103, 32);
			this.dataBeginDTxtBox.TabIndex = 107;
			this.dataBeginDTxtBox.TextValue = "";
			this.dataBeginDTxtBox.Leave += new System.EventHandler(this.dataBeginDTxtBox_Leave);
			// 
			// datebeginWorkDTxtBox
			// 
			this.datebeginWorkDTxtBox.AutoSize = true;
			this.datebeginWorkDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.datebeginWorkDTxtBox.Location = new System.Drawing.Point(95, 26);
			this.datebeginWorkDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.datebeginWorkDTxtBox.Name = "datebeginWorkDTxtBox";
			this.datebeginWorkDTxtBox.Size = new System.Drawing.Size(103, 32);
			this.datebeginWorkDTxtBox.TabIndex = 109;
			this.datebeginWorkDTxtBox.TextValue = "";
			// 
			// nu1TxtBox
			// 
			this.nu1TxtBox.Location = new System.Drawing.Point(360, 6);
			this.nu1TxtBox.Name = "nu1TxtBox";
			this.nu1TxtBox.Size = new System.Drawing.Size(49, 24);
			this.nu1TxtBox.TabIndex = 146;
			this.nu1TxtBox.Text = "6902_";
			// 
			// codeNUcurLbl
			// 
			this.codeNUcurLbl.AutoSize = true;
			this.codeNUcurLbl.Location = new System.Drawing.Point(225, 9);
			this.codeNUcurLbl.Name = "codeNUcurLbl";
			this.codeNUcurLbl.Size = new System.Drawing.Size(129, 18);
			this.codeNUcurLbl.TabIndex = 145;
			this.codeNUcurLbl.Text = "Вид нарахування ";
			// 
			// posadOkladTxtBox
			// 
			this.posadOkladTxtBox.Location = new System.Drawing.Point(364, 31);
			this.posadOkladTxtBox.Name = "posadOkladTxtBox";
			this.posadOkladTxtBox.Size = new System.Drawing.Size(100, 24);
			this.posadOkladTxtBox.TabIndex = 153;
			this.posadOkladTxtBox.Text = "0,00";
			this.posadOkladTxtBox.Visible = false;
			// 
			// posadOkladLbl
			// 
			this.posadOkladLbl.AutoSize = true;
			this.posadOkladLbl.Location = new System.Drawing.Point(225, 34);
			this.posadOkladLbl.Name = "posadOkladLbl";
			this.posadOkladLbl.Size = new System.Drawing.Size(133, 18);
			this.posadOkladLbl.TabIndex = 152;
			this.posadOkladLbl.Text = "Посадовий оклад";
			this.posadOkladLbl.Visible = false;
			// 
			// monthForViborDTxtBox
			// 
			this.monthForViborDTxtBox.AutoSize = true;
			this.monthForViborDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.monthForViborDTxtBox.Location = new System.Drawing.Point(568, 2);
			this.monthForViborDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.monthForViborDTxtBox.Name = "monthForViborDTxtBox";
			this.monthForViborDTxtBox.Size = new System.Drawing.Size(103, 32);
			this.monthForViborDTxtBox.TabIndex = 154;
			this.monthForViborDTxtBox.TextValue = "";
			// 
			// monthForViborLbl
			// 
			this.monthForViborLbl.AutoSize = true;
			this.monthForViborLbl.Location = new System.Drawing.Point(482, 9);
			this.monthForViborLbl.Name = "monthForViborLbl";
			this.monthForViborLbl.Size = new System.Drawing.Size(78, 18);
			this.monthForViborLbl.TabIndex = 155;
			this.monthForViborLbl.Text = "Вибрати з";
			// 
			// getDataFromJournalnakBtn
			// 
			this.getDataFromJournalnakBtn.Location = new System.Drawing.Point(483, 31);
			this.getDataFromJournalnakBtn.Name = "getDataFromJournalnakBtn";
			this.getDataFromJournalnakBtn.Size = new System.Drawing.Size(188, 45);
			this.getDataFromJournalnakBtn.TabIndex = 156;
			this.getDataFromJournalnakBtn.Text = "Завантажити дані з журналу нарахувань";
			this.getDataFromJournalnakBtn.UseVisualStyleBackColor = true;
			this.getDataFromJournalnakBtn.Click += new System.EventHandler(this.getDataFromJournalnakBtn_Click);
			// 
			// nakGBox
			// 
			this.nakGBox.Controls.Add(this.sr12TxtBox);
			this.nakGBox.Controls.Add(this.sr11TxtBox);
			this.nakGBox.Controls.Add(this.sr10TxtBox);
			this.nakGBox.Controls.Add(this.sr9TxtBox);
			this.nakGBox.Controls.Add(this.sr7TxtBox);
			this.nakGBox.Controls.Add(this.sr8TxtBox);
			this.nakGBox.Controls.Add(this.label8);
			this.nakGBox.Controls.Add(this.gd1TxtBox);
			this.nakGBox.Controls.Add(this.gd2TxtBox);
			this.nakGBox.Controls.Add(this.label7);
			this.nakGBox.Controls.Add(this.label6);
			this.nakGBox.Controls.Add(this.label5);
			this.nakGBox.Controls.Add(this.label4);
			this.nakGBox.Controls.Add(this.label3);
			this.nakGBox.Controls.Add(this.label2);
			this.nakGBox.Controls.Add(this.label1);
			this.nakGBox.Controls.Add(this.psr1TxtBox);
			this.nakGBox.Controls.Add(this.psr2TxtBox);
			this.nakGBox.Controls.Add(this.sr6TxtBox);
			this.nakGBox.Controls.Add(this.sr5TxtBox);
			this.nakGBox.Controls.Add(this.sr4TxtBox);
			this.nakGBox.Controls.Add(this.sr3TxtBox);
			this.nakGBox.Controls.Add(this.sr1TxtBox);
			this.nakGBox.Controls.Add(this.sr2TxtBox);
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
			this.nakGBox.Location = new System.Drawing.Point(12, 87);
			this.nakGBox.Name = "nakGBox";
			this.nakGBox.Size = new System.Drawing.Size(436, 120);
			this.nakGBox.TabIndex = 157;
			this.nakGBox.TabStop = false;
			this.nakGBox.Text = "Нарахування";
			// 
			// sr12TxtBox
			// 
			this.sr12TxtBox.Location = new System.Drawing.Point(-181, 370);
			this.sr12TxtBox.Name = "sr12TxtBox";
			this.sr12TxtBox.Size = new System.Drawing.Size(67, 24);
			this.sr12TxtBox.TabIndex = 136;
			this.sr12TxtBox.Visible = false;
			// 
			// sr11TxtBox
			// 
			this.sr11TxtBox.Location = new System.Drawing.Point(-181, 341);
			this.sr11TxtBox.Name = "sr11TxtBox";
			this.sr11TxtBox.Size = new System.Drawing.Size(67, 24);
			this.sr11TxtBox.TabIndex = 135;
			this.sr11TxtBox.Visible = false;
			// 
			// sr10TxtBox
			// 
			this.sr10TxtBox.Location = new System.Drawing.Point(-181, 312);
			this.sr10TxtBox.Name = "sr10TxtBox";
			this.sr10TxtBox.Size = new System.Drawing.Size(67, 24);
			this.sr10TxtBox.TabIndex = 134;
			this.sr10TxtBox.Visible = false;
			// 
			// sr9TxtBox
			// 
			this.sr9TxtBox.Location = new System.Drawing.Point(-181, 283);
			this.sr9TxtBox.Name = "sr9TxtBox";
			this.sr9TxtBox.Size = new System.Drawing.Size(67, 24);
			this.sr9TxtBox.TabIndex = 133;
			this.sr9TxtBox.Visible = false;
			// 
			// sr7TxtBox
			// 
			this.sr7TxtBox.Location = new System.Drawing.Point(-182, 223);
			this.sr7TxtBox.Name = "sr7TxtBox";
			this.sr7TxtBox.Size = new System.Drawing.Size(67, 24);
			this.sr7TxtBox.TabIndex = 131;
			this.sr7TxtBox.Visible = false;
			// 
			// sr8TxtBox
			// 
			this.sr8TxtBox.Location = new System.Drawing.Point(-181, 253);
			this.sr8TxtBox.Name = "sr8TxtBox";
			this.sr8TxtBox.Size = new System.Drawing.Size(67, 24);
			this.sr8TxtBox.TabIndex = 132;
			this.sr8TxtBox.Visible = false;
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
			// gd1TxtBox
			// 
			this.gd1TxtBox.Location = new System.Drawing.Point(-40, 47);
			this.gd1TxtBox.Name = "gd1TxtBox";
			this.gd1TxtBox.Size = new System.Drawing.Size(46, 24);
			this.gd1TxtBox.TabIndex = 94;
			this.gd1TxtBox.Visible = false;
			// 
			// gd2TxtBox
			// 
			this.gd2TxtBox.Location = new System.Drawing.Point(-40, 77);
			this.gd2TxtBox.Name = "gd2TxtBox";
			this.gd2TxtBox.Size = new System.Drawing.Size(46, 24);
			this.gd2TxtBox.TabIndex = 95;
			this.gd2TxtBox.Visible = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(366, 20);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(73, 18);
			this.label7.TabIndex = 93;
			this.label7.Text = "Дні (год.)";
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
			// psr1TxtBox
			// 
			this.psr1TxtBox.Location = new System.Drawing.Point(-113, 47);
			this.psr1TxtBox.Name = "psr1TxtBox";
			this.psr1TxtBox.Size = new System.Drawing.Size(67, 24);
			this.psr1TxtBox.TabIndex = 81;
			this.psr1TxtBox.Visible = false;
			// 
			// psr2TxtBox
			// 
			this.psr2TxtBox.Location = new System.Drawing.Point(-112, 77);
			this.psr2TxtBox.Name = "psr2TxtBox";
			this.psr2TxtBox.Size = new System.Drawing.Size(67, 24);
			this.psr2TxtBox.TabIndex = 82;
			this.psr2TxtBox.Visible = false;
			// 
			// sr6TxtBox
			// 
			this.sr6TxtBox.Location = new System.Drawing.Point(-182, 194);
			this.sr6TxtBox.Name = "sr6TxtBox";
			this.sr6TxtBox.Size = new System.Drawing.Size(67, 24);
			this.sr6TxtBox.TabIndex = 80;
			this.sr6TxtBox.Visible = false;
			// 
			// sr5TxtBox
			// 
			this.sr5TxtBox.Location = new System.Drawing.Point(-182, 165);
			this.sr5TxtBox.Name = "sr5TxtBox";
			this.sr5TxtBox.Size = new System.Drawing.Size(67, 24);
			this.sr5TxtBox.TabIndex = 79;
			this.sr5TxtBox.Visible = false;
			// 
			// sr4TxtBox
			// 
			this.sr4TxtBox.Location = new System.Drawing.Point(-182, 136);
			this.sr4TxtBox.Name = "sr4TxtBox";
			this.sr4TxtBox.Size = new System.Drawing.Size(67, 24);
			this.sr4TxtBox.TabIndex = 78;
			this.sr4TxtBox.Visible = false;
			// 
			// sr3TxtBox
			// 
			this.sr3TxtBox.Location = new System.Drawing.Point(-182, 107);
			this.sr3TxtBox.Name = "sr3TxtBox";
			this.sr3TxtBox.Size = new System.Drawing.Size(67, 24);
			this.sr3TxtBox.TabIndex = 77;
			this.sr3TxtBox.Visible = false;
			// 
			// sr1TxtBox
			// 
			this.sr1TxtBox.Location = new System.Drawing.Point(-183, 47);
			this.sr1TxtBox.Name = "sr1TxtBox";
			this.sr1TxtBox.Size = new System.Drawing.Size(67, 24);
			this.sr1TxtBox.TabIndex = 75;
			this.sr1TxtBox.Visible = false;
			// 
			// sr2TxtBox
			// 
			this.sr2TxtBox.Location = new System.Drawing.Point(-182, 77);
			this.sr2TxtBox.Name = "sr2TxtBox";
			this.sr2TxtBox.Size = new System.Drawing.Size(67, 24);
			this.sr2TxtBox.TabIndex = 76;
			this.sr2TxtBox.Visible = false;
			// 
			// day1TxtBox
			// 
			this.day1TxtBox.Location = new System.Drawing.Point(372, 47);
			this.day1TxtBox.Name = "day1TxtBox";
			this.day1TxtBox.Size = new System.Drawing.Size(58, 24);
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
			this.day2TxtBox.Size = new System.Drawing.Size(57, 24);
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
			// sumVacationFromMonthGBox
			// 
			this.sumVacationFromMonthGBox.Controls.Add(this.svDniLbl);
			this.sumVacationFromMonthGBox.Controls.Add(this.countSvyatDni6TxtBox);
			this.sumVacationFromMonthGBox.Controls.Add(this.countSvyatDni5TxtBox);
			this.sumVacationFromMonthGBox.Controls.Add(this.countSvyatDni4TxtBox);
			this.sumVacationFromMonthGBox.Controls.Add(this.countSvyatDni3TxtBox);
			this.sumVacationFromMonthGBox.Controls.Add(this.countSvyatDni2TxtBox);
			this.sumVacationFromMonthGBox.Controls.Add(this.countSvyatDni1TxtBox);
			this.sumVacationFromMonthGBox.Controls.Add(this.label20);
			this.sumVacationFromMonthGBox.Controls.Add(this.label22);
			this.sumVacationFromMonthGBox.Controls.Add(this.label26);
			this.sumVacationFromMonthGBox.Controls.Add(this.label27);
			this.sumVacationFromMonthGBox.Controls.Add(this.label28);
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
			this.sumVacationFromMonthGBox.Controls.Add(this.bd6);
			this.sumVacationFromMonthGBox.Controls.Add(this.bd5);
			this.sumVacationFromMonthGBox.Controls.Add(this.bd4);
			this.sumVacationFromMonthGBox.Controls.Add(this.bd3);
			this.sumVacationFromMonthGBox.Controls.Add(this.bd2);
			this.sumVacationFromMonthGBox.Controls.Add(this.bd1);
			this.sumVacationFromMonthGBox.Controls.Add(this.ed6);
			this.sumVacationFromMonthGBox.Controls.Add(this.ed5);
			this.sumVacationFromMonthGBox.Controls.Add(this.ed4);
			this.sumVacationFromMonthGBox.Controls.Add(this.ed3);
			this.sumVacationFromMonthGBox.Controls.Add(this.ed2);
			this.sumVacationFromMonthGBox.Controls.Add(this.ed1);
			this.sumVacationFromMonthGBox.Location = new System.Drawing.Point(12, 301);
			this.sumVacationFromMonthGBox.Name = "sumVacationFromMonthGBox";
			this.sumVacationFromMonthGBox.Size = new System.Drawing.Size(571, 225);
			this.sumVacationFromMonthGBox.TabIndex = 158;
			this.sumVacationFromMonthGBox.TabStop = false;
			this.sumVacationFromMonthGBox.Text = "Розрахунок:";
			// 
			// svDniLbl
			// 
			this.svDniLbl.AutoSize = true;
			this.svDniLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.svDniLbl.Location = new System.Drawing.Point(244, 19);
			this.svDniLbl.Name = "svDniLbl";
			this.svDniLbl.Size = new System.Drawing.Size(40, 13);
			this.svDniLbl.TabIndex = 152;
			this.svDniLbl.Text = "Св.Дні";
			// 
			// countSvyatDni6TxtBox
			// 
			this.countSvyatDni6TxtBox.Location = new System.Drawing.Point(241, 200);
			this.countSvyatDni6TxtBox.Name = "countSvyatDni6TxtBox";
			this.countSvyatDni6TxtBox.Size = new System.Drawing.Size(48, 24);
			this.countSvyatDni6TxtBox.TabIndex = 151;
			// 
			// countSvyatDni5TxtBox
			// 
			this.countSvyatDni5TxtBox.Location = new System.Drawing.Point(241, 170);
			this.countSvyatDni5TxtBox.Name = "countSvyatDni5TxtBox";
			this.countSvyatDni5TxtBox.Size = new System.Drawing.Size(48, 24);
			this.countSvyatDni5TxtBox.TabIndex = 149;
			// 
			// countSvyatDni4TxtBox
			// 
			this.countSvyatDni4TxtBox.Location = new System.Drawing.Point(241, 140);
			this.countSvyatDni4TxtBox.Name = "countSvyatDni4TxtBox";
			this.countSvyatDni4TxtBox.Size = new System.Drawing.Size(48, 24);
			this.countSvyatDni4TxtBox.TabIndex = 147;
			// 
			// countSvyatDni3TxtBox
			// 
			this.countSvyatDni3TxtBox.Location = new System.Drawing.Point(241, 110);
			this.countSvyatDni3TxtBox.Name = "countSvyatDni3TxtBox";
			this.countSvyatDni3TxtBox.Size = new System.Drawing.Size(48, 24);
			this.countSvyatDni3TxtBox.TabIndex = 145;
			// 
			// countSvyatDni2TxtBox
			// 
			this.countSvyatDni2TxtBox.Location = new System.Drawing.Point(241, 80);
			this.countSvyatDni2TxtBox.Name = "countSvyatDni2TxtBox";
			this.countSvyatDni2TxtBox.Size = new System.Drawing.Size(48, 24);
			this.countSvyatDni2TxtBox.TabIndex = 143;
			// 
			// countSvyatDni1TxtBox
			// 
			this.countSvyatDni1TxtBox.Location = new System.Drawing.Point(242, 51);
			this.countSvyatDni1TxtBox.Name = "countSvyatDni1TxtBox";
			this.countSvyatDni1TxtBox.Size = new System.Drawing.Size(48, 24);
			this.countSvyatDni1TxtBox.TabIndex = 141;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label20.Location = new System.Drawing.Point(410, 20);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(24, 13);
			this.label20.TabIndex = 139;
			this.label20.Text = "По ";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label22.Location = new System.Drawing.Point(322, 20);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(14, 13);
			this.label22.TabIndex = 137;
			this.label22.Text = "З";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label26.Location = new System.Drawing.Point(117, 10);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(56, 39);
			this.label26.TabIndex = 135;
			this.label26.Text = "Сума за \r\nроб. та \r\nсвятк. дні";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label27.Location = new System.Drawing.Point(193, 19);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(53, 13);
			this.label27.TabIndex = 134;
			this.label27.Text = "Дні (год.)";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label28.Location = new System.Drawing.Point(23, 20);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(42, 13);
			this.label28.TabIndex = 133;
			this.label28.Text = "Місяць";
			// 
			// vmd6TxtBox
			// 
			this.vmd6TxtBox.Location = new System.Drawing.Point(187, 200);
			this.vmd6TxtBox.Name = "vmd6TxtBox";
			this.vmd6TxtBox.Size = new System.Drawing.Size(48, 24);
			this.vmd6TxtBox.TabIndex = 87;
			this.vmd6TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
			// 
			// vmsum6TxtBox
			// 
			this.vmsum6TxtBox.Location = new System.Drawing.Point(108, 200);
			this.vmsum6TxtBox.Name = "vmsum6TxtBox";
			this.vmsum6TxtBox.Size = new System.Drawing.Size(77, 24);
			this.vmsum6TxtBox.TabIndex = 86;
			this.vmsum6TxtBox.TextChanged += new System.EventHandler(this.vmsum1TxtBox_TextChanged);
			// 
			// vm6DTxtBox
			// 
			this.vm6DTxtBox.AutoSize = true;
			this.vm6DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.vm6DTxtBox.Location = new System.Drawing.Point(4, 195);
			this.vm6DTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.vm6DTxtBox.Name = "vm6DTxtBox";
			this.vm6DTxtBox.Size = new System.Drawing.Size(103, 32);
			this.vm6DTxtBox.TabIndex = 85;
			this.vm6DTxtBox.TextValue = "";
			// 
			// vmd5TxtBox
			// 
			this.vmd5TxtBox.Location = new System.Drawing.Point(187, 170);
			this.vmd5TxtBox.Name = "vmd5TxtBox";
			this.vmd5TxtBox.Size = new System.Drawing.Size(48, 24);
			this.vmd5TxtBox.TabIndex = 84;
			this.vmd5TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
			// 
			// vmsum5TxtBox
			// 
			this.vmsum5TxtBox.Location = new System.Drawing.Point(108, 170);
			this.vmsum5TxtBox.Name = "vmsum5TxtBox";
			this.vmsum5TxtBox.Size = new System.Drawing.Size(77, 24);
			this.vmsum5TxtBox.TabIndex = 83;
			this.vmsum5TxtBox.TextChanged += new System.EventHandler(this.vmsum1TxtBox_TextChanged);
			// 
			// vm5DTxtBox
			// 
			this.vm5DTxtBox.AutoSize = true;
			this.vm5DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.vm5DTxtBox.Location = new System.Drawing.Point(4, 165);
			this.vm5DTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.vm5DTxtBox.Name = "vm5DTxtBox";
			this.vm5DTxtBox.Size = new System.Drawing.Size(103, 32);
			this.vm5DTxtBox.TabIndex = 82;
			this.vm5DTxtBox.TextValue = "";
			// 
			// vmd4TxtBox
			// 
			this.vmd4TxtBox.Location = new System.Drawing.Point(187, 140);
			this.vmd4TxtBox.Name = "vmd4TxtBox";
			this.vmd4TxtBox.Size = new System.Drawing.Size(48, 24);
			this.vmd4TxtBox.TabIndex = 81;
			this.vmd4TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
			// 
			// vmsum4TxtBox
			// 
			this.vmsum4TxtBox.Location = new System.Drawing.Point(108, 140);
			this.vmsum4TxtBox.Name = "vmsum4TxtBox";
			this.vmsum4TxtBox.Size = new System.Drawing.Size(77, 24);
			this.vmsum4TxtBox.TabIndex = 80;
			this.vmsum4TxtBox.TextChanged += new System.EventHandler(this.vmsum1TxtBox_TextChanged);
			// 
			// vm4DTxtBox
			// 
			this.vm4DTxtBox.AutoSize = true;
			this.vm4DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.vm4DTxtBox.Location = new System.Drawing.Point(4, 135);
			this.vm4DTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.vm4DTxtBox.Name = "vm4DTxtBox";
			this.vm4DTxtBox.Size = new System.Drawing.Size(103, 32);
			this.vm4DTxtBox.TabIndex = 79;
			this.vm4DTxtBox.TextValue = "";
			// 
			// vmd3TxtBox
			// 
			this.vmd3TxtBox.Location = new System.Drawing.Point(187, 110);
			this.vmd3TxtBox.Name = "vmd3TxtBox";
			this.vmd3TxtBox.Size = new System.Drawing.Size(48, 24);
			this.vmd3TxtBox.TabIndex = 78;
			this.vmd3TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
			// 
			// vmsum3TxtBox
			// 
			this.vmsum3TxtBox.Location = new System.Drawing.Point(108, 110);
			this.vmsum3TxtBox.Name = "vmsum3TxtBox";
			this.vmsum3TxtBox.Size = new System.Drawing.Size(77, 24);
			this.vmsum3TxtBox.TabIndex = 77;
			this.vmsum3TxtBox.TextChanged += new System.EventHandler(this.vmsum1TxtBox_TextChanged);
			// 
			// vm3DTxtBox
			// 
			this.vm3DTxtBox.AutoSize = true;
			this.vm3DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.vm3DTxtBox.Location = new System.Drawing.Point(4, 105);
			this.vm3DTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.vm3DTxtBox.Name = "vm3DTxtBox";
			this.vm3DTxtBox.Size = new System.Drawing.Size(103, 32);
			this.vm3DTxtBox.TabIndex = 76;
			this.vm3DTxtBox.TextValue = "";
			// 
			// vmd2TxtBox
			// 
			this.vmd2TxtBox.Location = new System.Drawing.Point(187, 80);
			this.vmd2TxtBox.Name = "vmd2TxtBox";
			this.vmd2TxtBox.Size = new System.Drawing.Size(48, 24);
			this.vmd2TxtBox.TabIndex = 75;
			this.vmd2TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
			// 
			// vmsum2TxtBox
			// 
			this.vmsum2TxtBox.Location = new System.Drawing.Point(108, 80);
			this.vmsum2TxtBox.Name = "vmsum2TxtBox";
			this.vmsum2TxtBox.Size = new System.Drawing.Size(77, 24);
			this.vmsum2TxtBox.TabIndex = 74;
			this.vmsum2TxtBox.TextChanged += new System.EventHandler(this.vmsum1TxtBox_TextChanged);
			// 
			// vm2DTxtBox
			// 
			this.vm2DTxtBox.AutoSize = true;
			this.vm2DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.vm2DTxtBox.Location = new System.Drawing.Point(4, 75);
			this.vm2DTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.vm2DTxtBox.Name = "vm2DTxtBox";
			this.vm2DTxtBox.Size = new System.Drawing.Size(103, 32);
			this.vm2DTxtBox.TabIndex = 73;
			this.vm2DTxtBox.TextValue = "";
			// 
			// vmd1TxtBox
			// 
			this.vmd1TxtBox.Location = new System.Drawing.Point(188, 51);
			this.vmd1TxtBox.Name = "vmd1TxtBox";
			this.vmd1TxtBox.Size = new System.Drawing.Size(48, 24);
			this.vmd1TxtBox.TabIndex = 72;
			this.vmd1TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
			// 
			// vmsum1TxtBox
			// 
			this.vmsum1TxtBox.Location = new System.Drawing.Point(109, 51);
			this.vmsum1TxtBox.Name = "vmsum1TxtBox";
			this.vmsum1TxtBox.Size = new System.Drawing.Size(77, 24);
			this.vmsum1TxtBox.TabIndex = 71;
			this.vmsum1TxtBox.TextChanged += new System.EventHandler(this.vmsum1TxtBox_TextChanged);
			// 
			// vm1DTxtBox
			// 
			this.vm1DTxtBox.AutoSize = true;
			this.vm1DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.vm1DTxtBox.Location = new System.Drawing.Point(5, 46);
			this.vm1DTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.vm1DTxtBox.Name = "vm1DTxtBox";
			this.vm1DTxtBox.Size = new System.Drawing.Size(103, 32);
			this.vm1DTxtBox.TabIndex = 70;
			this.vm1DTxtBox.TextValue = "";
			// 
			// bd6
			// 
			this.bd6.AutoSize = true;
			this.bd6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bd6.Location = new System.Drawing.Point(309, 196);
			this.bd6.Margin = new System.Windows.Forms.Padding(4);
			this.bd6.Name = "bd6";
			this.bd6.Size = new System.Drawing.Size(103, 32);
			this.bd6.TabIndex = 110;
			this.bd6.TextValue = "";
			// 
			// bd5
			// 
			this.bd5.AutoSize = true;
			this.bd5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bd5.Location = new System.Drawing.Point(309, 166);
			this.bd5.Margin = new System.Windows.Forms.Padding(4);
			this.bd5.Name = "bd5";
			this.bd5.Size = new System.Drawing.Size(103, 32);
			this.bd5.TabIndex = 108;
			this.bd5.TextValue = "";
			// 
			// bd4
			// 
			this.bd4.AutoSize = true;
			this.bd4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bd4.Location = new System.Drawing.Point(309, 136);
			this.bd4.Margin = new System.Windows.Forms.Padding(4);
			this.bd4.Name = "bd4";
			this.bd4.Size = new System.Drawing.Size(103, 32);
			this.bd4.TabIndex = 106;
			this.bd4.TextValue = "";
			// 
			// bd3
			// 
			this.bd3.AutoSize = true;
			this.bd3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bd3.Location = new System.Drawing.Point(309, 106);
			this.bd3.Margin = new System.Windows.Forms.Padding(4);
			this.bd3.Name = "bd3";
			this.bd3.Size = new System.Drawing.Size(103, 32);
			this.bd3.TabIndex = 104;
			this.bd3.TextValue = "";
			// 
			// bd2
			// 
			this.bd2.AutoSize = true;
			this.bd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bd2.Location = new System.Drawing.Point(309, 76);
			this.bd2.Margin = new System.Windows.Forms.Padding(4);
			this.bd2.Name = "bd2";
			this.bd2.Size = new System.Drawing.Size(103, 32);
			this.bd2.TabIndex = 102;
			this.bd2.TextValue = "";
			// 
			// bd1
			// 
			this.bd1.AutoSize = true;
			this.bd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bd1.Location = new System.Drawing.Point(309, 46);
			this.bd1.Margin = new System.Windows.Forms.Padding(4);
			this.bd1.Name = "bd1";
			this.bd1.Size = new System.Drawing.Size(103, 32);
			this.bd1.TabIndex = 100;
			this.bd1.TextValue = "";
			// 
			// ed6
			// 
			this.ed6.AutoSize = true;
			this.ed6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ed6.Location = new System.Drawing.Point(408, 196);
			this.ed6.Margin = new System.Windows.Forms.Padding(4);
			this.ed6.Name = "ed6";
			this.ed6.Size = new System.Drawing.Size(103, 32);
			this.ed6.TabIndex = 111;
			this.ed6.TextValue = "";
			// 
			// ed5
			// 
			this.ed5.AutoSize = true;
			this.ed5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ed5.Location = new System.Drawing.Point(408, 166);
			this.ed5.Margin = new System.Windows.Forms.Padding(4);
			this.ed5.Name = "ed5";
			this.ed5.Size = new System.Drawing.Size(103, 32);
			this.ed5.TabIndex = 109;
			this.ed5.TextValue = "";
			// 
			// ed4
			// 
			this.ed4.AutoSize = true;
			this.ed4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ed4.Location = new System.Drawing.Point(408, 136);
			this.ed4.Margin = new System.Windows.Forms.Padding(4);
			this.ed4.Name = "ed4";
			this.ed4.Size = new System.Drawing.Size(103, 32);
			this.ed4.TabIndex = 107;
			this.ed4.TextValue = "";
			// 
			// ed3
			// 
			this.ed3.AutoSize = true;
			this.ed3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ed3.Location = new System.Drawing.Point(408, 106);
			this.ed3.Margin = new System.Windows.Forms.Padding(4);
			this.ed3.Name = "ed3";
			this.ed3.Size = new System.Drawing.Size(103, 32);
			this.ed3.TabIndex = 105;
			this.ed3.TextValue = "";
			// 
			// ed2
			// 
			this.ed2.AutoSize = true;
			this.ed2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ed2.Location = new System.Drawing.Point(408, 76);
			this.ed2.Margin = new System.Windows.Forms.Padding(4);
			this.ed2.Name = "ed2";
			this.ed2.Size = new System.Drawing.Size(103, 32);
			this.ed2.TabIndex = 103;
			this.ed2.TextValue = "";
			// 
			// ed1
			// 
			this.ed1.AutoSize = true;
			this.ed1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ed1.Location = new System.Drawing.Point(408, 46);
			this.ed1.Margin = new System.Windows.Forms.Padding(4);
			this.ed1.Name = "ed1";
			this.ed1.Size = new System.Drawing.Size(103, 32);
			this.ed1.TabIndex = 101;
			this.ed1.TextValue = "";
			// 
			// countVacationDaysLbl
			// 
			this.countVacationDaysLbl.AutoSize = true;
			this.countVacationDaysLbl.Location = new System.Drawing.Point(623, 471);
			this.countVacationDaysLbl.Name = "countVacationDaysLbl";
			this.countVacationDaysLbl.Size = new System.Drawing.Size(156, 18);
			this.countVacationDaysLbl.TabIndex = 166;
			this.countVacationDaysLbl.Text = "К-сть днів (год.) відр.";
			// 
			// countVacationDaysTxtBox
			// 
			this.countVacationDaysTxtBox.Location = new System.Drawing.Point(626, 498);
			this.countVacationDaysTxtBox.Name = "countVacationDaysTxtBox";
			this.countVacationDaysTxtBox.Size = new System.Drawing.Size(144, 24);
			this.countVacationDaysTxtBox.TabIndex = 165;
			// 
			// mediumSumLbl
			// 
			this.mediumSumLbl.AutoSize = true;
			this.mediumSumLbl.Location = new System.Drawing.Point(454, 148);
			this.mediumSumLbl.Name = "mediumSumLbl";
			this.mediumSumLbl.Size = new System.Drawing.Size(119, 18);
			this.mediumSumLbl.TabIndex = 164;
			this.mediumSumLbl.Text = "Середній тариф";
			// 
			// mediumSumTxtBox
			// 
			this.mediumSumTxtBox.Location = new System.Drawing.Point(585, 145);
			this.mediumSumTxtBox.Name = "mediumSumTxtBox";
			this.mediumSumTxtBox.Size = new System.Drawing.Size(97, 24);
			this.mediumSumTxtBox.TabIndex = 163;
			this.mediumSumTxtBox.TextChanged += new System.EventHandler(this.mediumSumTxtBox_TextChanged);
			// 
			// sumFromNakLbl
			// 
			this.sumFromNakLbl.AutoSize = true;
			this.sumFromNakLbl.Location = new System.Drawing.Point(454, 123);
			this.sumFromNakLbl.Name = "sumFromNakLbl";
			this.sumFromNakLbl.Size = new System.Drawing.Size(129, 18);
			this.sumFromNakLbl.TabIndex = 162;
			this.sumFromNakLbl.Text = "По нарахуванням";
			// 
			// sumFromNakTxtBox
			// 
			this.sumFromNakTxtBox.Location = new System.Drawing.Point(585, 120);
			this.sumFromNakTxtBox.Name = "sumFromNakTxtBox";
			this.sumFromNakTxtBox.Size = new System.Drawing.Size(97, 24);
			this.sumFromNakTxtBox.TabIndex = 161;
			this.sumFromNakTxtBox.TextChanged += new System.EventHandler(this.countkalendardayTxtBox_TextChanged);
			// 
			// countkalendardayLbl
			// 
			this.countkalendardayLbl.AutoSize = true;
			this.countkalendardayLbl.Location = new System.Drawing.Point(454, 97);
			this.countkalendardayLbl.Name = "countkalendardayLbl";
			this.countkalendardayLbl.Size = new System.Drawing.Size(154, 18);
			this.countkalendardayLbl.TabIndex = 160;
			this.countkalendardayLbl.Text = "К-сть роб. днів (год.)";
			// 
			// countkalendardayTxtBox
			// 
			this.countkalendardayTxtBox.Location = new System.Drawing.Point(618, 94);
			this.countkalendardayTxtBox.Name = "countkalendardayTxtBox";
			this.countkalendardayTxtBox.Size = new System.Drawing.Size(64, 24);
			this.countkalendardayTxtBox.TabIndex = 159;
			this.countkalendardayTxtBox.TextChanged += new System.EventHandler(this.countkalendardayTxtBox_TextChanged);
			// 
			// codeNUotherCBox
			// 
			this.codeNUotherCBox.DataSource = null;
			this.codeNUotherCBox.DisplayMember = "";
			this.codeNUotherCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.codeNUotherCBox.Location = new System.Drawing.Point(364, 34);
			this.codeNUotherCBox.Margin = new System.Windows.Forms.Padding(4);
			this.codeNUotherCBox.Name = "codeNUotherCBox";
			this.codeNUotherCBox.SelectedItem = null;
			this.codeNUotherCBox.SelectedValue = null;
			this.codeNUotherCBox.ShowAddBtn = false;
			this.codeNUotherCBox.Size = new System.Drawing.Size(136, 26);
			this.codeNUotherCBox.TabIndex = 182;
			this.codeNUotherCBox.ValueMember = "";
			this.codeNUotherCBox.Visible = false;
			// 
			// codeNUcurCBox
			// 
			this.codeNUcurCBox.DataSource = null;
			this.codeNUcurCBox.DisplayMember = "";
			this.codeNUcurCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.codeNUcurCBox.Location = new System.Drawing.Point(364, 5);
			this.codeNUcurCBox.Margin = new System.Windows.Forms.Padding(4);
			this.codeNUcurCBox.Name = "codeNUcurCBox";
			this.codeNUcurCBox.SelectedItem = null;
			this.codeNUcurCBox.SelectedValue = null;
			this.codeNUcurCBox.ShowAddBtn = false;
			this.codeNUcurCBox.Size = new System.Drawing.Size(136, 26);
			this.codeNUcurCBox.TabIndex = 181;
			this.codeNUcurCBox.ValueMember = "";
			this.codeNUcurCBox.Visible = false;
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
			// isCalcFromDays
			// 
			this.isCalcFromDays.AutoSize = true;
			this.isCalcFromDays.Checked = true;
			this.isCalcFromDays.CheckState = System.Windows.Forms.CheckState.Checked;
			this.isCalcFromDays.Location = new System.Drawing.Point(10, 54);
			this.isCalcFromDays.Name = "isCalcFromDays";
			this.isCalcFromDays.Size = new System.Drawing.Size(154, 22);
			this.isCalcFromDays.TabIndex = 183;
			this.isCalcFromDays.Text = "розрахунок у днях";
			this.isCalcFromDays.UseVisualStyleBackColor = true;
			// 
			// monthRCalcChBox
			// 
			this.monthRCalcChBox.AutoSize = true;
			this.monthRCalcChBox.Location = new System.Drawing.Point(677, 33);
			this.monthRCalcChBox.Name = "monthRCalcChBox";
			this.monthRCalcChBox.Size = new System.Drawing.Size(131, 22);
			this.monthRCalcChBox.TabIndex = 184;
			this.monthRCalcChBox.Text = "Розрах. місяць";
			this.monthRCalcChBox.UseVisualStyleBackColor = true;
			// 
			// isCalcOnlySicklistForSSChBox
			// 
			this.isCalcOnlySicklistForSSChBox.AutoSize = true;
			this.isCalcOnlySicklistForSSChBox.Checked = true;
			this.isCalcOnlySicklistForSSChBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.isCalcOnlySicklistForSSChBox.Location = new System.Drawing.Point(733, 260);
			this.isCalcOnlySicklistForSSChBox.Name = "isCalcOnlySicklistForSSChBox";
			this.isCalcOnlySicklistForSSChBox.Size = new System.Drawing.Size(128, 22);
			this.isCalcOnlySicklistForSSChBox.TabIndex = 185;
			this.isCalcOnlySicklistForSSChBox.Text = "за рахунок СС";
			this.isCalcOnlySicklistForSSChBox.UseVisualStyleBackColor = true;
			this.isCalcOnlySicklistForSSChBox.Visible = false;
			// 
			// sumItogLbl
			// 
			this.sumItogLbl.AutoSize = true;
			this.sumItogLbl.Location = new System.Drawing.Point(623, 411);
			this.sumItogLbl.Name = "sumItogLbl";
			this.sumItogLbl.Size = new System.Drawing.Size(147, 18);
			this.sumItogLbl.TabIndex = 187;
			this.sumItogLbl.Text = "Всього нараховано:";
			// 
			// sumItogTxtBox
			// 
			this.sumItogTxtBox.Location = new System.Drawing.Point(626, 436);
			this.sumItogTxtBox.Name = "sumItogTxtBox";
			this.sumItogTxtBox.Size = new System.Drawing.Size(144, 24);
			this.sumItogTxtBox.TabIndex = 186;
			// 
			// PerfectZPGB
			// 
			this.PerfectZPGB.Controls.Add(this.CountWorkDaysPerfectZPLbl);
			this.PerfectZPGB.Controls.Add(this.SumPerfectZPLbl);
			this.PerfectZPGB.Controls.Add(this.MonthPerfectZPLbl);
			this.PerfectZPGB.Controls.Add(this.CountWorkDaysPerfectZPTxtBox);
			this.PerfectZPGB.Controls.Add(this.SumPerfectZPTxtBox);
			this.PerfectZPGB.Controls.Add(this.MonthPerfectZPDTxtBox);
			this.PerfectZPGB.Location = new System.Drawing.Point(15, 211);
			this.PerfectZPGB.Name = "PerfectZPGB";
			this.PerfectZPGB.Size = new System.Drawing.Size(433, 71);
			this.PerfectZPGB.TabIndex = 188;
			this.PerfectZPGB.TabStop = false;
			this.PerfectZPGB.Text = "Денний заробіток";
			// 
			// CountWorkDaysPerfectZPLbl
			// 
			this.CountWorkDaysPerfectZPLbl.AutoSize = true;
			this.CountWorkDaysPerfectZPLbl.Location = new System.Drawing.Point(361, 17);
			this.CountWorkDaysPerfectZPLbl.Name = "CountWorkDaysPerfectZPLbl";
			this.CountWorkDaysPerfectZPLbl.Size = new System.Drawing.Size(73, 18);
			this.CountWorkDaysPerfectZPLbl.TabIndex = 98;
			this.CountWorkDaysPerfectZPLbl.Text = "Дні (год.)";
			// 
			// SumPerfectZPLbl
			// 
			this.SumPerfectZPLbl.AutoSize = true;
			this.SumPerfectZPLbl.Location = new System.Drawing.Point(288, 17);
			this.SumPerfectZPLbl.Name = "SumPerfectZPLbl";
			this.SumPerfectZPLbl.Size = new System.Drawing.Size(45, 18);
			this.SumPerfectZPLbl.TabIndex = 97;
			this.SumPerfectZPLbl.Text = "Сума";
			// 
			// MonthPerfectZPLbl
			// 
			this.MonthPerfectZPLbl.AutoSize = true;
			this.MonthPerfectZPLbl.Location = new System.Drawing.Point(9, 20);
			this.MonthPerfectZPLbl.Name = "MonthPerfectZPLbl";
			this.MonthPerfectZPLbl.Size = new System.Drawing.Size(56, 18);
			this.MonthPerfectZPLbl.TabIndex = 96;
			this.MonthPerfectZPLbl.Text = "Місяць";
			// 
			// CountWorkDaysPerfectZPTxtBox
			// 
			this.CountWorkDaysPerfectZPTxtBox.Location = new System.Drawing.Point(369, 38);
			this.CountWorkDaysPerfectZPTxtBox.Name = "CountWorkDaysPerfectZPTxtBox";
			this.CountWorkDaysPerfectZPTxtBox.Size = new System.Drawing.Size(58, 24);
			this.CountWorkDaysPerfectZPTxtBox.TabIndex = 95;
			this.CountWorkDaysPerfectZPTxtBox.TextChanged += new System.EventHandler(this.SumPerfectZPTxtBox_TextChanged);
			// 
			// SumPerfectZPTxtBox
			// 
			this.SumPerfectZPTxtBox.Location = new System.Drawing.Point(263, 38);
			this.SumPerfectZPTxtBox.Name = "SumPerfectZPTxtBox";
			this.SumPerfectZPTxtBox.Size = new System.Drawing.Size(100, 24);
			this.SumPerfectZPTxtBox.TabIndex = 94;
			this.SumPerfectZPTxtBox.TextChanged += new System.EventHandler(this.SumPerfectZPTxtBox_TextChanged);
			// 
			// MonthPerfectZPDTxtBox
			// 
			this.MonthPerfectZPDTxtBox.AutoSize = true;
			this.MonthPerfectZPDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MonthPerfectZPDTxtBox.Location = new System.Drawing.Point(5, 33);
			this.MonthPerfectZPDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.MonthPerfectZPDTxtBox.Name = "MonthPerfectZPDTxtBox";
			this.MonthPerfectZPDTxtBox.Size = new System.Drawing.Size(103, 32);
			this.MonthPerfectZPDTxtBox.TabIndex = 51;
			this.MonthPerfectZPDTxtBox.TextValue = "";
			// 
			// mediumSumPerfectZPLbl
			// 
			this.mediumSumPerfectZPLbl.AutoSize = true;
			this.mediumSumPerfectZPLbl.Location = new System.Drawing.Point(454, 252);
			this.mediumSumPerfectZPLbl.Name = "mediumSumPerfectZPLbl";
			this.mediumSumPerfectZPLbl.Size = new System.Drawing.Size(119, 18);
			this.mediumSumPerfectZPLbl.TabIndex = 190;
			this.mediumSumPerfectZPLbl.Text = "Середній тариф";
			// 
			// mediumSumPerfectZPTxtBox
			// 
			this.mediumSumPerfectZPTxtBox.Location = new System.Drawing.Point(585, 249);
			this.mediumSumPerfectZPTxtBox.Name = "mediumSumPerfectZPTxtBox";
			this.mediumSumPerfectZPTxtBox.Size = new System.Drawing.Size(97, 24);
			this.mediumSumPerfectZPTxtBox.TabIndex = 189;
			this.mediumSumPerfectZPTxtBox.TextChanged += new System.EventHandler(this.mediumSumPerfectZPTxtBox_TextChanged);
			// 
			// tarifForCalcLbl
			// 
			this.tarifForCalcLbl.AutoSize = true;
			this.tarifForCalcLbl.Location = new System.Drawing.Point(623, 353);
			this.tarifForCalcLbl.Name = "tarifForCalcLbl";
			this.tarifForCalcLbl.Size = new System.Drawing.Size(235, 18);
			this.tarifForCalcLbl.TabIndex = 192;
			this.tarifForCalcLbl.Text = "Середній тариф для розрахунку:";
			// 
			// tarifForCalcTxtBox
			// 
			this.tarifForCalcTxtBox.Location = new System.Drawing.Point(626, 380);
			this.tarifForCalcTxtBox.Name = "tarifForCalcTxtBox";
			this.tarifForCalcTxtBox.Size = new System.Drawing.Size(144, 24);
			this.tarifForCalcTxtBox.TabIndex = 191;
			this.tarifForCalcTxtBox.TextChanged += new System.EventHandler(this.tarifForCalcTxtBox_TextChanged);
			// 
			// InfoLbl
			// 
			this.InfoLbl.AutoSize = true;
			this.InfoLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.InfoLbl.ForeColor = System.Drawing.Color.Red;
			this.InfoLbl.Location = new System.Drawing.Point(623, 301);
			this.InfoLbl.Name = "InfoLbl";
			this.InfoLbl.Size = new System.Drawing.Size(43, 13);
			this.InfoLbl.TabIndex = 193;
			this.InfoLbl.Text = "Инфо:";
			this.InfoLbl.Visible = false;
			// 
			// nnakazLbl
			// 
			this.nnakazLbl.AutoSize = true;
			this.nnakazLbl.Location = new System.Drawing.Point(730, 67);
			this.nnakazLbl.Name = "nnakazLbl";
			this.nnakazLbl.Size = new System.Drawing.Size(82, 18);
			this.nnakazLbl.TabIndex = 195;
			this.nnakazLbl.Text = "№ назказу";
			// 
			// nnakazTxtBox
			// 
			this.nnakazTxtBox.Location = new System.Drawing.Point(733, 89);
			this.nnakazTxtBox.Name = "nnakazTxtBox";
			this.nnakazTxtBox.Size = new System.Drawing.Size(109, 24);
			this.nnakazTxtBox.TabIndex = 194;
			// 
			// datenakazDTxtBox
			// 
			this.datenakazDTxtBox.AutoSize = true;
			this.datenakazDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.datenakazDTxtBox.Location = new System.Drawing.Point(733, 136);
			this.datenakazDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.datenakazDTxtBox.Name = "datenakazDTxtBox";
			this.datenakazDTxtBox.Size = new System.Drawing.Size(103, 32);
			this.datenakazDTxtBox.TabIndex = 196;
			this.datenakazDTxtBox.TextValue = "";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(730, 116);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(94, 18);
			this.label9.TabIndex = 197;
			this.label9.Text = "Дата наказу";
			// 
			// isCalcHolidays
			// 
			this.isCalcHolidays.AutoSize = true;
			this.isCalcHolidays.Checked = true;
			this.isCalcHolidays.CheckState = System.Windows.Forms.CheckState.Checked;
			this.isCalcHolidays.Location = new System.Drawing.Point(180, 57);
			this.isCalcHolidays.Name = "isCalcHolidays";
			this.isCalcHolidays.Size = new System.Drawing.Size(194, 22);
			this.isCalcHolidays.TabIndex = 198;
			this.isCalcHolidays.Text = "розрахунок з нероб. дн.";
			this.isCalcHolidays.UseVisualStyleBackColor = true;
			// 
			// CreateBusinessTripForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(868, 597);
			this.Name = "CreateBusinessTripForm";
			this.Text = "Розрахунок відрядження";
			this.Load += new System.EventHandler(this.CreateBusinessTripForm_Load);
			this.buttonsPanel.ResumeLayout(false);
			this.workPanel.ResumeLayout(false);
			this.workPanel.PerformLayout();
			this.nakGBox.ResumeLayout(false);
			this.nakGBox.PerformLayout();
			this.sumVacationFromMonthGBox.ResumeLayout(false);
			this.sumVacationFromMonthGBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
			this.PerfectZPGB.ResumeLayout(false);
			this.PerfectZPGB.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label datebeginWorkLbl;
		private System.Windows.Forms.Label dataBeginLbl;
		private DateTextBox.DateTextBox dataBeginDTxtBox;
		private DateTextBox.DateTextBox datebeginWorkDTxtBox;
		private System.Windows.Forms.TextBox nu1TxtBox;
		private System.Windows.Forms.Label codeNUcurLbl;
		private System.Windows.Forms.TextBox posadOkladTxtBox;
		private System.Windows.Forms.Label posadOkladLbl;
		private DateTextBox.DateTextBox monthForViborDTxtBox;
		private System.Windows.Forms.Label monthForViborLbl;
		private System.Windows.Forms.Button getDataFromJournalnakBtn;
		private System.Windows.Forms.GroupBox nakGBox;
		private System.Windows.Forms.TextBox sr12TxtBox;
		private System.Windows.Forms.TextBox sr11TxtBox;
		private System.Windows.Forms.TextBox sr10TxtBox;
		private System.Windows.Forms.TextBox sr9TxtBox;
		private System.Windows.Forms.TextBox sr7TxtBox;
		private System.Windows.Forms.TextBox sr8TxtBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox gd1TxtBox;
		private System.Windows.Forms.TextBox gd2TxtBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox psr1TxtBox;
		private System.Windows.Forms.TextBox psr2TxtBox;
		private System.Windows.Forms.TextBox sr6TxtBox;
		private System.Windows.Forms.TextBox sr5TxtBox;
		private System.Windows.Forms.TextBox sr4TxtBox;
		private System.Windows.Forms.TextBox sr3TxtBox;
		private System.Windows.Forms.TextBox sr1TxtBox;
		private System.Windows.Forms.TextBox sr2TxtBox;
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
		private System.Windows.Forms.GroupBox sumVacationFromMonthGBox;
		private System.Windows.Forms.Label svDniLbl;
		private System.Windows.Forms.Label countVacationDaysLbl;
		private System.Windows.Forms.TextBox countVacationDaysTxtBox;
		private System.Windows.Forms.Label mediumSumLbl;
		private System.Windows.Forms.TextBox mediumSumTxtBox;
		private System.Windows.Forms.Label sumFromNakLbl;
		private System.Windows.Forms.TextBox sumFromNakTxtBox;
		private System.Windows.Forms.Label countkalendardayLbl;
		private System.Windows.Forms.TextBox countkalendardayTxtBox;
		private System.Windows.Forms.TextBox countSvyatDni6TxtBox;
		private System.Windows.Forms.TextBox countSvyatDni5TxtBox;
		private System.Windows.Forms.TextBox countSvyatDni4TxtBox;
		private System.Windows.Forms.TextBox countSvyatDni3TxtBox;
		private System.Windows.Forms.TextBox countSvyatDni2TxtBox;
		private System.Windows.Forms.TextBox countSvyatDni1TxtBox;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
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
		private DateTextBox.DateTextBox bd6;
		private DateTextBox.DateTextBox bd5;
		private DateTextBox.DateTextBox bd4;
		private DateTextBox.DateTextBox bd3;
		private DateTextBox.DateTextBox bd2;
		private DateTextBox.DateTextBox bd1;
		private DateTextBox.DateTextBox ed6;
		private DateTextBox.DateTextBox ed5;
		private DateTextBox.DateTextBox ed4;
		private DateTextBox.DateTextBox ed3;
		private DateTextBox.DateTextBox ed2;
		private DateTextBox.DateTextBox ed1;
		private ExtendedComboBox.ExtendedComboBox codeNUotherCBox;
		private ExtendedComboBox.ExtendedComboBox codeNUcurCBox;
		private System.Data.DataSet reportDataSet;
		private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
		private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
		private System.Windows.Forms.CheckBox isCalcFromDays;
		private System.Windows.Forms.CheckBox monthRCalcChBox;
		private System.Windows.Forms.CheckBox isCalcOnlySicklistForSSChBox;
		private System.Windows.Forms.Label sumItogLbl;
		private System.Windows.Forms.TextBox sumItogTxtBox;
		private System.Windows.Forms.GroupBox PerfectZPGB;
		private System.Windows.Forms.Label CountWorkDaysPerfectZPLbl;
		private System.Windows.Forms.Label SumPerfectZPLbl;
		private System.Windows.Forms.Label MonthPerfectZPLbl;
		private System.Windows.Forms.TextBox CountWorkDaysPerfectZPTxtBox;
		private System.Windows.Forms.TextBox SumPerfectZPTxtBox;
		private DateTextBox.DateTextBox MonthPerfectZPDTxtBox;
		private System.Windows.Forms.Label mediumSumPerfectZPLbl;
		private System.Windows.Forms.TextBox mediumSumPerfectZPTxtBox;
		private System.Windows.Forms.Label tarifForCalcLbl;
		private System.Windows.Forms.TextBox tarifForCalcTxtBox;
		private System.Windows.Forms.Label InfoLbl;
		private System.Windows.Forms.Label nnakazLbl;
		private System.Windows.Forms.TextBox nnakazTxtBox;
		private DateTextBox.DateTextBox datenakazDTxtBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox isCalcHolidays;
	}
}
