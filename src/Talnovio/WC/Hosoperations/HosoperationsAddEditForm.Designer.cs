namespace Talnovio.WC.Hosoperations
{
    partial class HosoperationsAddEditForm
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
            this.bsksubTxtBox = new System.Windows.Forms.TextBox();
            this.bsksubLbl = new System.Windows.Forms.Label();
            this.bskTxtBox = new System.Windows.Forms.TextBox();
            this.bsdsubTxtBox = new System.Windows.Forms.TextBox();
            this.bskLbl = new System.Windows.Forms.Label();
            this.bsdsubLbl = new System.Windows.Forms.Label();
            this.bsdTxtBox = new System.Windows.Forms.TextBox();
            this.namehosoperationsTxtBox = new System.Windows.Forms.TextBox();
            this.codehosoperationsTxtBox = new System.Windows.Forms.TextBox();
            this.bsdLbl = new System.Windows.Forms.Label();
            this.namehosoperationsLbl = new System.Windows.Forms.Label();
            this.codehosoperationsLbl = new System.Windows.Forms.Label();
            this.nschetdLbl = new System.Windows.Forms.Label();
            this.nschetdCBox = new ExtendedComboBox.ExtendedComboBox();
            this.nschetkCBox = new ExtendedComboBox.ExtendedComboBox();
            this.nschetkLbl = new System.Windows.Forms.Label();
            this.codekekvCBox = new ExtendedComboBox.ExtendedComboBox();
            this.codekekvLbl = new System.Windows.Forms.Label();
            this.nmoTxtBox = new System.Windows.Forms.TextBox();
            this.nmoLbl = new System.Windows.Forms.Label();
            this.sfLbl = new System.Windows.Forms.Label();
            this.sfCBox = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 395);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.sfCBox);
            this.dataPanel.Controls.Add(this.sfLbl);
            this.dataPanel.Controls.Add(this.nmoTxtBox);
            this.dataPanel.Controls.Add(this.nmoLbl);
            this.dataPanel.Controls.Add(this.codekekvCBox);
            this.dataPanel.Controls.Add(this.codekekvLbl);
            this.dataPanel.Controls.Add(this.nschetkCBox);
            this.dataPanel.Controls.Add(this.nschetkLbl);
            this.dataPanel.Controls.Add(this.nschetdCBox);
            this.dataPanel.Controls.Add(this.nschetdLbl);
            this.dataPanel.Controls.Add(this.bsksubTxtBox);
            this.dataPanel.Controls.Add(this.bsksubLbl);
            this.dataPanel.Controls.Add(this.bskTxtBox);
            this.dataPanel.Controls.Add(this.bsdsubTxtBox);
            this.dataPanel.Controls.Add(this.bskLbl);
            this.dataPanel.Controls.Add(this.bsdsubLbl);
            this.dataPanel.Controls.Add(this.bsdTxtBox);
            this.dataPanel.Controls.Add(this.namehosoperationsTxtBox);
            this.dataPanel.Controls.Add(this.codehosoperationsTxtBox);
            this.dataPanel.Controls.Add(this.bsdLbl);
            this.dataPanel.Controls.Add(this.namehosoperationsLbl);
            this.dataPanel.Controls.Add(this.codehosoperationsLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 458);
            this.dataPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.dataPanel_Paint);
            // 
            // bsksubTxtBox
            // 
            this.bsksubTxtBox.Location = new System.Drawing.Point(143, 147);
            this.bsksubTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bsksubTxtBox.Name = "bsksubTxtBox";
            this.bsksubTxtBox.Size = new System.Drawing.Size(32, 24);
            this.bsksubTxtBox.TabIndex = 45;
            // 
            // bsksubLbl
            // 
            this.bsksubLbl.AutoSize = true;
            this.bsksubLbl.Location = new System.Drawing.Point(13, 150);
            this.bsksubLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bsksubLbl.Name = "bsksubLbl";
            this.bsksubLbl.Size = new System.Drawing.Size(131, 18);
            this.bsksubLbl.TabIndex = 44;
            this.bsksubLbl.Text = "БалСчет К субсч.";
            // 
            // bskTxtBox
            // 
            this.bskTxtBox.Location = new System.Drawing.Point(143, 122);
            this.bskTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bskTxtBox.Name = "bskTxtBox";
            this.bskTxtBox.Size = new System.Drawing.Size(48, 24);
            this.bskTxtBox.TabIndex = 41;
            // 
            // bsdsubTxtBox
            // 
            this.bsdsubTxtBox.Location = new System.Drawing.Point(143, 97);
            this.bsdsubTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bsdsubTxtBox.Name = "bsdsubTxtBox";
            this.bsdsubTxtBox.Size = new System.Drawing.Size(32, 24);
            this.bsdsubTxtBox.TabIndex = 40;
            // 
            // bskLbl
            // 
            this.bskLbl.AutoSize = true;
            this.bskLbl.Location = new System.Drawing.Point(13, 125);
            this.bskLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bskLbl.Name = "bskLbl";
            this.bskLbl.Size = new System.Drawing.Size(83, 18);
            this.bskLbl.TabIndex = 39;
            this.bskLbl.Text = "БалСчет К";
            // 
            // bsdsubLbl
            // 
            this.bsdsubLbl.AutoSize = true;
            this.bsdsubLbl.Location = new System.Drawing.Point(13, 100);
            this.bsdsubLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bsdsubLbl.Name = "bsdsubLbl";
            this.bsdsubLbl.Size = new System.Drawing.Size(133, 18);
            this.bsdsubLbl.TabIndex = 38;
            this.bsdsubLbl.Text = "БалСчет Д субсч.";
            // 
            // bsdTxtBox
            // 
            this.bsdTxtBox.Location = new System.Drawing.Point(143, 72);
            this.bsdTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bsdTxtBox.Name = "bsdTxtBox";
            this.bsdTxtBox.Size = new System.Drawing.Size(48, 24);
            this.bsdTxtBox.TabIndex = 35;
            // 
            // namehosoperationsTxtBox
            // 
            this.namehosoperationsTxtBox.Location = new System.Drawing.Point(143, 31);
            this.namehosoperationsTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.namehosoperationsTxtBox.Name = "namehosoperationsTxtBox";
            this.namehosoperationsTxtBox.Size = new System.Drawing.Size(375, 24);
            this.namehosoperationsTxtBox.TabIndex = 34;
            // 
            // codehosoperationsTxtBox
            // 
            this.codehosoperationsTxtBox.Location = new System.Drawing.Point(143, 6);
            this.codehosoperationsTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.codehosoperationsTxtBox.Name = "codehosoperationsTxtBox";
            this.codehosoperationsTxtBox.Size = new System.Drawing.Size(73, 24);
            this.codehosoperationsTxtBox.TabIndex = 33;
            // 
            // bsdLbl
            // 
            this.bsdLbl.AutoSize = true;
            this.bsdLbl.Location = new System.Drawing.Point(13, 75);
            this.bsdLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bsdLbl.Name = "bsdLbl";
            this.bsdLbl.Size = new System.Drawing.Size(85, 18);
            this.bsdLbl.TabIndex = 32;
            this.bsdLbl.Text = "БалСчет Д";
            // 
            // namehosoperationsLbl
            // 
            this.namehosoperationsLbl.AutoSize = true;
            this.namehosoperationsLbl.Location = new System.Drawing.Point(13, 34);
            this.namehosoperationsLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.namehosoperationsLbl.Name = "namehosoperationsLbl";
            this.namehosoperationsLbl.Size = new System.Drawing.Size(51, 18);
            this.namehosoperationsLbl.TabIndex = 31;
            this.namehosoperationsLbl.Text = "Назва";
            // 
            // codehosoperationsLbl
            // 
            this.codehosoperationsLbl.AutoSize = true;
            this.codehosoperationsLbl.Location = new System.Drawing.Point(13, 9);
            this.codehosoperationsLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.codehosoperationsLbl.Name = "codehosoperationsLbl";
            this.codehosoperationsLbl.Size = new System.Drawing.Size(36, 18);
            this.codehosoperationsLbl.TabIndex = 30;
            this.codehosoperationsLbl.Text = "Код";
            // 
            // nschetdLbl
            // 
            this.nschetdLbl.AutoSize = true;
            this.nschetdLbl.Location = new System.Drawing.Point(13, 198);
            this.nschetdLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nschetdLbl.Name = "nschetdLbl";
            this.nschetdLbl.Size = new System.Drawing.Size(51, 18);
            this.nschetdLbl.TabIndex = 46;
            this.nschetdLbl.Text = "Дт сч.";
            // 
            // nschetdCBox
            // 
            this.nschetdCBox.DataSource = null;
            this.nschetdCBox.DisplayMember = "";
            this.nschetdCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nschetdCBox.Location = new System.Drawing.Point(143, 188);
            this.nschetdCBox.Margin = new System.Windows.Forms.Padding(4);
            this.nschetdCBox.Name = "nschetdCBox";
            this.nschetdCBox.SelectedItem = null;
            this.nschetdCBox.SelectedValue = null;
            this.nschetdCBox.Size = new System.Drawing.Size(203, 28);
            this.nschetdCBox.TabIndex = 47;
            this.nschetdCBox.ValueMember = "";
            this.nschetdCBox.ClearClick += new System.EventHandler(this.nschetdCBox_ClearClick);
            this.nschetdCBox.Click += new System.EventHandler(this.nschetdCBox_Click);
            // 
            // nschetkCBox
            // 
            this.nschetkCBox.DataSource = null;
            this.nschetkCBox.DisplayMember = "";
            this.nschetkCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nschetkCBox.Location = new System.Drawing.Point(143, 215);
            this.nschetkCBox.Margin = new System.Windows.Forms.Padding(4);
            this.nschetkCBox.Name = "nschetkCBox";
            this.nschetkCBox.SelectedItem = null;
            this.nschetkCBox.SelectedValue = null;
            this.nschetkCBox.Size = new System.Drawing.Size(203, 28);
            this.nschetkCBox.TabIndex = 49;
            this.nschetkCBox.ValueMember = "";
            this.nschetkCBox.ClearClick += new System.EventHandler(this.nschetkCBox_ClearClick);
            this.nschetkCBox.Click += new System.EventHandler(this.nschetkCBox_Click);
            // 
            // nschetkLbl
            // 
            this.nschetkLbl.AutoSize = true;
            this.nschetkLbl.Location = new System.Drawing.Point(13, 225);
            this.nschetkLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nschetkLbl.Name = "nschetkLbl";
            this.nschetkLbl.Size = new System.Drawing.Size(49, 18);
            this.nschetkLbl.TabIndex = 48;
            this.nschetkLbl.Text = "Kт сч.";
            // 
            // codekekvCBox
            // 
            this.codekekvCBox.DataSource = null;
            this.codekekvCBox.DisplayMember = "";
            this.codekekvCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codekekvCBox.Location = new System.Drawing.Point(143, 242);
            this.codekekvCBox.Margin = new System.Windows.Forms.Padding(4);
            this.codekekvCBox.Name = "codekekvCBox";
            this.codekekvCBox.SelectedItem = null;
            this.codekekvCBox.SelectedValue = null;
            this.codekekvCBox.Size = new System.Drawing.Size(133, 28);
            this.codekekvCBox.TabIndex = 51;
            this.codekekvCBox.ValueMember = "";
            // 
            // codekekvLbl
            // 
            this.codekekvLbl.AutoSize = true;
            this.codekekvLbl.Location = new System.Drawing.Point(13, 252);
            this.codekekvLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.codekekvLbl.Name = "codekekvLbl";
            this.codekekvLbl.Size = new System.Drawing.Size(48, 18);
            this.codekekvLbl.TabIndex = 50;
            this.codekekvLbl.Text = "КЕКВ";
            // 
            // nmoTxtBox
            // 
            this.nmoTxtBox.Location = new System.Drawing.Point(143, 287);
            this.nmoTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.nmoTxtBox.Name = "nmoTxtBox";
            this.nmoTxtBox.Size = new System.Drawing.Size(73, 24);
            this.nmoTxtBox.TabIndex = 53;
            // 
            // nmoLbl
            // 
            this.nmoLbl.AutoSize = true;
            this.nmoLbl.Location = new System.Drawing.Point(13, 290);
            this.nmoLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nmoLbl.Name = "nmoLbl";
            this.nmoLbl.Size = new System.Drawing.Size(36, 18);
            this.nmoLbl.TabIndex = 52;
            this.nmoLbl.Text = "Код";
            // 
            // sfLbl
            // 
            this.sfLbl.AutoSize = true;
            this.sfLbl.Location = new System.Drawing.Point(13, 338);
            this.sfLbl.Name = "sfLbl";
            this.sfLbl.Size = new System.Drawing.Size(87, 18);
            this.sfLbl.TabIndex = 54;
            this.sfLbl.Text = "Дж.фінанс.";
            // 
            // sfCBox
            // 
            this.sfCBox.FormattingEnabled = true;
            this.sfCBox.Location = new System.Drawing.Point(143, 335);
            this.sfCBox.Name = "sfCBox";
            this.sfCBox.Size = new System.Drawing.Size(375, 26);
            this.sfCBox.TabIndex = 55;
            // 
            // HosoperationsAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 458);
            this.Name = "HosoperationsAddEditForm";
            this.Text = "Редагування : Хоз. операції";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox bsksubTxtBox;
        private System.Windows.Forms.Label bsksubLbl;
        private System.Windows.Forms.TextBox bskTxtBox;
        private System.Windows.Forms.TextBox bsdsubTxtBox;
        private System.Windows.Forms.Label bskLbl;
        private System.Windows.Forms.Label bsdsubLbl;
        private System.Windows.Forms.TextBox bsdTxtBox;
        private System.Windows.Forms.TextBox namehosoperationsTxtBox;
        private System.Windows.Forms.TextBox codehosoperationsTxtBox;
        private System.Windows.Forms.Label bsdLbl;
        private System.Windows.Forms.Label namehosoperationsLbl;
        private System.Windows.Forms.Label codehosoperationsLbl;
        private ExtendedComboBox.ExtendedComboBox codekekvCBox;
        private System.Windows.Forms.Label codekekvLbl;
        private ExtendedComboBox.ExtendedComboBox nschetkCBox;
        private System.Windows.Forms.Label nschetkLbl;
        private ExtendedComboBox.ExtendedComboBox nschetdCBox;
        private System.Windows.Forms.Label nschetdLbl;
        private System.Windows.Forms.TextBox nmoTxtBox;
        private System.Windows.Forms.Label nmoLbl;
        private System.Windows.Forms.ComboBox sfCBox;
        private System.Windows.Forms.Label sfLbl;
    }
}
