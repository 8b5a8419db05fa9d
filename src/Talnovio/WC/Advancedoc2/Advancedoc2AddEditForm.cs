/*
 * Edit form for one master document with its detail lines. The constructor binds the master row to
 * the form's controls and loads the detail lines into their own DataModel. Posting inserts one
 * BALANCE row per detail line, keyed by the document id and type code 106, and then sets
 * RECINDICATION to "1". Cancelling deletes every BALANCE row with that same id and type pair and
 * sets the flag back to "0". deleteDataFromBalance reports its result through the balanceDeleted
 * field, not through a return value, so callers must read that field right after the call.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using  Talnovio.OneTableViewBaseForms;
using Talnovio.forMasterDetailTableBaseForm;
using DateTextBox;
using ExtendedComboBox;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Advancedoc2
{
    public partial class Advancedoc2AddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        /// <summary>
        /// Result of the last deleteDataFromBalance call: true only when the delete ran and was
        /// committed. cancelHoldDocBtn_Click reads it right after that call.
        /// </summary>
        private bool balanceDeleted;

        /// <summary>
        /// Builds the controls only. No detail model or formManager is created, so the posting
        /// buttons cannot work with an instance made this way.
        /// </summary>
        public Advancedoc2AddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// конструктор для создания дочерней формы
        /// </summary>
        /// <param name="dm"></param>
        /// <param name="activeRow"></param>
        /// <param name="mCoordSys"></param>
        /// <param name="idMasterTable">идентификатор основной таблицы</param>
        public Advancedoc2AddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();
            // Remembers which row of the master model this form is editing.
            activeRowMainTable = activeRow;

            // точка подключения
            ArrayList arList = new ArrayList();
            // SQL provider for the detail table ADVANCEDOC2DET. It is used only by the detail
            // model built below.
            SqlTxts detailSqlTxts = new Advancedoc2DetailSqlTxts(mCoordSys.getManagerConnectionSystem(), "ADVANCEDOC2DET");
            AutorisationSystem autSys = dataModel.getAutorisationSystem();
            // Binds the form's controls to master row activeRow. This runs before detailDataModel
            // exists, so the steps it calls must not touch the detail model.
            setFillingAddEditingProperies(activeRow);
            // The detail model gets its own new connection and is linked to the master record
            // through the column ID_ADVANCEDOC2 and idMasterTable.
            detailDataModel = new DataModel("ID_ADVANCEDOC2", idMasterTable, "ADVANCEDOC2DET", detailSqlTxts, mCoordSys.getManagerConnectionSystem().getNewConnection(ref arList), ref autSys);
            // The detail lines are loaded now. toHoldDocBtn_Click reads them straight from the
            // ADVANCEDOC2DET table in this model's data source.
            detailDataModel.loadData();

            // Created last, because it needs the working grid, and that grid depends on the detail
            // model being ready.
            formManager = new FormManager(this, getCurWorkingDbGrid());
            formManager.changeState(FormManagerStates.PRINTED);
            formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the filter model currently held by the model's SqlTxts in a grid filter model
            // and stores it on dm before the filter form reads it.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        #region Функции

        /// <summary>
        /// данный метод предназначен для подготовки к работе формы в режиме Adding ил в режиме Editing
        /// </summary>
        /// <param name="activeRow"></param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks(); // создаем связи DataGridView - DataModel

            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Opens the single-line editor for a detail row. It is given the data model passed in, not
        /// necessarily this form's master model.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {

            return new Advancedoc2DetailAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        /// <summary>
        /// Hands the base class the detail model rather than the master dataModel.
        /// </summary>
        protected override DataModel getWorkingDataModel()
        {
            return detailDataModel;
        }

        /// <summary>
        /// создание связей компонентов с полями в главном окне
        /// </summary>
        protected override void fillArrayLinks()
        {
            // Builds the control-to-field links from the database for this form's controls.
            base.fillArrayLinksFromDB(this);
        }
        #endregion

        /// <summary>
        /// Перевод документа в состояние Непроведен!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelHoldDocBtn_Click(object sender, EventArgs e)
        {
            // Removes all balance rows for this document (type 106), whether or not this form
            // inserted them.
            deleteDataFromBalance(detailDataModel.IdMainTable);
            // If the delete failed or was not committed, the flag is left at "1". The document
            // stays posted and its balance rows stay as they were.
            if (!balanceDeleted)
            {
                System.Windows.Forms.MessageBox.Show("Данные из баланса не удалены! Документ остается проведенным.");
                return;
            }

            // Resets the posted flag on the bound master row and saves it through UpdateData and
            // ApplyChanges.
            dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "0");
            dataModel.UpdateData(UpdateType.UPDATE);
            dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "0");
            dataModel.ApplyChanges();
            System.Windows.Forms.MessageBox.Show("Документ переведен в состояние Непроведен! Данные из баланса удалены!");
        }

        /// <summary>
        /// Удаление данных из Balance
        /// </summary>
        private void deleteDataFromBalance(string id_balancedoc)
        {
            // Создание структуры ParamValues для обновления данных
            ParamValues paramValues = new ParamValues();
            // The document id is sent as an INTEGER parameter, although the method receives it as
            // a string.
            ParamValueInfo paramId_balanceDoc = new ParamValueInfo("INTEGER", 0, id_balancedoc);
            // The type code 106 matches the value written to ID_TYPEDOC during posting, so this
            // delete targets exactly the rows posting creates.
            ParamValueInfo ParamId_TYPEDOC = new ParamValueInfo("INTEGER", 0, "106");

            paramValues.Add("ID_DOC", paramId_balanceDoc);
            paramValues.Add("ID_TYPEDOC", ParamId_TYPEDOC);

            ArrayList arList = new ArrayList();
            FbConnection fbConnection = new FbConnection();
            // A fresh connection is taken from the connection manager for this one delete.
            fbConnection = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref arList);

            // Создание запроса
            StringBuilder sqlBuilder = createSqlTextForDeleteDataInBalanceFromBalancedoc();
            // открытие соединения
            fbConnection.Open();
            // открытие транзакции
            FbTransaction fbTransaction = fbConnection.BeginTransaction();
            // The transaction is committed only on success. On failure nothing is committed, and
            // the connection is closed with the work still pending.
            balanceDeleted = DataModel.executeModifySql(ref fbConnection, ref fbTransaction, sqlBuilder.ToString(), ref paramValues);
            if (balanceDeleted)
            {
                fbTransaction.Commit();
            }
            fbConnection.Close();
            // Closing alone would return the connection to the pool; ClearPool drops the pooled
            // connections for it as well.
            FbConnection.ClearPool(fbConnection);
        }

        /// <summary>
        /// Создание текста запроса для удаления из Balance
        /// </summary>
        /// <returns></returns>
        private StringBuilder createSqlTextForDeleteDataInBalanceFromBalancedoc()
        {
            // The delete uses parameters, so the id is never spliced into the SQL text.
            return new StringBuilder
                ("delete from balance where ID_DOC=@ID_DOC and ID_TYPEDOC=@ID_TYPEDOC");
        }

        /// <summary>
        /// Проведение документа
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toHoldDocBtn_Click(object sender, EventArgs e)
        {
            // Refuses to post twice. Without this check a second click would insert a duplicate
            // set of balance rows.
            if (dataModel.getSelectedRow()["RECINDICATION"].ToString() == "1")
            {
                System.Windows.Forms.MessageBox.Show("Документ уже проведен!");
                return;
            }
            // получаем таблицу, которая связанна с DataGridView
            DataRow[] dataRow = detailDataModel.getDataSource().Tables["ADVANCEDOC2DET"].Select();
            // One connection and one transaction per line. A failing line stops posting, and the
            // lines already committed are removed from the balance. With no lines, nothing is
            // written, but the success message still shows.
            for (int i = 0; i < dataRow.Length; i++)
            {
                DataRow row = dataRow[i];
                // Создание структуры ParamValues для строки данных
                ParamValues paramsValues = new ParamValues();

                // Despite the variable names, this one carries the document id and is bound to
                // ID_DOC, and the next one carries 106 and is bound to ID_TYPEDOC. This is the
                // same pairing that deleteDataFromBalance uses.
                ParamValueInfo Param_ID_TYPEDOC = new ParamValueInfo("INTEGER", 0, detailDataModel.IdMainTable);
                ParamValueInfo Param_ID_DOC = new ParamValueInfo("INTEGER", 0, "106");

                double sumvalue = 0;
                // If SUMVALUE is empty or cannot be parsed, TryParse leaves sumvalue at 0, so the
                // line is posted with a zero sum rather than failing.
                double.TryParse((row["SUMVALUE"].ToString()), out sumvalue);

                // The sum is sent as text with a dot as the decimal separator. For example, 12.5
                // printed as "12,5" under a comma-decimal culture is sent as "12.5".
                ParamValueInfo Param_SUMVALUE = new ParamValueInfo("VARCHAR", 0, sumvalue.ToString().Replace(",", "."));
                // Every line takes its balance date from the master document's date, not from the
                // detail row.
                ParamValueInfo Param_dateop = new ParamValueInfo("DATE", 0, dataModel.getSelectedRow()["DATEADVANCEDOC2"].ToString());
                ParamValueInfo Param_ID_HOSOPERATION = new ParamValueInfo("INTEGER", 0, row["ID_HOSOPERATION"].ToString());
                ParamValueInfo Param_ID_ORGANIZATION = new ParamValueInfo("INTEGER", 0, row["ID_ORGANIZATION"].ToString());
                ParamValueInfo Param_ID_KEKV = new ParamValueInfo("INTEGER", 0, row["ID_KEKV"].ToString());
                ParamValueInfo Param_ID_KEKVDET = new ParamValueInfo("INTEGER", 0, row["ID_KEKVDET"].ToString());
                ParamValueInfo Param_USER_ID = new ParamValueInfo("INTEGER", 0, dataModel.getAutorisationSystem().getIdUser().ToString());
                // MODEL_ID records the hash code of this form instance.
                ParamValueInfo Param_MODEL_ID = new ParamValueInfo("INTEGER", 0, this.GetHashCode().ToString());
                // Writes the posted flag "1" into each balance row as a one-character VARCHAR.
                ParamValueInfo Param_recindication = new ParamValueInfo("VARCHAR", 1, "1");

                // The keys must match the @-parameter names in
                // createSqlTextForAddDataToBalanceFromAdvancedoc2. Those names use the column
                // spellings ID_HOZOPERATION and ID_ORGANIZATIONS, not the detail field names.
                paramsValues.Add("ID_DOC", Param_ID_TYPEDOC);
                paramsValues.Add("ID_TYPEDOC", Param_ID_DOC);
                paramsValues.Add("SUMVALUE", Param_SUMVALUE);
                paramsValues.Add("DATEBALANCE", Param_dateop);
                paramsValues.Add("ID_ORGANIZATIONS", Param_ID_ORGANIZATION);
                paramsValues.Add("ID_HOZOPERATION", Param_ID_HOSOPERATION);
                paramsValues.Add("ID_KEKV", Param_ID_KEKV);
                paramsValues.Add("ID_KEKVDET", Param_ID_KEKVDET);
                paramsValues.Add("USER_ID", Param_USER_ID);
                paramsValues.Add("MODEL_ID", Param_MODEL_ID);
                paramsValues.Add("RECINDICATION", Param_recindication);

                ArrayList arList = new ArrayList();
                FbConnection fbConnection = new FbConnection();
                fbConnection = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref arList);

                // Создание запроса
                StringBuilder sqlBuilder = createSqlTextForAddDataToBalanceFromAdvancedoc2();
                // открытие соединения
                fbConnection.Open();
                // открытие транзакции
                FbTransaction fbTransaction = fbConnection.BeginTransaction();
                // Each line's insert is committed on its own before the next line starts.
                if (DataModel.executeModifySql(ref fbConnection, ref fbTransaction, sqlBuilder.ToString(), ref paramsValues))
                {
                    fbTransaction.Commit();
                }
                else
                {
                    // The failing line's transaction is not committed. The connection is closed
                    // first so the cleanup delete runs on a separate connection.
                    fbConnection.Close();
                    FbConnection.ClearPool(fbConnection);
                    // The return that follows skips the flag update, so RECINDICATION keeps its
                    // previous value.
                    deleteDataFromBalance(detailDataModel.IdMainTable);
                    System.Windows.Forms.MessageBox.Show("Документ не проведен! Ошибка записи в баланс!");
                    return;
                }
                fbConnection.Close();
                FbConnection.ClearPool(fbConnection);
            }

            // The flag is set on the bound row and saved once every line is in the balance.
            dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "1");
            // Saves the flag that was set on the master row just above.
            dataModel.UpdateData(UpdateType.UPDATE);
            System.Windows.Forms.MessageBox.Show("Документ проведен!");
        }

        /// <summary>
        /// Создание текста запроса на проведение в Balance документа Advancedoc2
        /// и возвращение этого текста
        /// </summary>
        /// <returns></returns>
        private StringBuilder createSqlTextForAddDataToBalanceFromAdvancedoc2()
        {
            // Single-row insert. The column list and the values list must stay in the same order,
            // because values are matched to columns by position.
            return new StringBuilder
                ("insert into BALANCE " +
                " (SUMVALUE, DATEBALANCE, " +
                " USER_ID, MODEL_ID, " +
                " ID_HOZOPERATION, ID_KEKV, ID_KEKVDET, ID_DOC, ID_TYPEDOC, RECINDICATION, ID_ORGANIZATIONS " +
                " )" +
                " values" +
                " (@SUMVALUE, @DATEBALANCE, " +
                 "  @USER_ID, @MODEL_ID, " +
                " @ID_HOZOPERATION, @ID_KEKV, @ID_KEKVDET, @ID_DOC, @ID_TYPEDOC, @RECINDICATION, @ID_ORGANIZATIONS " +
                " )");

        }
    }
}
