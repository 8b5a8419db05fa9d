namespace Talnovio.WC.Positions
{
    partial class PositionsAddEditForm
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
            this.namepositionsTxtBox = new System.Windows.Forms.TextBox();
            this.codepositionsTxtBox = new System.Windows.Forms.TextBox();
            this.namepositionsLbl = new System.Windows.Forms.Label();
            this.codePositionsLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 66);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.namepositionsTxtBox);
            this.dataPanel.Controls.Add(this.codepositionsTxtBox);
            this.dataPanel.Controls.Add(this.namepositionsLbl);
            this.dataPanel.Controls.Add(this.codePositionsLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 129);
            // 
            // namepositionsTxtBox
            // 
            this.namepositionsTxtBox.Location = new System.Drawing.Point(138, 31);
            this.namepositionsTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.namepositionsTxtBox.Name = "namepositionsTxtBox";
            this.namepositionsTxtBox.Size = new System.Drawing.Size(375, 24);
            this.namepositionsTxtBox.TabIndex = 22;
            // 
            // codepositionsTxtBox
            // 
            this.codepositionsTxtBox.Location = new System.Drawing.Point(138, 6);
            this.codepositionsTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.codepositionsTxtBox.Name = "codepositionsTxtBox";
            this.codepositionsTxtBox.Size = new System.Drawing.Size(73, 24);
            this.codepositionsTxtBox.TabIndex = 21;
            // 
            // namepositionsLbl
            // 
            this.namepositionsLbl.AutoSize = true;
            this.namepositionsLbl.Location = new System.Drawing.Point(13, 34);
            this.namepositionsLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.namepositionsLbl.Name = "namepositionsLbl";
            this.namepositionsLbl.Size = new System.Drawing.Size(111, 18);
            this.namepositionsLbl.TabIndex = 20;
            this.namepositionsLbl.Text = "Наименование";
            // 
            // codePositionsLbl
            // 
            this.codePositionsLbl.AutoSize = true;
            this.codePositionsLbl.Location = new System.Drawing.Point(13, 9);
            this.codePositionsLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.codePositionsLbl.Name = "codePositionsLbl";
            this.codePositionsLbl.Size = new System.Drawing.Size(36, 18);
            this.codePositionsLbl.TabIndex = 19;
            this.codePositionsLbl.Text = "Код";
            // 
            // PositionsAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 129);
            this.Name = "PositionsAddEditForm";
            this.Text = "Редактирование : Должности";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox namepositionsTxtBox;
        private System.Windows.Forms.TextBox codepositionsTxtBox;
        private System.Windows.Forms.Label namepositionsLbl;
        private System.Windows.Forms.Label codePositionsLbl; 
    }
}
