/*
 * Opens the MINZP list window the way a menu does, builds its print data and print report through
 * the window's private members by reflection, and exports the result to a temporary CSV file
 * instead of previewing it. The expected row is read straight from the database beforehand. The
 * test then checks that the exported text carries the grid's captions and that row in the grid's
 * formatting. The export opens a save dialog, so answerSaveDialog starts a timer before the export
 * call; the timer finds that dialog, types the file name and presses its default button. norm and
 * all are the text and control-tree helpers those two steps rely on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ListWindowsForTables;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Xunit;
using CreatedWindowParam = Talnovio.DataModels.CreatedWindowParam;

namespace TalnovioWC.Tests
{
    /// <summary>
    /// The grid print of a list window (DefaultPrintReport, as the window's print button builds it),
    /// run through Talnovio.SimpleReport and exported with createAndExportReport to a file.
    /// </summary>
    public class ReportExportTests
    {
        [Fact]
        public void GridPrintOfMinimumWageWindowExportsTheDatabaseRows()
        {
            TestSettings.EnsureConfigBesideExecutable();
            ArrayList error = new ArrayList();
            // The same sign-in and coordinator start as the main window, without loading the
            // foreign ADM tables.
            ManagerConnectionSystem connAUTORIZ = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnectionForDataBase(ref connAUTORIZ, "ADM");
            AutorisationSystem aut = new AutorisationSystem();
            Assert.True(aut.Autorisation(connAUTORIZ.getNewOpenConnection(ref error), "ADMIN", "admin", ref error));
            ManagerConnectionSystem wc = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnection(ref wc);
            IManagerCoordinationSystem preload = new ManagerCoordinationSystem(ref connAUTORIZ);
            string[] preloadTables = CommonListWindowForTables.getPreloadTables(ref aut, ref preload, "WC");
            IManagerCoordinationSystem mcs = new ManagerCoordinationSystem(ref wc, ref aut, preloadTables);

            // The row the report must show, straight from the database.
            decimal stavka; DateTime bdate, edate;
            using (FbConnection c = wc.getNewConnection(ref error))
            {
                c.Open();
                // The test needs a MINZP row with ID 2; if Read returns false the test fails
                // before any window is made.
                using (FbDataReader r = new FbCommand("select STAVKA, BDATE, EDATE from MINZP where ID_MINZP = 2", c).ExecuteReader())
                {
                    Assert.True(r.Read());
                    stavka = Convert.ToDecimal(r[0]);
                    bdate = Convert.ToDateTime(r[1]);
                    edate = Convert.ToDateTime(r[2]);
                }
            }

            CreatedWindowParam param = new CreatedWindowParam();
            param.autorisationSys = aut;
            param.connection = mcs.getManagerConnectionSystem().getNewConnection(ref error);
            param.formStates = FormStates.SELECT_EDIT;
            param.nameTable = "MINZP";
            param.manCoordSys = mcs;
            // The cast to the concrete form is needed because the print members reached below by
            // reflection are declared on it.
            forOneTableViewBaseForm window = (forOneTableViewBaseForm)mcs.createWindow(param);
            // A GUID formatted with "N" (32 hex digits, no hyphens) keeps runs from colliding on
            // the same temp file.
            string target = Path.Combine(Path.GetTempPath(), "minzp-" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                // Open as the menu opens it: its Load sets the grid's captions, visible columns and widths.
                window.Show();
                // Processes the messages that Show queued before the print data is built from the
                // grid.
                Application.DoEvents();
                // As printActionForPreViewBtnClick builds it, then exported instead of previewed.
                DataSet dataSetForPrint = new DataSet();
                object[] args = { dataSetForPrint };
                typeof(forOneTableViewBaseForm).GetMethod("createDataSetForPrint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, args);
                // Reflection copies a ref parameter's new value back into the argument array, so
                // the data set is read from args[0] after the call, not from the local passed in.
                dataSetForPrint = (DataSet)args[0];
                var reportManagerForPrint = (PerpetuumSoft.Reporting.Components.ReportManager)typeof(forOneTableViewBaseForm)
                    .GetField("reportManagerForPrint", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
                DataModel dataModel = window.getLeadingDataModel();
                DataGridView dbGrid = window.getCurWorkingDbGrid();
                // The report takes the grid's own columns and the leading data model, which is why
                // the export follows the visible layout.
                DefaultPrintReport printReport = new DefaultPrintReport("FORMP50.rst", reportManagerForPrint, "REPDS", dataSetForPrint, window, dbGrid.Columns, dataModel, dataModel.TableName);
                printReport.prepareToRender();
                // The timer is started before createAndExportReport because its ticks are what
                // answer the dialog that call opens; the using disposes it once the export
                // returns.
                using (Timer timer = answerSaveDialog(window, target))
                    printReport.createAndExportReport();

                Assert.True(File.Exists(target), "the export wrote no file");
                // The grid's layout: its captions and visible columns only, the sum with 2 decimals.
                string text = norm(File.ReadAllText(target));
                Assert.Contains(norm("Діє з;Діє по;Ставка"), text);
                // The expected line uses the current culture's short dates and the N2 format of
                // the sum. Both sides go through norm, so a sum written as 1 234.00 with a narrow
                // no-break space and one with a plain space both become 1234.00.
                Assert.Contains(norm(bdate.ToShortDateString() + ";" + edate.ToShortDateString() + ";" + stavka.ToString("N2")), text);
            }
            finally
            {
                // The window is disposed and the export file removed even when an assertion fails.
                window.Dispose();
                if (File.Exists(target)) File.Delete(target);
            }
        }

        /// <summary>Fills the save dialog that createAndExportReport opens with target and presses its
        /// default button (a user picking the file); any other window that opens is closed.</summary>
        private static Timer answerSaveDialog(Form window, string target)
        {
            // Mono's dialog opens on the desktop folder and stops on a message box where there is none.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // A WinForms timer ticks on the UI thread, so it fires only while a message loop runs,
            // such as the one of the export's dialog; every 300 ms it scans the open forms.
            Timer timer = new Timer();
            timer.Interval = 300;
            // ticks counts the scans. After 60 of them (about 18 seconds) any other visible form
            // that is not a save dialog gets closed, so a stray message box cannot hold the export
            // forever.
            int ticks = 0;
            timer.Tick += delegate
            {
                ticks++;
                // The open forms are copied to a list first because closing one inside the loop
                // changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f == window || !f.Visible) continue;
                    // The file-name field is the first editable (DropDown style) combo box
                    // anywhere in the form's control tree. A form needs both that box and an
                    // accept button to count as the save dialog.
                    ComboBox name = all(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button save = f.AcceptButton as Button;
                    if (name != null && save != null)
                    {
                        // The timer stops before the click so no later tick fills the dialog a
                        // second time.
                        timer.Stop();
                        name.Text = target;
                        save.PerformClick();
                        return;
                    }
                    if (ticks > 60) f.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Drops no-break spaces (U+00A0), narrow no-break spaces (U+202F) and plain spaces, so the
        /// comparison ignores all spacing, whichever space the formatting used.
        /// </summary>
        private static string norm(string s)
        {
            return s.Replace("\u00A0", "").Replace("\u202F", "").Replace(" ", "");
        }

        /// <summary>
        /// Yields every descendant depth-first, each control before its own children; the starting
        /// control itself is not included.
        /// </summary>
        private static IEnumerable<Control> all(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control g in all(child)) yield return g;
            }
        }
    }
}
