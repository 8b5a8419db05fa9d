/*
 * Edits one BALANCE row: date, operation, sum, code and detail, organization and employee. The
 * working constructor creates the controls, then runs base setup, reads link filters from the
 * database, sets list properties and binds the fields to the active row, in that order. The
 * operation picker opens a selection by table and key column, and its clear button clears the
 * linked fields by the same key column. A change of selection in codekekvCBox re-queries KEKVDET,
 * keeping only the rows whose CODEKEKV equals the chosen code, and rebinds kekvdetCBox to a
 * private copy of the result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Talnovio;
using Talnovio.ManagerCoordination;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;

using Talnovio.SystemFunctions;
using System.Data.Sql;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Balance
{
    // Форма реализующая вывод полей на экран для внесения новой записи
    public class BalanceAddEditForm : forOneTableAddEditBaseForm
    {
        #region Параметры и конструкторы ------------------------------------------------

        private Label datebalanceLbl;
        private DateTextBox.DateTextBox datebalanceDTxtBox;
        private Label namehosoperationsLbl;
        private Label sumvalueLbl;
        private TextBox sumvalueTxtBox;
        private Label codekekvLbl;
        /// <summary>
        /// The only control here with a ClearClick event; InitializeComponent wires both its Click
        /// and ClearClick.
        /// </summary>
        private ExtendedComboBox.ExtendedComboBox namehosoperationCBox;
        private Label kekvdetLbl;
        /// <summary>
        /// Its SelectedIndexChanged is the only thing that refills kekvdetCBox; kekvdetCBox has no
        /// handlers of its own.
        /// </summary>
        private ComboBox codekekvCBox;
        private ComboBox kekvdetCBox;
        private ComboBox sotrCBox;
        private ComboBox orgCBox;
        private Label sotrLbl;
        private Label orgLbl;

        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Конструкторы -------------------------------------------------------------

        /// <summary>
        /// Designer-only path. It lays out the controls but attaches no data model and fills no
        /// lists.
        /// </summary>
        public BalanceAddEditForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Working constructor. It builds the controls first, then fills them and binds them to the
        /// row at activeRow.
        /// </summary>
        public BalanceAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because filling and binding read and write the
            // controls that call creates.
            setFillingAddEditingProperies(activeRow);
        }

        #endregion

        #region Установка свойств формы ---------------------------------------------------

        /// <summary>
        /// Устанавливает свойства заполнения полей и привязку к редактируемой строке
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Base setup runs first. Binding to the edited row runs last, after the link filters
            // and list properties are prepared.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            setFillingProperties();
            setBidingComponentsWithRow(activeRow);
        }

        #region Установка свойств CBox ------------------------------------------------

        /// <summary>
        /// Заполняет массив фильтров для взаимосвязи полей
        /// </summary>
        protected override void fillArrayLinks()
        {
            // The link filters between related fields are read from the database for this form.
            fillArrayLinksFromDB(this);

        }

        /// <summary>
        /// Заполняет выпадающий список выбора
        /// </summary>
        private void namehosoperationCBox_Click(object sender, EventArgs e)
        {
            // The key column ID_HOZOPERATION is the same one passed to clearForeignFields in the
            // clear handler below, so selecting and clearing act on the same field.
            selectValue("HOSOPERATIONS", "ID_HOZOPERATION");
        }

        /// <summary>
        /// Очищает связанные выпадающие списки
        /// </summary>
        private void namehosoperationCBox_ClearClick(object sender, EventArgs e)
        {
            clearForeignFields("ID_HOZOPERATION", false);
        }

        private void codekekvCBox_Click(object sender, EventArgs e)
        {
            selectValue("KEKV", "ID_KEKV");
        }

        private void codekekvCBox_ClearClick(object sender, EventArgs e)
        {
            clearForeignFields("ID_KEKV", false);
        }

        /// <summary>
        /// A change of expense code reloads the detail list. When nothing is selected (index -1),
        /// the old detail list is kept.
        /// </summary>
        private void codekekvCBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (codekekvCBox.SelectedIndex >= 0)
            {
                if (codekekvCBox.SelectedIndex >= 0)
                {
                    // DataSource must be released before Items.Clear, because WinForms does not
                    // allow Items to change while a data source is bound.
                    kekvdetCBox.DataSource = null;
                    kekvdetCBox.Items.Clear();
                    // Example: if the chosen code row has CODEKEKV 5, the list afterwards holds
                    // only KEKVDET rows with CODEKEKV 5.
                    fillInfoKekvdetIntoCBox();
                }
            }
            
        }

        /// <summary>
        /// Заполняет информацию о детализации КЭКВ
        /// </summary>
        private void fillInfoKekvdetIntoCBox()
        {
            // Reads only the KEKVDET rows whose CODEKEKV equals the code chosen in codekekvCBox,
            // so the detail list follows the chosen code.
            string tableName = "KEKVDET";
            string columnKeys = "CODEKEKV";

            // The unfiltered model for the table is used only to obtain an empty filter model with
            // that table's columns.
            DataModel dataModelKekvdetObj = getDataModelForTable(tableName);
            FilterModel fModel = dataModelKekvdetObj.getSqlTxts().createEmptyFilterModel();
            // The value is looked up from the codekekvCBox selection under column CODEKEKV, so an
            // empty selection would feed an empty value into the filter; the caller prevents this
            // by checking the index first.
            fModel[columnKeys].Value = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref codekekvCBox,
                "CODEKEKV");
            fModel[columnKeys].SqlOperation = SqlOperations.EQUAL;
            // A second model is built from the filled filter; it is this model, not the one above,
            // that runs the filtered query.
            DataModel dm = getDataModelWithFilterModelForTable(tableName, ref fModel);
            DataSet ds = dm.getDataSource();
           
            // A copy of the table is bound, so the list keeps its own rows and does not share the
            // data model's table.
            DataTable dt = ds.Tables[tableName].Copy();

            // With no matching rows the detail list gets no source and stays empty, so no detail
            // of the previous code remains selectable.
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                kekvdetCBox.DataSource = dt;
                // Only NKEKVDET is displayed; no ValueMember is set here.
                kekvdetCBox.DisplayMember = "NKEKVDET";
               
            }
            else
            {
                kekvdetCBox.DataSource = null;
                kekvdetCBox.DisplayMember = null;
            }
           
        }
        #endregion

        #endregion

        #region код сгенерированный VIsual Studio

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only if it was created; the
            // base form is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.datebalanceLbl = new System.Windows.Forms.Label();
            this.datebalanceDTxtBox = new DateTextBox.DateTextBox();
            this.namehosoperationsLbl = new System.Windows.Forms.Label();
            this.namehosoperationCBox = new ExtendedComboBox.ExtendedComboBox();
            this.sumvalueLbl = new System.Windows.Forms.Label();
            this.sumvalueTxtBox = new System.Windows.Forms.TextBox();
            this.codekekvLbl = new System.Windows.Forms.Label();
            this.kekvdetLbl = new System.Windows.Forms.Label();
            this.codekekvCBox = new System.Windows.Forms.ComboBox();
            this.kekvdetCBox = new System.Windows.Forms.ComboBox();
            this.sotrCBox = new System.Windows.Forms.ComboBox();
            this.orgCBox = new System.Windows.Forms.ComboBox();
            this.sotrLbl = new System.Windows.Forms.Label();
            this.orgLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 248);
            this.buttonsPanel.Size = new System.Drawing.Size(669, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.sotrCBox);
            this.dataPanel.Controls.Add(this.orgCBox);
            this.dataPanel.Controls.Add(this.sotrLbl);
            this.dataPanel.Controls.Add(this.orgLbl);
            this.dataPanel.Controls.Add(this.kekvdetCBox);
            this.dataPanel.Controls.Add(this.codekekvCBox);
            this.dataPanel.Controls.Add(this.kekvdetLbl);
            this.dataPanel.Controls.Add(this.datebalanceLbl);
            this.dataPanel.Controls.Add(this.datebalanceDTxtBox);
            this.dataPanel.Controls.Add(this.namehosoperationsLbl);
            this.dataPanel.Controls.Add(this.namehosoperationCBox);
            this.dataPanel.Controls.Add(this.sumvalueLbl);
            this.dataPanel.Controls.Add(this.sumvalueTxtBox);
            this.dataPanel.Controls.Add(this.codekekvLbl);
            this.dataPanel.Size = new System.Drawing.Size(669, 311);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(408, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(537, 17);
            // 
            // datebalanceLbl
            // 
            this.datebalanceLbl.AutoSize = true;
            this.datebalanceLbl.Location = new System.Drawing.Point(10, 13);
            this.datebalanceLbl.Name = "datebalanceLbl";
            this.datebalanceLbl.Size = new System.Drawing.Size(43, 18);
            this.datebalanceLbl.TabIndex = 0;
            this.datebalanceLbl.Text = "Дата";
            // 
            // datebalanceDTxtBox
            // 
            this.datebalanceDTxtBox.AutoSize = true;
            this.datebalanceDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datebalanceDTxtBox.Location = new System.Drawing.Point(102, 4);
            this.datebalanceDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datebalanceDTxtBox.Name = "datebalanceDTxtBox";
            this.datebalanceDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datebalanceDTxtBox.TabIndex = 0;
            this.datebalanceDTxtBox.TextValue = "";
            // 
            // namehosoperationsLbl
            // 
            this.namehosoperationsLbl.AutoSize = true;
            this.namehosoperationsLbl.Location = new System.Drawing.Point(10, 46);
            this.namehosoperationsLbl.Name = "namehosoperationsLbl";
            this.namehosoperationsLbl.Size = new System.Drawing.Size(80, 18);
            this.namehosoperationsLbl.TabIndex = 0;
            this.namehosoperationsLbl.Text = "Хоз. опер.";
            // 
            // namehosoperationCBox
            // 
            this.namehosoperationCBox.DataSource = null;
            this.namehosoperationCBox.DisplayMember = "";
            this.namehosoperationCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.namehosoperationCBox.Location = new System.Drawing.Point(105, 43);
            this.namehosoperationCBox.Margin = new System.Windows.Forms.Padding(4);
            this.namehosoperationCBox.Name = "namehosoperationCBox";
            this.namehosoperationCBox.SelectedItem = null;
            this.namehosoperationCBox.SelectedValue = null;
            this.namehosoperationCBox.Size = new System.Drawing.Size(530, 23);
            this.namehosoperationCBox.TabIndex = 0;
            this.namehosoperationCBox.ValueMember = "";
            this.namehosoperationCBox.Click += new System.EventHandler(this.namehosoperationCBox_Click);
            this.namehosoperationCBox.ClearClick += new System.EventHandler(this.namehosoperationCBox_ClearClick);
            // 
            // sumvalueLbl
            // 
            this.sumvalueLbl.AutoSize = true;
            this.sumvalueLbl.Location = new System.Drawing.Point(10, 75);
            this.sumvalueLbl.Name = "sumvalueLbl";
            this.sumvalueLbl.Size = new System.Drawing.Size(56, 18);
            this.sumvalueLbl.TabIndex = 0;
            this.sumvalueLbl.Text = "Сумма";
            // 
            // sumvalueTxtBox
            // 
            this.sumvalueTxtBox.Location = new System.Drawing.Point(105, 72);
            this.sumvalueTxtBox.Name = "sumvalueTxtBox";
            this.sumvalueTxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumvalueTxtBox.TabIndex = 0;
            // 
            // codekekvLbl
            // 
            this.codekekvLbl.AutoSize = true;
            this.codekekvLbl.Location = new System.Drawing.Point(10, 105);
            this.codekekvLbl.Name = "codekekvLbl";
            this.codekekvLbl.Size = new System.Drawing.Size(48, 18);
            this.codekekvLbl.TabIndex = 0;
            this.codekekvLbl.Text = "КЕКВ";
            // 
            // kekvdetLbl
            // 
            this.kekvdetLbl.AutoSize = true;
            this.kekvdetLbl.Location = new System.Drawing.Point(10, 132);
            this.kekvdetLbl.Name = "kekvdetLbl";
            this.kekvdetLbl.Size = new System.Drawing.Size(89, 18);
            this.kekvdetLbl.TabIndex = 2;
            this.kekvdetLbl.Text = "КЕКВ анал.";
            // 
            // codekekvCBox
            // 
            this.codekekvCBox.FormattingEnabled = true;
            this.codekekvCBox.Location = new System.Drawing.Point(105, 102);
            this.codekekvCBox.Name = "codekekvCBox";
            this.codekekvCBox.Size = new System.Drawing.Size(78, 26);
            this.codekekvCBox.TabIndex = 3;
            this.codekekvCBox.SelectedIndexChanged += new System.EventHandler(this.codekekvCBox_SelectedIndexChanged);
            // 
            // kekvdetCBox
            // 
            this.kekvdetCBox.FormattingEnabled = true;
            this.kekvdetCBox.Location = new System.Drawing.Point(105, 129);
            this.kekvdetCBox.Name = "kekvdetCBox";
            this.kekvdetCBox.Size = new System.Drawing.Size(78, 26);
            this.kekvdetCBox.TabIndex = 4;
            // 
            // sotrCBox
            // 
            this.sotrCBox.FormattingEnabled = true;
            this.sotrCBox.Location = new System.Drawing.Point(105, 205);
            this.sotrCBox.Name = "sotrCBox";
            this.sotrCBox.Size = new System.Drawing.Size(530, 26);
            this.sotrCBox.TabIndex = 8;
            // 
            // orgCBox
            // 
            this.orgCBox.FormattingEnabled = true;
            this.orgCBox.Location = new System.Drawing.Point(105, 178);
            this.orgCBox.Name = "orgCBox";
            this.orgCBox.Size = new System.Drawing.Size(530, 26);
            this.orgCBox.TabIndex = 7;
            // 
            // sotrLbl
            // 
            this.sotrLbl.AutoSize = true;
            this.sotrLbl.Location = new System.Drawing.Point(10, 208);
            this.sotrLbl.Name = "sotrLbl";
            this.sotrLbl.Size = new System.Drawing.Size(83, 18);
            this.sotrLbl.TabIndex = 6;
            this.sotrLbl.Text = "Сотрудник";
            // 
            // orgLbl
            // 
            this.orgLbl.AutoSize = true;
            this.orgLbl.Location = new System.Drawing.Point(10, 181);
            this.orgLbl.Name = "orgLbl";
            this.orgLbl.Size = new System.Drawing.Size(98, 18);
            this.orgLbl.TabIndex = 5;
            this.orgLbl.Text = "Организация";
            // 
            // BalanceAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 311);
            this.Name = "BalanceAddEditForm";
            this.Text = "Редактирование : Баланс";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
