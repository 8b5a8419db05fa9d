namespace Talnovio.WC.Prepayment
{
    partial class SelectNUForm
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nuChListBox = new System.Windows.Forms.CheckedListBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Size = new System.Drawing.Size(455, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.nuChListBox);
            this.workPanel.Size = new System.Drawing.Size(455, 292);
            // 
            // clearBtn
            // 
            this.clearBtn.Location = new System.Drawing.Point(4, -1);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(392, 8);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            this.okBtn.Location = new System.Drawing.Point(330, 8);
            // 
            // nuChListBox
            // 
            this.nuChListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nuChListBox.FormattingEnabled = true;
            this.nuChListBox.Location = new System.Drawing.Point(0, 0);
            this.nuChListBox.Name = "nuChListBox";
            this.nuChListBox.Size = new System.Drawing.Size(455, 292);
            this.nuChListBox.TabIndex = 12;
            // 
            // SelectNUForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 360);
            this.Name = "SelectNUForm";
            this.Text = "Вибір НУ";
            this.Load += new System.EventHandler(this.SelectNUForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox nuChListBox;
    }
}
