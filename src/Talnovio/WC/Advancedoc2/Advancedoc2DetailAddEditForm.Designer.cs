using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.SystemFunctions;
using System;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Advancedoc2
{
    /// <summary>
    /// Форма для добавления и редактирования суммы платежа
    /// по организации (учет расчетов с дебиторами и кредиторами).
    /// </summary>
    public class Advancedoc2DetailAddEditForm : forOneTableAddEditBaseForm
    {
        #region Описанные элементы формы для редактирования
        private Label nameorganizationsLbl;

        private Label namehosoperationsLbl;
        private ComboBox hoCBox;
        private Label sumvalueLbl;
        private TextBox sumvalueTxtBox;
        private Label codekekvLbl;
        private ComboBox kekvCBox;
        private Label nkekvdetLbl;
        private ComboBox kekvdetCBox;
        private Label aboutLbl;
        private TextBox aboutTxtBox;
        private ExtendedComboBox.ExtendedComboBox orgCBox;
        private Label n_dokLbl;
        private TextBox n_dokTxtBox;
        private Label viddokLbl;
        private TextBox viddokTxtBox;
        private Label ndogovorLbl;
        private TextBox ndogovorTxtBox;
        private Label d_dokLbl;
        private DateTextBox.DateTextBox d_dokTxtBox;
        private Label datedogovorLbl;
        private DateTextBox.DateTextBox datedogovorDTxtBox;

        #endregion

        // ID кода КЕКВ текущей строки, по нему определяется, нужно ли перезаполнять расшифровку КЕКВ
        private int ID_KEKV = 0;

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private IContainer components = null;

        #region Конструкторы

        /// <summary>
        /// Конструктор формы по-умолчанию.
        /// </summary>
        public Advancedoc2DetailAddEditForm() { InitializeComponent(); }

        /// <summary>
        /// Конструктор формы добавления/редактирования суммы платежа.
        /// </summary>
        /// <param name="dm">
        /// Модель, связанная с таблицей, которая отображается данной формой.
        /// </param>
        /// <param name="activeRow">
        /// Активная строка, которая отображается данной формой.
        /// </param>
        /// <param name="mCoordSys">
        /// Координатор формы представляющий выбранный интерфейс.
        /// </param>
        public Advancedoc2DetailAddEditForm(DataModel dm, int activeRow,
                                           IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
            int.TryParse(dm.getRow(activeRow)["ID_KEKV"].ToString(), out ID_KEKV);
        }
        #endregion Конструкторы

        #region Методы

        /// <summary>
        /// Осуществляет установку всех характеристик формы, включая
        /// и шрифты, и цвет, и расположение на экране и т.д. - все
        /// необходимое для ввода данных не реляционной таблицы.
        ///
        /// Шаблон для перегрузки/расширения метода.
        /// </summary>
        /// <param name="activeRow">
        /// номер примари кей набора отображаемого в данной форме на момент запуске
        /// </param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();

            setFillingProperties();

            setBidingComponentsWithRow(activeRow);

        }

        /// <summary>
        /// Осуществляет заполнение массива связей, включая
        /// в этот массив поля-ссылки и их связи с другими
        /// таблицами БД.
        ///
        /// Шаблон для перегрузки/расширения метода.
        /// </summary>
        protected override void fillArrayLinks()
        {
            fillArrayLinksFromDB(this);
        }

        private void orgCBox_Click(object sender, EventArgs e)
        {
            selectValue("ORGANIZATIONS", "ID_ORGANIZATION");
        }

        private void orgCBox_ClearClick(object sender, EventArgs e)
        {
            clearForeignFields("ID_ORGANIZATION", false);
        }

        /// <summary>
        /// Заполняет информацию о расшифровке кекв в их коробку
        /// </summary>
        private void fillInfoKekvdetIntoCBox()
        {
            // бдшка
            string tableName    = "KEKVDET";
            string codeFilterTF = "CODEKEKV"; // код кекв

            // делаем фильтр по нему
            DataModel dataModelTmp = getDataModelForTable(tableName);

            FilterModel filterModelCodeKekv = dataModelTmp.getSqlTxts().createEmptyFilterModel();

            ((ColumnValueInfo)filterModelCodeKekv[codeFilterTF]).Value = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref kekvCBox, "CODEKEKV");

            filterModelCodeKekv[codeFilterTF].SqlOperation = SqlOperations.EQUAL;

            // модель данных с фильтром
            DataModel dataModel = getDataModelWithFilterModelForTable(tableName, ref filterModelCodeKekv);

            // взяли набор данных который выдало нам созданная модель данных
            System.Data.DataSet dataSet = dataModel.getDataSource();

            var dtNKD = dataSet.Tables[tableName].Copy();

            if (dtNKD != null && dtNKD.Rows.Count > 0)
            {
                kekvdetCBox.DataSource = dtNKD;
                kekvdetCBox.DisplayMember = "NKEKVDET";
            }
            else
            {
                kekvdetCBox.DataSource = null;
                kekvdetCBox.DisplayMember = null;
            }
        }

        private void kekvdetCBox_SelectedValueChanged(object sender, EventArgs e)
        {
            #region true - filling kekvdetCBox from DB  || false - copy needed values
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref kekvCBox, "ID_KEKV"), out int ID_KEKV_ParsedVal);

            if (ID_KEKV_ParsedVal != this.ID_KEKV)
            {
                if (kekvCBox.SelectedIndex != -1)
                {
                    kekvdetCBox.DataSource = null;
                    kekvdetCBox.Items.Clear();

                    fillInfoKekvdetIntoCBox();

                    kekvdetCBox.SelectedIndex = -1;
                    this.ID_KEKV = ID_KEKV_ParsedVal;
                }
            }
            else
            {
                int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref kekvdetCBox, "ID_KEKVDET"), out int ID_KEKVDET_ParsedVal);

                string rnkd_ComboBox = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref kekvdetCBox, "NKEKVDET");

                // clear data
                kekvdetCBox.DataBindings.Clear();
                kekvdetCBox.DataSource = null;
                kekvdetCBox.Items.Clear();

                fillInfoKekvdetIntoCBox();

                kekvdetCBox.SelectedIndex = -1;

                BindingSource bindingSource = dataModel.getBindingDataSet();

                kekvdetCBox.DataBindings.Add("SelectedValue", bindingSource, "ID_KEKVDET");
                kekvdetCBox.DataBindings.Add(new Binding("Text", bindingSource, "NKEKVDET"));

                // ищем прежнее значение в заново заполненном списке
                int selectedIndexNKEKV = kekvdetCBox.FindString(rnkd_ComboBox);

                if (selectedIndexNKEKV != -1)
                    kekvdetCBox.SelectedIndex = selectedIndexNKEKV;
                else kekvdetCBox.SelectedIndex = -1;

            }
            #endregion
        }

        public override void doBeforeCloseAction()
        {
            base.doBeforeCloseAction();

            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref kekvdetCBox, "ID_KEKVDET"), out int ID_KEKVDET_ParsedVal);

            string rnkd_ComboBox = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref kekvdetCBox, "NKEKVDET");

            #region
            DataModel.fillCurrentBindingRowFromValueForInteger(ref dataModel, ID_KEKVDET_ParsedVal, "ID_KEKVDET");

            dataModel.setValueToColumForBidingRow("NKEKVDET", "NKEKVDET", rnkd_ComboBox);
            #endregion
        }

        /// <summary>
        /// Очищает все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Инициализация компонентов формы для добавления подсистемы.

            /// <summary>
            /// Осуществляет описание полей для ввода данных, меток для полей
            /// ввода и панели, которая будет все содержать.
            /// </summary>
            private void InitializeComponent()
            {
                this.nameorganizationsLbl = new System.Windows.Forms.Label();
                this.orgCBox = new ExtendedComboBox.ExtendedComboBox();
                this.namehosoperationsLbl = new System.Windows.Forms.Label();
                this.hoCBox = new System.Windows.Forms.ComboBox();
                this.sumvalueLbl = new System.Windows.Forms.Label();
                this.sumvalueTxtBox = new System.Windows.Forms.TextBox();
                this.codekekvLbl = new System.Windows.Forms.Label();
                this.kekvCBox = new System.Windows.Forms.ComboBox();
                this.nkekvdetLbl = new System.Windows.Forms.Label();
                this.kekvdetCBox = new System.Windows.Forms.ComboBox();
                this.aboutLbl = new System.Windows.Forms.Label();
                this.aboutTxtBox = new System.Windows.Forms.TextBox();
                this.ndogovorLbl = new System.Windows.Forms.Label();
                this.ndogovorTxtBox = new System.Windows.Forms.TextBox();
                this.viddokLbl = new System.Windows.Forms.Label();
                this.viddokTxtBox = new System.Windows.Forms.TextBox();
                this.n_dokLbl = new System.Windows.Forms.Label();
                this.n_dokTxtBox = new System.Windows.Forms.TextBox();
                this.datedogovorLbl = new System.Windows.Forms.Label();
                this.datedogovorDTxtBox = new DateTextBox.DateTextBox();
                this.d_dokLbl = new System.Windows.Forms.Label();
                this.d_dokTxtBox = new DateTextBox.DateTextBox();
                this.buttonsPanel.SuspendLayout();
                this.dataPanel.SuspendLayout();
                this.SuspendLayout();
                //
                // buttonsPanel
                //
                this.buttonsPanel.Location = new System.Drawing.Point(0, 349);
                this.buttonsPanel.Size = new System.Drawing.Size(622, 63);
                // 
                // dataPanel
                // 
                this.dataPanel.Controls.Add(this.d_dokLbl);
                this.dataPanel.Controls.Add(this.d_dokTxtBox);
                this.dataPanel.Controls.Add(this.datedogovorLbl);
                this.dataPanel.Controls.Add(this.datedogovorDTxtBox);
                this.dataPanel.Controls.Add(this.n_dokLbl);
                this.dataPanel.Controls.Add(this.n_dokTxtBox);
                this.dataPanel.Controls.Add(this.viddokLbl);
                this.dataPanel.Controls.Add(this.viddokTxtBox);
                this.dataPanel.Controls.Add(this.ndogovorLbl);
                this.dataPanel.Controls.Add(this.ndogovorTxtBox);
                this.dataPanel.Controls.Add(this.nameorganizationsLbl);
                this.dataPanel.Controls.Add(this.orgCBox);
                this.dataPanel.Controls.Add(this.namehosoperationsLbl);
                this.dataPanel.Controls.Add(this.hoCBox);
                this.dataPanel.Controls.Add(this.sumvalueLbl);
                this.dataPanel.Controls.Add(this.sumvalueTxtBox);
                this.dataPanel.Controls.Add(this.codekekvLbl);
                this.dataPanel.Controls.Add(this.kekvCBox);
                this.dataPanel.Controls.Add(this.nkekvdetLbl);
                this.dataPanel.Controls.Add(this.kekvdetCBox);
                this.dataPanel.Controls.Add(this.aboutLbl);
                this.dataPanel.Controls.Add(this.aboutTxtBox);
                this.dataPanel.Size = new System.Drawing.Size(622, 412);
                // 
                // okBtn
                // 
                this.okBtn.Location = new System.Drawing.Point(313, 17);
                // 
                // cancelBtn
                // 
                this.cancelBtn.Location = new System.Drawing.Point(442, 17);
                // 
                // nameorganizationsLbl
                // 
                this.nameorganizationsLbl.AutoSize = true;
                this.nameorganizationsLbl.Location = new System.Drawing.Point(10, 13);
                this.nameorganizationsLbl.Name = "nameorganizationsLbl";
                this.nameorganizationsLbl.Size = new System.Drawing.Size(98, 18);
                this.nameorganizationsLbl.TabIndex = 0;
                this.nameorganizationsLbl.Text = "Организация";
                // 
                // OrgCBox
                // 
                this.orgCBox.DataSource = null;
                this.orgCBox.DisplayMember = "";
                this.orgCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.orgCBox.Location = new System.Drawing.Point(132, 9);
                this.orgCBox.Margin = new System.Windows.Forms.Padding(4);
                this.orgCBox.Name = "orgCBox";
                this.orgCBox.SelectedItem = null;
                this.orgCBox.SelectedValue = null;
                this.orgCBox.Size = new System.Drawing.Size(432, 23);
                this.orgCBox.TabIndex = 0;
                this.orgCBox.ValueMember = "";
                this.orgCBox.Click += new System.EventHandler(this.orgCBox_Click);
                this.orgCBox.ClearClick += new System.EventHandler(this.orgCBox_ClearClick);
                // 
                // namehosoperationsLbl
                // 
                this.namehosoperationsLbl.AutoSize = true;
                this.namehosoperationsLbl.Location = new System.Drawing.Point(10, 42);
                this.namehosoperationsLbl.Name = "namehosoperationsLbl";
                this.namehosoperationsLbl.Size = new System.Drawing.Size(108, 18);
                this.namehosoperationsLbl.TabIndex = 0;
                this.namehosoperationsLbl.Text = "Хоз. операция";
                // 
                // hoCBox
                // 
                this.hoCBox.FormattingEnabled = true;
                this.hoCBox.Location = new System.Drawing.Point(132, 39);
                this.hoCBox.Name = "hoCBox";
                this.hoCBox.Size = new System.Drawing.Size(319, 26);
                this.hoCBox.TabIndex = 0;
                // 
                // sumvalueLbl
                // 
                this.sumvalueLbl.AutoSize = true;
                this.sumvalueLbl.Location = new System.Drawing.Point(10, 69);
                this.sumvalueLbl.Name = "sumvalueLbl";
                this.sumvalueLbl.Size = new System.Drawing.Size(56, 18);
                this.sumvalueLbl.TabIndex = 0;
                this.sumvalueLbl.Text = "Сумма";
                // 
                // sumvalueTxtBox
                // 
                this.sumvalueTxtBox.Location = new System.Drawing.Point(132, 66);
                this.sumvalueTxtBox.Name = "sumvalueTxtBox";
                this.sumvalueTxtBox.Size = new System.Drawing.Size(150, 24);
                this.sumvalueTxtBox.TabIndex = 0;
                // 
                // codekekvLbl
                // 
                this.codekekvLbl.AutoSize = true;
                this.codekekvLbl.Location = new System.Drawing.Point(10, 104);
                this.codekekvLbl.Name = "codekekvLbl";
                this.codekekvLbl.Size = new System.Drawing.Size(48, 18);
                this.codekekvLbl.TabIndex = 0;
                this.codekekvLbl.Text = "КЕКВ";
                // 
                // kekvCBox
                // 
                this.kekvCBox.FormattingEnabled = true;
                this.kekvCBox.Location = new System.Drawing.Point(132, 101);
                this.kekvCBox.Name = "kekvCBox";
                this.kekvCBox.Size = new System.Drawing.Size(150, 26);
                this.kekvCBox.TabIndex = 0;
                this.kekvCBox.SelectedValueChanged += new System.EventHandler(this.kekvdetCBox_SelectedValueChanged);
                // 
                // nkekvdetLbl
                // 
                this.nkekvdetLbl.AutoSize = true;
                this.nkekvdetLbl.Location = new System.Drawing.Point(10, 131);
                this.nkekvdetLbl.Name = "nkekvdetLbl";
                this.nkekvdetLbl.Size = new System.Drawing.Size(105, 18);
                this.nkekvdetLbl.TabIndex = 0;
                this.nkekvdetLbl.Text = "КЕКВ Аналит.";
                // 
                // kekvdetCBox
                // 
                this.kekvdetCBox.FormattingEnabled = true;
                this.kekvdetCBox.Location = new System.Drawing.Point(132, 128);
                this.kekvdetCBox.Name = "kekvdetCBox";
                this.kekvdetCBox.Size = new System.Drawing.Size(150, 26);
                this.kekvdetCBox.TabIndex = 0;
                // 
                // aboutLbl
                // 
                this.aboutLbl.AutoSize = true;
                this.aboutLbl.Location = new System.Drawing.Point(10, 178);
                this.aboutLbl.Name = "aboutLbl";
                this.aboutLbl.Size = new System.Drawing.Size(94, 18);
                this.aboutLbl.TabIndex = 0;
                this.aboutLbl.Text = "Примечание";
                // 
                // aboutTxtBox
                // 
                this.aboutTxtBox.Location = new System.Drawing.Point(132, 175);
                this.aboutTxtBox.Name = "aboutTxtBox";
                this.aboutTxtBox.Size = new System.Drawing.Size(432, 24);
                this.aboutTxtBox.TabIndex = 0;
                // 
                // ndogovorLbl
                // 
                this.ndogovorLbl.AutoSize = true;
                this.ndogovorLbl.Location = new System.Drawing.Point(10, 230);
                this.ndogovorLbl.Name = "ndogovorLbl";
                this.ndogovorLbl.Size = new System.Drawing.Size(96, 18);
                this.ndogovorLbl.TabIndex = 2;
                this.ndogovorLbl.Text = "№ Договора";
                // 
                // ndogovorTxtBox
                // 
                this.ndogovorTxtBox.Location = new System.Drawing.Point(132, 227);
                this.ndogovorTxtBox.Name = "ndogovorTxtBox";
                this.ndogovorTxtBox.Size = new System.Drawing.Size(150, 24);
                this.ndogovorTxtBox.TabIndex = 1;
                // 
                // viddokLbl
                // 
                this.viddokLbl.AutoSize = true;
                this.viddokLbl.Location = new System.Drawing.Point(10, 283);
                this.viddokLbl.Name = "viddokLbl";
                this.viddokLbl.Size = new System.Drawing.Size(117, 18);
                this.viddokLbl.TabIndex = 4;
                this.viddokLbl.Text = "Вид Документа";
                // 
                // viddokTxtBox
                // 
                this.viddokTxtBox.Location = new System.Drawing.Point(132, 280);
                this.viddokTxtBox.Name = "viddokTxtBox";
                this.viddokTxtBox.Size = new System.Drawing.Size(150, 24);
                this.viddokTxtBox.TabIndex = 3;
                // 
                // n_dokLbl
                // 
                this.n_dokLbl.AutoSize = true;
                this.n_dokLbl.Location = new System.Drawing.Point(10, 310);
                this.n_dokLbl.Name = "n_dokLbl";
                this.n_dokLbl.Size = new System.Drawing.Size(105, 18);
                this.n_dokLbl.TabIndex = 6;
                this.n_dokLbl.Text = "№ Документа";
                // 
                // n_dokTxtBox
                // 
                this.n_dokTxtBox.Location = new System.Drawing.Point(132, 307);
                this.n_dokTxtBox.Name = "n_dokTxtBox";
                this.n_dokTxtBox.Size = new System.Drawing.Size(150, 24);
                this.n_dokTxtBox.TabIndex = 5;
                // 
                // datedogovorLbl
                // 
                this.datedogovorLbl.AutoSize = true;
                this.datedogovorLbl.Location = new System.Drawing.Point(321, 230);
                this.datedogovorLbl.Name = "datedogovorLbl";
                this.datedogovorLbl.Size = new System.Drawing.Size(116, 18);
                this.datedogovorLbl.TabIndex = 8;
                this.datedogovorLbl.Text = "Дата Договора";
                // 
                // datedogovorDTxtBox
                // 
                this.datedogovorDTxtBox.AutoSize = true;
                this.datedogovorDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.datedogovorDTxtBox.Location = new System.Drawing.Point(443, 222);
                this.datedogovorDTxtBox.Margin = new System.Windows.Forms.Padding(4);
                this.datedogovorDTxtBox.Name = "datedogovorDTxtBox";
                this.datedogovorDTxtBox.Size = new System.Drawing.Size(103, 32);
                this.datedogovorDTxtBox.TabIndex = 7;
                this.datedogovorDTxtBox.TextValue = "";

                // 
                // d_dokLbl
                // 
                this.d_dokLbl.AutoSize = true;
                this.d_dokLbl.Location = new System.Drawing.Point(321, 310);
                this.d_dokLbl.Name = "d_dokLbl";
                this.d_dokLbl.Size = new System.Drawing.Size(125, 18);
                this.d_dokLbl.TabIndex = 10;
                this.d_dokLbl.Text = "Дата Документа";
                // 
                // d_dokTxtBox
                // 
                this.d_dokTxtBox.AutoSize = true;
                this.d_dokTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.d_dokTxtBox.Location = new System.Drawing.Point(443, 302);
                this.d_dokTxtBox.Margin = new System.Windows.Forms.Padding(4);
                this.d_dokTxtBox.Name = "d_dokTxtBox";
                this.d_dokTxtBox.Size = new System.Drawing.Size(103, 32);
                this.d_dokTxtBox.TabIndex = 9;
                this.d_dokTxtBox.TextValue = "";

                // 
                // Advancedoc2DetailAddEditForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(622, 412);
                this.Name = "Advancedoc2DetailAddEditForm";
                this.Text = "Редактирование : суммы по организации Учет расчетов с Д-К";
                this.buttonsPanel.ResumeLayout(false);
                this.dataPanel.ResumeLayout(false);
                this.dataPanel.PerformLayout();
                this.ResumeLayout(false);

            }
            #endregion

        #endregion Методы
    }
}
