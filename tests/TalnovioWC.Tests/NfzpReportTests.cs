/*
 * Builds a real department, an employee, fixed and one-off accruals and a timesheet in the wage
 * database, runs the wage calculation through the same coordination objects the application uses,
 * then fills the ESV/NFZP report data sets and checks the rows of that department or employee.
 * WithCalculatedEmployee owns the life of the test data: it commits the inserts, hands the
 * connection and ids to a check delegate, and deletes every row in a finally block, so a failed
 * assertion still leaves the database as it was. FillFilter has to be applied through setFilter
 * before Fill, because the reports read their conditions from the filter model. The last test
 * calls a stored procedure directly inside a transaction that is rolled back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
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
    /// The ESV/NFZP reports (ReportNfzp, ReportNfzp2) fill their data set, as their windows
    /// do (setFilter, then the report's initDataSet), after a wage calculation of an employee on a
    /// salary of 20000 in a department of its own: the base of the employer's ESV (type 6) is the
    /// salary and the charge is 22 % of it.
    /// </summary>
    public class NfzpReportTests
    {
        /// <summary>
        /// Wrapper that exposes fillDataSet through Fill, so the data set is built without showing
        /// the report; the constructor passes a report file name and the data set name
        /// REPORTDATASET, with null for the other arguments.
        /// </summary>
        private class FilledReportNfzp : Talnovio.WC.Reports.NFZP.ReportNfzp
        {
            public FilledReportNfzp(ManagerConnectionSystem c, FilterModel f, Form owner)
                : base(c, f, "NFZP.rst", null, "REPORTDATASET", null, owner) { }
            /// <summary>
            /// Returns the DataSet property after fillDataSet has run, so callers read tables such
            /// as HASSFIN, DEP and MINZP from it.
            /// </summary>
            public DataSet Fill() { fillDataSet(); return DataSet; }
        }

        /// <summary>
        /// Same wrapper for ReportNfzp2, which the tests query per employee rather than per
        /// department.
        /// </summary>
        private class FilledReportNfzp2 : Talnovio.WC.Reports.NFZP2.ReportNfzp2
        {
            public FilledReportNfzp2(ManagerConnectionSystem c, FilterModel f, Form owner)
                : base(c, f, "NFZP2.rst", null, "REPORTDATASET", null, owner) { }
            public DataSet Fill() { fillDataSet(); return DataSet; }
        }

        /// <summary>
        /// Every filter value, numbers and dates included, is added as text typed VARCHAR of length
        /// 100.
        /// </summary>
        private static void Add(FilterModel fm, string name, string value)
        {
            ColumValueFilterInfo c = new ColumValueFilterInfo(name, "VARCHAR", 100);
            c.Value = value;
            fm.Add(c);
        }

        /// <summary>The filter the windows bind by default, limited to one department; the
        /// given pairs (name, value) come first, so they win over the defaults.</summary>
        private static void FillFilter(FilterModel fm, int idDep, string calcDate, params string[] given)
        {
            // given is read as consecutive name/value pairs; an odd trailing name is ignored,
            // because the loop needs both i and i + 1 in range.
            for (int i = 0; i + 1 < given.Length; i += 2)
                Add(fm, given[i], given[i + 1]);
            // Every flag below is off except ISONEDEPARTMANT, and the unused selections carry -1
            // or EMPTY, so only the department idDep is selected.
            Add(fm, "ISCREATEOPERATION", "NO");
            Add(fm, "ISUSE2015", "NO");
            Add(fm, "ISUSE2016", "NO");
            Add(fm, "ISPREDPERIODCALC", "NO");
            // calcDate is text in the current culture's short date form, as the callers build it
            // with ToShortDateString, and it is also both ends of the date range.
            Add(fm, "CALCDATE", calcDate);
            Add(fm, "ISDATERCALC", "NO");
            Add(fm, "CALCDATERBEG", calcDate);
            Add(fm, "CALCDATEREND", calcDate);
            Add(fm, "MINZP", "0");
            Add(fm, "ISALLSOTRALLDEPCALC", "NO");
            Add(fm, "ISONEDEPARTMANT", "YES");
            Add(fm, "ID_DEPARTMANTS", idDep.ToString());
            Add(fm, "ISDEPARTMANTSLIST", "NO");
            Add(fm, "CODEDEPLIST", "EMPTY");
            Add(fm, "ISONESOTRUDNIK", "NO");
            Add(fm, "ID_SOTRUDNIK", "-1");
            Add(fm, "ISSOTRUDNIKLIST", "NO");
            Add(fm, "TABNUMLIST", "EMPTY");
            Add(fm, "USESOURCEFINANCE", "NO");
            Add(fm, "ID_SOURCEFINANCE", "-1");
            Add(fm, "ISUSETYPEESV", "NO");
            Add(fm, "ID_TYPEESV", "-1");
        }

        /// <summary>Runs the calculation of a new employee in a new department, with a one-off premium
        /// (code 2110), vacation pay (2310) and sick pay (6902) of the month when they are not 0, then
        /// check(wc, idDep, id, month).</summary>
        internal static void WithCalculatedEmployee(Action<ManagerConnectionSystem, int, int, DateTime> check, double premium = 0, double vacation = 0, double sick = 0)
        {
            // The connection configuration must sit beside the test binary before any connection
            // manager reads it.
            TestSettings.EnsureConfigBesideExecutable();
            ArrayList error = new ArrayList();
            ManagerConnectionSystem connAUTORIZ = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnectionForDataBase(ref connAUTORIZ, "ADM");
            AutorisationSystem autorisationSys = new AutorisationSystem();
            // The login on the ADM database is asserted first; the authorisation object is needed
            // later for the preload tables and the coordination system.
            Assert.True(autorisationSys.Autorisation(connAUTORIZ.getNewOpenConnection(ref error), "ADMIN", "admin", ref error));
            ManagerConnectionSystem wc = new ManagerConnectionSystem();
            // wc is the wage database connection used for all inserts, the reports and the
            // cleanup.
            ManagerConnectionSystem.ConfigManagerConnection(ref wc);

            int id, idDep;
            DateTime month;
            // All setup happens in one transaction; if an insert fails nothing has been committed,
            // which is why the try with the cleanup starts only after the commit.
            using (FbConnection c = wc.getNewConnection(ref error))
            {
                c.Open();
                using (FbTransaction tr = c.BeginTransaction())
                {
                    // The generated ids come back through returning and are the only keys the
                    // cleanup uses.
                    idDep = (int)new FbCommand("insert into DEPARTMANTS (CODEDEP, NAMEDEP, MODEL_ID, USER_ID) values ('9996', 'Тест ЄСВ', 0, 1) returning ID_DEPARTMANTS", c, tr).ExecuteScalar();
                    // The employee points at reference rows with id 1, and ID_TYPEESV 1 is why an
                    // ESV type filter of 1 matches the employee while 2 does not.
                    FbCommand ins = new FbCommand("insert into SOTRUDNIK (TABNUMBER, FIO, BEGWORKDATE, ID_DEPARTMANTS, ID_POSITIONS, ID_GRAPH, ID_PENTAX, ID_SOURCEFINANCE, ID_TYPEASSURANCE, ID_TYPEESV, PAYPLACE, PROFTAXCALC, OUTWORKTAXCALC, MODEL_ID, USER_ID) values ('9996', 'Тест ЄСВ', '2020-01-01', @DEP, 1, 1, 1, 1, 1, 1, 1, '0', '0', 0, 1) returning ID_SOTRUDNIK", c, tr);
                    ins.Parameters.AddWithValue("@DEP", idDep);
                    id = (int)ins.ExecuteScalar();
                    // Fixed accrual of 20000 on ID_SNU 1 over a period covering every calculation
                    // month; this is the salary behind FZP_TP6 = 20000 and NFZP_TP6 = 4400.
                    FbCommand ch = new FbCommand("insert into CONSTANTCH (ID_SOTRUDNIK, ID_SNU, BEGINDATE, ENDDATE, SUMAVALUE, PROCENTVALUE, ID_GRAPH, ID_KEKV, ID_SOURCE, MODEL_ID, USER_ID) values (@ID, 1, '2020-01-01', '2099-12-31', 20000, 0, 1, 1, 1, 0, 1)", c, tr);
                    ch.Parameters.AddWithValue("@ID", id);
                    ch.ExecuteNonQuery();
                    // Each entry is {code, amount}; the int codes are widened to double so one
                    // array holds both.
                    foreach (double[] one in new[] { new[] { 2110, premium }, new[] { 2310, vacation }, new[] { 6902, sick } })
                    {
                        // A zero amount means the caller did not ask for that accrual, so no row
                        // is written.
                        if (one[1] == 0)
                            continue;
                        // The select resolves ID_SNU from the code and dates the row at the month
                        // in CURDATECALCZP; if no SNU row has that code, nothing is inserted.
                        FbCommand once = new FbCommand("insert into ONCECH (ID_SOTRUDNIK, ID_SNU, REGISTRDATE, SUMAVALUE, PROCENTVALUE, WORKDAYS, WORKHOURS, ID_KEKV, ID_SOURCE, MODEL_ID, USER_ID) select @ID, s.ID_SNU, c.DCURDATECALCZP, @S, 0, 0, 0, 1, 1, 0, 1 from SNU s, CURDATECALCZP c where s.CODESNU = @C", c, tr);
                        once.Parameters.AddWithValue("@ID", id);
                        once.Parameters.AddWithValue("@S", one[1]);
                        // The code is cast back to int to match the integer CODESNU column.
                        once.Parameters.AddWithValue("@C", (int)one[0]);
                        once.ExecuteNonQuery();
                    }
                    // The timesheet copies the planned days and hours of graph type 1 for the
                    // month, so the employee worked a full month; without a matching GRAPH row no
                    // timesheet row is inserted.
                    FbCommand tb = new FbCommand("insert into TABEL (ID_SOTRUDNIK, ID_GRAPH, DATEGRAPH, WORKDAYS, WORKHOURS, NIGHTHOURS, HOLIDAYHOURS, MODEL_ID, USER_ID) select @ID, 1, c.DCURDATECALCZP, g.AMOUNTWORKDAYS, g.AMOUNTWORKHOURS, 0, 0, 0, 1 from CURDATECALCZP c join GRAPH g on g.ID_TYPEGRAPH = 1 and g.DATAGRAPH = c.DCURDATECALCZP", c, tr);
                    tb.Parameters.AddWithValue("@ID", id);
                    tb.ExecuteNonQuery();
                    // month is the current calculation month; it goes to check and becomes the
                    // filter's CALCDATE.
                    month = (DateTime)new FbCommand("select DCURDATECALCZP from CURDATECALCZP", c, tr).ExecuteScalar();
                    // The data is committed before the calculation, which opens its own
                    // connections through the coordination system.
                    tr.Commit();
                }
            }
            try
            {
                IManagerCoordinationSystem preloadCoordinationSys = new ManagerCoordinationSystem(ref connAUTORIZ);
                // The preload table list for "WC" comes from the authorisation side and is
                // required to build the coordination system over wc.
                string[] preloadTables = CommonListWindowForTables.getPreloadTables(ref autorisationSys, ref preloadCoordinationSys, "WC");
                IManagerCoordinationSystem mcs = new ManagerCoordinationSystem(ref wc, ref autorisationSys, preloadTables);
                // The owner form serves the open-select functions during the calculation only and
                // is disposed before check runs.
                using (Form owner = new Form())
                {
                    IOpenSelect openSelectFunctions = new DefaultIOpenSelectRelease(owner, mcs, autorisationSys);
                    DataSetForWageCalc dataSetForWageCalc = mcs.getSingletonDataSetForWageCalc(ref openSelectFunctions);
                    List<DataSetForWageCalc.ErrorInfo> errors;
                    // Loads the employee into the shared data set; the returned errors are not
                    // inspected here.
                    dataSetForWageCalc.addSotrudnikForCondition(id, out errors);
                    // Runs the calculation for this single employee, whose id is passed both as
                    // key and as text.
                    new WageCalc(ref dataSetForWageCalc, id).calcZP(id.ToString());
                }
                check(wc, idDep, id, month);
            }
            finally
            {
                // Cleanup uses a fresh connection; dependent tables, including the calculation
                // results in JOURNALCALCZP and JOURNALNAK and rows added by check, go before
                // SOTRUDNIK, and the department goes last.
                using (FbConnection c = wc.getNewConnection(ref error))
                {
                    c.Open();
                    using (FbTransaction tr = c.BeginTransaction())
                    {
                        foreach (string t in new[] { "JOURNALCALCZP", "JOURNALNAK", "TABEL", "CONSTANTCH", "ONCECH", "SOTRUDNIK" })
                        {
                            // Only the table name is concatenated, from the fixed list above; the
                            // id is a parameter.
                            FbCommand del = new FbCommand("delete from " + t + " where ID_SOTRUDNIK = @ID", c, tr);
                            del.Parameters.AddWithValue("@ID", id);
                            del.ExecuteNonQuery();
                        }
                        FbCommand delDep = new FbCommand("delete from DEPARTMANTS where ID_DEPARTMANTS = @DEP", c, tr);
                        delDep.Parameters.AddWithValue("@DEP", idDep);
                        delDep.ExecuteNonQuery();
                        tr.Commit();
                    }
                }
            }
        }

        private static double D(DataRow r, string column)
        {
            return Convert.ToDouble(r[column]);
        }

        private static void AssertEsvOfSalary(DataRow r)
        {
            // Worked numbers: the base is the salary 20000, and 20000 * 0.22 = 4400.
            Assert.Equal(20000.0, D(r, "FZP_TP6"));
            Assert.Equal(4400.0, D(r, "NFZP_TP6"));
            // The third argument compares to 2 decimal places, tying the charge to its own base
            // rather than only to the fixed figure.
            Assert.Equal(0.22 * D(r, "FZP_TP6"), D(r, "NFZP_TP6"), 2);
            // No sick pay, no disabled person, no union dues, no military pay.
            foreach (string c in new[] { "FZP_TP5", "NFZP_TP5", "FZP_TP7", "NFZP_TP7", "FZP_TP8", "NFZP_TP8", "FZP_TP9", "NFZP_TP9", "FZP_TP10", "NFZP_TP10" })
                Assert.Equal(0.0, D(r, c));
        }

        [Fact]
        public void ReportNfzpEsvIs22PercentOfItsBase()
        {
            WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                // All ESV types, the employee's type (1) and another type (2).
                foreach (string typeEsv in new[] { "-1", "1", "2" })
                {
                    using (Form owner = new Form())
                    {
                        FilterModel fm = new Talnovio.WC.Reports.NFZP.ReportNfzpFilterModel();
                        // "-1" turns the ESV type filter off; "1" and "2" turn it on with that
                        // type id.
                        FillFilter(fm, idDep, month.ToShortDateString(), "ISUSETYPEESV", typeEsv == "-1" ? "NO" : "YES", "ID_TYPEESV", typeEsv);
                        FilledReportNfzp report = new FilledReportNfzp(wc, null, owner);
                        report.setFilter(fm);
                        DataSet ds = report.Fill();
                        // HASSFIN is filtered to the test department with a DataTable.Select
                        // expression.
                        DataRow[] rows = ds.Tables["HASSFIN"].Select("id_departmants = " + idDep);
                        Assert.Single(rows);
                        // For type 2 the department row still exists, as Assert.Single proves, but
                        // both its base and its charge are 0.
                        if (typeEsv == "2")
                            Assert.Equal(0.0, D(rows[0], "FZP_TP6") + D(rows[0], "NFZP_TP6"));
                        else
                            AssertEsvOfSalary(rows[0]);
                        // The DEP table must also hold exactly one row for the department.
                        Assert.Single(ds.Tables["DEP"].Select("id_departmants = " + idDep));
                    }
                }
            });
        }

        [Fact]
        public void ReportNfzp2EsvIs22PercentOfItsBasePerEmployee()
        {
            WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                // The current calculation (journal being calculated): all months, then the months
                // after 2015; then the journal of the month (the accruals' journal).
                foreach (string[] given in new[] { new string[0], new[] { "ISUSE2016", "YES" }, new[] { "ISPREDPERIODCALC", "YES" } })
                {
                    using (Form owner = new Form())
                    {
                        FilterModel fm = new Talnovio.WC.Reports.NFZP2.ReportNfzpFilterModel();
                        // An empty given array leaves only the defaults of FillFilter.
                        FillFilter(fm, idDep, month.ToShortDateString(), given);
                        FilledReportNfzp2 report = new FilledReportNfzp2(wc, null, owner);
                        report.setFilter(fm);
                        DataSet ds = report.Fill();
                        // ReportNfzp2 rows are picked per employee, by id_sotrudnik, instead of
                        // per department.
                        DataRow[] rows = ds.Tables["HASSFIN"].Select("id_sotrudnik = " + id);
                        Assert.Single(rows);
                        AssertEsvOfSalary(rows[0]);
                    }
                }
            });
        }
        /// <summary>
        /// The below-minimum list (MINZP) of both reports for an employee of a secondary job with
        /// two equal accruals of 150 in the month's JOURNALNAK: 20000 + 150 + 150 is below 30000.
        /// </summary>
        [Fact]
        public void MinimumWageListSumsEachJournalAccrualOnce()
        {
            WithCalculatedEmployee((wc, idDep, id, month) =>
            {
                // ReportJobsTests.sql runs with positional parameters @P0 and @P1, here the
                // employee id and the month.
                ReportJobsTests.sql(wc, "update SOTRUDNIK set SOTRUDNIK_TYPE = 2 where ID_SOTRUDNIK = @P0", id);
                // Two identical rows are inserted on purpose: a report that merged equal accruals
                // would give 20150 instead of 20300.
                for (int i = 0; i < 2; i++)
                    ReportJobsTests.sql(wc, "insert into JOURNALNAK (ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, MODEL_ID, USER_ID) select @P0, ID_SNU, CODESNU, @P1, @P1, 150, 0, 1 from SNU where CODESNU = 2110", id, month);
                foreach (bool second in new[] { false, true })
                {
                    using (Form owner = new Form())
                    {
                        // The cast to FilterModel gives both branches of the conditional one type.
                        FilterModel fm = second ? (FilterModel)new Talnovio.WC.Reports.NFZP2.ReportNfzpFilterModel() : new Talnovio.WC.Reports.NFZP.ReportNfzpFilterModel();
                        // MINZP 30000 is the threshold the employee's total must fall below to
                        // appear in the MINZP table.
                        FillFilter(fm, idDep, month.ToShortDateString(), "MINZP", "30000");
                        DataSet ds;
                        if (second)
                        {
                            FilledReportNfzp2 report = new FilledReportNfzp2(wc, null, owner);
                            report.setFilter(fm);
                            ds = report.Fill();
                        }
                        else
                        {
                            FilledReportNfzp report = new FilledReportNfzp(wc, null, owner);
                            report.setFilter(fm);
                            ds = report.Fill();
                        }
                        DataRow[] rows = ds.Tables["MINZP"].Select("id_sotrudnik = " + id);
                        Assert.Single(rows);
                        // NACHSUM = 20000 salary + 150 + 150 = 20300, each journal accrual counted
                        // once.
                        Assert.Equal(20300.0, D(rows[0], "NACHSUM"));
                    }
                }
            });
        }

        /// <summary>
        /// GET_TYPEDOHOD_SUM_FROM_SOTR_JN (WC/Report/DF, form 1DF): the quarter's income of one employee by
        /// income type from JOURNALNAK, with the income tax of the deduction group of that number.
        /// </summary>
        [Fact]
        public void QuarterIncomeAndTaxByIncomeType()
        {
            // This test runs no wage calculation and needs no cleanup, since every row is rolled
            // back.
            TestSettings.EnsureConfigBesideExecutable();
            ArrayList error = new ArrayList();
            ManagerConnectionSystem wc = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnection(ref wc);
            using (FbConnection c = wc.getNewConnection(ref error))
            {
                c.Open();
                using (FbTransaction tr = c.BeginTransaction())
                {
                    // A new income type 101; the SNU row stores its id as text in TYPEDOHOD, hence
                    // idType.ToString().
                    int idType = (int)new FbCommand("insert into TYPECODESNU (NTYPECODESNU, NAMETYPECODESNU, MODEL_ID, USER_ID) values ('101', 'Тест 1ДФ', 0, 1) returning ID_TYPECODESNU", c, tr).ExecuteScalar();
                    FbCommand snu = new FbCommand("insert into SNU (CODESNU, NAMESNU, GROUPSNU, TYPEDOHOD, MODEL_ID, USER_ID) values (2999, 'Тест 1ДФ', 1, @T, 0, 1) returning ID_SNU", c, tr);
                    snu.Parameters.AddWithValue("@T", idType.ToString());
                    int idSnu = (int)snu.ExecuteScalar();
                    int id = (int)new FbCommand("insert into SOTRUDNIK (TABNUMBER, FIO, ID_DEPARTMANTS, MODEL_ID, USER_ID) values ('9995', 'Тест 1ДФ', 1, 0, 1) returning ID_SOTRUDNIK", c, tr).ExecuteScalar();
                    // Income of October and November (and of September, outside the quarter), the
                    // income tax 681 (group 101) and union dues 762 (another group).
                    foreach (object[] r in new[] {
                        new object[] { idSnu, 2999, "2026-10-01", 10000.0 }, new object[] { idSnu, 2999, "2026-11-01", 10000.0 },
                        new object[] { idSnu, 2999, "2026-09-01", 5000.0 },
                        new object[] { 5, 681, "2026-10-01", 1800.0 }, new object[] { 5, 681, "2026-11-01", 1800.0 },
                        new object[] { 4, 762, "2026-10-01", 100.0 } })
                    {
                        FbCommand ins = new FbCommand("insert into JOURNALNAK (ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, MODEL_ID, USER_ID) values (@ID, @SNU, @CODE, @D, @D, @S, 0, 1)", c, tr);
                        ins.Parameters.AddWithValue("@ID", id);
                        ins.Parameters.AddWithValue("@SNU", r[0]);
                        ins.Parameters.AddWithValue("@CODE", r[1]);
                        // Dates are parsed with the invariant culture, so the ISO strings read the
                        // same on any machine.
                        ins.Parameters.AddWithValue("@D", DateTime.Parse((string)r[2], System.Globalization.CultureInfo.InvariantCulture));
                        ins.Parameters.AddWithValue("@S", r[3]);
                        ins.ExecuteNonQuery();
                    }
                    // The procedure takes the first day of each of the quarter's three months and
                    // the employee id.
                    FbCommand q = new FbCommand("select * from get_typedohod_sum_from_sotr_jn  (@dater1, @dater2, @dater3, @id_sotrudnik)", c, tr);
                    q.Parameters.AddWithValue("@dater1", new DateTime(2026, 10, 1));
                    q.Parameters.AddWithValue("@dater2", new DateTime(2026, 11, 1));
                    q.Parameters.AddWithValue("@dater3", new DateTime(2026, 12, 1));
                    q.Parameters.AddWithValue("@id_sotrudnik", id);
                    DataTable t = new DataTable();
                    new FbDataAdapter(q).Fill(t);
                    // The rows are already in the DataTable, so the transaction is rolled back
                    // before the assertions and nothing persists even if they fail.
                    tr.Rollback();
                    Assert.Single(t.Rows);
                    // Worked numbers: income 10000 + 10000 = 20000, the September 5000 lies
                    // outside the quarter; tax 1800 + 1800 = 3600, while the 762 row of another
                    // group is not counted.
                    Assert.Equal("101", t.Rows[0]["NTYPEDOHOD_OUT"].ToString());
                    Assert.Equal(20000.0, Convert.ToDouble(t.Rows[0]["SUMDOHOD_OUT"]));
                    Assert.Equal(3600.0, Convert.ToDouble(t.Rows[0]["SUMNALOG_OUT"]));
                }
            }
        }
    }
}
