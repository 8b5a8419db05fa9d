/*
 * Wraps one Firebird table in an ADO.NET DataSet and adds static helpers for running SQL directly
 * against the database. A constructor stores the table name, the SqlTxts provider, the connection
 * and the authorization system, then configDataAdapter builds the select, insert, delete and
 * update commands and their parameters. loadData fills the DataSet, row helpers edit rows and
 * stamp them with generated ids, the model id and the user id, and UpdateData sends the pending
 * changes through the adapter inside one transaction. Detail models are built per main-table id
 * and kept in DependedModels, keyed by table name. Helpers named Monopol use a connection and
 * transaction the caller already opened, and on failure roll them back and close them; the other
 * helpers open and close the connection themselves. getCode hands out numbers from the
 * <table>_CODE table: it reuses the smallest free number or generates the next one, and stores
 * state values "0" free, "1" in use and "2" reserved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerAutorisation;
using System.Windows.Forms;
using Talnovio.ManagerConnection;
using Talnovio.ProgressBar;
using System.Threading;
using Talnovio.Updater.UpdateInspector;

namespace Talnovio.DataModels
{
    /// <summary>
    /// One instance owns one DataSet, one FbDataAdapter and one FbConnection. The connection is
    /// opened and closed around each operation, so it is expected to be closed between calls.
    /// </summary>
    public class DataModel
    {
        /// <summary>
        /// Returns the live dictionary, not a copy; createDependedDataModels and
        /// createDependedDataModelsWithFullData clear it and refill it.
        /// </summary>
        public Dictionary<String, DataModel> DependedModels { get { return dependedModels; } }
        /// <summary>
        /// reLoadData sets this to true. While it stays true, getWorkView builds a new DataView on
        /// every call; only this setter clears it.
        /// </summary>
        public bool DataModelReloaded { get { return Reloaded; } set { Reloaded = value; } }
        public bool ALLReadySaved { get { return allReadySaved; } set { allReadySaved = value; } }
        /// <summary>
        /// The master constructor sets SingleTableModel and the detail constructor sets
        /// DetailTableModel. The type chooses the select text and whether the select gets a
        /// main-table id parameter.
        /// </summary>
        public enum DataModelType : int { SingleTableModel, DetailTableModel }
        /// <summary>
        /// getCode uses this to place the template around the number: BEFORE_CODE gives
        /// template+number, AFTER_CODER gives number+template, and ONLY_CODE gives the number
        /// alone.
        /// </summary>
        public enum ShablonPosition : int { BEFORE_CODE, AFTER_CODER, ONLY_CODE }
        /// <summary>
        /// statusValue turns these into the strings stored in the STATE column of the code table:
        /// INUSE "1", RESERV "2", FREE "0".
        /// </summary>
        public enum CodeStatus : int { INUSE, RESERV, FREE }

        /// <summary>
        /// Signature of doCopyAction, so that MakeCopyDataBase can start it asynchronously with
        /// BeginInvoke.
        /// </summary>
        private delegate void WorkFunctionExDelegate(ProgressBar.ProgressBar pb, Updater.UpdateInspector.Inspector inspector);

        /// <summary>
        /// Set only by the detail constructor. It becomes the value of the main-table id parameter
        /// in the select, and updateIdMainTable writes it into new rows.
        /// </summary>
        private string idMainTable;
        /// <summary>
        /// Name of the column in the detail table that holds the main-table id; it is also the name
        /// of the matching select parameter.
        /// </summary>
        private string nameIdFieldInMainTable;
        private DataModelType typeDataModel;
        private string dataModelId;
        /// <summary>
        /// Source of all SQL text and of the field descriptions that become adapter parameters and
        /// NewRow columns.
        /// </summary>
        private SqlTxts sqlTxts;
        /// <summary>
        /// Created anew in configDataModel. Its table named tableName holds the loaded rows, and
        /// every row index in this class refers to that table.
        /// </summary>
        private DataSet dataSet;
        /// <summary>
        /// Cached by getWorkView and rebuilt after a reload, so code holding an older view keeps
        /// pointing at the table that was replaced.
        /// </summary>
        private DataView workView;
        /// <summary>
        /// Replaced on each getBindingDataSet call; only the most recent BindingSource is stored
        /// here.
        /// </summary>
        private BindingSource workBinding;
        private string tableName;
        /// <summary>
        /// Shared by all adapter commands, getNewIdValue and the clearTable methods. Each of them
        /// calls Open, so the connection has to be closed on entry.
        /// </summary>
        private FbConnection connection;
        /// <summary>
        /// Rebuilt from scratch by every configDataAdapter call, which drops any parameters set on
        /// the previous adapter.
        /// </summary>
        private FbDataAdapter adapter;
        private AutorisationSystem autSys;
        /// <summary>
        /// Detail models keyed by their table name; getDependedModel reads from it.
        /// </summary>
        private Dictionary<String, DataModel> dependedModels = new Dictionary<String, DataModel>();
        //используется при получении выбранной строки в GridView(и в подчиненных этому гриду гридах).
        private Int32 indexSelectedRow;
        protected bool allReadySaved = false;
        protected bool Reloaded = false;
        /// <summary>
        /// используется в обработке кодирования. 
        /// Id записи из таблицы кодирования для модели основной таблицы.
        /// </summary>
        protected string idFromTableCode;
        /// <summary>
        /// Combined with allNededFieldFill in canSaveToDelete.
        /// </summary>
        protected bool hasDetail;
        /// <summary>
        /// Все необходимые поля для сохранения штатной записи в этой модели заполнены.
        /// </summary>
        protected bool allNededFieldFill;

        public string NameIdFieldInMainTable { get { return nameIdFieldInMainTable; } }
        public DataModelType TypeDataModel { get { return typeDataModel; } }
        public string IdMainTable { get { return idMainTable; } }
        /// <summary>
        /// Returns the field array itself, so changes made through it, or through
        /// configFieldsModelItem, reach the adapter parameters only when configDataAdapter runs
        /// again.
        /// </summary>
        public SqlFieldInfo[] fieldsModel { get { return sqlTxts.sqlFieldsInfoArray; } }

        /// <summary>
        /// Replaces one field description in place. An index outside the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void configFieldsModelItem(int numItem, ref SqlFieldInfo newValue)
        {
            sqlTxts.sqlFieldsInfoArray[numItem] = newValue;
        }
        /// <summary>
        /// Lower-cases the table name after a fixed prefix; for table "ABC" this gives "up_id_abc".
        /// </summary>
        public string DbEventName { get { return "up_id_" + tableName.ToLower(); } }

       
        public Int32 IndexSelectedRow
        {
            get { return indexSelectedRow; }
            set { indexSelectedRow = value; }
        }

        /// <summary>
        /// Column holding the row mark that accountRow, cancelAccountRow, cancelDelRow and
        /// deleteRow read and write; the values they use are '0', '1' and '2'.
        /// </summary>
        public String StateRowFieldName
        {
            get {  return "RECINDICATION"; }
        }

        public String TableUserIdFieldName
        {
            get { return "USER_ID"; }
        }

        public String TableModelIdFieldName
        {
            get { return "MODEL_ID"; }
        }

        /// <summary>
        /// For table "ABC" this returns "ABC_CODE". All of the code-numbering SQL in this class
        /// runs against this table.
        /// </summary>
        public String CodeTableName
        {
            get { return tableName + "_CODE"; }
        }

        /// <summary>
        /// For table "ABC" this returns "ID_ABC". It is the key column used by the delete
        /// parameter, findFirstRow lookups, setPrimaryKeys and InsertEmptyRow.
        /// </summary>
        public String TableIdFieldName
        {
            get { return "ID_" + tableName; }
        }

        public String LogTableName
        {
            // For table "ABC" this returns "ABC_LOG".
            get { return tableName + "_LOG"; }
        }

        public String TableName
        {
            get { return tableName; }
        }
        /// <summary>
        /// Вернет подчиненную модель по имени финальной таблицы
        /// таблицы дочерней для mainTable(i.e. ssm_list=ssm_list_prod+ssm_list_try, a
        /// mainTableName= ssm_list; 
        /// в рекурсивной модели будет выглядить: 
        /// mainTableName.
        /// <dependedMainModel=
        ///          ssm_list_prod+childModels(ссылки на основные таблицы,которые используются 
        ///                                    в области видимости текущей модели)
        ///                     if dependedMainModel is Recursive then go upper again
        ///          ссылки на таблицы -коды
        ///                     if ссылка на таблицы -коды is Recursive then go upper again
        ///          ссылки на главную таблицу( ssm_list_try в примере выше)
        ///</summary>
        public DataModel getDependedModel(string tableName)
        {
            // Returns null when the name is null or empty, or when no model was stored under it.
            // The lookup uses the dictionary's default comparer, so "abc" does not find a model
            // stored under "ABC".
            DataModel result = null;
            if (!String.IsNullOrEmpty(tableName))
            {
                if (DependedModels.ContainsKey(tableName)) result = DependedModels[tableName];
            }
            return result;
        }

        public string IdFromTableCode
        {
            get
            {
                return idFromTableCode;
            }
            set
            {
                idFromTableCode = value;
            }
        }

        public bool HasDetail
        {
            get
            {
                return hasDetail;
            }

            set
            {
                hasDetail = value;
            }
        }

        public bool AllNededFieldFill
        {
            get
            {
                return allNededFieldFill;
            }

            set
            {
                allNededFieldFill = value;
            }
        }

        /// <summary>
        /// True only when both flags are set; if either one is false, the result is false.
        /// </summary>
        public Boolean canSaveToDelete()
        {
            return allNededFieldFill && hasDetail;
        }


        /// <summary>
        /// Starts doCopyAction on a thread-pool thread through the delegate's BeginInvoke, and only
        /// then shows the progress form on the calling thread, so the copy is already running when
        /// the form appears.
        /// </summary>
        public static void MakeCopyDataBase(ProgressBar.ProgressBar pb, Updater.UpdateInspector.Inspector inspector)
        {
            WorkFunctionExDelegate del = new WorkFunctionExDelegate(doCopyAction);
            del.BeginInvoke(pb, inspector, null, null);
            pb.ShowProgressForm(true);
        }


        /// <summary>
        /// Runs on the worker thread. Both branches report one step out of one before showing their
        /// message box, so the progress form reaches its end whether or not the copy succeeded.
        /// </summary>
        public static void doCopyAction(ProgressBar.ProgressBar pb, Updater.UpdateInspector.Inspector inspector)
        {
            // The worker thread object is passed to ShowProgress as the sender.
            Object infoThread = Thread.CurrentThread;
            ShowProgressArgs args = new ShowProgressArgs(1, 0);
            string pathCopy = String.Empty;
            // CreateCopyDB gets the current program version and true, and returns the archive path
            // through pathCopy; that path appears in the success message.
            if (inspector.CreateCopyDB(inspector.CUR_VERSION_PROG,true, out pathCopy))
            {
                args.EventsSoFar = 1;
                pb.ShowProgress(infoThread, args);
                MessageBox.Show("Копія БД створена в архівному файлі: " + pathCopy + " .",
                                "Створення копії програми",
                                MessageBoxButtons.OK);
            }
            else
            {
                args.EventsSoFar = 1;
                pb.ShowProgress(infoThread, args);
                MessageBox.Show("Копію БД не створена. Зверніться за технічної домогою до спеціаліста по обслуговуванню програми.",
                               "Увага!",
                               MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Обновляет поле в дата сете, заэтим надо обновить вид в грид!!!
        /// </summary>
        public static void fillCurrentBindingRowFromValueForDouble(ref DataModel dataModel, double value, string nameField)
        {
            // Writes the value as text with two decimals into the selected row, the row at
            // IndexSelectedRow. For example, 3.14159 becomes "3.14", and under a culture with a
            // comma decimal separator it becomes "3,14".
            ColumnBaseInfo[] fieldData = new ColumnBaseInfo[1];
            fieldData[0] = new ColumnBaseInfo(nameField, "DOUBLE", 2, false);
            fieldData[0].Value = value.ToString("0.00");
            dataModel.setValueToColumForBidingRow(ref fieldData);
        }

        /// <summary>
        /// Обновляет поле в дата сете, заэтим надо обновить вид в грид!!!
        /// </summary>
        public static void fillCurrentBindingRowFromValueForInteger(ref DataModel dataModel, int value, string nameField)
        {
            // Writes the integer as text into the selected row. setValueToColumForBidingRow skips
            // the write, and leaves the row state unchanged, when the column already holds the
            // same text.
            ColumnBaseInfo[] fieldData = new ColumnBaseInfo[1];
            fieldData[0] = new ColumnBaseInfo(nameField, "INTEGER", 2, false);
            fieldData[0].Value = value.ToString();
            dataModel.setValueToColumForBidingRow(ref fieldData);
        }

        /// <summary>
        /// Обновляет поле в дата сете, заэтим надо обновить вид в грид!!!
        /// </summary>
        public static void fillCurrentBindingRowFromValueForDate(ref DataModel dataModel, DateTime value, string nameField)
        {
            ColumnBaseInfo[] fieldData = new ColumnBaseInfo[1];
            fieldData[0] = new ColumnBaseInfo(nameField, "DATE", 10, false);
            // ToShortDateString follows the current culture, so the stored text depends on the
            // machine's regional settings.
            fieldData[0].Value = value.ToShortDateString();
            dataModel.setValueToColumForBidingRow(ref fieldData);
        }

        /// <summary>
        /// Stores the id in nameIdField of the selected row, then syncs the combo box selection and
        /// its displayed text with the value column nameValueField. The row is updated before the
        /// combo box is touched.
        /// </summary>
        public static void fillCurrentBindingRowFromValueForCBox(ref DataModel dataModel, int id_valur, string nameIdField, string nameValueField, ref ComboBox cb)
        {
            ColumnBaseInfo[] fieldData = new ColumnBaseInfo[1];
            fieldData[0] = new ColumnBaseInfo(nameIdField, "INTEGER", 0, false);
            fieldData[0].Value = id_valur.ToString();
            dataModel.setValueToColumForBidingRow(ref fieldData);
            Talnovio.SystemFunctions.ComboBoxFunctions.fillComboBoxSelectedValue(ref cb, nameValueField);
            fillTxtValCBox(ref cb, nameValueField);
        }

        private static void fillTxtValCBox(ref  ComboBox cb, string nameFieldTxtValue)
        {
            // Sets the displayed text from the combo's data source and gives the combo box focus.
            cb.Text = Talnovio.SystemFunctions.ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cb, nameFieldTxtValue);
            cb.Focus();
        }


        public static void fillCurrentBindingRowFromValueForString(ref DataModel dataModel, string value, Int32 size, string nameField)
        {
            // A null or empty value leaves the column as it was, so this helper can never clear a
            // string field.
            if (!String.IsNullOrEmpty(value))
            {
                ColumnBaseInfo[] fieldData = new ColumnBaseInfo[1];
                fieldData[0] = new ColumnBaseInfo(nameField, "VARCHAR", size, false);
                fieldData[0].Value = value;
                dataModel.setValueToColumForBidingRow(ref fieldData);
            }
        }
        /// <summary>
        /// Использует DataModel и его созданый объект update(адаптер)
        /// НЕ БЕЗОПАСНО!!!
        /// </summary>
        public static void storeTableToDB(ref DataSet sourseDataSet, string storedTableName, ref IOpenSelect openSelectFunctions)
        {
            // Builds an empty model for the table and uses only its adapter to insert the pending
            // rows of sourseDataSet.
            DataModel savedDataModel = openSelectFunctions.getEmptyDataModelForTable(storedTableName);
            applyChangesInDataBase(sourseDataSet, storedTableName, savedDataModel);
        }

        public static void storeTableToDB(ref DataSet sourseDataSet, string storedTableName, string masterTableName, ref IOpenSelect openSelectFunctions)
        {
            // The master model is built for this fixed id, and the detail model for
            // storedTableName is taken from it. Only that detail model's adapter is used
            // afterwards; its loaded rows are not.
            string selectedIdMasterTable = "-1000";
            DataModel dmOuter = openSelectFunctions.getEmptyDataModelForTable(masterTableName);
            List<string> dependedDataModelsForMaster = new List<string>();
            dependedDataModelsForMaster.Add(storedTableName);
            openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref dmOuter, dependedDataModelsForMaster, selectedIdMasterTable);
            DataModel savedDataModel = dmOuter.getDependedModel(storedTableName);
            applyChangesInDataBase(sourseDataSet, storedTableName, savedDataModel);
        }

        private static void applyChangesInDataBase(DataSet sourseDataSet, string storedTableName, DataModel savedDataModel)
        {
            // storedTableName is not used on this path; the target table is the model's own
            // TableName.
            applyChangesUseOnlyDataModelsAdapter(sourseDataSet, savedDataModel);
        }

        private static void applyChangesUseOnlyDataModelsAdapter(DataSet sourseDataSet, DataModel savedDataModel)
        {
            // Sends the changed rows of the sourseDataSet table whose name equals the model's
            // TableName. updateDataSet reports database errors in a message box instead of
            // throwing, so the AcceptChanges below runs whether or not the rows were stored.
            savedDataModel.updateDataSet(UpdateType.INSERT, sourseDataSet);
            sourseDataSet.AcceptChanges();
        }

        private static void applyChangesUseDataModel(DataSet sourseDataSet, string storedTableName, DataModel savedDataModel)
        {
            // Copies the rows into the model's own DataSet, sends that model's changes as an
            // insert, and then accepts them.
            copyRowsFromDataSetToDataModel(sourseDataSet, storedTableName, savedDataModel);
            savedDataModel.UpdateData(UpdateType.INSERT);
            savedDataModel.ApplyChanges();
        }


        private static void copyRowsFromDataSetToDataModel(DataSet sourseDataSet, string storedTableName, DataModel savedDataModel)
        {
            // Copies each column by name, so every source column must also exist in the target
            // table, or the indexer throws. Because each row goes to position 0, source rows A, B,
            // C end up as C, B, A at the top of the target.
            foreach (DataRow csRow in sourseDataSet.Tables[storedTableName].Rows)
            {
                DataRow dRow = savedDataModel.getDataSource().Tables[storedTableName].NewRow();
                foreach (DataColumn dCol in csRow.Table.Columns)
                {
                    dRow[dCol.ColumnName] = csRow[dCol.ColumnName];
                }
                savedDataModel.getDataSource().Tables[storedTableName].Rows.InsertAt(dRow, 0);
            }
        }

        /// <summary>
        /// Создает модели и сохраняет их в Списке
        /// </summary>
        public static void createDependedDataModels(ref ManagerConnectionSystem managerConnectionSys, ref DataModel mainDataModel, ref List<String> dependedModels, String selectedIdInMainTabler)
        {
            // Does nothing when the list is empty or the selected id is null or empty. Otherwise
            // it replaces every existing detail model. Each detail model gets its own new
            // connection, is filtered by the master's ID_<table> column and the selected id, and
            // is loaded at once. A table named twice in the list makes Dictionary.Add throw after
            // the first copy is already loaded.
            if (dependedModels.Count > 0 && !String.IsNullOrEmpty(selectedIdInMainTabler))
            {
                if (mainDataModel.DependedModels.Count > 0) mainDataModel.DependedModels.Clear();

                AutorisationSystem autSys = mainDataModel.getAutorisationSystem();
                ArrayList arListValue = null;

                foreach (String finalTableName in dependedModels)
                {
                    string idNameInMainTable = mainDataModel.TableIdFieldName;
                    string id = selectedIdInMainTabler;
                    // A DefaultSqlTxts is built per detail table, so each detail model generates
                    // its own SQL.
                    SqlTxts sqlData = new DefaultSqlTxts(managerConnectionSys, finalTableName);

                    DataModel dataModelForMainTable = new DataModel(
                                                        idNameInMainTable,
                                                        id,
                                                        finalTableName,
                                                        sqlData,
                                                        managerConnectionSys.getNewConnection(ref arListValue),
                                                        ref autSys);
                    dataModelForMainTable.loadData();
                    mainDataModel.DependedModels.Add(finalTableName, dataModelForMainTable);
                }
            }
        }

        public static void createDependedDataModelsWithFullData(ref ManagerConnectionSystem managerConnectionSys, ref DataModel mainDataModel, ref List<String> dependedModels)
        {
            // Same as createDependedDataModels, but it uses the master constructor, so each model
            // loads its whole table without a main-table id filter, and no selected id is needed.
            if (dependedModels.Count > 0)
            {
                if (mainDataModel.DependedModels.Count > 0) mainDataModel.DependedModels.Clear();

                AutorisationSystem autSys = mainDataModel.getAutorisationSystem();
                ArrayList arListValue = null;

                foreach (String finalTableName in dependedModels)
                {
                    SqlTxts sqlData = new DefaultSqlTxts(managerConnectionSys, finalTableName);

                    DataModel dataModelForMainTable = new DataModel(
                                                        finalTableName,
                                                        sqlData,
                                                        managerConnectionSys.getNewConnection(ref arListValue),
                                                        ref autSys);
                    dataModelForMainTable.loadData();
                    mainDataModel.DependedModels.Add(finalTableName, dataModelForMainTable);
                }
            }
        }
        /// <summary>
        /// Метод утанавливает поля первичного ключа.
        /// </summary>
        public static void setPrimaryKeys(ref DataModel dataModel)
        {
            // Makes ID_<table> the primary key only when the table has no key yet. Setting the key
            // throws if that column already holds duplicate values or is missing.
            if (dataModel.getDataSource().Tables[dataModel.TableName].PrimaryKey.Length == 0)
            {
                DataColumn[] primaryKeyColumn = new DataColumn[1];
                primaryKeyColumn[0] = dataModel.getDataSource().Tables[dataModel.TableName].Columns[dataModel.TableIdFieldName];
                dataModel.getDataSource().Tables[dataModel.TableName].PrimaryKey = primaryKeyColumn;
            }
        }

        public static void removePrimaryKeys(ref DataModel dataModel)
        {
            // Clears the key only when one is set.
            if (dataModel.getDataSource().Tables[dataModel.TableName].PrimaryKey.Length != 0)
            {
                dataModel.getDataSource().Tables[dataModel.TableName].PrimaryKey = null;
            }
        }

        public static void tryFreeMemory()
        {
            // Clears the Firebird connection pools, then runs a full collection, waits for
            // finalizers and collects again, so objects released by the finalizers are reclaimed
            // as well. GetTotalMemory(true) can force one more collection before it returns.
            FbConnection.ClearAllPools();
            GC.Collect(2);
            GC.WaitForPendingFinalizers();
            GC.Collect(2);
            GC.GetTotalMemory(true);
        }

        public static void tryFreeMemorySimpleVersion()
        {
            // Clears the pools and runs a single full collection, without waiting for finalizers.
            FbConnection.ClearAllPools();
            GC.Collect(2);
        }

        /// <summary>
        /// The default branch covers values cast from integers outside the enum, and maps them to
        /// the free state "0".
        /// </summary>
        public static String statusValue(CodeStatus status)
        {
            switch (status)
            {
                case CodeStatus.INUSE:
                    return "1";
                case CodeStatus.RESERV:
                    return "2";
                case CodeStatus.FREE:
                    return "0";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Имя поля для установки кода данного справочника
        /// </summary>
        public static string getFieldNameForSetCode(ref FbConnection connection, ref DataModel dataModel)
        {
            // Reads the sqlfieldsinfoarray table for the field flagged with isforgencode = '1',
            // comparing table names case-insensitively. When no row matches, ExecuteScalar returns
            // null, and configReaderForScalar turns that into a null name. When several rows
            // match, the first one is returned. The passed connection is opened and closed inside.
            StringBuilder SQLText = new StringBuilder();
            SQLText.Append(" select sq.name from sqlfieldsinfoarray sq ");
            SQLText.Append(" where upper(sq.tablename)=upper(@TABLENAME) and ");
            SQLText.Append(" sq.isforgencode='1'");
            ParamValues paramValues = new ParamValues();
            ParamValueInfo param = new ParamValueInfo("VARCHAR", 30, dataModel.TableName);
            paramValues.Add("TABLENAME", param);
            String result = "";
            configReaderForScalar(connection, SQLText.ToString(), ref paramValues, out result);
            return result;
        }


        public static void changeCodeStatus(ref FbConnection con, ref FbTransaction tr, ref DataModel dataModel, CodeStatus codeStatus)
        {
            // The code row to change is taken from dataModel.IdFromTableCode, which getCode or
            // fixCodeValue callers are expected to have set.
            string statusValueForChange = statusValue(codeStatus);
            string id_code = dataModel.IdFromTableCode;
            try
            {
                // con has to be open with tr active. The commit happens only when the update
                // succeeded, because on failure monopolUpdate has already rolled back. The
                // connection is closed in every case.
                if (dataModel.changeStatusForNumber(id_code, statusValueForChange, ref con, ref tr)) tr.Commit();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Применяется только для SELECT'a, который возвращает ОДНУ колонку или скалярное значение
        /// </summary>
        public static void configReaderForScalar(FbConnection connect, string sqltext, ref ParamValues paramValues, out string scalar)
        {
            // Opens the passed connection and starts its own transaction, so the connection must
            // be closed on entry. Parameters are bound as "@" plus the key, with the type taken
            // from the ParamValueInfo type name. The connection is closed in finally.
            FbCommand command = new FbCommand();
            FbConnection openConnect = connect;
            openConnect.Open();
            command.Connection = openConnect;
            command.Transaction = command.Connection.BeginTransaction();
            command.CommandText = sqltext;
            foreach (String key in paramValues.getKeys())
            {
                FbParameter param = command.Parameters.Add(new FbParameter("@" + key, DefaultSqlTxts.getTypeFromString(paramValues[key].Type.Name)));
                param.Value = paramValues[key].Value;
            }
            try
            {
                // Calling ToString on a null result (no rows) throws and is caught like a query
                // error, so both an empty result and a failure end as scalar == null.
                scalar = command.ExecuteScalar().ToString();
            }
            catch (Exception exc)
            {
                scalar = null;
            }
            finally
            {
                openConnect.Close();
            }
        }

        /// <summary>
        /// Применяется только для SELECT'a, который возвращает ОДНУ колонку или скалярное значение
        /// </summary>
        public static Boolean configReaderForMonopolScalar(ref FbConnection connect, ref FbTransaction tr, string sqltext, ref ParamValues paramValues, out string scalar)
        {
            // Uses the caller's open connection and transaction. On success both stay open and
            // true is returned. On any error the transaction is rolled back, the connection is
            // closed and false is returned, so the caller must not use tr again after a false
            // result.
            Boolean result = true;
            FbCommand command = new FbCommand();
            FbConnection openConnect = connect;
            command.Connection = openConnect;
            command.Transaction = tr;
            command.CommandText = sqltext;
            foreach (String key in paramValues.getKeys())
            {
                FbParameter param = command.Parameters.Add(new FbParameter("@" + key, DefaultSqlTxts.getTypeFromString(paramValues[key].Type.Name)));
                param.Value = paramValues[key].Value;
            }
            try
            {
                scalar = command.ExecuteScalar().ToString();
            }
            catch (Exception exc)
            {
                scalar = null;
                tr.Rollback();
                openConnect.Close();
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Opens the connection and starts a transaction, then returns the reader still open; the
        /// caller has to close both the reader and the connection. The return value stays true even
        /// when execution fails, and that failure shows only as a null reader.
        /// </summary>
        public static Boolean configReaderForSelect(FbConnection connect, string sqltext, ref ParamValues paramValues, out FbDataReader reader)
        {
            Boolean result = true;
            FbCommand command = new FbCommand();
            FbConnection openConnect = connect;
            openConnect.Open();
            command.Connection = openConnect;
            command.Transaction = command.Connection.BeginTransaction();
            command.CommandText = sqltext;
            foreach (String key in paramValues.getKeys())
            {
                FbParameter param = command.Parameters.Add(new FbParameter("@" + key, DefaultSqlTxts.getTypeFromString(paramValues[key].Type.Name)));
                param.Value = paramValues[key].Value;
            }
            try
            {
                reader = command.ExecuteReader();
            }
            catch (Exception exc)
            {
                reader = null;
                openConnect.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the reader exists and yields at least one row. The reader is
        /// closed only when a row was found. The connection is then closed and its pool cleared in
        /// every case.
        /// </summary>
        public static Boolean isSelectExists(FbConnection connect, string sqltext, ref ParamValues paramValues)
        {
            FbDataReader reader;
            Boolean result = configReaderForSelect(connect, sqltext, ref paramValues, out reader);
            Boolean exist = (reader != null && reader.Read()) ? true : false;
            if (exist)
            {
                reader.Close();
            }
            result = result ? exist : false;
            connect.Close();
            FbConnection.ClearPool(connect);
            return result;
        }

        /// <summary>
        /// Применяется только для SELECT'a, который возвращает ЧАСТЬ колонок или скалярное значение
        /// </summary>
        public static Boolean configReaderForMonopolSelect(ref FbConnection openConnect, ref FbTransaction startedTr, string sqltext, ref ParamValues paramValues, out FbDataReader reader)
        {
            // The reader counterpart of configReaderForMonopolScalar. On success the reader, the
            // connection and the transaction all stay open for the caller. On failure they are
            // rolled back and closed, and false is returned.
            Boolean result = true;
            FbCommand command = new FbCommand();
            FbConnection connect = openConnect;
            command.Connection = connect;
            command.Transaction = startedTr;
            command.CommandText = sqltext;
            foreach (String key in paramValues.getKeys())
            {
                FbParameter param = command.Parameters.Add(new FbParameter("@" + key, DefaultSqlTxts.getTypeFromString(paramValues[key].Type.Name)));
                param.Value = paramValues[key].Value;
            }
            try
            {
                reader = command.ExecuteReader();
            }
            catch (Exception exc)
            {
                reader = null;
                startedTr.Rollback();
                connect.Close();
                result = false;
            }
            return result;
        }


        public Boolean clearTableWithSipmleConstrain(String fieldNameForConstrain, String valueForConstrain)
        {
            // The field name is placed into the statement text, and the value is bound as
            // VARCHAR(255). Every database row whose field equals the value is deleted, not only
            // rows loaded in this model.
            String sql = "delete from " + TableName + " where " + fieldNameForConstrain + " = @CONSTRAINVALUE";
            FbConnection con = connection;
            con.Open();
            FbTransaction tr = con.BeginTransaction();
            ParamValues paramVal = new ParamValues();
            paramVal.Add("CONSTRAINVALUE", new ParamValueInfo("VARCHAR", 255, valueForConstrain));
            Boolean retVal = monopolUpdate(ref con, ref tr, sql, ref paramVal);
            // On failure monopolUpdate has already rolled back and closed the connection, and the
            // Close here has no effect.
            if (retVal) tr.Commit();
            con.Close();
            return retVal;
        }
        public Boolean clearTableWithConstrain(List<ParamsForConstrain> param)
        {
            String constrain = "";
            Int32 curNumForCloseBracet = 0;
            ParamValues paramVal = new ParamValues();
            foreach (ParamsForConstrain item in param)
            {
                if (curNumForCloseBracet > 0)
                {
                    constrain += " and ";
                }
                String paramName = "CONSTRAINVALUE" + curNumForCloseBracet;
                constrain += " (" + item.nameField + " = @" + paramName + ") ";
                paramVal.Add(paramName, new ParamValueInfo("VARCHAR", 255, item.value));
                curNumForCloseBracet++;
            }
            String sql = "delete from " + TableName + " where " + constrain;
            FbConnection con = connection;
            con.Open();
            FbTransaction tr = con.BeginTransaction();
            Boolean retVal = monopolUpdate(ref con, ref tr, sql, ref paramVal);
            if (retVal) tr.Commit();
            con.Close();
            return retVal;
        }

        /// <summary>
        /// The TableName parameter hides the property of the same name, so rows are deleted from
        /// the table passed in, which need not be this model's table. Every row of that table goes.
        /// The model's connection is used either way.
        /// </summary>
        public Boolean clearTableWithoutConstrain(String TableName)
        {
            String sql = "delete from " + TableName + "  ";
            FbConnection con = connection;
            con.Open();
            FbTransaction tr = con.BeginTransaction();
            ParamValues paramVal = new ParamValues();
            Boolean retVal = monopolUpdate(ref con, ref tr, sql, ref paramVal);
            if (retVal) tr.Commit();
            con.Close();
            return retVal;
        }

        /// <summary>
        /// Public entry to monopolUpdate. The caller opens the connection, starts the transaction
        /// and commits after a true result.
        /// </summary>
        public static Boolean executeModifySql(ref FbConnection openConnect, ref FbTransaction startedTr, string sqltext, ref ParamValues paramValues)
        {
            return monopolUpdate(ref openConnect, ref startedTr, sqltext, ref paramValues);
        }

        /// <summary>
        /// Runs a statement in the caller's transaction and returns true on success, without
        /// committing. On any error it rolls back, closes the connection and returns false.
        /// </summary>
        private static Boolean monopolUpdate(ref FbConnection openConnect, ref FbTransaction startedTr, string sqltext, ref ParamValues paramValues)
        {
            Boolean result = true;
            FbCommand command = new FbCommand();
            FbConnection connect = openConnect;
            command.Connection = connect;
            command.Transaction = startedTr;
            command.CommandText = sqltext;
            foreach (String key in paramValues.getKeys())
            {
                FbParameter param = command.Parameters.Add(new FbParameter("@" + key, DefaultSqlTxts.getTypeFromString(paramValues[key].Type.Name)));
                // Parameters typed BINARY take ByteValue. For any other type, a null or empty
                // Value is sent as DBNull, so "" cannot be stored as an empty string.
                if (paramValues[key].Type.Name == "BINARY")
                {
                    param.Value = paramValues[key].ByteValue;
                }
                else
                {
                    if (String.IsNullOrEmpty(paramValues[key].Value))
                    {
                        param.Value = DBNull.Value;
                    }
                    else
                    {
                        param.Value = paramValues[key].Value;
                    }
                }
            }
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                startedTr.Rollback();
                connect.Close();
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Counts the rows of rdb$relation_fields for the upper-cased name, which means it counts
        /// the table's columns. A table with 3 columns gives 3 and so true, a missing table gives 0
        /// and so false, and a null or unparsable result also gives false.
        /// </summary>
        public static Boolean isExistsTable(FbConnection connect, String tableName)
        {
            Boolean result = false;
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select distinct count ( r.rdb$relation_name ) from rdb$relation_fields r ");
            sqlText.Append(" where rdb$relation_name = upper(@tabName)");
            ParamValues paramValues = new ParamValues();
            ParamValueInfo param = new ParamValueInfo("VARCHAR", 100, tableName);
            paramValues.Add("tabName", param);
            string scalarResult;
            configReaderForScalar(connect, sqlText.ToString(), ref paramValues, out scalarResult);
            if (!String.IsNullOrEmpty(scalarResult))
            {
                int value;
                Int32.TryParse(scalarResult, out value);
                if (value > 0) result = true;
            }
            return result;
        }

        /// <summary>
        /// A null table name makes getNumberTableInDataSet pick table 0.
        /// </summary>
        public static DataRow[] getRows(DataModel dataModel, String filterExpression, String sortExpression)
        {
            return getRows(dataModel, null, filterExpression, sortExpression);
        }

        public static DataRow[] getRows(DataModel dataModel, String tableName, String filterExpression, String sortExpression)
        {
            DataSet dataSet = dataModel.getDataSource();
            int tableNum = getNumberTableInDataSet(tableName, dataSet);
            return getRowsFromDataSet(filterExpression, sortExpression, dataSet, tableNum);
        }

        /// <summary>
        /// Both expressions give filtered, sorted rows, and a filter alone gives filtered rows.
        /// Without a filter the result is an empty array even when a sort is given, so an empty
        /// filter never returns all rows.
        /// </summary>
        private static DataRow[] getRowsFromDataSet(String filterExpression, String sortExpression, DataSet ds, int tableNum)
        {
            DataTable dataTable = ds.Tables[tableNum];
            if (!String.IsNullOrEmpty(filterExpression) && !String.IsNullOrEmpty(sortExpression))
            {
                return dataTable.Select(filterExpression, sortExpression);
            }
            else if (!String.IsNullOrEmpty(filterExpression))
            {
                return dataTable.Select(filterExpression);
            }
            return new DataRow[0];
        }

        /// <summary>
        /// Returns the index of the first table whose name matches case-insensitively. A null name,
        /// an empty name or a name not in the set gives 0, the first table.
        /// </summary>
        private static int getNumberTableInDataSet(string tableName, DataSet ds)
        {
            int result = 0;
            if (!String.IsNullOrEmpty(tableName) && ds.Tables.Contains(tableName))
            {
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    if (ds.Tables[i].TableName.ToUpper() == tableName.ToUpper())
                    {
                        result = i;
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Функция проверяет использование кода codeValue в совокупности кодов данного справочника
        /// </summary>
        public bool ifCodeValueExist(string codeValue, ref FbConnection con)
        {
            // Finds the code field from the metadata, then checks whether any database row of this
            // table already has codeValue in it. Both steps use con and leave it closed. If no
            // code field is found, the select text is invalid, the reader is null and the result
            // is false.
            bool result = false;
            DataModel dataModel = this;
            string fieldNameForCode = getFieldNameForSetCode(ref con, ref dataModel);
            ParamValues paramValues = new ParamValues();

            string sql = "select " + fieldNameForCode + " from " + tableName + " where " + fieldNameForCode + " = @CODEVALUE";
            paramValues.Add("CODEVALUE", new ParamValueInfo("VARCHAR", 255, codeValue));
            result = isSelectExists(con, sql, ref paramValues);
            return result;
        }

        /// <summary>
        /// Если в данном справочнике есть флаг генерация кода==true, то
        /// состояние кодов справочника должно быть такой: не более одной записи со значением codeValue,
        /// состояние которого отличный от "свободный". И это состояние должно быть в состоянии "занят".
        /// Если данное условие не выполняется, то надо вызывать этот метод.
        /// </summary>
        public void fixCodeValue(string codeValue, ref ManagerConnectionSystem managerConnectionSystem)
        {
            // Uses a fresh connection and a RepeatableRead transaction. It selects every
            // code-table row whose number equals codeValue and sets each one to in use ("1").
            // codeValue is bound as an INTEGER parameter.
            bool result = false;
            string id_code, number;
            List<string> idForCodeList = new List<string>();
            ArrayList arListValue = new ArrayList();
            FbTransaction tr;
            FbConnection con = managerConnectionSystem.getNewConnection(ref arListValue);
            configConnectionForMonopolSelect(ref con, out tr);
            id_code = "";
            number = "";
            //выбираем все записи с кодом codeValue(не в количестве 2 штук,рассчитывая на ошибку в алгоритме или предыдущих действиях)
            StringBuilder SQLText = new StringBuilder();
            SQLText.Append(" select c.id_code from   ");
            SQLText.Append(this.CodeTableName);
            SQLText.Append(" c where  c.number=@number ");
            FbDataReader reader;
            ParamValues paramValues = new ParamValues();
            ParamValueInfo param1 = new ParamValueInfo("INTEGER", 0, codeValue);
            paramValues.Add("NUMBER", param1);
            result = configReaderForMonopolSelect(ref con, ref tr, SQLText.ToString(), ref paramValues, out reader);
            // The loop stops at the first failed status update. result is then false, and the
            // transaction has already been rolled back.
            while (result && reader.Read())
            {
                id_code = DefaultSqlTxts.getValue(reader, "ID_CODE", "");
                idForCodeList.Add(id_code);
                result = this.changeStatusForNumber(id_code, statusValue(CodeStatus.INUSE), ref con, ref tr);
            }
            // Commit happens only when the select and every status update succeeded; on failure
            // the transaction is already rolled back and the connection closed. The connection is
            // closed before the reader, the reverse of the order used in findFreeNumberForCode.
            if (result) tr.Commit();
            con.Close();
            if (reader != null) reader.Close();
        }

        /// <summary>
        /// True when an id from the code table is stored for this model, that is, after getCode or
        /// an explicit assignment filled IdFromTableCode.
        /// </summary>
        public bool isNewCode()
        {
            return !String.IsNullOrEmpty(this.IdFromTableCode);
        }

        /// <summary>
        /// Возвращается "код", без него - нельзя сохранять новую запись в персистент. 
        /// </summary>
        public string getCode(ShablonPosition shablonPosition, string shablon, out string id_code, ref FbConnection con)
        {
            // con must be closed on entry; it is opened here with a RepeatableRead transaction. If
            // a free number exists for the template, it is reserved. Otherwise a new code row is
            // generated in the reserved state. The commit happens only on success, and the
            // connection is always closed. For template "AB" and number 7 the results are "AB7"
            // (BEFORE_CODE), "7AB" (AFTER_CODER) and "7" (ONLY_CODE). On failure the number is
            // null, so BEFORE_CODE returns just "AB".
            Boolean retVal = false;
            string number;
            FbTransaction tr;
            configConnectionForMonopolSelect(ref con, out tr);
            if (findFreeNumberForCode(out id_code, out number, shablon, ref con, ref tr))
            {
                retVal = changeStatusForNumber(id_code, statusValue(CodeStatus.RESERV), ref con, ref tr);
            }
            else
            {
                retVal = genNumberForCode(out id_code, out number, ref shablon, ref con, ref tr);
            }
            if (retVal) tr.Commit();
            con.Close();
            if (shablonPosition == ShablonPosition.BEFORE_CODE) return shablon + number;
            else if (shablonPosition == ShablonPosition.AFTER_CODER) return number + shablon;
            else return number;
        }

        /// <summary>
        /// Takes a new id from the code table's generator. If none is returned, it shows a warning
        /// and returns false with null outputs; the failed generator query has already rolled back
        /// and closed the connection. Otherwise it inserts a row with the next number, the template
        /// and the reserved state, and returns the result of that insert.
        /// </summary>
        private Boolean genNumberForCode(out string id, out string number, ref string shablon, ref FbConnection con, ref FbTransaction tr)
        {
            id = genNewIdForTableCode(ref con, ref tr, this.CodeTableName);
            if (String.IsNullOrEmpty(id))
            {
                MessageBox.Show("Вероятно отсутствует таблица кодов или генератор для их получения",
                                "Ошибка в механизме кодирования",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                id = null;
                number = null;
                return false;
            }
            else
            {

                // When the max lookup fails, number is null and is sent as DBNull in the insert
                // below.
                number = getNewNumberForTableCode(ref con, ref tr, shablon);
                StringBuilder SQLText = new StringBuilder();
                SQLText.Append(" insert into ");
                SQLText.Append(this.CodeTableName);
                SQLText.Append(" (NUMBER, STATE, SHABLON, ID_CODE) ");
                SQLText.Append(" values ( @NUMBER, @STATE, @SHABLON, @ID_CODE )");
                ParamValues paramValues = new ParamValues();
                ParamValueInfo param1 = new ParamValueInfo("VARCHAR", 10, shablon);
                ParamValueInfo param2 = new ParamValueInfo("VARCHAR", 1, statusValue(CodeStatus.RESERV));
                ParamValueInfo param3 = new ParamValueInfo("INTEGER", 0, number);
                ParamValueInfo param4 = new ParamValueInfo("INTEGER", 0, id);
                paramValues.Add("STATE", param2);
                paramValues.Add("SHABLON", param1);
                paramValues.Add("NUMBER", param3);
                paramValues.Add("ID_CODE", param4);
                return monopolUpdate(ref con, ref tr, SQLText.ToString(), ref paramValues);
            }
        }
        /// <summary>
        /// Возвращает новый номер для CodeTable в областий действия шаблона, или ничего, если такого номера нет.
        /// </summary>
        private string getNewNumberForTableCode(ref FbConnection con, ref FbTransaction tr, string shablon)
        {
            // Returns one more than the highest number that is not free for this template, and "1"
            // when no such row exists. For example, with 1, 2 and 5 in use or reserved and 3 free,
            // the result is "6". A free 9 is ignored as well, so it could still give "6". A failed
            // or unparsable query gives null.
            StringBuilder SQLText = new StringBuilder();
            String coalesce = "coalesce";
            SQLText.Append("select (" + coalesce + "(max(code.number),0)) from ");
            SQLText.Append(this.CodeTableName);
            SQLText.Append(" code where code.state<> ");
            SQLText.Append(statusValue(CodeStatus.FREE));
            SQLText.Append(" and code.SHABLON=@SHABLON ");
            ParamValues paramValues = new ParamValues();
            ParamValueInfo code = new ParamValueInfo("VARCHAR", 10, shablon);
            paramValues.Add("SHABLON", code);
            string numberToNewRow;
            configReaderForMonopolScalar(ref con, ref tr, SQLText.ToString(), ref paramValues, out numberToNewRow);
            if (!String.IsNullOrEmpty(numberToNewRow))
            {
                try
                {
                    int max = int.Parse(numberToNewRow);
                    max = max + 1;
                    numberToNewRow = max.ToString();
                }
                catch
                {
                    numberToNewRow = null;
                }
            }
            return numberToNewRow;
        }

        /// <summary>
        /// При неудаче возвращает пустое значение в результат выполнения - строку!!! поэтому вывод о неудаче нельзя определять по id.
        /// </summary>
        private string genNewIdForTableCode(ref FbConnection con, ref FbTransaction tr, string nameTableCode)
        {
            // For code table "ABC_CODE" this builds select GEN_ID(gen_ABC_CODE_id,1) from
            // RDB$GENERATORS, filtered to the row for GEN_ABC_CODE_ID. The filter leaves one row,
            // so the generator advances by exactly 1. If that generator does not exist, the query
            // fails and the result is null.
            StringBuilder SQLText = new StringBuilder();
            SQLText.Append("select GEN_ID(gen_");
            SQLText.Append(nameTableCode);
            SQLText.Append("_id,1) from RDB$GENERATORS where upper(RDB$GENERATOR_NAME) = upper('GEN_");
            SQLText.Append(nameTableCode);
            SQLText.Append("_ID')");
            ParamValues paramValues = new ParamValues();
            string numberToNewRow;
            configReaderForMonopolScalar(ref con, ref tr, SQLText.ToString(), ref paramValues, out numberToNewRow);
            return numberToNewRow;
        }

        /// <summary>
        /// Sets STATE for the single code row with that id inside the caller's transaction. An
        /// empty id is sent as DBNull, matches no row and still returns true, because only an
        /// execution error gives false.
        /// </summary>
        public bool changeStatusForNumber(string id, string statusValue, ref FbConnection con, ref FbTransaction tr)
        {
            StringBuilder SQLText = new StringBuilder();
            SQLText.Append(" update ");
            SQLText.Append(this.CodeTableName);
            SQLText.Append(" code set code.state=@STATE where code.id_code = @ID_CODE");
            ParamValues paramValues = new ParamValues();
            ParamValueInfo param1 = new ParamValueInfo("INTEGER", 0, id);
            ParamValueInfo param2 = new ParamValueInfo("VARCHAR", 1, statusValue);
            paramValues.Add("STATE", param2);
            paramValues.Add("ID_CODE", param1);
            return monopolUpdate(ref con, ref tr, SQLText.ToString(), ref paramValues);
        }

        /// <summary>
        /// con must be closed on entry, or Open throws. RepeatableRead is the transaction level
        /// shared by every step of code allocation.
        /// </summary>
        private static void configConnectionForMonopolSelect(ref FbConnection con, out FbTransaction tr)
        {
            con.Open();
            tr = con.BeginTransaction(IsolationLevel.RepeatableRead);
        }

        /// <summary>
        /// Обязательно нужно коммитить транзакцию и закрывать коннекшен, иначе - результат не иначе как ошибка.
        /// </summary>
        /// <returns>результат работы метода. результат содержит id и текст для вставки при индикации
        /// и который затем записывается.</returns>
        private bool findFreeNumberForCode(out string id, out string number, string shablon, ref FbConnection con, ref FbTransaction tr)
        {
            // The query finds the smallest number in the free state ("0") for the template, and
            // returns the id and number of the template's rows holding that number. If several
            // rows share that number, the loop keeps the last one read. The result is false when
            // the template has no free row.
            id = "";
            number = "";
            bool result = false;
            StringBuilder SQLText = new StringBuilder();
            SQLText.Append(" select c.id_code,(select  min(code.number)  from   ");
            SQLText.Append(this.CodeTableName);
            SQLText.Append(" code where (code.state=0 )and (code.shablon=@shablon))  as NUMBER ");
            SQLText.Append(" from ");
            SQLText.Append(this.CodeTableName);
            SQLText.Append(" c where c.id_code in (select cc.id_code ");
            SQLText.Append(" from ");
            SQLText.Append(this.CodeTableName);
            SQLText.Append(" cc where cc.number = (select  min(code.number) ");
            SQLText.Append(" from ");
            SQLText.Append(this.CodeTableName);
            SQLText.Append(" code ");
            SQLText.Append(" where (code.state= ");
            SQLText.Append(statusValue(CodeStatus.FREE));
            SQLText.Append(" )and (code.shablon=@shablon))) ");
            SQLText.Append("  and c.shablon=@shablon ");
            FbDataReader reader;
            ParamValues paramValues = new ParamValues();
            ParamValueInfo param3 = new ParamValueInfo("VARCHAR", 10, shablon);
            paramValues.Add("SHABLON", param3);
            if (!configReaderForMonopolSelect(ref con, ref tr, SQLText.ToString(), ref paramValues, out reader))
            {
                // The failed select (no code table) rolled back and closed the connection; it is
                // opened again so that genNumberForCode can report the missing table or generator.
                configConnectionForMonopolSelect(ref con, out tr);
                return false;
            }
            // The reader is closed before returning, while the connection and the transaction stay
            // open for getCode to reserve the number and commit.
            while (reader.Read())
            {
                id = DefaultSqlTxts.getValue(reader, "ID_CODE", "");
                number = DefaultSqlTxts.getValue(reader, "NUMBER", "");
                result = true;
            }
            reader.Close();
            return result;
        }


        /// <summary>
        /// Builds one ColumnValueInfo per field in sqlFieldsInfoArray, keyed by the upper-cased
        /// field name, so callers fill the values by name and then call Added or updateRow.
        /// </summary>
        public NewRow getNewRow()
        {
            Dictionary<string, ColumnValueInfo> newRow = new Dictionary<string, ColumnValueInfo>();
            NewRow result = new NewRow(this, ref newRow);
            fillFieldNewRow(ref result);
            return result;
        }

        protected void fillFieldNewRow(ref NewRow result)
        {
            foreach (SqlFieldInfo fieldData in getSqlTxts().sqlFieldsInfoArray)
            {
                // Type name and size come from the field description, and the not-null flag comes
                // from its input info.
                ColumnValueInfo cInfo = new ColumnValueInfo(fieldData.type.ToString().ToUpper(), fieldData.size, fieldData.inputFieldInfo.notnull);
                result.Add(fieldData.name.ToUpper(), cInfo);
            }
        }

        /// <summary>
        /// A row of values bound to the model that created it, so Added always inserts into that
        /// model.
        /// </summary>
        public class NewRow : DataModelRow
        {
            private DataModel workDataModel;

            public NewRow(DataModel dm, ref Dictionary<string, ColumnValueInfo> newRow) : base(ref newRow) { workDataModel = dm; }

            /// <summary>
            /// Inserts through the owning model and returns its success flag.
            /// </summary>
            public Boolean Added()
            {
                return workDataModel.insertNewRow(this);
            }
        }


        /// <summary>
        /// При неудаче возвращает false
        /// </summary>
        /// <returns>результат работы метода.</returns>
        public Boolean updateRow(NewRow newRow)
        {
            // Does nothing and returns true when the row or its ID value is missing. Otherwise it
            // finds the loaded row with that id, copies the values, sends them as an update and
            // accepts the changes. If an exception is thrown, all pending changes in the DataSet
            // are rejected and the result is false. updateDataSet reports database errors in a
            // message box and does not throw, so those still leave the result true.
            Boolean result = true;
            if ((newRow != null)
                && (newRow[TableIdFieldName].Value != null)
                && (newRow[TableIdFieldName].Value.Length > 0))
            {
                DataRow workRow = findFirstRow(TableIdFieldName, newRow[TableIdFieldName].Value);
                int newRowNumber = findRow(workRow);
                try
                {
                    fillDataSetFromNewRow(ref newRow, newRowNumber);
                    UpdateData(UpdateType.UPDATE);
                    ApplyChanges();
                }
                catch (Exception exc)
                {
                    result = false;
                    CancelChanges();
                }
            }
            return result;
        }

        /// <summary>
        /// При неудаче возвращает false
        /// </summary>
        public Boolean insertNewRow(NewRow newRow)
        {
            // InsertEmptyRow runs before the try block, so a failure while fetching the new id
            // propagates to the caller. Errors from filling the row or sending it are caught, and
            // they reject every pending change in the DataSet.
            Boolean result = true;
            if (newRow != null)
            {
                int newRowNumber = InsertEmptyRow();
                try
                {
                    fillDataSetFromNewRow(ref newRow, newRowNumber);
                    UpdateData(UpdateType.INSERT);
                    ApplyChanges();
                }
                catch (Exception exc)
                {
                    result = false;
                    CancelChanges();
                }
            }
            return result;
        }

        /// <summary>
        /// Each key has to be a column of the model's table, otherwise the DataRow indexer throws.
        /// insertNewRow and updateRow catch that exception.
        /// </summary>
        private void fillDataSetFromNewRow(ref NewRow newRow, int newRowNumber)
        {
            foreach (String key in newRow.getKeys())
            {
                if (!newRow[key].IsAutoFill)
                {
                    if (newRow[key].Value != null)
                    {
                        // An empty string is stored as DBNull: an optional column is left empty,
                        // and for a not-null column the database rejects the missing value. A null
                        // value leaves the column unchanged, and auto-filled columns are always skipped.
                        if (newRow[key].Value.Length == 0)
                            dataSet.Tables[tableName].Rows[newRowNumber][key] = DBNull.Value;
                        else
                            dataSet.Tables[tableName].Rows[newRowNumber][key] = newRow[key].Value;
                    }
                }
            }
        }

        /// <summary>
        /// Инициализация индекса выбранной строки в режиме статичного вковывания данных в таблицу(например ComboBox).
        /// </summary>
        public void setIndexForSelectedRow(Int32 numRow)
        {
            // The index refers to the rows of the DataSet table, not to positions in a sorted or
            // filtered view.
            IndexSelectedRow = numRow;
        }

        public DataRow getSelectedRow()
        {
            try
            {
                // The view's underlying table is indexed directly, so view sorting and filtering
                // have no effect here. An index out of range, or any other error, gives null.
                return getWorkView().Table.Rows[IndexSelectedRow];
            }
            catch (IndexOutOfRangeException outExc)
            {
                return null;
            }
            catch (Exception exd)
            {
                return null;
            }
        }

        public void setFilterModel(FilterModel filterModel)
        {
            // The filter goes into sqlTxts, and the adapter is then rebuilt so that the new select
            // text and parameters take effect. Rows change only after the next loadData or
            // reLoadData.
            sqlTxts.setFilterModel(filterModel);
            configDataAdapter();
        }


        public SqlTxts getSqlTxts()
        {
            return sqlTxts;
        }

        public void setValueSelectWhereForSqlTxts(string valueWhere)
        {
            // Only sqlTxts changes here. The adapter's select command keeps its old text until
            // configDataAdapter runs again.
            sqlTxts.WhereForSelectSqlText = valueWhere;
            sqlTxts.selectSqlTextAllreadyCreated = false;
        }

        public void setValueToColumForBidingRow(string nameColumFromTable, string nameColumnFromSelectedRow, ref DataRow row)
        {
            // Copies a value from another row into the selected row. indexSelectedRow has to be a
            // valid row index.
            dataSet.Tables[this.TableName].Rows[this.indexSelectedRow][nameColumFromTable] = row[nameColumnFromSelectedRow];
            dataSet.Tables[this.TableName].Rows[this.indexSelectedRow].EndEdit();
        }

        public void setValueToColumForBidingRow(string nameColumFromTable, string nameColumnFromSelectedRow, String value)
        {
            // null writes DBNull. Any other value is written only when its text differs from the
            // current one, so writing "5" into a column that already holds 5 leaves the row
            // Unchanged instead of marking it Modified.
            if (value == null)
            {
                dataSet.Tables[this.TableName].Rows[this.indexSelectedRow][nameColumFromTable] = DBNull.Value;
                dataSet.Tables[this.TableName].Rows[this.indexSelectedRow].EndEdit();
            }
            else
            {
                if (dataSet.Tables[this.TableName].Rows[this.indexSelectedRow][nameColumFromTable].ToString() != value)
                {
                    dataSet.Tables[this.TableName].Rows[this.indexSelectedRow][nameColumFromTable] = value;
                    dataSet.Tables[this.TableName].Rows[this.indexSelectedRow].EndEdit();
                }
            }
        }


        public void setValueToColumForBidingRow(ref ColumnBaseInfo[] columns)
        {
            Boolean updateIsSuccessfull = false;
            // A null Value always writes DBNull. Other values are written only when their text
            // differs. EndEdit is called once, and only if at least one column was written.
            foreach (ColumnBaseInfo cInfo in columns)
            {
                if (cInfo.Value == null)
                {
                    dataSet.Tables[this.TableName].Rows[this.indexSelectedRow][cInfo.ColumName] = DBNull.Value;
                    updateIsSuccessfull = true;
                }
                else
                {
                    if (dataSet.Tables[this.TableName].Rows[this.indexSelectedRow][cInfo.ColumName].ToString() != cInfo.Value)
                    {
                        dataSet.Tables[this.TableName].Rows[this.indexSelectedRow][cInfo.ColumName] = cInfo.Value;
                        updateIsSuccessfull = true;
                    }
                }
            }
            if (updateIsSuccessfull)
            {
                dataSet.Tables[this.TableName].Rows[this.indexSelectedRow].EndEdit();
            }
        }

        public DataSet getDataSource()
        {
            return dataSet;
        }

        public void loadData()
        {
            // Fill opens and closes the closed connection by itself, and adds the rows to any rows
            // already in the table, matching them by key when the table has a primary key.
            // reLoadData clears the DataSet first to avoid doubled rows.
            adapter.Fill(dataSet, tableName);
        }

        public void reLoadData()
        {
            // Relations, constraints and tables are removed, the table is filled again with a
            // fresh schema, and the reload flag makes getWorkView build a view over the new table.
            clearDataSet();
            loadData();
            DataModelReloaded = true;
        }

        private void clearDataSet()
        {
            dataSet.Relations.Clear();//обязательно здесь, так как оначале очищается транзакция,
            //а об очистке связей при отсутствии транзакции и речи быть не может, то есть - возникает ошибка.
            for (int i = 0; i < dataSet.Tables.Count; i++)
            {
                // Constraints of every table are removed before the tables themselves, because a
                // table still involved in a constraint cannot be removed from the set.
                dataSet.Tables[i].Constraints.Clear();
            }
            dataSet.Tables.Clear();
        }

        public void ApplyChanges()
        {
            // Acts on every table and row of the DataSet, not only on the last changed row.
            dataSet.AcceptChanges();
        }

        public void CancelChanges()
        {
            // Undoes every pending change in the whole DataSet, including rows added since the
            // last accept.
            dataSet.RejectChanges();
        }

        public String getModelId()
        {
            // The string form of the model's hash code, set in configDataModel. insertIdInRow and
            // updateModelId write it into MODEL_ID.
            return dataModelId;
        }

        /// <summary>
        /// возвращает пометку на удаление(не физическое)
        /// </summary>
        public Boolean cancelAccountRow(Int32 numRow)
        {
            // Changes the mark to '0' only when the current mark is neither "0" nor "1", for
            // example from "2". The user id is then stamped and true is returned. Any other mark
            // is left as it is and false is returned.
            DataRow row = getRow(numRow);
            if (row[StateRowFieldName].ToString() != "0")
            {
                if (row[StateRowFieldName].ToString() != "1")
                {
                    row[StateRowFieldName] = '0';
                    updateUserId(numRow);
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Пометка на удаление(не физическое)
        /// </summary>
        public Boolean accountRow(Int32 numRow)
        {
            // Changes the mark to '2' when the current mark is neither "2" nor "1", for example
            // from "0". The user id is then stamped and true is returned.
            DataRow row = getRow(numRow);
            if (row[StateRowFieldName].ToString() != "2")
            {
                if (row[StateRowFieldName].ToString() != "1")
                {
                    row[StateRowFieldName] = '2';
                    updateUserId(numRow);
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Возвращает строку в прежнюю стадию - updated
        /// </summary>
        public Boolean cancelDelRow(Int32 numRow)
        {
            // Changes the mark to '0' only when the current mark is neither "0" nor "2", for
            // example from "1". The user id is then stamped and true is returned.
            DataRow row = getRow(numRow);
            if (row[StateRowFieldName].ToString() != "0")
            {
                if (row[StateRowFieldName].ToString() != "2")
                {
                    row[StateRowFieldName] = '0';
                    updateUserId(numRow);
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// With canUseOldVersion set, the row is deleted from the DataSet. Without it, the row is
        /// marked '1', but only when the mark is neither "1" nor "2", and the user id is stamped.
        /// </summary>
        public Boolean deleteRow(Int32 numRow, Boolean canUseOldVersion)
        {
            if (canUseOldVersion)
            {
                // Physical delete. For an Added row, Delete removes it at once, so EndEdit is
                // called on the row itself, not on the row now at numRow. Otherwise the row remains
                // in the table as Deleted, and an Update sends it to the database.
                DataRow row = dataSet.Tables[this.TableName].Rows[numRow];
                row.Delete();
                row.EndEdit();

                // The selection stays on the same position; after an Added row was removed, that
                // position now holds the row that followed it.
                indexSelectedRow = numRow;

                return true;
            }
            else
            {
                DataRow row = getRow(numRow);
                if (row[StateRowFieldName].ToString() != "1")
                {
                    if (row[StateRowFieldName].ToString() != "2")
                    {
                        row[StateRowFieldName] = '1';
                        updateUserId(numRow);
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
        }

        public void UpdateData(UpdateType updateType)
        {
            // GetChanges returns null when nothing is pending, and updateDataSet treats null as
            // nothing to do.
            DataSet dsCopy = dataSet.GetChanges();
            updateDataSet(updateType, dsCopy);
        }

        /// <summary>
        /// Opens the model's connection and binds the update, insert and delete commands to one
        /// transaction, then sends the inserted, modified and deleted rows of the tableName table
        /// in dsCopy. Errors are shown in a message box and not rethrown.
        /// </summary>
        public void updateDataSet(UpdateType updateType, DataSet dsCopy)
        {
            if (dsCopy != null)
            {

                connection.Open();
                FbTransaction tr = connection.BeginTransaction();
                adapter.UpdateCommand.Transaction = tr;
                adapter.InsertCommand.Transaction = tr;
                adapter.DeleteCommand.Transaction = tr;
                try
                {
                    adapter.Update(dsCopy, tableName);
                    tr.Commit();
                    try
                    {
                        // Only the selected row of the model's own DataSet is accepted. Other
                        // changed rows stay pending until ApplyChanges, and an out-of-range
                        // selection is ignored.
                        dataSet.Tables[tableName].Rows[indexSelectedRow].AcceptChanges();
                    }
                    catch (IndexOutOfRangeException outEx)
                    {
                    }
                }
                catch (SystemException sysExc)
                {
                    // A SystemException (a provider error too) shows the message for the kind of
                    // update; the transaction is then rolled back and the pending changes rejected.
                    if (updateType == UpdateType.DELETE)
                    {
                        MessageBox.Show("Удаление строки, на которую есть внешние ссылки, невозможно",
                                        "Внимание",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("Изменен внешний справочник.Откройте этот справочник еще раз",
                                        "Внешние изменения",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                    tr.Rollback();
                    dataSet.RejectChanges();
                }
                catch (Exception exc)
                {
                    // DELETE shows the same message as the SystemException branch, while INSERT
                    // and UPDATE show the full exception text. For any type, the transaction is
                    // then rolled back and the DataSet changes are rejected.
                    switch (updateType)
                    {
                        case UpdateType.DELETE:
                            MessageBox.Show("Удаление строки, на которую есть внешние ссылки, невозможно",
                                            "Внимание",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation);
                            break;
                        case UpdateType.INSERT:
                            MessageBox.Show(exc.ToString(),
                                            "Error in DataModel.UpdateData",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            break;
                        case UpdateType.UPDATE:
                            MessageBox.Show(exc.ToString(),
                                            "Error in DataModel.UpdateData",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            break;
                    }
                    tr.Rollback();
                    dataSet.RejectChanges();
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Метод возращает index нового строки в return parameter. 
        /// Этот index можно использовать для updates нового строки.
        /// </summary>
        public Int32 InsertEmptyRow()
        {
            // The row is added with "-1" as a temporary id, and insertIdInRow then replaces it
            // with an id from the database and stamps the model, user and main-table ids. The
            // returned value is the row's position in the table, so in a table with 3 rows the new
            // row gets index 3.
            DataRow newRow = dataSet.Tables[tableName].NewRow();
            newRow[TableIdFieldName] = "-1";
            dataSet.Tables[tableName].Rows.Add(newRow);
            int newRowNumber = dataSet.Tables[tableName].Rows.IndexOf(newRow);
            insertIdInRow(newRowNumber);
            return newRowNumber;
        }
        /// <summary>
        /// Этодолжен быть запас по производительности,так как по идее нужно найти 1-ю строку.
        /// Этот метод используется исключительно для поиска ключевой строки.
        /// возращает first DataRow in DataSet который соотвествует заданному значангию fieldValue
        /// 
        /// </summary>
        public DataRow findFirstRow(string fieldName, String fieldValue)
        {
            // The value is placed unquoted into the filter, which suits numeric keys, as in
            // "ID_ABC = 42". No match gives null.
            DataRow[] rows = dataSet.Tables[this.TableName].Select(fieldName + " = " + fieldValue);
            if (rows.Length > 0)
            {
                return rows[0];
            }
            else
            {
                return null;
            }
        }

        public DataRow findFirstRow(string fieldName, String fieldValue, String typeNameFromMyTypes)
        {
            // Text values are quoted, as in "NAME = 'x'". Any other type name falls back to the
            // unquoted lookup.
            if ((typeNameFromMyTypes == "VARCHAR") || (typeNameFromMyTypes == "VARCHAR"))
            {
                DataRow[] rows = dataSet.Tables[this.TableName].Select(fieldName + " = '" + fieldValue + "'");
                if (rows.Length > 0)
                {
                    return rows[0];
                }
                else
                {
                    return null;
                }
            }
            else return findFirstRow(fieldName, fieldValue);
        }

        ///returns index on a row within a DataSet
        public int findRow(DataRow row)
        {
            // Returns -1 for a row that is not in the table, or for null.
            return dataSet.Tables[this.TableName].Rows.IndexOf(row);
        }

        protected String getNewIdValue()
        {
            // Runs the id query from sqlTxts in its own transaction and returns the result as a
            // string. The connection must be closed on entry, and it is closed again in finally.
            connection.Open();
            try
            {
                FbTransaction tr = connection.BeginTransaction();
                FbCommand getIdCmd = new FbCommand(sqlTxts.getIdSql(), connection, tr);
                return getIdCmd.ExecuteScalar().ToString();
            }
            finally
            {
                connection.Close();
            }
        }

        public void updateUserId(int numRow)
        {
            DataRow row = getRow(numRow);
            // Stamps the current user id and ends the edit.
            row[TableUserIdFieldName] = autSys.getIdUser();
            row.EndEdit();
        }

        public void updateModelId(int numRow)
        {
            DataRow row = getRow(numRow);
            // Stamps MODEL_ID without calling EndEdit.
            row[TableModelIdFieldName] = getModelId();
        }

        public void updateIdMainTable(int numRow)
        {
            // Master models have no main-table id, so nothing is written for them.
            if ((idMainTable != null) && (idMainTable != ""))
            {
                DataRow row = getRow(numRow);
                row[nameIdFieldInMainTable] = idMainTable;
            }
        }

        public void insertIdInRow(int numRow)
        {
            // Each call fetches an id from the database through getNewIdValue.
            String id = getNewIdValue();
            DataRow row = getRow(numRow);
            row[TableIdFieldName] = id;
            row[TableModelIdFieldName] = getModelId();
            row[TableUserIdFieldName] = autSys.getIdUser();
            updateIdMainTable(numRow);
        }


        /// <summary>
        /// При edit'ировании следует расчитывать на индекс в данном месте, и вызывать EndEdit.
        /// </summary>
        public void endEditRow(int numRow)
        {
            DataRow row = getRow(numRow);
            row.EndEdit();
        }

        public DataView getWorkView()
        {
            // A new view is made when none exists yet or after a reload. Sort and filter settings
            // of the previous view are then lost.
            if ((workView==null)||Reloaded)
            {
                workView = new DataView(dataSet.Tables[this.TableName]);
            }
            return workView;
        }


        /// <summary>
        /// This is what we hook a CBox, grid or LBox in a GUI.
        /// </summary>
        public BindingSource getBindingDataSet()
        {
            // Each call creates a new BindingSource over the DataSet table. Controls bound earlier
            // keep their own source, and only the newest one is stored.
            workBinding = new BindingSource();
            workBinding.DataSource = getDataSource();
            workBinding.DataMember = this.TableName;
            return workBinding;
        }

        public DataRow getRow(int rowIndex)
        {
            // Throws IndexOutOfRangeException for an index outside the table's rows.
            return dataSet.Tables[tableName].Rows[rowIndex];
        }

        private void correctIdMainTableIfEmptyMainTable()
        {
            // Turns an empty id into "-1" before it is bound as the integer main-id parameter.
            // Callers check it for null first.
            if (IdMainTable.Length == 0) idMainTable = "-1";
        }

        /// <summary>
        /// Можно использовать и для insert type(объединяя этот type в маскимально допистимом их гамме)
        /// </summary>
        public static Boolean fillDataSet(FbConnection fbcConnect, ref FbDataAdapter adapter, ref DataSet reportDataSet, String loadedTableName)
        {
            // Removes the rows of every table in reportDataSet, opens the connection and fills
            // loadedTableName. Any exception returns false; the connection is closed only on
            // success.
            try
            {
                reportDataSet.Clear();
                fbcConnect.Open();
                adapter.Fill(reportDataSet, loadedTableName);
            }
            catch (Exception exc)
            {
                return false;
            }
            fbcConnect.Close();
            return true;
        }

        public static Boolean createDataAdapterForSelect(FbConnection fbcConnect, ref string sqlText, ref ParamValues paramValues, out FbDataAdapter adapter)
        {
            try
            {
                // The command gets one "@"-prefixed parameter per key. The connection is not
                // opened here; a later Fill through the adapter does that.
                FbCommand sqlSelectCommand = new FbCommand(sqlText, fbcConnect);
                foreach (String key in paramValues.getKeys())
                {
                    FbParameter param = sqlSelectCommand.Parameters.Add(new FbParameter("@" + key, DefaultSqlTxts.getTypeFromString(paramValues[key].Type.Name)));
                    param.Value = paramValues[key].Value;
                }
                adapter = new FbDataAdapter(sqlSelectCommand);
            }
            catch (Exception exc)
            {
                adapter = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Используется в первом конструкторе
        /// </summary>
        public void configDataAdapter()
        {
            FbParameter param, paramIns = null, paramUpd = null, paramSel = null, paramDel = null;
            FbCommand selCmd, insCmd, delCmd, updCmd;
            // getQueryAndCreateCommand, createIfNotExistsFieldsInfo and setCommandToAdapter run
            // before the parameters are added. The insert and update parameters are added through
            // adapter.UpdateCommand, so the adapter has to be installed first.
            getQueryAndCreateCommand(out selCmd, out insCmd, out delCmd, out updCmd);
            createIfNotExistsFieldsInfo();
            setCommandToAdapter(ref selCmd, ref insCmd, ref delCmd, ref updCmd);
            createParamForSelectCommand(ref paramSel, ref selCmd);
            createParamForInsertUpdateCommand(ref paramIns, ref paramUpd, ref insCmd);
            createParamForDeleteCommand(ref paramDel, ref delCmd);
        }

        private void createParamForDeleteCommand(ref FbParameter paramDel, ref FbCommand delCmd)
        {
            // The delete command binds the current value of ID_<table> as an integer.
            paramDel = delCmd.Parameters.Add(new FbParameter("@" + TableIdFieldName, FbDbType.Integer, 0));
            paramDel.SourceColumn = TableIdFieldName;
            paramDel.SourceVersion = DataRowVersion.Current;
        }

        private void createParamForInsertUpdateCommand(ref FbParameter paramIns, ref FbParameter paramUpd, ref FbCommand insCmd)
        {
            // Adds one parameter per field to both the insert and the update command, named "@"
            // plus the field name and taking the current value of the column with that name.
            for (int i = 0; i < sqlTxts.sqlFieldsInfoArray.Length; i++)
            {
                paramIns = insCmd.Parameters.Add(new FbParameter("@" + sqlTxts.sqlFieldsInfoArray[i].name, sqlTxts.sqlFieldsInfoArray[i].type, sqlTxts.sqlFieldsInfoArray[i].size));
                paramIns.SourceColumn = sqlTxts.sqlFieldsInfoArray[i].name;
                paramIns.SourceVersion = DataRowVersion.Current;
                paramUpd = adapter.UpdateCommand.Parameters.Add(new FbParameter("@" + sqlTxts.sqlFieldsInfoArray[i].name, sqlTxts.sqlFieldsInfoArray[i].type, sqlTxts.sqlFieldsInfoArray[i].size));
                paramUpd.SourceColumn = sqlTxts.sqlFieldsInfoArray[i].name;
                paramUpd.SourceVersion = DataRowVersion.Current;
            }
        }

        private void createParamForSelectCommand(ref FbParameter paramSel, ref FbCommand selCmd)
        {
            // Every select gets @curprogdate from the authorization system. A detail model also
            // gets the main-table id under its column name, with an empty id replaced by "-1".
            paramSel = selCmd.Parameters.Add(new FbParameter("@curprogdate", FbDbType.Date, 0));
            paramSel.Value = autSys.getCurProgDate();
            if (this.TypeDataModel == DataModelType.DetailTableModel &&
                this.IdMainTable != null)
            {
                paramSel = selCmd.Parameters.Add(new FbParameter("@" + NameIdFieldInMainTable, FbDbType.Integer, 0));
                correctIdMainTableIfEmptyMainTable();
                paramSel.Value = IdMainTable;
            }
            FilterModel filter = sqlTxts.getCurrentFilterModel();
            if (filter.canUseFilter() && filter.getExpressionForQuery().Length > 0)
            {
                // Filter entries marked as auto-fill get no parameter.
                foreach (String key in filter.getKeys())
                {
                    if (!filter[key].IsAutoFill)
                    {
                        // BETWEEN needs two parameters, key+"beg" for the lower value and
                        // key+"end" for the upper value. Any other operation gets one parameter
                        // named after the key.
                        if (filter[key].SqlOperation == SqlOperations.BETWEEN)
                        {
                            paramSel = selCmd.Parameters.Add(new FbParameter("@" + key + "beg", DefaultSqlTxts.getTypeFromString(filter[key].Type.Name), filter[key].LengthValue));
                            paramSel.Value = filter[key].LessValue;
                            paramSel = selCmd.Parameters.Add(new FbParameter("@" + key + "end", DefaultSqlTxts.getTypeFromString(filter[key].Type.Name), filter[key].LengthValue));
                            paramSel.Value = filter[key].GreaterValue;
                        }
                        else
                        {
                            paramSel = selCmd.Parameters.Add(new FbParameter("@" + key, DefaultSqlTxts.getTypeFromString(filter[key].Type.Name), filter[key].LengthValue));
                            if (filter[key].SqlOperation != SqlOperations.LIKE)
                            {
                                paramSel.Value = filter[key].Value;
                            }
                            else
                                if (filter[key].SqlOperation == SqlOperations.LIKE)
                                {
                                    // LIKE values are upper-cased before binding.
                                    paramSel.Value = filter[key].Value.ToUpper();
                                }
                        }
                        // The charset is set on the last parameter added for the key, so a BETWEEN
                        // entry sets it only on the "end" parameter.
                        paramSel.Charset = FbCharset.Windows1251;
                    }
                }
            }
        }

        private void setCommandToAdapter(ref FbCommand selCmd, ref FbCommand insCmd, ref FbCommand delCmd, ref FbCommand updCmd)
        {
            // The adapter is created from the select text, and its select command is then replaced
            // by selCmd, the command object that receives the parameters afterwards.
            adapter = new FbDataAdapter(selCmd.CommandText, connection);
            adapter.SelectCommand = selCmd;
            adapter.InsertCommand = insCmd;
            adapter.DeleteCommand = delCmd;
            adapter.UpdateCommand = updCmd;
        }

        private void createIfNotExistsFieldsInfo()
        {
            // Field descriptions are created only when the array is null or empty.
            if (sqlTxts.sqlFieldsInfoArray == null || sqlTxts.sqlFieldsInfoArray.Length == 0)
                sqlTxts.createFieldsInfo();
        }

        private void getQueryAndCreateCommand(out FbCommand selCmd, out FbCommand insCmd, out FbCommand delCmd, out FbCommand updCmd)
        {
            // getSelectSql gets true for master models and false for detail models.
            selCmd = new FbCommand(sqlTxts.getSelectSql(TypeDataModel == DataModelType.SingleTableModel), connection);
            insCmd = new FbCommand(sqlTxts.getInsertSql(), connection);
            delCmd = new FbCommand(sqlTxts.getDeleteSql(), connection);
            updCmd = new FbCommand(sqlTxts.getUpdateSql(), connection);
        }

        public AutorisationSystem getAutorisationSystem()
        {
            return autSys;
        }

        public void setDataModelId(string id)
        {
            dataModelId = id;
        }

        private void configDataModel(string tableName,
                                     SqlTxts sqlTxts,
                                     FbConnection connect,
                                     ref AutorisationSystem aus)
        {
            autSys = aus;
            dataSet = new DataSet();
            // Sets the fields that configDataAdapter reads (authorization system, DataSet, model
            // id, table name, connection and sqlTxts) before calling it.
            setDataModelId("" + GetHashCode());
            this.tableName = tableName;
            connection = connect;
            this.sqlTxts = sqlTxts;
            configDataAdapter();
        }

        /// <summary>
        /// For master table only.
        /// </summary>
        public DataModel(string tableName,
                         SqlTxts sqlTxts,
                         FbConnection connect,
                         ref AutorisationSystem aus)
        {
            // typeDataModel is assigned after configDataModel. While the adapter is built it still
            // holds the default value 0, which is SingleTableModel.
            configDataModel(tableName, sqlTxts, connect, ref aus);
            this.typeDataModel = DataModelType.SingleTableModel;
        }

        /// <summary>
        /// For subModels only, config data as subModel
        /// </summary>
        public DataModel(string nameIdFieldMainTable,
                        string idInMainTable,
                         string tableName,
                         SqlTxts sqlTxts,
                         FbConnection connect,
                         ref AutorisationSystem aus)
        {
            // The type and the main-table id are set before configDataModel, because
            // configDataAdapter reads both to choose the select text and to bind the main-table id
            // parameter.
            this.typeDataModel = DataModelType.DetailTableModel;
            this.nameIdFieldInMainTable = nameIdFieldMainTable;
            this.idMainTable = idInMainTable;
            configDataModel(tableName, sqlTxts, connect, ref aus);
        }

    }
}
