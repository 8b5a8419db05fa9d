namespace Talnovio.WC.CashDoc
    {
        partial class ExportReestrDialogForm
            {
            /// <summary>
            /// Erforderliche Designervariable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Verwendete Ressourcen bereinigen.
            /// </summary>
            /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
            protected override void Dispose( bool disposing )
                {
                if (disposing && (components != null))
                    {
                    components.Dispose();
                    }
                base.Dispose(disposing);
                }

            #region Vom Windows Form-Designer generierter Code

            /// <summary>
            /// Erforderliche Methode für die Designerunterstützung.
            /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
            /// </summary>
            private void InitializeComponent()
            {
                this.periodDateGBox = new System.Windows.Forms.GroupBox();
                this.endDatecashdocDTxtBox = new DateTextBox.DateTextBox();
                this.beginDatecashdocDTxtBox = new DateTextBox.DateTextBox();
                this.endDatecashdocLbl = new System.Windows.Forms.Label();
                this.beginDatecashdocLbl = new System.Windows.Forms.Label();
                this.listCashdocGBox = new System.Windows.Forms.GroupBox();
                this.selectAllChBox = new System.Windows.Forms.CheckBox();
                this.cashdocChListBox = new System.Windows.Forms.CheckedListBox();
                this.cancelBtn = new System.Windows.Forms.Button();
                this.okBtn = new System.Windows.Forms.Button();
                this.InfoDataForExportGBox = new System.Windows.Forms.GroupBox();
                this.aboutPayTxtBox = new System.Windows.Forms.TextBox();
                this.aboutPayLbl = new System.Windows.Forms.Label();
                this.namePathTxtBox = new System.Windows.Forms.TextBox();
                this.namePathBtn = new System.Windows.Forms.Button();
                this.namePathLbl = new System.Windows.Forms.Label();
                this.info8TxtBox = new System.Windows.Forms.TextBox();
                this.info7TxtBox = new System.Windows.Forms.TextBox();
                this.info6TxtBox = new System.Windows.Forms.TextBox();
                this.info5TxtBox = new System.Windows.Forms.TextBox();
                this.info4TxtBox = new System.Windows.Forms.TextBox();
                this.info3TxtBox = new System.Windows.Forms.TextBox();
                this.info2TxtBox = new System.Windows.Forms.TextBox();
                this.info1TxtBox = new System.Windows.Forms.TextBox();
                this.info8Lbl = new System.Windows.Forms.Label();
                this.info7Lbl = new System.Windows.Forms.Label();
                this.info6Lbl = new System.Windows.Forms.Label();
                this.info5Lbl = new System.Windows.Forms.Label();
                this.info4Lbl = new System.Windows.Forms.Label();
                this.info3Lbl = new System.Windows.Forms.Label();
                this.info2Lbl = new System.Windows.Forms.Label();
                this.info1Lbl = new System.Windows.Forms.Label();
                this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                this.isAddDataFromJournalcalczpChBox = new System.Windows.Forms.CheckBox();
                this.vidsotokLbl = new System.Windows.Forms.Label();
                this.vidsotokTxtBox = new System.Windows.Forms.TextBox();
                this.isAddTrimChBox = new System.Windows.Forms.CheckBox();
                this.periodDateGBox.SuspendLayout();
                this.listCashdocGBox.SuspendLayout();
                this.InfoDataForExportGBox.SuspendLayout();
                this.SuspendLayout();
                // 
                // periodDateGBox
                // 
                this.periodDateGBox.Controls.Add(this.endDatecashdocDTxtBox);
                this.periodDateGBox.Controls.Add(this.beginDatecashdocDTxtBox);
                this.periodDateGBox.Controls.Add(this.endDatecashdocLbl);
                this.periodDateGBox.Controls.Add(this.beginDatecashdocLbl);
                this.periodDateGBox.Location = new System.Drawing.Point(12, 12);
                this.periodDateGBox.Name = "periodDateGBox";
                this.periodDateGBox.Size = new System.Drawing.Size(397, 83);
                this.periodDateGBox.TabIndex = 8;
                this.periodDateGBox.TabStop = false;
                this.periodDateGBox.Text = "Період платіжних документів";
                // 
                // endDatecashdocDTxtBox
                // 
                this.endDatecashdocDTxtBox.AutoSize = true;
                this.endDatecashdocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.endDatecashdocDTxtBox.Location = new System.Drawing.Point(258, 20);
                this.endDatecashdocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
                this.endDatecashdocDTxtBox.Name = "endDatecashdocDTxtBox";
                this.endDatecashdocDTxtBox.Size = new System.Drawing.Size(103, 32);
                this.endDatecashdocDTxtBox.TabIndex = 25;
                this.endDatecashdocDTxtBox.TextValue = "";
                // 
                // beginDatecashdocDTxtBox
                // 
                this.beginDatecashdocDTxtBox.AutoSize = true;
                this.beginDatecashdocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.beginDatecashdocDTxtBox.Location = new System.Drawing.Point(32, 20);
                this.beginDatecashdocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
                this.beginDatecashdocDTxtBox.Name = "beginDatecashdocDTxtBox";
                this.beginDatecashdocDTxtBox.Size = new System.Drawing.Size(103, 32);
                this.beginDatecashdocDTxtBox.TabIndex = 24;
                this.beginDatecashdocDTxtBox.TextValue = "";
                // 
                // endDatecashdocLbl
                // 
                this.endDatecashdocLbl.AutoSize = true;
                this.endDatecashdocLbl.Location = new System.Drawing.Point(194, 31);
                this.endDatecashdocLbl.Name = "endDatecashdocLbl";
                this.endDatecashdocLbl.Size = new System.Drawing.Size(19, 13);
                this.endDatecashdocLbl.TabIndex = 1;
                this.endDatecashdocLbl.Text = "по";
                // 
                // beginDatecashdocLbl
                // 
                this.beginDatecashdocLbl.AutoSize = true;
                this.beginDatecashdocLbl.Location = new System.Drawing.Point(6, 31);
                this.beginDatecashdocLbl.Name = "beginDatecashdocLbl";
                this.beginDatecashdocLbl.Size = new System.Drawing.Size(14, 13);
                this.beginDatecashdocLbl.TabIndex = 0;
                this.beginDatecashdocLbl.Text = "З";
                // 
                // listCashdocGBox
                // 
                this.listCashdocGBox.Controls.Add(this.selectAllChBox);
                this.listCashdocGBox.Controls.Add(this.cashdocChListBox);
                this.listCashdocGBox.Location = new System.Drawing.Point(14, 101);
                this.listCashdocGBox.Name = "listCashdocGBox";
                this.listCashdocGBox.Size = new System.Drawing.Size(397, 323);
                this.listCashdocGBox.TabIndex = 26;
                this.listCashdocGBox.TabStop = false;
                this.listCashdocGBox.Text = "Перелік платіжних документів до експорту";
                this.listCashdocGBox.Visible = false;
                // 
                // selectAllChBox
                // 
                this.selectAllChBox.AutoSize = true;
                this.selectAllChBox.Location = new System.Drawing.Point(7, 13);
                this.selectAllChBox.Name = "selectAllChBox";
                this.selectAllChBox.Size = new System.Drawing.Size(85, 17);
                this.selectAllChBox.TabIndex = 12;
                this.selectAllChBox.Text = "Вибрати всі";
                this.selectAllChBox.UseVisualStyleBackColor = true;
                this.selectAllChBox.CheckedChanged += new System.EventHandler(this.selectAllChBox_CheckedChanged);
                // 
                // cashdocChListBox
                // 
                this.cashdocChListBox.FormattingEnabled = true;
                this.cashdocChListBox.Location = new System.Drawing.Point(7, 35);
                this.cashdocChListBox.Name = "cashdocChListBox";
                this.cashdocChListBox.Size = new System.Drawing.Size(382, 274);
                this.cashdocChListBox.TabIndex = 11;
                // 
                // cancelBtn
                // 
                this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.cancelBtn.Image = global::Talnovio.WC.CashDoc.Properties.Resources.icon_cancel_rotate;
                this.cancelBtn.Location = new System.Drawing.Point(12, 511);
                this.cancelBtn.Name = "cancelBtn";
                this.cancelBtn.Size = new System.Drawing.Size(75, 58);
                this.cancelBtn.TabIndex = 7;
                this.cancelBtn.Text = "Відмова";
                this.cancelBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                this.cancelBtn.UseVisualStyleBackColor = true;
                this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
                // 
                // okBtn
                // 
                this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.okBtn.Image = global::Talnovio.WC.CashDoc.Properties.Resources.icon_ok;
                this.okBtn.Location = new System.Drawing.Point(334, 511);
                this.okBtn.Name = "okBtn";
                this.okBtn.Size = new System.Drawing.Size(75, 58);
                this.okBtn.TabIndex = 6;
                this.okBtn.Text = "Далі";
                this.okBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                this.okBtn.UseVisualStyleBackColor = true;
                this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
                // 
                // InfoDataForExportGBox
                // 
                this.InfoDataForExportGBox.Controls.Add(this.isAddTrimChBox);
                this.InfoDataForExportGBox.Controls.Add(this.vidsotokTxtBox);
                this.InfoDataForExportGBox.Controls.Add(this.vidsotokLbl);
                this.InfoDataForExportGBox.Controls.Add(this.isAddDataFromJournalcalczpChBox);
                this.InfoDataForExportGBox.Controls.Add(this.aboutPayTxtBox);
                this.InfoDataForExportGBox.Controls.Add(this.aboutPayLbl);
                this.InfoDataForExportGBox.Controls.Add(this.namePathTxtBox);
                this.InfoDataForExportGBox.Controls.Add(this.namePathBtn);
                this.InfoDataForExportGBox.Controls.Add(this.namePathLbl);
                this.InfoDataForExportGBox.Controls.Add(this.info8TxtBox);
                this.InfoDataForExportGBox.Controls.Add(this.info7TxtBox);
                this.InfoDataForExportGBox.Controls.Add(this.info6TxtBox);
                this.InfoDataForExportGBox.Controls.Add(this.info5TxtBox);
                this.InfoDataForExportGBox.Controls.Add(this.info4TxtBox);
                this.InfoDataForExportGBox.Controls.Add(this.info3TxtBox);
                this.InfoDataForExportGBox.Controls.Add(this.info2TxtBox);
                this.InfoDataForExportGBox.Controls.Add(this.info1TxtBox);
                this.InfoDataForExportGBox.Controls.Add(this.info8Lbl);
                this.InfoDataForExportGBox.Controls.Add(this.info7Lbl);
                this.InfoDataForExportGBox.Controls.Add(this.info6Lbl);
                this.InfoDataForExportGBox.Controls.Add(this.info5Lbl);
                this.InfoDataForExportGBox.Controls.Add(this.info4Lbl);
                this.InfoDataForExportGBox.Controls.Add(this.info3Lbl);
                this.InfoDataForExportGBox.Controls.Add(this.info2Lbl);
                this.InfoDataForExportGBox.Controls.Add(this.info1Lbl);
                this.InfoDataForExportGBox.Location = new System.Drawing.Point(14, 14);
                this.InfoDataForExportGBox.Name = "InfoDataForExportGBox";
                this.InfoDataForExportGBox.Size = new System.Drawing.Size(397, 491);
                this.InfoDataForExportGBox.TabIndex = 26;
                this.InfoDataForExportGBox.TabStop = false;
                this.InfoDataForExportGBox.Text = "Інформація для експорту";
                // 
                // aboutPayTxtBox
                // 
                this.aboutPayTxtBox.Location = new System.Drawing.Point(10, 75);
                this.aboutPayTxtBox.Name = "aboutPayTxtBox";
                this.aboutPayTxtBox.Size = new System.Drawing.Size(380, 20);
                this.aboutPayTxtBox.TabIndex = 20;
                // 
                // aboutPayLbl
                // 
                this.aboutPayLbl.AutoSize = true;
                this.aboutPayLbl.Location = new System.Drawing.Point(7, 62);
                this.aboutPayLbl.Name = "aboutPayLbl";
                this.aboutPayLbl.Size = new System.Drawing.Size(184, 13);
                this.aboutPayLbl.TabIndex = 19;
                this.aboutPayLbl.Text = "призначення платіжних документів";
                // 
                // namePathTxtBox
                // 
                this.namePathTxtBox.Location = new System.Drawing.Point(9, 34);
                this.namePathTxtBox.Name = "namePathTxtBox";
                this.namePathTxtBox.ReadOnly = true;
                this.namePathTxtBox.Size = new System.Drawing.Size(356, 20);
                this.namePathTxtBox.TabIndex = 18;
                // 
                // namePathBtn
                // 
                this.namePathBtn.Location = new System.Drawing.Point(366, 34);
                this.namePathBtn.Name = "namePathBtn";
                this.namePathBtn.Size = new System.Drawing.Size(25, 21);
                this.namePathBtn.TabIndex = 17;
                this.namePathBtn.Text = "...";
                this.namePathBtn.UseVisualStyleBackColor = true;
                this.namePathBtn.Click += new System.EventHandler(this.namePathBtn_Click);
                // 
                // namePathLbl
                // 
                this.namePathLbl.AutoSize = true;
                this.namePathLbl.Location = new System.Drawing.Point(6, 18);
                this.namePathLbl.Name = "namePathLbl";
                this.namePathLbl.Size = new System.Drawing.Size(97, 13);
                this.namePathLbl.TabIndex = 16;
                this.namePathLbl.Text = "Каталог експорту";
                // 
                // info8TxtBox
                // 
                this.info8TxtBox.Location = new System.Drawing.Point(256, 380);
                this.info8TxtBox.Name = "info8TxtBox";
                this.info8TxtBox.Size = new System.Drawing.Size(133, 20);
                this.info8TxtBox.TabIndex = 15;
                this.info8TxtBox.Text = "NN";
                // 
                // info7TxtBox
                // 
                this.info7TxtBox.Location = new System.Drawing.Point(256, 318);
                this.info7TxtBox.Name = "info7TxtBox";
                this.info7TxtBox.Size = new System.Drawing.Size(133, 20);
                this.info7TxtBox.TabIndex = 14;
                this.info7TxtBox.Text = "EEEEEEEE";
                // 
                // info6TxtBox
                // 
                this.info6TxtBox.Location = new System.Drawing.Point(256, 271);
                this.info6TxtBox.Name = "info6TxtBox";
                this.info6TxtBox.Size = new System.Drawing.Size(133, 20);
                this.info6TxtBox.TabIndex = 13;
                this.info6TxtBox.Text = "DD";
                this.info6TxtBox.TextChanged += new System.EventHandler(this.info6TxtBox_TextChanged);
                // 
                // info5TxtBox
                // 
                this.info5TxtBox.Location = new System.Drawing.Point(256, 250);
                this.info5TxtBox.Name = "info5TxtBox";
                this.info5TxtBox.Size = new System.Drawing.Size(133, 20);
                this.info5TxtBox.TabIndex = 12;
                this.info5TxtBox.Text = "MM";
                // 
                // info4TxtBox
                // 
                this.info4TxtBox.Location = new System.Drawing.Point(256, 229);
                this.info4TxtBox.Name = "info4TxtBox";
                this.info4TxtBox.Size = new System.Drawing.Size(133, 20);
                this.info4TxtBox.TabIndex = 11;
                this.info4TxtBox.Text = "YY";
                // 
                // info3TxtBox
                // 
                this.info3TxtBox.Location = new System.Drawing.Point(256, 199);
                this.info3TxtBox.Name = "info3TxtBox";
                this.info3TxtBox.Size = new System.Drawing.Size(133, 20);
                this.info3TxtBox.TabIndex = 10;
                this.info3TxtBox.Text = "TTTT";
                // 
                // info2TxtBox
                // 
                this.info2TxtBox.Location = new System.Drawing.Point(256, 157);
                this.info2TxtBox.Name = "info2TxtBox";
                this.info2TxtBox.Size = new System.Drawing.Size(133, 20);
                this.info2TxtBox.TabIndex = 9;
                this.info2TxtBox.Text = "RRRR";
                // 
                // info1TxtBox
                // 
                this.info1TxtBox.Location = new System.Drawing.Point(256, 117);
                this.info1TxtBox.Name = "info1TxtBox";
                this.info1TxtBox.Size = new System.Drawing.Size(133, 20);
                this.info1TxtBox.TabIndex = 8;
                this.info1TxtBox.Text = "ВВВВВВВ";
                // 
                // info8Lbl
                // 
                this.info8Lbl.AutoSize = true;
                this.info8Lbl.Location = new System.Drawing.Point(6, 348);
                this.info8Lbl.Name = "info8Lbl";
                this.info8Lbl.Size = new System.Drawing.Size(222, 52);
                this.info8Lbl.TabIndex = 7;
                this.info8Lbl.Text = "двоцифровий номер за зростанням, який \r\nвизначається номером надання файла \r\nреє" +
        "стру, який сформовано за один \r\nопераційний день";
                // 
                // info7Lbl
                // 
                this.info7Lbl.AutoSize = true;
                this.info7Lbl.Location = new System.Drawing.Point(4, 312);
                this.info7Lbl.Name = "info7Lbl";
                this.info7Lbl.Size = new System.Drawing.Size(212, 26);
                this.info7Lbl.TabIndex = 6;
                this.info7Lbl.Text = "код згідно з ЄДРПОУ органу, що подав \r\nреєстр виплат";
                // 
                // info6Lbl
                // 
                this.info6Lbl.AutoSize = true;
                this.info6Lbl.Location = new System.Drawing.Point(6, 278);
                this.info6Lbl.Name = "info6Lbl";
                this.info6Lbl.Size = new System.Drawing.Size(119, 13);
                this.info6Lbl.TabIndex = 5;
                this.info6Lbl.Text = "день подання реєстру";
                // 
                // info5Lbl
                // 
                this.info5Lbl.AutoSize = true;
                this.info5Lbl.Location = new System.Drawing.Point(6, 257);
                this.info5Lbl.Name = "info5Lbl";
                this.info5Lbl.Size = new System.Drawing.Size(41, 13);
                this.info5Lbl.TabIndex = 4;
                this.info5Lbl.Text = "місяць";
                // 
                // info4Lbl
                // 
                this.info4Lbl.AutoSize = true;
                this.info4Lbl.Location = new System.Drawing.Point(6, 236);
                this.info4Lbl.Name = "info4Lbl";
                this.info4Lbl.Size = new System.Drawing.Size(21, 13);
                this.info4Lbl.TabIndex = 3;
                this.info4Lbl.Text = "рік";
                // 
                // info3Lbl
                // 
                this.info3Lbl.AutoSize = true;
                this.info3Lbl.Location = new System.Drawing.Point(6, 193);
                this.info3Lbl.Name = "info3Lbl";
                this.info3Lbl.Size = new System.Drawing.Size(246, 26);
                this.info3Lbl.TabIndex = 2;
                this.info3Lbl.Text = "чотирицифровий код територіального органу \r\nКазначейства, який провів платіжне" +
        " доручення";
                // 
                // info2Lbl
                // 
                this.info2Lbl.AutoSize = true;
                this.info2Lbl.Location = new System.Drawing.Point(6, 151);
                this.info2Lbl.Name = "info2Lbl";
                this.info2Lbl.Size = new System.Drawing.Size(221, 26);
                this.info2Lbl.TabIndex = 1;
                this.info2Lbl.Text = "код функціональної класифікації видатків \r\nта кредитування бюджету";
                // 
                // info1Lbl
                // 
                this.info1Lbl.AutoSize = true;
                this.info1Lbl.Location = new System.Drawing.Point(6, 111);
                this.info1Lbl.Name = "info1Lbl";
                this.info1Lbl.Size = new System.Drawing.Size(202, 26);
                this.info1Lbl.TabIndex = 0;
                this.info1Lbl.Text = "Код програмної класифікації видатків \r\nта кредитування державного бюджету";
                // 
                // isAddDataFromJournalcalczpChBox
                // 
                this.isAddDataFromJournalcalczpChBox.AutoSize = true;
                this.isAddDataFromJournalcalczpChBox.Location = new System.Drawing.Point(9, 416);
                this.isAddDataFromJournalcalczpChBox.Name = "isAddDataFromJournalcalczpChBox";
                this.isAddDataFromJournalcalczpChBox.Size = new System.Drawing.Size(241, 17);
                this.isAddDataFromJournalcalczpChBox.TabIndex = 21;
                this.isAddDataFromJournalcalczpChBox.Text = "Завантажити суми з Журналу розрахунків";
                this.isAddDataFromJournalcalczpChBox.UseVisualStyleBackColor = true;
                this.isAddDataFromJournalcalczpChBox.CheckedChanged += new System.EventHandler(this.isAddDataFromJournalcalczpChBox_CheckedChanged);
                // 
                // vidsotokLbl
                // 
                this.vidsotokLbl.AutoSize = true;
                this.vidsotokLbl.Enabled = false;
                this.vidsotokLbl.Location = new System.Drawing.Point(7, 436);
                this.vidsotokLbl.Name = "vidsotokLbl";
                this.vidsotokLbl.Size = new System.Drawing.Size(51, 13);
                this.vidsotokLbl.TabIndex = 22;
                this.vidsotokLbl.Text = "Відсоток";
                // 
                // vidsotokTxtBox
                // 
                this.vidsotokTxtBox.Enabled = false;
                this.vidsotokTxtBox.Location = new System.Drawing.Point(64, 433);
                this.vidsotokTxtBox.Name = "vidsotokTxtBox";
                this.vidsotokTxtBox.Size = new System.Drawing.Size(39, 20);
                this.vidsotokTxtBox.TabIndex = 23;
                this.vidsotokTxtBox.Text = "100";
                // 
                // isAddTrimChBox
                // 
                this.isAddTrimChBox.AutoSize = true;
                this.isAddTrimChBox.Location = new System.Drawing.Point(9, 459);
                this.isAddTrimChBox.Name = "isAddTrimChBox";
                this.isAddTrimChBox.Size = new System.Drawing.Size(205, 17);
                this.isAddTrimChBox.TabIndex = 24;
                this.isAddTrimChBox.Text = "Розбивати персональні дані комою";
                this.isAddTrimChBox.UseVisualStyleBackColor = true;
                // 
                // ExportReestrDialogForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(423, 572);
                this.ControlBox = false;
                this.Controls.Add(this.InfoDataForExportGBox);
                this.Controls.Add(this.cancelBtn);
                this.Controls.Add(this.okBtn);
                this.Controls.Add(this.listCashdocGBox);
                this.Controls.Add(this.periodDateGBox);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "ExportReestrDialogForm";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Експорт реєстру платіжних документів";
                this.Load += new System.EventHandler(this.ExportReestrDialogForm_Load);
                this.periodDateGBox.ResumeLayout(false);
                this.periodDateGBox.PerformLayout();
                this.listCashdocGBox.ResumeLayout(false);
                this.listCashdocGBox.PerformLayout();
                this.InfoDataForExportGBox.ResumeLayout(false);
                this.InfoDataForExportGBox.PerformLayout();
                this.ResumeLayout(false);
            }

            #endregion
            private System.Windows.Forms.GroupBox periodDateGBox;
            private System.Windows.Forms.Label endDatecashdocLbl;
            private System.Windows.Forms.Label beginDatecashdocLbl;
            private DateTextBox.DateTextBox endDatecashdocDTxtBox;
            private DateTextBox.DateTextBox beginDatecashdocDTxtBox;
            private System.Windows.Forms.GroupBox listCashdocGBox;
            private System.Windows.Forms.CheckBox selectAllChBox;
            private System.Windows.Forms.CheckedListBox cashdocChListBox;
            private System.Windows.Forms.Button cancelBtn;
            private System.Windows.Forms.Button okBtn;
            private System.Windows.Forms.GroupBox InfoDataForExportGBox;
            private System.Windows.Forms.TextBox info8TxtBox;
            private System.Windows.Forms.TextBox info7TxtBox;
            private System.Windows.Forms.TextBox info6TxtBox;
            private System.Windows.Forms.TextBox info5TxtBox;
            private System.Windows.Forms.TextBox info4TxtBox;
            private System.Windows.Forms.TextBox info3TxtBox;
            private System.Windows.Forms.TextBox info2TxtBox;
            private System.Windows.Forms.TextBox info1TxtBox;
            private System.Windows.Forms.Label info8Lbl;
            private System.Windows.Forms.Label info7Lbl;
            private System.Windows.Forms.Label info6Lbl;
            private System.Windows.Forms.Label info5Lbl;
            private System.Windows.Forms.Label info4Lbl;
            private System.Windows.Forms.Label info3Lbl;
            private System.Windows.Forms.Label info2Lbl;
            private System.Windows.Forms.Label info1Lbl;
            private System.Windows.Forms.TextBox aboutPayTxtBox;
            private System.Windows.Forms.Label aboutPayLbl;
            private System.Windows.Forms.TextBox namePathTxtBox;
            private System.Windows.Forms.Button namePathBtn;
            private System.Windows.Forms.Label namePathLbl;
            private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
            private System.Windows.Forms.TextBox vidsotokTxtBox;
            private System.Windows.Forms.Label vidsotokLbl;
            private System.Windows.Forms.CheckBox isAddDataFromJournalcalczpChBox;
            private System.Windows.Forms.CheckBox isAddTrimChBox;
            }
    }
