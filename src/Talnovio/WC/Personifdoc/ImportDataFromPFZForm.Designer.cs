namespace Talnovio.WC.Personifdoc
{
    partial class ImportDataFromPFZForm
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
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.fileNameLbl = new System.Windows.Forms.Label();
            this.fileNameTxtBox = new System.Windows.Forms.TextBox();
            this.fileNameBtn = new System.Windows.Forms.Button();
            this.tbl5ChBox = new System.Windows.Forms.CheckBox();
            this.tbl5GBox = new System.Windows.Forms.GroupBox();
            this.tbl5OkPict = new System.Windows.Forms.PictureBox();
            this.tbl5InfoLbl = new System.Windows.Forms.Label();
            this.tbl5Btn = new System.Windows.Forms.Button();
            this.tbl6GBox = new System.Windows.Forms.GroupBox();
            this.tbl6OkPict = new System.Windows.Forms.PictureBox();
            this.tbl6InfoLbl = new System.Windows.Forms.Label();
            this.tbl6Btn = new System.Windows.Forms.Button();
            this.tbl6ChBox = new System.Windows.Forms.CheckBox();
            this.tbl7GBox = new System.Windows.Forms.GroupBox();
            this.tbl7OkPict = new System.Windows.Forms.PictureBox();
            this.tbl7InfoLbl = new System.Windows.Forms.Label();
            this.tbl7Btn = new System.Windows.Forms.Button();
            this.tbl7ChBox = new System.Windows.Forms.CheckBox();
            this.importBtn = new System.Windows.Forms.Button();
            this.tbl7_XML_ChBox = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.xml7_FileNameTxtBox = new System.Windows.Forms.TextBox();
            this.xml7_FileNameLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.tbl5GBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbl5OkPict)).BeginInit();
            this.tbl6GBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbl6OkPict)).BeginInit();
            this.tbl7GBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbl7OkPict)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.importBtn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 524);
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.importBtn, 0);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.xml7_FileNameLbl);
            this.workPanel.Controls.Add(this.button1);
            this.workPanel.Controls.Add(this.xml7_FileNameTxtBox);
            this.workPanel.Controls.Add(this.tbl7_XML_ChBox);
            this.workPanel.Controls.Add(this.tbl7GBox);
            this.workPanel.Controls.Add(this.tbl7ChBox);
            this.workPanel.Controls.Add(this.tbl6GBox);
            this.workPanel.Controls.Add(this.tbl6ChBox);
            this.workPanel.Controls.Add(this.tbl5GBox);
            this.workPanel.Controls.Add(this.tbl5ChBox);
            this.workPanel.Controls.Add(this.fileNameBtn);
            this.workPanel.Controls.Add(this.fileNameTxtBox);
            this.workPanel.Controls.Add(this.fileNameLbl);
            this.workPanel.Size = new System.Drawing.Size(832, 524);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Text = "Закрити";
            // 
            // okBtn
            // 
            this.okBtn.Text = "Імпорт";
            this.okBtn.Visible = false;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // fileNameLbl
            // 
            this.fileNameLbl.AutoSize = true;
            this.fileNameLbl.Location = new System.Drawing.Point(16, 18);
            this.fileNameLbl.Name = "fileNameLbl";
            this.fileNameLbl.Size = new System.Drawing.Size(46, 18);
            this.fileNameLbl.TabIndex = 0;
            this.fileNameLbl.Text = "Файл";
            // 
            // fileNameTxtBox
            // 
            this.fileNameTxtBox.Enabled = false;
            this.fileNameTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fileNameTxtBox.Location = new System.Drawing.Point(66, 19);
            this.fileNameTxtBox.Name = "fileNameTxtBox";
            this.fileNameTxtBox.Size = new System.Drawing.Size(711, 20);
            this.fileNameTxtBox.TabIndex = 1;
            // 
            // fileNameBtn
            // 
            this.fileNameBtn.Location = new System.Drawing.Point(785, 16);
            this.fileNameBtn.Name = "fileNameBtn";
            this.fileNameBtn.Size = new System.Drawing.Size(28, 23);
            this.fileNameBtn.TabIndex = 2;
            this.fileNameBtn.Text = "...";
            this.fileNameBtn.UseVisualStyleBackColor = true;
            this.fileNameBtn.Click += new System.EventHandler(this.fileNameBtn_Click);
            // 
            // tbl5ChBox
            // 
            this.tbl5ChBox.AutoSize = true;
            this.tbl5ChBox.Enabled = false;
            this.tbl5ChBox.Location = new System.Drawing.Point(19, 54);
            this.tbl5ChBox.Name = "tbl5ChBox";
            this.tbl5ChBox.Size = new System.Drawing.Size(15, 14);
            this.tbl5ChBox.TabIndex = 3;
            this.tbl5ChBox.UseVisualStyleBackColor = true;
            // 
            // tbl5GBox
            // 
            this.tbl5GBox.Controls.Add(this.tbl5OkPict);
            this.tbl5GBox.Controls.Add(this.tbl5InfoLbl);
            this.tbl5GBox.Controls.Add(this.tbl5Btn);
            this.tbl5GBox.Enabled = false;
            this.tbl5GBox.Location = new System.Drawing.Point(40, 45);
            this.tbl5GBox.Name = "tbl5GBox";
            this.tbl5GBox.Size = new System.Drawing.Size(773, 129);
            this.tbl5GBox.TabIndex = 4;
            this.tbl5GBox.TabStop = false;
            // 
            // tbl5OkPict
            // 
            this.tbl5OkPict.Image = global::Talnovio.WC.Personifdoc.Properties.Resources.galka;
            this.tbl5OkPict.Location = new System.Drawing.Point(655, 17);
            this.tbl5OkPict.Name = "tbl5OkPict";
            this.tbl5OkPict.Size = new System.Drawing.Size(105, 105);
            this.tbl5OkPict.TabIndex = 2;
            this.tbl5OkPict.TabStop = false;
            this.tbl5OkPict.Visible = false;
            // 
            // tbl5InfoLbl
            // 
            this.tbl5InfoLbl.AutoSize = true;
            this.tbl5InfoLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbl5InfoLbl.Location = new System.Drawing.Point(124, 22);
            this.tbl5InfoLbl.Name = "tbl5InfoLbl";
            this.tbl5InfoLbl.Size = new System.Drawing.Size(79, 13);
            this.tbl5InfoLbl.TabIndex = 1;
            this.tbl5InfoLbl.Text = "Файл не існує";
            // 
            // tbl5Btn
            // 
            this.tbl5Btn.Enabled = false;
            this.tbl5Btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbl5Btn.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tbl5Btn.Image = global::Talnovio.WC.Personifdoc.Properties.Resources.table;
            this.tbl5Btn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbl5Btn.Location = new System.Drawing.Point(6, 17);
            this.tbl5Btn.Name = "tbl5Btn";
            this.tbl5Btn.Size = new System.Drawing.Size(105, 105);
            this.tbl5Btn.TabIndex = 0;
            this.tbl5Btn.Text = "Таблиця 5";
            this.tbl5Btn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.tbl5Btn.UseVisualStyleBackColor = true;
            // 
            // tbl6GBox
            // 
            this.tbl6GBox.Controls.Add(this.tbl6OkPict);
            this.tbl6GBox.Controls.Add(this.tbl6InfoLbl);
            this.tbl6GBox.Controls.Add(this.tbl6Btn);
            this.tbl6GBox.Enabled = false;
            this.tbl6GBox.Location = new System.Drawing.Point(40, 180);
            this.tbl6GBox.Name = "tbl6GBox";
            this.tbl6GBox.Size = new System.Drawing.Size(773, 129);
            this.tbl6GBox.TabIndex = 6;
            this.tbl6GBox.TabStop = false;
            // 
            // tbl6OkPict
            // 
            this.tbl6OkPict.Image = global::Talnovio.WC.Personifdoc.Properties.Resources.galka;
            this.tbl6OkPict.Location = new System.Drawing.Point(655, 17);
            this.tbl6OkPict.Name = "tbl6OkPict";
            this.tbl6OkPict.Size = new System.Drawing.Size(105, 105);
            this.tbl6OkPict.TabIndex = 3;
            this.tbl6OkPict.TabStop = false;
            this.tbl6OkPict.Visible = false;
            // 
            // tbl6InfoLbl
            // 
            this.tbl6InfoLbl.AutoSize = true;
            this.tbl6InfoLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbl6InfoLbl.Location = new System.Drawing.Point(124, 20);
            this.tbl6InfoLbl.Name = "tbl6InfoLbl";
            this.tbl6InfoLbl.Size = new System.Drawing.Size(79, 13);
            this.tbl6InfoLbl.TabIndex = 2;
            this.tbl6InfoLbl.Text = "Файл не існує";
            // 
            // tbl6Btn
            // 
            this.tbl6Btn.Enabled = false;
            this.tbl6Btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbl6Btn.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tbl6Btn.Image = global::Talnovio.WC.Personifdoc.Properties.Resources.table;
            this.tbl6Btn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbl6Btn.Location = new System.Drawing.Point(6, 17);
            this.tbl6Btn.Name = "tbl6Btn";
            this.tbl6Btn.Size = new System.Drawing.Size(105, 105);
            this.tbl6Btn.TabIndex = 0;
            this.tbl6Btn.Text = "Таблиця 6";
            this.tbl6Btn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.tbl6Btn.UseVisualStyleBackColor = true;
            // 
            // tbl6ChBox
            // 
            this.tbl6ChBox.AutoSize = true;
            this.tbl6ChBox.Enabled = false;
            this.tbl6ChBox.Location = new System.Drawing.Point(19, 189);
            this.tbl6ChBox.Name = "tbl6ChBox";
            this.tbl6ChBox.Size = new System.Drawing.Size(15, 14);
            this.tbl6ChBox.TabIndex = 5;
            this.tbl6ChBox.UseVisualStyleBackColor = true;
            // 
            // tbl7GBox
            // 
            this.tbl7GBox.Controls.Add(this.tbl7OkPict);
            this.tbl7GBox.Controls.Add(this.tbl7InfoLbl);
            this.tbl7GBox.Controls.Add(this.tbl7Btn);
            this.tbl7GBox.Enabled = false;
            this.tbl7GBox.Location = new System.Drawing.Point(40, 315);
            this.tbl7GBox.Name = "tbl7GBox";
            this.tbl7GBox.Size = new System.Drawing.Size(773, 135);
            this.tbl7GBox.TabIndex = 6;
            this.tbl7GBox.TabStop = false;
            // 
            // tbl7OkPict
            // 
            this.tbl7OkPict.Image = global::Talnovio.WC.Personifdoc.Properties.Resources.galka;
            this.tbl7OkPict.Location = new System.Drawing.Point(655, 17);
            this.tbl7OkPict.Name = "tbl7OkPict";
            this.tbl7OkPict.Size = new System.Drawing.Size(105, 105);
            this.tbl7OkPict.TabIndex = 3;
            this.tbl7OkPict.TabStop = false;
            this.tbl7OkPict.Visible = false;
            // 
            // tbl7InfoLbl
            // 
            this.tbl7InfoLbl.AutoSize = true;
            this.tbl7InfoLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbl7InfoLbl.Location = new System.Drawing.Point(124, 20);
            this.tbl7InfoLbl.Name = "tbl7InfoLbl";
            this.tbl7InfoLbl.Size = new System.Drawing.Size(79, 13);
            this.tbl7InfoLbl.TabIndex = 2;
            this.tbl7InfoLbl.Text = "Файл не існує";
            // 
            // tbl7Btn
            // 
            this.tbl7Btn.Enabled = false;
            this.tbl7Btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbl7Btn.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tbl7Btn.Image = global::Talnovio.WC.Personifdoc.Properties.Resources.table;
            this.tbl7Btn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbl7Btn.Location = new System.Drawing.Point(6, 17);
            this.tbl7Btn.Name = "tbl7Btn";
            this.tbl7Btn.Size = new System.Drawing.Size(105, 105);
            this.tbl7Btn.TabIndex = 0;
            this.tbl7Btn.Text = "Таблиця 7";
            this.tbl7Btn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.tbl7Btn.UseVisualStyleBackColor = true;
            // 
            // tbl7ChBox
            // 
            this.tbl7ChBox.AutoSize = true;
            this.tbl7ChBox.Enabled = false;
            this.tbl7ChBox.Location = new System.Drawing.Point(19, 324);
            this.tbl7ChBox.Name = "tbl7ChBox";
            this.tbl7ChBox.Size = new System.Drawing.Size(15, 14);
            this.tbl7ChBox.TabIndex = 5;
            this.tbl7ChBox.UseVisualStyleBackColor = true;
            // 
            // importBtn
            // 
            this.importBtn.Location = new System.Drawing.Point(567, 21);
            this.importBtn.Name = "importBtn";
            this.importBtn.Size = new System.Drawing.Size(111, 32);
            this.importBtn.TabIndex = 3;
            this.importBtn.Text = "Імпорт";
            this.importBtn.UseVisualStyleBackColor = true;
            this.importBtn.Click += new System.EventHandler(this.importBtn_Click);
            // 
            // tbl7_XML_ChBox
            // 
            this.tbl7_XML_ChBox.AutoSize = true;
            this.tbl7_XML_ChBox.Location = new System.Drawing.Point(19, 474);
            this.tbl7_XML_ChBox.Name = "tbl7_XML_ChBox";
            this.tbl7_XML_ChBox.Size = new System.Drawing.Size(15, 14);
            this.tbl7_XML_ChBox.TabIndex = 7;
            this.tbl7_XML_ChBox.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(765, 465);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(28, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // xml7_FileNameTxtBox
            // 
            this.xml7_FileNameTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xml7_FileNameTxtBox.Location = new System.Drawing.Point(46, 468);
            this.xml7_FileNameTxtBox.Name = "xml7_FileNameTxtBox";
            this.xml7_FileNameTxtBox.Size = new System.Drawing.Size(711, 20);
            this.xml7_FileNameTxtBox.TabIndex = 8;
            // 
            // xml7_FileNameLbl
            // 
            this.xml7_FileNameLbl.AutoSize = true;
            this.xml7_FileNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xml7_FileNameLbl.Location = new System.Drawing.Point(43, 453);
            this.xml7_FileNameLbl.Name = "xml7_FileNameLbl";
            this.xml7_FileNameLbl.Size = new System.Drawing.Size(84, 13);
            this.xml7_FileNameLbl.TabIndex = 10;
            this.xml7_FileNameLbl.Text = "XML Таблиця 7";
            // 
            // ImportDataFromPFZForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 592);
            this.Name = "ImportDataFromPFZForm";
            this.Text = "Імпорт данних з pzf-архіву";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.tbl5GBox.ResumeLayout(false);
            this.tbl5GBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbl5OkPict)).EndInit();
            this.tbl6GBox.ResumeLayout(false);
            this.tbl6GBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbl6OkPict)).EndInit();
            this.tbl7GBox.ResumeLayout(false);
            this.tbl7GBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbl7OkPict)).EndInit();
            this.ResumeLayout(false);
                              
        }

        #endregion

        private System.Windows.Forms.Button fileNameBtn;
        private System.Windows.Forms.TextBox fileNameTxtBox;
        private System.Windows.Forms.Label fileNameLbl;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.GroupBox tbl5GBox;
        private System.Windows.Forms.Button tbl5Btn;
        private System.Windows.Forms.CheckBox tbl5ChBox;
        private System.Windows.Forms.GroupBox tbl7GBox;
        private System.Windows.Forms.Label tbl7InfoLbl;
        private System.Windows.Forms.Button tbl7Btn;
        private System.Windows.Forms.CheckBox tbl7ChBox;
        private System.Windows.Forms.GroupBox tbl6GBox;
        private System.Windows.Forms.Label tbl6InfoLbl;
        private System.Windows.Forms.Button tbl6Btn;
        private System.Windows.Forms.CheckBox tbl6ChBox;
        private System.Windows.Forms.Label tbl5InfoLbl;
        private System.Windows.Forms.PictureBox tbl5OkPict;
        private System.Windows.Forms.PictureBox tbl7OkPict;
        private System.Windows.Forms.PictureBox tbl6OkPict;
        private System.Windows.Forms.Button importBtn;
        private System.Windows.Forms.Label xml7_FileNameLbl;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox xml7_FileNameTxtBox;
        private System.Windows.Forms.CheckBox tbl7_XML_ChBox;
    }
}
