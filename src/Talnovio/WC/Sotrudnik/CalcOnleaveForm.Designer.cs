namespace Talnovio.WC.Sotrudnik
{
    partial class CalcOnleaveForm
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.begindateonleaveLbl = new System.Windows.Forms.Label();
            this.begindateonleaveDTxtBox = new DateTextBox.DateTextBox();
            this.enddateonleaveDTxtBox = new DateTextBox.DateTextBox();
            this.enddateonleaveLbl = new System.Windows.Forms.Label();
            this.nprikazLbl = new System.Windows.Forms.Label();
            this.nprikazTxtBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTextBox2 = new DateTextBox.DateTextBox();
            this.datebeginperiodLbl = new System.Windows.Forms.Label();
            this.datebeginperiodDTxtBox = new DateTextBox.DateTextBox();
            this.dateendperiodDTxtBox = new DateTextBox.DateTextBox();
            this.dateendperiodLbl = new System.Windows.Forms.Label();
            this.nucurmonthLbl = new System.Windows.Forms.Label();
            this.nunextmonthLbl = new System.Windows.Forms.Label();
            this.datebeginviborkaDTxtBox = new DateTextBox.DateTextBox();
            this.datebeginviborkaLbl = new System.Windows.Forms.Label();
            this.nucurmonthCBox = new ExtendedComboBox.ExtendedComboBox();
            this.nunextmonthCBox = new ExtendedComboBox.ExtendedComboBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.nunextmonthCBox);
            this.workPanel.Controls.Add(this.nucurmonthCBox);
            this.workPanel.Controls.Add(this.datebeginviborkaDTxtBox);
            this.workPanel.Controls.Add(this.datebeginviborkaLbl);
            this.workPanel.Controls.Add(this.nunextmonthLbl);
            this.workPanel.Controls.Add(this.nucurmonthLbl);
            this.workPanel.Controls.Add(this.dateendperiodLbl);
            this.workPanel.Controls.Add(this.dateendperiodDTxtBox);
            this.workPanel.Controls.Add(this.datebeginperiodDTxtBox);
            this.workPanel.Controls.Add(this.datebeginperiodLbl);
            this.workPanel.Controls.Add(this.dateTextBox2);
            this.workPanel.Controls.Add(this.label4);
            this.workPanel.Controls.Add(this.nprikazTxtBox);
            this.workPanel.Controls.Add(this.nprikazLbl);
            this.workPanel.Controls.Add(this.enddateonleaveDTxtBox);
            this.workPanel.Controls.Add(this.enddateonleaveLbl);
            this.workPanel.Controls.Add(this.begindateonleaveLbl);
            this.workPanel.Controls.Add(this.begindateonleaveDTxtBox);
            // 
            // begindateonleaveLbl
            // 
            this.begindateonleaveLbl.AutoSize = true;
            this.begindateonleaveLbl.Location = new System.Drawing.Point(12, 9);
            this.begindateonleaveLbl.Name = "begindateonleaveLbl";
            this.begindateonleaveLbl.Size = new System.Drawing.Size(155, 18);
            this.begindateonleaveLbl.TabIndex = 0;
            this.begindateonleaveLbl.Text = "Дата начала отпуска";
            // 
            // begindateonleaveDTxtBox
            // 
            this.begindateonleaveDTxtBox.AutoSize = true;
            this.begindateonleaveDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begindateonleaveDTxtBox.Location = new System.Drawing.Point(190, 4);
            this.begindateonleaveDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begindateonleaveDTxtBox.Name = "begindateonleaveDTxtBox";
            this.begindateonleaveDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.begindateonleaveDTxtBox.TabIndex = 1;
            this.begindateonleaveDTxtBox.TextValue = "";
            // 
            // enddateonleaveDTxtBox
            // 
            this.enddateonleaveDTxtBox.AutoSize = true;
            this.enddateonleaveDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.enddateonleaveDTxtBox.Location = new System.Drawing.Point(190, 33);
            this.enddateonleaveDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.enddateonleaveDTxtBox.Name = "enddateonleaveDTxtBox";
            this.enddateonleaveDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.enddateonleaveDTxtBox.TabIndex = 2;
            this.enddateonleaveDTxtBox.TextValue = "";
            // 
            // enddateonleaveLbl
            // 
            this.enddateonleaveLbl.AutoSize = true;
            this.enddateonleaveLbl.Location = new System.Drawing.Point(12, 38);
            this.enddateonleaveLbl.Name = "enddateonleaveLbl";
            this.enddateonleaveLbl.Size = new System.Drawing.Size(180, 18);
            this.enddateonleaveLbl.TabIndex = 86;
            this.enddateonleaveLbl.Text = "Дата окончания отпуска";
            // 
            // nprikazLbl
            // 
            this.nprikazLbl.AutoSize = true;
            this.nprikazLbl.Location = new System.Drawing.Point(12, 73);
            this.nprikazLbl.Name = "nprikazLbl";
            this.nprikazLbl.Size = new System.Drawing.Size(83, 18);
            this.nprikazLbl.TabIndex = 88;
            this.nprikazLbl.Text = "№ приказа";
            // 
            // nprikazTxtBox
            // 
            this.nprikazTxtBox.Location = new System.Drawing.Point(125, 70);
            this.nprikazTxtBox.Name = "nprikazTxtBox";
            this.nprikazTxtBox.Size = new System.Drawing.Size(100, 24);
            this.nprikazTxtBox.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(234, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 18);
            this.label4.TabIndex = 90;
            this.label4.Text = "Дата приказа";
            // 
            // dateTextBox2
            // 
            this.dateTextBox2.AutoSize = true;
            this.dateTextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dateTextBox2.Location = new System.Drawing.Point(338, 68);
            this.dateTextBox2.Margin = new System.Windows.Forms.Padding(4);
            this.dateTextBox2.Name = "dateTextBox2";
            this.dateTextBox2.Size = new System.Drawing.Size(103, 32);
            this.dateTextBox2.TabIndex = 4;
            this.dateTextBox2.TextValue = "";
            // 
            // datebeginperiodLbl
            // 
            this.datebeginperiodLbl.AutoSize = true;
            this.datebeginperiodLbl.Location = new System.Drawing.Point(12, 104);
            this.datebeginperiodLbl.Name = "datebeginperiodLbl";
            this.datebeginperiodLbl.Size = new System.Drawing.Size(100, 18);
            this.datebeginperiodLbl.TabIndex = 92;
            this.datebeginperiodLbl.Text = "За период:  с";
            // 
            // datebeginperiodDTxtBox
            // 
            this.datebeginperiodDTxtBox.AutoSize = true;
            this.datebeginperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datebeginperiodDTxtBox.Location = new System.Drawing.Point(119, 95);
            this.datebeginperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datebeginperiodDTxtBox.Name = "datebeginperiodDTxtBox";
            this.datebeginperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datebeginperiodDTxtBox.TabIndex = 5;
            this.datebeginperiodDTxtBox.TextValue = "";
            // 
            // dateendperiodDTxtBox
            // 
            this.dateendperiodDTxtBox.AutoSize = true;
            this.dateendperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dateendperiodDTxtBox.Location = new System.Drawing.Point(256, 95);
            this.dateendperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dateendperiodDTxtBox.Name = "dateendperiodDTxtBox";
            this.dateendperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateendperiodDTxtBox.TabIndex = 6;
            this.dateendperiodDTxtBox.TextValue = "";
            // 
            // dateendperiodLbl
            // 
            this.dateendperiodLbl.AutoSize = true;
            this.dateendperiodLbl.Location = new System.Drawing.Point(224, 104);
            this.dateendperiodLbl.Name = "dateendperiodLbl";
            this.dateendperiodLbl.Size = new System.Drawing.Size(25, 18);
            this.dateendperiodLbl.TabIndex = 95;
            this.dateendperiodLbl.Text = "по";
            // 
            // nucurmonthLbl
            // 
            this.nucurmonthLbl.AutoSize = true;
            this.nucurmonthLbl.Location = new System.Drawing.Point(12, 134);
            this.nucurmonthLbl.Name = "nucurmonthLbl";
            this.nucurmonthLbl.Size = new System.Drawing.Size(206, 18);
            this.nucurmonthLbl.TabIndex = 96;
            this.nucurmonthLbl.Text = "Код НУ отпуска тек. месяца";
            // 
            // nunextmonthLbl
            // 
            this.nunextmonthLbl.AutoSize = true;
            this.nunextmonthLbl.Location = new System.Drawing.Point(12, 161);
            this.nunextmonthLbl.Name = "nunextmonthLbl";
            this.nunextmonthLbl.Size = new System.Drawing.Size(217, 18);
            this.nunextmonthLbl.TabIndex = 98;
            this.nunextmonthLbl.Text = "Код НУ отпуска след. месяца";
            // 
            // datebeginviborkaDTxtBox
            // 
            this.datebeginviborkaDTxtBox.AutoSize = true;
            this.datebeginviborkaDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datebeginviborkaDTxtBox.Location = new System.Drawing.Point(195, 184);
            this.datebeginviborkaDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datebeginviborkaDTxtBox.Name = "datebeginviborkaDTxtBox";
            this.datebeginviborkaDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datebeginviborkaDTxtBox.TabIndex = 9;
            this.datebeginviborkaDTxtBox.TextValue = "";
            // 
            // datebeginviborkaLbl
            // 
            this.datebeginviborkaLbl.AutoSize = true;
            this.datebeginviborkaLbl.Location = new System.Drawing.Point(12, 190);
            this.datebeginviborkaLbl.Name = "datebeginviborkaLbl";
            this.datebeginviborkaLbl.Size = new System.Drawing.Size(161, 18);
            this.datebeginviborkaLbl.TabIndex = 100;
            this.datebeginviborkaLbl.Text = "Дата начала выборки";
            // 
            // nucurmonthCBox
            // 
            this.nucurmonthCBox.DataSource = null;
            this.nucurmonthCBox.DisplayMember = "";
            this.nucurmonthCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nucurmonthCBox.Location = new System.Drawing.Point(224, 128);
            this.nucurmonthCBox.Margin = new System.Windows.Forms.Padding(4);
            this.nucurmonthCBox.Name = "nucurmonthCBox";
            this.nucurmonthCBox.SelectedItem = null;
            this.nucurmonthCBox.SelectedValue = null;
            this.nucurmonthCBox.ShowAddBtn = false;
            this.nucurmonthCBox.Size = new System.Drawing.Size(139, 26);
            this.nucurmonthCBox.TabIndex = 101;
            this.nucurmonthCBox.ValueMember = "";
            // 
            // nunextmonthCBox
            // 
            this.nunextmonthCBox.DataSource = null;
            this.nunextmonthCBox.DisplayMember = "";
            this.nunextmonthCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nunextmonthCBox.Location = new System.Drawing.Point(224, 155);
            this.nunextmonthCBox.Margin = new System.Windows.Forms.Padding(4);
            this.nunextmonthCBox.Name = "nunextmonthCBox";
            this.nunextmonthCBox.SelectedItem = null;
            this.nunextmonthCBox.SelectedValue = null;
            this.nunextmonthCBox.ShowAddBtn = false;
            this.nunextmonthCBox.Size = new System.Drawing.Size(139, 26);
            this.nunextmonthCBox.TabIndex = 102;
            this.nunextmonthCBox.ValueMember = "";
            // 
            // CalcOnleaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 360);
            this.Name = "CalcOnleaveForm";
            this.Text = "Расчет отпуска ";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        
        private System.Windows.Forms.Label begindateonleaveLbl;
        private DateTextBox.DateTextBox enddateonleaveDTxtBox;
        private System.Windows.Forms.Label enddateonleaveLbl;
        private DateTextBox.DateTextBox begindateonleaveDTxtBox;
        private DateTextBox.DateTextBox datebeginviborkaDTxtBox;
        private System.Windows.Forms.Label datebeginviborkaLbl;
        private System.Windows.Forms.Label nunextmonthLbl;
        private System.Windows.Forms.Label nucurmonthLbl;
        private System.Windows.Forms.Label dateendperiodLbl;
        private DateTextBox.DateTextBox dateendperiodDTxtBox;
        private DateTextBox.DateTextBox datebeginperiodDTxtBox;
        private System.Windows.Forms.Label datebeginperiodLbl;
        private DateTextBox.DateTextBox dateTextBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox nprikazTxtBox;
        private System.Windows.Forms.Label nprikazLbl;
        private ExtendedComboBox.ExtendedComboBox nucurmonthCBox;
        private ExtendedComboBox.ExtendedComboBox nunextmonthCBox;
    }
}
