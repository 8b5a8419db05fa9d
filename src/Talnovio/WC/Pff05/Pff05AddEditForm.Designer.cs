namespace Talnovio.WC.Pff05 {
    partial class Pff05AddEditForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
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
            this.start_dtLbl = new System.Windows.Forms.Label();
            this.start_dtTxtBox = new System.Windows.Forms.TextBox();
            this.end_dtLbl = new System.Windows.Forms.Label();
            this.end_dtTxtBox = new System.Windows.Forms.TextBox();
            this.zoLbl = new System.Windows.Forms.Label();
            this.zoTxtBox = new System.Windows.Forms.TextBox();
            this.nrm_dtLbl = new System.Windows.Forms.Label();
            this.pid_zvLbl = new System.Windows.Forms.Label();
            this.pid_zvTxtBox = new System.Windows.Forms.TextBox();
            this.nrm_dtDTxtBox = new DateTextBox.DateTextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 347);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.pid_zvLbl);
            this.dataPanel.Controls.Add(this.pid_zvTxtBox);
            this.dataPanel.Controls.Add(this.nrm_dtLbl);
            this.dataPanel.Controls.Add(this.zoLbl);
            this.dataPanel.Controls.Add(this.zoTxtBox);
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
            this.dataPanel.Controls.Add(this.start_dtLbl);
            this.dataPanel.Controls.Add(this.start_dtTxtBox);
            this.dataPanel.Controls.Add(this.end_dtLbl);
            this.dataPanel.Controls.Add(this.end_dtTxtBox);
            this.dataPanel.Controls.Add(this.nrm_dtDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 410);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(50, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(179, 17);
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
            this.period_mTxtBox.Location = new System.Drawing.Point(34, 7);
            this.period_mTxtBox.Name = "period_mTxtBox";
            this.period_mTxtBox.Size = new System.Drawing.Size(30, 24);
            this.period_mTxtBox.TabIndex = 0;
            // 
            // period_yLbl
            // 
            this.period_yLbl.AutoSize = true;
            this.period_yLbl.Location = new System.Drawing.Point(69, 10);
            this.period_yLbl.Name = "period_yLbl";
            this.period_yLbl.Size = new System.Drawing.Size(17, 18);
            this.period_yLbl.TabIndex = 0;
            this.period_yLbl.Text = "Г";
            // 
            // period_yTxtBox
            // 
            this.period_yTxtBox.Location = new System.Drawing.Point(90, 7);
            this.period_yTxtBox.Name = "period_yTxtBox";
            this.period_yTxtBox.Size = new System.Drawing.Size(61, 24);
            this.period_yTxtBox.TabIndex = 0;
            // 
            // rownumLbl
            // 
            this.rownumLbl.AutoSize = true;
            this.rownumLbl.Location = new System.Drawing.Point(10, 56);
            this.rownumLbl.Name = "rownumLbl";
            this.rownumLbl.Size = new System.Drawing.Size(23, 18);
            this.rownumLbl.TabIndex = 0;
            this.rownumLbl.Text = "№";
            // 
            // rownumTxtBox
            // 
            this.rownumTxtBox.Location = new System.Drawing.Point(86, 53);
            this.rownumTxtBox.Name = "rownumTxtBox";
            this.rownumTxtBox.Size = new System.Drawing.Size(87, 24);
            this.rownumTxtBox.TabIndex = 0;
            // 
            // ukr_gromadLbl
            // 
            this.ukr_gromadLbl.AutoSize = true;
            this.ukr_gromadLbl.Location = new System.Drawing.Point(10, 81);
            this.ukr_gromadLbl.Name = "ukr_gromadLbl";
            this.ukr_gromadLbl.Size = new System.Drawing.Size(57, 18);
            this.ukr_gromadLbl.TabIndex = 0;
            this.ukr_gromadLbl.Text = "Гражд.";
            // 
            // ukr_gromadTxtBox
            // 
            this.ukr_gromadTxtBox.Location = new System.Drawing.Point(86, 78);
            this.ukr_gromadTxtBox.Name = "ukr_gromadTxtBox";
            this.ukr_gromadTxtBox.Size = new System.Drawing.Size(28, 24);
            this.ukr_gromadTxtBox.TabIndex = 0;
            // 
            // numidentLbl
            // 
            this.numidentLbl.AutoSize = true;
            this.numidentLbl.Location = new System.Drawing.Point(10, 106);
            this.numidentLbl.Name = "numidentLbl";
            this.numidentLbl.Size = new System.Drawing.Size(41, 18);
            this.numidentLbl.TabIndex = 0;
            this.numidentLbl.Text = "ИНН";
            // 
            // numidentTxtBox
            // 
            this.numidentTxtBox.Location = new System.Drawing.Point(86, 103);
            this.numidentTxtBox.Name = "numidentTxtBox";
            this.numidentTxtBox.Size = new System.Drawing.Size(96, 24);
            this.numidentTxtBox.TabIndex = 0;
            // 
            // flnLbl
            // 
            this.flnLbl.AutoSize = true;
            this.flnLbl.Location = new System.Drawing.Point(10, 131);
            this.flnLbl.Name = "flnLbl";
            this.flnLbl.Size = new System.Drawing.Size(73, 18);
            this.flnLbl.TabIndex = 0;
            this.flnLbl.Text = "Фамилия";
            // 
            // flnTxtBox
            // 
            this.flnTxtBox.Location = new System.Drawing.Point(86, 128);
            this.flnTxtBox.Name = "flnTxtBox";
            this.flnTxtBox.Size = new System.Drawing.Size(279, 24);
            this.flnTxtBox.TabIndex = 0;
            // 
            // nmLbl
            // 
            this.nmLbl.AutoSize = true;
            this.nmLbl.Location = new System.Drawing.Point(10, 156);
            this.nmLbl.Name = "nmLbl";
            this.nmLbl.Size = new System.Drawing.Size(38, 18);
            this.nmLbl.TabIndex = 0;
            this.nmLbl.Text = "Имя";
            // 
            // nmTxtBox
            // 
            this.nmTxtBox.Location = new System.Drawing.Point(86, 153);
            this.nmTxtBox.Name = "nmTxtBox";
            this.nmTxtBox.Size = new System.Drawing.Size(279, 24);
            this.nmTxtBox.TabIndex = 0;
            // 
            // ftnLbl
            // 
            this.ftnLbl.AutoSize = true;
            this.ftnLbl.Location = new System.Drawing.Point(10, 181);
            this.ftnLbl.Name = "ftnLbl";
            this.ftnLbl.Size = new System.Drawing.Size(75, 18);
            this.ftnLbl.TabIndex = 0;
            this.ftnLbl.Text = "Отчество";
            // 
            // ftnTxtBox
            // 
            this.ftnTxtBox.Location = new System.Drawing.Point(86, 178);
            this.ftnTxtBox.Name = "ftnTxtBox";
            this.ftnTxtBox.Size = new System.Drawing.Size(279, 24);
            this.ftnTxtBox.TabIndex = 0;
            // 
            // start_dtLbl
            // 
            this.start_dtLbl.AutoSize = true;
            this.start_dtLbl.Location = new System.Drawing.Point(10, 206);
            this.start_dtLbl.Name = "start_dtLbl";
            this.start_dtLbl.Size = new System.Drawing.Size(19, 18);
            this.start_dtLbl.TabIndex = 0;
            this.start_dtLbl.Text = "С";
            // 
            // start_dtTxtBox
            // 
            this.start_dtTxtBox.Location = new System.Drawing.Point(86, 203);
            this.start_dtTxtBox.Name = "start_dtTxtBox";
            this.start_dtTxtBox.Size = new System.Drawing.Size(28, 24);
            this.start_dtTxtBox.TabIndex = 0;
            // 
            // end_dtLbl
            // 
            this.end_dtLbl.AutoSize = true;
            this.end_dtLbl.Location = new System.Drawing.Point(10, 231);
            this.end_dtLbl.Name = "end_dtLbl";
            this.end_dtLbl.Size = new System.Drawing.Size(28, 18);
            this.end_dtLbl.TabIndex = 0;
            this.end_dtLbl.Text = "По";
            // 
            // end_dtTxtBox
            // 
            this.end_dtTxtBox.Location = new System.Drawing.Point(86, 228);
            this.end_dtTxtBox.Name = "end_dtTxtBox";
            this.end_dtTxtBox.Size = new System.Drawing.Size(28, 24);
            this.end_dtTxtBox.TabIndex = 0;
            // 
            // zoLbl
            // 
            this.zoLbl.AutoSize = true;
            this.zoLbl.Location = new System.Drawing.Point(10, 258);
            this.zoLbl.Name = "zoLbl";
            this.zoLbl.Size = new System.Drawing.Size(60, 18);
            this.zoLbl.TabIndex = 2;
            this.zoLbl.Text = "Вид ЗЛ";
            // 
            // zoTxtBox
            // 
            this.zoTxtBox.Location = new System.Drawing.Point(86, 255);
            this.zoTxtBox.Name = "zoTxtBox";
            this.zoTxtBox.Size = new System.Drawing.Size(28, 24);
            this.zoTxtBox.TabIndex = 1;
            // 
            // nrm_dtLbl
            // 
            this.nrm_dtLbl.AutoSize = true;
            this.nrm_dtLbl.Location = new System.Drawing.Point(10, 283);
            this.nrm_dtLbl.Name = "nrm_dtLbl";
            this.nrm_dtLbl.Size = new System.Drawing.Size(70, 18);
            this.nrm_dtLbl.TabIndex = 4;
            this.nrm_dtLbl.Text = "Дата НД";
            // 
            // pid_zvLbl
            // 
            this.pid_zvLbl.AutoSize = true;
            this.pid_zvLbl.Location = new System.Drawing.Point(10, 308);
            this.pid_zvLbl.Name = "pid_zvLbl";
            this.pid_zvLbl.Size = new System.Drawing.Size(67, 18);
            this.pid_zvLbl.TabIndex = 6;
            this.pid_zvLbl.Text = "Ст.увол.";
            // 
            // pid_zvTxtBox
            // 
            this.pid_zvTxtBox.Location = new System.Drawing.Point(86, 305);
            this.pid_zvTxtBox.Name = "pid_zvTxtBox";
            this.pid_zvTxtBox.Size = new System.Drawing.Size(28, 24);
            this.pid_zvTxtBox.TabIndex = 5;
            // 
            // nrm_dtDTxtBox
            // 
            this.nrm_dtDTxtBox.AutoSize = true;
            this.nrm_dtDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nrm_dtDTxtBox.Location = new System.Drawing.Point(82, 275);
            this.nrm_dtDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.nrm_dtDTxtBox.Name = "nrm_dtDTxtBox";
            this.nrm_dtDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.nrm_dtDTxtBox.TabIndex = 7;
            this.nrm_dtDTxtBox.TextValue = "";
            // 
            // Pff05AddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 410);
            this.Name = "Pff05AddEditForm";
            this.Text = "Редактирование : Таблица 5";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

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
        private System.Windows.Forms.Label start_dtLbl;
        private System.Windows.Forms.TextBox start_dtTxtBox;
        private System.Windows.Forms.Label end_dtLbl;
        private System.Windows.Forms.TextBox end_dtTxtBox;
        private System.Windows.Forms.Label zoLbl;
        private System.Windows.Forms.TextBox zoTxtBox;
    }
}
