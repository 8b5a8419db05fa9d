/*
 * Lays out a Windows Forms editor for one record of the constant part and sends picker and clear
 * actions to the base form. InitializeComponent creates labels and input controls on dataPanel and
 * wires their events. The data constructor then runs setFillingAddEditingProperies, which builds
 * the link array, sets the bound field properties and loads the active row. Each lookup handler
 * gives base.selectValue a table name and a key field name; each clear handler gives
 * base.clearForeignFields a key field name and false.
 */
using System;

namespace Talnovio.WC.Constantchlist
{
    /// <summary>
    /// Edit form for one constant-part record; the base form binds these controls to the data
    /// model's fields and the active row.
    /// </summary>
    public class ConstantchlistAddEditForm : Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Container-held components are released only when Dispose is called explicitly
            // (disposing true), not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths so the base form can release its own panels and the controls
            // added to dataPanel.
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.fioLbl = new System.Windows.Forms.Label();
            this.fioTxtBoxBtn = new TextBoxWithButton.TextBoxWithButton();
            this.procentvalueLbl = new System.Windows.Forms.Label();
            this.procentvalueTxtBox = new System.Windows.Forms.TextBox();
            this.arithmeticafterLbl = new System.Windows.Forms.Label();
            this.arithmeticafterCheckBox = new System.Windows.Forms.TextBox();
            this.arithmeticatLbl = new System.Windows.Forms.Label();
            this.arithmeticatCheckBox = new System.Windows.Forms.TextBox();
            this.sumavalueLbl = new System.Windows.Forms.Label();
            this.sumavalueTxtBox = new System.Windows.Forms.TextBox();
            this.begindateLbl = new System.Windows.Forms.Label();
            this.begindateDTxtBox = new DateTextBox.DateTextBox();
            this.enddateLbl = new System.Windows.Forms.Label();
            this.enddateDTxtBox = new DateTextBox.DateTextBox();
            this.codesourceLbl = new System.Windows.Forms.Label();
            this.sourceCBoxBtn = new ExtendedComboBox.ExtendedComboBox();
            this.codesnuLbl = new System.Windows.Forms.Label();
            this.codesnuCBoxBtn = new ExtendedComboBox.ExtendedComboBox();
            this.codekekvLbl = new System.Windows.Forms.Label();
            this.kekvCBoxBtn = new ExtendedComboBox.ExtendedComboBox();
            this.namehosoperationsLbl = new System.Windows.Forms.Label();
            this.hosoperationTxtBoxBtn = new TextBoxWithButton.TextBoxWithButton();
            this.ntypegraphLbl = new System.Windows.Forms.Label();
            this.fioremitteeLbl = new System.Windows.Forms.Label();
            this.namedepTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.namedepLbl = new System.Windows.Forms.Label();
            this.codegraphTxtBoxBtn = new ExtendedComboBox.ExtendedComboBox();
            this.remitteeTxtBoxBtn = new ExtendedComboBox.ExtendedComboBox();
            this.tLbl = new System.Windows.Forms.Label();
            this.tTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(499, 12);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(560, 12);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 458);
            this.buttonsPanel.Size = new System.Drawing.Size(627, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.tLbl);
            this.dataPanel.Controls.Add(this.tTxtBox);
            this.dataPanel.Controls.Add(this.remitteeTxtBoxBtn);
            this.dataPanel.Controls.Add(this.codegraphTxtBoxBtn);
            this.dataPanel.Controls.Add(this.namedepTxtBox);
            this.dataPanel.Controls.Add(this.namedepLbl);
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Controls.Add(this.procentvalueLbl);
            this.dataPanel.Controls.Add(this.procentvalueTxtBox);
            this.dataPanel.Controls.Add(this.arithmeticafterLbl);
            this.dataPanel.Controls.Add(this.arithmeticafterCheckBox);
            this.dataPanel.Controls.Add(this.arithmeticatLbl);
            this.dataPanel.Controls.Add(this.arithmeticatCheckBox);
            this.dataPanel.Controls.Add(this.sumavalueLbl);
            this.dataPanel.Controls.Add(this.sumavalueTxtBox);
            this.dataPanel.Controls.Add(this.begindateLbl);
            this.dataPanel.Controls.Add(this.enddateLbl);
            this.dataPanel.Controls.Add(this.codesourceLbl);
            this.dataPanel.Controls.Add(this.codesnuLbl);
            this.dataPanel.Controls.Add(this.codesnuCBoxBtn);
            this.dataPanel.Controls.Add(this.codekekvLbl);
            this.dataPanel.Controls.Add(this.kekvCBoxBtn);
            this.dataPanel.Controls.Add(this.namehosoperationsLbl);
            this.dataPanel.Controls.Add(this.hosoperationTxtBoxBtn);
            this.dataPanel.Controls.Add(this.ntypegraphLbl);
            this.dataPanel.Controls.Add(this.fioremitteeLbl);
            this.dataPanel.Controls.Add(this.fioTxtBoxBtn);
            this.dataPanel.Controls.Add(this.sourceCBoxBtn);
            this.dataPanel.Controls.Add(this.begindateDTxtBox);
            this.dataPanel.Controls.Add(this.enddateDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(627, 521);
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(10, 10);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(56, 18);
            this.fioLbl.TabIndex = 0;
            this.fioLbl.Text = "Ф.И.О.";
            // 
            // fioTxtBoxBtn
            // 
            this.fioTxtBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fioTxtBoxBtn.Location = new System.Drawing.Point(160, 6);
            this.fioTxtBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.fioTxtBoxBtn.Name = "fioTxtBoxBtn";
            this.fioTxtBoxBtn.ReadOnly = false;
            this.fioTxtBoxBtn.Size = new System.Drawing.Size(438, 25);
            this.fioTxtBoxBtn.TabIndex = 0;
            this.fioTxtBoxBtn.TextValue = "";
            this.fioTxtBoxBtn.Click += new System.EventHandler(this.fioTxtBoxBtn_Click);
            // 
            // procentvalueLbl
            // 
            this.procentvalueLbl.AutoSize = true;
            this.procentvalueLbl.Location = new System.Drawing.Point(10, 59);
            this.procentvalueLbl.Name = "procentvalueLbl";
            this.procentvalueLbl.Size = new System.Drawing.Size(67, 18);
            this.procentvalueLbl.TabIndex = 0;
            this.procentvalueLbl.Text = "Процент";
            // 
            // procentvalueTxtBox
            // 
            this.procentvalueTxtBox.Location = new System.Drawing.Point(161, 56);
            this.procentvalueTxtBox.Name = "procentvalueTxtBox";
            this.procentvalueTxtBox.Size = new System.Drawing.Size(54, 24);
            this.procentvalueTxtBox.TabIndex = 0;
            // 
            // arithmeticafterLbl
            // 
            this.arithmeticafterLbl.AutoSize = true;
            this.arithmeticafterLbl.Location = new System.Drawing.Point(10, 315);
            this.arithmeticafterLbl.Name = "arithmeticafterLbl";
            this.arithmeticafterLbl.Size = new System.Drawing.Size(102, 18);
            this.arithmeticafterLbl.TabIndex = 0;
            this.arithmeticafterLbl.Text = "Расчет назад";
            // 
            // arithmeticafterCheckBox
            // 
            this.arithmeticafterCheckBox.Location = new System.Drawing.Point(160, 312);
            this.arithmeticafterCheckBox.Name = "arithmeticafterCheckBox";
            this.arithmeticafterCheckBox.Size = new System.Drawing.Size(35, 24);
            this.arithmeticafterCheckBox.TabIndex = 0;
            // 
            // arithmeticatLbl
            // 
            this.arithmeticatLbl.AutoSize = true;
            this.arithmeticatLbl.Location = new System.Drawing.Point(10, 340);
            this.arithmeticatLbl.Name = "arithmeticatLbl";
            this.arithmeticatLbl.Size = new System.Drawing.Size(26, 18);
            this.arithmeticatLbl.TabIndex = 0;
            this.arithmeticatLbl.Text = "За";
            // 
            // arithmeticatCheckBox
            // 
            this.arithmeticatCheckBox.Location = new System.Drawing.Point(160, 337);
            this.arithmeticatCheckBox.Name = "arithmeticatCheckBox";
            this.arithmeticatCheckBox.Size = new System.Drawing.Size(35, 24);
            this.arithmeticatCheckBox.TabIndex = 0;
            // 
            // sumavalueLbl
            // 
            this.sumavalueLbl.AutoSize = true;
            this.sumavalueLbl.Location = new System.Drawing.Point(10, 84);
            this.sumavalueLbl.Name = "sumavalueLbl";
            this.sumavalueLbl.Size = new System.Drawing.Size(56, 18);
            this.sumavalueLbl.TabIndex = 0;
            this.sumavalueLbl.Text = "Сумма";
            // 
            // sumavalueTxtBox
            // 
            this.sumavalueTxtBox.Location = new System.Drawing.Point(161, 81);
            this.sumavalueTxtBox.Name = "sumavalueTxtBox";
            this.sumavalueTxtBox.Size = new System.Drawing.Size(103, 24);
            this.sumavalueTxtBox.TabIndex = 0;
            // 
            // begindateLbl
            // 
            this.begindateLbl.AutoSize = true;
            this.begindateLbl.Location = new System.Drawing.Point(10, 110);
            this.begindateLbl.Name = "begindateLbl";
            this.begindateLbl.Size = new System.Drawing.Size(96, 18);
            this.begindateLbl.TabIndex = 0;
            this.begindateLbl.Text = "Дата начала";
            // 
            // begindateDTxtBox
            // 
            this.begindateDTxtBox.AutoSize = true;
            this.begindateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begindateDTxtBox.Location = new System.Drawing.Point(157, 100);
            this.begindateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begindateDTxtBox.Name = "begindateDTxtBox";
            this.begindateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.begindateDTxtBox.TabIndex = 0;
            this.begindateDTxtBox.TextValue = "";
            // 
            // enddateLbl
            // 
            this.enddateLbl.AutoSize = true;
            this.enddateLbl.Location = new System.Drawing.Point(10, 133);
            this.enddateLbl.Name = "enddateLbl";
            this.enddateLbl.Size = new System.Drawing.Size(121, 18);
            this.enddateLbl.TabIndex = 0;
            this.enddateLbl.Text = "Дата окончания";
            // 
            // enddateDTxtBox
            // 
            this.enddateDTxtBox.AutoSize = true;
            this.enddateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.enddateDTxtBox.Location = new System.Drawing.Point(157, 126);
            this.enddateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.enddateDTxtBox.Name = "enddateDTxtBox";
            this.enddateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.enddateDTxtBox.TabIndex = 0;
            this.enddateDTxtBox.TextValue = "";
            // 
            // codesourceLbl
            // 
            this.codesourceLbl.AutoSize = true;
            this.codesourceLbl.Location = new System.Drawing.Point(10, 208);
            this.codesourceLbl.Name = "codesourceLbl";
            this.codesourceLbl.Size = new System.Drawing.Size(71, 18);
            this.codesourceLbl.TabIndex = 0;
            this.codesourceLbl.Text = "Ист.фин.";
            // 
            // sourceCBoxBtn
            // 
            this.sourceCBoxBtn.DataSource = null;
            this.sourceCBoxBtn.DisplayMember = "";
            this.sourceCBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sourceCBoxBtn.Location = new System.Drawing.Point(160, 205);
            this.sourceCBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.sourceCBoxBtn.Name = "sourceCBoxBtn";
            this.sourceCBoxBtn.SelectedItem = null;
            this.sourceCBoxBtn.SelectedValue = null;
            this.sourceCBoxBtn.Size = new System.Drawing.Size(131, 23);
            this.sourceCBoxBtn.TabIndex = 0;
            this.sourceCBoxBtn.ValueMember = "";
            this.sourceCBoxBtn.ClearClick += new System.EventHandler(this.sourceCBoxBtn_ClearClick);
            this.sourceCBoxBtn.Click += new System.EventHandler(this.sourceCBoxBtn_Click);
            // 
            // codesnuLbl
            // 
            this.codesnuLbl.AutoSize = true;
            this.codesnuLbl.Location = new System.Drawing.Point(10, 33);
            this.codesnuLbl.Name = "codesnuLbl";
            this.codesnuLbl.Size = new System.Drawing.Size(61, 18);
            this.codesnuLbl.TabIndex = 0;
            this.codesnuLbl.Text = "Код НУ";
            // 
            // codesnuCBoxBtn
            // 
            this.codesnuCBoxBtn.DataSource = null;
            this.codesnuCBoxBtn.DisplayMember = "";
            this.codesnuCBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codesnuCBoxBtn.Location = new System.Drawing.Point(161, 30);
            this.codesnuCBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.codesnuCBoxBtn.Name = "codesnuCBoxBtn";
            this.codesnuCBoxBtn.SelectedItem = null;
            this.codesnuCBoxBtn.SelectedValue = null;
            this.codesnuCBoxBtn.Size = new System.Drawing.Size(130, 23);
            this.codesnuCBoxBtn.TabIndex = 0;
            this.codesnuCBoxBtn.ValueMember = "";
            this.codesnuCBoxBtn.ClearClick += new System.EventHandler(this.codesnuCBoxBtn_ClearClick);
            this.codesnuCBoxBtn.Click += new System.EventHandler(this.codesnuCBoxBtn_Click);
            // 
            // codekekvLbl
            // 
            this.codekekvLbl.AutoSize = true;
            this.codekekvLbl.Location = new System.Drawing.Point(10, 184);
            this.codekekvLbl.Name = "codekekvLbl";
            this.codekekvLbl.Size = new System.Drawing.Size(48, 18);
            this.codekekvLbl.TabIndex = 0;
            this.codekekvLbl.Text = "КЕКВ";
            // 
            // kekvCBoxBtn
            // 
            this.kekvCBoxBtn.DataSource = null;
            this.kekvCBoxBtn.DisplayMember = "";
            this.kekvCBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kekvCBoxBtn.Location = new System.Drawing.Point(160, 180);
            this.kekvCBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.kekvCBoxBtn.Name = "kekvCBoxBtn";
            this.kekvCBoxBtn.SelectedItem = null;
            this.kekvCBoxBtn.SelectedValue = null;
            this.kekvCBoxBtn.Size = new System.Drawing.Size(131, 23);
            this.kekvCBoxBtn.TabIndex = 0;
            this.kekvCBoxBtn.ValueMember = "";
            this.kekvCBoxBtn.ClearClick += new System.EventHandler(this.kekvCBoxBtn_ClearClick);
            this.kekvCBoxBtn.Click += new System.EventHandler(this.kekvCBoxBtn_Click);
            // 
            // namehosoperationsLbl
            // 
            this.namehosoperationsLbl.AutoSize = true;
            this.namehosoperationsLbl.Location = new System.Drawing.Point(10, 373);
            this.namehosoperationsLbl.Name = "namehosoperationsLbl";
            this.namehosoperationsLbl.Size = new System.Drawing.Size(108, 18);
            this.namehosoperationsLbl.TabIndex = 0;
            this.namehosoperationsLbl.Text = "Хоз. операция";
            // 
            // hosoperationTxtBoxBtn
            // 
            this.hosoperationTxtBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.hosoperationTxtBoxBtn.Location = new System.Drawing.Point(160, 369);
            this.hosoperationTxtBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.hosoperationTxtBoxBtn.Name = "hosoperationTxtBoxBtn";
            this.hosoperationTxtBoxBtn.ReadOnly = false;
            this.hosoperationTxtBoxBtn.Size = new System.Drawing.Size(438, 25);
            this.hosoperationTxtBoxBtn.TabIndex = 0;
            this.hosoperationTxtBoxBtn.TextValue = "";
            this.hosoperationTxtBoxBtn.BtnClick += new System.EventHandler(this.hosoperationTxtBoxBtn_Click);
            this.hosoperationTxtBoxBtn.Click += new System.EventHandler(this.hosoperationTxtBoxBtn_Click);
            // 
            // ntypegraphLbl
            // 
            this.ntypegraphLbl.AutoSize = true;
            this.ntypegraphLbl.Location = new System.Drawing.Point(10, 232);
            this.ntypegraphLbl.Name = "ntypegraphLbl";
            this.ntypegraphLbl.Size = new System.Drawing.Size(62, 18);
            this.ntypegraphLbl.TabIndex = 0;
            this.ntypegraphLbl.Text = "График";
            // 
            // fioremitteeLbl
            // 
            this.fioremitteeLbl.AutoSize = true;
            this.fioremitteeLbl.Location = new System.Drawing.Point(9, 268);
            this.fioremitteeLbl.Name = "fioremitteeLbl";
            this.fioremitteeLbl.Size = new System.Drawing.Size(92, 18);
            this.fioremitteeLbl.TabIndex = 0;
            this.fioremitteeLbl.Text = "Получатель";
            // 
            // namedepTxtBox
            // 
            this.namedepTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.namedepTxtBox.Location = new System.Drawing.Point(161, 396);
            this.namedepTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.namedepTxtBox.Name = "namedepTxtBox";
            this.namedepTxtBox.ReadOnly = false;
            this.namedepTxtBox.Size = new System.Drawing.Size(420, 26);
            this.namedepTxtBox.TabIndex = 89;
            this.namedepTxtBox.TextValue = "";
            this.namedepTxtBox.BtnClick += new System.EventHandler(this.namedepTxtBox_BtnClick);
            // 
            // namedepLbl
            // 
            this.namedepLbl.AutoSize = true;
            this.namedepLbl.Location = new System.Drawing.Point(13, 404);
            this.namedepLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.namedepLbl.Name = "namedepLbl";
            this.namedepLbl.Size = new System.Drawing.Size(97, 18);
            this.namedepLbl.TabIndex = 88;
            this.namedepLbl.Text = "Отдел совм.";
            // 
            // codegraphTxtBoxBtn
            // 
            this.codegraphTxtBoxBtn.DataSource = null;
            this.codegraphTxtBoxBtn.DisplayMember = "";
            this.codegraphTxtBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codegraphTxtBoxBtn.Location = new System.Drawing.Point(160, 227);
            this.codegraphTxtBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.codegraphTxtBoxBtn.Name = "codegraphTxtBoxBtn";
            this.codegraphTxtBoxBtn.SelectedItem = null;
            this.codegraphTxtBoxBtn.SelectedValue = null;
            this.codegraphTxtBoxBtn.Size = new System.Drawing.Size(131, 23);
            this.codegraphTxtBoxBtn.TabIndex = 90;
            this.codegraphTxtBoxBtn.ValueMember = "";
            this.codegraphTxtBoxBtn.ClearClick += new System.EventHandler(this.codegraphTxtBoxBtn_ClearClick);
            this.codegraphTxtBoxBtn.Click += new System.EventHandler(this.codegraphTxtBoxBtn_Click);
            // 
            // remitteeTxtBoxBtn
            // 
            this.remitteeTxtBoxBtn.DataSource = null;
            this.remitteeTxtBoxBtn.DisplayMember = "";
            this.remitteeTxtBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.remitteeTxtBoxBtn.Location = new System.Drawing.Point(160, 263);
            this.remitteeTxtBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.remitteeTxtBoxBtn.Name = "remitteeTxtBoxBtn";
            this.remitteeTxtBoxBtn.SelectedItem = null;
            this.remitteeTxtBoxBtn.SelectedValue = null;
            this.remitteeTxtBoxBtn.Size = new System.Drawing.Size(417, 23);
            this.remitteeTxtBoxBtn.TabIndex = 91;
            this.remitteeTxtBoxBtn.ValueMember = "";
            this.remitteeTxtBoxBtn.ClearClick += new System.EventHandler(this.remitteeTxtBoxBtn_ClearClick);
            this.remitteeTxtBoxBtn.Click += new System.EventHandler(this.remitteeTxtBoxBtn_Click_1);
            // 
            // tLbl
            // 
            this.tLbl.AutoSize = true;
            this.tLbl.Location = new System.Drawing.Point(10, 430);
            this.tLbl.Name = "tLbl";
            this.tLbl.Size = new System.Drawing.Size(87, 18);
            this.tLbl.TabIndex = 92;
            this.tLbl.Text = "Факт. часы";
            // 
            // tTxtBox
            // 
            this.tTxtBox.Location = new System.Drawing.Point(161, 427);
            this.tTxtBox.Name = "tTxtBox";
            this.tTxtBox.Size = new System.Drawing.Size(103, 24);
            this.tTxtBox.TabIndex = 93;
            // 
            // ConstantchlistAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 521);
            this.Name = "ConstantchlistAddEditForm";
            this.Text = "Редактирование : Постоянная часть";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Builds the controls only; no data model or row is bound, so every field stays empty.
        /// </summary>
        public ConstantchlistAddEditForm()
        {
            InitializeComponent();
        } // ConstantchlistAddEditForm

        /// <summary>
        /// The base constructor runs before the controls exist, so binding is left until after
        /// InitializeComponent.
        /// </summary>
        public ConstantchlistAddEditForm(Talnovio.DataModels.DataModel dm,
            int activeRow, Talnovio.DataModels.IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys) 
        {
            InitializeComponent();
            // Must follow InitializeComponent, because binding sets properties on the controls
            // created there.
            setFillingAddEditingProperies(activeRow);
        } // ConstantchlistAddEditForm


        /// <summary>
        /// Установить параметры заполнения и редактирования
        /// </summary>
        /// <param name="activeRow">Номер активной строки</param>
        protected override void setFillingAddEditingProperies(int activeRow) 
        {
            // Order is kept: base setup, then the link array, then field properties, then the
            // values of the active row.
            base.setFillingAddEditingProperies(activeRow);

            // A virtual call, so it runs this class's override, which hands the form to the base
            // to read the links from the database.
            fillArrayLinks();
                                    
            // Установить связаные свойства компонентов с полями данных набора данных для редактирования
            base.setFillingProperties();

            // Установить связанные свойства компонентов с соответствующими полями активной строки
            base.setBidingComponentsWithRow(activeRow);
        } // setFillingAddEditingProperies


        /// <summary>
        /// Заполняет массив связей
        /// </summary>
        protected override void fillArrayLinks()
        {
            // Passes this form so the base can match the links read from the database to its
            // controls.
            base.fillArrayLinksFromDB(this);                       
        } // fillArrayLinks

        /// <summary>
        /// Wired to Click rather than BtnClick, so clicking anywhere on the employee field opens
        /// the picker.
        /// </summary>
        private void fioTxtBoxBtn_Click(object sender, EventArgs e)
        {
            base.selectValue("SOTRUDNIK", "ID_SOTRUDNIK");
        }

        /// <summary>
        /// The table name and key field name go to the base picker as a pair; changing one without
        /// the other breaks the lookup for this field.
        /// </summary>
        private void sourceCBoxBtn_Click(object sender, EventArgs e)
        {
            base.selectValue("SOURCEFINANCE", "ID_SOURCE");
        }

        /// <summary>
        /// Clear handlers exist only for the ExtendedComboBox fields. The employee, business
        /// operation and department fields have none, so they can be changed by picking but not
        /// cleared from here.
        /// </summary>
        private void sourceCBoxBtn_ClearClick(object sender, EventArgs e)
        {
            base.clearForeignFields("ID_SOURCE", false);
        }

        /// <summary>
        /// Wired to the Click event of the NU code combo box.
        /// </summary>
        private void codesnuCBoxBtn_Click(object sender, EventArgs e)
        {
            base.selectValue("SNU", "ID_SNU");
        }

        private void codesnuCBoxBtn_ClearClick(object sender, EventArgs e)
        {
            base.clearForeignFields("ID_SNU", false);
        }

        /// <summary>
        /// Wired to the Click event of the KEKV combo box.
        /// </summary>
        private void kekvCBoxBtn_Click(object sender, EventArgs e)
        {
            base.selectValue("KEKV", "ID_KEKV");
        }

        private void kekvCBoxBtn_ClearClick(object sender, EventArgs e)
        {
            base.clearForeignFields("ID_KEKV", false);
        }

        /// <summary>
        /// Both BtnClick and Click of the business operation field are routed here.
        /// </summary>
        private void hosoperationTxtBoxBtn_Click(object sender, EventArgs e)
        {
            base.selectValue("HOSOPERATIONS", "ID_HOSOPERATION");
        }

        private void namedepTxtBox_BtnClick(object sender, EventArgs e)
        {
            // The only picker given a third name, because the two key names differ for
            // departments.
            base.selectValue("DEPARTMANTS", "ID_DEP", "ID_DEPARTMANTS");
        }

        /// <summary>
        /// Wired to the Click event of the graph combo box.
        /// </summary>
        private void codegraphTxtBoxBtn_Click(object sender, EventArgs e)
        {
            base.selectValue("TYPEGRAPH", "ID_GRAPH");
        }

        private void codegraphTxtBoxBtn_ClearClick(object sender, EventArgs e)
        {
            base.clearForeignFields("ID_GRAPH", false);
        }

        private void remitteeTxtBoxBtn_ClearClick(object sender, EventArgs e)
        {
            base.clearForeignFields("ID_REMITTEE", false);
        }

        /// <summary>
        /// InitializeComponent subscribes this handler by its _1 name, so renaming it means
        /// updating the Click wiring as well.
        /// </summary>
        private void remitteeTxtBoxBtn_Click_1(object sender, EventArgs e)
        {
            base.selectValue("REMITTEE", "ID_REMITTEE");
        }

        /// <summary>
        /// Most controls keep TabIndex 0. Tab order among them therefore falls back to their order
        /// in dataPanel.Controls rather than their position on screen.
        /// </summary>
        private System.Windows.Forms.Label fioLbl;
        private TextBoxWithButton.TextBoxWithButton fioTxtBoxBtn;
        private System.Windows.Forms.Label procentvalueLbl;
        /// <summary>
        /// The percent and sum boxes are plain TextBoxes with no handlers here, so what they hold
        /// is unparsed text.
        /// </summary>
        private System.Windows.Forms.TextBox procentvalueTxtBox;
        private System.Windows.Forms.Label arithmeticafterLbl;
        /// <summary>
        /// Despite the CheckBox suffix, this is a plain TextBox and holds text.
        /// </summary>
        private System.Windows.Forms.TextBox arithmeticafterCheckBox;
        private System.Windows.Forms.Label arithmeticatLbl;
        /// <summary>
        /// Also a plain TextBox, like the field above.
        /// </summary>
        private System.Windows.Forms.TextBox arithmeticatCheckBox;
        private System.Windows.Forms.Label sumavalueLbl;
        private System.Windows.Forms.TextBox sumavalueTxtBox;
        private System.Windows.Forms.Label begindateLbl;
        /// <summary>
        /// The begin and end dates use DateTextBox and have no event handlers in this form.
        /// </summary>
        private DateTextBox.DateTextBox begindateDTxtBox;
        private System.Windows.Forms.Label enddateLbl;
        private DateTextBox.DateTextBox enddateDTxtBox;
        private System.Windows.Forms.Label codesourceLbl;
        /// <summary>
        /// The source, NU code, KEKV, graph and remittee fields are ExtendedComboBoxes, and each
        /// has both a Click and a ClearClick handler.
        /// </summary>
        private ExtendedComboBox.ExtendedComboBox sourceCBoxBtn;
        private System.Windows.Forms.Label codesnuLbl;
        private ExtendedComboBox.ExtendedComboBox codesnuCBoxBtn;
        private System.Windows.Forms.Label codekekvLbl;
        private ExtendedComboBox.ExtendedComboBox kekvCBoxBtn;
        private System.Windows.Forms.Label namehosoperationsLbl;
        private TextBoxWithButton.TextBoxWithButton hosoperationTxtBoxBtn;
        private System.Windows.Forms.Label ntypegraphLbl;
        private System.Windows.Forms.Label fioremitteeLbl;
        /// <summary>
        /// Despite its TxtBox name, this is a TextBoxWithButton. It reacts only to BtnClick, while
        /// the employee field reacts to Click.
        /// </summary>
        private TextBoxWithButton.TextBoxWithButton namedepTxtBox;
        private System.Windows.Forms.Label namedepLbl;
        /// <summary>
        /// Both of these are ExtendedComboBoxes despite their TxtBoxBtn names.
        /// </summary>
        private ExtendedComboBox.ExtendedComboBox codegraphTxtBoxBtn;
        private ExtendedComboBox.ExtendedComboBox remitteeTxtBoxBtn;
        /// <summary>
        /// The actual-hours label and box were added last, with explicit TabIndex values 92 and 93.
        /// The box has no handler, so its value is left to the base binding.
        /// </summary>
        private System.Windows.Forms.Label tLbl;
        private System.Windows.Forms.TextBox tTxtBox;
    } // ConstantchlistAddEditForm
} // namespace Talnovio.WC.Constantchlist
