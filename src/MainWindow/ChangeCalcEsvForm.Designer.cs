namespace MainWindow
{
    partial class ChangeCalcEsvForm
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
            this.OkBtn = new System.Windows.Forms.Button();
            this.noteLbl = new System.Windows.Forms.Label();
            this.pleaseNoteLbl = new System.Windows.Forms.Label();
            this.typeCalcEsvGBox = new System.Windows.Forms.GroupBox();
            this.regim2RBtn = new System.Windows.Forms.RadioButton();
            this.regim1RBtn = new System.Windows.Forms.RadioButton();
            this.note2Lbl = new System.Windows.Forms.LinkLabel();
            this.typeCalcEsvGBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // OkBtn
            // 
            this.OkBtn.Location = new System.Drawing.Point(446, 319);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.TabIndex = 0;
            this.OkBtn.Text = "Ок";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // noteLbl
            // 
            this.noteLbl.AutoSize = true;
            this.noteLbl.ForeColor = System.Drawing.Color.Red;
            this.noteLbl.Location = new System.Drawing.Point(12, 46);
            this.noteLbl.Name = "noteLbl";
            this.noteLbl.Size = new System.Drawing.Size(369, 39);
            this.noteLbl.TabIndex = 9;
            this.noteLbl.Text = "У зв'язку з різними трактуваннями розрахунку ЄСВ за минулі періоди, \r\nколлектив \"Talnovio. Calc\" надає ВАМ можливість самостійно вибрати \r\nрежим його розрахунку!";
            // 
            // pleaseNoteLbl
            // 
            this.pleaseNoteLbl.AutoSize = true;
            this.pleaseNoteLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pleaseNoteLbl.ForeColor = System.Drawing.Color.Red;
            this.pleaseNoteLbl.Location = new System.Drawing.Point(12, 9);
            this.pleaseNoteLbl.Name = "pleaseNoteLbl";
            this.pleaseNoteLbl.Size = new System.Drawing.Size(133, 37);
            this.pleaseNoteLbl.TabIndex = 8;
            this.pleaseNoteLbl.Text = "Увага!!!";
            // 
            // typeCalcEsvGBox
            // 
            this.typeCalcEsvGBox.Controls.Add(this.regim2RBtn);
            this.typeCalcEsvGBox.Controls.Add(this.regim1RBtn);
            this.typeCalcEsvGBox.Location = new System.Drawing.Point(19, 101);
            this.typeCalcEsvGBox.Name = "typeCalcEsvGBox";
            this.typeCalcEsvGBox.Size = new System.Drawing.Size(502, 100);
            this.typeCalcEsvGBox.TabIndex = 10;
            this.typeCalcEsvGBox.TabStop = false;
            this.typeCalcEsvGBox.Text = "Режими розрахунку ЄСВ";
            // 
            // regim2RBtn
            // 
            this.regim2RBtn.AutoSize = true;
            this.regim2RBtn.ForeColor = System.Drawing.Color.Navy;
            this.regim2RBtn.Location = new System.Drawing.Point(6, 57);
            this.regim2RBtn.Name = "regim2RBtn";
            this.regim2RBtn.Size = new System.Drawing.Size(298, 30);
            this.regim2RBtn.TabIndex = 1;
            this.regim2RBtn.TabStop = true;
            this.regim2RBtn.Text = "за 2015 рік ставки ЄСВ - з ФО -0. НФЗП - 8,41; 22.     \r\nЗ 01.01.2016 - з ФО - 0, НФЗП - 8,41 та 22.";
            this.regim2RBtn.UseVisualStyleBackColor = true;
            // 
            // regim1RBtn
            // 
            this.regim1RBtn.AutoSize = true;
            this.regim1RBtn.ForeColor = System.Drawing.Color.Navy;
            this.regim1RBtn.Location = new System.Drawing.Point(6, 19);
            this.regim1RBtn.Name = "regim1RBtn";
            this.regim1RBtn.Size = new System.Drawing.Size(388, 30);
            this.regim1RBtn.TabIndex = 0;
            this.regim1RBtn.TabStop = true;
            this.regim1RBtn.Text = "за 2015 рік ставки ЄСВ - з ФО - 3,6; 6,1; 2,0. НФЗП - 8,41; 33,2, 36,3.     \r\nЗ 01.01.2016 - з ФО - 0, НФЗП - 8,41 та 22.";
            this.regim1RBtn.UseVisualStyleBackColor = true;
            // 
            // note2Lbl
            // 
            this.note2Lbl.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this.note2Lbl.AutoSize = true;
            this.note2Lbl.Location = new System.Drawing.Point(16, 260);
            this.note2Lbl.Name = "note2Lbl";
            this.note2Lbl.Size = new System.Drawing.Size(480, 26);
            this.note2Lbl.TabIndex = 11;
            this.note2Lbl.TabStop = true;
            this.note2Lbl.Text = "ПДФО до сум 2015р., згідно роз'яснень на сайті ДФС України, обчислюється за ставками, \r\nякі діяли до 01.01.2016, тобто 15 відс. (20 відс.). Для ознайомлення, натисніть тут.";
            this.note2Lbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.note2Lbl_LinkClicked);
            // 
            // ChangeCalcEsvForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 354);
            this.ControlBox = false;
            this.Controls.Add(this.note2Lbl);
            this.Controls.Add(this.typeCalcEsvGBox);
            this.Controls.Add(this.noteLbl);
            this.Controls.Add(this.pleaseNoteLbl);
            this.Controls.Add(this.OkBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeCalcEsvForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Вибір розрахунку ЄСВ";
            this.Load += new System.EventHandler(this.ChangeCalcEsvForm_Load);
            this.typeCalcEsvGBox.ResumeLayout(false);
            this.typeCalcEsvGBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Label noteLbl;
        private System.Windows.Forms.Label pleaseNoteLbl;
        private System.Windows.Forms.GroupBox typeCalcEsvGBox;
        private System.Windows.Forms.RadioButton regim2RBtn;
        private System.Windows.Forms.RadioButton regim1RBtn;
        private System.Windows.Forms.LinkLabel note2Lbl;
    }
}
