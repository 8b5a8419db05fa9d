/*
 * Exercises the document jobs of the payroll application end to end against the Firebird databases
 * that the application's configuration names. Session logs in as ADMIN, builds the coordination
 * system and seeds a department with two employees, their constant accruals and their timesheet
 * rows. Each test then builds a real window, sets its private controls and invokes its private
 * handlers through the Field and Call reflection helpers. It reads the outcome back with SQL
 * through Session. Each test's own documents are removed in its finally block, and rows keyed by
 * the employees or the department are removed in Session.Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Talnovio.WC.CashDoc;
using Xunit;

namespace TalnovioWC.Tests
{
    /// <summary>
    /// The jobs of the Документи menu on two employees of a department of their own: the advance list,
    /// the list of an order on constant accruals,
    /// the bank export and the register export of a payment document, the employee of the sick,
    /// vacation and trip journals, the automatic payment documents after a calculation. Each window
    /// is built as its menu builds it and its own handler runs; where the handler ends in a message
    /// box, the steps before it run in its order.
    /// </summary>
    public class DocumentJobsTests
    {
        /// <summary>
        /// Holds one test's connections and seed data. Every test opens it in a using block, so
        /// Dispose removes the seeded rows even when an assertion throws.
        /// </summary>
        private class Session : IDisposable
        {
            /// <summary>
            /// Connection to the working database; every Scalar, Exec and Sum call runs on it.
            /// </summary>
            public ManagerConnectionSystem Wc;
            /// <summary>
            /// Holds the authorisation state of the ADMIN login; the preload-table lookup and the
            /// windows take it.
            /// </summary>
            public AutorisationSystem Aut;
            public IManagerCoordinationSystem Mcs;
            /// <summary>
            /// Window opener built over Owner, Mcs and Aut; the tests take their data models and
            /// empty filter models from it.
            /// </summary>
            public IOpenSelect Open;
            /// <summary>
            /// Owner form handed to Open; Dispose disposes it.
            /// </summary>
            public Form Owner = new Form();
            /// <summary>
            /// ID_DEPARTMANTS of the seeded department.
            /// </summary>
            public int Dep;
            /// <summary>
            /// ID_SOTRUDNIK of the two seeded employees. Index 0 gets advance 1500 and salary
            /// 20000; index 1 gets advance 2000 and salary 15000.
            /// </summary>
            public int[] Ids = new int[2];

            /// <summary>
            /// The order matters here. The login on the ADM database must succeed before
            /// getPreloadTables reads Aut, and Mcs needs those tables before Open is built over it.
            /// </summary>
            public Session()
            {
                TestSettings.EnsureConfigBesideExecutable();
                ArrayList error = new ArrayList();
                ManagerConnectionSystem adm = new ManagerConnectionSystem();
                // The administration database is a connection of its own, separate from Wc; it
                // serves only the login and the preload lookup.
                ManagerConnectionSystem.ConfigManagerConnectionForDataBase(ref adm, "ADM");
                Aut = new AutorisationSystem();
                // A failed login fails the test here, before any row is written, so there is
                // nothing to clean up.
                Assert.True(Aut.Autorisation(adm.getNewOpenConnection(ref error), "ADMIN", "admin", ref error));
                Wc = new ManagerConnectionSystem();
                ManagerConnectionSystem.ConfigManagerConnection(ref Wc);
                IManagerCoordinationSystem preload = new ManagerCoordinationSystem(ref adm);
                string[] tables = CommonListWindowForTables.getPreloadTables(ref Aut, ref preload, "WC");
                Mcs = new ManagerCoordinationSystem(ref Wc, ref Aut, tables);
                Open = new DefaultIOpenSelectRelease(Owner, Mcs, Aut);
                // Writes the department with a fixed code and name. RETURNING hands back the new
                // key as the scalar. The constant-order test later finds the department by this
                // name.
                Dep = (int)Scalar("insert into DEPARTMANTS (CODEDEP, NAMEDEP, MODEL_ID, USER_ID) values ('9923', 'Тест документів', 0, 1) returning ID_DEPARTMANTS");
                string[] fio = { "Шевченко Тарас Іванович", "Коваленко Олена Петрівна" };
                for (int i = 0; i < 2; i++)
                {
                    // Each employee gets tab number 9920 or 9921 and an IDCODE of nine digits plus
                    // its index; for index 0 this gives 1234567890, which the bank-export stop
                    // message quotes. Each also gets a bank account ending in its index and an
                    // AVANCESUM of 1500 + 500 * i, that is 1500 and 2000.
                    Ids[i] = (int)Scalar("insert into SOTRUDNIK (TABNUMBER, FIO, IDCODE, BANKACCOUNT, BEGWORKDATE, ID_DEPARTMANTS, ID_POSITIONS, ID_GRAPH, ID_PENTAX, ID_SOURCEFINANCE, ID_TYPEASSURANCE, ID_TYPEESV, PAYPLACE, PROFTAXCALC, OUTWORKTAXCALC, AVANCESUM, MODEL_ID, USER_ID) values (@P0, @P1, @P2, @P3, '2020-01-01', @P4, 1, 1, 1, 1, 1, 1, 1, '0', '0', @P5, 0, 1) returning ID_SOTRUDNIK",
                        "992" + i, fio[i], "123456789" + i, "414949991234567" + i, Dep, 1500 + 500 * i);
                    // Adds a constant accrual on SNU 1 of 20000 - 5000 * i, so 20000 and 15000. It
                    // runs from 2020-01-01 to 2099-12-31, which covers any calculation month the
                    // tests run in.
                    Exec("insert into CONSTANTCH (ID_SOTRUDNIK, ID_SNU, BEGINDATE, ENDDATE, SUMAVALUE, PROCENTVALUE, ID_GRAPH, ID_KEKV, ID_SOURCE, MODEL_ID, USER_ID) values (@P0, 1, '2020-01-01', '2099-12-31', @P1, 0, 1, 1, 1, 0, 1)", Ids[i], 20000 - 5000 * i);
                    // Copies the norm work days and hours of graph type 1 for the current
                    // calculation date into a timesheet row. No row is written when GRAPH has no
                    // entry for that date. The trip test later reads this row's ID_TABEL.
                    Exec("insert into TABEL (ID_SOTRUDNIK, ID_GRAPH, DATEGRAPH, WORKDAYS, WORKHOURS, NIGHTHOURS, HOLIDAYHOURS, MODEL_ID, USER_ID) select @P0, 1, c.DCURDATECALCZP, g.AMOUNTWORKDAYS, g.AMOUNTWORKHOURS, 0, 0, 0, 1 from CURDATECALCZP c join GRAPH g on g.ID_TYPEGRAPH = 1 and g.DATAGRAPH = c.DCURDATECALCZP", Ids[i]);
                }
            }

            public object Scalar(string sql, params object[] p)
            {
                return ReportJobsTests.sql(Wc, sql, p);
            }

            /// <summary>
            /// The same call with the result dropped, for deletes and for inserts whose key is not
            /// needed.
            /// </summary>
            public void Exec(string sql, params object[] p) { Scalar(sql, p); }

            public double Sum(string sql, params object[] p)
            {
                object r = Scalar(sql, p);
                return r == null || r == DBNull.Value ? 0 : Convert.ToDouble(r);
            }

            /// <summary>The department's employees, their lines of every document and the department go.</summary>
            public void Dispose()
            {
                foreach (int id in Ids)
                {
                    // Rows that point at the employee go first and the SOTRUDNIK row goes last.
                    // The department is deleted only after both employees, so no row is left
                    // referring to a deleted one.
                    foreach (string t in new[] { "JOURNALCALCZP", "JOURNALNAK", "SALDO", "TABEL", "CONSTANTCH", "ONCECH",
                                                 "PREPAYMENTDET", "CASHDOCDET", "ONLEAVE", "BUSINESSTRIP", "SOTRUDNIK" })
                        Exec("delete from " + t + " where ID_SOTRUDNIK = @P0", id);
                    // The sick list keys its employee by ID_SOTRODNIK, so it needs a statement of
                    // its own.
                    Exec("delete from SICKLIST where ID_SOTRODNIK = @P0", id);
                }
                Exec("delete from DEPARTMANTS where ID_DEPARTMANTS = @P0", Dep);
                // The owner form is disposed after the database rows are gone.
                Owner.Dispose();
            }
        }

        private static object Field(object o, string name)
        {
            // Reads a private or public instance field by name from the object's runtime type.
            // Private fields of base classes are not seen. A name the type does not declare makes
            // GetField return null, and the call then throws NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static object Call(object o, string name, params object[] args)
        {
            // Invokes a non-public instance method by name. These flags do not find public
            // methods, and an overloaded name throws AmbiguousMatchException. Values for ref or
            // out parameters are written back into the args array.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// A document of the table with one line of 100 (a settlement document has no lines), stored
        /// with the posted mark given, in its add/edit window as its list window opens it; the
        /// document and its balance rows go afterwards.
        /// </summary>
        private static void withDocument(Session s, string table, int typeDoc, Action<Form, string> job, string posted = "0")
        {
            // The header gets number 9923, today's date and RECINDICATION set to posted. Its key
            // comes back as a string so that it can be compared with the grid cell's text below.
            string id = s.Scalar("insert into " + table + " (N" + table + ", DATE" + table + ", RECINDICATION, MODEL_ID, USER_ID) values ('9923', current_date, @P0, 0, 1) returning ID_" + table, posted).ToString();
            try
            {
                // Adds a one-line detail of 100 on KEKV 1; the posting tests expect to find that
                // 100 summed in BALANCE.
                if (table != "ACCOUNTSDOC")
                    s.Exec("insert into " + table + "DET (ID_" + table + ", ID_KEKV, SUMVALUE, MODEL_ID, USER_ID) values (@P0, 1, 100, 0, 1)", id);
                // The list window is built as its menu builds it, and its leading data model holds
                // the loaded documents.
                Form list = DictionaryTests.listWindow(s.Mcs, s.Aut, table);
                DataModel dm = ((forOneTableViewBaseForm)list).getLeadingDataModel();
                int row = 0;
                // Scans the rows linearly for the inserted document, so the list window must have
                // loaded it.
                while (dm.getRow(row)["ID_" + table].ToString() != id)
                    row++;
                // Selects the row before createAddEditForm, so the add/edit window opens on this
                // document.
                dm.setIndexForSelectedRow(row);
                // The window is disposed when job returns, before the finally block removes the
                // document.
                using (Form form = (Form)Call(list, "createAddEditForm", dm, row))
                {
                    form.Show();
                    job(form, id);
                }
            }
            finally
            {
                // BALANCE rows go first, by the document's id and typeDoc, and the header after
                // them. A typeDoc that differs from the one posting writes would leave the posted
                // lines behind.
                s.Exec("delete from BALANCE where ID_DOC = @P0 and ID_TYPEDOC = @P1", id, typeDoc);
                s.Exec("delete from " + table + " where ID_" + table + " = @P0", id);
            }
        }

        /// <summary>
        /// "Провести документ" of an advance report pressed twice: its line goes to the balance once.
        /// </summary>
        [Fact]
        public void AdvanceReportIsPostedOnce()
        {
            using (Session s = new Session())
                withDocument(s, "ADVANCEDOC", 104, (form, id) =>
                {
                    // The document is posted twice. Had the second press posted again, BALANCE
                    // would hold 200 instead of 100.
                    ReportJobsTests.pressAndAnswer(form, () => ReportJobsTests.click(form, "toHoldDocBtn_Click"));
                    ReportJobsTests.pressAndAnswer(form, () => ReportJobsTests.click(form, "toHoldDocBtn_Click"));
                    Assert.Equal(100, s.Sum("select sum(SUMVALUE) from BALANCE where ID_DOC = @P0 and ID_TYPEDOC = 104", id));
                });
        }

        /// <summary>
        /// "Провести документ" of an advance report or a settlement document stores it as posted, with
        /// no Apply of the window; "Отменить проведение документа" stores it as unposted again.
        /// </summary>
        [Theory]
        [InlineData("ADVANCEDOC", 104)]
        [InlineData("ADVANCEDOC2", 106)]
        [InlineData("ACCOUNTSDOC", 105)]
        public void AdvanceReportIsStoredAsPostedAndUnposted(string table, int typeDoc)
        {
            using (Session s = new Session())
                withDocument(s, table, typeDoc, (form, id) =>
                {
                    // RECINDICATION holds the posted mark as text: "1" when posted and "0" when
                    // not.
                    string mark = "select RECINDICATION from " + table + " where ID_" + table + " = @P0";
                    // Each press is checked against the stored mark at once, with no Apply of the
                    // window in between.
                    ReportJobsTests.pressAndAnswer(form, () => ReportJobsTests.click(form, "toHoldDocBtn_Click"));
                    Assert.Equal("1", s.Scalar(mark, id));
                    ReportJobsTests.pressAndAnswer(form, () => ReportJobsTests.click(form, "cancelHoldDocBtn_Click"));
                    Assert.Equal("0", s.Scalar(mark, id));
                });
        }

        /// <summary>
        /// "Отменить проведение документа" of a posted document for postings stores it as unposted, with
        /// no Apply of the window.
        /// </summary>
        [Theory]
        [InlineData("BALANCEDOC", 101)]
        public void CancelledPostingIsStoredAsUnposted(string table, int typeDoc)
        {
            // The document starts with RECINDICATION "1", the last argument of withDocument, so
            // cancelling has a posted state to undo.
            using (Session s = new Session())
                withDocument(s, table, typeDoc, (form, id) =>
                {
                    ReportJobsTests.pressAndAnswer(form, () => ReportJobsTests.click(form, "cancelHoldDocBtn_Click"));
                    Assert.Equal("0", s.Scalar("select RECINDICATION from " + table + " where ID_" + table + " = @P0", id));
                }, "1");
        }

        /// <summary>
        /// "Провести документ" of a document for postings: its line goes to the balance and the document
        /// is stored as posted, with no Apply of the window.
        /// </summary>
        [Fact]
        public void PostedDocumentForPostingsIsStoredAsPosted()
        {
            using (Session s = new Session())
                withDocument(s, "BALANCEDOC", 101, (form, id) =>
                {
                    // One press must both set the mark and write the single 100 line to BALANCE
                    // under type 101.
                    ReportJobsTests.pressAndAnswer(form, () => ReportJobsTests.click(form, "toHoldDocBtn_Click"));
                    Assert.Equal("1", s.Scalar("select RECINDICATION from BALANCEDOC where ID_BALANCEDOC = @P0", id));
                    Assert.Equal(100, s.Sum("select sum(SUMVALUE) from BALANCE where ID_DOC = @P0 and ID_TYPEDOC = 101", id));
                });
        }

        /// <summary>
        /// "Провести документ" of a document by postings (its Apply is then locked): the document is
        /// stored as posted, and posting it again is locked too.
        /// </summary>
        [Fact]
        public void PostedBalanceDocumentIsStoredAsPosted()
        {
            using (Session s = new Session())
                withDocument(s, "BALANCEDOC2", 102, (form, id) =>
                {
                    ReportJobsTests.pressAndAnswer(form, () => ReportJobsTests.click(form, "toHoldDocBtn_Click"));
                    // After posting, the post button is disabled; that is how posting again is
                    // locked.
                    Assert.False(((Button)Field(form, "toHoldDocBtn")).Enabled);
                    Assert.Equal("1", s.Scalar("select RECINDICATION from BALANCEDOC2 where ID_BALANCEDOC2 = @P0", id));
                    Assert.Equal(100, s.Sum("select sum(SUMVALUE) from BALANCE where ID_DOC = @P0 and ID_TYPEDOC = 102", id));
                });
        }

        /// <summary>
        /// Аванс > Створити список, "за сумою в картці" for the department: each employee's line holds
        /// the card's sum, 18 % income tax, 1.5 % levy and the employer's ESV at the advance rate (22 %,
        /// NFZP type 19); deleting the advance deletes its lines.
        /// </summary>
        [Fact]
        public void AdvanceListChargesEsvAndGoesWithItsDocument()
        {
            using (Session s = new Session())
            {
                // An advance header dated today; the window below creates its lines.
                string idPrep = s.Scalar("insert into PREPAYMENT (DATEPREPAYMENT, MODEL_ID, USER_ID) values (current_date, 0, 1) returning ID_PREPAYMENT").ToString();
                try
                {
                    // The window fills the PREPAYMENTDET model that depends on this header, which
                    // is passed by ref.
                    DataModel det = s.Open.getDataModelWithDependedModelsForTable("PREPAYMENT",
                        new List<string> { "PREPAYMENTDET" }, idPrep).getDependedModel("PREPAYMENTDET");
                    FilterModel fm = s.Open.getEmptyDataModelForTable("PREPAYMENT").getSqlTxts().createEmptyFilterModel();
                    using (var form = new Talnovio.WC.Prepayment.CreatelistsotrforprepaymentForm(fm, s.Mcs, s.Aut, idPrep, ref det))
                    {
                        // Show raises Load, so the window fills its lists before the test sets
                        // them.
                        form.Show();
                        ((RadioButton)Field(form, "summaRBtn")).Checked = true;
                        ((RadioButton)Field(form, "manyDepartmanRBtn")).Checked = true;
                        CheckedListBox deps = (CheckedListBox)Field(form, "departmantsChListBox");
                        // Only the seeded department is checked. It is matched on the first column
                        // of each list item, compared with Dep.
                        for (int i = 0; i < deps.Items.Count; i++)
                            deps.SetItemChecked(i, ((DataRowView)deps.Items[i])[0].ToString() == s.Dep.ToString());
                        // okBtn_Click runs with the form as sender, as the button's click would
                        // call it.
                        Call(form, "okBtn_Click", form, EventArgs.Empty);
                        form.Close();
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        // For employee 0 the card sum is 1500, giving ESV 330, income tax 270 and
                        // 1500 × 0.805 = 1207.50 to pay. For employee 1 the sum 2000 gives 440,
                        // 360 and 1610. The sums are compared to two decimals.
                        double sum = 1500 + 500 * i;
                        Assert.Equal(sum, s.Sum("select S from PREPAYMENTDET where ID_PREPAYMENT = @P0 and ID_SOTRUDNIK = @P1", idPrep, s.Ids[i]));
                        Assert.Equal(sum * 0.22, s.Sum("select SUMESVCH from PREPAYMENTDET where ID_PREPAYMENT = @P0 and ID_SOTRUDNIK = @P1", idPrep, s.Ids[i]), 2);
                        Assert.Equal(sum * 0.18, s.Sum("select SUMPNTAX from PREPAYMENTDET where ID_PREPAYMENT = @P0 and ID_SOTRUDNIK = @P1", idPrep, s.Ids[i]), 2);
                        Assert.Equal(sum * (1 - 0.18 - 0.015), s.Sum("select SFORPAY from PREPAYMENTDET where ID_PREPAYMENT = @P0 and ID_SOTRUDNIK = @P1", idPrep, s.Ids[i]), 2);
                    }
                }
                finally
                {
                    // Deleting the header is the step under test. The count after the finally
                    // block checks that its lines went with it.
                    s.Exec("delete from PREPAYMENT where ID_PREPAYMENT = @P0", idPrep);
                }
                Assert.Equal(0, Convert.ToInt32(s.Scalar("select count(*) from PREPAYMENTDET where ID_PREPAYMENT = @P0", idPrep)));
            }
        }

        /// <summary>
        /// Платіжний документ > Експорт для банку, each format: the template shipped for it is copied
        /// into the export folder, filled with the two lines and moved to its dated name by
        /// btnExport_Click; format 4 writes the number of the exported document, not of an earlier one.
        /// </summary>
        [Theory]
        [InlineData(1, "zarpl", "NAME", "Шевченко Тарас Iванович", "AMOUNT", 1500.50)]
        [InlineData(2, "privat_z", "FAM", "Шевченко Тарас Iванович", "RLSUM", 1500.50)]
        [InlineData(3, "zarplata", "FAM", "Шевченко", "RLSUM", 1500.50)]
        [InlineData(4, "UUU", "NDOC", "9923", "SUMMA", 150050)]
        [InlineData(5, "ZARPL2", "CARD_ACCT", "4149499912345670", "AMOUNT", 1500.50)]
        [InlineData(6, "aval", "FIO", "Шевченко Тарас Iванович", "SUMA", 1500.50)]
        [InlineData(7, "NPL_ZP", "SBK_FIO", "Шевченко Тарас Iванович", "SBK_SUM", 1500.50)]
        public void BankExportFillsTheTemplateOfItsFormat(int format, string name, string textField, string text,
                                                          string sumField, double sum)
        {
            using (Session s = new Session())
            {
                // An earlier document numbered 9922 also exists. A format that read the wrong
                // document's number would write 9922 instead of 9923.
                string idEarlier = s.Scalar("insert into CASHDOC (NCASHDOC, DATECASHDOC, ID_TYPECASHDOC, MODEL_ID, USER_ID) values ('9922', '2020-01-01', 1, 0, 1) returning ID_CASHDOC").ToString();
                string idDoc = s.Scalar("insert into CASHDOC (NCASHDOC, DATECASHDOC, ID_TYPECASHDOC, MODEL_ID, USER_ID) values ('9923', current_date, 1, 0, 1) returning ID_CASHDOC").ToString();
                try
                {
                    // Adds two lines of 1500.50 and 1501.50; only the first row of the file is
                    // read back.
                    for (int i = 0; i < 2; i++)
                        s.Exec("insert into CASHDOCDET (ID_CASHDOC, ID_SOTRUDNIK, AMOUNT, MODEL_ID, USER_ID) values (@P0, @P1, @P2, 0, 1)", idDoc, s.Ids[i], 1500.5 + i);
                    FilterModel fm = s.Open.getEmptyDataModelForTable("CASHDOC").getSqlTxts().createEmptyFilterModel();
                    // Built with no owner, this document's id and the format number. The last flag
                    // is false here and true in the stop test.
                    using (ExportCashDocToDBF form = new ExportCashDocToDBF(null, fm, s.Mcs, s.Aut, idDoc, "", format, false))
                    {
                        // The export folder is whatever this text box of the window shows.
                        string folder = ((TextBox)Field(form, "txtBoxDPAFileName")).Text;
                        // Files left matching the format's name are cleared, so that exactly one
                        // dated file can be counted afterwards.
                        foreach (string f in Directory.GetFiles(folder, "*" + name + ".dbf"))
                            File.Delete(f);
                        ReportJobsTests.pressAndAnswer(form);

                        // The dated output is recognised by the underscore before the format name.
                        // Assert.Single fails when no file or several files were moved.
                        string[] written = Directory.GetFiles(folder, "*_" + name + ".dbf");
                        Assert.Single(written);
                        DataTable back = ParseDBF.ReadDBF(written[0], "NOTUSE", "NOTUSE");
                        Assert.Equal(2, back.Rows.Count);
                        Assert.Equal(text, back.Rows[0][textField].ToString().Trim());
                        // Format 4 is expected to hold 150050, which is 1500.50 times 100; the
                        // other formats hold 1500.50.
                        Assert.Equal(sum, Convert.ToDouble(back.Rows[0][sumField]), 2);
                        // The written file is removed so that the next format's count starts
                        // empty.
                        File.Delete(written[0]);
                    }
                }
                finally
                {
                    s.Exec("delete from CASHDOC where ID_CASHDOC in (@P0, @P1)", idDoc, idEarlier);
                }
            }
        }

        /// <summary>
        /// The same export with "Дотати ПІБ" for employees without a name for reports: it stops on the
        /// first line, moves no unfilled template to a dated name and reports no finished export.
        /// </summary>
        [Fact]
        public void BankExportStoppedOnAnEmptyNameMovesNoFile()
        {
            using (Session s = new Session())
            {
                string idDoc = s.Scalar("insert into CASHDOC (NCASHDOC, DATECASHDOC, ID_TYPECASHDOC, MODEL_ID, USER_ID) values ('9923', current_date, 1, 0, 1) returning ID_CASHDOC").ToString();
                try
                {
                    // Adds a single line, for employee 0.
                    s.Exec("insert into CASHDOCDET (ID_CASHDOC, ID_SOTRUDNIK, AMOUNT, MODEL_ID, USER_ID) values (@P0, @P1, 1500.5, 0, 1)", idDoc, s.Ids[0]);
                    FilterModel fm = s.Open.getEmptyDataModelForTable("CASHDOC").getSqlTxts().createEmptyFilterModel();
                    using (ExportCashDocToDBF form = new ExportCashDocToDBF(null, fm, s.Mcs, s.Aut, idDoc, "", 6, true))
                    {
                        string folder = ((TextBox)Field(form, "txtBoxDPAFileName")).Text;
                        foreach (string f in Directory.GetFiles(folder, "*aval.dbf"))
                            File.Delete(f);
                        // The only message expected is the name problem, quoting IDCODE
                        // 1234567890, which is "123456789" plus index 0. A finished-export message
                        // would make the list longer and fail the comparison.
                        List<string> shown = ReportJobsTests.pressAndAnswer(form);

                        Assert.Equal(new[] { "Проблема в имени сотрудника. Проверьте сотрудника с инн. 1234567890" }, shown);
                        // No file with the dated underscore form may exist after the stop.
                        Assert.Empty(Directory.GetFiles(folder, "*_aval.dbf"));
                    }
                }
                finally
                {
                    s.Exec("delete from CASHDOC where ID_CASHDOC = @P0", idDoc);
                }
            }
        }

        /// <summary>
        /// The register export of the payment documents of the period (three steps of the dialog): the
        /// file is written into the default folder DB/_export, which is made when missing.
        /// </summary>
        [Fact]
        public void RegisterExportWritesIntoItsDefaultFolder()
        {
            using (Session s = new Session())
            {
                // The document is dated with the calculation date from CURDATECALCZP, so it falls
                // in the period the dialog lists.
                string idDoc = s.Scalar("insert into CASHDOC (NCASHDOC, DATECASHDOC, ID_TYPECASHDOC, MODEL_ID, USER_ID) select '9923', DCURDATECALCZP, 1, 0, 1 from CURDATECALCZP returning ID_CASHDOC").ToString();
                string file = null;
                try
                {
                    for (int i = 0; i < 2; i++)
                        s.Exec("insert into CASHDOCDET (ID_CASHDOC, ID_SOTRUDNIK, AMOUNT, MODEL_ID, USER_ID) values (@P0, @P1, @P2, 0, 1)", idDoc, s.Ids[i], 1000 + i);
                    // The first employee has a hiring record (type 1, as the recruitment window writes it) and
                    // no passport record: the register still lists both.
                    s.Exec("insert into PERSON_INFO_SOTRUDNIK (ID_SOTRUDNIK, ID_TYPE_PERSON_INFO, MODEL_ID, USER_ID) values (@P0, 1, 0, 1)", s.Ids[0]);
                    // DB is a path relative to the working directory. Removing it means the test
                    // sees the dialog create DB/_export itself.
                    if (Directory.Exists("DB"))
                        Directory.Delete("DB", true);
                    using (ExportReestrDialogForm form = new ExportReestrDialogForm(s.Mcs, s.Open.getDataModelForTable("PROPS")))
                    {
                        form.Show();
                        // The first press moves the dialog to its document list. The second press
                        // runs with only this document checked.
                        Call(form, "okBtn_Click", form, EventArgs.Empty);
                        CheckedListBox docs = (CheckedListBox)Field(form, "cashdocChListBox");
                        for (int i = 0; i < docs.Items.Count; i++)
                            docs.SetItemChecked(i, ((DataRowView)docs.Items[i])[0].ToString() == idDoc);
                        Call(form, "okBtn_Click", form, EventArgs.Empty);
                        // Both employees must reach the payment list, including the one with a
                        // hiring record and no passport record.
                        Assert.Equal(2, ((ICollection)Call(form, "getPaymentToSotrudnikList")).Count);
                        object[] args = { null };
                        // createFiles returns its output path through an out parameter, which
                        // Invoke writes back into args[0].
                        Assert.True((bool)Call(form, "createFiles", args));
                        file = (string)args[0];
                        form.Close();
                    }
                    // Both sides are made absolute, so the check holds whatever the working
                    // directory is.
                    Assert.Equal(Path.GetFullPath(Path.Combine("DB", "_export")), Path.GetDirectoryName(Path.GetFullPath(file)));
                    Assert.True(new FileInfo(file).Length > 0);
                }
                finally
                {
                    s.Exec("delete from CASHDOC where ID_CASHDOC = @P0", idDoc);
                    s.Exec("delete from PERSON_INFO_SOTRUDNIK where ID_SOTRUDNIK = @P0", s.Ids[0]);
                    // file stays null when the steps failed before createFiles, and nothing is
                    // deleted then.
                    if (file != null && File.Exists(file))
                        File.Delete(file);
                }
            }
        }

        /// <summary>
        /// The add windows of the sick, vacation and trip journals: the employee picked in the П.І.Б.
        /// field (fillForeignFields, as its selection window does) is saved with the document, and
        /// Insert in the document's grid of earnings months opens the window of a row.
        /// </summary>
        [Theory]
        [InlineData("SICKLIST", "ID_SOTRODNIK")]
        [InlineData("ONLEAVE", "ID_SOTRUDNIK")]
        [InlineData("BUSINESSTRIP", "ID_SOTRUDNIK")]
        public void JournalAddWindowSavesTheEmployee(string table, string employeeColumn)
        {
            using (Session s = new Session())
            {
                // A new row is added to the journal's model, and its key is handed to the add
                // window; the last argument is true for all three windows.
                DataModel dm = s.Open.getDataModelForTable(table);
                int row = dm.InsertEmptyRow();
                Form form;
                if (table == "SICKLIST")
                    form = new Talnovio.WC.Sicklist.SicklistAddEditForm(dm, row, s.Mcs, dm.getRow(row)["ID_SICKLIST"].ToString(), true);
                else if (table == "ONLEAVE")
                    form = new Talnovio.WC.Onleave.OnleaveAddEditForm(dm, row, s.Mcs, dm.getRow(row)["ID_ONLEAVE"].ToString(), true);
                else
                    form = new Talnovio.WC.Businesstrip.BusinesstripAddEditForm(dm, row, s.Mcs, dm.getRow(row)["ID_BUSINESSTRIP"].ToString(), true);
                using (form)
                {
                    // Find searches nested controls too, and exactly one П.І.Б. field is expected.
                    Control[] fio = form.Controls.Find("fioTxtBox", true);
                    Assert.Single(fio);
                    // Employee 1 is picked, whose name is checked below. The sick list receives it
                    // under ID_SOTRODNIK.
                    DataRow employee = s.Open.getDataModelForTable("SOTRUDNIK").findFirstRow("ID_SOTRUDNIK", s.Ids[1].ToString(), "INTEGER");
                    ((IFillingSelected)form).fillForeignFields(employeeColumn, ref employee);
                    Assert.Equal("Коваленко Олена Петрівна", ((TextBoxWithButton.TextBoxWithButton)fio[0]).TextValue);
                    // Opening and disposing the row window for a new earnings-month row is the
                    // whole check here: it must not throw.
                    DataModel months = ((forOneTableViewBaseForm)form).getCurWorkingDataModel();
                    ((Form)Call(form, "createAddEditForm", months, months.InsertEmptyRow())).Dispose();
                }
                // The begin-date column is BEGINDATESICKLIST, BEGINDATEONLEAVE or BEGINDATEBT. It
                // is set after the window has been disposed and before the insert is applied.
                dm.getRow(row)["BEGINDATE" + (table == "SICKLIST" ? "SICKLIST" : table == "ONLEAVE" ? "ONLEAVE" : "BT")] = DateTime.Today;
                // applyUserInsert with OK stores the row. The count then expects exactly one
                // journal row for employee 1, which Dispose later deletes.
                FormGlobalFunctions.applyUserInsert(dm, DialogResult.OK, row);
                Assert.Equal(1, Convert.ToInt32(s.Scalar("select count(*) from " + table + " where " + employeeColumn + " = @P0", s.Ids[1])));
            }
        }

        /// <summary>
        /// Автоматичне створення Платіжних документів after Розрахунок ЗП: the document holds each
        /// employee's balance to pay (salary less 18 % income tax and 1.5 % levy).
        /// </summary>
        [Fact]
        public void AutomaticPaymentDocumentAfterTheCalculation()
        {
            using (Session s = new Session())
            {
                // Each employee is calculated before the window opens, so the window has
                // calculated results to pay. The errors from addSotrudnikForCondition are not
                // checked.
                DataSetForWageCalc set = s.Mcs.getSingletonDataSetForWageCalc(ref s.Open);
                foreach (int id in s.Ids)
                {
                    List<DataSetForWageCalc.ErrorInfo> errors;
                    set.addSotrudnikForCondition(id, out errors);
                    new WageCalc(ref set, id).calcZP(id.ToString());
                }
                FilterModel fm = s.Open.getEmptyDataModelForTable("CASHDOC").getSqlTxts().createEmptyFilterModel();
                string idDoc = null;
                try
                {
                    using (var form = new Talnovio.WC.Reports.CreateChashDocs.CreateChashDocsForm(fm, s.Mcs, s.Aut))
                    {
                        form.Show();
                        ((TextBox)Field(form, "ndocTxtBox")).Text = "9923";
                        // The document number is 9923, and the first entry of each of the three
                        // lists is chosen.
                        foreach (string cb in new[] { "typedocCBox", "codesnuCBox", "hosoperationCBox" })
                            ((ComboBox)Field(form, cb)).SelectedIndex = 0;
                        // Passes a source whose id, kpk and name are all empty strings.
                        var none = new Talnovio.WC.Reports.CreateChashDocs.Source();
                        none.id = none.kpk = none.name = string.Empty;
                        // createCashdoc gets the window's saldo date, that source and null, and
                        // must return 1.
                        Assert.Equal(1, (int)Call(form, "createCashdoc", Call(form, "getSaldoDate"), none, null));
                        form.Close();
                    }
                    // The newest document numbered 9923 is taken as the one just made.
                    idDoc = s.Scalar("select max(ID_CASHDOC) from CASHDOC where NCASHDOC = '9923'").ToString();
                    for (int i = 0; i < 2; i++)
                    {
                        // A salary of 20000 gives 20000 × 0.805 = 16100 to pay; 15000 gives 12075.
                        double salary = 20000 - 5000 * i;
                        Assert.Equal(salary * (1 - 0.18 - 0.015), s.Sum("select AMOUNT from CASHDOCDET where ID_CASHDOC = @P0 and ID_SOTRUDNIK = @P1", idDoc, s.Ids[i]), 2);
                    }
                }
                finally
                {
                    // Deletes every document numbered 9923, whatever its id, so the cleanup does
                    // not depend on idDoc having been read.
                    s.Exec("delete from CASHDOC where NCASHDOC = '9923'");
                }
            }
        }

        /// <summary>
        /// Журнал переказів Виконавчих листів > Получить список after Розрахунок ЗП: each employee's
        /// alimony (code 769, 25 % of the salary) goes to the recipient of the register number with the
        /// postage (code 869) at the shipped rate, 1.5 % of it.
        /// </summary>
        [Fact]
        public void AlimonyTransfersAfterTheCalculation()
        {
            using (Session s = new Session())
            {
                int[] rem = new int[2];
                string idDoc = null;
                try
                {
                    for (int i = 0; i < 2; i++)
                    {
                        // Each employee gets a recipient of its own under register number 9923,
                        // the number the window filters by below.
                        rem[i] = (int)s.Scalar("insert into REMITTEE (FIOREMITTEE, NREESTR, ID_TYPEALIMTAX, MODEL_ID, USER_ID) values (@P0, '9923', 1, 0, 1) returning ID_REMITTEE", "Одержувач " + i);
                        // Adds a 25 % constant accrual on code 769 that points at that recipient.
                        // If SNU has no code 769, the select inserts nothing.
                        s.Exec("insert into CONSTANTCH (ID_SOTRUDNIK, ID_SNU, BEGINDATE, ENDDATE, SUMAVALUE, PROCENTVALUE, ID_GRAPH, ID_KEKV, ID_SOURCE, ID_REMITTEE, MODEL_ID, USER_ID) select @P0, ID_SNU, '2020-01-01', '2099-12-31', 0, 25, 1, 1, 1, @P1, 0, 1 from SNU where CODESNU = 769", s.Ids[i], rem[i]);
                    }
                    DataSetForWageCalc set = s.Mcs.getSingletonDataSetForWageCalc(ref s.Open);
                    foreach (int id in s.Ids)
                    {
                        List<DataSetForWageCalc.ErrorInfo> errors;
                        set.addSotrudnikForCondition(id, out errors);
                        new WageCalc(ref set, id).calcZP(id.ToString());
                    }
                    // The empty alimony document that the window fills.
                    idDoc = s.Scalar("insert into DOCALIMONY (NDOCALIMONY, DATEDOCALIMONY, MODEL_ID, USER_ID) values ('9923', current_date, 0, 1) returning ID_DOCALIMONY").ToString();
                    DataModel det = s.Open.getDataModelWithDependedModelsForTable("DOCALIMONY",
                        new List<string> { "DOCALIMONYDET" }, idDoc).getDependedModel("DOCALIMONYDET");
                    FilterModel fm = s.Open.getEmptyDataModelForTable("DOCALIMONY").getSqlTxts().createEmptyFilterModel();
                    // The window fills the DOCALIMONYDET model of this header, which is passed by
                    // ref.
                    using (var form = new Talnovio.WC.Docalimony.CreatelistForm(fm, s.Mcs, s.Aut, idDoc, ref det))
                    {
                        form.Show();
                        ((TextBox)Field(form, "nreestrTxtBox")).Text = "9923";
                        Call(form, "okBtn_Click", form, EventArgs.Empty);
                        form.Close();
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        // Employee 0: 20000 × 0.25 = 5000 sent and 75 postage. Employee 1: 3750
                        // sent and 56.25 postage.
                        double alimony = (20000 - 5000 * i) * 0.25;
                        Assert.Equal(alimony, s.Sum("select SUMSEND from DOCALIMONYDET where ID_DOCALIMONY = @P0 and ID_SOTRUDNIK = @P1", idDoc, rem[i]), 2);
                        Assert.Equal(alimony * 0.015, s.Sum("select POSTSUM from DOCALIMONYDET where ID_DOCALIMONY = @P0 and ID_SOTRUDNIK = @P1", idDoc, rem[i]), 2);
                    }
                }
                finally
                {
                    // idDoc is null when a step failed before the header was written.
                    if (idDoc != null)
                        s.Exec("delete from DOCALIMONY where ID_DOCALIMONY = @P0", idDoc);
                    // Accruals tied to the recipients are removed before the recipients
                    // themselves. Dispose would remove them by employee too, but only after this
                    // block.
                    s.Exec("delete from CONSTANTCH where ID_REMITTEE in (@P0, @P1)", rem[0], rem[1]);
                    s.Exec("delete from REMITTEE where ID_REMITTEE in (@P0, @P1)", rem[0], rem[1]);
                }
            }
        }

        /// <summary>
        /// Накази на постійні нарахування > Створити список "на підставі Постійної частини" for the
        /// department, month of the calculation, code 2010: each employee's line holds the salary of
        /// the card's record that runs through that month.
        /// </summary>
        [Fact]
        public void ConstantOrderListTakesTheSalaryInForceInTheMonth()
        {
            using (Session s = new Session())
            {
                // The empty order header that the window fills.
                string idDoc = s.Scalar("insert into ORDERDOCFORCONST (NORDERDOCFORCONST, DATEORDERDOCFORCONST, MODEL_ID, USER_ID) values ('9923', current_date, 0, 1) returning ID_ORDERDOCFORCONST").ToString();
                try
                {
                    DataModel det = s.Open.getDataModelWithDependedModelsForTable("ORDERDOCFORCONST",
                        new List<string> { "ORDERDOCDET" }, idDoc).getDependedModel("ORDERDOCDET");
                    FilterModel fm = s.Open.getEmptyDataModelForTable("ORDERDOCFORCONST").getSqlTxts().createEmptyFilterModel();
                    using (var form = new Talnovio.WC.OrderDocForConst.CreateListSotrForConstDocForm(fm, s.Mcs, s.Aut, idDoc, ref det))
                    {
                        form.Show();
                        ((CheckBox)Field(form, "createFromProcentSumaChBox")).Checked = false;
                        ComboBox dep = ((ExtendedComboBox.ExtendedComboBox)Field(form, "nameDepCBox")).getComboBox();
                        // Selects the seeded department by the name Session gave it.
                        // FindStringExact returns -1 when the name is absent, which leaves nothing
                        // selected.
                        dep.SelectedIndex = dep.FindStringExact("Тест документів");
                        ComboBox nu = ((ExtendedComboBox.ExtendedComboBox)Field(form, "codeNUCBox")).getComboBox();
                        // Selects code 2010 in the same way.
                        nu.SelectedIndex = nu.FindStringExact("2010");
                        ((DateTextBox.DateTextBox)Field(form, "monthDTxtBox")).TextValue =
                            Convert.ToDateTime(s.Scalar("select DCURDATECALCZP from CURDATECALCZP")).ToShortDateString();
                        // Runs the list creation into the ORDERDOCDET model that was passed in.
                        Call(form, "okBtn_Click", form, EventArgs.Empty);
                        form.Close();
                    }
                    // Expects 20000 and 15000. The card records run from 2020-01-01 to 2099-12-31,
                    // so any calculation month falls inside them.
                    for (int i = 0; i < 2; i++)
                        Assert.Equal(20000 - 5000 * i, s.Sum("select AMOUNT from ORDERDOCDET where ID_ORDERDOCFORCONST = @P0 and ID_SOTRUDNIK = @P1", idDoc, s.Ids[i]));
                }
                finally
                {
                    s.Exec("delete from ORDERDOCFORCONST where ID_ORDERDOCFORCONST = @P0", idDoc);
                }
            }
        }

        /// <summary>
        /// Sick pay as the card's sick-list window adds it to the one-off accruals (the first code of
        /// group 71, paid by the employer) reaches Розрахунок ЗП: it is in the journal, taxed with the
        /// salary, and the employer's ESV of sick pay (type 7) is 22 % of it.
        /// </summary>
        [Fact]
        public void SickPayOfTheCardReachesTheCalculation()
        {
            using (Session s = new Session())
            {
                // Adds one one-off accrual of 4761.90 for 5 days on the lowest SNU id of group 71,
                // registered on the calculation date. Grouping by the single date row lets min
                // stand beside the date column.
                s.Exec("insert into ONCECH (ID_SOTRUDNIK, ID_SNU, SUMAVALUE, REGISTRDATE, WORKDAYS, MODEL_ID, USER_ID) select @P0, min(n.ID_SNU), 4761.90, c.DCURDATECALCZP, 5, 1, 1 from SNU n join TYPEGROUPSNU g on g.ID_TYPEGROUPSNU = n.GROUPSNU, CURDATECALCZP c where g.NTYPEGROUPSNU = '71' group by c.DCURDATECALCZP", s.Ids[0]);
                DataSetForWageCalc set = s.Mcs.getSingletonDataSetForWageCalc(ref s.Open);
                List<DataSetForWageCalc.ErrorInfo> errors;
                set.addSotrudnikForCondition(s.Ids[0], out errors);
                new WageCalc(ref set, s.Ids[0]).calcZP(s.Ids[0].ToString());
                // The journal books the sick pay under code 6902.
                Assert.Equal(4761.90, s.Sum("select sum(S) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = '6902'", s.Ids[0]), 2);
                // Income tax is (20000 + 4761.90) × 0.18 = 4457.14.
                Assert.Equal((20000 + 4761.90) * 0.18, s.Sum("select sum(S) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = '681'", s.Ids[0]), 2);
                // ESV of type 7 is 4761.90 × 0.22 = 1047.62.
                Assert.Equal(4761.90 * 0.22, s.Sum("select sum(S) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and ID_TYPENFZP = 7", s.Ids[0]), 2);
            }
        }

        /// <summary>
        /// Trip pay as the card's button "Нарахувати відрядження" adds it: the trip window preselects the
        /// first code of group 12 (2120), its save writes the trip with its month set and earnings rows,
        /// the one-off accrual and the timesheet marks, as okBtn_Click does it between its messages;
        /// Розрахунок ЗП puts the trip pay in the journal, taxed with the salary.
        /// </summary>
        [Fact]
        public void TripPayOfTheCardReachesTheCalculation()
        {
            using (Session s = new Session())
            {
                // The trip runs from 6 to 8 days after the calculation date, which is three days,
                // and work resumes the day after.
                DateTime month = Convert.ToDateTime(s.Scalar("select DCURDATECALCZP from CURDATECALCZP"));
                DateTime begin = month.AddDays(6), end = month.AddDays(8);
                // The card's model is passed empty, with an empty filter built from it.
                DataModel card = s.Open.getEmptyDataModelForTable("SOTRUDNIK");
                try
                {
                    using (var form = new Talnovio.WC.Sotrudnik.CreateBusinessTripForm(card,
                        card.getSqlTxts().createEmptyFilterModel(), s.Mcs, s.Aut, s.Ids[0].ToString()))
                    {
                        form.Show();
                        // The code must already be preselected once the window is shown.
                        Assert.Equal("2120", ((TextBox)Field(form, "nu1TxtBox")).Text);
                        ((DateTextBox.DateTextBox)Field(form, "dataBeginDTxtBox")).TextValue = begin.ToShortDateString();
                        ((DateTextBox.DateTextBox)Field(form, "datebeginWorkDTxtBox")).TextValue = end.AddDays(1).ToShortDateString();
                        ((DateTextBox.DateTextBox)Field(form, "monthForViborDTxtBox")).TextValue = month.AddMonths(-2).ToShortDateString();
                        // Loads earnings from the journal for the month that was set two months
                        // before the calculation month.
                        Call(form, "getDataFromJournalnakBtn_Click", form, EventArgs.Empty);
                        ((DateTextBox.DateTextBox)Field(form, "MonthPerfectZPDTxtBox")).TextValue = month.AddMonths(-1).ToShortDateString();
                        ((TextBox)Field(form, "CountWorkDaysPerfectZPTxtBox")).Text = "21";
                        ((TextBox)Field(form, "SumPerfectZPTxtBox")).Text = "21000";
                        // insertDataToBT returns the new trip's id through its out parameter into
                        // id[0].
                        object[] id = { null };
                        Assert.True((bool)form.GetType().GetMethod("insertDataToBT", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, id));
                        // Writes the one-off accrual for the trip.
                        Assert.True((bool)Call(form, "insertDataToOncech"));
                        // Session wrote one timesheet row per employee for the calculation month,
                        // and that row is the one to mark.
                        int tabel = Convert.ToInt32(s.Scalar("select ID_TABEL from TABEL where ID_SOTRUDNIK = @P0", s.Ids[0]));
                        // Marks the days from begin to end in that timesheet row.
                        Call(form, "updateTabelFromIdTabel", tabel, month, begin, end);
                        form.Close();
                        // 21000 over 21 days is 1000 a day, and three trip days give 3000.
                        Assert.Equal(3000, s.Sum("select SUMMONTHBT1 from BUSINESSTRIP where ID_BUSINESSTRIP = @P0", id[0]));
                        // Two earnings rows must be written for the trip.
                        Assert.Equal(2, Convert.ToInt32(s.Scalar("select count(*) from BUSINESSTRIPCALC where ID_BUSINESSTRIP = @P0", id[0])));
                    }
                    Assert.Equal(3000, s.Sum("select sum(o.SUMAVALUE) from ONCECH o join SNU n on n.ID_SNU = o.ID_SNU where o.ID_SOTRUDNIK = @P0 and n.CODESNU = '2120'", s.Ids[0]));
                    // With the calculation date on the first of the month, the trip days are the
                    // 7th to the 9th, each marked К.
                    Assert.Equal("ККК", s.Scalar("select D7 || D8 || D9 from TABEL where ID_SOTRUDNIK = @P0", s.Ids[0]));
                    DataSetForWageCalc set = s.Mcs.getSingletonDataSetForWageCalc(ref s.Open);
                    List<DataSetForWageCalc.ErrorInfo> errors;
                    set.addSotrudnikForCondition(s.Ids[0], out errors);
                    new WageCalc(ref set, s.Ids[0]).calcZP(s.Ids[0].ToString());
                    Assert.Equal(3000, s.Sum("select sum(S) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = '2120'", s.Ids[0]), 2);
                    // Income tax is (20000 + 3000) × 0.18 = 4140.
                    Assert.Equal((20000 + 3000) * 0.18, s.Sum("select sum(S) from JOURNALCALCZP where ID_SOTRUDNIK = @P0 and CODESNU = '681'", s.Ids[0]), 2);
                }
                finally
                {
                    // BUSINESSTRIPCALC is keyed by trip, not by employee, so it is removed here
                    // while the BUSINESSTRIP rows still exist to find it. Dispose then removes the
                    // trip itself.
                    s.Exec("delete from BUSINESSTRIPCALC where ID_BUSINESSTRIP in (select ID_BUSINESSTRIP from BUSINESSTRIP where ID_SOTRUDNIK = @P0)", s.Ids[0]);
                }
            }
        }
    }
}
