/*
 * Holds the in-memory tables a wage calculation reads and writes: reference rates and lookups, the
 * rows of the employee being calculated, and JOURNALCALCZP result rows. A constructor creates each
 * table empty from the SQLFIELDSINFOARRAY structure model, copies database rows in, and then reads
 * the calculation date from CURDATECALCZP, so that table must be loaded first. Employee rows are
 * added per employee and removed with clearDataFromSotrudnik. The rate getters pick rows whose
 * BDATE to EDATE period covers a date. Result rows carry the stored date and this instance's hash
 * code, and getDataSetForVisualisationJournalcalc turns them and SALDO into a display table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.SystemFunctions;
using Talnovio.ProgressBar;
using FirebirdSql.Data.FirebirdClient;

using Talnovio.ManagerAutorisation;

namespace Talnovio.DataModels
{
    /// <summary>
    /// Keeps one DataSet whose table names match database tables, so every lookup below goes
    /// through dSWageCalc.Tables[name]. A table that was never created yields null, and the first
    /// member access on it throws. Reference tables are read many times per calculation, while
    /// SOTRUDNIK and the tables filled with it change per employee.
    /// </summary>
    public class DataSetForWageCalc
    {
        /// <summary>
        /// Shared by every method here. getDataSetForWageCalc hands out this same instance, so
        /// changes a caller makes to it are seen by later lookups.
        /// </summary>
        public DataSet dSWageCalc;
        /// <summary>
        /// Supplies data models: whole or filtered tables loaded from the database, dependent
        /// tables for a loaded model, and the empty models used for database deletes.
        /// </summary>
        public IOpenSelect openSelectFunctions;
        /// <summary>
        /// Structure model that addEmptyTableToDataSet consults for column definitions. It is
        /// assigned before createStructures runs, because the tables are built from it.
        /// </summary>
        DataModel sqlsModel;
        /// <summary>
        /// Calculation date, read once from CURDATECALCZP at construction. It is written into DATER
        /// on result rows and is the date of the opening balance in the display table.
        /// </summary>
        DateTime dater;
        //for use SINFO for calc ZP
        public DataSetForWageCalc(ref IOpenSelect openSelectFunction)
        {
            // The steps run in a required order. sqlsModel comes before createStructures because
            // table columns come from it, and the tables come before addAllStavkiForCalc because
            // copying indexes existing tables. The load comes before getDateCalcZP, which takes
            // row 0 of CURDATECALCZP and throws IndexOutOfRangeException when the database table
            // was empty.
            openSelectFunctions = openSelectFunction;
            dSWageCalc = new DataSet();
            sqlsModel = openSelectFunctions.getDataModelForTable("SQLFIELDSINFOARRAY");
            createStructures();
            addAllStavkiForCalc();
            dater = getDateCalcZP();
        }

        public DataSetForWageCalc(ref IOpenSelect openSelectFunction, int i)
        {
            // Same sequence as the first constructor, but with the smaller load of
            // addAllStavkiForCalcForRecalcLastMonth. Rate tables such as PNTAX, ESVTAX, MINZP and
            // SALDO stay empty here, so their getters return 0 or the single zero-rate entry.
            openSelectFunctions = openSelectFunction;
            dSWageCalc = new DataSet();
            sqlsModel = openSelectFunctions.getDataModelForTable("SQLFIELDSINFOARRAY");
            createStructures();
            addAllStavkiForCalcForRecalcLastMonth();
            dater = getDateCalcZP();
        }
        //for use SINFO for calc ZP
        public DateTime DATER
        {
            // Returns the date captured at construction. Reloading CURDATECALCZP later, as
            // addCurdatecalczpForCondition does, does not change it.
            get
            {
                return dater;
            }
        }

        /// <summary>
        /// Returns the field itself rather than a copy, so a caller that clears or fills one of its
        /// tables changes what every getter here reads.
        /// </summary>
        public DataSet getDataSetForWageCalc()
        {
            return dSWageCalc;
        }

        /// <summary>
        /// Creates each table empty, with columns from the SQLFIELDSINFOARRAY model, so that
        /// addRowsInDSWC and the Add methods can find them by name. A name left out of this list
        /// leaves Tables[name] null for any later access.
        /// </summary>
        void createStructures()
        {
            string tablename = "GRAPH";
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
        /// Convenience overload that targets this object's own DataSet.
        /// </summary>
        void addEmptyTableToDataSet(string tablename)
        {
            addEmptyTableToDataSet(tablename, ref dSWageCalc);
        }

        /// <summary>
        /// The parameter shadows the field of the same name, so this public overload builds the
        /// structure in whatever DataSet a caller passes, such as a separate result set. It still
        /// uses this object's structure model.
        /// </summary>
        public void addEmptyTableToDataSet(string tablename, ref DataSet dSWageCalc)
        {
            // The table name is passed twice: once as the name inside the DataSet and once as the
            // name of the structure entry to copy. Each created table therefore carries the
            // database table's own name.
            DataSetStructManager.createStructureForTableInDataSet(ref dSWageCalc, tablename, tablename, sqlsModel);
        }
        //для добавления всех строк на таблицы используется данный метод ,который пополняет пустые таблицы по
        //шаблонам из SINFO
        void addRowsInDSWC(DataModel dm)
        {
            // A temporary primary key on the model's id column is needed because Rows.Find throws
            // MissingPrimaryKeyException on a table without one. It is set only when the table has
            // no key yet.
            if (dSWageCalc.Tables[dm.TableName].PrimaryKey.Length == 0)
            {
                DataColumn[] cP = new DataColumn[1];
                cP[0] = dSWageCalc.Tables[dm.TableName].Columns[dm.TableIdFieldName];

                dSWageCalc.Tables[dm.TableName].PrimaryKey = cP;
            }

            // Each target column is copied by name from the source row, so the loaded model must
            // have every column the empty table was built with, or the indexer throws. Source
            // columns that the target lacks are ignored.
            foreach (DataRow drNew in dm.getDataSource().Tables[dm.TableName].Rows)
            {
                DataRow dr = dSWageCalc.Tables[dm.TableName].NewRow();

                foreach (DataColumn dc in dSWageCalc.Tables[dm.TableName].Columns)
                {
                    string fieldname = dc.ColumnName;
                    dr[fieldname] = drNew[fieldname];
                }

                // Rows whose id is already present are dropped, so loading the same table twice
                // keeps the first copy and its values. For example, a SALDO row with id 5 loaded
                // earlier keeps its old sums unless the table is cleared first, which
                // getDataSetForVisualisationJournalcalc does before reloading.
                if (dSWageCalc.Tables[dm.TableName].Rows.Find(dr[dm.TableIdFieldName]) == null)
                {
                    dSWageCalc.Tables[dm.TableName].Rows.Add(dr);
                }
            }

            // The key is removed again, so the table goes back to having no key constraint. Rows
            // appended later by other code without an id value are then not rejected as null or
            // duplicate keys.
            if (dSWageCalc.Tables[dm.TableName].PrimaryKey.Length != 0)
            {
                dSWageCalc.Tables[dm.TableName].PrimaryKey = null;
            }
        }
        /// <summary>
        /// Loads the whole database table, since the filter model is created empty, and merges its
        /// rows into the table of the same name here. When the database table has no rows, nothing
        /// is copied and the table stays empty, which the rate getters later see as no rate in
        /// force.
        /// </summary>
        void addDataForRateFromTable(string tablename, ref List<ErrorInfo> errors)
        {
            // The first model is fetched only to obtain its SQL texts and an empty filter. The
            // table is then fetched again by name with that filter, which is passed by ref and so
            // may be changed by the call.
            DataModel dr = openSelectFunctions.getEmptyDataModelForTable(tablename);
            FilterModel fm = dr.getSqlTxts().createEmptyFilterModel();
            dr = openSelectFunctions.getDataModelWithFilterModelForTable(dr.TableName, ref fm);
            if (dr.getDataSource().Tables[dr.TableName].Rows.Count == 0)
            {
                ErrorInfo er = new ErrorInfo();
                er.errorMessage = "В БД таблица " + tablename + " не содержит ставок!";
            }
            else
            {
                addRowsInDSWC(dr);
            }
        }
        /// <summary>
        /// Loads all SNU rows and, only when there are some, the SNUDEPENDENCE rows that belong to
        /// the loaded SNU model. Both are copied into their own tables.
        /// </summary>
        void addSnuForCondition(ref List<ErrorInfo> errors)
        {
            DataModel dr = openSelectFunctions.getEmptyDataModelForTable("SNU");
            FilterModel fm = dr.getSqlTxts().createEmptyFilterModel();
            dr = openSelectFunctions.getDataModelWithFilterModelForTable(dr.TableName, ref fm);
            if (dr.getDataSource().Tables[dr.TableName].Rows.Count == 0)
            {
                ErrorInfo er = new ErrorInfo();
                er.errorMessage = "В БД таблица SNU не содержит ставок!";
            }
            else
            {
                addRowsInDSWC(dr);
                List<string> dependedModelName = new List<string>();
                dependedModelName.Add("SNUDEPENDENCE");
                // The dependents are filled into the SNU model itself and read back by name, so
                // the SNU model has to be loaded before this call.
                openSelectFunctions.fillDependedDataModelsForDataModel(ref dr, dependedModelName);
                DataModel dmv = dr.getDependedModel("SNUDEPENDENCE");
                addRowsInDSWC(dmv);
            }
        }

        /// <summary>
        /// Fills every reference table the calculation reads, one table per call. The order among
        /// them does not matter, because each call touches only its own table, but CURDATECALCZP
        /// has to be among them for the constructor's getDateCalcZP. The employee tables
        /// (SOTRUDNIK, TABEL, CONSTANTCH, ONCECH, PRIVILEGE and JOURNALNAK) are not loaded here but
        /// per employee.
        /// </summary>
        public void addAllStavkiForCalc()
        {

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
        /// Loads only SNU with its dependences, CURDATECALCZP, the operation-type and group tables,
        /// and GRAPH. The tables left empty include the tax rate tables, MINZP, MAXZP,
        /// SOURCEFINANCE and SALDO. Their getters then return 0 or the single zero-rate entry, and
        /// source lookups find no row.
        /// </summary>
        public void addAllStavkiForCalcForRecalcLastMonth()
        {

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
        /// Reloads CURDATECALCZP from the database. Because existing ids are kept, a changed date
        /// on a row whose id is already loaded is not taken over, and the stored date behind DATER
        /// is not re-read.
        /// </summary>
        public void addCurdatecalczpForCondition()
        {
            DataModel dr = openSelectFunctions.getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel fm = dr.getSqlTxts().createEmptyFilterModel();
            dr = openSelectFunctions.getDataModelWithFilterModelForTable("CURDATECALCZP", ref fm);
            addRowsInDSWC(dr);
        }


        /// <summary>
        /// Loads one employee by ID_SOTRUDNIK, together with that employee's TABEL, CONSTANTCH,
        /// ONCECH, PRIVILEGE and JOURNALNAK rows. errors comes back empty on success, or with one
        /// entry when the employee query returns no rows, and in that case nothing is copied. Rows
        /// accumulate across calls, so clearDataFromSotrudnik has to run between employees for the
        /// tables to hold one employee only.
        /// </summary>
        public void addSotrudnikForCondition(int idSotrudnik, out List<ErrorInfo> errors)
        {
            errors = new List<ErrorInfo>();
            DataModel dr = openSelectFunctions.getEmptyDataModelForTable("SOTRUDNIK");
            FilterModel fm = dr.getSqlTxts().createEmptyFilterModel();
            // Filter values are text: the id is converted with ToString and compared with EQUAL.
            fm["ID_SOTRUDNIK"].SqlOperation = SqlOperations.EQUAL;
            fm["ID_SOTRUDNIK"].Value = idSotrudnik.ToString();
            dr = openSelectFunctions.getDataModelWithFilterModelForTable("SOTRUDNIK", ref fm);
            if (dr.getDataSource().Tables[dr.TableName].Rows.Count == 0)
            {
                ErrorInfo er = new ErrorInfo();
                er.errorMessage = "Сотрудник не загружен !";
                errors.Add(er);
            }
            else
            {
                List<string> dependedModelName = new List<string>();
                dependedModelName.Add("TABEL");
                dependedModelName.Add("CONSTANTCH");
                dependedModelName.Add("ONCECH");
                dependedModelName.Add("PRIVILEGE");
                dependedModelName.Add("JOURNALNAK");
                // The dependent tables are loaded for the same id string, and each is then read
                // back from the employee model by table name.
                openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref dr, dependedModelName, idSotrudnik.ToString());
                DataModel dmTabel = dr.getDependedModel("TABEL");
                DataModel dmConst = dr.getDependedModel("CONSTANTCH");
                DataModel dmOncech = dr.getDependedModel("ONCECH");
                DataModel dmPrivilege = dr.getDependedModel("PRIVILEGE");
                DataModel dmjournalnak = dr.getDependedModel("JOURNALNAK");
                addRowsInDSWC(dr);
                addRowsInDSWC(dmTabel);
                addRowsInDSWC(dmConst);
                addRowsInDSWC(dmOncech);
                addRowsInDSWC(dmPrivilege);
                addRowsInDSWC(dmjournalnak);
            }
        }

        /// <summary>
        /// Copies rows from models the caller has already loaded, with no query and no empty check.
        /// Each model must be non-null and named after a table created here, or addRowsInDSWC
        /// throws.
        /// </summary>
        public void addSotrudnikForCondition(ref DataModel dmSotrudnik, ref DataModel dmTabelForSotrudnik, ref DataModel dmConstanchSotrudnik, ref DataModel dmOncechSotrudnik, ref DataModel dmJournakForSotrudnik, ref DataModel dmPrivilegeSotrudnik)
        {
                addRowsInDSWC(dmSotrudnik);
                addRowsInDSWC(dmTabelForSotrudnik);
                addRowsInDSWC(dmConstanchSotrudnik);
                addRowsInDSWC(dmOncechSotrudnik);
                addRowsInDSWC(dmJournakForSotrudnik);
                addRowsInDSWC(dmPrivilegeSotrudnik);
        }

        /// <summary>
        /// Returns the first SOTRUDNIK row for the id, or null when none matches. The id goes into
        /// the filter unquoted, so it must be numeric text; an empty id leaves the expression
        /// incomplete and Select throws.
        /// </summary>
        public DataRow getSotrundnikForDiscription(string id_sotrudnik)
        {
            DataRow dr;
            DataRow[] drArr;
            drArr = dSWageCalc.Tables["SOTRUDNIK"].Select("ID_SOTRUDNIK = " + id_sotrudnik);
            if (drArr.Length > 0)
            {
                dr = drArr[0];
            }
            else
            {
                dr = null;
            }
            return dr;
        }

        /// <summary>
        /// Reads one column of a SOURCEFINANCE row; fieldName is a column name such as those
        /// getTypeHosoperationFromTypeGroupCodesnu returns. An empty fieldName returns an empty
        /// string without a lookup. An unknown column makes the indexer throw, and a source with no
        /// matching row returns an empty string.
        /// </summary>
        public string getFieldValueFromSourceForIdSource(string id_source, string fieldName)
        {
            string s = "";
            if (fieldName.Length > 0)
            {
                DataRow[] dr;
                if (id_source.Length > 0)
                {
                    dr = dSWageCalc.Tables["SOURCEFINANCE"].Select("ID_SOURCEFINANCE = " + id_source);
                }
                else
                {
                    // With no source id the whole table is selected and its first row is used. A
                    // caller passing an empty id therefore gets the values of whichever source
                    // Select returns first.
                    dr = dSWageCalc.Tables["SOURCEFINANCE"].Select();
                }
                if (dr.Length > 0)
                {
                    s = dr[0][fieldName].ToString();
                }
                else
                {
                    s = "";
                }
            }
            return s;
        }

        /// <summary>
        /// Sums SUMKRE minus SUMDEB over the SALDO rows of one employee on one date, and also
        /// groups the same differences by NAMESOURCE. For example, rows (deb 100, kre 250, source
        /// A) and (deb 0, kre 50, no source) give 200, with A at 150 and the no-name key at 50. The
        /// date goes into the filter in the text form DateTime gives under the current culture.
        /// </summary>
        public double getSaldoLastMonth(string id_sotrudnik, DateTime date,out List<NUInfo> listSaldoPerSFin)
        {
            DataTable dTable = getDataSetForWageCalc().Tables["SALDO"];
            double s,sAll, sNUdeb, sNUkre;
            DataRow[] dr;
            string nameSFin;
            Dictionary<string, double> listSFinForSums = new Dictionary<string, double>();
            dr = dTable.Select("(ONDATESALDO = '" + date + "') and (ID_SOTRUDNIK = " + id_sotrudnik + ")");
            sAll = 0;
            foreach (DataRow currentRow in dr)
            {
                sNUdeb = 0; sNUkre = 0;
                // TryParse leaves 0 for empty or DBNull values, whose ToString is empty, so such a
                // side counts as nothing instead of throwing.
                Double.TryParse(currentRow["SUMDEB"].ToString(), out sNUdeb);
                Double.TryParse(currentRow["SUMKRE"].ToString(), out sNUkre);
                sAll = sAll + (sNUkre - sNUdeb);
                nameSFin = currentRow["NAMESOURCE"].ToString();
                // Rows without a source name are grouped under one fixed key rather than under an
                // empty key.
                if (string.IsNullOrEmpty(nameSFin)) nameSFin = "НЕТ";
                if (listSFinForSums.ContainsKey(nameSFin))
                {
                    double sum = listSFinForSums[nameSFin];
                    listSFinForSums[nameSFin] = sum + (sNUkre - sNUdeb);
                }
                else
                {
                    listSFinForSums.Add(nameSFin, (sNUkre - sNUdeb));
                }
            }
            s = sAll;
            // Only nameSFin and sumNU are filled. codeSFin stays null, so the per-source balance
            // rows built from this list carry no code.
            listSaldoPerSFin = new List<NUInfo>();
            foreach(string nameSFiN in listSFinForSums.Keys)
            {
                NUInfo nuSFin = new NUInfo();
                nuSFin.sumNU = listSFinForSums[nameSFiN];
                nuSFin.nameSFin = nameSFiN;
                listSaldoPerSFin.Add(nuSFin);
            }
            return s;
        }

        /// <summary>
        /// Overload for callers that need only the total; the per-source breakdown is discarded.
        /// </summary>
        public double getSaldoLastMonth(string id_sotrudnik, DateTime date)
        {
            List<NUInfo> listSaldoPerSFin;
            return getSaldoLastMonth(id_sotrudnik, date, out listSaldoPerSFin);
        }

        /// <summary>
        /// Same total as getSaldoLastMonth, optionally restricted to one ID_SOURCEFINANCE. An empty
        /// source id sums every source of that employee and date.
        /// </summary>
        public double getSaldoLastMonthForSoursfin(string id_sotrudnik, DateTime date, string id_sours)
        {
            double s, sAll, sNUdeb, sNUkre;
            string strSelect = string.Empty;
            if (!string.IsNullOrEmpty(id_sours))
            {
                strSelect = "(ONDATESALDO = '" + date + "') and (ID_SOTRUDNIK = " + id_sotrudnik + ") and (ID_SOURCEFINANCE = " + id_sours + " ) ";
            }
            else
            {
                strSelect = "(ONDATESALDO = '" + date + "') and (ID_SOTRUDNIK = " + id_sotrudnik + ") ";
            }
            DataTable dTable = getDataSetForWageCalc().Tables["SALDO"];
            DataRow[] dr = dTable.Select(strSelect);
            sAll = 0;
            foreach (DataRow currentRow in dr)
            {
                sNUdeb = 0; sNUkre = 0;
                Double.TryParse(currentRow["SUMDEB"].ToString(), out sNUdeb);
                Double.TryParse(currentRow["SUMKRE"].ToString(), out sNUkre);
                sAll = sAll + (sNUkre - sNUdeb);                
            }
            s = sAll;
            return s;
        }

        /// <summary>
        /// Returns one entry per SALDO row of the employee on that date, in Select order. A source
        /// with several rows therefore appears more than once, and a row without a source gives an
        /// empty string.
        /// </summary>
        public List<string> getListSoursfinSaldoLastMonthForSotr(string id_sotrudnik, DateTime date)
        {
            List<string> listSours = new List<string>();
            DataTable dTable = getDataSetForWageCalc().Tables["SALDO"];
            DataRow[] dr = dTable.Select("(ONDATESALDO = '" + date + "') and (ID_SOTRUDNIK = " + id_sotrudnik + ") ");
            foreach (DataRow currentRow in dr)
            {
                listSours.Add(currentRow["ID_SOURCEFINANCE"].ToString());
            }
            return listSours;
        }

        public DataSet getDataSetForVisualisationJournalcalc(string id_sotrudnik)
        {
            //Создание структуры таблицы JOURNALCALCEDZP
            DataSet ds;
            // Builds a new display DataSet with a single JOURNALCALCEDZP table and fills it from
            // top to bottom, so the call order below is the display order. JOURNALCALCZP is read
            // as a whole, not filtered by id_sotrudnik, so the totals cover every row currently in
            // it; only the SALDO lookups use the id.
            createStructureTableForVisualisationCalcedZP(out ds);
            //Составляем список уже рассчитанных по периоду начислений с getJournalcalc
            List<NUInfo> listNuch;//differents NU added for CalcedZP
            double sumNarahovano;

            // Accrual rows are gathered first and the deduction list follows. Both totals are
            // reused in the summary and in the two-column block.
            createListNuchZpAndCaclTotalSum(out listNuch, out sumNarahovano);

            //Составляем список уже рассчитаных удержаний с getJournalcalc
            List<NUInfo> listUdr;
            double sumUtrimano;
            createListUderZpAndCalcTotalSum(out listUdr, out sumUtrimano);
            ds.Tables["JOURNALCALCEDZP"].Rows.Clear();
            //Составляем список доступного сальдо с  SALDO
            getDataSetForWageCalc().Tables["SALDO"].Clear();
            // SALDO is emptied just before it is reloaded, so the balances come from the database
            // now rather than from the copy loaded at construction. Without the clear,
            // addRowsInDSWC would keep the old rows for every id already present.
            List<ErrorInfo> error = new List<ErrorInfo>();
            addDataForRateFromTable("SALDO", ref error);


            List<NUInfo> listSaldoSFin;
            // The opening balance is taken at the calculation date, and its per-source list fills
            // the first summary block.
            double saldoBegin = getSaldoLastMonth(id_sotrudnik, dater, out listSaldoSFin);
            createFirstResumPart(ds, sumNarahovano, sumUtrimano, saldoBegin,ref listSaldoSFin);

            // The balance dated one month later is read into the same list variable. The
            // per-source rows of the closing block therefore show next month's SALDO split, while
            // the closing total is still built from saldoBegin.
            double saldoEnd = getSaldoLastMonth(id_sotrudnik, dater.AddMonths(1), out listSaldoSFin);

            // Writes the caption, the side-by-side accrual and deduction rows, the closing total
            // and the NFZP block, in that order.
            createAditionalPart(ds, listNuch, sumNarahovano, listUdr, sumUtrimano, saldoBegin, ref listSaldoSFin);



            return ds ;
        }

        /// <summary>
        /// Overload without a per-source list. Passing an empty list means the closing block gets
        /// no per-source rows.
        /// </summary>
        private void createAditionalPart(DataSet ds, List<NUInfo> listNuch, double sumNarahovano, List<NUInfo> listUdr, double sumUtrimano, double saldoBegin)
        {
            List<NUInfo> listSaldo = new List<NUInfo>();
            createAditionalPart(ds, listNuch, sumNarahovano, listUdr, sumUtrimano, saldoBegin, ref listSaldo);
        }

        /// <summary>
        /// Fixed order of the detail part. Each helper appends rows, so swapping the calls reorders
        /// the display.
        /// </summary>
        private void createAditionalPart(DataSet ds, List<NUInfo> listNuch, double sumNarahovano, List<NUInfo> listUdr, double sumUtrimano, double saldoBegin, ref List<NUInfo> listSaldoSFin)
        {
            createAditionPartCaption(ds);
            createSnuBlock(ds, listNuch, sumNarahovano, listUdr, sumUtrimano);
            createResumAditionPartBlock(ds, sumNarahovano, sumUtrimano, saldoBegin, ref listSaldoSFin);
            AddNFZPInfo(ds);
            
        }

        /// <summary>
        /// Overload with an empty per-source list, which skips the per-source rows.
        /// </summary>
        private void createResumAditionPartBlock(DataSet ds, double sumNarahovano, double sumUtrimano, double saldoBegin)
        {
            List<NUInfo> listSaldo = new List<NUInfo>();
            createResumAditionPartBlock(ds, sumNarahovano, sumUtrimano, saldoBegin, ref listSaldo);
        }

        /// <summary>
        /// Lists every JOURNALCALCZP row that has an ID_TYPENFZP, sorted by DATEU and then by type,
        /// after a header row and a total row. The ID_TYPENFZP value is looked up as an NTYPENFZP
        /// code, because AddNFZPInJournalcalczp stores the type code there. A code missing from
        /// TYPENFZP shows a message, and the null row then makes the name lookup throw
        /// NullReferenceException.
        /// </summary>
        private void AddNFZPInfo(DataSet ds)
        {
            DataRow doubleRow = getNewRowForFilling(ds);
            doubleRow["NAMEN"] = "НФЗП :";
            addNewRowToDataSet(ds, doubleRow);
            List<NUInfo> listNFZP = new List<NUInfo>();
            DataRow[] drs = dSWageCalc.Tables["JOURNALCALCZP"].Select("ID_TYPENFZP IS NOT NULL","DATEU,ID_TYPENFZP");
            double sumAll = 0;
            foreach (DataRow dr in drs)
            {
                NUInfo nuch = new NUInfo();
                nuch.dateNU = dr["DATEU"].ToString();
                nuch.codeNU = dr["ID_TYPENFZP"].ToString();
                nuch.nameNU = getTYPENFZPForDescriptionFromTYPENFZP(dr["ID_TYPENFZP"].ToString())["NAMETYPENFZP"].ToString();
                // Only the source id is used to find the SOURCEFINANCE row; a row without ID_SOURS
                // ends up with empty source fields.
                DataRow drSFin = getSFinForDescriptionForId(dr["ID_SOURS"].ToString(), nuch.codeNU);
                if (drSFin != null)
                {
                    nuch.codeSFin = drSFin["CODESOURCE"].ToString();
                    nuch.nameSFin = drSFin["NAMESOURCE"].ToString();
                }
                else
                {
                    nuch.codeSFin = string.Empty;
                    nuch.nameSFin = string.Empty;
                }
                double sum = 0;
                // An unparseable S counts as 0, both in the row and in the total.
                Double.TryParse(dr["S"].ToString(), out sum);
                nuch.sumNU = sum;
                sumAll = sumAll + sum;
                listNFZP.Add(nuch);
            }
            // The total row is written before the detailed rows, so it shows the sum of the list
            // that follows it.
            doubleRow = getNewRowForFilling(ds);
            doubleRow["NAMEN"] = "Всього";
            doubleRow["SN"] = sumAll.ToString();
            addNewRowToDataSet(ds, doubleRow);
            doubleRow = getNewRowForFilling(ds);
            doubleRow["NAMEN"] = "Розвернуто:";
            addNewRowToDataSet(ds, doubleRow);
            if (listNFZP.Count > 0)
            {
                foreach (NUInfo nfz in listNFZP)
                {
                    doubleRow = getNewRowForFilling(ds);
                    doubleRow["CODEN"] = nfz.codeNU;
                    doubleRow["NAMEN"] = nfz.nameNU;
                    doubleRow["SN"] = nfz.sumNU;
                    doubleRow["CODEFN"] = nfz.codeSFin;
                    doubleRow["DATEUN"] = nfz.dateNU;
                    doubleRow["WORKDAYS"] = nfz.dayNU.ToString();
                    addNewRowToDataSet(ds, doubleRow);
                }
            }
        }

        /// <summary>
        /// The code is quoted, so it is matched against NTYPENFZP as text. No match shows a message
        /// box and returns null.
        /// </summary>
        private DataRow getTYPENFZPForDescriptionFromTYPENFZP(string p)
        {
            DataRow[] curRow = getDataSetForWageCalc().Tables["TYPENFZP"].Select("NTYPENFZP = '" + p + "'");
            if (curRow.Length == 0)
            {
                MessageBox.Show("В справочнике TYPENFZP отсутствует вид НУ с кодом : " + p);
                return null;
            }
            return curRow[0];
        }

        /// <summary>
        /// The payable total is the opening balance plus accruals minus deductions, for example 200
        /// + 1000 - 195 = 1005. Per-source rows follow only when the list is non-empty.
        /// </summary>
        private static void createResumAditionPartBlock(DataSet ds, double sumNarahovano, double sumUtrimano, double saldoBegin, ref List<NUInfo> listSaldoSFin)
        {
            DataRow doubleRow;
            doubleRow = getNewRowForFilling(ds);
            //код начислений для Итого пустой
            doubleRow["CODEN"] = "";
            //имя начисления для Итого указываем "Итого нараховано:"
            doubleRow["NAMEN"] = "Всього до видачі : ";
            //сумма всех начислений
            doubleRow["SN"] = saldoBegin + sumNarahovano - sumUtrimano;
            addNewRowToDataSet(ds, doubleRow);
            if (listSaldoSFin.Count > 0)
            {
                doubleRow = getNewRowForFilling(ds);
                //код начислений для Итого пустой
                doubleRow["CODEN"] = "";
                //имя начисления для Итого указываем "Сальдо по статтям:"
                doubleRow["NAMEN"] = "по статтям:";
                addNewRowToDataSet(ds, doubleRow);
                foreach (NUInfo nuSFin in listSaldoSFin)
                {
                    doubleRow = getNewRowForFilling(ds);
                    doubleRow["CODEN"] = nuSFin.codeSFin;
                    doubleRow["NAMEN"] = nuSFin.nameSFin;
                    //сумма всех начислений
                    doubleRow["SN"] = nuSFin.sumNU;
                    addNewRowToDataSet(ds, doubleRow);
                }
            }
        }

        /// <summary>
        /// Places accrual i on the left and deduction i on the right of row i, and writes each
        /// side's total in the first row after that side's list ends. With 3 accruals and 1
        /// deduction, row 0 holds both, row 1 holds accrual 2 and the deduction total, row 2 holds
        /// accrual 3, and the final row holds the accrual total.
        /// </summary>
        private static void createSnuBlock(DataSet ds, List<NUInfo> listNuch, double sumNarahovano, List<NUInfo> listUdr, double sumUtrimano)
        {
            int maxCount = Math.Max(listUdr.Count, listNuch.Count);
            for (int i = 0; i < maxCount; i++)
            {
                DataRow newRowToDs = getNewRowForFilling(ds);
                if (i < listNuch.Count)
                {
                    newRowToDs["CODEFN"] = listNuch[i].codeSFin;
                    newRowToDs["DATEUN"] = listNuch[i].dateNU;
                    newRowToDs["CODEN"] = listNuch[i].codeNU;
                    newRowToDs["NAMEN"] = listNuch[i].nameNU;
                    newRowToDs["WORKDAYS"] = listNuch[i].dayNU.ToString();
                    newRowToDs["SN"] = listNuch[i].sumNU.ToString();
                }
                if (i < listUdr.Count)
                {
                    newRowToDs["CODEFU"] = listUdr[i].codeSFin;
                    newRowToDs["DATEUU"] = listUdr[i].dateNU;
                    newRowToDs["CODEU"] = listUdr[i].codeNU;
                    newRowToDs["NAMEU"] = listUdr[i].nameNU;
                    newRowToDs["SU"] = listUdr[i].sumNU.ToString();
                }
                // This index is reached inside the loop only by the shorter list. A side whose
                // list is the longest gets its total from the row after the loop.
                if (i == listNuch.Count)
                {
                    newRowToDs["NAMEN"] = "Всього нараховано:";
                    newRowToDs["SN"] = sumNarahovano.ToString();
                }
                if (i == listUdr.Count)
                {
                    newRowToDs["NAMEU"] = "Всього утримано:";
                    newRowToDs["SU"] = sumUtrimano.ToString();
                }
                addNewRowToDataSet(ds, newRowToDs);
            }
            DataRow newRow = getNewRowForFilling(ds);
            // With equal counts, including two empty lists, no total was written in the loop, so
            // both go here. Otherwise only the longer side's total is still missing.
            if (listNuch.Count == listUdr.Count)
            {
                newRow["NAMEU"] = "Всього утримано:";
                newRow["SU"] = sumUtrimano.ToString();
                newRow["NAMEN"] = "Всього нараховано:";
                newRow["SN"] = sumNarahovano.ToString();
            }
            else if (listUdr.Count > listNuch.Count)
            {
                newRow["NAMEU"] = "Всього утримано:";
                newRow["SU"] = sumUtrimano.ToString();
            }
            else
            {
                newRow["NAMEN"] = "Всього нараховано:";
                newRow["SN"] = sumNarahovano.ToString();
            }
            addNewRowToDataSet(ds, newRow);
        }

        /// <summary>
        /// Two fixed rows: a section caption, then the column headings for the left and right
        /// sides.
        /// </summary>
        private static void createAditionPartCaption(DataSet ds)
        {
            DataRow doubleRow;
            //добавляем пустую строку
            doubleRow = getNewRowForFilling(ds);
            doubleRow["NAMEN"] = "Розшифровка:";
            addNewRowToDataSet(ds, doubleRow);
            //добавляем хедер 
            doubleRow = getNewRowForFilling(ds);
            doubleRow["NAMEN"] = "Нараховано:";
            doubleRow["NAMEU"] = "Утримано:";
            addNewRowToDataSet(ds, doubleRow);
        }

        /// <summary>
        /// Writes the top summary: the payable amount dated at the calculation date, the opening
        /// balance, its per-source split when present, then total accrued and total withheld. The
        /// payable amount uses the same formula as the closing block, saldoBegin + sumNarahovano -
        /// sumUtrimano.
        /// </summary>
        private void createFirstResumPart(DataSet ds, double sumNarahovano, double sumUtrimano, double saldoBegin, ref List<NUInfo> listSaldo)
        {
            DataRow doubleRow;
            doubleRow = getNewRowForFilling(ds);
            doubleRow["DATEUN"] = dater.ToShortDateString();
            //код начислений для Итого пустой
            doubleRow["CODEN"] = "  ЗП";
            //имя начисления для Итого указываем "Итого нараховано:"
            doubleRow["NAMEN"] = "всього до видачі:";
            //сумма всех начислений
            doubleRow["SN"] = saldoBegin + sumNarahovano - sumUtrimano;
            addNewRowToDataSet(ds, doubleRow);
            doubleRow = getNewRowForFilling(ds);
            doubleRow["DATEUN"] = dater.ToShortDateString();
            //код начислений для Итого пустой
            doubleRow["CODEN"] = "";
            //имя начисления для Итого указываем "Итого нараховано:"
            doubleRow["NAMEN"] = "Сальдо:";
            //сумма всех начислений
            doubleRow["SN"] = saldoBegin;
            addNewRowToDataSet(ds, doubleRow);

            if (listSaldo.Count > 0)
            {
                doubleRow = getNewRowForFilling(ds);
                //код начислений для Итого пустой
                doubleRow["CODEN"] = "";
                //имя начисления для Итого указываем "Сальдо по статтям:"
                doubleRow["NAMEN"] = "по статтям:";
                addNewRowToDataSet(ds, doubleRow);
                foreach (NUInfo nuSFin in listSaldo)
                {
                    doubleRow = getNewRowForFilling(ds);
                    doubleRow["CODEN"] = nuSFin.codeSFin;
                    doubleRow["NAMEN"] = nuSFin.nameSFin;
                    //сумма всех начислений
                    doubleRow["SN"] = nuSFin.sumNU;
                    addNewRowToDataSet(ds, doubleRow);
                }
            }
            //Добавляем сумму всего начислений заговком "Всего нараховано:"
            doubleRow = getNewRowForFilling(ds);
            doubleRow["NAMEN"] = "Всього нараховано:";
            doubleRow["SN"] = sumNarahovano.ToString();
            addNewRowToDataSet(ds, doubleRow);
            doubleRow = getNewRowForFilling(ds);
            doubleRow["NAMEN"] = "Всього утримано:";
            doubleRow["SN"] = sumUtrimano.ToString();
            addNewRowToDataSet(ds, doubleRow);

        }

        /// <summary>
        /// Overload with an empty per-source list, so the opening balance appears without a split.
        /// </summary>
        private void createFirstResumPart(DataSet ds, double sumNarahovano, double sumUtrimano, double saldoBegin)
        {
            List<NUInfo> listSaldo = new List<NUInfo>();
            createFirstResumPart(ds, sumNarahovano, sumUtrimano, saldoBegin, ref listSaldo);
        }

        private void createListUderZpAndCalcTotalSum(out List<NUInfo> listUdr, out double sumUtrimano)
        {
            // Deductions are the JOURNALCALCZP rows with CODESNU below 2000, sorted by DATEU and
            // then CODESNU; accruals are those above 2000. A row with CODESNU exactly 2000, or
            // without CODESNU (such as the NFZP rows written by AddNFZPInJournalcalczp), falls in
            // neither list and is counted in neither total.
            listUdr = new List<NUInfo>();
            //Выбраны удержания
            DataRow[] drUdr = dSWageCalc.Tables["JOURNALCALCZP"].Select("CODESNU < 2000", "DATEU,CODESNU");
            sumUtrimano = 0;
            //заполняем список удержаний
            foreach (DataRow dr in drUdr)
            {
                NUInfo nuch = new NUInfo();
                nuch.dateNU = dr["DATEU"].ToString();
                nuch.codeNU = dr["CODESNU"].ToString();
                // An unknown code makes the lookup return null, and the name is left empty, as in
                // the accrual list below.
                DataRow drSnu = getSnuForDescriptionFromCodesnu(dr["CODESNU"].ToString());
                if (drSnu != null)
                {
                    nuch.nameNU = drSnu["NAMESNU"].ToString();
                }
                else
                {
                    nuch.nameNU = "";
                }
                // The source code and name come from SOURCEFINANCE through ID_SOURS. A missing id
                // or no matching row leaves both empty.
                DataRow drSFin = getSFinForDescriptionForId(dr["ID_SOURS"].ToString(), nuch.codeNU);
                if (drSFin != null)
                {
                    nuch.codeSFin = drSFin["CODESOURCE"].ToString();
                    nuch.nameSFin = drSFin["NAMESOURCE"].ToString();
                }
                else
                {
                    nuch.codeSFin = string.Empty;
                    nuch.nameSFin = string.Empty;
                }
                double sum = 0;
                Double.TryParse(dr["S"].ToString(), out sum);
                nuch.sumNU = sum;
                // Each parsed S adds to the deduction total; unparseable values add 0.
                sumUtrimano = sumUtrimano + sum;
                listUdr.Add(nuch);
            }
        }

        /// <summary>
        /// Builds the accrual list from rows with CODESNU above 2000, in the same way as the
        /// deduction list. It also carries WORKDAYS, which only this side shows.
        /// </summary>
        private void createListNuchZpAndCaclTotalSum(out List<NUInfo> listNuch, out double sumNarahovano)
        {
            //Заполняем список начислений и считаем сумму начислений
            listNuch = new List<NUInfo>();
            DataRow[] drNUch = dSWageCalc.Tables["JOURNALCALCZP"].Select("CODESNU > 2000", "DATEU,CODESNU");
            sumNarahovano = 0;
            //заполняем список начислений
            foreach (DataRow dr in drNUch)
            {
                NUInfo nuch = new NUInfo();
                nuch.dateNU = dr["DATEU"].ToString();
                nuch.codeNU = dr["CODESNU"].ToString();
                DataRow drSnu = getSnuForDescriptionFromCodesnu(dr["CODESNU"].ToString());
                if (drSnu != null)
                {
                    nuch.nameNU = drSnu["NAMESNU"].ToString();
                }
                else
                {
                    nuch.nameNU = "";
                }
                DataRow drSFin = getSFinForDescriptionForId(dr["ID_SOURS"].ToString(), nuch.codeNU);
                if (drSFin != null)
                {
                    nuch.codeSFin = drSFin["CODESOURCE"].ToString();
                    nuch.nameSFin = drSFin["NAMESOURCE"].ToString();
                }
                else
                {
                    nuch.codeSFin = string.Empty;
                    nuch.nameSFin = string.Empty;
                }
                int dayNU = 0;
                // A WORKDAYS value that is empty or not an integer becomes 0.
                Int32.TryParse(dr["WORKDAYS"].ToString(), out dayNU);
                nuch.dayNU = dayNU;
                double sum = 0;
                Double.TryParse(dr["S"].ToString(), out sum);
                nuch.sumNU = sum;
                sumNarahovano = sumNarahovano + sum;
                listNuch.Add(nuch);
            }
        }

        /// <summary>
        /// Returns the SOURCEFINANCE row for an id, or null; only id is used. An empty id makes the
        /// filter text invalid, and the catch turns that exception into null, as happens for an id
        /// with no matching row.
        /// </summary>
        private DataRow getSFinForDescriptionForId(string id, string codesnu)
        {
            DataRow[] drSnu = null;
            try
            {
                drSnu = getDataSetForWageCalc().Tables["SOURCEFINANCE"].Select("ID_SOURCEFINANCE = " + id);
            }
            catch
            {
                return null;
            }
            if (drSnu != null)
            {
                if (drSnu.Length == 0)
                {
                    return null;

                }
            }
            return drSnu[0];
        }

        /// <summary>
        /// Rows must come from getNewRowForFilling, since Rows.Add rejects a row created by another
        /// table.
        /// </summary>
        private static void addNewRowToDataSet(DataSet ds, DataRow newRow)
        {
            ds.Tables["JOURNALCALCEDZP"].Rows.Add(newRow);
        }

        private static DataRow getNewRowForFilling(DataSet ds)
        {
            return ds.Tables["JOURNALCALCEDZP"].NewRow();
        }

        private static void createStructureTableForVisualisationCalcedZP(out DataSet ds)
        {
            // Defines the display table column by column as name, type and size, with the size
            // parsed from its text by Int32.Parse. The fill methods and
            // configGridColumsDataSetForVisualisationJournalcalc use these same names, so renaming
            // a column means changing all of them.
            ds = new DataSet();
            string tablename = "JOURNALCALCEDZP";
            List<ColumnBaseInfo> lisCBIData = new List<ColumnBaseInfo>();
            string s, t, v;
            s = "CODEFN"; t = "VARCHAR"; v = "5";
            ColumnBaseInfo cbi= new ColumnBaseInfo(s, t, Int32.Parse(v), false);
            lisCBIData.Add(cbi);
            s = "DATEUN"; t = "DATE"; v = "0";
            cbi = new ColumnBaseInfo(s, t, Int32.Parse(v), false);
            lisCBIData.Add(cbi);
            s = "CODEN"; t = "VARCHAR"; v = "10";
            cbi = new ColumnBaseInfo(s, t, Int32.Parse(v), false);
            lisCBIData.Add(cbi);
            s = "NAMEN"; t = "VARCHAR"; v = "100";
            cbi = new ColumnBaseInfo(s, t, Int32.Parse(v), false);
            lisCBIData.Add(cbi);
            s = "WORKDAYS"; t = "INTEGER"; v = "0";
            cbi = new ColumnBaseInfo(s, t, Int32.Parse(v), false);
            lisCBIData.Add(cbi);
            s = "SN"; t = "DOUBLE"; v = "0";
            cbi = new ColumnBaseInfo(s, t, Int32.Parse(v), false);
            lisCBIData.Add(cbi);
            s = "CODEFU"; t = "VARCHAR"; v = "5";
            cbi = new ColumnBaseInfo(s, t, Int32.Parse(v), false);
            lisCBIData.Add(cbi);
            s = "DATEUU"; t = "DATE"; v = "10";
            cbi = new ColumnBaseInfo(s, t, Int32.Parse(v), false);
            lisCBIData.Add(cbi);
            s = "CODEU"; t = "VARCHAR"; v = "10";
            cbi = new ColumnBaseInfo(s, t, Int32.Parse(v), false);
            lisCBIData.Add(cbi);
            s = "NAMEU"; t = "VARCHAR"; v = "100";
            cbi = new ColumnBaseInfo(s, t, Int32.Parse(v), false);
            lisCBIData.Add(cbi);
            s = "SU"; t = "DOUBLE"; v = "0";
            cbi = new ColumnBaseInfo(s, t, Int32.Parse(v), false);
            lisCBIData.Add(cbi);
            DataSetStructManager.createStructureForTableInDataSet(ref ds, tablename, lisCBIData, true);
            
        }

        public void configGridColumsDataSetForVisualisationJournalcalc(ref DataGridView dgv, bool useSFin)
        {
            // Styles a grid bound to the display table. Each column is fetched by name, so a grid
            // without these columns makes the access throw NullReferenceException. With useSFin
            // false, the two source columns keep their default style. Dates use the month-year
            // pattern "Y" under ru-RU, and sums use "F02", two decimals, so 1005 is shown as
            // 1005.00 with the culture's separator.
            float fontSizeDate = 7f, fontSizeCode = 10f, fontSizeName = 10f, fontSizeTotal = 10f;

            if (useSFin)
            {
                dgv.Columns["CODEFN"].HeaderText = "Фин.";
                dgv.Columns["CODEFN"].Width = 40;
                dgv.Columns["CODEFN"].DefaultCellStyle.Font = new Font("Tahoma", fontSizeCode, FontStyle.Bold);
                dgv.Columns["CODEFN"].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                dgv.Columns["CODEFN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
                dgv.Columns["CODEFU"].HeaderText = "Фин.";
                dgv.Columns["CODEFU"].Width = 40;
                dgv.Columns["CODEFU"].DefaultCellStyle.Font = new Font("Tahoma", fontSizeCode, FontStyle.Bold);
                dgv.Columns["CODEFU"].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                dgv.Columns["CODEFU"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
            }
            //Дата расчета
            dgv.Columns["DATEUN"].HeaderText = "Дата расчета";
            dgv.Columns["DATEUN"].Width = 100;
            dgv.Columns["DATEUN"].DefaultCellStyle.Font = new Font("Tahoma", fontSizeDate, FontStyle.Bold);
            dgv.Columns["DATEUN"].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv.Columns["DATEUN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
            dgv.Columns["DATEUN"].DefaultCellStyle.Format = "Y";
            dgv.Columns["DATEUN"].DefaultCellStyle.FormatProvider = new System.Globalization.CultureInfo("ru-RU");
            dgv.Columns["CODEN"].HeaderText = "Код";
            dgv.Columns["CODEN"].Width = 55;
            dgv.Columns["CODEN"].DefaultCellStyle.Font = new Font("Tahoma", fontSizeCode, FontStyle.Bold);
            dgv.Columns["CODEN"].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv.Columns["CODEN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
            dgv.Columns["NAMEN"].HeaderText = "Наименование начисления";
            dgv.Columns["NAMEN"].Width = 150;
            dgv.Columns["NAMEN"].DefaultCellStyle.Font = new Font("Tahoma", fontSizeName, FontStyle.Bold);
            dgv.Columns["NAMEN"].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv.Columns["NAMEN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
            dgv.Columns["WORKDAYS"].HeaderText = "Дни";
            dgv.Columns["WORKDAYS"].Width = 35;
            dgv.Columns["WORKDAYS"].DefaultCellStyle.Font = new Font("Tahoma", fontSizeName, FontStyle.Bold);
            dgv.Columns["WORKDAYS"].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv.Columns["WORKDAYS"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
            dgv.Columns["SN"].HeaderText = "Сумма";
            dgv.Columns["SN"].Width = 100;
            dgv.Columns["SN"].DefaultCellStyle.Font = new Font("Tahoma", fontSizeTotal, FontStyle.Bold);
            dgv.Columns["SN"].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
            dgv.Columns["SN"].DefaultCellStyle.Format = "F02";
            //Дата расчета
            dgv.Columns["DATEUU"].HeaderText = "Дата расчета";
            // The right-side columns mirror the left-side ones, with the same widths, fonts and
            // formats.
            dgv.Columns["DATEUU"].Width = 100;
            dgv.Columns["DATEUU"].DefaultCellStyle.Font = new Font("Tahoma", fontSizeDate, FontStyle.Bold);
            dgv.Columns["DATEUU"].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv.Columns["DATEUU"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
            dgv.Columns["DATEUU"].DefaultCellStyle.Format = "Y";
            dgv.Columns["DATEUU"].DefaultCellStyle.FormatProvider = new System.Globalization.CultureInfo("ru-RU");
            dgv.Columns["CODEU"].HeaderText = "Код";
            dgv.Columns["CODEU"].Width = 55;
            dgv.Columns["CODEU"].DefaultCellStyle.Font = new Font("Tahoma", fontSizeCode, FontStyle.Bold);
            dgv.Columns["CODEU"].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv.Columns["CODEU"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
            dgv.Columns["NAMEU"].HeaderText = "Наименование начисления";
            dgv.Columns["NAMEU"].Width = 150;
            dgv.Columns["NAMEU"].DefaultCellStyle.Font = new Font("Tahoma", fontSizeName, FontStyle.Bold);
            dgv.Columns["NAMEU"].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv.Columns["NAMEU"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
            dgv.Columns["SU"].HeaderText = "Сумма";
            dgv.Columns["SU"].Width = 100;
            dgv.Columns["SU"].DefaultCellStyle.Font = new Font("Tahoma", fontSizeTotal, FontStyle.Bold);
            dgv.Columns["SU"].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv.Columns["SU"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
            dgv.Columns["SU"].DefaultCellStyle.Format = "F02";
        }

        public string getValueFieldFromHosoperation(string id, string nameField)
        {
            // Looks up HOSOPERATIONS by the id as text and returns one column. No match shows a
            // message box and returns an empty string.
            DataRow[] drSnu = getDataSetForWageCalc().Tables["HOSOPERATIONS"].Select("ID_HOSOPERATIONS = '" + id + "'");
            if (drSnu.Length == 0)
            {
                MessageBox.Show("В справочнике НУ отсутствует вид НУ с кодом : " + id);
                return string.Empty;
            }
            return drSnu[0][nameField].ToString();
        }

        public DataRow getSnuForDescriptionFromCodesnu(string codesnu)
        {
            // Returns the first SNU row for a code compared as text. An unknown code shows a
            // blocking message box on each call and returns null, which callers handle by leaving
            // names empty or by writing ID_SNU 0.
            DataRow[] drSnu = getDataSetForWageCalc().Tables["SNU"].Select("CODESNU = '" + codesnu + "'");
            if (drSnu.Length == 0)
            {
                MessageBox.Show("В справочнике НУ отсутствует вид НУ с кодом : " + codesnu);
                return null;
            }
            return drSnu[0];            
        }

        public string getNTypePenTaxFromSotrudnikIfSotrudnikExists(ref DataRow[] curSotrudnik)
        {
            // Returns CODEPENTAX of the employee's PENTAX row, or "1" when the employee array is
            // empty or the PENTAX row is missing. Only the first element of the array is used, and
            // the array itself is not replaced.
            DataRow[] drPenTax;
            string nTypePentax = "1";
            if (curSotrudnik.Length > 0)
            {
                string idPentax = curSotrudnik[0]["ID_PENTAX"].ToString();
                // An empty ID_PENTAX is searched as 0, so the filter stays a valid expression.
                if (string.IsNullOrEmpty(idPentax)) idPentax = "0";
                drPenTax = getDataSetForWageCalc().Tables["PENTAX"].Select("ID_PENTAX = " + idPentax);
                if (drPenTax.Length > 0)
                {
                    nTypePentax = drPenTax[0]["CODEPENTAX"].ToString();
                }
                else
                {
                    try
                    {
                        // The exception is thrown and caught here at once. Its only effect is the
                        // message box, and the method still returns the default.
                        throw new StavkaValueException("В базе данных отсутствует Типы ПФ удеражний с ID = " + curSotrudnik[0]["ID_PENTAX"].ToString());
                    }
                    catch
                    {
                        MessageBox.Show(
                            "В базе данных отсутствует Типы ПФ удеражний с ID = " + curSotrudnik[0]["ID_PENTAX"].ToString()
                        );
                    }
                }
            }
            else
            {
                try
                {
                    // With an empty array there is no element to name, so the message has no id.
                    throw new StavkaValueException("В базе данных отсутствует Сотрудник");
                }
                catch
                {
                    MessageBox.Show(
                        "В базе данных отсутствует Сотрудник"
                    );
                }
            }
            return nTypePentax;
        }

        public string getNTypeEsvTaxFromSotrudnikIfSotrudnikExists(ref DataRow[] curSotrudnik)
        {
            // Same scheme as the PENTAX lookup, applied to TYPEESV: it returns NTYPEESV of the
            // employee's row, or "1" with a message box when the employee or the type row is
            // missing.
            DataRow[] drEsvTax;
            string nTypeEsvtax = "1";
            if (curSotrudnik.Length > 0)
            {
                string idTypeEsv = curSotrudnik[0]["ID_TYPEESV"].ToString();
                // An empty ID_TYPEESV is searched as 0.
                if (string.IsNullOrEmpty(idTypeEsv)) idTypeEsv = "0";
                drEsvTax = getDataSetForWageCalc().Tables["TYPEESV"].Select("ID_TYPEESV = " + idTypeEsv);
                if (drEsvTax.Length > 0)
                {
                    nTypeEsvtax = drEsvTax[0]["NTYPEESV"].ToString();
                }
                else
                {
                    try
                    {
                        // Thrown and caught in place, so callers never see this exception.
                        throw new StavkaValueException("В базе данных отсутствует Типы ЕСВ с ID = " + curSotrudnik[0]["ID_TYPEESV"].ToString());
                    }
                    catch
                    {
                        MessageBox.Show(
                            "В базе данных отсутствует Типы ЕСВ с ID = " + curSotrudnik[0]["ID_TYPEESV"].ToString()
                        );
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
                    MessageBox.Show(
                        "В базе данных отсутствует Сотрудник"
                    );
                }
            }
            return nTypeEsvtax;
        }

        public List<RateOfAssessment> getPnTaxValue(DateTime datePntax)
        {
            // Income-tax bands from PNTAX for the date, with no type filter.
            List<RateOfAssessment> stavkaTax;
            getStavkaValueFromTables(ref datePntax, "PNTAX", out stavkaTax);
            return stavkaTax;
        }

        public List<RateOfAssessment> getAtoTaxValue(DateTime dateAtotax, int nTypeEsv)
        {
            // Computes the rate from fixed dates instead of a table: 1.5 when the date is on or
            // after the start date and before the end date, otherwise 0, and maxSum stays 0. Type
            // 3 uses the later start date, so a date between the two start dates gives 1.5 for
            // other types and 0 for type 3. The strings are parsed under the current culture.
            string dateAtoTaxBegin = "01.08.2014",
            dateAtoTaxEnd = "01.01.2200";
            if (nTypeEsv == 3)
            {
                dateAtoTaxBegin = "01.01.2015";
            }
            DateTime dtDateAtoTaxBegin, dtDateAtoTaxEnd;
            DateTime.TryParse(dateAtoTaxBegin, out dtDateAtoTaxBegin);
            DateTime.TryParse(dateAtoTaxEnd, out dtDateAtoTaxEnd);
            List<RateOfAssessment> list = new List<RateOfAssessment>();            
            if (dateAtotax >= dtDateAtoTaxBegin & dateAtotax < dtDateAtoTaxEnd)
            {
                RateOfAssessment roa = new RateOfAssessment();
                roa.rate = 1.5;

                list.Add(roa);
            }
            else
            {
                RateOfAssessment roa = new RateOfAssessment();
                roa.rate = 0;

                list.Add(roa);
            }
            return list;
        }

        public double getMinzpValue(DateTime date)
        {
            // Social standard amounts (MINZP, MAXZP and PROGITMIN) for a date, each 0 when no
            // period covers it.
            return getStavkaSocstandartValueFromTables(ref date, "MINZP");
        }

        public double getMaxzpValue(DateTime date)
        {
            return getStavkaSocstandartValueFromTables(ref date, "MAXZP");
        }

        public double getProgitminValue(DateTime date)
        {
            return getStavkaSocstandartValueFromTables(ref date, "PROGITMIN");
        }

        public List<RateOfAssessment> getOutworkTaxValue(DateTime date)
        {
            List<RateOfAssessment> stavkaTax;
            getStavkaValueFromTables(ref date, "OUTWORKTAX", out stavkaTax);
            return stavkaTax;
        }

        public double getProfTaxValue(DateTime date)
        {
            // Returns the fixed rate 0.01 for any date.
            return 0.01;
        }

        public double getSocLValue(DateTime date)
        {
            // Single rate from SOCL. Throws StavkaValueException when several SOCL periods cover
            // the date.
            return getStavkaValueFromTables(ref date, "SOCL");
        }
        
        public List<RateOfAssessment> getPensionTaxValue(DateTime date, int idTypePentax)
        {
            // Pension bands from PENSIONTAX, limited to CODEPENTAX equal to the given type;
            // passing -1 drops that condition.
            List<RateOfAssessment> stavkaTax;
            getStavkaValueFromTables(ref date, "PENSIONTAX", idTypePentax, out stavkaTax);
            return stavkaTax;
        }

        public List<RateOfAssessment> getEsvTaxValue(DateTime date, int idTypeEsv, int idGroupNU)
        {
            // ESV bands for one ESV type and one NTYPEGROUPSNU value, with the type and group ids
            // copied into each entry.
            List<RateOfAssessment> stavkaTax;
            getStavkaValueFromTables(ref date, "ESVTAX", idTypeEsv.ToString(), out stavkaTax, idGroupNU);
            return stavkaTax;
        }

        public List<RateOfAssessment> getSocialTaxValue(DateTime date)
        {
            List<RateOfAssessment> stavkaTax;
            getStavkaValueFromTables(ref date, "SOCIALTAX", out stavkaTax);
            return stavkaTax;
        }

        protected DateTime getDateCalcZP()
        {
            // Takes the first CURDATECALCZP row in Select order and parses DCURDATECALCZP under
            // the current culture. An empty table throws IndexOutOfRangeException, and an
            // unparseable value throws FormatException.
            DataRow[] dr;
            dr = getDataSetForWageCalc().Tables["CURDATECALCZP"].Select();
            return DateTime.Parse(dr[0]["DCURDATECALCZP"].ToString());
        }

        public string getOptionValue(string nameOption)
        {
            // Reads the option through openSelectFunctions on each call instead of from the
            // OPTIONSPROG copy in dSWageCalc. Returns an empty string when the model is null or no
            // row has that NAMEOPTIONSPROG.
            string result = string.Empty; 
            DataModel dmOptions = openSelectFunctions.getDataModelForTable("OPTIONSPROG");
            if(dmOptions != null)
            {
                DataRow drOption = dmOptions.findFirstRow("NAMEOPTIONSPROG", nameOption, "VARCHAR");
                if(drOption != null)
                {
                    result = drOption["VALUEOPTIONSPROG"].ToString();
                }
            }
            return result;
        }

        double getStavkaValueFromTables(ref DateTime date, string tablename)
        {
            // Returns the one rate whose BDATE to EDATE period includes the date, with both ends
            // inclusive. That is STAVKA as a number or, when the row's BAR is -1, the MAXZP amount
            // for the date. No covering row gives 0, and two or more throw StavkaValueException
            // naming the table. For example, a SOCL row with BAR 0 and STAVKA 0.5 returns 0.5.
            double s = 0;
            DataTable dTable = dSWageCalc.Tables[tablename];
            DataRow[] rowsForRateOf;
            rowsForRateOf = dTable.Select("BDATE<='" + date.ToShortDateString()
            + "' and EDATE>='" + date.ToShortDateString() +"'","BAR");
            
            if (rowsForRateOf != null)
            {
                if (rowsForRateOf.Length > 0 & rowsForRateOf.Length < 2)
                {
                    if (rowsForRateOf[0]["BAR"].ToString() == "-1")
                    {
                        s = getSocStandartFromMonthForTypeSocstandart(date, rowsForRateOf[0]["BAR"].ToString());
                    }else
                        Double.TryParse(rowsForRateOf[0]["STAVKA"].ToString(), out s);
                }
                else if (rowsForRateOf.Length > 1)
                { 
                    throw new StavkaValueException(
                          "В базе данных несколько ставок " + tablename + "  налога на дату " + date.ToShortDateString()
                        ); 
                }
                else
                {
                    s = 0;
                }
            }
            return s;
        }

        double getStavkaSocstandartValueFromTables(ref DateTime date, string tablename)
        {
            // Returns STAVKA of the first row, in Select order, whose period covers the date, and
            // 0 when no row does. A STAVKA that is not a number also gives 0.
            double s = 0;
            DataTable dTable = dSWageCalc.Tables[tablename];
            DataRow[] rowsForRateOf;
            rowsForRateOf = dTable.Select("BDATE<='" + date.ToShortDateString()
            + "' and EDATE>='" + date.ToShortDateString() + "'");
            
            if (rowsForRateOf != null)
            {
                if (rowsForRateOf.Length > 0 | rowsForRateOf.Length < 2)
                {
                    if (rowsForRateOf.Length > 0)
                    {
                        Double.TryParse(rowsForRateOf[0]["STAVKA"].ToString(), out s);
                    }
                    else
                    {
                        s = 0;
                    }                 
                }
                else
                {
                    s = 0;
                    throw new StavkaValueException(
                         "В базе данных несколько ставок " + tablename + "  на дату " + date.ToShortDateString()
                    );
                }
            }
            return s;
        }

        public double getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref DateTime date, string id_assurance, string ntypeNFZP)
        {
            // Resolves the NTYPENFZP code to an ID_TYPENFZP through TYPENFZP, then selects
            // STAVKANFZP for the date, the assurance type and that id. Exactly one match returns
            // STAVKA; none or several return 0, and an unknown code returns 0 without a query.
            // id_assurance is inserted unquoted, so it must be numeric text.
            double s = 0;
            string id_tnfzp = getIdForNTypeNFZP(ntypeNFZP);
            if (id_tnfzp.Length > 0)
            {
                DataTable dTable = dSWageCalc.Tables["STAVKANFZP"];
                DataRow[] rowsForRateOf;
                rowsForRateOf = dTable.Select("(BDATE<='" + date.ToShortDateString()
                + "' and EDATE>='" + date.ToShortDateString() + "') " +
                "and (ID_TYPEASSURANCE = " + id_assurance + ") " +
                 "and (ID_TYPENFZP = " + id_tnfzp + ")");

                if (rowsForRateOf != null)
                {
                    if (rowsForRateOf.Length > 0 & rowsForRateOf.Length < 2)
                    {
                        Double.TryParse(rowsForRateOf[0]["STAVKA"].ToString(), out s);
                    }
                    else
                    {
                        s = 0;
                    }
                }
            }
            return s;
        }

        public double getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref DateTime date, string id_assurance, string ntypeNFZP, string typeGroupNU)
        {
            // Same lookup with an extra NTYPEGROUPSNU condition; the NFZP split passes "502" here.
            double s = 0;
            string id_tnfzp = getIdForNTypeNFZP(ntypeNFZP);
            if (id_tnfzp.Length > 0)
            {
                DataTable dTable = dSWageCalc.Tables["STAVKANFZP"];
                DataRow[] rowsForRateOf;
                rowsForRateOf = dTable.Select("(BDATE<='" + date.ToShortDateString()
                + "' and EDATE>='" + date.ToShortDateString() + "') " +
                "and (ID_TYPEASSURANCE = " + id_assurance + ") " +
                 "and (ID_TYPENFZP = " + id_tnfzp + ") "+                
                 "and (NTYPEGROUPSNU = " + typeGroupNU + ")");

                if (rowsForRateOf != null)
                {
                    if (rowsForRateOf.Length > 0 & rowsForRateOf.Length < 2)
                    {
                        Double.TryParse(rowsForRateOf[0]["STAVKA"].ToString(), out s);
                    }
                    else
                    {
                        s = 0;
                    }
                }
            }
            return s;
        }

        public string getIdForNTypeNFZP(string nTypeNFZP)
        {
            // Returns the first ID_TYPENFZP for a code compared as text, or an empty string for an
            // empty or unknown code.
            string s = "";
            if (nTypeNFZP.Length > 0)
            {
                DataRow[] drForNTypeNFZP = getDataSetForWageCalc().Tables["TYPENFZP"].Select("NTYPENFZP='" + nTypeNFZP + "'");
                if (drForNTypeNFZP.Length > 0)
                {
                    s = drForNTypeNFZP[0]["ID_TYPENFZP"].ToString();
                }
            }
            return s;
        }

        public double getSocStandartFromMonthForTypeSocstandart(DateTime date, string typeSoctandart)
        {
            // Maps a BAR marker to a social standard amount: -1 to MAXZP, -2 to MINZP, -3 to
            // PROGITMIN and anything else to 0. Those getters read their own tables and do not
            // call back here, so the BAR lookups cannot loop.
            double s = 0;
            if (typeSoctandart == "-1")
            {
                s = getMaxzpValue(date);
            }
            if (typeSoctandart == "-2")
            {
                s = getMinzpValue(date);
            }
            if (typeSoctandart == "-3")
            {
                s = getProgitminValue(date);
            }
            return s;
        }

        void getStavkaValueFromTables(ref DateTime date, string tablename, int idTypePentaxForSotrudnik, out List<RateOfAssessment> stavka)
        {
            // Turns the rows covering the date, sorted by BAR, into a list of maxSum and rate
            // entries. A positive BAR is used as maxSum directly. BAR -1 takes MAXZP and is
            // appended last, and other values take what getSocStandartFromMonthForTypeSocstandart
            // gives, which is 0 for BAR 0. For example, BAR 2000 at 0.15 and BAR -1 at 0.2 with
            // MAXZP 5000 give [(2000, 0.15), (5000, 0.2)]. With no covering row, the list holds a
            // single (0, 0) entry.
            List<RateOfAssessment> listRoa = new List<RateOfAssessment>();

            DataTable dTable = dSWageCalc.Tables[tablename];
            DataRow[] rowsForRateOf;
            
            // The -1 here means no CODEPENTAX condition and is unrelated to the BAR marker -1.
            if (idTypePentaxForSotrudnik != -1)
            {

                rowsForRateOf = dTable.Select("BDATE<='" + date.ToShortDateString()
                + "' and EDATE>='" + date.ToShortDateString() + "' and CODEPENTAX =" + idTypePentaxForSotrudnik.ToString(),"BAR" );
            }
            else
            {
                rowsForRateOf = dTable.Select("BDATE<='" + date.ToShortDateString()
                + "' and EDATE>='" + date.ToShortDateString() + "'", "BAR");
            }
            RateOfAssessment roa1 = new RateOfAssessment();
            if (rowsForRateOf != null && rowsForRateOf.Length > 0)
            {
                foreach (DataRow dr in rowsForRateOf)
                {
                    // Double.Parse, unlike the TryParse calls, throws FormatException when BAR is
                    // empty or not a number.
                    if (Double.Parse(dr["BAR"].ToString()) > 0)
                    {
                        RateOfAssessment roa2 = new RateOfAssessment();
                        Double.TryParse(dr["BAR"].ToString(), out roa2.maxSum);
                        Double.TryParse(dr["STAVKA"].ToString(), out roa2.rate);
                        listRoa.Add(roa2);
                    }
                    else
                    {
                        if (dr["BAR"].ToString() == "-1")
                        {
                            // If several rows have BAR -1, each one overwrites roa1, so the last
                            // one Select returns is kept.
                            roa1.maxSum = getSocStandartFromMonthForTypeSocstandart(date, dr["BAR"].ToString());
                            Double.TryParse(dr["STAVKA"].ToString(), out roa1.rate);
                        }
                        else
                        {
                            RateOfAssessment roa2 = new RateOfAssessment();
                            roa2.maxSum = getSocStandartFromMonthForTypeSocstandart(date, dr["BAR"].ToString());
                            Double.TryParse(dr["STAVKA"].ToString(), out roa2.rate);
                            listRoa.Add(roa2);
                        }
                    }
                }
                // The MAXZP entry is appended after the loop, so it ends the list. It is left out
                // when MAXZP is 0 for the date.
                if (roa1.maxSum > 0)
                {
                    listRoa.Add(roa1);
                }
            }
            else
            {
                RateOfAssessment roa2 = new RateOfAssessment();
                roa2.rate = 0;
                roa2.maxSum = 0;
                listRoa.Add(roa2);
            }
            stavka = listRoa;
        }

        void getStavkaValueFromTables(ref DateTime date, string tablename, string idTypeEsvTaxForSotrudnik, out List<RateOfAssessment> stavka, int idGroupNU)
        {
            // ESV variant of the band builder. Rows are also limited to one ID_TYPEESV and one
            // NTYPEGROUPSNU, and positive-BAR entries carry ID_TYPEESV and ID_TYPEGROUPSNU parsed
            // from the row. Otherwise BAR is handled as in the pension variant, including the
            // single zero entry when nothing matches.
            List<RateOfAssessment> listRoa = new List<RateOfAssessment>();

            DataTable dTable = dSWageCalc.Tables[tablename];
            DataRow[] rowsForRateOf;

            rowsForRateOf = dTable.Select("BDATE<='" + date.ToShortDateString()
            + "' and EDATE>='" + date.ToShortDateString() + "' and ID_TYPEESV = " 
            + idTypeEsvTaxForSotrudnik.ToString() + " and NTYPEGROUPSNU = " + idGroupNU, "BAR");
            
            RateOfAssessment roa1 = new RateOfAssessment();
            if (rowsForRateOf != null && rowsForRateOf.Length > 0)
            {
                foreach (DataRow dr in rowsForRateOf)
                {
                    if (Double.Parse(dr["BAR"].ToString()) > 0)
                    {
                        RateOfAssessment roa2 = new RateOfAssessment();
                        Double.TryParse(dr["BAR"].ToString(), out roa2.maxSum);
                        Double.TryParse(dr["STAVKA"].ToString(), out roa2.rate);
                        int.TryParse(dr["ID_TYPEESV"].ToString(), out roa2.id_type);
                        int.TryParse(dr["ID_TYPEGROUPSNU"].ToString(), out roa2.id_typegroupNU);
                        listRoa.Add(roa2);
                    }
                    else
                    {
                        if (dr["BAR"].ToString() == "-1")
                        {
                            RateOfAssessment roa2 = new RateOfAssessment();
                            roa1.maxSum = getSocStandartFromMonthForTypeSocstandart(date, dr["BAR"].ToString());
                            Double.TryParse(dr["STAVKA"].ToString(), out roa1.rate);
                            int.TryParse(dr["ID_TYPEESV"].ToString(), out roa2.id_type);
                            int.TryParse(dr["ID_TYPEGROUPSNU"].ToString(), out roa2.id_typegroupNU);
                        }
                        else
                        {
                            RateOfAssessment roa2 = new RateOfAssessment();
                            roa2.maxSum = getSocStandartFromMonthForTypeSocstandart(date, dr["BAR"].ToString());
                            Double.TryParse(dr["STAVKA"].ToString(), out roa2.rate);
                            int.TryParse(dr["ID_TYPEESV"].ToString(), out roa2.id_type);
                            int.TryParse(dr["ID_TYPEGROUPSNU"].ToString(), out roa2.id_typegroupNU);
                            listRoa.Add(roa2);
                        }
                    }
                }
                if (roa1.maxSum > 0)
                {
                    listRoa.Add(roa1);
                }
            }
            else
            {
                RateOfAssessment roa2 = new RateOfAssessment();
                roa2.rate = 0;
                roa2.maxSum = 0;
                roa2.id_type = 0;
                roa2.id_typegroupNU = 0;
                listRoa.Add(roa2);
            }
            stavka = listRoa;
        }

        void getStavkaValueFromTables(ref DateTime date, string tablename, out List<RateOfAssessment> stavka)
        {
            // Passes -1 as the type, so the rows are not filtered by CODEPENTAX.
            getStavkaValueFromTables(ref date, tablename, -1, out stavka);
        }

        void clearTablesFromDatatsetForSotrudnik()
        {
            // Empties the per-employee tables, including the JOURNALCALCZP results, and leaves the
            // reference tables as they are. Without it, the next employee's rows would be added
            // beside the previous ones, since the Add methods append and addRowsInDSWC keeps ids
            // already present.
            dSWageCalc.Tables["SOTRUDNIK"].Rows.Clear();
            dSWageCalc.Tables["JOURNALCALCZP"].Rows.Clear();
            dSWageCalc.Tables["JOURNALNAK"].Rows.Clear();
            dSWageCalc.Tables["ONCECH"].Rows.Clear();
            dSWageCalc.Tables["CONSTANTCH"].Rows.Clear();
            dSWageCalc.Tables["TABEL"].Rows.Clear();
            dSWageCalc.Tables["PRIVILEGE"].Rows.Clear();
        }

        public void clearDataFromSotrudnik()
        {
            // Public entry point for the per-employee clear.
            clearTablesFromDatatsetForSotrudnik();
        }

        public void AddRecordFromSumsnuToJournalcaczp(string id_sotrudnik, DataRow curRow, string codesnu, string ntypesnu,string dateu,ref DataSet dataset, string id_source,string id_hosoperation, string id_remittee, string id_tnfzp)
        {
            // добавляем запись в результирующую таблицу
            double s = 0;
            // Appends one result row for a sum row to the caller's dataset. Sums strictly between
            // -0.01 and 0.01 are not written, so 0.004 is dropped and -0.02 is kept. A SUMAVALUE
            // that is not a number parses to 0 and is dropped. S receives the raw SUMAVALUE, not
            // the parsed value.
            Double.TryParse(curRow["SUMAVALUE"].ToString(), out s);
            if ((s >= 0.01) || (s <= -0.01))
            {
                DataRow newDataRow = dataset.Tables["JOURNALCALCZP"].NewRow(); //добавление новой строки в итоговую таблицу
                newDataRow["DATER"] = DATER;
                newDataRow["DATEU"] = dateu;
                newDataRow["ID_SOTRUDNIK"] = id_sotrudnik;
                // Rows with code "99" are written with ID_SNU -1, no CODESNU, no ID_REMITTEE and
                // no work time, and with the given ID_TYPENFZP instead.
                if (codesnu != "99")
                {
                    newDataRow["ID_SNU"] = curRow["ID_SNU"]; // записываем ID_SNU
                }
                else
                {
                    newDataRow["ID_SNU"] = -1; // записываем ID_SNU
                }
                if ((!string.IsNullOrEmpty(id_remittee)) & (codesnu != "99"))
                {
                    newDataRow["ID_REMITTEE"] = id_remittee;
                }
                newDataRow["S"] = curRow["SUMAVALUE"];
                int ntype = 0;
                Int32.TryParse(ntypesnu, out ntype);
                // Work days and hours are copied only for a numeric ntypesnu from 1 to 100. An
                // empty or non-numeric value parses to 0 and skips them.
                if ((ntype <= 100) && (ntype != 0) && (codesnu != "99"))
                {
                    newDataRow["WORKDAYS"] = curRow["WORKDAYS"];
                    newDataRow["WORKHOURS"] = curRow["WORKHOURS"];
                }
                //Недостающие поля
                if (id_source.Length > 0)
                {
                    newDataRow["ID_SOURS"] = id_source;
                }
                if (id_hosoperation.Length > 0)
                {
                    newDataRow["ID_HOZOPER"] = id_hosoperation;
                }
                newDataRow["AUTOREC"] = "R";
                if (codesnu != "99")
                {
                    newDataRow["CODESNU"] = codesnu;
                }
                if (codesnu == "99")
                newDataRow["ID_TYPENFZP"] = id_tnfzp;
                newDataRow["USER_ID"] = "1";
                // MODEL_ID holds this instance's hash code, so rows written by one instance share
                // one value.
                newDataRow["MODEL_ID"] = this.GetHashCode();
                dataset.Tables["JOURNALCALCZP"].Rows.Add(newDataRow);
            }
        }

        public void AddRecordFromSumsnuToJournalcaczp(string id_sotrudnik, string codesnu, string id_snu, double sum, string dateu, ref DataSet dataset, string id_source, string id_hosoperation, string id_remittee)
        {
                // Writes the given sum with no minimum-amount check, always with the given CODESNU
                // and ID_SNU and AUTOREC "X". No work time is written.
                DataRow newDataRow = dataset.Tables["JOURNALCALCZP"].NewRow(); //добавление новой строки в итоговую таблицу
                newDataRow["DATER"] = DATER;
                newDataRow["DATEU"] = dateu;
                newDataRow["ID_SOTRUDNIK"] = id_sotrudnik;
                newDataRow["ID_SNU"] = id_snu; // записываем ID_SNU
                if (!string.IsNullOrEmpty(id_remittee))
                {
                    newDataRow["ID_REMITTEE"] = id_remittee;
                }
                newDataRow["S"] = sum;
                //Недостающие поля
                if (id_source.Length > 0)
                {
                    newDataRow["ID_SOURS"] = id_source;
                }
                if (id_hosoperation.Length > 0)
                {
                    newDataRow["ID_HOZOPER"] = id_hosoperation;
                }
                newDataRow["AUTOREC"] = "X";
                newDataRow["CODESNU"] = codesnu;
                newDataRow["USER_ID"] = "1";
                newDataRow["MODEL_ID"] = this.GetHashCode();
                dataset.Tables["JOURNALCALCZP"].Rows.Add(newDataRow);
        }

        public void AddRecordFromToOncech(string id_sotrudnik, string id_snu, string codesnu, double sum, double workdays, double workhours, string ntypesnu, string dateu, int typecreaterec, ref DataSet DS)
        {
             // Appends an ONCECH row to the given DataSet, marked RECINDICATION "Z" with ID_DOC
             // and ID_TYPEDOC 0. Work days and hours are written only for ntypesnu "1": days only
             // when non-zero, and hours only when their magnitude exceeds 0.0001. Otherwise those
             // columns stay unset.
             DataRow newDataRow = DS.Tables["ONCECH"].NewRow(); //добавление новой строки в итоговую таблицу
             newDataRow["REGISTRDATE"] = dateu;
             newDataRow["ID_SOTRUDNIK"] = id_sotrudnik; // записываем ID_SOTRUDNIK
             newDataRow["ID_SNU"] = id_snu; // записываем ID_SNU
             newDataRow["CODESNU"] = codesnu;
             newDataRow["SUMAVALUE"] = sum;
             if (ntypesnu == "1")
             {
                 if (workdays != 0) 
                 {
                    newDataRow["WORKDAYS"] = workdays;
                 }
                 if ((workhours > 0.0001) || (workhours < -0.0001))
                 {
                    newDataRow["WORKHOURS"] = workhours;
                 }
             }
             newDataRow["USER_ID"] = "1";
             newDataRow["MODEL_ID"] = this.GetHashCode();
             newDataRow["RECINDICATION"] = "Z";
             newDataRow["ID_DOC"] = 0;
             newDataRow["ID_TYPEDOC"] = 0;
             DS.Tables["ONCECH"].Rows.Add(newDataRow);
        }

        public void addResultCalcedTaxToJournalcalczpFromTax(string id_sotrudnik, string nTypePentax,ref DateTime dateu, ref DateTime dater,
                double TaxCalced, double dohod, List<DoubleSumForSource> dohodFromSource, string codeSnu,
                int typeTax, WageCalc wagecalc, string nTypeEsvtax)
        {
            // Splits an already computed tax over income sources and writes one JOURNALCALCZP row
            // per source under codeSnu. Sources whose ISCALCDIRECT is 0 get a share of what is
            // left after the direct sources; other sources get their own tax, computed according
            // to typeTax. A final step puts any remaining difference on the first source, so the
            // rows add up to TaxCalced. A TaxCalced of exactly 0 writes nothing.
            if(TaxCalced != 0)
            {
                double sumTaxCalced = 0, differenceSum = 0, sumFromSum = 0, sumForPn = 0;                
                foreach (DoubleSumForSource dSource in dohodFromSource)
                {
                    int isCalcDirect = getTypeCaclTaxForSource(dSource.nameSource);
                    // With dohod 0, every source is set to 0, which avoids a division by zero. The
                    // whole TaxCalced then reaches the first source through the difference step.
                    if ((dohod > 0) | (dohod < 0))
                    {
                        if (isCalcDirect == 0)
                        {
                            // The share subtracts the tax and income of direct sources met earlier
                            // in the list, so list order matters. With TaxCalced 180 and dohod
                            // 1000, direct A (400, own tax 80) followed by B (600) gives B =
                            // (180-80)*600/600 = 100, total 180. With B first, B = 180*600/1000 =
                            // 108, the total is 188, and the difference -8 brings B back to 100.
                            dSource.sumTax = MyFormatFunctions.roundForBuh(((TaxCalced - sumForPn) * (dSource.sum / (dohod - sumFromSum))), 2, false);
                            sumTaxCalced = sumTaxCalced + dSource.sumTax;
                        }
                        else
                        {
                            double sumForSource = 0;
                            List<RateOfAssessment> listEsvStavka = new List<RateOfAssessment>();
                            // ESV bands are looked up for the employee's ESV type and group 502
                            // for every direct source, whichever typeTax is being split.
                            listEsvStavka = getEsvTaxValue(dateu, Int32.Parse(nTypeEsvtax), 502);
                            // sumFromSum grows before the switch, so it includes this source's
                            // income even for typeTax values that set no tax here.
                            sumFromSum = sumFromSum + dSource.sum;
                            switch (typeTax)
                            {
                                // For 101, the ESV on the source's income is passed into
                                // WageCalc.calcPnTax. The rounded result is then reduced by the
                                // 681 amount already journaled for the month and source.
                                case 101:
                                    sumForSource = MyFormatFunctions.roundForBuh(wagecalc.calcEsvtaxFromRateForSum(dSource.sum, listEsvStavka, 0), 2);
                                    DateTime date2016;
                                    DateTime.TryParse("01.01.2016", out date2016);
                                    // When the calculation date is on or after the fixed cutoff,
                                    // the accrual date is before it, and WageCalc's flag is false,
                                    // the ESV passed to the income-tax calculation is 0.
                                    if ((dater >= date2016) & (dateu < date2016) & !wagecalc.getIsCalcEsv2015After2016())
                                    {
                                        sumForSource = 0;
                                    }

                                    List<DoubleSumForSource> dohodFromSor = new List<DoubleSumForSource>();
                                    List<DoubleSumForSource> dohodFromSorNull;
                                    dSource.sumTax = getDifferenceCalcedSumInJNForMonthAndSource(MyFormatFunctions
                                       .roundForBuh(wagecalc
                                               .calcPnTax(id_sotrudnik,
                                                          dateu, dSource.sum, 0, nTypePentax, sumForSource, 0,
                                                          dohodFromSor,
                                                          out dohodFromSorNull), 2),
                                       typeTax, dateu, dSource.nameSource, wagecalc);
                                    sumTaxCalced = sumTaxCalced + dSource.sumTax;
                                    sumForPn = sumForPn + dSource.sumTax;
                                    break;
                                // For 106, the source's tax is the ESV amount itself.
                                case 106:
                                    sumForSource = MyFormatFunctions
                                        .roundForBuh(wagecalc
                                                .calcEsvtaxFromRateForSum(dSource.sum, listEsvStavka, 0), 2);
                                    dSource.sumTax = sumForSource;
                                    sumForPn = sumForPn + dSource.sumTax;
                                    sumTaxCalced = sumTaxCalced + dSource.sumTax;
                                    break;
                                // For 109, the tax from calcAtoTax is either reduced by what is
                                // already journaled under 381 or set to 0, as
                                // getDifferenceCalcedSumInJNForMonthAndSource decides.
                                case 109:
                                    dSource.sumTax = getDifferenceCalcedSumInJNForMonthAndSource(MyFormatFunctions
                                       .roundForBuh(wagecalc
                                               .calcAtoTax(id_sotrudnik,
                                                          dateu, dSource.sum, Int32.Parse(nTypeEsvtax)), 2),
                                       typeTax, dateu, dSource.nameSource, wagecalc);
                                    sumForPn = sumForPn + dSource.sumTax;
                                    sumTaxCalced = sumTaxCalced + dSource.sumTax;
                                    break;
                                // For 105, the tax is the calcProftax result on the source income,
                                // rounded to 2 places.
                                case 105:
                                    dSource.sumTax = MyFormatFunctions
                                        .roundForBuh(wagecalc
                                               .calcProftax(dSource.sum, dateu), 2);
                                    sumForPn = sumForPn + dSource.sumTax;
                                    sumTaxCalced = sumTaxCalced + dSource.sumTax;
                                    break;
                                // 107, 108 and any other typeTax leave sumTax as it came in and
                                // add nothing to the running totals.
                                case 107:
                                    break;
                                case 108:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        dSource.sumTax = 0;                        
                        sumTaxCalced = sumTaxCalced + dSource.sumTax;
                    }
                }
                // Rounding and the direct computations can leave a gap to TaxCalced. The gap is
                // added to the first source only, because differenceSum is reset after the first
                // pass.
                differenceSum = TaxCalced - sumTaxCalced;
                {
                    foreach (DoubleSumForSource dSource in dohodFromSource)
                    {
                        dSource.sumTax = dSource.sumTax + differenceSum;
                        differenceSum = 0;
                        // A row is written for every source, including sources whose share is 0.
                        AddTaxInJournalcalczp(id_sotrudnik, dater, dateu, codeSnu, dSource.sumTax, string.Empty,
                               dSource.nameSource, string.Empty, 0, 0, string.Empty);
                    }
                    // For code 681 with pension type "3", the same per-source amounts are written
                    // a second time under 6810.
                    if ((codeSnu == "681") & (nTypePentax == "3"))
                    {
                        foreach (DoubleSumForSource dSource in dohodFromSource)
                        {
                            AddTaxInJournalcalczp(id_sotrudnik, dater, dateu, "6810", dSource.sumTax, string.Empty,
                               dSource.nameSource, string.Empty, 0, 0, string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Метод позволяет считать расрение сурммы в журнале расчета по денежным средстам (ЕСВ и НДФЛ) для периода и источника финансирования
        /// </summary>
        /// <param name="sum">Сумма денежного средсвта</param>
        /// <param name="typeTax">За какой налог считаем разницу</param>
        /// <param name="dateu">Дата за которую считаем</param>
        /// <param name="source">источник финансирования</param>
        /// <param name="wagecalc">экземпляр объекта WAGECALC</param>
        /// <returns></returns>
        double getDifferenceCalcedSumInJNForMonthAndSource(double sum, int typeTax, DateTime dateu, string source, WageCalc wagecalc)
        {
            double result = 0;
            switch (typeTax)
            {
                // For 101, returns the income tax for the month and source minus the 681 amount
                // already in the journal, rounded; 150 with 120 already journaled gives 30. Any
                // typeTax other than 101 and 109 returns 0.
                case 101:
                    result = wagecalc.getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "681", string.Empty, source);
                    result = MyFormatFunctions.roundForBuh((sum - result), 2);
                    break;
                // For 109, the same difference is taken against code 381, but it is 0 when
                // getTypeCalcWTaxDateuForMonth returns "YES" for the month.
                case 109:
                    result = wagecalc.getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "381", string.Empty, source);
                    if (wagecalc.getTypeCalcWTaxDateuForMonth(dateu) != "YES")
                    {
                        result = MyFormatFunctions.roundForBuh((sum - result), 2);
                    }
                    else result = 0;
                    break;
            }
            return result;
        }

        int getTypeCaclTaxForSource(string id_source)
        {
            // Reads ISCALCDIRECT of the SOURCEFINANCE row. An empty id, no row, a missing column
            // or a non-integer value gives 0, which the split methods treat as a proportional
            // source.
            int result = 0;
            if (!string.IsNullOrEmpty(id_source))
            {
                DataRow[] rowSource = getDataSetForWageCalc().Tables["SOURCEFINANCE"].Select("ID_SOURCEFINANCE = " + id_source);
                if (rowSource.Length > 0)
                {
                    try
                    {
                        Int32.TryParse(rowSource[0]["ISCALCDIRECT"].ToString(), out result);
                    }
                    catch
                    {
                        result = 0;
                    }
                }
            }
            return result;
        }

        public void addResultCalcedNFZPToJournalcalczpFromNFZP(string id_sotrudnik, ref DateTime dateu, ref DateTime dater,
                double ChCalced, double dohod, List<DoubleSumForSource> dohodFromSource, string ntypeNFZP,
                WageCalc wagecalc, string id_typeassurance, string id_mainSource)
        {
            // Splits a computed NFZP amount over sources in the same way as the tax split, and
            // writes AddNFZPInJournalcalczp rows. For ntype other than "7", direct sources get
            // min(source income, MAXZP) times the STAVKANFZP rate for the assurance type, the
            // ntype and group 502. Proportional sources share the rest by income. The caller's
            // dohodFromSource list may come back longer, because ntype "7" appends entries to it.
            if (ChCalced != 0)
            {
                double sumNFZPCalced = 0, differenceSum = 0, sumFromSum = 0, sumDirectNFZP = 0;
                foreach (DoubleSumForSource dSource in dohodFromSource)
                {
                    int isCalcDirect = getTypeCaclTaxForSource(dSource.nameSource);
                    if ((dohod > 0) | (dohod < 0))
                    {
                        if (isCalcDirect == 0)
                        {
                            dSource.sumTax = MyFormatFunctions.roundForBuh(((ChCalced - sumDirectNFZP) * (dSource.sum / (dohod - sumFromSum))), 2, false);
                            sumNFZPCalced = sumNFZPCalced + dSource.sumTax;
                        }
                        else
                        {
                            if (ntypeNFZP != "7")
                            {
                                double ChForSource = 0;
                                double maxzp = getMaxzpValue(dateu);
                                string codeSnu = "502";
                                // Income at or above MAXZP is capped. MAXZP 5000 with rate 0.22
                                // gives 1100 for income 6000 and 660 for income 3000.
                                if (dSource.sum >= maxzp)
                                {
                                    ChForSource = maxzp*getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref dateu, id_typeassurance, ntypeNFZP, codeSnu);
                                }
                                else
                                {
                                    ChForSource = dSource.sum*getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref dateu, id_typeassurance, ntypeNFZP, codeSnu);
                                }
                                sumFromSum = sumFromSum + dSource.sum;
                                ChForSource = MyFormatFunctions.roundForBuh(ChForSource, 2, false);
                                dSource.sumTax = ChForSource;
                                sumNFZPCalced = sumNFZPCalced + dSource.sumTax;
                                sumDirectNFZP = sumDirectNFZP + dSource.sumTax;
                            }
                            else
                            {
                                // For ntype "7", a direct source gets 0 here and does not raise
                                // sumFromSum, so proportional shares keep the full income as their
                                // base.
                                dSource.sumTax = 0;
                            }
                        }
                    }
                    else
                    {
                        dSource.sumTax = 0;
                        sumNFZPCalced = sumNFZPCalced + dSource.sumTax;
                    }
                }
                // The leftover is rounded before use. For ntype "7" it becomes the amount of an
                // appended entry rather than a correction of the first source.
                differenceSum = MyFormatFunctions.roundForBuh((ChCalced - sumNFZPCalced), 2, false);
                {
                    string id_hosoperation = "";
                    DoubleSumForSource NFZPFromBL = new DoubleSumForSource();
                    // count is read once and raised when an entry is appended, so the loop also
                    // visits the entries it adds.
                    for (int i = 0, count = dohodFromSource.Count; i < count; i++)
                    {
                        int isCalcDirect = getTypeCaclTaxForSource(dohodFromSource[i].nameSource);
                        bool isMainSource = true;
                        if (ntypeNFZP == "7")
                        {
                            if (isCalcDirect == 1)
                            {
                                // The appended entry carries the main source id, zero income, the
                                // whole leftover and the isSickList flag. The direct source itself
                                // gets no row.
                                NFZPFromBL.nameSource = id_mainSource;
                                NFZPFromBL.sum = 0;
                                NFZPFromBL.sumTax = differenceSum;
                                NFZPFromBL.isSickList = true;
                                dohodFromSource.Add(NFZPFromBL);
                                isMainSource = false;
                                count++;
                            }
                        }
                        else
                        {
                            // Other types add the leftover to the first source only, as in the tax
                            // split.
                            dohodFromSource[i].sumTax = dohodFromSource[i].sumTax + differenceSum;
                            differenceSum = 0;
                        }
                        // The ID_HOZOPER value is read from the source row's column that the ntype
                        // maps to through getHosoperationFromNtypeNFZP. An unmapped ntype gives an
                        // empty column name and so no ID_HOZOPER.
                        string id_hosoperationFromSource = getFieldValueFromSourceForIdSource(dohodFromSource[i].nameSource, getHosoperationFromNtypeNFZP(ntypeNFZP));
                        // Once an entry has been appended for "7", any entry with zero income, the
                        // appended one included, is looked up and written under "11" instead.
                        if ((ntypeNFZP == "7") & NFZPFromBL.isSickList & (dohodFromSource[i].sum == 0))
                        {
                            id_hosoperationFromSource = getFieldValueFromSourceForIdSource(dohodFromSource[i].nameSource, getHosoperationFromNtypeNFZP("11"));
                        }
                        if (id_hosoperationFromSource.Length > 0)
                        {
                            id_hosoperation = id_hosoperationFromSource;
                        }
                        else
                        {
                            id_hosoperation = "";
                        }
                        if (isMainSource)
                        {
                            if ((ntypeNFZP == "7") & NFZPFromBL.isSickList & (dohodFromSource[i].sum == 0))
                            {
                                //если stypeNFZP = 7 - значит есть больничный, значит проставляем 11 код для СВ
                                AddNFZPInJournalcalczp(id_sotrudnik, dater, dateu, dohodFromSource[i].sumTax,
                                   dohodFromSource[i].nameSource, "11",
                                   id_hosoperation);
                            }
                            else
                            {
                                AddNFZPInJournalcalczp(id_sotrudnik, dater, dateu, dohodFromSource[i].sumTax,
                                   dohodFromSource[i].nameSource, ntypeNFZP,
                                   id_hosoperation);
                            }
                        }
                    }
                }
            }
        }

        public string getHosoperationFromNtypeNFZP(string ntypeNFZP)
        {
            // Maps an NFZP type to a group code and then to a SOURCEFINANCE column name. "6" and
            // "10" share one column, while "7" and "11" map to 127 and 128. An unknown type
            // returns an empty string without calling the mapper.
            string result = "";
            if (ntypeNFZP =="1")
            {
                result = getTypeHosoperationFromTypeGroupCodesnu("121");
            }
            if (ntypeNFZP == "2")
            {
                result = getTypeHosoperationFromTypeGroupCodesnu("122");                
            }
            if (ntypeNFZP == "3")
            {
                result = getTypeHosoperationFromTypeGroupCodesnu("123");
            }
            if (ntypeNFZP == "4")
            {
                result = getTypeHosoperationFromTypeGroupCodesnu("124");
            }
            if (ntypeNFZP == "5")
            {
                result = getTypeHosoperationFromTypeGroupCodesnu("125");
            }
            if ((ntypeNFZP == "6")|(ntypeNFZP == "10"))
            {
                result = getTypeHosoperationFromTypeGroupCodesnu("126");
            }
            if (ntypeNFZP == "7")
            {
                result = getTypeHosoperationFromTypeGroupCodesnu("127");
            }
            if (ntypeNFZP == "11")
            {
                result = getTypeHosoperationFromTypeGroupCodesnu("128");
            }
            if (ntypeNFZP == "8")
            {
                result = getTypeHosoperationFromTypeGroupCodesnu("1261");
            }
            if (ntypeNFZP == "9")
            {
                result = getTypeHosoperationFromTypeGroupCodesnu("81");
            }
            return result;
        }

        public  void addResultTaxToJournalcalczp(string id_sotrudnik, string nTypePentax, ref DateTime dateu, ref DateTime dater,
                double pensCalced, double socialCalced, double outworkCalced, double profsCalced, double pnCalced)
        {          

            // Writes one row per non-zero tax under a fixed code, with no source: pensCalced under
            // 691, socialCalced under 366, outworkCalced under 333, profsCalced under 762 and
            // pnCalced under 681. The zero test is an exact comparison, so any non-zero value,
            // however small, is written. With pension type "3", pnCalced is also written under
            // 6810.
            if (pensCalced != 0)
            {
                AddTaxInJournalcalczp(id_sotrudnik, dater, dateu, "691", pensCalced, string.Empty, string.Empty,string.Empty,0,0, string.Empty);
            }

            if (socialCalced != 0)
            {
                AddTaxInJournalcalczp(id_sotrudnik, dater, dateu, "366", socialCalced, string.Empty, string.Empty, string.Empty, 0, 0, string.Empty);
            }

            if (outworkCalced != 0)
            {
                AddTaxInJournalcalczp(id_sotrudnik, dater, dateu, "333", outworkCalced, string.Empty, string.Empty, string.Empty, 0, 0, string.Empty);
            }

            if (profsCalced != 0)
            {
                AddTaxInJournalcalczp(id_sotrudnik, dater, dateu, "762", profsCalced, string.Empty, string.Empty, string.Empty, 0, 0, string.Empty);
            }

            if (pnCalced != 0)
            {
                AddTaxInJournalcalczp(id_sotrudnik, dater, dateu, "681", pnCalced, string.Empty, string.Empty, string.Empty, 0, 0, string.Empty);
                if (nTypePentax == "3")
                {
                    AddTaxInJournalcalczp(id_sotrudnik, dater, dateu, "6810", pnCalced, string.Empty, string.Empty, string.Empty, 0, 0, string.Empty);
                }
            }
        }

        public bool ClearSaldoFromMonthForSotrudnik(string id_sotrudnik,DateTime date)
        {
            // Both conditions go to a single database delete on SALDO, and the result is that
            // delete's return value. The in-memory SALDO table is left unchanged.
            List<ParamsForConstrain> listParams = new List<ParamsForConstrain>();
            ParamsForConstrain param = default(ParamsForConstrain);
            param.nameField = "ID_SOTRUDNIK";
            param.value = id_sotrudnik;
            ParamsForConstrain param0 = default(ParamsForConstrain);
            param0.nameField = "ONDATESALDO";
            // The SALDO rows deleted are those dated one month after the given date. The value goes
            // in as a parameter, so it is not quoted.
            param0.value = date.AddMonths(1).ToShortDateString();
            listParams.Add(param);
            listParams.Add(param0);
            return clearTableInDataBaseFromConstrait(listParams, "SALDO");
        }

        public void storeTableToDB(ref DataSet sourseDataSet, string storedTableName)
        {
            // The field is copied into a local because the callee takes it by ref. A reassignment
            // inside the callee then changes only the local, not the field.
            IOpenSelect ios = openSelectFunctions;
            DataModel.storeTableToDB(ref sourseDataSet, storedTableName, ref ios);
        }
        
        public void storeTableToDB(ref DataSet sourseDataSet, string storedTableName, string masterTableName)
        {
            // Same local copy as the other overload, with the master table name passed along for
            // the store.
            IOpenSelect ios = openSelectFunctions;
            DataModel.storeTableToDB(ref sourseDataSet, storedTableName, masterTableName, ref ios);
        }

        public bool clearJournalcalcForSotrudnikInDataBase(string id_sotrudnik)
        {
            // Deletes the employee's JOURNALCALCZP rows in the database under the ID_SOTRUDNIK
            // condition alone, so no date limits the delete. The in-memory journal is untouched.
            return clearTableInDataBaseForSotrudnikId(id_sotrudnik, "JOURNALCALCZP");
        }

        public bool clearTableInDataBaseForSotrudnikId(string id_sotrudnik, string tableName)
        {
            // Only an empty model is fetched, with no rows loaded, before the delete runs against
            // the database table.
            DataModel dmJournalcalc = openSelectFunctions.getEmptyDataModelForTable(tableName);
            return dmJournalcalc.clearTableWithSipmleConstrain("ID_SOTRUDNIK", id_sotrudnik);
        }

        public bool clearTableInDataBaseFromConstrait(List<ParamsForConstrain> param, string tableName)
        {
            // Runs a database delete on the named table with every condition in the list.
            DataModel dmJournalcalc = openSelectFunctions.getEmptyDataModelForTable(tableName);
            return dmJournalcalc.clearTableWithConstrain(param);
        }

        public void clearTableInDataSetForWageCalc(string tableName)
        {
            // Clears rows only in memory; the database is not touched.
            dSWageCalc.Tables[tableName].Rows.Clear();
        }

        public void AddTaxInJournalcalczp(string id_sotrudnik, DateTime dater, DateTime dateu, string codesnu, double sum, string id_remittee, string id_source, string id_hosoperationFromConstantch, double posttax, double nds, string procentvalue)
        {
            // Appends one result row for a code to this object's JOURNALCALCZP, with AUTOREC "T".
            // ID_HOZOPER is chosen in this order: the explicit value when non-empty; else the SNU
            // row's ID_HOSOPERATION when it and NAMEHOSOPERATIONS are both set; else the source
            // column picked through the SNU group. An unknown code shows the SNU lookup message,
            // gets ID_SNU 0, and gets no ID_HOZOPER unless one is given.
            DataRow drSnu = getSnuForDescriptionFromCodesnu(codesnu);
            DataRow newRowFromJournalcalczp = dSWageCalc.Tables["JOURNALCALCZP"].NewRow();
            if (id_source.Length > 0)
            {
                newRowFromJournalcalczp["ID_SOURS"] = id_source;
            }
            string id_hosoperationFromSource = "";
            string id_hosoperationFromTypeGroup = "";
            string id_hosoperationFromSNU = "";
            string namehosocperationFromSNU = "";
            if (drSnu != null)
            {
                // The chain for the source column runs from the SNU GROUPSNU id to NTYPEGROUPSNU
                // in TYPEGROUPSNU, then to a column name, then to that column of the SOURCEFINANCE
                // row. For example, a group id whose NTYPEGROUPSNU is "101" reads ID_PNTAX. An
                // empty id_source reads the first source row.
                id_hosoperationFromSource = getFieldValueFromSourceForIdSource
                    (id_source, getTypeHosoperationFromTypeGroupCodesnu(getGroupSnuFromIdGroupSnu(drSnu["GROUPSNU"].ToString())));
                // The SNU row is looked up again for these two fields; it is the same row as
                // drSnu.
                id_hosoperationFromSNU = getSnuForDescriptionFromCodesnu(codesnu)["ID_HOSOPERATION"].ToString();
                namehosocperationFromSNU = getSnuForDescriptionFromCodesnu(codesnu)["NAMEHOSOPERATIONS"].ToString();
            }
            string id_hosoperation = string.Empty;
            if (id_hosoperationFromConstantch.Length > 0)
            {
                id_hosoperation = id_hosoperationFromConstantch;
            }
            else
            {
                if ((!string.IsNullOrEmpty(id_hosoperationFromSNU)) & (!string.IsNullOrEmpty(namehosocperationFromSNU)))
                {
                    id_hosoperation = id_hosoperationFromSNU;
                }
                else
                {
                    if (id_hosoperationFromSource.Length > 0)
                    {
                        id_hosoperation = id_hosoperationFromSource;
                    }
                }
            }
            
            if (id_hosoperation.Length > 0)
            {
                newRowFromJournalcalczp["ID_HOZOPER"] = id_hosoperation;
            }
            newRowFromJournalcalczp["DATER"] = dater;
            newRowFromJournalcalczp["DATEU"] = dateu;
            newRowFromJournalcalczp["ID_SOTRUDNIK"] = id_sotrudnik;
            if (drSnu != null)
            {
                newRowFromJournalcalczp["ID_SNU"] = drSnu["ID_SNU"]; 
            }
            else
            {
                newRowFromJournalcalczp["ID_SNU"] = 0;
            }
            if (id_remittee != string.Empty)
            {
                // int.Parse throws on a non-numeric id. null is not equal to string.Empty, so a
                // null id also reaches the parse and throws.
                newRowFromJournalcalczp["ID_REMITTEE"] = int.Parse(id_remittee);
            }
            newRowFromJournalcalczp["S"] = sum;
            if (!string.IsNullOrEmpty(procentvalue))
            {
                newRowFromJournalcalczp["PROCENTVALUE"] = procentvalue;
            }
            newRowFromJournalcalczp["POSTTAX"] = posttax;
            newRowFromJournalcalczp["NDS"] = nds;
            newRowFromJournalcalczp["AUTOREC"] = "T";
            newRowFromJournalcalczp["CODESNU"] = codesnu;
            newRowFromJournalcalczp["USER_ID"] = "1";
            newRowFromJournalcalczp["MODEL_ID"] = this.GetHashCode();
            dSWageCalc.Tables["JOURNALCALCZP"].Rows.Add(newRowFromJournalcalczp);
        }

        public string getGroupSnuFromIdGroupSnu(string id_typeGroupSnu)
        {
            // Returns NTYPEGROUPSNU for an id, or an empty string when none matches. The id is
            // inserted unquoted, so an SNU row with an empty GROUPSNU produces an invalid filter
            // and Select throws.
            string result = "";
            DataRow[] drTypeGroup = getDataSetForWageCalc().Tables["TYPEGROUPSNU"].Select("ID_TYPEGROUPSNU = " + id_typeGroupSnu);
            if (drTypeGroup.Length > 0)
            {
                result = drTypeGroup[0]["NTYPEGROUPSNU"].ToString();
            }
            else
            {
                result = "";
            }
            return result;
        }

        public string getTypeHosoperationFromTypeGroupCodesnu(string ntypegr)
        {
            // Maps a group code to a SOURCEFINANCE column name. Codes 0 to 50 give ID_WAGES, and
            // because unparseable text parses to 0, an empty or non-numeric code also gives
            // ID_WAGES. Some codes share a column: 122 and 128, 121 and 127, 124 and 81. Any other
            // number, such as 60, returns an empty string, which
            // getFieldValueFromSourceForIdSource turns into an empty value.
            string result = "";
            int itypegr = 0;
            Int32.TryParse(ntypegr, out itypegr);
            if ((itypegr >= 0) && (itypegr <= 50))
            {
                result = "ID_WAGES";
            }
            if (ntypegr == "101")
            {
                result = "ID_PNTAX";
            }
            if (ntypegr == "102")
            {
                result = "ID_PENSIONTAX";
            }
            if (ntypegr == "103")
            {
                result = "ID_OUTWORKTAX";
            }
            if (ntypegr == "104")
            {
                result = "ID_SOCIALTAX";
            }
            if (ntypegr == "105")
            {
                result = "ID_PROFTAX";
            }
            if (ntypegr == "106")
            {
                result = "ID_ESVTAX";
            }
            if (ntypegr == "109")
            {
                result = "ID_ATOTAX";
            }
            if (ntypegr == "111")
            {
                result = "ID_PAYCASHIER";
            }
            if (ntypegr == "112")
            {
                result = "ID_PAYBANK";
            }
            if (ntypegr == "121")
            {
                result = "ID_PENSIONCHERGE";
            }
            if (ntypegr == "122")
            {
                result = "ID_SOCIALCHERGE";
            }
            if (ntypegr == "123")
            {
                result = "ID_OUTWORKCHERGE";
            }
            if (ntypegr == "124")
            {
                result = "ID_ACCIDENTCHERGE";
            }
            if (ntypegr == "125")
            {
                result = "ID_PROFCHERGE";
            }
            if (ntypegr == "126")
            {
                result = "ID_ESVCHERGE";
            }
            if (ntypegr == "1261")
            {
                result = "ID_ESV_INVLD_CHERGE";
            }
            if (ntypegr == "128")
            {
                result = "ID_SOCIALCHERGE";
            }
            if (ntypegr == "127")
            {
                result = "ID_PENSIONCHERGE";
            }
            if (ntypegr == "81")
            {
                result = "ID_ACCIDENTCHERGE";
            }
            return result;
        }

        public void AddNFZPInJournalcalczp(string id_sotrudnik, DateTime dater, DateTime dateu, double sum, string id_source, string ntypeNFZP, string id_hosoperation)
        {
            // Appends an NFZP row with ID_SNU "-1", no CODESNU and AUTOREC "F", storing the
            // NTYPENFZP code in ID_TYPENFZP. That is why AddNFZPInfo looks names up by NTYPENFZP,
            // and why these rows fall outside the accrual and deduction lists.
            DataRow newRowFromJournalcalczp = dSWageCalc.Tables["JOURNALCALCZP"].NewRow();
            if (id_source.Length > 0)
            {
                newRowFromJournalcalczp["ID_SOURS"] = id_source;
            }
            if (id_hosoperation.Length > 0)
            {
                newRowFromJournalcalczp["ID_HOZOPER"] = id_hosoperation;
            }
            newRowFromJournalcalczp["DATER"] = dater;
            newRowFromJournalcalczp["DATEU"] = dateu;
            newRowFromJournalcalczp["ID_SOTRUDNIK"] = id_sotrudnik;
            newRowFromJournalcalczp["ID_SNU"] = "-1";
            if (ntypeNFZP != string.Empty)
            {
                newRowFromJournalcalczp["ID_TYPENFZP"] = ntypeNFZP;
            }
            newRowFromJournalcalczp["S"] = sum;
            newRowFromJournalcalczp["AUTOREC"] = "F";
            newRowFromJournalcalczp["USER_ID"] = "1";
            newRowFromJournalcalczp["MODEL_ID"] = this.GetHashCode();
            dSWageCalc.Tables["JOURNALCALCZP"].Rows.Add(newRowFromJournalcalczp);
        }

#region ErrorClasses

        public class NUInfo
        {
            /// <summary>
            /// One display line: source code and name, date text, code, name, days and sum.
            /// Per-source balance entries fill only the name and the sum.
            /// </summary>
            public string codeSFin;
            public string nameSFin;
            public string dateNU;
            public string codeNU; 
            public string nameNU;
            public int dayNU;
            public double sumNU;
        }
        //Exception for ID_Value!!!!
        public class StavkaValueException : Exception
        {
            /// <summary>
            /// Raised by the single-rate getter when several periods cover a date. The PENTAX and
            /// TYPEESV lookups throw it and catch it locally.
            /// </summary>
            public StavkaValueException(string exceptionMessage)
                : base(exceptionMessage)
            {
            }
        }

        public class GraphErrorInfo
        {
            public DateTime month;
            public int nGrpah;
            public string errorMessage;
        }

        public class TabelErrorInfo
        {
            public DateTime month;
            public int idSotr;
            public string errorMessage;
        }

        public class SnuErrorInfo
        {
            public string codesnu;
            public string errorMessage;
        }

        public class ErrorInfo
        {
            /// <summary>
            /// Holds a message only; addSotrudnikForCondition returns one in its list when the
            /// employee query finds nothing.
            /// </summary>
            public string errorMessage;
        }

        public class PntaxErrorInfo
        {
            public DateTime month;
            public string errorMessage;
        }

        public class PensiontaxErrorInfo
        {
            public DateTime month;
            public string errorMessage;
        }

        public class SoclErrorInfo
        {
            public DateTime month;
            public string errorMessage;
        }

        public class ProgitminErrorInfo
        {
            public DateTime month;
            public string errorMessage;
        }

        public class MinzpErrorInfo
        {
            public DateTime month;
            public string errorMessage;
        }

        public class MaxzpErrorInfo
        {
            public DateTime month;
            public string errorMessage;
        }

        public class OutworktaxErrorInfo
        {
            public DateTime month;
            public string errorMessage;
        }

        public class SocialtaxErrorInfo
        {
            public DateTime month;
            public string errorMessage;
        }

        public class PentaxErrorInfo
        {
            public string errorMessage;
        }

        public class RateOfAssessment
        {
            /// <summary>
            /// One entry of a rate list. maxSum holds the BAR value or the social standard amount
            /// that BAR selects, and rate holds STAVKA. id_type and id_typegroupNU are filled only
            /// by the ESV lookup.
            /// </summary>
            public double maxSum;
            public double rate;
            public int id_type;
            public int id_typegroupNU;
        }
#endregion
    }
}
