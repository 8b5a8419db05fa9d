namespace Talnovio.WC.Pff06
{
    partial class Pff06AddEditForm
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
            this.rownumLbl = new System.Windows.Forms.Label();
            this.rownumTxtBox = new System.Windows.Forms.TextBox();
            this.ukr_gromadLbl = new System.Windows.Forms.Label();
            this.ukr_gromadTxtBox = new System.Windows.Forms.TextBox();
            this.stLbl = new System.Windows.Forms.Label();
            this.stTxtBox = new System.Windows.Forms.TextBox();
            this.numidentLbl = new System.Windows.Forms.Label();
            this.numidentTxtBox = new System.Windows.Forms.TextBox();
            this.flnLbl = new System.Windows.Forms.Label();
            this.flnTxtBox = new System.Windows.Forms.TextBox();
            this.nmLbl = new System.Windows.Forms.Label();
            this.nmTxtBox = new System.Windows.Forms.TextBox();
            this.ftnLbl = new System.Windows.Forms.Label();
            this.ftnTxtBox = new System.Windows.Forms.TextBox();
            this.period_mLbl = new System.Windows.Forms.Label();
            this.period_mTxtBox = new System.Windows.Forms.TextBox();
            this.period_yLbl = new System.Windows.Forms.Label();
            this.period_yTxtBox = new System.Windows.Forms.TextBox();
            this.zoLbl = new System.Windows.Forms.Label();
            this.zoTxtBox = new System.Windows.Forms.TextBox();
            this.pay_tpLbl = new System.Windows.Forms.Label();
            this.pay_tpTxtBox = new System.Windows.Forms.TextBox();
            this.pay_mnthLbl = new System.Windows.Forms.Label();
            this.pay_mnthTxtBox = new System.Windows.Forms.TextBox();
            this.pay_yearLbl = new System.Windows.Forms.Label();
            this.pay_yearTxtBox = new System.Windows.Forms.TextBox();
            this.sum_totalLbl = new System.Windows.Forms.Label();
            this.sum_totalTxtBox = new System.Windows.Forms.TextBox();
            this.sum_maxLbl = new System.Windows.Forms.Label();
            this.sum_maxTxtBox = new System.Windows.Forms.TextBox();
            this.sum_insLbl = new System.Windows.Forms.Label();
            this.sum_insTxtBox = new System.Windows.Forms.TextBox();
            this.otkLbl = new System.Windows.Forms.Label();
            this.otkTxtBox = new System.Windows.Forms.TextBox();
            this.expLbl = new System.Windows.Forms.Label();
            this.expTxtBox = new System.Windows.Forms.TextBox();
            this.kd_npLbl = new System.Windows.Forms.Label();
            this.kd_npTxtBox = new System.Windows.Forms.TextBox();
            this.kd_ptvLbl = new System.Windows.Forms.Label();
            this.kd_ptvTxtBox = new System.Windows.Forms.TextBox();
            this.kd_nzpLbl = new System.Windows.Forms.Label();
            this.kd_nzpTxtBox = new System.Windows.Forms.TextBox();
            this.wrmLbl = new System.Windows.Forms.Label();
            this.wrmTxtBox = new System.Windows.Forms.TextBox();
            this.lblfondesv = new System.Windows.Forms.Label();
            this.sum_fzp_esv_TextBox = new System.Windows.Forms.TextBox();
            this.lblsumdif = new System.Windows.Forms.Label();
            this.sum_dif_TextBox = new System.Windows.Forms.TextBox();
            this.lblNRW = new System.Windows.Forms.Label();
            this.nrwTextBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 497);
            this.buttonsPanel.Size = new System.Drawing.Size(554, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.lblNRW);
            this.dataPanel.Controls.Add(this.nrwTextBox);
            this.dataPanel.Controls.Add(this.lblsumdif);
            this.dataPanel.Controls.Add(this.sum_dif_TextBox);
            this.dataPanel.Controls.Add(this.lblfondesv);
            this.dataPanel.Controls.Add(this.sum_fzp_esv_TextBox);
            this.dataPanel.Controls.Add(this.kd_nzpLbl);
            this.dataPanel.Controls.Add(this.kd_nzpTxtBox);
            this.dataPanel.Controls.Add(this.wrmLbl);
            this.dataPanel.Controls.Add(this.wrmTxtBox);
            this.dataPanel.Controls.Add(this.kd_npLbl);
            this.dataPanel.Controls.Add(this.kd_npTxtBox);
            this.dataPanel.Controls.Add(this.kd_ptvLbl);
            this.dataPanel.Controls.Add(this.kd_ptvTxtBox);
            this.dataPanel.Controls.Add(this.rownumLbl);
            this.dataPanel.Controls.Add(this.rownumTxtBox);
            this.dataPanel.Controls.Add(this.ukr_gromadLbl);
            this.dataPanel.Controls.Add(this.ukr_gromadTxtBox);
            this.dataPanel.Controls.Add(this.stLbl);
            this.dataPanel.Controls.Add(this.stTxtBox);
            this.dataPanel.Controls.Add(this.numidentLbl);
            this.dataPanel.Controls.Add(this.numidentTxtBox);
            this.dataPanel.Controls.Add(this.flnLbl);
            this.dataPanel.Controls.Add(this.flnTxtBox);
            this.dataPanel.Controls.Add(this.nmLbl);
            this.dataPanel.Controls.Add(this.nmTxtBox);
            this.dataPanel.Controls.Add(this.ftnLbl);
            this.dataPanel.Controls.Add(this.ftnTxtBox);
            this.dataPanel.Controls.Add(this.period_mLbl);
            this.dataPanel.Controls.Add(this.period_mTxtBox);
            this.dataPanel.Controls.Add(this.period_yLbl);
            this.dataPanel.Controls.Add(this.period_yTxtBox);
            this.dataPanel.Controls.Add(this.zoLbl);
            this.dataPanel.Controls.Add(this.zoTxtBox);
            this.dataPanel.Controls.Add(this.pay_tpLbl);
            this.dataPanel.Controls.Add(this.pay_tpTxtBox);
            this.dataPanel.Controls.Add(this.pay_mnthLbl);
            this.dataPanel.Controls.Add(this.pay_mnthTxtBox);
            this.dataPanel.Controls.Add(this.pay_yearLbl);
            this.dataPanel.Controls.Add(this.pay_yearTxtBox);
            this.dataPanel.Controls.Add(this.sum_totalLbl);
            this.dataPanel.Controls.Add(this.sum_totalTxtBox);
            this.dataPanel.Controls.Add(this.sum_maxLbl);
            this.dataPanel.Controls.Add(this.sum_maxTxtBox);
            this.dataPanel.Controls.Add(this.sum_insLbl);
            this.dataPanel.Controls.Add(this.sum_insTxtBox);
            this.dataPanel.Controls.Add(this.otkLbl);
            this.dataPanel.Controls.Add(this.otkTxtBox);
            this.dataPanel.Controls.Add(this.expLbl);
            this.dataPanel.Controls.Add(this.expTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(554, 560);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(308, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(428, 17);
            // 
            // rownumLbl
            // 
            this.rownumLbl.AutoSize = true;
            this.rownumLbl.Location = new System.Drawing.Point(10, 31);
            this.rownumLbl.Name = "rownumLbl";
            this.rownumLbl.Size = new System.Drawing.Size(23, 18);
            this.rownumLbl.TabIndex = 0;
            this.rownumLbl.Text = "№";
            // 
            // rownumTxtBox
            // 
            this.rownumTxtBox.Location = new System.Drawing.Point(121, 31);
            this.rownumTxtBox.Name = "rownumTxtBox";
            this.rownumTxtBox.Size = new System.Drawing.Size(79, 24);
            this.rownumTxtBox.TabIndex = 0;
            // 
            // ukr_gromadLbl
            // 
            this.ukr_gromadLbl.AutoSize = true;
            this.ukr_gromadLbl.Location = new System.Drawing.Point(10, 59);
            this.ukr_gromadLbl.Name = "ukr_gromadLbl";
            this.ukr_gromadLbl.Size = new System.Drawing.Size(57, 18);
            this.ukr_gromadLbl.TabIndex = 0;
            this.ukr_gromadLbl.Text = "Гражд.";
            // 
            // ukr_gromadTxtBox
            // 
            this.ukr_gromadTxtBox.Location = new System.Drawing.Point(121, 56);
            this.ukr_gromadTxtBox.Name = "ukr_gromadTxtBox";
            this.ukr_gromadTxtBox.Size = new System.Drawing.Size(22, 24);
            this.ukr_gromadTxtBox.TabIndex = 0;
            // 
            // stLbl
            // 
            this.stLbl.AutoSize = true;
            this.stLbl.Location = new System.Drawing.Point(10, 84);
            this.stLbl.Name = "stLbl";
            this.stLbl.Size = new System.Drawing.Size(37, 18);
            this.stLbl.TabIndex = 0;
            this.stLbl.Text = "Пол";
            // 
            // stTxtBox
            // 
            this.stTxtBox.Location = new System.Drawing.Point(121, 81);
            this.stTxtBox.Name = "stTxtBox";
            this.stTxtBox.Size = new System.Drawing.Size(22, 24);
            this.stTxtBox.TabIndex = 0;
            // 
            // numidentLbl
            // 
            this.numidentLbl.AutoSize = true;
            this.numidentLbl.Location = new System.Drawing.Point(10, 109);
            this.numidentLbl.Name = "numidentLbl";
            this.numidentLbl.Size = new System.Drawing.Size(41, 18);
            this.numidentLbl.TabIndex = 0;
            this.numidentLbl.Text = "ИНН";
            // 
            // numidentTxtBox
            // 
            this.numidentTxtBox.Location = new System.Drawing.Point(121, 106);
            this.numidentTxtBox.Name = "numidentTxtBox";
            this.numidentTxtBox.Size = new System.Drawing.Size(97, 24);
            this.numidentTxtBox.TabIndex = 0;
            // 
            // flnLbl
            // 
            this.flnLbl.AutoSize = true;
            this.flnLbl.Location = new System.Drawing.Point(10, 134);
            this.flnLbl.Name = "flnLbl";
            this.flnLbl.Size = new System.Drawing.Size(73, 18);
            this.flnLbl.TabIndex = 0;
            this.flnLbl.Text = "Фамилия";
            // 
            // flnTxtBox
            // 
            this.flnTxtBox.Location = new System.Drawing.Point(121, 131);
            this.flnTxtBox.Name = "flnTxtBox";
            this.flnTxtBox.Size = new System.Drawing.Size(307, 24);
            this.flnTxtBox.TabIndex = 0;
            // 
            // nmLbl
            // 
            this.nmLbl.AutoSize = true;
            this.nmLbl.Location = new System.Drawing.Point(10, 159);
            this.nmLbl.Name = "nmLbl";
            this.nmLbl.Size = new System.Drawing.Size(38, 18);
            this.nmLbl.TabIndex = 0;
            this.nmLbl.Text = "Имя";
            // 
            // nmTxtBox
            // 
            this.nmTxtBox.Location = new System.Drawing.Point(121, 156);
            this.nmTxtBox.Name = "nmTxtBox";
            this.nmTxtBox.Size = new System.Drawing.Size(307, 24);
            this.nmTxtBox.TabIndex = 0;
            // 
            // ftnLbl
            // 
            this.ftnLbl.AutoSize = true;
            this.ftnLbl.Location = new System.Drawing.Point(10, 184);
            this.ftnLbl.Name = "ftnLbl";
            this.ftnLbl.Size = new System.Drawing.Size(75, 18);
            this.ftnLbl.TabIndex = 0;
            this.ftnLbl.Text = "Отчество";
            // 
            // ftnTxtBox
            // 
            this.ftnTxtBox.Location = new System.Drawing.Point(121, 181);
            this.ftnTxtBox.Name = "ftnTxtBox";
            this.ftnTxtBox.Size = new System.Drawing.Size(307, 24);
            this.ftnTxtBox.TabIndex = 0;
            // 
            // period_mLbl
            // 
            this.period_mLbl.AutoSize = true;
            this.period_mLbl.Location = new System.Drawing.Point(10, 9);
            this.period_mLbl.Name = "period_mLbl";
            this.period_mLbl.Size = new System.Drawing.Size(21, 18);
            this.period_mLbl.TabIndex = 0;
            this.period_mLbl.Text = "М";
            // 
            // period_mTxtBox
            // 
            this.period_mTxtBox.Location = new System.Drawing.Point(32, 6);
            this.period_mTxtBox.Name = "period_mTxtBox";
            this.period_mTxtBox.Size = new System.Drawing.Size(25, 24);
            this.period_mTxtBox.TabIndex = 0;
            // 
            // period_yLbl
            // 
            this.period_yLbl.AutoSize = true;
            this.period_yLbl.Location = new System.Drawing.Point(68, 9);
            this.period_yLbl.Name = "period_yLbl";
            this.period_yLbl.Size = new System.Drawing.Size(17, 18);
            this.period_yLbl.TabIndex = 0;
            this.period_yLbl.Text = "Г";
            // 
            // period_yTxtBox
            // 
            this.period_yTxtBox.Location = new System.Drawing.Point(91, 6);
            this.period_yTxtBox.Name = "period_yTxtBox";
            this.period_yTxtBox.Size = new System.Drawing.Size(62, 24);
            this.period_yTxtBox.TabIndex = 0;
            // 
            // zoLbl
            // 
            this.zoLbl.AutoSize = true;
            this.zoLbl.Location = new System.Drawing.Point(10, 209);
            this.zoLbl.Name = "zoLbl";
            this.zoLbl.Size = new System.Drawing.Size(110, 18);
            this.zoLbl.TabIndex = 0;
            this.zoLbl.Text = "Код категории";
            // 
            // zoTxtBox
            // 
            this.zoTxtBox.Location = new System.Drawing.Point(121, 206);
            this.zoTxtBox.Name = "zoTxtBox";
            this.zoTxtBox.Size = new System.Drawing.Size(32, 24);
            this.zoTxtBox.TabIndex = 0;
            // 
            // pay_tpLbl
            // 
            this.pay_tpLbl.AutoSize = true;
            this.pay_tpLbl.Location = new System.Drawing.Point(10, 234);
            this.pay_tpLbl.Name = "pay_tpLbl";
            this.pay_tpLbl.Size = new System.Drawing.Size(71, 18);
            this.pay_tpLbl.TabIndex = 0;
            this.pay_tpLbl.Text = "Код типа";
            // 
            // pay_tpTxtBox
            // 
            this.pay_tpTxtBox.Location = new System.Drawing.Point(121, 231);
            this.pay_tpTxtBox.Name = "pay_tpTxtBox";
            this.pay_tpTxtBox.Size = new System.Drawing.Size(32, 24);
            this.pay_tpTxtBox.TabIndex = 0;
            // 
            // pay_mnthLbl
            // 
            this.pay_mnthLbl.AutoSize = true;
            this.pay_mnthLbl.Location = new System.Drawing.Point(10, 259);
            this.pay_mnthLbl.Name = "pay_mnthLbl";
            this.pay_mnthLbl.Size = new System.Drawing.Size(41, 18);
            this.pay_mnthLbl.TabIndex = 0;
            this.pay_mnthLbl.Text = "Мес.";
            // 
            // pay_mnthTxtBox
            // 
            this.pay_mnthTxtBox.Location = new System.Drawing.Point(121, 256);
            this.pay_mnthTxtBox.Name = "pay_mnthTxtBox";
            this.pay_mnthTxtBox.Size = new System.Drawing.Size(32, 24);
            this.pay_mnthTxtBox.TabIndex = 0;
            // 
            // pay_yearLbl
            // 
            this.pay_yearLbl.AutoSize = true;
            this.pay_yearLbl.Location = new System.Drawing.Point(10, 284);
            this.pay_yearLbl.Name = "pay_yearLbl";
            this.pay_yearLbl.Size = new System.Drawing.Size(35, 18);
            this.pay_yearLbl.TabIndex = 0;
            this.pay_yearLbl.Text = "Год";
            // 
            // pay_yearTxtBox
            // 
            this.pay_yearTxtBox.Location = new System.Drawing.Point(121, 281);
            this.pay_yearTxtBox.Name = "pay_yearTxtBox";
            this.pay_yearTxtBox.Size = new System.Drawing.Size(47, 24);
            this.pay_yearTxtBox.TabIndex = 0;
            // 
            // sum_totalLbl
            // 
            this.sum_totalLbl.AutoSize = true;
            this.sum_totalLbl.Location = new System.Drawing.Point(10, 309);
            this.sum_totalLbl.Name = "sum_totalLbl";
            this.sum_totalLbl.Size = new System.Drawing.Size(93, 18);
            this.sum_totalLbl.TabIndex = 0;
            this.sum_totalLbl.Text = "Общ. сумма";
            // 
            // sum_totalTxtBox
            // 
            this.sum_totalTxtBox.Location = new System.Drawing.Point(121, 306);
            this.sum_totalTxtBox.Name = "sum_totalTxtBox";
            this.sum_totalTxtBox.Size = new System.Drawing.Size(115, 24);
            this.sum_totalTxtBox.TabIndex = 0;
            // 
            // sum_maxLbl
            // 
            this.sum_maxLbl.AutoSize = true;
            this.sum_maxLbl.Location = new System.Drawing.Point(10, 334);
            this.sum_maxLbl.Name = "sum_maxLbl";
            this.sum_maxLbl.Size = new System.Drawing.Size(90, 18);
            this.sum_maxLbl.TabIndex = 0;
            this.sum_maxLbl.Text = "Учет.сумма";
            // 
            // sum_maxTxtBox
            // 
            this.sum_maxTxtBox.Location = new System.Drawing.Point(121, 331);
            this.sum_maxTxtBox.Name = "sum_maxTxtBox";
            this.sum_maxTxtBox.Size = new System.Drawing.Size(150, 24);
            this.sum_maxTxtBox.TabIndex = 0;
            // 
            // sum_insLbl
            // 
            this.sum_insLbl.AutoSize = true;
            this.sum_insLbl.Location = new System.Drawing.Point(10, 359);
            this.sum_insLbl.Name = "sum_insLbl";
            this.sum_insLbl.Size = new System.Drawing.Size(91, 18);
            this.sum_insLbl.TabIndex = 0;
            this.sum_insLbl.Text = "Сумма ЕСВ";
            // 
            // sum_insTxtBox
            // 
            this.sum_insTxtBox.Location = new System.Drawing.Point(121, 356);
            this.sum_insTxtBox.Name = "sum_insTxtBox";
            this.sum_insTxtBox.Size = new System.Drawing.Size(150, 24);
            this.sum_insTxtBox.TabIndex = 0;
            // 
            // otkLbl
            // 
            this.otkLbl.AutoSize = true;
            this.otkLbl.Location = new System.Drawing.Point(10, 384);
            this.otkLbl.Name = "otkLbl";
            this.otkLbl.Size = new System.Drawing.Size(84, 18);
            this.otkLbl.TabIndex = 0;
            this.otkLbl.Text = "Труд.книж.";
            // 
            // otkTxtBox
            // 
            this.otkTxtBox.Location = new System.Drawing.Point(121, 381);
            this.otkTxtBox.Name = "otkTxtBox";
            this.otkTxtBox.Size = new System.Drawing.Size(22, 24);
            this.otkTxtBox.TabIndex = 0;
            // 
            // expLbl
            // 
            this.expLbl.AutoSize = true;
            this.expLbl.Location = new System.Drawing.Point(10, 409);
            this.expLbl.Name = "expLbl";
            this.expLbl.Size = new System.Drawing.Size(73, 18);
            this.expLbl.TabIndex = 0;
            this.expLbl.Text = "Сец.стаж";
            // 
            // expTxtBox
            // 
            this.expTxtBox.Location = new System.Drawing.Point(121, 406);
            this.expTxtBox.Name = "expTxtBox";
            this.expTxtBox.Size = new System.Drawing.Size(22, 24);
            this.expTxtBox.TabIndex = 0;
            // 
            // kd_npLbl
            // 
            this.kd_npLbl.AutoSize = true;
            this.kd_npLbl.Location = new System.Drawing.Point(10, 434);
            this.kd_npLbl.Name = "kd_npLbl";
            this.kd_npLbl.Size = new System.Drawing.Size(65, 18);
            this.kd_npLbl.TabIndex = 3;
            this.kd_npLbl.Text = "К-во БЛ";
            // 
            // kd_npTxtBox
            // 
            this.kd_npTxtBox.Location = new System.Drawing.Point(121, 431);
            this.kd_npTxtBox.Name = "kd_npTxtBox";
            this.kd_npTxtBox.Size = new System.Drawing.Size(35, 24);
            this.kd_npTxtBox.TabIndex = 4;
            // 
            // kd_ptvLbl
            // 
            this.kd_ptvLbl.AutoSize = true;
            this.kd_ptvLbl.Location = new System.Drawing.Point(10, 459);
            this.kd_ptvLbl.Name = "kd_ptvLbl";
            this.kd_ptvLbl.Size = new System.Drawing.Size(88, 18);
            this.kd_ptvLbl.TabIndex = 1;
            this.kd_ptvLbl.Text = "К-во дн. тр.";
            // 
            // kd_ptvTxtBox
            // 
            this.kd_ptvTxtBox.Location = new System.Drawing.Point(121, 456);
            this.kd_ptvTxtBox.Name = "kd_ptvTxtBox";
            this.kd_ptvTxtBox.Size = new System.Drawing.Size(35, 24);
            this.kd_ptvTxtBox.TabIndex = 2;
            // 
            // kd_nzpLbl
            // 
            this.kd_nzpLbl.AutoSize = true;
            this.kd_nzpLbl.Location = new System.Drawing.Point(162, 437);
            this.kd_nzpLbl.Name = "kd_nzpLbl";
            this.kd_nzpLbl.Size = new System.Drawing.Size(95, 18);
            this.kd_nzpLbl.TabIndex = 7;
            this.kd_nzpLbl.Text = "К-во св.счет";
            // 
            // kd_nzpTxtBox
            // 
            this.kd_nzpTxtBox.Location = new System.Drawing.Point(273, 434);
            this.kd_nzpTxtBox.Name = "kd_nzpTxtBox";
            this.kd_nzpTxtBox.Size = new System.Drawing.Size(40, 24);
            this.kd_nzpTxtBox.TabIndex = 8;
            // 
            // wrmLbl
            // 
            this.wrmLbl.AutoSize = true;
            this.wrmLbl.Location = new System.Drawing.Point(162, 462);
            this.wrmLbl.Name = "wrmLbl";
            this.wrmLbl.Size = new System.Drawing.Size(105, 18);
            this.wrmLbl.TabIndex = 5;
            this.wrmLbl.Text = "Признак НРМ";
            // 
            // wrmTxtBox
            // 
            this.wrmTxtBox.Location = new System.Drawing.Point(273, 459);
            this.wrmTxtBox.Name = "wrmTxtBox";
            this.wrmTxtBox.Size = new System.Drawing.Size(22, 24);
            this.wrmTxtBox.TabIndex = 6;
            this.wrmTxtBox.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            // 
            // lblfondesv
            // 
            this.lblfondesv.AutoSize = true;
            this.lblfondesv.Location = new System.Drawing.Point(277, 358);
            this.lblfondesv.Name = "lblfondesv";
            this.lblfondesv.Size = new System.Drawing.Size(82, 18);
            this.lblfondesv.TabIndex = 9;
            this.lblfondesv.Text = "Фонд ЕСВ";
            // 
            // sum_fzp_esv_TextBox
            // 
            this.sum_fzp_esv_TextBox.Location = new System.Drawing.Point(361, 355);
            this.sum_fzp_esv_TextBox.Name = "sum_fzp_esv_TextBox";
            this.sum_fzp_esv_TextBox.Size = new System.Drawing.Size(150, 24);
            this.sum_fzp_esv_TextBox.TabIndex = 10;
            // 
            // lblsumdif
            // 
            this.lblsumdif.AutoSize = true;
            this.lblsumdif.Location = new System.Drawing.Point(242, 309);
            this.lblsumdif.Name = "lblsumdif";
            this.lblsumdif.Size = new System.Drawing.Size(106, 18);
            this.lblsumdif.TabIndex = 11;
            this.lblsumdif.Text = "Сумма різниці";
            // 
            // sum_dif_TextBox
            // 
            this.sum_dif_TextBox.Location = new System.Drawing.Point(361, 309);
            this.sum_dif_TextBox.Name = "sum_dif_TextBox";
            this.sum_dif_TextBox.Size = new System.Drawing.Size(150, 24);
            this.sum_dif_TextBox.TabIndex = 12;
            // 
            // lblNRW
            // 
            this.lblNRW.AutoSize = true;
            this.lblNRW.Location = new System.Drawing.Point(302, 462);
            this.lblNRW.Name = "lblNRW";
            this.lblNRW.Size = new System.Drawing.Size(154, 18);
            this.lblNRW.TabIndex = 13;
            this.lblNRW.Text = "Неполное раб.время";
            // 
            // nrwTextBox
            // 
            this.nrwTextBox.Location = new System.Drawing.Point(458, 460);
            this.nrwTextBox.Name = "nrwTextBox";
            this.nrwTextBox.Size = new System.Drawing.Size(22, 24);
            this.nrwTextBox.TabIndex = 14;
            // 
            // Pff06AddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 560);
            this.Name = "Pff06AddEditForm";
            this.Text = "Редактирование сведений про начисление ЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label rownumLbl;
        private System.Windows.Forms.TextBox rownumTxtBox;
        private System.Windows.Forms.Label ukr_gromadLbl;
        private System.Windows.Forms.TextBox ukr_gromadTxtBox;
        private System.Windows.Forms.Label stLbl;
        private System.Windows.Forms.TextBox stTxtBox;
        private System.Windows.Forms.Label numidentLbl;
        private System.Windows.Forms.TextBox numidentTxtBox;
        private System.Windows.Forms.Label flnLbl;
        private System.Windows.Forms.TextBox flnTxtBox;
        private System.Windows.Forms.Label nmLbl;
        private System.Windows.Forms.TextBox nmTxtBox;
        private System.Windows.Forms.Label ftnLbl;
        private System.Windows.Forms.TextBox ftnTxtBox;
        private System.Windows.Forms.Label period_mLbl;
        private System.Windows.Forms.TextBox period_mTxtBox;
        private System.Windows.Forms.Label period_yLbl;
        private System.Windows.Forms.TextBox period_yTxtBox;
        private System.Windows.Forms.Label zoLbl;
        private System.Windows.Forms.TextBox zoTxtBox;
        private System.Windows.Forms.Label pay_tpLbl;
        private System.Windows.Forms.TextBox pay_tpTxtBox;
        private System.Windows.Forms.Label pay_mnthLbl;
        private System.Windows.Forms.TextBox pay_mnthTxtBox;
        private System.Windows.Forms.Label pay_yearLbl;
        private System.Windows.Forms.TextBox pay_yearTxtBox;
        private System.Windows.Forms.Label sum_totalLbl;
        private System.Windows.Forms.TextBox sum_totalTxtBox;
        private System.Windows.Forms.Label sum_maxLbl;
        private System.Windows.Forms.TextBox sum_maxTxtBox;
        private System.Windows.Forms.Label sum_insLbl;
        private System.Windows.Forms.TextBox sum_insTxtBox;
        private System.Windows.Forms.Label otkLbl;
        private System.Windows.Forms.TextBox otkTxtBox;
        private System.Windows.Forms.Label expLbl;
        private System.Windows.Forms.TextBox expTxtBox;
        private System.Windows.Forms.Label kd_nzpLbl;
        private System.Windows.Forms.TextBox kd_nzpTxtBox;
        private System.Windows.Forms.Label wrmLbl;
        private System.Windows.Forms.TextBox wrmTxtBox;
        private System.Windows.Forms.Label kd_npLbl;
        private System.Windows.Forms.TextBox kd_npTxtBox;
        private System.Windows.Forms.Label kd_ptvLbl;
        private System.Windows.Forms.TextBox kd_ptvTxtBox;
        private System.Windows.Forms.Label lblNRW;
        private System.Windows.Forms.TextBox nrwTextBox;
        private System.Windows.Forms.Label lblsumdif;
        private System.Windows.Forms.TextBox sum_dif_TextBox;
        private System.Windows.Forms.Label lblfondesv;
        private System.Windows.Forms.TextBox sum_fzp_esv_TextBox;

    }
}
