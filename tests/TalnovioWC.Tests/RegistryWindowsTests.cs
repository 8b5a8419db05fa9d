/*
 * Signs in to the ADM database as ADMIN, builds the coordinator in the same order as the main
 * window's load, and then asks that coordinator for every table window and every report window the
 * two registries list. Each test walks its whole registry and collects one line per window that
 * throws or comes back empty, instead of stopping at the first one. It then fails once at the end,
 * with all those lines as the message. startAsMainForm is also the start-up of the month-close
 * process in WageCalcJobsTests, so changing its order changes that test too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ListWindowsForReports;
using Talnovio.ListWindowsForTables;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Xunit;

namespace TalnovioWC.Tests
{
    /// <summary>
    /// Every window that the menus reach through the two registries, created by the coordinator
    /// that MainForm_Load builds after sign-in, on the databases that .ci/run creates. A window
    /// is created and its data loaded, not shown.
    /// </summary>
    public class RegistryWindowsTests
    {
        /// <summary>
        /// Returns the WC coordinator and hands back the signed-in authorisation through the out
        /// parameter. Sign-in comes first because the preload reading and the WC coordinator both
        /// take that authorisation. The ADM connection serves three steps: sign-in, the preload
        /// list and, last, the foreign tables loaded into the finished coordinator.
        /// </summary>
        internal static IManagerCoordinationSystem startAsMainForm(out AutorisationSystem autorisationSys)
        {
            // Under a test runner Application.ExecutablePath is the host process, not the test
            // output folder. The config is copied there from BaseDirectory only when it is
            // missing: an existing copy is never overwritten, and nothing happens when the source
            // is absent too.
            string exeDir = new FileInfo(Application.ExecutablePath).DirectoryName;
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TalnovioConfig.xml");
            if (!File.Exists(Path.Combine(exeDir, "TalnovioConfig.xml")) && File.Exists(source))
                File.Copy(source, Path.Combine(exeDir, "TalnovioConfig.xml"));

            ArrayList error = new ArrayList();
            ManagerConnectionSystem connAUTORIZ = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnectionForDataBase(ref connAUTORIZ, "ADM");
            autorisationSys = new AutorisationSystem();
            // A false result fails the test here, before any coordinator exists; the error list is
            // only filled, never read.
            Assert.True(autorisationSys.Autorisation(connAUTORIZ.getNewOpenConnection(ref error), "ADMIN", "admin", ref error));

            ManagerConnectionSystem managerConnectionSys = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnection(ref managerConnectionSys);
            // A coordinator on the ADM connection alone, used only to read which WC tables to
            // preload.
            IManagerCoordinationSystem preloadCoordinationSys = new ManagerCoordinationSystem(ref connAUTORIZ);
            string[] preloadTables = CommonListWindowForTables.getPreloadTables(ref autorisationSys, ref preloadCoordinationSys, "WC");
            IManagerCoordinationSystem managerCoordinationSys = new ManagerCoordinationSystem(ref managerConnectionSys, ref autorisationSys, preloadTables);
            string[] foreignTables = { "REGISTREDBD", "USERSPROG", "PRELOADTABLES" };
            managerCoordinationSys.loadForeignTables(ref connAUTORIZ, ref autorisationSys, ref foreignTables);
            return managerCoordinationSys;
        }

        [Fact]
        public void EveryRegisteredTableWindowOpensWithItsData()
        {
            AutorisationSystem autorisationSys;
            IManagerCoordinationSystem mcs = startAsMainForm(out autorisationSys);
            List<string> failures = new List<string>();
            // Each registered table gets its own fresh connection and parameter set, in
            // SELECT_EDIT state.
            foreach (CommonListWindowForTables.WindowForTaleInfo link in new ListLinkesWindowForTable().linkes)
            {
                ArrayList errors = null;
                CreatedWindowParam param = new CreatedWindowParam();
                param.autorisationSys = autorisationSys;
                param.connection = mcs.getManagerConnectionSystem().getNewConnection(ref errors);
                param.formStates = FormStates.SELECT_EDIT;
                param.nameTable = link.nameTable;
                param.manCoordSys = mcs;
                // Failures are collected rather than asserted, so one run reports every broken
                // table, each line prefixed with the table name.
                try
                {
                    IforOneTableViewBaseForm window = mcs.createWindow(param);
                    // A window whose leading data model has no data source counts as not opened;
                    // only a window that passed is disposed.
                    if (window == null || window.getLeadingDataModel().getDataSource() == null)
                        failures.Add(link.nameTable + ": no window");
                    else
                        ((Form)window).Dispose();
                }
                catch (Exception ex)
                {
                    failures.Add(link.nameTable + ": " + ex.Message);
                }
            }
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures.ToArray()));
        }

        [Fact]
        public void EveryRegisteredReportWindowOpens()
        {
            AutorisationSystem autorisationSys;
            IManagerCoordinationSystem mcs = startAsMainForm(out autorisationSys);
            List<string> failures = new List<string>();
            // A report window needs only the authorisation, the coordinator and the registered
            // report name.
            foreach (ListWindowsForReports.WindowForReportInfo link in new ListWindowsForReports().linkes)
            {
                CreateReportWindowParam param = new CreateReportWindowParam();
                param.autorisationSys = autorisationSys;
                param.managerCoordination = mcs;
                param.reportName = link.nameReport;
                try
                {
                    // A null window is a failure for every report but the one named below; any
                    // window returned is disposed.
                    IForOneTableViewFilterBaseForm window = mcs.createReportWindow(param);
                    // The import from another accounting program has no window in the program.
                    if (window == null && link.nameReport != "REPORT_IMPORTDBFROMCHIZH")
                        failures.Add(link.nameReport + ": no window");
                    else if (window != null)
                        ((Form)window).Dispose();
                }
                catch (Exception ex)
                {
                    failures.Add(link.nameReport + ": " + ex.Message);
                }
            }
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures.ToArray()));
        }
    }
}
