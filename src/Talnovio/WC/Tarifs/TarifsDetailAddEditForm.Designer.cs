namespace Talnovio.WC.Tarifs {
    partial class TarifsDetailAddEditForm {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.begindateLbl = new System.Windows.Forms.Label();
            this.begindateDTxtBox = new DateTextBox.DateTextBox();
            this.enddateLbl = new System.Windows.Forms.Label();
            this.enddateDTxtBox = new DateTextBox.DateTextBox();
            this.okladLbl = new System.Windows.Forms.Label();
            this.okladTxtBox = new System.Windows.Forms.TextBox();
            this.okladtLbl = new System.Windows.Forms.Label();
            this.okladtTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 146);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.okladtLbl);
            this.dataPanel.Controls.Add(this.okladtTxtBox);
            this.dataPanel.Controls.Add(this.begindateLbl);
            this.dataPanel.Controls.Add(this.begindateDTxtBox);
            this.dataPanel.Controls.Add(this.enddateLbl);
            this.dataPanel.Controls.Add(this.enddateDTxtBox);
            this.dataPanel.Controls.Add(this.okladLbl);
            this.dataPanel.Controls.Add(this.okladTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 209);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(169, 17);
            this.okBtn.Text = "Зберегти [F2]";
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(298, 17);
            this.cancelBtn.Text = "Cancel [ESC]";
            // 
            // begindateLbl
            // 
            this.begindateLbl.AutoSize = true;
            this.begindateLbl.Location = new System.Drawing.Point(10, 13);
            this.begindateLbl.Name = "begindateLbl";
            this.begindateLbl.Size = new System.Drawing.Size( 102, 18 );
            this.begindateLbl.TabIndex = 0;
            this.begindateLbl.Text = "Дата початку";
            // 
            // begindateDTxtBox
            // 
            this.begindateDTxtBox.AutoSize = true;
            this.begindateDTxtBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)) );
            this.begindateDTxtBox.Location = new System.Drawing.Point( 179, 4 );
            this.begindateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begindateDTxtBox.Name = "begindateDTxtBox";
            this.begindateDTxtBox.Size = new System.Drawing.Size( 103, 32 );
            this.begindateDTxtBox.TabIndex = 0;
            this.begindateDTxtBox.TextValue = "";
            // 
            // enddateLbl
            // 
            this.enddateLbl.AutoSize = true;
            this.enddateLbl.Location = new System.Drawing.Point(10, 46);
            this.enddateLbl.Name = "enddateLbl";
            this.enddateLbl.Size = new System.Drawing.Size( 122, 18 );
            this.enddateLbl.TabIndex = 0;
            this.enddateLbl.Text = "Дата закінчення";
            // 
            // enddateDTxtBox
            // 
            this.enddateDTxtBox.AutoSize = true;
            this.enddateDTxtBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)) );
            this.enddateDTxtBox.Location = new System.Drawing.Point( 179, 37 );
            this.enddateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.enddateDTxtBox.Name = "enddateDTxtBox";
            this.enddateDTxtBox.Size = new System.Drawing.Size( 103, 32 );
            this.enddateDTxtBox.TabIndex = 0;
            this.enddateDTxtBox.TextValue = "";
            // 
            // okladLbl
            // 
            this.okladLbl.AutoSize = true;
            this.okladLbl.Location = new System.Drawing.Point(10, 79);
            this.okladLbl.Name = "okladLbl";
            this.okladLbl.Size = new System.Drawing.Size( 54, 18 );
            this.okladLbl.TabIndex = 0;
            this.okladLbl.Text = "Оклад";
            // 
            // okladTxtBox
            // 
            this.okladTxtBox.Location = new System.Drawing.Point( 184, 73 );
            this.okladTxtBox.Name = "okladTxtBox";
            this.okladTxtBox.Size = new System.Drawing.Size( 150, 24 );
            this.okladTxtBox.TabIndex = 0;
            // 
            // okladtLbl
            // 
            this.okladtLbl.AutoSize = true;
            this.okladtLbl.Location = new System.Drawing.Point(10, 108);
            this.okladtLbl.Name = "okladtLbl";
            this.okladtLbl.Size = new System.Drawing.Size( 162, 18 );
            this.okladtLbl.TabIndex = 1;
            this.okladtLbl.Text = "Оклад згідно розряду";
            // 
            // okladtTxtBox
            // 
            this.okladtTxtBox.Location = new System.Drawing.Point( 184, 102 );
            this.okladtTxtBox.Name = "okladtTxtBox";
            this.okladtTxtBox.Size = new System.Drawing.Size( 150, 24 );
            this.okladtTxtBox.TabIndex = 2;
            // 
            // TarifsDetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 209);
            this.Name = "TarifsDetailAddEditForm";
            this.Text = "Редагування : Посадовий тариф за період";
            this.buttonsPanel.ResumeLayout( false );
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.Label begindateLbl;
        private DateTextBox.DateTextBox begindateDTxtBox;
        private System.Windows.Forms.Label enddateLbl;
        private DateTextBox.DateTextBox enddateDTxtBox;
        private System.Windows.Forms.Label okladLbl;
        private System.Windows.Forms.TextBox okladTxtBox;
        private System.Windows.Forms.Label okladtLbl;
        private System.Windows.Forms.TextBox okladtTxtBox;
    }
}
