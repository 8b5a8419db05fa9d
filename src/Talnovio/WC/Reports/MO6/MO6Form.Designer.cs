namespace Talnovio.WC.Reports.MO6
{
    partial class MO6Form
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
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.codeSfLbl = new System.Windows.Forms.Label();
            this.codeSfTxtBox = new System.Windows.Forms.TextBox();
            this.isCreateFromSFChBox = new System.Windows.Forms.CheckBox();
            this.isCalcSaldoChBox = new System.Windows.Forms.CheckBox();
            this.groupFromPeriodDate = new System.Windows.Forms.GroupBox();
            this.endperiodDTxtBox = new DateTextBox.DateTextBox();
            this.endperiodLbl = new System.Windows.Forms.Label();
            this.beginperiodDTxtBox = new DateTextBox.DateTextBox();
            this.beginperiodLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.groupFromPeriodDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.codeSfLbl);
            this.workPanel.Controls.Add(this.codeSfTxtBox);
            this.workPanel.Controls.Add(this.isCreateFromSFChBox);
            this.workPanel.Controls.Add(this.isCalcSaldoChBox);
            this.workPanel.Controls.Add(this.groupFromPeriodDate);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // codeSfLbl
            // 
            this.codeSfLbl.AutoSize = true;
            this.codeSfLbl.Location = new System.Drawing.Point(16, 149);
            this.codeSfLbl.Name = "codeSfLbl";
            this.codeSfLbl.Size = new System.Drawing.Size(100, 18);
            this.codeSfLbl.TabIndex = 18;
            this.codeSfLbl.Text = "Код ист.фин.";
            // 
            // codeSfTxtBox
            // 
            this.codeSfTxtBox.Location = new System.Drawing.Point(129, 146);
            this.codeSfTxtBox.Name = "codeSfTxtBox";
            this.codeSfTxtBox.Size = new System.Drawing.Size(100, 24);
            this.codeSfTxtBox.TabIndex = 17;
            // 
            // isCreateFromSFChBox
            // 
            this.isCreateFromSFChBox.AutoSize = true;
            this.isCreateFromSFChBox.Checked = true;
            this.isCreateFromSFChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isCreateFromSFChBox.Location = new System.Drawing.Point(19, 118);
            this.isCreateFromSFChBox.Name = "isCreateFromSFChBox";
            this.isCreateFromSFChBox.Size = new System.Drawing.Size(345, 22);
            this.isCreateFromSFChBox.TabIndex = 16;
            this.isCreateFromSFChBox.Text = "Формировать по Источнику финансирования";
            this.isCreateFromSFChBox.UseVisualStyleBackColor = true;
            this.isCreateFromSFChBox.CheckStateChanged += new System.EventHandler(this.isCreateFromSFChBox_CheckedChanged);
            // 
            // isCalcSaldoChBox
            // 
            this.isCalcSaldoChBox.AutoSize = true;
            this.isCalcSaldoChBox.Checked = true;
            this.isCalcSaldoChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isCalcSaldoChBox.Location = new System.Drawing.Point(19, 90);
            this.isCalcSaldoChBox.Name = "isCalcSaldoChBox";
            this.isCalcSaldoChBox.Size = new System.Drawing.Size(131, 22);
            this.isCalcSaldoChBox.TabIndex = 15;
            this.isCalcSaldoChBox.Text = "Расчет сальдо";
            this.isCalcSaldoChBox.UseVisualStyleBackColor = true;
            this.isCalcSaldoChBox.CheckStateChanged += new System.EventHandler(this.isCalcSaldoChBox_CheckedChanged);
            // 
            // groupFromPeriodDate
            // 
            this.groupFromPeriodDate.Controls.Add(this.endperiodDTxtBox);
            this.groupFromPeriodDate.Controls.Add(this.endperiodLbl);
            this.groupFromPeriodDate.Controls.Add(this.beginperiodDTxtBox);
            this.groupFromPeriodDate.Controls.Add(this.beginperiodLbl);
            this.groupFromPeriodDate.Location = new System.Drawing.Point(19, 12);
            this.groupFromPeriodDate.Name = "groupFromPeriodDate";
            this.groupFromPeriodDate.Size = new System.Drawing.Size(313, 63);
            this.groupFromPeriodDate.TabIndex = 14;
            this.groupFromPeriodDate.TabStop = false;
            this.groupFromPeriodDate.Text = "За период";
            // 
            // endperiodDTxtBox
            // 
            this.endperiodDTxtBox.AutoSize = true;
            this.endperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.endperiodDTxtBox.Location = new System.Drawing.Point(195, 22);
            this.endperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.endperiodDTxtBox.Name = "endperiodDTxtBox";
            this.endperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.endperiodDTxtBox.TabIndex = 3;
            this.endperiodDTxtBox.TextValue = "";
            // 
            // endperiodLbl
            // 
            this.endperiodLbl.AutoSize = true;
            this.endperiodLbl.Location = new System.Drawing.Point(163, 30);
            this.endperiodLbl.Name = "endperiodLbl";
            this.endperiodLbl.Size = new System.Drawing.Size(25, 18);
            this.endperiodLbl.TabIndex = 2;
            this.endperiodLbl.Text = "по";
            // 
            // beginperiodDTxtBox
            // 
            this.beginperiodDTxtBox.AutoSize = true;
            this.beginperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.beginperiodDTxtBox.Location = new System.Drawing.Point(42, 22);
            this.beginperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.beginperiodDTxtBox.Name = "beginperiodDTxtBox";
            this.beginperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.beginperiodDTxtBox.TabIndex = 1;
            this.beginperiodDTxtBox.TextValue = "";
            // 
            // beginperiodLbl
            // 
            this.beginperiodLbl.AutoSize = true;
            this.beginperiodLbl.Location = new System.Drawing.Point(10, 30);
            this.beginperiodLbl.Name = "beginperiodLbl";
            this.beginperiodLbl.Size = new System.Drawing.Size(19, 18);
            this.beginperiodLbl.TabIndex = 0;
            this.beginperiodLbl.Text = "С";
            // 
            // MO6Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 360);
            this.Name = "MO6Form";
            this.Text = "МО № 6";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.groupFromPeriodDate.ResumeLayout(false);
            this.groupFromPeriodDate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label codeSfLbl;
        private System.Windows.Forms.TextBox codeSfTxtBox;
        private System.Windows.Forms.CheckBox isCreateFromSFChBox;
        private System.Windows.Forms.CheckBox isCalcSaldoChBox;
        private System.Windows.Forms.GroupBox groupFromPeriodDate;
        private DateTextBox.DateTextBox endperiodDTxtBox;
        private System.Windows.Forms.Label endperiodLbl;
        private DateTextBox.DateTextBox beginperiodDTxtBox;
        private System.Windows.Forms.Label beginperiodLbl;
    }
}
