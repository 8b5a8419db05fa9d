/*
 * Tests the WC and ADM Firebird databases through the program's DataModel and DefaultSqlTxts. Each
 * test gets a connection manager from wcConnection or admConnection, which first put the config
 * file in place and set the current folder. It builds one DataModel per table through model, which
 * signs in as ADMIN anew each time, then loads the data and checks the columns with assertColumns.
 * Tests that write rows delete them again through the model. The stored-procedure tests work
 * inside one transaction that the finally block rolls back, so none of their inserts or procedure
 * effects stay in the database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Xunit;

// The tests share the two databases and the settings files: run them one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalnovioWC.Tests
{
    /// <summary>
    /// The databases that db/setup.sh creates, read through the program's own DataModel and
    /// DefaultSqlTxts, on the connections configured from the shipped settings files as
    /// MainForm_Load configures them.
    /// </summary>
    public class DatabaseTests
    {
        // What MainForm_Load and DataSetForWageCalc open on the WC connection.
        public static IEnumerable<object[]> StartTables()
        {
            // Each name is yielded as a one-element object array, because MemberData needs one
            // argument array for each theory case.
            foreach (string t in new[] { "SQLFIELDSINFOARRAY", "QUERYFORSQLTXTS", "CURDATECALCZP", "PROPS", "OPTIONSPROG",
                "GRAPH", "SNU", "SOTRUDNIK", "SOCL", "PNTAX", "OUTWORKTAX", "SOCIALTAX", "PENTAX", "PENSIONTAX", "MAXZP",
                "MINZP", "PROGITMIN", "JOURNALCALCZP", "JOURNALNAK", "TYPEOPERATIONDIV", "TYPEOPERATIONMULT", "TYPEGROUPSNU",
                "SALDO", "TYPENFZP", "STAVKANFZP", "SOURCEFINANCE", "ESVTAX", "TYPEESV", "STAVKAFORPOST", "REMITTEE",
                "STATEWM", "USERSPROG" })
                yield return new object[] { t };
        }

        // Detail tables of the wage calculation with the master id field they are read by.
        public static IEnumerable<object[]> DetailTables()
        {
            // The second value is the master id field. DetailTableLoadsForItsMaster passes it with
            // the fixed value "1" to the DataModel constructor that takes a master field and a
            // value.
            yield return new object[] { "SNUDEPENDENCE", "ID_SNU" };
            yield return new object[] { "TABEL", "ID_SOTRUDNIK" };
            yield return new object[] { "CONSTANTCH", "ID_SOTRUDNIK" };
            yield return new object[] { "ONCECH", "ID_SOTRUDNIK" };
            yield return new object[] { "PRIVILEGE", "ID_SOTRUDNIK" };
            yield return new object[] { "DISPLAYINFOARRAY", "ID_SQLFIELDSINFOARRAY" };
        }

        /// <summary>
        /// The theory runs once for each name in StartTables, and each case builds its own
        /// connection manager and signed-in model.
        /// </summary>
        [Theory]
        [MemberData(nameof(StartTables))]
        public void StartTableLoadsWithEveryDescribedColumn(string table)
        {
            ManagerConnectionSystem wc = wcConnection();
            DataModel dm = model(wc, table);
            dm.loadData();
            assertColumns(dm, table);
        }

        [Theory]
        [MemberData(nameof(DetailTables))]
        public void DetailTableLoadsForItsMaster(string table, string masterIdField)
        {
            ManagerConnectionSystem wc = wcConnection();
            AutorisationSystem aut = signedIn();
            ArrayList errors = null;
            // errors starts as null and is passed by ref, as in model below. The sign-in object is
            // also passed by ref, as the constructor requires.
            DataModel dm = new DataModel(masterIdField, "1", table, new DefaultSqlTxts(wc, table), wc.getNewConnection(ref errors), ref aut);
            dm.loadData();
            assertColumns(dm, table);
        }

        /// <summary>
        /// These three tables are described in the ADM database, so the model is built on the ADM
        /// connection rather than the WC one.
        /// </summary>
        [Theory]
        [InlineData("PRELOADTABLES")]
        [InlineData("USERSPROG")]
        [InlineData("REGISTREDBD")]
        public void AdmForeignTableLoads(string table)
        {
            DataModel dm = model(admConnection(), table);
            dm.loadData();
            assertColumns(dm, table);
        }

        [Fact]
        public void PreloadListNamesRegisteredWcTables()
        {
            // The test has no assertion about the loaded preload tables. It passes if
            // PRELOADTABLES lists at least one active WC entry and each named table loads without
            // throwing.
            DataModel dm = model(admConnection(), "PRELOADTABLES");
            dm.loadData();
            // The filter of CommonListWindowForTables.getPreloadTables.
            DataRow[] rows = dm.getDataSource().Tables["PRELOADTABLES"].Select("DATABASECODE='WC' and NSTATEYN = 1");
            Assert.NotEmpty(rows);
            ManagerConnectionSystem wc = wcConnection();
            foreach (DataRow r in rows)
            {
                DataModel preloaded = model(wc, r["NAMEPRELOADTABLES"].ToString());
                preloaded.loadData();
            }
        }

        [Fact]
        public void StartRowsAreThere()
        {
            ManagerConnectionSystem wc = wcConnection();
            DataModel cur = model(wc, "CURDATECALCZP");
            cur.loadData();
            // The current calculation month is stored as a date on the first day of that month, so
            // Day must be 1.
            DateTime month = (DateTime)cur.getRow(0)["DCURDATECALCZP"];
            Assert.Equal(1, month.Day);

            DataModel props = model(wc, "PROPS");
            props.loadData();
            Assert.NotEqual("", props.getRow(0)["NAMEORG"].ToString());
            // EDRPOU is read as text, so the check is on its length: a code such as "12345678"
            // passes and "1234567" fails.
            Assert.Equal(8, props.getRow(0)["EDRPOU"].ToString().Length);

            DataModel options = model(wc, "OPTIONSPROG");
            options.loadData();
            foreach (string name in new[] { "FILLSOTR1", "FILLSOTR2", "ISCALCESV2015AFTER2016" })
            {
                // The third argument gives the field type of NAMEOPTIONSPROG to findFirstRow. The
                // row must exist, and its value must be exactly "YES" or "NO".
                DataRow option = options.findFirstRow("NAMEOPTIONSPROG", name, "VARCHAR");
                Assert.NotNull(option);
                Assert.Contains(option["VALUEOPTIONSPROG"].ToString(), new[] { "YES", "NO" });
            }

            ArrayList errors = null;
            // Each check asks for its own new connection from the WC manager.
            Assert.True(DataModel.isExistsTable(wc.getNewConnection(ref errors), "BASEVERSION"));
            Assert.True(DataModel.isExistsTable(wc.getNewConnection(ref errors), "DLLVERSION"));
        }

        [Fact]
        public void NewRowGetsItsIdAndIsStored()
        {
            ManagerConnectionSystem wc = wcConnection();
            DataModel dm = model(wc, "KATEGORY");
            dm.loadData();
            // InsertEmptyRow returns the row index, and the new row already carries its
            // ID_KATEGORY before anything is saved. The code is built from that id (id 57 gives
            // "T57"), so each run writes a code that no earlier row can hold.
            int n = dm.InsertEmptyRow();
            DataRow row = dm.getRow(n);
            string id = row["ID_KATEGORY"].ToString();
            row["CODEKATEGORY"] = "T" + id;
            row["NAMEKATEGORY"] = "Тестова категорія";
            // The insert reaches the database only after UpdateData(INSERT) and then ApplyChanges.
            // The check below reads it back through a second, fresh model.
            dm.UpdateData(UpdateType.INSERT);
            dm.ApplyChanges();

            DataModel again = model(wc, "KATEGORY");
            again.loadData();
            DataRow stored = again.findFirstRow("ID_KATEGORY", id);
            Assert.NotNull(stored);
            Assert.Equal("Тестова категорія", stored["NAMEKATEGORY"].ToString());
            // Beyond the name, the stored row must carry USER_ID 1, a value the program fills in
            // and this test never sets.
            Assert.Equal("1", stored["USER_ID"].ToString());

            // deleteRow takes a row index, so findRow turns the stored DataRow into one. The
            // delete is then saved the same way as the insert, and a third model proves the id is
            // gone.
            again.deleteRow(again.findRow(stored), true);
            again.UpdateData(UpdateType.DELETE);
            again.ApplyChanges();
            DataModel after = model(wc, "KATEGORY");
            after.loadData();
            Assert.Null(after.findFirstRow("ID_KATEGORY", id));
        }

        [Fact]
        public void ListWindowRowLandsInItsTable()
        {
            // PRIVILEGELIST (the "social relief as a list" window) edits PRIVILEGE rows.
            ManagerConnectionSystem wc = wcConnection();
            DataModel dm = model(wc, "PRIVILEGELIST");
            dm.loadData();
            int n = dm.InsertEmptyRow();
            DataRow row = dm.getRow(n);
            // The id of the list row is looked up below as ID_PRIVILEGE in PRIVILEGE. So the row
            // saved through PRIVILEGELIST must land in PRIVILEGE under the same id.
            string id = row["ID_PRIVILEGELIST"].ToString();
            row["TYPEPRIVILEGE"] = "1";
            row["PROCENTVALUE"] = 100.0;
            row["BEGINDATE"] = new DateTime(2026, 1, 1);
            dm.UpdateData(UpdateType.INSERT);
            dm.ApplyChanges();

            ArrayList errors = null;
            using (FbConnection c = wc.getNewConnection(ref errors))
            {
                c.Open();
                using (FbTransaction tr = c.BeginTransaction())
                {
                    // This read goes straight to the database with its own transaction, bypassing
                    // DataModel. The id is concatenated into the SQL as a number.
                    Assert.Equal(100.0, Convert.ToDouble(new FbCommand("select PROCENTVALUE from PRIVILEGE where ID_PRIVILEGE = " + id, c, tr).ExecuteScalar()));
                }
            }

            DataModel again = model(wc, "PRIVILEGELIST");
            again.loadData();
            DataRow stored = again.findFirstRow("ID_PRIVILEGELIST", id);
            again.deleteRow(again.findRow(stored), true);
            again.UpdateData(UpdateType.DELETE);
            again.ApplyChanges();
        }

        /// <summary>The wage calculation empties an employee's rows through a model (JOURNALCALCZP, SALDO);
        /// each emptying ends its transaction and closes the model's connection, so the model opens it again.</summary>
        [Fact]
        public void ModelSavesAgainAfterItsTableIsEmptied()
        {
            ManagerConnectionSystem wc = wcConnection();
            DataModel dm = model(wc, "TEMA");
            dm.loadData();
            // All three clear calls must return true in turn. After each one the model has to
            // reopen its connection, and the final clear after the insert proves it still can.
            Assert.True(dm.clearTableWithSipmleConstrain("NTEMA", "T9901"));
            Assert.True(dm.clearTableWithConstrain(new List<ParamsForConstrain> { new ParamsForConstrain { nameField = "NTEMA", value = "T9901" } }));
            Assert.True(dm.clearTableWithoutConstrain("TEMA"));
            int n = dm.InsertEmptyRow();
            dm.getRow(n)["NTEMA"] = "T9901";
            dm.UpdateData(UpdateType.INSERT);
            Assert.True(dm.clearTableWithSipmleConstrain("NTEMA", "T9901"));
            DataModel after = model(wc, "TEMA");
            after.loadData();
            // A fresh model must find no T9901 row. This shows the last clear reached the database
            // and did not just change the model's own copy.
            Assert.Empty(after.getDataSource().Tables["TEMA"].Select("NTEMA = 'T9901'"));
        }

        /// <summary>A new row that is not saved yet is deleted for good, as applyUserInsert deletes a
        /// cancelled one: it leaves the table at once.</summary>
        [Fact]
        public void NewRowNotYetSavedIsDeleted()
        {
            DataModel dm = model(wcConnection(), "TEMA");
            dm.loadData();
            // The count is taken before InsertEmptyRow, so an equal count after deleteRow(…, true)
            // means the unsaved row left the table at once.
            int count = dm.getDataSource().Tables["TEMA"].Rows.Count;
            Assert.True(dm.deleteRow(dm.InsertEmptyRow(), true));
            Assert.Equal(count, dm.getDataSource().Tables["TEMA"].Rows.Count);
        }

        /// <summary>A row added through getNewRow with an optional number left empty (a consumer price
        /// index without its threshold) is saved, the number empty.</summary>
        [Fact]
        public void NewRowWithAnEmptyOptionalNumberIsSaved()
        {
            ManagerConnectionSystem wc = wcConnection();
            DataModel dm = model(wc, "INDEXCOMSUMER");
            dm.loadData();
            DataModel.NewRow row = dm.getNewRow();
            // Cells are set as strings through NewRow's indexer, and Added() performs the save.
            // The year 2099 keeps the test row apart from real index months.
            row["MONTHINDEX"].Value = "2099-01-01";
            row["INDEXGSU"].Value = "101";
            row["INDEXPOROG"].Value = "";
            Assert.True(row.Added());

            DataModel again = model(wc, "INDEXCOMSUMER");
            again.loadData();
            // The filter uses the DataTable expression date literal #MM/dd/yyyy#. Indexing [0]
            // throws if the row was not stored.
            DataRow stored = again.getDataSource().Tables["INDEXCOMSUMER"].Select("MONTHINDEX = #01/01/2099#")[0];
            Assert.Equal(101.0, (double)stored["INDEXGSU"]);
            Assert.True(stored.IsNull("INDEXPOROG"));
            again.deleteRow(again.findRow(stored), true);
            again.UpdateData(UpdateType.DELETE);
        }

        /// <summary>A code asked for a table that has no code table ends with the coding's own message,
        /// not a crash, and gives no code row id.</summary>
        [Fact]
        public void CodeForATableWithoutCodeTableIsRefusedWithItsMessage()
        {
            ManagerConnectionSystem wc = wcConnection();
            DataModel dm = model(wc, "TEMA");
            ArrayList errors = null;
            FbConnection con = wc.getNewConnection(ref errors);
            string id = "";
            // ReportJobsTests.pressAndAnswer runs the call and returns the message texts it
            // showed. id must come back null and the shown list must hold the coding message.
            List<string> shown = ReportJobsTests.pressAndAnswer(null, () => dm.getCode(DataModel.ShablonPosition.BEFORE_CODE, "T", out id, ref con));
            Assert.Null(id);
            Assert.Contains("Вероятно отсутствует таблица кодов или генератор для их получения", shown);
        }

        /// <summary>Fixing a code of a table that has no code table ends quietly (its select fails).</summary>
        [Fact]
        public void FixingACodeWithoutCodeTableEnds()
        {
            ManagerConnectionSystem wc = wcConnection();
            // There is no assertion: the test passes as long as fixCodeValue returns without
            // throwing.
            model(wc, "TEMA").fixCodeValue("1", ref wc);
        }

        [Fact]
        public void EveryDescribedWcTableSelects()
        {
            ManagerConnectionSystem wc = wcConnection();
            List<string> tables = new List<string>();
            ArrayList errors = null;
            using (FbConnection c = wc.getNewConnection(ref errors))
            {
                c.Open();
                // Only tables whose SELECTTXTWITHID is null are collected.
                using (FbCommand cmd = new FbCommand("select TABLENAME, SELECTTXTWITHID from QUERYFORSQLTXTS", c))
                using (FbDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        if (r.IsDBNull(1))
                            tables.Add(r.GetString(0));
            }
            // Requiring more than 40 names means an empty or wrong QUERYFORSQLTXTS result fails
            // the test, instead of passing with nothing checked.
            Assert.True(tables.Count > 40);
            foreach (string t in tables)
            {
                DataModel dm = model(wc, t);
                dm.loadData();
                assertColumns(dm, t);
            }
        }

        [Fact]
        public void MonthCloseMovesTheJournalAndTheMonth()
        {
            ManagerConnectionSystem wc = wcConnection();
            ArrayList errors = null;
            using (FbConnection c = wc.getNewConnection(ref errors))
            {
                c.Open();
                // Everything below, including the procedures, runs in this one transaction. The
                // rollback in finally undoes it whether the asserts pass or fail.
                FbTransaction tr = c.BeginTransaction();
                try
                {
                    DateTime month = (DateTime)scalar(c, tr, "select DCURDATECALCZP from CURDATECALCZP", null);
                    DateTime next = month.AddMonths(1);
                    // The GRAPH row is dated in the next month with 20 work days.
                    // CREATE_TABEL_FROM_DATE is expected to turn that into WORKDAYS 20 in TABEL
                    // for the employee.
                    scalar(c, tr, "insert into GRAPH (ID_TYPEGRAPH, NAMEGRAPH, DATAGRAPH, AMOUNTWORKDAYS, AMOUNTWORKHOURS, MODEL_ID, USER_ID) values (1, 'test', @D, 20, 160, 0, 1) returning ID_GRAPH", next);
                    int idSotr = (int)scalar(c, tr, "insert into SOTRUDNIK (TABNUMBER, FIO, ID_GRAPH, MODEL_ID, USER_ID) values ('9999', 'Тест', 1, 0, 1) returning ID_SOTRUDNIK", null);
                    scalar(c, tr, "insert into JOURNALCALCZP (ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, MODEL_ID, USER_ID) values (" + idSotr + ", 1, '2010', @D, @D, 1000, 0, 1) returning ID_JOURNALCALCZP", month);
                    // One journal row is inserted above, so moving the journal must raise the
                    // JOURNALNAK count by exactly one.
                    long before = Convert.ToInt64(scalar(c, tr, "select count(*) from JOURNALNAK", null));

                    // The steps and the parameter of TransitionmonthForm.
                    scalar(c, tr, " execute procedure add_data_jc_to_jn ", null);
                    // CLEAR_DATA_JC runs only after add_data_jc_to_jn has copied the journal. In
                    // the other order the row would be gone before it was copied, and the count
                    // check would fail.
                    scalar(c, tr, " execute procedure CLEAR_DATA_JC ", null);
                    scalar(c, tr, " execute procedure CLEAR_DATA_ONCECH ", null);
                    // The next month is bound to @D by scalar; the archive, timesheet and
                    // current-date steps all take that same date.
                    scalar(c, tr, " execute procedure ADD_SOTR_TO_ARHIV @D ", next);
                    scalar(c, tr, " execute procedure CREATE_TABEL_FROM_DATE @D ", next);
                    scalar(c, tr, " execute procedure SET_CURDATECALCZP @D ", next);

                    Assert.Equal(before + 1, Convert.ToInt64(scalar(c, tr, "select count(*) from JOURNALNAK", null)));
                    Assert.Equal(0L, Convert.ToInt64(scalar(c, tr, "select count(*) from JOURNALCALCZP", null)));
                    Assert.Equal(20, (int)scalar(c, tr, "select WORKDAYS from TABEL where ID_SOTRUDNIK = " + idSotr + " and DATEGRAPH = @D", next));
                    // After SET_CURDATECALCZP the current calculation month must be the month that
                    // was passed in.
                    Assert.Equal(next, (DateTime)scalar(c, tr, "select DCURDATECALCZP from CURDATECALCZP", null));
                }
                finally
                {
                    tr.Rollback();
                }
            }
        }

        [Fact]
        public void ReportProceduresSumTheJournal()
        {
            ManagerConnectionSystem wc = wcConnection();
            ArrayList errors = null;
            using (FbConnection c = wc.getNewConnection(ref errors))
            {
                c.Open();
                // As in the month-close test, all inserts and procedure calls share this
                // transaction, which is always rolled back.
                FbTransaction tr = c.BeginTransaction();
                try
                {
                    DateTime month = (DateTime)scalar(c, tr, "select DCURDATECALCZP from CURDATECALCZP", null);
                    int idSotr = (int)scalar(c, tr, "insert into SOTRUDNIK (TABNUMBER, FIO, ID_PENTAX, MODEL_ID, USER_ID) values ('9998', 'Тест', 1, 0, 1) returning ID_SOTRUDNIK", null);
                    // Two journal rows for the same employee and month: 1000 on SNU 1 (code 2010)
                    // and 220 on SNU 3 (code 320). Together with the SALDO credit of 50 they give
                    // the figures asserted below.
                    scalar(c, tr, "insert into JOURNALCALCZP (ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, ID_SOURS, MODEL_ID, USER_ID) values (" + idSotr + ", 1, '2010', @D, @D, 1000, 1, 0, 1) returning ID_JOURNALCALCZP", month);
                    scalar(c, tr, "insert into JOURNALCALCZP (ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, ID_SOURS, MODEL_ID, USER_ID) values (" + idSotr + ", 3, '320', @D, @D, 220, 1, 0, 1) returning ID_JOURNALCALCZP", month);
                    scalar(c, tr, "insert into SALDO (ID_SOTRUDNIK, ID_SOURCEFINANCE, ONDATESALDO, SUMDEB, SUMKRE, MODEL_ID, USER_ID) values (" + idSotr + ", 1, @D, 0, 50, 0, 1) returning ID_SALDO", month);

                    // As the reports call them, inside a select over the employees.
                    string from = " from SOTRUDNIK s where s.ID_SOTRUDNIK = " + idSotr;
                    Assert.Equal(1000.0, (double)scalar(c, tr, "select (select sumsnu from getsumsnu(s.id_sotrudnik, 1))" + from, null));
                    Assert.Equal(1000.0, (double)scalar(c, tr, "select (select ss.sumsnu from getsumsnu_ex2(s.id_sotrudnik, 1, 1, @D) ss)" + from, month));
                    Assert.Equal(50.0, (double)scalar(c, tr, "select (select sumsaldo from getsimplesaldo(s.id_sotrudnik, @D))" + from, month));
                    // The Replace turns " from SOTRUDNIK s where …" into a left join with the
                    // procedure before the where. The expected 780 equals 1000 minus 220, the two
                    // journal amounts.
                    Assert.Equal(780.0, (double)scalar(c, tr, "select p.SUM_DIFF" + from.Replace(" where", " left join get_jcalc_sum_nuch_udr_diff(s.id_sotrudnik, null) p on p.Id_sotrudnik = s.id_sotrudnik where"), null));
                    Assert.Equal(320, Convert.ToInt32(scalar(c, tr, "select (select pgetcode.codesnu from getcodesnu(3) pgetcode)" + from, null)));
                    // getjournalnak must return both journal rows of the month for this employee,
                    // hence 2.
                    Assert.Equal(2L, Convert.ToInt64(scalar(c, tr, "select count(*) from getjournalnak(@D) where ID_SOTRUDNIK = " + idSotr, month)));
                }
                finally
                {
                    tr.Rollback();
                }
            }
        }

        private static object scalar(FbConnection c, FbTransaction tr, string sql, object date)
        {
            using (FbCommand cmd = new FbCommand(sql, c, tr))
            {
                if (date != null)
                    cmd.Parameters.Add(sql.Contains("@DATETABEL") ? "@DATETABEL" : "@D", FbDbType.Date).Value = date;
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Each field the model describes must be a column of the loaded table, along with the key
        /// ID_&lt;table&gt; and the MODEL_ID and USER_ID columns. For "TEMA" that means ID_TEMA as
        /// well.
        /// </summary>
        private static void assertColumns(DataModel dm, string table)
        {
            DataTable dt = dm.getDataSource().Tables[table];
            Assert.NotNull(dt);
            Assert.NotEmpty(dm.fieldsModel);
            foreach (SqlFieldInfo f in dm.fieldsModel)
                Assert.True(dt.Columns.Contains(f.name), table + ": no column " + f.name);
            Assert.True(dt.Columns.Contains("ID_" + table), table + ": no ID_" + table);
            Assert.True(dt.Columns.Contains("MODEL_ID") && dt.Columns.Contains("USER_ID"), table + ": MODEL_ID/USER_ID");
        }

        /// <summary>
        /// Each model signs in again on a new ADM connection and gets its own new connection from
        /// mcs.
        /// </summary>
        private static DataModel model(ManagerConnectionSystem mcs, string table)
        {
            AutorisationSystem aut = signedIn();
            ArrayList errors = null;
            return new DataModel(table, new DefaultSqlTxts(mcs, table), mcs.getNewConnection(ref errors), ref aut);
        }

        private static AutorisationSystem signedIn()
        {
            ArrayList errors = new ArrayList();
            AutorisationSystem aut = new AutorisationSystem();
            // A refused sign-in fails the calling test here, before any model is built.
            Assert.True(aut.Autorisation(admConnection().getNewOpenConnection(ref errors), "ADMIN", "admin", ref errors));
            return aut;
        }

        internal static ManagerConnectionSystem wcConnection()
        {
            TestSettings.EnsureConfigBesideExecutable();
            // wc starts as null and is filled in through the ref argument by
            // ConfigManagerConnection.
            ManagerConnectionSystem wc = null;
            ManagerConnectionSystem.ConfigManagerConnection(ref wc);
            return wc;
        }

        private static ManagerConnectionSystem admConnection()
        {
            TestSettings.EnsureConfigBesideExecutable();
            // Unlike the WC manager, this one is created first and then configured by name for the
            // "ADM" database.
            ManagerConnectionSystem adm = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnectionForDataBase(ref adm, "ADM");
            return adm;
        }
    }

    /// <summary>
    /// Shared by the tests so every connection setup puts the config file in place first.
    /// </summary>
    internal static class TestSettings
    {
        /// <summary>
        /// The program looks for TalnovioConfig.xml beside Application.ExecutablePath, which under
        /// the test host is the host's folder; the shipped file is copied there when it is absent.
        /// Its path "." then names the test output folder (the current folder), where config.xml is.
        /// </summary>
        public static void EnsureConfigBesideExecutable()
        {
            string exeDir = new FileInfo(Application.ExecutablePath).DirectoryName;
            string target = Path.Combine(exeDir, "TalnovioConfig.xml");
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TalnovioConfig.xml");
            if (!File.Exists(target) && File.Exists(source))
                File.Copy(source, target);
            // This runs on every call, even when the config file already exists, so the current
            // folder is the test output folder before each connection is configured.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
