using Talnovio.OneTableViewBaseForms;
namespace Talnovio.WC.CashDoc
{
    partial class ConfigSelectionForm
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
            this.rbtnCreateNewList = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chTypePay = new System.Windows.Forms.CheckBox();
            this.cBoxTypePay = new System.Windows.Forms.ComboBox();
            this.rbtAll = new System.Windows.Forms.RadioButton();
            this.txtBtnSotrudnik = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnSotr = new System.Windows.Forms.RadioButton();
            this.txtBtnDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnPodr = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtBoxSourceFinance = new TextBoxWithButton.TextBoxWithButton();
            this.chBoxSourceFinance = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbtnSotrListOnly = new System.Windows.Forms.RadioButton();
            this.rbtnClearSheet = new System.Windows.Forms.CheckBox();
            this.cBoxSnuOncech = new System.Windows.Forms.ComboBox();
            this.cBoxSnuJCalc = new System.Windows.Forms.ComboBox();
            this.rbtnSnuOncech = new System.Windows.Forms.RadioButton();
            this.rbtnSnuFromJCalc = new System.Windows.Forms.RadioButton();
            this.rbtnSaldo = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtnNotAttSotr = new System.Windows.Forms.RadioButton();
            this.rbtnAttRotr = new System.Windows.Forms.RadioButton();
            this.rbtnAllSotr = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtSFinValues = new System.Windows.Forms.TextBox();
            this.chUseSFin = new System.Windows.Forms.CheckBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 445);
            this.buttonsPanel.Size = new System.Drawing.Size(806, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.groupBox4);
            this.workPanel.Controls.Add(this.groupBox3);
            this.workPanel.Controls.Add(this.radioButton1);
            this.workPanel.Controls.Add(this.groupBox2);
            this.workPanel.Controls.Add(this.groupBox1);
            this.workPanel.Controls.Add(this.rbtnCreateNewList);
            this.workPanel.Size = new System.Drawing.Size(806, 445);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(739, 14);
            // 
            // okBtn
            //
            this.okBtn.Location = new System.Drawing.Point(677, 14);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // rbtnCreateNewList
            // 
            this.rbtnCreateNewList.AutoSize = true;
            this.rbtnCreateNewList.Checked = true;
            this.rbtnCreateNewList.Location = new System.Drawing.Point(12, 388);
            this.rbtnCreateNewList.Name = "rbtnCreateNewList";
            this.rbtnCreateNewList.Size = new System.Drawing.Size(352, 22);
            this.rbtnCreateNewList.TabIndex = 1;
            this.rbtnCreateNewList.TabStop = true;
            this.rbtnCreateNewList.Text = "Создать новый Список. Предыдущий удалить.";
            this.rbtnCreateNewList.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chTypePay);
            this.groupBox1.Controls.Add(this.cBoxTypePay);
            this.groupBox1.Controls.Add(this.rbtAll);
            this.groupBox1.Controls.Add(this.txtBtnSotrudnik);
            this.groupBox1.Controls.Add(this.rbtnSotr);
            this.groupBox1.Controls.Add(this.txtBtnDepartmants);
            this.groupBox1.Controls.Add(this.rbtnPodr);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(568, 129);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Формировать данными";
            // 
            // chTypePay
            // 
            this.chTypePay.AutoSize = true;
            this.chTypePay.Location = new System.Drawing.Point(376, 54);
            this.chTypePay.Name = "chTypePay";
            this.chTypePay.Size = new System.Drawing.Size(131, 22);
            this.chTypePay.TabIndex = 12;
            this.chTypePay.Text = "с выплатой  в :";
            this.chTypePay.UseVisualStyleBackColor = true;
            // 
            // cBoxTypePay
            // 
            this.cBoxTypePay.FormattingEnabled = true;
            this.cBoxTypePay.Location = new System.Drawing.Point(376, 89);
            this.cBoxTypePay.Name = "cBoxTypePay";
            this.cBoxTypePay.Size = new System.Drawing.Size(153, 26);
            this.cBoxTypePay.TabIndex = 11;
            // 
            // rbtAll
            // 
            this.rbtAll.AutoSize = true;
            this.rbtAll.Checked = true;
            this.rbtAll.Location = new System.Drawing.Point(9, 23);
            this.rbtAll.Name = "rbtAll";
            this.rbtAll.Size = new System.Drawing.Size(177, 22);
            this.rbtAll.TabIndex = 9;
            this.rbtAll.TabStop = true;
            this.rbtAll.Text = "по всем сотрудникам";
            this.rbtAll.UseVisualStyleBackColor = true;
            // 
            // txtBtnSotrudnik
            // 
            this.txtBtnSotrudnik.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBtnSotrudnik.Location = new System.Drawing.Point(180, 88);
            this.txtBtnSotrudnik.Margin = new System.Windows.Forms.Padding(4);
            this.txtBtnSotrudnik.Name = "txtBtnSotrudnik";
            this.txtBtnSotrudnik.ReadOnly = false;
            this.txtBtnSotrudnik.Size = new System.Drawing.Size(189, 26);
            this.txtBtnSotrudnik.TabIndex = 8;
            this.txtBtnSotrudnik.TextValue = "";
            this.txtBtnSotrudnik.Click += new System.EventHandler(this.txtBtnSotrudnik_Click);
            // 
            // rbtnSotr
            // 
            this.rbtnSotr.AutoSize = true;
            this.rbtnSotr.Location = new System.Drawing.Point(9, 93);
            this.rbtnSotr.Name = "rbtnSotr";
            this.rbtnSotr.Size = new System.Drawing.Size(136, 22);
            this.rbtnSotr.TabIndex = 7;
            this.rbtnSotr.Text = "для сотрудника";
            this.rbtnSotr.UseVisualStyleBackColor = true;
            // 
            // txtBtnDepartmants
            // 
            this.txtBtnDepartmants.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBtnDepartmants.Location = new System.Drawing.Point(180, 54);
            this.txtBtnDepartmants.Margin = new System.Windows.Forms.Padding(4);
            this.txtBtnDepartmants.Name = "txtBtnDepartmants";
            this.txtBtnDepartmants.ReadOnly = false;
            this.txtBtnDepartmants.Size = new System.Drawing.Size(189, 26);
            this.txtBtnDepartmants.TabIndex = 6;
            this.txtBtnDepartmants.TextValue = "";
            this.txtBtnDepartmants.Click += new System.EventHandler(this.txtBtnDepartmants_Click);
            // 
            // rbtnPodr
            // 
            this.rbtnPodr.AutoSize = true;
            this.rbtnPodr.Location = new System.Drawing.Point(9, 53);
            this.rbtnPodr.Name = "rbtnPodr";
            this.rbtnPodr.Size = new System.Drawing.Size(164, 22);
            this.rbtnPodr.TabIndex = 0;
            this.rbtnPodr.Text = "для подразделения";
            this.rbtnPodr.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtBoxSourceFinance);
            this.groupBox2.Controls.Add(this.chBoxSourceFinance);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.rbtnClearSheet);
            this.groupBox2.Controls.Add(this.cBoxSnuOncech);
            this.groupBox2.Controls.Add(this.cBoxSnuJCalc);
            this.groupBox2.Controls.Add(this.rbtnSnuOncech);
            this.groupBox2.Controls.Add(this.rbtnSnuFromJCalc);
            this.groupBox2.Controls.Add(this.rbtnSaldo);
            this.groupBox2.Location = new System.Drawing.Point(12, 147);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(568, 235);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "при формировании";
            // 
            // txtBoxSourceFinance
            // 
            this.txtBoxSourceFinance.Enabled = false;
            this.txtBoxSourceFinance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxSourceFinance.Location = new System.Drawing.Point(308, 132);
            this.txtBoxSourceFinance.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxSourceFinance.Name = "txtBoxSourceFinance";
            this.txtBoxSourceFinance.ReadOnly = false;
            this.txtBoxSourceFinance.Size = new System.Drawing.Size(249, 26);
            this.txtBoxSourceFinance.TabIndex = 13;
            this.txtBoxSourceFinance.TextValue = "";
            this.txtBoxSourceFinance.Click += new System.EventHandler(this.txtBoxSourceFinance_Click);
            this.txtBoxSourceFinance.Load += new System.EventHandler(this.txtBoxSourceFinance_Load);
            // 
            // chBoxSourceFinance
            // 
            this.chBoxSourceFinance.AutoSize = true;
            this.chBoxSourceFinance.Location = new System.Drawing.Point(9, 132);
            this.chBoxSourceFinance.Name = "chBoxSourceFinance";
            this.chBoxSourceFinance.Size = new System.Drawing.Size(292, 22);
            this.chBoxSourceFinance.TabIndex = 12;
            this.chBoxSourceFinance.Text = "Учитывать источник финансирования";
            this.chBoxSourceFinance.UseVisualStyleBackColor = true;
            this.chBoxSourceFinance.CheckedChanged += new System.EventHandler(this.chBoxSourceFinance_CheckedChanged);
            this.chBoxSourceFinance.Click += new System.EventHandler(this.chBoxSourceFinance_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbtnSotrListOnly);
            this.groupBox5.Location = new System.Drawing.Point(9, 170);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(553, 59);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Особые режимы :";
            // 
            // rbtnSotrListOnly
            // 
            this.rbtnSotrListOnly.AutoSize = true;
            this.rbtnSotrListOnly.Location = new System.Drawing.Point(6, 23);
            this.rbtnSotrListOnly.Name = "rbtnSotrListOnly";
            this.rbtnSotrListOnly.Size = new System.Drawing.Size(433, 22);
            this.rbtnSotrListOnly.TabIndex = 0;
            this.rbtnSotrListOnly.TabStop = true;
            this.rbtnSotrListOnly.Text = "Формировать данными на основании списка сотрудников";
            this.rbtnSotrListOnly.UseVisualStyleBackColor = true;
            // 
            // rbtnClearSheet
            // 
            this.rbtnClearSheet.AutoSize = true;
            this.rbtnClearSheet.Location = new System.Drawing.Point(9, 104);
            this.rbtnClearSheet.Name = "rbtnClearSheet";
            this.rbtnClearSheet.Size = new System.Drawing.Size(238, 22);
            this.rbtnClearSheet.TabIndex = 10;
            this.rbtnClearSheet.Text = "Сформировать \"пустографку\"";
            this.rbtnClearSheet.UseVisualStyleBackColor = true;
            // 
            // cBoxSnuOncech
            // 
            this.cBoxSnuOncech.FormattingEnabled = true;
            this.cBoxSnuOncech.Location = new System.Drawing.Point(441, 79);
            this.cBoxSnuOncech.Name = "cBoxSnuOncech";
            this.cBoxSnuOncech.Size = new System.Drawing.Size(105, 26);
            this.cBoxSnuOncech.TabIndex = 8;
            // 
            // cBoxSnuJCalc
            // 
            this.cBoxSnuJCalc.FormattingEnabled = true;
            this.cBoxSnuJCalc.Location = new System.Drawing.Point(441, 51);
            this.cBoxSnuJCalc.Name = "cBoxSnuJCalc";
            this.cBoxSnuJCalc.Size = new System.Drawing.Size(105, 26);
            this.cBoxSnuJCalc.TabIndex = 7;
            // 
            // rbtnSnuOncech
            // 
            this.rbtnSnuOncech.AutoSize = true;
            this.rbtnSnuOncech.Location = new System.Drawing.Point(9, 79);
            this.rbtnSnuOncech.Name = "rbtnSnuOncech";
            this.rbtnSnuOncech.Size = new System.Drawing.Size(396, 22);
            this.rbtnSnuOncech.TabIndex = 6;
            this.rbtnSnuOncech.Text = "Учитывать только Вид начисления из разовой части";
            this.rbtnSnuOncech.UseVisualStyleBackColor = true;
            // 
            // rbtnSnuFromJCalc
            // 
            this.rbtnSnuFromJCalc.AutoSize = true;
            this.rbtnSnuFromJCalc.Location = new System.Drawing.Point(9, 51);
            this.rbtnSnuFromJCalc.Name = "rbtnSnuFromJCalc";
            this.rbtnSnuFromJCalc.Size = new System.Drawing.Size(425, 22);
            this.rbtnSnuFromJCalc.TabIndex = 5;
            this.rbtnSnuFromJCalc.Text = "Учитывать только Вид начисления из Журнала расчетов";
            this.rbtnSnuFromJCalc.UseVisualStyleBackColor = true;
            // 
            // rbtnSaldo
            // 
            this.rbtnSaldo.AutoSize = true;
            this.rbtnSaldo.Checked = true;
            this.rbtnSaldo.Location = new System.Drawing.Point(9, 23);
            this.rbtnSaldo.Name = "rbtnSaldo";
            this.rbtnSaldo.Size = new System.Drawing.Size(213, 22);
            this.rbtnSaldo.TabIndex = 4;
            this.rbtnSaldo.TabStop = true;
            this.rbtnSaldo.Text = "Учитывать только Сальдо";
            this.rbtnSaldo.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(12, 416);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(389, 22);
            this.radioButton1.TabIndex = 8;
            this.radioButton1.Text = "Дополнить существующий список новыми данными";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtnNotAttSotr);
            this.groupBox3.Controls.Add(this.rbtnAttRotr);
            this.groupBox3.Controls.Add(this.rbtnAllSotr);
            this.groupBox3.Location = new System.Drawing.Point(586, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(208, 129);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "вид сотрудника :";
            // 
            // rbtnNotAttSotr
            // 
            this.rbtnNotAttSotr.AutoSize = true;
            this.rbtnNotAttSotr.Location = new System.Drawing.Point(14, 90);
            this.rbtnNotAttSotr.Name = "rbtnNotAttSotr";
            this.rbtnNotAttSotr.Size = new System.Drawing.Size(180, 22);
            this.rbtnNotAttSotr.TabIndex = 2;
            this.rbtnNotAttSotr.Text = "только вольный найм";
            this.rbtnNotAttSotr.UseVisualStyleBackColor = true;
            // 
            // rbtnAttRotr
            // 
            this.rbtnAttRotr.AutoSize = true;
            this.rbtnAttRotr.Location = new System.Drawing.Point(14, 62);
            this.rbtnAttRotr.Name = "rbtnAttRotr";
            this.rbtnAttRotr.Size = new System.Drawing.Size(178, 22);
            this.rbtnAttRotr.TabIndex = 1;
            this.rbtnAttRotr.Text = "только атестованные";
            this.rbtnAttRotr.UseVisualStyleBackColor = true;
            // 
            // rbtnAllSotr
            // 
            this.rbtnAllSotr.AutoSize = true;
            this.rbtnAllSotr.Checked = true;
            this.rbtnAllSotr.Location = new System.Drawing.Point(14, 34);
            this.rbtnAllSotr.Name = "rbtnAllSotr";
            this.rbtnAllSotr.Size = new System.Drawing.Size(136, 22);
            this.rbtnAllSotr.TabIndex = 0;
            this.rbtnAllSotr.TabStop = true;
            this.rbtnAllSotr.Text = "Все сотрудники";
            this.rbtnAllSotr.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtSFinValues);
            this.groupBox4.Controls.Add(this.chUseSFin);
            this.groupBox4.Location = new System.Drawing.Point(594, 152);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 192);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Источник финансирования";
            // 
            // txtSFinValues
            // 
            this.txtSFinValues.Location = new System.Drawing.Point(15, 108);
            this.txtSFinValues.Name = "txtSFinValues";
            this.txtSFinValues.Size = new System.Drawing.Size(169, 24);
            this.txtSFinValues.TabIndex = 1;
            // 
            // chUseSFin
            // 
            this.chUseSFin.AutoSize = true;
            this.chUseSFin.Location = new System.Drawing.Point(17, 52);
            this.chUseSFin.Name = "chUseSFin";
            this.chUseSFin.Size = new System.Drawing.Size(173, 40);
            this.chUseSFin.TabIndex = 0;
            this.chUseSFin.Text = "Использовать коды \r\nиз списка\r\n";
            this.chUseSFin.UseVisualStyleBackColor = true;
            // 
            // ConfigSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 513);
            this.Name = "ConfigSelectionForm";
            this.Text = "Настройки автоматического формирования";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rbtnCreateNewList;
        private System.Windows.Forms.GroupBox groupBox1;
        private TextBoxWithButton.TextBoxWithButton txtBtnSotrudnik;
        private System.Windows.Forms.RadioButton rbtnSotr;
        private TextBoxWithButton.TextBoxWithButton txtBtnDepartmants;
        private System.Windows.Forms.RadioButton rbtnPodr;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtnSnuOncech;
        private System.Windows.Forms.RadioButton rbtnSnuFromJCalc;
        private System.Windows.Forms.RadioButton rbtnSaldo;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.ComboBox cBoxSnuOncech;
        private System.Windows.Forms.ComboBox cBoxSnuJCalc;
        private System.Windows.Forms.RadioButton rbtAll;
        private System.Windows.Forms.ComboBox cBoxTypePay;
        private System.Windows.Forms.CheckBox chTypePay;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbtnNotAttSotr;
        private System.Windows.Forms.RadioButton rbtnAttRotr;
        private System.Windows.Forms.RadioButton rbtnAllSotr;
        private System.Windows.Forms.CheckBox rbtnClearSheet;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtSFinValues;
        private System.Windows.Forms.CheckBox chUseSFin;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbtnSotrListOnly;
        private TextBoxWithButton.TextBoxWithButton txtBoxSourceFinance;
        private System.Windows.Forms.CheckBox chBoxSourceFinance;
    }
}
