namespace Talnovio.WC.Typegraph
{
    partial class TypegraphAddEditForm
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
            this.nametypegraphTxtBox = new System.Windows.Forms.TextBox();
            this.ntypegraphTxtBox = new System.Windows.Forms.TextBox();
            this.nameTypegraphLbl = new System.Windows.Forms.Label();
            this.nTypegraphLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 73);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nametypegraphTxtBox);
            this.dataPanel.Controls.Add(this.ntypegraphTxtBox);
            this.dataPanel.Controls.Add(this.nameTypegraphLbl);
            this.dataPanel.Controls.Add(this.nTypegraphLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 136);
            // 
            // nametypegraphTxtBox
            // 
            this.nametypegraphTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.nametypegraphTxtBox.Location = new System.Drawing.Point(176, 30);
            this.nametypegraphTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.nametypegraphTxtBox.Name = "nametypegraphTxtBox";
            this.nametypegraphTxtBox.Size = new System.Drawing.Size(337, 24);
            this.nametypegraphTxtBox.TabIndex = 13;
            // 
            // ntypegraphTxtBox
            // 
            this.ntypegraphTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ntypegraphTxtBox.Location = new System.Drawing.Point(176, 5);
            this.ntypegraphTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.ntypegraphTxtBox.Name = "ntypegraphTxtBox";
            this.ntypegraphTxtBox.Size = new System.Drawing.Size(68, 24);
            this.ntypegraphTxtBox.TabIndex = 12;
            // 
            // nameTypegraphLbl
            // 
            this.nameTypegraphLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.nameTypegraphLbl.AutoSize = true;
            this.nameTypegraphLbl.Location = new System.Drawing.Point(13, 33);
            this.nameTypegraphLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nameTypegraphLbl.Name = "nameTypegraphLbl";
            this.nameTypegraphLbl.Size = new System.Drawing.Size(111, 18);
            this.nameTypegraphLbl.TabIndex = 11;
            this.nameTypegraphLbl.Text = "Наименование";
            // 
            // nTypegraphLbl
            // 
            this.nTypegraphLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.nTypegraphLbl.AutoSize = true;
            this.nTypegraphLbl.Location = new System.Drawing.Point(13, 9);
            this.nTypegraphLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nTypegraphLbl.Name = "nTypegraphLbl";
            this.nTypegraphLbl.Size = new System.Drawing.Size(23, 18);
            this.nTypegraphLbl.TabIndex = 10;
            this.nTypegraphLbl.Text = "№";
            // 
            // TypegraphAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 136);
            this.Name = "TypegraphAddEditForm";
            this.Text = "Редактирование : Виды норм рабочего времени (графиков)";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox nametypegraphTxtBox;
        private System.Windows.Forms.TextBox ntypegraphTxtBox;
        private System.Windows.Forms.Label nameTypegraphLbl;
        private System.Windows.Forms.Label nTypegraphLbl;
    }
}
