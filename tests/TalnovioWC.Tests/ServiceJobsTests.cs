using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Ionic.Zip;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerMainWindow;
using Talnovio.SystemFunctions;
using Talnovio.Updater.Loader;
using Talnovio.Updater.UpdateInspector;
using Xunit;

namespace TalnovioWC.Tests
{
    /// <summary>
    /// The service jobs of the Допомога and "!" menus (backup copy, copy sent to support, the
    /// accountant's instruction) and the database updater (UpdateDBWC), on the databases and the FTP
    /// server that db/setup.sh sets up.
    /// </summary>
    public class ServiceJobsTests
    {
        private static string configuredWcDatabase()
        {
            TestSettings.EnsureConfigBesideExecutable();
            using (var reader = new MainWindowManagerSystem().getXmlReader())
                return MainWindowCommonManagerSystem.getPathForCode(reader, "database");
        }

        // The backup item of both menus (and the month close): MakeCopyDataBase as MainForm calls it.
        // The copy's message box comes from the worker thread; the progress window must close all
        // the same, so MakeCopyDataBase returns once that message is answered.
        [Fact]
        public void BackupCopyZipsTheConfiguredDatabaseAndTheProgressWindowCloses()
        {
            string database = configuredWcDatabase();
            var inspector = new Inspector("1") { OKPO = "11111111" };
            string answered = null;
            var closer = new Thread(() =>
            {
                for (int i = 0; i < 600 && answered == null; i++)
                {
                    Thread.Sleep(100);
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Створення копії програми" || f.Text == "Увага!");
                    if (box != null)
                    {
                        answered = box.Text;
                        box.BeginInvoke(new MethodInvoker(box.Close));
                    }
                }
            });
            closer.Start();
            var watch = Stopwatch.StartNew();
            DataModel.MakeCopyDataBase(new Talnovio.ProgressBar.ProgressBar(null), inspector);
            closer.Join();
            Assert.Equal("Створення копії програми", answered);
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60));

            string zip = newestBackup();
            using (ZipFile z = ZipFile.Read(zip))
                Assert.Contains(z.Entries, e => e.FileName == "DB/" + Path.GetFileName(database) && e.UncompressedSize > 0);
            File.Delete(zip);
        }

        // Допомога > Створити копію БД та відправити техн. підтримку: the copy, then the upload to
        // the <updateserver uploadurl>, as MainForm.doCopyUpoadAction joins them.
        [Fact]
        public void CopySentToSupportArrivesOnTheUploadServer()
        {
            configuredWcDatabase();
            var inspector = new Inspector("1") { OKPO = "22222222" };
            string zip;
            Assert.True(inspector.CreateCopyDB(inspector.CUR_VERSION_PROG, true, out zip));
            Assert.True(inspector.UploadFileToService(zip));

            string url = Resource.FtpUrlUploadFile + "/" + Path.GetFileName(zip);
            Assert.Equal(File.ReadAllBytes(zip), ftp(url, WebRequestMethods.Ftp.DownloadFile));
            ftp(url, WebRequestMethods.Ftp.DeleteFile);
            File.Delete(zip);
        }

        // The extraction of a downloaded update (Inspector.ExtractUpdateFileToTempDirectory): an archive
        // that is not a zip is reported as not extracted.
        [Fact]
        public void BrokenUpdateArchiveIsReportedAsNotExtracted()
        {
            string broken = Path.Combine(Path.GetTempPath(), "h-upd-broken.zip");
            File.WriteAllText(broken, "not a zip");
            Assert.False((bool)typeof(Inspector).GetMethod("ExtractUpdateFileToTempDirectory", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new Inspector("1"), new object[] { broken }));
            File.Delete(broken);
        }

        // Архивирование Регистратора (Talnovio/Archivator): OK with the year left empty asks for the year
        // and starts no run, so no copy, clean or register step runs for it.
        [Fact]
        public void ArchivingWithoutAYearAsksForItAndRunsNoStep()
        {
            using (var form = new Talnovio.Archivator.ArchivatorForm(new Talnovio.Archivator.ArchivatorFilterModel(), null, null))
            {
                form.Show();
                Assert.Equal(new[] { "Укажите год базы данных для архива" },
                    ReportJobsTests.pressAndAnswer(form, () => ReportJobsTests.click(form, "okBtn_Click")));
            }
        }

        // Допомога > Інструкція бухгалтеру: the handler opens the shipped instruction beside the exe
        // with the desktop's opener.
        [Fact]
        public void InstructionOpensInAViewer()
        {
            string exeDir = new FileInfo(Application.ExecutablePath).DirectoryName;
            string doc = Path.Combine(exeDir, "instruction_talnovio.doc");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "instruction_talnovio.doc"), doc, true);
            var form = (MainWindow.MainForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainWindow.MainForm));
            typeof(MainWindow.MainForm).GetMethod("aboutToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
            GC.SuppressFinalize(form);

            Process viewer = null;
            for (int i = 0; i < 150 && viewer == null; i++)
            {
                Thread.Sleep(100);
                viewer = Process.GetProcesses().FirstOrDefault(p => commandLine(p).Contains(doc) && !commandLine(p).Contains("xdg-open"));
            }
            Assert.NotNull(viewer);
            viewer.Kill();
            File.Delete(doc);
        }

        // The updater (UpdateDBWC): the update proper of its button (MainForm.updateDbFromDir) on the WC
        // database, with the versions of UpdateDBWC.exe.config and the scripts shipped beside it.
        [Fact]
        public void UpdaterUpdatesTheDatabaseFromVersion1To2()
        {
            string database = configuredWcDatabase();
            // UpdateDBWC.exe, its config and its scripts are copied into the test output folder, with
            // the empty lib and reports folders that its build makes beside it
            string updaterDir = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(updaterDir, "lib"));
            Directory.CreateDirectory(Path.Combine(updaterDir, "reports"));
            string program = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h-upd-program")).FullName;
            string reports = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h-upd-reports")).FullName;
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Path.Combine(updaterDir, "UpdateDBWC.exe.config") };
            AppDomain domain = AppDomain.CreateDomain("updater", null, setup);
            try
            {
                var runner = (UpdaterRunner)domain.CreateInstanceAndUnwrap(typeof(UpdaterRunner).Assembly.FullName, typeof(UpdaterRunner).FullName);
                runner.Update(database, Path.Combine(updaterDir, "scripts"), program, reports);
                Assert.Equal("2", scalar("select max(VERSION) from BASEVERSION"));
                Assert.Equal("2", scalar("select max(VERSION) from DLLVERSION"));
                Assert.Equal("Talnovio WC, database version 2", scalar("select cast(RDB$DESCRIPTION as varchar(100)) from RDB$DATABASE"));
            }
            finally
            {
                AppDomain.Unload(domain);
                // back to the state of the set-up for the other tests
                scalar("update BASEVERSION set VERSION = 1");
                scalar("update DLLVERSION set VERSION = 1");
                scalar("COMMENT ON DATABASE IS NULL");
                // the updater keeps its backup beside the executable (here the test host)
                string archive = Path.Combine(new FileInfo(Application.ExecutablePath).DirectoryName, "archive");
                if (Directory.Exists(archive)) Directory.Delete(archive, true);
            }
        }

        public class UpdaterRunner : MarshalByRefObject
        {
            public void Update(string database, string scripts, string program, string reports)
            {
                var form = new UpdateDB_WC.MainForm();
                // the database picked with the first "..."
                typeof(UpdateDB_WC.MainForm).GetField("dbTargetFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, database);
                typeof(UpdateDB_WC.MainForm).GetMethod("updateDbFromDir", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { database, scripts, Path.Combine(scripts, "..", "lib"), program, Path.Combine(scripts, "..", "reports"), reports });
                form.Dispose();
            }
        }

        private static string newestBackup()
        {
            return new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBackup")).GetFiles("*.ZIP")
                .OrderBy(f => f.LastWriteTimeUtc).Last().FullName;
        }

        private static byte[] ftp(string url, string method)
        {
            var request = (FtpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Credentials = new NetworkCredential(Resource.FtpUserName, Resource.FtpUserPassw);
            request.Proxy = null;
            using (var response = (FtpWebResponse)request.GetResponse())
            using (var data = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(data);
                return data.ToArray();
            }
        }

        private static string commandLine(Process p)
        {
            try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Replace('\0', ' '); }
            catch (Exception) { return string.Empty; }
        }

        // on the WC connection of the settings files
        private static string scalar(string sql)
        {
            ManagerConnectionSystem wc = null;
            ManagerConnectionSystem.ConfigManagerConnection(ref wc);
            ArrayList errors = new ArrayList();
            using (FbConnection connection = wc.getNewOpenConnection(ref errors))
            {
                using (var transaction = connection.BeginTransaction())
                using (var command = new FbCommand(sql, connection, transaction))
                {
                    object value = command.ExecuteScalar();
                    transaction.Commit();
                    return Convert.ToString(value);
                }
            }
        }
    }
}
