namespace Talnovio.WC.Balancesaldo
{
    partial class BalancesaldoAddEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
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
            this.datesaldoLbl = new System.Windows.Forms.Label();
            this.datesaldoDTxtBox = new DateTextBox.DateTextBox();
            this.fullnschetLbl = new System.Windows.Forms.Label();
            this.fullnschetCBox = new ExtendedComboBox.ExtendedComboBox();
            this.dtsumLbl = new System.Windows.Forms.Label();
            this.dtsumTxtBox = new System.Windows.Forms.TextBox();
            this.ktsumLbl = new System.Windows.Forms.Label();
            this.ktsumTxtBox = new System.Windows.Forms.TextBox();
            this.codekekvLbl = new System.Windows.Forms.Label();
            this.kekvdetLbl = new System.Windows.Forms.Label();
            this.kekvdetCBox = new System.Windows.Forms.ComboBox();
            this.codekekvCBox = new System.Windows.Forms.ComboBox();
            this.sotrCBox = new System.Windows.Forms.ComboBox();
            this.orgCBox = new System.Windows.Forms.ComboBox();
            this.sotrLbl = new System.Windows.Forms.Label();
            this.orgLbl = new System.Windows.Forms.Label();
            this.sfCBox = new System.Windows.Forms.ComboBox();
            this.sfLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 294);
            this.buttonsPanel.Size = new System.Drawing.Size(691, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.sfCBox);
            this.dataPanel.Controls.Add(this.sfLbl);
            this.dataPanel.Controls.Add(this.sotrCBox);
            this.dataPanel.Controls.Add(this.orgCBox);
            this.dataPanel.Controls.Add(this.sotrLbl);
            this.dataPanel.Controls.Add(this.orgLbl);
            this.dataPanel.Controls.Add(this.kekvdetCBox);
            this.dataPanel.Controls.Add(this.codekekvCBox);
            this.dataPanel.Controls.Add(this.kekvdetLbl);
            this.dataPanel.Controls.Add(this.datesaldoLbl);
            this.dataPanel.Controls.Add(this.datesaldoDTxtBox);
            this.dataPanel.Controls.Add(this.fullnschetLbl);
            this.dataPanel.Controls.Add(this.fullnschetCBox);
            this.dataPanel.Controls.Add(this.dtsumLbl);
            this.dataPanel.Controls.Add(this.dtsumTxtBox);
            this.dataPanel.Controls.Add(this.ktsumLbl);
            this.dataPanel.Controls.Add(this.ktsumTxtBox);
            this.dataPanel.Controls.Add(this.codekekvLbl);
            this.dataPanel.Size = new System.Drawing.Size(691, 357);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(388, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(517, 17);
            // 
            // datesaldoLbl
            // 
            this.datesaldoLbl.AutoSize = true;
            this.datesaldoLbl.Location = new System.Drawing.Point(10, 13);
            this.datesaldoLbl.Name = "datesaldoLbl";
            this.datesaldoLbl.Size = new System.Drawing.Size(43, 18);
            this.datesaldoLbl.TabIndex = 0;
            this.datesaldoLbl.Text = "Дата";
            // 
            // datesaldoDTxtBox
            // 
            this.datesaldoDTxtBox.AutoSize = true;
            this.datesaldoDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datesaldoDTxtBox.Location = new System.Drawing.Point(89, 4);
            this.datesaldoDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datesaldoDTxtBox.Name = "datesaldoDTxtBox";
            this.datesaldoDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datesaldoDTxtBox.TabIndex = 0;
            this.datesaldoDTxtBox.TextValue = "";
            // 
            // fullnschetLbl
            // 
            this.fullnschetLbl.AutoSize = true;
            this.fullnschetLbl.Location = new System.Drawing.Point(10, 46);
            this.fullnschetLbl.Name = "fullnschetLbl";
            this.fullnschetLbl.Size = new System.Drawing.Size(31, 18);
            this.fullnschetLbl.TabIndex = 0;
            this.fullnschetLbl.Text = "Сч.";
            // 
            // fullnschetCBox
            // 
            this.fullnschetCBox.DataSource = null;
            this.fullnschetCBox.DisplayMember = "";
            this.fullnschetCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fullnschetCBox.Location = new System.Drawing.Point(93, 41);
            this.fullnschetCBox.Margin = new System.Windows.Forms.Padding(4);
            this.fullnschetCBox.Name = "fullnschetCBox";
            this.fullnschetCBox.SelectedItem = null;
            this.fullnschetCBox.SelectedValue = null;
            this.fullnschetCBox.Size = new System.Drawing.Size(186, 23);
            this.fullnschetCBox.TabIndex = 0;
            this.fullnschetCBox.ValueMember = "";
            this.fullnschetCBox.Click += new System.EventHandler(this.fullnschetCBox_Click);
            this.fullnschetCBox.ClearClick += new System.EventHandler(this.fullnschetCBox_ClearClick);
            // 
            // dtsumLbl
            // 
            this.dtsumLbl.AutoSize = true;
            this.dtsumLbl.Location = new System.Drawing.Point(10, 75);
            this.dtsumLbl.Name = "dtsumLbl";
            this.dtsumLbl.Size = new System.Drawing.Size(79, 18);
            this.dtsumLbl.TabIndex = 0;
            this.dtsumLbl.Text = "Сумма Дт";
            // 
            // dtsumTxtBox
            // 
            this.dtsumTxtBox.Location = new System.Drawing.Point(93, 72);
            this.dtsumTxtBox.Name = "dtsumTxtBox";
            this.dtsumTxtBox.Size = new System.Drawing.Size(99, 24);
            this.dtsumTxtBox.TabIndex = 0;
            // 
            // ktsumLbl
            // 
            this.ktsumLbl.AutoSize = true;
            this.ktsumLbl.Location = new System.Drawing.Point(10, 100);
            this.ktsumLbl.Name = "ktsumLbl";
            this.ktsumLbl.Size = new System.Drawing.Size(77, 18);
            this.ktsumLbl.TabIndex = 0;
            this.ktsumLbl.Text = "Сумма Кт";
            // 
            // ktsumTxtBox
            // 
            this.ktsumTxtBox.Location = new System.Drawing.Point(93, 97);
            this.ktsumTxtBox.Name = "ktsumTxtBox";
            this.ktsumTxtBox.Size = new System.Drawing.Size(99, 24);
            this.ktsumTxtBox.TabIndex = 0;
            // 
            // codekekvLbl
            // 
            this.codekekvLbl.AutoSize = true;
            this.codekekvLbl.Location = new System.Drawing.Point(10, 141);
            this.codekekvLbl.Name = "codekekvLbl";
            this.codekekvLbl.Size = new System.Drawing.Size(48, 18);
            this.codekekvLbl.TabIndex = 0;
            this.codekekvLbl.Text = "КЕКВ";
            // 
            // kekvdetLbl
            // 
            this.kekvdetLbl.AutoSize = true;
            this.kekvdetLbl.Location = new System.Drawing.Point(10, 170);
            this.kekvdetLbl.Name = "kekvdetLbl";
            this.kekvdetLbl.Size = new System.Drawing.Size(89, 18);
            this.kekvdetLbl.TabIndex = 4;
            this.kekvdetLbl.Text = "КЕКВ анал.";
            // 
            // kekvdetCBox
            // 
            this.kekvdetCBox.FormattingEnabled = true;
            this.kekvdetCBox.Location = new System.Drawing.Point(96, 165);
            this.kekvdetCBox.Name = "kekvdetCBox";
            this.kekvdetCBox.Size = new System.Drawing.Size(78, 26);
            this.kekvdetCBox.TabIndex = 6;
            // 
            // codekekvCBox
            // 
            this.codekekvCBox.FormattingEnabled = true;
            this.codekekvCBox.Location = new System.Drawing.Point(96, 138);
            this.codekekvCBox.Name = "codekekvCBox";
            this.codekekvCBox.Size = new System.Drawing.Size(78, 26);
            this.codekekvCBox.TabIndex = 5;
            this.codekekvCBox.SelectedIndexChanged += new System.EventHandler(this.codekekvCBox_SelectedIndexChanged);
            this.codekekvCBox.SelectedValueChanged += new System.EventHandler(this.codekekvCBox_SelectedValueChanged);
            // 
            // sotrCBox
            // 
            this.sotrCBox.FormattingEnabled = true;
            this.sotrCBox.Location = new System.Drawing.Point(105, 237);
            this.sotrCBox.Name = "sotrCBox";
            this.sotrCBox.Size = new System.Drawing.Size(530, 26);
            this.sotrCBox.TabIndex = 12;
            // 
            // orgCBox
            // 
            this.orgCBox.FormattingEnabled = true;
            this.orgCBox.Location = new System.Drawing.Point(105, 210);
            this.orgCBox.Name = "orgCBox";
            this.orgCBox.Size = new System.Drawing.Size(530, 26);
            this.orgCBox.TabIndex = 11;
            // 
            // sotrLbl
            // 
            this.sotrLbl.AutoSize = true;
            this.sotrLbl.Location = new System.Drawing.Point(10, 240);
            this.sotrLbl.Name = "sotrLbl";
            this.sotrLbl.Size = new System.Drawing.Size(83, 18);
            this.sotrLbl.TabIndex = 10;
            this.sotrLbl.Text = "Сотрудник";
            // 
            // orgLbl
            // 
            this.orgLbl.AutoSize = true;
            this.orgLbl.Location = new System.Drawing.Point(10, 213);
            this.orgLbl.Name = "orgLbl";
            this.orgLbl.Size = new System.Drawing.Size(98, 18);
            this.orgLbl.TabIndex = 9;
            this.orgLbl.Text = "Организация";
            // 
            // sfCBox
            // 
            this.sfCBox.FormattingEnabled = true;
            this.sfCBox.Location = new System.Drawing.Point(105, 264);
            this.sfCBox.Name = "sfCBox";
            this.sfCBox.Size = new System.Drawing.Size(530, 26);
            this.sfCBox.TabIndex = 14;
            // 
            // sfLbl
            // 
            this.sfLbl.AutoSize = true;
            this.sfLbl.Location = new System.Drawing.Point(10, 267);
            this.sfLbl.Name = "sfLbl";
            this.sfLbl.Size = new System.Drawing.Size(71, 18);
            this.sfLbl.TabIndex = 13;
            this.sfLbl.Text = "Ист.Фин.";
            // 
            // BalancesaldoAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 357);
            this.Name = "BalancesaldoAddEditForm";
            this.Text = "Редактирование : Сальдо Баланс";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label datesaldoLbl;
        private DateTextBox.DateTextBox datesaldoDTxtBox;
        private System.Windows.Forms.Label fullnschetLbl;
        private System.Windows.Forms.Label dtsumLbl;
        private System.Windows.Forms.TextBox dtsumTxtBox;
        private System.Windows.Forms.Label ktsumLbl;
        private System.Windows.Forms.TextBox ktsumTxtBox;
        private System.Windows.Forms.Label codekekvLbl;
        private ExtendedComboBox.ExtendedComboBox fullnschetCBox;
        private System.Windows.Forms.Label kekvdetLbl;
        private System.Windows.Forms.ComboBox kekvdetCBox;
        private System.Windows.Forms.ComboBox codekekvCBox;
        private System.Windows.Forms.ComboBox sotrCBox;
        private System.Windows.Forms.ComboBox orgCBox;
        private System.Windows.Forms.Label sotrLbl;
        private System.Windows.Forms.Label orgLbl;
        private System.Windows.Forms.ComboBox sfCBox;
        private System.Windows.Forms.Label sfLbl;
    }
}
