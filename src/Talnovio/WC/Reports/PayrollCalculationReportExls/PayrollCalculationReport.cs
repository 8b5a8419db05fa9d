/*
 * Builds the payroll statement workbook for one calculation date and one journal table.
 * createReport queries the journal per department and finance source and folds each employee's
 * grouped rows into one wide row per employee. Each department/source pair becomes one DataTable
 * in a DataSet, which createXLSFile turns into one sheet each. createSheetsForDepsSources also
 * returns per-table sums keyed "_dep_|source|", and three summary sheets regroup those sums by
 * pair, by department and by source. Most queries take a connection from managerConnection, then
 * close it and clear its pool. The sheet builders read the optionsReport field, so createReport
 * must store it first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using SpreadsheetLight;
using System.Data;



namespace Talnovio.WC.Reports.PayrollCalculationReportExls
{
    /// <summary>
    /// Пакет отчетов для установки в excel отчет "Прдварительная оведомость"
    /// </summary>
    public class PayrollCalculationReport
    {
        /// <summary>
        /// Supplies the connection for every query method through getNewConnection. It is set once
        /// by the constructor and never replaced, so one report instance always talks to one
        /// database.
        /// </summary>
        ManagerConnectionSystem managerConnection;
        /// <summary>
        /// Options of the current run, stored by createReport. The sheet builders read
        /// isSplitFromTariffGroup and typeViewReport from this field but take the other flags from
        /// their optionsProg parameter. createReport passes the same object as that parameter, so
        /// the two agree when the run starts from createReport.
        /// </summary>
        OptionsReport optionsReport;

        /// <summary>
        /// Only stores the manager. No query runs and no file is written until createReport is
        /// called.
        /// </summary>
        public PayrollCalculationReport(ManagerConnectionSystem conncetion)
        {
            managerConnection = conncetion;
        }


        /// <summary>
        /// Entry point. datecalc selects journal rows by their dater column, journal names the
        /// table read, and optionsR carries the department and source filters, layout flags and
        /// pathForExport. fileName returns the saved workbook's path. One employee table is built
        /// for every department that passes the filters and every source of that department that
        /// passes the source filter. The workbook is then written from those tables plus fresh
        /// whole-journal lists.
        /// </summary>
        public void createReport(DateTime datecalc,
                                 string journal,
                                 OptionsReport optionsR,
                                 out string fileName)
        {
            // Must come before any helper call, because the sheet builders read layout flags from
            // the field rather than from optionsR.
            optionsReport = optionsR;

            // An out parameter must be assigned on every path; createXLSFile overwrites it with
            // the real path.
            fileName = string.Empty;
            // Receives one employee table per department/source pair. A table with no rows is
            // later skipped by createSheetsForDepsSources and gets neither a sheet nor a totals
            // entry.
            DataSet ds = new DataSet();

            // Makes every table name unique inside the DataSet, which rejects duplicate names, and
            // records the pair's position in creation order.
            int count_table = 0;

            //Получаем список всех департаментов, что содердатся в журнале по отборам (подразделения, статьи)
            List<Departmant> lst_dep = getDistinctDepartmantsInJournal(datecalc, journal, optionsReport.departmantsFilterList, optionsReport.sourcesFilterList);
            // The source filter as numbers for the per-source test below. An entry that
            // int.TryParse rejects becomes 0, so a filter holding only non-numeric text admits
            // source 0 alone. An empty filter list gives an empty result, which the test treats as
            // "no filter".
            List<int> lstSourcesF = stringToIntID(optionsReport.sourcesFilterList);

            // Departments arrive ordered by codedep. Tables are added in that order, so the
            // per-table sheets follow department code and then source code.
            foreach (Departmant dep in lst_dep)
            {
                //Получаем список всех источников фин, что содердатся в журнале
                List<SourceFinance> lst_source = getDistinctSourcesInJournal(datecalc, journal, dep.id);

                // This list is read for the department without the source filter; the filter is
                // applied by the test below. Order is by codesource.
                foreach (SourceFinance source in lst_source)
                {
                    // Ids are compared as numbers, so "05" in the filter matches source 5. A source
                    // without a numeric id is skipped, since its rows cannot be selected by source.
                    int sourceIdF = 0;
                    // Exactly one table is produced for each pair that passes. Together with the
                    // distinct department and source queries, this keeps each totals key added by
                    // createSheetsForDepsSources unique.
                    if (int.TryParse(source.id, out sourceIdF) && (lstSourcesF.Count == 0 || lstSourcesF.Contains(sourceIdF)))
                    {
                        //Получаем список usendnfp, которые содержатся в журнале. 
                        List<NU> lst_nu = getDistinctNUInJournal(datecalc, journal, dep.id, source.id);
                        List<TariffGroup> lst_tarrifs = getTariffGroup();
                        //Получаем структуру для результирующей таблицы. 
                        DataTable dt_result = getStructureTableForData(lst_nu);

                        //Получаем журнал. Сама окончательная выборка данных. 
                        DataTable dt_journal = getCalcInJournal(datecalc, journal, dep.id, source.id);
                        //Получаем сальдо на начало месяца для тех, кого нет в журнале начислений.
                        DataTable dt_calcBengin = getCalcBeginSaldoWithoutJoirnal(datecalc, dep.id, source.id);
                        // Employees with an opening balance at this date but no journal entry are
                        // appended to the journal rows, so they still get a line showing their
                        // balance. Their zero codes send them to the ID_TYPENFZP branch of
                        // addJornalToTable, where they add nothing but that balance and their
                        // identity.
                        if (dt_calcBengin.Rows.Count > 0)
                        {
                            // unionDataTable appends the saldo rows into dt_journal itself and
                            // hands back the same table. Values are copied column by column by
                            // name, which works because the saldo query aliases its columns to the
                            // journal query's names.
                            dt_journal = unionDataTable(dt_journal, dt_calcBengin.Select());

                        }

                        //Создаем результирующую таблицу по подразделениям и источникам.    
                        DataTable dt_result_return = addJornalToTable(dt_result, dt_journal.Select("", "CODEDEP,   TABNUMBER,  ID_SOTRUDNIK, ID_TYPENFZP, CODESNU"));
                        // Incremented before use, so the first table carries 1.
                        count_table++;
                        // This name is split on '_' later: part 2 is the department id and part 3
                        // the source id, so neither id may contain an underscore. Example: the
                        // third table, department 12, source 5, is named
                        // resultReportDataTable_3_12_5, from which getKeyForSumValueForDepSource
                        // builds _12_|5|.
                        dt_result_return.TableName = "resultReportDataTable_" + count_table.ToString() + "_" + dep.id + "_" + source.id;
                        // The DataSet throws on a duplicate table name; the counter in the name
                        // prevents that even if a pair repeated.
                        ds.Tables.Add(dt_result_return);
                    }

                }
            }

            //Получаем данные организации для отчета
            DataTable dt_props = getPropsForOrganization();

            // These lists have wider scope than the loop's: NU entries and sources of the whole
            // journal at this date, ignoring department and source, and departments with the same
            // filters as lst_dep. The whole-journal NU list lets every per-table column id be
            // resolved. It also gives the summary sheets a column for every code in the journal,
            // and the source list lets every table's source id be named. The returned bool is not
            // read here.
            createXLSFile(optionsReport.pathForExport, datecalc, ds,
                          getDistinctNUInJournal(datecalc, journal, string.Empty, string.Empty),
                          getDistinctDepartmantsInJournal(datecalc, journal, optionsReport.departmantsFilterList, optionsReport.sourcesFilterList),
                          getDistinctSourcesInJournal(datecalc, journal, string.Empty),
                          getTariffGroup(),
                          dt_props,
                          optionsReport,
                          out fileName);
        }

        #region Вспомогательные функции

        /// <summary>
        /// Преобразует список строковых значений в список целочисленных 
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private List<int> stringToIntID(List<string> list)
        {
            // Returns one int per input string, in input order. Text that int.TryParse rejects,
            // null included, yields 0. Example: ["5", " 7", "x"] gives [5, 7, 0], since the
            // default integer style allows surrounding spaces.
            List<int> lstValues = new List<int>();
            int id = 0;
            foreach (string item in list)
            {
                id = 0;
                int.TryParse(item, out id);
                lstValues.Add(id);
            }

            return lstValues;
        }


        /// <summary>
        /// Appends copies of dataRowsSaldo to journalDataTable and returns that same instance, so
        /// the caller's table changes too. Each journal column is looked up by name in every saldo
        /// row; a saldo row lacking one of those names makes the indexer throw, and saldo-only
        /// columns are ignored. An empty array returns the table unchanged.
        /// </summary>
        private DataTable unionDataTable(DataTable journalDataTable, DataRow[] dataRowsSaldo)
        {
            DataTable dtReturn = journalDataTable;
            DataRow newRow;
            foreach (DataRow item in dataRowsSaldo)
            {
                // NewRow creates a row with the journal schema that belongs to no table until
                // Rows.Add.
                newRow = dtReturn.NewRow();

                foreach (DataColumn item_c in dtReturn.Columns)
                {
                    // Column types come from the journal table, so each saldo value is stored
                    // under the journal column's type.
                    newRow[item_c.ColumnName] = item[item_c.ColumnName];
                }

                // Appended rows land after all journal rows; the sort in createReport restores
                // per-employee grouping.
                dtReturn.Rows.Add(newRow);
            }

            return dtReturn;
        }

        /// <summary>
        /// Получаем данные организации для отчета
        /// </summary>
        /// <returns></returns>
        private DataTable getPropsForOrganization()
        {
            // Loads the whole PROPS table. The sheet builders read only row 0 (NAMEORG, EDRPOU,
            // DOLGNOSTD, NAMED, DOLGNOSTB, NAMEB), so PROPS must return at least one row, or those
            // Rows[0] reads throw IndexOutOfRangeException.
            FbConnection conn;
            ParamValues pvs;
            FbDataReader drObjectInsert;
            ArrayList arrayList = new ArrayList();
            // The ArrayList is passed by ref to getNewConnection and not read afterwards.
            conn = managerConnection.getNewConnection(ref arrayList);
            pvs = new ParamValues();
            drObjectInsert = null;

            string sqlReplaceSaldo = "select * from PROPS";
            DataModel.configReaderForSelect(conn, sqlReplaceSaldo, ref pvs, out drObjectInsert);
            DataTable dtRes = new DataTable("PROPS");
            // Unlike the other loaders, this one tests the reader for null rather than the
            // method's return value. Without a reader, the table keeps its name but has no columns
            // or rows.
            if (drObjectInsert != null)
            {
                // Load reads every remaining row and takes the column names and types from the
                // reader's schema.
                dtRes.Load(drObjectInsert);
                drObjectInsert.Close();
            }
            return dtRes;
        }

        /// <summary>
        /// Вспомогательная функция. Возвращает табицу выборки по журналу
        /// </summary>
        /// <param name="listNU"></param>
        /// <returns></returns>
        private DataTable getStructureTableForData(List<NU> listNU)
        {
            // Builds the empty result schema. It holds fixed employee and day columns, one
            // BECREDITED_<id> column per credit code, BECREDITED_ALL, one BEDEBITED_<id> per debit
            // code, BEDEBITED_ALL, END_BALANCE and four ID_TYPENFZP sums. addJornalToTable fills
            // cells by these names, and createSheetsForDepsSources finds the code columns by their
            // prefixes while skipping the _ALL ones.
            DataTable dtReturn = new DataTable("JOURNALCALC");

            dtReturn.Columns.Add("ID_SOTRUDNIK", typeof(string));
            dtReturn.Columns.Add("TABNUMBER", typeof(string));
            dtReturn.Columns.Add("FIO", typeof(string));
            dtReturn.Columns.Add("INN", typeof(string));
            dtReturn.Columns.Add("NAME_POSTION",typeof(string));
            // Days are int columns and hours a double column, matching the int day counters and
            // double hour counter that addJornalToTable stores.
            dtReturn.Columns.Add("WORKDAYS",typeof(int));
            dtReturn.Columns.Add("WORKHOURS",typeof(double));
            dtReturn.Columns.Add("VACANTIONDAYS",typeof(int));
            dtReturn.Columns.Add("SICKDAYS",typeof(int));
            dtReturn.Columns.Add("BEGIN_BALANCE", typeof(double));
            // Credit columns take codes strictly between 2000 and 9999, in listNU order.
            // getDistinctNUInJournal sorts that list by code, so credit columns appear in
            // ascending code order on the sheet. Two entries with the same id would make
            // Columns.Add throw DuplicateNameException.
            foreach (NU nu in listNU.Where(u => u.code != -1 && u.code < 9999 && u.code > 2000))
            {
                // The name embeds the NU id, not its code: id 12 gives BECREDITED_12.
                // getCodeNUById and getNameNUById split on '_' to get the id back.
                dtReturn.Columns.Add("BECREDITED_" + nu.id, typeof(double));
            }
            // Added after the per-code columns; getCountColumnsForNUByType excludes it by its _ALL
            // suffix.
            dtReturn.Columns.Add("BECREDITED_ALL", typeof(double));


            // Debit columns take codes 1 to 1999. Code 2000 itself gets neither a credit nor a
            // debit column, and code 0 or 9999 and above get none.
            foreach (NU nu in listNU.Where(u => u.code != -1 && u.code < 2000 && u.code > 0))
            {
                dtReturn.Columns.Add("BEDEBITED_" + nu.id, typeof(double));
            }
            dtReturn.Columns.Add("BEDEBITED_ALL", typeof(double));
            // Filled as begin + credited − debited for each employee.
            dtReturn.Columns.Add("END_BALANCE", typeof(double));

            // Sums of rows whose code is outside 1..9998, split by ID_TYPENFZP: 6; 7 and 11
            // together; 9; 8. They are filled even when the sheet does not show NFZP columns.
            dtReturn.Columns.Add("ID_TYPENFZP_6", typeof(double));
            dtReturn.Columns.Add("ID_TYPENFZP_7_11", typeof(double));
            dtReturn.Columns.Add("ID_TYPENFZP_9", typeof(double));
            dtReturn.Columns.Add("ID_TYPENFZP_8", typeof(double));

            return dtReturn;
        }

        /// <summary>
        /// Вспомогательная функция. Разворачивает данные из журнала расчетов в табличную структуру, необходимую для создания списка файлов.
        /// </summary>
        /// <param name="structureTableForData"></param>
        /// <param name="journal"></param>
        /// <returns></returns>
        private DataTable addJornalToTable(DataTable structureTableForData, DataRow[] journal)
        {
            // Folds the sorted rows into one output row per employee. The first row of an employee
            // opens a new row with identity fields. Every row then adds its amount to the matching
            // code column and to running totals. The row is completed and added when the next
            // employee starts or the input ends. The structure table is filled in place and
            // returned.
            DataTable dt = structureTableForData;
             

            // Despite its name, this holds the current employee's ID_SOTRUDNIK. While it is empty
            // no employee is open, so the first input row opens a row without completing a
            // previous one.
            string tabnumber = string.Empty;
            // The employee row under construction. Values written into it reach dt only when it is
            // added at the next employee change or after the loop.
            DataRow newRow = null;

            // Per-employee money totals, reset at each employee change. be_debited and
            // be_crediited become BEDEBITED_ALL and BECREDITED_ALL and feed the end balance.
            double begin_balans = 0;
            double be_debited = 0;
            double be_crediited = 0;

            // Day and hour counters are fed only by credit rows, chosen by the row's
            // NTYPEGROUPSNU.
            int worksdays = 0;
            double workshours = 0;
            int vacationdays = 0;
            int sickdays = 0;

            // Per-employee sums of rows outside the 1..9998 code range, keyed by ID_TYPENFZP.
            double id_typenfzp_6 = 0;
            double id_typenfzp_7_11 = 0;
            double id_typenfzp_9 = 0;
            double id_typenfzp_8 = 0;

            foreach (DataRow dr in journal)
            {
                
                // A new ID_SOTRUDNIK marks the next employee. This relies on the Select sort in
                // createReport: if one employee's rows were split apart, that employee would get
                // two output rows.
                if (tabnumber != dr["ID_SOTRUDNIK"].ToString())
                {
                    //Две строки создаем. Первая строка - это заголовок, дальше начисления и удержания. Последняя строка - это итоги по сотруднику. После отбора - записываем строку. И создаем новую строку. 
                    if (!string.IsNullOrEmpty(tabnumber))
                    {
                        //Записываем предыдущий итог
                        newRow["BEGIN_BALANCE"] = begin_balans;
                        // Totals are written only at completion, so each total covers all of the
                        // employee's rows.
                        newRow["BEDEBITED_ALL"] = be_debited;
                        newRow["BECREDITED_ALL"] = be_crediited;
                        // Example: a balance of 100, credits of 500 and 200 and a debit of 150
                        // give 100 + 700 − 150 = 650.
                        newRow["END_BALANCE"] = begin_balans + be_crediited - be_debited;

                        // The int counters go into int columns; hours keep their fraction.
                        newRow["WORKDAYS"] = worksdays;
                        newRow["WORKHOURS"] = workshours;
                        newRow["VACANTIONDAYS"] = vacationdays;
                        newRow["SICKDAYS"] = sickdays;

                        // The ID_TYPENFZP sums are stored whether or not the sheet will show them.
                        newRow["ID_TYPENFZP_6"] = id_typenfzp_6;
                        newRow["ID_TYPENFZP_7_11"] = id_typenfzp_7_11;
                        newRow["ID_TYPENFZP_9"] = id_typenfzp_9;
                        newRow["ID_TYPENFZP_8"] = id_typenfzp_8;


                        // The only place a finished row joins dt inside the loop; the last
                        // employee is added by the block after the loop.
                        dt.Rows.Add(newRow);

                    }

                    //Значения по умолчанию
                    be_debited = 0;
                    // The reset comes before this row is processed, because this row, the
                    // employee's first, is added to the fresh counters below.
                    be_crediited = 0;
                    begin_balans = 0;

                    worksdays = 0;
                    workshours = 0;
                    vacationdays = 0;
                    sickdays = 0;

                    id_typenfzp_6 = 0;
                    id_typenfzp_7_11 = 0;
                    id_typenfzp_9 = 0;
                    id_typenfzp_8 = 0;
                    


                    //Первая строка для сотрудника
                    tabnumber = dr["ID_SOTRUDNIK"].ToString();                   
                    // NewRow sets every column to DBNull. Code cells stay DBNull unless a row for
                    // that code arrives, and the sheet writer's TryParse reads them as 0.
                    newRow = dt.NewRow();
                    // Identity fields come from the employee's first row only; later rows of the
                    // same employee are not compared with them.
                    newRow["ID_SOTRUDNIK"] = tabnumber;
                    newRow["FIO"] = dr["FIO"].ToString();
                    newRow["TABNUMBER"] = dr["TABNUMBER"].ToString();
                    // The query's IDCODE is stored under the INN column name.
                    newRow["INN"] = dr["IDCODE"].ToString();
                    newRow["NAME_POSTION"] = dr["NAMEPOSITIONS"].ToString();

                }

                
                // Every journal row of an employee carries the same BEGIN_SALDO, because the query
                // computes it from employee, date and the table's source, so the last value read stands. A null
                // value parses as 0.
                double beginSaldo = 0;
                double.TryParse(dr["BEGIN_SALDO"].ToString(), out beginSaldo);
                begin_balans = beginSaldo;
                

                //Записываем новую строку
                //Проверяем код
                int code_snu = 0;
                // A null or unparsable CODESNU counts as 0 and goes to the else branch. That is
                // also the path of the saldo-only rows, whose code is 0.
                int.TryParse(dr["CODESNU"].ToString(), out code_snu);
                // Codes 1 to 9998 are debit or credit amounts. Every other code, including 0 and
                // 9999, goes to the ID_TYPENFZP sums below.
                if (code_snu > 0 && code_snu < 9999)
                {
                    //Есть удержания или начисления
                    double sum_val = 0;
                    // A null or unparsable SUM_ adds 0.
                    double.TryParse(dr["SUM_"].ToString(), out sum_val);
                    // Codes 1 to 1999 are debits. Code 2000 passes the outer test but neither
                    // inner one, so its amount is counted nowhere, in line with it having no
                    // column.
                    if (code_snu > 0 && code_snu < 2000)
                    {
                        //Удержание
                        string column = "BEDEBITED_" + dr["ID_SNU"].ToString();
                        // A fresh cell holds DBNull, which the is-double test treats as 0. One
                        // employee can have several rows with the same ID_SNU, because the query
                        // also groups by ID_TYPENFZP, and this line adds them up: rows of 40 and
                        // 60 leave 100. The column must exist in the structure table, or the
                        // indexer throws.
                        newRow[column] = (newRow[column] is double ? (double)newRow[column] : 0) + sum_val;
                        be_debited = be_debited + sum_val;
                    }
                    // Credit codes are 2001 to 9998; only these rows feed the day and hour
                    // counters.
                    if (code_snu > 2000 && code_snu < 9999)
                    {

                        //начисление
                        string column = "BECREDITED_" + dr["ID_SNU"].ToString();
                        // Same accumulation as for debits: an empty cell starts at 0 and repeated
                        // codes add up.
                        newRow[column] = (newRow[column] is double ? (double)newRow[column] : 0) + sum_val;
                        be_crediited = be_crediited + sum_val;

                        //Получаем рабочие дни и рабочие часы
                        int ntypegroupsnu = 0;
                        // NTYPEGROUPSNU decides which counter WORKDAYS goes into. A null or other
                        // group adds to no counter, but the amount above still counts as credited.
                        int.TryParse(dr["NTYPEGROUPSNU"].ToString(), out ntypegroupsnu);
                        // Groups 3, 13 and 20 add WORKDAYS to vacation days, and groups 4, 71, 72
                        // and 73 add it to sick days. Example: a group 3 row with 5 days and a
                        // group 71 row with 2 days give 5 vacation days and 2 sick days. WORKHOURS
                        // is ignored for these groups.
                        switch (ntypegroupsnu)
                        {
                            case  3:
                            case 13:
                            case 20:
                                {
                                    int workdays_ = 0;
                                    int.TryParse(dr["WORKDAYS"].ToString(),out workdays_);
                                    vacationdays = vacationdays + workdays_;
                                    break;
                                }
                            case 4:
                            case 71:
                            case 72:
                            case 73:
                                {
                                    int workdays_ = 0;
                                    int.TryParse(dr["WORKDAYS"].ToString(), out workdays_);
                                    sickdays = sickdays + workdays_;
                                    break;
                                }
                        }

                        // Groups 1 and 9 add both WORKDAYS and WORKHOURS. Example: rows with 10
                        // days/80 hours and 11 days/88 hours give 21 days and 168 hours.
                        if (ntypegroupsnu == 1 || ntypegroupsnu == 9)
                        {
                            int workdays_ = 0;
                            int.TryParse(dr["WORKDAYS"].ToString(), out workdays_);
                            worksdays = worksdays + workdays_;

                            double workhours_ = 0;
                            double.TryParse(dr["WORKHOURS"].ToString(), out workhours_);
                            workshours = workshours + workhours_;
                        }
                    }
                }
                else
                {
                    // Out-of-range rows add their SUM_ by ID_TYPENFZP: 7 and 11 share one sum, 6,
                    // 9 and 8 each have their own, and any other value is ignored. Saldo-only rows
                    // carry 0 here, so they add nothing.
                    int id_typenfzp = 0;
                    int.TryParse(dr["ID_TYPENFZP"].ToString(), out id_typenfzp);

                    // The chain is checked in the order 7/11, 6, 9, 8. Only one branch runs per
                    // row, so each row's amount lands in at most one sum.
                    if (id_typenfzp == 7 ||
                        id_typenfzp == 11)
                    {
                        double sum_val = 0;
                        double.TryParse(dr["SUM_"].ToString(), out sum_val);
                        id_typenfzp_7_11 = id_typenfzp_7_11 + sum_val;
                    }
                    else if (id_typenfzp == 6)
                    {
                        double sum_val = 0;
                        double.TryParse(dr["SUM_"].ToString(), out sum_val);
                        id_typenfzp_6 = id_typenfzp_6 + sum_val;
                    }
                   else if (id_typenfzp == 9) 
                        {
                            double sum_val = 0;
                            double.TryParse(dr["SUM_"].ToString(), out sum_val);
                           id_typenfzp_9 = id_typenfzp_9 + sum_val;
                       }
                   
                        else if (id_typenfzp == 8)
                        {
                            double sum_val = 0;
                            double.TryParse(dr["SUM_"].ToString(), out sum_val);
                           id_typenfzp_8 = id_typenfzp_8 + sum_val;
                       }

                    
                }


            }

            //Записываем предыдущий итог
            if (!string.IsNullOrEmpty(tabnumber))
            {
                // Completes the last employee, who would otherwise be missing. If the input was
                // empty, tabnumber is still empty, no row is added and the empty structure table
                // is returned.
                newRow["BEGIN_BALANCE"] = begin_balans;
                newRow["BEDEBITED_ALL"] = be_debited;
                newRow["BECREDITED_ALL"] = be_crediited;
                newRow["END_BALANCE"] = begin_balans + be_crediited - be_debited;
                newRow["WORKDAYS"] = worksdays;
                newRow["WORKHOURS"] = workshours;
                newRow["VACANTIONDAYS"] = vacationdays;
                newRow["SICKDAYS"] = sickdays;

                newRow["ID_TYPENFZP_6"] = id_typenfzp_6;
                newRow["ID_TYPENFZP_7_11"] = id_typenfzp_7_11;
                newRow["ID_TYPENFZP_9"] = id_typenfzp_9;
                newRow["ID_TYPENFZP_8"] = id_typenfzp_8;
                dt.Rows.Add(newRow);

            }

            // The same instance that was passed in, now with one row per employee in input order.
            return dt;
        }

        /// <summary>
        /// Получаем список источников финансирования по данным журнала начислений и подразделения.
        /// </summary>
        /// <param name="dateCalc"></param>
        /// <param name="journal"></param>
        /// <returns></returns>
        private List<SourceFinance> getDistinctSourcesInJournal(DateTime dateCalc, string journal, string id_departmat)
        {
            // Reads the distinct finance sources that journal rows at dateCalc refer to, limited
            // to one department when id_departmat is not empty. createReport passes an empty id to
            // get every source of the journal for naming sheets and summary rows.
            List<SourceFinance> lstReturn = new List<SourceFinance>();

            ParamValues pvs = new ParamValues();
            // The date is passed as the current culture's short-date text tagged DATE; every query
            // in this class passes it the same way.
            ParamValueInfo pviDateR = new ParamValueInfo("DATE", 0, dateCalc.ToShortDateString());
            pvs.Add("DATER", pviDateR);

            // Added even when id_departmat is empty; the SQL only refers to @ID_DEPARTMANTS when a
            // department is given.
            ParamValueInfo pviDepartmant = new ParamValueInfo("INTEGER", 0, id_departmat);
            pvs.Add("ID_DEPARTMANTS", pviDepartmant);

            ArrayList arrayList = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerConnection.getNewConnection(ref arrayList);
            // The flag, not the parameter list, decides whether the department condition appears
            // in the SQL.
            StringBuilder sqlSelect = getSqlForSeletcSourceFinance(journal, !string.IsNullOrEmpty(id_departmat));

            FbDataReader drObjectInsert;
            // Rows are read only when configReaderForSelect reports success. Otherwise the list
            // stays empty and the connection is still closed below.
            if (DataModel.configReaderForSelect(conn, sqlSelect.ToString(), ref pvs, out drObjectInsert))
            {
                while (drObjectInsert.Read())
                {
                    SourceFinance newSourceFinance = new SourceFinance();
                    // Ids stay as text. getNameForTable, getNameForSource and getNameSourceFromId
                    // compare them with parts of table names and keys built from the same strings.
                    newSourceFinance.id = drObjectInsert["ID_SOURCEFINANCE"].ToString();
                    newSourceFinance.name = drObjectInsert["NAMESOURCE"].ToString();
                    newSourceFinance.code = drObjectInsert["CODESOURCE"].ToString();

                    lstReturn.Add(newSourceFinance);
                }
                drObjectInsert.Close();
            }

            // Every query here ends the same way: close the connection, then clear the pool for
            // its connection string.
            conn.Close();
            // FbConnection.ClearPool drops the pooled connections for this connection string, so
            // the next query gets a new one from getNewConnection.
            FbConnection.ClearPool(conn);

            return lstReturn;
        }

        private StringBuilder getSqlForSeletcSourceFinance(string journal, bool isByDepartmants)
        {
            // The journal table name is written into the FROM clause as given, so it must name a
            // table with dater, id_sotrudnik and id_sours columns. The department comes through
            // the employee (sotrudnik), so the condition is on the employee's current department.
            StringBuilder sbReturn = new StringBuilder();

            sbReturn.Append(" select distinct sf.id_sourcefinance, sf.namesource, sf.codesource ");
            // Journal rows whose source has no sourcefinance row still produce a row, with empty
            // id, name and code; createReport skips such a source because its empty id fails the
            // number test.
            sbReturn.Append(" from " + journal + " j ");
            sbReturn.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            sbReturn.Append(" left join sourcefinance sf on sf.id_sourcefinance=j.id_sours ");
            sbReturn.Append(" left join departmants d on d.id_departmants=s.id_departmants ");
            sbReturn.Append(" where j.dater=@DATER ");
            // The condition only appears when the caller asked for one department.
            if (isByDepartmants)
            {
                sbReturn.Append(" and s.id_departmants=@ID_DEPARTMANTS ");
            }
            // Sorting by source code fixes the order of tables within a department and of rows on
            // the source summary sheet.
            sbReturn.Append(" order by sf.codesource ");

            return sbReturn;
        }

        /// <summary>
        /// Получаем список подразделений по данным журнала начислений
        /// </summary>
        /// <param name="dateCalc"></param>
        /// <param name="journal"></param>
        /// <returns></returns>
        private List<Departmant> getDistinctDepartmantsInJournal(DateTime dateCalc, string journal, List<string> depList, List<string> sourceList)
        {
            // Returns the departments of employees with journal rows at dateCalc, limited by the
            // department and source filter lists; empty lists mean no limit. Only DATER is a
            // parameter, and the filter ids are written into the SQL text.
            List<Departmant> lstReturn = new List<Departmant>();

            ParamValues pvs = new ParamValues();
            ParamValueInfo pviDateR = new ParamValueInfo("DATE", 0, dateCalc.ToShortDateString());
            pvs.Add("DATER", pviDateR);


            ArrayList arrayList = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerConnection.getNewConnection(ref arrayList);
            // Both filter lists are applied inside the SQL, unlike the source query, which filters
            // in createReport.
            StringBuilder sqlSelect = getSqlForSeletcDepartmantsFinance(journal, depList, sourceList);

            FbDataReader drObjectInsert;
            if (DataModel.configReaderForSelect(conn, sqlSelect.ToString(), ref pvs, out drObjectInsert))
            {
                while (drObjectInsert.Read())
                {
                    Departmant newDepartmant = new Departmant();
                    // A journal row whose employee or department is missing yields a department
                    // with empty id, name and code.
                    newDepartmant.id = drObjectInsert["ID_DEPARTMANTS"].ToString();
                    newDepartmant.name = drObjectInsert["NAMEDEP"].ToString();
                    newDepartmant.code = drObjectInsert["CODEDEP"].ToString();

                    lstReturn.Add(newDepartmant);
                }
                drObjectInsert.Close();
            }

            conn.Close();
            FbConnection.ClearPool(conn);

            return lstReturn;
        }

        private StringBuilder getSqlForSeletcDepartmantsFinance(string journal,
                                                                List<string> depList,
                                                                List<string> sourceList)
        {
            // Filter ids are parsed to int before being written, so only integer text reaches the
            // SQL, and a non-numeric entry becomes 0.
            StringBuilder sbReturn = new StringBuilder();

            sbReturn.Append(" select distinct d.id_departmants, d.namedep, d.codedep ");
            sbReturn.Append(" from " + journal + " j ");
            sbReturn.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            sbReturn.Append(" left join sourcefinance sf on sf.id_sourcefinance=j.id_sours ");
            sbReturn.Append(" left join departmants d on d.id_departmants=s.id_departmants ");
            sbReturn.Append(" where (j.dater=@DATER) ");

            // An empty list adds no clause, so every department passes.
            if (depList.Count > 0)
            {
                // Builds a comma list: ids 3 and 7 give "3 ,7 ,", and cutting the last character
                // leaves "3 ,7 ", so the clause reads and (d.id_departmants in (3 ,7 )).
                string idStr = "";
                foreach (string id in depList)
                {
                    int id_d = 0;
                    int.TryParse(id, out id_d);
                    idStr = idStr + id_d.ToString() + " ,";
                }
                // Removes the trailing comma; the list is never empty here because Count > 0 was
                // checked.
                idStr = idStr.Remove(idStr.Length - 1, 1);
                sbReturn.Append("and (d.id_departmants in (" + idStr + "))");
            }

            // The source filter applies to j.id_sours, so a department is listed when any of its
            // employees has rows in one of the chosen sources.
            if (sourceList.Count > 0)
            {
                string idStr = "";
                foreach (string id in sourceList)
                {
                    int id_d = 0;
                    int.TryParse(id, out id_d);
                    idStr = idStr + id_d.ToString() + " ,";
                }
                idStr = idStr.Remove(idStr.Length - 1, 1);
                sbReturn.Append("and (j.id_sours in (" + idStr + "))");
            }
            // Department code order sets the order of the per-table sheets and of the rows on both
            // department summary sheets.
            sbReturn.Append(" order by d.codedep ");

            return sbReturn;
        }

        /// <summary>
        /// Получить уникальные записи usnu, которые были в журнале
        /// </summary>
        /// <param name="dateCalc"></param>
        /// <param name="journal"></param>
        /// <returns></returns>
        private List<NU> getDistinctNUInJournal(DateTime dateCalc, string journal, string id_departmat, string id_source)
        {
            // Returns the distinct snu entries referenced by journal rows with j.id_snu > 0 at
            // dateCalc, each with id, name, code and tariff group number. An empty department or
            // source id drops that condition, which is how createReport gets the whole-journal
            // list.
            List<NU> lstReturn = new List<NU>();

            ParamValues pvs = new ParamValues();
            ParamValueInfo pviDateR = new ParamValueInfo("DATE", 0, dateCalc.ToShortDateString());
            pvs.Add("DATER", pviDateR);

            // Both id parameters are always added; the SQL uses them only when the matching flag
            // is set.
            ParamValueInfo pviDepartmant = new ParamValueInfo("INTEGER", 0, id_departmat);
            pvs.Add("ID_DEPARTMANTS", pviDepartmant);

            ParamValueInfo pviSource = new ParamValueInfo("INTEGER", 0, id_source);
            pvs.Add("ID_SOURCEFINANCE", pviSource);

            ArrayList arrayList = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerConnection.getNewConnection(ref arrayList);
            // Two flags let one SQL builder serve the per-pair list and the whole-journal list.
            StringBuilder sqlSelect = getSqlForSeletcNUFinanceDep(journal,
                                                                    !string.IsNullOrEmpty(id_departmat),
                                                                    !string.IsNullOrEmpty(id_source));

            FbDataReader drObjectInsert;
            if (DataModel.configReaderForSelect(conn, sqlSelect.ToString(), ref pvs, out drObjectInsert))
            {
                while (drObjectInsert.Read())
                {
                    NU newNU = new NU();
                    newNU.id = drObjectInsert["ID_SNU"].ToString();
                    newNU.name = drObjectInsert["NAMESNU"].ToString();
                    int code = 0;
                    // A null or non-numeric CODESNU becomes 0, which is outside both column
                    // ranges, so such an entry gets no column.
                    int.TryParse(drObjectInsert["CODESNU"].ToString(), out code);
                    newNU.code = code;

                    int tarrif = 0;
                    // A missing tariff group becomes 0, which the tariff layout collects into its
                    // single unnamed first column.
                    int.TryParse(drObjectInsert["NTARIFFGROUP"].ToString(), out tarrif);
                    newNU.tarrif = tarrif;

                    lstReturn.Add(newNU);
                }
                drObjectInsert.Close();
            }

            conn.Close();
            FbConnection.ClearPool(conn);

            return lstReturn;
        }

        private StringBuilder getSqlForSeletcNUFinanceDep(string journal, bool isByDepartmants, bool isBySorce)
        {
            StringBuilder sbReturn = new StringBuilder();

            // Distinct over id, name, code and group number, so one snu yields one entry as long
            // as it joins one tariff group.
            sbReturn.Append(" select distinct nu.id_snu, nu.namesnu, nu.codesnu, tgr.NTARIFFGROUP ");
            sbReturn.Append(" from " + journal + " j ");
            sbReturn.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            sbReturn.Append(" left join sourcefinance sf on sf.id_sourcefinance=j.id_sours ");
            sbReturn.Append(" left join departmants d on d.id_departmants=s.id_departmants ");
            sbReturn.Append(" left join snu nu on nu.id_snu=j.id_snu ");
            // The tariff group is reached through the snu's ID_TARIFFGROUP; a missing link leaves
            // NTARIFFGROUP null.
            sbReturn.Append(" left join TARIFFGROUP tgr on tgr.ID_TARIFFGROUP=nu.ID_TARIFFGROUP ");
            // Rows with id_snu 0 or null are left out here; getCalcInJournal has no such
            // condition.
            sbReturn.Append(" where j.dater=@DATER and j.id_snu>0 ");
            if (isByDepartmants)
            {
                sbReturn.Append(" and s.id_departmants=@ID_DEPARTMANTS ");
            }
            if (isBySorce)
            {
                sbReturn.Append(" and j.ID_SOURS=@ID_SOURCEFINANCE ");
            }
            // Order by code, then group number, gives the column order of every sheet.
            sbReturn.Append(" order by nu.codesnu, tgr.NTARIFFGROUP");

            return sbReturn;
        }

        private List<string> getDistinctTariffgroupInJournal(DateTime dateCalc, string journal, string id_departmat, string id_source)
        {
            // Runs the same query as getDistinctNUInJournal and returns each row's tariff group
            // number as text, with "0" for none. A group therefore appears once for every code
            // that belongs to it.
            List<string> lstReturn = new List<string>();

            ParamValues pvs = new ParamValues();
            ParamValueInfo pviDateR = new ParamValueInfo("DATE", 0, dateCalc.ToShortDateString());
            pvs.Add("DATER", pviDateR);

            ParamValueInfo pviDepartmant = new ParamValueInfo("INTEGER", 0, id_departmat);
            pvs.Add("ID_DEPARTMANTS", pviDepartmant);

            ParamValueInfo pviSource = new ParamValueInfo("INTEGER", 0, id_source);
            pvs.Add("ID_SOURCEFINANCE", pviSource);

            ArrayList arrayList = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerConnection.getNewConnection(ref arrayList);
            StringBuilder sqlSelect = getSqlForSeletcNUFinanceDep(journal,
                                                                    !string.IsNullOrEmpty(id_departmat),
                                                                    !string.IsNullOrEmpty(id_source));

            FbDataReader drObjectInsert;
            if (DataModel.configReaderForSelect(conn, sqlSelect.ToString(), ref pvs, out drObjectInsert))
            {
                while (drObjectInsert.Read())
                {
                    // A null NTARIFFGROUP gives an empty string through ToString, which becomes
                    // "0".
                    if (!string.IsNullOrEmpty(drObjectInsert["NTARIFFGROUP"].ToString()))
                    {
                        lstReturn.Add(drObjectInsert["NTARIFFGROUP"].ToString());
                    }
                    else
                    {
                        lstReturn.Add("0");
                    }

                }
                drObjectInsert.Close();
            }

            conn.Close();
            FbConnection.ClearPool(conn);

            return lstReturn;
        }


        private StringBuilder getSqlForSeletcTariffgroupFinanceDep(string journal, bool isByDepartmants, bool isBySorce)
        {
            // Builds a distinct tariff-group query with the same joins and optional department and
            // source conditions as getSqlForSeletcNUFinanceDep.
            StringBuilder sbReturn = new StringBuilder();

            sbReturn.Append(" select distinct tgr.NTARIFFGROUP ");
            sbReturn.Append(" from " + journal + " j ");
            sbReturn.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            sbReturn.Append(" left join sourcefinance sf on sf.id_sourcefinance=j.id_sours ");
            sbReturn.Append(" left join departmants d on d.id_departmants=s.id_departmants ");
            sbReturn.Append(" left join snu nu on nu.id_snu=j.id_snu ");
            sbReturn.Append(" left join TARIFFGROUP tgr on tgr.ID_TARIFFGROUP=nu.ID_TARIFFGROUP ");
            sbReturn.Append(" where j.dater=@DATER and j.id_snu>0 and s.CODESNU>2000 and s.CODESNU<9999 ");
            if (isByDepartmants)
            {
                sbReturn.Append(" and s.id_departmants=@ID_DEPARTMANTS ");
            }
            if (isBySorce)
            {
                sbReturn.Append(" and j.ID_SOURS=@ID_SOURCEFINANCE ");
            }
            sbReturn.Append(" order tgr.NTARIFFGROUP");

            return sbReturn;
        }


        private List<TariffGroup> getTariffGroup()
        {
            // Reads every tariff group ordered by NTARIFFGROUP. The tariff layout emits group
            // columns in this order and compares each group's code with getFroupNUById results.
            List<TariffGroup> lstReturn = new List<TariffGroup>();


            ParamValues pvs = new ParamValues();

            ArrayList arrayList = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerConnection.getNewConnection(ref arrayList);
            // No parameters are used; the empty ParamValues still has to be passed by ref.
            string sqlSelect = "select * from TARIFFGROUP order by NTARIFFGROUP";


            FbDataReader drObjectInsert;
            if (DataModel.configReaderForSelect(conn, sqlSelect.ToString(), ref pvs, out drObjectInsert))
            {
                while (drObjectInsert.Read())
                {
                    TariffGroup newTF = new TariffGroup();
                    newTF.id = drObjectInsert["ID_TARIFFGROUP"].ToString();
                    newTF.name = drObjectInsert["NAMETARIFFGROUP"].ToString();
                    int code = 0;
                    // A null or non-numeric NTARIFFGROUP gives code 0. Such a group would match
                    // every code without a group, the same codes that the unnamed group-0 column
                    // already collects.
                    int.TryParse(drObjectInsert["NTARIFFGROUP"].ToString(), out code);
                    newTF.code = code;

                    lstReturn.Add(newTF);
                }
                drObjectInsert.Close();
            }

            conn.Close();
            FbConnection.ClearPool(conn);

            return lstReturn;
        }

        private DataTable getCalcInJournal(DateTime dateCalc, string journal, string id_departmat, string id_source)
        {
            // Loads the grouped journal query into a DataTable whose column names come from the
            // SELECT list. unionDataTable and addJornalToTable address those columns by name.
            DataTable dtReturn = new DataTable();

            ParamValues pvs = new ParamValues();
            ParamValueInfo pviDateR = new ParamValueInfo("DATE", 0, dateCalc.ToShortDateString());
            pvs.Add("DATER", pviDateR);

            ParamValueInfo pviDepartmant = new ParamValueInfo("INTEGER", 0, id_departmat);
            pvs.Add("ID_DEPARTMANTS", pviDepartmant);

            ParamValueInfo pviSource = new ParamValueInfo("INTEGER", 0, id_source);
            pvs.Add("ID_SOURCEFINANCE", pviSource);

            ArrayList arrayList = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerConnection.getNewConnection(ref arrayList);
            // When both ids are given, as createReport does, the result covers exactly one
            // department and one source.
            StringBuilder sqlSelect = getSqlForSeletcCalcFinanceDep(journal,
                                                                    !string.IsNullOrEmpty(id_departmat),
                                                                    !string.IsNullOrEmpty(id_source));

            FbDataReader drObjectInsert;
            if (DataModel.configReaderForSelect(conn, sqlSelect.ToString(), ref pvs, out drObjectInsert))
            {
                // If the reader cannot be opened, an empty table without columns is returned.
                dtReturn.Load(drObjectInsert);
                drObjectInsert.Close();
            }

            conn.Close();
            FbConnection.ClearPool(conn);

            return dtReturn;
        }

        private StringBuilder getSqlForSeletcCalcFinanceDep(string journal, bool isByDepartmants, bool isBySorce)
        {
            // One row per employee, source, code and ID_TYPENFZP, with the amount, days and hours
            // summed. ntypegroupsnu comes from typegroupsnu through the snu's groupsnu and chooses
            // the day counter for credit rows.
            StringBuilder sbReturn = new StringBuilder();

            // codesnu is taken from the journal row, not from snu, and it decides credit or debit
            // in addJornalToTable.
            sbReturn.Append(" select d.codedep, s.fio, s.id_sotrudnik, s.tabnumber, s.idcode, p.namepositions, j.id_sours,  j.id_snu, j.codesnu, j.id_typenfzp, ");
            // BEGIN_SALDO comes from GETSIMPLESALDO_EX for the employee, date and the row's source,
            // so an employee under two sources shows on each sheet the opening balance of its
            // source.
            sbReturn.Append(" tg_nu.ntypegroupsnu, (select sumsaldo from GETSIMPLESALDO_EX(s.id_sotrudnik, @DATER, j.id_sours)) as BEGIN_SALDO, sum(j.s) as SUM_ , sum(j.workdays) as workdays, sum(j.workhours) as workhours ");
            sbReturn.Append(" from " + journal + " j ");
            sbReturn.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            sbReturn.Append(" left join sourcefinance sf on sf.id_sourcefinance=j.id_sours ");
            sbReturn.Append(" left join departmants d on d.id_departmants=s.id_departmants ");
            sbReturn.Append(" left join snu nu on nu.id_snu=j.id_snu ");
            // positions supplies NAMEPOSITIONS for the position column; an employee without a
            // position gets empty text.
            sbReturn.Append(" left join positions p on p.id_positions=s.id_positions ");
            // A code without a group gives a null ntypegroupsnu, which parses to 0 and feeds no
            // day counter.
            sbReturn.Append(" left join typegroupsnu tg_nu on tg_nu.id_typegroupsnu=nu.groupsnu ");
            // Only rows of the calculation date are read.
            sbReturn.Append(" where j.dater=@DATER  ");
            if (isByDepartmants)
            {
                sbReturn.Append(" and s.id_departmants=@ID_DEPARTMANTS ");
            }
            if (isBySorce)
            {
                sbReturn.Append(" and j.ID_SOURS=@ID_SOURCEFINANCE ");
            }
            // Every non-aggregate column is grouped. The saldo subquery uses only s.id_sotrudnik and
            // j.id_sours, which are grouped, so it may stand outside the GROUP BY.
            sbReturn.Append(" group by d.codedep, s.fio, s.id_sotrudnik, s.tabnumber, s.idcode, p.namepositions, j.id_sours,  j.id_snu, j.codesnu, j.id_typenfzp, tg_nu.ntypegroupsnu ");
            // This order is not relied on, because createReport sorts again after appending the
            // saldo rows.
            sbReturn.Append(" order by d.codedep, s.tabnumber,  j.id_typenfzp, j.codesnu, s.tabnumber ");

            return sbReturn;
        }

        /// <summary>
        /// Получаем сальдо на начало месяца для тех, кого нет в журнале начислений.
        /// </summary>
        /// <param name="dateCalc"></param>
        /// <param name="id_departmat"></param>
        /// <param name="id_source"></param>
        /// <returns></returns>
        private DataTable getCalcBeginSaldoWithoutJoirnal(DateTime dateCalc, string id_departmat, string id_source)
        {
            // Returns opening-balance rows for employees who have a saldo at dateCalc but no
            // journal entry. The rows are shaped like getCalcInJournal's so they can be appended
            // to them. The journal argument is not used: the saldo table is read directly.
            DataTable dtReturn = new DataTable();

            ParamValues pvs = new ParamValues();
            ParamValueInfo pviDateR = new ParamValueInfo("DATE", 0, dateCalc.ToShortDateString());
            pvs.Add("DATER", pviDateR);

            ParamValueInfo pviDepartmant = new ParamValueInfo("INTEGER", 0, id_departmat);
            pvs.Add("ID_DEPARTMANTS", pviDepartmant);

            ParamValueInfo pviSource = new ParamValueInfo("INTEGER", 0, id_source);
            pvs.Add("ID_SOURCEFINANCE", pviSource);

            ArrayList arrayList = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerConnection.getNewConnection(ref arrayList);
            // No journal name is passed; the SQL reads the saldo table itself.
            StringBuilder sqlSelect = getSqlForSeletcCalcBeginSaldoWithoutJoirnal(
                                                                    !string.IsNullOrEmpty(id_departmat),
                                                                    !string.IsNullOrEmpty(id_source));

            FbDataReader drObjectInsert;
            if (DataModel.configReaderForSelect(conn, sqlSelect.ToString(), ref pvs, out drObjectInsert))
            {
                dtReturn.Load(drObjectInsert);
                drObjectInsert.Close();
            }

            conn.Close();
            FbConnection.ClearPool(conn);

            return dtReturn;
        }

        private StringBuilder getSqlForSeletcCalcBeginSaldoWithoutJoirnal(bool isByDepartmants, bool isBySorce)
        {
            // Same column order and names as the journal query, because unionDataTable copies
            // values by name.
            StringBuilder sbReturn = new StringBuilder();

            sbReturn.Append(" select d.codedep, s.fio, s.id_sotrudnik, s.tabnumber, s.idcode, p.namepositions, ");
            // Zeros for id_snu, codesnu, id_typenfzp and ntypegroupsnu, and for the sums, make
            // these rows contribute only BEGIN_SALDO and the employee's identity. id_sours takes
            // the saldo row's source, so the balance is per source like the journal query's.
            sbReturn.Append(" sd.id_sourcefinance as id_sours,  0 as id_snu, 0 as codesnu,0 as id_typenfzp, 0 as ntypegroupsnu, (select sumsaldo from GETSIMPLESALDO_EX(s.id_sotrudnik, @DATER, sd.id_sourcefinance)) as BEGIN_SALDO, 0.00 as SUM_, 0 as workdays, 0.00 as workhours ");
            // The saldo table drives the query, so only employees holding a saldo row appear.
            sbReturn.Append(" from saldo sd ");
            sbReturn.Append(" left join sotrudnik s on s.id_sotrudnik=sd.id_sotrudnik ");
            sbReturn.Append(" left join sourcefinance sf on sf.id_sourcefinance=sd.id_sourcefinance ");
            sbReturn.Append(" left join departmants d on d.id_departmants=s.id_departmants ");
            sbReturn.Append(" left join positions p on p.id_positions=s.id_positions ");
            // Only saldo rows dated exactly @DATER are taken.
            sbReturn.Append(" where ((sd.ondatesaldo=@DATER)  ");
            if (isByDepartmants)
            {
                sbReturn.Append(" and (s.id_departmants=@ID_DEPARTMANTS) ");
            }
            if (isBySorce)
            {
                sbReturn.Append(" and (sd.id_sourcefinance=@ID_SOURCEFINANCE) ");
            }
            // Employees with any row in journalcalczp, at any date, are left out.
            sbReturn.Append(" AND (sd.id_sotrudnik not in (select j.id_sotrudnik from journalcalczp j)) ) ");
            // This order has no effect once the rows are merged and re-sorted by the caller.
            sbReturn.Append(" order by d.codedep, s.tabnumber,   s.tabnumber ");

            return sbReturn;
        }

        /// <summary>
        /// Создает файл XLS для получения отчета "Преварительная ведомость"
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="datecalc"></param>
        /// <param name="ds"></param>
        /// <param name="nulist"></param>
        /// <param name="sourceList"></param>
        /// <param name="departmantList"></param>
        /// <returns></returns>
        private bool createXLSFile(string pathName,
                                    DateTime datecalc,
                                    DataSet ds,
                                    List<NU> nulist,
                                    List<Departmant> departmantList,
                                    List<SourceFinance> sourceList,
                                    List<TariffGroup> tarrif_groupList,
                                    DataTable dtProps,
                                    OptionsReport optionsProg,
                                    out string _fileName)
        {
            // Builds the workbook in a fixed order: styles and page settings, the per-table sheets
            // (which also produce the totals dictionary), three summary sheets, then the save.
            // Each summary moves itself to position 0. The final order is therefore the source
            // summary, the department summary, the department/source summary, then the per-table
            // sheets.
            bool bres = true;
            // A new SLDocument starts with one default sheet, deleted below.
            SLDocument sl = new SLDocument();

            // The styles are created once and handed to every sheet builder. style_header is the
            // bordered, bold, centred, wrapping header cell.
            SLStyle style_header = sl.CreateStyle();
            style_header.SetFont("Times New Roman", 12);
            style_header.SetFontBold(true);
            style_header.Border.SetLeftBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header.Border.SetBottomBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header.Border.SetRightBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header.Border.SetTopBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header.Alignment.Vertical = DocumentFormat.OpenXml.Spreadsheet.VerticalAlignmentValues.Center;
            style_header.Alignment.Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Center;
            style_header.SetWrapText(true);
            sl.SetRowHeight(10, 10, 120);
            sl.SetRowHeight(11, 11, 20);


            // Smaller font for the code names under the credit and debit banners, where many
            // narrow columns sit side by side.
            SLStyle style_header_name_nu = sl.CreateStyle();
            style_header_name_nu.SetFont("Times New Roman", 10);
            style_header_name_nu.SetFontBold(true);
            style_header_name_nu.Border.SetLeftBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header_name_nu.Border.SetBottomBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header_name_nu.Border.SetRightBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header_name_nu.Border.SetTopBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header_name_nu.Alignment.Vertical = DocumentFormat.OpenXml.Spreadsheet.VerticalAlignmentValues.Center;
            style_header_name_nu.Alignment.Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Center;
            style_header_name_nu.SetWrapText(true);

            // No borders and left alignment; used for organization lines, the approval block and
            // signatures.
            SLStyle style_footer = sl.CreateStyle();
            style_footer.SetFont("Times New Roman", 12);
            style_footer.SetFontBold(true);
            style_footer.Alignment.Vertical = DocumentFormat.OpenXml.Spreadsheet.VerticalAlignmentValues.Center;
            style_footer.Alignment.Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Left;
            style_footer.SetWrapText(true);

            //Стиль для таблицы
            SLStyle style_data_table = sl.CreateStyle();
            // Bordered and centred for numbers and row numbers; style_data_table_string below is
            // the left-aligned variant for names and positions.
            style_data_table.SetFont("Times New Roman", 14);
            style_data_table.Border.SetLeftBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table.Border.SetBottomBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table.Border.SetRightBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table.Border.SetTopBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table.Alignment.Vertical = DocumentFormat.OpenXml.Spreadsheet.VerticalAlignmentValues.Center;
            style_data_table.Alignment.Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Center;
            style_data_table.SetWrapText(true);


            // Used for full names, positions, department and source names.
            SLStyle style_data_table_string = sl.CreateStyle();
            style_data_table_string.SetFont("Times New Roman", 12);
            style_data_table_string.Border.SetLeftBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table_string.Border.SetBottomBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table_string.Border.SetRightBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table_string.Border.SetTopBorder(DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table_string.Alignment.Vertical = DocumentFormat.OpenXml.Spreadsheet.VerticalAlignmentValues.Center;
            style_data_table_string.Alignment.Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Left;
            style_data_table_string.SetWrapText(true);


            // CenterContinuous centres the title text across the following cells; the title rows
            // are also merged.
            SLStyle style_info_content = sl.CreateStyle();
            style_info_content.SetFont("Times New Roman", 14);
            style_info_content.Alignment.Vertical = DocumentFormat.OpenXml.Spreadsheet.VerticalAlignmentValues.Center;
            style_info_content.Alignment.Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.CenterContinuous;
            style_info_content.SetWrapText(true);

            SLStyle style_info_content_bold = sl.CreateStyle();
            style_info_content_bold.SetFont("Times New Roman", 16);
            style_info_content_bold.Alignment.Vertical = DocumentFormat.OpenXml.Spreadsheet.VerticalAlignmentValues.Center;
            style_info_content_bold.Alignment.Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.CenterContinuous;
            style_info_content_bold.SetWrapText(true);
            style_info_content_bold.SetFontBold(true);


            SLStyle styleDat = sl.CreateStyle();
            styleDat.FormatCode = "dd/mm/yyyy";

            // The 0.00 number format is set on every money, day and hour cell after the bordered
            // style.
            SLStyle styleDouble = sl.CreateStyle();
            styleDouble.FormatCode = "0.00";

            SLStyle styleIntger = sl.CreateStyle();
            styleIntger.Alignment.Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Left;

            SLStyle style_title_for_col = sl.CreateStyle();
            style_title_for_col.SetFont("Times New Roman", 10);


            //Настойка документа. Используем для всех листов
            sl.DocumentProperties.Creator = "Talnovio.Calc. Розрахунок заробітної плати.";
            sl.DocumentProperties.ContentStatus = "Secret";
            sl.DocumentProperties.Title = "Розрахунково-платіжна відомість за " + datecalc.ToString();
            sl.DocumentProperties.Description = "Розрахунково-платіжна відомість";

            //Параметры страницы
            SLPageSettings psTest1 = new SLPageSettings();
            // One SLPageSettings instance serves every sheet: landscape A4, centred horizontally,
            // narrow margins.
            psTest1.Orientation = DocumentFormat.OpenXml.Spreadsheet.OrientationValues.Landscape;
            psTest1.PaperSize = SLPaperSizeValues.A4Paper;
            psTest1.PrintHorizontalCentered = true;
            psTest1.SetNarrowMargins();
            // Asks for each printout to fit one page wide by one page tall.
            psTest1.ScalePage(1, 1);


            // создаем словарь, где храним суммы по подразделениям
            Dictionary<string, SumValuesForDepSource> dictionarySumDeps = new Dictionary<string, SumValuesForDepSource>();


            // Applied to the default sheet, which is deleted next; each builder applies the same
            // settings to its own sheet.
            sl.SetPageSettings(psTest1, SLDocument.DefaultFirstSheetName);

            // Removes the default sheet before any generated sheet is added.
            sl.DeleteWorksheet(SLDocument.DefaultFirstSheetName);

            // The returned dictionary maps "_dep_|source|" keys to the sums of each non-empty
            // table. All three summary sheets are computed from it, not from the database.
            dictionarySumDeps = createSheetsForDepsSources(datecalc,
                                                            ds, 
                                                            nulist, 
                                                            departmantList, 
                                                            sourceList, 
                                                            tarrif_groupList, 
                                                            dtProps, 
                                                            optionsProg, 
                                                            sl, 
                                                            style_header, 
                                                            style_header_name_nu, 
                                                            style_footer, 
                                                            style_data_table, 
                                                            style_data_table_string, 
                                                            style_info_content, 
                                                            style_info_content_bold, 
                                                            styleDouble, 
                                                            psTest1);


            // The sheet name is used as given; each builder adds exactly one sheet with it.
            createTotalSheetsForDepsSource(datecalc,
                                            nulist,
                                            departmantList,
                                            sourceList,
                                            tarrif_groupList,
                                            dtProps,
                                            optionsProg,
                                            dictionarySumDeps,
                                            sl,
                                            "_Зв-на підрозділ ст.фін.",
                                            style_header,
                                            style_header_name_nu,
                                            style_footer,
                                            style_data_table,
                                            style_data_table_string,
                                            style_info_content,
                                            style_info_content_bold,
                                            styleDouble,
                                            psTest1);

            // Built after the first summary, then moved in front of it.
            createTotalSheetsForDeps(datecalc,
                                    nulist,
                                    departmantList,
                                    sourceList,
                                    tarrif_groupList,
                                    dtProps,
                                    optionsProg,
                                    dictionarySumDeps,
                                    sl,
                                    "_Зв-на підрозділи",
                                    style_header,
                                    style_header_name_nu,
                                    style_footer,
                                    style_data_table,
                                    style_data_table_string,
                                    style_info_content,
                                    style_info_content_bold,
                                    styleDouble,
                                    psTest1);

            // Last summary added, so it ends up as the first sheet.
            createTotalSheetsForSources(datecalc,
                                        nulist,
                                        departmantList,
                                        sourceList,
                                        tarrif_groupList,
                                        dtProps,
                                        optionsProg,
                                        dictionarySumDeps,
                                        sl,
                                        "_Зв-на статті",
                                        style_header,
                                        style_header_name_nu,
                                        style_footer,
                                        style_data_table,
                                        style_data_table_string,
                                        style_info_content,
                                        style_info_content_bold,
                                        styleDouble,
                                        psTest1);

           
            //Сохраняем файл



            string pFileName = pathName + "\\Розрахунково-платіжна відомість _" + DateTime.Now.ToShortDateString().Replace('.', '_') + "_" + DateTime.Now.ToLongTimeString().Replace('.','_').Replace(':','_')+ ".xlsx";
            // The name joins the export folder with the current local date and time, replacing
            // dots in the date and dots or colons in the time with underscores, since colons are
            // not allowed in Windows file names. Two exports within the same second would get the
            // same name. The path is assigned before saving, so the caller gets it whether or not
            // the save succeeds.
            _fileName = pFileName;
            try
            {
                // SaveAs writes the whole workbook at once. If it throws, for example because the
                // file is open elsewhere, the user sees a message box and the method returns
                // false.
                sl.SaveAs(pFileName);
            }
            catch (Exception e12)
            {
                // A modal box, so the call blocks until the user closes it.
                System.Windows.Forms.MessageBox.Show("Виникла помилка при збереженні файла! \n Можливо файл з такою назваю відкритий для редагування в MS Excel. \n Закрийте файл і повторіть експорт.", "Увага!!!");
                bres = false;
            }
            return bres;
        }

        /// <summary>
        /// Функция создает вкладки отчета для всех выбранных подразделений и слелить фин.
        /// </summary>
        /// <param name="datecalc"></param>
        /// <param name="nulist"></param>
        /// <param name="departmantList"></param>
        /// <param name="sourceList"></param>
        /// <param name="tarrif_groupList"></param>
        /// <param name="dtProps"></param>
        /// <param name="optionsProg"></param>
        /// <param name="sl"></param>
        /// <param name="style_header"></param>
        /// <param name="style_header_name_nu"></param>
        /// <param name="style_footer"></param>
        /// <param name="style_data_table"></param>
        /// <param name="style_data_table_string"></param>
        /// <param name="style_info_content"></param>
        /// <param name="style_info_content_bold"></param>
        /// <param name="styleDouble"></param>
        /// <param name="slPageSettings"></param>
        /// <returns></returns>
        private void createTotalSheetsForDepsSource(DateTime datecalc,
                                                    List<NU> nulist,
                                                    List<Departmant> departmantList,
                                                    List<SourceFinance> sourceList,
                                                    List<TariffGroup> tarrif_groupList,
                                                    DataTable dtProps,
                                                    OptionsReport optionsProg,
                                                    Dictionary<string, SumValuesForDepSource> sumValuesForDeps,
                                                    SLDocument sl,
                                                    string nameSheet,
                                                    SLStyle style_header,
                                                    SLStyle style_header_name_nu,
                                                    SLStyle style_footer,
                                                    SLStyle style_data_table,
                                                    SLStyle style_data_table_string,
                                                    SLStyle style_info_content,
                                                    SLStyle style_info_content_bold,
                                                    SLStyle styleDouble,
                                                    SLPageSettings slPageSettings)
        {
            //Получаем столбцы начислений и удержаний

            List<string> colCredits = getCountColumnsForNUByType(nulist, "BECREDITED", 2000, 9999);
            // Adds the department/source summary: one row per totals entry, grouped by department
            // order, then a Разом row. Credit and debit columns come from the whole-journal NU
            // list, so every code in the journal gets a column even when an entry has none of it;
            // such cells show 0.
            List<string> colDebits = getCountColumnsForNUByType(nulist, "BEDEBITED", 0, 2000);

            // Sheet totals for the Разом row, each grown as a data row is written.
            double sum_all_worksdays = 0;
            double sum_all_workhours = 0;
            double sum_all_vacantiondays = 0;
            double sum_all_sickdays = 0;
            double sum_all_begin_balance = 0;
            double sum_all_becredited_all = 0;
            double sum_all_bedebited_all = 0;
            double sum_all_end_balance = 0;

            // Per-column totals keyed by column name. Every key is created up front because the
            // Разом row reads each one without checking.
            Dictionary<string, double> sumNuColumnCR = new Dictionary<string, double>();
            Dictionary<string, double> sumNuColumnDR = new Dictionary<string, double>();

            foreach (string item in colCredits)
            {
                string nameCol = item;
                sumNuColumnCR.Add(nameCol, 0);
            }

            foreach (string item in colDebits)
            {
                string nameCol = item;
                sumNuColumnDR.Add(nameCol, 0);
            }
            // Only the NFZP set that matches the layout is filled: the four kinds plus total for
            // the five-column layout, the total alone for the one-column layout.
            double sum_all_id_typenfzp_6 = 0;
            double sum_all_id_typenfzp_7_11 = 0;
            double sum_all_id_typenfzp_9 = 0;
            double sum_all_id_typenfzp_8 = 0;
            double sum_all_id_typenfzp = 0;

            string tableName = nameSheet;
            // AddWorksheet also makes the new sheet current, and every later cell call here writes
            // to it. The returned flag is not checked.
            bool bres = sl.AddWorksheet(tableName);

            // The shared page settings are applied by sheet name.
            sl.SetPageSettings(slPageSettings, tableName);

            //Шапка таблицы - колонки выборки
            int countColumnsHeader = 14;

            // countColumnsHeader is the fixed column count plus 2. Nine fixed columns come before
            // the credits and three after, twelve in all, so countColumnsHeader +
            // totalCountColumnsNUByTable − 2 is the last table column. Example: 5 credit and 3
            // debit columns give 14 + 8 − 2 = 20 = 12 + 8. The NFZP options add one or five
            // columns to both sides.
            if (optionsProg.isAddColumnsForNFZP)
            {
                if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                {
                    countColumnsHeader = countColumnsHeader + 1;
                }
                else
                {
                    countColumnsHeader = countColumnsHeader + 5;
                }
            }

            // Block widths for the headers; only the credit count changes under the tariff layout.
            int totalCountColumnsNUByTable = colCredits.Count + colDebits.Count;
            int countColumnsCreditsByTable = colCredits.Count;
            int countColumnsDebetsByTable = colDebits.Count;

            // The tariff layout shows credits per distinct group instead of per code. Example:
            // credit codes with groups 0, 2, 2 and 5 give three credit columns instead of four.
            if (optionsReport.isSplitFromTariffGroup)
            {
                countColumnsCreditsByTable = getDistinctTariffgroupInTable(colCredits, nulist);
                totalCountColumnsNUByTable = countColumnsCreditsByTable + colDebits.Count;
                countColumnsDebetsByTable = colDebits.Count;
            }

            // Rows 1 and 2 hold the organization name and the EDRPOU line from PROPS row 0, merged
            // over fixed widths.
            sl.MergeWorksheetCells(1, 1, 1, 10);
            sl.SetCellValue(1, 1, dtProps.Rows[0]["NAMEORG"].ToString());
            sl.SetCellStyle(1, 1, 1, 10, style_footer);
            sl.MergeWorksheetCells(2, 1, 2, 5);
            sl.SetCellValue(2, 1, "Код ЄДРПОУ: " + dtProps.Rows[0]["EDRPOU"].ToString());
            sl.SetCellStyle(2, 1, 2, 5, style_footer);

            // Right-hand block: with L = countColumnsHeader + total − 2, the last table column,
            // Затверджую spans L−2 to L. Example: L = 20 gives 18 to 20.
            sl.SetCellValue(2, countColumnsHeader + totalCountColumnsNUByTable - 4, "Затверджую");
            sl.SetCellStyle(2, countColumnsHeader + totalCountColumnsNUByTable - 4, style_footer);
            sl.MergeWorksheetCells(2, countColumnsHeader + totalCountColumnsNUByTable - 4, 2, countColumnsHeader + totalCountColumnsNUByTable - 2);


            // The DOLGNOSTD and NAMED line spans L−4 to L, 16 to 20 in the same example.
            sl.SetCellValue(3, countColumnsHeader + totalCountColumnsNUByTable - 6, dtProps.Rows[0]["DOLGNOSTD"].ToString() + ", " + dtProps.Rows[0]["NAMED"].ToString());
            sl.SetCellStyle(3, countColumnsHeader + totalCountColumnsNUByTable - 6, style_footer);
            sl.MergeWorksheetCells(3, countColumnsHeader + totalCountColumnsNUByTable - 6, 3, countColumnsHeader + totalCountColumnsNUByTable - 2);


            // Rows 4 to 7 are merged across the table width: title, month and year, then two
            // styled rows left empty.
            sl.MergeWorksheetCells(4, 1, 4, countColumnsHeader + totalCountColumnsNUByTable - 2);
            sl.SetCellValue(4, 1, "Зведена таблиця розрахунку заробітної плати по підрозділам та статтям фінансування за");
            sl.SetCellStyle(4, 1, style_info_content_bold);
            sl.SetRowHeight(4, 1, 22);

            sl.MergeWorksheetCells(5, 1, 5, countColumnsHeader + totalCountColumnsNUByTable - 2);
            // createNameMonth turns the month number into the name used in the title; the year and
            // "р." follow.
            sl.SetCellValue(5, 1, Talnovio.SystemFunctions.DateFunctions.createNameMonth(datecalc.Month, 1) + " " + datecalc.Year.ToString() + " р.");
            sl.SetCellStyle(5, 1, style_info_content);
            sl.SetRowHeight(5, 1, 20);

            // Rows 6 and 7 get style and height but no text here.
            sl.MergeWorksheetCells(6, 1, 6, countColumnsHeader + totalCountColumnsNUByTable - 2);
            sl.SetCellStyle(6, 1, style_info_content);
            sl.SetRowHeight(6, 1, 20);

            sl.MergeWorksheetCells(7, 1, 7, countColumnsHeader + totalCountColumnsNUByTable - 2);
            sl.SetCellStyle(7, 1, style_info_content);
            sl.SetRowHeight(7, 1, 20);


            int col = 1;


            // The header starts at row 10 and is four rows tall. The data therefore starts at row
            // 14, and row 8 stays free for the amount in words.
            int beginRowT = 1 + 9;

            // Despite its name, mergeColumns counts extra rows: each single header cell is merged
            // from beginRowT down to beginRowT + 3.
            int mergeColumns = 3;
            // Nine fixed columns follow, each merged four rows high and filled left to right by
            // advancing col: number, department code, department name, source, days worked, hours,
            // vacation days, sick days and opening balance.
            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "№№");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Код підрозділу");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Підрозділ");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            // Widths are set only for some columns; the others keep the default.
            sl.SetColumnWidth(col, 40);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Джерело фінансування");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 20);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "К-сть відпр.днів");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 10);
            col = col + 1;


            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "К-сть відпр.годин");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 10);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "К-сть днів відпустки");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "К-сть днів лікарняного");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            col = col + 1;


            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Сальдо на початок");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 15);

            col = col + 1;


            // The credit banner spans countColumnsCreditsByTable cells in the top header row.
            // Under it, row +1 holds each column's code and rows +2 to +3 its name.
            sl.MergeWorksheetCells(beginRowT, col, beginRowT, col + countColumnsCreditsByTable - 1);
            sl.SetCellValue(beginRowT, col, "Нараховано по видам нарахувань");
            sl.SetCellStyle(beginRowT, col, beginRowT, col + countColumnsCreditsByTable - 1, style_header);
            sl.SetRowHeight(beginRowT, 20);
            // Plain layout: one column per credit code, labelled by the code and name looked up in
            // nulist from the id inside the column name.
            if (!optionsReport.isSplitFromTariffGroup)
            {
                foreach (string item in colCredits)
                {
                    string nameNu = item;

                    // getCodeNUById throws if the id is missing from nulist; the whole-journal
                    // list has every id.
                    sl.SetCellValue(beginRowT + 1, col, getCodeNUById(nulist, nameNu));
                    sl.SetCellStyle(beginRowT + 1, col, style_header);
                    sl.SetRowHeight(beginRowT + 1, 20);

                    // The name cell is merged two rows high so that longer names can wrap.
                    sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                    sl.SetCellValue(beginRowT + 2, col, getNameNUById(nulist, nameNu));
                    sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                    sl.SetColumnWidth(col, 15);
                    sl.SetRowHeight(beginRowT + 2, 30);
                    col = col + 1;
                }
            }
            else
            {
                // Tariff layout, first column: if any credit code has group 0, one column with
                // code 0 and no name is made. The break stops at the first such code, so there is
                // at most one.
                int tariffGroup = 0;
                foreach (string item in colCredits)
                {
                    string nameNu = item;
                    tariffGroup = getFroupNUById(nulist, nameNu);
                    if (tariffGroup == 0)
                    {
                        sl.SetCellValue(beginRowT + 1, col, 0);
                        sl.SetCellStyle(beginRowT + 1, col, style_header);
                        sl.SetRowHeight(beginRowT + 1, 20);

                        sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                        sl.SetCellValue(beginRowT + 2, col, "");
                        sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                        sl.SetColumnWidth(col, 15);
                        sl.SetRowHeight(beginRowT + 2, 30);
                        col = col + 1;
                        break;
                    }
                }

                // Then one column per tariff group, in tarrif_groupList order, for each group that
                // at least one credit code belongs to; a group with no codes gets no column.
                foreach (TariffGroup tg in tarrif_groupList)
                {
                    TariffGroup tagg = tg;
                    bool bres12 = false;
                    foreach (string item in colCredits)
                    {
                        string nameNu = item;
                        if (getFroupNUById(nulist, nameNu) == tagg.code)
                        {
                            bres12 = true;
                        }
                    }
                    if (bres12)
                    {
                        // The header shows the group's number as its code and the group's name.
                        sl.SetCellValue(beginRowT + 1, col, tagg.code);
                        sl.SetCellStyle(beginRowT + 1, col, style_header);
                        sl.SetRowHeight(beginRowT + 1, 20);

                        sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                        sl.SetCellValue(beginRowT + 2, col, tagg.name);
                        sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                        sl.SetColumnWidth(col, 15);
                        sl.SetRowHeight(beginRowT + 2, 30);
                        col = col + 1;
                    }
                }
            }

            col = col - 1;
            col = col + 1;

            // The credited total is a single column merged over all four header rows.
            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Всього нараховано");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 15);
            col = col + 1;


            // Debits are never grouped by tariff: one column per debit code.
            sl.MergeWorksheetCells(beginRowT, col, beginRowT, col + colDebits.Count - 1);
            sl.SetCellValue(beginRowT, col, "Утримано по видам утримань");
            sl.SetCellStyle(beginRowT, col, beginRowT, col + colDebits.Count - 1, style_header);
            sl.SetRowHeight(beginRowT, 20);
            foreach (string item in colDebits)
            {
                string nameNu = item;

                sl.SetCellValue(beginRowT + 1, col, getCodeNUById(nulist, nameNu));
                sl.SetCellStyle(beginRowT + 1, col, style_header);
                sl.SetRowHeight(beginRowT + 1, 20);

                sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                sl.SetCellValue(beginRowT + 2, col, getNameNUById(nulist, nameNu));
                sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                sl.SetColumnWidth(col, 15);
                sl.SetRowHeight(beginRowT + 2, 30);
                col = col + 1;
            }
            col = col - 1;
            col = col + 1;


            // The withheld total and the payout (end balance) column close the fixed part.
            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Всього утримано");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 15);
            col = col + 1;
            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Сума до виплати");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 15);

            // NFZP headers: one total column, or four kinds followed by their total. The data rows
            // write the kinds in the order 6, 8, 7 with 11, and 9 under these four headers.
            if (optionsProg.isAddColumnsForNFZP)
            {
                if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                {
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ всього");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                }
                else
                {
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ ФЗП");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ Інваліди");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ Лікарняні");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ ЦПХ");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ всього");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                }
            }


            //Данные
            int isrow = 1;
            // Rows follow departmentList order, which is by department code; a department without
            // entries adds no row.
            foreach (Departmant dep in departmantList)
            {
                // An entry belongs to the department when its key contains _<id>_. The underscores
                // stop one id from matching inside another, and the pipes around the source id
                // keep the department test from matching the source part. Example: key _12_|5|
                // matches department 12 but not 1, 2 or 5.
                List<KeyValuePair<string, SumValuesForDepSource>> lstValueForAddTable = sumValuesForDeps.Where(u => (u.Key.Contains("_" + dep.id + "_"))).ToList();

                // The inner loop writes one row for each of the department's sources.
                if (lstValueForAddTable.Count() > 0)
                {
                    foreach (KeyValuePair<string, SumValuesForDepSource> item in lstValueForAddTable)
                    {
                        // col restarts at 1 for each row and advances one cell per value, in
                        // header order.
                        col = 1;
                        // Data rows start right below the header: row beginRowT + mergeColumns +
                        // isrow, so the first is 14.
                        int currBeginRow = beginRowT + mergeColumns;


                        // isrow is both the running number in column 1 and the row offset. It
                        // grows only when a row is written, across all departments.
                        sl.SetCellValue(currBeginRow + isrow, col, isrow);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        //Код подразделения
                        col = col + 1;
                        // Code and name come from the department object, so they are the same for
                        // all of its source rows.
                        sl.SetCellValue(currBeginRow + isrow, col, dep.code);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        //Название подразделения
                        col = col + 1;
                        sl.SetCellValue(currBeginRow + isrow, col, dep.name);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table_string);
                        // The fixed height of 40 is set after the autofit and is the one that
                        // stays.
                        sl.AutoFitRow(currBeginRow + isrow);
                        sl.SetRowHeight(currBeginRow + isrow, 40);

                        //Джерело фінансування
                        col = col + 1;
                        // The source id is cut out of the key: _12_|5| split on '_' gives "", "12"
                        // and "|5|"; part 2 split on '|' gives "", "5" and "", so the id is 5. An
                        // id not in sourceList yields an empty name.
                        sl.SetCellValue(currBeginRow + isrow, col, getNameSourceFromId(item.Key.Split('_')[2].Split('|')[1], sourceList));
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table_string);

                        //Дней дней
                        col = col + 1;
                        // Each shown value is also added to its sheet total for the Разом row.
                        sl.SetCellValue(currBeginRow + isrow, col, item.Value.sum_WORKDAYS);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_worksdays = sum_all_worksdays + item.Value.sum_WORKDAYS;
                        //Рабочих часов
                        col = col + 1;
                        sl.SetCellValue(currBeginRow + isrow, col, item.Value.sum_WORKHOURS);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_workhours = sum_all_workhours + item.Value.sum_WORKHOURS;
                        //Дней отпуска
                        col = col + 1;
                        sl.SetCellValue(currBeginRow + isrow, col, item.Value.sum_VACANTIONDAYS);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_vacantiondays = sum_all_vacantiondays + item.Value.sum_VACANTIONDAYS;
                        //Дней больничного
                        col = col + 1;
                        sl.SetCellValue(currBeginRow + isrow, col, item.Value.sum_SICKDAYS);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_sickdays = sum_all_sickdays + item.Value.sum_SICKDAYS;
                        //Начислено на начало месяца
                        col = col + 1;
                        // The opening balance is the sum of the employee balances of that table.
                        sl.SetCellValue(currBeginRow + isrow, col, item.Value.sum_BEGIN_BALANCE);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_begin_balance = sum_all_begin_balance + item.Value.sum_BEGIN_BALANCE;
                        //Начисления

                        if (!optionsReport.isSplitFromTariffGroup)
                        {
                            // Plain layout: a code missing from this entry shows 0 and adds
                            // nothing to the column total.
                            foreach (string item_creditCol in colCredits)
                            {
                                string nameNu = item_creditCol;
                                col = col + 1;
                                double valueSum = 0;
                                // The entry's dictionary has keys only for its own table's
                                // columns, fewer than the whole-journal columns used here; the
                                // Contains test avoids a KeyNotFoundException.
                                if (item.Value.sum_BECREDITED_.Keys.Contains(nameNu))
                                {
                                    valueSum = item.Value.sum_BECREDITED_[nameNu];
                                    sumNuColumnCR[nameNu] += valueSum;


                                }
                                sl.SetCellValue(currBeginRow + isrow, col, valueSum);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);

                            }
                        }
                        else
                        {
                            // Tariff layout: first the group-0 cell, summing every group-0 credit
                            // code this entry has. bres12 depends only on the full code list, so
                            // the cell appears exactly when the header made the group-0 column.
                            double sumTarif = 0;
                            bool bres12 = false;
                            foreach (string item_creditCol in colCredits)
                            {
                                string nameNu = item_creditCol;
                                if (getFroupNUById(nulist, nameNu) == 0)
                                {
                                    double valueSum = 0;
                                    if (item.Value.sum_BECREDITED_.Keys.Contains(nameNu))
                                    {
                                        valueSum = item.Value.sum_BECREDITED_[nameNu];
                                        sumTarif = sumTarif + valueSum;
                                    }
                                    bres12 = true;
                                }
                            }
                            // Writing only when group-0 codes exist keeps the cells aligned with
                            // the header's optional first column.
                            if (bres12)
                            {
                                col = col + 1;

                                sl.SetCellValue(currBeginRow + isrow, col, sumTarif);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            }

                            // Then one cell per group that has any credit code, summing this
                            // entry's values for those codes. bres13 is set by code membership,
                            // not by amount, so a header group always gets a cell, even when its
                            // sum is 0.
                            foreach (TariffGroup tg in tarrif_groupList)
                            {
                                TariffGroup tagg = tg;
                                double sumTarif1 = 0;
                                bool bres13 = false;

                                foreach (string item_creditCol in colCredits)
                                {
                                    string nameNu = item_creditCol;
                                    if (getFroupNUById(nulist, nameNu) == tagg.code)
                                    {
                                        double valueSum = 0;
                                        if (item.Value.sum_BECREDITED_.Keys.Contains(nameNu))
                                        {
                                            valueSum = item.Value.sum_BECREDITED_[nameNu];
                                            sumTarif1 = sumTarif1 + valueSum;

                                        }
                                        bres13 = true;
                                    }
                                }

                                if (bres13)
                                {
                                    col = col + 1;

                                    sl.SetCellValue(currBeginRow + isrow, col, sumTarif1);
                                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                }
                            }
                            // Per-code totals are still kept in tariff mode, because the Разом row
                            // regroups them by tariff group.
                            foreach (string item_creditCol in colCredits)
                            {
                                string nameNu = item_creditCol;
                                double valueSum = 0;
                                if (item.Value.sum_BECREDITED_.Keys.Contains(nameNu))
                                {
                                    valueSum = item.Value.sum_BECREDITED_[nameNu];
                                    sumNuColumnCR[nameNu] += valueSum;


                                }
                            }
                        }
                        //Начислено всего
                        col = col + 1;
                        // The credited total comes from the entry's stored BECREDITED_ALL, not
                        // from adding the displayed cells.
                        sl.SetCellValue(currBeginRow + isrow, col, item.Value.sum_BECREDITED_ALL);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_becredited_all = sum_all_becredited_all + item.Value.sum_BECREDITED_ALL;
                        // Удержания
                        foreach (string item_debitCol in colDebits)
                        {
                            string nameNu = item_debitCol;
                            col = col + 1;

                            double valueSum = 0;
                            // Debit cells use the same missing-key rule as credits.
                            if (item.Value.sum_BEDEBITED_.Keys.Contains(nameNu))
                            {
                                valueSum = item.Value.sum_BEDEBITED_[nameNu];
                                sumNuColumnDR[nameNu] += valueSum;


                            }
                            sl.SetCellValue(currBeginRow + isrow, col, valueSum);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);

                        }
                        col = col + 1;

                        // The withheld total comes from the entry's stored BEDEBITED_ALL.
                        sl.SetCellValue(currBeginRow + isrow, col, item.Value.sum_BEDEBITED_ALL);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_bedebited_all = sum_all_bedebited_all + item.Value.sum_BEDEBITED_ALL;
                        col = col + 1;

                        // The payout cell is the sum of the table's employee end balances.
                        sl.SetCellValue(currBeginRow + isrow, col, item.Value.sum_END_BALANCE);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_end_balance = sum_all_end_balance + item.Value.sum_END_BALANCE;

                        // NFZP cells use the entry's per-kind sums; the total cell is recomputed
                        // from them here.
                        if (optionsProg.isAddColumnsForNFZP)
                        {
                            double value_all_nfzp = 0;

                            double value_ID_TYPENFZP_6 = item.Value.sum_ID_TYPENFZP_6;
                            double value_ID_TYPENFZP_7_11 = item.Value.sum_ID_TYPENFZP_7_11;
                            double value_ID_TYPENFZP_9 = item.Value.sum_ID_TYPENFZP_9;
                            double value_ID_TYPENFZP_8 = item.Value.sum_ID_TYPENFZP_8;

                            // Example: kinds 6, 7/11, 9 and 8 of 100, 20, 0 and 5 give a total of
                            // 125.
                            value_all_nfzp = value_ID_TYPENFZP_6 + value_ID_TYPENFZP_7_11 + value_ID_TYPENFZP_9 + value_ID_TYPENFZP_8;

                            if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                            {
                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, value_all_nfzp);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sum_all_id_typenfzp = sum_all_id_typenfzp + value_all_nfzp;
                            }
                            else
                            {
                                // The order 6, 8, 7/11, 9 follows the header order ФЗП, Інваліди,
                                // Лікарняні, ЦПХ.
                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_6);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sum_all_id_typenfzp_6 = sum_all_id_typenfzp_6 + value_ID_TYPENFZP_6;

                                col = col + 1;
                                // Kind 8 is written second even though it is summed last above.
                                sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_8);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sum_all_id_typenfzp_8 = sum_all_id_typenfzp_8 + value_ID_TYPENFZP_8;


                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_7_11);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sum_all_id_typenfzp_7_11 = sum_all_id_typenfzp_7_11 + value_ID_TYPENFZP_7_11;


                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_9);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sum_all_id_typenfzp_9 = sum_all_id_typenfzp_9 + value_ID_TYPENFZP_9;

                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, value_all_nfzp);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sum_all_id_typenfzp = sum_all_id_typenfzp + value_all_nfzp;
                            }
                        }

                        // Moves to the next sheet row only after a row was written.
                        isrow = isrow + 1;
                    }
                }

            }

            //Выводим Итог
            col = 1;
            // Разом follows the last data row: with three entries isrow ends at 4, so it lands on
            // 13 + 4 = 17, right below rows 14 to 16.
            int currBeginRow_end = beginRowT + mergeColumns + isrow;
            // Разом spans columns 1 to 4, the identity columns, and the values start at column 5.
            int countMerge = 3;
            sl.MergeWorksheetCells(currBeginRow_end, col, currBeginRow_end, col + countMerge);
            sl.SetCellValue(currBeginRow_end, col, "Разом:");
            sl.SetCellStyle(currBeginRow_end, col, currBeginRow_end, col + countMerge, style_header);

            // col starts at 1, so col + countMerge + 1 puts days at 5, then hours, vacation and
            // sick days at 6 to 8, and the balance at 9 without a further step. The credit loop
            // steps before writing, so its first total lands on 10, the first credit column.
            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_worksdays);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            col = col + 1;


            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_workhours);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            col = col + 1;


            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_vacantiondays);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            col = col + 1;


            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_sickdays);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            col = col + 1;


            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_begin_balance);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

            // Plain layout: each code's column total, in header order.
            if (!optionsReport.isSplitFromTariffGroup)
            {
                foreach (string item_creditCol in colCredits)
                {
                    string nameNu = item_creditCol;
                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumNuColumnCR[nameNu]);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                }
            }
            else
            {
                // Tariff layout: the per-code totals are regrouped like the rows, group 0 first
                // and then tarrif_groupList order.
                double sumTarif = 0;
                bool bres12 = false;
                foreach (string item_creditCol in colCredits)
                {
                    string nameNu = item_creditCol;
                    if (getFroupNUById(nulist, nameNu) == 0)
                    {
                        sumTarif = sumTarif + sumNuColumnCR[nameNu];
                        bres12 = true;
                    }
                }
                if (bres12)
                {
                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumTarif);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                }
                foreach (TariffGroup tg in tarrif_groupList)
                {
                    TariffGroup tagg = tg;

                    double sumTarif1 = 0;
                    bool bres13 = false;
                    foreach (string item_creditCol in colCredits)
                    {
                        string nameNu = item_creditCol;
                        if (getFroupNUById(nulist, nameNu) == tagg.code)
                        {
                            sumTarif1 = sumTarif1 + sumNuColumnCR[nameNu];
                            bres13 = true;
                        }
                    }
                    if (bres13)
                    {
                        col = col + 1;
                        sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumTarif1);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                    }
                }
            }
            // The step onto the credited total column comes after the credit cells, exactly as in
            // the data rows.
            col = col + 1;

            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_becredited_all);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);


            // Debit totals are read without a key check, because every debit key was created at
            // the start.
            foreach (string item_debitCol in colDebits)
            {
                string nameNu = item_debitCol;
                col = col + 1;


                sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumNuColumnDR[nameNu]);
                sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            }

            col = col + 1;

            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_bedebited_all);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

            col = col + 1;
            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_end_balance);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

            // NFZP totals use the same branch as the headers, so the number of cells matches.
            if (optionsProg.isAddColumnsForNFZP)
            {

                if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                {
                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                }
                else
                {
                    // Same 6, 8, 7/11, 9, total order as the data rows.
                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_6);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_8);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);


                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_7_11);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_9);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                }

            }




            // Refits rows 3 and 4 once their text is in place.
            sl.AutoFitRow(3, 4);

            //Подписи
            sl.MergeWorksheetCells(currBeginRow_end + 3, 1, currBeginRow_end + 3, 4);
            // Signatures start three rows below Разом: DOLGNOSTD in columns 1 to 4 and NAMED in 10
            // to 14.
            sl.SetCellValue(currBeginRow_end + 3, 1, dtProps.Rows[0]["DOLGNOSTD"].ToString());
            sl.SetCellStyle(currBeginRow_end + 3, 1, style_footer);
            sl.SetRowHeight(currBeginRow_end + 3, 1, 20);
            // The name is merged over fixed columns 10 to 14, whatever the table width.
            sl.MergeWorksheetCells(currBeginRow_end + 3, 10, currBeginRow_end + 3, 14);
            sl.SetCellValue(currBeginRow_end + 3, 10, dtProps.Rows[0]["NAMED"].ToString());
            sl.SetCellStyle(currBeginRow_end + 3, 10, style_footer);
            sl.SetRowHeight(currBeginRow_end + 3, 10, 20);


            sl.MergeWorksheetCells(currBeginRow_end + 5, 1, currBeginRow_end + 5, 4);
            // Two rows lower comes the DOLGNOSTB and NAMEB pair, laid out the same way.
            sl.SetCellValue(currBeginRow_end + 5, 1, dtProps.Rows[0]["DOLGNOSTB"].ToString());
            sl.SetCellStyle(currBeginRow_end + 5, 1, style_footer);
            sl.SetRowHeight(currBeginRow_end + 5, 1, 20);
            sl.MergeWorksheetCells(currBeginRow_end + 5, 10, currBeginRow_end + 5, 14);
            sl.SetCellValue(currBeginRow_end + 5, 10, dtProps.Rows[0]["NAMEB"].ToString());
            sl.SetCellStyle(currBeginRow_end + 5, 10, style_footer);
            sl.SetRowHeight(currBeginRow_end + 5, 10, 20);

            // The М.П. mark sits in column 4, one row below the last signature.
            sl.SetCellValue(currBeginRow_end + 6, 4, "М.П.");
            sl.SetCellStyle(currBeginRow_end + 6, 4, style_footer);
            sl.SetRowHeight(currBeginRow_end + 6, 4, 20);

            // Converts the credited total into Ukrainian words for row 8.
            Talnovio.SystemFunctions.NumbersInWords numbersInWords = new Talnovio.SystemFunctions.NumbersInWords();

            // Kopecks are the fractional part times 100: for 1234.56, 123456 % 100 is about 56,
            // passed to roundForBuh with 0 digits.
            double fractInt = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh((sum_all_becredited_all * 100) % 100, 0);

            // The whole part comes from Math.Floor, so 1234.56 is spelled as 1234, followed by
            // грн., the kopeck number and коп.
            string sumToText = numbersInWords.SumToString(Math.Floor(sum_all_becredited_all).ToString(), Talnovio.SystemFunctions.LANG.UK) + " грн. " + fractInt + " коп.";

            // The sentence fills row 8, merged to countColumnsHeader + total, two columns beyond
            // the last table column.
            sl.MergeWorksheetCells(8, 1, 8, countColumnsHeader + totalCountColumnsNUByTable);
            sl.SetCellValue(8, 1, "в сумі: " + sumToText);
            sl.SetCellStyle(8, 1, style_info_content);
            sl.SetRowHeight(8, 1, 20);


            //перемещаем лист на первую позицию
            sl.MoveWorksheet(nameSheet, 0);
        }


        /// <summary>
        /// Функция создает вкладки отчета для всех выбранных подразделений и слелить фин.
        /// </summary>
        /// <param name="datecalc"></param>
        /// <param name="nulist"></param>
        /// <param name="departmantList"></param>
        /// <param name="sourceList"></param>
        /// <param name="tarrif_groupList"></param>
        /// <param name="dtProps"></param>
        /// <param name="optionsProg"></param>
        /// <param name="sl"></param>
        /// <param name="style_header"></param>
        /// <param name="style_header_name_nu"></param>
        /// <param name="style_footer"></param>
        /// <param name="style_data_table"></param>
        /// <param name="style_data_table_string"></param>
        /// <param name="style_info_content"></param>
        /// <param name="style_info_content_bold"></param>
        /// <param name="styleDouble"></param>
        /// <param name="slPageSettings"></param>
        /// <returns></returns>
        private void createTotalSheetsForDeps(DateTime datecalc,
                                                 List<NU> nulist,
                                                 List<Departmant> departmantList,
                                                 List<SourceFinance> sourceList,
                                                 List<TariffGroup> tarrif_groupList,
                                                 DataTable dtProps,
                                                 OptionsReport optionsProg,
                                                 Dictionary<string, SumValuesForDepSource> sumValuesForDeps,
                                                 SLDocument sl,
                                                 string nameSheet,
                                                 SLStyle style_header,
                                                 SLStyle style_header_name_nu,
                                                 SLStyle style_footer,
                                                 SLStyle style_data_table,
                                                 SLStyle style_data_table_string,
                                                 SLStyle style_info_content,
                                                 SLStyle style_info_content_bold,
                                                 SLStyle styleDouble,
                                                 SLPageSettings slPageSettings)
        {
            //Получаем столбцы начислений и удержаний

            List<string> colCredits = getCountColumnsForNUByType(nulist, "BECREDITED", 2000,9999);
            // Adds the department summary: one row per department with entries, each row adding up
            // that department's sources. The layout matches the department/source sheet without
            // the source column: eight fixed columns before credits and three after.
            List<string> colDebits = getCountColumnsForNUByType(nulist, "BEDEBITED", 0,2000);

            // Sheet totals are built from the per-department rows, so they equal the sums over all
            // entries.
            double sum_all_worksdays = 0;
            double sum_all_workhours = 0;
            double sum_all_vacantiondays = 0;
            double sum_all_sickdays = 0;
            double sum_all_begin_balance = 0;
            double sum_all_becredited_all = 0;
            double sum_all_bedebited_all = 0;
            double sum_all_end_balance = 0;

            // Per-column totals for the Разом row; every whole-journal key exists from the start.
            Dictionary<string, double> sumNuColumnCR = new Dictionary<string, double>();
            Dictionary<string, double> sumNuColumnDR = new Dictionary<string, double>();

            foreach (string item in colCredits)
            {
                string nameCol = item;
                sumNuColumnCR.Add(nameCol, 0);
            }

            foreach (string item in colDebits)
            {
                string nameCol = item;
                sumNuColumnDR.Add(nameCol, 0);
            }


            // Only the set that matches the NFZP layout is filled.
            double sum_all_id_typenfzp_6 = 0;
            double sum_all_id_typenfzp_7_11 = 0;
            double sum_all_id_typenfzp_9 = 0;
            double sum_all_id_typenfzp_8 = 0;
            double sum_all_id_typenfzp = 0;

            //Создаем лист для подразделения

            string tableName = nameSheet;
            // Adds the sheet and makes it current, as on the other summaries.
            bool bres = sl.AddWorksheet(tableName);

            sl.SetPageSettings(slPageSettings, tableName);

            //Шапка таблицы - колонки выборки
            int countColumnsHeader = 13;

            // Base 13 = 8 fixed columns before credits + 3 after + 2, so countColumnsHeader +
            // total − 2 again gives the last column. Example: 4 credit and 2 debit columns give 13
            // + 6 − 2 = 17 = 11 + 6.
            if (optionsProg.isAddColumnsForNFZP)
            {
                if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                {
                    countColumnsHeader = countColumnsHeader + 1;
                }
                else
                {
                    countColumnsHeader = countColumnsHeader + 5;
                }
            }

            int totalCountColumnsNUByTable = colCredits.Count + colDebits.Count;
            int countColumnsCreditsByTable = colCredits.Count;
            int countColumnsDebetsByTable = colDebits.Count;

            // Only the credit width changes under the tariff layout.
            if (optionsReport.isSplitFromTariffGroup)
            {
                countColumnsCreditsByTable = getDistinctTariffgroupInTable(colCredits, nulist);
                totalCountColumnsNUByTable = countColumnsCreditsByTable + colDebits.Count;
                countColumnsDebetsByTable = colDebits.Count;
            }

            // Rows 1 to 3 repeat the organization block of the other summaries.
            sl.MergeWorksheetCells(1, 1, 1, 10);
            sl.SetCellValue(1, 1, dtProps.Rows[0]["NAMEORG"].ToString());
            sl.SetCellStyle(1, 1, 1, 10, style_footer);
            sl.MergeWorksheetCells(2, 1, 2, 5);
            sl.SetCellValue(2, 1, "Код ЄДРПОУ: " + dtProps.Rows[0]["EDRPOU"].ToString());
            sl.SetCellStyle(2, 1, 2, 5, style_footer);

            // The approval block is placed from L = countColumnsHeader + total − 2, as on the
            // department/source sheet.
            sl.SetCellValue(2, countColumnsHeader + totalCountColumnsNUByTable - 4, "Затверджую");
            sl.SetCellStyle(2, countColumnsHeader + totalCountColumnsNUByTable - 4, style_footer);
            sl.MergeWorksheetCells(2, countColumnsHeader + totalCountColumnsNUByTable - 4, 2, countColumnsHeader + totalCountColumnsNUByTable - 2);


            sl.SetCellValue(3, countColumnsHeader + totalCountColumnsNUByTable - 6, dtProps.Rows[0]["DOLGNOSTD"].ToString() + ", " + dtProps.Rows[0]["NAMED"].ToString());
            sl.SetCellStyle(3, countColumnsHeader + totalCountColumnsNUByTable - 6, style_footer);
            sl.MergeWorksheetCells(3, countColumnsHeader + totalCountColumnsNUByTable - 6, 3, countColumnsHeader + totalCountColumnsNUByTable - 2);


            sl.MergeWorksheetCells(4, 1, 4, countColumnsHeader + totalCountColumnsNUByTable - 2);
            // Only the title differs from the department/source summary.
            sl.SetCellValue(4, 1, "Зведена таблиця розрахунку заробітної плати по підрозділам за");
            sl.SetCellStyle(4, 1, style_info_content_bold);
            sl.SetRowHeight(4, 1, 22);

            sl.MergeWorksheetCells(5, 1, 5, countColumnsHeader + totalCountColumnsNUByTable - 2);
            sl.SetCellValue(5, 1, Talnovio.SystemFunctions.DateFunctions.createNameMonth(datecalc.Month, 1) + " " + datecalc.Year.ToString() + " р.");
            sl.SetCellStyle(5, 1, style_info_content);
            sl.SetRowHeight(5, 1, 20);

            sl.MergeWorksheetCells(6, 1, 6, countColumnsHeader + totalCountColumnsNUByTable - 2);
            sl.SetCellStyle(6, 1, style_info_content);
            sl.SetRowHeight(6, 1, 20);

            sl.MergeWorksheetCells(7, 1, 7, countColumnsHeader + totalCountColumnsNUByTable - 2);
            sl.SetCellStyle(7, 1, style_info_content);
            sl.SetRowHeight(7, 1, 20);

            int col = 1;


            // The header starts at row 10, so data rows start at 14.
            int beginRowT = 1 + 9;

            int mergeColumns = 3;
            // Eight fixed columns: number, department code, department name, days, hours, vacation
            // days, sick days, opening balance.
            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "№№");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Код підрозділу");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Підрозділ");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 40);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "К-сть відпр.днів");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 10);
            col = col + 1;


            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "К-сть відпр.годин");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 10);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "К-сть днів відпустки");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "К-сть днів лікарняного");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            col = col + 1;


            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Сальдо на початок");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 15);


            col = col + 1;


            // The credit and debit headers are built as on the department/source sheet, so both
            // summaries show the same columns in the same order.
            sl.MergeWorksheetCells(beginRowT, col, beginRowT, col + countColumnsCreditsByTable - 1);
            sl.SetCellValue(beginRowT, col, "Нараховано по видам нарахувань");
            sl.SetCellStyle(beginRowT, col, beginRowT, col + countColumnsCreditsByTable - 1, style_header);
            sl.SetRowHeight(beginRowT, 20);
            // Plain layout: one column per code of the whole journal.
            if (!optionsReport.isSplitFromTariffGroup)
            {
                foreach (string item in colCredits)
                {
                    string nameNu = item;

                    sl.SetCellValue(beginRowT + 1, col, getCodeNUById(nulist, nameNu));
                    sl.SetCellStyle(beginRowT + 1, col, style_header);
                    sl.SetRowHeight(beginRowT + 1, 20);

                    sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                    sl.SetCellValue(beginRowT + 2, col, getNameNUById(nulist, nameNu));
                    sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                    sl.SetColumnWidth(col, 15);
                    sl.SetRowHeight(beginRowT + 2, 30);
                    col = col + 1;
                }
            }
            else
            {
                // Tariff layout: at most one group-0 column, then one column per used group.
                int tariffGroup = 0;
                foreach (string item in colCredits)
                {
                    string nameNu = item;
                    tariffGroup = getFroupNUById(nulist, nameNu);
                    if (tariffGroup == 0)
                    {
                        sl.SetCellValue(beginRowT + 1, col, 0);
                        sl.SetCellStyle(beginRowT + 1, col, style_header);
                        sl.SetRowHeight(beginRowT + 1, 20);

                        sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                        sl.SetCellValue(beginRowT + 2, col, "");
                        sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                        sl.SetColumnWidth(col, 15);
                        sl.SetRowHeight(beginRowT + 2, 30);
                        col = col + 1;
                        break;
                    }
                }

                // Groups follow tarrif_groupList, ordered by NTARIFFGROUP.
                foreach (TariffGroup tg in tarrif_groupList)
                {
                    TariffGroup tagg = tg;
                    bool bres12 = false;
                    foreach (string item in colCredits)
                    {
                        string nameNu = item;
                        if (getFroupNUById(nulist, nameNu) == tagg.code)
                        {
                            bres12 = true;
                        }
                    }
                    if (bres12)
                    {
                        sl.SetCellValue(beginRowT + 1, col, tagg.code);
                        sl.SetCellStyle(beginRowT + 1, col, style_header);
                        sl.SetRowHeight(beginRowT + 1, 20);

                        sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                        sl.SetCellValue(beginRowT + 2, col, tagg.name);
                        sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                        sl.SetColumnWidth(col, 15);
                        sl.SetRowHeight(beginRowT + 2, 30);
                        col = col + 1;
                    }
                }
            }

            col = col - 1;
            col = col + 1;

            // The credited total follows the credit block.
            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Всього нараховано");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 15);
            col = col + 1;


            // One column per debit code.
            sl.MergeWorksheetCells(beginRowT, col, beginRowT, col + colDebits.Count - 1);
            sl.SetCellValue(beginRowT, col, "Утримано по видам утримань");
            sl.SetCellStyle(beginRowT, col, beginRowT, col + colDebits.Count - 1, style_header);
            sl.SetRowHeight(beginRowT, 20);
            foreach (string item in colDebits)
            {
                string nameNu = item;

                sl.SetCellValue(beginRowT + 1, col, getCodeNUById(nulist, nameNu));
                sl.SetCellStyle(beginRowT + 1, col, style_header);
                sl.SetRowHeight(beginRowT + 1, 20);

                sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                sl.SetCellValue(beginRowT + 2, col, getNameNUById(nulist, nameNu));
                sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                sl.SetColumnWidth(col, 15);
                sl.SetRowHeight(beginRowT + 2, 30);
                col = col + 1;
            }
            col = col - 1;
            col = col + 1;


            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Всього утримано");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 15);
            col = col + 1;
            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Сума до виплати");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 15);

            // One total column or four kinds plus total.
            if (optionsProg.isAddColumnsForNFZP)
            {
                if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                {
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ всього");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                }
                else
                {
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ ФЗП");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ Інваліди");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ Лікарняні");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ ЦПХ");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ всього");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                }
            }


            //Данные
            int isrow = 1;
            // Rows follow departmentList order; a department with no entries gets no row and does
            // not advance the numbering.
            foreach (Departmant dep in departmantList)
            {
                // Same _<id>_ key test as on the department/source sheet, so only the department
                // part of a key can match.
                List<KeyValuePair<string, SumValuesForDepSource>> lstValueForAddTable = sumValuesForDeps.Where(u => (u.Key.Contains("_" + dep.id + "_"))).ToList();

                // All sources of the department are added into one row.
                if (lstValueForAddTable.Count() > 0)
                {
                    // Per-department accumulators over all its sources.
                    double sum_WORKDAYS1 = 0;
                    double sum_WORKHOURS1 = 0;
                    double sum_VACANTIONDAYS1 = 0;
                    double sum_SICKDAYS1 = 0;
                    double sum_BEGIN_BALANCE1 = 0;
                    double sum_BECREDITED_ALL1 = 0;
                    double sum_BEDEBITED_ALL1 = 0;
                    double sum_END_BALANCE1 = 0;
                    // Filled with every whole-journal key, so codes that this department lacks
                    // read 0 without a key check.
                    Dictionary<string, double> sum_BECREDITED_1 = new Dictionary<string, double>();
                    Dictionary<string, double> sum_BEDEBITED_1 = new Dictionary<string, double>();

                    foreach (string item in colCredits)
                    {
                        string nameNu = item;
                        sum_BECREDITED_1.Add(nameNu, 0);
                    }
                    foreach (string item in colDebits)
                    {
                        string nameNu = item;
                        sum_BEDEBITED_1.Add(nameNu, 0);
                    }

                    // Per-kind NFZP sums of the department.
                    double sum_ID_TYPENFZP_6_1 = 0;
                    double sum_ID_TYPENFZP_7_11_1 = 0;
                    double sum_ID_TYPENFZP_9_1 = 0;
                    double sum_ID_TYPENFZP_8_1 = 0;
                    double sum_ID_TYPENFZP_1 = 0;

                    // Adds each source entry of the department. Example: source 1 with
                    // BECREDITED_12 = 300 and source 2 with 200 give 500 in that column.
                    foreach (KeyValuePair<string, SumValuesForDepSource> item in lstValueForAddTable)
                    {
                        sum_WORKDAYS1 = sum_WORKDAYS1 + item.Value.sum_WORKDAYS;
                        sum_WORKHOURS1 = sum_WORKHOURS1 + item.Value.sum_WORKHOURS;
                        sum_VACANTIONDAYS1 = sum_VACANTIONDAYS1 + item.Value.sum_VACANTIONDAYS;
                        sum_SICKDAYS1 = sum_SICKDAYS1 + item.Value.sum_SICKDAYS;
                        sum_BEGIN_BALANCE1 = sum_BEGIN_BALANCE1 + item.Value.sum_BEGIN_BALANCE;
                        sum_BECREDITED_ALL1 = sum_BECREDITED_ALL1 + item.Value.sum_BECREDITED_ALL;
                        sum_BEDEBITED_ALL1 = sum_BEDEBITED_ALL1 + item.Value.sum_BEDEBITED_ALL;
                        sum_END_BALANCE1 = sum_END_BALANCE1 + item.Value.sum_END_BALANCE;

                        // Codes an entry lacks are skipped by the Contains test, since each entry
                        // only knows its own table's columns.
                        foreach (string cre in colCredits)
                        {
                            string nameNu = cre;
                            // The key test avoids KeyNotFoundException for codes from other
                            // departments or sources.
                            if (item.Value.sum_BECREDITED_.Keys.Contains(nameNu))
                            {
                                sum_BECREDITED_1[nameNu] = sum_BECREDITED_1[nameNu] + item.Value.sum_BECREDITED_[nameNu];
                            }
                        }

                        foreach (string deb in colDebits)
                        {
                            string nameNu = deb;
                            if (item.Value.sum_BEDEBITED_.Keys.Contains(nameNu))
                            {
                                sum_BEDEBITED_1[nameNu] = sum_BEDEBITED_1[nameNu] + item.Value.sum_BEDEBITED_[nameNu];
                            }
                        }

                        // The kinds are summed regardless of layout; which ones the sheet shows
                        // depends on the options.
                        sum_ID_TYPENFZP_6_1 = sum_ID_TYPENFZP_6_1 + item.Value.sum_ID_TYPENFZP_6;
                        sum_ID_TYPENFZP_7_11_1 = sum_ID_TYPENFZP_7_11_1 + item.Value.sum_ID_TYPENFZP_7_11;
                        sum_ID_TYPENFZP_9_1 = sum_ID_TYPENFZP_9_1 + item.Value.sum_ID_TYPENFZP_9;
                        sum_ID_TYPENFZP_8_1 = sum_ID_TYPENFZP_8_1 + item.Value.sum_ID_TYPENFZP_8;
                        sum_ID_TYPENFZP_1 = sum_ID_TYPENFZP_1 + item.Value.sum_ID_TYPENFZP;

                    }

                    // One sheet row per department, numbered by isrow.
                    col = 1;
                    int currBeginRow = beginRowT + mergeColumns;
                    // The row lands at 13 + isrow, so the first department is on row 14.
                    sl.SetCellValue(currBeginRow + isrow, col, isrow);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    //Код подразделения
                    col = col + 1;
                    // Department code and name; there is no source column on this sheet.
                    sl.SetCellValue(currBeginRow + isrow, col, dep.code);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    //Название подразделения
                    col = col + 1;
                    sl.SetCellValue(currBeginRow + isrow, col, dep.name);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table_string);
                    sl.AutoFitRow(currBeginRow + isrow);
                    sl.SetRowHeight(currBeginRow + isrow, 40);

                    //Дней дней
                    col = col + 1;
                    // Day values are department sums over all sources.
                    sl.SetCellValue(currBeginRow + isrow, col, sum_WORKDAYS1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_worksdays = sum_all_worksdays + sum_WORKDAYS1;
                    //Рабочих часов
                    col = col + 1;
                    sl.SetCellValue(currBeginRow + isrow, col, sum_WORKHOURS1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_workhours = sum_all_workhours + sum_WORKHOURS1;
                    //Дней отпуска
                    col = col + 1;
                    sl.SetCellValue(currBeginRow + isrow, col, sum_VACANTIONDAYS1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_vacantiondays = sum_all_vacantiondays + sum_VACANTIONDAYS1;
                    //Дней больничного
                    col = col + 1;
                    sl.SetCellValue(currBeginRow + isrow, col, sum_SICKDAYS1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_sickdays = sum_all_sickdays + sum_SICKDAYS1;
                    //Начислено на начало месяца
                    col = col + 1;
                    // The opening balance adds the per-source balances of all the department's
                    // tables.
                    sl.SetCellValue(currBeginRow + isrow, col, sum_BEGIN_BALANCE1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_begin_balance = sum_all_begin_balance + sum_BEGIN_BALANCE1;
                    //Начисления

                    if (!optionsReport.isSplitFromTariffGroup)
                    {
                        // Plain layout: each code's department sum is written and added to the
                        // column total.
                        foreach (string item in colCredits)
                        {
                            string nameNu = item;
                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, sum_BECREDITED_1[nameNu]);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sumNuColumnCR[nameNu] += sum_BECREDITED_1[nameNu];
                        }
                    }
                    else
                    {
                        // Tariff layout regroups the department sums as on the other sheets: group
                        // 0 first, then each group that has codes.
                        double sumTarif = 0;
                        bool bres12 = false;
                        foreach (string item in colCredits)
                        {
                            string nameNu = item;
                            if (getFroupNUById(nulist, nameNu) == 0)
                            {
                                sumTarif = sumTarif + sum_BECREDITED_1[nameNu];
                                bres12 = true;
                            }
                        }
                        if (bres12)
                        {
                            col = col + 1;

                            sl.SetCellValue(currBeginRow + isrow, col, sumTarif);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        }
                        // A group cell appears whenever the group has any credit code in the full
                        // list, even with a zero sum.
                        foreach (TariffGroup tg in tarrif_groupList)
                        {
                            TariffGroup tagg = tg;
                            double sumTarif1 = 0;
                            bool bres13 = false;
                            foreach (string item in colCredits)
                            {
                                string nameNu = item;
                                if (getFroupNUById(nulist, nameNu) == tagg.code)
                                {
                                    sumTarif1 = sumTarif1 + sum_BECREDITED_1[nameNu];
                                    bres13 = true;
                                }
                            }
                            if (bres13)
                            {
                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, sumTarif1);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            }
                        }
                        // Per-code totals are kept in tariff mode too, for the Разом row.
                        foreach (string item in colCredits)
                        {
                            string nameNu = item;
                            sumNuColumnCR[nameNu] += sum_BECREDITED_1[nameNu];
                        }
                    }
                    //Начислено всего
                    col = col + 1;
                    // The credited total is the sum of the entries' BECREDITED_ALL values.
                    sl.SetCellValue(currBeginRow + isrow, col, sum_BECREDITED_ALL1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_becredited_all = sum_all_becredited_all + sum_BECREDITED_ALL1;
                    // Удержания
                    foreach (string item in colDebits)
                    {
                        string nameNu = item;
                        col = col + 1;
                        // Debits are written per code in every layout.
                        sl.SetCellValue(currBeginRow + isrow, col, sum_BEDEBITED_1[nameNu]);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sumNuColumnDR[nameNu] += sum_BEDEBITED_1[nameNu];
                    }
                    col = col + 1;

                    sl.SetCellValue(currBeginRow + isrow, col, sum_BEDEBITED_ALL1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_bedebited_all = sum_all_bedebited_all + sum_BEDEBITED_ALL1;
                    col = col + 1;

                    // The payout is the sum of the entries' end balances.
                    sl.SetCellValue(currBeginRow + isrow, col, sum_END_BALANCE1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_end_balance = sum_all_end_balance + sum_END_BALANCE1;

                    // NFZP cells come from the per-kind department sums; the total cell is
                    // recomputed from those four kinds.
                    if (optionsProg.isAddColumnsForNFZP)
                    {
                        double value_all_nfzp = 0;

                        double value_ID_TYPENFZP_6 = sum_ID_TYPENFZP_6_1;
                        double value_ID_TYPENFZP_7_11 = sum_ID_TYPENFZP_7_11_1;
                        double value_ID_TYPENFZP_9 = sum_ID_TYPENFZP_9_1;
                        double value_ID_TYPENFZP_8 = sum_ID_TYPENFZP_8_1;

                        // Example: kinds summing 100, 20, 0 and 5 give 125.
                        value_all_nfzp = value_ID_TYPENFZP_6 + value_ID_TYPENFZP_7_11 + value_ID_TYPENFZP_9 + value_ID_TYPENFZP_8;

                        if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                        {
                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, value_all_nfzp);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sum_all_id_typenfzp = sum_all_id_typenfzp + value_all_nfzp;
                        }
                        else
                        {
                            // Same 6, 8, 7/11, 9, total order as the header.
                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_6);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sum_all_id_typenfzp_6 = sum_all_id_typenfzp_6 + value_ID_TYPENFZP_6;

                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_8);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sum_all_id_typenfzp_8 = sum_all_id_typenfzp_8 + value_ID_TYPENFZP_8;


                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_7_11);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sum_all_id_typenfzp_7_11 = sum_all_id_typenfzp_7_11 + value_ID_TYPENFZP_7_11;


                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_9);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sum_all_id_typenfzp_9 = sum_all_id_typenfzp_9 + value_ID_TYPENFZP_9;

                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, value_all_nfzp);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sum_all_id_typenfzp = sum_all_id_typenfzp + value_all_nfzp;
                        }
                    }

                    // Advances only when a department row was written.
                    isrow = isrow + 1;
                }

            }

            //Выводим Итог
            col = 1;
            // Разом lands right after the last department row: with two departments, isrow ends at
            // 3 and the row is 16.
            int currBeginRow_end = beginRowT + mergeColumns + isrow;
            // countMerge 2 spans the number, code and name columns, and the values start at column
            // 4, the first day column.
            int countMerge = 2;
            sl.MergeWorksheetCells(currBeginRow_end, col, currBeginRow_end, col + countMerge);
            sl.SetCellValue(currBeginRow_end, col, "Разом:");
            sl.SetCellStyle(currBeginRow_end, col, currBeginRow_end, col + countMerge, style_header);

            // The first value lands at 1 + 2 + 1 = 4.
            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_worksdays);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            col = col + 1;


            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_workhours);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            col = col + 1;


            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_vacantiondays);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            col = col + 1;


            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_sickdays);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            col = col + 1;


            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_begin_balance);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

            // Plain layout: each code's column total, in header order.
            if (!optionsReport.isSplitFromTariffGroup)
            {
                foreach (string item in colCredits)
                {
                    string nameNu = item;
                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumNuColumnCR[nameNu]);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                }
            }
            else
            {
                // Tariff layout: the per-code totals regrouped by group.
                double sumTarif = 0;
                bool bres12 = false;
                foreach (string item in colCredits)
                {
                    string nameNu = item;
                    if (getFroupNUById(nulist, nameNu) == 0)
                    {
                        sumTarif = sumTarif + sumNuColumnCR[nameNu];
                        bres12 = true;
                    }
                }
                if (bres12)
                {
                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumTarif);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                }
                foreach (TariffGroup tg in tarrif_groupList)
                {
                    TariffGroup tagg = tg;

                    double sumTarif1 = 0;
                    bool bres13 = false;
                    foreach (string item in colCredits)
                    {
                        string nameNu = item;
                        if (getFroupNUById(nulist, nameNu) == tagg.code)
                        {
                            sumTarif1 = sumTarif1 + sumNuColumnCR[nameNu];
                            bres13 = true;
                        }
                    }
                    if (bres13)
                    {
                        col = col + 1;
                        sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumTarif1);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                    }
                }
            }
            // Steps onto the credited total column after the credit cells.
            col = col + 1;

            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_becredited_all);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);


            // Debit totals in header order.
            foreach (string item in colDebits)
            {
                string nameNu = item;
                col = col + 1;


                sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumNuColumnDR[nameNu]);
                sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            }

            col = col + 1;

            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_bedebited_all);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

            col = col + 1;
            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_end_balance);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

            // NFZP totals use the same branch as the headers.
            if (optionsProg.isAddColumnsForNFZP)
            {

                if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                {
                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                }
                else
                {
                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_6);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_8);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);


                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_7_11);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_9);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                }

            }


            // Refits rows 3 and 4 once their text is in place.
            sl.AutoFitRow(3, 4);

            //Подписи
            sl.MergeWorksheetCells(currBeginRow_end + 3, 1, currBeginRow_end + 3, 4);
            // Signature rows sit three, five and six rows below Разом, as on the department/source
            // sheet.
            sl.SetCellValue(currBeginRow_end + 3, 1, dtProps.Rows[0]["DOLGNOSTD"].ToString());
            sl.SetCellStyle(currBeginRow_end + 3, 1, style_footer);
            sl.SetRowHeight(currBeginRow_end + 3, 1, 20);
            sl.MergeWorksheetCells(currBeginRow_end + 3, 10, currBeginRow_end + 3, 14);
            sl.SetCellValue(currBeginRow_end + 3, 10, dtProps.Rows[0]["NAMED"].ToString());
            sl.SetCellStyle(currBeginRow_end + 3, 10, style_footer);
            sl.SetRowHeight(currBeginRow_end + 3, 10, 20);



            // The DOLGNOSTB and NAMEB pair sits two rows lower.
            sl.MergeWorksheetCells(currBeginRow_end + 5, 1, currBeginRow_end + 5, 4);
            sl.SetCellValue(currBeginRow_end + 5, 1, dtProps.Rows[0]["DOLGNOSTB"].ToString());
            sl.SetCellStyle(currBeginRow_end + 5, 1, style_footer);
            sl.SetRowHeight(currBeginRow_end + 5, 1, 20);
            sl.MergeWorksheetCells(currBeginRow_end + 5, 10, currBeginRow_end + 5, 14);
            sl.SetCellValue(currBeginRow_end + 5, 10, dtProps.Rows[0]["NAMEB"].ToString());
            sl.SetCellStyle(currBeginRow_end + 5, 10, style_footer);
            sl.SetRowHeight(currBeginRow_end + 5, 10, 20);

            // The М.П. mark sits in column 4.
            sl.SetCellValue(currBeginRow_end + 6, 4, "М.П.");
            sl.SetCellStyle(currBeginRow_end + 6, 4, style_footer);
            sl.SetRowHeight(currBeginRow_end + 6, 4, 20);

            Talnovio.SystemFunctions.NumbersInWords numbersInWords = new Talnovio.SystemFunctions.NumbersInWords();

            // The amount in words uses this sheet's credited total, built from the department
            // rows.
            double fractInt = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh((sum_all_becredited_all * 100) % 100, 0);

            // Math.Floor takes the whole part.
            string sumToText = numbersInWords.SumToString(Math.Floor(sum_all_becredited_all).ToString(), Talnovio.SystemFunctions.LANG.UK) + " грн. " + fractInt + " коп.";

            // Row 8 is merged to two columns beyond the last table column.
            sl.MergeWorksheetCells(8, 1, 8, countColumnsHeader + totalCountColumnsNUByTable);
            sl.SetCellValue(8, 1, "в сумі: " + sumToText);
            sl.SetCellStyle(8, 1, style_info_content);
            sl.SetRowHeight(8, 1, 20);



            //перемещаем лист на первую позицию
            sl.MoveWorksheet(nameSheet, 0);
        }

        /// <summary>
        /// Функция создает вкладки отчета для всех выбранных подразделений и слелить фин.
        /// </summary>
        /// <param name="datecalc"></param>
        /// <param name="nulist"></param>
        /// <param name="departmantList"></param>
        /// <param name="sourceList"></param>
        /// <param name="tarrif_groupList"></param>
        /// <param name="dtProps"></param>
        /// <param name="optionsProg"></param>
        /// <param name="sl"></param>
        /// <param name="style_header"></param>
        /// <param name="style_header_name_nu"></param>
        /// <param name="style_footer"></param>
        /// <param name="style_data_table"></param>
        /// <param name="style_data_table_string"></param>
        /// <param name="style_info_content"></param>
        /// <param name="style_info_content_bold"></param>
        /// <param name="styleDouble"></param>
        /// <param name="slPageSettings"></param>
        /// <returns></returns>
        private void createTotalSheetsForSources(DateTime datecalc,
                                                 List<NU> nulist,
                                                 List<Departmant> departmantList,
                                                 List<SourceFinance> sourceList,
                                                 List<TariffGroup> tarrif_groupList,
                                                 DataTable dtProps,
                                                 OptionsReport optionsProg,
                                                 Dictionary<string, SumValuesForDepSource> sumValuesForDeps,
                                                 SLDocument sl,
                                                 string nameSheet,
                                                 SLStyle style_header,
                                                 SLStyle style_header_name_nu,
                                                 SLStyle style_footer,
                                                 SLStyle style_data_table,
                                                 SLStyle style_data_table_string,
                                                 SLStyle style_info_content,
                                                 SLStyle style_info_content_bold,
                                                 SLStyle styleDouble,
                                                 SLPageSettings slPageSettings)
        {
            //Получаем столбцы начислений и удержаний

            List<string> colCredits = getCountColumnsForNUByType(nulist, "BECREDITED", 2000,9999);
            // Adds the source summary: one row per source of the whole journal that has entries,
            // each adding up that source's entries across departments. Seven fixed columns come
            // before the credits: number, source name, days, hours, vacation days, sick days and
            // opening balance.
            List<string> colDebits = getCountColumnsForNUByType(nulist, "BEDEBITED", 0,2000);

            // Sheet totals for the Разом row.
            double sum_all_worksdays = 0;
            double sum_all_workhours = 0;
            double sum_all_vacantiondays = 0;
            double sum_all_sickdays = 0;
            double sum_all_begin_balance = 0;
            double sum_all_becredited_all = 0;
            double sum_all_bedebited_all = 0;
            double sum_all_end_balance = 0;

            // Per-column totals with every whole-journal key created up front.
            Dictionary<string, double> sumNuColumnCR = new Dictionary<string, double>();
            Dictionary<string, double> sumNuColumnDR = new Dictionary<string, double>();

            foreach (string item in colCredits)
            {
                string nameCol = item;
                sumNuColumnCR.Add(nameCol, 0);
            }

            foreach (string item in colDebits)
            {
                string nameCol = item;
                sumNuColumnDR.Add(nameCol, 0);
            }

            // NFZP totals for the chosen layout.
            double sum_all_id_typenfzp_6 = 0;
            double sum_all_id_typenfzp_7_11 = 0;
            double sum_all_id_typenfzp_9 = 0;
            double sum_all_id_typenfzp_8 = 0;
            double sum_all_id_typenfzp = 0;

            //Создаем лист для подразделения

            string tableName = nameSheet;
            // Adds the sheet and makes it current.
            bool bres = sl.AddWorksheet(tableName);

            sl.SetPageSettings(slPageSettings, tableName);

            //Шапка таблицы - колонки выборки
            int countColumnsHeader = 13;

            // Uses the same base of 13 as the department sheet; the approval block and title
            // widths are computed from it.
            if (optionsProg.isAddColumnsForNFZP)
            {
                if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                {
                    countColumnsHeader = countColumnsHeader + 1;
                }
                else
                {
                    countColumnsHeader = countColumnsHeader + 5;
                }
            }

            // The tariff layout changes only the credit width.
            int totalCountColumnsNUByTable = colCredits.Count + colDebits.Count;
            int countColumnsCreditsByTable = colCredits.Count;
            int countColumnsDebetsByTable = colDebits.Count;

            if (optionsReport.isSplitFromTariffGroup)
            {
                countColumnsCreditsByTable = getDistinctTariffgroupInTable(colCredits, nulist);
                totalCountColumnsNUByTable = countColumnsCreditsByTable + colDebits.Count;
                countColumnsDebetsByTable = colDebits.Count;
            }

            // Organization block as on the other summaries.
            sl.MergeWorksheetCells(1, 1, 1, 10);
            sl.SetCellValue(1, 1, dtProps.Rows[0]["NAMEORG"].ToString());
            sl.SetCellStyle(1, 1, 1, 10, style_footer);
            sl.MergeWorksheetCells(2, 1, 2, 5);
            sl.SetCellValue(2, 1, "Код ЄДРПОУ: " + dtProps.Rows[0]["EDRPOU"].ToString());
            sl.SetCellStyle(2, 1, 2, 5, style_footer);

            sl.SetCellValue(2, countColumnsHeader + totalCountColumnsNUByTable - 4, "Затверджую");
            sl.SetCellStyle(2, countColumnsHeader + totalCountColumnsNUByTable - 4, style_footer);
            sl.MergeWorksheetCells(2, countColumnsHeader + totalCountColumnsNUByTable - 4, 2, countColumnsHeader + totalCountColumnsNUByTable - 2);


            sl.SetCellValue(3, countColumnsHeader + totalCountColumnsNUByTable - 6, dtProps.Rows[0]["DOLGNOSTD"].ToString() + ", " + dtProps.Rows[0]["NAMED"].ToString());
            sl.SetCellStyle(3, countColumnsHeader + totalCountColumnsNUByTable - 6, style_footer);
            sl.MergeWorksheetCells(3, countColumnsHeader + totalCountColumnsNUByTable - 6, 3, countColumnsHeader + totalCountColumnsNUByTable - 2);


            sl.MergeWorksheetCells(4, 1, 4, countColumnsHeader + totalCountColumnsNUByTable - 2);
            // The title names finance articles instead of departments.
            sl.SetCellValue(4, 1, "Зведена таблиця розрахунку заробітної плати по статтям фінансування за");
            sl.SetCellStyle(4, 1, style_info_content_bold);
            sl.SetRowHeight(4, 1, 22);

            sl.MergeWorksheetCells(5, 1, 5, countColumnsHeader + totalCountColumnsNUByTable - 2);
            sl.SetCellValue(5, 1, Talnovio.SystemFunctions.DateFunctions.createNameMonth(datecalc.Month, 1) + " " + datecalc.Year.ToString() + " р.");
            sl.SetCellStyle(5, 1, style_info_content);
            sl.SetRowHeight(5, 1, 20);

            sl.MergeWorksheetCells(6, 1, 6, countColumnsHeader + totalCountColumnsNUByTable - 2);
            sl.SetCellStyle(6, 1, style_info_content);
            sl.SetRowHeight(6, 1, 20);

            sl.MergeWorksheetCells(7, 1, 7, countColumnsHeader + totalCountColumnsNUByTable - 2);
            sl.SetCellStyle(7, 1, style_info_content);
            sl.SetRowHeight(7, 1, 20);

            int col = 1;


            int beginRowT = 1 + 8;

            // Here the header starts at row 9, one row higher than on the other summaries, so data
            // starts at row 13; row 8 still holds the amount in words.
            int mergeColumns = 3;
            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "№№");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            col = col + 1;

            // The second column holds the source name; there is no code column.
            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Статті фінансування");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 40);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "К-сть відпр.днів");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 10);
            col = col + 1;


            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "К-сть відпр.годин");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 10);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "К-сть днів відпустки");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "К-сть днів лікарняного");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            col = col + 1;


            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Сальдо на початок");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 15);


            col = col + 1;


            // The credit banner spans the credit width.
            sl.MergeWorksheetCells(beginRowT, col, beginRowT, col + countColumnsCreditsByTable - 1);
            sl.SetCellValue(beginRowT, col, "Нараховано по видам нарахувань");
            sl.SetCellStyle(beginRowT, col, beginRowT, col + countColumnsCreditsByTable - 1, style_header);
            sl.SetRowHeight(beginRowT, 20);
            // Plain layout: one column per code.
            if (!optionsReport.isSplitFromTariffGroup)
            {
                foreach (string item in colCredits)
                {
                    string nameNu = item;

                    sl.SetCellValue(beginRowT + 1, col, getCodeNUById(nulist, nameNu));
                    sl.SetCellStyle(beginRowT + 1, col, style_header);
                    sl.SetRowHeight(beginRowT + 1, 20);

                    sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                    sl.SetCellValue(beginRowT + 2, col, getNameNUById(nulist, nameNu));
                    sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                    sl.SetColumnWidth(col, 15);
                    sl.SetRowHeight(beginRowT + 2, 30);
                    col = col + 1;
                }
            }
            else
            {
                // Tariff layout: at most one group-0 column.
                int tariffGroup = 0;
                foreach (string item in colCredits)
                {
                    string nameNu = item;
                    tariffGroup = getFroupNUById(nulist, nameNu);
                    if (tariffGroup == 0)
                    {
                        sl.SetCellValue(beginRowT + 1, col, 0);
                        sl.SetCellStyle(beginRowT + 1, col, style_header);
                        sl.SetRowHeight(beginRowT + 1, 20);

                        sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                        sl.SetCellValue(beginRowT + 2, col, "");
                        sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                        sl.SetColumnWidth(col, 15);
                        sl.SetRowHeight(beginRowT + 2, 30);
                        col = col + 1;
                        break;
                    }
                }

                // Then the used groups in NTARIFFGROUP order.
                foreach (TariffGroup tg in tarrif_groupList)
                {
                    TariffGroup tagg = tg;
                    bool bres12 = false;
                    foreach (string item in colCredits)
                    {
                        string nameNu = item;
                        if (getFroupNUById(nulist, nameNu) == tagg.code)
                        {
                            bres12 = true;
                        }
                    }
                    if (bres12)
                    {
                        sl.SetCellValue(beginRowT + 1, col, tagg.code);
                        sl.SetCellStyle(beginRowT + 1, col, style_header);
                        sl.SetRowHeight(beginRowT + 1, 20);

                        sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                        sl.SetCellValue(beginRowT + 2, col, tagg.name);
                        sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                        sl.SetColumnWidth(col, 15);
                        sl.SetRowHeight(beginRowT + 2, 30);
                        col = col + 1;
                    }
                }
            }

            col = col - 1;
            col = col + 1;

            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Всього нараховано");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 15);
            col = col + 1;


            // The debit block, one column per code.
            sl.MergeWorksheetCells(beginRowT, col, beginRowT, col + colDebits.Count - 1);
            sl.SetCellValue(beginRowT, col, "Утримано по видам утримань");
            sl.SetCellStyle(beginRowT, col, beginRowT, col + colDebits.Count - 1, style_header);
            sl.SetRowHeight(beginRowT, 20);
            foreach (string item in colDebits)
            {
                string nameNu = item;

                sl.SetCellValue(beginRowT + 1, col, getCodeNUById(nulist, nameNu));
                sl.SetCellStyle(beginRowT + 1, col, style_header);
                sl.SetRowHeight(beginRowT + 1, 20);

                sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                sl.SetCellValue(beginRowT + 2, col, getNameNUById(nulist, nameNu));
                sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                sl.SetColumnWidth(col, 15);
                sl.SetRowHeight(beginRowT + 2, 30);
                col = col + 1;
            }
            col = col - 1;
            col = col + 1;


            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Всього утримано");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 15);
            col = col + 1;
            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
            sl.SetCellValue(beginRowT, col, "Сума до виплати");
            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
            sl.SetColumnWidth(col, 15);

            // NFZP headers for the chosen layout.
            if (optionsProg.isAddColumnsForNFZP)
            {
                if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                {
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ всього");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                }
                else
                {
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ ФЗП");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ Інваліди");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ Лікарняні");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ ЦПХ");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ всього");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                }
            }


            //Данные
            int isrow = 1;
            // Rows follow sourceList order, which is by source code, and sources without entries
            // get no row.
            foreach (SourceFinance source in sourceList)
            {

                // Entries are matched by |<id>|, so only the source part of a key can match.
                // Example: source 5 matches _12_|5| and _3_|5| but not _5_|7|.
                List<KeyValuePair<string, SumValuesForDepSource>> lstValueForAddTable = sumValuesForDeps.Where(u => (u.Key.Contains("|" + source.id + "|"))).ToList();

                // Every department's table for this source is added into one row.
                if (lstValueForAddTable.Count() > 0)
                {
                    // Per-source accumulators over all departments.
                    double sum_WORKDAYS1 = 0;
                    double sum_WORKHOURS1 = 0;
                    double sum_VACANTIONDAYS1 = 0;
                    double sum_SICKDAYS1 = 0;
                    double sum_BEGIN_BALANCE1 = 0;
                    double sum_BECREDITED_ALL1 = 0;
                    double sum_BEDEBITED_ALL1 = 0;
                    double sum_END_BALANCE1 = 0;

                    // Filled with every whole-journal key, so a missing code reads 0.
                    Dictionary<string, double> sum_BECREDITED_1 = new Dictionary<string, double>();
                    Dictionary<string, double> sum_BEDEBITED_1 = new Dictionary<string, double>();

                    foreach (string item in colCredits)
                    {
                        string nameNu = item;
                        sum_BECREDITED_1.Add(nameNu, 0);
                    }
                    foreach (string item in colDebits)
                    {
                        string nameNu = item;
                        sum_BEDEBITED_1.Add(nameNu, 0);
                    }

                    double sum_ID_TYPENFZP_6_1 = 0;
                    double sum_ID_TYPENFZP_7_11_1 = 0;
                    double sum_ID_TYPENFZP_9_1 = 0;
                    double sum_ID_TYPENFZP_8_1 = 0;
                    double sum_ID_TYPENFZP_1 = 0;

                    // Example: department 12 with 300 and department 3 with 150 in BEDEBITED_4 for
                    // source 5 give 450 in that cell.
                    foreach (KeyValuePair<string, SumValuesForDepSource> item in lstValueForAddTable)
                    {
                        sum_WORKDAYS1 = sum_WORKDAYS1 + item.Value.sum_WORKDAYS;
                        sum_WORKHOURS1 = sum_WORKHOURS1 + item.Value.sum_WORKHOURS;
                        sum_VACANTIONDAYS1 = sum_VACANTIONDAYS1 + item.Value.sum_VACANTIONDAYS;
                        sum_SICKDAYS1 = sum_SICKDAYS1 + item.Value.sum_SICKDAYS;
                        sum_BEGIN_BALANCE1 = sum_BEGIN_BALANCE1 + item.Value.sum_BEGIN_BALANCE;
                        sum_BECREDITED_ALL1 = sum_BECREDITED_ALL1 + item.Value.sum_BECREDITED_ALL;
                        sum_BEDEBITED_ALL1 = sum_BEDEBITED_ALL1 + item.Value.sum_BEDEBITED_ALL;
                        sum_END_BALANCE1 = sum_END_BALANCE1 + item.Value.sum_END_BALANCE;

                        // Codes an entry lacks are skipped by the Contains test.
                        foreach (string cre in colCredits)
                        {
                            string nameNu = cre;
                            if (item.Value.sum_BECREDITED_.Keys.Contains(nameNu))
                            {
                                sum_BECREDITED_1[nameNu] = sum_BECREDITED_1[nameNu] + item.Value.sum_BECREDITED_[nameNu];
                            }
                        }

                        foreach (string deb in colDebits)
                        {
                            string nameNu = deb;
                            if (item.Value.sum_BEDEBITED_.Keys.Contains(nameNu))
                            {
                                sum_BEDEBITED_1[nameNu] = sum_BEDEBITED_1[nameNu] + item.Value.sum_BEDEBITED_[nameNu];
                            }
                        }

                        // Per-kind NFZP sums of the source.
                        sum_ID_TYPENFZP_6_1 = sum_ID_TYPENFZP_6_1 + item.Value.sum_ID_TYPENFZP_6;
                        sum_ID_TYPENFZP_7_11_1 = sum_ID_TYPENFZP_7_11_1 + item.Value.sum_ID_TYPENFZP_7_11;
                        sum_ID_TYPENFZP_9_1 = sum_ID_TYPENFZP_9_1 + item.Value.sum_ID_TYPENFZP_9;
                        sum_ID_TYPENFZP_8_1 = sum_ID_TYPENFZP_8_1 + item.Value.sum_ID_TYPENFZP_8;
                        sum_ID_TYPENFZP_1 = sum_ID_TYPENFZP_1 + item.Value.sum_ID_TYPENFZP;
                    }

                    // One sheet row per source, starting at row 13.
                    col = 1;
                    int currBeginRow = beginRowT + mergeColumns;
                    sl.SetCellValue(currBeginRow + isrow, col, isrow);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    //Название источника
                    col = col + 1;

                    // The name comes from the SourceFinance object, not from a key lookup.
                    sl.SetCellValue(currBeginRow + isrow, col, source.name);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table_string);
                    sl.AutoFitRow(currBeginRow + isrow);
                    sl.SetRowHeight(currBeginRow + isrow, 40);

                    //Дней дней
                    col = col + 1;
                    // Day values are source sums over all departments.
                    sl.SetCellValue(currBeginRow + isrow, col, sum_WORKDAYS1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_worksdays = sum_all_worksdays + sum_WORKDAYS1;
                    //Рабочих часов
                    col = col + 1;
                    sl.SetCellValue(currBeginRow + isrow, col, sum_WORKHOURS1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_workhours = sum_all_workhours + sum_WORKHOURS1;
                    //Дней отпуска
                    col = col + 1;
                    sl.SetCellValue(currBeginRow + isrow, col, sum_VACANTIONDAYS1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_vacantiondays = sum_all_vacantiondays + sum_VACANTIONDAYS1;
                    //Дней больничного
                    col = col + 1;
                    sl.SetCellValue(currBeginRow + isrow, col, sum_SICKDAYS1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_sickdays = sum_all_sickdays + sum_SICKDAYS1;
                    //Начислено на начало месяца
                    col = col + 1;
                    sl.SetCellValue(currBeginRow + isrow, col, sum_BEGIN_BALANCE1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_begin_balance = sum_all_begin_balance + sum_BEGIN_BALANCE1;
                    //Начисления
                    if (!optionsReport.isSplitFromTariffGroup)
                    {
                        // Plain layout: each code's source sum plus its column total.
                        foreach (string item in colCredits)
                        {
                            string nameNu = item;
                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, sum_BECREDITED_1[nameNu]);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sumNuColumnCR[nameNu] += sum_BECREDITED_1[nameNu];
                        }
                    }
                    else
                    {
                        // Tariff layout regroups the source sums by group 0 and then by used
                        // groups.
                        double sumTarif = 0;
                        bool bres12 = false;
                        foreach (string item in colCredits)
                        {
                            string nameNu = item;
                            if (getFroupNUById(nulist, nameNu) == 0)
                            {
                                sumTarif = sumTarif + sum_BECREDITED_1[nameNu];
                                bres12 = true;
                            }
                        }
                        if (bres12)
                        {
                            col = col + 1;

                            sl.SetCellValue(currBeginRow + isrow, col, sumTarif);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        }
                        // A group cell appears whenever the group has any credit code in the full
                        // list.
                        foreach (TariffGroup tg in tarrif_groupList)
                        {
                            TariffGroup tagg = tg;
                            double sumTarif1 = 0;
                            bool bres13 = false;
                            foreach (string item in colCredits)
                            {
                                string nameNu = item;
                                if (getFroupNUById(nulist, nameNu) == tagg.code)
                                {
                                    sumTarif1 = sumTarif1 + sum_BECREDITED_1[nameNu];
                                    bres13 = true;
                                }
                            }
                            if (bres13)
                            {
                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, sumTarif1);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            }
                        }
                        // Per-code totals are kept for the Разом row.
                        foreach (string item in colCredits)
                        {
                            string nameNu = item;
                            sumNuColumnCR[nameNu] += sum_BECREDITED_1[nameNu];
                        }
                    }

                    //Начислено всего
                    col = col + 1;
                    // The credited total is the sum of the entries' stored totals.
                    sl.SetCellValue(currBeginRow + isrow, col, sum_BECREDITED_ALL1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_becredited_all = sum_all_becredited_all + sum_BECREDITED_ALL1;
                    // Удержания
                    foreach (string item in colDebits)
                    {
                        string nameNu = item;
                        col = col + 1;
                        // Debits are written per code.
                        sl.SetCellValue(currBeginRow + isrow, col, sum_BEDEBITED_1[nameNu]);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sumNuColumnDR[nameNu] += sum_BEDEBITED_1[nameNu];
                    }
                    col = col + 1;

                    sl.SetCellValue(currBeginRow + isrow, col, sum_BEDEBITED_ALL1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_bedebited_all = sum_all_bedebited_all + sum_BEDEBITED_ALL1;
                    col = col + 1;

                    // The payout is the sum of the end balances.
                    sl.SetCellValue(currBeginRow + isrow, col, sum_END_BALANCE1);
                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                    sum_all_end_balance = sum_all_end_balance + sum_END_BALANCE1;

                    // NFZP cells come from the per-kind source sums, with the total recomputed.
                    if (optionsProg.isAddColumnsForNFZP)
                    {
                        double value_all_nfzp = 0;

                        double value_ID_TYPENFZP_6 = sum_ID_TYPENFZP_6_1;
                        double value_ID_TYPENFZP_7_11 = sum_ID_TYPENFZP_7_11_1;
                        double value_ID_TYPENFZP_9 = sum_ID_TYPENFZP_9_1;
                        double value_ID_TYPENFZP_8 = sum_ID_TYPENFZP_8_1;

                        value_all_nfzp = value_ID_TYPENFZP_6 + value_ID_TYPENFZP_7_11 + value_ID_TYPENFZP_9 + value_ID_TYPENFZP_8;

                        if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                        {
                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, value_all_nfzp);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sum_all_id_typenfzp = sum_all_id_typenfzp + value_all_nfzp;
                        }
                        else
                        {
                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_6);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sum_all_id_typenfzp_6 = sum_all_id_typenfzp_6 + value_ID_TYPENFZP_6;

                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_8);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sum_all_id_typenfzp_8 = sum_all_id_typenfzp_8 + value_ID_TYPENFZP_8;


                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_7_11);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sum_all_id_typenfzp_7_11 = sum_all_id_typenfzp_7_11 + value_ID_TYPENFZP_7_11;


                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_9);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sum_all_id_typenfzp_9 = sum_all_id_typenfzp_9 + value_ID_TYPENFZP_9;

                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, value_all_nfzp);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sum_all_id_typenfzp = sum_all_id_typenfzp + value_all_nfzp;
                        }
                    }

                    // Advances only when a source row was written.
                    isrow = isrow + 1;
                }


            }

            //Выводим Итог
            col = 1;
            // With two source rows isrow ends at 3, so Разом sits on 9 + 3 + 3 = 15, right below
            // rows 13 and 14.
            int currBeginRow_end = beginRowT + mergeColumns + isrow;
            // countMerge 1 spans the number and source name; the values start at column 3, the
            // first day column.
            int countMerge = 1;
            sl.MergeWorksheetCells(currBeginRow_end, col, currBeginRow_end, col + countMerge);
            sl.SetCellValue(currBeginRow_end, col, "Разом:");
            sl.SetCellStyle(currBeginRow_end, col, currBeginRow_end, col + countMerge, style_header);

            // The first value lands at 1 + 1 + 1 = 3.
            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_worksdays);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            col = col + 1;


            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_workhours);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            col = col + 1;


            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_vacantiondays);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            col = col + 1;


            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_sickdays);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            col = col + 1;


            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_begin_balance);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

            // Plain layout: column totals per code.
            if (!optionsReport.isSplitFromTariffGroup)
            {
                foreach (string item in colCredits)
                {
                    string nameNu = item;
                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumNuColumnCR[nameNu]);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                }
            }
            else
            {
                // Tariff layout: totals regrouped by group.
                double sumTarif = 0;
                bool bres12 = false;
                foreach (string item in colCredits)
                {
                    string nameNu = item;
                    if (getFroupNUById(nulist, nameNu) == 0)
                    {
                        sumTarif = sumTarif + sumNuColumnCR[nameNu];
                        bres12 = true;
                    }
                }
                if (bres12)
                {
                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumTarif);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                }
                foreach (TariffGroup tg in tarrif_groupList)
                {
                    TariffGroup tagg = tg;

                    double sumTarif1 = 0;
                    bool bres13 = false;
                    foreach (string item in colCredits)
                    {
                        string nameNu = item;
                        if (getFroupNUById(nulist, nameNu) == tagg.code)
                        {
                            sumTarif1 = sumTarif1 + sumNuColumnCR[nameNu];
                            bres13 = true;
                        }
                    }
                    if (bres13)
                    {
                        col = col + 1;
                        sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumTarif1);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                    }
                }
            }
            // Steps onto the credited total column.
            col = col + 1;

            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_becredited_all);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);


            // Debit totals in header order.
            foreach (string item in colDebits)
            {
                string nameNu = item;
                col = col + 1;
                sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumNuColumnDR[nameNu]);
                sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
            }

            col = col + 1;

            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_bedebited_all);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

            col = col + 1;
            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_end_balance);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

            // NFZP totals as in the headers.
            if (optionsProg.isAddColumnsForNFZP)
            {

                if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                {
                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                }
                else
                {
                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_6);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_8);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);


                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_7_11);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_9);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                }

            }


            // Refits rows 3 and 4.
            sl.AutoFitRow(3, 4);

            //Подписи
            sl.MergeWorksheetCells(currBeginRow_end + 3, 1, currBeginRow_end + 3, 4);
            // Signature block three rows below Разом.
            sl.SetCellValue(currBeginRow_end + 3, 1, dtProps.Rows[0]["DOLGNOSTD"].ToString());
            sl.SetCellStyle(currBeginRow_end + 3, 1, style_footer);
            sl.SetRowHeight(currBeginRow_end + 3, 1, 20);
            sl.MergeWorksheetCells(currBeginRow_end + 3, 10, currBeginRow_end + 3, 14);
            sl.SetCellValue(currBeginRow_end + 3, 10, dtProps.Rows[0]["NAMED"].ToString());
            sl.SetCellStyle(currBeginRow_end + 3, 10, style_footer);
            sl.SetRowHeight(currBeginRow_end + 3, 10, 20);



            sl.MergeWorksheetCells(currBeginRow_end + 5, 1, currBeginRow_end + 5, 4);
            sl.SetCellValue(currBeginRow_end + 5, 1, dtProps.Rows[0]["DOLGNOSTB"].ToString());
            sl.SetCellStyle(currBeginRow_end + 5, 1, style_footer);
            sl.SetRowHeight(currBeginRow_end + 5, 1, 20);
            sl.MergeWorksheetCells(currBeginRow_end + 5, 10, currBeginRow_end + 5, 14);
            sl.SetCellValue(currBeginRow_end + 5, 10, dtProps.Rows[0]["NAMEB"].ToString());
            sl.SetCellStyle(currBeginRow_end + 5, 10, style_footer);
            sl.SetRowHeight(currBeginRow_end + 5, 10, 20);

            sl.SetCellValue(currBeginRow_end + 6, 4, "М.П.");
            sl.SetCellStyle(currBeginRow_end + 6, 4, style_footer);
            sl.SetRowHeight(currBeginRow_end + 6, 4, 20);

            // Spells out the credited total of this sheet.
            Talnovio.SystemFunctions.NumbersInWords numbersInWords = new Talnovio.SystemFunctions.NumbersInWords();

            // Same kopeck calculation as the other summaries: (total × 100) % 100 passed to
            // roundForBuh.
            double fractInt = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh((sum_all_becredited_all * 100) % 100, 0);

            string sumToText = numbersInWords.SumToString(Math.Floor(sum_all_becredited_all).ToString(), Talnovio.SystemFunctions.LANG.UK) + " грн. " + fractInt + " коп.";

            // Row 8 is merged to two columns beyond the base width.
            sl.MergeWorksheetCells(8, 1, 8, countColumnsHeader + totalCountColumnsNUByTable);
            sl.SetCellValue(8, 1, "в сумі: " + sumToText);
            sl.SetCellStyle(8, 1, style_info_content);
            sl.SetRowHeight(8, 1, 20);


            //перемещаем лист на первую позицию
            sl.MoveWorksheet(nameSheet, 0);
        }


        #region Функци для XLS
        /// <summary>
        /// Linear search by exact string id. Unlike the First-based lookups below, it returns an
        /// empty name instead of throwing when nothing matches.
        /// </summary>
        private string getNameSourceFromId(string id, List<SourceFinance> sourceList)
        {
            // The empty default is what a missing id returns.
            string nameSource = string.Empty;

            foreach (SourceFinance item in sourceList)
            {
                // Ids are compared as strings, so "05" and "5" differ.
                if (id == item.id)
                {
                    nameSource = item.name;
                    break;
                }
            }

            return nameSource;
        }

        /// <summary>
        /// Функция создает вкладки отчета для всех выбранных подразделений и слелить фин.
        /// </summary>
        /// <param name="datecalc"></param>
        /// <param name="ds"></param>
        /// <param name="nulist"></param>
        /// <param name="departmantList"></param>
        /// <param name="sourceList"></param>
        /// <param name="tarrif_groupList"></param>
        /// <param name="dtProps"></param>
        /// <param name="optionsProg"></param>
        /// <param name="sl"></param>
        /// <param name="style_header"></param>
        /// <param name="style_header_name_nu"></param>
        /// <param name="style_footer"></param>
        /// <param name="style_data_table"></param>
        /// <param name="style_data_table_string"></param>
        /// <param name="style_info_content"></param>
        /// <param name="style_info_content_bold"></param>
        /// <param name="styleDouble"></param>
        /// <param name="slPageSettings"></param>
        /// <returns></returns>
        private Dictionary<string, SumValuesForDepSource> createSheetsForDepsSources(DateTime datecalc,
                                                                                    DataSet ds,
                                                                                    List<NU> nulist,
                                                                                    List<Departmant> departmantList,
                                                                                    List<SourceFinance> sourceList,
                                                                                    List<TariffGroup> tarrif_groupList,
                                                                                    DataTable dtProps,
                                                                                    OptionsReport optionsProg,
                                                                                    SLDocument sl,
                                                                                    SLStyle style_header,
                                                                                    SLStyle style_header_name_nu,
                                                                                    SLStyle style_footer,
                                                                                    SLStyle style_data_table,
                                                                                    SLStyle style_data_table_string,
                                                                                    SLStyle style_info_content,
                                                                                    SLStyle style_info_content_bold,
                                                                                    SLStyle styleDouble,
                                                                                    SLPageSettings slPageSettings)
        {
            // Builds one sheet per non-empty DataSet table and returns each table's sums keyed by
            // getKeyForSumValueForDepSource. Columns are taken from the table itself, so each
            // sheet shows only its own department's and source's codes.
            Dictionary<string, SumValuesForDepSource> returnValuesDepSource = new Dictionary<string, SumValuesForDepSource>();




            // Tables arrive in the order createReport added them: department code, then source
            // code.
            foreach (DataTable dt in ds.Tables)
            {
                // An empty table gets neither a sheet nor a key, so the summaries ignore it.
                if (dt.Rows.Count > 0)
                {
                    //Получаем столбцы начислений и удержаний а также коды начисленний и удержаний
                    List<string> colCredits = getCountColumnsForNUByType(dt.Columns, "BECREDITED_");
                    //Список кодов начислений
                    List<string> colDebits = getCountColumnsForNUByType(dt.Columns, "BEDEBITED_");

                    //Шапка таблицы - колонки выборки
                    int countColumnsHeader = 15;

                    // Base 15 = ten fixed columns before credits + three after + 2. Each optional
                    // trailing column and the NFZP columns add to it, keeping countColumnsHeader +
                    // total − 2 equal to the last column. Example: 4 credits and 3 debits,
                    // trailing INN and FIO, one NFZP column: 18 + 7 − 2 = 23 = 13 + 7 + 3.
                    if (optionsProg.isAddToEndColumnInn)
                        countColumnsHeader++;
                    if (optionsProg.isAddToEndColumnFIO)
                        countColumnsHeader++;
                    if (optionsProg.isAddToEndColumnCount)
                        countColumnsHeader++;

                    // One or five NFZP columns, matching the header and data branches below.
                    if (optionsProg.isAddColumnsForNFZP)
                    {
                        if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                        {
                            countColumnsHeader = countColumnsHeader + 1;
                        }
                        else
                        {
                            countColumnsHeader = countColumnsHeader + 5;
                        }
                    }


                    // Sheet totals; they become this table's totals entry.
                    double sum_all_worksdays = 0;
                    double sum_all_workhours = 0;
                    double sum_all_vacantiondays = 0;
                    double sum_all_sickdays = 0;
                    double sum_all_begin_balance = 0;
                    double sum_all_becredited_all = 0;
                    double sum_all_bedebited_all = 0;
                    double sum_all_end_balance = 0;

                    // Per-column totals keyed by the table's own column names. They are handed to
                    // the totals entry at the end, so the summaries read exactly these sums.
                    Dictionary<string, double> sumNuColumnCR = new Dictionary<string, double>();
                    Dictionary<string, double> sumNuColumnDR = new Dictionary<string, double>();

                    foreach (string item in colCredits)
                    {
                        string nameCol = item;
                        sumNuColumnCR.Add(nameCol, 0);
                    }

                    foreach (string item in colDebits)
                    {
                        string nameCol = item;
                        sumNuColumnDR.Add(nameCol, 0);
                    }

                    // Only the NFZP set that matches the layout is filled; in the one-column
                    // layout the four per-kind totals stay 0.
                    double sum_all_id_typenfzp_6 = 0;
                    double sum_all_id_typenfzp_7_11 = 0;
                    double sum_all_id_typenfzp_9 = 0;
                    double sum_all_id_typenfzp_8 = 0;
                    double sum_all_id_typenfzp = 0;

                    // The sheet name comes from the department and source codes. For a department
                    // with code 04 and a source with code 2 it is "_Підрозділ - 04. Стаття - 2".
                    // The lookups throw if the ids in the table name are not in the lists.
                    string tableName = getNameForTable(dt.TableName, departmantList, sourceList);
                    // Makes the new sheet current for all cell calls of this iteration.
                    bool bres = sl.AddWorksheet(tableName);

                    sl.SetPageSettings(slPageSettings, tableName);

                    // Widths of the credit and debit blocks for this table.
                    int totalCountColumnsNUByTable = colCredits.Count + colDebits.Count;
                    int countColumnsCreditsByTable = colCredits.Count;
                    int countColumnsDebetsByTable = colDebits.Count;

                    // Tariff layout: the credit width becomes the number of distinct groups among
                    // this table's credit columns.
                    if (optionsReport.isSplitFromTariffGroup)
                    {
                        countColumnsCreditsByTable = getDistinctTariffgroupInTable(dt.Columns, nulist);
                        totalCountColumnsNUByTable = countColumnsCreditsByTable + colDebits.Count;
                        countColumnsDebetsByTable = colDebits.Count;
                    }


                    // typeViewReport 1 writes the organization, EDRPOU and approval block on top,
                    // then title, period, department and source in rows 4 to 7. Type 2 uses a
                    // different header. Any other value writes no header rows, but the table is
                    // still built.
                    if (optionsReport.typeViewReport == 1)
                    {
                        // Same organization block as the summary sheets.
                        sl.MergeWorksheetCells(1, 1, 1, 10);
                        sl.SetCellValue(1, 1, dtProps.Rows[0]["NAMEORG"].ToString());
                        sl.SetCellStyle(1, 1, 1, 10, style_footer);
                        sl.MergeWorksheetCells(2, 1, 2, 5);
                        sl.SetCellValue(2, 1, "Код ЄДРПОУ: " + dtProps.Rows[0]["EDRPOU"].ToString());
                        sl.SetCellStyle(2, 1, 2, 5, style_footer);

                        // The approval block ends at the last table column L = countColumnsHeader
                        // + total − 2.
                        sl.SetCellValue(2, countColumnsHeader + totalCountColumnsNUByTable - 4, "Затверджую");
                        sl.SetCellStyle(2, countColumnsHeader + totalCountColumnsNUByTable - 4, style_footer);
                        sl.MergeWorksheetCells(2, countColumnsHeader + totalCountColumnsNUByTable - 4, 2, countColumnsHeader + totalCountColumnsNUByTable - 2);


                        sl.SetCellValue(3, countColumnsHeader + totalCountColumnsNUByTable - 6, dtProps.Rows[0]["DOLGNOSTD"].ToString() + ", " + dtProps.Rows[0]["NAMED"].ToString());
                        sl.SetCellStyle(3, countColumnsHeader + totalCountColumnsNUByTable - 6, style_footer);
                        sl.MergeWorksheetCells(3, countColumnsHeader + totalCountColumnsNUByTable - 6, 3, countColumnsHeader + totalCountColumnsNUByTable - 2);


                        sl.MergeWorksheetCells(4, 1, 4, countColumnsHeader + totalCountColumnsNUByTable - 2);
                        sl.SetCellValue(4, 1, "Розрахунково-платіжна відомість");
                        sl.SetCellStyle(4, 1, style_info_content_bold);
                        sl.SetRowHeight(4, 1, 22);

                        sl.MergeWorksheetCells(5, 1, 5, countColumnsHeader + totalCountColumnsNUByTable - 2);
                        sl.SetCellValue(5, 1, "по зарабітній платі за " + Talnovio.SystemFunctions.DateFunctions.createNameMonth(datecalc.Month, 1) + " " + datecalc.Year.ToString() + " р.");
                        sl.SetCellStyle(5, 1, style_info_content);
                        sl.SetRowHeight(5, 1, 20);
                        sl.MergeWorksheetCells(6, 1, 6, countColumnsHeader + totalCountColumnsNUByTable - 2);
                        // Department name from the id in part 2 of the table name.
                        sl.SetCellValue(6, 1, "підрозділ: " + getNameForDepartmant(dt.TableName, departmantList));
                        sl.SetCellStyle(6, 1, style_info_content);
                        sl.SetRowHeight(6, 1, 20);

                        sl.MergeWorksheetCells(7, 1, 7, countColumnsHeader + totalCountColumnsNUByTable - 2);
                        // Source name from the id in part 3 of the table name.
                        sl.SetCellValue(7, 1, "джерело фінансування: " + getNameForSource(dt.TableName, sourceList));
                        sl.SetCellStyle(7, 1, style_info_content);
                        sl.SetRowHeight(7, 1, 20);
                    }
                    else if (optionsReport.typeViewReport == 2)
                    {
                        // Left alignment for the type-2 title rows, applied after their content
                        // style.
                        SLStyle style_header_date = new SLStyle();
                        style_header_date.Alignment.Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Left;

                        sl.MergeWorksheetCells(1, 1, 1, 10);
                        // Type 2 starts with the department name, then the organization.
                        sl.SetCellValue(1, 1, getNameForDepartmant(dt.TableName, departmantList));
                        sl.SetCellStyle(1, 1, 1, 10, style_footer);

                        sl.MergeWorksheetCells(2, 1, 2, 10);
                        sl.SetCellValue(2, 1, dtProps.Rows[0]["NAMEORG"].ToString());
                        sl.SetCellStyle(2, 1, 2, 5, style_footer);
                        // Type 2 puts the DOLGNOSTD and NAMED line in row 3 and the DOLGNOSTB and
                        // NAMEB line in row 4, each with a signature blank, spanning L−4 to L.
                        sl.SetCellValue(3, countColumnsHeader + totalCountColumnsNUByTable - 6, dtProps.Rows[0]["DOLGNOSTD"].ToString() + " __________________ " + dtProps.Rows[0]["NAMED"].ToString());
                        sl.SetCellStyle(3, countColumnsHeader + totalCountColumnsNUByTable - 6, style_footer);
                        sl.MergeWorksheetCells(3, countColumnsHeader + totalCountColumnsNUByTable - 6, 3, countColumnsHeader + totalCountColumnsNUByTable - 2);

                        // Row 4 holds the second signature line.
                        sl.SetCellValue(4, countColumnsHeader + totalCountColumnsNUByTable - 6, dtProps.Rows[0]["DOLGNOSTB"].ToString() + " __________________ " + dtProps.Rows[0]["NAMEB"].ToString());
                        sl.SetCellStyle(4, countColumnsHeader + totalCountColumnsNUByTable - 6, style_footer);
                        sl.MergeWorksheetCells(4, countColumnsHeader + totalCountColumnsNUByTable - 6, 4, countColumnsHeader + totalCountColumnsNUByTable - 2);

                        sl.MergeWorksheetCells(5, 1, 5, countColumnsHeader + totalCountColumnsNUByTable - 2);
                        // A numbered title with a blank for the statement number.
                        sl.SetCellValue(5, 1, "Розрахунково-платіжна відомість № _________ за " + Talnovio.SystemFunctions.DateFunctions.createNameMonth(datecalc.Month, 1) + " " + datecalc.Year.ToString() + " р.");
                        sl.SetCellStyle(5, 1, style_info_content_bold);
                        sl.SetCellStyle(5, 1, style_header_date);
                        sl.SetRowHeight(5, 1, 22);

                        sl.MergeWorksheetCells(6, 1, 6, countColumnsHeader + totalCountColumnsNUByTable - 2);
                        // Row 6 gets the period here, but the type-2 footer later writes the
                        // payout amount in words into row 6, which can only be known after the
                        // rows are summed.
                        sl.SetCellValue(6, 1, "по зарабітній платі за " + Talnovio.SystemFunctions.DateFunctions.createNameMonth(datecalc.Month, 1) + " " + datecalc.Year.ToString() + " р.");
                        sl.SetCellStyle(6, 1, style_info_content);
                        sl.SetCellStyle(6, 1, style_header_date);
                        sl.SetRowHeight(6, 1, 20);

                        sl.MergeWorksheetCells(7, 1, 7, countColumnsHeader + totalCountColumnsNUByTable - 2);
                        sl.SetCellValue(7, 1, "джерело фінансування: " + getNameForSource(dt.TableName, sourceList));
                        sl.SetCellStyle(7, 1, style_info_content);
                        sl.SetCellStyle(7, 1, style_header_date);
                        sl.SetRowHeight(7, 1, 20);

                    }

                    // Column cursor for the header cells.
                    int col = 1;

                    // The per-table header starts at row 8, so data starts at row 12.
                    int beginRowT = 1 + 7;

                    // Header cells are merged four rows high.
                    int mergeColumns = 3;

                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "№№");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    col = col + 1;

                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    // Ten fixed columns: number, tab number, INN, name, position, days, hours,
                    // vacation days, sick days and opening balance.
                    sl.SetCellValue(beginRowT, col, "Таб. №");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    col = col + 1;

                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    // The INN column shows the field that addJornalToTable filled from IDCODE.
                    sl.SetCellValue(beginRowT, col, "ІПН");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;

                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "П.І.Б.");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 40);
                    col = col + 1;

                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "Посада");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 20);
                    col = col + 1;

                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "К-сть відпр.днів");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 10);
                    col = col + 1;


                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "К-сть відпр.годин");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 10);
                    col = col + 1;

                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "К-сть днів відпустки");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    col = col + 1;

                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "К-сть днів лікарняного");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    col = col + 1;


                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "Сальдо на початок");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);

                    col = col + 1;


                    // The credit banner spans this table's credit width.
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT, col + countColumnsCreditsByTable - 1);
                    sl.SetCellValue(beginRowT, col, "Нараховано по видам нарахувань");
                    sl.SetCellStyle(beginRowT, col, beginRowT, col + countColumnsCreditsByTable - 1, style_header);
                    sl.SetRowHeight(beginRowT, 20);
                    // Codes and names are looked up in the whole-journal list from the id in the
                    // column name, which is why createReport passes that wider list.
                    if (!optionsReport.isSplitFromTariffGroup)
                    {
                        foreach (string item in colCredits)
                        {
                            string nameNu = item;

                            sl.SetCellValue(beginRowT + 1, col, getCodeNUById(nulist, nameNu));
                            sl.SetCellStyle(beginRowT + 1, col, style_header);
                            sl.SetRowHeight(beginRowT + 1, 20);

                            sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                            sl.SetCellValue(beginRowT + 2, col, getNameNUById(nulist, nameNu));
                            sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                            sl.SetColumnWidth(col, 15);
                            sl.SetRowHeight(beginRowT + 2, 30);
                            col = col + 1;
                        }
                    }
                    else
                    {
                        // Tariff layout: at most one group-0 column, then the used groups.
                        int tariffGroup = 0;
                        foreach (string item in colCredits)
                        {
                            string nameNu = item;
                            tariffGroup = getFroupNUById(nulist, nameNu);
                            if (tariffGroup == 0)
                            {
                                sl.SetCellValue(beginRowT + 1, col, 0);
                                sl.SetCellStyle(beginRowT + 1, col, style_header);
                                sl.SetRowHeight(beginRowT + 1, 20);

                                sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                                sl.SetCellValue(beginRowT + 2, col, "");
                                sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                                sl.SetColumnWidth(col, 15);
                                sl.SetRowHeight(beginRowT + 2, 30);
                                col = col + 1;
                                break;
                            }
                        }

                        // Groups follow tarrif_groupList order.
                        foreach (TariffGroup tg in tarrif_groupList)
                        {
                            TariffGroup tagg = tg;
                            bool bres12 = false;
                            foreach (string item in colCredits)
                            {
                                string nameNu = item;
                                if (getFroupNUById(nulist, nameNu) == tagg.code)
                                {
                                    bres12 = true;
                                }
                            }
                            if (bres12)
                            {
                                sl.SetCellValue(beginRowT + 1, col, tagg.code);
                                sl.SetCellStyle(beginRowT + 1, col, style_header);
                                sl.SetRowHeight(beginRowT + 1, 20);

                                sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                                sl.SetCellValue(beginRowT + 2, col, tagg.name);
                                sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                                sl.SetColumnWidth(col, 15);
                                sl.SetRowHeight(beginRowT + 2, 30);
                                col = col + 1;
                            }
                        }
                    }

                    col = col - 1;
                    col = col + 1;

                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "Всього нараховано");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;


                    // One debit column per code in this table.
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT, col + colDebits.Count - 1);
                    sl.SetCellValue(beginRowT, col, "Утримано по видам утримань");
                    sl.SetCellStyle(beginRowT, col, beginRowT, col + colDebits.Count - 1, style_header);
                    sl.SetRowHeight(beginRowT, 20);
                    foreach (string item in colDebits)
                    {
                        string nameNu = item;

                        sl.SetCellValue(beginRowT + 1, col, getCodeNUById(nulist, nameNu));
                        sl.SetCellStyle(beginRowT + 1, col, style_header);
                        sl.SetRowHeight(beginRowT + 1, 20);

                        sl.MergeWorksheetCells(beginRowT + 2, col, beginRowT + 3, col);
                        sl.SetCellValue(beginRowT + 2, col, getNameNUById(nulist, nameNu));
                        sl.SetCellStyle(beginRowT + 2, col, beginRowT + 3, col, style_header_name_nu);
                        sl.SetColumnWidth(col, 15);
                        sl.SetRowHeight(beginRowT + 2, 30);
                        col = col + 1;
                    }
                    col = col - 1;
                    col = col + 1;


                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "Всього утримано");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);
                    col = col + 1;
                    sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                    sl.SetCellValue(beginRowT, col, "Сума до виплати");
                    sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    sl.SetColumnWidth(col, 15);

                    // NFZP headers: one total column, or four kinds plus total.
                    if (optionsProg.isAddColumnsForNFZP)
                    {
                        if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                        {
                            col = col + 1;
                            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                            sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ всього");
                            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                            sl.SetColumnWidth(col, 15);
                        }
                        else
                        {
                            col = col + 1;
                            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                            sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ ФЗП");
                            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                            sl.SetColumnWidth(col, 15);
                            col = col + 1;
                            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                            sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ Інваліди");
                            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                            sl.SetColumnWidth(col, 15);
                            col = col + 1;
                            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                            sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ Лікарняні");
                            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                            sl.SetColumnWidth(col, 15);
                            col = col + 1;
                            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                            sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ ЦПХ");
                            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                            sl.SetColumnWidth(col, 15);
                            col = col + 1;
                            sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                            sl.SetCellValue(beginRowT, col, "НФЗП ЄСВ всього");
                            sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                            sl.SetColumnWidth(col, 15);
                        }
                    }

                    // The optional trailing columns repeat the row number, INN and name at the
                    // right edge, in this order, which the data and Разом rows follow.
                    if (optionsProg.isAddToEndColumnCount)
                    {
                        col = col + 1;
                        sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                        sl.SetCellValue(beginRowT, col, "№№");
                        sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                    }
                    // INN trailing column.
                    if (optionsProg.isAddToEndColumnInn)
                    {
                        col = col + 1;
                        sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                        sl.SetCellValue(beginRowT, col, "ІПН");
                        sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                        sl.SetColumnWidth(col, 15);
                    }
                    if (optionsProg.isAddToEndColumnFIO)
                    {
                        col = col + 1;
                        sl.MergeWorksheetCells(beginRowT, col, beginRowT + mergeColumns, col);
                        sl.SetCellValue(beginRowT, col, "П.І.Б.");
                        sl.SetCellStyle(beginRowT, col, beginRowT + mergeColumns, col, style_header);
                        sl.SetColumnWidth(col, 40);
                    }


                    //Данные
                    int isrow = 1;
                    // Each employee row becomes one sheet row, in table order, which is the
                    // employee order of the sorted journal.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // col restarts at 1 for every employee.
                        col = 1;
                        int currBeginRow = beginRowT + mergeColumns;
                        // The row number is also the offset: the first employee is on row 12.
                        sl.SetCellValue(currBeginRow + isrow, col, isrow);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        //Таб. номер
                        col = col + 1;
                        // Identity columns come straight from the table.
                        sl.SetCellValue(currBeginRow + isrow, col, dr["TABNUMBER"].ToString());
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        //ИДН
                        col = col + 1;
                        // INN text from IDCODE.
                        sl.SetCellValue(currBeginRow + isrow, col, dr["INN"].ToString());
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        //ФИО
                        col = col + 1;
                        sl.SetCellValue(currBeginRow + isrow, col, dr["FIO"].ToString());
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table_string);
                        //Должность
                        col = col + 1;
                        sl.SetCellValue(currBeginRow + isrow, col, dr["NAME_POSTION"].ToString());
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table_string);

                        //Дней дней
                        col = col + 1;
                        // Values are parsed back from the DataTable with TryParse; a DBNull cell
                        // becomes an empty string and so 0.
                        int worksdays = 0;
                        int.TryParse(dr["WORKDAYS"].ToString(), out worksdays);
                        sl.SetCellValue(currBeginRow + isrow, col, worksdays);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_worksdays = sum_all_worksdays + worksdays;
                        //Рабочих часов
                        col = col + 1;
                        // Hours keep their fraction.
                        double workhours = 0;
                        double.TryParse(dr["WORKHOURS"].ToString(), out workhours);
                        sl.SetCellValue(currBeginRow + isrow, col, workhours);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_workhours = sum_all_workhours + workhours;
                        //Дней отпуска
                        col = col + 1;
                        // Vacation and sick days are read as doubles for the sheet totals.
                        double vacationdays = 0;
                        double.TryParse(dr["VACANTIONDAYS"].ToString(), out vacationdays);
                        sl.SetCellValue(currBeginRow + isrow, col, vacationdays);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_vacantiondays = sum_all_vacantiondays + vacationdays;
                        //Дней больничного
                        col = col + 1;
                        double sickdays = 0;
                        double.TryParse(dr["SICKDAYS"].ToString(), out sickdays);
                        sl.SetCellValue(currBeginRow + isrow, col, sickdays);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_sickdays = sum_all_sickdays + sickdays;
                        //Начислено на начало месяца
                        col = col + 1;
                        // Opening balance for this employee and source.
                        double begin_balance = 0;
                        double.TryParse(dr["BEGIN_BALANCE"].ToString(), out begin_balance);
                        sl.SetCellValue(currBeginRow + isrow, col, begin_balance);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_begin_balance = sum_all_begin_balance + begin_balance;
                        //Начисления

                        if (!optionsReport.isSplitFromTariffGroup)
                        {
                            // Each credit cell is read by column name; an employee with no row for
                            // that code has DBNull there and shows 0.
                            foreach (string item in colCredits)
                            {
                                string nameNu = item;
                                col = col + 1;
                                double value3 = 0;
                                // The column name is taken from this table, so the indexer always
                                // finds it.
                                double.TryParse(dr[nameNu].ToString(), out value3);
                                sl.SetCellValue(currBeginRow + isrow, col, value3);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sumNuColumnCR[nameNu] += value3;


                            }
                        }
                        else
                        {
                            // Per-row regrouping: group-0 codes are summed into one cell, then
                            // each used group into its own. Example: code 12 (group 0) 100, code
                            // 15 (group 2) 50 and code 18 (group 2) 30 give cells of 100 and 80.
                            double sumTarif = 0;
                            bool bres12 = false;
                            foreach (string item in colCredits)
                            {
                                string nameNu = item;
                                if (getFroupNUById(nulist, nameNu) == 0)
                                {
                                    double value3 = 0;
                                    double.TryParse(dr[nameNu].ToString(), out value3);
                                    sumTarif = sumTarif + value3;
                                    bres12 = true;
                                }
                            }
                            // The group-0 cell appears only when this table has group-0 codes,
                            // matching its header.
                            if (bres12)
                            {
                                col = col + 1;

                                sl.SetCellValue(currBeginRow + isrow, col, sumTarif);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            }

                            // A group cell appears whenever the group has codes among this table's
                            // credit columns.
                            foreach (TariffGroup tg in tarrif_groupList)
                            {
                                TariffGroup tagg = tg;
                                double sumTarif1 = 0;
                                bool bres13 = false;

                                foreach (string item in colCredits)
                                {
                                    string nameNu = item;
                                    if (getFroupNUById(nulist, nameNu) == tagg.code)
                                    {
                                        double value3 = 0;
                                        double.TryParse(dr[nameNu].ToString(), out value3);
                                        sumTarif1 = sumTarif1 + value3;

                                        bres13 = true;
                                    }
                                }

                                if (bres13)
                                {
                                    col = col + 1;

                                    sl.SetCellValue(currBeginRow + isrow, col, sumTarif1);
                                    sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                    sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                }
                            }
                            // Per-code totals are kept for the Разом row and for the summary
                            // sheets, which regroup them again.
                            foreach (string item in colCredits)
                            {
                                string nameNu = item;
                                double value3 = 0;
                                double.TryParse(dr[nameNu].ToString(), out value3);
                                sumNuColumnCR[nameNu] += value3;
                            }
                        }

                        //Начислено всего
                        col = col + 1;
                        // The credited total comes from BECREDITED_ALL, which addJornalToTable
                        // built while filling the code columns.
                        double becredited_all = 0;
                        double.TryParse(dr["BECREDITED_ALL"].ToString(), out becredited_all);
                        sl.SetCellValue(currBeginRow + isrow, col, becredited_all);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_becredited_all = sum_all_becredited_all + becredited_all;
                        // Удержания
                        foreach (string item in colDebits)
                        {
                            string nameNu = item;
                            col = col + 1;
                            double value3 = 0;
                            // Debit cells are read by name, with DBNull as 0.
                            double.TryParse(dr[nameNu].ToString(), out value3);
                            sl.SetCellValue(currBeginRow + isrow, col, value3);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                            sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                            sumNuColumnDR[nameNu] += value3;


                        }
                        col = col + 1;

                        // The withheld total from BEDEBITED_ALL.
                        double bedebited_all = 0;
                        double.TryParse(dr["BEDEBITED_ALL"].ToString(), out bedebited_all);
                        sl.SetCellValue(currBeginRow + isrow, col, bedebited_all);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_bedebited_all = sum_all_bedebited_all + bedebited_all;
                        col = col + 1;

                        // END_BALANCE from addJornalToTable: begin + credited − debited.
                        double end_balance = 0;
                        double.TryParse(dr["END_BALANCE"].ToString(), out end_balance);
                        sl.SetCellValue(currBeginRow + isrow, col, end_balance);
                        sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                        sum_all_end_balance = sum_all_end_balance + end_balance;

                        // NFZP values come from the four ID_TYPENFZP columns. In the one-column
                        // layout only the combined sum is accumulated.
                        if (optionsProg.isAddColumnsForNFZP)
                        {
                            double value_all_nfzp = 0;

                            // The columns are always present, because getStructureTableForData
                            // adds them.
                            double value_ID_TYPENFZP_6 = 0;
                            double.TryParse(dr["ID_TYPENFZP_6"].ToString(), out value_ID_TYPENFZP_6);
                            double value_ID_TYPENFZP_7_11 = 0;
                            double.TryParse(dr["ID_TYPENFZP_7_11"].ToString(), out value_ID_TYPENFZP_7_11);
                            double value_ID_TYPENFZP_9 = 0;
                            double.TryParse(dr["ID_TYPENFZP_9"].ToString(), out value_ID_TYPENFZP_9);
                            double value_ID_TYPENFZP_8 = 0;
                            double.TryParse(dr["ID_TYPENFZP_8"].ToString(), out value_ID_TYPENFZP_8);

                            // Example: 6 = 100, 7/11 = 20, 9 = 0 and 8 = 5 give 125.
                            value_all_nfzp = value_ID_TYPENFZP_6 + value_ID_TYPENFZP_7_11 + value_ID_TYPENFZP_9 + value_ID_TYPENFZP_8;

                            // The layout choice must match the header branch above.
                            if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                            {
                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, value_all_nfzp);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sum_all_id_typenfzp = sum_all_id_typenfzp + value_all_nfzp;
                            }
                            else
                            {
                                // Order 6, 8, 7/11, 9, total, matching the header.
                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_6);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sum_all_id_typenfzp_6 = sum_all_id_typenfzp_6 + value_ID_TYPENFZP_6;

                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_8);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sum_all_id_typenfzp_8 = sum_all_id_typenfzp_8 + value_ID_TYPENFZP_8;


                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_7_11);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sum_all_id_typenfzp_7_11 = sum_all_id_typenfzp_7_11 + value_ID_TYPENFZP_7_11;


                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, value_ID_TYPENFZP_9);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sum_all_id_typenfzp_9 = sum_all_id_typenfzp_9 + value_ID_TYPENFZP_9;

                                col = col + 1;
                                sl.SetCellValue(currBeginRow + isrow, col, value_all_nfzp);
                                sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                                sl.SetCellStyle(currBeginRow + isrow, col, styleDouble);
                                sum_all_id_typenfzp = sum_all_id_typenfzp + value_all_nfzp;
                            }
                        }

                        // Trailing cells in the same order as their headers.
                        if (optionsProg.isAddToEndColumnCount)
                        {
                            col = col + 1;
                            // Repeats the row number from column 1.
                            sl.SetCellValue(currBeginRow + isrow, col, isrow);
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        }
                        // Repeats the INN.
                        if (optionsProg.isAddToEndColumnInn)
                        {
                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, dr["INN"].ToString());
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table);
                        }
                        // Repeats the name.
                        if (optionsProg.isAddToEndColumnFIO)
                        {
                            col = col + 1;
                            sl.SetCellValue(currBeginRow + isrow, col, dr["FIO"].ToString());
                            sl.SetCellStyle(currBeginRow + isrow, col, style_data_table_string);
                        }
                        // Advances to the next employee row.
                        isrow = isrow + 1;
                    }

                    //Выводим Итог

                    col = 1;
                    // Разом row: with three employees isrow ends at 4, so it lands on 11 + 4 = 15,
                    // right after rows 12 to 14.
                    int currBeginRow_end = beginRowT + mergeColumns + isrow;
                    // countMerge 4 spans number, tab number, INN, name and position (columns 1 to
                    // 5); totals start at column 6.
                    int countMerge = 4;
                    sl.MergeWorksheetCells(currBeginRow_end, col, currBeginRow_end, col + countMerge);
                    sl.SetCellValue(currBeginRow_end, col, "Разом:");
                    sl.SetCellStyle(currBeginRow_end, col, currBeginRow_end, col + countMerge, style_header);

                    // Days total at column 6, then col steps one per value.
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_worksdays);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                    col = col + 1;


                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_workhours);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                    col = col + 1;


                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_vacantiondays);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                    col = col + 1;


                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_sickdays);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                    col = col + 1;


                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_begin_balance);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                    // Plain layout: the column total per code.
                    if (!optionsReport.isSplitFromTariffGroup)
                    {
                        foreach (string item in colCredits)
                        {
                            string nameNu = item;
                            col = col + 1;
                            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumNuColumnCR[nameNu]);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                        }
                    }
                    else
                    {
                        // Tariff layout: the totals regrouped by group.
                        double sumTarif = 0;
                        bool bres12 = false;
                        foreach (string item in colCredits)
                        {
                            string nameNu = item;
                            if (getFroupNUById(nulist, nameNu) == 0)
                            {
                                sumTarif = sumTarif + sumNuColumnCR[nameNu];
                                bres12 = true;
                            }
                        }
                        if (bres12)
                        {
                            col = col + 1;
                            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumTarif);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                        }
                        foreach (TariffGroup tg in tarrif_groupList)
                        {
                            TariffGroup tagg = tg;

                            double sumTarif1 = 0;
                            bool bres13 = false;
                            foreach (string item in colCredits)
                            {
                                string nameNu = item;
                                if (getFroupNUById(nulist, nameNu) == tagg.code)
                                {
                                    sumTarif1 = sumTarif1 + sumNuColumnCR[nameNu];
                                    bres13 = true;
                                }
                            }
                            if (bres13)
                            {
                                col = col + 1;
                                sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumTarif1);
                                sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                                sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                            }
                        }
                    }
                    // Steps onto the credited total column.
                    col = col + 1;

                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_becredited_all);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);


                    // Debit totals by code.
                    foreach (string item in colDebits)
                    {
                        string nameNu = item;
                        col = col + 1;


                        sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sumNuColumnDR[nameNu]);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                    }

                    col = col + 1;

                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_bedebited_all);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                    col = col + 1;
                    sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_end_balance);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                    sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                    // NFZP totals as in the headers.
                    if (optionsProg.isAddColumnsForNFZP)
                    {

                        if (optionsProg.isSumAllColumnsToOneColumnForNFZP)
                        {
                            col = col + 1;
                            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                        }
                        else
                        {
                            col = col + 1;
                            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_6);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                            col = col + 1;
                            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_8);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);


                            col = col + 1;
                            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_7_11);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                            col = col + 1;
                            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp_9);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                            col = col + 1;
                            sl.SetCellValue(currBeginRow_end, col + countMerge + 1, sum_all_id_typenfzp);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                            sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);

                        }

                    }

                    // The trailing columns get empty bordered cells in the Разом row so that the
                    // table outline is closed.
                    if (optionsProg.isAddToEndColumnCount)
                    {
                        col = col + 1;
                        sl.SetCellValue(currBeginRow_end, col + countMerge + 1, string.Empty);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                    }
                    if (optionsProg.isAddToEndColumnInn)
                    {
                        col = col + 1;
                        sl.SetCellValue(currBeginRow_end, col + countMerge + 1, string.Empty);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                    }
                    if (optionsProg.isAddToEndColumnFIO)
                    {
                        col = col + 1;
                        sl.SetCellValue(currBeginRow_end, col + countMerge + 1, string.Empty);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, style_data_table_string);
                        sl.SetCellStyle(currBeginRow_end, col + countMerge + 1, styleDouble);
                    }

                    //Подписать отчет
                    Talnovio.SystemFunctions.NumbersInWords numbersInWords = new Talnovio.SystemFunctions.NumbersInWords();
                    // Reset before the chosen footer fills it.
                    double fractInt = 0;
                    string sumToText = string.Empty;
                    // Type 1: signature block and the amount credited in words in row 8. Type 2:
                    // payout in words in row 6, credited and withheld amounts in words below the
                    // table, and the compiler line. Other values write neither.
                    if (optionsReport.typeViewReport == 1)
                    {
                        //Подписи
                        sl.MergeWorksheetCells(currBeginRow_end + 3, 1, currBeginRow_end + 3, 4);
                        // Signatures three and five rows below Разом, with М.П. on the sixth.
                        sl.SetCellValue(currBeginRow_end + 3, 1, dtProps.Rows[0]["DOLGNOSTD"].ToString());
                        sl.SetCellStyle(currBeginRow_end + 3, 1, style_footer);
                        sl.SetRowHeight(currBeginRow_end + 3, 1, 20);
                        sl.MergeWorksheetCells(currBeginRow_end + 3, 10, currBeginRow_end + 3, 14);
                        sl.SetCellValue(currBeginRow_end + 3, 10, dtProps.Rows[0]["NAMED"].ToString());
                        sl.SetCellStyle(currBeginRow_end + 3, 10, style_footer);
                        sl.SetRowHeight(currBeginRow_end + 3, 10, 20);

                        sl.MergeWorksheetCells(currBeginRow_end + 5, 1, currBeginRow_end + 5, 4);
                        sl.SetCellValue(currBeginRow_end + 5, 1, dtProps.Rows[0]["DOLGNOSTB"].ToString());
                        sl.SetCellStyle(currBeginRow_end + 5, 1, style_footer);
                        sl.SetRowHeight(currBeginRow_end + 5, 1, 20);
                        sl.MergeWorksheetCells(currBeginRow_end + 5, 10, currBeginRow_end + 5, 14);
                        sl.SetCellValue(currBeginRow_end + 5, 10, dtProps.Rows[0]["NAMEB"].ToString());
                        sl.SetCellStyle(currBeginRow_end + 5, 10, style_footer);
                        sl.SetRowHeight(currBeginRow_end + 5, 10, 20);

                        sl.SetCellValue(currBeginRow_end + 6, 4, "М.П.");
                        sl.SetCellStyle(currBeginRow_end + 6, 4, style_footer);
                        sl.SetRowHeight(currBeginRow_end + 6, 4, 20);

                        // Per-table amounts use Math.Truncate for the whole part and Math.Abs on
                        // the kopecks. Example: −12.30 gives −12 for the words, and the −30 from
                        // roundForBuh is shown as 30.
                        fractInt = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh((sum_all_becredited_all * 100) % 100, 0);

                        // The kopecks are written as a plain number after грн.
                        sumToText = numbersInWords.SumToString(Math.Truncate(sum_all_becredited_all).ToString(), Talnovio.SystemFunctions.LANG.UK) + " грн. " + Math.Abs(fractInt) + " коп.";

                        // The sentence fills row 8 up to two columns beyond the last table column.
                        sl.MergeWorksheetCells(8, 1, 8, countColumnsHeader + totalCountColumnsNUByTable);
                        sl.SetCellValue(8, 1, "в сумі: " + sumToText);
                        sl.SetCellStyle(8, 1, style_info_content);
                        sl.SetRowHeight(8, 1, 20);
                    }
                    else if (optionsReport.typeViewReport == 2)
                    {

                        // The payout line spells out the sum of all END_BALANCE cells.
                        fractInt = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh((sum_all_end_balance * 100) % 100, 0);

                        // Same truncation and absolute kopecks as type 1.
                        sumToText = numbersInWords.SumToString(Math.Truncate(sum_all_end_balance).ToString(), Talnovio.SystemFunctions.LANG.UK) + " грн. " + Math.Abs(fractInt) + " коп.";
                        // Right-aligned footer lines.
                        SLStyle style_pos_footer = new SLStyle();
                        style_pos_footer.Alignment.Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Right;

                        // Re-merging and writing row 6 replaces the period text from the header.
                        sl.MergeWorksheetCells(6, 1, 6, countColumnsHeader + totalCountColumnsNUByTable - 2);
                        sl.SetCellValue(6, 1, "Сума до видачі: " + sumToText);
                        sl.SetCellStyle(6, 1, style_info_content);
                        sl.SetCellStyle(6, 1, style_pos_footer);
                        sl.SetRowHeight(6, 1, 20);



                        // The credited total in words, three rows below Разом.
                        fractInt = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh((sum_all_becredited_all * 100) % 100, 0);

                        sumToText = numbersInWords.SumToString(Math.Truncate(sum_all_becredited_all).ToString(), Talnovio.SystemFunctions.LANG.UK) + " грн. " + Math.Abs(fractInt) + " коп.";
                        style_pos_footer.Alignment.Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Right;

                        // Merged across the table width up to its last column.
                        sl.MergeWorksheetCells(currBeginRow_end + 3, 1, currBeginRow_end + 3, countColumnsHeader + totalCountColumnsNUByTable - 2);
                        sl.SetCellValue(currBeginRow_end + 3, 1, "Нараховано: " + sumToText);
                        sl.SetCellStyle(currBeginRow_end + 3, 1, style_info_content);
                        sl.SetCellStyle(currBeginRow_end + 3, 1, style_pos_footer);
                        sl.SetRowHeight(currBeginRow_end + 3, 1, 20);


                        // The withheld total in words, two rows lower.
                        fractInt = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh((sum_all_bedebited_all * 100) % 100, 0);

                        sumToText = numbersInWords.SumToString(Math.Truncate(sum_all_bedebited_all).ToString(), Talnovio.SystemFunctions.LANG.UK) + " грн. " + Math.Abs(fractInt) + " коп.";
                        style_pos_footer.Alignment.Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Right;

                        // Same width and alignment as the credited line.
                        sl.MergeWorksheetCells(currBeginRow_end + 5, 1, currBeginRow_end + 5, countColumnsHeader + totalCountColumnsNUByTable - 2);
                        sl.SetCellValue(currBeginRow_end + 5, 1, "Утримано: " + sumToText);
                        sl.SetCellStyle(currBeginRow_end + 5, 1, style_info_content);
                        sl.SetCellStyle(currBeginRow_end + 5, 1, style_pos_footer);
                        sl.SetRowHeight(currBeginRow_end + 5, 1, 20);


                        // The compiler line uses NAMEB from PROPS, two more rows down.
                        sl.MergeWorksheetCells(currBeginRow_end + 7, 1, currBeginRow_end + 7, countColumnsHeader + totalCountColumnsNUByTable - 2);
                        sl.SetCellValue(currBeginRow_end + 7, 1, "Відомость склала: _____________________    " + dtProps.Rows[0]["NAMEB"].ToString());
                        sl.SetCellStyle(currBeginRow_end + 7, 1, style_footer);
                        sl.SetCellStyle(currBeginRow_end + 7, 1, style_pos_footer);
                        sl.SetRowHeight(currBeginRow_end + 7, 1, 20);




                    }

                    //Добовление значений для дальнейшего суммирвоания
                    SumValuesForDepSource sumValues = new SumValuesForDepSource();
                    // Packs the sheet totals into this table's entry.
                    sumValues.sum_WORKDAYS = sum_all_worksdays;
                    sumValues.sum_WORKHOURS = sum_all_workhours;
                    sumValues.sum_VACANTIONDAYS = sum_all_vacantiondays;
                    sumValues.sum_SICKDAYS = sum_all_sickdays;
                    sumValues.sum_BEGIN_BALANCE = sum_all_begin_balance;
                    sumValues.sum_BECREDITED_ALL = sum_all_becredited_all;
                    sumValues.sum_BEDEBITED_ALL = sum_all_bedebited_all;
                    sumValues.sum_END_BALANCE = sum_all_end_balance;
                    // The dictionaries are handed over as they are, so the summaries read the same
                    // objects, keyed by this table's column names.
                    sumValues.sum_BECREDITED_ = sumNuColumnCR;
                    sumValues.sum_BEDEBITED_ = sumNuColumnDR;
                    // In the one-column NFZP layout these per-kind values are 0 and only
                    // sum_ID_TYPENFZP holds the total.
                    sumValues.sum_ID_TYPENFZP_6 = sum_all_id_typenfzp_6;
                    sumValues.sum_ID_TYPENFZP_7_11 = sum_all_id_typenfzp_7_11;
                    sumValues.sum_ID_TYPENFZP_9 = sum_all_id_typenfzp_9;
                    sumValues.sum_ID_TYPENFZP_8 = sum_all_id_typenfzp_8;
                    sumValues.sum_ID_TYPENFZP = sum_all_id_typenfzp;



                    // The key comes from the table name: resultReportDataTable_3_12_5 gives
                    // _12_|5|.
                    string keyStr = getKeyForSumValueForDepSource(dt.TableName);
                    // Add throws on a duplicate key; createReport builds each department/source
                    // pair once.
                    returnValuesDepSource.Add(keyStr, sumValues);
                }




            }

            // Holds only tables that had rows.
            return returnValuesDepSource;
        }

        /// <summary>
        /// Counts the distinct tariff groups among the table's credit columns, group 0 included.
        /// This count must equal the number of credit cells the tariff layout writes. A column id
        /// missing from nuList makes the lookup throw.
        /// </summary>
        private int getDistinctTariffgroupInTable(DataColumnCollection dataColumnCollection, List<NU> nuList)
        {
            List<int> tarif = new List<int>();
            int tariffGroup = 0;
            foreach (DataColumn item in dataColumnCollection)
            {
                // Only per-code credit columns count; BECREDITED_ALL is skipped by its _ALL
                // suffix.
                if (item.ColumnName.Contains("BECREDITED_") && !item.ColumnName.Contains("_ALL"))
                {
                    tariffGroup = getFroupNUById(nuList, item.ColumnName);
                    // Example: groups 0, 2, 2 and 5 give 3.
                    if (!tarif.Contains(tariffGroup))
                    {
                        tarif.Add(tariffGroup);
                    }
                }
            }
            // Returns 0 when there are no credit columns.
            return tarif.Count;
        }

        /// <summary>
        /// The same count over a list of column names; the summary sheets call it with their
        /// whole-journal credit list.
        /// </summary>
        private int getDistinctTariffgroupInTable(List<string> dataColumnCollection, List<NU> nuList)
        {
            List<int> tarif = new List<int>();
            int tariffGroup = 0;
            foreach (string item in dataColumnCollection)
            {
                if (item.Contains("BECREDITED_") && !item.Contains("_ALL"))
                {
                    tariffGroup = getFroupNUById(nuList, item);
                    if (!tarif.Contains(tariffGroup))
                    {
                        tarif.Add(tariffGroup);
                    }
                }
            }
            return tarif.Count;
        }


        /// <summary>
        /// Expects the createReport naming scheme with at least four '_'-separated parts; fewer
        /// parts throw IndexOutOfRangeException.
        /// </summary>
        private string getKeyForSumValueForDepSource(string tableName)
        {
            string key = string.Empty;
            // Example: resultReportDataTable_3_12_5 splits into resultReportDataTable, 3, 12 and
            // 5.
            string[] splitNameTable = tableName.Split('_');
            string iddep = splitNameTable[2];
            string idsource = splitNameTable[3];

            // Underscores frame the department id and pipes the source id, so a search for one
            // cannot match the other: _12_|5|.
            key = "_" + iddep + "_" + "|" + idsource + "|";

            return key;
        }

        /// <summary>
        /// Возвращает имя источника по ID
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="sourceList"></param>
        /// <returns></returns>
        private string getNameForSource(string tableName, List<SourceFinance> sourceList)
        {
            // Takes part 3 of the table name as the source id and returns the name of the first
            // matching source; First throws InvalidOperationException when none matches.
            string nameSource = string.Empty;
            string[] splitNameTable = tableName.Split('_');
            // Ids are compared as strings.
            nameSource = sourceList.First(u => u.id.ToString() == splitNameTable[3]).name.ToString();
            return nameSource;
        }

        /// <summary>
        /// Возвращает имя подразделения по ID
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="departmantList"></param>
        /// <returns></returns>
        private string getNameForDepartmant(string tableName, List<Departmant> departmantList)
        {
            // Same lookup with part 2 and the department list.
            string nameDep = string.Empty;
            string[] splitNameTable = tableName.Split('_');
            nameDep = departmantList.First(u => u.id.ToString() == splitNameTable[2]).name.ToString();
            return nameDep;
        }

        /// <summary>
        /// Возвращает код подразделения по ID
        /// </summary>
        /// <param name="idDep"></param>
        /// <param name="departmantList"></param>
        /// <returns></returns>
        private string getCodeForDepartmant(string idDep, List<Departmant> departmantList)
        {
            // Finds the department by id with First, which throws when it is absent, and returns
            // its name field.
            string nameDep = string.Empty;
            nameDep = departmantList.First(u => u.id.ToString() == idDep).name.ToString();
            return nameDep;
        }

        /// <summary>
        /// Возвращает имя таьлицы
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="departmantList"></param>
        /// <returns></returns>
        private string getNameForTable(string tableName, List<Departmant> departmantList, List<SourceFinance> sourceList)
        {
            // Builds the sheet name from the department and source codes found through the ids in
            // parts 2 and 3 of the table name.
            string nameTable = string.Empty;
            string[] splitNameTable = tableName.Split('_');
            string codeDep = departmantList.First(u => u.id.ToString() == splitNameTable[2]).code.ToString();
            string codeSource = sourceList.First(u => u.id.ToString() == splitNameTable[3]).code.ToString();
            // Example: department code 04 and source code 2 give "_Підрозділ - 04. Стаття - 2".
            nameTable = "_Підрозділ - " + codeDep + ". Стаття - " + codeSource;
            return nameTable;
        }

        /// <summary>
        /// Возвращает код ЗП по ID
        /// </summary>
        /// <param name="nulist"></param>
        /// <param name="nameColumn"></param>
        /// <returns></returns>
        private string getCodeNUById(List<NU> nulist, string nameColumn)
        {
            // Column names carry the NU id after the first '_': BECREDITED_12 gives 12, and the
            // first entry with that id supplies the code. An unknown id makes First throw
            // InvalidOperationException.
            string code = string.Empty;
            // A name without '_' throws IndexOutOfRangeException here.
            string id = nameColumn.Split('_')[1];
            code = nulist.First(u => u.id.ToString() == id).code.ToString();
            return code;
        }

        /// <summary>
        /// Возвращает имя ЗП по ID
        /// </summary>
        /// <param name="nulist"></param>
        /// <param name="nameColumn"></param>
        /// <returns></returns>
        private string getNameNUById(List<NU> nulist, string nameColumn)
        {
            // Same id extraction, returning the name.
            string name = string.Empty;
            string id = nameColumn.Split('_')[1];
            name = nulist.First(u => u.id.ToString() == id).name.ToString();
            return name;
        }

        private int getFroupNUById(List<NU> nulist, string nameColumn)
        {
            // Returns the tariff group number of the column's NU, 0 when it has none; the tariff
            // layout compares it with 0 and with TariffGroup.code.
            int tariff = 0;
            string id = nameColumn.Split('_')[1];
            tariff = nulist.First(u => u.id.ToString() == id).tarrif;
            return tariff;
        }

        /// <summary>
        /// Возвращает имя ЗП по коду ЗП
        /// </summary>
        /// <param name="nulist"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        private string getNameNUByCode(List<NU> nulist, string code)
        {
            // Matches on the code's text, so "2101" matches code 2101 but "02101" does not; First
            // throws when nothing matches.
            string codeName = string.Empty;

            codeName = nulist.First(u => u.code.ToString() == code).name.ToString();
            return codeName;
        }

        /// <summary>
        /// Получаем столбцы для ЗП начислений (key = BECREDITED_) и удержаний (key = BEDEBITED_)
        /// </summary>
        /// <param name="dataColumnCollection"></param>
        /// <param name="nameContain"></param>
        /// <returns></returns>
        private List<string> getCountColumnsForNUByType(DataColumnCollection dataColumnCollection, string nameContain)
        {
            // Returns column names that contain nameContain but not _ALL, in column order; with
            // BECREDITED_ this gives the per-code credit columns and skips BECREDITED_ALL.
            List<string> colCredits = new List<string>();

            foreach (DataColumn item in dataColumnCollection)
            {
                // Contains, not StartsWith, is used; the fixed column names hold neither prefix.
                if (item.ColumnName.Contains(nameContain) && !item.ColumnName.Contains("_ALL"))
                {
                    colCredits.Add(item.ColumnName);
                }
            }

            return colCredits;
        }

        /// <summary>
        /// Получаем код ЗП для ЗП начислений (key = BECREDITED_) и удержаний (key = BEDEBITED_)
        /// </summary>
        /// <param name="listNU"></param>
        /// <param name="nameContain"></param>
        /// <param name="begincode"></param>
        /// <param name="endcode"></param>
        /// <returns></returns>
        private List<string> getCountColumnsForNUByType(List<NU> listNU, string nameContain, int begincode, int endcode)
        {
            // Builds names nameContain + "_" + id for entries whose code lies strictly between
            // begincode and endcode.
            List<string> colCredits = new List<string>();

            foreach (NU item in listNU)
            {
                // The callers pass (2000, 9999) for credits and (0, 2000) for debits, the same
                // bounds getStructureTableForData uses, so these names match the table columns and
                // the totals dictionary keys.
                if (item.code > begincode && item.code < endcode)
                {
                    // Example: "BECREDITED" and id 12 give BECREDITED_12.
                    colCredits.Add(nameContain + "_" + item.id);
                }

            }

            return colCredits;
        }
        #endregion

        #endregion
    }
}
