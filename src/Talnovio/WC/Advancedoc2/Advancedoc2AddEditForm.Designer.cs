namespace Talnovio.WC.Advancedoc2
{
    partial class Advancedoc2AddEditForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.nadvancedoc2Lbl = new System.Windows.Forms.Label();
            this.nadvancedoc2TxtBox = new System.Windows.Forms.TextBox();
            this.dateadvancedoc2Lbl = new System.Windows.Forms.Label();
            this.dateadvancedoc2DTxtBox = new DateTextBox.DateTextBox();
            this.aboutLbl = new System.Windows.Forms.Label();
            this.aboutTxtBox = new System.Windows.Forms.TextBox();
            this.cancelHoldDocBtn = new System.Windows.Forms.Button();
            this.toHoldDocBtn = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.myApplyBtn.Location = new System.Drawing.Point(482, 16);
            this.myApplyBtn.Size = new System.Drawing.Size(116, 29);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.cancelHoldDocBtn);
            this.buttonsPanel.Controls.Add(this.toHoldDocBtn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 436);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.closeBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.myApplyBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.printBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.toHoldDocBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelHoldDocBtn, 0);
            // 
            // splitter
            // 
            this.splitter.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.nadvancedoc2Lbl);
            this.splitter.Panel1.Controls.Add(this.nadvancedoc2TxtBox);
            this.splitter.Panel1.Controls.Add(this.dateadvancedoc2Lbl);
            this.splitter.Panel1.Controls.Add(this.dateadvancedoc2DTxtBox);
            this.splitter.Panel1.Controls.Add(this.aboutLbl);
            this.splitter.Panel1.Controls.Add(this.aboutTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 411);
            this.splitter.SplitterDistance = 103;
            this.splitter.SplitterWidth = 8;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.Location = new System.Drawing.Point(611, 16);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.closeBtn.Size = new System.Drawing.Size(112, 29);
            this.closeBtn.Text = "Закрыть";
            // 
            // nadvancedoc2Lbl
            // 
            this.nadvancedoc2Lbl.AutoSize = true;
            this.nadvancedoc2Lbl.Location = new System.Drawing.Point(10, 13);
            this.nadvancedoc2Lbl.Name = "nadvancedoc2Lbl";
            this.nadvancedoc2Lbl.Size = new System.Drawing.Size(23, 18);
            this.nadvancedoc2Lbl.TabIndex = 0;
            this.nadvancedoc2Lbl.Text = "№";
            // 
            // nadvancedoc2TxtBox
            // 
            this.nadvancedoc2TxtBox.Location = new System.Drawing.Point(105, 10);
            this.nadvancedoc2TxtBox.Name = "nadvancedoc2TxtBox";
            this.nadvancedoc2TxtBox.Size = new System.Drawing.Size(150, 24);
            this.nadvancedoc2TxtBox.TabIndex = 0;
            // 
            // dateadvancedoc2Lbl
            // 
            this.dateadvancedoc2Lbl.AutoSize = true;
            this.dateadvancedoc2Lbl.Location = new System.Drawing.Point(10, 38);
            this.dateadvancedoc2Lbl.Name = "dateadvancedoc2Lbl";
            this.dateadvancedoc2Lbl.Size = new System.Drawing.Size(43, 18);
            this.dateadvancedoc2Lbl.TabIndex = 0;
            this.dateadvancedoc2Lbl.Text = "Дата";
            // 
            // dateadvancedoc2DTxtBox
            // 
            this.dateadvancedoc2DTxtBox.AutoSize = true;
            this.dateadvancedoc2DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dateadvancedoc2DTxtBox.Location = new System.Drawing.Point(101, 30);
            this.dateadvancedoc2DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dateadvancedoc2DTxtBox.Name = "dateadvancedoc2DTxtBox";
            this.dateadvancedoc2DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateadvancedoc2DTxtBox.TabIndex = 0;
            this.dateadvancedoc2DTxtBox.TextValue = "";
            // 
            // aboutLbl
            // 
            this.aboutLbl.AutoSize = true;
            this.aboutLbl.Location = new System.Drawing.Point(10, 71);
            this.aboutLbl.Name = "aboutLbl";
            this.aboutLbl.Size = new System.Drawing.Size(94, 18);
            this.aboutLbl.TabIndex = 0;
            this.aboutLbl.Text = "Примечание";
            // 
            // aboutTxtBox
            // 
            this.aboutTxtBox.Location = new System.Drawing.Point(105, 68);
            this.aboutTxtBox.Name = "aboutTxtBox";
            this.aboutTxtBox.Size = new System.Drawing.Size(596, 24);
            this.aboutTxtBox.TabIndex = 0;
            // 
            // cancelHoldDocBtn
            // 
            this.cancelHoldDocBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cancelHoldDocBtn.Location = new System.Drawing.Point(260, 10);
            this.cancelHoldDocBtn.Name = "cancelHoldDocBtn";
            this.cancelHoldDocBtn.Size = new System.Drawing.Size(135, 36);
            this.cancelHoldDocBtn.TabIndex = 84;
            this.cancelHoldDocBtn.Text = "Отменить проведение документа";
            this.cancelHoldDocBtn.UseVisualStyleBackColor = true;
            this.cancelHoldDocBtn.Click += new System.EventHandler(this.cancelHoldDocBtn_Click);
            // 
            // toHoldDocBtn
            // 
            this.toHoldDocBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toHoldDocBtn.Location = new System.Drawing.Point(119, 10);
            this.toHoldDocBtn.Name = "toHoldDocBtn";
            this.toHoldDocBtn.Size = new System.Drawing.Size(135, 36);
            this.toHoldDocBtn.TabIndex = 83;
            this.toHoldDocBtn.Text = "Провести документ";
            this.toHoldDocBtn.UseVisualStyleBackColor = true;
            this.toHoldDocBtn.Click += new System.EventHandler(this.toHoldDocBtn_Click);
            // 
            // Advancedoc2AddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "Advancedoc2AddEditForm";
            this.Text = "Редактирование : Учет расчетов с Д-К";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label nadvancedoc2Lbl;
        private System.Windows.Forms.TextBox nadvancedoc2TxtBox;
        private System.Windows.Forms.Label dateadvancedoc2Lbl;
        private DateTextBox.DateTextBox dateadvancedoc2DTxtBox;
        private System.Windows.Forms.Label aboutLbl;
        private System.Windows.Forms.TextBox aboutTxtBox;
        private System.Windows.Forms.Button cancelHoldDocBtn;
        private System.Windows.Forms.Button toHoldDocBtn;
    }
}
