/*
 * Runs the application's dictionary and list windows against a live Firebird database as xUnit
 * tests. Each test puts in its own rows through withRows or withEmployees, which start the
 * coordinator as the main form does, run the test body and then delete those rows in a finally
 * block. Test bodies build DataModel instances over a whole table or over the detail rows of one
 * master row, and open the matching add/edit form on a row. They then fill its controls or answer
 * its selection windows, and save through saveThroughForm, which repeats editRow's order of
 * select, show, validate, OK and applyUserUpdate. Results are read back with scalar on a fresh
 * connection, so an assertion sees only what was committed. Private handlers, dialog internals and
 * validators are reached by reflection where a test cannot press them as a user would.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;
using Xunit;

namespace TalnovioWC.Tests
{
    /// <summary>
    /// The dictionary windows and the "edit as a list" windows of Списки та фільтри: a window is
    /// created by the coordinator as the menu creates it, its add/edit form is filled as a user fills
    /// it (typed text, a row picked in a selection window) and saved as editRow saves it; a value
    /// typed into a list's grid cell and the list's Табель № filter go through the list window itself.
    /// </summary>
    public class DictionaryTests
    {
        /// <summary>
        /// Theory data for FieldRowsNameControlsOfTheForm. Each pair is a table name, as it is
        /// looked up in SQLFIELDSINFOARRAY.TABLENAME, and the add/edit form type created on a row
        /// of that table. Every listed type needs a public constructor taking (DataModel, int,
        /// IManagerCoordinationSystem), because Activator.CreateInstance calls it with those three
        /// arguments.
        /// </summary>
        public static IEnumerable<object[]> FormsOfTheMendedTables()
        {
            yield return new object[] { "DEPARTMANTS", typeof(Talnovio.WC.Departmants.DepartmantsAddEditForm) };
            yield return new object[] { "TYPESCHET", typeof(Talnovio.WC.Typeschet.TypeschetAddEditForm) };
            yield return new object[] { "TYPEEXPERIENCE", typeof(Talnovio.WC.TypeExpirience.TypeExpirienceAddEditForm) };
            // Only the field rows of HOLIDAYSDET are checked here, so its form is created on a
            // model of the whole detail table, not on one year's days.
            yield return new object[] { "HOLIDAYSDET", typeof(Talnovio.WC.Holiidays.HoliidaysDetailAddEditForm) };
            yield return new object[] { "TYPEORDERDOC", typeof(Talnovio.WC.TypeOrderDoc.TypeOrderDocAddEditForm) };
            yield return new object[] { "TYPEORDERDOCFORONCE", typeof(Talnovio.WC.TypeOrderDocForOnce.TypeOrderDocForOnceAddEditForm) };
            // The list name CONSTANTCHLIST is both the model's table and the key under which its
            // field rows are stored, while other tests read what its form saves from CONSTANTCH.
            yield return new object[] { "CONSTANTCHLIST", typeof(Talnovio.WC.Constantchlist.ConstantchlistAddEditForm) };
        }

        /// <summary>Every field row that names a control names one of its form's controls.</summary>
        [Theory]
        [MemberData(nameof(FormsOfTheMendedTables))]
        public void FieldRowsNameControlsOfTheForm(string table, Type formType)
        {
            AutorisationSystem aut;
            // No rows are put in by this theory, so it starts the coordinator itself instead of
            // going through withRows.
            IManagerCoordinationSystem mcs = RegistryWindowsTests.startAsMainForm(out aut);
            DataModel dm = model(mcs, aut, table);
            // The empty row exists only in the model so the form has a row to bind to. It is not
            // saved here, and CancelChanges below removes it.
            int row = dm.InsertEmptyRow();
            // The using block disposes the form before the model's changes are cancelled.
            using (forOneTableAddEditBaseForm form = (forOneTableAddEditBaseForm)Activator.CreateInstance(formType, dm, row, mcs))
            {
                // componentsOf returns the distinct non-null COMPONENT names of the table's field
                // rows.
                List<string> names = componentsOf(mcs, table);
                // An empty list fails the test, so a table with no field rows cannot pass by
                // having nothing to check.
                Assert.NotEmpty(names);
                // Names are upper-cased on both sides, so a field row naming "NameTxtBox" matches
                // a control called "nametxtbox". Links with no component are passed over by the
                // predicate.
                foreach (string name in names)
                    Assert.True(Array.Exists(form.getFillingArrayLinks(), l => l.component != null && l.component.Name.ToUpper() == name.ToUpper()),
                        table + ": no control " + name);
            }
            dm.CancelChanges();
        }

        /// <summary>
        /// Department 9901 is given, as its parent, the department whose ID_DEPARTMANTS is 1,
        /// handed to the form's select functions as if picked in the selection window. The stored
        /// ID_MAINDEP must then read 1.
        /// </summary>
        [Fact]
        public void DepartmentKeepsTheParentPickedForIt()
        {
            // The insert does not set ID_MAINDEP, so the value checked afterwards has to come
            // through the form.
            withRows(new[] { "insert into DEPARTMANTS (ID_DEPARTMANTS, CODEDEP, NAMEDEP, MODEL_ID, USER_ID) values (9901, '9901', 'Тест відділ', 0, 1)" },
                new[] { "delete from DEPARTMANTS where ID_DEPARTMANTS = 9901" }, (mcs, aut) =>
            {
                DataModel dm = model(mcs, aut, "DEPARTMANTS");
                // The parent is looked up in a second model over the same table, so the edited
                // model's selected row stays where saveThroughForm puts it. fillForeignFields
                // takes the row by ref, hence the local variable.
                DataRow parent = model(mcs, aut, "DEPARTMANTS").findFirstRow("ID_DEPARTMANTS", "1");
                // rowOf is called twice with the same arguments, so the index used for saving and
                // the index given to the form point at the same model row.
                saveThroughForm(dm, rowOf(dm, "ID_DEPARTMANTS", 9901), new Talnovio.WC.Departmants.DepartmantsAddEditForm(dm, rowOf(dm, "ID_DEPARTMANTS", 9901), mcs),
                    form => form.getOpenSelectFunctions().fillForeignFields("ID_MAINDEP", ref parent));
                Assert.Equal(1, Convert.ToInt32(scalar("select ID_MAINDEP from DEPARTMANTS where ID_DEPARTMANTS = 9901")));
            });
        }

        /// <summary>The accrual code picked in the SNU window is saved with the dictionary row.</summary>
        [Theory]
        [InlineData("TYPEEXPERIENCE", "NAMETYPEEXPERIENCE", typeof(Talnovio.WC.TypeExpirience.TypeExpirienceAddEditForm))]
        [InlineData("TYPEORDERDOC", "NAMETYPEORDERDOC", typeof(Talnovio.WC.TypeOrderDoc.TypeOrderDocAddEditForm))]
        [InlineData("TYPEORDERDOCFORONCE", "NAMETYPEORDERDOCFORONCE", typeof(Talnovio.WC.TypeOrderDocForOnce.TypeOrderDocForOnceAddEditForm))]
        public void AccrualCodePickedForTheTypeIsSaved(string table, string nameColumn, Type formType)
        {
            // Key and name columns are built from the theory data. For TYPEORDERDOC this gives
            // "insert into TYPEORDERDOC (ID_TYPEORDERDOC, NAMETYPEORDERDOC, MODEL_ID, USER_ID)
            // values (9901, 'Тест', 0, 1)", with no ID_SNU set.
            withRows(new[] { "insert into " + table + " (ID_" + table + ", " + nameColumn + ", MODEL_ID, USER_ID) values (9901, 'Тест', 0, 1)" },
                new[] { "delete from " + table + " where ID_" + table + " = 9901" }, (mcs, aut) =>
            {
                DataModel dm = model(mcs, aut, table);
                // The accrual row is the SNU row with ID_SNU 2, read from its own model and handed
                // to the form as the picked row. The stored ID_SNU must then be 2.
                DataRow accrual = model(mcs, aut, "SNU").findFirstRow("ID_SNU", "2");
                int row = rowOf(dm, "ID_" + table, 9901);
                // The form type comes from the theory data, so it is created by reflection with
                // the same three constructor arguments as the typed forms.
                saveThroughForm(dm, row, (forOneTableAddEditBaseForm)Activator.CreateInstance(formType, dm, row, mcs),
                    form => form.getOpenSelectFunctions().fillForeignFields("ID_SNU", ref accrual));
                Assert.Equal(2, Convert.ToInt32(scalar("select ID_SNU from " + table + " where ID_" + table + " = 9901")));
            });
        }

        [Fact]
        public void AccountTypeKeepsItsTypedName()
        {
            // Only NTYPESCHET is set at insert. NAMETYPESCHET is left out, so the value checked
            // afterwards comes from the typed text.
            withRows(new[] { "insert into TYPESCHET (ID_TYPESCHET, NTYPESCHET, MODEL_ID, USER_ID) values (9901, '1', 0, 1)" },
                new[] { "delete from TYPESCHET where ID_TYPESCHET = 9901" }, (mcs, aut) =>
            {
                DataModel dm = model(mcs, aut, "TYPESCHET");
                int row = rowOf(dm, "ID_TYPESCHET", 9901);
                // Controls.Find searches nested containers because of the true argument. Indexing
                // with [0] throws when no control has that name, which fails the test.
                saveThroughForm(dm, row, new Talnovio.WC.Typeschet.TypeschetAddEditForm(dm, row, mcs),
                    form => form.Controls.Find("nametypeschetTxtBox", true)[0].Text = "Пасивний");
                Assert.Equal("Пасивний", scalar("select NAMETYPESCHET from TYPESCHET where ID_TYPESCHET = 9901"));
            });
        }

        /// <summary>Баланс's "Господарська операція" and the constant accrual list's "Графік": the row
        /// picked in the window that the field's "+" opens is saved with the record.</summary>
        [Theory]
        [InlineData("BALANCE", "insert into BALANCE (ID_BALANCE, DATEBALANCE, SUMVALUE, MODEL_ID, USER_ID) values (9901, '2099-01-01', 100, 0, 1)",
            "namehosoperationCBox", "select ID_HOZOPERATION from BALANCE where ID_BALANCE = 9901")]
        [InlineData("CONSTANTCHLIST", "insert into CONSTANTCH (ID_CONSTANTCH, ID_SOTRUDNIK, ID_SNU, BEGINDATE, SUMAVALUE, MODEL_ID, USER_ID) values (9901, 9901, 1, '2099-01-01', 10000, 0, 1)",
            "codegraphTxtBoxBtn", "select ID_GRAPH from CONSTANTCH where ID_CONSTANTCH = 9901")]
        public void RowPickedWithThePlusOfTheFieldIsSaved(string table, string insert, string box, string saved)
        {
            // withEmployees first puts in employees 9901 and 9902, and the CONSTANTCH row refers
            // to ID_SOTRUDNIK 9901. Both deletes run for either theory row; a delete that matches
            // nothing changes nothing, so one tear-down list serves both.
            withEmployees(new[] { insert }, new[] { "delete from BALANCE where ID_BALANCE = 9901", "delete from CONSTANTCH where ID_CONSTANTCH = 9901" }, (mcs, aut) =>
            {
                DataModel dm = model(mcs, aut, table);
                int row = rowOf(dm, "ID_" + table, 9901);
                // BALANCE gets BalanceAddEditForm; the only other table in the data,
                // CONSTANTCHLIST, gets the constant accrual form.
                forOneTableAddEditBaseForm form = table == "BALANCE" ? (forOneTableAddEditBaseForm)new Talnovio.WC.Balance.BalanceAddEditForm(dm, row, mcs)
                    : new Talnovio.WC.Constantchlist.ConstantchlistAddEditForm(dm, row, mcs);
                // The field's "+" is ExtendedComboBox's non-public addBtn_Click, invoked on the
                // named control with a null sender. pickFirstRow answers the selection window it
                // opens, from another thread, with that window's first row. The stored id is then
                // expected to be 1.
                saveThroughForm(dm, row, form, f => pickFirstRow(() => typeof(ExtendedComboBox.ExtendedComboBox)
                    .GetMethod("addBtn_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f.Controls.Find(box, true)[0], new object[] { null, EventArgs.Empty })));
                Assert.Equal(1, Convert.ToInt32(scalar(saved)));
            });
        }

        /// <summary>Оборотный баланс > Сальдо and the lines of the advance report #2 and of the document by
        /// postings: of two rows, the second, with a KEKV detail, saved through its window still shows the
        /// detail's code text (2111.1), not a number made of it, and the first keeps its own (none).</summary>
        [Theory]
        [InlineData("BALANCESALDO", typeof(Talnovio.WC.Balancesaldo.BalancesaldoAddEditForm))]
        [InlineData("ADVANCEDOC2DET", typeof(Talnovio.WC.Advancedoc2.Advancedoc2DetailAddEditForm))]
        [InlineData("BALANCEDOC2DET", typeof(Talnovio.WC.Balancedoc2.Balancedoc2DetailAddEditForm))]
        public void KekvDetailKeepsItsCodeTextInItsRow(string table, Type formType)
        {
            // master removes "DET" from the name: ADVANCEDOC2DET gives ID_ADVANCEDOC2 and
            // BALANCEDOC2DET gives ID_BALANCEDOC2. For BALANCESALDO nothing is replaced, and its
            // branch below keys the rows by DATESALDO instead.
            string master = "ID_" + table.Replace("DET", "");
            // key holds the column that sets the two rows apart, then its value for row 9901 and
            // for row 9902. For BALANCESALDO these are two dates a year apart. Otherwise both rows
            // get master id 9901, so both load as details of the same master.
            string[] key = table == "BALANCESALDO" ? new[] { "DATESALDO", "'2098-01-01'", "'2099-01-01'" } : new[] { master, "9901", "9901" };
            // KEKVDET 9901 carries the code text '2111.1' under ID_KEKV 1. Row 9901 of the tested
            // table has no detail, and row 9902 points at that detail.
            withRows(new[] { "insert into KEKVDET (ID_KEKVDET, ID_KEKV, NKEKVDET, MODEL_ID, USER_ID) values (9901, 1, '2111.1', 0, 1)",
                             "insert into " + table + " (ID_" + table + ", " + key[0] + ", ID_KEKV, MODEL_ID, USER_ID) values (9901, " + key[1] + ", 1, 0, 1)",
                             "insert into " + table + " (ID_" + table + ", " + key[0] + ", ID_KEKV, ID_KEKVDET, MODEL_ID, USER_ID) values (9902, " + key[2] + ", 1, 9901, 0, 1)" },
                new[] { "delete from " + table + " where ID_" + table + " in (9901, 9902)", "delete from KEKVDET where ID_KEKVDET = 9901" }, (mcs, aut) =>
            {
                // Detail tables are loaded as the rows of master 9901 with DefaultSqlTxts.
                // BALANCESALDO is loaded as a whole table.
                DataModel dm = table == "BALANCESALDO" ? model(mcs, aut, table)
                    : model(mcs, aut, master, "9901", table, new DefaultSqlTxts(mcs.getManagerConnectionSystem(), table));
                int row = rowOf(dm, "ID_" + table, 9902);
                // fill does nothing here: opening the window and saving alone must leave the
                // detail's code text as it is.
                saveThroughForm(dm, row, (forOneTableAddEditBaseForm)Activator.CreateInstance(formType, dm, row, mcs), form => { });
                // NKEKVDET is read from the model after the update, which checks what the list
                // shows. The scalar below checks the stored id.
                Assert.Equal("2111.1", dm.getRow(row)["NKEKVDET"].ToString());
                // DBNull.ToString() gives "", so this passes whether row 9901's NKEKVDET is null
                // or empty, but not if it has taken row 9902's text.
                Assert.Equal("", dm.getRow(rowOf(dm, "ID_" + table, 9901))["NKEKVDET"].ToString());
                Assert.Equal(9901, Convert.ToInt32(scalar("select ID_KEKVDET from " + table + " where ID_" + table + " = 9902")));
            });
        }

        /// <summary>Довідники > Посади: a new position whose id another user has just taken is refused
        /// by the database; it no longer stands in the list as saved, and the next one is saved.</summary>
        [Fact]
        public void PositionRefusedByTheDatabaseIsNotKeptAsSaved()
        {
            // Nothing is set up. The tear-down removes every position whose name starts with
            // 'Тест', which covers the refused name, the accepted one and the row committed behind
            // the model's back.
            withRows(new string[0], new[] { "delete from POSITIONS where NAMEPOSITIONS starting with 'Тест'" }, (mcs, aut) =>
            {
                DataModel dm = model(mcs, aut, "POSITIONS");
                // The model gives the new row its ID_POSITIONS value. The next statement commits
                // another position with that same id on its own connection, so the model's insert
                // meets a row that already holds its key.
                int row = dm.InsertEmptyRow();
                execute(new[] { "insert into POSITIONS (ID_POSITIONS, NAMEPOSITIONS, MODEL_ID, USER_ID) values (" + dm.getRow(row)["ID_POSITIONS"] + ", 'Тест інший', 0, 1)" });
                dm.getRow(row)["NAMEPOSITIONS"] = "Тест відмовлений";
                // applyUserInsert runs inside ReportJobsTests.pressAndAnswer. Afterwards the
                // refused name must be missing from the model's POSITIONS table, so it is not
                // shown as saved.
                ReportJobsTests.pressAndAnswer(null, () => FormGlobalFunctions.applyUserInsert(dm, DialogResult.OK, row));
                Assert.Empty(dm.getDataSource().Tables["POSITIONS"].Select("NAMEPOSITIONS = 'Тест відмовлений'"));
                // A second new row in the same model must still reach the database, which shows
                // the failed insert left the model able to save. Exactly one stored row with that
                // name is expected.
                row = dm.InsertEmptyRow();
                dm.getRow(row)["NAMEPOSITIONS"] = "Тест наступний";
                ReportJobsTests.pressAndAnswer(null, () => FormGlobalFunctions.applyUserInsert(dm, DialogResult.OK, row));
                Assert.Equal(1, Convert.ToInt32(scalar("select count(*) from POSITIONS where NAMEPOSITIONS = 'Тест наступний'")));
            });
        }

        [Fact]
        public void HolidayKeepsItsTypedDescription()
        {
            // The year 2099 and one of its days, 1 January, are put in. The tear-down deletes the
            // detail rows before their master.
            withRows(new[] { "insert into HOLIDAYS (ID_HOLIDAYS, YEARHOLIDAYS, MODEL_ID, USER_ID) values (9901, 2099, 0, 1)",
                             "insert into HOLIDAYSDET (ID_HOLIDAYSDET, ID_HOLIDAYS, DATEHOLIDAYS, MODEL_ID, USER_ID) values (9901, 9901, '2099-01-01', 0, 1)" },
                new[] { "delete from HOLIDAYSDET where ID_HOLIDAYS = 9901", "delete from HOLIDAYS where ID_HOLIDAYS = 9901" }, (mcs, aut) =>
            {
                // The day list of one year, as HoliidaysAddEditForm builds it.
                DataModel dm = model(mcs, aut, "ID_HOLIDAYS", "9901", "HOLIDAYSDET", new Talnovio.WC.Holiidays.HoliidaysDetailSqlTxts(mcs.getManagerConnectionSystem(), "HOLIDAYSDET"));
                // rowOf gives the model index of day 9901 among the year's loaded days.
                int row = rowOf(dm, "ID_HOLIDAYSDET", 9901);
                saveThroughForm(dm, row, new Talnovio.WC.Holiidays.HoliidaysDetailAddEditForm(dm, row, mcs),
                    form => form.Controls.Find("aboutTxtBox", true)[0].Text = "Новий рік");
                // The typed description is stored in HOLIDAYSDET.ABOUT.
                Assert.Equal("Новий рік", scalar("select ABOUT from HOLIDAYSDET where ID_HOLIDAYSDET = 9901"));
            });
        }

        /// <summary>A line of a 1DF report opens in its window with its values, and a sum changed there is saved.</summary>
        [Fact]
        public void OneDfLineWindowShowsAndSavesItsLine()
        {
            // A 1DF report header and one line with income 13000, tax 2340 and income type 101.
            // The window must show these values before the income is changed to 13500.
            withRows(new[] { "insert into DFMASTER (ID_DFMASTER, DFYEAR, DFKVARTAL, DFPORCIYA, ID_TYPEDFREPORT, MODEL_ID, USER_ID) values (9901, 2099, 4, 1, 1, 0, 1)",
                             "insert into DFDET (ID_DFDET, ID_DFMASTER, NROW, INN, FIOSOTR, SUMDOHOD, SUMNALOG, ID_TYPEDOHOD, MODEL_ID, USER_ID) values (9901, 9901, 1, '9990000045', 'Тест Рядок', 13000, 2340, 101, 0, 1)" },
                new[] { "delete from DFDET where ID_DFMASTER = 9901", "delete from DFMASTER where ID_DFMASTER = 9901" }, (mcs, aut) =>
            {
                // The report's lines, as DFAddEditForm builds them.
                DataModel dm = model(mcs, aut, "ID_DFMASTER", "9901", "DFDET", new Talnovio.WC.Report.DF.DFDetSqlTxts(mcs.getManagerConnectionSystem(), "DFDET"));
                int row = rowOf(dm, "ID_DFDET", 9901);
                // The fill step both checks the shown values and changes the income, so both
                // happen on the same open form before saving.
                saveThroughForm(dm, row, new Talnovio.WC.Report.DF.DFDetAddEditForm(dm, row, mcs), form =>
                {
                    Assert.Equal("9990000045", form.Controls.Find("innTxtBox", true)[0].Text);
                    Assert.Equal("Тест Рядок", form.Controls.Find("fiosotrTxtBox", true)[0].Text);
                    Assert.Equal("2340", form.Controls.Find("sumnalogTxtBox", true)[0].Text);
                    Assert.Equal("101", form.Controls.Find("id_typedohodTxtBox", true)[0].Text);
                    form.Controls.Find("sumdohodTxtBox", true)[0].Text = "13500";
                });
                // The stored sum is compared as a double, since SUMDOHOD is read back as a number
                // and not as text.
                Assert.Equal(13500.0, Convert.ToDouble(scalar("select SUMDOHOD from DFDET where ID_DFDET = 9901")));
            });
        }

        /// <summary>A line of the personification's table 6 opens in its window with its values, and a day count changed there is saved.</summary>
        [Fact]
        public void PersonificationTable6LineWindowShowsAndSavesItsLine()
        {
            // A personification document with one table 6 line: 31 days in KD_PTV and 13000 in
            // SUM_TOTAL, both of which the window must show before the days are changed.
            withRows(new[] { "insert into PERSONIFDOC (ID_PERSONIFDOC, NPERSONIFDOC, DATEPERSONIFDOC, MODEL_ID, USER_ID) values (9901, 'T45', '2099-12-01', 0, 1)",
                             "insert into PFF06 (ID_PFF06, ID_PERSONIFDOC, ROWNUM, NUMIDENT, FLN, KD_PTV, SUM_TOTAL, MODEL_ID, USER_ID) values (9901, 9901, 5000, '9990000045', 'Тест', 31, 13000, 0, 1)" },
                new[] { "delete from PFF06 where ID_PERSONIFDOC = 9901", "delete from PERSONIFDOC where ID_PERSONIFDOC = 9901" }, (mcs, aut) =>
            {
                // The document's table 6, as PersonifdocAddEditForm builds it.
                DataModel dm = model(mcs, aut, "ID_PERSONIFDOC", "9901", "PFF06", new Talnovio.WC.Personifdoc.Pff06SqlTxts(mcs.getManagerConnectionSystem(), "PFF06"));
                int row = rowOf(dm, "ID_PFF06", 9901);
                saveThroughForm(dm, row, new Talnovio.WC.Pff06.Pff06AddEditForm(dm, row, mcs), form =>
                {
                    Assert.Equal("9990000045", form.Controls.Find("numidentTxtBox", true)[0].Text);
                    Assert.Equal("Тест", form.Controls.Find("flnTxtBox", true)[0].Text);
                    Assert.Equal("13000", form.Controls.Find("sum_totalTxtBox", true)[0].Text);
                    Assert.Equal("31", form.Controls.Find("kd_ptvTxtBox", true)[0].Text);
                    // The day box is looked up again after the checks. Its Text is set, and the
                    // bindings below carry the new value into the row.
                    Control days = form.Controls.Find("kd_ptvTxtBox", true)[0];
                    days.Text = "30";
                    // Leaving the box writes its binding to the row (the boxes before it, empty here, stop ValidateChildren).
                    foreach (Binding b in days.DataBindings)
                        b.WriteValue();
                });
                // KD_PTV must hold 30 once the edited line is saved.
                Assert.Equal(30, Convert.ToInt32(scalar("select KD_PTV from PFF06 where ID_PFF06 = 9901")));
            });
        }

        /// <summary>
        /// The personification document's one grid, its current cell moved on table 6 to the last sum
        /// column and on, shows the lines of tables 5 and 7 when their tabs are picked.
        /// </summary>
        [Fact]
        public void PersonificationTabsShowTheirLinesAfterTable6sSumColumns()
        {
            // One line in each of tables 5, 6 and 7, with ROWNUM 5, 6 and 7, so the value in the
            // grid's first row tells which table the grid is showing.
            withRows(new[] { "insert into PERSONIFDOC (ID_PERSONIFDOC, NPERSONIFDOC, DATEPERSONIFDOC, MODEL_ID, USER_ID) values (9901, 'T48', '2099-12-01', 0, 1)",
                             "insert into PFF05 (ID_PFF05, ID_PERSONIFDOC, ROWNUM, MODEL_ID, USER_ID) values (9901, 9901, 5, 0, 1)",
                             "insert into PFF06 (ID_PFF06, ID_PERSONIFDOC, ROWNUM, MODEL_ID, USER_ID) values (9901, 9901, 6, 0, 1)",
                             "insert into PFF07 (ID_PFF07, ID_PERSONIFDOC, ROWNUM, MODEL_ID, USER_ID) values (9901, 9901, 7, 0, 1)" },
                new[] { "delete from PFF05 where ID_PERSONIFDOC = 9901", "delete from PFF06 where ID_PERSONIFDOC = 9901",
                        "delete from PFF07 where ID_PERSONIFDOC = 9901", "delete from PERSONIFDOC where ID_PERSONIFDOC = 9901" }, (mcs, aut) =>
            {
                // The document, as PersonifdocForm.createAddForm opens it.
                DataModel dm = model(mcs, aut, "PERSONIFDOC");
                using (Talnovio.WC.Personifdoc.PersonifdocAddEditForm form = new Talnovio.WC.Personifdoc.PersonifdocAddEditForm(dm, rowOf(dm, "ID_PERSONIFDOC", 9901), mcs, "9901", false))
                {
                    // Showing the form creates its handles and bindings, which the tab changes and
                    // key handling below need.
                    form.Show();
                    // The tab control is the form's control named tabControl, fetched through
                    // EmployeeJobsTests.get.
                    TabControl tabs = EmployeeJobsTests.get<TabControl>(form, "tabControl");
                    DataGridView grid = form.firstDbGrid;
                    // Tabs are indexed as table number minus 5, as the loop below uses: 0 for
                    // table 5, 2 for table 7, so 1 is table 6.
                    tabs.SelectedIndex = 1;
                    // → through the sum columns and on, as the window cannot be widened.
                    for (int i = 0; i < grid.ColumnCount; i++)
                        typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Right) });
                    // Table 5 and then table 7 are picked after table 6's cell has been moved.
                    foreach (int table in new[] { 5, 7 })
                    {
                        tabs.SelectedIndex = table - 5;
                        // DoEvents lets the messages queued by the tab change run before the grid
                        // is read.
                        Application.DoEvents();
                        // The grid's first row must carry ROWNUM 5 for table 5 and 7 for table 7.
                        Assert.Equal(table, Convert.ToInt32(grid.Rows[0].Cells["ROWNUM"].Value));
                    }
                }
            });
        }

        /// <summary>
        /// The personification document's "Імпорт з PFZ" (ImportDataFromPFZForm) of an archive holding
        /// tables 5 and 7, picked in its file dialog: "Імпорт" saves table 5's rows with their NRM_DT
        /// and table 7's with their STOP_DT, as the files hold them.
        /// </summary>
        [Fact]
        public void PersonificationImportsTables5And7FromPfz()
        {
            // The archive is written to the temp folder as T48.pfz. person is the column list both
            // table files start with, five names ending in a comma so that each table's own
            // columns can be appended.
            string pfz = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "T48.pfz"), person = "UKR_GROMAD,NUMIDENT,LN,NM,FTN,";
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                // Table 5 rows: after the five person values come ZO, START_DT, END_DT, NRM_DT and
                // PID_ZV. The first row thus has NRM_DT 2099-12-03 and the second 2099-12-15, the
                // pair the first assertion expects in that order.
                zip.AddEntry("E04T05I.xml", pfzRows(person + "ZO,START_DT,END_DT,NRM_DT,PID_ZV", "1,9990000048,Test,A,B,1,3,0,2099-12-03,36", "1,9990000049,Test,C,D,1,1,15,2099-12-15,38"));
                // Table 7 rows: 14 values each for 5 + 9 columns. After C_PID 'SV' and START_DT
                // come STOP_DT 20 and 18, the values the second assertion expects.
                zip.AddEntry("E04T07I.xml", pfzRows(person + "C_PID,START_DT,STOP_DT,DAYS,HH,MM,NORMA,NUM_NAK,SEAZON", "1,9990000048,Test,A,B,SV,5,20,16,0,0,0,12,0", "1,9990000049,Test,C,D,SV,2,18,17,0,0,0,13,0"));
                // The archive is saved and closed before the test rows are put in, so the import
                // reads a complete file.
                zip.Save(pfz);
            }
            withRows(new[] { "insert into PERSONIFDOC (ID_PERSONIFDOC, NPERSONIFDOC, DATEPERSONIFDOC, MODEL_ID, USER_ID) values (9901, 'T48', '2099-12-01', 0, 1)" },
                new[] { "delete from PFF05 where ID_PERSONIFDOC = 9901", "delete from PFF07 where ID_PERSONIFDOC = 9901", "delete from PERSONIFDOC where ID_PERSONIFDOC = 9901" }, (mcs, aut) =>
            {
                // The document's three tables, as PersonifdocAddEditForm builds them and hands them to the import.
                DataModel pff05 = model(mcs, aut, "ID_PERSONIFDOC", "9901", "PFF05", new Talnovio.WC.Personifdoc.Pff05SqlTxts(mcs.getManagerConnectionSystem(), "PFF05")),
                    pff06 = model(mcs, aut, "ID_PERSONIFDOC", "9901", "PFF06", new Talnovio.WC.Personifdoc.Pff06SqlTxts(mcs.getManagerConnectionSystem(), "PFF06")),
                    pff07 = model(mcs, aut, "ID_PERSONIFDOC", "9901", "PFF07", new Talnovio.WC.Personifdoc.Pff07SqlTxts(mcs.getManagerConnectionSystem(), "PFF07"));
                // The three detail models are passed by ref, as the import takes them. The filter
                // model comes from a separate PERSONIFDOC model, and the date 1 December 2099 is
                // the document's DATEPERSONIFDOC.
                using (Form import = new Talnovio.WC.Personifdoc.ImportDataFromPFZForm(model(mcs, aut, "PERSONIFDOC").getSqlTxts().getCurrentFilterModel(), mcs, aut, "9901", new DateTime(2099, 12, 1), ref pff05, ref pff06, ref pff07))
                {
                    // "…": the path typed into the name box of its file dialog, then Open (Mono's dialog); then "Імпорт".
                    // The dialog falls back from "c:\" to the desktop folder and stops on a message box where there is none.
                    System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                    // The Shown handler is attached before any handler runs. When the dialog's
                    // window appears, it types the path and presses Open, which lets the dialog
                    // shown by fileNameBtn_Click return.
                    FileDialog dialog = EmployeeJobsTests.get<FileDialog>(import, "openFileDialog");
                    EmployeeJobsTests.get<Form>(dialog, "form").Shown += delegate
                    {
                        EmployeeJobsTests.get<ComboBox>(dialog, "fileNameComboBox").Text = pfz;
                        EmployeeJobsTests.get<Button>(dialog, "openSaveButton").PerformClick();
                    };
                    // The handlers run in this order: fileNameBtn_Click opens the dialog answered
                    // above, then importBtn_Click imports the picked archive. Both are non-public
                    // and take (sender, EventArgs).
                    foreach (string handler in new[] { "fileNameBtn_Click", "importBtn_Click" })
                        import.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(import, new object[] { null, EventArgs.Empty });
                }
                // Firebird's LIST aggregate joins values with commas. The inner select orders by
                // ID_PFF05, so the dates are listed in key order.
                Assert.Equal("2099-12-03,2099-12-15", scalar("select list(NRM_DT) from (select NRM_DT from PFF05 where ID_PERSONIFDOC = 9901 order by ID_PFF05)"));
                // Table 7 is checked the same way, on STOP_DT in ID_PFF07 order.
                Assert.Equal("20,18", scalar("select list(STOP_DT) from (select STOP_DT from PFF07 where ID_PERSONIFDOC = 9901 order by ID_PFF07)"));
            });
            // The temp archive is removed after the test rows have been deleted.
            System.IO.File.Delete(pfz);
        }

        /// <summary>One table file of a PFZ archive: a ROW per row, its fields named in the order of the values.</summary>
        private static string pfzRows(string fields, params string[] rows)
        {
            // Fields and values are paired by position, and Zip stops at the shorter list. For
            // example, pfzRows("A,B", "1,2") gives "<ROWS><ROW><A>1</A><B>2</B></ROW></ROWS>".
            return "<ROWS>" + string.Concat(rows.Select(r => "<ROW>" + string.Concat(fields.Split(',').Zip(r.Split(','), (f, v) => "<" + f + ">" + v + "</" + f + ">")) + "</ROW>")) + "</ROWS>";
        }

        [Fact]
        public void ConstantAccrualListShowsAndSavesItsEmployeeAndSum()
        {
            // Employee 9901 gets a constant accrual of 10000 for ID_SNU 1, which the list shows
            // under CONSTANTCHLIST.
            withEmployees(new[] { "insert into CONSTANTCH (ID_CONSTANTCH, ID_SOTRUDNIK, ID_SNU, BEGINDATE, SUMAVALUE, MODEL_ID, USER_ID) values (9901, 9901, 1, '2099-01-01', 10000, 0, 1)" },
                new[] { "delete from CONSTANTCH where ID_CONSTANTCH = 9901" }, (mcs, aut) =>
            {
                DataModel dm = model(mcs, aut, "CONSTANTCHLIST");
                int row = rowOf(dm, "ID_CONSTANTCHLIST", 9901);
                saveThroughForm(dm, row, new Talnovio.WC.Constantchlist.ConstantchlistAddEditForm(dm, row, mcs), form =>
                {
                    // The window must show the employee's FIO, 'Тест Перший', as withEmployees put
                    // it in.
                    Assert.Equal("Тест Перший", form.Controls.Find("fioTxtBoxBtn", true)[0].Text);
                    Assert.Equal("10000", form.Controls.Find("sumavalueTxtBox", true)[0].Text);
                    form.Controls.Find("sumavalueTxtBox", true)[0].Text = "13000";
                    // The percentage is typed as well, so both stored values are checked after one
                    // save.
                    form.Controls.Find("procentvalueTxtBox", true)[0].Text = "5";
                });
                Assert.Equal(13000.0, Convert.ToDouble(scalar("select SUMAVALUE from CONSTANTCH where ID_CONSTANTCH = 9901")));
                Assert.Equal(5.0, Convert.ToDouble(scalar("select PROCENTVALUE from CONSTANTCH where ID_CONSTANTCH = 9901")));
            });
        }

        /// <summary>A sum too long for a whole number (20 digits) typed into the constant accrual's sum
        /// box passes its check when the box is left.</summary>
        [Fact]
        public void LongSumTypedIntoTheAccrualPassesItsCheck()
        {
            // The same constant accrual row as the test above, which this test opens but does not
            // save.
            withEmployees(new[] { "insert into CONSTANTCH (ID_CONSTANTCH, ID_SOTRUDNIK, ID_SNU, BEGINDATE, SUMAVALUE, MODEL_ID, USER_ID) values (9901, 9901, 1, '2099-01-01', 10000, 0, 1)" },
                new[] { "delete from CONSTANTCH where ID_CONSTANTCH = 9901" }, (mcs, aut) =>
            {
                DataModel dm = model(mcs, aut, "CONSTANTCHLIST");
                int row = rowOf(dm, "ID_CONSTANTCHLIST", 9901);
                // The selected row is set as saveThroughForm sets it. CancelChanges below drops
                // whatever the form wrote to the row.
                dm.setIndexForSelectedRow(row);
                using (forOneTableAddEditBaseForm form = new Talnovio.WC.Constantchlist.ConstantchlistAddEditForm(dm, row, mcs))
                {
                    form.Show();
                    Control sum = form.Controls.Find("sumavalueTxtBox", true)[0];
                    // Twenty nines are more than long can hold (9,223,372,036,854,775,807 has 19
                    // digits), so reading the text as a whole number would fail, yet the box's
                    // check must accept it.
                    sum.Text = "99999999999999999999";
                    // As leaving the box.
                    typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sum, new object[] { new System.ComponentModel.CancelEventArgs() });
                    // The box's Tag holds a MyValidation, whose non-public curErrorProvider
                    // carries the hint. An empty error text for the box means the check passed.
                    ErrorProvider hints = (ErrorProvider)typeof(MyValidation).GetField("curErrorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sum.Tag);
                    Assert.Equal("", hints.GetError(sum));
                }
                dm.CancelChanges();
            });
        }

        [Fact]
        public void AdvanceTypedIntoTheListGridIsSaved()
        {
            // Only the two employees are needed: the advance is typed into the SOTRUDNIK row of
            // employee 9902.
            withEmployees(new string[0], new string[0], (mcs, aut) =>
            {
                // listWindow creates and shows the window as an editable list. The using block
                // disposes it before the stored value is read.
                using (Form window = listWindow(mcs, aut, "SOTRFOREDITAVANS"))
                {
                    DataGridView grid = ((forOneTableViewBaseForm)window).firstDbGrid;
                    // rowOfGrid finds employee 9902 by its TABNUMBER text. If it is missing, the
                    // next line fails on a null row.
                    DataGridViewRow line = rowOfGrid(grid, "9902");
                    grid.CurrentCell = line.Cells["AVANCEPROC"];
                    // BeginEdit(true) returns false when the cell cannot be edited, which fails
                    // the test there.
                    Assert.True(grid.BeginEdit(true));
                    grid.EditingControl.Text = "40";
                    // EndEdit commits the typed "40" to the cell. The stored AVANCEPROC is then
                    // read on a separate connection.
                    Assert.True(grid.EndEdit());
                }
                Assert.Equal(40.0, Convert.ToDouble(scalar("select AVANCEPROC from SOTRUDNIK where ID_SOTRUDNIK = 9902")));
            });
        }

        /// <summary>Довідники > Норми робочого часу: January 2027 typed as 8 on working days and "В" on
        /// the weekend is counted by the norm window and saved with 21 work days, 168 hours and 31
        /// calendar days.</summary>
        [Fact]
        public void NormWithDaysOffIsSavedWithItsTotals()
        {
            // One norm row for January 2027, under ID_TYPEGRAPH 1.
            withRows(new[] { "insert into GRAPH (ID_GRAPH, ID_TYPEGRAPH, DATAGRAPH, MODEL_ID, USER_ID) values (9901, 1, '2027-01-01', 0, 1)" },
                new[] { "delete from GRAPH where ID_GRAPH = 9901" }, (mcs, aut) =>
            {
                DataModel dm = model(mcs, aut, "GRAPH");
                int row = rowOf(dm, "ID_GRAPH", 9901);
                saveThroughForm(dm, row, new Talnovio.WC.Graph.GraphAddEditForm(dm, row, mcs), form =>
                {
                    // 1 January 2027 is a Friday, so Saturdays 2, 9, 16, 23, 30 and Sundays 3, 10,
                    // 17, 24, 31 get "В". The other 21 days get 8, giving 21 × 8 = 168 hours over
                    // 31 calendar days.
                    for (int d = 1; d <= 31; d++)
                        form.Controls.Find("d" + d + "TxtBox", true)[0].Text = new DateTime(2027, 1, d).DayOfWeek == DayOfWeek.Saturday || new DateTime(2027, 1, d).DayOfWeek == DayOfWeek.Sunday ? "В" : "8";
                });
                // The three totals are joined by spaces, with the hours cast to integer so that
                // 168 shows without decimals.
                Assert.Equal("21 168 31", scalar("select AMOUNTWORKDAYS || ' ' || cast(AMOUNTWORKHOURS as integer) || ' ' || AMOUNTCALENDARDAYS from GRAPH where ID_GRAPH = 9901"));
            });
        }

        /// <summary>Довідники > Види Нарахувань та Утримань: "Так" picked in "Точно по датах" of the
        /// premium (2100) is saved as PUNCTUALDATE 1, the mark the calculation reads; "101" picked in
        /// "Код доходу" is saved as TYPEDOHOD, the ID of that income code, which 1ДФ joins.</summary>
        [Fact]
        public void AccrualCodeMarkedExactByDatesIsSaved()
        {
            // Set-up clears TYPEDOHOD of ID_SNU 2, so the income code checked afterwards comes
            // from the form. The tear-down sets PUNCTUALDATE to null and TYPEDOHOD to 1.
            withRows(new[] { "update SNU set TYPEDOHOD = null where ID_SNU = 2" },
                new[] { "update SNU set PUNCTUALDATE = null, TYPEDOHOD = 1 where ID_SNU = 2" }, (mcs, aut) =>
            {
                // The events manager that MainForm_Load gives the coordinator; the window's closing
                // describes its model to it.
                SendQueryParam events = new SendQueryParam();
                // ManagerEventsDbSystem takes the connection by ref, so it is first held in a
                // local variable.
                ManagerConnectionSystem connection = mcs.getManagerConnectionSystem();
                events.managerEventsDb = new ManagerEventsDbSystem(ref connection);
                mcs.setManagerEventsDb(events);
                using (Form list = listWindow(mcs, aut, "SNU"))
                {
                    // The form and the later update work on the list's own leading model, not on a
                    // separate one.
                    DataModel dm = ((IforOneTableViewBaseForm)list).getLeadingDataModel();
                    int row = rowOf(dm, "ID_SNU", 2);
                    dm.setIndexForSelectedRow(row);
                    // As SnuForm.createAddForm opens it and editRow shows it; "Так" picked, then OK.
                    using (Form form = new Talnovio.WC.Snu.SnuAddEditForm(dm, row, mcs, "2", false))
                    {
                        // The Shown handler runs once the form is up inside ShowDialog. Setting
                        // DialogResult there ends the modal loop, so ShowDialog returns with OK.
                        form.Shown += delegate
                        {
                            ((ComboBox)form.Controls.Find("punctualdateCBox", true)[0]).SelectedValue = "1";
                            ComboBox income = (ComboBox)form.Controls.Find("typedohodCBox", true)[0];
                            // FindStringExact returns -1 when no item reads exactly "101", which
                            // would leave nothing selected.
                            income.SelectedIndex = income.FindStringExact("101");
                            form.ValidateChildren();
                            form.DialogResult = DialogResult.OK;
                        };
                        form.ShowDialog();
                    }
                    // The update runs after the form has closed and while the list is still open,
                    // as editRow does it.
                    FormGlobalFunctions.applyUserUpdate(dm, DialogResult.OK, row);
                }
                Assert.Equal("1", scalar("select PUNCTUALDATE from SNU where ID_SNU = 2"));
                // The join shows that TYPEDOHOD holds the ID_TYPECODESNU of the row whose
                // NTYPECODESNU is '101', not the text 101 itself.
                Assert.Equal("101", scalar("select t.NTYPECODESNU from SNU s join TYPECODESNU t on t.ID_TYPECODESNU = s.TYPEDOHOD where s.ID_SNU = 2"));
            });
        }

        /// <summary>The Табель № box and its filter button of the advance and one-off lists.</summary>
        [Theory]
        [InlineData("SOTRFOREDITAVANS")]
        [InlineData("ONCECHLIST")]
        public void TabelNumberFilterLeavesThatEmployee(string table)
        {
            // One one-off accrual per employee, so the one-off list holds both 9901 and 9902
            // before filtering.
            withEmployees(new[] { "insert into ONCECH (ID_SOTRUDNIK, ID_SNU, REGISTRDATE, SUMAVALUE, MODEL_ID, USER_ID) values (9901, 2, '2099-01-01', 500, 0, 1)",
                                  "insert into ONCECH (ID_SOTRUDNIK, ID_SNU, REGISTRDATE, SUMAVALUE, MODEL_ID, USER_ID) values (9902, 2, '2099-01-01', 700, 0, 1)" },
                new[] { "delete from ONCECH where ID_SOTRUDNIK in (9901, 9902)" }, (mcs, aut) =>
            {
                using (Form window = listWindow(mcs, aut, table))
                {
                    DataGridView grid = ((forOneTableViewBaseForm)window).firstDbGrid;
                    // Employee 9901 must be in the grid first, so the filter has a row to take
                    // away.
                    Assert.NotNull(rowOfGrid(grid, "9901"));
                    // The Табель № box is found by name and given 9902 before its button applies
                    // the filter.
                    window.Controls.Find("tbTabnum", true)[0].Text = "9902";
                    ((Button)window.Controls.Find("btnApplyFilter", true)[0]).PerformClick();
                    // At least one line must remain, and every line except the grid's new-row line
                    // must belong to 9902.
                    Assert.True(grid.Rows.Count > 0);
                    foreach (DataGridViewRow line in grid.Rows)
                        if (!line.IsNewRow)
                            Assert.Equal("9902", line.Cells["TABNUMBER"].Value.ToString());
                }
            });
        }

        /// <summary>Довідники > Тарифи, filter "равно": a name with an apostrophe and a coefficient typed
        /// with the decimal comma leave the row of that value.</summary>
        [Theory]
        [InlineData("Тариф", "Тест зав'язь")]
        [InlineData("Коефіцієнт", "1,5")]
        public void GridFilterLeavesTheRowOfThatValue(string caption, string value)
        {
            // The doubled apostrophe in the SQL literal stores the name Тест зав'язь. K is stored
            // as 1.5, which the theory types as "1,5".
            withRows(new[] { "insert into TARIFS (ID_TARIFS, NTARIFS, NAMETARIFS, K, MODEL_ID, USER_ID) values (9901, '9901', 'Тест зав''язь', 1.5, 0, 1)",
                             "insert into TARIFS (ID_TARIFS, NTARIFS, NAMETARIFS, K, MODEL_ID, USER_ID) values (9902, '9902', 'Тест', 2, 0, 1)" },
                new[] { "delete from TARIFS where ID_TARIFS in (9901, 9902)" }, (mcs, aut) =>
            {
                using (Form window = listWindow(mcs, aut, "TARIFS"))
                {
                    // The cast fails if the coordinator creates some other window for TARIFS.
                    forOneTableViewBaseForm list = (forOneTableViewBaseForm)window;
                    // As filterRows, without its modal ShowDialog.
                    MethodInfo create = typeof(forOneTableViewBaseForm).GetMethod("createFilterForm", BindingFlags.Instance | BindingFlags.NonPublic);
                    // createFilterForm is the non-public step filterRows uses. It is given the
                    // list's working model, its grid and the coordinator.
                    using (Form filter = (Form)create.Invoke(list, new object[] { list.getCurWorkingDataModel(), list.firstDbGrid, mcs }))
                    {
                        filter.Show();
                        ComboBox field = (ComboBox)filter.Controls.Find("fieldNameCBox", true)[0];
                        // IndexOf returns -1 when the caption is not among the field names, which
                        // leaves no field selected.
                        field.SelectedIndex = field.Items.IndexOf(caption);
                        ComboBox operation = (ComboBox)filter.Controls.Find("sqlOpCBox", true)[0];
                        operation.SelectedIndex = operation.Items.IndexOf("равно");
                        filter.Controls.Find("valueTxtBox", true)[0].Text = value;
                        ((Button)filter.Controls.Find("addFilterBtn", true)[0]).PerformClick();
                        ((Button)filter.Controls.Find("okBtn", true)[0]).PerformClick();
                    }
                    // The NTARIFS text of every remaining line, without the grid's new-row line.
                    List<string> left = list.firstDbGrid.Rows.Cast<DataGridViewRow>().Where(l => !l.IsNewRow).Select(l => l.Cells["NTARIFS"].Value.ToString()).ToList();
                    // Only tariff 9901 may remain. Tariff 9902, named 'Тест' with K 2, matches
                    // neither filter value.
                    Assert.Equal(new[] { "9901" }, left);
                }
            });
        }

        /// <summary>Довідники > Підрозділи, "..." of Группа отдела: Ctrl+Enter on a row of the pick list
        /// opens that row for editing and leaves the list open, unpicked.</summary>
        [Fact]
        public void CtrlEnterInAPickListOpensTheRowForEditing()
        {
            // No rows are needed: the pick list shows the departments already in the database.
            withRows(new string[0], new string[0], (mcs, aut) =>
            {
                // errors is passed by ref to getNewConnection and is not read afterwards.
                ArrayList errors = null;
                ManagerConnectionSystem connection = mcs.getManagerConnectionSystem();
                // The events manager that MainForm_Load gives the coordinator; a closing list describes its model to it.
                mcs.setManagerEventsDb(new SendQueryParam { managerEventsDb = new ManagerEventsDbSystem(ref connection) });
                // As openSelectedWindow creates it.
                CreatedWindowParam param = new CreatedWindowParam { autorisationSys = aut, formStates = FormStates.SELECT_ID_EDIT, nameTable = "DEPARTMANTS", manCoordSys = mcs,
                    connection = connection.getNewConnection(ref errors) };
                // The list is created in SELECT_ID_EDIT state, and both it and the timer are
                // disposed at the end of the block.
                using (forOneTableViewBaseForm list = (forOneTableViewBaseForm)mcs.createWindow(param))
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    list.Show();
                    // The grid gets focus so the key acts on its current row.
                    list.firstDbGrid.Focus();
                    bool edited = false;
                    // Timer ticks run on the UI thread, and only while a message loop is pumping.
                    // edited can only become true before the key handler returns if that handler
                    // runs a loop, as a modal editor does. Each tick closes every open add/edit
                    // form and records that one was seen.
                    timer.Tick += delegate
                    {
                        foreach (Form editor in Application.OpenForms.OfType<forOneTableAddEditBaseForm>().ToList())
                        {
                            edited = true;
                            editor.Close();
                        }
                    };
                    timer.Start();
                    // The key as the list's key preview hands it on.
                    typeof(forOneTableViewBaseForm).GetMethod("forOneTableViewBaseForm_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(list, new object[] { list, new KeyEventArgs(Keys.Control | Keys.Return) });
                    // An editor must have been opened and closed while the key was handled.
                    Assert.True(edited);
                    // The list must not have been closed as picked.
                    Assert.NotEqual(DialogResult.OK, list.DialogResult);
                }
            });
        }

        /// <summary>
        /// Repeats editRow on a form the caller has already created on row. fill changes controls
        /// while the form is shown, and the model's update writes the row afterwards.
        /// </summary>
        private static void saveThroughForm(DataModel dm, int row, forOneTableAddEditBaseForm form, Action<forOneTableAddEditBaseForm> fill)
        {
            // As forOneTableViewBaseForm.editRow: the form on the row, OK, then the model's update.
            dm.setIndexForSelectedRow(row);
            // Showing the form creates its controls' handles and binds them to the row before fill
            // touches them.
            form.Show();
            fill(form);
            // ValidateChildren runs each control's validation, which writes its binding to the
            // row. A failing control can stop the ones after it, as the table 6 test works around.
            form.ValidateChildren();
            form.DialogResult = DialogResult.OK;
            form.Close();
            // applyUserUpdate saves the model's row to the database. It is called after the form
            // has closed, as the OK result would lead editRow to do.
            FormGlobalFunctions.applyUserUpdate(dm, DialogResult.OK, row);
        }

        /// <summary>Runs press and answers the selection window it opens with its first row, as Enter
        /// on that row does (again until the window has gone, as it may not yet be in its loop).</summary>
        private static void pickFirstRow(Action press)
        {
            // done tells the answering thread to stop. It is set only after press returns or
            // throws.
            bool done = false;
            // The windows already open are recorded, so only a selection window opened by press is
            // answered.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            // press blocks the test thread inside the selection window's modal loop, so the answer
            // has to come from another thread.
            Thread answer = new Thread(() =>
            {
                while (!done)
                {
                    // The poll runs every 300 ms until done is set.
                    Thread.Sleep(300);
                    try
                    {
                        // Only a new list window that is visible and has a handle is taken, since
                        // BeginInvoke needs that handle.
                        forOneTableViewBaseForm window = Application.OpenForms.OfType<forOneTableViewBaseForm>().FirstOrDefault(f => !before.Contains(f) && f.Visible && f.IsHandleCreated);
                        if (window != null)
                            window.BeginInvoke(new MethodInvoker(() =>
                            {
                                // Row 0 of the window's working model becomes the selected row,
                                // then the OK close returns it to the caller.
                                window.getCurWorkingDataModel().setIndexForSelectedRow(0);
                                window.DialogResult = DialogResult.OK;
                                window.Close();
                            }));
                    }
                    catch (InvalidOperationException) { } // opened or closed meanwhile
                }
            });
            answer.Start();
            // press runs on the test thread. The finally block stops the poller and waits for it
            // even if press throws.
            try { press(); }
            finally { done = true; answer.Join(); }
        }

        /// <summary>
        /// Creates the table's window in SELECT_EDIT state through the coordinator, on a new
        /// connection, and shows it. The caller disposes it.
        /// </summary>
        internal static Form listWindow(IManagerCoordinationSystem mcs, AutorisationSystem aut, string table)
        {
            ArrayList errors = null;
            CreatedWindowParam param = new CreatedWindowParam();
            param.autorisationSys = aut;
            param.connection = mcs.getManagerConnectionSystem().getNewConnection(ref errors);
            param.formStates = FormStates.SELECT_EDIT;
            param.nameTable = table;
            param.manCoordSys = mcs;
            Form window = (Form)mcs.createWindow(param);
            window.Show();
            return window;
        }

        /// <summary>
        /// Returns the first grid line whose TABNUMBER text equals tabnumber, or null. Lines with a
        /// null TABNUMBER, such as the new-row line, are skipped.
        /// </summary>
        private static DataGridViewRow rowOfGrid(DataGridView grid, string tabnumber)
        {
            foreach (DataGridViewRow line in grid.Rows)
                if (line.Cells["TABNUMBER"].Value != null && line.Cells["TABNUMBER"].Value.ToString() == tabnumber)
                    return line;
            return null;
        }

        /// <summary>The detail rows of one master row, as the master's window builds them.</summary>
        private static DataModel model(IManagerCoordinationSystem mcs, AutorisationSystem aut, string masterKey, string id, string table, SqlTxts sqlTxts)
        {
            ArrayList errors = null;
            DataModel dm = new DataModel(masterKey, id, table, sqlTxts, mcs.getManagerConnectionSystem().getNewConnection(ref errors), ref aut);
            dm.loadData();
            return dm;
        }

        /// <summary>
        /// Builds a model of the whole table with DefaultSqlTxts and a new connection, and loads
        /// it.
        /// </summary>
        private static DataModel model(IManagerCoordinationSystem mcs, AutorisationSystem aut, string table)
        {
            ArrayList errors = null;
            DataModel dm = new DataModel(table, new DefaultSqlTxts(mcs.getManagerConnectionSystem(), table),
                mcs.getManagerConnectionSystem().getNewConnection(ref errors), ref aut);
            dm.loadData();
            return dm;
        }

        /// <summary>
        /// Searches the loaded table row by row, comparing each idColumn value as an int. The index
        /// found is the one getRow and the forms take.
        /// </summary>
        private static int rowOf(DataModel dm, string idColumn, int id)
        {
            DataRowCollection rows = dm.getDataSource().Tables[dm.TableName].Rows;
            for (int i = 0; i < rows.Count; i++)
                if (Convert.ToInt32(rows[i][idColumn]) == id)
                    return i;
            // A missing row fails with the table name and the id it looked for.
            throw new InvalidOperationException(dm.TableName + ": no row " + id);
        }

        /// <summary>
        /// Reads, on its own connection, the distinct non-null COMPONENT names that
        /// SQLFIELDSINFOARRAY lists for the table. The table name goes in as a parameter, not into
        /// the SQL text.
        /// </summary>
        private static List<string> componentsOf(IManagerCoordinationSystem mcs, string table)
        {
            List<string> names = new List<string>();
            ArrayList errors = null;
            using (FbConnection c = mcs.getManagerConnectionSystem().getNewConnection(ref errors))
            {
                c.Open();
                FbCommand cmd = new FbCommand("select distinct COMPONENT from SQLFIELDSINFOARRAY where TABLENAME = @T and COMPONENT is not null", c);
                cmd.Parameters.AddWithValue("@T", table);
                using (FbDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        names.Add(r.GetString(0));
            }
            return names;
        }

        /// <summary>
        /// The two test employees are put in before the caller's set-up and deleted after its
        /// tear-down. Rows that refer to ID_SOTRUDNIK 9901 or 9902 can therefore be inserted and
        /// removed around them.
        /// </summary>
        private static void withEmployees(string[] setUp, string[] tearDown, Action<IManagerCoordinationSystem, AutorisationSystem> job)
        {
            List<string> up = new List<string> {
                "insert into SOTRUDNIK (ID_SOTRUDNIK, TABNUMBER, FIO, ID_DEPARTMANTS, MODEL_ID, USER_ID) values (9901, '9901', 'Тест Перший', 1, 0, 1)",
                "insert into SOTRUDNIK (ID_SOTRUDNIK, TABNUMBER, FIO, ID_DEPARTMANTS, MODEL_ID, USER_ID) values (9902, '9902', 'Тест Другий', 1, 0, 1)" };
            up.AddRange(setUp);
            List<string> down = new List<string>(tearDown);
            down.Add("delete from SOTRUDNIK where ID_SOTRUDNIK in (9901, 9902)");
            withRows(up.ToArray(), down.ToArray(), job);
        }

        /// <summary>
        /// The coordinator is started before the set-up runs. The tear-down runs even when job
        /// throws, but if the set-up itself throws, neither job nor tear-down runs.
        /// </summary>
        private static void withRows(string[] setUp, string[] tearDown, Action<IManagerCoordinationSystem, AutorisationSystem> job)
        {
            AutorisationSystem aut;
            IManagerCoordinationSystem mcs = RegistryWindowsTests.startAsMainForm(out aut);
            execute(setUp);
            try
            {
                job(mcs, aut);
            }
            finally
            {
                execute(tearDown);
            }
        }

        /// <summary>
        /// Runs all statements in one transaction on a fresh connection. If one throws, Commit is
        /// not reached and none of them are committed.
        /// </summary>
        private static void execute(string[] statements)
        {
            using (FbConnection c = wc())
            using (FbTransaction tr = c.BeginTransaction())
            {
                foreach (string sql in statements)
                    new FbCommand(sql, c, tr).ExecuteNonQuery();
                tr.Commit();
            }
        }

        /// <summary>
        /// Reads one value on a fresh connection, so it sees only committed data. A null column
        /// comes back as DBNull, which callers convert or compare as text.
        /// </summary>
        private static object scalar(string sql)
        {
            using (FbConnection c = wc())
                return new FbCommand(sql, c).ExecuteScalar();
        }

        /// <summary>
        /// Makes sure the config file is beside the executable, lets ConfigManagerConnection fill
        /// the connection manager through its ref argument, and returns an open connection that the
        /// caller disposes.
        /// </summary>
        private static FbConnection wc()
        {
            TestSettings.EnsureConfigBesideExecutable();
            Talnovio.ManagerConnection.ManagerConnectionSystem mcs = null;
            Talnovio.ManagerConnection.ManagerConnectionSystem.ConfigManagerConnection(ref mcs);
            ArrayList errors = null;
            FbConnection c = mcs.getNewConnection(ref errors);
            c.Open();
            return c;
        }
    }
}
