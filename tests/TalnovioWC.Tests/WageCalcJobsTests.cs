/*
 * Runs the wage-calculation jobs against the configured WC Firebird database through the classes
 * their windows use: the coordinator from start(), the shared DataSetForWageCalc with WageCalc,
 * the percent-recount dataset, and report windows whose private handlers are called by reflection.
 * Each test inserts its own employees under fixed table numbers, adds salary constants and
 * timesheets copied from the norm of graph type 1, runs a job and checks the journal tables. Its
 * finally block deletes those rows and puts back any month or setting it moved. The wc and
 * autorisationSys fields are shared between the helpers, so start() must run before anything that
 * reads autorisationSys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Talnovio.WC.PersentRecount;
using Talnovio.WC.RecalcPN;
using Talnovio.WC.Recruitment;
using Talnovio.WC.Tabelhh;
using Talnovio.WC.Transitionmonth;
using Microsoft.CSharp;
using Xunit;

namespace TalnovioWC.Tests
{
    /// <summary>
    /// The jobs of Розрахунки and Завершення періоду розрахунку ЗП, each through the classes its
    /// window uses, on employees that each test adds and removes again.
    /// </summary>
    public class WageCalcJobsTests
    {
        /// <summary>
        /// Passed by ref to the connection and sign-in calls, which collect their messages here;
        /// the tests themselves do not read it.
        /// </summary>
        private ArrayList error = new ArrayList();
        /// <summary>
        /// Set only by start(), so calculate and the report windows must get it after start() has
        /// run. In calls such as calculate(start(), autorisationSys, …), C# evaluates arguments
        /// left to right, so start() fills the field before it is read.
        /// </summary>
        private AutorisationSystem autorisationSys;
        /// <summary>
        /// The WC connection manager, created by start() or lazily by sql(). xUnit builds a new
        /// instance for each test, so it is never shared between tests.
        /// </summary>
        private ManagerConnectionSystem wc;

        /// <summary>Sign-in and the coordinator as MainForm_Load builds them.</summary>
        private IManagerCoordinationSystem start()
        {
            // Connection managers read the settings file beside the executable, so it must be in
            // place before either connection is configured.
            TestSettings.EnsureConfigBesideExecutable();
            ManagerConnectionSystem connAUTORIZ = new ManagerConnectionSystem();
            // The sign-in connection is configured for the "ADM" database entry, separate from the
            // WC data connection configured below.
            ManagerConnectionSystem.ConfigManagerConnectionForDataBase(ref connAUTORIZ, "ADM");
            autorisationSys = new AutorisationSystem();
            // The assert stops the test at once if the ADMIN sign-in fails, before any coordinator
            // is built on a user that is not signed in.
            Assert.True(autorisationSys.Autorisation(connAUTORIZ.getNewOpenConnection(ref error), "ADMIN", "admin", ref error));
            wc = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnection(ref wc);
            // A coordinator on the sign-in connection alone, used only to read the list of tables
            // to preload for "WC".
            IManagerCoordinationSystem preload = new ManagerCoordinationSystem(ref connAUTORIZ);
            string[] preloadTables = CommonListWindowForTables.getPreloadTables(ref autorisationSys, ref preload, "WC");
            // The coordinator the jobs use: the WC connection, the signed-in user and the
            // preloaded tables from the step above.
            IManagerCoordinationSystem mcs = new ManagerCoordinationSystem(ref wc, ref autorisationSys, preloadTables);
            string[] foreignTables = { "REGISTREDBD", "USERSPROG", "PRELOADTABLES" };
            // These three tables live in the sign-in database, so they are loaded through
            // connAUTORIZ rather than the WC connection.
            mcs.loadForeignTables(ref connAUTORIZ, ref autorisationSys, ref foreignTables);
            return mcs;
        }

        private object sql(string text, params object[] args)
        {
            // Lazy set-up lets a test insert its rows before start() runs. It also gives tests
            // that never call start(), such as the WageCalculator one, a usable wc.
            if (wc == null)
            {
                wc = new ManagerConnectionSystem();
                ManagerConnectionSystem.ConfigManagerConnection(ref wc);
            }
            return ReportJobsTests.sql(wc, text, args);
        }

        private DateTime curMonth()
        {
            // The open calculation month. Timesheets, one-off charges and date checks are all
            // built around this value, and tests that move it restore it in finally.
            return Convert.ToDateTime(sql("select DCURDATECALCZP from CURDATECALCZP"));
        }

        /// <summary>An employee on the graph of the start data with a salary (code 2010) from 2020.</summary>
        private int addEmployee(string tabNumber, int salary, int idPentax)
        {
            // addEmployee is often the first call of a test, before start(), so the settings file
            // is ensured here as well.
            TestSettings.EnsureConfigBesideExecutable();
            // Uses department, position, graph, financing source, insurance and ESV type 1 from
            // the start data; only the pension-tax type varies. The name becomes 'Тест ' plus the
            // table number, and the returned ID_SOTRUDNIK is unboxed directly as int.
            int id = (int)sql("insert into SOTRUDNIK (TABNUMBER, FIO, BEGWORKDATE, ID_DEPARTMANTS, ID_POSITIONS, ID_GRAPH, ID_PENTAX, ID_SOURCEFINANCE, ID_TYPEASSURANCE, ID_TYPEESV, PAYPLACE, PROFTAXCALC, OUTWORKTAXCALC, RECINDICATION, MODEL_ID, USER_ID) values (@P0, 'Тест ' || @P0, '2020-01-01', 1, 1, 1, @P1, 1, 1, 1, 1, '0', '0', null, 0, 1) returning ID_SOTRUDNIK", tabNumber, idPentax);
            // The standing charge runs from 2020-01-01 to 2099-12-31, so it covers both the
            // current month and the 2099-01-01 month that the month-close tests move to.
            sql("insert into CONSTANTCH (ID_SOTRUDNIK, ID_SNU, BEGINDATE, ENDDATE, SUMAVALUE, PROCENTVALUE, ID_GRAPH, ID_KEKV, ID_SOURCE, MODEL_ID, USER_ID) values (@P0, 1, '2020-01-01', '2099-12-31', @P1, 0, 1, 1, 1, 0, 1)", id, salary);
            return id;
        }

        private void addTimesheet(int id, DateTime month)
        {
            // Copies the month's norm days and hours of graph type 1 into a full timesheet. If
            // graph type 1 has no row for that month, the select returns nothing and no timesheet
            // is inserted.
            sql("insert into TABEL (ID_SOTRUDNIK, ID_GRAPH, DATEGRAPH, WORKDAYS, WORKHOURS, NIGHTHOURS, HOLIDAYHOURS, MODEL_ID, USER_ID) select @P0, 1, @P1, AMOUNTWORKDAYS, AMOUNTWORKHOURS, 0, 0, 0, 1 from GRAPH where ID_TYPEGRAPH = 1 and DATAGRAPH = @P1", id, month);
        }

        private void removeEmployee(int id)
        {
            // SOTRUDNIK comes last, so rows in the other tables that point at the employee are
            // already gone when the employee row is deleted. A table with no rows for the id just
            // deletes nothing.
            foreach (string t in new[] { "JOURNALCALCZP", "JOURNALNAK", "TABEL", "CONSTANTCH", "ONCECH", "SALDO", "RECALCPN", "EXPERIENCE", "SOTRUDNIK" })
                sql("delete from " + t + " where ID_SOTRUDNIK = @P0", id);
        }

        /// <summary>As CalcZPForm.calcSotruniksFromDep does it for each employee; the employee tests use it too.</summary>
        internal static void calculate(IManagerCoordinationSystem mcs, AutorisationSystem aut, Form owner, int id)
        {
            // The dataset is a singleton of the coordinator, so consecutive calls with the same
            // mcs share it. SeniorityAllowanceTakesTheEmployeesOwnTimesheet depends on exactly
            // that.
            IOpenSelect openSelect = new DefaultIOpenSelectRelease(owner, mcs, aut);
            DataSetForWageCalc ds = mcs.getSingletonDataSetForWageCalc(ref openSelect);
            List<DataSetForWageCalc.ErrorInfo> errors;
            // Loads the employee's rows into the shared set. The returned error list is not
            // inspected; a failure shows up later in the journal asserts.
            ds.addSotrudnikForCondition(id, out errors);
            new WageCalc(ref ds, id).calcZP(id.ToString());
        }

        [Fact]
        public void TimesheetListWindowBindsEmployeeAndGraph()
        {
            IManagerCoordinationSystem mcs = start();
            // A list window for TABELHH in select-and-edit mode; the connection is created by the
            // coordinator but not opened here.
            CreatedWindowParam param = new CreatedWindowParam();
            param.autorisationSys = autorisationSys;
            param.connection = mcs.getManagerConnectionSystem().getNewConnection(ref error);
            param.formStates = FormStates.SELECT_EDIT;
            param.nameTable = "TABELHH";
            param.manCoordSys = mcs;
            using (Form list = (Form)mcs.createWindow(param))
            {
                DataModel dm = ((IforOneTableViewBaseForm)list).getLeadingDataModel();
                // The add/edit form gets a fresh empty row of the list's leading model, as when a
                // new timesheet is added.
                using (TabelhhAddEditForm form = new TabelhhAddEditForm(dm, dm.InsertEmptyRow(), mcs))
                {
                    Dictionary<string, Control> bound = new Dictionary<string, Control>();
                    // Maps field name to bound control; if a field were linked twice, the last
                    // link would win.
                    foreach (LinkComponentField link in form.getFillingArrayLinks())
                        bound[link.fieldName] = link.component;
                    // The graph has a pick box; the employee box shows the name, picked, not typed as a number.
                    Assert.Equal("graphTxtBox", bound["ID_GRAPH"].Name);
                    Assert.IsType<TextBoxWithButton.TextBoxWithButton>(bound["ID_SOTRUDNIK"]);
                }
            }
        }

        /// <summary>
        /// Calculating twice must replace the next month's balance, not add to it. Exactly one
        /// SALDO row on the following month is expected; for example, with a current month of 01.03
        /// that is the row dated 01.04.
        /// </summary>
        [Fact]
        public void CalculationRunTwiceLeavesOneNextMonthSaldo()
        {
            // Each test uses its own table number, so rows left behind by a failed run of another
            // test cannot be mistaken for this employee's.
            int id = addEmployee("9981", 20000, 1);
            DateTime month = curMonth();
            addTimesheet(id, month);
            try
            {
                IManagerCoordinationSystem mcs = start();
                // The owner form only hosts the select-window helper that calculate builds; it is
                // disposed once both runs end.
                using (Form owner = new Form())
                {
                    calculate(mcs, autorisationSys, owner, id);
                    calculate(mcs, autorisationSys, owner, id);
                }
                Assert.Equal(1, Convert.ToInt32(sql("select count(*) from SALDO where ID_SOTRUDNIK = @P0 and ONDATESALDO = @P1", id, month.AddMonths(1))));
                // The total is summed over all of the employee's SALDO rows.
                Assert.Equal(16100.0, Convert.ToDouble(sql("select sum(SUMKRE) from SALDO where ID_SOTRUDNIK = @P0", id)));
            }
            finally
            {
                removeEmployee(id);
            }
        }

        /// <summary>
        /// The salary (2010) is set per worked day (divider and multiplier both in days): an
        /// employee who worked every day of the schedule, each day shorter, gets the whole salary.
        /// </summary>
        [Fact]
        public void SalaryPerWorkedDayIgnoresTheHoursOfTheDays()
        {
            int id = addEmployee("9991", 20000, 1);
            DateTime month = curMonth();
            addTimesheet(id, month);
            // Halves the hours and leaves the days at the norm, for example 168 hours becoming 84
            // with 21 days kept. A salary counted by hours would then drop to half, while one
            // counted by days stays at 20000.
            sql("update TABEL set WORKHOURS = WORKHOURS / 2 where ID_SOTRUDNIK = @P0", id);
            try
            {
                using (Form owner = new Form())
                    calculate(start(), autorisationSys, owner, id);
                // coalesce turns "no 2010 rows" into 0, so a missing accrual fails the equality
                // with a number instead of a DBNull conversion error.
                Assert.Equal(20000.0, Convert.ToDouble(sql("select coalesce(sum(S), 0) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = '2010'", id)));
            }
            finally
            {
                removeEmployee(id);
            }
        }

        /// <summary>
        /// A premium (2100) on a second graph whose timesheet the employee has, while the card's
        /// graph of the salary (2010, the lower code) has none this month: the premium is still
        /// calculated.
        /// </summary>
        [Fact]
        public void AccrualOnItsOwnGraphIsCalculatedWithoutATimesheetOfTheCardsGraph()
        {
            DateTime month = curMonth();
            int id = addEmployee("9990", 20000, 1);
            // A new graph type, so the premium's graph differs from graph 1 on the card and on the
            // salary constant.
            int graph = (int)sql("insert into TYPEGRAPH (NTYPEGRAPH, NAMETYPEGRAPH, MODEL_ID, USER_ID) values ('9990', 'Тест 9990', 0, 1) returning ID_TYPEGRAPH");
            // The new graph gets the same month norm as graph type 1, so a full timesheet on it
            // equals the norm and the premium is due in full.
            sql("insert into GRAPH (ID_TYPEGRAPH, DATAGRAPH, AMOUNTWORKDAYS, AMOUNTWORKHOURS, MODEL_ID, USER_ID) select @P0, DATAGRAPH, AMOUNTWORKDAYS, AMOUNTWORKHOURS, 0, 1 from GRAPH where ID_TYPEGRAPH = 1 and DATAGRAPH = @P1", graph, month);
            // The only timesheet is on the new graph; no addTimesheet call is made, so graph 1 has
            // none this month.
            sql("insert into TABEL (ID_SOTRUDNIK, ID_GRAPH, DATEGRAPH, WORKDAYS, WORKHOURS, NIGHTHOURS, HOLIDAYHOURS, MODEL_ID, USER_ID) select @P0, @P1, @P2, AMOUNTWORKDAYS, AMOUNTWORKHOURS, 0, 0, 0, 1 from GRAPH where ID_TYPEGRAPH = 1 and DATAGRAPH = @P2", id, graph, month);
            // ID_SNU 2 with 3000 on the new graph. With every norm day worked, the expected
            // accrual is the full 3000 under code 2100.
            sql("insert into CONSTANTCH (ID_SOTRUDNIK, ID_SNU, BEGINDATE, ENDDATE, SUMAVALUE, PROCENTVALUE, ID_GRAPH, ID_KEKV, ID_SOURCE, MODEL_ID, USER_ID) values (@P0, 2, '2020-01-01', '2099-12-31', 3000, 0, @P1, 1, 1, 0, 1)", id, graph);
            try
            {
                using (Form owner = new Form())
                    calculate(start(), autorisationSys, owner, id);
                Assert.Equal(3000.0, Convert.ToDouble(sql("select coalesce(sum(S), 0) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = '2100'", id)));
            }
            finally
            {
                removeEmployee(id);
                // The graph rows go after the employee's timesheets, which reference them, and the
                // graph type goes after its graph rows.
                sql("delete from GRAPH where ID_TYPEGRAPH = @P0", graph);
                sql("delete from TYPEGRAPH where ID_TYPEGRAPH = @P0", graph);
            }
        }

        /// <summary>
        /// A closed month recalculated (ReCalcZPForm.CalcZPforIdSotrudnik): a one-off premium of the
        /// one-off group (2110) and vacation pay (2310, group 3) stay as accrued, one of the main-wage
        /// group (2100) is reversed.
        /// </summary>
        [Theory]
        [InlineData("2110", 0.0)]
        [InlineData("2310", 0.0)]
        [InlineData("2100", -3000.0)]
        public void RecalculationOfAClosedMonthReversesOnlyWhatIsNotOneOff(string premiumCode, double correction)
        {
            DateTime month = curMonth();
            int id = addEmployee("9982", 20000, 1);
            addTimesheet(id, month);
            // Selects the SNU by code, so an unknown code inserts nothing and the 3000 check after
            // the calculation fails.
            sql("insert into ONCECH (ID_SOTRUDNIK, ID_SNU, REGISTRDATE, SUMAVALUE, PROCENTVALUE, WORKDAYS, WORKHOURS, ID_KEKV, ID_SOURCE, MODEL_ID, USER_ID) select @P0, ID_SNU, @P1, 3000, 0, 0, 0, 1, 1, 0, 1 from SNU where CODESNU = @P2", id, month, premiumCode);
            try
            {
                using (Form owner = new Form())
                    calculate(start(), autorisationSys, owner, id);
                // The month close: the journal goes to the accumulated journal, the month moves on.
                sql("insert into JOURNALNAK (ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, WORKDAYS, WORKHOURS, ID_SOURS, MODEL_ID, USER_ID) select ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, WORKDAYS, WORKHOURS, ID_SOURS, 0, 1 from JOURNALCALCZP where ID_SOTRUDNIK = @P0", id);
                Assert.Equal(3000.0, Convert.ToDouble(sql("select S from JOURNALNAK where ID_SOTRUDNIK = @P0 and CODESNU = @P1", id, premiumCode)));
                // The open journal and the one-off charge are cleared, so that after the
                // recalculation ONCECH holds only the corrections it writes.
                sql("delete from JOURNALCALCZP where ID_SOTRUDNIK = @P0", id);
                sql("delete from ONCECH where ID_SOTRUDNIK = @P0", id);
                // Moving to the next month makes the month just calculated a closed one, which is
                // what the recalculation works on.
                sql("update CURDATECALCZP set DCURDATECALCZP = @P0", month.AddMonths(1));

                IManagerCoordinationSystem mcs = start();
                using (Form owner = new Form())
                {
                    IOpenSelect openSelect = new DefaultIOpenSelectRelease(owner, mcs, autorisationSys);
                    DataSetForWageCalc ds = mcs.getSingletonDataSetForWageCalc(ref openSelect);
                    List<DataSetForWageCalc.ErrorInfo> errors;
                    ds.addSotrudnikForCondition(id, out errors);
                    // The connection is passed by ref to the recalculation without being opened
                    // here.
                    FbConnection con = mcs.getManagerConnectionSystem().getNewConnection(ref error);
                    new WageCalc(ref ds, id).recalzZPFromMonthForCurSotrudnik(month, ref con);
                }
                // Sums the corrections over every ONCECH row of the employee. No rows gives
                // DBNull, read as 0 for the one-off and vacation codes; for 2100 the expected
                // reversal is −3000.
                object sum = sql("select sum(SUMAVALUE) from ONCECH where ID_SOTRUDNIK = @P0", id);
                Assert.Equal(correction, sum is DBNull ? 0.0 : Convert.ToDouble(sum));
            }
            finally
            {
                // Restores the open month first, before the employee's rows are removed.
                sql("update CURDATECALCZP set DCURDATECALCZP = @P0", month);
                removeEmployee(id);
            }
        }

        /// <summary>
        /// The month close (TransitionmonthForm): an employee inserted with RECINDICATION null, as the
        /// card inserts it, counts as working (so its graph is checked for a norm), and
        /// CREATE_TABEL_FROM_DATE gives it the new month's timesheet on its graph, with the norm's
        /// day codes: a standing premium of a code marked "Точно по датах" is then paid for its work
        /// days of that timesheet (day 1 of 21: 2100 / 21).
        /// </summary>
        [Fact]
        public void MonthCloseCreatesTimesheetsOfCardEmployees()
        {
            // 2099-01-01 is a month no other test data reaches; the constant, graph and timesheet
            // set up for it are all deleted by that date.
            DateTime next = new DateTime(2099, 1, 1), month = curMonth();
            int id = addEmployee("9983", 20000, 1);
            // The flag's old value is kept, even DBNull, so finally can write it back exactly.
            object punctual = sql("select PUNCTUALDATE from SNU where CODESNU = 2100");
            sql("update SNU set PUNCTUALDATE = '1' where CODESNU = 2100");
            // A premium of 2100 starting on the 2099 month with no graph of its own, so the card's
            // graph 1 and its new timesheet apply.
            sql("insert into CONSTANTCH (ID_SOTRUDNIK, ID_SNU, BEGINDATE, ENDDATE, SUMAVALUE, PROCENTVALUE, ID_KEKV, ID_SOURCE, MODEL_ID, USER_ID) values (@P0, 2, @P1, '2099-12-31', 2100, 0, 1, 1, 0, 1)", id, next);
            // A 2099 norm of 21 days and 168 hours where only D1 and D2 carry day codes: '8' and
            // 'В'.
            sql("insert into GRAPH (ID_TYPEGRAPH, DATAGRAPH, AMOUNTWORKDAYS, AMOUNTWORKHOURS, D1, D2, MODEL_ID, USER_ID) values (1, @P0, 21, 168, '8', 'В', 0, 1)", next);
            try
            {
                // addEmployee inserts RECINDICATION as null; this checks that the database stores
                // it as "0".
                Assert.Equal("0", sql("select RECINDICATION from SOTRUDNIK where ID_SOTRUDNIK = @P0", id));
                FbConnection conn = wc.getNewConnection(ref error);
                conn.Open();
                FbTransaction tr = conn.BeginTransaction();
                ParamValues paramvalues = new ParamValues();
                // The date is passed as text through ToShortDateString, so it follows the current
                // culture's short date format.
                paramvalues.Add("DATETABEL", new ParamValueInfo("DATE", 0, next.ToShortDateString()));
                // The procedure runs in its own transaction, committed below, so the following
                // reads on other connections see its timesheets.
                Assert.True(DataModel.executeModifySql(ref conn, ref tr, " execute procedure CREATE_TABEL_FROM_DATE @DATETABEL ", ref paramvalues));
                tr.Commit();
                conn.Close();
                // The generated timesheet takes the norm of 21 days and copies D1 '8' and D2 'В'
                // from the graph.
                Assert.Equal(21, Convert.ToInt32(sql("select WORKDAYS from TABEL where ID_SOTRUDNIK = @P0 and ID_GRAPH = 1 and DATEGRAPH = @P1", id, next)));
                Assert.Equal("8", sql("select D1 from TABEL where ID_SOTRUDNIK = @P0 and DATEGRAPH = @P1", id, next));
                Assert.Equal("В", sql("select D2 from TABEL where ID_SOTRUDNIK = @P0 and DATEGRAPH = @P1", id, next));
                // Moves the open month to 2099, so the calculation below works on the generated
                // timesheet.
                sql("update CURDATECALCZP set DCURDATECALCZP = @P0", next);
                using (Form owner = new Form())
                    calculate(start(), autorisationSys, owner, id);
                // With PUNCTUALDATE set, the premium is paid for the days of that timesheet: 2100
                // ÷ 21 × 1 day = 100.
                Assert.Equal(100.0, Convert.ToDouble(sql("select S from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = 2100", id)));
            }
            finally
            {
                sql("update CURDATECALCZP set DCURDATECALCZP = @P0", month);
                sql("update SNU set PUNCTUALDATE = @P0 where CODESNU = 2100", punctual);
                // Deleted by date rather than by employee, so every timesheet dated 2099-01-01
                // goes, whoever it was made for.
                sql("delete from TABEL where DATEGRAPH = @P0", next);
                sql("delete from GRAPH where DATAGRAPH = @P0", next);
                removeEmployee(id);
            }
        }

        /// <summary>
        /// The month close ends as it says: this process ends and the program starts again. The close
        /// runs in a process of its own (a program that calls monthCloseProcess), since it ends the
        /// process it runs in; the program it starts again is that one, which then only says so.
        /// </summary>
        [Fact]
        public void MonthCloseEndsTheProcessAndStartsTheProgramAgain()
        {
            DateTime month = curMonth();
            // The document period bounds are saved too, since the close moves them and finally
            // puts them back.
            object docFrom = sql("select BCURDATEDOC from CURDATEDOC"), docTo = sql("select ECURDATEDOC from CURDATEDOC");
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The helper exe is written to the test output folder, so it loads the test assembly
            // and its references from beside itself. The local start declared below hides the
            // start() method in this test.
            CompilerParameters program = new CompilerParameters(new[] { "System.dll", typeof(WageCalcJobsTests).Assembly.Location }, Path.Combine(dir, "MonthClose.exe"));
            program.GenerateExecutable = true;
            Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(program,
                "static class P { static void Main() { TalnovioWC.Tests.WageCalcJobsTests.monthCloseProcess(); } }").Errors);
            ProcessStartInfo start = new ProcessStartInfo(program.OutputAssembly);
            start.UseShellExecute = false;
            // Output and error are redirected and read asynchronously, so a full pipe cannot block
            // the child.
            start.RedirectStandardOutput = start.RedirectStandardError = true;
            start.WorkingDirectory = dir;
            string note = Path.Combine(Path.GetTempPath(), "monthclose-" + Guid.NewGuid());
            // A fresh GUID path for each run. The first process finds no file and does the close;
            // the restarted one finds the file and only writes "started again".
            start.EnvironmentVariables["MONTHCLOSE_NOTE"] = note;
            Process close = Process.Start(start);
            close.BeginOutputReadLine();
            close.BeginErrorReadLine();
            try
            {
                // Up to 120 seconds for the close process to end on its own, then a zero exit code
                // is required.
                Assert.True(close.WaitForExit(120000), "the process of the close window did not end");
                Assert.Equal(0, close.ExitCode);
                // The restarted process is not waited on, so the note file is polled up to 300 ×
                // 100 ms = 30 seconds for its text.
                for (int i = 0; i < 300 && File.ReadAllText(note) != "started again"; i++)
                    System.Threading.Thread.Sleep(100);
                Assert.Equal("started again", File.ReadAllText(note));
                // The open month must now be 2099-01-01, showing the close ran to the end before
                // the process exited.
                Assert.Equal(new DateTime(2099, 1, 1), curMonth());
            }
            finally
            {
                // Kills only the first process if it is still running; the restarted process is
                // not tracked here.
                if (!close.HasExited)
                    close.Kill();
                sql("update CURDATECALCZP set DCURDATECALCZP = @P0", month);
                sql("update CURDATEDOC set BCURDATEDOC = @P0, ECURDATEDOC = @P1", docFrom, docTo);
                // Removes the timesheets the close generated for 2099-01-01.
                sql("delete from TABEL where DATEGRAPH = '2099-01-01'");
                File.Delete(note);
            }
        }

        /// <summary>
        /// The process of MonthCloseEndsTheProcessAndStartsTheProgramAgain: the main window with a
        /// directory list open in it (an owned MDI child, as MainForm opens them) and the close window
        /// over them as MainForm.openSelectedReportWindow shows it, where the close to 01.2099 runs and
        /// its message is answered. Started again by the close, it only notes that.
        /// </summary>
        public static void monthCloseProcess()
        {
            // Set by the test; the file's existence tells this run whether it is the first process
            // or the one started again.
            string note = Environment.GetEnvironmentVariable("MONTHCLOSE_NOTE");
            if (File.Exists(note))
            {
                File.WriteAllText(note, "started again");
                return;
            }
            // Writing the note now makes it exist, so the restart that follows the close takes the
            // branch above.
            File.WriteAllText(note, "closing");
            AutorisationSystem aut;
            IManagerCoordinationSystem mcs = RegistryWindowsTests.startAsMainForm(out aut);
            Form main = new Form();
            main.IsMdiContainer = true;
            // The child list and the close window open only once the main window is shown, so they
            // have a visible MDI parent, as in MainForm.
            main.Shown += delegate
            {
                new DefaultIOpenSelectRelease(main, mcs, aut).openSelectedWindowAsChildToEdit("GRAPH");
                CreateReportWindowParam param = new CreateReportWindowParam();
                param.autorisationSys = aut;
                param.managerCoordination = mcs;
                param.reportName = TransitionmonthForm.REPORTNAME;
                Form close = (Form)mcs.createReportWindow(param);
                // The close runs inside the close window's Shown handler, so it starts only after
                // that modal window is on screen.
                close.Shown += delegate
                {
                    // A WinForms timer ticks on the UI thread, including inside nested modal
                    // loops, so it can answer the close's dialogs while closeCurPeriodCalcZP is
                    // still running.
                    Timer answer = new Timer();
                    answer.Tick += delegate
                    {
                        // The list is copied first because setting DialogResult closes forms and
                        // changes OpenForms. The close window itself is skipped so only its
                        // dialogs are answered.
                        foreach (Form form in new ArrayList(Application.OpenForms))
                            if (form.Modal && form != close)
                                form.DialogResult = DialogResult.OK;
                    };
                    answer.Start();
                    // Runs the close synchronously on the UI thread for 01.2099; the process is
                    // then ended by the close itself.
                    typeof(TransitionmonthForm).GetMethod("closeCurPeriodCalcZP", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(close, new object[] { new DateTime(2099, 1, 1) });
                };
                // Modal over main; this call returns only if the close window is dismissed.
                close.ShowDialog();
            };
            // Runs the main window's message loop; the exit code the test checks comes from how
            // the close ends this process.
            Application.Run(main);
        }

        /// <summary>
        /// Перерахунок ПДФО за рік (RecalcPnForm.calcSotruniksFromDep for all departments) takes the
        /// employee of pension-tax type 2 and leaves the one of type 1.
        /// </summary>
        [Fact]
        public void YearPitRecalculationTakesPensionTaxTypeTwo()
        {
            // The card offers the type from the start data.
            Assert.Equal("2", sql("select CODEPENTAX from PENTAX where ID_PENTAX = 2"));
            // Both employees get identical journals and differ only in the pension-tax reference,
            // 2 or 1.
            int typeTwo = addEmployee("9984", 20000, 2);
            int typeOne = addEmployee("9986", 20000, 1);
            int year = curMonth().Year;
            foreach (int id in new[] { typeTwo, typeOne })
                for (int m = 1; m <= 2; m++)
                {
                    DateTime d = new DateTime(year, m, 1);
                    // Two months of the current year, each with a salary of 20000 and a tax row of
                    // 3600 under code 681. For type 2 the expected SUMZP is 2 × 20000 = 40000.
                    sql("insert into JOURNALNAK (ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, ID_SOURS, MODEL_ID, USER_ID) values (@P0, 1, '2010', @P1, @P1, 20000, 1, 0, 1)", id, d);
                    sql("insert into JOURNALNAK (ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, ID_SOURS, MODEL_ID, USER_ID) values (@P0, 5, '681', @P1, @P1, 3600, 1, 0, 1)", id, d);
                }
            try
            {
                IManagerCoordinationSystem mcs = start();
                CreateReportWindowParam param = new CreateReportWindowParam();
                param.autorisationSys = autorisationSys;
                param.managerCoordination = mcs;
                param.reportName = RecalcPnForm.REPORTNAME;
                using (Form form = (Form)mcs.createReportWindow(param))
                {
                    BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
                    ((TextBox)typeof(RecalcPnForm).GetField("yearTxtBox", f).GetValue(form)).Text = year.ToString();
                    // Three empty arguments, as for all departments.
                    typeof(RecalcPnForm).GetMethod("calcSotruniksFromDep", f).Invoke(form, new object[] { "", "", "" });
                }
                Assert.Equal(40000.0, Convert.ToDouble(sql("select SUMZP from RECALCPN where ID_SOTRUDNIK = @P0", typeTwo)));
                // The type 1 employee must get no RECALCPN row at all.
                Assert.Equal(0, Convert.ToInt32(sql("select count(*) from RECALCPN where ID_SOTRUDNIK = @P0", typeOne)));
            }
            finally
            {
                removeEmployee(typeTwo);
                removeEmployee(typeOne);
            }
        }

        /// <summary>
        /// The per-employee calculation WageCalculator.calc (as SotrudnikAddEditForm.CalcZp runs it)
        /// refunds the income tax (6810) to the attested staff (pension-tax type 2) only, not to an
        /// employee of type 1.
        /// </summary>
        [Fact]
        public void CardCalculationRefundsIncomeTaxOnlyToAttestedStaff()
        {
            DateTime month = curMonth();
            int typeOne = addEmployee("9978", 20000, 1);
            int typeTwo = addEmployee("9977", 20000, 2);
            try
            {
                foreach (int id in new[] { typeOne, typeTwo })
                {
                    // A one-off charge of 10000 on ID_SNU 1 in the open month for each employee.
                    sql("insert into ONCECH (ID_SOTRUDNIK, ID_SNU, REGISTRDATE, SUMAVALUE, MODEL_ID, USER_ID) values (@P0, 1, @P1, 10000, 0, 1)", id, month);
                    // This test never calls start(); wc was set lazily by sql() when addEmployee
                    // ran, and the calculator is built on it.
                    Talnovio.WageCalculator.WageCalculator calculator = new Talnovio.WageCalculator.WageCalculator(wc, month);
                    calculator.setIdSotrudnik(id);
                    calculator.calc();
                }
                // Counting rows of 6810: none for pension-tax type 1, exactly one for type 2.
                Assert.Equal(0, Convert.ToInt32(sql("select count(*) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = '6810'", typeOne)));
                Assert.Equal(1, Convert.ToInt32(sql("select count(*) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = '6810'", typeTwo)));
            }
            finally
            {
                removeEmployee(typeOne);
                removeEmployee(typeTwo);
            }
        }

        /// <summary>
        /// Перерахунок вислуги років (PercentRecountReportForm.okBtn_Click) on the start data's kind
        /// of service length: 9 years 6 months served six months before the month and recalculated
        /// on its 14th crosses the 10-year step, so the 10 % allowance (2200) ends the day before the
        /// month and 20 % starts with it; the month's calculation then accrues 20 % of the salary.
        /// </summary>
        [Fact]
        public void SeniorityRecalculationMovesToTheNextStep()
        {
            DateTime month = curMonth();
            int id = addEmployee("9985", 20000, 1);
            addTimesheet(id, month);
            int idType = (int)sql("select ID_TYPEEXPERIENCE from TYPEEXPERIENCE where NAMETYPEEXPERIENCE = 'Вислуга років'");
            int idSnu = (int)sql("select ID_SNU from SNU where CODESNU = 2200");
            // Service stored as 9 years 6 months on month − 6 months, so by the first of the month
            // it reaches 10 years. For example, with a month of 01.07, 9y6m on 01.01 becomes 10y
            // on 01.07.
            sql("insert into EXPERIENCE (ID_SOTRUDNIK, ID_TYPEEXPERIENCE, BEGINDATEEXPERIENCE, Y, M, D, MODEL_ID, USER_ID) values (@P0, @P1, @P2, 9, 6, 0, 0, 1)", id, idType, month.AddMonths(-6));
            // The existing allowance of 10 % runs to 2099, so the recount has to cut it short and
            // add the 20 % step.
            sql("insert into CONSTANTCH (ID_SOTRUDNIK, ID_SNU, BEGINDATE, ENDDATE, SUMAVALUE, PROCENTVALUE, ID_GRAPH, ID_KEKV, ID_SOURCE, MODEL_ID, USER_ID) values (@P0, @P1, '2020-01-01', '2099-12-31', 0, 10, 1, 1, 1, 0, 1)", id, idSnu);
            try
            {
                IManagerCoordinationSystem mcs = start();
                using (Form owner = new Form())
                {
                    IOpenSelect openSelect = new DefaultIOpenSelectRelease(owner, mcs, autorisationSys);
                    // Recounts on the 14th (month + 13 days) for this kind of service and "all";
                    // the result table lists each change.
                    DataSet result = new DataSetForPercentRecount(ref openSelect).recalc(month.AddDays(13), idType.ToString(), "all");
                    // Indexing [0] throws if the employee has no result row, which fails the test.
                    DataRow row = result.Tables["RESULTTABLE"].Select("TABNUMBER = 9985")[0];
                    Assert.Equal(10, Convert.ToInt32(row["OLDPERCENT"]));
                    Assert.Equal(20, Convert.ToInt32(row["NEWPERCENT"]));
                    // The change date is the first of the month, the 10-year day, not the recount
                    // date.
                    Assert.Equal(month, Convert.ToDateTime(row["CHANGINGDATE"]));
                }
                // The 10 % constant now ends on the last day of the previous month, so it adds
                // nothing to this month.
                Assert.Equal(month.AddDays(-1), Convert.ToDateTime(sql("select ENDDATE from CONSTANTCH where ID_SOTRUDNIK = @P0 and ID_SNU = @P1 and PROCENTVALUE = 10", id, idSnu)));
                using (Form owner = new Form())
                    calculate(start(), autorisationSys, owner, id);
                // A full timesheet at 20 %: 0.2 × 20000 = 4000.
                Assert.Equal(4000.0, Convert.ToDouble(sql("select sum(S) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = '2200'", id)));
            }
            finally
            {
                removeEmployee(id);
            }
        }

        /// <summary>
        /// Перерахунок вислуги років on the day the service reaches 10 years (9 years 6 months
        /// stored six months before the month, recalculated on the month's 1st): the stored service
        /// becomes 10 years and the 20 % step starts.
        /// </summary>
        [Fact]
        public void SeniorityRecalculationOnTheAnniversaryCountsTheFullYear()
        {
            DateTime month = curMonth();
            int id = addEmployee("9988", 20000, 1);
            int idType = (int)sql("select ID_TYPEEXPERIENCE from TYPEEXPERIENCE where NAMETYPEEXPERIENCE = 'Вислуга років'");
            int idSnu = (int)sql("select ID_SNU from SNU where CODESNU = 2200");
            sql("insert into EXPERIENCE (ID_SOTRUDNIK, ID_TYPEEXPERIENCE, BEGINDATEEXPERIENCE, Y, M, D, MODEL_ID, USER_ID) values (@P0, @P1, @P2, 9, 6, 0, 0, 1)", id, idType, month.AddMonths(-6));
            sql("insert into CONSTANTCH (ID_SOTRUDNIK, ID_SNU, BEGINDATE, ENDDATE, SUMAVALUE, PROCENTVALUE, ID_GRAPH, ID_KEKV, ID_SOURCE, MODEL_ID, USER_ID) values (@P0, @P1, '2020-01-01', '2099-12-31', 0, 10, 1, 1, 1, 0, 1)", id, idSnu);
            try
            {
                using (Form owner = new Form())
                {
                    // start() runs while its arguments are evaluated, before autorisationSys is
                    // read, so the select helper gets the signed-in user.
                    IOpenSelect openSelect = new DefaultIOpenSelectRelease(owner, start(), autorisationSys);
                    // Recounts on the first of the month itself, the day the stored 9 years 6
                    // months turns into 10 years.
                    DataSet result = new DataSetForPercentRecount(ref openSelect).recalc(month, idType.ToString(), "all");
                    // The service record itself is rewritten to 10 full years.
                    Assert.Equal(10, Convert.ToInt32(sql("select Y from EXPERIENCE where ID_SOTRUDNIK = @P0", id)));
                    Assert.Equal(20, Convert.ToInt32(result.Tables["RESULTTABLE"].Select("TABNUMBER = 9988")[0]["NEWPERCENT"]));
                }
            }
            finally
            {
                removeEmployee(id);
            }
        }

        /// <summary>
        /// Two employees on one graph calculated in turn with the shared calculation set: the
        /// seniority allowance (2200, worked days over worked days) of the second takes its own
        /// timesheet, not the first one's of a month without worked days.
        /// </summary>
        [Fact]
        public void SeniorityAllowanceTakesTheEmployeesOwnTimesheet()
        {
            DateTime month = curMonth();
            // The idle employee reuses table number 9988, which the anniversary test deletes again
            // in its finally.
            int idle = addEmployee("9988", 20000, 1), id = addEmployee("9989", 20000, 1);
            addTimesheet(idle, month);
            addTimesheet(id, month);
            // The idle employee worked no days, so an allowance that took that timesheet would
            // come to 0.
            sql("update TABEL set WORKDAYS = 0, WORKHOURS = 0 where ID_SOTRUDNIK = @P0", idle);
            sql("insert into CONSTANTCH (ID_SOTRUDNIK, ID_SNU, BEGINDATE, ENDDATE, SUMAVALUE, PROCENTVALUE, ID_GRAPH, ID_KEKV, ID_SOURCE, MODEL_ID, USER_ID) values (@P0, 21, '2020-01-01', '2099-12-31', 0, 10, 1, 1, 1, 0, 1)", id);
            try
            {
                IManagerCoordinationSystem mcs = start();
                using (Form owner = new Form())
                {
                    // The idle employee is calculated first on the same coordinator, so the
                    // singleton dataset still holds its timesheet when the second one is
                    // calculated.
                    calculate(mcs, autorisationSys, owner, idle);
                    calculate(mcs, autorisationSys, owner, id);
                }
                // A full timesheet at 10 %: 0.1 × 20000 = 2000. Taking the idle employee's
                // timesheet would give 0.
                Assert.Equal(2000.0, Convert.ToDouble(sql("select coalesce(sum(S), 0) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = '2200'", id)));
            }
            finally
            {
                removeEmployee(idle);
                removeEmployee(id);
            }
        }

        /// <summary>
        /// Перерахунок вислуги років for an employee hired with the toolbar's Прийом співробітника
        /// (RecruitmentForm.applyAction, on the month's 8th, its service 4 years before the month) who
        /// has no allowance yet: the recount reads the hire's service record and gives the first 10 %
        /// from the recount date; the month's calculation then accrues it, 10 % of the salary for the
        /// days worked.
        /// </summary>
        [Fact]
        public void SeniorityRecountGivesAHiredEmployeeTheFirstAllowance()
        {
            DateTime month = curMonth();
            object idType = sql("select ID_TYPEEXPERIENCE from TYPEEXPERIENCE where NAMETYPEEXPERIENCE = 'Вислуга років'");
            // The coordinator is built before the hire window so the same mcs serves the recount
            // as well.
            IManagerCoordinationSystem mcs = start();
            CreateReportWindowParam param = new CreateReportWindowParam();
            param.autorisationSys = autorisationSys;
            param.managerCoordination = mcs;
            param.reportName = RecruitmentForm.REPORTNAME;
            // Stays 0 unless the hired employee is found, so finally deletes nothing if the hire
            // fails.
            int id = 0;
            try
            {
                using (Form hire = (Form)mcs.createReportWindow(param))
                {
                    // Shown first so the form and its bound combo boxes exist before SelectedIndex
                    // and SelectedValue are set.
                    hire.Show();
                    // Every charge box named nu… except nu1CBox is cleared to -1; all other combo
                    // boxes take their first entry. That leaves one charge line, set below.
                    foreach (FieldInfo box in typeof(RecruitmentForm).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                        if (box.FieldType == typeof(ComboBox))
                            ((ComboBox)box.GetValue(hire)).SelectedIndex = box.Name.StartsWith("nu") && box.Name != "nu1CBox" ? -1 : 0;
                    EmployeeJobsTests.get<ComboBox>(hire, "nametypeexperienceTxtBox").SelectedValue = idType;
                    // The only charge line: ID_SNU 1 with a sum of 20000.
                    EmployeeJobsTests.get<ComboBox>(hire, "nu1CBox").SelectedValue = 1;
                    EmployeeJobsTests.get<TextBox>(hire, "summa1TxtBox").Text = "20000";
                    EmployeeJobsTests.get<TextBox>(hire, "fioTxtBox").Text = "Тест 9987";
                    EmployeeJobsTests.get<TextBox>(hire, "tabnumberTxtBox").Text = "9987";
                    // Hired on the 8th (month + 7 days), so the month's salary covers only part of
                    // the month.
                    EmployeeJobsTests.get<DateTextBox.DateTextBox>(hire, "begworkdateDTxtBox").TextValue = month.AddDays(7).ToShortDateString();
                    // Service from four years before the month gives a first step of 10 % on the
                    // recount.
                    EmployeeJobsTests.get<DateTextBox.DateTextBox>(hire, "begindateexperienceDTxtBox").TextValue = month.AddYears(-4).ToShortDateString();
                    typeof(RecruitmentForm).GetMethod("applyAction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(hire, null);
                }
                // The hire window creates the card itself, so the new id is found by table number.
                id = (int)sql("select ID_SOTRUDNIK from SOTRUDNIK where TABNUMBER = '9987'");
                using (Form owner = new Form())
                {
                    IOpenSelect openSelect = new DefaultIOpenSelectRelease(owner, mcs, autorisationSys);
                    DataRow row = new DataSetForPercentRecount(ref openSelect).recalc(month.AddDays(13), idType.ToString(), "all").Tables["RESULTTABLE"].Select("TABNUMBER = 9987")[0];
                    Assert.Equal(10, Convert.ToInt32(row["NEWPERCENT"]));
                    // With no earlier allowance, the first 10 % starts on the recount date, the
                    // 14th, not on the hire or anniversary date.
                    Assert.Equal(month.AddDays(13), Convert.ToDateTime(row["CHANGINGDATE"]));
                }
                Assert.Equal(month.AddDays(13), Convert.ToDateTime(sql("select BEGINDATE from CONSTANTCH where ID_SOTRUDNIK = @P0 and PROCENTVALUE = 10", id)));
                using (Form owner = new Form())
                    calculate(start(), autorisationSys, owner, id);
                double salary = Convert.ToDouble(sql("select sum(S) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = '2010'", id));
                // Less than the full 20000 because work started on the 8th.
                Assert.True(salary < 20000.0);
                // The allowance is the salary accrued times 10 %, rounded to cents; for example, a
                // salary of 15000.00 gives 1500.00.
                Assert.Equal(Math.Round(0.1 * salary, 2), Convert.ToDouble(sql("select sum(S) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = '2200'", id)));
            }
            finally
            {
                if (id != 0)
                    removeEmployee(id);
            }
        }
    }
}
