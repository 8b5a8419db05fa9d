/*
 * Builds Firebird connections from settings read out of configuration files. setConfig copies
 * host, path, dialect, credentials, role, charset and port into the instance, and it must run
 * before a connection is requested. getNewConnection and getNewOpenConnection first run
 * hasConfigInfoError and pass that list to ManagerErrorSystem.isSuccessfully; only then do they
 * build a connection string through getConnectionString. The static ConfigManagerConnection
 * overloads read a config file through a main-window manager, can override the database path, and
 * replace the caller's reference with a newly configured instance.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using Talnovio.ManagerAutorisation;
using Talnovio.SystemFunctions;
using System.Collections;
using Talnovio.ManagerMainWindow;
using Talnovio.ManagerError;

namespace Talnovio.ManagerConnection
{
    public class ManagerConnectionSystem
    {
        private Talnovio.Updater.UpdateInspector.Inspector inspector; 

        public Talnovio.Updater.UpdateInspector.Inspector Inspector
        {
            get { return inspector; }
            set { inspector = value; }
        }
        /// <summary>
        /// These fields stay null until setConfig runs. sqlDialect goes to int.Parse, so a null or
        /// non-numeric dialect throws while the string is being built and is not reported through
        /// the error list.
        /// </summary>
        private string host, path, sqlDialect, userName, password, role, coding;
        private string port = "3050";
        /// <summary>
        /// The default of -1 marks a database that is not tied to a year, so
        /// DataBaseNotDependedFromYear returns true for any negative value. Only the
        /// AutorisationSystem overload of ConfigManagerConnection assigns a year.
        /// </summary>
        private int dataBaseYear = -1;
        public int DataBaseYear
        {
            get { return dataBaseYear; }
            set { dataBaseYear = value; }
        }

        public ManagerConnectionSystem()
        {
        }
        public bool DataBaseNotDependedFromYear()
        {
            return DataBaseYear < 0;
        }

        /// <summary>
        /// errorCode is replaced by the list from hasConfigInfoError. The connection comes back
        /// unopened, and the caller owns it and must open and dispose it.
        /// </summary>
        public FbConnection getNewConnection(ref ArrayList errorCode)
        {
            ArrayList errors = hasConfigInfoError();
            errorCode = errors;

            if (ManagerErrorSystem.isSuccessfully(ref errors))
            {
                var builder = getConnectionString();
                return new FbConnection(builder.ToString());
            }
            else
            {
                return null;
            }
        }

        private FbConnectionStringBuilder getConnectionString()
        {
            var builder = new FbConnectionStringBuilder();
            builder.DataSource = host;
            builder.Database = path;
            builder.UserID = userName;
            builder.Password = password;
            builder.Dialect = int.Parse(sqlDialect);
            // A failed TryParse writes 0 into portNumber, so the reset below is needed. For
            // example, a port of "abc" or null gives 3050, and "3051" gives 3051.
            int portNumber = 3050;
            bool isPortNumber = int.TryParse(port, out portNumber);
            if (!isPortNumber)
            {
                portNumber = 3050;
            }
            builder.Port = portNumber;
            // A null or empty coding falls back to the WIN1251 charset.
            if (!String.IsNullOrEmpty(coding))
                builder.Charset = coding;
            else
                builder.Charset = "WIN1251";
            // Only a null role is skipped; an empty string is still assigned.
            if (role != null)
                builder.Role = role;
            return builder;

        }

        /// <summary>
        /// On FbException a warning box shows the database path and user name, and the method
        /// returns null. errorCode still holds only the configuration check, so it does not show a
        /// failed open. Exceptions of any other type propagate to the caller.
        /// </summary>
        public FbConnection getNewOpenConnection(ref ArrayList errorCode)
        {
            ArrayList errors = hasConfigInfoError();
            errorCode = errors;

            if (ManagerErrorSystem.isSuccessfully(ref errors))
            {
                var builder = getConnectionString();

                FbConnection con = new FbConnection(builder.ToString());
                try
                {
                    con.Open();
                }
                catch (FbException ex)
                {
                    string message = "Кричит getNewOpenConnection:" + ex.Message + "Данные: DataBase - " + path + " Пользователь" + userName;
                    MessageBox.Show(
                        message,
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return null;
                }

                return con;
            }
            else
            {
                return null;
            }

        }

        private ArrayList hasConfigInfoError()
        {
            // The list always begins with a 0 entry, and HostEmpty (1) is appended when host is
            // null. No other field is checked here.
            ArrayList errors = new ArrayList();
            errors.Add(0);
            if (host == null)
            {
                errors.Add((int)ConfigConnectionError.HostEmpty);
            }

            return errors;
        }
        public void setConfig(ConfigInfoDB configInfo)
        {

            this.host = configInfo.host;
            this.path = configInfo.path;
            this.sqlDialect = configInfo.sqlDialect;
            this.userName = configInfo.userName;
            this.password = configInfo.password;
            this.role = configInfo.role;
            this.coding = configInfo.coding;
            this.port = configInfo.port;

        }

        public string getCurrentUserId()
        {
            // The error list and status are discarded. A null connection from a failed open is
            // passed straight to getIdUserFromConnection together with the stored credentials.
            ArrayList errors = new ArrayList();
            int status = 0;
            return AutorisationSystem.getIdUserFromConnection(getNewOpenConnection(ref errors), userName, password, ref status);
        }

        #region статичные функции

        /// <summary>
        /// This creates a new instance and assigns it to the caller's variable; it does not change
        /// the previous instance. DataBaseYear stays at -1.
        /// </summary>
        public static void ConfigManagerConnection(ref ManagerConnectionSystem man)
        {
            TalnovioConfigInfo configInfo = new TalnovioConfigInfo();
            MainWindowManagerSystem system = new MainWindowManagerSystem();
            system.ReadConfigFile(ref configInfo);
            man = new ManagerConnectionSystem();
            man.setConfig(configInfo.configInfoDB);
        }

        public static void ConfigManagerConnection(out ManagerConnectionSystem man, 
                                                    ref AutorisationSystem autSys)
        {
            TalnovioConfigInfo configInfo = new TalnovioConfigInfo();
            MainWindowManagerSystem system = new MainWindowManagerSystem();
            system.ReadConfigFile(ref configInfo);
            man = new ManagerConnectionSystem();
            // When the selected base has a non-empty path, that path and its year override the
            // config file. Otherwise the file's path is used and the year stays at -1.
            if (!String.IsNullOrEmpty(autSys.getPathToSelectedBase()))
            {
                configInfo.configInfoDB.path = autSys.getPathToSelectedBase();
                man.DataBaseYear = autSys.getSelectedBaseYear();
            }
            man.setConfig(configInfo.configInfoDB);
        }

        /// <summary>
        /// конфигурирует Менеджера соединения под определеную подпрограмму
        /// </summary>
        /// <param name="man">Менеджер соединения</param>
        /// <param name="dataBaseCode">Код подпрограммы</param>
        public static void ConfigManagerConnectionForDataBase(ref ManagerConnectionSystem man,string dataBaseCode)
        {
            // The comparison is exact and case-sensitive. Only "ADM" uses the ADM config type and
            // the MainWindowManagerSystem reader; any other code, including null, goes to the
            // program-specific reader built from that code.
            if (dataBaseCode == "ADM")
            {
                TalnovioADMConfigInfo configInfo = new TalnovioADMConfigInfo();
                MainWindowManagerSystem system = new MainWindowManagerSystem();
                system.ReadConfigFile(ref configInfo);
                man = new ManagerConnectionSystem();
                man.setConfig(configInfo.configInfoDB);
            }
            else
            {
                TalnovioConfigInfo configInfo = new TalnovioConfigInfo();
                DefaultReleaseMainWindowManagerSystemForProgramm system = new DefaultReleaseMainWindowManagerSystemForProgramm(dataBaseCode);

                system.ReadConfigFile(ref configInfo);
                man = new ManagerConnectionSystem();
                man.setConfig(configInfo.configInfoDB);
            }
        }



        /// <summary>
        /// This works like the overload above, but after reading it always overwrites the path with
        /// pathToDataBase, even when that argument is null or empty.
        /// </summary>
        public static void ConfigManagerConnectionForDataBase(ref ManagerConnectionSystem man, String dataBaseCode, String pathToDataBase)
        {
            if (dataBaseCode == "ADM")
            {
                TalnovioADMConfigInfo configInfo = new TalnovioADMConfigInfo();
                MainWindowManagerSystem system = new MainWindowManagerSystem();
                system.ReadConfigFile(ref configInfo);
                configInfo.configInfoDB.path = pathToDataBase;
                man = new ManagerConnectionSystem();
                man.setConfig(configInfo.configInfoDB);
            }
            else
            {
                TalnovioConfigInfo configInfo = new TalnovioConfigInfo();
                DefaultReleaseMainWindowManagerSystemForProgramm system = new DefaultReleaseMainWindowManagerSystemForProgramm(dataBaseCode);
                system.ReadConfigFile(ref configInfo);
                configInfo.configInfoDB.path = pathToDataBase;
                man = new ManagerConnectionSystem();
                man.setConfig(configInfo.configInfoDB);
            }
        }

        #endregion
    }
    /// <summary>
    /// The values are numbered from zero, so AllOk is 0 and HostEmpty is 1. That is the number
    /// hasConfigInfoError adds when host is null.
    /// </summary>
    public enum ConfigConnectionError
    {
        AllOk, HostEmpty, PathEmpty, SqlDialectEmpty, UserNameEmpty, PasswordEmpty
    }
}
