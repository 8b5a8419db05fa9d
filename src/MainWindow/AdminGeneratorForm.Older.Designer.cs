namespace MainWindow
{
    partial class AdminGeneratorForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.tableNamecbLbl = new System.Windows.Forms.Label();
            this.tableNameCBox = new System.Windows.Forms.ComboBox();
            this.pathDataBaseLbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tableNameTxtBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOneTblCalc = new System.Windows.Forms.Button();
            this.btnAllTblsCalc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnClose.Location = new System.Drawing.Point(415, 232);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(157, 33);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Закрыть";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // tableNamecbLbl
            // 
            this.tableNamecbLbl.AutoSize = true;
            this.tableNamecbLbl.Location = new System.Drawing.Point(9, 35);
            this.tableNamecbLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tableNamecbLbl.Name = "tableNamecbLbl";
            this.tableNamecbLbl.Size = new System.Drawing.Size(190, 17);
            this.tableNamecbLbl.TabIndex = 17;
            this.tableNamecbLbl.Text = "Список всех таблиц в SQLS";
            // 
            // tableNameCBox
            // 
            this.tableNameCBox.FormattingEnabled = true;
            this.tableNameCBox.Location = new System.Drawing.Point(262, 31);
            this.tableNameCBox.Margin = new System.Windows.Forms.Padding(4);
            this.tableNameCBox.Name = "tableNameCBox";
            this.tableNameCBox.Size = new System.Drawing.Size(319, 24);
            this.tableNameCBox.TabIndex = 16;
            this.tableNameCBox.SelectionChangeCommitted += new System.EventHandler(this.tableNameCBox_SelectionChangeCommitted);
            // 
            // pathDataBaseLbl
            // 
            this.pathDataBaseLbl.AutoSize = true;
            this.pathDataBaseLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pathDataBaseLbl.ForeColor = System.Drawing.Color.Red;
            this.pathDataBaseLbl.Location = new System.Drawing.Point(205, 9);
            this.pathDataBaseLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pathDataBaseLbl.Name = "pathDataBaseLbl";
            this.pathDataBaseLbl.Size = new System.Drawing.Size(309, 17);
            this.pathDataBaseLbl.TabIndex = 15;
            this.pathDataBaseLbl.Text = "путь к базе данных с которой работаем";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 17);
            this.label2.TabIndex = 14;
            this.label2.Text = "Работаем с базой данных - ";
            // 
            // tableNameTxtBox
            // 
            this.tableNameTxtBox.Location = new System.Drawing.Point(262, 64);
            this.tableNameTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.tableNameTxtBox.MaxLength = 40;
            this.tableNameTxtBox.Name = "tableNameTxtBox";
            this.tableNameTxtBox.Size = new System.Drawing.Size(319, 22);
            this.tableNameTxtBox.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 68);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(236, 17);
            this.label1.TabIndex = 13;
            this.label1.Text = "Имя таблицы, которую описываем";
            // 
            // btnOneTblCalc
            // 
            this.btnOneTblCalc.Location = new System.Drawing.Point(424, 93);
            this.btnOneTblCalc.Name = "btnOneTblCalc";
            this.btnOneTblCalc.Size = new System.Drawing.Size(157, 52);
            this.btnOneTblCalc.TabIndex = 18;
            this.btnOneTblCalc.Text = "Обработать выбранную таблицу";
            this.btnOneTblCalc.UseVisualStyleBackColor = true;
            this.btnOneTblCalc.Click += new System.EventHandler(this.btnOneTblCalc_Click);
            // 
            // btnAllTblsCalc
            // 
            this.btnAllTblsCalc.Location = new System.Drawing.Point(12, 159);
            this.btnAllTblsCalc.Name = "btnAllTblsCalc";
            this.btnAllTblsCalc.Size = new System.Drawing.Size(413, 45);
            this.btnAllTblsCalc.TabIndex = 19;
            this.btnAllTblsCalc.Text = "Обработать генераторы всех таблиц";
            this.btnAllTblsCalc.UseVisualStyleBackColor = true;
            this.btnAllTblsCalc.Click += new System.EventHandler(this.btnAllTblsCalc_Click);
            // 
            // AdminGeneratorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 273);
            this.Controls.Add(this.btnAllTblsCalc);
            this.Controls.Add(this.btnOneTblCalc);
            this.Controls.Add(this.tableNamecbLbl);
            this.Controls.Add(this.tableNameCBox);
            this.Controls.Add(this.pathDataBaseLbl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tableNameTxtBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdminGeneratorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Установка генераторов";
            this.Load += new System.EventHandler(this.AdminGeneratorForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label tableNamecbLbl;
        private System.Windows.Forms.ComboBox tableNameCBox;
        private System.Windows.Forms.Label pathDataBaseLbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tableNameTxtBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOneTblCalc;
        private System.Windows.Forms.Button btnAllTblsCalc;
    }
}
