/*
 * Builds the data for a report of yearly amounts per month, by employee and by department, taken
 * from the JOURNALNAK journal for the year held in Year. initDataSet loads PROPS, one row per
 * department into PODRS, item rows grouped by department into NUCHP and UDRP, employees into
 * SOTRS, and item rows per employee into NUCH and UDR. Each item row comes from SQL with twelve
 * zero month columns m01 to m12. Each NUCH and UDR row is then filled from that employee's journal
 * rows month by month, and only after that are those rows summed into the department rows of the
 * same item, so the two passes must keep this order. The ISDATER filter value picks whether the
 * year and the months are matched on DATER or on DATEU. The SQL builders share
 * addConstrainToWhereExpression for filter conditions, with numbers passed through toSqlNumber and
 * the year through escapeSqlString.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;


using DateTextBox;
using TextBoxWithButton;

// Сторонние библиотеки

using FirebirdSql.Data.FirebirdClient;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Components.Layers;
using PerpetuumSoft.Reporting.DataSources;
using PerpetuumSoft.Reporting.View;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.RDL;
using PerpetuumSoft.Reporting.Export.Csv;
using PerpetuumSoft.Reporting.Export.Document;
using PerpetuumSoft.Reporting.Export.ExcelXml;
using PerpetuumSoft.Reporting.Export.Html;
using PerpetuumSoft.Reporting.Export.OpenXML;
using PerpetuumSoft.Reporting.Export.Pdf;
using PerpetuumSoft.Reporting.Export.Prnx;
using PerpetuumSoft.Reporting.Export.Rtf;
using PerpetuumSoft.Reporting.Export.Text;
using PerpetuumSoft.Reporting.Export.Xls;

// Объеткная модель
using Talnovio.DataModels;

// Библиотеки форм
using Talnovio.ProgressBar;


using Talnovio.SimpleReport;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;


namespace Talnovio.WC.Reports.WageCalcLists
{
    /// <summary>
    /// Report source that adds the year and the progress bar to the base one-table report and fills
    /// the base DataSet through the initDataSet override; the tables it creates are the ones the
    /// report layout binds to by name.
    /// </summary>
    public class WageListYearForPodr : DefaultSimpleReportForOneTable
    {

        /// <summary>
        /// Progress bar that initDataSet advances once per processed NUCH, UDR, NUCHP and UDRP row;
        /// its Cancel flag is read after each step to stop the fill.
        /// </summary>
        ProgressBar.ProgressBar pb;
        /// <summary>
        /// Year text that is concatenated after "01.01." and "31.12." and after "01.MM." to build
        /// date literals, so it is expected to hold only the year digits.
        /// </summary>
        public string Year;
      
        
        // конструктор
        public WageListYearForPodr(ManagerConnectionSystem manConnection, FilterModel fdm, string repName,
                                            ReportManager reportManager, string nameDataSource, Object dataSource, Form ownerForm, 
                                            string year,
                                            ProgressBar.ProgressBar curProgressBar)
          : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
            // Both values are only stored here; no data is read until the base class calls
            // initDataSet.
            Year = year;
            pb = curProgressBar;
        }

        // метод для получения данных для заполнения DataSet
        override protected void initDataSet()
        {
            // расчетная таблица для выдачи

            if (fdm != null)
            {


                // The value "1" makes every later step match on the DATER column; any other value,
                // including empty, makes them match on DATEU instead, both in the SQL text and in
                // the journal lookups.
                string isonedatenak = FilterModel.getConstrainFromFilterModel("ISDATER", fdm);
                // 1 выборка по сотруднику

                StringBuilder sqlTextforMainTableSotr = createSqlTextForMainTaibleInReportForSotr(fdm, this.Year);
                // таблица с полным именем - SOTRS - это таблица SOTR


                ArrayList arraysqltext = new ArrayList();

                // 1) Создать соединение
                FbConnection curConnection = managerConnection.getNewConnection(ref arraysqltext);
                // 2) Создать команду для выполнения
                FbDataAdapter da = new FbDataAdapter(sqlTextforMainTableSotr.ToString(), curConnection);
                // Получим список ЭНП для стороудников
                StringBuilder sqltextGetNuchforsotr = createSqlTextForGetNuchForSotr(fdm);
                // Rows from this query go to NUCH: one row per employee and item whose codesnu is
                // above 2000, with zero month columns to be filled later.
                FbDataAdapter daGetNuch = new FbDataAdapter(sqltextGetNuchforsotr.ToString(), curConnection);

                // Получим список удержаний для сотрудников
                StringBuilder sqltextGetUderForSotr = createSqlTextForGetUderForSotr(fdm);
                // Rows from this query go to UDR: like NUCH, but only for items whose codesnu is
                // below 2000.
                FbDataAdapter daGetUder = new FbDataAdapter(sqltextGetUderForSotr.ToString(), curConnection);


                // 2) По подразделениям
                StringBuilder sqlTextforMainTablePodr = createSqlTextForMainTaibleInReportForPodr(fdm, this.Year);
                // таблица с полным именем - PODRS - таблица DEPARTMANTS
                // таблица с полным именем - NUCHS - таблица NUCH
                // таблица с полным именем - UDRS - таблица UDR

                // Получим список ЭНП для стороудников
                ArrayList arraysqltextNuchpodr = new ArrayList();
                // curConnection now points to a second connection; only this one is opened and
                // closed below, while the first three adapters keep the first one, and a
                // DbDataAdapter opens and closes a closed connection around its own Fill.
                curConnection = managerConnection.getNewConnection(ref arraysqltextNuchpodr);
                // Department rows for PODRS, one per department left after the department and
                // employee filters.
                FbDataAdapter daPodr = new FbDataAdapter(sqlTextforMainTablePodr.ToString(), curConnection);

                // Same item split as for NUCH but grouped by department, so each NUCHP row holds
                // one item for one department.
                StringBuilder sqltextGetNuchforpodr = createSqlTextForGetNuchForPodr(fdm);
                FbDataAdapter daGetNuchpodr = new FbDataAdapter(sqltextGetNuchforpodr.ToString(), curConnection);

                // Получим список удержаний для сотрудников
                StringBuilder sqltextGetUderForPodr = createSqlTextForGetUderForPodr(fdm);
                // Department rows for items below codesnu 2000, later summed from UDR.
                FbDataAdapter daGetUderpodr = new FbDataAdapter(sqltextGetUderForPodr.ToString(), curConnection);


                // Everything from opening the connection to adding the relations sits in this try,
                // so any failure shows a message box and the finally block still closes the
                // connection.
                try
                {

                    // Открываем необходимые соединения
                    curConnection.Open();

                    // PROPS is copied whole with no filter, so the report can read any of its
                    // columns.
                    FbDataAdapter daClmnSnu = new FbDataAdapter("select * from PROPS", curConnection);
                    daClmnSnu.Fill(this.DataSet, "PROPS");
                    // Получаем данные подразделений и заполняем соответствующую таблицу таблицу

                    daPodr.Fill(this.DataSet, "PODRS");

                    // NUCHP and UDRP are filled before the employee tables, but their month
                    // columns stay zero until the department loops below run.
                    daGetNuchpodr.Fill(this.DataSet, "NUCHP");
                    daGetUderpodr.Fill(this.DataSet, "UDRP");


                    // 1) Получаем данные сотрудников и заполняем соответствующую таблицу сотрудников
                    da.Fill(this.DataSet, "SOTRS");

                    // NUCH is ordered by employee id, which lets the loops below load each
                    // employee's journal only once per run of that employee's rows.
                    daGetNuch.Fill(this.DataSet, "NUCH");
                    daGetUder.Fill(this.DataSet, "UDR");

                    // бежим по сотруднкам и начислениям\удеркжаниям и выставляем их
                    //NUCH.ID_SOTRUDNIK	FIO	CODESNU	NAMESNU	M01	M02	M03	M04	M05	M06	M07	M08	M09	M10	M11	M12

                    string oldIdSotrstr = string.Empty;
                    // таблица с личными начислениями
                    DataSet jspfornuch = new DataSet();

                    // создаем индикатор состояния
                    int progressCounter = 0;

                    // The current thread object is passed as the sender of every ShowProgress
                    // call.
                    object sender = System.Threading.Thread.CurrentThread;
                    // One progress step is made for every row of the four tables, so the bar
                    // reaches its end after the last UDRP row; for example 40 NUCH, 10 UDR, 6
                    // NUCHP and 2 UDRP rows give 58 steps.
                    int totalRecordsForprogressBar =
                      this.DataSet.Tables["NUCH"].Rows.Count +
                      this.DataSet.Tables["UDR"].Rows.Count +
                      this.DataSet.Tables["NUCHP"].Rows.Count +
                      this.DataSet.Tables["UDRP"].Rows.Count;
                    // This one args object is reused for every step; EventsSoFar and Caption are
                    // overwritten each time, and the progress bar may set its Cancel flag.
                    ProgressBar.ShowProgressArgs e = new ProgressBar.ShowProgressArgs(totalRecordsForprogressBar, 0);

                    // Both branches run the same four passes and add the same relations; they
                    // differ only in whether the journal is read and matched by DATER or by DATEU.
                    if (isonedatenak == "1")
                    {
                        // Each NUCH row gets its month totals from the employee's journal rows for
                        // the same item.
                        foreach (DataRow datarow in this.DataSet.Tables["NUCH"].Rows)
                        {
                            string id_sotr_str = datarow["ID_SOTRUDNIK"].ToString();
                            string caption = "Нарахування ";

                            // The caption gets the employee's FIO appended, so the id must exist
                            // in SOTRS.
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);

                            // if operation aborted - break
                            if (e.Cancel == true)
                            {
                                // Returning here leaves the tables partly recomputed and adds no
                                // relations; the finally block still closes the connection.
                                return;
                            }

                            // The journal set is cached per employee and is only reloaded when the
                            // id changes, which works because NUCH rows for one employee sit next
                            // to each other.
                            if (oldIdSotrstr != id_sotr_str)
                            {
                                oldIdSotrstr = id_sotr_str;
                                // получаем все долларавские провдки для текущего сотрудника для текущего периода
                                jspfornuch = getNakFromIdSotrPeriod(oldIdSotrstr, "01.01." + this.Year, "31.12." + this.Year);
                            }

                            // коррекция для удержания по старшинству
                            // ID_SNU BEGIN_MONTH	END_MONTH
                            correctNuch(datarow, jspfornuch);
                        }


                        // oldIdSotrstr and jspfornuch carry over from the NUCH pass, so if the
                        // first UDR employee equals the last NUCH employee the loaded journal is
                        // reused; it holds all items of that employee for the year, so the totals
                        // are the same.
                        foreach (DataRow datarow in this.DataSet.Tables["UDR"].Rows)
                        {
                            // UDR is ordered by employee id as well, so the same once-per-run
                            // reload holds here.
                            string id_sotr_str = datarow["ID_SOTRUDNIK"].ToString();
                            string caption = "Утримання ";

                            // The progress counter keeps counting from where the NUCH pass
                            // stopped.
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);

                            // if operation aborted - break
                            if (e.Cancel == true)
                            {
                                return;
                            }

                            if (oldIdSotrstr != id_sotr_str)
                            {
                                oldIdSotrstr = id_sotr_str;
                                // получаем все долларавские провдки для текущего сотрудника для текущего периода
                                jspfornuch = getNakFromIdSotrPeriod(oldIdSotrstr, "01.01." + this.Year, "31.12." + this.Year);
                            }

                            // коррекция для удержания по старшинству
                            // ID_SNU BEGIN_MONTH	END_MONTH
                            correctNuch(datarow, jspfornuch);
                        }

                        // Each department row for an item becomes the month-by-month sum of that
                        // item over the employees of that department in NUCH.
                        foreach (DataRow nuchrow in this.DataSet.Tables["NUCHP"].Rows)
                        {
                            string id_sotr_str = string.Empty;
                            // An empty employee id makes the progress step skip the SOTRS lookup,
                            // so the caption shows only the item code.
                            string caption = "Коригування НУ " + nuchrow["codesnu"].ToString();
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);

                            // if operation aborted - break
                            if (e.Cancel == true)
                            {
                                return;
                            }

                            // The department rows are summed from the per-employee rows after
                            // those were recomputed from the journal, so the NUCH and UDR loops
                            // must run before these. The pay item and the department are matched
                            // here, so each department row gets the total of that item over its
                            // own employees in NUCH.
                            DataRow[] nuchnucharray = filterRowsByDepartmant(this.DataSet.Tables["NUCH"].Select("ID_SNU=" + nuchrow["id_snu"].ToString()), nuchrow["ID_DEPARTMANTS"]);
                            // Month columns are named m01 to m12, so i.ToString("00") turns 1 into
                            // "01" and 12 into "12".
                            for (int i = 1; i <= 12; i++)
                            {
                                double s = 0;
                                foreach (DataRow curnuchrow in nuchnucharray)
                                {
                                    double curS = 0;
                                    // A null month value gives an empty string, TryParse fails and
                                    // the value counts as 0; parsing uses the current culture.
                                    double.TryParse(curnuchrow["m" + i.ToString("00")].ToString(), out curS);
                                    s += curS;
                                }
                                // For example, two employees of the department with 100 and 250.5
                                // in m03 give 350.5 in the department row's m03.
                                nuchrow["m" + i.ToString("00")] = s;
                            }
                            // AcceptChanges marks the row Unchanged, so the computed months count
                            // as the row's current values and not as pending edits.
                            nuchrow.AcceptChanges();
                        }

                        // The department deduction rows are built the same way from UDR.
                        foreach (DataRow udrrow in this.DataSet.Tables["UDRP"].Rows)
                        {
                            string id_sotr_str = string.Empty;
                            string caption = "Коригування НУ " + udrrow["codesnu"].ToString();
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);

                            // if operation aborted - break
                            if (e.Cancel == true)
                            {
                                return;
                            }

                            // Same order rule as for accruals: UDR must already hold the journal
                            // totals. The match is by pay item and by department.
                            DataRow[] udrnucharray = filterRowsByDepartmant(this.DataSet.Tables["UDR"].Select("ID_SNU=" + udrrow["id_snu"].ToString()), udrrow["ID_DEPARTMANTS"]);
                            // An empty match array leaves the month at 0, which happens when no
                            // employee of that department has the item in UDR.
                            for (int i = 1; i <= 12; i++)
                            {
                                double s = 0;
                                foreach (DataRow curudrrow in udrnucharray)
                                {
                                    double curS = 0;
                                    double.TryParse(curudrrow["m" + i.ToString("00")].ToString(), out curS);
                                    s += curS;
                                }
                                udrrow["m" + i.ToString("00")] = s;
                            }
                            // The computed values are accepted the same way as for NUCHP.
                            udrrow.AcceptChanges();
                        }

                        // таблица подразделений
                        DataRelation drnuch = new DataRelation("NUCHSP", this.DataSet.Tables["PODRS"].Columns["ID_DEPARTMANTS"],
                                                        this.DataSet.Tables["NUCHP"].Columns["ID_DEPARTMANTS"],
                                                        false);
                        // A second add of a relation with the same name would throw, so the check
                        // lets initDataSet run again on the same DataSet.
                        if (!this.DataSet.Relations.Contains("NUCHSP"))
                            this.DataSet.Relations.Add(drnuch);

                        // The false argument creates no constraints, so PODRS ids need not be
                        // unique and UDRP rows without a matching department are still allowed.
                        DataRelation drudr = new DataRelation("UDRSP", this.DataSet.Tables["PODRS"].Columns["ID_DEPARTMANTS"],
                                                        this.DataSet.Tables["UDRP"].Columns["ID_DEPARTMANTS"],
                                                        false);

                        // The report walks from each PODRS row to its UDRP rows through this
                        // relation, as it does for NUCHSP.
                        if (!this.DataSet.Relations.Contains("UDRSP"))
                            this.DataSet.Relations.Add(drudr);
                    }
                    else
                    {
                        // Same employee pass as above, but the journal is read by DATEU and each
                        // month is matched on DATEU.
                        foreach (DataRow datarow in this.DataSet.Tables["NUCH"].Rows)
                        {
                            string id_sotr_str = datarow["ID_SOTRUDNIK"].ToString();
                            string caption = "Нарахування ";

                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);

                            // if operation aborted - break
                            if (e.Cancel == true)
                            {
                                return;
                            }

                            // The per-employee cache works as in the DATER branch and shares
                            // oldIdSotrstr across the NUCH and UDR passes.
                            if (oldIdSotrstr != id_sotr_str)
                            {
                                oldIdSotrstr = id_sotr_str;
                                // получаем все долларавские провдки для текущего сотрудника для текущего периода
                                jspfornuch = getNakFromIdSotrPeriodForDateU(oldIdSotrstr, "01.01." + this.Year, "31.12." + this.Year);
                            }

                            // коррекция для удержания по старшинству
                            // ID_SNU BEGIN_MONTH	END_MONTH
                            correctNuchForDateU(datarow, jspfornuch);
                        }


                        // UDR rows are filled from the DATEU journal with the same cache rule.
                        foreach (DataRow datarow in this.DataSet.Tables["UDR"].Rows)
                        {
                            string id_sotr_str = datarow["ID_SOTRUDNIK"].ToString();
                            string caption = "Утримання ";

                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);

                            // if operation aborted - break
                            if (e.Cancel == true)
                            {
                                return;
                            }

                            if (oldIdSotrstr != id_sotr_str)
                            {
                                oldIdSotrstr = id_sotr_str;
                                // получаем все долларавские провдки для текущего сотрудника для текущего периода
                                jspfornuch = getNakFromIdSotrPeriodForDateU(oldIdSotrstr, "01.01." + this.Year, "31.12." + this.Year);
                            }

                            // коррекция для удержания по старшинству
                            // ID_SNU BEGIN_MONTH	END_MONTH
                            correctNuchForDateU(datarow, jspfornuch);
                        }

                        // Department sums are taken from NUCH only after the DATEU pass above has
                        // filled it, the same order rule as in the DATER branch.
                        foreach (DataRow nuchrow in this.DataSet.Tables["NUCHP"].Rows)
                        {
                            string id_sotr_str = string.Empty;
                            string caption = "Коригування НУ " + nuchrow["codesnu"].ToString();
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);

                            // if operation aborted - break
                            if (e.Cancel == true)
                            {
                                return;
                            }

                            // Rows are matched by item first and then kept only for employees
                            // whose SOTRS department equals this row's department.
                            DataRow[] nuchnucharray = filterRowsByDepartmant(this.DataSet.Tables["NUCH"].Select("ID_SNU=" + nuchrow["id_snu"].ToString()), nuchrow["ID_DEPARTMANTS"]);
                            for (int i = 1; i <= 12; i++)
                            {
                                double s = 0;
                                foreach (DataRow curnuchrow in nuchnucharray)
                                {
                                    double curS = 0;
                                    double.TryParse(curnuchrow["m" + i.ToString("00")].ToString(), out curS);
                                    s += curS;
                                }
                                nuchrow["m" + i.ToString("00")] = s;
                            }
                            nuchrow.AcceptChanges();
                        }

                        // Department deduction rows summed from UDR after the DATEU pass.
                        foreach (DataRow udrrow in this.DataSet.Tables["UDRP"].Rows)
                        {
                            string id_sotr_str = string.Empty;
                            string caption = "Коригування НУ " + udrrow["codesnu"].ToString();
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);

                            // if operation aborted - break
                            if (e.Cancel == true)
                            {
                                return;
                            }

                            // An item with no rows in UDR for this department gives an empty array
                            // and zero months.
                            DataRow[] udrnucharray = filterRowsByDepartmant(this.DataSet.Tables["UDR"].Select("ID_SNU=" + udrrow["id_snu"].ToString()), udrrow["ID_DEPARTMANTS"]);
                            for (int i = 1; i <= 12; i++)
                            {
                                double s = 0;
                                foreach (DataRow curudrrow in udrnucharray)
                                {
                                    double curS = 0;
                                    double.TryParse(curudrrow["m" + i.ToString("00")].ToString(), out curS);
                                    s += curS;
                                }
                                udrrow["m" + i.ToString("00")] = s;
                            }
                            udrrow.AcceptChanges();
                        }

                        // таблица подразделений
                        DataRelation drnuch = new DataRelation("NUCHSP", this.DataSet.Tables["PODRS"].Columns["ID_DEPARTMANTS"],
                                                        this.DataSet.Tables["NUCHP"].Columns["ID_DEPARTMANTS"],
                                                        false);
                        // Relations are added only when missing, as in the DATER branch.
                        if (!this.DataSet.Relations.Contains("NUCHSP"))
                            this.DataSet.Relations.Add(drnuch);

                        DataRelation drudr = new DataRelation("UDRSP", this.DataSet.Tables["PODRS"].Columns["ID_DEPARTMANTS"],
                                                        this.DataSet.Tables["UDRP"].Columns["ID_DEPARTMANTS"],
                                                        false);

                        if (!this.DataSet.Relations.Contains("UDRSP"))
                            this.DataSet.Relations.Add(drudr);
                    }
                }
                catch (Exception ex)
                {
                    // The whole exception text, including the stack trace, is shown in a message
                    // box.
                    MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
                    // After the message, tst throws a new exception, so the failure still leaves
                    // initDataSet once the finally block has closed the connection.
                    tst();
                }
                finally
                {
                    // Only the second connection is closed here, whether the method ends normally,
                    // by cancel or by an exception.
                    curConnection.Close();
                }
            }
        }

        // оставляем только строки сотрудников указанного подразделения
        private DataRow[] filterRowsByDepartmant(DataRow[] rows, object idDepartmant)
        {
            // Keeps a row only when its employee has a SOTRS row whose department, compared as
            // text, equals idDepartmant; rows of employees missing from SOTRS are dropped.
            DataTable sotrs = this.DataSet.Tables["SOTRS"];
            // One Select on SOTRS runs per input row, so the cost grows with the number of item
            // rows times the SOTRS size.
            return rows.Where(r => sotrs.Select("ID_SOTRUDNIK=" + r["ID_SOTRUDNIK"].ToString())
                .Any(s => s["ID_DEPARTMANTS"].ToString() == idDepartmant.ToString())).ToArray();
        }

        /// <summary>
        /// Advances the shared progress counter by one, writes it and the caption into the shared
        /// args, shows them, and returns the new count for the caller to keep.
        /// </summary>
        private int makeProgressBarStepAndCaption(int progressCounter, Object sender, ProgressBar.ShowProgressArgs e, string id_sotr_str, string caption)
        {
            string fio = string.Empty;
            // With an empty id the employee lookup is skipped and only the caption is shown.
            if (!string.IsNullOrEmpty(id_sotr_str))
            {
                DataRow[] foundSotrRows = this.DataSet.Tables["SOTRS"].Select("ID_SOTRUDNIK=" + id_sotr_str);
                // The first matching SOTRS row is read without a length check, so the id has to be
                // present in SOTRS.
                fio = foundSotrRows[0]["FIO"].ToString();
            }

            // The counter is raised before it is shown, so the first step shows 1 and the last
            // shows the total.
            progressCounter++;
            e.EventsSoFar = progressCounter;
            e.Caption = caption + fio;
            pb.ShowProgress(sender, e);
            return progressCounter;
        }

        // Получить все провдки  сотрудника за период
        private System.Data.DataSet getNakFromIdSotrPeriod(string id_sotr, string dateBegin, string dateEnd)
        {
            // получаем все долларавские провдки для текущего сотрудника для текущего периода
            ForOneTableViewFilterBaseForm curform = (ForOneTableViewFilterBaseForm)this.form;
            // Requires the owning form to be a ForOneTableViewFilterBaseForm, since the cast above
            // throws otherwise.
            DataModel dmForOpen = curform.OpenSelectFunctions.getEmptyDataModelForTable("JOURNALNAK");
            FilterModel newfdmforopen = dmForOpen.getSqlTxts().createEmptyFilterModel();

            // The employee condition is set to EQUAL on JOURNALNAK.ID_SOTRUDNIK with the id text
            // as given.
            newfdmforopen["ID_SOTRUDNIK"].ALiaseTableName = "JOURNALNAK";
            newfdmforopen["ID_SOTRUDNIK"].Value = id_sotr;
            newfdmforopen["ID_SOTRUDNIK"].SqlOperation = SqlOperations.EQUAL;

            // только по этому сотруднику
            newfdmforopen["DATER"].ALiaseTableName = "JOURNALNAK";
            // LessValue takes the first day and GreaterValue the last day of the BETWEEN range on
            // DATER.
            newfdmforopen["DATER"].LessValue = dateBegin;
            newfdmforopen["DATER"].GreaterValue = dateEnd;
            newfdmforopen["DATER"].SqlOperation = SqlOperations.BETWEEN;

            // The filter model is passed by ref to the call that returns the filtered data model.
            dmForOpen = curform.OpenSelectFunctions.getDataModelWithFilterModelForTable("JOURNALNAK", ref newfdmforopen);

            // correctNuch reads the table named JOURNALNAK from the returned DataSet.
            return dmForOpen.getDataSource();
        }

        // Получить все провдки  сотрудника за период
        private System.Data.DataSet getNakFromIdSotrPeriodForDateU(string id_sotr, string dateBegin, string dateEnd)
        {
            // получаем все долларавские провдки для текущего сотрудника для текущего периода
            ForOneTableViewFilterBaseForm curform = (ForOneTableViewFilterBaseForm)this.form;
            // Same lookup as getNakFromIdSotrPeriod, but the date range is applied to DATEU
            // instead of DATER.
            DataModel dmForOpen = curform.OpenSelectFunctions.getEmptyDataModelForTable("JOURNALNAK");
            FilterModel newfdmforopen = dmForOpen.getSqlTxts().createEmptyFilterModel();

            newfdmforopen["ID_SOTRUDNIK"].ALiaseTableName = "JOURNALNAK";
            newfdmforopen["ID_SOTRUDNIK"].Value = id_sotr;
            newfdmforopen["ID_SOTRUDNIK"].SqlOperation = SqlOperations.EQUAL;

            // только по этому сотруднику
            newfdmforopen["DATEU"].ALiaseTableName = "JOURNALNAK";
            // BETWEEN on DATEU from the first day to the last day of the given range.
            newfdmforopen["DATEU"].LessValue = dateBegin;
            newfdmforopen["DATEU"].GreaterValue = dateEnd;
            newfdmforopen["DATEU"].SqlOperation = SqlOperations.BETWEEN;

            dmForOpen = curform.OpenSelectFunctions.getDataModelWithFilterModelForTable("JOURNALNAK", ref newfdmforopen);

            // correctNuchForDateU reads the JOURNALNAK table of this DataSet.
            return dmForOpen.getDataSource();
        }

        // корректировка по старшинству\отработанному времени
        private void correctNuch(DataRow row, DataSet ds)
        {

            //  2013 01.01 JOURNALNAK.DATER='01.01.2013'
            for (int i = 1; i <= 12; i++)
            {
                // Month 3 gives the quoted literal '01.03.' followed by Year, so only journal rows
                // dated on the first day of each month are matched.
                string mDateBegin = "'01." + i.ToString("00") + "." + this.Year + "'";
                double s = 0;
                // Rows must match the item and employee of the given row as well as the month
                // date, so the one employee journal set serves every item row of that employee.
                DataRow[] journalnakrows = ds.Tables["JOURNALNAK"].Select("ID_SNU="+row["id_snu"].ToString()+
                    " and ID_SOTRUDNIK=" + row["id_sotrudnik"].ToString() + " and DATER=" + mDateBegin);

                foreach (DataRow journalnakrow in journalnakrows)
                {
                    double s2 = 0;
                    // An S value that does not parse counts as 0; for example S values 100.5 and
                    // 20 for one month give 120.5.
                    double.TryParse(journalnakrow["S"].ToString(), out s2);
                    s += s2;
                }
                // Every month column is overwritten, so months with no journal rows become 0.
                row["m" + i.ToString("00")] = s;
            }
            // The recomputed months are accepted so the row is not marked as changed.
            row.AcceptChanges();
        }

        /// <summary>
        /// Same monthly summing as correctNuch, but each month is matched on DATEU.
        /// </summary>
        private void correctNuchForDateU(DataRow row, DataSet ds)
        {

            //  2013 01.01 JOURNALNAK.DATER='01.01.2013'
            for (int i = 1; i <= 12; i++)
            {
                // The month literal is built the same way as in correctNuch.
                string mDateBegin = "'01." + i.ToString("00") + "." + this.Year + "'";
                double s = 0;
                // Matches item, employee and DATEU on the first day of month i.
                DataRow[] journalnakrows = ds.Tables["JOURNALNAK"].Select("ID_SNU=" + row["id_snu"].ToString() +
                    " and ID_SOTRUDNIK=" + row["id_sotrudnik"].ToString() + " and DATEU=" + mDateBegin);

                foreach (DataRow journalnakrow in journalnakrows)
                {
                    double s2 = 0;
                    double.TryParse(journalnakrow["S"].ToString(), out s2);
                    s += s2;
                }
                // All twelve month columns are overwritten, with 0 where no row matched.
                row["m" + i.ToString("00")] = s;
            }
            row.AcceptChanges();
        }


        // Получаем значение переменной для SQL запроса
        private string getValueFromExecuteSQL(string fieldName, string sqltext)
        {
            // Returns an empty string when the query yields no rows or fails before the first
            // read.
            string result = string.Empty;
            StringBuilder sb = new StringBuilder(sqltext);
            FbCommand com = new FbCommand();

            // A null list is passed by ref to getNewConnection.
            ArrayList ar = null;
            FbConnection fconn = managerConnection.getNewConnection(ref ar);


            // The connection is opened outside the try, so an open failure propagates to the
            // caller without a message box.
            fconn.Open();
            com.Connection = fconn;
            // устанавливаем транзакцию для объекта FbCommand
            com.Transaction = com.Connection.BeginTransaction();
            // задаем текст команды
            com.CommandText = sb.ToString();
            FbDataReader fbReader = null;
            try
            {
                fbReader = com.ExecuteReader();
                while (fbReader.Read())
                {
                    // Each row overwrites the result, so the value from the last row read is
                    // returned.
                    result = fbReader[fieldName].ToString();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and the result read so far is returned.
                MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                // Closing the connection happens whether or not the read succeeded.
                fconn.Close();
            }



            return result;
        }

        /// <summary>
        /// Always throws; initDataSet calls it after showing a database error.
        /// </summary>
        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    
        // формаирование главного скл запроса
        private StringBuilder createSqlTextForGetTotalSumSnu()
        {
            // Selects each item id, its code from the getcodesnu procedure, its name and the sum
            // of s, where coalesce makes null amounts count as 0.
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select  ");
            sqlText.Append("jczp.id_snu, ");
            sqlText.Append("(select pgetcode.codesnu from getcodesnu(jczp.id_snu) pgetcode)as codesnu, ");
            sqlText.Append("s.namesnu, ");
            sqlText.Append("sum( coalesce(jczp.s,0)) as SUMSNU ");
            sqlText.Append("from ");
            // The department, position, category and rank joins are appended right after "from".
            createMainTableName(ref fdm, ref sqlText, "jczp");

            // The left join keeps items that have no snu row, with null namesnu.
            sqlText.Append("left join snu s on s.id_snu=jczp.id_snu ");

            return sqlText;
        }

        // укдержания
        private StringBuilder createSqlTextForGetUderForSotr(FilterModel filterModel)
        {
            // The base query already ends with a WHERE condition, so typeWhere 1 makes the filters
            // start with "and".
            StringBuilder sqlText = createSqlTextForGetSNuForSotr(filterModel);

            addConstrainToWhereExpression(ref filterModel, ref sqlText, 1);

            // Only codes below 2000 are kept; a codesnu equal to 2000 lands in neither UDR nor
            // NUCH.
            sqlText.Append(" and  jczp.codesnu < 2000 ");
            sqlText.Append(" group by jczp.id_sotrudnik,jczp.id_snu,s.codesnu, s.namesnu");
            // Ordering by employee id keeps each employee's rows together, which the per-employee
            // journal cache in initDataSet depends on.
            sqlText.Append(" order by jczp.id_sotrudnik asc, s.codesnu desc");
            return sqlText;
        }

        // укдержания
        private StringBuilder createSqlTextForGetUderForPodr(FilterModel filterModel)
        {
            // Built on the department base query, so rows carry ID_DEPARTMANTS instead of an
            // employee id.
            StringBuilder sqlText = createSqlTextForGetSNuForPodr(filterModel);

            addConstrainToWhereExpression(ref filterModel, ref sqlText, 1);

            sqlText.Append(" and  jczp.codesnu < 2000 ");
         
            // Grouping by department and item gives one UDRP row per item per department.
            sqlText.Append(" group by sotr.ID_DEPARTMANTS, jczp.id_snu,s.codesnu, s.namesnu");
            
            // Higher item codes come first within a department.
            sqlText.Append(" order by sotr.ID_DEPARTMANTS, s.codesnu desc");
            return sqlText;
        }

        /// <summary>
        /// Appends an exclusion of items whose snu group is in certain type groups, and does so
        /// only when ISPREDPERIODCALC contains "YES", CALCDATE is set and ISONLYNOTPAYD contains
        /// "YES".
        /// </summary>
        private static void addSnuConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            string isprednuch = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            string calcdate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            if (!string.IsNullOrEmpty(isprednuch) && isprednuch.Contains("YES") && !string.IsNullOrEmpty(calcdate))
            {
                string isonlynotpayd = FilterModel.getConstrainFromFilterModel("ISONLYNOTPAYD", filterModel);
                if (!string.IsNullOrEmpty(isonlynotpayd))
                {
                    if (isonlynotpayd.Contains("YES"))
                    {
                        // The clause starts with "and", so the SQL text must already hold a WHERE
                        // condition.
                        sqlText.Append(" and (");
                        sqlText.Append(" jczp.codesnu not in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) ");
                        sqlText.Append(" )");

                    }

                }

            }
        }
        // начисления
        private StringBuilder createSqlTextForGetNuchForSotr(FilterModel filterModel)
        {
            // Same base query and filters as for deductions, but for codes above 2000.
            StringBuilder sqlText = createSqlTextForGetSNuForSotr(filterModel);
            addConstrainToWhereExpression(ref filterModel, ref sqlText, 1);


            sqlText.Append(" and  jczp.codesnu > 2000 ");
            sqlText.Append(" group by jczp.id_sotrudnik,jczp.id_snu,s.codesnu, s.namesnu");
            // Ascending code within each employee; the employee order is what the journal cache
            // needs.
            sqlText.Append(" order by jczp.id_sotrudnik asc, s.codesnu");
            return sqlText;
        }

        // начисления
        private StringBuilder createSqlTextForGetNuchForPodr(FilterModel filterModel)
        {
           
            // Department base query with the same filters, for codes above 2000.
            StringBuilder sqlText = createSqlTextForGetSNuForPodr(filterModel);
            addConstrainToWhereExpression(ref filterModel, ref sqlText, 1);


            sqlText.Append(" and  jczp.codesnu > 2000 ");

            // One NUCHP row per item per department.
            sqlText.Append(" group by sotr.ID_DEPARTMANTS, jczp.id_snu,s.codesnu, s.namesnu");
    
            sqlText.Append(" order by sotr.ID_DEPARTMANTS, s.codesnu");
            return sqlText;
        }

        // выбрать все СНУ у сотрудника
        private StringBuilder createSqlTextForGetSNuForSotr(FilterModel filterModel)
        {
            // ISDATER picks the date column of the WHERE clause the same way initDataSet picks its
            // journal lookups, so the rows here and the totals later match on the same date.
            string isonedatenak = FilterModel.getConstrainFromFilterModel("ISDATER", filterModel);

            // Quotes inside Year are doubled before it is put into the SQL literal.
            string dateBegin = "01.01." + escapeSqlString(this.Year);
            string dateEnd = "31.12." + escapeSqlString(this.Year);

            dateBegin = "'" + dateBegin + "'";
            dateEnd = "'" + dateEnd + "'";


            StringBuilder sqlText = new StringBuilder();

            // The distinct list yields one row per employee and item found in the journal for the
            // year.
            sqlText.Append("select distinct jczp.id_sotrudnik,jczp.id_snu,s.codesnu, s.namesnu, ");
            // Twelve zero columns m01 to m12 give NUCH and UDR their month columns, which
            // correctNuch and correctNuchForDateU overwrite later.
            sqlText.Append(" (0.00) as m01, ");
            sqlText.Append(" (0.00) as m02, ");
            sqlText.Append(" (0.00) as m03, ");
            sqlText.Append(" (0.00) as m04, ");
            sqlText.Append(" (0.00) as m05, ");
            sqlText.Append(" (0.00) as m06, ");
            sqlText.Append(" (0.00) as m07, ");
            sqlText.Append(" (0.00) as m08, ");
            sqlText.Append(" (0.00) as m09, ");
            sqlText.Append(" (0.00) as m10, ");
            sqlText.Append(" (0.00) as m11, ");
            sqlText.Append(" (0.00) as m12 ");
            // Left joins keep journal rows whose employee or department is missing, but the
            // department filters then compare against null and drop them.
            sqlText.Append(" from journalnak jczp left join sotrudnik sotr on sotr.id_sotrudnik=jczp.id_sotrudnik left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");

            if (isonedatenak == "1")
            {
                // s.id_snu>0 also drops journal rows with no matching snu row, since the left join
                // gives null and null>0 is not true.
                sqlText.Append(" where (jczp.dater>=" + dateBegin + ") and (jczp.dater<=" + dateEnd + ") and s.id_snu>0 ");
            }
            else
            {
                sqlText.Append(" where (jczp.dateu>=" + dateBegin + ") and (jczp.dateu<=" + dateEnd + ") and s.id_snu>0 ");
            }

            // The returned text ends inside the WHERE clause so callers can append "and"
            // conditions, grouping and ordering.
            return sqlText;
        }

        // выбрать все СНУ у сотрудника
        private StringBuilder createSqlTextForGetSNuForPodr(FilterModel filterModel)
        {
            // Same as the employee version, but the rows are keyed by the employee's department.
            string isonedatenak = FilterModel.getConstrainFromFilterModel("ISDATER", filterModel);

            string dateBegin = "01.01." + escapeSqlString(this.Year);
            string dateEnd = "31.12." + escapeSqlString(this.Year);
            
            dateBegin = "'" + dateBegin + "'";
            dateEnd = "'" + dateEnd + "'";


            StringBuilder sqlText = new StringBuilder();

            // The distinct list yields one row per department and item found in the journal for
            // the year.
            sqlText.Append("select distinct sotr.ID_DEPARTMANTS, jczp.id_snu,s.codesnu, s.namesnu, ");
            sqlText.Append(" (0.00) as m01, ");
            sqlText.Append(" (0.00) as m02, ");
            sqlText.Append(" (0.00) as m03, ");
            sqlText.Append(" (0.00) as m04, ");
            sqlText.Append(" (0.00) as m05, ");
            sqlText.Append(" (0.00) as m06, ");
            sqlText.Append(" (0.00) as m07, ");
            sqlText.Append(" (0.00) as m08, ");
            sqlText.Append(" (0.00) as m09, ");
            sqlText.Append(" (0.00) as m10, ");
            sqlText.Append(" (0.00) as m11, ");
            sqlText.Append(" (0.00) as m12 ");
            // Journal rows are linked to a department through the employee's current department in
            // sotrudnik.
            sqlText.Append(" from journalnak jczp left join sotrudnik sotr on sotr.id_sotrudnik=jczp.id_sotrudnik left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");

            if (isonedatenak == "1")
            {
                // DATER range for the year when ISDATER is "1".
                sqlText.Append(" where (jczp.dater>=" + dateBegin + ") and (jczp.dater<=" + dateEnd + ") and s.id_snu>0 ");
            }
            else
            {
                // DATEU range for the year otherwise.
                sqlText.Append(" where (jczp.dateu>=" + dateBegin + ") and (jczp.dateu<=" + dateEnd + ") and s.id_snu>0 ");
            }

            return sqlText;
        }

        // формаирование главного скл запроса
        private StringBuilder createSqlTextForMainTaibleInReportForSotr(FilterModel filterModel, string Year)
        {
            // Both SOTRS and PODRS are read from sotrudnik with the same joins and filter rule.
            string sourcefinance = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", fdm);

            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select distinct ");
            sqlText.Append(" sotr.id_sotrudnik,sotr.tabnumber,sotr.idcode,sotr.fio,p.namepositions, kat.namekategory, rnk.namerank , sotr.BEGWORKDATE, sotr.ENDWORKDATE, ");
            // The period bounds come back as text columns with the first and last day of Year.
            sqlText.Append(" '01.01." + escapeSqlString(Year) + "' as begindateperiod, '31.12." + escapeSqlString(Year) + "' as enddateperiod, ");
            sqlText.Append(" dep.ID_DEPARTMANTS,dep.codedep,dep.namedep ");


            sqlText.Append(" from sotrudnik sotr ");
            // Adds the department, position, category and rank joins under the aliases dep, p, kat
            // and rnk.
            createMainTableName(ref filterModel, ref sqlText, "jc");
            // проверим условия по подразделению
            string isonedepartmant = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            // The WHERE clause, and with it every filter, including the list and category filters,
            // is added only when one of these two flags contains "YES".
            string isonesotrudnik = FilterModel.getConstrainFromFilterModel("ISONESOTRUDNIK", filterModel);

            if ( isonedepartmant.Contains("YES") || isonesotrudnik.Contains("YES") )
            {
                // typeWhere 1 makes every appended clause start with "and", so they can follow
                // the always-true WHERE condition.
                sqlText.Append(" where 1=1 ");
                addConstrainToWhereExpression(ref filterModel, ref sqlText, 1);
            }



            string isFIOorder = FilterModel.getConstrainFromFilterModel("ISFIOORDER", filterModel);
            if (string.IsNullOrEmpty(isFIOorder))
            {
                // Without ISFIOORDER, employees are ordered by department code, then personnel
                // number, category code and rank.
                sqlText.Append(" order by dep.codedep, sotr.tabnumber, kat.codekategory,rnk.nrank ");
            }
            else
            {
                // Any non-empty ISFIOORDER value sorts by department code and then by FIO.
                sqlText.Append(" order by dep.codedep, sotr.fio");
            }

            // The employee rows are the ones filterRowsByDepartmant and the progress captions look
            // up.
            return sqlText;
        }

        // формаирование главного скл запроса
        private StringBuilder createSqlTextForMainTaibleInReportForPodr(FilterModel filterModel, string Year)
        {
            string sourcefinance = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", fdm);

            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select distinct ");
            // Only the period literals and the department columns are selected, so distinct gives
            // one row per department that has at least one matching employee.
            sqlText.Append(" '01.01." + escapeSqlString(Year) + "' as begindateperiod, '31.12." + escapeSqlString(Year) + "' as enddateperiod, ");
            sqlText.Append(" dep.ID_DEPARTMANTS,dep.codedep,dep.namedep ");


            sqlText.Append(" from sotrudnik sotr ");
            // The joins are the same as for SOTRS, so PODRS departments and SOTRS departments come
            // from the same employees.
            createMainTableName(ref filterModel, ref sqlText, "jc");
            // проверим условия по подразделению
            string isonedepartmant = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string isonesotrudnik = FilterModel.getConstrainFromFilterModel("ISONESOTRUDNIK", filterModel);

            // Filters are added under the same flags as for SOTRS, so a single employee filter
            // leaves only that employee's department.
            if (isonedepartmant.Contains("YES") || isonesotrudnik.Contains("YES"))
            {
                sqlText.Append(" where 1=1 ");
                addConstrainToWhereExpression(ref filterModel, ref sqlText, 1);
            }



            string isFIOorder = FilterModel.getConstrainFromFilterModel("ISFIOORDER", filterModel);
            if (string.IsNullOrEmpty(isFIOorder))
            {
                // Both branches order by department code only.
                sqlText.Append(" order by dep.codedep ");
            }
            else
            {
                sqlText.Append(" order by dep.codedep");
            }

            // PODRS is the parent table of the NUCHSP and UDRSP relations.
            return sqlText;
        }


        // Добавляем коанстрейн 
        //  typeWhere 1 - значит нет слова where в выражении
        //  0- есть слово where в выражении
        private void addConstrainToWhereExpression(ref FilterModel filterModel, ref StringBuilder sqlText, int typeWhere)
        {
            // typeWhere reaches only the employee and department id clauses; the list and category
            // clauses always start with "and".
            addAndSotrudnikIdConstrain(ref filterModel, ref sqlText, typeWhere);
            addAndDepartmantIdConstrain(ref filterModel, ref sqlText, typeWhere);
            // Clauses are appended in a fixed order: employee id, department id, department code
            // list, personnel number list, category.
            addAndDepartmantCodeListConstrain(ref filterModel, ref sqlText);
            addAndSotrudnikCodeListConstrain(ref filterModel, ref sqlText);
            addAndKategorySotrudnikIdConstrain(ref filterModel, ref sqlText);
        }

      
        // добавим контрейн для категории сотрудника
        private void addAndKategorySotrudnikIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // The category clause is added only when ISONEKATSOTRUDNIK contains "YES" and
            // ID_KATEGORY is set.
            string isSotrudnikId = FilterModel.getConstrainFromFilterModel("ISONEKATSOTRUDNIK", filterModel);
            string sotrudnikId = FilterModel.getConstrainFromFilterModel("ID_KATEGORY", filterModel);
            if (!string.IsNullOrEmpty(isSotrudnikId) && !string.IsNullOrEmpty(sotrudnikId))
            {
                if (isSotrudnikId.Contains("YES"))
                {
                    sqlText.Append(" and (");
                    // A value that is not a number becomes NULL, and "= NULL" matches no rows.
                    sqlText.Append(" sotr.id_kategory = " + toSqlNumber(sotrudnikId));
                    sqlText.Append(" )");
                }
            }

        }

        // добавим контрейн для кода сотрудника
        private static void addAndSotrudnikIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText, int typeWhere)
        {
            // The employee clause is added only when ISONESOTRUDNIK contains "YES" and
            // ID_SOTRUDNIK is set.
            string isSotrudnikId = FilterModel.getConstrainFromFilterModel("ISONESOTRUDNIK", filterModel);
            string sotrudnikId = FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel);
            if (!string.IsNullOrEmpty(isSotrudnikId) && !string.IsNullOrEmpty(sotrudnikId))
            {
                if (isSotrudnikId.Contains("YES"))
                {

                    // typeWhere 0 writes the condition with no leading "and"; the other value
                    // prefixes "and".
                    if (typeWhere == 0)
                    {
                        sqlText.Append(" (");
                        sqlText.Append(" sotr.ID_SOTRUDNIK = " + toSqlNumber(sotrudnikId));
                        sqlText.Append(" )");
                    }
                    else
                    {
                        sqlText.Append(" and (");
                        sqlText.Append(" sotr.ID_SOTRUDNIK = " + toSqlNumber(sotrudnikId));
                        sqlText.Append(" )");
                    }
                }
            }

        }

        // добавим контрейн для списка табельных номеров сотруднеков
        private static void addAndSotrudnikCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // The personnel number list comes from TABNUMLIST as comma-separated text.
            string isSotrudnikList = FilterModel.getConstrainFromFilterModel("ISSOTRUDNIKLIST", filterModel);
            string sotrudnikList = FilterModel.getConstrainFromFilterModel("TABNUMLIST", filterModel);

            if (!string.IsNullOrEmpty(isSotrudnikList) && !string.IsNullOrEmpty(sotrudnikList))
            {
                // Empty entries are removed, so "5,,7" gives 5 and 7 and a lone "," gives no
                // entries and no clause.
                string[] curlist = sotrudnikList.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (isSotrudnikList.Contains("YES") && curlist.Length > 0)
                {
                    sqlText.Append(" and (");
                    // Each entry goes through toSqlNumber, so "5, 7" becomes "in (5,7)" and a
                    // non-number becomes NULL inside the list.
                    StringBuilder sb = new StringBuilder(toSqlNumber(curlist[0]));
                    for (int i = 1; i < curlist.Length; i++)
                    {
                        sb.Append(",");
                        sb.Append(toSqlNumber(curlist[i]));
                    }

                    // The clause compares sotr.tabnumber with the list; an all-NULL list matches
                    // no employee.
                    sqlText.Append(" sotr.tabnumber in (" + sb.ToString() + ")");

                    sqlText.Append(" )");
                }
            }

        }

        // добавим контрейн для списка кодов подразделений
        private static void addAndDepartmantCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // The department code list comes from CODEDEPLIST as comma-separated text.
            string isDepartmantList = FilterModel.getConstrainFromFilterModel("ISDEPARTMANTSLIST", filterModel);
            string departmantList = FilterModel.getConstrainFromFilterModel("CODEDEPLIST", filterModel);

            if (!string.IsNullOrEmpty(isDepartmantList) && !string.IsNullOrEmpty(departmantList))
            {
                // Splitting drops empty entries the same way as for personnel numbers.
                string[] curlist = departmantList.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (isDepartmantList.Contains("YES") && curlist.Length > 0)
                {
                    sqlText.Append(" and (");
                    StringBuilder sb = new StringBuilder(toSqlNumber(curlist[0]));
                    for (int i = 1; i < curlist.Length; i++)
                    {
                        sb.Append(",");
                        sb.Append(toSqlNumber(curlist[i]));
                    }

                    // Codes are matched against dep.codedep as numbers, for example "3,12" gives
                    // "in (3,12)".
                    sqlText.Append(" dep.codedep in (" + sb.ToString() + ")");

                    sqlText.Append(" )");
                }
            }

        }

        // добавим контрейн для кода подразделения
        private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText, int typeWhere)
        {
            // The department clause is added only when ISONEDEPARTMANT contains "YES" and
            // ID_DEPARTMANTS is set.
            string isDepartmantId = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string departmantId = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            if (!string.IsNullOrEmpty(isDepartmantId) && !string.IsNullOrEmpty(departmantId))
            {
                if (isDepartmantId.Contains("YES"))
                {
                    // typeWhere chooses between a bare condition and one prefixed with "and", as
                    // for the employee clause.
                    if (typeWhere == 0)
                    {
                        sqlText.Append(" (");
                        sqlText.Append(" dep.id_departmants = " + toSqlNumber(departmantId));
                        sqlText.Append(" )");
                    }
                    else
                    {
                        sqlText.Append(" and (");
                        sqlText.Append(" dep.id_departmants = " + toSqlNumber(departmantId));
                        sqlText.Append(" )");
                    }
                }
            }
        }

        // добавим контрейн для кода подразделения
        private static string getDepartmantIdConstrain(ref FilterModel filterModel)
        {
            // Returns the chosen department id under the same rule as addAndDepartmantIdConstrain,
            // or an empty string.
            string isDepartmantId = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string departmantId = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            if (!string.IsNullOrEmpty(isDepartmantId) && !string.IsNullOrEmpty(departmantId))
            {
                if (isDepartmantId.Contains("YES"))
                {
                    return departmantId;
                }
            }
            return string.Empty;
        }

        // добавим контрейн для кода финансирования
        private static string getSFinIdConstrain(ref FilterModel filterModel)
        {
            // Returns ID_SOURCEFINANCE when USESOURCEFINANCE contains "YES" and both values are
            // set, otherwise an empty string.
            string isDepartmantId = FilterModel.getConstrainFromFilterModel("USESOURCEFINANCE", filterModel);
            string departmantId = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel);
            if (!string.IsNullOrEmpty(isDepartmantId) && !string.IsNullOrEmpty(departmantId))
            {
                if (isDepartmantId.Contains("YES"))
                {
                    return departmantId;
                }
            }
            return string.Empty;
        }


        // добавим контрейн для Источника финансирования
        private static void addAndSfinIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // Appends the financing source clause under the same flag rule; it refers to the alias
            // sfin, so the SQL text it is added to must define that alias.
            string isSFinId = FilterModel.getConstrainFromFilterModel("USESOURCEFINANCE", filterModel);
            string SFinId = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel);
            if (!string.IsNullOrEmpty(isSFinId) && !string.IsNullOrEmpty(SFinId))
            {
                if (isSFinId.Contains("YES"))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" sfin.ID_SOURCEFINANCE = " + toSqlNumber(SFinId));
                    sqlText.Append(" )");
                }
            }
        }

        // приводим значение к числу для безопасной вставки в SQL запрос
        private static string toSqlNumber(string value)
        {
            // Parses with NumberStyles.Number and the invariant culture, so a sign, a "." decimal
            // point, "," group separators and surrounding spaces are accepted.
            decimal number;
            if (value != null && decimal.TryParse(value.Trim(), System.Globalization.NumberStyles.Number,
                                                  System.Globalization.CultureInfo.InvariantCulture, out number))
            {
                // For example " 7 " gives "7" and "1,000" gives "1000", always with "." as the
                // decimal point.
                return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            // Null or text that is not a number gives the SQL word NULL, so the comparison it goes
            // into matches nothing.
            return "NULL";
        }

        // экранируем кавычки в строковом литерале SQL запроса
        private static string escapeSqlString(string value)
        {
            // Doubles each single quote, so a'b becomes a''b inside a quoted SQL literal; null
            // stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        // Формируем таблицы для запроса по нуждам аналитики
        private static void createMainTableName(ref FilterModel filterModel, ref StringBuilder sqlText, string mainTableSecondName)
        {
            // All joins hang off the alias sotr, so the text before them must define it.
            sqlText.Append("left join departmants dep on dep.id_departmants=sotr.id_departmants ");


            // Left joins keep employees with no position, category or rank, with null in those
            // columns.
            sqlText.Append("left join positions p on p.id_positions=sotr.id_positions ");
            sqlText.Append("left join kategory kat on kat.id_kategory=sotr.id_kategory ");
            sqlText.Append("left join rank rnk on rnk.id_rank=sotr.id_rank ");
        }


    }



}
