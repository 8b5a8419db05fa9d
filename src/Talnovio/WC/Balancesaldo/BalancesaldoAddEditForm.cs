using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;
using Talnovio.SystemFunctions;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;


namespace Talnovio.WC.Balancesaldo
{
    ///<summary>
    /// Class of the balance saldo window for editing and adding rows
    /// Класс окна сальдо баланса для редактирования и 
    /// добавления строк
    ///</summary>
    /// 
    /// 
    public partial class BalancesaldoAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// id_kekv
        /// </summary>
        private int ID_KEKV = 0;

        /// <summary>The constructor is created by default </summary>
        /// <summary>Конструктор сгенерированный по умолчанию </summary>
        public BalancesaldoAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The configured constructor of the parameter window. Receives the input form
        /// data model, the current row number of the table to be edited, the coordinator
        /// of interaction between the parameter forms, the default parent window.
        /// Revealing constructor of the parameter form. Receives the data model of the source form,
        /// the currently selected row of the table for editing, the sync interface of the interaction of the
        /// parameter forms, the base parent form.
        /// </summary>
        /// <param name="dm">
        /// Data model output form Модель данных выходной формы
        /// </param>
        /// <param name="activeRow">
        /// The current row number of the output table Номер текущей строки выходной таблицы
        /// </param>
        /// <param name="mCoordSys">
        /// The coordinator of the interaction of the forms of the parameters Координатор взаимодействия форм параметров
        /// </param>
        public BalancesaldoAddEditForm(DataModel dm, int activeRow, 
            IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            //Initializing components and controls added programmatically
            //Инициализация компонентов и элементов управления,
            //добавленных программно
            InitializeComponent();

            //Filling in the properties of the controls and the binding of the shared parameters
            //(CreatedWindowParam.strConnection - connection string,
            //CreatedWindowParam.nameTable - the name of the edited table),
            //where num is the current row number of the table
            //and dm is the data model of the table.
            //Заполенние свойств элементов управления и привязывание
            //общих параметров
            //(CreatedWindowParam.strConnection - строка
            //подключения,
            //CreatedWindowParam.nameTable - имя редактируемой
            //таблцы),
            //где num это текущий номер строки таблицы
            //i dm это модель данных таблицы.
            setFillingAddEditingProperies(activeRow);

            //kekv
            int.TryParse(dm.getRow(activeRow)["ID_KEKV"].ToString(), out ID_KEKV);
        }

        /// <summary>
        /// The method fills and sets the properties of the controls.
        /// </summary>
        /// <summary>
        /// Метод заполняет и устанавливает свойства элементов
        /// управления
        /// </summary>
        ///
        /// <param name="activeRow">Current row number</param>
        /// <param name="activeRow">Текущий номер строки</param>
        ///
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Order kept: base setup for the row, then link arrays, then control properties, and
            // binding to the active row last.
            base.setFillingAddEditingProperies(activeRow);

            fillArrayLinks();
            //Filling in the properties of the controls 
            //Заполняем свойства элементов управления
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// The method fills arrays of parameters of associations 
        /// on other tables.
        /// </summary>
        /// <summary>
        /// Метод заполняет массивы параметров связей 
        /// на другие таблицы.
        /// </summary>
        protected override void fillArrayLinks()
        {
            // Link parameters to other tables are read from the database for this form.
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Событие при нажатии кнопки выбора наименования счета
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fullnschetCBox_Click(object sender, EventArgs e)
        {
            // SCHET is the source table and ID_SCHET the row field the selection is tied to.
            selectValue("SCHET", "ID_SCHET");
        }

        /// <summary>
        /// Event on the "Clear" button in the account combo box
        /// </summary>
        /// <summary>
        /// Событие на кнопке "Очистить" в комбинированном окне fullnschetCBox
        /// </summary>
        private void fullnschetCBox_ClearClick(object sender, EventArgs e)
        {
            // Clearing goes by the same key field, ID_SCHET, that the selection above uses.
            clearForeignFields("ID_SCHET", false);
        }

        /// <summary>
        /// Событие при нажатии кнопки выбора значения КЕКВ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void codekekvCBox_Click(object sender, EventArgs e)
        {
            selectValue("KEKV", "ID_KEKV");
        }

        /// <summary>
        /// Event on the "Clear" button in the KEKV combo box
        /// </summary>
        /// <summary>
        /// Событие на кнопке "Очистить" в комбинированном окне codekekvCBox
        /// </summary>
        private void codekekvCBox_ClearClick(object sender, EventArgs e)
        {
            clearForeignFields("ID_KEKV", false);
        }

        private void codekekvCBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads the detail list with only the KEKVDET rows whose CODEKEKV equals the code picked
        /// in codekekvCBox. The filter starts empty, so this is the single condition.
        /// </summary>
        private void fillInfoKekvdetIntoCBox()
        {
            string tableName = "KEKVDET";
            string nameFieldCodekekv = "CODEKEKV";

            DataModel dataModelForTable = base.getDataModelForTable(tableName);
            FilterModel filterModel = dataModelForTable.getSqlTxts().createEmptyFilterModel();

            filterModel[nameFieldCodekekv].Value = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref codekekvCBox, "CODEKEKV");
            filterModel[nameFieldCodekekv].SqlOperation = SqlOperations.EQUAL;

            DataModel dm = base.getDataModelWithFilterModelForTable(tableName, ref filterModel);

            DataSet ds = dm.getDataSource();

            // The combo gets its own copy of the table, so later reloads of the data model do not
            // change the rows it shows.
            DataTable dt = ds.Tables[tableName].Copy();

            // With no matching rows, the list is left without a source instead of being bound to
            // an empty table.
            if (dt == null || dt.Rows.Count <= 0)
            {
                kekvdetCBox.DataSource = null;
                kekvdetCBox.DisplayMember = null;
            }
            else
            {
                kekvdetCBox.DataSource = dt;
                kekvdetCBox.DisplayMember = "NKEKVDET";
            }
        }

        private void fillInfoKekvdetIntoCBox(out DataTable dt_)
        {
            string tableName = "KEKVDET";
            string nameFieldCodekekv = "CODEKEKV";

            DataModel dataModelForTable = base.getDataModelForTable(tableName);
            FilterModel filterModel = dataModelForTable.getSqlTxts().createEmptyFilterModel();

            filterModel[nameFieldCodekekv].Value = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref codekekvCBox, "CODEKEKV");
            filterModel[nameFieldCodekekv].SqlOperation = SqlOperations.EQUAL;

            DataModel dm = base.getDataModelWithFilterModelForTable(tableName, ref filterModel);

            DataSet ds = dm.getDataSource();

            DataTable dt = ds.Tables[tableName].Copy();

            if (dt == null || dt.Rows.Count <= 0)
            {
                kekvdetCBox.DataSource = null;
                kekvdetCBox.DisplayMember = null;
            }
            else
            {
                kekvdetCBox.DataSource = dt;
                kekvdetCBox.DisplayMember = "NKEKVDET";
            }

            dt_ = dt;
        }

        /// <summary>
        /// Keeps the detail list in step with the code. ID_KEKV holds the last code handled. The
        /// constructor sets it from the row only after binding, so any change raised during binding
        /// still sees it as 0.
        /// </summary>
        private void codekekvCBox_SelectedValueChanged(object sender, EventArgs e)
        {
            int id = 0;
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref codekekvCBox, "ID_KEKV"), out id);
            // A different code with a real selection reloads the list and drops the old detail.
            // Clearing the code (index -1) leaves both the list and ID_KEKV as they were.
            if (id != ID_KEKV)
            {
                if (codekekvCBox.SelectedIndex != -1)
                {
                    kekvdetCBox.DataSource = null;
                    kekvdetCBox.Items.Clear();
                    fillInfoKekvdetIntoCBox();
                    kekvdetCBox.SelectedIndex = -1;
                    ID_KEKV = id;
                }
            }
            else
            {
                // Same code: the list is rebuilt but the current detail is kept. Its name is read
                // first, because the reset below would lose it.
                int idKekvdet = 0;
                int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref kekvdetCBox, "ID_KEKVDET"), out idKekvdet);
                string nKekvdet = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref kekvdetCBox, "NKEKVDET");

                // Bindings come off first so the reset below is not tied to the row's ID_KEKVDET
                // and NKEKVDET. They go back on against the fresh list.
                kekvdetCBox.DataBindings.Clear();

                kekvdetCBox.DataSource = null;
                kekvdetCBox.Items.Clear();
                fillInfoKekvdetIntoCBox();
                kekvdetCBox.SelectedIndex = -1;

                BindingSource bs = dataModel.getBindingDataSet();
                kekvdetCBox.DataBindings.Add("SelectedValue", bs, "ID_KEKVDET");
                kekvdetCBox.DataBindings.Add("Text", bs, "NKEKVDET");

                // FindString matches by text prefix, ignoring case, so the first item starting
                // with the saved name is selected. No match leaves nothing selected.
                int ind = kekvdetCBox.FindString(nKekvdet);
                if (ind == -1)
                {
                    kekvdetCBox.SelectedIndex = -1;
                }
                else
                {
                    kekvdetCBox.SelectedIndex = ind;                   
                }
            }
        }

        /// <summary>
        /// Writes the chosen detail into the row after the base close steps, so these two values
        /// are the last ones set.
        /// </summary>
        public override void doBeforeCloseAction()
        {
            base.doBeforeCloseAction();

            int idKekvdet = 0;
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref kekvdetCBox, "ID_KEKVDET"), out idKekvdet);
            string nKekvdet = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref kekvdetCBox, "NKEKVDET");

            DataModel.fillCurrentBindingRowFromValueForInteger(ref this.dataModel, idKekvdet, "ID_KEKVDET");
            this.dataModel.setValueToColumForBidingRow("NKEKVDET", "NKEKVDET", nKekvdet);
        }

    }
}
