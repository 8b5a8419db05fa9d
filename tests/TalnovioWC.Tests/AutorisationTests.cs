using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Xunit;

namespace TalnovioWC.Tests
{
    /// <summary>
    /// Sign-in as MainForm_Load does it: an ADM connection configured with
    /// ConfigManagerConnectionForDataBase(ref ..., "ADM"), opened with getNewOpenConnection and
    /// handed to AutorisationSystem.Autorisation. Only the dialog is left out: the login and
    /// password the dialog would collect are passed to the checking overload.
    /// Needs the ADM database that .ci/run creates and the shipped config files.
    /// </summary>
    public class AutorisationTests
    {
        // The user shipped in the ADM database scripts (USERSPROG).
        private const string Login = "ADMIN";
        private const string Password = "admin";

        private static ManagerConnectionSystem configureAdmConnection()
        {
            ensureConfigBesideExecutable();
            ManagerConnectionSystem connAUTORIZ = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnectionForDataBase(ref connAUTORIZ, "ADM");
            return connAUTORIZ;
        }

        /// <summary>
        /// The config reader looks for TalnovioConfig.xml beside Application.ExecutablePath, which
        /// under a test runner is the runner's folder; copy the shipped file there if it is absent.
        /// </summary>
        private static void ensureConfigBesideExecutable()
        {
            string exeDir = new FileInfo(Application.ExecutablePath).DirectoryName;
            string target = Path.Combine(exeDir, "TalnovioConfig.xml");
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TalnovioConfig.xml");
            if (!File.Exists(target) && File.Exists(source))
                File.Copy(source, target);
        }

        [Fact]
        public void RightPasswordSignsIn()
        {
            ArrayList error = new ArrayList();
            ManagerConnectionSystem connAUTORIZ = configureAdmConnection();
            AutorisationSystem autorisationSys = new AutorisationSystem();

            bool signedIn = autorisationSys.Autorisation(connAUTORIZ.getNewOpenConnection(ref error), Login, Password, ref error);

            Assert.True(signedIn, "sign-in refused, errors: " + string.Join(",", error.ToArray()));
            Assert.NotEqual(-1, autorisationSys.getIdUser());
            Assert.Equal(DateTime.Today, autorisationSys.getCurProgDate());
            Assert.Null(autorisationSys.getPathToSelectedBase());
            Assert.Equal(-1, autorisationSys.getSelectedBaseYear());
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            ArrayList error = new ArrayList();
            ManagerConnectionSystem connAUTORIZ = configureAdmConnection();
            AutorisationSystem autorisationSys = new AutorisationSystem();

            bool signedIn = autorisationSys.Autorisation(connAUTORIZ.getNewOpenConnection(ref error), Login, Password + "-wrong", ref error);

            Assert.False(signedIn);
            Assert.Equal(-1, autorisationSys.getIdUser());
            Assert.Contains((int)AutorisationError.WrongLoginOrPassword, error.ToArray());
        }

        [Fact]
        public void EmptyPasswordIsRefused()
        {
            ArrayList error = new ArrayList();
            ManagerConnectionSystem connAUTORIZ = configureAdmConnection();
            AutorisationSystem autorisationSys = new AutorisationSystem();

            bool signedIn = autorisationSys.Autorisation(connAUTORIZ.getNewOpenConnection(ref error), Login, "", ref error);

            Assert.False(signedIn);
            Assert.Contains((int)AutorisationError.PasswordEmpty, error.ToArray());
        }
    }
}
