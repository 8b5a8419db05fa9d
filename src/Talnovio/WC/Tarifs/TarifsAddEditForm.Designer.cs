namespace Talnovio.WC.Tarifs {
    partial class TarifsAddEditForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ntarifsLbl = new System.Windows.Forms.Label();
            this.ntarifsTxtBox = new System.Windows.Forms.TextBox();
            this.nametarifsLbl = new System.Windows.Forms.Label();
            this.nametarifsTxtBox = new System.Windows.Forms.TextBox();
            this.kLbl = new System.Windows.Forms.Label();
            this.kTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.myApplyBtn.Location = new System.Drawing.Point( 125, 16 );
            this.myApplyBtn.Size = new System.Drawing.Size( 116, 29 );
            this.myApplyBtn.Text = "Ok";
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 436);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
            // 
            // splitter
            // 
            this.splitter.Margin = new System.Windows.Forms.Padding( 8, 7, 8, 7 );
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.kTxtBox);
            this.splitter.Panel1.Controls.Add(this.kLbl);
            this.splitter.Panel1.Controls.Add(this.ntarifsLbl);
            this.splitter.Panel1.Controls.Add(this.ntarifsTxtBox);
            this.splitter.Panel1.Controls.Add(this.nametarifsLbl);
            this.splitter.Panel1.Controls.Add(this.nametarifsTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 411);
            this.splitter.SplitterDistance = 110;
            this.splitter.SplitterWidth = 8;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.Location = new System.Drawing.Point(254, 16);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.closeBtn.Size = new System.Drawing.Size(112, 29);
            this.closeBtn.Text = "Cancel";
            // 
            // ntarifsLbl
            // 
            this.ntarifsLbl.AutoSize = true;
            this.ntarifsLbl.Location = new System.Drawing.Point(10, 13);
            this.ntarifsLbl.Name = "ntarifsLbl";
            this.ntarifsLbl.Size = new System.Drawing.Size( 23, 18 );
            this.ntarifsLbl.TabIndex = 0;
            this.ntarifsLbl.Text = "№";
            // 
            // ntarifsTxtBox
            // 
            this.ntarifsTxtBox.Location = new System.Drawing.Point( 101, 10 );
            this.ntarifsTxtBox.Name = "ntarifsTxtBox";
            this.ntarifsTxtBox.Size = new System.Drawing.Size( 44, 24 );
            this.ntarifsTxtBox.TabIndex = 0;
            // 
            // nametarifsLbl
            // 
            this.nametarifsLbl.AutoSize = true;
            this.nametarifsLbl.Location = new System.Drawing.Point(10, 38);
            this.nametarifsLbl.Name = "nametarifsLbl";
            this.nametarifsLbl.Size = new System.Drawing.Size( 51, 18 );
            this.nametarifsLbl.TabIndex = 0;
            this.nametarifsLbl.Text = "Назва";
            // 
            // nametarifsTxtBox
            // 
            this.nametarifsTxtBox.Location = new System.Drawing.Point( 101, 35 );
            this.nametarifsTxtBox.Name = "nametarifsTxtBox";
            this.nametarifsTxtBox.Size = new System.Drawing.Size( 621, 24 );
            this.nametarifsTxtBox.TabIndex = 0;
            // 
            // kLbl
            // 
            this.kLbl.AutoSize = true;
            this.kLbl.Location = new System.Drawing.Point(10, 71);
            this.kLbl.Name = "kLbl";
            this.kLbl.Size = new System.Drawing.Size( 85, 18 );
            this.kLbl.TabIndex = 1;
            this.kLbl.Text = "Коефіцієнт";
            // 
            // kTxtBox
            // 
            this.kTxtBox.Location = new System.Drawing.Point( 101, 68 );
            this.kTxtBox.Name = "kTxtBox";
            this.kTxtBox.Size = new System.Drawing.Size( 100, 24 );
            this.kTxtBox.TabIndex = 2;
            // 
            // TarifsAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "TarifsAddEditForm";
            this.Text = "Редагування : Посадові тарифи";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label ntarifsLbl;
        private System.Windows.Forms.TextBox ntarifsTxtBox;
        private System.Windows.Forms.Label nametarifsLbl;
        private System.Windows.Forms.TextBox nametarifsTxtBox;
        private System.Windows.Forms.TextBox kTxtBox;
        private System.Windows.Forms.Label kLbl;
    }
}
