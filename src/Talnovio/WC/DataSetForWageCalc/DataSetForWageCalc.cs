/*
 * Builds an in-memory DataSet for a wage calculation and answers the calculation's lookups and
 * writes against it. Empty tables are created from the SQLFIELDSINFOARRAY field descriptions.
 * Rate, reference and balance tables are then filled from the database through IOpenSelect, and
 * per-employee tables are added or cleared between employees. Getter methods read rates, social
 * standards, balances and finance-source fields back out by date and id, using DataTable.Select
 * expressions built by string concatenation. Writer methods append accrual, deduction, tax and
 * NFZP rows to JOURNALCALCZP, split calculated taxes across finance sources, and turn the journal
 * into a two-sided report DataSet for a grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.DataSetForWageCalc
{
    /// <summary>
    /// Holds the calculation DataSet, the IOpenSelect used for every database read and delete, the
    /// field-description model that table structures are built from, and the calculation date.
    /// Every table is reached by its name string. DataSet.Tables returns null for a name that
    /// createStructures did not create, so the call that follows then throws
    /// NullReferenceException.
    /// </summary>
    public class DataSetForWageCalc
    {
        /// <summary>
        /// Инспользуемый DataSet для расчета ЗП
        /// </summary>
        public DataSet dSWageCalc;
        /// <summary>
        /// Ссылка на внешний интерфейс, содержащейся стандартные функции
        /// </summary>
        public IOpenSelect openSelectFunctions;
        /// <summary>
        /// SQLS для таблиц в клиенте
        /// </summary>
        DataModel sqlsModel;
        /// <summary>
        /// Дата расчета ЗП
        /// </summary>
        DateTime dater;
        /// <summary>
        /// DateWageCalc
        /// </summary>
        public DateTime DATER
        {
            // Only the constructors set this value, from the first CURDATECALCZP row. Both
            // AddRecordFromSumsnuToJournalcaczp overloads stamp it into the DATER column, while
            // the tax and NFZP writers take the date as a parameter instead.
            get { return dater; }
        }

        /// <summary>
        /// Конструктор для Dataset для расчета ЗП
        /// </summary>
        /// <param name="openSelectFunction"></param>
        public DataSetForWageCalc(ref IOpenSelect openSelectFunction)
        {
            // The reference is copied into the field, so reassigning the caller's ref variable
            // later does not change which IOpenSelect this instance uses.
            openSelectFunctions = openSelectFunction;
            dSWageCalc = new DataSet();
            // The order of these steps is required. sqlsModel must exist before createStructures
            // because every table is built from it. The tables must exist before any rows are
            // copied, because addRowsInDSWC finds its target by name. getDateCalcZP needs the
            // CURDATECALCZP rows loaded by the rate step.
            sqlsModel = openSelectFunctions.getDataModelForTable("SQLFIELDSINFOARRAY");
            createStructures();
            addAllStavkiForCalc();
            // getDateCalcZP indexes the first CURDATECALCZP row. If that database table returned
            // no rows, the local table stays empty and the constructor throws here.
            dater = getDateCalcZP();
        }

        /// <summary>
        /// Конструктор для Dataset для расчета ЗП
        /// </summary>
        /// <param name="openSelectFunction"></param>
        public DataSetForWageCalc(ref IOpenSelect openSelectFunction,int i)
        {
            // This constructor runs the same sequence as the first one, but its loading step
            // covers only SNU with SNUDEPENDENCE and a few reference tables. The int argument only
            // selects this overload; its value is not read.
            openSelectFunctions = openSelectFunction;
            dSWageCalc = new DataSet();
            sqlsModel = openSelectFunctions.getDataModelForTable("SQLFIELDSINFOARRAY");
            createStructures();
            // With this loader, the tax, social-standard, SALDO, SOURCEFINANCE and NFZP tables
            // stay empty. Their getters then return their empty-table results: 0 for single values
            // and a single zero rate for rate lists.
            addAllStavkiForCalcForRecalcLastMonth();
            dater = getDateCalcZP();
        }
     
        /// <summary>
        /// Get dataSet для просмотра
        /// </summary>
        /// <returns> DataSet</returns>
        public DataSet getDataSetForWageCalc()
        {
            // Returns the field itself. Rows that callers add or clear through this DataSet are
            // seen by every lookup in this class.
            return dSWageCalc;
        }
        
        /// <summary>
        /// Создать таблицы в dataset
        /// </summary>
        void createStructures()
        {
            // Creates one empty table per name, each with columns taken from sqlsModel. Every
            // table name that later code indexes, loads or clears must be listed here. The one
            // exception is JOURNALCALCEDZP, which exists only in the separate report DataSet.
            String tablename = "GRAPH";
            addEmptyTableToDataSet(tablename);
            tablename = "SNU";
            addEmptyTableToDataSet(tablename);
            tablename = "SNUDEPENDENCE";
            addEmptyTableToDataSet(tablename);
            tablename = "SOTRUDNIK";
            addEmptyTableToDataSet(tablename);
            tablename = "TABEL";
            addEmptyTableToDataSet(tablename);
            tablename = "CONSTANTCH";
            addEmptyTableToDataSet(tablename);
            tablename = "ONCECH";
            addEmptyTableToDataSet(tablename);
            tablename = "PRIVILEGE";
            addEmptyTableToDataSet(tablename);
            tablename = "SOCL";
            addEmptyTableToDataSet(tablename);
            tablename = "PNTAX";
            addEmptyTableToDataSet(tablename);
            tablename = "OUTWORKTAX";
            addEmptyTableToDataSet(tablename);
            tablename = "SOCIALTAX";
            addEmptyTableToDataSet(tablename);
            tablename = "PENTAX";
            addEmptyTableToDataSet(tablename);
            tablename = "PENSIONTAX";
            addEmptyTableToDataSet(tablename);
            tablename = "MAXZP";
            addEmptyTableToDataSet(tablename);
            tablename = "MINZP";
            addEmptyTableToDataSet(tablename);            
            tablename = "PROGITMIN";
            addEmptyTableToDataSet(tablename);
            tablename = "JOURNALCALCZP";
            addEmptyTableToDataSet(tablename);
            tablename = "JOURNALNAK";
            addEmptyTableToDataSet(tablename);
            tablename = "CURDATECALCZP";
            addEmptyTableToDataSet(tablename);
            tablename = "TYPEOPERATIONDIV";
            addEmptyTableToDataSet(tablename);
            tablename = "TYPEOPERATIONMULT";
            addEmptyTableToDataSet(tablename);
            tablename = "TYPEGROUPSNU";
            addEmptyTableToDataSet(tablename);           
            tablename = "SALDO";
            addEmptyTableToDataSet(tablename);
            tablename = "TYPENFZP";
            addEmptyTableToDataSet(tablename); 
            tablename = "STAVKANFZP";
            addEmptyTableToDataSet(tablename);
            tablename = "SOURCEFINANCE";
            addEmptyTableToDataSet(tablename);
            tablename = "TYPEGROUPSNU";
            addEmptyTableToDataSet(tablename);            
            tablename = "ESVTAX";
            addEmptyTableToDataSet(tablename);
            tablename = "TYPEESV";
            addEmptyTableToDataSet(tablename);
            tablename = "STAVKAFORPOST";
            addEmptyTableToDataSet(tablename);
            tablename = "REMITTEE";
            addEmptyTableToDataSet(tablename);            
            tablename = "OPTIONSPROG";
            addEmptyTableToDataSet(tablename);
        }

        /// <summary>
        /// Добавить таблину в структуру DataSet
        /// </summary>
        /// <param name="tablename"></param>
        void addEmptyTableToDataSet(String tablename)
        {
            // The private overload always targets dSWageCalc. The public overload takes a DataSet
            // by ref, so the same structure can be built into another DataSet. The table name is
            // passed for both name arguments of createStructureForTableInDataSet.
            addEmptyTableToDataSet(tablename, ref dSWageCalc);
        }

        /// <summary>
        /// Метод, добавляющий таблицу в DataSEt
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="dSWageCalc"></param>
        public void addEmptyTableToDataSet(String tablename, ref DataSet dSWageCalc)
        {
            DataSetStructManager.createStructureForTableInDataSet(ref dSWageCalc, tablename, tablename
                              , sqlsModel);
        }

        /// <summary>
        /// Добавить Строки в таблицу
        /// </summary>
        /// <param name="dm"></param>
        void addRowsInDSWC(DataModel dm)
        {
            // Copies the rows of dm's table into the same-named table here and drops rows whose id
            // is already present. A one-column primary key on dm.TableIdFieldName is set only so
            // Rows.Find can detect ids. The key is removed at the end, so no key stays on the
            // table between calls.
            if (dSWageCalc.Tables[dm.TableName].PrimaryKey.Length==0)
            {
                DataColumn[] dc = new DataColumn[1];
                dc[0] = dSWageCalc.Tables[dm.TableName].Columns[dm.TableIdFieldName];
                dSWageCalc.Tables[dm.TableName].PrimaryKey = dc;
                
            }
            // Each destination column is copied by name from the source row. The source table must
            // contain every destination column, or the DataRow indexer throws ArgumentException;
            // extra source columns are ignored.
            foreach (DataRow curRow in dm.getDataSource().Tables[dm.TableName].Rows)
            {
                DataRow newRow = dSWageCalc.Tables[dm.TableName].NewRow();
                foreach (DataColumn column in dSWageCalc.Tables[dm.TableName].Columns)
                {
                    String columnName = column.ColumnName;
                    newRow[columnName] = curRow[columnName];
                }
                // A row whose id already exists is dropped, and the existing row keeps its old
                // values. Loading the same table twice, such as TYPEGROUPSNU in the stavki loaders
                // or a reloaded employee, adds nothing. To pick up changed database values, the
                // table must be cleared first, as getDataSetForVisualisationJournalcalc does for
                // SALDO.
                if(dSWageCalc.Tables[dm.TableName].Rows.Find(newRow[dm.TableIdFieldName])==null)
                    dSWageCalc.Tables[dm.TableName].Rows.Add(newRow);
            }
            // This check is always true at this point, because the key was set above if it was
            // missing. Any key is removed here, including one that existed before the call.
            if (dSWageCalc.Tables[dm.TableName].PrimaryKey.Length != 0)
            {
                dSWageCalc.Tables[dm.TableName].PrimaryKey =null;
            }
        }

        /// <summary>
        /// Добавляет строки в dataset для посчета ЗП соответсвующие ставке налога/страх что взяты из определенной таблице 
        /// </summary>
        /// <param name="tablename"></param>
        void addDataForRateFromTable(String tablename,ref List<ErrorInfo> errors)
        {
            // Reads the whole database table through an empty FilterModel and copies its rows in.
            // When the database table has no rows, nothing is copied and the local table stays
            // empty. The getters then treat it as having no rate for any date.
            DataModel dmPnTax = openSelectFunctions.getEmptyDataModelForTable(tablename);
            FilterModel fm = dmPnTax.getSqlTxts().createEmptyFilterModel();            
            // The empty data model is fetched first only to get its SQL texts and a blank
            // FilterModel. The real read then happens by table name with that filter.
            dmPnTax = openSelectFunctions.getDataModelWithFilterModelForTable(dmPnTax.TableName, ref fm);
            if (dmPnTax.getDataSource().Tables[dmPnTax.TableName].Rows.Count == 0)
            {
                ErrorInfo nError = new ErrorInfo();
                nError.errorMessage = "В БД таблица " + tablename + " не содержит ставок!";
            }
            else
            {
                addRowsInDSWC(dmPnTax);
            }
        }

        /// <summary>
        /// Добавляет в dataset строки для подсчета НУ и окончательного расчета что зависят от условий
        /// </summary>
        /// <param name="errors"></param>
        void addSnuForCondition(ref List<ErrorInfo> errors)
        {
            // SNU rows are copied first. SNUDEPENDENCE is then filled as a dependent model of the
            // loaded SNU model and copied too. Both steps are skipped when SNU has no rows.
            DataModel dmSnu = openSelectFunctions.getEmptyDataModelForTable("SNU");
            FilterModel fm = dmSnu.getSqlTxts().createEmptyFilterModel();
            dmSnu = openSelectFunctions.getDataModelWithFilterModelForTable("SNU", ref fm);
            if (dmSnu.getDataSource().Tables[dmSnu.TableName].Rows.Count == 0)
            {
                ErrorInfo nError = new ErrorInfo();
                nError.errorMessage = "В БД  таблица SNU не содержит ставок!";
            }
            else
            {
                addRowsInDSWC(dmSnu);

                List<String> dependenceSnuModel = new List<string>();
                dependenceSnuModel.Add("SNUDEPENDENCE");
                openSelectFunctions.fillDependedDataModelsForDataModel(ref dmSnu, dependenceSnuModel);
                DataModel dmSnuDependence = dmSnu.getDependedModel("SNUDEPENDENCE");
                addRowsInDSWC(dmSnuDependence);
            }

        }

        /// <summary>
        /// Добавить строки для всех ставок для постоянных условий КРОМЕ ДЛЯ СОТРУДНИКА
        /// </summary>
        public void addAllStavkiForCalc()
        {
            // Loads every shared reference and rate table used by the full calculation, for all
            // employees at once. Employee-specific rows come later through
            // addSotrudnikForCondition. The errors variable is set to null before each call, and
            // none of these loaders reads it or adds to it.
            List<ErrorInfo> errors = new List<ErrorInfo>();
            errors = null;
            addSnuForCondition(ref errors);
            errors = null;
            addDataForRateFromTable("PNTAX", ref errors);
            errors = null;
            addDataForRateFromTable("OUTWORKTAX", ref errors);
            errors = null;
            addDataForRateFromTable("SOCIALTAX", ref errors);
            errors = null;
            addDataForRateFromTable("PENTAX", ref errors);
            errors = null;
            addDataForRateFromTable("PENSIONTAX", ref errors);
            errors = null;
            addDataForRateFromTable("MINZP", ref errors);
            errors = null;
            addDataForRateFromTable("MAXZP", ref errors);
            errors = null;
            addDataForRateFromTable("PROGITMIN", ref errors);
            errors = null;
            addDataForRateFromTable("SOCL", ref errors);
            errors = null;            
            // CURDATECALCZP must be among these loads, because the constructor reads the
            // calculation date from it right after this method returns.
            addDataForRateFromTable("CURDATECALCZP", ref errors);
            errors = null;
            addDataForRateFromTable("TYPEOPERATIONDIV", ref errors);
            errors = null;
            addDataForRateFromTable("TYPEOPERATIONMULT", ref errors);
            errors = null;            
            addDataForRateFromTable("TYPEGROUPSNU", ref errors);
            errors = null;            
            addDataForRateFromTable("SALDO", ref errors);
            errors = null;            
            addDataForRateFromTable("GRAPH", ref errors);
            errors = null;            
            addDataForRateFromTable("TYPENFZP", ref errors);
            errors = null;            
            addDataForRateFromTable("STAVKANFZP", ref errors);
            errors = null;            
            addDataForRateFromTable("SOURCEFINANCE", ref errors);
            errors = null;            
            // TYPEGROUPSNU was already loaded above. This second pass adds no rows, because
            // addRowsInDSWC skips ids it already holds.
            addDataForRateFromTable("TYPEGROUPSNU", ref errors);
            errors = null;            
            addDataForRateFromTable("ESVTAX", ref errors);
            errors = null;
            addDataForRateFromTable("TYPEESV", ref errors);
            errors = null;            
            addDataForRateFromTable("STAVKAFORPOST", ref errors);
            errors = null;            
            addDataForRateFromTable("OPTIONSPROG", ref errors);
        }
        /// <summary>
        /// Добавить строки для всех ставок для постоянных условий КРОМЕ ДЛЯ СОТРУДНИКА
        /// </summary>
        public void addAllStavkiForCalcForRecalcLastMonth()
        {
            // The reduced loader copies only SNU/SNUDEPENDENCE, the calculation date, the two
            // operation-type tables, TYPEGROUPSNU and GRAPH. Everything the rate getters and SALDO
            // lookups need stays empty.
            List<ErrorInfo> errors = new List<ErrorInfo>();
            errors = null;
            addSnuForCondition(ref errors);
            errors = null;
            addDataForRateFromTable("CURDATECALCZP", ref errors);
            errors = null;
            addDataForRateFromTable("TYPEOPERATIONDIV", ref errors);
            errors = null;
            addDataForRateFromTable("TYPEOPERATIONMULT", ref errors);
            errors = null;
            addDataForRateFromTable("TYPEGROUPSNU", ref errors);
            errors = null;
            addDataForRateFromTable("GRAPH", ref errors);
            errors = null;
            addDataForRateFromTable("TYPEGROUPSNU", ref errors);

        }


        /// <summary>
        /// Добавить курент дате в датасет
        /// </summary>
        public void addCurdatecalczpForCondition()
        {
            // Rows whose ids are already in CURDATECALCZP are skipped, and dater is not read
            // again. A changed calculation date in the database therefore does not change DATER on
            // this instance.
            DataModel dmCur = openSelectFunctions.getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel fm = dmCur.getSqlTxts().createEmptyFilterModel();
            dmCur = openSelectFunctions.getDataModelWithFilterModelForTable("CURDATECALCZP", ref fm);
            addRowsInDSWC(dmCur);
        }

        /// <summary>
        /// Загружает в dataset инфу по определенному сотруднику
        /// </summary>
        /// <param name="idSotrudnik"> id_sotrudnik</param>
        /// <param name="errors"> Список ошибок</param>
        public void addSotrudnikForCondition(int idSotrudnik, out List<ErrorInfo> errors)
        {
            // Reads one employee filtered by ID_SOTRUDNIK equal to idSotrudnik. When found, it
            // fills the TABEL, CONSTANTCH, ONCECH, PRIVILEGE and JOURNALNAK rows for that same id
            // as dependents and copies all six tables in. errors is always a new list; it gets one
            // entry only when the employee is not found, and then no table is touched.
            errors = new List<ErrorInfo>();

            DataModel dmSotrudnik = openSelectFunctions.getEmptyDataModelForTable("SOTRUDNIK");
            //Создать фильтр 
            FilterModel fm = dmSotrudnik.getSqlTxts().createEmptyFilterModel();

            fm["ID_SOTRUDNIK"].SqlOperation = SqlOperations.Eguals;
            ((ColumnValueInfo)fm["ID_SOTRUDNIK"]).Value = idSotrudnik.ToString();
            dmSotrudnik = openSelectFunctions.getDataModelWithFilterModelForTable("SOTRUDNIK",ref fm);
            if (dmSotrudnik.getDataSource().Tables[dmSotrudnik.TableName].Rows.Count == 0)
            {
                ErrorInfo nError = new ErrorInfo();
                nError.errorMessage = "Сотрудник не загружен !";
                errors.Add(nError);
            }
            else
            {
                List<String> dependenceSotrudnikModel = new List<string>();
                dependenceSotrudnikModel.Add("TABEL");
                dependenceSotrudnikModel.Add("CONSTANTCH");
                dependenceSotrudnikModel.Add("ONCECH");
                dependenceSotrudnikModel.Add("PRIVILEGE");
                dependenceSotrudnikModel.Add("JOURNALNAK");
                openSelectFunctions
                    .fillDependedDataModelsForDataModelSelectId(ref dmSotrudnik
                                      , dependenceSotrudnikModel
                                      , idSotrudnik.ToString());
                DataModel dmTabelForSotrudnik
                    = dmSotrudnik.getDependedModel("TABEL");
                DataModel dmConstanchSotrudnik
                    = dmSotrudnik.getDependedModel("CONSTANTCH");
                DataModel dmOncechSotrudnik
                    = dmSotrudnik.getDependedModel("ONCECH");
                DataModel dmPrivilegeSotrudnik
                    = dmSotrudnik.getDependedModel("PRIVILEGE");
                DataModel dmJournakForSotrudnik
                    = dmSotrudnik.getDependedModel("JOURNALNAK");
                // addRowsInDSWC keeps rows already present, so rows from a previous employee stay
                // in these six tables. Calling clearDataFromSotrudnik between employees keeps them
                // holding only the current employee.
                addRowsInDSWC(dmSotrudnik);
                addRowsInDSWC(dmTabelForSotrudnik);
                addRowsInDSWC(dmConstanchSotrudnik);
                addRowsInDSWC(dmOncechSotrudnik);
                addRowsInDSWC(dmJournakForSotrudnik);
                addRowsInDSWC(dmPrivilegeSotrudnik);
            }
        }

        /// <summary>
        /// Copies six models the caller has already loaded, with no database access and no check
        /// that they belong to one employee. Each model must be non-null, and its data source must
        /// contain a table named like the model.
        /// </summary>
        public void addSotrudnikForCondition(ref DataModel dmSotrudnik
                                                     , ref DataModel dmTabelForSotrudnik
                                                     , ref DataModel dmConstanchSotrudnik
                                                     , ref DataModel dmOncechSotrudnik
                                                     , ref DataModel dmJournakForSotrudnik
                                                     , ref DataModel dmPrivilegeSotrudnik)
        {
            addRowsInDSWC(dmSotrudnik);
            addRowsInDSWC(dmTabelForSotrudnik);
            addRowsInDSWC(dmConstanchSotrudnik);
            addRowsInDSWC(dmOncechSotrudnik);
            addRowsInDSWC(dmJournakForSotrudnik);
            addRowsInDSWC(dmPrivilegeSotrudnik);
        }

        /// <summary>
        /// Метод возвращает запись dataRow про обьсния по сотруднику с ид
        /// p. s. в случае неверного ид  возвращает NULL
        /// </summary>
        /// <param name="id_sotrudnik"></param>
        /// <returns></returns>
        public DataRow getSotrundnikForDiscription(String id_sotrudnik)
        {
            DataRow res;
            // The id goes into the expression without quotes, so it must be numeric text. Only
            // employees already copied into SOTRUDNIK can be found; the first match is returned,
            // or null when there is none.
            DataRow[] mas = dSWageCalc.Tables["SOTRUDNIK"].Select("ID_SOTRUDNIK = " + id_sotrudnik);
            if (mas.Length > 0)
            {
                res = mas[0];
            }
            else
            {
                res = null;
            }
            return res;
        }

        //--------------------- Данные для проряд операций -------------
        #region дополнительные данные из SOURCEFINANCE для проряд операций

        /// <summary>
        /// метод который возвращает значение поля из SOURCEFINANCE для определнного источника
        /// </summary>
        /// <param name="id_source"> ид источника финансирования</param>
        /// <param name="fieldName"> поле</param>
        /// <returns> значение поля</returns>
        public string getFieldValueFromSourceForIdSource(String id_source, String fieldName)
        {
            // Returns "" without any lookup when fieldName is empty. An empty id_source takes the
            // first row of the whole SOURCEFINANCE table instead of filtering. A missing id also
            // gives "". fieldName must be a SOURCEFINANCE column, or the row indexer throws
            // ArgumentException. Callers pass names from getTypeHosoperationFromTypeGroupCodesnu,
            // which yields "" for unknown groups.
            String resString = "";
            if (fieldName.Length > 0)
            {               
                DataRow[] curDATas;
                if (id_source.Length > 0)
                {
                    curDATas = dSWageCalc.Tables["SOURCEFINANCE"].Select("ID_SOURCEFINANCE = " + id_source);
                }
                else
                {
                    curDATas = dSWageCalc.Tables["SOURCEFINANCE"].Select();
                }
                if (curDATas.Length > 0)
                {
                    resString = curDATas[0][fieldName].ToString();
                }
                else
                {
                    resString = "";
                }
               
            }
            return resString;
        }
         #endregion
        //--------------------- Данные для проряд операций -------------

        /// <summary>
        /// Метод, получающий сальдо за меясяц за определения дату
        /// </summary>
        /// <param name="id_sotrudnik"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public double getSaldoLastMonth(String id_sotrudnik, DateTime date, out List<NUInfo> listSaldoPerSFin)
        {
            // The balance is the sum of SUMKRE minus SUMDEB over the SALDO rows for this employee
            // and date, and the same sum is kept per NAMESOURCE. Example: rows (SUMKRE 100, SUMDEB
            // 30, source A) and (SUMKRE 0, SUMDEB 20, no source) give a total of 50, with A = 70
            // and НЕТ = -20. Values that do not parse count as 0.
            double resVal = 0;
            DataTable dtSaldo = getDataSetForWageCalc().Tables["SALDO"];
            DataRow[] curSaldo
                      = dtSaldo
                        .Select("(ONDATESALDO = '" + date  + "') and (ID_SOTRUDNIK = " + id_sotrudnik + ")");

            Dictionary<string, double> keyValuesForIdSources = new Dictionary<string, double>();
            resVal = 0;
            foreach (DataRow curRow in curSaldo)
            {
                double sumDeb = 0;
                double sumKre = 0;
                double.TryParse(curRow["SUMDEB"].ToString(), out sumDeb);
                double.TryParse(curRow["SUMKRE"].ToString(), out sumKre);
                resVal = resVal + (sumKre - sumDeb);
                String nameSourceFin = curRow["NAMESOURCE"].ToString();
                // Rows without a source name are pooled under the key НЕТ, so they form one
                // per-source entry instead of being dropped.
                if (String.IsNullOrEmpty(nameSourceFin))
                {
                    nameSourceFin = "НЕТ";
                }
                if (keyValuesForIdSources.ContainsKey(nameSourceFin))
                {
                    double curValue = keyValuesForIdSources[nameSourceFin];
                    keyValuesForIdSources[nameSourceFin] = curValue + (sumKre - sumDeb);
                }
                else
                {
                    keyValuesForIdSources.Add(nameSourceFin
                                               , (sumKre - sumDeb));
                }
            }
            // Each returned entry sets only nameSFin and sumNU. The other NUInfo fields stay at
            // their defaults, so report rows built from this list carry no finance-source code.
            listSaldoPerSFin = new List<NUInfo>();
            foreach (String key in keyValuesForIdSources.Keys)
            {
                NUInfo curInfo = new NUInfo();
                curInfo.sumNU = keyValuesForIdSources[key];
                curInfo.nameSFin = key;
                listSaldoPerSFin.Add(curInfo);
            }

            return resVal;
        }

        /// <summary>
        /// Метод, получающий сальдо за меясяц за определения дату
        /// </summary>
        /// <param name="id_sotrudnik"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public double getSaldoLastMonth(String id_sotrudnik, DateTime date)
        {
            // Same total as the three-argument overload; the per-source breakdown is built and
            // then discarded.
            List<NUInfo> listNus;
            return getSaldoLastMonth(id_sotrudnik, date, out listNus);
        }

        public double getSaldoLastMonthForSoursfin(String id_sotrudnik, DateTime date, String id_sours)
        {
            // Adds up SUMKRE minus SUMDEB like getSaldoLastMonth, without the per-source list. A
            // non-empty id_sours adds an unquoted ID_SOURCEFINANCE condition, so it must be
            // numeric text. A null or empty id_sours sums every source for the employee and date.
            double resVal = 0;
            String addFilter = String.Empty;
            if (!String.IsNullOrEmpty(id_sours))
                addFilter = "(ONDATESALDO = '" + date 
                          + "') and (ID_SOTRUDNIK = " 
                          + id_sotrudnik + ") and (ID_SOURCEFINANCE = " 
                          + id_sours+" ) ";
            else
                addFilter = "(ONDATESALDO = '" + date 
                          + "') and (ID_SOTRUDNIK = " + id_sotrudnik + ") ";
            DataRow[] curSaldo
                      = getDataSetForWageCalc()
                        .Tables["SALDO"]
                        .Select(addFilter);
            resVal = 0;
            foreach (DataRow curRow in curSaldo)
            {
                double sumDeb = 0;
                double sumKre = 0;
                double.TryParse(curRow["SUMDEB"].ToString(), out sumDeb);
                double.TryParse(curRow["SUMKRE"].ToString(), out sumKre);
                resVal = resVal + (sumKre - sumDeb);
            }
            return resVal;
        }

        /// <summary>
        /// Метод, получающий список id_sours сальдо за меясяц для сотрудника
        /// </summary>
        /// <param name="id_sotrudnik"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public List<String> getListSoursfinSaldoLastMonthForSotr(String id_sotrudnik, DateTime date)
        {
            // Returns one entry per matching SALDO row. An id repeats when several rows share a
            // source, and a row without a source contributes "", because DBNull converts to an
            // empty string.
            List<String> listIdSourses = new List<String>();
            DataTable dtSaldo = getDataSetForWageCalc().Tables["SALDO"];
            DataRow[] curSaldo
                      = dtSaldo
                        .Select("(ONDATESALDO = '" + date 
                              + "') and (ID_SOTRUDNIK = " + id_sotrudnik + ") ");
            foreach (DataRow curRow in curSaldo)
            {
                listIdSourses.Add(curRow["ID_SOURCEFINANCE"].ToString());
            }
            return listIdSourses;
        }

        public DataSet getDataSetForVisualisationJournalcalc(string id_sotrudnik)
        {
            // Builds the report from everything currently in JOURNALCALCZP; those rows are not
            // filtered by id_sotrudnik, and only the balance lookups use the id. Accruals (CODESNU
            // above 2000) and deductions (below 2000) are listed and totalled first. SALDO is then
            // reloaded, and the opening balance at dater feeds the first summary.
            DataSet resDS;
            createStructureTableForVisualisationCalcedZP(out resDS);
            double sumNarahovano;
            List<NUInfo> listNuch;
            createListNuchZpAndCaclTotalSum(out listNuch, out sumNarahovano);
            double sumUtrimano;
            List<NUInfo> listUdr;
            createListUderZpAndCalcTotalSum(out listUdr, out sumUtrimano);

            resDS.Tables["JOURNALCALCEDZP"].Rows.Clear();

            // SALDO is emptied and re-read from the database so that balances written since
            // construction are seen. Without the Clear, addRowsInDSWC would keep the stale rows,
            // because their ids already exist.
            getDataSetForWageCalc().Tables["SALDO"].Clear();

            List<ErrorInfo> lstErro = new List<ErrorInfo>();
            addDataForRateFromTable("SALDO", ref lstErro);

            List<NUInfo> listSaldo;
            double saldoLastMonth = getSaldoLastMonth(id_sotrudnik, dater, out listSaldo);
            createFirstResumPart(resDS, sumNarahovano, sumUtrimano,
                                 saldoLastMonth, ref listSaldo);

            // After this call, listSaldo holds the per-source balances at dater plus one month.
            // That list, not the opening one, is what createAditionalPart prints under the
            // per-source heading. The closing total line is still computed from saldoLastMonth.
            double saldoEndOfMonth = getSaldoLastMonth(id_sotrudnik, dater.AddMonths(1),
                                                       out listSaldo);
            createAditionalPart(resDS, listNuch, sumNarahovano, listUdr, sumUtrimano,
                                saldoLastMonth, ref listSaldo);
            return resDS;
        }

        /// <summary>
        /// Passes an empty per-source list, so the closing block gets only its total line and no
        /// per-source rows.
        /// </summary>
        private static void createAditionalPart(DataSet ds, List<NUInfo> listNuch, double sumNarahovano, List<NUInfo> listUdr, double sumUtrimano, double saldoBegin)
        {
            List<NUInfo> listSaldoSFin = new List<NUInfo>();
            createAditionalPart(ds, listNuch, sumNarahovano, listUdr, sumUtrimano,
                                saldoBegin, ref listSaldoSFin);
        }

        /// <summary>
        /// Appends three blocks in this order: the detail caption, the side-by-side
        /// accrual/deduction block, and the closing payable block. Rows appear in the report in the
        /// order they are added.
        /// </summary>
        private static void createAditionalPart(DataSet ds, List<NUInfo> listNuch, double sumNarahovano, List<NUInfo> listUdr, double sumUtrimano, double saldoBegin, ref List<NUInfo> listSaldoSFin)
        {
            createAditionPartCaption(ds);
            createSnuBlock(ds, listNuch, sumNarahovano, listUdr, sumUtrimano);
            createResumAditionPartBlock(ds, sumNarahovano, sumUtrimano,
                                        saldoBegin,ref listSaldoSFin);
        }

        /// <summary>
        /// Passes an empty per-source list, so only the total line is written.
        /// </summary>
        private static void createResumAditionPartBlock(DataSet ds, double sumNarahovano
                                                                , double sumUtrimano, double saldoBegin)
        {
            List<NUInfo> listSaldoSFin = new List<NUInfo>();
            createResumAditionPartBlock(ds, sumNarahovano,
                                        sumUtrimano, saldoBegin,
                                        ref listSaldoSFin);
        }

        private static void createResumAditionPartBlock(DataSet ds, double sumNarahovano
                                                                  , double sumUtrimano, double saldoBegin
                                                                  ,ref List<NUInfo> listSaldoSFin)
        {
            // The payable amount is saldoBegin + sumNarahovano - sumUtrimano. Example: 50 + 1000 -
            // 180 = 870. Per-source rows follow only when listSaldoSFin is non-empty, after a
            // heading row.
            DataRow newRow = getNewRowForFilling(ds);
            newRow["CODEN"] = "";
            newRow["NAMEN"] = "Всего к выдаче : ";
            newRow["SN"] = saldoBegin + sumNarahovano - sumUtrimano;
            addNewRowToDataSet(ds, newRow);

            if (listSaldoSFin.Count > 0)
            {

                DataRow newRowSubsap = getNewRowForFilling(ds);
                newRowSubsap["CODEN"] = "";
                newRowSubsap["NAMEN"] = "по источникам:";
                addNewRowToDataSet(ds, newRowSubsap);
                foreach (NUInfo curSaldoInfo in listSaldoSFin)
                {
                    DataRow newRowSubSU = getNewRowForFilling(ds);
                    newRowSubSU["CODEN"] = curSaldoInfo.codeSFin;
                    newRowSubSU["NAMEN"] = curSaldoInfo.nameSFin;
                    newRowSubSU["SN"] = curSaldoInfo.sumNU;
                    addNewRowToDataSet(ds, newRowSubSU);
                }
            }
        }

        private static void createSnuBlock(DataSet ds, List<NUInfo> listNuch, double sumNarahovano
                                                     , List<NUInfo> listUdr, double sumUtrimano)
        {
            // Writes one row per index up to the longer of the two lists, with accrual cells on
            // the left (…N) and deduction cells on the right (…U). A side whose list is shorter
            // gets its total in the loop row at index equal to its count. Example: 3 accruals and
            // 1 deduction give rows 0–2, with the deduction total in row 1.
            int colCount = Math.Max(listUdr.Count, listNuch.Count);
            for (int i = 0; i < colCount; i++)
            {
                DataRow colRow = getNewRowForFilling(ds);
                if (i < listNuch.Count)
                {
                    colRow["CODEFN"] = listNuch[i].codeSFin;
                    colRow["DATEUN"] = listNuch[i].dateNU;
                    colRow["CODEN"] = listNuch[i].codeNU;
                    colRow["NAMEN"] = listNuch[i].nameNU;
                    colRow["WORKDAYS"] = listNuch[i].dayNU.ToString();
                    colRow["SN"] = listNuch[i].sumNU.ToString();
                }
                if (i < listUdr.Count)
                {
                    colRow["CODEFU"] = listUdr[i].codeSFin;
                    colRow["DATEUU"] = listUdr[i].dateNU;
                    colRow["CODEU"] = listUdr[i].codeNU;
                    colRow["NAMEU"] = listUdr[i].nameNU;
                    colRow["SU"] = listUdr[i].sumNU.ToString();                    
                }

                // Only the shorter list reaches this index inside the loop, since i stops below
                // the longer count. When both lists are empty, colCount is 0, the loop does not
                // run, and both totals go into the last row.
                if (i == listNuch.Count)
                {
                    colRow["NAMEN"] = "Всего начислено:";
                    colRow["SN"] = sumNarahovano.ToString();
                }
                if (i == listUdr.Count)
                {
                    colRow["NAMEU"] = "Всего удержано";
                    colRow["SU"] = sumUtrimano.ToString();
                }
                addNewRowToDataSet(ds, colRow);
            }
            // The extra row carries the total of the longer list, or both totals when the lists
            // are equal in length. In the 3-and-1 example it holds the accrual total after the
            // three detail rows.
            DataRow lastRow = getNewRowForFilling(ds);
            if (listNuch.Count == listUdr.Count)
            {
                lastRow["NAMEU"] = "Всего удержано";
                lastRow["SU"] = sumUtrimano.ToString();
                lastRow["NAMEN"] = "Всего начислено:";
                lastRow["SN"] = sumNarahovano.ToString();
            }
            else if (listUdr.Count > listNuch.Count)
            {
                lastRow["NAMEU"] = "Всего удержано";
                lastRow["SU"] = sumUtrimano.ToString();
            }
            else
            {
                lastRow["NAMEN"] = "Всего начислено:";
                lastRow["SN"] = sumNarahovano.ToString();
            }
            addNewRowToDataSet(ds, lastRow);
        }

        private static void createAditionPartCaption(DataSet ds)
        {
            // Two heading rows: a title line, then a row labelling the left side as accrued and
            // the right side as withheld.
            DataRow firstRow = getNewRowForFilling(ds);
            firstRow["NAMEN"] = "Расшифровка:";
            addNewRowToDataSet(ds, firstRow);

            DataRow captionSNU = getNewRowForFilling(ds);
            captionSNU["NAMEN"] = "Начислено";
            captionSNU["NAMEU"] = "Удержано";
            addNewRowToDataSet(ds, captionSNU);
        }

        private void createFirstResumPart(DataSet ds, double sumNarahovano
                                                    , double sumUtrimano, double saldoBegin
                                                    , ref List<NUInfo> listSaldo)
        {
            // Writes, in order: the payable total dated with dater, the opening balance, an
            // optional per-source breakdown, then total accrued and total withheld. It is an
            // instance method only because it reads dater.
            DataRow totalKZ = getNewRowForFilling(ds);
            totalKZ["DATEUN"] = dater.ToShortDateString();
            totalKZ["CODEN"] = "  ЗП";
            totalKZ["NAMEN"] = "всего к выдаче:";
            totalKZ["SN"] = saldoBegin + sumNarahovano - sumUtrimano;
            addNewRowToDataSet(ds, totalKZ);

            DataRow saldoStartRow = getNewRowForFilling(ds);
            saldoStartRow["DATEUN"] = dater.ToShortDateString();
            saldoStartRow["CODEN"] = "";
            saldoStartRow["NAMEN"] = "Сальдо";
            saldoStartRow["SN"] = saldoBegin;
            addNewRowToDataSet(ds, saldoStartRow);

            if (listSaldo.Count > 0)
            {
                DataRow newRowSubsap = getNewRowForFilling(ds);
                newRowSubsap["CODEN"] = "";
                newRowSubsap["NAMEN"] = "по источникам:";
                addNewRowToDataSet(ds, newRowSubsap);
                foreach (NUInfo curSaldoInfo in listSaldo)
                {
                    DataRow newRowSubSU = getNewRowForFilling(ds);
                    newRowSubSU["CODEN"] = curSaldoInfo.codeSFin;
                    newRowSubSU["NAMEN"] = curSaldoInfo.nameSFin;
                    newRowSubSU["SN"] = curSaldoInfo.sumNU;
                    addNewRowToDataSet(ds, newRowSubSU);
                }
            }

            DataRow totalNu = getNewRowForFilling(ds);
            totalNu["NAMEN"] = "итого начислено:";
            totalNu["SN"] = sumNarahovano.ToString();
            addNewRowToDataSet(ds, totalNu);

            DataRow totalUu = getNewRowForFilling(ds);
            totalUu["NAMEN"] = "итого удержано:";
            totalUu["SN"] = sumUtrimano.ToString();
            addNewRowToDataSet(ds, totalUu);
        }

        private void createFirstResumPart(DataSet ds, double sumNarahovano
                                        , double sumUtrimano, double saldoBegin)
        {
            // Passes an empty list, so the per-source breakdown and its heading row are left out.
            List<NUInfo> listSaldo = new List<NUInfo>();
            createFirstResumPart(ds, sumNarahovano, sumUtrimano, saldoBegin, ref listSaldo);           
        }

        private void createListUderZpAndCalcTotalSum(out List<NUInfo> listUdr, out double sumUtrimano)
        {
            listUdr = new List<NUInfo>();
            // Deductions are the JOURNALCALCZP rows with CODESNU below 2000, sorted by DATEU and
            // then CODESNU. A row whose S does not parse still appears, with sum 0. A code of
            // exactly 2000 belongs to neither this list nor the accrual list.
            DataRow[] curData = dSWageCalc
                                 .Tables["JOURNALCALCZP"]
                                 .Select("CODESNU < 2000", "DATEU,CODESNU");
            sumUtrimano = 0;
            foreach (DataRow curRow in curData)
            {
                NUInfo curNu = new NUInfo();
                curNu.dateNU = curRow["DATEU"].ToString();
                curNu.codeNU = curRow["CODESNU"].ToString();
                // getSnuForDescriptionFromCodesnu shows a message box for every code missing from
                // SNU, so each journal row with an unknown code raises one box and gets an empty
                // name.
                DataRow rowSnu = getSnuForDescriptionFromCodesnu(curRow["CODESNU"].ToString());
                if (rowSnu != null)
                {
                    curNu.nameNU = rowSnu["NAMESNU"].ToString();
                }
                else
                {
                    curNu.nameNU = "";
                }
                // The finance-source code and name come from SOURCEFINANCE by the row's ID_SOURS.
                // When no source is found, both are empty strings.
                DataRow curSource = getSFinForDescriptionForId(curRow["ID_SOURS"].ToString(),curNu.codeNU);
                if (curSource != null)
                {
                    curNu.codeSFin = curSource["CODESOURCE"].ToString();
                    curNu.nameSFin = curSource["NAMESOURCE"].ToString();
                }
                else
                {
                    curNu.codeSFin = String.Empty;
                    curNu.nameSFin = String.Empty;
                }
                double sum = 0;
                Double.TryParse(curRow["S"].ToString(), out sum);
                curNu.sumNU = sum;
                sumUtrimano = sumUtrimano + sum;
                listUdr.Add(curNu);                
            }
        }

        private void createListNuchZpAndCaclTotalSum(out List<NUInfo> listNuch, out double sumNarahovano)
        {
            listNuch = new List<NUInfo>();
            // Accruals are the rows with CODESNU above 2000, sorted like the deductions. The
            // lookups of names and sources match the deduction list.
            DataRow[] curResultsToCalc = dSWageCalc
                                         .Tables["JOURNALCALCZP"]
                                         .Select("CODESNU > 2000", "DATEU,CODESNU");
            sumNarahovano = 0;
            foreach (DataRow curRow in curResultsToCalc)
            {
                NUInfo curNu = new NUInfo();
                curNu.dateNU = curRow["DATEU"].ToString();
                curNu.codeNU = curRow["CODESNU"].ToString();
                DataRow rowSnu = getSnuForDescriptionFromCodesnu(curRow["CODESNU"].ToString());
                if (rowSnu!=null)
                {
                    curNu.nameNU = rowSnu["NAMESNU"].ToString();
                }
                else
                {
                    curNu.nameNU = "";
                }
                DataRow curSource = getSFinForDescriptionForId(curRow["ID_SOURS"].ToString(),curNu.codeNU);
                
                if(curSource!=null)
                {
                    curNu.codeSFin = curSource["CODESOURCE"].ToString();
                    curNu.nameSFin = curSource["NAMESOURCE"].ToString();
                }                
                else
                {
                    curNu.codeSFin =  string.Empty;
                    curNu.nameSFin = string.Empty;
                }
                int days = 0;
                // WORKDAYS is kept only if it parses to a positive number. Otherwise dayNU stays
                // 0, and createSnuBlock prints it as "0".
                Int32.TryParse(curRow["WORKDAYS"].ToString(), out days);
                if (days > 0)
                {
                    curNu.dayNU = days;
                }
                double sum = 0;
                Double.TryParse(curRow["S"].ToString(), out sum);
                curNu.sumNU = sum;
                sumNarahovano = sumNarahovano + sum;
                listNuch.Add(curNu);                
            }
        }

        DataRow getSFinForDescriptionForId(String id, String codesnu)
        {
            // An empty or non-numeric id makes the Select expression invalid. The catch turns that
            // exception into null, the same result as no matching row.
            DataRow[] curSuceFinForDescription = null;
            try
            {
                curSuceFinForDescription = getDataSetForWageCalc().Tables["SOURCEFINANCE"].Select("ID_SOURCEFINANCE = " + id);
            }
            catch
            {
                return null;
            }
            if ((curSuceFinForDescription == null) || (curSuceFinForDescription.Length == 0))
            {
                return null;
            }
            else
            {
                return curSuceFinForDescription[0];
            }
        }

        private static void addNewRowToDataSet(DataSet ds, DataRow newRow)
        {
            // ds must contain JOURNALCALCEDZP, and the row must come from getNewRowForFilling on
            // that same table, or Rows.Add throws.
            ds.Tables["JOURNALCALCEDZP"].Rows.Add(newRow);
        }

        private static DataRow getNewRowForFilling(DataSet ds)
        {
            // The row is detached until addNewRowToDataSet adds it, so a row that is filled but
            // never added does not appear in the report.
            DataRow newRow = ds.Tables["JOURNALCALCEDZP"].NewRow();
            return newRow;
        }

        private static void createStructureTableForVisualisationCalcedZP(out DataSet ds)
        {
            // Builds a one-table DataSet with eleven columns. CODEFN, DATEUN, CODEN, NAMEN,
            // WORKDAYS and SN form the accrual side; CODEFU, DATEUU, CODEU, NAMEU and SU form the
            // deduction side, which has no day count. The length strings are parsed to int before
            // each ColumnBaseInfo is built.
            ds = new DataSet();
            String tableName = "JOURNALCALCEDZP";
            List<ColumnBaseInfo> param = new List<ColumnBaseInfo>();
            String columnName = "CODEFN";
            String type = "VARCHAR";
            String len = "5";
            ColumnBaseInfo cbi = new ColumnBaseInfo(columnName, type, Int32.Parse(len), false);
            param.Add(cbi);

            columnName = "DATEUN";
            type = "DATE";
            len = "0";
            cbi = new ColumnBaseInfo(columnName, type, Int32.Parse(len), false);
            param.Add(cbi);

            columnName = "CODEN";
            type = "VARCHAR";
            len = "10";
            cbi = new ColumnBaseInfo(columnName, type, Int32.Parse(len), false);
            param.Add(cbi);

            columnName = "NAMEN";
            type = "VARCHAR";
            len = "100";
            cbi = new ColumnBaseInfo(columnName, type, Int32.Parse(len), false);
            param.Add(cbi);

            columnName = "WORKDAYS";
            type = "INTEGER";
            len = "0";
            cbi = new ColumnBaseInfo(columnName, type, Int32.Parse(len), false);
            param.Add(cbi);

            columnName = "SN";
            type = "DOUBLE";
            len = "0";
            cbi = new ColumnBaseInfo(columnName, type, Int32.Parse(len), false);
            param.Add(cbi);

            columnName = "CODEFU";
            type = "VARCHAR";
            len = "5";
            cbi = new ColumnBaseInfo(columnName, type, Int32.Parse(len), false);
            param.Add(cbi);

            columnName = "DATEUU";
            type = "DATE";
            len = "10";
            cbi = new ColumnBaseInfo(columnName, type, Int32.Parse(len), false);
            param.Add(cbi);

            columnName = "CODEU";
            type = "VARCHAR";
            len = "10";
            cbi = new ColumnBaseInfo(columnName, type, Int32.Parse(len), false);
            param.Add(cbi);

            columnName = "NAMEU";
            type = "VARCHAR";
            len = "100";
            cbi = new ColumnBaseInfo(columnName, type, Int32.Parse(len), false);
            param.Add(cbi);

            columnName = "SU";
            type = "DOUBLE";
            len = "0";
            cbi = new ColumnBaseInfo(columnName, type, Int32.Parse(len), false);
            param.Add(cbi);

            DataSetStructManager.createStructureForTableInDataSet(ref ds, tableName, param, true);
        }

        public void configGridColumsDataSetForVisualisationJournalcalc(ref System.Windows.Forms.DataGridView dgv, bool useSFin)
        {
            // The grid must already show the report table, because each column is looked up by
            // name and a missing name returns null. f1–f4 are the font sizes in points. CODEFN and
            // CODEFU are styled only when useSFin is true; otherwise they keep their default
            // appearance.
            float f1 = 7;
            float f2 = 10;
            float f3 = 10;
            float f4 = 10;
            if (useSFin)
            {
                dgv.Columns[("CODEFN")].HeaderText = "Фин.";
                dgv.Columns[("CODEFN")].Width = 40;
                dgv.Columns[("CODEFN")].DefaultCellStyle.Font
                     = new System.Drawing.Font("Tahoma", f2, System.Drawing.FontStyle.Bold);
                dgv.Columns[("CODEFN")].DefaultCellStyle.WrapMode
                         = System.Windows.Forms.DataGridViewTriState.False;
                dgv.Columns[("CODEFN")].DefaultCellStyle.Alignment
                         = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;

                dgv.Columns[("CODEFU")].HeaderText = "Фин.";
                dgv.Columns[("CODEFU")].Width = 40;
                dgv.Columns[("CODEFU")].DefaultCellStyle.Font
                     = new System.Drawing.Font("Tahoma", f2, System.Drawing.FontStyle.Bold);
                dgv.Columns[("CODEFU")].DefaultCellStyle.WrapMode
                         = System.Windows.Forms.DataGridViewTriState.False;
                dgv.Columns[("CODEFU")].DefaultCellStyle.Alignment
                         = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            }

            dgv.Columns[("DATEUN")].HeaderText = "Дата расчета";
            dgv.Columns[("DATEUN")].Width = 100;
            dgv.Columns[("DATEUN")].DefaultCellStyle.Font
                     = new System.Drawing.Font("Tahoma", f1, System.Drawing.FontStyle.Bold);
            dgv.Columns[("DATEUN")].DefaultCellStyle.WrapMode
                         = System.Windows.Forms.DataGridViewTriState.False;
            dgv.Columns[("DATEUN")].DefaultCellStyle.Alignment
                         = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            // "Y" is the .NET year-month pattern, rendered here with the ru-RU culture. It takes
            // effect only on cell values the grid holds as dates.
            dgv.Columns[("DATEUN")].DefaultCellStyle.Format = "Y";
            dgv.Columns[("DATEUN")].DefaultCellStyle.FormatProvider
                         = new System.Globalization.CultureInfo("ru-RU");

            dgv.Columns[("CODEN")].HeaderText = "Код";
            dgv.Columns[("CODEN")].Width = 55;
            dgv.Columns[("CODEN")].DefaultCellStyle.Font
                         = new System.Drawing.Font("Tahoma", f2, System.Drawing.FontStyle.Bold);
            dgv.Columns[("CODEN")].DefaultCellStyle.WrapMode
                         = System.Windows.Forms.DataGridViewTriState.False;
            dgv.Columns[("CODEN")].DefaultCellStyle.Alignment
                         = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;

            dgv.Columns[("NAMEN")].HeaderText = "Наименование начисления";
            dgv.Columns[("NAMEN")].Width = 150;
            dgv.Columns[("NAMEN")].DefaultCellStyle.Font
                         = new System.Drawing.Font("Tahoma", f3, System.Drawing.FontStyle.Bold);
            dgv.Columns[("NAMEN")].DefaultCellStyle.WrapMode
                         = System.Windows.Forms.DataGridViewTriState.False;
            dgv.Columns[("NAMEN")].DefaultCellStyle.Alignment
                         = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;

            dgv.Columns[("WORKDAYS")].HeaderText = "Дни";
            dgv.Columns[("WORKDAYS")].Width = 35;
            dgv.Columns[("WORKDAYS")].DefaultCellStyle.Font
                         = new System.Drawing.Font("Tahoma", f3, System.Drawing.FontStyle.Bold);
            dgv.Columns[("WORKDAYS")].DefaultCellStyle.WrapMode
                         = System.Windows.Forms.DataGridViewTriState.False;
            dgv.Columns[("WORKDAYS")].DefaultCellStyle.Alignment
                         = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;

            dgv.Columns[("SN")].HeaderText = "Сумма";
            dgv.Columns[("SN")].Width = 100;
            dgv.Columns[("SN")].DefaultCellStyle.Font
                         = new System.Drawing.Font("Tahoma", f4, System.Drawing.FontStyle.Bold);
            dgv.Columns[("SN")].DefaultCellStyle.WrapMode
                         = System.Windows.Forms.DataGridViewTriState.False;
            dgv.Columns[("SN")].DefaultCellStyle.Alignment
                         = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
            // "F03" is the fixed-point format with three decimals, so 870 displays as 870 followed
            // by three zero decimals, using the current culture's separator.
            dgv.Columns[("SN")].DefaultCellStyle.Format = "F03";

            dgv.Columns[("DATEUU")].HeaderText = "Дата расчета";
            dgv.Columns[("DATEUU")].Width = 100;
            dgv.Columns[("DATEUU")].DefaultCellStyle.Font
                     = new System.Drawing.Font("Tahoma", f1, System.Drawing.FontStyle.Bold);
            dgv.Columns[("DATEUU")].DefaultCellStyle.WrapMode
                         = System.Windows.Forms.DataGridViewTriState.False;
            dgv.Columns[("DATEUU")].DefaultCellStyle.Alignment
                         = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            dgv.Columns[("DATEUU")].DefaultCellStyle.Format = "Y";
            dgv.Columns[("DATEUU")].DefaultCellStyle.FormatProvider
                         = new System.Globalization.CultureInfo("ru-RU");

            dgv.Columns[("CODEU")].HeaderText = "Код";
            dgv.Columns[("CODEU")].Width = 55;
            dgv.Columns[("CODEU")].DefaultCellStyle.Font
                         = new System.Drawing.Font("Tahoma", f2, System.Drawing.FontStyle.Bold);
            dgv.Columns[("CODEU")].DefaultCellStyle.WrapMode
                         = System.Windows.Forms.DataGridViewTriState.False;
            dgv.Columns[("CODEU")].DefaultCellStyle.Alignment
                         = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;

            dgv.Columns[("NAMEU")].HeaderText = "Наименование начисления";
            dgv.Columns[("NAMEU")].Width = 150;
            dgv.Columns[("NAMEU")].DefaultCellStyle.Font
                         = new System.Drawing.Font("Tahoma", f3, System.Drawing.FontStyle.Bold);
            dgv.Columns[("NAMEU")].DefaultCellStyle.WrapMode
                         = System.Windows.Forms.DataGridViewTriState.False;
            dgv.Columns[("NAMEU")].DefaultCellStyle.Alignment
                         = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;

            dgv.Columns[("SU")].HeaderText = "Сумма";
            dgv.Columns[("SU")].Width = 100;
            dgv.Columns[("SU")].DefaultCellStyle.Font
                         = new System.Drawing.Font("Tahoma", f4, System.Drawing.FontStyle.Bold);
            dgv.Columns[("SU")].DefaultCellStyle.WrapMode
                         = System.Windows.Forms.DataGridViewTriState.False;
            dgv.Columns[("SU")].DefaultCellStyle.Alignment
                         = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
            dgv.Columns[("SU")].DefaultCellStyle.Format = "F03";
        }

        /// <summary>
        /// Найти описание НУ по коду НУ
        /// </summary>
        /// <param name="codesnu"> код НУ</param>
        /// <returns> Строка описания </returns>
        public DataRow getSnuForDescriptionFromCodesnu(String codesnu)
        {
            // The code is quoted as text in the filter. When no SNU row matches, a modal message
            // box is shown and null is returned, so a calculation that hits an unknown code stops
            // until the user closes the box.
            DataRow[] snusForDescription = getDataSetForWageCalc()
                                             .Tables["SNU"]
                                             .Select("CODESNU = '" + codesnu + "'");
            if (snusForDescription.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("В справочнике НУ отсутствует вид НУ с кодом : " + codesnu);
                return null;
            }
            else
            {
                return snusForDescription[0];
            }
        }

        /// <summary>
        /// Метод который возвращает код Пн налога для сотрудника
        /// ЛИБО 1 если сотруданика не существует или невозможно найти запив в таблице PENTAX
        /// </summary>
        /// <param name="curSotrudnik"></param>
        /// <returns></returns>
        public String getNTypePenTaxFromSotrudnikIfSotrudnikExists(ref DataRow[] curSotrudnik)
        {
            // Starts from "1" and replaces it only when a PENTAX row with the first employee row's
            // ID_PENTAX is found; the result is that row's CODEPENTAX. Each StavkaValueException
            // here is thrown and caught at once, so callers never receive it. Its only effect is
            // the message box, and "1" is returned.
            String resString = "1";
            if (curSotrudnik.Length > 0)
            {
                DataRow[] curPenTax = getDataSetForWageCalc()
                                      .Tables["PENTAX"]
                                      .Select("ID_PENTAX = " + curSotrudnik[0]["ID_PENTAX"]
                                                                    .ToString());
                if (curPenTax.Length > 0)
                {
                    resString = curPenTax[0]["CODEPENTAX"].ToString();
                }
                else
                {
                    try
                    {
                        throw new StavkaValueException("В базе данных отсутствует Типы ПФ удеражний с ID = " 
                                                       + curSotrudnik[0]["ID_PENTAX"].ToString());
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("В базе данных отсутствует Типы ПФ удеражний с ID = "
                                                       + curSotrudnik[0]["ID_PENTAX"].ToString());
                    }
                }
            }
            else
            {
                // This branch runs only with an empty array, so there is no element to name and
                // neither the exception nor the message box has the id.
                try
                {
                    throw new StavkaValueException("В базе данных отсутствует Сотрудник");
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("В базе данных отсутствует Сотрудник");
                }
            }
            return resString;
        }

        /// <summary>
        /// Метод который возвращает тип ЕСВ для сотрудника
        /// ЛИБО 1 если сотруданика не существует или невозможно найти запив в таблице TYPEESV
        /// </summary>
        /// <param name="curSotrudnik"></param>
        /// <returns></returns>
        public String getNTypeEsvTaxFromSotrudnikIfSotrudnikExists(ref DataRow[] curSotrudnik)
        {
            // Same scheme as the PENTAX lookup: TYPEESV is searched by the employee's ID_TYPEESV
            // and NTYPEESV is returned. Any failure shows a message box and returns "1".
            String resString = "1";
            if (curSotrudnik.Length > 0)
            {
                DataRow[] curEsvTax = getDataSetForWageCalc()
                                      .Tables["TYPEESV"]
                                      .Select("ID_TYPEESV = " + curSotrudnik[0]["ID_TYPEESV"]
                                                                    .ToString());
                if (curEsvTax.Length > 0)
                {
                    resString = curEsvTax[0]["NTYPEESV"].ToString();
                }
                else
                {
                    try
                    {
                        throw new StavkaValueException("В базе данных отсутствует Типы ЕСВ с ID = "
                                                       + curSotrudnik[0]["ID_TYPEESV"].ToString());
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("В базе данных отсутствует Типы ЕСВ с ID = "
                                                       + curSotrudnik[0]["ID_TYPEESV"].ToString());
                    }
                }
            }
            else
            {
                try
                {
                    throw new StavkaValueException("В базе данных отсутствует Сотрудник");
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("В базе данных отсутствует Сотрудник");
                }
            }
            return resString;
        }

        /// <summary>
        /// Метод для получения значения ставки сбора на обязательное пенсионное страхование (ПН)
        /// </summary>
        /// <param name="datePntax"></param>
        /// <returns> ставка </returns>
        public List<RateOfAssessment> getPnTaxValue(DateTime datePntax)
        {
            List<RateOfAssessment> resVal;
            // Reads every PNTAX row valid on the date with no CODEPENTAX filter. The list follows
            // the bracket rules of the list form of getStavkaValueFromTables.
            getStavkaValueFromTables(ref datePntax, "PNTAX", out resVal);
            return resVal;
        }

        /// <summary>
        /// Метод для получения значения ставки сбора на обязательное  страхование на случай безработицыф (АО)
        /// </summary>
        /// <param name="dateAtotax"></param>
        /// <param name="nTypeEsv"></param>
        /// <returns> ставка </returns>
        public List<RateOfAssessment> getAtoTaxValue(DateTime dateAtotax, int nTypeEsv)
        {
            // Reads no table. It returns a single rate of 1.5 when dateAtotax falls in the
            // half-open window set by the two hard-coded strings, otherwise a single rate of 0;
            // maxSum stays 0 in both cases. Type 3 uses a later start string. The strings are
            // parsed with the current culture.
            string sDateStartAto = "01.08.2014";
            if (nTypeEsv == 3)
                sDateStartAto = "01.01.2015";
            string sDateEndAto = "01.01.2016";
            DateTime dateStartAto;
            DateTime dateEndAto;
            DateTime.TryParse(sDateStartAto, out dateStartAto);
            DateTime.TryParse(sDateEndAto, out dateEndAto);
            List<RateOfAssessment> resVal = new List<RateOfAssessment>();
            if ((dateAtotax >= dateStartAto)
                && (dateAtotax < dateEndAto))
            {
                RateOfAssessment curRate = new RateOfAssessment();
                curRate.rate = 1.5;
                resVal.Add(curRate);
            }
            else
            {
                RateOfAssessment curRate = new RateOfAssessment();
                curRate.rate = 0;
                resVal.Add(curRate);
            }
            return resVal;
        }

        /// <summary>
        /// Метод для получения значения Минимальной зарплаты
        /// </summary>
        /// <param name="date"></param>
        /// <returns> ставка </returns>
        public double getMinzpValue(DateTime date)
        {
            // Takes STAVKA from the first MINZP row whose BDATE..EDATE range covers the date, or 0
            // when none does. No duplicate check and no BAR handling apply.
            return getStavkaSocstandartValueFromTables(ref date, "MINZP");
        }

        /// <summary>
        /// Метод для получения значения Максимальной зарплаты в месяц
        /// </summary>
        /// <param name="date"></param>
        /// <returns> ставка </returns>
        public double getMaxzpValue(DateTime date)
        {
            // Same lookup as getMinzpValue on MAXZP. The -1 BAR code in other rate tables resolves
            // to this value.
            return getStavkaSocstandartValueFromTables(ref date, "MAXZP");
        }

        /// <summary>
        /// Метод для получения число для расчета пропорционально
        /// </summary>
        /// <param name="date"></param>
        /// <returns> ставка </returns>
        public double getProgitminValue(DateTime date)
        {
            // Same lookup as getMinzpValue on PROGITMIN. The -3 BAR code resolves to this value.
            return getStavkaSocstandartValueFromTables(ref date, "PROGITMIN");
        }

        /// <summary>
        /// Метод для получения значения ставки сбора на обязательное страхование на случай производственногоартравматизма и
        /// профессионального заболевания (АР)
        /// </summary>
        /// <param name="date"></param>
        /// <returns> ставка </returns>
        public List<RateOfAssessment> getOutworkTaxValue(DateTime date)
        {
            List<RateOfAssessment> resVal;
            // Reads every OUTWORKTAX row valid on the date, without a type filter, into a rate
            // list.
            getStavkaValueFromTables(ref date, "OUTWORKTAX",out resVal);
            return resVal;
        }

        /// <summary>
        /// Метод для получения значения ставки сбора на обязательное страхование профессиональных заболеваний
        /// </summary>
        /// <param name="date"></param>
        /// <returns> ставка </returns>
        public double getProfTaxValue(DateTime date)
        {
            // Returns the constant 0.01 for any date; no table is read.
            return 0.01;
        }

        /// <summary>
        /// Uses the single-value lookup on SOCL. It throws StavkaValueException when more than one
        /// SOCL row covers the date, and returns 0 when none does.
        /// </summary>
        public double getSocLValue(DateTime date)
        {
            return getStavkaValueFromTables(ref date, "SOCL");
        }

        /// <summary>
        /// Метод для получения значения ставки сбора на обязательное Пенсионное страхование
        /// </summary>
        /// <param name="date"></param>
        /// <param name="idTypePentax"></param>
        /// <returns> ставка </returns>
        public List<RateOfAssessment> getPensionTaxValue(DateTime date, int idTypePentax)
        {
            List<RateOfAssessment> resVal;
            // idTypePentax filters PENSIONTAX by CODEPENTAX; -1 switches that filter off.
            getStavkaValueFromTables(ref date, "PENSIONTAX", idTypePentax, out resVal);
            return resVal;
        }

        /// <summary>
        /// Метод для получения значения ставки сбора на Единый социальный взнос
        /// </summary>
        /// <param name="date"></param>
        /// <param name="idTypeEsv"></param>
        /// <param name="idGroupNU"></param>
        /// <returns> ставка </returns>
        public List<RateOfAssessment> getEsvTaxValue(DateTime date, int idTypeEsv, int idGroupNU)
        {
            List<RateOfAssessment> resVal;
            // Rows are narrowed both by ID_TYPEESV (idTypeEsv) and by NTYPEGROUPSNU (idGroupNU).
            // The resulting entries also carry the type and group ids.
            getStavkaValueFromTables(ref date, "ESVTAX", idTypeEsv.ToString(), out resVal, idGroupNU);
            return resVal;
        }

        /// <summary>
        /// Метод для получения значения ставки Социальных отчислений
        /// </summary>
        /// <param name="date"></param>
        /// <returns> ставка </returns>
        public List<RateOfAssessment> getSocialTaxValue(DateTime date)
        {
            List<RateOfAssessment> resVal;
            // Reads every SOCIALTAX row valid on the date into a rate list, without a type filter.
            getStavkaValueFromTables(ref date, "SOCIALTAX",out resVal);
            return resVal;
        }

        /// <summary>
        /// Получить первый день месяца за который расчитывать зп
        /// </summary>
        /// <returns></returns>
        protected DateTime getDateCalcZP()
        {
            // Parses DCURDATECALCZP of the first row with the current culture. It throws when the
            // table is empty or the text is not a date.
            DataRow[] data = getDataSetForWageCalc().Tables["CURDATECALCZP"].Select();
            DateTime res = DateTime.Parse(data[0]["DCURDATECALCZP"].ToString());
            return res;
        }

        /// <summary>
        /// Метод который возвращает ставку из указаной таблицы на опреденный день
        /// Если ставки нет возвращает 0, в случае существования
        /// нескольких значений выбрасывает исключение!
        /// </summary>
        /// <param name="date"> дата</param>
        /// <param name="tablename"> название таблицы</param>
        /// <returns> double значение ставки</returns>
        private double getStavkaValueFromTables(ref DateTime date, String tablename)
        {
            double resVal = 0;
            DataTable dt = dSWageCalc.Tables[tablename];
            // Selects the rows whose BDATE..EDATE range covers the date, sorted by BAR. A first
            // row with BAR -1 yields getMaxzpValue(date) and its STAVKA is ignored; any other
            // first row yields its STAVKA. If more than one row matches, StavkaValueException is
            // thrown after that value is computed, so the value is discarded.
            DataRow[] data = dt.Select("BDATE<='" + date.ToShortDateString()
                                        + "' and EDATE>='" + date.ToShortDateString() + "'"
                                        , "BAR");
            if ((data != null) && (data.Length > 0))
            {
                if (data[0]["BAR"].ToString() == "-1")
                {
                    resVal = getSocStandartFromMonthForTypeSocstandart(date, data[0]["BAR"].ToString());
                }
                else
                {
                    Double.TryParse(data[0]["STAVKA"].ToString(), out resVal);
                }
                if (data.Length > 1)
                {
                    throw new StavkaValueException("В базе данных несколько ставок " + tablename
                                               + "  налога на дату " + date.ToShortDateString());
                }
            }
            else
            {
                resVal = 0;
            }
            return resVal;
        }

        /// <summary>
        /// Метод который возвращает ставку из указаной таблицы на опреденный день
        /// Если ставки нет возвращает 0, иначе значение первой найденной ставки
        /// </summary>
        /// <param name="date"> дата</param>
        /// <param name="tablename"> название таблицы</param>
        /// <returns> double значение ставки</returns>
        private double getStavkaSocstandartValueFromTables(ref DateTime date, String tablename)
        {
            double resVal = 0;
            DataTable dt = dSWageCalc.Tables[tablename];
            // Unlike getStavkaValueFromTables, more than one matching row is not an error here:
            // the first row returned by Select wins, with no sort applied.
            DataRow[] data = dt.Select("BDATE<='" + date.ToShortDateString()
                                        + "' and EDATE>='" + date.ToShortDateString() + "'");
            if ((data != null) && (data.Length > 0))
            {
                Double.TryParse(data[0]["STAVKA"].ToString(), out resVal);
            }
            else
            {
                resVal = 0;
            }
            return resVal;
        }

        /// <summary>
        /// Метод который возвращает ставку издестина обязательного страхования
        /// для определенной даты ,типа страхования и типа отчисления в НФЗП
        /// Если отсутсвует ставка или для даты неск ставок возвращает 0
        /// </summary>
        /// <param name="date"> дата на которую нужна ставка</param>
        /// <param name="id_assurance"> id типа страхования</param>
        /// <param name="ntypeNFZP"> нтип НФЗП отчисления</param>
        /// <returns> double значение ставки</returns>
        public double getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref DateTime date,
                                                                String id_assurance,
                                                                String ntypeNFZP)
        {
            double resVal = 0;
            // Resolves the NTYPENFZP code to its TYPENFZP id first; an unknown code returns 0 with
            // no further lookup. The rate is used only when exactly one STAVKANFZP row matches the
            // date, assurance and type. Zero or several matching rows both give 0.
            string id_typeNFZP = getIdForNTypeNFZP(ntypeNFZP);
            if (id_typeNFZP.Length > 0)
            {
                DataRow[] data = dSWageCalc.Tables["STAVKANFZP"]
                                 .Select("(BDATE<='" + date.ToShortDateString()
                                      + "' and EDATE>='" + date.ToShortDateString()
                                      + "') and (ID_TYPEASSURANCE = " + id_assurance
                                      + ") and (ID_TYPENFZP = " + id_typeNFZP + ")");
                if ((data != null) && (data.Length > 0) && (data.Length < 2))
                {
                    Double.TryParse(data[0]["STAVKA"].ToString(), out resVal);
                }
                else
                {
                    resVal = 0;
                }
            }
            return resVal;
        }

        /// <summary>
        /// Adds an NTYPEGROUPSNU condition to the filter. typeGroupNU and id_assurance go into the
        /// expression without quotes, so both must be numeric text.
        /// </summary>
        public double getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref DateTime date,
                                                                String id_assurance,
                                                                String ntypeNFZP,
                                                                String typeGroupNU)
        {
            double resVal = 0;
            string id_typeNFZP = getIdForNTypeNFZP(ntypeNFZP);
            if (id_typeNFZP.Length > 0)
            {
                DataRow[] data = dSWageCalc.Tables["STAVKANFZP"]
                                 .Select("(BDATE<='" + date.ToShortDateString()
                                      + "' and EDATE>='" + date.ToShortDateString()
                                      + "') and (ID_TYPEASSURANCE = " + id_assurance
                                      + ") and (ID_TYPENFZP = " + id_typeNFZP
                                      + ") and (NTYPEGROUPSNU = " + typeGroupNU + ")");
                if ((data != null) && (data.Length > 0) && (data.Length < 2))
                {
                    Double.TryParse(data[0]["STAVKA"].ToString(), out resVal);
                }
                else
                {
                    resVal = 0;
                }
            }
            return resVal;
        }

        /// <summary>
        /// Метод который возвращает ИД для определенного nTypeNFZP из TYPENFZP
        /// </summary>
        /// <param name="nTypeNFZP"> код НФЗП</param>
        /// <returns> ИД</returns>
        public string getIdForNTypeNFZP(String nTypeNFZP)
        {
            string resVal = "";
            if (nTypeNFZP.Length > 0)
            {
                // The code is quoted as text in the filter. The first match's ID_TYPENFZP is
                // returned as text, and "" is returned for empty input or no match.
                DataRow[] typeNFZP
                              = getDataSetForWageCalc().Tables["TYPENFZP"]
                                .Select("NTYPENFZP='" + nTypeNFZP + "'");
                if (typeNFZP.Length > 0)
                {
                    resVal = typeNFZP[0]["ID_TYPENFZP"].ToString();
                }
            }
            return resVal;
        }

        /// <summary>
        /// Метод который возвращает соционожный стандат из таблиц на опр месяц 
        /// по его типу
        /// </summary>
        /// <param name="date"> дата</param>
        /// <param name="typeSoctandart"> тип соц стандарта</param>
        /// <returns> double значение ставки</returns>
        public double getSocStandartFromMonthForTypeSocstandart(DateTime date, String typeSoctandart)
        {
            // Maps the negative BAR codes to social standards: -1 maximum salary, -2 minimum
            // salary, -3 the PROGITMIN value. Any other code returns 0, so a BAR of 0 yields a
            // bracket ceiling of 0.
            double resVal = 0;
            if (typeSoctandart == "-1")
            {
                resVal = getMaxzpValue(date);
            }
            if (typeSoctandart == "-2")
            {
                resVal = getMinzpValue(date);
            }
            if (typeSoctandart == "-3")
            {
                resVal = getProgitminValue(date);
            }
            return resVal;
        }

        /// <summary>
        /// Метод который возвращает список ставок из указаной таблицы на опреденный день
        /// </summary>
        /// <param name="date"> дата</param>
        /// <param name="tablename"> название таблицы</param>
        /// <param name="idTypePentaxForSotrudnik"> код типа ПФ, -1 если без отбора</param>
        /// <param name="stavka"> список ставок</param>
        private void getStavkaValueFromTables(ref DateTime date, String tablename, int idTypePentaxForSotrudnik, out List<RateOfAssessment> stavka)
        {
            List<RateOfAssessment> resVal = new List<RateOfAssessment>();
            DataRow[] data ;
            // With a type given, only rows whose CODEPENTAX equals it are read; -1 reads every row
            // valid on the date.
            if (idTypePentaxForSotrudnik != -1)
                 data   =  dSWageCalc.Tables[tablename].Select("BDATE<='" + date.ToShortDateString()
                                            + "' and EDATE>='" + date.ToShortDateString()
                                            + "' and CODEPENTAX =" + idTypePentaxForSotrudnik, "BAR");
            else
                data = dSWageCalc.Tables[tablename].Select("BDATE<='" + date.ToShortDateString()
                                            + "' and EDATE>='" + date.ToShortDateString() + "'"
                                            , "BAR");

            // Builds brackets from the matching rows. A positive BAR is used directly as maxSum.
            // BAR -1 becomes a single main bracket, capped at the maximum salary and appended
            // last, and only if that cap is above 0. Other non-positive codes are resolved through
            // getSocStandartFromMonthForTypeSocstandart. Example: rows (BAR 5000, STAVKA 0.2) and
            // (BAR -1, STAVKA 0.1) with a maximum salary of 20000 give [5000/0.2, 20000/0.1].
            RateOfAssessment mainRate = new RateOfAssessment();
            if ((data != null) && (data.Length > 0))
            {
                foreach (DataRow curRow in data)
                {
                    // BAR must parse as a double, or double.Parse throws FormatException and no
                    // list is returned.
                    if (double.Parse(curRow["BAR"].ToString()) > 0)
                    {
                        RateOfAssessment curRate = new RateOfAssessment();
                        Double.TryParse(curRow["BAR"].ToString(), out curRate.maxSum);
                        Double.TryParse(curRow["STAVKA"].ToString(), out curRate.rate);
                        resVal.Add(curRate);
                    }
                    else
                    {
                        if (curRow["BAR"].ToString() == "-1")
                        {
                            // mainRate is a single object, so when several -1 rows match, the last
                            // one's cap and rate are the ones kept.
                            mainRate.maxSum = getSocStandartFromMonthForTypeSocstandart(date, curRow["BAR"].ToString());
                            Double.TryParse(curRow["STAVKA"].ToString(), out mainRate.rate);
                        }
                        else
                        {
                            RateOfAssessment curRate = new RateOfAssessment();
                            curRate.maxSum = getSocStandartFromMonthForTypeSocstandart(date, curRow["BAR"].ToString());
                            Double.TryParse(curRow["STAVKA"].ToString(), out curRate.rate);
                            resVal.Add(curRate);
                        }
                    }
                }
                if (mainRate.maxSum > 0)
                {
                    resVal.Add(mainRate);
                }
            }
            else
            {
                // When no row matches, the result is a one-element list with rate 0 and maxSum 0,
                // not an empty list.
                RateOfAssessment curRate = new RateOfAssessment();
                curRate.rate = 0;
                curRate.maxSum = 0;
                resVal.Add(curRate);
            }
            stavka = resVal;
        }

        /// <summary>
        /// Метод который возвращает список ставок из указаной таблицы на опреденный день
        /// для типа ЕСВ и группы НУ
        /// </summary>
        /// <param name="date"> дата</param>
        /// <param name="tablename"> название таблицы</param>
        /// <param name="idTypeEsvTaxForSotrudnik"> ид типа ЕСВ</param>
        /// <param name="stavka"> список ставок</param>
        /// <param name="idGroupNU"> группа НУ</param>
        private void getStavkaValueFromTables(ref DateTime date, String tablename, String idTypeEsvTaxForSotrudnik, out List<RateOfAssessment> stavka, int idGroupNU)
        {
            List<RateOfAssessment> resVal = new List<RateOfAssessment>();
            DataTable dt = dSWageCalc.Tables[tablename];  
            // Same bracket scheme as the PENTAX version, with rows filtered by ID_TYPEESV and
            // NTYPEGROUPSNU. Entries built from positive-BAR rows and from -2/-3 codes also carry
            // ID_TYPEESV and ID_TYPEGROUPSNU. The -1 main bracket receives only maxSum and rate,
            // so its id fields stay 0.
            DataRow[] data = dt.Select("BDATE<='" + date.ToShortDateString()
                                            + "' and EDATE>='" + date.ToShortDateString()
                                            + "' and ID_TYPEESV = " + idTypeEsvTaxForSotrudnik
                                            + " and NTYPEGROUPSNU = " + idGroupNU, "BAR");
            
            RateOfAssessment mainRate = new RateOfAssessment();
            if ((data != null) && (data.Length > 0))
            {
                foreach (DataRow curRow in data )
                {
                    if (double.Parse(curRow["BAR"].ToString()) > 0)
                    {
                        RateOfAssessment curRate = new RateOfAssessment();
                        Double.TryParse(curRow["BAR"].ToString(), out curRate.maxSum);
                        Double.TryParse(curRow["STAVKA"].ToString(), out curRate.rate);
                        Int32.TryParse(curRow["ID_TYPEESV"].ToString(), out curRate.id_type);
                        Int32.TryParse(curRow["ID_TYPEGROUPSNU"].ToString(), out curRate.id_typegroupNU);
                        resVal.Add(curRate);
                    }
                    else
                    {
                        if (curRow["BAR"].ToString() == "-1")
                        {
                            RateOfAssessment curRate = new RateOfAssessment();
                            mainRate.maxSum = getSocStandartFromMonthForTypeSocstandart(date, curRow["BAR"].ToString());
                            Double.TryParse(curRow["STAVKA"].ToString(), out mainRate.rate);
                            Int32.TryParse(curRow["ID_TYPEESV"].ToString(), out curRate.id_type);
                            Int32.TryParse(curRow["ID_TYPEGROUPSNU"].ToString(), out curRate.id_typegroupNU);
                        }
                        else
                        {
                            RateOfAssessment curRate = new RateOfAssessment();
                            curRate.maxSum = getSocStandartFromMonthForTypeSocstandart(date, curRow["BAR"].ToString());
                            Double.TryParse(curRow["STAVKA"].ToString(), out curRate.rate);
                            Int32.TryParse(curRow["ID_TYPEESV"].ToString(), out curRate.id_type);
                            Int32.TryParse(curRow["ID_TYPEGROUPSNU"].ToString(), out curRate.id_typegroupNU);
                            resVal.Add(curRate);
                        }
                    }
                }
                if (mainRate.maxSum > 0)
                {
                    resVal.Add(mainRate);
                }
            }
            else
            {
                // When no row matches, the result is a single all-zero entry, ids included.
                RateOfAssessment curRate = new RateOfAssessment();
                curRate.rate = 0;
                curRate.maxSum = 0;
                curRate.id_type = 0;
                curRate.id_typegroupNU = 0;
                resVal.Add(curRate);
            }
            stavka = resVal;
        }

        /// <summary>
        /// Метод который возвращает список ставок из указаной таблицы на опреденный день
        /// </summary>
        /// <param name="date"> дата</param>
        /// <param name="tablename"> название таблицы</param>
        /// <param name="stavka"> список ставок</param>
        private void getStavkaValueFromTables(ref DateTime date, String tablename, out List<RateOfAssessment> stavka)
        {
            // Calls the typed overload with -1, so no CODEPENTAX condition is added.
            getStavkaValueFromTables(ref date, tablename, -1,out stavka);
        }
       
        #region метод для очистки DataSet
        /// <summary>
        /// Метод для очистки DataSet
        /// </summary>
        private void clearTablesFromDatatsetForSotrudnik()
        {
            // Empties the per-employee tables and JOURNALCALCZP in memory only. The rate,
            // reference and SALDO tables keep their rows, and nothing is deleted from the
            // database.
            dSWageCalc.Tables["SOTRUDNIK"].Rows.Clear();
            dSWageCalc.Tables["JOURNALCALCZP"].Rows.Clear();
            dSWageCalc.Tables["JOURNALNAK"].Rows.Clear();
            dSWageCalc.Tables["ONCECH"].Rows.Clear();
            dSWageCalc.Tables["CONSTANTCH"].Rows.Clear();
            dSWageCalc.Tables["TABEL"].Rows.Clear();
            dSWageCalc.Tables["PRIVILEGE"].Rows.Clear();
        }

        /// <summary>
        /// Метод для очистки DataSet
        /// </summary>
        public void clearDataFromSotrudnik()
        {
            // This public method only delegates to the private clear.
            clearTablesFromDatatsetForSotrudnik();
        }
        #endregion

        #region методы для добавлениязаписей в ЖУРНАЛ Начислений Удержаний

        /// <summary>
        /// Метод для добавлениязаписей в ЖУРНАЛ Начислений Удержаний
        ///  из массива сумм по НУ
        /// </summary>
        /// <param name="id_sotrudnik"> ид сотрудника</param>
        /// <param name="curRow"> данные</param>
        /// <param name="codesnu">код снувиз реестра</param>
        /// <param name="ntypesnu"> тип снув</param>
        /// <param name="dateu"> дата удержания</param>
        /// <param name="dataset"> датасет</param>
        /// <param name="id_source"> источник финансирование если нет то пустая строка</param>
        /// <param name="id_hosoperation"> ид спецоперации ,котррый будет вставляться ЕСЛИ в
        /// Константном начислении OR PFTYPE выставлен ид специперации отличный от -1
        /// если нет то пустая строка</param>
        /// <param name="id_remittee"> ид рассылки</param>
        public void AddRecordFromSumsnuToJournalcaczp(String id_sotrudnik, DataRow curRow,
            String codesnu, String ntypesnu, String dateu,
            ref DataSet dataset, String id_source, String id_hosoperation, String id_remittee)
        {
            // A row is written only when SUMAVALUE is at least 0.01 or below -0.01. So 0.004 and
            // -0.01 are skipped, while 0.01 and -0.02 are written. The row goes into the dataset
            // passed by the caller, which need not be dSWageCalc. id_source and id_hosoperation
            // must be non-null; an empty string means no value.
            double curSum_ = 0;
            double.TryParse(curRow["SUMAVALUE"].ToString(), out curSum_);
            if (((curSum_ >= 0.01)) || ((curSum_ < -0.01)))
            {
                DataRow curJCZProw = dataset.Tables["JOURNALCALCZP"].NewRow();
                curJCZProw["DATER"] = DATER;
                curJCZProw["DATEU"] = dateu;
                curJCZProw["ID_SOTRUDNIK"] = id_sotrudnik;
                curJCZProw["ID_SNU"] = curRow["ID_SNU"];
                if (!String.IsNullOrEmpty(id_remittee))
                {
                    curJCZProw["ID_REMITTEE"] = id_remittee;
                }
                curJCZProw["S"] = curRow["SUMAVALUE"];
                int ntypesnu_ = 0;
                Int32.TryParse(ntypesnu, out ntypesnu_);
                // Days and hours are copied only when ntypesnu parses to a non-zero value of at
                // most 100, negatives included. Text that does not parse gives 0, and nothing is
                // copied.
                if ((ntypesnu_ <= 100) && (ntypesnu_ != 0))
                {
                    curJCZProw["WORKDAYS"] = curRow["WORKDAYS"];
                    curJCZProw["WORKHOURS"] = curRow["WORKHOURS"];
                }

                if (id_source.Length > 0)
                {
                    curJCZProw["ID_SOURS"] = id_source;
                }
                if (id_hosoperation.Length > 0)
                {
                    curJCZProw["ID_HOZOPER"] = id_hosoperation;
                }
                curJCZProw["AUTOREC"] = "R";
                curJCZProw["CODESNU"] = codesnu;
                curJCZProw["USER_ID"] = "1";
                // The hash code of this DataSetForWageCalc instance goes into MODEL_ID, so all
                // rows written by one instance share that value. AUTOREC "R" marks rows written by
                // this overload.
                curJCZProw["MODEL_ID"] = GetHashCode();
                dataset.Tables["JOURNALCALCZP"].Rows.Add(curJCZProw);
            }
        }

        /// <summary>
        /// Метод для добавлениязаписей в ЖУРНАЛ Начислений Удержаний
        /// из массива сумм по НУ
        /// </summary>
        /// <param name="id_sotrudnik"> ид сотрудника</param>
        /// <param name="codesnu">код снувиз реестра</param>
        /// <param name="id_snu"> ид НУ</param>
        /// <param name="sum"> сумма</param>
        /// <param name="dateu"> дата удержания</param>
        /// <param name="dataset"> датасет</param>
        /// <param name="id_source"> источник финансирование если нет то пустая строка</param>
        /// <param name="id_hosoperation"> ид спецоперации ,котррый будет вставляться ЕСЛИ в
        /// Константном начислении OR PFTYPE выставлен ид специперации отличный от -1
        /// если нет то пустая строка</param>
        /// <param name="id_remittee"> ид рассылки</param>
        public void AddRecordFromSumsnuToJournalcaczp(String id_sotrudnik
                                                    , String codesnu, String id_snu,double sum
                                                    , String dateu
                                                    , ref DataSet dataset, String id_source
                                                    , String id_hosoperation, String id_remittee)
        {
            // Writes the given sum with no threshold and no day or hour columns. AUTOREC "X" tells
            // these rows apart from the "R" rows of the other overload.
            DataRow curJCZProw = dataset.Tables["JOURNALCALCZP"].NewRow();
            curJCZProw["DATER"] = DATER;
            curJCZProw["DATEU"] = dateu;
            curJCZProw["ID_SOTRUDNIK"] = id_sotrudnik;
            curJCZProw["ID_SNU"] = id_snu;
            if (!String.IsNullOrEmpty(id_remittee))
            {
                curJCZProw["ID_REMITTEE"] = id_remittee;
            }
            curJCZProw["S"] = sum;             
            if (id_source.Length > 0)
            {
                curJCZProw["ID_SOURS"] = id_source;
            }
            if (id_hosoperation.Length > 0)
            {
                curJCZProw["ID_HOZOPER"] = id_hosoperation;
            }
            curJCZProw["AUTOREC"] = "X";
            curJCZProw["CODESNU"] = codesnu;
            curJCZProw["USER_ID"] = "1";
            curJCZProw["MODEL_ID"] = GetHashCode();
            dataset.Tables["JOURNALCALCZP"].Rows.Add(curJCZProw);
        }

        /// <summary>
        /// Метод для добавлениязаписей в ЖУРНАЛ Единовремнных начислений
        ///  
        /// </summary>
        /// <param name="id_sotrudnik"> ид сотрудника</param>
        /// <param name="id_snu"> ид  НУ</param>
        /// <param name="codesnu"> код НУ</param>
        /// <param name="sum"> сумма </param>
        /// <param name="workdays"> число рабочих дней</param>
        /// <param name="workhours"> число рабхасов</param>
        /// <param name="ntypesnu"> тип НУ</param>
        /// <param name="dateu"> дата удержния</param>
        /// <param name="typecreaterec"> тип создания записи NTYPEREC</param>
        /// <param name="DS"> DataSet</param>
        public void AddRecordFromToOncech(
                                             String id_sotrudnik, String id_snu, String codesnu
                                             , double sum, double workdays, double workhours, String ntypesnu, String dateu
                                             , int typecreaterec, ref DataSet DS)
        {
            // Builds an ONCECH row in the given DataSet. Days are written only for ntypesnu "1"
            // with non-zero workdays, and hours only for ntypesnu "1" with hours beyond ±0.0001.
            // ID_DOC and ID_TYPEDOC are fixed at 0 and RECINDICATION at "Z".
            DataRow newRecord = DS.Tables["ONCECH"].NewRow();
            newRecord["REGISTRDATE"] = dateu;
            newRecord["ID_SOTRUDNIK"] = id_sotrudnik;
            newRecord["ID_SNU"] = id_snu;
            newRecord["CODESNU"] = codesnu;
            newRecord["SUMAVALUE"] = sum;
            if (ntypesnu == "1")
            {
                if (workdays != 0)
                {
                    newRecord["WORKDAYS"] = workdays;
                }
                if ((workhours > 0.0001) || (workhours < -0.0001))
                {
                    newRecord["WORKHOURS"] = workhours;
                }
            }
            newRecord["USER_ID"] = "1";
            newRecord["MODEL_ID"] = GetHashCode();
            newRecord["RECINDICATION"] = "Z";
            newRecord["ID_DOC"] = 0;
            newRecord["ID_TYPEDOC"] = 0;
            DS.Tables["ONCECH"].Rows.Add(newRecord);
        }

        /// <summary>
        /// Метод для записи результата по налогу
        /// </summary>
        /// <param name="id_sotrudnik"> ид сотрудника</param>
        /// <param name="dateu"> дата удержания</param>
        /// <param name="TaxCalced"> сумма подсчитанного налога</param>
        /// <param name="dohodFromSource"> доход по всем источникам</param>
        public void addResultCalcedTaxToJournalcalczpFromTax(String id_sotrudnik, string nTypePentax
                                                           , ref DateTime dateu, ref DateTime dater
                                                           , double TaxCalced, double dohod, List<DoubleSumForSource> dohodFromSource
                                                           , String codeSnu)
        {
            // Splits TaxCalced across the sources in proportion to each source's share of dohod,
            // rounded to 2 places by roundForBuh. The rounding difference goes to the first source
            // only. Example: a tax of 10 over three equal sources, if each rounds to 3.33, leaves
            // 0.01, so the first gets 3.34. An empty source list writes nothing.
            if (TaxCalced != 0)
            {
                //разпределяем по источникам
                double summ = 0;
                double roundSum = 0;
                foreach (DoubleSumForSource curSourceItem in dohodFromSource)
                {
                    // When dohod is 0, every share is set to 0, so the whole tax ends up on the
                    // first source through the residual.
                    if ((dohod > 0) || dohod < 0)
                    {
                        curSourceItem.sumTax = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh(TaxCalced * (curSourceItem.sum / dohod), 2);
                        summ = summ + curSourceItem.sumTax;
                    }
                    else
                    {
                        curSourceItem.sumTax = 0;
                        summ = summ + curSourceItem.sumTax;
                    }
                }

                roundSum = (TaxCalced - summ);
                foreach (DoubleSumForSource curSourceItem in dohodFromSource)
                {
                    // roundSum is set to zero after the first item, so the correction is applied
                    // once. Because sumTax is updated on each source item, the later 6810 loop
                    // sees the corrected amounts.
                    curSourceItem.sumTax = curSourceItem.sumTax + roundSum;
                    roundSum = 0;
                    // curSourceItem.nameSource is passed as the id_source argument. It therefore
                    // ends up in ID_SOURS and is used for the SOURCEFINANCE lookups in
                    // AddTaxInJournalcalczp.
                    AddTaxInJournalcalczp(id_sotrudnik, dater, dateu
                                            , codeSnu, curSourceItem.sumTax, String.Empty
                                            , curSourceItem.nameSource, "", 0, 0, String.Empty);
                }
                // For code 681 and PENTAX type "3", a second set of rows with the same per-source
                // amounts is written under code 6810.
                if ((codeSnu == "681") && (nTypePentax == "3"))
                {
                    foreach (DoubleSumForSource curSourceItem in dohodFromSource)
                    {
                      
                        AddTaxInJournalcalczp(id_sotrudnik, dater, dateu
                                                , "6810", curSourceItem.sumTax, String.Empty
                                                , curSourceItem.nameSource,"",0,0,String.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Метод для записи результата по нфзп
        /// </summary>
        /// <param name="id_sotrudnik"> ид сотрудника</param>
        /// <param name="dateu"> дата удержания</param>
        /// <param name="ChCalced"> сумма подсчитанного налога</param>
        /// <param name="dohodFromSource"> доход по всем источникам</param>
        public void addResultCalcedNFZPToJournalcalczpFromNFZP(String id_sotrudnik
                                                            , ref DateTime dateu, ref DateTime dater
                                                            , double ChCalced, double dohod
                                                            , List<DoubleSumForSource> dohodFromSource, String ntypeNFZP)
        {
            // Uses the same proportional split and first-source residual as the tax version. The
            // hozoper id for each source comes from that source's SOURCEFINANCE row, in the field
            // chosen by ntypeNFZP.
            if (ChCalced != 0)
            {
                //разпределяем по источникам
                double summ = 0;
                double roundSum = 0;

                foreach (DoubleSumForSource curSourceItem in dohodFromSource)
                {
                    if (dohod != 0)
                    {
                        curSourceItem.sumTax = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh(ChCalced * (curSourceItem.sum / dohod), 2);
                    }
                    else
                    {
                        curSourceItem.sumTax = 0;
                    }
                    summ = summ + curSourceItem.sumTax;
                }
                roundSum = (ChCalced - summ);
                String id_hosoperation = "";
                foreach (DoubleSumForSource curSourceItem in dohodFromSource)
                {
                    curSourceItem.sumTax = curSourceItem.sumTax + roundSum;
                    roundSum = 0;
                    // nameSource is used as the SOURCEFINANCE id, so an empty value reads the
                    // first SOURCEFINANCE row. An ntypeNFZP without a mapping gives an empty field
                    // name, and the row is written without ID_HOZOPER.
                    String id_hosoperationForNFZP 
                           = getFieldValueFromSourceForIdSource(curSourceItem.nameSource
                                                               , getHosoperationFromNtypeNFZP(ntypeNFZP));
                    if (id_hosoperationForNFZP.Length > 0)
                    {
                        id_hosoperation = id_hosoperationForNFZP;
                    }
                    else
                    {
                        id_hosoperation = "";
                    }
                    AddNFZPInJournalcalczp(id_sotrudnik, dater, dateu
                                            , curSourceItem.sumTax, curSourceItem.nameSource
                                            , ntypeNFZP, id_hosoperation);
                }
            }
        }

        public string getHosoperationFromNtypeNFZP(string ntypeNFZP)
        {
            // Maps an NFZP type to a group code, which getTypeHosoperationFromTypeGroupCodesnu
            // then turns into a SOURCEFINANCE field name. Example: "9" gives "81", which gives
            // ID_ACCIDENTCHERGE. "6" and "10" share "126", and "8" maps to "1261". Any other type
            // returns "".
            String resVal="";
            if (ntypeNFZP == "1")
            {
                resVal = getTypeHosoperationFromTypeGroupCodesnu("121");
            }
            if (ntypeNFZP == "2")
            {
                resVal = getTypeHosoperationFromTypeGroupCodesnu("122");
            }
            if (ntypeNFZP == "3")
            {
                resVal = getTypeHosoperationFromTypeGroupCodesnu("123");
            }
            if (ntypeNFZP == "4")
            {
                resVal = getTypeHosoperationFromTypeGroupCodesnu("124");
            }
            if (ntypeNFZP == "5")
            {
                resVal = getTypeHosoperationFromTypeGroupCodesnu("125");
            }
            if ((ntypeNFZP == "6")|| (ntypeNFZP == "10"))
            {
                resVal = getTypeHosoperationFromTypeGroupCodesnu("126");
            }
            if (ntypeNFZP == "7")
            {
                resVal = getTypeHosoperationFromTypeGroupCodesnu("127");
            }
            if (ntypeNFZP == "8")
            {
                resVal = getTypeHosoperationFromTypeGroupCodesnu("1261");
            }
            if (ntypeNFZP == "9")
            {
                resVal = getTypeHosoperationFromTypeGroupCodesnu("81");
            }
            return resVal;
        }

        /// <summary>
        /// Метод для записи результата расчета
        /// </summary>
        /// <param name="id_sotrudnik"> ид сотрудника</param>
        /// <param name="nTypePentax"> тип ПФ</param>
        /// <param name="dateu"> дата удержания</param>
        /// <param name="dater"> дата расчета</param>
        /// <param name="pensCalced"> сумма подсчитанного пенсионного</param>
        /// <param name="socialCalced"> сумма подсчитанного социальных расчислений</param>
        /// <param name="outworkCalced"> сумма подсчитанного несчатсного случая</param>
        /// <param name="profsCalced"> сумма подсчитанного профзаболеваний</param>
        /// <param name="pnCalced"> сумма подсчитанного подохоного</param>
        public void addResultTaxToJournalcalczp(String id_sotrudnik, string nTypePentax
                                              , ref DateTime dateu, ref DateTime dater
                                              , double pensCalced, double socialCalced
                                              , double outworkCalced, double profsCalced
                                              , double pnCalced)
        {
            {
                // PENSION
                if (pensCalced != 0)
                {
                    // Writes one source-less row per non-zero amount, under fixed codes: 691
                    // pension, 366 social, 333 outwork, 762 prof, 681 PN. A zero amount writes no
                    // row.
                    AddTaxInJournalcalczp(id_sotrudnik, dater, dateu
                                            , "691", pensCalced, String.Empty
                                            , String.Empty, "",0,0,String.Empty);
                }
                // SOCIAL
                if (socialCalced != 0)
                {
                    AddTaxInJournalcalczp(id_sotrudnik, dater, dateu
                                            , "366", socialCalced, String.Empty
                                            , String.Empty, "",0,0,String.Empty);
                }
                // OUTWORK
                if (outworkCalced != 0)
                {
                    AddTaxInJournalcalczp(id_sotrudnik, dater, dateu
                                          , "333", outworkCalced, String.Empty
                                          , String.Empty, "",0,0,String.Empty);
                }
                // PROFZ
                if (profsCalced != 0)
                {
                    AddTaxInJournalcalczp(id_sotrudnik, dater, dateu
                                            , "762", profsCalced, String.Empty
                                            , String.Empty, "",0,0,String.Empty);
                }

                // PN
                if (pnCalced != 0)
                {
                    AddTaxInJournalcalczp(id_sotrudnik, dater, dateu
                                            , "681", pnCalced, String.Empty
                                            , String.Empty, "",0,0,String.Empty);

                    // For PENTAX type "3", the PN amount is also written under code 6810, matching
                    // the per-source tax method.
                    if (nTypePentax == "3")
                    {
                        AddTaxInJournalcalczp(id_sotrudnik, dater, dateu
                                                , "6810", pnCalced, String.Empty
                                                , String.Empty,"",0,0,String.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Метод, обнуляющий Сальдо для определенного сотрудника
        /// </summary>
        /// <param name="id_sotrudnik"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public bool ClearSaldoFromMonthForSotrudnik(String id_sotrudnik, DateTime date)
        {
            // Deletes the database SALDO rows for the employee whose ONDATESALDO equals date plus
            // one month. The date is written with ToShortDateString, so its text follows the
            // current culture. The in-memory SALDO table is not changed.
            List<ParamsForConstrain> param = new List<ParamsForConstrain>();

            ParamsForConstrain pfc;
            pfc.nameField = "ID_SOTRUDNIK";
            pfc.value = id_sotrudnik;

            ParamsForConstrain pfc2;
            pfc2.nameField = "ONDATESALDO";
            pfc2.value = "'" + date.AddMonths(1).ToShortDateString() + "'";

            param.Add(pfc);
            param.Add(pfc2);

            Boolean resVal = clearTableInDataBaseFromConstrait(param,"SALDO");
            return resVal;
        }

        /// <summary>
        /// Метод, для очистки Journalcalc в базе данных для определенного сотрудника
        /// </summary>
        /// <param name="id_sotrudnik"></param>
        /// <returns></returns>
        public bool clearJournalcalcForSotrudnikInDataBase(String id_sotrudnik)
        {
            // Deletes this employee's JOURNALCALCZP rows in the database; rows already in the
            // DataSet stay.
            bool resVal = clearTableInDataBaseForSotrudnikId(id_sotrudnik,"JOURNALCALCZP");
            return resVal;
        }

        /// <summary>
        /// Метод, для очистки таблицы TABLENAME в базе данных для определенного сотрудника
        /// </summary>
        /// <param name="id_sotrudnik"> ид сотрудника</param>
        /// <param name="tableName">название таблицы</param>
        /// <returns></returns>
        public bool clearTableInDataBaseForSotrudnikId(String id_sotrudnik, String tableName)
        {
            // Deletes every database row of tableName whose ID_SOTRUDNIK equals the given id. The
            // result is whatever clearTableWithSipmleConstrain reports.
            DataModel dm = openSelectFunctions.getEmptyDataModelForTable(tableName);
            bool resVal = dm.clearTableWithSipmleConstrain("ID_SOTRUDNIK",
                                                                      id_sotrudnik);
            return resVal;
        }

        /// <summary>
        /// Метод, для очистки таблицы TABLENAME в базе данных для определенного сотрудника
        /// </summary>
        /// <param name="param">Список SQL констрейнов </param>
        /// <param name="tableName">название таблицы</param>
        /// <returns></returns>
        public bool clearTableInDataBaseFromConstrait(List<ParamsForConstrain> param, String tableName)
        {
            // Each ParamsForConstrain adds one field = value condition. Values must already carry
            // any quotes they need, as ClearSaldoFromMonthForSotrudnik does for its date.
            DataModel dm = openSelectFunctions.getEmptyDataModelForTable(tableName);
            bool resVal = dm.clearTableWithConstrain(param);
            return resVal;
        }

        /// <summary>
        /// Метод, для очистки таблицы в DataSet WageCalc
        /// </summary>
        /// <param name="tableName"></param>
        public void clearTableInDataSetForWageCalc(String tableName)
        {
            // Affects memory only. A table name that createStructures did not create makes the
            // indexer return null, and the Clear call then throws NullReferenceException.
            dSWageCalc.Tables[tableName].Rows.Clear();
        }

        /// <summary>
        /// Метод, добавляющий запись по калькулируемомум налогу на ЗП в журнал начислений
        /// </summary>
        /// <param name="id_sotrudnik"></param>
        /// <param name="dater"></param>
        /// <param name="dateu"></param>
        /// <param name="codesnu"></param>
        /// <param name="sum"></param>
        /// <param name="id_remittee"></param>
        /// <param name="id_source"></param>
        /// <param name="id_hosoperationFromConstantch"></param>
        /// <param name="posttax"></param>
        /// <param name="nds"></param>
        /// <param name="procentvalue"></param>
        public void AddTaxInJournalcalczp(String id_sotrudnik, DateTime dater, DateTime dateu,
                                            String codesnu, double sum, String id_remittee,
                                            String id_source, String id_hosoperationFromConstantch
                                            , double posttax, double nds, String procentvalue)
        {
            // Chooses ID_HOZOPER by priority. An explicit id_hosoperationFromConstantch comes
            // first, then the SNU row's own ID_HOSOPERATION, then the source field chosen by the
            // SNU group. When the code is not in SNU, a message box is shown and ID_SNU is set to
            // 0.
            DataRow snu = getSnuForDescriptionFromCodesnu(codesnu);
            DataRow curJCZProw = dSWageCalc.Tables["JOURNALCALCZP"].NewRow();
            if (id_source.Length > 0)
            {
                curJCZProw["ID_SOURS"] = id_source;
            }
            String id_hozoper = "";
            String typeHosOper = "";
            String id_hosoperationhSNUOrPFtype = "";
            if (snu != null)
            {
                // The group chain runs from SNU's GROUPSNU id to the NTYPEGROUPSNU code in
                // TYPEGROUPSNU, then to a field name, then to that field's value in the
                // SOURCEFINANCE row for id_source. Example: group code 101 reads ID_PNTAX from
                // that source row. An empty id_source uses the first SOURCEFINANCE row.
                typeHosOper 
                    = getFieldValueFromSourceForIdSource(id_source
                                                        , getTypeHosoperationFromTypeGroupCodesnu(
                                                          getGroupSnuFromIdGroupSnu(snu["GROUPSNU"].ToString())));
                // This repeats the lookup that set snu, so it finds the same row here. Its
                // ID_HOSOPERATION is text, and an empty value lets the source field decide.
                id_hosoperationhSNUOrPFtype = getSnuForDescriptionFromCodesnu(codesnu)["ID_HOSOPERATION"].ToString();
            }
            if (id_hosoperationFromConstantch.Length > 0)
            {
                id_hozoper = id_hosoperationFromConstantch;
            }
            else
            {
                if (id_hosoperationhSNUOrPFtype.Length > 0)
                {
                    id_hozoper = id_hosoperationhSNUOrPFtype;
                }
                else
                {
                    if (typeHosOper.Length > 0)
                    {
                        id_hozoper = typeHosOper;
                    }
                }
            }
            if (id_hozoper.Length > 0)
            {
                curJCZProw["ID_HOZOPER"] = id_hozoper;
            }
            curJCZProw["DATER"] = dater;
            curJCZProw["DATEU"] = dateu;
            curJCZProw["ID_SOTRUDNIK"] = id_sotrudnik;
            if (snu != null)
            {
                curJCZProw["ID_SNU"] = snu["ID_SNU"];
            }
            else
            {
                curJCZProw["ID_SNU"] = 0;
            }
            // id_remittee must be numeric text or empty. A null value passes this check, and
            // int.Parse then throws.
            if (id_remittee != String.Empty)
            {
                curJCZProw["ID_REMITTEE"] = int.Parse(id_remittee);
            }
            curJCZProw["S"] = sum;
            if (!String.IsNullOrEmpty(procentvalue))
            {
                curJCZProw["PROCENTVALUE"] = procentvalue;
            }
            curJCZProw["POSTTAX"] = posttax;
            curJCZProw["NDS"] = nds;
            // AUTOREC "T" marks rows written by this tax writer, as opposed to "R", "X" and "F"
            // from the other journal writers.
            curJCZProw["AUTOREC"] = "T";
            curJCZProw["CODESNU"] = codesnu;
            curJCZProw["USER_ID"] = "1";
            curJCZProw["MODEL_ID"] = GetHashCode();
            dSWageCalc.Tables["JOURNALCALCZP"].Rows.Add(curJCZProw);
        }

        public String getGroupSnuFromIdGroupSnu(String id_typeGroupSnu)
        {
            String resString = "";
            // The id goes into the expression without quotes. The NTYPEGROUPSNU of the first match
            // is returned as text, and "" when there is no match.
            DataRow[] curNTGrRow = getDataSetForWageCalc()
                                  .Tables["TYPEGROUPSNU"]
                                  .Select("ID_TYPEGROUPSNU = "
                                                   + id_typeGroupSnu);
            if (curNTGrRow.Length > 0)
            {
                resString = curNTGrRow[0]["NTYPEGROUPSNU"].ToString();
            }
            else
            {
                resString = "";
            }

            return resString;
        }

        public string getTypeHosoperationFromTypeGroupCodesnu(string ntypegr)
        {
            // Maps a group code to a SOURCEFINANCE column name. Codes 0–50 map to ID_WAGES. Text
            // that does not parse also becomes 0 and maps to ID_WAGES, so an empty group from
            // getGroupSnuFromIdGroupSnu gets the wages field. Codes 127 and 122 share
            // ID_SOCIALCHERGE, and 128 and 121 share ID_PENSIONCHERGE. An unlisted code returns
            // "".
            String resFieldName = "";
            int ntypeg = 0;
            Int32.TryParse(ntypegr, out ntypeg);
            if((ntypeg>=0)&&(ntypeg<51))
            {
                resFieldName = "ID_WAGES";               
            }
            if (ntypegr=="101")
            {
                resFieldName = "ID_PNTAX";
            }
            if (ntypegr=="102")
            {
                resFieldName = "ID_PENSIONTAX";
            }
            if (ntypegr == "103")
            {
                resFieldName = "ID_OUTWORKTAX";
            }
            if (ntypegr == "104")
            {
                resFieldName = "ID_SOCIALTAX";
            }
            if (ntypegr == "105")
            {
                resFieldName = "ID_PROFTAX";
            }
            if (ntypegr == "106")
            {
                resFieldName = "ID_ESVTAX";
            }
            if (ntypegr == "111")
            {
                resFieldName = "ID_PAYCASHIER";
            }
            if (ntypegr == "112")
            {
                resFieldName = "ID_PAYBANK";
            }
            if (ntypegr == "121")
            {
                resFieldName = "ID_PENSIONCHERGE";
            }
            if (ntypegr == "122")
            {
                resFieldName = "ID_SOCIALCHERGE";
            }
            if (ntypegr == "123")
            {
                resFieldName = "ID_OUTWORKCHERGE";
            }
            if (ntypegr == "124")
            {
                resFieldName = "ID_ACCIDENTCHERGE";
            }
            if (ntypegr == "125")
            {
                resFieldName = "ID_PROFCHERGE";
            }
            if (ntypegr == "126")
            {
                resFieldName = "ID_ESVCHERGE";
            }
            if (ntypegr == "1261")
            {
                resFieldName = "ID_ESV_INVLD_CHERGE";
            }
            if (ntypegr == "127")
            {
                resFieldName = "ID_SOCIALCHERGE";
            }
            
            if (ntypegr == "128")
            {
                resFieldName = "ID_PENSIONCHERGE";
            }
            if (ntypegr == "81")
            {
                resFieldName = "ID_ACCIDENTCHERGE";
            }
            return resFieldName;
        }

        /// <summary>
        /// Метод, добавляющий запись по НФЗП в журнал начислений
        /// </summary>
        /// <param name="id_sotrudnik"></param>
        /// <param name="dater"></param>
        /// <param name="dateu"></param>
        /// <param name="sum"></param>
        /// <param name="id_source"></param>
        /// <param name="ntypeNFZP"></param>
        /// <param name="id_hosoperation"></param>
        public void AddNFZPInJournalcalczp(String id_sotrudnik, DateTime dater, DateTime dateu,
                                           double sum, String id_source, String ntypeNFZP
                                            ,String id_hosoperation)
        {
            // Writes an NFZP row with ID_SNU "-1", no CODESNU, and AUTOREC "F". ntypeNFZP is
            // stored in ID_TYPENFZP exactly as passed. id_source and id_hosoperation must be
            // non-null; an empty string means no value.
            DataRow curJCZProw = dSWageCalc.Tables["JOURNALCALCZP"].NewRow();
            if (id_source.Length > 0)
            {
                curJCZProw["ID_SOURS"] = id_source;
            }
            if (id_hosoperation.Length > 0)
            {
                curJCZProw["ID_HOZOPER"] = id_hosoperation;
            }
            curJCZProw["DATER"] = dater;
            curJCZProw["DATEU"] = dateu;
            curJCZProw["ID_SOTRUDNIK"] = id_sotrudnik;
            curJCZProw["ID_SNU"] = "-1";
            if (ntypeNFZP != string.Empty)
            {
                curJCZProw["ID_TYPENFZP"] = ntypeNFZP;
            }
            curJCZProw["S"] = sum;
            curJCZProw["AUTOREC"] = "F";
            curJCZProw["USER_ID"] = "1";
            curJCZProw["MODEL_ID"] = GetHashCode();
            dSWageCalc.Tables["JOURNALCALCZP"].Rows.Add(curJCZProw);
        }
        #endregion

        /// <summary>
        /// One report line: date, code and name of an accrual or deduction, its days and sum, and
        /// the finance-source code and name. getSaldoLastMonth reuses it for per-source balances,
        /// filling only nameSFin and sumNU.
        /// </summary>
        public class NUInfo
        {
            public String codeSFin;
            public String nameSFin;
            public String dateNU;
            public String codeNU;
            public String nameNU;
            public int dayNU;
            public double sumNU;
        }
        /// <summary>
        /// Thrown by the single-value rate lookup when several rows cover one date. The PENTAX and
        /// TYPEESV lookups also throw it but catch it themselves.
        /// </summary>
        public class StavkaValueException : Exception
        {
            public StavkaValueException(string exceptionMessage)
                : base(exceptionMessage)
            {
            }
        }

        public class GraphErrorInfo
        {
            public DateTime month;
            public int nGrpah;
            public String errorMessage;
        }

        public class TabelErrorInfo
        {
            public DateTime month;
            public int idSotr;
            public String errorMessage;
        }

        public class SnuErrorInfo
        {
            public String codesnu;
            public String errorMessage;
        }

        /// <summary>
        /// A message-only error record. addSotrudnikForCondition returns it in its list when the
        /// employee is not found.
        /// </summary>
        public class ErrorInfo
        {
            public String errorMessage;
        }

        public class PntaxErrorInfo
        {
            public DateTime month;
            public String errorMessage;
        }

        public class PensiontaxErrorInfo
        {
            public DateTime month;
            public String errorMessage;
        }

        public class SoclErrorInfo
        {
            public DateTime month;
            public String errorMessage;
        }

        public class ProgitminErrorInfo
        {
            public DateTime month;
            public String errorMessage;
        }

        public class MinzpErrorInfo
        {
            public DateTime month;
            public String errorMessage;
        }

        public class MaxzpErrorInfo
        {
            public DateTime month;
            public String errorMessage;
        }

        public class OutworktaxErrorInfo
        {
            public DateTime month;
            public String errorMessage;
        }

        public class SocialtaxErrorInfo
        {
            public DateTime month;
            public String errorMessage;
        }

        public class PentaxErrorInfo
        {
            public string errorMessage;
        }
        
        /// <summary>
        /// One rate bracket. maxSum holds the positive BAR value or the social standard a negative
        /// BAR code resolves to. rate holds STAVKA. The two id fields are filled only by the ESV
        /// lookup.
        /// </summary>
        public class RateOfAssessment
        {
            public double maxSum;
            public double rate;
            public int id_type;
            public int id_typegroupNU;
        }
    }
}
