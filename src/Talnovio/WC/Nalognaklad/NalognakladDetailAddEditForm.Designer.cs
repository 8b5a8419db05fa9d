using System.ComponentModel;
using System.Windows.Forms;
using DateTextBox;

namespace Talnovio.WC.Nalognaklad
{
    partial class NalognakladDetailAddEditForm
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
            this.datanoLbl = new System.Windows.Forms.Label();
            this.datanoDTxtBox = new DateTextBox.DateTextBox();
            this.nametovarLbl = new System.Windows.Forms.Label();
            this.tovarCBox = new System.Windows.Forms.ComboBox();
            this.kvo1Lbl = new System.Windows.Forms.Label();
            this.kvo1TxtBox = new System.Windows.Forms.TextBox();
            this.kvo2Lbl = new System.Windows.Forms.Label();
            this.kvo2TxtBox = new System.Windows.Forms.TextBox();
            this.sumawithoutndsLbl = new System.Windows.Forms.Label();
            this.sumawithoutndsTxtBox = new System.Windows.Forms.TextBox();
            this.suma1Lbl = new System.Windows.Forms.Label();
            this.suma1TxtBox = new System.Windows.Forms.TextBox();
            this.suma2Lbl = new System.Windows.Forms.Label();
            this.suma2TxtBox = new System.Windows.Forms.TextBox();
            this.suma3Lbl = new System.Windows.Forms.Label();
            this.suma3TxtBox = new System.Windows.Forms.TextBox();
            this.datawithoutndsLbl = new System.Windows.Forms.Label();
            this.datawithoutndsDTxtBox = new DateTextBox.DateTextBox();
            this.ciLbl = new System.Windows.Forms.Label();
            this.ciCBox = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 326);
            this.buttonsPanel.Size = new System.Drawing.Size(652, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.ciLbl);
            this.dataPanel.Controls.Add(this.ciCBox);
            this.dataPanel.Controls.Add(this.datanoLbl);
            this.dataPanel.Controls.Add(this.datanoDTxtBox);
            this.dataPanel.Controls.Add(this.nametovarLbl);
            this.dataPanel.Controls.Add(this.tovarCBox);
            this.dataPanel.Controls.Add(this.kvo1Lbl);
            this.dataPanel.Controls.Add(this.kvo1TxtBox);
            this.dataPanel.Controls.Add(this.kvo2Lbl);
            this.dataPanel.Controls.Add(this.kvo2TxtBox);
            this.dataPanel.Controls.Add(this.sumawithoutndsLbl);
            this.dataPanel.Controls.Add(this.sumawithoutndsTxtBox);
            this.dataPanel.Controls.Add(this.suma1Lbl);
            this.dataPanel.Controls.Add(this.suma1TxtBox);
            this.dataPanel.Controls.Add(this.suma2Lbl);
            this.dataPanel.Controls.Add(this.suma2TxtBox);
            this.dataPanel.Controls.Add(this.suma3Lbl);
            this.dataPanel.Controls.Add(this.suma3TxtBox);
            this.dataPanel.Controls.Add(this.datawithoutndsLbl);
            this.dataPanel.Controls.Add(this.datawithoutndsDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(652, 389);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(408, 17);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(528, 17);
            // 
            // datanoLbl
            // 
            this.datanoLbl.AutoSize = true;
            this.datanoLbl.Location = new System.Drawing.Point(10, 13);
            this.datanoLbl.Name = "datanoLbl";
            this.datanoLbl.Size = new System.Drawing.Size(70, 18);
            this.datanoLbl.TabIndex = 0;
            this.datanoLbl.Text = "Дата НО";
            // 
            // datanoDTxtBox
            // 
            this.datanoDTxtBox.AutoSize = true;
            this.datanoDTxtBox.Enabled = false;
            this.datanoDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datanoDTxtBox.Location = new System.Drawing.Point(78, 3);
            this.datanoDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datanoDTxtBox.Name = "datanoDTxtBox";
            this.datanoDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datanoDTxtBox.TabIndex = 0;
            this.datanoDTxtBox.TextValue = "";
            // 
            // nametovarLbl
            // 
            this.nametovarLbl.AutoSize = true;
            this.nametovarLbl.Location = new System.Drawing.Point(10, 46);
            this.nametovarLbl.Name = "nametovarLbl";
            this.nametovarLbl.Size = new System.Drawing.Size(50, 18);
            this.nametovarLbl.TabIndex = 0;
            this.nametovarLbl.Text = "Товар";
            // 
            // tovarCBox
            // 
            this.tovarCBox.FormattingEnabled = true;
            this.tovarCBox.Location = new System.Drawing.Point(141, 43);
            this.tovarCBox.Name = "tovarCBox";
            this.tovarCBox.Size = new System.Drawing.Size(500, 26);
            this.tovarCBox.TabIndex = 0;
            this.tovarCBox.Validated += new System.EventHandler(this.tovarCBox_Validated);
            // 
            // kvo1Lbl
            // 
            this.kvo1Lbl.AutoSize = true;
            this.kvo1Lbl.Location = new System.Drawing.Point(10, 104);
            this.kvo1Lbl.Name = "kvo1Lbl";
            this.kvo1Lbl.Size = new System.Drawing.Size(40, 18);
            this.kvo1Lbl.TabIndex = 0;
            this.kvo1Lbl.Text = "К-во";
            // 
            // kvo1TxtBox
            // 
            this.kvo1TxtBox.Location = new System.Drawing.Point(141, 101);
            this.kvo1TxtBox.Name = "kvo1TxtBox";
            this.kvo1TxtBox.Size = new System.Drawing.Size(62, 24);
            this.kvo1TxtBox.TabIndex = 0;
            // 
            // kvo2Lbl
            // 
            this.kvo2Lbl.AutoSize = true;
            this.kvo2Lbl.Location = new System.Drawing.Point(10, 129);
            this.kvo2Lbl.Name = "kvo2Lbl";
            this.kvo2Lbl.Size = new System.Drawing.Size(40, 18);
            this.kvo2Lbl.TabIndex = 0;
            this.kvo2Lbl.Text = "К-во";
            // 
            // kvo2TxtBox
            // 
            this.kvo2TxtBox.Location = new System.Drawing.Point(141, 126);
            this.kvo2TxtBox.Name = "kvo2TxtBox";
            this.kvo2TxtBox.Size = new System.Drawing.Size(150, 24);
            this.kvo2TxtBox.TabIndex = 0;
            // 
            // sumawithoutndsLbl
            // 
            this.sumawithoutndsLbl.AutoSize = true;
            this.sumawithoutndsLbl.Location = new System.Drawing.Point(10, 186);
            this.sumawithoutndsLbl.Name = "sumawithoutndsLbl";
            this.sumawithoutndsLbl.Size = new System.Drawing.Size(123, 18);
            this.sumawithoutndsLbl.TabIndex = 0;
            this.sumawithoutndsLbl.Text = "Сумма без НДС";
            // 
            // sumawithoutndsTxtBox
            // 
            this.sumawithoutndsTxtBox.Location = new System.Drawing.Point(141, 183);
            this.sumawithoutndsTxtBox.Name = "sumawithoutndsTxtBox";
            this.sumawithoutndsTxtBox.Size = new System.Drawing.Size(123, 24);
            this.sumawithoutndsTxtBox.TabIndex = 0;
            // 
            // suma1Lbl
            // 
            this.suma1Lbl.AutoSize = true;
            this.suma1Lbl.Location = new System.Drawing.Point(10, 161);
            this.suma1Lbl.Name = "suma1Lbl";
            this.suma1Lbl.Size = new System.Drawing.Size(106, 18);
            this.suma1Lbl.TabIndex = 0;
            this.suma1Lbl.Text = "Сумма с НДС";
            // 
            // suma1TxtBox
            // 
            this.suma1TxtBox.Location = new System.Drawing.Point(141, 158);
            this.suma1TxtBox.Name = "suma1TxtBox";
            this.suma1TxtBox.Size = new System.Drawing.Size(123, 24);
            this.suma1TxtBox.TabIndex = 0;
            this.suma1TxtBox.TextChanged += new System.EventHandler(this.suma1TxtBox_TextChanged);
            // 
            // suma2Lbl
            // 
            this.suma2Lbl.AutoSize = true;
            this.suma2Lbl.Location = new System.Drawing.Point(10, 211);
            this.suma2Lbl.Name = "suma2Lbl";
            this.suma2Lbl.Size = new System.Drawing.Size(94, 18);
            this.suma2Lbl.TabIndex = 0;
            this.suma2Lbl.Text = "Сумма НДС";
            // 
            // suma2TxtBox
            // 
            this.suma2TxtBox.Location = new System.Drawing.Point(141, 208);
            this.suma2TxtBox.Name = "suma2TxtBox";
            this.suma2TxtBox.Size = new System.Drawing.Size(123, 24);
            this.suma2TxtBox.TabIndex = 0;
            // 
            // suma3Lbl
            // 
            this.suma3Lbl.AutoSize = true;
            this.suma3Lbl.Location = new System.Drawing.Point(10, 266);
            this.suma3Lbl.Name = "suma3Lbl";
            this.suma3Lbl.Size = new System.Drawing.Size(67, 18);
            this.suma3Lbl.TabIndex = 0;
            this.suma3Lbl.Text = "Экспорт";
            // 
            // suma3TxtBox
            // 
            this.suma3TxtBox.Location = new System.Drawing.Point(141, 263);
            this.suma3TxtBox.Name = "suma3TxtBox";
            this.suma3TxtBox.Size = new System.Drawing.Size(123, 24);
            this.suma3TxtBox.TabIndex = 0;
            // 
            // datawithoutndsLbl
            // 
            this.datawithoutndsLbl.AutoSize = true;
            this.datawithoutndsLbl.Location = new System.Drawing.Point(10, 291);
            this.datawithoutndsLbl.Name = "datawithoutndsLbl";
            this.datawithoutndsLbl.Size = new System.Drawing.Size(173, 18);
            this.datawithoutndsLbl.TabIndex = 0;
            this.datawithoutndsLbl.Text = "Освобождение от НДС";
            // 
            // datawithoutndsDTxtBox
            // 
            this.datawithoutndsDTxtBox.AutoSize = true;
            this.datawithoutndsDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datawithoutndsDTxtBox.Location = new System.Drawing.Point(190, 282);
            this.datawithoutndsDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datawithoutndsDTxtBox.Name = "datawithoutndsDTxtBox";
            this.datawithoutndsDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datawithoutndsDTxtBox.TabIndex = 1;
            this.datawithoutndsDTxtBox.TextValue = "";
            // 
            // ciLbl
            // 
            this.ciLbl.AutoSize = true;
            this.ciLbl.Location = new System.Drawing.Point(10, 73);
            this.ciLbl.Name = "ciLbl";
            this.ciLbl.Size = new System.Drawing.Size(65, 18);
            this.ciLbl.TabIndex = 3;
            this.ciLbl.Text = "Ед.Изм.";
            // 
            // ciCBox
            // 
            this.ciCBox.FormattingEnabled = true;
            this.ciCBox.Location = new System.Drawing.Point(141, 70);
            this.ciCBox.Name = "ciCBox";
            this.ciCBox.Size = new System.Drawing.Size(123, 26);
            this.ciCBox.TabIndex = 2;
            this.ciCBox.Validated += new System.EventHandler(this.ciCBox_Validated);
            // 
            // NalognakladDetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 389);
            this.Name = "NalognakladDetailAddEditForm";
            this.Text = "Редактирование : Налоговые накладные";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Label datanoLbl;
        private DateTextBox.DateTextBox datanoDTxtBox;
        private Label nametovarLbl;
        private ComboBox tovarCBox;
        private Label kvo1Lbl;
        private TextBox kvo1TxtBox;
        private Label kvo2Lbl;
        private TextBox kvo2TxtBox;
        private Label sumawithoutndsLbl;
        private TextBox sumawithoutndsTxtBox;
        private Label suma1Lbl;
        private TextBox suma1TxtBox;
        private Label suma2Lbl;
        private TextBox suma2TxtBox;
        private Label suma3Lbl;
        private TextBox suma3TxtBox;
        private Label datawithoutndsLbl;
        private DateTextBox.DateTextBox datawithoutndsDTxtBox;
        private Label ciLbl;
        private ComboBox ciCBox;
    }
}
