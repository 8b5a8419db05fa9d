namespace Talnovio.WC.Sotrudnik
{
    partial class SotrudnikAddEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SotrudnikAddEditForm));
            this.sotrudnikTabControl = new System.Windows.Forms.TabControl();
            this.allTabPage = new System.Windows.Forms.TabPage();
            this.lblNumNakAtt = new System.Windows.Forms.Label();
            this.txtNumNakAtestWorkPlace = new System.Windows.Forms.TextBox();
            this.dTxtWorkPlaceAtt = new DateTextBox.DateTextBox();
            this.lblDateAttWorkPlace = new System.Windows.Forms.Label();
            this.tarifsCBox = new System.Windows.Forms.ComboBox();
            this.tarifsLbl = new System.Windows.Forms.Label();
            this.repplaceSourceForJNBtn = new System.Windows.Forms.Button();
            this.createSicklistPBtn = new System.Windows.Forms.Button();
            this.createVacationWBtn = new System.Windows.Forms.Button();
            this.createBusinessTripBtn = new System.Windows.Forms.Button();
            this.btnJournalNakInfo = new System.Windows.Forms.Button();
            this.createPayDocBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSumValue = new System.Windows.Forms.Label();
            this.lblCodeValue = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblOkladMsg = new System.Windows.Forms.Label();
            this.createSicklistBtn = new System.Windows.Forms.Button();
            this.createVacationBtn = new System.Windows.Forms.Button();
            this.changOkladBtn = new System.Windows.Forms.Button();
            this.calcOnleaveBtn = new System.Windows.Forms.Button();
            this.rankCBox = new System.Windows.Forms.ComboBox();
            this.rankLbl = new System.Windows.Forms.Label();
            this.nationalityCBox = new System.Windows.Forms.ComboBox();
            this.nationalityLbl = new System.Windows.Forms.Label();
            this.nametypeesvCBox = new System.Windows.Forms.ComboBox();
            this.nametypeesvLbl = new System.Windows.Forms.Label();
            this.avanceprocTxtBox = new System.Windows.Forms.TextBox();
            this.avanceprocLbl = new System.Windows.Forms.Label();
            this.graphTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.positionsTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.departmantsTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.PB = new System.Windows.Forms.PictureBox();
            this.payplaceCBox = new System.Windows.Forms.ComboBox();
            this.typeassuranceCBox = new System.Windows.Forms.ComboBox();
            this.pentaxCBox = new System.Windows.Forms.ComboBox();
            this.proftaxcalcCBox = new System.Windows.Forms.ComboBox();
            this.spetsstazhCBox = new System.Windows.Forms.ComboBox();
            this.kekvCBox = new System.Windows.Forms.ComboBox();
            this.sourcefinanceCBox = new System.Windows.Forms.ComboBox();
            this.sotrudniktypeCBox = new System.Windows.Forms.ComboBox();
            this.kategoryCBox = new System.Windows.Forms.ComboBox();
            this.repfioTxtBox = new System.Windows.Forms.TextBox();
            this.fiorepLbl = new System.Windows.Forms.Label();
            this.avancesumTxtBox = new System.Windows.Forms.TextBox();
            this.avanceLbl = new System.Windows.Forms.Label();
            this.kekvLbl = new System.Windows.Forms.Label();
            this.sourceLbl = new System.Windows.Forms.Label();
            this.assuranceLbl = new System.Windows.Forms.Label();
            this.pensiontaxLbl = new System.Windows.Forms.Label();
            this.profcalcLbl = new System.Windows.Forms.Label();
            this.spetsstazhLbl = new System.Windows.Forms.Label();
            this.typeworkLbl = new System.Windows.Forms.Label();
            this.bankaccountTxtBox = new System.Windows.Forms.TextBox();
            this.bankLbl = new System.Windows.Forms.Label();
            this.payLbl = new System.Windows.Forms.Label();
            this.enddataLbl = new System.Windows.Forms.Label();
            this.begindataLbl = new System.Windows.Forms.Label();
            this.kategoryLbl = new System.Windows.Forms.Label();
            this.graphLbl = new System.Windows.Forms.Label();
            this.positionsLbl = new System.Windows.Forms.Label();
            this.depLbl = new System.Windows.Forms.Label();
            this.begworkdateDTxtBox = new DateTextBox.DateTextBox();
            this.endworkdateDTxtBox = new DateTextBox.DateTextBox();
            this.endworkdate1dfLbl = new System.Windows.Forms.Label();
            this.endworkdate1dfDTxtBox = new DateTextBox.DateTextBox();
            this.onceTabPage = new System.Windows.Forms.TabPage();
            this.constTabPage = new System.Windows.Forms.TabPage();
            this.privelegeTabPage = new System.Windows.Forms.TabPage();
            this.tabelTabPage = new System.Windows.Forms.TabPage();
            this.nakTabPage = new System.Windows.Forms.TabPage();
            this.calcTabPage = new System.Windows.Forms.TabPage();
            this.expTabPage = new System.Windows.Forms.TabPage();
            this.prepaymentTabPage = new System.Windows.Forms.TabPage();
            this.indexsationPage = new System.Windows.Forms.TabPage();
            this.toppanel = new System.Windows.Forms.Panel();
            this.sexCBox = new System.Windows.Forms.ComboBox();
            this.sexLbl = new System.Windows.Forms.Label();
            this.idcodeTxtBox = new System.Windows.Forms.TextBox();
            this.idcodeLbl = new System.Windows.Forms.Label();
            this.fioTxtBox = new System.Windows.Forms.TextBox();
            this.tabnumberTxtBox = new System.Windows.Forms.TextBox();
            this.fioLbl = new System.Windows.Forms.Label();
            this.tabnLbl = new System.Windows.Forms.Label();
            this.recalcZPlastMonthBtn = new System.Windows.Forms.Button();
            this.rbtnPeriodData = new System.Windows.Forms.RadioButton();
            this.rbtnAsllData = new System.Windows.Forms.RadioButton();
            this.dtxtBoxBegPeriod = new DateTextBox.DateTextBox();
            this.dtxtBoxEndPeriod = new DateTextBox.DateTextBox();
            this.lblEndPeriod = new System.Windows.Forms.Label();
            this.btnApplyFiltr = new System.Windows.Forms.Button();
            this.filterForNakGroupBox = new System.Windows.Forms.GroupBox();
            this.getNakBtn = new System.Windows.Forms.Button();
            this.isDaterNakChBox = new System.Windows.Forms.CheckBox();
            this.monthNakDTxtBox = new DateTextBox.DateTextBox();
            this.cm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.sotrudnikTabControl.SuspendLayout();
            this.allTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB)).BeginInit();
            this.toppanel.SuspendLayout();
            this.filterForNakGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Location = new System.Drawing.Point(814, 21);
            this.myApplyBtn.Text = "Зберегти";
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.lblEndPeriod);
            this.buttonsPanel.Controls.Add(this.filterForNakGroupBox);
            this.buttonsPanel.Controls.Add(this.btnApplyFiltr);
            this.buttonsPanel.Controls.Add(this.dtxtBoxEndPeriod);
            this.buttonsPanel.Controls.Add(this.recalcZPlastMonthBtn);
            this.buttonsPanel.Controls.Add(this.dtxtBoxBegPeriod);
            this.buttonsPanel.Controls.Add(this.rbtnAsllData);
            this.buttonsPanel.Controls.Add(this.rbtnPeriodData);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 492);
            this.buttonsPanel.Size = new System.Drawing.Size(1049, 64);
            this.buttonsPanel.Controls.SetChildIndex(this.closeBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.myApplyBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.rbtnPeriodData, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.rbtnAsllData, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.dtxtBoxBegPeriod, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.recalcZPlastMonthBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.dtxtBoxEndPeriod, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.btnApplyFiltr, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.filterForNakGroupBox, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.lblEndPeriod, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.printBtn, 0);
            // 
            // splitter
            // 
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.toppanel);
            this.splitter.Panel1.Controls.Add(this.sotrudnikTabControl);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Panel1MinSize = 0;
            this.splitter.Panel2MinSize = 0;
            this.splitter.Size = new System.Drawing.Size(1049, 467);
            this.splitter.SplitterDistance = 431;
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(934, 21);
            this.closeBtn.Text = "Закрити";
            // 
            // sotrudnikTabControl
            // 
            this.sotrudnikTabControl.Controls.Add(this.allTabPage);
            this.sotrudnikTabControl.Controls.Add(this.onceTabPage);
            this.sotrudnikTabControl.Controls.Add(this.constTabPage);
            this.sotrudnikTabControl.Controls.Add(this.privelegeTabPage);
            this.sotrudnikTabControl.Controls.Add(this.tabelTabPage);
            this.sotrudnikTabControl.Controls.Add(this.nakTabPage);
            this.sotrudnikTabControl.Controls.Add(this.calcTabPage);
            this.sotrudnikTabControl.Controls.Add(this.expTabPage);
            this.sotrudnikTabControl.Controls.Add(this.prepaymentTabPage);
            this.sotrudnikTabControl.Controls.Add(this.indexsationPage);
            this.sotrudnikTabControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sotrudnikTabControl.Location = new System.Drawing.Point(0, 53);
            this.sotrudnikTabControl.Name = "sotrudnikTabControl";
            this.sotrudnikTabControl.SelectedIndex = 0;
            this.sotrudnikTabControl.Size = new System.Drawing.Size(1049, 378);
            this.sotrudnikTabControl.TabIndex = 0;
            this.sotrudnikTabControl.SelectedIndexChanged += new System.EventHandler(this.sotrudnikTabControl_SelectedIndexChanged);
            // 
            // allTabPage
            // 
            this.allTabPage.Controls.Add(this.lblNumNakAtt);
            this.allTabPage.Controls.Add(this.txtNumNakAtestWorkPlace);
            this.allTabPage.Controls.Add(this.dTxtWorkPlaceAtt);
            this.allTabPage.Controls.Add(this.lblDateAttWorkPlace);
            this.allTabPage.Controls.Add(this.tarifsCBox);
            this.allTabPage.Controls.Add(this.tarifsLbl);
            this.allTabPage.Controls.Add(this.repplaceSourceForJNBtn);
            this.allTabPage.Controls.Add(this.createSicklistPBtn);
            this.allTabPage.Controls.Add(this.createVacationWBtn);
            this.allTabPage.Controls.Add(this.createBusinessTripBtn);
            this.allTabPage.Controls.Add(this.btnJournalNakInfo);
            this.allTabPage.Controls.Add(this.createPayDocBtn);
            this.allTabPage.Controls.Add(this.label1);
            this.allTabPage.Controls.Add(this.lblSumValue);
            this.allTabPage.Controls.Add(this.lblCodeValue);
            this.allTabPage.Controls.Add(this.lblCode);
            this.allTabPage.Controls.Add(this.lblOkladMsg);
            this.allTabPage.Controls.Add(this.createSicklistBtn);
            this.allTabPage.Controls.Add(this.createVacationBtn);
            this.allTabPage.Controls.Add(this.changOkladBtn);
            this.allTabPage.Controls.Add(this.calcOnleaveBtn);
            this.allTabPage.Controls.Add(this.rankCBox);
            this.allTabPage.Controls.Add(this.rankLbl);
            this.allTabPage.Controls.Add(this.nationalityCBox);
            this.allTabPage.Controls.Add(this.nationalityLbl);
            this.allTabPage.Controls.Add(this.nametypeesvCBox);
            this.allTabPage.Controls.Add(this.nametypeesvLbl);
            this.allTabPage.Controls.Add(this.avanceprocTxtBox);
            this.allTabPage.Controls.Add(this.avanceprocLbl);
            this.allTabPage.Controls.Add(this.graphTxtBox);
            this.allTabPage.Controls.Add(this.positionsTxtBox);
            this.allTabPage.Controls.Add(this.departmantsTxtBox);
            this.allTabPage.Controls.Add(this.PB);
            this.allTabPage.Controls.Add(this.payplaceCBox);
            this.allTabPage.Controls.Add(this.typeassuranceCBox);
            this.allTabPage.Controls.Add(this.pentaxCBox);
            this.allTabPage.Controls.Add(this.proftaxcalcCBox);
            this.allTabPage.Controls.Add(this.spetsstazhCBox);
            this.allTabPage.Controls.Add(this.kekvCBox);
            this.allTabPage.Controls.Add(this.sourcefinanceCBox);
            this.allTabPage.Controls.Add(this.sotrudniktypeCBox);
            this.allTabPage.Controls.Add(this.kategoryCBox);
            this.allTabPage.Controls.Add(this.repfioTxtBox);
            this.allTabPage.Controls.Add(this.fiorepLbl);
            this.allTabPage.Controls.Add(this.avancesumTxtBox);
            this.allTabPage.Controls.Add(this.avanceLbl);
            this.allTabPage.Controls.Add(this.kekvLbl);
            this.allTabPage.Controls.Add(this.sourceLbl);
            this.allTabPage.Controls.Add(this.assuranceLbl);
            this.allTabPage.Controls.Add(this.pensiontaxLbl);
            this.allTabPage.Controls.Add(this.profcalcLbl);
            this.allTabPage.Controls.Add(this.spetsstazhLbl);
            this.allTabPage.Controls.Add(this.typeworkLbl);
            this.allTabPage.Controls.Add(this.bankaccountTxtBox);
            this.allTabPage.Controls.Add(this.bankLbl);
            this.allTabPage.Controls.Add(this.payLbl);
            this.allTabPage.Controls.Add(this.enddataLbl);
            this.allTabPage.Controls.Add(this.begindataLbl);
            this.allTabPage.Controls.Add(this.kategoryLbl);
            this.allTabPage.Controls.Add(this.graphLbl);
            this.allTabPage.Controls.Add(this.positionsLbl);
            this.allTabPage.Controls.Add(this.depLbl);
            this.allTabPage.Controls.Add(this.begworkdateDTxtBox);
            this.allTabPage.Controls.Add(this.endworkdateDTxtBox);
            this.allTabPage.Controls.Add(this.endworkdate1dfLbl);
            this.allTabPage.Controls.Add(this.endworkdate1dfDTxtBox);
            this.allTabPage.Location = new System.Drawing.Point(4, 27);
            this.allTabPage.Name = "allTabPage";
            this.allTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.allTabPage.Size = new System.Drawing.Size(1041, 347);
            this.allTabPage.TabIndex = 0;
            this.allTabPage.Text = "Загальне";
            this.allTabPage.UseVisualStyleBackColor = true;
            this.allTabPage.Click += new System.EventHandler(this.allTabPage_Click);
            // 
            // lblNumNakAtt
            // 
            this.lblNumNakAtt.AutoSize = true;
            this.lblNumNakAtt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNumNakAtt.Location = new System.Drawing.Point(530, 255);
            this.lblNumNakAtt.Name = "lblNumNakAtt";
            this.lblNumNakAtt.Size = new System.Drawing.Size(90, 13);
            this.lblNumNakAtt.TabIndex = 129;
            this.lblNumNakAtt.Text = "№ атест.наказу ";
            // 
            // txtNumNakAtestWorkPlace
            // 
            this.txtNumNakAtestWorkPlace.Location = new System.Drawing.Point(619, 251);
            this.txtNumNakAtestWorkPlace.Margin = new System.Windows.Forms.Padding(4);
            this.txtNumNakAtestWorkPlace.Name = "txtNumNakAtestWorkPlace";
            this.txtNumNakAtestWorkPlace.Size = new System.Drawing.Size(104, 24);
            this.txtNumNakAtestWorkPlace.TabIndex = 128;
            // 
            // dTxtWorkPlaceAtt
            // 
            this.dTxtWorkPlaceAtt.AutoSize = true;
            this.dTxtWorkPlaceAtt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dTxtWorkPlaceAtt.Location = new System.Drawing.Point(420, 247);
            this.dTxtWorkPlaceAtt.Margin = new System.Windows.Forms.Padding(4);
            this.dTxtWorkPlaceAtt.Name = "dTxtWorkPlaceAtt";
            this.dTxtWorkPlaceAtt.Size = new System.Drawing.Size(103, 32);
            this.dTxtWorkPlaceAtt.TabIndex = 127;
            this.dTxtWorkPlaceAtt.TextValue = "";
            // 
            // lblDateAttWorkPlace
            // 
            this.lblDateAttWorkPlace.AutoSize = true;
            this.lblDateAttWorkPlace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDateAttWorkPlace.Location = new System.Drawing.Point(299, 259);
            this.lblDateAttWorkPlace.Name = "lblDateAttWorkPlace";
            this.lblDateAttWorkPlace.Size = new System.Drawing.Size(116, 13);
            this.lblDateAttWorkPlace.TabIndex = 126;
            this.lblDateAttWorkPlace.Text = "Дата атест.роб.місця\r\n";
            // 
            // tarifsCBox
            // 
            this.tarifsCBox.FormattingEnabled = true;
            this.tarifsCBox.Location = new System.Drawing.Point(794, 171);
            this.tarifsCBox.Name = "tarifsCBox";
            this.tarifsCBox.Size = new System.Drawing.Size(141, 26);
            this.tarifsCBox.TabIndex = 125;
            // 
            // tarifsLbl
            // 
            this.tarifsLbl.AutoSize = true;
            this.tarifsLbl.Location = new System.Drawing.Point(661, 174);
            this.tarifsLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tarifsLbl.Name = "tarifsLbl";
            this.tarifsLbl.Size = new System.Drawing.Size(132, 18);
            this.tarifsLbl.TabIndex = 124;
            this.tarifsLbl.Text = "Тарифний розряд";
            // 
            // repplaceSourceForJNBtn
            // 
            this.repplaceSourceForJNBtn.Image = ((System.Drawing.Image)(resources.GetObject("repplaceSourceForJNBtn.Image")));
            this.repplaceSourceForJNBtn.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.repplaceSourceForJNBtn.Location = new System.Drawing.Point(911, 39);
            this.repplaceSourceForJNBtn.Name = "repplaceSourceForJNBtn";
            this.repplaceSourceForJNBtn.Size = new System.Drawing.Size(24, 24);
            this.repplaceSourceForJNBtn.TabIndex = 121;
            this.repplaceSourceForJNBtn.UseVisualStyleBackColor = true;
            this.repplaceSourceForJNBtn.Click += new System.EventHandler(this.repplaceSourceForJNBtn_Click);
            // 
            // createSicklistPBtn
            // 
            this.createSicklistPBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.createSicklistPBtn.Location = new System.Drawing.Point(367, 313);
            this.createSicklistPBtn.Name = "createSicklistPBtn";
            this.createSicklistPBtn.Size = new System.Drawing.Size(197, 31);
            this.createSicklistPBtn.TabIndex = 120;
            this.createSicklistPBtn.Text = "Відпустка по пологам";
            this.createSicklistPBtn.UseVisualStyleBackColor = true;
            this.createSicklistPBtn.Click += new System.EventHandler(this.createSicklistPBtn_Click);
            // 
            // createVacationWBtn
            // 
            this.createVacationWBtn.Location = new System.Drawing.Point(367, 282);
            this.createVacationWBtn.Name = "createVacationWBtn";
            this.createVacationWBtn.Size = new System.Drawing.Size(197, 31);
            this.createVacationWBtn.TabIndex = 119;
            this.createVacationWBtn.Text = "Нарахувати Комп. відп-ки";
            this.createVacationWBtn.UseVisualStyleBackColor = true;
            this.createVacationWBtn.Click += new System.EventHandler(this.createVacationWBtn_Click);
            // 
            // createBusinessTripBtn
            // 
            this.createBusinessTripBtn.Location = new System.Drawing.Point(729, 282);
            this.createBusinessTripBtn.Name = "createBusinessTripBtn";
            this.createBusinessTripBtn.Size = new System.Drawing.Size(197, 31);
            this.createBusinessTripBtn.TabIndex = 130;
            this.createBusinessTripBtn.Text = "Нарахувати відрядження";
            this.createBusinessTripBtn.UseVisualStyleBackColor = true;
            this.createBusinessTripBtn.Click += new System.EventHandler(this.createBusinessTripBtn_Click);
            // 
            // btnJournalNakInfo
            // 
            this.btnJournalNakInfo.Location = new System.Drawing.Point(570, 313);
            this.btnJournalNakInfo.Name = "btnJournalNakInfo";
            this.btnJournalNakInfo.Size = new System.Drawing.Size(153, 31);
            this.btnJournalNakInfo.TabIndex = 118;
            this.btnJournalNakInfo.Text = "Видати довідку";
            this.btnJournalNakInfo.UseVisualStyleBackColor = true;
            this.btnJournalNakInfo.Click += new System.EventHandler(this.btnJournalNakInfo_Click);
            // 
            // createPayDocBtn
            // 
            this.createPayDocBtn.Location = new System.Drawing.Point(570, 282);
            this.createPayDocBtn.Name = "createPayDocBtn";
            this.createPayDocBtn.Size = new System.Drawing.Size(153, 31);
            this.createPayDocBtn.TabIndex = 117;
            this.createPayDocBtn.Text = "Створити виплату";
            this.createPayDocBtn.UseVisualStyleBackColor = true;
            this.createPayDocBtn.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(873, 203);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 18);
            this.label1.TabIndex = 116;
            this.label1.Text = "Сума,%";
            // 
            // lblSumValue
            // 
            this.lblSumValue.AutoSize = true;
            this.lblSumValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSumValue.ForeColor = System.Drawing.Color.SeaGreen;
            this.lblSumValue.Location = new System.Drawing.Point(939, 201);
            this.lblSumValue.Name = "lblSumValue";
            this.lblSumValue.Size = new System.Drawing.Size(49, 24);
            this.lblSumValue.TabIndex = 115;
            this.lblSumValue.Text = "0,00";
            // 
            // lblCodeValue
            // 
            this.lblCodeValue.AutoSize = true;
            this.lblCodeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCodeValue.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCodeValue.Location = new System.Drawing.Point(776, 202);
            this.lblCodeValue.Name = "lblCodeValue";
            this.lblCodeValue.Size = new System.Drawing.Size(95, 18);
            this.lblCodeValue.TabIndex = 113;
            this.lblCodeValue.Text = "не заданий";
            this.lblCodeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(704, 202);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(73, 18);
            this.lblCode.TabIndex = 112;
            this.lblCode.Text = "Код Н.У.:";
            // 
            // lblOkladMsg
            // 
            this.lblOkladMsg.AutoSize = true;
            this.lblOkladMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOkladMsg.Location = new System.Drawing.Point(633, 202);
            this.lblOkladMsg.Name = "lblOkladMsg";
            this.lblOkladMsg.Size = new System.Drawing.Size(69, 18);
            this.lblOkladMsg.TabIndex = 111;
            this.lblOkladMsg.Text = "Оклад :";
            // 
            // createSicklistBtn
            // 
            this.createSicklistBtn.Location = new System.Drawing.Point(184, 313);
            this.createSicklistBtn.Name = "createSicklistBtn";
            this.createSicklistBtn.Size = new System.Drawing.Size(177, 31);
            this.createSicklistBtn.TabIndex = 110;
            this.createSicklistBtn.Text = "Нарахувати лікарняний";
            this.createSicklistBtn.UseVisualStyleBackColor = true;
            this.createSicklistBtn.Click += new System.EventHandler(this.createSicklistBtn_Click);
            // 
            // createVacationBtn
            // 
            this.createVacationBtn.Location = new System.Drawing.Point(184, 282);
            this.createVacationBtn.Name = "createVacationBtn";
            this.createVacationBtn.Size = new System.Drawing.Size(177, 31);
            this.createVacationBtn.TabIndex = 109;
            this.createVacationBtn.Text = "Нарахувати відпустку";
            this.createVacationBtn.UseVisualStyleBackColor = true;
            this.createVacationBtn.Click += new System.EventHandler(this.createVacationBtn_Click);
            // 
            // changOkladBtn
            // 
            this.changOkladBtn.Location = new System.Drawing.Point(28, 313);
            this.changOkladBtn.Name = "changOkladBtn";
            this.changOkladBtn.Size = new System.Drawing.Size(153, 31);
            this.changOkladBtn.TabIndex = 108;
            this.changOkladBtn.Text = "Змінити оклад";
            this.changOkladBtn.UseVisualStyleBackColor = true;
            this.changOkladBtn.Click += new System.EventHandler(this.changOkladBtn_Click);
            // 
            // calcOnleaveBtn
            // 
            this.calcOnleaveBtn.Location = new System.Drawing.Point(14, 313);
            this.calcOnleaveBtn.Name = "calcOnleaveBtn";
            this.calcOnleaveBtn.Size = new System.Drawing.Size(159, 31);
            this.calcOnleaveBtn.TabIndex = 107;
            this.calcOnleaveBtn.Text = "_";
            this.calcOnleaveBtn.UseVisualStyleBackColor = true;
            this.calcOnleaveBtn.Visible = false;
            this.calcOnleaveBtn.Click += new System.EventHandler(this.calcOnleaveBtn_Click);
            // 
            // rankCBox
            // 
            this.rankCBox.FormattingEnabled = true;
            this.rankCBox.Location = new System.Drawing.Point(164, 226);
            this.rankCBox.Name = "rankCBox";
            this.rankCBox.Size = new System.Drawing.Size(239, 26);
            this.rankCBox.TabIndex = 106;
            // 
            // rankLbl
            // 
            this.rankLbl.AutoSize = true;
            this.rankLbl.Location = new System.Drawing.Point(26, 229);
            this.rankLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.rankLbl.Name = "rankLbl";
            this.rankLbl.Size = new System.Drawing.Size(58, 18);
            this.rankLbl.TabIndex = 105;
            this.rankLbl.Text = "Звання";
            // 
            // nationalityCBox
            // 
            this.nationalityCBox.FormattingEnabled = true;
            this.nationalityCBox.Location = new System.Drawing.Point(164, 199);
            this.nationalityCBox.Name = "nationalityCBox";
            this.nationalityCBox.Size = new System.Drawing.Size(93, 26);
            this.nationalityCBox.TabIndex = 104;
            // 
            // nationalityLbl
            // 
            this.nationalityLbl.AutoSize = true;
            this.nationalityLbl.Location = new System.Drawing.Point(26, 202);
            this.nationalityLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nationalityLbl.Name = "nationalityLbl";
            this.nationalityLbl.Size = new System.Drawing.Size(141, 18);
            this.nationalityLbl.TabIndex = 103;
            this.nationalityLbl.Text = "Укр. громадянство";
            // 
            // nametypeesvCBox
            // 
            this.nametypeesvCBox.FormattingEnabled = true;
            this.nametypeesvCBox.Location = new System.Drawing.Point(752, 119);
            this.nametypeesvCBox.Name = "nametypeesvCBox";
            this.nametypeesvCBox.Size = new System.Drawing.Size(183, 26);
            this.nametypeesvCBox.TabIndex = 102;
            // 
            // nametypeesvLbl
            // 
            this.nametypeesvLbl.AutoSize = true;
            this.nametypeesvLbl.Location = new System.Drawing.Point(661, 122);
            this.nametypeesvLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nametypeesvLbl.Name = "nametypeesvLbl";
            this.nametypeesvLbl.Size = new System.Drawing.Size(86, 18);
            this.nametypeesvLbl.TabIndex = 101;
            this.nametypeesvLbl.Text = "Єд.Соц.Вн.";
            // 
            // avanceprocTxtBox
            // 
            this.avanceprocTxtBox.Location = new System.Drawing.Point(656, 146);
            this.avanceprocTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.avanceprocTxtBox.Name = "avanceprocTxtBox";
            this.avanceprocTxtBox.Size = new System.Drawing.Size(39, 24);
            this.avanceprocTxtBox.TabIndex = 100;
            // 
            // avanceprocLbl
            // 
            this.avanceprocLbl.AutoSize = true;
            this.avanceprocLbl.Location = new System.Drawing.Point(533, 147);
            this.avanceprocLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.avanceprocLbl.Name = "avanceprocLbl";
            this.avanceprocLbl.Size = new System.Drawing.Size(126, 18);
            this.avanceprocLbl.TabIndex = 99;
            this.avanceprocLbl.Text = "Відсоток авансу:";
            // 
            // graphTxtBox
            // 
            this.graphTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.graphTxtBox.Location = new System.Drawing.Point(787, 10);
            this.graphTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.graphTxtBox.Name = "graphTxtBox";
            this.graphTxtBox.ReadOnly = true;
            this.graphTxtBox.Size = new System.Drawing.Size(148, 26);
            this.graphTxtBox.TabIndex = 98;
            this.graphTxtBox.TextValue = "";
            this.graphTxtBox.Click += new System.EventHandler(this.graphBtn_Click);
            // 
            // positionsTxtBox
            // 
            this.positionsTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.positionsTxtBox.Location = new System.Drawing.Point(446, 10);
            this.positionsTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.positionsTxtBox.Name = "positionsTxtBox";
            this.positionsTxtBox.ReadOnly = true;
            this.positionsTxtBox.Size = new System.Drawing.Size(213, 26);
            this.positionsTxtBox.TabIndex = 97;
            this.positionsTxtBox.TextValue = "";
            this.positionsTxtBox.Click += new System.EventHandler(this.positionsBtn_Click);
            // 
            // departmantsTxtBox
            // 
            this.departmantsTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.departmantsTxtBox.Location = new System.Drawing.Point(87, 10);
            this.departmantsTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.departmantsTxtBox.Name = "departmantsTxtBox";
            this.departmantsTxtBox.ReadOnly = true;
            this.departmantsTxtBox.Size = new System.Drawing.Size(262, 26);
            this.departmantsTxtBox.TabIndex = 96;
            this.departmantsTxtBox.TextValue = "";
            this.departmantsTxtBox.Click += new System.EventHandler(this.depBtn_Click);
            // 
            // PB
            // 
            this.PB.Location = new System.Drawing.Point(821, 202);
            this.PB.Name = "PB";
            this.PB.Size = new System.Drawing.Size(114, 139);
            this.PB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB.TabIndex = 95;
            this.PB.TabStop = false;
            // 
            // payplaceCBox
            // 
            this.payplaceCBox.FormattingEnabled = true;
            this.payplaceCBox.Location = new System.Drawing.Point(446, 119);
            this.payplaceCBox.Name = "payplaceCBox";
            this.payplaceCBox.Size = new System.Drawing.Size(213, 26);
            this.payplaceCBox.TabIndex = 94;
            // 
            // typeassuranceCBox
            // 
            this.typeassuranceCBox.FormattingEnabled = true;
            this.typeassuranceCBox.Location = new System.Drawing.Point(446, 92);
            this.typeassuranceCBox.Name = "typeassuranceCBox";
            this.typeassuranceCBox.Size = new System.Drawing.Size(213, 26);
            this.typeassuranceCBox.TabIndex = 93;
            // 
            // pentaxCBox
            // 
            this.pentaxCBox.FormattingEnabled = true;
            this.pentaxCBox.Location = new System.Drawing.Point(795, 92);
            this.pentaxCBox.Name = "pentaxCBox";
            this.pentaxCBox.Size = new System.Drawing.Size(110, 26);
            this.pentaxCBox.TabIndex = 92;
            // 
            // proftaxcalcCBox
            // 
            this.proftaxcalcCBox.FormattingEnabled = true;
            this.proftaxcalcCBox.Location = new System.Drawing.Point(159, 116);
            this.proftaxcalcCBox.Name = "proftaxcalcCBox";
            this.proftaxcalcCBox.Size = new System.Drawing.Size(93, 26);
            this.proftaxcalcCBox.TabIndex = 91;
            // 
            // spetsstazhCBox
            // 
            this.spetsstazhCBox.FormattingEnabled = true;
            this.spetsstazhCBox.Location = new System.Drawing.Point(159, 89);
            this.spetsstazhCBox.Name = "spetsstazhCBox";
            this.spetsstazhCBox.Size = new System.Drawing.Size(93, 26);
            this.spetsstazhCBox.TabIndex = 90;
            // 
            // kekvCBox
            // 
            this.kekvCBox.FormattingEnabled = true;
            this.kekvCBox.Location = new System.Drawing.Point(731, 65);
            this.kekvCBox.Name = "kekvCBox";
            this.kekvCBox.Size = new System.Drawing.Size(174, 26);
            this.kekvCBox.TabIndex = 89;
            // 
            // sourcefinanceCBox
            // 
            this.sourcefinanceCBox.FormattingEnabled = true;
            this.sourcefinanceCBox.Location = new System.Drawing.Point(731, 38);
            this.sourcefinanceCBox.Name = "sourcefinanceCBox";
            this.sourcefinanceCBox.Size = new System.Drawing.Size(174, 26);
            this.sourcefinanceCBox.TabIndex = 88;
            // 
            // sotrudniktypeCBox
            // 
            this.sotrudniktypeCBox.FormattingEnabled = true;
            this.sotrudniktypeCBox.Location = new System.Drawing.Point(378, 65);
            this.sotrudniktypeCBox.Name = "sotrudniktypeCBox";
            this.sotrudniktypeCBox.Size = new System.Drawing.Size(213, 26);
            this.sotrudniktypeCBox.TabIndex = 87;
            // 
            // kategoryCBox
            // 
            this.kategoryCBox.FormattingEnabled = true;
            this.kategoryCBox.Location = new System.Drawing.Point(378, 38);
            this.kategoryCBox.Name = "kategoryCBox";
            this.kategoryCBox.Size = new System.Drawing.Size(213, 26);
            this.kategoryCBox.TabIndex = 86;
            // 
            // repfioTxtBox
            // 
            this.repfioTxtBox.Location = new System.Drawing.Point(236, 171);
            this.repfioTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.repfioTxtBox.Name = "repfioTxtBox";
            this.repfioTxtBox.Size = new System.Drawing.Size(420, 24);
            this.repfioTxtBox.TabIndex = 83;
            // 
            // fiorepLbl
            // 
            this.fiorepLbl.AutoSize = true;
            this.fiorepLbl.Location = new System.Drawing.Point(26, 174);
            this.fiorepLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fiorepLbl.Name = "fiorepLbl";
            this.fiorepLbl.Size = new System.Drawing.Size(163, 18);
            this.fiorepLbl.TabIndex = 82;
            this.fiorepLbl.Text = "П. І. Б.     для звітності";
            // 
            // avancesumTxtBox
            // 
            this.avancesumTxtBox.Location = new System.Drawing.Point(446, 145);
            this.avancesumTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.avancesumTxtBox.Name = "avancesumTxtBox";
            this.avancesumTxtBox.Size = new System.Drawing.Size(85, 24);
            this.avancesumTxtBox.TabIndex = 81;
            // 
            // avanceLbl
            // 
            this.avanceLbl.AutoSize = true;
            this.avanceLbl.Location = new System.Drawing.Point(321, 147);
            this.avanceLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.avanceLbl.Name = "avanceLbl";
            this.avanceLbl.Size = new System.Drawing.Size(100, 18);
            this.avanceLbl.TabIndex = 80;
            this.avanceLbl.Text = "Сума авансу:";
            // 
            // kekvLbl
            // 
            this.kekvLbl.AutoSize = true;
            this.kekvLbl.Location = new System.Drawing.Point(613, 68);
            this.kekvLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kekvLbl.Name = "kekvLbl";
            this.kekvLbl.Size = new System.Drawing.Size(100, 18);
            this.kekvLbl.TabIndex = 77;
            this.kekvLbl.Text = "Шифр витрат";
            // 
            // sourceLbl
            // 
            this.sourceLbl.AutoSize = true;
            this.sourceLbl.Location = new System.Drawing.Point(613, 41);
            this.sourceLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sourceLbl.Name = "sourceLbl";
            this.sourceLbl.Size = new System.Drawing.Size(105, 18);
            this.sourceLbl.TabIndex = 74;
            this.sourceLbl.Text = "Джерело фін.";
            // 
            // assuranceLbl
            // 
            this.assuranceLbl.AutoSize = true;
            this.assuranceLbl.Location = new System.Drawing.Point(259, 95);
            this.assuranceLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.assuranceLbl.Name = "assuranceLbl";
            this.assuranceLbl.Size = new System.Drawing.Size(186, 18);
            this.assuranceLbl.TabIndex = 69;
            this.assuranceLbl.Text = "Ставка страхового збору";
            // 
            // pensiontaxLbl
            // 
            this.pensiontaxLbl.AutoSize = true;
            this.pensiontaxLbl.Location = new System.Drawing.Point(661, 95);
            this.pensiontaxLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pensiontaxLbl.Name = "pensiontaxLbl";
            this.pensiontaxLbl.Size = new System.Drawing.Size(110, 18);
            this.pensiontaxLbl.TabIndex = 68;
            this.pensiontaxLbl.Text = "Пенсійний збір";
            // 
            // profcalcLbl
            // 
            this.profcalcLbl.AutoSize = true;
            this.profcalcLbl.Location = new System.Drawing.Point(26, 119);
            this.profcalcLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.profcalcLbl.Name = "profcalcLbl";
            this.profcalcLbl.Size = new System.Drawing.Size(93, 18);
            this.profcalcLbl.TabIndex = 65;
            this.profcalcLbl.Text = "Профспілка";
            // 
            // spetsstazhLbl
            // 
            this.spetsstazhLbl.AutoSize = true;
            this.spetsstazhLbl.Location = new System.Drawing.Point(26, 92);
            this.spetsstazhLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.spetsstazhLbl.Name = "spetsstazhLbl";
            this.spetsstazhLbl.Size = new System.Drawing.Size(77, 18);
            this.spetsstazhLbl.TabIndex = 64;
            this.spetsstazhLbl.Text = "Спецстаж";
            // 
            // typeworkLbl
            // 
            this.typeworkLbl.AutoSize = true;
            this.typeworkLbl.Location = new System.Drawing.Point(259, 68);
            this.typeworkLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.typeworkLbl.Name = "typeworkLbl";
            this.typeworkLbl.Size = new System.Drawing.Size(105, 18);
            this.typeworkLbl.TabIndex = 62;
            this.typeworkLbl.Text = "Тип робітника";
            // 
            // bankaccountTxtBox
            // 
            this.bankaccountTxtBox.Location = new System.Drawing.Point(159, 144);
            this.bankaccountTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bankaccountTxtBox.Name = "bankaccountTxtBox";
            this.bankaccountTxtBox.Size = new System.Drawing.Size(154, 24);
            this.bankaccountTxtBox.TabIndex = 61;
            // 
            // bankLbl
            // 
            this.bankLbl.AutoSize = true;
            this.bankLbl.Location = new System.Drawing.Point(26, 149);
            this.bankLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bankLbl.Name = "bankLbl";
            this.bankLbl.Size = new System.Drawing.Size(107, 18);
            this.bankLbl.TabIndex = 60;
            this.bankLbl.Text = "№ банк. карти";
            // 
            // payLbl
            // 
            this.payLbl.AutoSize = true;
            this.payLbl.Location = new System.Drawing.Point(259, 122);
            this.payLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.payLbl.Name = "payLbl";
            this.payLbl.Size = new System.Drawing.Size(134, 18);
            this.payLbl.TabIndex = 58;
            this.payLbl.Text = "Виплата зарплати";
            // 
            // enddataLbl
            // 
            this.enddataLbl.AutoSize = true;
            this.enddataLbl.Location = new System.Drawing.Point(26, 68);
            this.enddataLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.enddataLbl.Name = "enddataLbl";
            this.enddataLbl.Size = new System.Drawing.Size(123, 18);
            this.enddataLbl.TabIndex = 55;
            this.enddataLbl.Text = "Дата звільнення";
            // 
            // begindataLbl
            // 
            this.begindataLbl.AutoSize = true;
            this.begindataLbl.Location = new System.Drawing.Point(26, 41);
            this.begindataLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.begindataLbl.Name = "begindataLbl";
            this.begindataLbl.Size = new System.Drawing.Size(106, 18);
            this.begindataLbl.TabIndex = 54;
            this.begindataLbl.Text = "Дата прийому";
            // 
            // kategoryLbl
            // 
            this.kategoryLbl.AutoSize = true;
            this.kategoryLbl.Location = new System.Drawing.Point(259, 41);
            this.kategoryLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kategoryLbl.Name = "kategoryLbl";
            this.kategoryLbl.Size = new System.Drawing.Size(75, 18);
            this.kategoryLbl.TabIndex = 25;
            this.kategoryLbl.Text = "Категорія";
            // 
            // graphLbl
            // 
            this.graphLbl.AutoSize = true;
            this.graphLbl.Location = new System.Drawing.Point(663, 13);
            this.graphLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.graphLbl.Name = "graphLbl";
            this.graphLbl.Size = new System.Drawing.Size(111, 18);
            this.graphLbl.TabIndex = 22;
            this.graphLbl.Text = "Графік роботи";
            // 
            // positionsLbl
            // 
            this.positionsLbl.AutoSize = true;
            this.positionsLbl.Location = new System.Drawing.Point(357, 13);
            this.positionsLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.positionsLbl.Name = "positionsLbl";
            this.positionsLbl.Size = new System.Drawing.Size(61, 18);
            this.positionsLbl.TabIndex = 17;
            this.positionsLbl.Text = "Посада";
            // 
            // depLbl
            // 
            this.depLbl.AutoSize = true;
            this.depLbl.Location = new System.Drawing.Point(26, 13);
            this.depLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.depLbl.Name = "depLbl";
            this.depLbl.Size = new System.Drawing.Size(51, 18);
            this.depLbl.TabIndex = 14;
            this.depLbl.Text = "Відділ";
            // 
            // begworkdateDTxtBox
            // 
            this.begworkdateDTxtBox.AutoSize = true;
            this.begworkdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begworkdateDTxtBox.Location = new System.Drawing.Point(154, 32);
            this.begworkdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begworkdateDTxtBox.Name = "begworkdateDTxtBox";
            this.begworkdateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.begworkdateDTxtBox.TabIndex = 84;
            this.begworkdateDTxtBox.TextValue = "";
            // 
            // endworkdateDTxtBox
            // 
            this.endworkdateDTxtBox.AutoSize = true;
            this.endworkdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.endworkdateDTxtBox.Location = new System.Drawing.Point(154, 58);
            this.endworkdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.endworkdateDTxtBox.Name = "endworkdateDTxtBox";
            this.endworkdateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.endworkdateDTxtBox.TabIndex = 85;
            this.endworkdateDTxtBox.TextValue = "";
            // 
            // endworkdate1dfLbl
            // 
            this.endworkdate1dfLbl.AutoSize = true;
            this.endworkdate1dfLbl.Location = new System.Drawing.Point(28, 257);
            this.endworkdate1dfLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.endworkdate1dfLbl.Name = "endworkdate1dfLbl";
            this.endworkdate1dfLbl.Size = new System.Drawing.Size(160, 18);
            this.endworkdate1dfLbl.TabIndex = 122;
            this.endworkdate1dfLbl.Text = "Дата звільнення 1ДФ";
            // 
            // endworkdate1dfDTxtBox
            // 
            this.endworkdate1dfDTxtBox.AutoSize = true;
            this.endworkdate1dfDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.endworkdate1dfDTxtBox.Location = new System.Drawing.Point(189, 247);
            this.endworkdate1dfDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.endworkdate1dfDTxtBox.Name = "endworkdate1dfDTxtBox";
            this.endworkdate1dfDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.endworkdate1dfDTxtBox.TabIndex = 123;
            this.endworkdate1dfDTxtBox.TextValue = "";
            // 
            // onceTabPage
            // 
            this.onceTabPage.Location = new System.Drawing.Point(4, 27);
            this.onceTabPage.Name = "onceTabPage";
            this.onceTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.onceTabPage.Size = new System.Drawing.Size(940, 347);
            this.onceTabPage.TabIndex = 1;
            this.onceTabPage.Text = "Разові Н \\ У";
            this.onceTabPage.UseVisualStyleBackColor = true;
            // 
            // constTabPage
            // 
            this.constTabPage.Location = new System.Drawing.Point(4, 27);
            this.constTabPage.Name = "constTabPage";
            this.constTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.constTabPage.Size = new System.Drawing.Size(940, 347);
            this.constTabPage.TabIndex = 2;
            this.constTabPage.Text = "Постійні Н \\ У";
            this.constTabPage.UseVisualStyleBackColor = true;
            // 
            // privelegeTabPage
            // 
            this.privelegeTabPage.Location = new System.Drawing.Point(4, 27);
            this.privelegeTabPage.Name = "privelegeTabPage";
            this.privelegeTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.privelegeTabPage.Size = new System.Drawing.Size(940, 347);
            this.privelegeTabPage.TabIndex = 3;
            this.privelegeTabPage.Text = "Пільги";
            this.privelegeTabPage.UseVisualStyleBackColor = true;
            // 
            // tabelTabPage
            // 
            this.tabelTabPage.Location = new System.Drawing.Point(4, 27);
            this.tabelTabPage.Name = "tabelTabPage";
            this.tabelTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabelTabPage.Size = new System.Drawing.Size(940, 347);
            this.tabelTabPage.TabIndex = 4;
            this.tabelTabPage.Text = "Табель";
            this.tabelTabPage.UseVisualStyleBackColor = true;
            // 
            // nakTabPage
            // 
            this.nakTabPage.Location = new System.Drawing.Point(4, 27);
            this.nakTabPage.Name = "nakTabPage";
            this.nakTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.nakTabPage.Size = new System.Drawing.Size(940, 347);
            this.nakTabPage.TabIndex = 5;
            this.nakTabPage.Text = "Накопичення";
            this.nakTabPage.UseVisualStyleBackColor = true;
            // 
            // calcTabPage
            // 
            this.calcTabPage.Location = new System.Drawing.Point(4, 27);
            this.calcTabPage.Name = "calcTabPage";
            this.calcTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.calcTabPage.Size = new System.Drawing.Size(940, 347);
            this.calcTabPage.TabIndex = 6;
            this.calcTabPage.Text = "Поточний розрахунок З \\ П";
            this.calcTabPage.UseVisualStyleBackColor = true;
            // 
            // expTabPage
            // 
            this.expTabPage.Location = new System.Drawing.Point(4, 27);
            this.expTabPage.Name = "expTabPage";
            this.expTabPage.Size = new System.Drawing.Size(940, 347);
            this.expTabPage.TabIndex = 7;
            this.expTabPage.Text = "Вислуги";
            this.expTabPage.UseVisualStyleBackColor = true;
            // 
            // prepaymentTabPage
            // 
            this.prepaymentTabPage.Location = new System.Drawing.Point(4, 27);
            this.prepaymentTabPage.Name = "prepaymentTabPage";
            this.prepaymentTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.prepaymentTabPage.Size = new System.Drawing.Size(940, 347);
            this.prepaymentTabPage.TabIndex = 8;
            this.prepaymentTabPage.Text = "Аванс";
            this.prepaymentTabPage.UseVisualStyleBackColor = true;
            // 
            // indexsationPage
            // 
            this.indexsationPage.Location = new System.Drawing.Point(4, 27);
            this.indexsationPage.Name = "indexsationPage";
            this.indexsationPage.Padding = new System.Windows.Forms.Padding(3);
            this.indexsationPage.Size = new System.Drawing.Size(940, 347);
            this.indexsationPage.TabIndex = 9;
            this.indexsationPage.Text = "Індексація";
            this.indexsationPage.UseVisualStyleBackColor = true;
            // 
            // toppanel
            // 
            this.toppanel.Controls.Add(this.sexCBox);
            this.toppanel.Controls.Add(this.sexLbl);
            this.toppanel.Controls.Add(this.idcodeTxtBox);
            this.toppanel.Controls.Add(this.idcodeLbl);
            this.toppanel.Controls.Add(this.fioTxtBox);
            this.toppanel.Controls.Add(this.tabnumberTxtBox);
            this.toppanel.Controls.Add(this.fioLbl);
            this.toppanel.Controls.Add(this.tabnLbl);
            this.toppanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toppanel.Location = new System.Drawing.Point(0, 0);
            this.toppanel.Name = "toppanel";
            this.toppanel.Size = new System.Drawing.Size(1049, 53);
            this.toppanel.TabIndex = 1;
            // 
            // sexCBox
            // 
            this.sexCBox.FormattingEnabled = true;
            this.sexCBox.Location = new System.Drawing.Point(898, 8);
            this.sexCBox.Name = "sexCBox";
            this.sexCBox.Size = new System.Drawing.Size(80, 26);
            this.sexCBox.TabIndex = 32;
            // 
            // sexLbl
            // 
            this.sexLbl.AutoSize = true;
            this.sexLbl.Location = new System.Drawing.Point(857, 12);
            this.sexLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sexLbl.Name = "sexLbl";
            this.sexLbl.Size = new System.Drawing.Size(49, 18);
            this.sexLbl.TabIndex = 31;
            this.sexLbl.Text = "Стать";
            // 
            // idcodeTxtBox
            // 
            this.idcodeTxtBox.Location = new System.Drawing.Point(750, 9);
            this.idcodeTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.idcodeTxtBox.Name = "idcodeTxtBox";
            this.idcodeTxtBox.Size = new System.Drawing.Size(102, 24);
            this.idcodeTxtBox.TabIndex = 30;
            // 
            // idcodeLbl
            // 
            this.idcodeLbl.AutoSize = true;
            this.idcodeLbl.Location = new System.Drawing.Point(692, 13);
            this.idcodeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.idcodeLbl.Name = "idcodeLbl";
            this.idcodeLbl.Size = new System.Drawing.Size(58, 18);
            this.idcodeLbl.TabIndex = 29;
            this.idcodeLbl.Text = "Ид.код";
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Location = new System.Drawing.Point(60, 8);
            this.fioTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.Size = new System.Drawing.Size(483, 24);
            this.fioTxtBox.TabIndex = 28;
            // 
            // tabnumberTxtBox
            // 
            this.tabnumberTxtBox.Location = new System.Drawing.Point(610, 9);
            this.tabnumberTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.tabnumberTxtBox.Name = "tabnumberTxtBox";
            this.tabnumberTxtBox.Size = new System.Drawing.Size(78, 24);
            this.tabnumberTxtBox.TabIndex = 27;
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(4, 12);
            this.fioLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(44, 18);
            this.fioLbl.TabIndex = 26;
            this.fioLbl.Text = "П.І.Б.";
            // 
            // tabnLbl
            // 
            this.tabnLbl.AutoSize = true;
            this.tabnLbl.Location = new System.Drawing.Point(551, 13);
            this.tabnLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tabnLbl.Name = "tabnLbl";
            this.tabnLbl.Size = new System.Drawing.Size(57, 18);
            this.tabnLbl.TabIndex = 25;
            this.tabnLbl.Text = "Таб. №";
            // 
            // recalcZPlastMonthBtn
            // 
            this.recalcZPlastMonthBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.recalcZPlastMonthBtn.Location = new System.Drawing.Point(605, 13);
            this.recalcZPlastMonthBtn.Name = "recalcZPlastMonthBtn";
            this.recalcZPlastMonthBtn.Size = new System.Drawing.Size(100, 35);
            this.recalcZPlastMonthBtn.TabIndex = 4;
            this.recalcZPlastMonthBtn.Text = "Перерахунок ЗП за минулий місяць";
            this.recalcZPlastMonthBtn.UseVisualStyleBackColor = true;
            this.recalcZPlastMonthBtn.Click += new System.EventHandler(this.recalcZPlastMonthBtn_Click);
            // 
            // rbtnPeriodData
            // 
            this.rbtnPeriodData.AutoSize = true;
            this.rbtnPeriodData.Location = new System.Drawing.Point(107, 13);
            this.rbtnPeriodData.Name = "rbtnPeriodData";
            this.rbtnPeriodData.Size = new System.Drawing.Size(135, 22);
            this.rbtnPeriodData.TabIndex = 5;
            this.rbtnPeriodData.TabStop = true;
            this.rbtnPeriodData.Text = "дані за період з";
            this.rbtnPeriodData.UseVisualStyleBackColor = true;
            // 
            // rbtnAsllData
            // 
            this.rbtnAsllData.AutoSize = true;
            this.rbtnAsllData.Location = new System.Drawing.Point(107, 37);
            this.rbtnAsllData.Name = "rbtnAsllData";
            this.rbtnAsllData.Size = new System.Drawing.Size(77, 22);
            this.rbtnAsllData.TabIndex = 6;
            this.rbtnAsllData.TabStop = true;
            this.rbtnAsllData.Text = "всі дані";
            this.rbtnAsllData.UseVisualStyleBackColor = true;
            // 
            // dtxtBoxBegPeriod
            // 
            this.dtxtBoxBegPeriod.AutoSize = true;
            this.dtxtBoxBegPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtBoxBegPeriod.Location = new System.Drawing.Point(270, 9);
            this.dtxtBoxBegPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtBoxBegPeriod.Name = "dtxtBoxBegPeriod";
            this.dtxtBoxBegPeriod.Size = new System.Drawing.Size(103, 32);
            this.dtxtBoxBegPeriod.TabIndex = 7;
            this.dtxtBoxBegPeriod.TextValue = "";
            // 
            // dtxtBoxEndPeriod
            // 
            this.dtxtBoxEndPeriod.AutoSize = true;
            this.dtxtBoxEndPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtBoxEndPeriod.Location = new System.Drawing.Point(397, 9);
            this.dtxtBoxEndPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtBoxEndPeriod.Name = "dtxtBoxEndPeriod";
            this.dtxtBoxEndPeriod.Size = new System.Drawing.Size(103, 32);
            this.dtxtBoxEndPeriod.TabIndex = 8;
            this.dtxtBoxEndPeriod.TextValue = "";
            // 
            // lblEndPeriod
            // 
            this.lblEndPeriod.AutoSize = true;
            this.lblEndPeriod.Location = new System.Drawing.Point(373, 17);
            this.lblEndPeriod.Name = "lblEndPeriod";
            this.lblEndPeriod.Size = new System.Drawing.Size(25, 18);
            this.lblEndPeriod.TabIndex = 9;
            this.lblEndPeriod.Text = "по";
            // 
            // btnApplyFiltr
            // 
            this.btnApplyFiltr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnApplyFiltr.Location = new System.Drawing.Point(507, 15);
            this.btnApplyFiltr.Name = "btnApplyFiltr";
            this.btnApplyFiltr.Size = new System.Drawing.Size(75, 36);
            this.btnApplyFiltr.TabIndex = 10;
            this.btnApplyFiltr.Text = "Задати\r\nфільтр";
            this.btnApplyFiltr.UseVisualStyleBackColor = true;
            this.btnApplyFiltr.Click += new System.EventHandler(this.btnApplyFiltr_Click);
            // 
            // filterForNakGroupBox
            // 
            this.filterForNakGroupBox.Controls.Add(this.getNakBtn);
            this.filterForNakGroupBox.Controls.Add(this.isDaterNakChBox);
            this.filterForNakGroupBox.Controls.Add(this.monthNakDTxtBox);
            this.filterForNakGroupBox.Location = new System.Drawing.Point(-1, 1);
            this.filterForNakGroupBox.Name = "filterForNakGroupBox";
            this.filterForNakGroupBox.Size = new System.Drawing.Size(378, 57);
            this.filterForNakGroupBox.TabIndex = 11;
            this.filterForNakGroupBox.TabStop = false;
            this.filterForNakGroupBox.Text = "Накопичення за місяць";
            // 
            // getNakBtn
            // 
            this.getNakBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.getNakBtn.Location = new System.Drawing.Point(292, 13);
            this.getNakBtn.Name = "getNakBtn";
            this.getNakBtn.Size = new System.Drawing.Size(75, 36);
            this.getNakBtn.TabIndex = 11;
            this.getNakBtn.Text = "Задати\r\nфільтр";
            this.getNakBtn.UseVisualStyleBackColor = true;
            this.getNakBtn.Click += new System.EventHandler(this.getNakBtn_Click);
            // 
            // isDaterNakChBox
            // 
            this.isDaterNakChBox.AutoSize = true;
            this.isDaterNakChBox.Checked = true;
            this.isDaterNakChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isDaterNakChBox.Location = new System.Drawing.Point(112, 24);
            this.isDaterNakChBox.Name = "isDaterNakChBox";
            this.isDaterNakChBox.Size = new System.Drawing.Size(179, 22);
            this.isDaterNakChBox.TabIndex = 9;
            this.isDaterNakChBox.Text = "За датою проведення";
            this.isDaterNakChBox.UseVisualStyleBackColor = true;
            // 
            // monthNakDTxtBox
            // 
            this.monthNakDTxtBox.AutoSize = true;
            this.monthNakDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.monthNakDTxtBox.Location = new System.Drawing.Point(7, 20);
            this.monthNakDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.monthNakDTxtBox.Name = "monthNakDTxtBox";
            this.monthNakDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.monthNakDTxtBox.TabIndex = 8;
            this.monthNakDTxtBox.TextValue = "";
            // 
            // cm
            // 
            this.cm.Name = "cm";
            this.cm.Size = new System.Drawing.Size(61, 4);
            this.cm.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cm_ItemClicked);
            // 
            // SotrudnikAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1049, 556);
            this.Name = "SotrudnikAddEditForm";
            this.Text = "Редагування : Співробітник";
            this.Load += new System.EventHandler(this.SotrudnikAddEditForm_Load);
            this.Controls.SetChildIndex(this.buttonsPanel, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.buttonsPanel.ResumeLayout(false);
            this.buttonsPanel.PerformLayout();
            this.splitter.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.sotrudnikTabControl.ResumeLayout(false);
            this.allTabPage.ResumeLayout(false);
            this.allTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB)).EndInit();
            this.toppanel.ResumeLayout(false);
            this.toppanel.PerformLayout();
            this.filterForNakGroupBox.ResumeLayout(false);
            this.filterForNakGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl sotrudnikTabControl;
        private System.Windows.Forms.TabPage allTabPage;
        private System.Windows.Forms.TabPage onceTabPage;
        private System.Windows.Forms.Panel toppanel;
        private System.Windows.Forms.TextBox idcodeTxtBox;
        private System.Windows.Forms.Label idcodeLbl;
        private System.Windows.Forms.TextBox fioTxtBox;
        private System.Windows.Forms.TextBox tabnumberTxtBox;
        private System.Windows.Forms.Label fioLbl;
        private System.Windows.Forms.Label tabnLbl;
        private System.Windows.Forms.Label sexLbl;
        private System.Windows.Forms.TextBox repfioTxtBox;
        private System.Windows.Forms.Label fiorepLbl;
        private System.Windows.Forms.TextBox avancesumTxtBox;
        private System.Windows.Forms.Label avanceLbl;
        private System.Windows.Forms.Label kekvLbl;
        private System.Windows.Forms.Label sourceLbl;
        private System.Windows.Forms.Label assuranceLbl;
        private System.Windows.Forms.Label pensiontaxLbl;
        private System.Windows.Forms.Label profcalcLbl;
        private System.Windows.Forms.Label spetsstazhLbl;
        private System.Windows.Forms.Label typeworkLbl;
        private System.Windows.Forms.TextBox bankaccountTxtBox;
        private System.Windows.Forms.Label bankLbl;
        private System.Windows.Forms.Label payLbl;
        private System.Windows.Forms.Label enddataLbl;
        private System.Windows.Forms.Label begindataLbl;
        private System.Windows.Forms.Label kategoryLbl;
        private System.Windows.Forms.Label graphLbl;
        private System.Windows.Forms.Label positionsLbl;
        private System.Windows.Forms.Label depLbl;
        private DateTextBox.DateTextBox endworkdateDTxtBox;
        private DateTextBox.DateTextBox begworkdateDTxtBox;
        private System.Windows.Forms.ComboBox sotrudniktypeCBox;
        private System.Windows.Forms.ComboBox kategoryCBox;
        private System.Windows.Forms.ComboBox kekvCBox;
        private System.Windows.Forms.ComboBox sourcefinanceCBox;
        private System.Windows.Forms.ComboBox sexCBox;
        private System.Windows.Forms.ComboBox spetsstazhCBox;
        private System.Windows.Forms.ComboBox pentaxCBox;
        private System.Windows.Forms.ComboBox proftaxcalcCBox;
        private System.Windows.Forms.ComboBox payplaceCBox;
        private System.Windows.Forms.ComboBox typeassuranceCBox;
        private System.Windows.Forms.TabPage constTabPage;
        private System.Windows.Forms.TabPage privelegeTabPage;
        private System.Windows.Forms.TabPage tabelTabPage;
        private System.Windows.Forms.TabPage nakTabPage;
        private System.Windows.Forms.TabPage calcTabPage;
        private System.Windows.Forms.PictureBox PB;
        private TextBoxWithButton.TextBoxWithButton departmantsTxtBox;
        private TextBoxWithButton.TextBoxWithButton graphTxtBox;
        private TextBoxWithButton.TextBoxWithButton positionsTxtBox;
        private System.Windows.Forms.Button recalcZPlastMonthBtn;
        private System.Windows.Forms.TabPage expTabPage;
        private System.Windows.Forms.RadioButton rbtnAsllData;
        private System.Windows.Forms.RadioButton rbtnPeriodData;
        private System.Windows.Forms.Label lblEndPeriod;
        private DateTextBox.DateTextBox dtxtBoxEndPeriod;
        private DateTextBox.DateTextBox dtxtBoxBegPeriod;
        private System.Windows.Forms.Button btnApplyFiltr;
        private System.Windows.Forms.ComboBox nametypeesvCBox;
        private System.Windows.Forms.Label nametypeesvLbl;
        private System.Windows.Forms.TextBox avanceprocTxtBox;
        private System.Windows.Forms.Label avanceprocLbl;
        private System.Windows.Forms.TabPage prepaymentTabPage;
        private System.Windows.Forms.ComboBox nationalityCBox;
        private System.Windows.Forms.Label nationalityLbl;
        private System.Windows.Forms.ComboBox rankCBox;
        private System.Windows.Forms.Label rankLbl;
        private System.Windows.Forms.GroupBox filterForNakGroupBox;
        private DateTextBox.DateTextBox monthNakDTxtBox;
        private System.Windows.Forms.Button getNakBtn;
        private System.Windows.Forms.CheckBox isDaterNakChBox;
        private System.Windows.Forms.Button calcOnleaveBtn;
        private System.Windows.Forms.Button changOkladBtn;
        private System.Windows.Forms.Button createVacationBtn;
        private System.Windows.Forms.Button createSicklistBtn;
        private System.Windows.Forms.Label lblSumValue;
        private System.Windows.Forms.Label lblCodeValue;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblOkladMsg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button createPayDocBtn;
        private System.Windows.Forms.Button btnJournalNakInfo;
        private System.Windows.Forms.Button createVacationWBtn;
        private System.Windows.Forms.Button createBusinessTripBtn;
        private System.Windows.Forms.Button createSicklistPBtn;
        private System.Windows.Forms.TabPage indexsationPage;
        private System.Windows.Forms.Button repplaceSourceForJNBtn;
        private System.Windows.Forms.Label endworkdate1dfLbl;
        private DateTextBox.DateTextBox endworkdate1dfDTxtBox;
        private System.Windows.Forms.ContextMenuStrip cm;
        private System.Windows.Forms.ComboBox tarifsCBox;
        private System.Windows.Forms.Label tarifsLbl;
        private System.Windows.Forms.Label lblDateAttWorkPlace;
        private System.Windows.Forms.Label lblNumNakAtt;
        private System.Windows.Forms.TextBox txtNumNakAtestWorkPlace;
        private DateTextBox.DateTextBox dTxtWorkPlaceAtt;
    }
}
