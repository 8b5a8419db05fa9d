namespace Talnovio.OneTableViewBaseForms
{
    partial class CreateFilterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateFilterForm));
            this.createFiltrBtn = new System.Windows.Forms.Button();
            this.valueTxtBox = new System.Windows.Forms.TextBox();
            this.messageLbl = new System.Windows.Forms.Label();
            this.DescriptLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // createFiltrBtn
            // 
            this.createFiltrBtn.Location = new System.Drawing.Point(24, 108);
            this.createFiltrBtn.Name = "createFiltrBtn";
            this.createFiltrBtn.Size = new System.Drawing.Size(368, 27);
            this.createFiltrBtn.TabIndex = 1;
            this.createFiltrBtn.Text = "Найти";
            this.createFiltrBtn.UseVisualStyleBackColor = true;
            this.createFiltrBtn.Click += new System.EventHandler(this.createFiltrBtn_Click);
            // 
            // valueTxtBox
            // 
            this.valueTxtBox.Location = new System.Drawing.Point(24, 66);
            this.valueTxtBox.Name = "valueTxtBox";
            this.valueTxtBox.Size = new System.Drawing.Size(368, 24);
            this.valueTxtBox.TabIndex = 0;
            this.valueTxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.valueTxtBox_KeyDown);
            // 
            // messageLbl
            // 
            this.messageLbl.AutoSize = true;
            this.messageLbl.Location = new System.Drawing.Point(21, 27);
            this.messageLbl.Name = "messageLbl";
            this.messageLbl.Size = new System.Drawing.Size(241, 18);
            this.messageLbl.TabIndex = 2;
            this.messageLbl.Text = "Введите входящий номер письма";
            // 
            // DescriptLbl
            // 
            this.DescriptLbl.AutoSize = true;
            this.DescriptLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DescriptLbl.ForeColor = System.Drawing.SystemColors.Desktop;
            this.DescriptLbl.Location = new System.Drawing.Point(24, 47);
            this.DescriptLbl.Name = "DescriptLbl";
            this.DescriptLbl.Size = new System.Drawing.Size(241, 13);
            this.DescriptLbl.TabIndex = 3;
            this.DescriptLbl.Text = "(полностью или маску поиска с сиволом \" * \")";
            this.DescriptLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DescriptLbl.Click += new System.EventHandler(this.DescriptLbl_Click);
            // 
            // CreateFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 190);
            this.Controls.Add(this.DescriptLbl);
            this.Controls.Add(this.messageLbl);
            this.Controls.Add(this.valueTxtBox);
            this.Controls.Add(this.createFiltrBtn);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "CreateFilterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CreateFilterForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Button createFiltrBtn;
        public System.Windows.Forms.TextBox valueTxtBox;
        public System.Windows.Forms.Label messageLbl;
        public System.Windows.Forms.Label DescriptLbl;
    }
}
