namespace Talnovio.WC.Snu
{
    public partial class SnuAddEditForm : global::Talnovio.forMasterDetailTableBaseForm.forMasterDetailTableViewAddEditBaseForm
    {
        private System.Windows.Forms.TabControl optionsSnuTabControl;
        private System.Windows.Forms.TabPage formulasTabPage;
        private System.Windows.Forms.Label diveLbl;
        private System.Windows.Forms.Label multiLbl;
        private System.Windows.Forms.TabPage taxTabPage;
        private System.Windows.Forms.Label proftraxLbl;
        private System.Windows.Forms.Label alimenttaxLbl;
        private System.Windows.Forms.Label socialtaxLbl_;
        private System.Windows.Forms.Label outworktaxLbl;
        private System.Windows.Forms.Label pensiontaxLbl;
        private System.Windows.Forms.Label pntaxLbl;
        private System.Windows.Forms.TabPage chergeTabPage;
        private System.Windows.Forms.TextBox profchergeTxtBox;
        private System.Windows.Forms.Label profchergeLbl;
        private System.Windows.Forms.TextBox socialchergeTxtBox;
        private System.Windows.Forms.Label socialchergeLbl;
        private System.Windows.Forms.TextBox outworkchergeTxtBox;
        private System.Windows.Forms.Label outworkchergeLbl;
        private System.Windows.Forms.TextBox pensionchergeTxtBox;
        private System.Windows.Forms.Label pensionchergeLbl;
        private System.Windows.Forms.TextBox accidentchergeTxtBox;
        private System.Windows.Forms.Label accidentchergeLbl;
        private System.Windows.Forms.TabPage calcTabPage;
        private System.Windows.Forms.Label socialtaxLbl;
        private System.Windows.Forms.Label helpcalcLbl;
        private System.Windows.Forms.Label vacationcalcLbl;
        private System.Windows.Forms.Label hospitalcalcLbl;
        private System.Windows.Forms.TabPage apmTabPage;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label hosoperationLbl;
        private System.Windows.Forms.Label sourcefinanceLbl;
        private System.Windows.Forms.TextBox NameSnuTxtBox;
        private System.Windows.Forms.TextBox codeSnuTxtBox;
        private System.Windows.Forms.Label nameSnuLbl;
        private System.Windows.Forms.Label codeSnuLbl;
        private System.Windows.Forms.Label typedohodLbl;
        private System.Windows.Forms.Label groupsnuLbl;
        private System.Windows.Forms.Label kekvLbl;
        private System.Windows.Forms.ComboBox punctualdateCBox;
        private System.Windows.Forms.Label punctualdateLbl;
        private System.Windows.Forms.ComboBox raspodilsourceCBox;
        private System.Windows.Forms.Label raspodilsourceLbl;
        private System.Windows.Forms.ComboBox socprivilegeCBox;
        private System.Windows.Forms.Label socprivilegeLbl;
        private System.Windows.Forms.ComboBox outworktaxCBox;
        private System.Windows.Forms.ComboBox pensiontaxCBox;
        private System.Windows.Forms.ComboBox pntaxCBox;
        private System.Windows.Forms.ComboBox proftraxCBox;
        private System.Windows.Forms.ComboBox alimenttaxCBox;
        private System.Windows.Forms.ComboBox socialtaxCBox_;
        private System.Windows.Forms.ComboBox helpcalcCBox;
        private System.Windows.Forms.ComboBox vacationcalcCBox;
        private System.Windows.Forms.ComboBox hospitalcalcCBox;
        private System.Windows.Forms.ComboBox socialtaxCBox;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox indexationtCBox;
        private System.Windows.Forms.Label indexationLbl;
        private System.Windows.Forms.ComboBox minwagesCBox;
        private System.Windows.Forms.Label minwagesLbl;
        private TextBoxWithButton.TextBoxWithButton kekvTxtBox;
        private TextBoxWithButton.TextBoxWithButton sourcefinanceTxtBox;
        private TextBoxWithButton.TextBoxWithButton hosoperationTxtBox;
        private System.Windows.Forms.ComboBox typedohodCBox;
        private System.Windows.Forms.ComboBox groupsnuCBox;
        private System.Windows.Forms.ComboBox multiCBox;
        private System.Windows.Forms.ComboBox divCBox;
        private System.Windows.Forms.ComboBox esvtaxcalcCBox;
        private System.Windows.Forms.Label esvtaxcalcLbl;
        private System.Windows.Forms.TextBox esvchergeTxtBox;
        private System.Windows.Forms.Label esvchergeLbl;
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Loads all components
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.typedohodCBox = new System.Windows.Forms.ComboBox();
            this.groupsnuCBox = new System.Windows.Forms.ComboBox();
            this.kekvTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.sourcefinanceTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.hosoperationTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.typedohodLbl = new System.Windows.Forms.Label();
            this.groupsnuLbl = new System.Windows.Forms.Label();
            this.kekvLbl = new System.Windows.Forms.Label();
            this.hosoperationLbl = new System.Windows.Forms.Label();
            this.sourcefinanceLbl = new System.Windows.Forms.Label();
            this.NameSnuTxtBox = new System.Windows.Forms.TextBox();
            this.codeSnuTxtBox = new System.Windows.Forms.TextBox();
            this.nameSnuLbl = new System.Windows.Forms.Label();
            this.codeSnuLbl = new System.Windows.Forms.Label();
            this.optionsSnuTabControl = new System.Windows.Forms.TabControl();
            this.formulasTabPage = new System.Windows.Forms.TabPage();
            this.multiCBox = new System.Windows.Forms.ComboBox();
            this.divCBox = new System.Windows.Forms.ComboBox();
            this.minwagesCBox = new System.Windows.Forms.ComboBox();
            this.minwagesLbl = new System.Windows.Forms.Label();
            this.raspodilsourceCBox = new System.Windows.Forms.ComboBox();
            this.raspodilsourceLbl = new System.Windows.Forms.Label();
            this.socprivilegeCBox = new System.Windows.Forms.ComboBox();
            this.socprivilegeLbl = new System.Windows.Forms.Label();
            this.punctualdateCBox = new System.Windows.Forms.ComboBox();
            this.punctualdateLbl = new System.Windows.Forms.Label();
            this.diveLbl = new System.Windows.Forms.Label();
            this.multiLbl = new System.Windows.Forms.Label();
            this.taxTabPage = new System.Windows.Forms.TabPage();
            this.esvtaxcalcCBox = new System.Windows.Forms.ComboBox();
            this.esvtaxcalcLbl = new System.Windows.Forms.Label();
            this.proftraxCBox = new System.Windows.Forms.ComboBox();
            this.alimenttaxCBox = new System.Windows.Forms.ComboBox();
            this.socialtaxCBox_ = new System.Windows.Forms.ComboBox();
            this.outworktaxCBox = new System.Windows.Forms.ComboBox();
            this.pensiontaxCBox = new System.Windows.Forms.ComboBox();
            this.pntaxCBox = new System.Windows.Forms.ComboBox();
            this.proftraxLbl = new System.Windows.Forms.Label();
            this.alimenttaxLbl = new System.Windows.Forms.Label();
            this.socialtaxLbl_ = new System.Windows.Forms.Label();
            this.outworktaxLbl = new System.Windows.Forms.Label();
            this.pensiontaxLbl = new System.Windows.Forms.Label();
            this.pntaxLbl = new System.Windows.Forms.Label();
            this.chergeTabPage = new System.Windows.Forms.TabPage();
            this.esvchergeTxtBox = new System.Windows.Forms.TextBox();
            this.esvchergeLbl = new System.Windows.Forms.Label();
            this.profchergeTxtBox = new System.Windows.Forms.TextBox();
            this.profchergeLbl = new System.Windows.Forms.Label();
            this.socialchergeTxtBox = new System.Windows.Forms.TextBox();
            this.socialchergeLbl = new System.Windows.Forms.Label();
            this.outworkchergeTxtBox = new System.Windows.Forms.TextBox();
            this.outworkchergeLbl = new System.Windows.Forms.Label();
            this.pensionchergeTxtBox = new System.Windows.Forms.TextBox();
            this.pensionchergeLbl = new System.Windows.Forms.Label();
            this.accidentchergeTxtBox = new System.Windows.Forms.TextBox();
            this.accidentchergeLbl = new System.Windows.Forms.Label();
            this.calcTabPage = new System.Windows.Forms.TabPage();
            this.indexationtCBox = new System.Windows.Forms.ComboBox();
            this.indexationLbl = new System.Windows.Forms.Label();
            this.socialtaxCBox = new System.Windows.Forms.ComboBox();
            this.helpcalcCBox = new System.Windows.Forms.ComboBox();
            this.vacationcalcCBox = new System.Windows.Forms.ComboBox();
            this.hospitalcalcCBox = new System.Windows.Forms.ComboBox();
            this.socialtaxLbl = new System.Windows.Forms.Label();
            this.helpcalcLbl = new System.Windows.Forms.Label();
            this.vacationcalcLbl = new System.Windows.Forms.Label();
            this.hospitalcalcLbl = new System.Windows.Forms.Label();
            this.apmTabPage = new System.Windows.Forms.TabPage();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.optionsSnuTabControl.SuspendLayout();
            this.formulasTabPage.SuspendLayout();
            this.taxTabPage.SuspendLayout();
            this.chergeTabPage.SuspendLayout();
            this.calcTabPage.SuspendLayout();
            this.apmTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Location = new System.Drawing.Point(536, 19);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 250);
            this.buttonsPanel.Size = new System.Drawing.Size(921, 64);
            // 
            // splitter
            // 
            this.splitter.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.optionsSnuTabControl);
            this.splitter.Panel1.Controls.Add(this.panel1);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(921, 225);
            this.splitter.SplitterDistance = 752;
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(661, 19);
            this.closeBtn.Text = "Закрыть";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.typedohodCBox);
            this.panel1.Controls.Add(this.groupsnuCBox);
            this.panel1.Controls.Add(this.kekvTxtBox);
            this.panel1.Controls.Add(this.sourcefinanceTxtBox);
            this.panel1.Controls.Add(this.hosoperationTxtBox);
            this.panel1.Controls.Add(this.typedohodLbl);
            this.panel1.Controls.Add(this.groupsnuLbl);
            this.panel1.Controls.Add(this.kekvLbl);
            this.panel1.Controls.Add(this.hosoperationLbl);
            this.panel1.Controls.Add(this.sourcefinanceLbl);
            this.panel1.Controls.Add(this.NameSnuTxtBox);
            this.panel1.Controls.Add(this.codeSnuTxtBox);
            this.panel1.Controls.Add(this.nameSnuLbl);
            this.panel1.Controls.Add(this.codeSnuLbl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(752, 94);
            this.panel1.TabIndex = 0;
            // 
            // typedohodCBox
            // 
            this.typedohodCBox.FormattingEnabled = true;
            this.typedohodCBox.Location = new System.Drawing.Point(680, 32);
            this.typedohodCBox.Name = "typedohodCBox";
            this.typedohodCBox.Size = new System.Drawing.Size(59, 26);
            this.typedohodCBox.TabIndex = 38;
            // 
            // groupsnuCBox
            // 
            this.groupsnuCBox.FormattingEnabled = true;
            this.groupsnuCBox.Location = new System.Drawing.Point(680, 5);
            this.groupsnuCBox.Name = "groupsnuCBox";
            this.groupsnuCBox.Size = new System.Drawing.Size(59, 26);
            this.groupsnuCBox.TabIndex = 37;
            // 
            // kekvTxtBox
            // 
            this.kekvTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kekvTxtBox.Location = new System.Drawing.Point(447, 56);
            this.kekvTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.kekvTxtBox.Name = "kekvTxtBox";
            this.kekvTxtBox.ReadOnly = false;
            this.kekvTxtBox.Size = new System.Drawing.Size(136, 26);
            this.kekvTxtBox.TabIndex = 36;
            this.kekvTxtBox.TextValue = "";
            this.kekvTxtBox.Click += new System.EventHandler(this.selectKekvBtn_Click);
            // 
            // sourcefinanceTxtBox
            // 
            this.sourcefinanceTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sourcefinanceTxtBox.Location = new System.Drawing.Point(119, 56);
            this.sourcefinanceTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.sourcefinanceTxtBox.Name = "sourcefinanceTxtBox";
            this.sourcefinanceTxtBox.ReadOnly = false;
            this.sourcefinanceTxtBox.Size = new System.Drawing.Size(222, 26);
            this.sourcefinanceTxtBox.TabIndex = 35;
            this.sourcefinanceTxtBox.TextValue = "";
            this.sourcefinanceTxtBox.Click += new System.EventHandler(this.selectSourcefinanceBtn_Click);
            // 
            // hosoperationTxtBox
            // 
            this.hosoperationTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.hosoperationTxtBox.Location = new System.Drawing.Point(119, 31);
            this.hosoperationTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.hosoperationTxtBox.Name = "hosoperationTxtBox";
            this.hosoperationTxtBox.ReadOnly = false;
            this.hosoperationTxtBox.Size = new System.Drawing.Size(464, 26);
            this.hosoperationTxtBox.TabIndex = 34;
            this.hosoperationTxtBox.TextValue = "";
            this.hosoperationTxtBox.Click += new System.EventHandler(this.selectHosoperationBtn_Click);
            // 
            // typedohodLbl
            // 
            this.typedohodLbl.AutoSize = true;
            this.typedohodLbl.Location = new System.Drawing.Point(587, 35);
            this.typedohodLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.typedohodLbl.Name = "typedohodLbl";
            this.typedohodLbl.Size = new System.Drawing.Size(90, 18);
            this.typedohodLbl.TabIndex = 32;
            this.typedohodLbl.Text = "Код доходу";
            // 
            // groupsnuLbl
            // 
            this.groupsnuLbl.AutoSize = true;
            this.groupsnuLbl.Location = new System.Drawing.Point(587, 10);
            this.groupsnuLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.groupsnuLbl.Name = "groupsnuLbl";
            this.groupsnuLbl.Size = new System.Drawing.Size(77, 18);
            this.groupsnuLbl.TabIndex = 30;
            this.groupsnuLbl.Text = "Група Н/У";
            // 
            // kekvLbl
            // 
            this.kekvLbl.AutoSize = true;
            this.kekvLbl.Location = new System.Drawing.Point(348, 60);
            this.kekvLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kekvLbl.Name = "kekvLbl";
            this.kekvLbl.Size = new System.Drawing.Size(100, 18);
            this.kekvLbl.TabIndex = 27;
            this.kekvLbl.Text = "Шифр затрат";
            // 
            // hosoperationLbl
            // 
            this.hosoperationLbl.AutoSize = true;
            this.hosoperationLbl.Location = new System.Drawing.Point(4, 35);
            this.hosoperationLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.hosoperationLbl.Name = "hosoperationLbl";
            this.hosoperationLbl.Size = new System.Drawing.Size(78, 18);
            this.hosoperationLbl.TabIndex = 24;
            this.hosoperationLbl.Text = "Проводка";
            // 
            // sourcefinanceLbl
            // 
            this.sourcefinanceLbl.AutoSize = true;
            this.sourcefinanceLbl.Location = new System.Drawing.Point(4, 60);
            this.sourcefinanceLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sourcefinanceLbl.Name = "sourcefinanceLbl";
            this.sourcefinanceLbl.Size = new System.Drawing.Size(105, 18);
            this.sourcefinanceLbl.TabIndex = 21;
            this.sourcefinanceLbl.Text = "Джерело фін.";
            // 
            // NameSnuTxtBox
            // 
            this.NameSnuTxtBox.Location = new System.Drawing.Point(234, 7);
            this.NameSnuTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.NameSnuTxtBox.Name = "NameSnuTxtBox";
            this.NameSnuTxtBox.Size = new System.Drawing.Size(349, 24);
            this.NameSnuTxtBox.TabIndex = 20;
            // 
            // codeSnuTxtBox
            // 
            this.codeSnuTxtBox.Location = new System.Drawing.Point(48, 7);
            this.codeSnuTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.codeSnuTxtBox.Name = "codeSnuTxtBox";
            this.codeSnuTxtBox.Size = new System.Drawing.Size(68, 24);
            this.codeSnuTxtBox.TabIndex = 19;
            // 
            // nameSnuLbl
            // 
            this.nameSnuLbl.AutoSize = true;
            this.nameSnuLbl.Location = new System.Drawing.Point(124, 10);
            this.nameSnuLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nameSnuLbl.Name = "nameSnuLbl";
            this.nameSnuLbl.Size = new System.Drawing.Size(51, 18);
            this.nameSnuLbl.TabIndex = 18;
            this.nameSnuLbl.Text = "Назва";
            // 
            // codeSnuLbl
            // 
            this.codeSnuLbl.AutoSize = true;
            this.codeSnuLbl.Location = new System.Drawing.Point(4, 10);
            this.codeSnuLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.codeSnuLbl.Name = "codeSnuLbl";
            this.codeSnuLbl.Size = new System.Drawing.Size(36, 18);
            this.codeSnuLbl.TabIndex = 17;
            this.codeSnuLbl.Text = "Код";
            // 
            // optionsSnuTabControl
            // 
            this.optionsSnuTabControl.Controls.Add(this.formulasTabPage);
            this.optionsSnuTabControl.Controls.Add(this.taxTabPage);
            this.optionsSnuTabControl.Controls.Add(this.chergeTabPage);
            this.optionsSnuTabControl.Controls.Add(this.calcTabPage);
            this.optionsSnuTabControl.Controls.Add(this.apmTabPage);
            this.optionsSnuTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsSnuTabControl.Location = new System.Drawing.Point(0, 94);
            this.optionsSnuTabControl.Margin = new System.Windows.Forms.Padding(4);
            this.optionsSnuTabControl.Name = "optionsSnuTabControl";
            this.optionsSnuTabControl.SelectedIndex = 0;
            this.optionsSnuTabControl.Size = new System.Drawing.Size(752, 131);
            this.optionsSnuTabControl.TabIndex = 26;
            // 
            // formulasTabPage
            // 
            this.formulasTabPage.Controls.Add(this.multiCBox);
            this.formulasTabPage.Controls.Add(this.divCBox);
            this.formulasTabPage.Controls.Add(this.minwagesCBox);
            this.formulasTabPage.Controls.Add(this.minwagesLbl);
            this.formulasTabPage.Controls.Add(this.raspodilsourceCBox);
            this.formulasTabPage.Controls.Add(this.raspodilsourceLbl);
            this.formulasTabPage.Controls.Add(this.socprivilegeCBox);
            this.formulasTabPage.Controls.Add(this.socprivilegeLbl);
            this.formulasTabPage.Controls.Add(this.punctualdateCBox);
            this.formulasTabPage.Controls.Add(this.punctualdateLbl);
            this.formulasTabPage.Controls.Add(this.diveLbl);
            this.formulasTabPage.Controls.Add(this.multiLbl);
            this.formulasTabPage.Location = new System.Drawing.Point(4, 27);
            this.formulasTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.formulasTabPage.Name = "formulasTabPage";
            this.formulasTabPage.Size = new System.Drawing.Size(744, 100);
            this.formulasTabPage.TabIndex = 4;
            this.formulasTabPage.Text = "Формула";
            this.formulasTabPage.UseVisualStyleBackColor = true;
            // 
            // multiCBox
            // 
            this.multiCBox.FormattingEnabled = true;
            this.multiCBox.Location = new System.Drawing.Point(125, 7);
            this.multiCBox.Name = "multiCBox";
            this.multiCBox.Size = new System.Drawing.Size(212, 26);
            this.multiCBox.TabIndex = 39;
            // 
            // divCBox
            // 
            this.divCBox.FormattingEnabled = true;
            this.divCBox.Location = new System.Drawing.Point(125, 34);
            this.divCBox.Name = "divCBox";
            this.divCBox.Size = new System.Drawing.Size(212, 26);
            this.divCBox.TabIndex = 38;
            // 
            // minwagesCBox
            // 
            this.minwagesCBox.FormattingEnabled = true;
            this.minwagesCBox.Location = new System.Drawing.Point(561, 34);
            this.minwagesCBox.Name = "minwagesCBox";
            this.minwagesCBox.Size = new System.Drawing.Size(70, 26);
            this.minwagesCBox.TabIndex = 30;
            this.minwagesCBox.UseWaitCursor = true;
            // 
            // minwagesLbl
            // 
            this.minwagesLbl.AutoSize = true;
            this.minwagesLbl.Location = new System.Drawing.Point(373, 37);
            this.minwagesLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.minwagesLbl.Name = "minwagesLbl";
            this.minwagesLbl.Size = new System.Drawing.Size(66, 18);
            this.minwagesLbl.TabIndex = 29;
            this.minwagesLbl.Text = "мін. з \\ п";
            this.minwagesLbl.UseWaitCursor = true;
            // 
            // raspodilsourceCBox
            // 
            this.raspodilsourceCBox.FormattingEnabled = true;
            this.raspodilsourceCBox.Location = new System.Drawing.Point(561, 61);
            this.raspodilsourceCBox.Name = "raspodilsourceCBox";
            this.raspodilsourceCBox.Size = new System.Drawing.Size(70, 26);
            this.raspodilsourceCBox.TabIndex = 28;
            this.raspodilsourceCBox.UseWaitCursor = true;
            this.raspodilsourceCBox.Visible = false;
            // 
            // raspodilsourceLbl
            // 
            this.raspodilsourceLbl.AutoSize = true;
            this.raspodilsourceLbl.Location = new System.Drawing.Point(373, 65);
            this.raspodilsourceLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.raspodilsourceLbl.Name = "raspodilsourceLbl";
            this.raspodilsourceLbl.Size = new System.Drawing.Size(150, 18);
            this.raspodilsourceLbl.TabIndex = 26;
            this.raspodilsourceLbl.Text = "У% соотн. по іст.-му";
            this.raspodilsourceLbl.UseWaitCursor = true;
            this.raspodilsourceLbl.Visible = false;
            // 
            // socprivilegeCBox
            // 
            this.socprivilegeCBox.FormattingEnabled = true;
            this.socprivilegeCBox.Location = new System.Drawing.Point(561, 7);
            this.socprivilegeCBox.Name = "socprivilegeCBox";
            this.socprivilegeCBox.Size = new System.Drawing.Size(70, 26);
            this.socprivilegeCBox.TabIndex = 25;
            // 
            // socprivilegeLbl
            // 
            this.socprivilegeLbl.AutoSize = true;
            this.socprivilegeLbl.Location = new System.Drawing.Point(373, 10);
            this.socprivilegeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.socprivilegeLbl.Name = "socprivilegeLbl";
            this.socprivilegeLbl.Size = new System.Drawing.Size(82, 18);
            this.socprivilegeLbl.TabIndex = 23;
            this.socprivilegeLbl.Text = "Соц.пільга";
            // 
            // punctualdateCBox
            // 
            this.punctualdateCBox.FormattingEnabled = true;
            this.punctualdateCBox.Location = new System.Drawing.Point(125, 61);
            this.punctualdateCBox.Name = "punctualdateCBox";
            this.punctualdateCBox.Size = new System.Drawing.Size(70, 26);
            this.punctualdateCBox.TabIndex = 16;
            // 
            // punctualdateLbl
            // 
            this.punctualdateLbl.AutoSize = true;
            this.punctualdateLbl.Location = new System.Drawing.Point(9, 65);
            this.punctualdateLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.punctualdateLbl.Name = "punctualdateLbl";
            this.punctualdateLbl.Size = new System.Drawing.Size(115, 18);
            this.punctualdateLbl.TabIndex = 14;
            this.punctualdateLbl.Text = "Точно по датах";
            // 
            // diveLbl
            // 
            this.diveLbl.AutoSize = true;
            this.diveLbl.Location = new System.Drawing.Point(9, 37);
            this.diveLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.diveLbl.Name = "diveLbl";
            this.diveLbl.Size = new System.Drawing.Size(72, 18);
            this.diveLbl.TabIndex = 1;
            this.diveLbl.Text = "ділити на";
            // 
            // multiLbl
            // 
            this.multiLbl.AutoSize = true;
            this.multiLbl.Location = new System.Drawing.Point(9, 10);
            this.multiLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.multiLbl.Name = "multiLbl";
            this.multiLbl.Size = new System.Drawing.Size(90, 18);
            this.multiLbl.TabIndex = 0;
            this.multiLbl.Text = "множити на";
            // 
            // taxTabPage
            // 
            this.taxTabPage.Controls.Add(this.esvtaxcalcCBox);
            this.taxTabPage.Controls.Add(this.esvtaxcalcLbl);
            this.taxTabPage.Controls.Add(this.proftraxCBox);
            this.taxTabPage.Controls.Add(this.alimenttaxCBox);
            this.taxTabPage.Controls.Add(this.socialtaxCBox_);
            this.taxTabPage.Controls.Add(this.outworktaxCBox);
            this.taxTabPage.Controls.Add(this.pensiontaxCBox);
            this.taxTabPage.Controls.Add(this.pntaxCBox);
            this.taxTabPage.Controls.Add(this.proftraxLbl);
            this.taxTabPage.Controls.Add(this.alimenttaxLbl);
            this.taxTabPage.Controls.Add(this.socialtaxLbl_);
            this.taxTabPage.Controls.Add(this.outworktaxLbl);
            this.taxTabPage.Controls.Add(this.pensiontaxLbl);
            this.taxTabPage.Controls.Add(this.pntaxLbl);
            this.taxTabPage.Location = new System.Drawing.Point(4, 27);
            this.taxTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.taxTabPage.Name = "taxTabPage";
            this.taxTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.taxTabPage.Size = new System.Drawing.Size(744, 100);
            this.taxTabPage.TabIndex = 0;
            this.taxTabPage.Text = "Утримання";
            this.taxTabPage.UseVisualStyleBackColor = true;
            // 
            // esvtaxcalcCBox
            // 
            this.esvtaxcalcCBox.FormattingEnabled = true;
            this.esvtaxcalcCBox.Location = new System.Drawing.Point(567, 8);
            this.esvtaxcalcCBox.Name = "esvtaxcalcCBox";
            this.esvtaxcalcCBox.Size = new System.Drawing.Size(70, 26);
            this.esvtaxcalcCBox.TabIndex = 24;
            // 
            // esvtaxcalcLbl
            // 
            this.esvtaxcalcLbl.AutoSize = true;
            this.esvtaxcalcLbl.Location = new System.Drawing.Point(475, 11);
            this.esvtaxcalcLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.esvtaxcalcLbl.Name = "esvtaxcalcLbl";
            this.esvtaxcalcLbl.Size = new System.Drawing.Size(39, 18);
            this.esvtaxcalcLbl.TabIndex = 23;
            this.esvtaxcalcLbl.Text = "ЕСВ";
            // 
            // proftraxCBox
            // 
            this.proftraxCBox.FormattingEnabled = true;
            this.proftraxCBox.Location = new System.Drawing.Point(365, 62);
            this.proftraxCBox.Name = "proftraxCBox";
            this.proftraxCBox.Size = new System.Drawing.Size(70, 26);
            this.proftraxCBox.TabIndex = 22;
            // 
            // alimenttaxCBox
            // 
            this.alimenttaxCBox.FormattingEnabled = true;
            this.alimenttaxCBox.Location = new System.Drawing.Point(365, 35);
            this.alimenttaxCBox.Name = "alimenttaxCBox";
            this.alimenttaxCBox.Size = new System.Drawing.Size(70, 26);
            this.alimenttaxCBox.TabIndex = 21;
            // 
            // socialtaxCBox_
            // 
            this.socialtaxCBox_.FormattingEnabled = true;
            this.socialtaxCBox_.Location = new System.Drawing.Point(365, 8);
            this.socialtaxCBox_.Name = "socialtaxCBox_";
            this.socialtaxCBox_.Size = new System.Drawing.Size(70, 26);
            this.socialtaxCBox_.TabIndex = 20;
            this.socialtaxCBox_.Visible = false;
            // 
            // outworktaxCBox
            // 
            this.outworktaxCBox.FormattingEnabled = true;
            this.outworktaxCBox.Location = new System.Drawing.Point(157, 62);
            this.outworktaxCBox.Name = "outworktaxCBox";
            this.outworktaxCBox.Size = new System.Drawing.Size(70, 26);
            this.outworktaxCBox.TabIndex = 19;
            // 
            // pensiontaxCBox
            // 
            this.pensiontaxCBox.FormattingEnabled = true;
            this.pensiontaxCBox.Location = new System.Drawing.Point(157, 35);
            this.pensiontaxCBox.Name = "pensiontaxCBox";
            this.pensiontaxCBox.Size = new System.Drawing.Size(70, 26);
            this.pensiontaxCBox.TabIndex = 18;
            // 
            // pntaxCBox
            // 
            this.pntaxCBox.FormattingEnabled = true;
            this.pntaxCBox.Location = new System.Drawing.Point(157, 8);
            this.pntaxCBox.Name = "pntaxCBox";
            this.pntaxCBox.Size = new System.Drawing.Size(70, 26);
            this.pntaxCBox.TabIndex = 17;
            // 
            // proftraxLbl
            // 
            this.proftraxLbl.AutoSize = true;
            this.proftraxLbl.Location = new System.Drawing.Point(273, 65);
            this.proftraxLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.proftraxLbl.Name = "proftraxLbl";
            this.proftraxLbl.Size = new System.Drawing.Size(93, 18);
            this.proftraxLbl.TabIndex = 10;
            this.proftraxLbl.Text = "Профспілка";
            // 
            // alimenttaxLbl
            // 
            this.alimenttaxLbl.AutoSize = true;
            this.alimenttaxLbl.Location = new System.Drawing.Point(272, 38);
            this.alimenttaxLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.alimenttaxLbl.Name = "alimenttaxLbl";
            this.alimenttaxLbl.Size = new System.Drawing.Size(73, 18);
            this.alimenttaxLbl.TabIndex = 8;
            this.alimenttaxLbl.Text = "аліменты";
            // 
            // socialtaxLbl_
            // 
            this.socialtaxLbl_.AutoSize = true;
            this.socialtaxLbl_.Location = new System.Drawing.Point(272, 11);
            this.socialtaxLbl_.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.socialtaxLbl_.Name = "socialtaxLbl_";
            this.socialtaxLbl_.Size = new System.Drawing.Size(86, 18);
            this.socialtaxLbl_.TabIndex = 6;
            this.socialtaxLbl_.Text = "Соц./ страх";
            this.socialtaxLbl_.Visible = false;
            // 
            // outworktaxLbl
            // 
            this.outworktaxLbl.AutoSize = true;
            this.outworktaxLbl.Location = new System.Drawing.Point(8, 65);
            this.outworktaxLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.outworktaxLbl.Name = "outworktaxLbl";
            this.outworktaxLbl.Size = new System.Drawing.Size(116, 18);
            this.outworktaxLbl.TabIndex = 4;
            this.outworktaxLbl.Text = "військовий збір";
            // 
            // pensiontaxLbl
            // 
            this.pensiontaxLbl.AutoSize = true;
            this.pensiontaxLbl.Location = new System.Drawing.Point(8, 38);
            this.pensiontaxLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pensiontaxLbl.Name = "pensiontaxLbl";
            this.pensiontaxLbl.Size = new System.Drawing.Size(137, 18);
            this.pensiontaxLbl.TabIndex = 2;
            this.pensiontaxLbl.Text = "пенсійний податок";
            // 
            // pntaxLbl
            // 
            this.pntaxLbl.AutoSize = true;
            this.pntaxLbl.Location = new System.Drawing.Point(8, 11);
            this.pntaxLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pntaxLbl.Name = "pntaxLbl";
            this.pntaxLbl.Size = new System.Drawing.Size(154, 18);
            this.pntaxLbl.TabIndex = 0;
            this.pntaxLbl.Text = "податок на прибуток";
            // 
            // chergeTabPage
            // 
            this.chergeTabPage.Controls.Add(this.esvchergeTxtBox);
            this.chergeTabPage.Controls.Add(this.esvchergeLbl);
            this.chergeTabPage.Controls.Add(this.profchergeTxtBox);
            this.chergeTabPage.Controls.Add(this.profchergeLbl);
            this.chergeTabPage.Controls.Add(this.socialchergeTxtBox);
            this.chergeTabPage.Controls.Add(this.socialchergeLbl);
            this.chergeTabPage.Controls.Add(this.outworkchergeTxtBox);
            this.chergeTabPage.Controls.Add(this.outworkchergeLbl);
            this.chergeTabPage.Controls.Add(this.pensionchergeTxtBox);
            this.chergeTabPage.Controls.Add(this.pensionchergeLbl);
            this.chergeTabPage.Controls.Add(this.accidentchergeTxtBox);
            this.chergeTabPage.Controls.Add(this.accidentchergeLbl);
            this.chergeTabPage.Location = new System.Drawing.Point(4, 27);
            this.chergeTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.chergeTabPage.Name = "chergeTabPage";
            this.chergeTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.chergeTabPage.Size = new System.Drawing.Size(744, 100);
            this.chergeTabPage.TabIndex = 1;
            this.chergeTabPage.Text = "Нарахування";
            this.chergeTabPage.UseVisualStyleBackColor = true;
            // 
            // esvchergeTxtBox
            // 
            this.esvchergeTxtBox.Location = new System.Drawing.Point(375, 57);
            this.esvchergeTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.esvchergeTxtBox.Name = "esvchergeTxtBox";
            this.esvchergeTxtBox.Size = new System.Drawing.Size(70, 24);
            this.esvchergeTxtBox.TabIndex = 25;
            // 
            // esvchergeLbl
            // 
            this.esvchergeLbl.AutoSize = true;
            this.esvchergeLbl.Location = new System.Drawing.Point(272, 60);
            this.esvchergeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.esvchergeLbl.Name = "esvchergeLbl";
            this.esvchergeLbl.Size = new System.Drawing.Size(39, 18);
            this.esvchergeLbl.TabIndex = 24;
            this.esvchergeLbl.Text = "ЕСВ";
            // 
            // profchergeTxtBox
            // 
            this.profchergeTxtBox.Location = new System.Drawing.Point(375, 32);
            this.profchergeTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.profchergeTxtBox.Name = "profchergeTxtBox";
            this.profchergeTxtBox.Size = new System.Drawing.Size(70, 24);
            this.profchergeTxtBox.TabIndex = 23;
            // 
            // profchergeLbl
            // 
            this.profchergeLbl.AutoSize = true;
            this.profchergeLbl.Location = new System.Drawing.Point(272, 35);
            this.profchergeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.profchergeLbl.Name = "profchergeLbl";
            this.profchergeLbl.Size = new System.Drawing.Size(85, 18);
            this.profchergeLbl.TabIndex = 22;
            this.profchergeLbl.Text = "Профсоюз";
            // 
            // socialchergeTxtBox
            // 
            this.socialchergeTxtBox.Location = new System.Drawing.Point(375, 7);
            this.socialchergeTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.socialchergeTxtBox.Name = "socialchergeTxtBox";
            this.socialchergeTxtBox.Size = new System.Drawing.Size(70, 24);
            this.socialchergeTxtBox.TabIndex = 19;
            // 
            // socialchergeLbl
            // 
            this.socialchergeLbl.AutoSize = true;
            this.socialchergeLbl.Location = new System.Drawing.Point(272, 10);
            this.socialchergeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.socialchergeLbl.Name = "socialchergeLbl";
            this.socialchergeLbl.Size = new System.Drawing.Size(86, 18);
            this.socialchergeLbl.TabIndex = 18;
            this.socialchergeLbl.Text = "Соц./ страх";
            // 
            // outworkchergeTxtBox
            // 
            this.outworkchergeTxtBox.Location = new System.Drawing.Point(161, 57);
            this.outworkchergeTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.outworkchergeTxtBox.Name = "outworkchergeTxtBox";
            this.outworkchergeTxtBox.Size = new System.Drawing.Size(70, 24);
            this.outworkchergeTxtBox.TabIndex = 17;
            // 
            // outworkchergeLbl
            // 
            this.outworkchergeLbl.AutoSize = true;
            this.outworkchergeLbl.Location = new System.Drawing.Point(8, 60);
            this.outworkchergeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.outworkchergeLbl.Name = "outworkchergeLbl";
            this.outworkchergeLbl.Size = new System.Drawing.Size(144, 18);
            this.outworkchergeLbl.TabIndex = 16;
            this.outworkchergeLbl.Text = "Фонд безработицы";
            // 
            // pensionchergeTxtBox
            // 
            this.pensionchergeTxtBox.Location = new System.Drawing.Point(161, 32);
            this.pensionchergeTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.pensionchergeTxtBox.Name = "pensionchergeTxtBox";
            this.pensionchergeTxtBox.Size = new System.Drawing.Size(70, 24);
            this.pensionchergeTxtBox.TabIndex = 15;
            // 
            // pensionchergeLbl
            // 
            this.pensionchergeLbl.AutoSize = true;
            this.pensionchergeLbl.Location = new System.Drawing.Point(8, 35);
            this.pensionchergeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pensionchergeLbl.Name = "pensionchergeLbl";
            this.pensionchergeLbl.Size = new System.Drawing.Size(99, 18);
            this.pensionchergeLbl.TabIndex = 14;
            this.pensionchergeLbl.Text = "Пенсионный ";
            // 
            // accidentchergeTxtBox
            // 
            this.accidentchergeTxtBox.Location = new System.Drawing.Point(161, 7);
            this.accidentchergeTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.accidentchergeTxtBox.Name = "accidentchergeTxtBox";
            this.accidentchergeTxtBox.Size = new System.Drawing.Size(70, 24);
            this.accidentchergeTxtBox.TabIndex = 13;
            // 
            // accidentchergeLbl
            // 
            this.accidentchergeLbl.AutoSize = true;
            this.accidentchergeLbl.Location = new System.Drawing.Point(8, 10);
            this.accidentchergeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.accidentchergeLbl.Name = "accidentchergeLbl";
            this.accidentchergeLbl.Size = new System.Drawing.Size(145, 18);
            this.accidentchergeLbl.TabIndex = 12;
            this.accidentchergeLbl.Text = "Несчастный случай";
            // 
            // calcTabPage
            // 
            this.calcTabPage.Controls.Add(this.indexationtCBox);
            this.calcTabPage.Controls.Add(this.indexationLbl);
            this.calcTabPage.Controls.Add(this.socialtaxCBox);
            this.calcTabPage.Controls.Add(this.helpcalcCBox);
            this.calcTabPage.Controls.Add(this.vacationcalcCBox);
            this.calcTabPage.Controls.Add(this.hospitalcalcCBox);
            this.calcTabPage.Controls.Add(this.socialtaxLbl);
            this.calcTabPage.Controls.Add(this.helpcalcLbl);
            this.calcTabPage.Controls.Add(this.vacationcalcLbl);
            this.calcTabPage.Controls.Add(this.hospitalcalcLbl);
            this.calcTabPage.Location = new System.Drawing.Point(4, 27);
            this.calcTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.calcTabPage.Name = "calcTabPage";
            this.calcTabPage.Size = new System.Drawing.Size(744, 100);
            this.calcTabPage.TabIndex = 2;
            this.calcTabPage.Text = "Розрахунок середнього";
            this.calcTabPage.UseVisualStyleBackColor = true;
            // 
            // indexationtCBox
            // 
            this.indexationtCBox.FormattingEnabled = true;
            this.indexationtCBox.Location = new System.Drawing.Point(403, 60);
            this.indexationtCBox.Name = "indexationtCBox";
            this.indexationtCBox.Size = new System.Drawing.Size(70, 26);
            this.indexationtCBox.TabIndex = 29;
            // 
            // indexationLbl
            // 
            this.indexationLbl.AutoSize = true;
            this.indexationLbl.Location = new System.Drawing.Point(217, 63);
            this.indexationLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.indexationLbl.Name = "indexationLbl";
            this.indexationLbl.Size = new System.Drawing.Size(158, 18);
            this.indexationLbl.TabIndex = 26;
            this.indexationLbl.Text = "Входить до індексації";
            // 
            // socialtaxCBox
            // 
            this.socialtaxCBox.FormattingEnabled = true;
            this.socialtaxCBox.Location = new System.Drawing.Point(403, 6);
            this.socialtaxCBox.Name = "socialtaxCBox";
            this.socialtaxCBox.Size = new System.Drawing.Size(70, 26);
            this.socialtaxCBox.TabIndex = 23;
            // 
            // helpcalcCBox
            // 
            this.helpcalcCBox.FormattingEnabled = true;
            this.helpcalcCBox.Location = new System.Drawing.Point(125, 60);
            this.helpcalcCBox.Name = "helpcalcCBox";
            this.helpcalcCBox.Size = new System.Drawing.Size(70, 26);
            this.helpcalcCBox.TabIndex = 22;
            // 
            // vacationcalcCBox
            // 
            this.vacationcalcCBox.FormattingEnabled = true;
            this.vacationcalcCBox.Location = new System.Drawing.Point(125, 33);
            this.vacationcalcCBox.Name = "vacationcalcCBox";
            this.vacationcalcCBox.Size = new System.Drawing.Size(70, 26);
            this.vacationcalcCBox.TabIndex = 21;
            // 
            // hospitalcalcCBox
            // 
            this.hospitalcalcCBox.FormattingEnabled = true;
            this.hospitalcalcCBox.Location = new System.Drawing.Point(125, 6);
            this.hospitalcalcCBox.Name = "hospitalcalcCBox";
            this.hospitalcalcCBox.Size = new System.Drawing.Size(70, 26);
            this.hospitalcalcCBox.TabIndex = 20;
            // 
            // socialtaxLbl
            // 
            this.socialtaxLbl.AutoSize = true;
            this.socialtaxLbl.Location = new System.Drawing.Point(217, 9);
            this.socialtaxLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.socialtaxLbl.Name = "socialtaxLbl";
            this.socialtaxLbl.Size = new System.Drawing.Size(178, 18);
            this.socialtaxLbl.TabIndex = 18;
            this.socialtaxLbl.Text = "Лікарняний  з 04.07.2015\r\n";
            // 
            // helpcalcLbl
            // 
            this.helpcalcLbl.AutoSize = true;
            this.helpcalcLbl.Location = new System.Drawing.Point(9, 63);
            this.helpcalcLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.helpcalcLbl.Name = "helpcalcLbl";
            this.helpcalcLbl.Size = new System.Drawing.Size(113, 18);
            this.helpcalcLbl.TabIndex = 16;
            this.helpcalcLbl.Text = "Мат. допомога";
            // 
            // vacationcalcLbl
            // 
            this.vacationcalcLbl.AutoSize = true;
            this.vacationcalcLbl.Location = new System.Drawing.Point(41, 36);
            this.vacationcalcLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.vacationcalcLbl.Name = "vacationcalcLbl";
            this.vacationcalcLbl.Size = new System.Drawing.Size(76, 18);
            this.vacationcalcLbl.TabIndex = 14;
            this.vacationcalcLbl.Text = "Відпустка";
            // 
            // hospitalcalcLbl
            // 
            this.hospitalcalcLbl.AutoSize = true;
            this.hospitalcalcLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.hospitalcalcLbl.Location = new System.Drawing.Point(42, 6);
            this.hospitalcalcLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.hospitalcalcLbl.Name = "hospitalcalcLbl";
            this.hospitalcalcLbl.Size = new System.Drawing.Size(76, 26);
            this.hospitalcalcLbl.TabIndex = 12;
            this.hospitalcalcLbl.Text = "Лікарняний\r\nдо 04.07.2015";
            // 
            // apmTabPage
            // 
            this.apmTabPage.Controls.Add(this.comboBox6);
            this.apmTabPage.Controls.Add(this.comboBox3);
            this.apmTabPage.Controls.Add(this.comboBox4);
            this.apmTabPage.Controls.Add(this.comboBox5);
            this.apmTabPage.Controls.Add(this.comboBox2);
            this.apmTabPage.Controls.Add(this.label19);
            this.apmTabPage.Controls.Add(this.label24);
            this.apmTabPage.Controls.Add(this.label29);
            this.apmTabPage.Controls.Add(this.label30);
            this.apmTabPage.Controls.Add(this.label32);
            this.apmTabPage.Location = new System.Drawing.Point(4, 27);
            this.apmTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.apmTabPage.Name = "apmTabPage";
            this.apmTabPage.Size = new System.Drawing.Size(744, 100);
            this.apmTabPage.TabIndex = 3;
            this.apmTabPage.Text = "Персоніфікація";
            this.apmTabPage.UseVisualStyleBackColor = true;
            // 
            // comboBox6
            // 
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Location = new System.Drawing.Point(540, 33);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(70, 26);
            this.comboBox6.TabIndex = 28;
            this.comboBox6.Visible = false;
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(540, 6);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(70, 26);
            this.comboBox3.TabIndex = 27;
            this.comboBox3.Visible = false;
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(348, 33);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(70, 26);
            this.comboBox4.TabIndex = 26;
            this.comboBox4.Visible = false;
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new System.Drawing.Point(348, 6);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(70, 26);
            this.comboBox5.TabIndex = 25;
            this.comboBox5.Visible = false;
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(136, 6);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(70, 26);
            this.comboBox2.TabIndex = 24;
            this.comboBox2.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(444, 36);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(79, 18);
            this.label19.TabIndex = 22;
            this.label19.Text = "4 колонка";
            this.label19.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(444, 9);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(79, 18);
            this.label24.TabIndex = 20;
            this.label24.Text = "3 колонка";
            this.label24.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(252, 36);
            this.label29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(79, 18);
            this.label29.TabIndex = 18;
            this.label29.Text = "2 колонка";
            this.label29.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(252, 9);
            this.label30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(79, 18);
            this.label30.TabIndex = 16;
            this.label30.Text = "1 колонка";
            this.label30.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(9, 9);
            this.label32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(115, 18);
            this.label32.TabIndex = 12;
            this.label32.Text = "Учетный месяц";
            this.label32.Visible = false;
            // 
            // SnuAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 314);
            this.Name = "SnuAddEditForm";
            this.Text = "Редактирование : Справочник видов начисления\\удержаний";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.optionsSnuTabControl.ResumeLayout(false);
            this.formulasTabPage.ResumeLayout(false);
            this.formulasTabPage.PerformLayout();
            this.taxTabPage.ResumeLayout(false);
            this.taxTabPage.PerformLayout();
            this.chergeTabPage.ResumeLayout(false);
            this.chergeTabPage.PerformLayout();
            this.calcTabPage.ResumeLayout(false);
            this.calcTabPage.PerformLayout();
            this.apmTabPage.ResumeLayout(false);
            this.apmTabPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
