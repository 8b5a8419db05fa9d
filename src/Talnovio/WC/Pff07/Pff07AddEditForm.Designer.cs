namespace Talnovio.WC.Pff07
{
    partial class Pff07AddEditForm
    {
        private System.Windows.Forms.Label period_mLbl;
        private System.Windows.Forms.TextBox period_mTxtBox;
        private System.Windows.Forms.Label period_yLbl;
        private System.Windows.Forms.TextBox period_yTxtBox;
        private System.Windows.Forms.Label rownumLbl;
        private System.Windows.Forms.TextBox rownumTxtBox;
        private System.Windows.Forms.Label ukr_gromadLbl;
        private System.Windows.Forms.TextBox ukr_gromadTxtBox;
        private System.Windows.Forms.Label numidentLbl;
        private System.Windows.Forms.TextBox numidentTxtBox;
        private System.Windows.Forms.Label flnLbl;
        private System.Windows.Forms.TextBox flnTxtBox;
        private System.Windows.Forms.Label nmLbl;
        private System.Windows.Forms.TextBox nmTxtBox;
        private System.Windows.Forms.Label ftnLbl;
        private System.Windows.Forms.TextBox ftnTxtBox;
        private System.Windows.Forms.Label c_pidLbl;
        private System.Windows.Forms.TextBox c_pidTxtBox;
        private System.Windows.Forms.Label start_dtLbl;
        private System.Windows.Forms.TextBox start_dtTxtBox;
        private System.Windows.Forms.Label stop_dtLbl;
        private System.Windows.Forms.TextBox stop_dtTxtBox;
        private System.Windows.Forms.Label daysLbl;
        private System.Windows.Forms.TextBox daysTxtBox;
        private System.Windows.Forms.Label normzLbl;
        private System.Windows.Forms.TextBox normzTxtBox;
        private System.Windows.Forms.Label hhLbl;
        private System.Windows.Forms.TextBox hhTxtBox;
        private System.Windows.Forms.Label mmLbl;
        private System.Windows.Forms.TextBox mmTxtBox;
        private System.Windows.Forms.Label normaLbl;
        private System.Windows.Forms.TextBox normaTxtBox;
        private System.Windows.Forms.Label num_nakLbl;
        private System.Windows.Forms.TextBox num_nakTxtBox;
        private System.Windows.Forms.Label dt_nakLbl;
        private System.Windows.Forms.Label seazonLbl;
        private System.Windows.Forms.TextBox seazonTxtBox;
        private DateTextBox.DateTextBox dt_nakDTxtBox;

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
            this.period_mLbl = new System.Windows.Forms.Label();
            this.period_mTxtBox = new System.Windows.Forms.TextBox();
            this.period_yLbl = new System.Windows.Forms.Label();
            this.period_yTxtBox = new System.Windows.Forms.TextBox();
            this.rownumLbl = new System.Windows.Forms.Label();
            this.rownumTxtBox = new System.Windows.Forms.TextBox();
            this.ukr_gromadLbl = new System.Windows.Forms.Label();
            this.ukr_gromadTxtBox = new System.Windows.Forms.TextBox();
            this.numidentLbl = new System.Windows.Forms.Label();
            this.numidentTxtBox = new System.Windows.Forms.TextBox();
            this.flnLbl = new System.Windows.Forms.Label();
            this.flnTxtBox = new System.Windows.Forms.TextBox();
            this.nmLbl = new System.Windows.Forms.Label();
            this.nmTxtBox = new System.Windows.Forms.TextBox();
            this.ftnLbl = new System.Windows.Forms.Label();
            this.ftnTxtBox = new System.Windows.Forms.TextBox();
            this.c_pidLbl = new System.Windows.Forms.Label();
            this.c_pidTxtBox = new System.Windows.Forms.TextBox();
            this.start_dtLbl = new System.Windows.Forms.Label();
            this.start_dtTxtBox = new System.Windows.Forms.TextBox();
            this.stop_dtLbl = new System.Windows.Forms.Label();
            this.stop_dtTxtBox = new System.Windows.Forms.TextBox();
            this.daysLbl = new System.Windows.Forms.Label();
            this.daysTxtBox = new System.Windows.Forms.TextBox();
            this.normzLbl = new System.Windows.Forms.Label();
            this.normzTxtBox = new System.Windows.Forms.TextBox();
            this.hhLbl = new System.Windows.Forms.Label();
            this.hhTxtBox = new System.Windows.Forms.TextBox();
            this.mmLbl = new System.Windows.Forms.Label();
            this.mmTxtBox = new System.Windows.Forms.TextBox();
            this.normaLbl = new System.Windows.Forms.Label();
            this.normaTxtBox = new System.Windows.Forms.TextBox();
            this.num_nakLbl = new System.Windows.Forms.Label();
            this.num_nakTxtBox = new System.Windows.Forms.TextBox();
            this.dt_nakLbl = new System.Windows.Forms.Label();
            this.seazonLbl = new System.Windows.Forms.Label();
            this.seazonTxtBox = new System.Windows.Forms.TextBox();
            this.dt_nakDTxtBox = new DateTextBox.DateTextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 471);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.period_mLbl);
            this.dataPanel.Controls.Add(this.period_mTxtBox);
            this.dataPanel.Controls.Add(this.period_yLbl);
            this.dataPanel.Controls.Add(this.period_yTxtBox);
            this.dataPanel.Controls.Add(this.rownumLbl);
            this.dataPanel.Controls.Add(this.rownumTxtBox);
            this.dataPanel.Controls.Add(this.ukr_gromadLbl);
            this.dataPanel.Controls.Add(this.ukr_gromadTxtBox);
            this.dataPanel.Controls.Add(this.numidentLbl);
            this.dataPanel.Controls.Add(this.numidentTxtBox);
            this.dataPanel.Controls.Add(this.flnLbl);
            this.dataPanel.Controls.Add(this.flnTxtBox);
            this.dataPanel.Controls.Add(this.nmLbl);
            this.dataPanel.Controls.Add(this.nmTxtBox);
            this.dataPanel.Controls.Add(this.ftnLbl);
            this.dataPanel.Controls.Add(this.ftnTxtBox);
            this.dataPanel.Controls.Add(this.c_pidLbl);
            this.dataPanel.Controls.Add(this.c_pidTxtBox);
            this.dataPanel.Controls.Add(this.start_dtLbl);
            this.dataPanel.Controls.Add(this.start_dtTxtBox);
            this.dataPanel.Controls.Add(this.stop_dtLbl);
            this.dataPanel.Controls.Add(this.stop_dtTxtBox);
            this.dataPanel.Controls.Add(this.daysLbl);
            this.dataPanel.Controls.Add(this.daysTxtBox);
            this.dataPanel.Controls.Add(this.normzLbl);
            this.dataPanel.Controls.Add(this.normzTxtBox);
            this.dataPanel.Controls.Add(this.hhLbl);
            this.dataPanel.Controls.Add(this.hhTxtBox);
            this.dataPanel.Controls.Add(this.mmLbl);
            this.dataPanel.Controls.Add(this.mmTxtBox);
            this.dataPanel.Controls.Add(this.normaLbl);
            this.dataPanel.Controls.Add(this.normaTxtBox);
            this.dataPanel.Controls.Add(this.num_nakLbl);
            this.dataPanel.Controls.Add(this.num_nakTxtBox);
            this.dataPanel.Controls.Add(this.dt_nakLbl);
            this.dataPanel.Controls.Add(this.seazonLbl);
            this.dataPanel.Controls.Add(this.seazonTxtBox);
            this.dataPanel.Controls.Add(this.dt_nakDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 534);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(123, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(252, 17);
            // 
            // period_mLbl
            // 
            this.period_mLbl.AutoSize = true;
            this.period_mLbl.Location = new System.Drawing.Point(10, 10);
            this.period_mLbl.Name = "period_mLbl";
            this.period_mLbl.Size = new System.Drawing.Size(21, 18);
            this.period_mLbl.TabIndex = 0;
            this.period_mLbl.Text = "М";
            // 
            // period_mTxtBox
            // 
            this.period_mTxtBox.Location = new System.Drawing.Point(37, 7);
            this.period_mTxtBox.Name = "period_mTxtBox";
            this.period_mTxtBox.Size = new System.Drawing.Size(30, 24);
            this.period_mTxtBox.TabIndex = 0;
            // 
            // period_yLbl
            // 
            this.period_yLbl.AutoSize = true;
            this.period_yLbl.Location = new System.Drawing.Point(73, 10);
            this.period_yLbl.Name = "period_yLbl";
            this.period_yLbl.Size = new System.Drawing.Size(17, 18);
            this.period_yLbl.TabIndex = 0;
            this.period_yLbl.Text = "Г";
            // 
            // period_yTxtBox
            // 
            this.period_yTxtBox.Location = new System.Drawing.Point(96, 7);
            this.period_yTxtBox.Name = "period_yTxtBox";
            this.period_yTxtBox.Size = new System.Drawing.Size(47, 24);
            this.period_yTxtBox.TabIndex = 0;
            // 
            // rownumLbl
            // 
            this.rownumLbl.AutoSize = true;
            this.rownumLbl.Location = new System.Drawing.Point(10, 47);
            this.rownumLbl.Name = "rownumLbl";
            this.rownumLbl.Size = new System.Drawing.Size(23, 18);
            this.rownumLbl.TabIndex = 0;
            this.rownumLbl.Text = "№";
            // 
            // rownumTxtBox
            // 
            this.rownumTxtBox.Location = new System.Drawing.Point(105, 44);
            this.rownumTxtBox.Name = "rownumTxtBox";
            this.rownumTxtBox.Size = new System.Drawing.Size(81, 24);
            this.rownumTxtBox.TabIndex = 0;
            // 
            // ukr_gromadLbl
            // 
            this.ukr_gromadLbl.AutoSize = true;
            this.ukr_gromadLbl.Location = new System.Drawing.Point(10, 72);
            this.ukr_gromadLbl.Name = "ukr_gromadLbl";
            this.ukr_gromadLbl.Size = new System.Drawing.Size(57, 18);
            this.ukr_gromadLbl.TabIndex = 0;
            this.ukr_gromadLbl.Text = "Гражд.";
            // 
            // ukr_gromadTxtBox
            // 
            this.ukr_gromadTxtBox.Location = new System.Drawing.Point(105, 69);
            this.ukr_gromadTxtBox.Name = "ukr_gromadTxtBox";
            this.ukr_gromadTxtBox.Size = new System.Drawing.Size(19, 24);
            this.ukr_gromadTxtBox.TabIndex = 0;
            // 
            // numidentLbl
            // 
            this.numidentLbl.AutoSize = true;
            this.numidentLbl.Location = new System.Drawing.Point(10, 97);
            this.numidentLbl.Name = "numidentLbl";
            this.numidentLbl.Size = new System.Drawing.Size(41, 18);
            this.numidentLbl.TabIndex = 0;
            this.numidentLbl.Text = "ИНН";
            // 
            // numidentTxtBox
            // 
            this.numidentTxtBox.Location = new System.Drawing.Point(105, 94);
            this.numidentTxtBox.Name = "numidentTxtBox";
            this.numidentTxtBox.Size = new System.Drawing.Size(98, 24);
            this.numidentTxtBox.TabIndex = 0;
            // 
            // flnLbl
            // 
            this.flnLbl.AutoSize = true;
            this.flnLbl.Location = new System.Drawing.Point(10, 122);
            this.flnLbl.Name = "flnLbl";
            this.flnLbl.Size = new System.Drawing.Size(73, 18);
            this.flnLbl.TabIndex = 0;
            this.flnLbl.Text = "Фамилия";
            // 
            // flnTxtBox
            // 
            this.flnTxtBox.Location = new System.Drawing.Point(105, 119);
            this.flnTxtBox.Name = "flnTxtBox";
            this.flnTxtBox.Size = new System.Drawing.Size(312, 24);
            this.flnTxtBox.TabIndex = 0;
            // 
            // nmLbl
            // 
            this.nmLbl.AutoSize = true;
            this.nmLbl.Location = new System.Drawing.Point(10, 147);
            this.nmLbl.Name = "nmLbl";
            this.nmLbl.Size = new System.Drawing.Size(38, 18);
            this.nmLbl.TabIndex = 0;
            this.nmLbl.Text = "Имя";
            // 
            // nmTxtBox
            // 
            this.nmTxtBox.Location = new System.Drawing.Point(105, 144);
            this.nmTxtBox.Name = "nmTxtBox";
            this.nmTxtBox.Size = new System.Drawing.Size(312, 24);
            this.nmTxtBox.TabIndex = 0;
            // 
            // ftnLbl
            // 
            this.ftnLbl.AutoSize = true;
            this.ftnLbl.Location = new System.Drawing.Point(10, 172);
            this.ftnLbl.Name = "ftnLbl";
            this.ftnLbl.Size = new System.Drawing.Size(75, 18);
            this.ftnLbl.TabIndex = 0;
            this.ftnLbl.Text = "Отчество";
            // 
            // ftnTxtBox
            // 
            this.ftnTxtBox.Location = new System.Drawing.Point(105, 169);
            this.ftnTxtBox.Name = "ftnTxtBox";
            this.ftnTxtBox.Size = new System.Drawing.Size(312, 24);
            this.ftnTxtBox.TabIndex = 0;
            // 
            // c_pidLbl
            // 
            this.c_pidLbl.AutoSize = true;
            this.c_pidLbl.Location = new System.Drawing.Point(10, 197);
            this.c_pidLbl.Name = "c_pidLbl";
            this.c_pidLbl.Size = new System.Drawing.Size(79, 18);
            this.c_pidLbl.TabIndex = 0;
            this.c_pidLbl.Text = "Код підст.";
            // 
            // c_pidTxtBox
            // 
            this.c_pidTxtBox.Location = new System.Drawing.Point(105, 194);
            this.c_pidTxtBox.Name = "c_pidTxtBox";
            this.c_pidTxtBox.Size = new System.Drawing.Size(81, 24);
            this.c_pidTxtBox.TabIndex = 0;
            // 
            // start_dtLbl
            // 
            this.start_dtLbl.AutoSize = true;
            this.start_dtLbl.Location = new System.Drawing.Point(10, 222);
            this.start_dtLbl.Name = "start_dtLbl";
            this.start_dtLbl.Size = new System.Drawing.Size(19, 18);
            this.start_dtLbl.TabIndex = 0;
            this.start_dtLbl.Text = "С";
            // 
            // start_dtTxtBox
            // 
            this.start_dtTxtBox.Location = new System.Drawing.Point(105, 219);
            this.start_dtTxtBox.Name = "start_dtTxtBox";
            this.start_dtTxtBox.Size = new System.Drawing.Size(28, 24);
            this.start_dtTxtBox.TabIndex = 0;
            // 
            // stop_dtLbl
            // 
            this.stop_dtLbl.AutoSize = true;
            this.stop_dtLbl.Location = new System.Drawing.Point(10, 247);
            this.stop_dtLbl.Name = "stop_dtLbl";
            this.stop_dtLbl.Size = new System.Drawing.Size(28, 18);
            this.stop_dtLbl.TabIndex = 0;
            this.stop_dtLbl.Text = "По";
            // 
            // stop_dtTxtBox
            // 
            this.stop_dtTxtBox.Location = new System.Drawing.Point(105, 244);
            this.stop_dtTxtBox.Name = "stop_dtTxtBox";
            this.stop_dtTxtBox.Size = new System.Drawing.Size(28, 24);
            this.stop_dtTxtBox.TabIndex = 0;
            // 
            // daysLbl
            // 
            this.daysLbl.AutoSize = true;
            this.daysLbl.Location = new System.Drawing.Point(10, 272);
            this.daysLbl.Name = "daysLbl";
            this.daysLbl.Size = new System.Drawing.Size(65, 18);
            this.daysLbl.TabIndex = 0;
            this.daysLbl.Text = "К-во дн.";
            // 
            // daysTxtBox
            // 
            this.daysTxtBox.Location = new System.Drawing.Point(105, 269);
            this.daysTxtBox.Name = "daysTxtBox";
            this.daysTxtBox.Size = new System.Drawing.Size(28, 24);
            this.daysTxtBox.TabIndex = 0;
            // 
            // normzLbl
            // 
            this.normzLbl.AutoSize = true;
            this.normzLbl.Location = new System.Drawing.Point(10, 297);
            this.normzLbl.Name = "normzLbl";
            this.normzLbl.Size = new System.Drawing.Size(82, 18);
            this.normzLbl.TabIndex = 0;
            this.normzLbl.Text = "Норма см.";
            // 
            // normzTxtBox
            // 
            this.normzTxtBox.Location = new System.Drawing.Point(105, 294);
            this.normzTxtBox.Name = "normzTxtBox";
            this.normzTxtBox.Size = new System.Drawing.Size(28, 24);
            this.normzTxtBox.TabIndex = 0;
            // 
            // hhLbl
            // 
            this.hhLbl.AutoSize = true;
            this.hhLbl.Location = new System.Drawing.Point(10, 322);
            this.hhLbl.Name = "hhLbl";
            this.hhLbl.Size = new System.Drawing.Size(45, 18);
            this.hhLbl.TabIndex = 0;
            this.hhLbl.Text = "Часы";
            // 
            // hhTxtBox
            // 
            this.hhTxtBox.Location = new System.Drawing.Point(105, 319);
            this.hhTxtBox.Name = "hhTxtBox";
            this.hhTxtBox.Size = new System.Drawing.Size(57, 24);
            this.hhTxtBox.TabIndex = 0;
            // 
            // mmLbl
            // 
            this.mmLbl.AutoSize = true;
            this.mmLbl.Location = new System.Drawing.Point(10, 347);
            this.mmLbl.Name = "mmLbl";
            this.mmLbl.Size = new System.Drawing.Size(41, 18);
            this.mmLbl.TabIndex = 0;
            this.mmLbl.Text = "Мин.";
            // 
            // mmTxtBox
            // 
            this.mmTxtBox.Location = new System.Drawing.Point(105, 344);
            this.mmTxtBox.Name = "mmTxtBox";
            this.mmTxtBox.Size = new System.Drawing.Size(57, 24);
            this.mmTxtBox.TabIndex = 0;
            // 
            // normaLbl
            // 
            this.normaLbl.AutoSize = true;
            this.normaLbl.Location = new System.Drawing.Point(10, 372);
            this.normaLbl.Name = "normaLbl";
            this.normaLbl.Size = new System.Drawing.Size(55, 18);
            this.normaLbl.TabIndex = 0;
            this.normaLbl.Text = "Норма";
            // 
            // normaTxtBox
            // 
            this.normaTxtBox.Location = new System.Drawing.Point(105, 369);
            this.normaTxtBox.Name = "normaTxtBox";
            this.normaTxtBox.Size = new System.Drawing.Size(57, 24);
            this.normaTxtBox.TabIndex = 0;
            // 
            // num_nakLbl
            // 
            this.num_nakLbl.AutoSize = true;
            this.num_nakLbl.Location = new System.Drawing.Point(10, 397);
            this.num_nakLbl.Name = "num_nakLbl";
            this.num_nakLbl.Size = new System.Drawing.Size(75, 18);
            this.num_nakLbl.TabIndex = 0;
            this.num_nakLbl.Text = "№ приказ";
            // 
            // num_nakTxtBox
            // 
            this.num_nakTxtBox.Location = new System.Drawing.Point(105, 394);
            this.num_nakTxtBox.Name = "num_nakTxtBox";
            this.num_nakTxtBox.Size = new System.Drawing.Size(150, 24);
            this.num_nakTxtBox.TabIndex = 0;
            // 
            // dt_nakLbl
            // 
            this.dt_nakLbl.AutoSize = true;
            this.dt_nakLbl.Location = new System.Drawing.Point(10, 422);
            this.dt_nakLbl.Name = "dt_nakLbl";
            this.dt_nakLbl.Size = new System.Drawing.Size(95, 18);
            this.dt_nakLbl.TabIndex = 0;
            this.dt_nakLbl.Text = "Дата приказ";
            // 
            // seazonLbl
            // 
            this.seazonLbl.AutoSize = true;
            this.seazonLbl.Location = new System.Drawing.Point(10, 447);
            this.seazonLbl.Name = "seazonLbl";
            this.seazonLbl.Size = new System.Drawing.Size(87, 18);
            this.seazonLbl.TabIndex = 0;
            this.seazonLbl.Text = "Призн. сез.";
            // 
            // seazonTxtBox
            // 
            this.seazonTxtBox.Location = new System.Drawing.Point(105, 444);
            this.seazonTxtBox.Name = "seazonTxtBox";
            this.seazonTxtBox.Size = new System.Drawing.Size(19, 24);
            this.seazonTxtBox.TabIndex = 0;
            // 
            // dt_nakDTxtBox
            // 
            this.dt_nakDTxtBox.AutoSize = true;
            this.dt_nakDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dt_nakDTxtBox.Location = new System.Drawing.Point(101, 414);
            this.dt_nakDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dt_nakDTxtBox.Name = "dt_nakDTxtBox";
            this.dt_nakDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dt_nakDTxtBox.TabIndex = 1;
            this.dt_nakDTxtBox.TextValue = "";
            // 
            // Pff07AddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 534);
            this.Name = "Pff07AddEditForm";
            this.Text = "Редактирование : Таблица 7";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
