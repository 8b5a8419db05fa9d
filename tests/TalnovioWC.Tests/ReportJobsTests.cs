/*
 * Integration tests that run the program's report and export classes against a live Firebird WC
 * database and check the data sets, table rows, files and message texts they produce. Most tests
 * start from NfzpReportTests.WithCalculatedEmployee, which passes in a connection, a department
 * id, an employee id and the month. They then add rows with sql, build a FilterModel from name and
 * value pairs with filter, and fill a report through a small subclass that exposes the protected
 * initDataSet. Window-driven jobs get their coordination system and sign-in from openSelect. Their
 * private handlers are invoked by reflection through click, and pressAndAnswer closes their
 * message boxes and previews from a polling thread. Rows a test inserts are deleted in finally
 * blocks, found again by the ids that the inserts returned or by the marker codes the test gave
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Xunit;

namespace TalnovioWC.Tests
{
    /// <summary>
    /// The reports and statutory exports on the calculation of an employee on a salary
    /// of 20000 (NfzpReportTests.WithCalculatedEmployee): the payroll sheet No. 1 (WC/Reports/FormP50), the
    /// personification's table 6 (WC/Personifdoc), the certificate for the declaration (WC/Report/SpravkaForDeclaraciya2), the 1DF report
    /// (WC/Report/DF) and its export (WC/Reports/_DFExportToDbf), the register of posted payments (WC/Reports/PaydSums), the report of the yearly
    /// PIT recalculation (WC/Reports/RecalcPn), and the DBF templates the exports copy.
    /// </summary>
    public class ReportJobsTests
    {
        /// <summary>
        /// Exposes the payroll sheet's protected initDataSet and the codes of the accrual and
        /// deduction columns it picked (listNach, listUderj), so a test can fill the data without
        /// showing or printing the report.
        /// </summary>
        private class SheetNo1 : Talnovio.WC.Reports.FormP50.ReportFormP50
        {
            /// <summary>
            /// Passes the template file name and the data set name REPORTDATASET to the base
            /// constructor; the null arguments are passed as they stand.
            /// </summary>
            public SheetNo1(ManagerConnectionSystem c, FilterModel f, Form owner)
                : base(c, f, "FormP50.rst", null, "REPORTDATASET", null, owner) { }
            /// <summary>
            /// Runs initDataSet first and then returns the DataSet property, so the caller gets the
            /// set in the state initDataSet left it.
            /// </summary>
            public DataSet Fill() { initDataSet(); return DataSet; }
            /// <summary>
            /// A deferred LINQ projection: the codes are read only when the sequence is enumerated,
            /// so an assertion made after Fill sees the lists that Fill built.
            /// </summary>
            public IEnumerable<string> Accruals { get { return listNach.Select(c => c.codeSnu); } }
            public IEnumerable<string> Deductions { get { return listUderj.Select(c => c.codeSnu); } }
        }

        /// <summary>
        /// Same wrapper for the memorial order No. 5 report: exposes initDataSet and hands back the
        /// filled DataSet.
        /// </summary>
        private class Mo5Order : Talnovio.WC.Mo5.ReportMO5
        {
            public Mo5Order(ManagerConnectionSystem c, FilterModel f, Form owner)
                : base(c, f, "MO5.rst", null, "REPORTDATASET", null, owner) { }
            public DataSet Fill() { initDataSet(); return DataSet; }
        }

        /// <summary>
        /// Same wrapper for the by-department memorial order No. 5 report, whose data set carries
        /// the DEPARTMANTS table and its SFIN child relation.
        /// </summary>
        private class Mo5ByDepartment : Talnovio.WC.Reports.SourceFinMO5.ReportSourceFinMO5Dep
        {
            public Mo5ByDepartment(ManagerConnectionSystem c, FilterModel f, Form owner)
                : base(c, f, "MO5Dep.rst", null, "REPORTDATASET", null, owner) { }
            public DataSet Fill() { initDataSet(); return DataSet; }
        }

        /// <summary>
        /// Builds a filter model from alternating column names and values, for example
        /// filter("REPDATE", d, "SHOWNULLS", "YES") gives two columns.
        /// </summary>
        private static FilterModel filter(params string[] pairs)
        {
            // The FormP50 filter model class is used as a plain container for every report in this
            // file, not only for the payroll sheet.
            FilterModel fm = new Talnovio.WC.Reports.FormP50.ReportFormP50FilterModel();
            // Takes the arguments two at a time; an odd last name has no value and is dropped, and
            // filter() with no arguments gives an empty model, as CreateCashDocForm receives
            // below.
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                // Every column is typed VARCHAR with length 300, so ids, flags and dates all
                // travel as text, and dates are in the current culture's short date format.
                ColumValueFilterInfo c = new ColumValueFilterInfo(pairs[i], "VARCHAR", 300);
                c.Value = pairs[i + 1];
                fm.Add(c);
            }
            return fm;
        }

        /// <summary>
        /// The calculated employee (NfzpReportTests.WithCalculatedEmployee) paid in the month from a second
        /// source too: an accrual of 5000 under a new source; check gets that source's id.
        /// </summary>
        private static void withEmployeeOfTwoSources(Action<ManagerConnectionSystem, int, int, DateTime, int> check)
        {
            // Wraps the calculated employee so that each check sees a second funding source with a
            // journal row already in place, and both are removed afterwards.
            NfzpReportTests.WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                // The insert returns the generated source id, which is cast straight to int and
                // then used for the journal row, for the cleanup and for the check.
                int idSource = (int)sql(wc, "insert into SOURCEFINANCE (CODESOURCE, NAMESOURCE, MODEL_ID, USER_ID) values ('T99', 'Спецфонд T99', 0, 1) returning ID_SOURCEFINANCE");
                try
                {
                    // The insert-select copies ID_SNU and CODESNU from the SNU row with code 2010
                    // and uses @P1 for both dates; if no such SNU row exists, nothing is inserted
                    // and the check runs without the second source's accrual.
                    sql(wc, "insert into JOURNALCALCZP (ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, ID_SOURS, MODEL_ID, USER_ID) select @P0, ID_SNU, CODESNU, @P1, @P1, 5000, @P2, 0, 1 from SNU where CODESNU = 2010", id, month, idSource);
                    // The check runs inside try, so the source and its journal rows are deleted
                    // even when an assertion fails.
                    check(wc, idDep, id, month, idSource);
                }
                finally
                {
                    // Journal rows go first because they point to the source by ID_SOURS; deleting
                    // by the new source id removes only the rows this helper added.
                    sql(wc, "delete from JOURNALCALCZP where ID_SOURS = @P0", idSource);
                    sql(wc, "delete from SOURCEFINANCE where ID_SOURCEFINANCE = @P0", idSource);
                }
            });
        }

        /// <summary>The program's coordination of the WC base, signed in as ADMIN, as MainForm builds it.</summary>
        private static IOpenSelect openSelect(ManagerConnectionSystem wc, Form owner, out IManagerCoordinationSystem mcs, out AutorisationSystem autorisationSys)
        {
            // The error list is required by the connection and sign-in calls as a ref argument;
            // its contents are not checked here.
            ArrayList error = new ArrayList();
            ManagerConnectionSystem adm = new ManagerConnectionSystem();
            // A second connection configured for the ADM database, where the sign-in and the
            // preload table list are read.
            ManagerConnectionSystem.ConfigManagerConnectionForDataBase(ref adm, "ADM");
            autorisationSys = new AutorisationSystem();
            // Signs in as ADMIN; a false result fails the test at once instead of letting later
            // windows open without rights.
            Assert.True(autorisationSys.Autorisation(adm.getNewOpenConnection(ref error), "ADMIN", "admin", ref error));
            // A coordination system on the ADM connection, used only to look up which tables the
            // WC list windows preload.
            IManagerCoordinationSystem preload = new ManagerCoordinationSystem(ref adm);
            string[] preloadTables = CommonListWindowForTables.getPreloadTables(ref autorisationSys, ref preload, "WC");
            // The coordination system on the WC connection that the tests pass to windows and
            // reports; it is handed back through mcs together with the sign-in.
            mcs = new ManagerCoordinationSystem(ref wc, ref autorisationSys, preloadTables);
            // The open-select object is built over the given owner form, so the windows it opens
            // are owned by that form.
            return new DefaultIOpenSelectRelease(owner, mcs, autorisationSys);
        }

        // One statement with parameters @P0.. in a transaction of its own; the other job tests use it too.
        internal static object sql(ManagerConnectionSystem wc, string text, params object[] values)
        {
            // The error list is passed by ref to getNewConnection and is not read afterwards.
            ArrayList error = new ArrayList();
            using (FbConnection c = wc.getNewConnection(ref error))
            {
                // The connection is opened here, because a transaction can only begin on an open
                // connection.
                c.Open();
                using (FbTransaction tr = c.BeginTransaction())
                {
                    // The command is bound to both the connection and the transaction, so the
                    // commit below covers its work.
                    FbCommand cmd = new FbCommand(text, c, tr);
                    // Parameters are named by position: values (id, month, idSource) become @P0,
                    // @P1 and @P2, and the statement text must use those names.
                    for (int i = 0; i < values.Length; i++)
                        cmd.Parameters.AddWithValue("@P" + i, values[i]);
                    // ExecuteScalar returns the first column of the first row, for example the new
                    // id of an insert with returning, or null for an update or delete that returns
                    // nothing.
                    object result = cmd.ExecuteScalar();
                    // Committing before returning makes the change visible to the next call's
                    // separate connection; an exception thrown earlier skips the commit.
                    tr.Commit();
                    return result;
                }
            }
        }

        private static DataTable rows(ManagerConnectionSystem wc, string text, params object[] values)
        {
            ArrayList error = new ArrayList();
            using (FbConnection c = wc.getNewConnection(ref error))
            {
                // The connection is not opened here; the data adapter opens a closed connection
                // for Fill and closes it again afterwards.
                FbDataAdapter a = new FbDataAdapter(text, c);
                for (int i = 0; i < values.Length; i++)
                    a.SelectCommand.Parameters.AddWithValue("@P" + i, values[i]);
                DataTable t = new DataTable();
                // Fill creates the table's columns from the query's result, so callers index rows
                // by the database column names.
                a.Fill(t);
                return t;
            }
        }

        /// <summary>Runs a private handler of a window (its OK button) as the click does.</summary>
        internal static void click(Form window, string handler)
        {
            // Looks up an instance method that is not public, by name, on the window's runtime
            // type, and invokes it with a null sender and EventArgs.Empty; a misspelled name makes
            // GetMethod return null and the Invoke then throws NullReferenceException.
            window.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(window, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Presses a DBF export's button (or runs press) and answers its message boxes; returns the
        /// texts they showed (Mono's message box keeps its text in msgbox_text).
        /// </summary>
        internal static List<string> pressAndAnswer(Form export, Action press = null)
        {
            // Texts of the message boxes in the order they were found; filled on the helper thread
            // and read only after that thread has been joined.
            List<string> shown = new List<string>();
            // Forms already handled, so a box or preview whose Close is still pending is not read
            // or closed a second time on the next poll.
            HashSet<Form> answered = new HashSet<Form>();
            // The helper thread's stop signal; it is set in the finally below, once the press has
            // returned.
            bool done = false;
            // The helper thread polls the open forms while the calling thread is blocked inside
            // the press, for example in a modal ShowDialog.
            Thread answer = new Thread(() =>
            {
                while (!done)
                {
                    // Polls every 100 ms, so each box stays open for up to about one interval
                    // before it is answered.
                    Thread.Sleep(100);
                    // Message boxes are found by the type name MessageBoxForm, because that type
                    // is not referenced directly here.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !answered.Contains(f));
                    // A report preview window is closed too, so that a report which shows its
                    // preview does not block the press.
                    Form preview = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is PerpetuumSoft.Reporting.View.PreviewForm && !answered.Contains(f));
                    if (preview != null)
                    {
                        answered.Add(preview);
                        // BeginInvoke queues the Close on the form's UI thread; the modal loop
                        // that the press is waiting in pumps messages, so the close runs there and
                        // control returns to the press.
                        preview.BeginInvoke(new MethodInvoker(preview.Close));
                    }
                    if (box != null)
                    {
                        answered.Add(box);
                        // The text is read by reflection from the box's private msgbox_text field
                        // before the box is closed.
                        shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.BeginInvoke(new MethodInvoker(box.Close));
                    }
                }
            });
            // Started before the press, so a box that opens at once is already being watched for.
            answer.Start();
            try
            {
                // With no press action, the export window's own btnExport_Click handler is run
                // through click.
                if (press == null)
                    click(export, "btnExport_Click");
                else
                    press();
            }
            finally
            {
                // Runs even if the press throws, so the polling loop always stops.
                done = true;
                // Join waits for the last poll to finish, after which the shown list is no longer
                // written and can be returned.
                answer.Join();
            }
            return shown;
        }

        /// <summary>
        /// Sets a date box on a window by the name of its private field, as a user typing a date
        /// would.
        /// </summary>
        private static void setDate(Form window, string box, DateTime date)
        {
            // The field is read by reflection and cast to DateTextBox; a wrong field name makes
            // GetField return null, and GetValue on it throws.
            DateTextBox.DateTextBox b = (DateTextBox.DateTextBox)window.GetType()
                .GetField(box, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
            // The date is written as a short date string in the current culture, the same format
            // that filter uses for dates.
            b.TextValue = date.ToShortDateString();
        }

        [Fact]
        public void PayrollSheetNo1HasTheAccrualAndDeductionColumns()
        {
            // One employee with a calculated month in the department idDep, which the filter below
            // limits the sheet to.
            NfzpReportTests.WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                using (Form owner = new Form())
                {
                    // Filter for one department and the calculation month, with sources,
                    // categories, sex, accrual codes and allowances turned off, and rows with
                    // nulls shown.
                    FilterModel fm = filter("REPDATE", month.ToShortDateString(), "ISONEDEPARTMANT", "YES",
                        "ID_DEPARTMANTS", idDep.ToString(), "USESOURCEFINANCE", "NO", "ISONEKATEGORY", "NO",
                        "USESEX", "NO", "USESNU", "NO", "ISFIOORDER", "", "USETBLALWS", "NO", "SHOWNULLS", "YES");
                    // The employee's rank, whose id is that of no category, is named on its row.
                    sql(wc, "update or insert into RANK (ID_RANK, NRANK, NAMERANK, MODEL_ID, USER_ID) values (9923, '9923', 'Ранг 9923', 0, 1) matching (ID_RANK)");
                    // The employee is moved to that rank so its name should appear on the
                    // employee's row of the sheet.
                    sql(wc, "update SOTRUDNIK set ID_RANK = 9923 where ID_SOTRUDNIK = @P0", id);
                    SheetNo1 sheet = new SheetNo1(wc, fm, owner);
                    // Fill runs initDataSet, which also builds the accrual and deduction column
                    // lists read just below.
                    DataSet ds = sheet.Fill();
                    // The rank is deleted once the sheet is filled, before the assertions, which
                    // only read the data set already in memory.
                    sql(wc, "delete from RANK where ID_RANK = 9923");
                    // Code 2010 must be one of the accrual columns and 681 one of the deduction
                    // columns; the row's SUMSNU columns below are named after these codes.
                    Assert.Contains("2010", sheet.Accruals);
                    Assert.Contains("681", sheet.Deductions);
                    // Select filters the FORMP50 table by employee id, and Single requires exactly
                    // one row for that employee.
                    DataRow row = ds.Tables["FORMP50"].Select("ID_SOTRUDNIK = " + id).Single();
                    Assert.Equal(20000.0, Convert.ToDouble(row["SUMSNU2010"]));
                    // 3600 is 18 % of the 20000 salary.
                    Assert.Equal(3600.0, Convert.ToDouble(row["SUMSNU681"]));
                    Assert.Equal("Ранг 9923", row["NAMERANK"]);
                }
            });
        }

        /// <summary>
        /// The personification document's "Сформувати список" (CreateDataFromPFForm) for the month
        /// calculated: table 6 holds the salary and the one-off premium (SNU.ESVCHERGE) with their ESV,
        /// the salary merged into one row (numbered from 5000) by the sums of the month (KD_PTV summed
        /// as a number), the vacation pay in a row of its own (PAY_TP 10) and the sick pay in one of
        /// ZO 29, their ESV adding up to that of the month; its M.E.Doc export then reaches the dBASE driver.
        /// </summary>
        [Fact]
        public void PersonificationFillsTable6AndItsMeDocExportReachesTheDbaseDriver()
        {
            // The calculated employee given three extra sums, 5000, 3000 and 2000, which the table
            // 6 assertions below find again.
            NfzpReportTests.WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                // A marker IDCODE, 9990000001, lets the query below pick out this employee's table
                // 6 rows by NUMIDENT.
                sql(wc, "update SOTRUDNIK set FIO = 'Тест Персоніфікація Перша', REPFIO = 'Тест Персоніфікація Перша', IDCODE = '9990000001' where ID_SOTRUDNIK = @P0", id);
                // A personification document dated in the calculation month; its id is used to
                // load the form's models and to clean up.
                int idDoc = (int)sql(wc, "insert into PERSONIFDOC (NPERSONIFDOC, DATEPERSONIFDOC, MODEL_ID, USER_ID) values ('T24', @P0, 0, 1) returning ID_PERSONIFDOC", month);
                try
                {
                    using (Form owner = new Form())
                    {
                        IManagerCoordinationSystem mcs;
                        AutorisationSystem aSys;
                        // Sign-in and coordination as the running program builds them; the
                        // returned object opens the document's models.
                        IOpenSelect os = openSelect(wc, owner, out mcs, out aSys);
                        DataModel doc = os.getEmptyDataModelForTable("PERSONIFDOC");
                        // Loads the document's three detail tables (PFF05, PFF06, PFF07) for this
                        // document id into the models that the form fills.
                        os.fillDependedDataModelsForDataModelSelectId(ref doc, new List<string> { "PFF05", "PFF06", "PFF07" }, idDoc.ToString());
                        DataModel pff05 = doc.getDependedModel("PFF05"), pff06 = doc.getDependedModel("PFF06"), pff07 = doc.getDependedModel("PFF07");
                        // The form receives the three models by ref and fills them; its OK handler
                        // runs as the button click would.
                        using (Form create = new Talnovio.WC.Personifdoc.CreateDataFromPFForm(doc.getSqlTxts().getCurrentFilterModel(), mcs, aSys, idDoc.ToString(), ref pff05, ref pff06, ref pff07))
                            click(create, "okBtn_Click");
                        // Reads back the rows written for this document and employee, as an array
                        // so they can be searched several times.
                        DataRow[] lines = rows(wc, "select * from PFF06 where ID_PERSONIFDOC = @P0 and NUMIDENT = '9990000001'", idDoc).Rows.Cast<DataRow>().ToArray();
                        // The one-off premium is pay of the salary's row, not vacation pay (PAY_TP 10).
                        DataRow row = lines.Single(l => l["PAY_TP"].ToString() == "0" && l["ZO"].ToString() == "1");
                        // 25000 is the 20000 salary plus the 5000, both of which belong to the one
                        // salary row.
                        Assert.Equal(25000.0, Convert.ToDouble(row["SUM_TOTAL"]));
                        // The 3000 is in its own row with PAY_TP 10.
                        Assert.Equal(3000.0, Convert.ToDouble(lines.Single(l => l["PAY_TP"].ToString() == "10")["SUM_TOTAL"]));
                        // The 2000 is in its own row with ZO 29.
                        Assert.Equal(2000.0, Convert.ToDouble(lines.Single(l => l["ZO"].ToString() == "29")["SUM_TOTAL"]));
                        // Exactly three rows: the salary row, the PAY_TP 10 row and the ZO 29 row,
                        // with nothing else for this employee.
                        Assert.Equal(3, lines.Length);
                        // The three rows' sums 25000 + 3000 + 2000 make 30000, so their ESV must
                        // add up to 22 % of it, 6600, to 2 decimal places.
                        Assert.Equal(0.22 * 30000, lines.Sum(l => Convert.ToDouble(l["SUM_FZP_ESV"])), 2);
                        // FLN holds the first word of the FIO that was set above.
                        Assert.Equal("Тест", row["FLN"]);

                        // The document's "экспорт в dbf M.E.Doc" (WC/Reports/PffExportToDbfMedoc): it copies its templates again and
                        // reports each table that the configured ODBC dBASE driver (type_driver_for_dbf 1),
                        // which this system lacks, could not write.
                        using (Form export = new Talnovio.WC.Reports.PffExportToDbfMedoc.PffExportToDbfMedocForm(doc.getSqlTxts().createEmptyFilterModel(), mcs, aSys, idDoc.ToString(), "T24"))
                        {
                            // The folder is read from the export form's private pathToFileDBF
                            // field, and each name gets a .dbf extension.
                            string[] templates = new[] { "E04T05I", "E04T06I", "E04T07I" }.Select(t => Path.Combine(EmployeeJobsTests.get<string>(export, "pathToFileDBF"), t + ".dbf")).ToArray();
                            // The templates are deleted first, so a file that exists afterwards
                            // must have been copied by this export.
                            Array.ForEach(templates, File.Delete);
                            // Runs btnExport_Click and collects the texts of every message box it
                            // shows.
                            List<string> shown = pressAndAnswer(export);
                            // All three templates must exist again after the export, even though
                            // the driver could not write into them.
                            Assert.All(templates, t => Assert.True(File.Exists(t), t));
                            // Table 5's failure message must both start with its file name and
                            // quote the dBASE driver's error text.
                            Assert.Contains(shown, m => m.StartsWith("экспорт в E04T05I.dbf не произошел.") && m.Contains("dBASE Driver"));
                            Assert.Contains(shown, m => m.StartsWith("экспорт в E04T06I.dbf не произошел."));
                            // The closing message comes last, after the failures reported before
                            // it.
                            Assert.Equal("Выгрузка данных окончена.", shown.Last());
                        }
                    }
                }
                finally
                {
                    // The three detail tables are deleted before PERSONIFDOC, each by the document
                    // id.
                    foreach (string t in new[] { "PFF05", "PFF06", "PFF07", "PERSONIFDOC" })
                        sql(wc, "delete from " + t + " where ID_PERSONIFDOC = @P0", idDoc);
                }
            }, 5000, 3000, 2000);
        }

        /// <summary>
        /// The calendar days (KD_PTV) that the personification's "Сформувати список" gives a worker
        /// of a 31-day month by the hires and dismissals of its table 5: hired on the 10th, 22 days;
        /// dismissed on the 20th, 20 days.
        /// </summary>
        [Fact]
        public void PersonificationCountsTheDaysOfAHireAndADismissal()
        {
            using (Form owner = new Form())
            {
                IManagerCoordinationSystem mcs;
                AutorisationSystem aSys;
                // Uses the shared WC connection; no database rows are added, because the form's
                // day count is read from the table rows built below.
                IOpenSelect os = openSelect(DatabaseTests.wcConnection(), owner, out mcs, out aSys);
                DataModel doc = os.getEmptyDataModelForTable("PERSONIFDOC");
                // Document id 0 is passed; the table 5 rows the method reads are then added by
                // hand.
                os.fillDependedDataModelsForDataModelSelectId(ref doc, new List<string> { "PFF05", "PFF06", "PFF07" }, "0");
                DataModel pff05 = doc.getDependedModel("PFF05"), pff06 = doc.getDependedModel("PFF06"), pff07 = doc.getDependedModel("PFF07");
                DataTable t5 = pff05.getDataSource().Tables["PFF05"];
                // Clears the table's constraints and allows nulls in every column, so rows holding
                // only NUMIDENT and one day can be added.
                t5.Constraints.Clear();
                foreach (DataColumn c in t5.Columns)
                    c.AllowDBNull = true;
                DataRow hire = t5.NewRow(), dismissal = t5.NewRow();
                hire["NUMIDENT"] = "1";
                // Hired on day 10: days 10 to 31 of a 31-day month count 22 days.
                hire["START_DT"] = 10;
                dismissal["NUMIDENT"] = "2";
                // Dismissed on day 20: days 1 to 20 count 20 days.
                dismissal["END_DT"] = 20;
                t5.Rows.Add(hire);
                t5.Rows.Add(dismissal);
                using (Form create = new Talnovio.WC.Personifdoc.CreateDataFromPFForm(doc.getSqlTxts().getCurrentFilterModel(), mcs, aSys, "0", ref pff05, ref pff06, ref pff07))
                {
                    // The day counter is a private instance method, found by name and invoked with
                    // an employee's NUMIDENT and a month.
                    MethodInfo days = create.GetType().GetMethod("getKalendarDaysFaktForSotr", BindingFlags.NonPublic | BindingFlags.Instance);
                    // The month passed is the first day of a 31-day month, so the result for
                    // NUMIDENT "1" must be 22.
                    Assert.Equal(22, days.Invoke(create, new object[] { "1", new DateTime(2026, 1, 1) }));
                    Assert.Equal(20, days.Invoke(create, new object[] { "2", new DateTime(2026, 1, 1) }));
                }
            }
        }

        /// <summary>
        /// The personification document's "Импорт из DBF" (WC/Reports/PffExportToDbf) keeps a table already in the folder of
        /// ready files and copies there only the templates that are missing.
        /// </summary>
        [Fact]
        public void PersonificationDbfImportKeepsTheReadyTables()
        {
            // Ensures the configuration file is present next to the test executable before the
            // connection is configured from it.
            TestSettings.EnsureConfigBesideExecutable();
            ManagerConnectionSystem wc = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnection(ref wc);
            // A document with its own marker number, T51, and a date far from any real month.
            int idDoc = (int)sql(wc, "insert into PERSONIFDOC (NPERSONIFDOC, DATEPERSONIFDOC, MODEL_ID, USER_ID) values ('T51', '2099-12-01', 0, 1) returning ID_PERSONIFDOC");
            // Starts empty, so the finally block has no files to delete if the window cannot be
            // built.
            string[] tables = new string[0];
            try
            {
                using (Form owner = new Form())
                {
                    IManagerCoordinationSystem mcs;
                    AutorisationSystem aSys;
                    DataModel doc = openSelect(wc, owner, out mcs, out aSys).getEmptyDataModelForTable("PERSONIFDOC");
                    using (Form import = new Talnovio.WC.Reports.PffExportToDbf.PffExportForm(doc.getSqlTxts().createEmptyFilterModel(), mcs, aSys, idDoc.ToString(), "T51"))
                    {
                        // The three ready-file paths in the folder from the form's private
                        // pathToFileDBF field.
                        tables = new[] { "E04T05H", "E04T06H", "E04T07H" }.Select(t => Path.Combine(EmployeeJobsTests.get<string>(import, "pathToFileDBF"), t + ".dbf")).ToArray();
                        // Removes leftovers from earlier runs, so only the file written next is
                        // present before the press.
                        Array.ForEach(tables, File.Delete);
                        // The first table is replaced by a marker text, which the import must
                        // leave unchanged.
                        File.WriteAllText(tables[0], "ready");
                        // The message texts are not checked here; only the files the import leaves
                        // behind are.
                        pressAndAnswer(import);
                        // The ready table is kept exactly as written: no template is copied over
                        // it.
                        Assert.Equal("ready", File.ReadAllText(tables[0]));
                        // A missing template is copied into the folder.
                        Assert.True(File.Exists(tables[1]));
                    }
                }
            }
            finally
            {
                // The files are deleted before the document, so the folder is emptied even if the
                // database delete fails.
                Array.ForEach(tables, File.Delete);
                sql(wc, "delete from PERSONIFDOC where ID_PERSONIFDOC = @P0", idDoc);
            }
        }

        /// <summary>
        /// After the month is closed (the journal goes to JOURNALNAK), the certificate for the
        /// declaration (WC/Report/SpravkaForDeclaraciya2) and the 1DF report (WC/Report/DF, "Заповнити з" for the quarter ending with the
        /// month) give the employee's income (salary, one-off premium, vacation and sick pay, one income
        /// code) and income tax; the report has its day of creation, and its DBF export (WC/Reports/_DFExportToDbf) reaches
        /// the dBASE driver.
        /// </summary>
        [Fact]
        public void DeclarationCertificateAnd1DfAfterMonthClose()
        {
            NfzpReportTests.WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                // A marker IDCODE, 9990000002, which the DFDET query below finds as INN.
                sql(wc, "update SOTRUDNIK set FIO = 'Тест Декларація Друга', REPFIO = 'Тест Декларація Друга', IDCODE = '9990000002' where ID_SOTRUDNIK = @P0", id);
                // Moves the month's journal into JOURNALNAK, which both the certificate and the
                // 1DF fill read.
                sql(wc, "execute procedure add_data_jc_to_jn");
                // The quarter is (month + 2) / 3 in integer division, for example month 5 gives 7
                // / 3 = 2.
                int idDf = (int)sql(wc, "insert into DFMASTER (DFYEAR, DFKVARTAL, DFPORCIYA, ID_TYPEDFREPORT, MODEL_ID, USER_ID) values (@P0, @P1, 1, 1, 0, 1) returning ID_DFMASTER",
                    month.Year, (month.Month + 2) / 3);
                try
                {
                    using (Form owner = new Form())
                    {
                        // The period runs from the month's first day to its last: one month on,
                        // minus one day.
                        FilterModel fm = filter("BEGDATE", month.ToShortDateString(), "ENDDATE", month.AddMonths(1).AddDays(-1).ToShortDateString(),
                            "ID_SOTRUDNIK", id.ToString(), "ID_DEPARTMANTS", "", "NAMEODRG", "за місцем вимоги", "COUNTMONTHSBEFORE", "0");
                        // Single requires the certificate to hold exactly one row, the employee
                        // selected by ID_SOTRUDNIK.
                        DataRow cert = new Talnovio.WC.Report.SpravkaForDeclaraciya2.WageTotalReport(wc, fm, "declaraciya2.rst", null, "REPORTDATASET", null, owner)
                            .getFilledDataSet().Tables["REPTABLE1"].Rows.Cast<DataRow>().Single();
                        Assert.Equal(id, cert["ID_SOTRUDNIK"]);
                        // 30000 is the 20000 salary plus the extra sums 5000, 3000 and 2000 passed
                        // at the end of this test.
                        Assert.Equal(30000.0, cert["DOHOD"]);
                        // 5400 is 18 % of the 30000 income.
                        Assert.Equal(5400.0, cert["PN"]);
                        // The income certificate (WC/Report/JournalNakInfo) with amounts typed in, for a period that starts a
                        // month before the employee's pay date: the typed-in row is still there.
                        fm = filter("BEGDATE", month.AddMonths(-1).ToShortDateString(), "ENDDATE", month.AddMonths(1).AddDays(-1).ToShortDateString(),
                            "ID_SOTRUDNIK", id.ToString(), "TYPEREP", "2", "SUMSTATE", "INPUT", "SUMNUCH", "100", "SUMUDER", "10",
                            "SUMALIM", "0", "SUMOTHER", "0", "SUMMATPOM", "0", "COUNTMONTHSBEFORE", "0");
                        // The JournalNakInfo certificate uses the data set name REPDS and the
                        // template wagetotal.rst.
                        DataTable wage = new Talnovio.WC.Report.JournalNakInfo.WageTotalReport(wc, fm, "wagetotal.rst", null, "REPDS", null, owner)
                            .getFilledDataSet().Tables["REPTABLE1"];
                        // The last row of REPTABLE1 must still carry the 100 that was typed in.
                        Assert.Equal(100.0, Convert.ToDouble(wage.Rows.Cast<DataRow>().Last()["SumNACH"]));

                        IManagerCoordinationSystem mcs;
                        AutorisationSystem aSys;
                        // The 1DF form and its export need the same coordination and sign-in that
                        // the program passes to them.
                        IOpenSelect os = openSelect(wc, owner, out mcs, out aSys);
                        DataModel df = os.getEmptyDataModelForTable("DFMASTER");
                        // Loads the DFDET model of the new 1DF master, which the form fills and
                        // writes.
                        os.fillDependedDataModelsForDataModelSelectId(ref df, new List<string> { "DFDET" }, idDf.ToString());
                        DataModel det = df.getDependedModel("DFDET");
                        // The true argument is passed as the form receives it.
                        using (Form create = new Talnovio.WC.Report.DF.CreateDataFrom1DFForm(df.getSqlTxts().getCurrentFilterModel(), mcs, aSys, idDf.ToString(), ref det, true))
                        {
                            // The first day of the quarter after the month: month 5 gives (5 - 1)
                            // % 3 = 1 and adds 3 - 1 = 2 months, and months 4 and 6 reach the same
                            // day.
                            setDate(create, "datePFDTxtBox", new DateTime(month.Year, month.Month, 1).AddMonths(3 - (month.Month - 1) % 3));
                            // The OK handler fills DFDET from the closed journal for the date just
                            // typed in.
                            click(create, "okBtn_Click");
                        }
                        // The 1DF document's DBF export (WC/Reports/_DFExportToDbf), as DFAddEditForm opens it, with a DPA code:
                        // the copied template, renamed, and the dBASE driver's failure in its message.
                        using (Form export = new Talnovio.WC.Reports._DFExportToDbf.FormForReport1DfExportToDbf(df.getSqlTxts().getCurrentFilterModel(), mcs, aSys, idDf.ToString(), "1DF"))
                        {
                            // The DPA code typed into the export's private text box; the export's
                            // file name is built from it.
                            EmployeeJobsTests.get<TextBox>(export, "txtBoxDPACode").Text = "2650";
                            // The expected copy is the DPA code followed by 01, with the quarter
                            // number as its extension, in the export's folder.
                            string file = Path.Combine(EmployeeJobsTests.get<string>(export, "pathToFileDBF"), "DA265001." + (month.Month + 2) / 3);
                            // Deleting it first means that its existence afterwards shows the
                            // export made the copy.
                            File.Delete(file);
                            // Single requires that the export showed exactly one message box.
                            string shown = pressAndAnswer(export).Single();
                            Assert.True(File.Exists(file), file);
                            // The message starts with the closing text, followed directly by the
                            // failed export of DARRCCMM.dbf.
                            Assert.StartsWith("Выгрузка данных окончена.экспорт в \\DARRCCMM.dbf не произошел.", shown);
                            Assert.Contains("dBASE Driver", shown);
                        }
                    }
                    // The income type is joined to TYPECODESNU through the text form of
                    // ID_TYPEDOHOD, and INN picks this employee's single line.
                    DataRow line = rows(wc, "select d.*, t.NTYPECODESNU from DFDET d left join TYPECODESNU t on t.NTYPECODESNU = cast(d.ID_TYPEDOHOD as varchar(10)) where d.ID_DFMASTER = @P0 and d.INN = '9990000002'", idDf)
                        .Rows.Cast<DataRow>().Single();
                    Assert.Equal(30000.0, Convert.ToDouble(line["SUMDOHOD"]));
                    Assert.Equal(5400.0, Convert.ToDouble(line["SUMNALOG"]));
                    // The joined NTYPECODESNU equals the stored income type, written as text.
                    Assert.Equal("101", line["NTYPECODESNU"]);
                    // CREATEDATE is compared with today's date, so the DFMASTER row must be
                    // stamped with the day of the fill.
                    Assert.Equal(DateTime.Today, (DateTime)sql(wc, "select CREATEDATE from DFMASTER where ID_DFMASTER = @P0", idDf));
                }
                finally
                {
                    // The detail rows are deleted before their master.
                    sql(wc, "delete from DFDET where ID_DFMASTER = @P0", idDf);
                    sql(wc, "delete from DFMASTER where ID_DFMASTER = @P0", idDf);
                }
            }, 5000, 3000, 2000);
        }

        /// <summary>
        /// "!" > Експорт звіту 1ДФ в dbf > "…": a report added in the list it opens (Insert: the list's
        /// add window, where "Тип отчета" is shown and "Звітний" chosen, then its insert) and picked
        /// there at once is named with its type and its day of creation.
        /// </summary>
        [Fact]
        public void OneDfExportPicksAReportJustAddedInItsList()
        {
            // Configures the WC connection from the configuration file, without the shared test
            // connection.
            ManagerConnectionSystem wc = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnection(ref wc);
            // Stays null until the insert succeeds, so the finally block deletes only a row that
            // was actually made.
            string id = null;
            // Set by the timer handler and asserted after the modal list window has closed.
            bool drawn = false;
            try
            {
                // A Windows Forms timer ticks on the UI thread, so its handler can work with the
                // list window while that window runs modally.
                using (Form owner = new Form())
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    IManagerCoordinationSystem mcs;
                    AutorisationSystem aSys;
                    // Only the coordination system and the sign-in are needed here; the returned
                    // object is not used.
                    openSelect(wc, owner, out mcs, out aSys);
                    // As MainForm joins it: a window closing describes its model to the events manager.
                    mcs.setManagerEventsDb(new SendQueryParam { managerEventsDb = new ManagerEventsDbSystem(ref wc) });
                    // The export window is built the way the program's report menu creates it, by
                    // report name.
                    Form export = (Form)Talnovio.WC.Reports._DFExportToDbf.FormForReport1DfExportToDbf.createWindow(new CreateReportWindowParam
                        { reportName = "REPORT_1DF_EXPORT", managerCoordination = mcs, autorisationSys = aSys });
                    timer.Tick += delegate
                    {
                        // Ticks keep returning until the DFForm list window is open.
                        forOneTableViewBaseForm list = Application.OpenForms.OfType<Talnovio.WC.Report.DF.DFForm>().FirstOrDefault();
                        if (list == null) return;
                        // The timer is stopped before anything else, so the handler runs its work
                        // only once.
                        timer.Stop();
                        DataModel dm = list.getCurWorkingDataModel();
                        // InsertEmptyRow returns the index of the new row, which the following
                        // calls use.
                        int row = dm.InsertEmptyRow();
                        // createAddEditForm is declared on the base class and is not public, so it
                        // is looked up on typeof(forOneTableViewBaseForm) and invoked on the list.
                        using (Form add = (Form)typeof(forOneTableViewBaseForm).GetMethod("createAddEditForm", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(list, new object[] { dm, row }))
                        {
                            // Showing the form lays out its controls, so Visible and Height
                            // reflect what is actually drawn.
                            add.Show();
                            ExtendedComboBox.ExtendedComboBox type = EmployeeJobsTests.get<ExtendedComboBox.ExtendedComboBox>(add, "typedfreportCBox");
                            // The type box counts as drawn only if it is visible and has a height
                            // above zero.
                            drawn = type.Visible && type.Height > 0;
                            // FindStringExact returns -1 when no item has that text, which leaves
                            // the box without a selection.
                            type.getComboBox().SelectedIndex = type.getComboBox().FindStringExact("Звітний");
                            // Leaving the box writes its bindings to the row.
                            foreach (Binding b in type.DataBindings)
                                b.WriteValue();
                        }
                        // Year and quarter are written straight into the row, after the type has
                        // been written through the bindings.
                        dm.getRow(row)["DFYEAR"] = 2026;
                        dm.getRow(row)["DFKVARTAL"] = 3;
                        // With DialogResult.OK the insert is applied to the database, after which
                        // the row holds the generated ID_DFMASTER.
                        FormGlobalFunctions.applyUserInsert(dm, DialogResult.OK, row);
                        id = dm.getRow(row)["ID_DFMASTER"].ToString();
                        // Marks the new row as selected, so the export takes it when the list
                        // closes.
                        dm.setIndexForSelectedRow(row);
                        // Setting DialogResult on the modal list window closes it and returns
                        // control to btnPersonicDoc_Click.
                        list.DialogResult = DialogResult.OK;
                    };
                    // Started just before the click, because the click does not return until the
                    // list window has closed.
                    timer.Start();
                    click(export, "btnPersonicDoc_Click");
                    Assert.True(drawn, "Тип отчета is not drawn");
                    // The export names the picked report by its type, year and quarter, and
                    // today's date as its day of creation.
                    Assert.Equal("Звітний за 3 кв. 2026 от " + DateTime.Today.ToShortDateString(), EmployeeJobsTests.get<TextBox>(export, "txtBoxPersonicDoc").Text);
                    // The database row must carry the type chosen in the add window.
                    Assert.Equal("Звітний", sql(wc, "select t.NAMETYPEDFREPORT from DFMASTER d join TYPEDFREPORT t on t.ID_TYPEDFREPORT = d.ID_TYPEDFREPORT where d.ID_DFMASTER = @P0", id));
                    // The export window is created by createWindow, outside the using block, and
                    // is disposed here.
                    export.Dispose();
                }
            }
            finally
            {
                if (id != null)
                    sql(wc, "delete from DFMASTER where ID_DFMASTER = @P0", id);
            }
        }

        /// <summary>
        /// Звіт. повідомлення про прийняття працівника на роботу (WC/Doc_030010): the notice's list takes the
        /// employee hired in the period from the hiring record that the hire window writes.
        /// </summary>
        [Fact]
        public void HireNoticeListsTheEmployeeHiredInThePeriod()
        {
            TestSettings.EnsureConfigBesideExecutable();
            ManagerConnectionSystem wc = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnection(ref wc);
            // Both the hire date and the notice date are today, so the period below always covers
            // the hire.
            DateTime hired = DateTime.Today;
            // A marker employee (TABNUMBER 9993, IDCODE 9990000003) in department 1, whose id is
            // used for the hire record and the cleanup.
            int id = (int)sql(wc, "insert into SOTRUDNIK (TABNUMBER, FIO, IDCODE, BEGWORKDATE, ID_DEPARTMANTS, MODEL_ID, USER_ID) values ('9993', 'Тест Прийняття Третя', '9990000003', @P0, 1, 0, 1) returning ID_SOTRUDNIK", hired);
            int idDoc = (int)sql(wc, "insert into DOC_030010 (N_DOC, D_DOC, MODEL_ID, USER_ID) values ('T24', @P0, 0, 1) returning ID_DOC_030010", hired);
            try
            {
                // Writes the hiring record in the same way that the hire window writes it, with
                // the order number 24-к.
                Talnovio.WC.QRecruitment.QRecruitmentForm.addDataFromPerson_info(id.ToString(), hired.ToShortDateString(), "24-к",
                    hired.ToShortDateString(), "Адміністрація", "Директор", "QRECRUITMENT", wc);
                using (Form owner = new Form())
                {
                    IManagerCoordinationSystem mcs;
                    AutorisationSystem aSys;
                    IOpenSelect os = openSelect(wc, owner, out mcs, out aSys);
                    DataModel doc = os.getEmptyDataModelForTable("DOC_030010");
                    os.fillDependedDataModelsForDataModelSelectId(ref doc, new List<string> { "DOC_030010_DET" }, idDoc.ToString());
                    DataModel det = doc.getDependedModel("DOC_030010_DET");
                    using (Form create = new Talnovio.WC.Doc_030010.CreateDataForm(doc.getSqlTxts().getCurrentFilterModel(), mcs, aSys, idDoc.ToString(), ref det))
                    {
                        // The first day of today's month: hired.AddDays(1 - Day) steps back Day -
                        // 1 days, for example 16 days from the 17th.
                        setDate(create, "beginDateDTxtBox", hired.AddDays(1 - hired.Day));
                        setDate(create, "endDateDTxtBox", hired);
                        // The OK handler fills DOC_030010_DET for the period typed in.
                        click(create, "okBtn_Click");
                    }
                }
                // INN_EMPLOYEE picks this employee's single row from the notice.
                DataRow line = rows(wc, "select * from DOC_030010_DET where ID_DOC_030010 = @P0 and INN_EMPLOYEE = '9990000003'", idDoc).Rows.Cast<DataRow>().Single();
                Assert.Equal("Прийняття", line["I_EMPLOYEE"]);
                Assert.Equal("24-к", line["N_NAKAZ"]);
                // The start of work is the hire date that was passed to the hiring record.
                Assert.Equal(hired, line["D_BEGIN_WORK"]);
            }
            finally
            {
                // Detail rows go before the notice, and the hiring record before the employee it
                // points to.
                sql(wc, "delete from DOC_030010_DET where ID_DOC_030010 = @P0", idDoc);
                sql(wc, "delete from DOC_030010 where ID_DOC_030010 = @P0", idDoc);
                sql(wc, "delete from PERSON_INFO_SOTRUDNIK where ID_SOTRUDNIK = @P0", id);
                sql(wc, "delete from SOTRUDNIK where ID_SOTRUDNIK = @P0", id);
            }
        }

        /// <summary>
        /// Wrapper that exposes the payment register's initDataSet, with the data set name REPDS.
        /// </summary>
        private class PaidRegister : Talnovio.WC.Reports.PaydSums.ReportSPaydSums
        {
            public PaidRegister(ManagerConnectionSystem c, FilterModel f, Form owner)
                : base(c, f, "PaydSums.rst", null, "REPDS", null, owner) { }
            public DataSet Fill() { initDataSet(); return DataSet; }
        }

        /// <summary>
        /// The same wrapper for the register by department, whose set also has a RESULTS table of
        /// totals.
        /// </summary>
        private class PaidRegisterByDepartment : Talnovio.WC.Reports.PaydSums.ReportSPaydSumsEx
        {
            public PaidRegisterByDepartment(ManagerConnectionSystem c, FilterModel f, Form owner)
                : base(c, f, "PaydSumsEx.rst", null, "REPDS", null, owner) { }
            public DataSet Fill() { initDataSet(); return DataSet; }
        }

        /// <summary>
        /// The same wrapper for the PIT recalculation list; its Year property is set before Fill.
        /// </summary>
        private class PitRecalculationList : Talnovio.WC.Reports.RecalcPn.RecalcPnList
        {
            public PitRecalculationList(ManagerConnectionSystem c, FilterModel f, Form owner)
                : base(c, f, "RecalcPn.rst", null, "REPDS", null, owner) { }
            public DataSet Fill() { initDataSet(); return DataSet; }
        }

        /// <summary>
        /// Реестр проведенных выплат по Платежам (WC/Reports/PaydSums) on the payment documents that the card's
        /// Створити виплату (CreateCashDocForm) saves: the one posted with "Провести выплату"
        /// (CASHDOC.RECINDICATION 1) is listed with its sum, the one saved without posting is not.
        /// </summary>
        [Fact]
        public void PaidRegisterListsOnlyThePostedPayment()
        {
            NfzpReportTests.WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                // The 14th day of the calculation month, used as both dates of each payment
                // document.
                DateTime payDay = month.AddDays(13);
                // The id of the SNU row with code 767, passed as the payment's accrual.
                int idSnu = (int)sql(wc, "select ID_SNU from SNU where CODESNU = 767");
                try
                {
                    using (Form owner = new Form())
                    {
                        IManagerCoordinationSystem mcs;
                        AutorisationSystem aSys;
                        openSelect(wc, owner, out mcs, out aSys);
                        BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic;
                        // Two payment documents: the first with the posting box checked, the
                        // second without it.
                        foreach (bool post in new[] { true, false })
                            using (Form pay = new Talnovio.WC.Sotrudnik.CreateCashDocForm(null, filter(), mcs, aSys, id.ToString()))
                            {
                                ((CheckBox)pay.GetType().GetField("isHoldingPay", f).GetValue(pay)).Checked = post;
                                // The sum and document number depend on post: 16100 as T9901 when
                                // posted, 500 as T9902 when not.
                                object[] args = { post ? 16100.0 : 500.0, payDay, payDay, post ? "T9901" : "T9902", idSnu, "Зарплата", 1, null, "" };
                                // The private insertDataToCashDoc must return true for both
                                // documents.
                                Assert.True((bool)pay.GetType().GetMethod("insertDataToCashDoc", f).Invoke(pay, args));
                            }
                        // The register for the calculation month over payment documents (ISCASHDOC
                        // YES), with all department, cash and bank lists turned off.
                        FilterModel fm = filter("ISCREATEOPERATION", "NO", "BEGPERIOD", month.ToShortDateString(),
                            "ENDPERIOD", month.AddMonths(1).AddDays(-1).ToShortDateString(), "ISCASHDOC", "YES",
                            "ISPREDPERIODCALC", "NO", "CALCDATE", month.ToShortDateString(), "ISONLYNOTPAYD", "NO",
                            "ISONEDEPARTMANT", "NO", "ID_DEPARTMANTS", "-1", "ISDEPARTMANTSLIST", "NO", "CODEDEPLIST", "EMPTY",
                            "ISCASHLIST", "NO", "CODECASHLIST", "", "ISBANKLIST", "NO", "CODEBANKLIST", "");
                        DataSet ds = new PaidRegister(wc, fm, owner).Fill();
                        // NCASHDOC T9901 must appear exactly once.
                        DataRow line = ds.Tables["REPTABLE1"].Select("NCASHDOC = 'T9901'").Single();
                        Assert.Equal(16100.0, Convert.ToDouble(line["SUMVAL"]));
                        Assert.Equal(payDay, line["PLDATE"]);
                        // The unposted T9902 must not appear at all.
                        Assert.Empty(ds.Tables["REPTABLE1"].Select("NCASHDOC = 'T9902'"));
                    }
                }
                finally
                {
                    // Detail rows are deleted by employee and the documents by their marker
                    // numbers.
                    sql(wc, "delete from CASHDOCDET where ID_SOTRUDNIK = @P0", id);
                    sql(wc, "delete from CASHDOC where NCASHDOC in ('T9901', 'T9902')");
                }
            });
        }

        /// <summary>
        /// Реестр проведенных выплат (WC/Reports/PaydSums) by department on the employees' one-off records: a
        /// payment posted from the card (16100) and the yearly PIT recalculation's refund booked as a
        /// one-off record (ID_DOC 687, 300); its totals add up the same 16400 as its rows.
        /// </summary>
        [Fact]
        public void PaidRegisterOnOneOffRecordsTotalsItsRows()
        {
            NfzpReportTests.WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                DateTime payDay = month.AddDays(13);
                int idSnu = (int)sql(wc, "select ID_SNU from SNU where CODESNU = 767");
                try
                {
                    using (Form owner = new Form())
                    {
                        IManagerCoordinationSystem mcs;
                        AutorisationSystem aSys;
                        openSelect(wc, owner, out mcs, out aSys);
                        BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic;
                        using (Form pay = new Talnovio.WC.Sotrudnik.CreateCashDocForm(null, filter(), mcs, aSys, id.ToString()))
                        {
                            ((CheckBox)pay.GetType().GetField("isHoldingPay", f).GetValue(pay)).Checked = true;
                            // One posted payment of 16100, with document number T9903.
                            object[] args = { 16100.0, payDay, payDay, "T9903", idSnu, "Зарплата", 1, null, "" };
                            Assert.True((bool)pay.GetType().GetMethod("insertDataToCashDoc", f).Invoke(pay, args));
                        }
                        // The 300 is booked as a one-off record with ID_DOC and ID_TYPEDOC 687, on
                        // the same day as the payment.
                        sql(wc, "insert into ONCECH (ID_SOTRUDNIK, ID_SNU, SUMAVALUE, REGISTRDATE, USER_ID, MODEL_ID, ID_DOC, ID_TYPEDOC) values (@P0, @P1, 300, @P2, 1, 0, 687, 687)", id, idSnu, payDay);
                        // ISCASHDOC NO, so the register reads the one-off records instead of the
                        // payment documents.
                        FilterModel fm = filter("ISCREATEOPERATION", "NO", "BEGPERIOD", month.ToShortDateString(),
                            "ENDPERIOD", month.AddMonths(1).AddDays(-1).ToShortDateString(), "ISCASHDOC", "NO",
                            "ISCASHLIST", "NO", "CODECASHLIST", "", "ISBANKLIST", "NO", "CODEBANKLIST", "");
                        DataSet ds = new PaidRegisterByDepartment(wc, fm, owner).Fill();
                        // The rows add up to 16100 + 300 = 16400.
                        Assert.Equal(16400.0, ds.Tables["REPTABLE1"].Rows.Cast<DataRow>().Sum(r => Convert.ToDouble(r["SUMVAL"])));
                        // The RESULTS table's totals must give the same 16400 as the rows.
                        Assert.Equal(16400.0, ds.Tables["RESULTS"].Rows.Cast<DataRow>().Sum(r => Convert.ToDouble(r["SUMVAL"])));
                    }
                }
                finally
                {
                    sql(wc, "delete from CASHDOCDET where ID_SOTRUDNIK = @P0", id);
                    sql(wc, "delete from CASHDOC where NCASHDOC = 'T9903'");
                }
            });
        }

        /// <summary>
        /// Розрахунково-платіжна відомість № 3 (WC/Reports/PayrollCalculationReportExls) and Меморіальний ордер № 5 (WC/Reports/MO5_XLS) in XLS of the
        /// employee's department when one of its journal rows has no funding source: both files
        /// are written.
        /// </summary>
        [Fact]
        public void XlsSheetsOfAJournalRowWithoutSourceAreWritten()
        {
            NfzpReportTests.WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                // A journal row of 50 under code 381 with no ID_SOURS, so it has no funding
                // source.
                sql(wc, "insert into JOURNALCALCZP (ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, MODEL_ID, USER_ID) select @P0, ID_SNU, CODESNU, @P1, @P1, 50, 0, 1 from SNU where CODESNU = 381", id, month);
                // A folder per employee id in the temp directory, which both XLS reports write
                // into.
                string path = Path.Combine(Path.GetTempPath(), "talnovio_xls_" + id);
                Directory.CreateDirectory(path);
                string fileName;
                var payroll = new Talnovio.WC.Reports.PayrollCalculationReportExls.OptionsReport { pathForExport = path };
                payroll.departmantsFilterList.Add(idDep.ToString());
                // createReport returns the path of the file it wrote through fileName.
                new Talnovio.WC.Reports.PayrollCalculationReportExls.PayrollCalculationReport(wc).createReport(month, "JOURNALCALCZP", payroll, out fileName);
                Assert.True(File.Exists(fileName));
                var mo5 = new Talnovio.WC.Reports.MO5_XLS.OptionsReport { pathForExport = path };
                mo5.departmantsFilterList.Add(idDep.ToString());
                // MO5Report is internal: made and run as its window (MO5_XLSForm) does.
                object[] args = { month, "JOURNALCALCZP", mo5, null };
                // The type is looked up by name in the OptionsReport assembly, because it is
                // internal and cannot be named in this file.
                Type report = typeof(Talnovio.WC.Reports.MO5_XLS.OptionsReport).Assembly.GetType("Talnovio.WC.Reports.MO5_XLS.MO5Report");
                // Reflection copies the out parameter back into args, so args[3] holds the file
                // name once Invoke returns.
                report.GetMethod("createReport").Invoke(Activator.CreateInstance(report, wc), args);
                Assert.True(File.Exists((string)args[3]));
                // Deletes the folder and its files; this runs only when both files were found.
                Directory.Delete(path, true);
            });
        }

        /// <summary>
        /// Розрахунково-платіжна відомість № 3 (XLS) of an employee paid from two sources in the month, with an
        /// opening balance of 100 under the first source and 50 under the second: the departments'
        /// summary gives the department an opening balance of 150.
        /// </summary>
        [Fact]
        public void XlsSheetOfTwoSourcesCountsTheOpeningBalanceOnce()
        {
            withEmployeeOfTwoSources((wc, idDep, id, month, idSource) =>
            {
                try
                {
                    // Opening balances in SUMKRE: 100 under source 1 and 50 under the new source,
                    // both dated the calculation month.
                    foreach (object[] saldo in new[] { new object[] { 1, 100 }, new object[] { idSource, 50 } })
                        sql(wc, "insert into SALDO (ID_SOTRUDNIK, ID_SOURCEFINANCE, ONDATESALDO, SUMDEB, SUMKRE, MODEL_ID, USER_ID) values (@P0, @P1, @P2, 0, @P3, 0, 1)", id, saldo[0], month, saldo[1]);
                    string path = Path.Combine(Path.GetTempPath(), "talnovio_xls2_" + id);
                    Directory.CreateDirectory(path);
                    string fileName;
                    var payroll = new Talnovio.WC.Reports.PayrollCalculationReportExls.OptionsReport { pathForExport = path };
                    payroll.departmantsFilterList.Add(idDep.ToString());
                    new Talnovio.WC.Reports.PayrollCalculationReportExls.PayrollCalculationReport(wc).createReport(month, "JOURNALCALCZP", payroll, out fileName);
                    // Opens the written workbook read-only.
                    using (var xlsx = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(fileName, false))
                    {
                        var book = xlsx.WorkbookPart;
                        // Cells of type SharedString hold an index into this list instead of their
                        // text.
                        List<string> texts = book.SharedStringTablePart.SharedStringTable.Select(t => t.InnerText).ToList();
                        // Finds the departments' summary sheet by its name and takes its
                        // relationship id.
                        string sheet = book.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().Single(t => t.Name == "_Зв-на підрозділи").Id;
                        // Maps each cell reference that has a value, such as F14, to its text,
                        // looking shared strings up by index.
                        Dictionary<string, string> cells = ((DocumentFormat.OpenXml.Packaging.WorksheetPart)book.GetPartById(sheet)).Worksheet
                            .Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>().Where(c => c.CellValue != null).ToDictionary(c => c.CellReference.Value,
                                c => c.DataType != null && c.DataType.Value == DocumentFormat.OpenXml.Spreadsheet.CellValues.SharedString ? texts[int.Parse(c.CellValue.Text)] : c.CellValue.Text);
                        // the header in row 10 (merged down to 13), the department in row 14
                        string col = cells.Single(c => c.Value == "Сальдо на початок").Key.TrimEnd("0123456789".ToCharArray());
                        // 150 is the two balances 100 + 50 together, parsed with the invariant
                        // culture.
                        Assert.Equal(150.0, double.Parse(cells[col + "14"], System.Globalization.CultureInfo.InvariantCulture));
                    }
                    Directory.Delete(path, true);
                }
                finally
                {
                    // The SALDO rows are removed in their own finally, inside the helper's cleanup
                    // of the second source.
                    sql(wc, "delete from SALDO where ID_SOTRUDNIK = @P0", id);
                }
            });
        }

        /// <summary>
        /// Звіт перерахунку ПДФО (WC/Reports/RecalcPn) after Перерахунок ПДФО за рік (RecalcPnForm) of the closed
        /// month of an employee of pension-tax type 2: the year's income, the tax withheld and the
        /// tax recalculated (18 % of 20000) with no difference.
        /// </summary>
        [Fact]
        public void PitRecalculationReportGivesTheRecalculatedYear()
        {
            NfzpReportTests.WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                // Sets the employee's pension-tax type to 2, as the summary describes.
                sql(wc, "update SOTRUDNIK set ID_PENTAX = 2 where ID_SOTRUDNIK = @P0", id);
                // the month close's steps: the journal to JOURNALNAK (add_data_jc_to_jn), then CLEAR_DATA_JC
                sql(wc, "execute procedure add_data_jc_to_jn");
                // The employee's journal rows are removed after they have been copied, so only the
                // closed month remains.
                sql(wc, "delete from JOURNALCALCZP where ID_SOTRUDNIK = @P0", id);
                try
                {
                    using (Form owner = new Form())
                    {
                        IManagerCoordinationSystem mcs;
                        AutorisationSystem aSys;
                        openSelect(wc, owner, out mcs, out aSys);
                        CreateReportWindowParam param = new CreateReportWindowParam();
                        param.autorisationSys = aSys;
                        param.managerCoordination = mcs;
                        // The window is opened through createReportWindow by its report name, as
                        // the menu does.
                        param.reportName = Talnovio.WC.RecalcPN.RecalcPnForm.REPORTNAME;
                        using (Form form = (Form)mcs.createReportWindow(param))
                        {
                            BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
                            ((TextBox)form.GetType().GetField("yearTxtBox", f).GetValue(form)).Text = month.Year.ToString();
                            // Runs the private recalculation with empty strings for all three of
                            // its arguments.
                            form.GetType().GetMethod("calcSotruniksFromDep", f).Invoke(form, new object[] { "", "", "" });
                        }
                        // The list limited to this one employee.
                        PitRecalculationList list = new PitRecalculationList(wc, filter("ISONESOTRUDNIK", "YES", "ID_SOTRUDNIK", id.ToString()), owner);
                        // The year must be set before Fill, as the recalculation was run for that
                        // year.
                        list.Year = month.Year.ToString();
                        DataRow row = list.Fill().Tables["REPTABLE"].Rows.Cast<DataRow>().Single();
                        Assert.Equal(20000.0, Convert.ToDouble(row["SUMZP"]));
                        // 3600 is 18 % of the 20000 salary, both withheld and recalculated, so the
                        // difference is 0.
                        Assert.Equal(3600.0, Convert.ToDouble(row["SUMPN"]));
                        Assert.Equal(3600.0, Convert.ToDouble(row["SUMNEWPN"]));
                        Assert.Equal(0.0, Convert.ToDouble(row["SUMRAZNICA"]));

                        // An employee of no department is listed too, without an error.
                        sql(wc, "update SOTRUDNIK set ID_DEPARTMANTS = null where ID_SOTRUDNIK = @P0", id);
                        // A second list built after the employee's department has been cleared.
                        PitRecalculationList noDep = new PitRecalculationList(wc, filter("ISONESOTRUDNIK", "YES", "ID_SOTRUDNIK", id.ToString()), owner);
                        noDep.Year = month.Year.ToString();
                        DataSet ds = null;
                        // No message box may open while the list is filled.
                        Assert.Empty(pressAndAnswer(null, () => ds = noDep.Fill()));
                        // The employee without a department must still be listed, exactly once.
                        Assert.Single(ds.Tables["REPTABLE"].Rows);
                    }
                }
                finally
                {
                    // Removes the recalculation rows that the run wrote for this employee.
                    sql(wc, "delete from RECALCPN where ID_SOTRUDNIK = @P0", id);
                }
            });
        }

        /// <summary>
        /// Печать пересчета подоходного налога за год (WC/Report/PrintRecalcpnFromYear) for the year of the
        /// calculation month: the period starts on 1 January of the year in the year box, all employees
        /// are listed, and a department code lists only that department's employees.
        /// </summary>
        [Fact]
        public void PitRecalculationPrintTakesTheYearAndTheDepartment()
        {
            NfzpReportTests.WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                using (Form owner = new Form())
                {
                    IManagerCoordinationSystem mcs;
                    AutorisationSystem aSys;
                    openSelect(wc, owner, out mcs, out aSys);
                    using (Form form = (Form)mcs.createReportWindow(new CreateReportWindowParam { autorisationSys = aSys,
                        managerCoordination = mcs, reportName = Talnovio.WC.Report.PrintRecalcpnFromYear.PrintRecalcpnFromYearForm.REPORTNAME }))
                    {
                        // The window opens with the calculation month's year already in its year
                        // box.
                        Assert.Equal(month.Year.ToString(), EmployeeJobsTests.get<TextBox>(form, "yearTxtBox").Text);
                        // The codes "*" and "1" are run in turn through the same window.
                        foreach (string code in new[] { "*", "1" })
                        {
                            EmployeeJobsTests.get<TextBox>(form, "depTxtBox").Text = code;
                            // doReportWork is run through pressAndAnswer, and it must show no
                            // message box.
                            Assert.Empty(pressAndAnswer(form, ((ForOneTableViewFilterBaseForm)form).doReportWork));
                            // The filled set is read from the window's private report field and
                            // that object's DataSet property.
                            DataSet ds = EmployeeJobsTests.get<DataSet>(EmployeeJobsTests.get<object>(form, "report"), "DataSet");
                            // The period begins on 1 January of the year in the year box.
                            Assert.Equal(new DateTime(month.Year, 1, 1), ds.Tables["DATEINFO"].Rows[0]["BEGDATE"]);
                            // Table number 9996 is listed once under "*" and never under code "1".
                            Assert.Equal(code == "*" ? 1 : 0, ds.Tables["REPTABLE1"].Select("TABNUMBER = '9996'").Length);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// The wage certificates from the closed journal (WC/Report/JournalNakInfo) by the month the sum is for
        /// (NakInfoReportDateU) and by accrual date (NakInfoReportDateR) for the employee's department, as the
        /// window passes it (no employee), with sums typed in: the employee's row has the salary.
        /// </summary>
        [Fact]
        public void WageCertificatesOfADepartmentListItsEmployee()
        {
            NfzpReportTests.WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                // Closes the month into JOURNALNAK, which these certificates read.
                sql(wc, "execute procedure add_data_jc_to_jn");
                // ID_SOTRUDNIK is empty and the department id is given, the way the window passes
                // a department.
                FilterModel fm = filter("BEGDATE", month.ToShortDateString(), "ENDDATE", month.AddMonths(1).AddDays(-1).ToShortDateString(),
                    "ID_SOTRUDNIK", "", "ID_DEPARTMANTS", idDep.ToString(), "TYPEREP", "2", "SUMSTATE", "INPUT", "SUMNUCH", "100", "SUMUDER", "10",
                    "SUMALIM", "0", "SUMOTHER", "0", "SUMMATPOM", "0", "COUNTMONTHSBEFORE", "0");
                using (Form owner = new Form())
                {
                    DataSet u = null, r = null;
                    // Both reports must fill their data without showing a message box.
                    Assert.Empty(pressAndAnswer(null, () => u = new Talnovio.WC.Report.JournalNakInfo.NakInfoReportDateU(wc, fm, "NakInfoReportDateU.rst", null, "REPDS", null, owner).getFilledDataSet()));
                    Assert.Empty(pressAndAnswer(null, () => r = new Talnovio.WC.Report.JournalNakInfo.NakInfoReportDateR(wc, fm, "NakInfoReportDateR.rst", null, "REPDS", null, owner).getFilledDataSet()));
                    foreach (DataSet ds in new[] { u, r })
                        Assert.Equal(20000.0, Convert.ToDouble(ds.Tables["REPTABLE1"].Select("ID_SOTRUDNIK = " + id).Single()["SumNACH"]));
                }
            });
        }

        /// <summary>
        /// The same certificates for one employee paid on two dates of the month, with one earlier month typed in
        /// (COUNTMONTHSBEFORE 1, SUMNUCH1 500): the accruals of the report add up to the two pays and 500 once.
        /// </summary>
        [Fact]
        public void WageCertificateCountsAnEarlierMonthOnce()
        {
            NfzpReportTests.WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                sql(wc, "execute procedure add_data_jc_to_jn");
                // An extra 1000 in JOURNALNAK for ID_SNU 1, dated the 15th, so the employee is
                // paid on two dates.
                sql(wc, "insert into JOURNALNAK (ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, MODEL_ID, USER_ID) select @P0, ID_SNU, CODESNU, @P1, @P1, 1000, 0, 1 from SNU where ID_SNU = 1",
                    id, month.AddDays(14));
                // COUNTMONTHSBEFORE 1 with SUMNUCH1 500 types in one earlier month.
                FilterModel fm = filter("BEGDATE", month.ToShortDateString(), "ENDDATE", month.AddMonths(1).AddDays(-1).ToShortDateString(),
                    "ID_SOTRUDNIK", id.ToString(), "ID_DEPARTMANTS", "", "TYPEREP", "2", "SUMSTATE", "", "SUMNUCH", "0", "SUMUDER", "0",
                    "SUMALIM", "0", "SUMOTHER", "0", "SUMMATPOM", "0", "COUNTMONTHSBEFORE", "1", "SUMNUCH1", "500", "SUMUDER1", "0",
                    "SUMALIM1", "0", "SUMOTHER1", "0", "SUMMATPOM1", "0");
                using (Form owner = new Form())
                {
                    DataSet u = null, r = null;
                    // Filling either certificate must show no message box.
                    Assert.Empty(pressAndAnswer(null, () => u = new Talnovio.WC.Report.JournalNakInfo.NakInfoReportDateU(wc, fm, "NakInfoReportDateU.rst", null, "REPDS", null, owner).getFilledDataSet()));
                    Assert.Empty(pressAndAnswer(null, () => r = new Talnovio.WC.Report.JournalNakInfo.NakInfoReportDateR(wc, fm, "NakInfoReportDateR.rst", null, "REPDS", null, owner).getFilledDataSet()));
                    foreach (DataSet ds in new[] { u, r })
                        Assert.Equal(21500.0, ds.Tables["REPTABLE1"].Rows.Cast<DataRow>().Sum(row => Convert.ToDouble(row["SumNACH"])));
                }
            });
        }

        /// <summary>
        /// Меморіальний ордер № 4 (WC/Reports/MO4) of an organization paid 100 on its account and
        /// billed 100 on the same account in the month, and of a second one paid 50 in between: the
        /// first one's debit and credit close into one balance of 0, the second one's to debit 50.
        /// </summary>
        [Fact]
        public void MemorialOrder4NetsDebitAndCreditOfAnAccount()
        {
            ManagerConnectionSystem wc = DatabaseTests.wcConnection();
            // The first day of the current month.
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            int[] idOrg = new int[2];
            // Two organizations with the same code T9904, told apart by the ids that the inserts
            // returned.
            for (int i = 0; i < 2; i++)
                idOrg[i] = (int)sql(wc, "insert into ORGANIZATIONS (NORGANIZATIONS, NAMEORGANIZATIONS, MODEL_ID, USER_ID) values ('T9904', 'Постачальник T9904', 0, 1) returning ID_ORGANIZATIONS");
            int[] schet = new int[3];
            int[] op = new int[2];
            try
            {
                // The codes 4, 2 and 3 are written as MO_D and MO_K of the three accounts T9900,
                // T9901 and T9902.
                string[] mo = { "4", "2", "3" };
                for (int i = 0; i < 3; i++)
                    schet[i] = (int)sql(wc, "insert into SCHET (NSCHET, NAMESCHET, MO_D, MO_K, MODEL_ID, USER_ID) values (@P0, @P0, @P1, @P1, 0, 1) returning ID_SCHET", "T990" + i, mo[i]);
                // The operation debits account T9900 and credits T9901.
                op[0] = (int)sql(wc, "insert into HOSOPERATIONS (CODEHOSOPERATIONS, NMO, ID_SCHETDB, ID_SCHETKR, MODEL_ID, USER_ID) values ('T9904', '4', @P0, @P1, 0, 1) returning ID_HOSOPERATIONS", schet[0], schet[1]);
                // The operation debits account T9902 and credits T9900.
                op[1] = (int)sql(wc, "insert into HOSOPERATIONS (CODEHOSOPERATIONS, NMO, ID_SCHETDB, ID_SCHETKR, MODEL_ID, USER_ID) values ('T9905', '4', @P0, @P1, 0, 1) returning ID_HOSOPERATIONS", schet[2], schet[0]);
                string balance = "insert into BALANCE (DATEBALANCE, SUMVALUE, ID_KEKV, ID_HOZOPERATION, ID_ORGANIZATIONS, MODEL_ID, USER_ID) values (@P0, @P1, 1, @P2, @P3, 0, 1)";
                // The first organization gets 100 through the first operation, on the 5th.
                sql(wc, balance, month.AddDays(4), 100, op[0], idOrg[0]);
                // The second organization gets 50 through the first operation, on the 6th.
                sql(wc, balance, month.AddDays(5), 50, op[0], idOrg[1]);
                // The first organization gets 100 through the second operation, on the 7th.
                sql(wc, balance, month.AddDays(6), 100, op[1], idOrg[0]);
                using (Form owner = new Form())
                {
                    IManagerCoordinationSystem mcs;
                    AutorisationSystem aSys;
                    openSelect(wc, owner, out mcs, out aSys);
                    using (var form = (Talnovio.WC.Reports.MO4.MO4Form)mcs.createReportWindow(new CreateReportWindowParam { autorisationSys = aSys,
                        managerCoordination = mcs, reportName = Talnovio.WC.Reports.MO4.MO4Form.REPORTNAME }))
                    {
                        var rows = new List<Talnovio.WC.Reports.MO4.oborotiMO>();
                        var types = new List<Talnovio.WC.Reports.MO4.TypeOborotForSchet>();
                        string b = month.ToShortDateString(), e = month.AddMonths(1).AddDays(-1).ToShortDateString();
                        // Collects the turnovers of order 4 for the month into rows and types.
                        form.getOborotFromMO4(ref rows, "4", b, e, "", ref types);
                        Talnovio.WC.Reports.MO4.ItogMO itogi;
                        // Closes those rows into balances and returns the order's totals through
                        // itogi.
                        form.getSaldoFromMO4(ref rows, b, e, "4", "", out itogi);
                        // The debit total is 100 + 50 = 150, the credit total is 100, and the only
                        // closing balance left is the second organization's debit of 50.
                        Assert.Equal(150.0, itogi.sumD);
                        Assert.Equal(100.0, itogi.sumK);
                        Assert.Equal(50.0, itogi.sumSaldoEndD);
                        Assert.Equal(0.0, itogi.sumSaldoEndK);
                    }
                }
            }
            finally
            {
                // Balances first, then operations, then accounts, then organizations, the reverse
                // of the order they were created in.
                sql(wc, "delete from BALANCE where ID_ORGANIZATIONS in (@P0, @P1)", idOrg[0], idOrg[1]);
                sql(wc, "delete from HOSOPERATIONS where CODEHOSOPERATIONS in ('T9904', 'T9905')");
                sql(wc, "delete from SCHET where NSCHET in ('T9900', 'T9901', 'T9902')");
                sql(wc, "delete from ORGANIZATIONS where NORGANIZATIONS = 'T9904'");
            }
        }

        /// <summary>
        /// The printed memorial order No. 5 (ReportMO5) of an order with two equal lines of one
        /// accrual (1000 each): its per-source and grand totals give 2000.
        /// </summary>
        [Fact]
        public void MemorialOrder5AddsUpEqualLines()
        {
            ManagerConnectionSystem wc = DatabaseTests.wcConnection();
            // An order dated today, whose id both lines below point to.
            int id = (int)sql(wc, "insert into MO5 (NMO5, DATEMO5, MODEL_ID, USER_ID) values ('T9905', current_date, 0, 1) returning ID_MO5");
            try
            {
                // Two lines numbered "1" and "2", each of 1000 under code 2010, with KEKV 1 and
                // source 1.
                for (int i = 1; i <= 2; i++)
                    sql(wc, "insert into MO5DET (ID_MO5, NMO5DET, ID_SNU, ID_KEKV, ID_SOURCE, S, ABOUTOPERATION, MODEL_ID, USER_ID) select @P0, @P1, ID_SNU, 1, 1, 1000, 'Оклад', 0, 1 from SNU where CODESNU = 2010", id, i.ToString());
                using (Form owner = new Form())
                {
                    // The report for this order alone, with CALCDATE set to today.
                    DataSet ds = new Mo5Order(wc, filter("ISCREATEOPERATION", "NO", "ID_MO5", id.ToString(), "CALCDATE", DateTime.Today.ToShortDateString()), owner).Fill();
                    // Single requires one source total row, and it must be 1000 + 1000 = 2000.
                    Assert.Equal(2000.0, Convert.ToDouble(ds.Tables["NUCHSNU"].Rows.Cast<DataRow>().Single()["NACHSUM"]));
                    // The grand total must also be 2000.
                    Assert.Equal(2000.0, Convert.ToDouble(ds.Tables["TOTALSNU"].Rows.Cast<DataRow>().Single()["NACHSUM"]));
                }
            }
            finally
            {
                sql(wc, "delete from MO5 where ID_MO5 = @P0", id);
            }
        }

        /// <summary>
        /// Меморіальний ордер № 5 by departments (ReportSourceFinMO5Dep) of a department whose journal has rows of two
        /// sources: the department is listed once, with both sources under it.
        /// </summary>
        [Fact]
        public void MemorialOrder5ByDepartmentsListsADepartmentOfTwoSourcesOnce()
        {
            withEmployeeOfTwoSources((wc, idDep, id, month, idSource) =>
            {
                using (Form owner = new Form())
                {
                    // Filtered to the employee's department, which now has journal rows under two
                    // sources.
                    DataSet ds = new Mo5ByDepartment(wc, filter("ISCREATEOPERATION", "NO", "CALCDATE", month.ToShortDateString(),
                        "ISONEDEPARTMANT", "YES", "ID_DEPARTMANTS", idDep.ToString()), owner).Fill();
                    // Single requires exactly one department row, and it must have two source rows
                    // under the SFIN relation.
                    Assert.Equal(2, ds.Tables["DEPARTMANTS"].Rows.Cast<DataRow>().Single().GetChildRows("SFIN").Length);
                }
            });
        }

        /// <summary>
        /// Перерахунок ПДФО за рік (RecalcPnForm) for a list of department codes that no department
        /// has: the run ends with its closing message and no employee.
        /// </summary>
        [Fact]
        public void PitRecalculationForACodeListOfNoDepartmentEnds()
        {
            using (Form owner = new Form())
            {
                IManagerCoordinationSystem mcs;
                AutorisationSystem aSys;
                // Uses the shared WC connection; no rows are added.
                openSelect(DatabaseTests.wcConnection(), owner, out mcs, out aSys);
                using (Form form = (Form)mcs.createReportWindow(new CreateReportWindowParam { autorisationSys = aSys,
                    managerCoordination = mcs, reportName = Talnovio.WC.RecalcPN.RecalcPnForm.REPORTNAME }))
                {
                    BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
                    ((RadioButton)form.GetType().GetField("rbtnDepartmantsCodeList", f).GetValue(form)).Checked = true;
                    ((Control)form.GetType().GetField("txtBoxDepartmantsCodeList", f).GetValue(form)).Text = "999999";
                    // doReportWork runs the recalculation, and its message boxes are answered.
                    List<string> shown = pressAndAnswer(form, ((ForOneTableViewFilterBaseForm)form).doReportWork);
                    // Exactly one message is shown, and it reports 0 employees.
                    Assert.StartsWith("Расчет окончен. К-во сотрудников: 0.", shown.Single());
                }
            }
        }

        /// <summary>
        /// The report of income over the PIT threshold (WC/Reports/PnTaxUpperMax) for the month calculated, with a threshold
        /// of 10000: the employee's 20000 and the totals by category, with no database error.
        /// </summary>
        [Fact]
        public void PitThresholdReportGivesTheEmployeeAndTheTotals()
        {
            NfzpReportTests.WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                using (Form owner = new Form())
                {
                    // A threshold of 10000, below the employee's 20000.
                    var report = new Talnovio.WC.Reports.PnTaxUpperMax.PnTaxUpperReport(wc, filter("MAXVAL", "10000", "BEGDATE", month.ToShortDateString()), "pntaxupper.rst", null, "REPDS", null, owner);
                    DataSet ds = null;
                    // Filling the data must show no message box.
                    Assert.Empty(pressAndAnswer(null, () => ds = report.getFilledDataSet()));
                    Assert.Equal(20000.0, Convert.ToDouble(ds.Tables["REPTABLE1"].Select("ID_SOTRUDNIK = " + id).Single()["SUM_S"]));
                    // ITOGO must hold at least one row of totals.
                    Assert.NotEmpty(ds.Tables["ITOGO"].Rows);
                }
            });
        }

        /// <summary>The shipped DBF templates (db/_etalon_dbf) hold the fields that the 1DF and M.E.Doc exports insert.</summary>
        [Theory]
        [InlineData("DARRCCMM", "NP,PERIOD,RIK,KOD,TYP,TIN,S_NAR,S_DOX,S_TAXN,S_TAXP,OZN_DOX,D_PRIYN,D_ZVILN,OZN_PILG,OZNAKA")]
        [InlineData("E04T05I", "PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD,NUMIDENT,LN,NM,FTN,START_DT,END_DT,ZO,PID_ZV,NRM_DT,DOG_CPH")]
        [InlineData("E04T06I", "PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD,NUMIDENT,LN,NM,FTN,ZO,PAY_TP,PAY_MNTH,PAY_YEAR,SUM_TOTAL,SUM_MAX,SUM_INS,OTK,ST,EXP,KD_NP,KD_NZP,KD_PTV,NRM,SUM_DIFF,SUM_NARAH,NRC")]
        [InlineData("E04T07I", "PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD,NUMIDENT,LN,NM,FTN,C_PID,START_DT,STOP_DT,DAYS,HH,MM,NORMA,NUM_NAK,DT_NAK,SEAZON")]
        public void ExportTemplateHoldsTheFieldsTheExportWrites(string table, string fields)
        {
            // Starts at the test's base directory and walks up until a folder containing
            // db/_etalon_dbf is found.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "db", "_etalon_dbf")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            // Reads the whole template into memory to parse its header.
            byte[] dbf = File.ReadAllBytes(Path.Combine(dir, "db", "_etalon_dbf", table + ".dbf"));
            List<string> names = new List<string>();
            // In a DBF header, each field descriptor is 32 bytes long and starts at offset 32,
            // with 0x0D ending the list; the name is in the first 11 bytes, padded with zero
            // bytes.
            for (int at = 32; dbf[at] != 0x0D; at += 32)
                names.Add(Encoding.ASCII.GetString(dbf, at, 11).TrimEnd('\0'));
            // Compares both the names and their order with the list the export writes.
            Assert.Equal(fields.Split(','), names);
        }
    }
}
