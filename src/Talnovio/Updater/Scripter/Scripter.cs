/*
 * Updates an installed Firebird database, and the program's library and report files, to the next
 * version, with a backup and a rollback. The constructor finds the installation by probing drives
 * D, C and E for a fixed database path. It then reads the from and to versions from the
 * BASEVERSION and DLLVERSION connection-string entries of the application configuration:
 * ConnectionString holds the version expected in the database and ProviderName holds the target
 * version. Update_Actions runs the zero scripts when a version table is missing, resets each
 * table's ID generator and calls updateDbAndDllFromDir. That method checks both stored versions,
 * archives the current files, copies the new reports and libraries and runs the SQL scripts, then
 * either restores the archive or writes the new versions. The path fields set by FillPaths or by
 * the two click handlers must be filled before Update_Actions is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using System.IO;
using System.Configuration;
using System.Globalization;
using Ionic.Zip;
using Talnovio.DataModels;
using Talnovio.Updater.Logger;

namespace Talnovio.Updater.Scripter
{
    /// <summary>
    /// Keeps the located target paths in instance fields, so the order of calls matters. The
    /// constructor or the click handlers fill dbTargetFileName and libTargetDirName, and
    /// Update_Actions refuses to run while either is empty.
    /// </summary>
    public class Scripter
    {
        #region Common Data
        /// <summary>
        /// Both templates are relative to a drive root; FillPaths prefixes them with a root such as
        /// D:\.
        /// </summary>
        public const string TmplDbTargetFileName = "_Talnovio\\Db\\Zp.gdb";
        public const string TmplLibTargetFileName = "_Talnovio\\Library\\Wc\\Wc.exe";
        /// <summary>
        /// Full path of the database to update; every connection this class opens for the instance
        /// methods uses it.
        /// </summary>
        private string dbTargetFileName;
        private string libTargetFileName;

        private string dbTargetDirName;
        /// <summary>
        /// Folder of the installed executable. It is set only when that executable exists, and
        /// Update_Actions stops with a message while it is empty.
        /// </summary>
        private string libTargetDirName;
        /// <summary>
        /// Derived from libTargetDirName inside Update_Actions, never set elsewhere.
        /// </summary>
        private string reportTargetDirName;

        /// <summary>
        /// These three are copied from the locals of Update_Actions just before the update runs;
        /// they point under the folder of the running executable.
        /// </summary>
        private string srcLibDirectory;
        private string srcReportsDirectory;
        private string srcScriptDirectory;
        #endregion Common Data


        /// <summary>
        /// Paths are resolved before the configuration is read. The configuration read throws if
        /// the BASEVERSION or DLLVERSION connection-string entry is absent, because the indexer
        /// then returns null.
        /// </summary>
        public Scripter()
        {
            lookingForInstalledTalnovio();
            Scripter_Load(this, new System.EventArgs());
        }

        /// <summary>
        /// Drives are tried in the order D, C, E, and the first drive that holds the database wins.
        /// If none matches, the path fields stay null and Update_Actions later reports that no
        /// database is set.
        /// </summary>
        private void lookingForInstalledTalnovio()
        {
            string DiskName = "D:\\";
            if (!FillPaths(DiskName))
            {
                DiskName = "C:\\";
                if (!FillPaths(DiskName))
                {
                    DiskName = "E:\\";
                    FillPaths(DiskName);
                }
            }
        }

        /// <summary>
        /// Returns true as soon as the database file exists on the drive, even when the executable
        /// is missing. In that case libTargetDirName stays unset, so a database found on D stops
        /// the search there even if the program lives only on C.
        /// </summary>
        private bool FillPaths(string DiskName)
        {
            bool Result = false;
            string dbTargetFileNameTemp = DiskName + TmplDbTargetFileName;
            FileInfo fileInfo = new FileInfo(dbTargetFileNameTemp);
            bool fileExists = fileInfo.Exists;
            if (fileExists)
            {
                dbTargetFileName = dbTargetFileNameTemp;
                LoggerInspector.Add("База данных для обновления найдена по пути :" + dbTargetFileName);

                // libTargetFileName is logged as found before its existence is checked.
                libTargetFileName = DiskName + TmplLibTargetFileName;
                LoggerInspector.Add("Длл-ки для обновления найдены по пути :" + libTargetFileName);
                FileInfo fileInfoLib = new FileInfo(libTargetFileName);
                if (fileInfoLib.Exists)
                {
                    DirectoryInfo dirCur = new DirectoryInfo(fileInfoLib.DirectoryName);
                    if (dirCur.Exists)
                    {
                        string curName = dirCur.Name;
                        string curParentName = dirCur.Parent.Name;
                        string curRootName = dirCur.Root.Name;
                        libTargetDirName = fileInfoLib.DirectoryName;
                        LoggerInspector.Add("Каталог для копирования библиотек :" + libTargetDirName);
                    }
                }
                Result = true;

            }
            return Result;
        }


        /// <summary>
        /// Only logs the version range; the values are re-read from the configuration when the
        /// update is checked.
        /// </summary>
        private void Scripter_Load(object sender, EventArgs e)
        {
            ConnectionStringSettings conString;
            string NextVersion, updateVersion;
            // Both calls write into the same three variables, so after the second call the logged
            // values are the ones read from the DLLVERSION entry.
            getDataBaseVersionInfoFromConfigs(out conString, out NextVersion, out updateVersion);
            getDLLVersionInfoFromConfigs(ref conString, ref NextVersion, ref updateVersion);
            LoggerInspector.Add("Обновление БАЗЫ от версии " + updateVersion + " до " + NextVersion);
            LoggerInspector.Add(" и DLL от  " + updateVersion + " до " + NextVersion);
        }

        private static void getDLLVersionInfoFromConfigs(ref ConnectionStringSettings conString, ref string NextVersion, ref string updateVersion)
        {
            conString = ConfigurationManager.ConnectionStrings["DLLVERSION"];
            NextVersion = conString.ProviderName;
            updateVersion = conString.ConnectionString;
        }

        private static void getDataBaseVersionInfoFromConfigs(out ConnectionStringSettings conString, out string NextVersion, out string updateVersion)
        {
            conString = ConfigurationManager.ConnectionStrings["BASEVERSION"];
            NextVersion = conString.ProviderName;
            updateVersion = conString.ConnectionString;
        }

        /// <summary>
        /// Source folders lib, scripts, reports, zero and zero_lib are expected next to the running
        /// executable. The final message is shown whether the update succeeded or stopped early.
        /// </summary>
        public void Update_Actions(object sender, System.EventArgs e)
        {
            FileInfo curDir = new FileInfo(Application.ExecutablePath);
            string srcLibDirectory = curDir.DirectoryName + "\\lib";
            string srcScriptDirectory = curDir.DirectoryName + "\\scripts";
            string srcReportsDirectory = curDir.DirectoryName + "\\reports";

            if (string.IsNullOrEmpty(dbTargetFileName))
            {
                MessageBox.Show("Не указана база данных для обновления");
                return;
            }
            if (string.IsNullOrEmpty(libTargetDirName))
            {
                MessageBox.Show("Не указана программа для обновления");
                return;
            }

            DirectoryInfo dirDB = new DirectoryInfo(libTargetDirName);
            // The reports folder is derived from the library folder's drive and name. For example,
            // D:\_Talnovio\Library\Wc gives D:\_Talnovio\Repfiles\Wc.
            reportTargetDirName = dirDB.Root + "_Talnovio\\Repfiles\\" + dirDB.Name;

            string nameOrganization = string.Empty;
            FbConnectionStringBuilder fbcsbConnect = new FbConnectionStringBuilder();
            configConnection(dbTargetFileName, fbcsbConnect);
            FbConnection con = new FbConnection(fbcsbConnect.ToString());
            // With no BASEVERSION table, every script in the zero folder runs first. A failure
            // there is only logged, and the version check in updateDbAndDllFromDir then stops the
            // update because the table is still missing.
            if (!DataModel.isExistsTable(con, "BASEVERSION"))
            {
                MessageBox.Show("Выбранная база не имеет версии.Нужно выполнить все обновления, начиная с нуля", "ВНИМАНИЕ!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                if (executeUpdateScripts(dbTargetFileName, curDir.DirectoryName + "\\zero"))
                    MessageBox.Show("Нулевое обновление для выыбранной базы выполнено успешно.", "ВНИМАНИЕ!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            if (!DataModel.isExistsTable(con, "DLLVERSION"))
            {
                MessageBox.Show("Выбранная база не имеет версии DLL.Нужно выполнить все обновления, начиная с нуля", "ВНИМАНИЕ!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                if (executeUpdateScripts(dbTargetFileName, curDir.DirectoryName + "\\zero_lib"))
                    MessageBox.Show("Нулевое обновление для выыбранной базы DLL выполнено успешно.", "ВНИМАНИЕ!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Generators are reset before any update script runs, so rows inserted by the scripts
            // get IDs above the existing maximum of each table.
            fbcsbConnect = setAllGenerators(fbcsbConnect);

            this.srcScriptDirectory = srcScriptDirectory;
            this.srcReportsDirectory = srcReportsDirectory;
            this.srcLibDirectory = srcLibDirectory;

            updateDbAndDllFromDir(true, dbTargetFileName, srcScriptDirectory, srcLibDirectory, libTargetDirName, srcReportsDirectory, reportTargetDirName);
            MessageBox.Show("Операция завершена");
        }

        /// <summary>
        /// Every connection in this class is built here with the same fixed account, SQL dialect 3
        /// and the WIN1251 character set.
        /// </summary>
        private static void configConnection(string pathToTrgetDb, FbConnectionStringBuilder fbcsbConnect)
        {
            fbcsbConnect.Database = pathToTrgetDb;
            fbcsbConnect.UserID = "SYSDBA";
            fbcsbConnect.Password = "masterkey";
            fbcsbConnect.Dialect = 3;
            fbcsbConnect.Charset = "WIN1251";
        }

        /// <summary>
        /// Runs in a fixed order: check both versions, archive, copy reports then libraries, run
        /// scripts, then either roll back or record the new versions. When canUpdateLibs is false,
        /// the archive and file copies are skipped, and so are the restores of the library and
        /// report files.
        /// </summary>
        private void updateDbAndDllFromDir(bool canUpdateLibs, string pathToTrgetDb, string pathToScripts, string pathToSrcLib, string pathToDestLib, string pathToSrcReport, string pathToDestReport)
        {
            bool result = true;
            string dataBaseVersion;

            string srcArc = string.Empty;
            string srcLib = string.Empty;
            string srcRep = string.Empty;
            string srcDb = string.Empty;

            string dbCurVersion = string.Empty;
            string dbNewVersion = string.Empty;
            string dbDataBaseVersion = string.Empty;

            string dllCurVersion = string.Empty;
            string dllNewVersion = string.Empty;
            string dllDataBaseVersion = string.Empty;

            // The database's stored version must equal the from version in the configuration
            // exactly, compared as numbers. For example, with "3" configured and a stored maximum
            // of 3, the check passes, while a stored 2 stops everything before any file is
            // touched.
            if (!checkDataBaseVersion(pathToTrgetDb, out dataBaseVersion, out dbCurVersion, out dbNewVersion))
            {
                 MessageBox.Show("Обновление НЕ ВЫПОЛНЕНО. Текущая версия базы= " + dataBaseVersion + " Версия для обновления = " + dbCurVersion);
                 result = false;
                 return;
            }
            else if (!checkDLLVersion(pathToTrgetDb, out dllDataBaseVersion, out dllCurVersion, out dllNewVersion))
            {
                MessageBox.Show("Обновление НЕ ВЫПОЛНЕНО. Текущая версия длл для базы= " + dllDataBaseVersion + " Версия для обновления = " + dllCurVersion);
                result = false;
                return;
            }

            if (canUpdateLibs)
            {
                // The archive folders must exist before copying, because the copy fails and
                // returns false when the destination folder is missing.
                result = formatArchiveNameAndCreateFolders(out srcArc, out srcLib, out srcRep, out srcDb);
                if (!result)
                {
                    MessageBox.Show("Ошибка при создании резервной копии данных. Нет прав доступа для создания директории.");
                    result = false;
                    return;
                }

                // Each later copy is written as call && result, so all three copies still run
                // after one fails, and result ends false if any of them failed. If the reports
                // folder does not exist, its copy returns false and the update stops here with
                // nothing replaced.
                result = copyAllFiles(pathToDestLib, srcLib, "*.*");
                FileInfo dbFile = new FileInfo(pathToTrgetDb);
                result = copyAllFiles(dbFile.DirectoryName, srcDb, "*.gdb") && result;
                result = copyAllFiles(pathToDestReport, srcRep, "*.*") && result;

                if (!result)
                {
                    MessageBox.Show("Ошибка при создании резервной копии данных. Выйдите из программы. Перезагрузите компьютер. И попробуйте еще раз.");
                    result = false;
                    return;
                }
            }

            if (canUpdateLibs)
            {
                // Libraries are copied only if the reports copy succeeded, and scripts run only if
                // both copies succeeded.
                result = updateReports(pathToSrcReport, pathToDestReport);
                result = result && updateLib(pathToSrcLib, pathToDestLib);
            }

            result = result && executeUpdateScripts(pathToTrgetDb,pathToScripts);
            if (!result)
            {
                // Rollback copies the archived files back over the targets. Files that the update
                // added under new names are not removed.
                if (canUpdateLibs)
                {
                    result = copyAllFiles(srcLib, pathToDestLib, "*.*");
                    result = copyAllFiles(srcRep, pathToDestReport, "*.*");
                }

                FileInfo dbFile = new FileInfo(pathToTrgetDb);
                result = copyAllFiles(srcDb, dbFile.DirectoryName, "*.gdb");
                MessageBox.Show("Ошибка при выполнении Обновления. Выйдите из программы. Перезагрузите компьютер. И попробуйте еще раз.");
                result = false;
            }
            else
            {
                FbConnectionStringBuilder fbcsbConnect = new FbConnectionStringBuilder();
                Double newVers = -1;
                configConnection(pathToTrgetDb, fbcsbConnect);
                FbConnection con = new FbConnection(fbcsbConnect.ToString());
                ParamValues param1 = new ParamValues();
                // Double.TryParse uses the current culture and sets the out value to 0 when it
                // fails, so an unparsable target version is written as 0.
                Double.TryParse(dbNewVersion, out newVers);
                setVersionInDataBase(newVers, ref con, ref param1);
                newVers = -1;
                Double.TryParse(dllNewVersion, out newVers);
                param1 = new ParamValues();
                setVersionDLLInDataBase(newVers, ref con, ref param1);
            }
        }

        /// <summary>
        /// Returns false when the folder is missing or a connection cannot be opened, and stops at
        /// that point. A script error is logged with the file name and the loop goes on to the next
        /// file, so later scripts still run. An empty folder returns true.
        /// </summary>
        public static bool executeUpdateScripts(string pathToTrgetDb, string pathToScripts)
        {
            bool result = true;
            FbConnectionStringBuilder fbcsbConnect = new FbConnectionStringBuilder();
            configConnection(pathToTrgetDb, fbcsbConnect);

            string newScriptsDir = pathToScripts;
            DirectoryInfo dirScriptsDir = new DirectoryInfo(newScriptsDir);
            if (dirScriptsDir.Exists)
            {
                FileInfo[] files = dirScriptsDir.GetFiles();
                foreach (FileInfo f in files)
                {
                    string scriptsStr = f.OpenText().ReadToEnd();
                    // A new connection is opened for each script file and closed in finally, and
                    // the pools are cleared after each file.
                    FbConnection connect = new FbConnection(fbcsbConnect.ToString());

                    try
                    {
                        connect.Open();
                    }
                    catch (Exception)
                    {
                        LoggerInspector.Add("Нет соединения с базой: проблема с ее местоположением");
                        result = false;
                        return result;
                    }

                    // The file text is split into separate statements and run as a batch with
                    // auto-commit enabled, so statements that ran before a failing one stay
                    // committed.
                    FbScript script = new FbScript(scriptsStr);
                    script.Parse();
                    FbBatchExecution fbe = new FbBatchExecution(connect);
                    fbe.AppendSqlStatements(script);
                    try 
                    {
                        fbe.Execute(true);
                    }
                    catch (Exception error) 
                    {
                        LoggerInspector.Add("Ошибка в тексте файла " + f.Name + "\r\n " + error.Message);
                        result = false;
                    }
                    finally
                    {
                        connect.Close();
                        FbConnection.ClearAllPools();
                    }
                }
            }
            else
                result = false;
            return result;
        }

        /// <summary>
        /// Compares the database's highest BASEVERSION value with the configured from version. Both
        /// are parsed with the current culture, and an unparsable value counts as 0. If the table
        /// is missing, it returns false with an empty stored version.
        /// </summary>
        public static bool checkDataBaseVersion(string pathToTrgetDb, out string dataBaseVersion, out string updateVersion, out string NextVersion)
        {
            bool Result = true;
            ConnectionStringSettings conString = ConfigurationManager.ConnectionStrings["BASEVERSION"];
            NextVersion = conString.ProviderName;
            updateVersion = conString.ConnectionString;

            dataBaseVersion = getDataBaseVersion(pathToTrgetDb, out  Result);
            if (!Result) return Result;

            Double curver = -1;
            Double dbver = -1;
            Double.TryParse(updateVersion, out curver);
            Double.TryParse(dataBaseVersion, out dbver);
            Result = (dbver == curver ? true : false);
            return Result;
        }

        /// <summary>
        /// Same comparison as checkDataBaseVersion, against the DLLVERSION table and configuration
        /// entry.
        /// </summary>
        public static bool checkDLLVersion(string pathToTrgetDb, out string dataBaseVersion, out string updateVersion, out string NextVersion)
        {
            bool Result = true;
            ConnectionStringSettings conString = ConfigurationManager.ConnectionStrings["DLLVERSION"];
            NextVersion = conString.ProviderName;
            updateVersion = conString.ConnectionString;

            dataBaseVersion = getDLLVersion(pathToTrgetDb, out  Result);
            if (!Result) return Result;

            Double curver = -1;
            Double dbver = -1;
            Double.TryParse(updateVersion, out curver);
            Double.TryParse(dataBaseVersion, out dbver);
            Result = (dbver == curver ? true : false);
            return Result;
        }

        /// <summary>
        /// Returns the highest VERSION as text, as produced by the scalar reader. result is false
        /// only when the table does not exist.
        /// </summary>
        public static string getDataBaseVersion(string pathToTrgetDb, out bool result)
        {
            result = true;
            string maxV = string.Empty;
            FbConnectionStringBuilder fbcsbConnect = new FbConnectionStringBuilder();
            configConnection(pathToTrgetDb, fbcsbConnect);
            FbConnection connect = new FbConnection(fbcsbConnect.ToString());
            string maxValue = null;
            if (!DataModel.isExistsTable(connect, "BASEVERSION"))
            {
                LoggerInspector.Add("Выбранная база не имеет версии.Нужно выполнить все обновления, начиная с нуля");
                maxV = string.Empty;
                result = false;
            }
            else
            {
                // The scalar query gets its own connection object; the first one is used only for
                // the table-existence check.
                FbConnection connect1 = new FbConnection(fbcsbConnect.ToString());
                string sqlmax = "select max(VERSION) from BASEVERSION";
                ParamValues param1 = new ParamValues();
                DataModel.configReaderForScalar(connect1, sqlmax, ref param1, out maxValue);
                maxV = maxValue;
                FbConnection.ClearAllPools();
            }
            return maxV;
        }

        public static string getDLLVersion(string pathToTrgetDb, out bool result)
        {
            result = true;
            string maxV = string.Empty;
            FbConnectionStringBuilder fbcsbConnect = new FbConnectionStringBuilder();
            configConnection(pathToTrgetDb, fbcsbConnect);
            FbConnection connect = new FbConnection(fbcsbConnect.ToString());
            string maxValue = null;
            if (!DataModel.isExistsTable(connect, "DLLVERSION"))
            {
                LoggerInspector.Add("Выбранная база не имеет версии длл в базе.Нужно выполнить все обновления, начиная с нуля");
                maxV = string.Empty;
                result = false;
            }
            else
            {
                FbConnection connect1 = new FbConnection(fbcsbConnect.ToString());
                string sqlmax = "select max(VERSION) from DLLVERSION";
                ParamValues param1 = new ParamValues();
                DataModel.configReaderForScalar(connect1, sqlmax, ref param1, out maxValue);
                maxV = maxValue;
                FbConnection.ClearAllPools();
            }
            return maxV;
        }

        /// <summary>
        /// Empties the table and inserts one row, so afterwards it holds only the new version and
        /// today's date. The delete and the insert run in separate transactions, and each is
        /// committed only when executeModifySql reports success. The value is formatted with the
        /// invariant culture, so 2.5 becomes "2.5" in the SQL text whatever the machine's locale.
        /// </summary>
        public static string setVersionInDataBase(double max, ref FbConnection con, ref ParamValues paramValues)
        {
            string sql = "delete from BASEVERSION";
            con.Open();
            FbTransaction fbt = con.BeginTransaction();
            if (DataModel.executeModifySql(ref con, ref fbt, sql, ref paramValues))
            {
                fbt.Commit();
            }
            con.Close();
            FbConnection.ClearPool(con);
            String val = max.ToString(CultureInfo.InvariantCulture);
            sql = "insert into BASEVERSION (VERSION,DATEUPDATE) values(" + val + ",'" + DateTime.Now.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "')";

            con.Open();
            fbt = con.BeginTransaction();
            if (DataModel.executeModifySql(ref con, ref fbt, sql, ref paramValues))
            {
                fbt.Commit();
            }
            con.Close();
            FbConnection.ClearPool(con);
            return val;
        }

        /// <summary>
        /// Same delete-then-insert sequence as setVersionInDataBase, applied to the DLLVERSION
        /// table.
        /// </summary>
        public static string setVersionDLLInDataBase(double max, ref FbConnection con, ref ParamValues paramValues)
        {
            string sql = "delete from DLLVERSION";
            con.Open();
            FbTransaction fbt = con.BeginTransaction();
            if (DataModel.executeModifySql(ref con, ref fbt, sql, ref paramValues))
            {
                fbt.Commit();
            }
            con.Close();
            FbConnection.ClearPool(con);
            String val = max.ToString(CultureInfo.InvariantCulture);
            sql = "insert into DLLVERSION (VERSION,DATEUPDATE) values(" + val + ",'" + DateTime.Now.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "')";

            con.Open();
            fbt = con.BeginTransaction();
            if (DataModel.executeModifySql(ref con, ref fbt, sql, ref paramValues))
            {
                fbt.Commit();
            }
            con.Close();
            FbConnection.ClearPool(con);
            return val;
        }

        /// <summary>
        /// Returns each distinct table name recorded in SQLFIELDSINFOARRAY; these names drive the
        /// generator reset.
        /// </summary>
        protected const string sqltextForGetAllTable = "select s.tablename from SQLFIELDSINFOARRAY s group by s.tablename";

        /// <summary>
        /// For each listed table, the generator GEN_&lt;TABLE&gt;_ID is set to one more than the
        /// table's largest ID_&lt;TABLE&gt;. Table names are upper-cased before they are put into
        /// the SQL. A fresh connection is built for each table.
        /// </summary>
        private FbConnectionStringBuilder setAllGenerators(FbConnectionStringBuilder fbcsbConnect)
        {
            IList<string> errors = null;
            ArrayList listTablesName = getListAllTable();

            for (int i = 0; i < listTablesName.Count; i++)
            {
                fbcsbConnect = new FbConnectionStringBuilder();
                configConnection(dbTargetFileName, fbcsbConnect);
                FbConnection fbc = new FbConnection(fbcsbConnect.ToString());
                string newValueIDForTable = getMaxValueIdForTable(listTablesName[i].ToString().ToUpper());
                updateRow(fbc, listTablesName[i].ToString().ToUpper(), newValueIDForTable, out errors);
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Все генераторы всех таблицы установлены (обработано " + listTablesName.Count.ToString() + " таблиц).");
            if (errors != null && errors.Count > 0)
            {
                sb.AppendLine("Всего ошибок " + errors.Count.ToString() + " :");
                foreach (string item in errors)
                {
                    sb.AppendLine(item);
                }
            }
            LoggerInspector.Add(sb.ToString());
            return fbcsbConnect;
        }

        /// <summary>
        /// The connection is closed in finally only when a reader was obtained.
        /// </summary>
        private ArrayList getListAllTable()
        {
            ArrayList toReturn = new ArrayList();
            ParamValues paramValues = new ParamValues();

            FbConnectionStringBuilder fbcsbConnect = new FbConnectionStringBuilder();
            configConnection(dbTargetFileName, fbcsbConnect);
            FbConnection con = new FbConnection(fbcsbConnect.ToString());
            FbDataReader fbdrCur = null;
            try
            {
                DataModel.configReaderForSelect(con, sqltextForGetAllTable, ref paramValues, out fbdrCur);
                if (fbdrCur != null)
                    while (fbdrCur.Read())
                    {
                        toReturn.Add(DefaultSqlTxts.getValue(fbdrCur, "TABLENAME", ""));
                    }
            }
            finally
            {
                if (fbdrCur != null)
                {
                    fbdrCur.Close();
                    con.Close();
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Worked example: if the largest ID in the table is 41, the method returns "42". If the
        /// scalar does not parse as an int, for example on an empty table, it starts from 0 and
        /// returns "1".
        /// </summary>
        private string getMaxValueIdForTable(string tablename)
        {
            string val = "10000";
            ParamValues paramValues = new ParamValues();
            FbConnectionStringBuilder fbcsbConnect = new FbConnectionStringBuilder();
            configConnection(dbTargetFileName, fbcsbConnect);
            FbConnection con = new FbConnection(fbcsbConnect.ToString());
            DataModel.configReaderForScalar(con, "select max(ID_" + tablename + ") from  " + tablename, ref paramValues, out val);
            int valNextNextGen = 0;
            int.TryParse(val, out valNextNextGen);
            valNextNextGen++;
            val = valNextNextGen.ToString();
            return val;
        }

        /// <summary>
        /// Runs the SET GENERATOR statement in a RepeatableRead transaction. On failure it rolls
        /// back and records the message instead of throwing, and it always closes the connection.
        /// The returned list is new on each call.
        /// </summary>
        private static void updateRow(FbConnection connect, string tablename, string newGenValue, out IList<string> errors)
        {
            errors = new List<string>();
            StringBuilder insert = new StringBuilder();
            insert.Append("SET GENERATOR GEN_" + tablename + "_ID TO " + newGenValue);

            FbCommand curInsert = new FbCommand();
            connect.Open();
            FbTransaction fbt = connect.BeginTransaction(System.Data.IsolationLevel.RepeatableRead);
            curInsert.Connection = connect;
            curInsert.Transaction = fbt;
            curInsert.CommandText = insert.ToString();
            try
            {
                curInsert.ExecuteNonQuery();
                fbt.Commit();
            }
            catch (Exception error)
            {
                errors.Add(error.Message);
                fbt.Rollback();
            }
            finally
            {
                connect.Close();
            }
        }

        /// <summary>
        /// Builds the archive path as &lt;exe folder&gt;\archive\&lt;timestamp&gt;, with "-" and
        /// the PROPS EDRPOU value added when that value is not empty, and creates its lib, reports
        /// and db subfolders. Two runs in the same second for the same organisation share a folder,
        /// and the later backup overwrites the earlier one's files.
        /// </summary>
        private bool formatArchiveNameAndCreateFolders(out string srcArchive, out string srcLib, out string srcRep,out string srcDb)
        {
            bool result = true;
            FileInfo curDir = new FileInfo(Application.ExecutablePath);
            srcArchive = curDir.DirectoryName + "\\archive\\" + GenerateTmpTimeFolder();
            string orgsId = getOrgsId();
            if (!string.IsNullOrEmpty(orgsId)) srcArchive += "-" + orgsId;

            srcLib = srcArchive + "\\lib";
            srcRep = srcArchive + "\\reports";
            srcDb = srcArchive + "\\db";
            try
            {
                if (!Directory.Exists(srcLib)) Directory.CreateDirectory(srcLib);
                if (!Directory.Exists(srcRep)) Directory.CreateDirectory(srcRep);
                if (!Directory.Exists(srcDb)) Directory.CreateDirectory(srcDb);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Produces year-month-day_hour_minute_second, with every part after the year zero-padded
        /// to two digits, so the folder names sort by time. DateTime.Now is read once for each
        /// part.
        /// </summary>
        public static string GenerateTmpTimeFolder()
        {
            return DateTime.Now.Year.ToString() + "-" +
                   DateTime.Now.Month.ToString("00") + "-" +
                   DateTime.Now.Day.ToString("00") + "_" +
                   DateTime.Now.Hour.ToString("00") + "_" +
                   DateTime.Now.Minute.ToString("00") + "_" +
                   DateTime.Now.Second.ToString("00");
        }

        /// <summary>
        /// Reads the scalar EDRPOU value from PROPS; the caller appends it only when the result is
        /// not null or empty.
        /// </summary>
        private string getOrgsId()
        {
            string tableName = "PROPS";
            string OrgsId = "10000";
            ParamValues paramValues = new ParamValues();

            FbConnectionStringBuilder fbcsbConnect = new FbConnectionStringBuilder();
            configConnection(dbTargetFileName, fbcsbConnect);
            FbConnection con = new FbConnection(fbcsbConnect.ToString());
            DataModel.configReaderForScalar(con, "select EDRPOU from  " + tableName, ref paramValues, out OrgsId);
            
            if (con.State == ConnectionState.Open) con.Close();
            FbConnection.ClearAllPools();

            return OrgsId;
        }

        private static bool updateLib(string pathToSrcLib, string pathToDestLib)
        {
            return copyAllFiles(pathToSrcLib, pathToDestLib, "*.*");
        }

        private static bool updateReports(string pathToSrcLib, string pathToDestLib)
        {
            return copyAllFiles(pathToSrcLib, pathToDestLib, "*.*");
        }

        /// <summary>
        /// Copies only the top-level files that match the pattern and overwrites existing ones. A
        /// missing source folder returns false. The first failing copy ends the loop with false,
        /// and files already copied stay in place.
        /// </summary>
        private static bool copyAllFiles(string pathToSrcLib, string pathToDestLib, string filepattern)
        {
            bool result = true;
            DirectoryInfo dirUpdates = new DirectoryInfo(pathToSrcLib);
            if (dirUpdates.Exists)
            {
                try
                {
                    foreach (FileInfo item in dirUpdates.GetFiles(filepattern))
                    {
                        string newCanParh = Path.Combine(pathToDestLib, item.Name);
                        item.CopyTo(newCanParh, true);
                    }
                }
                catch
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Replaces the database path with the chosen file even if that file does not exist, and
        /// Update_Actions then uses that path.
        /// </summary>
        private void secelctPathToDataBase_Click(object sender, EventArgs e)
        {
            OpenFileDialog TargetBase = new OpenFileDialog();
            TargetBase.DefaultExt = ".*";
            TargetBase.Filter = "All files|*.*";
            DialogResult dialogResult = TargetBase.ShowDialog();
            if (dialogResult == DialogResult.OK || dialogResult == DialogResult.Yes)
            {
                dbTargetFileName = TargetBase.FileName;
                LoggerInspector.Add("Вручную выбрана база данных для обновления " + dbTargetFileName);
                FileInfo fileInfo = new FileInfo(dbTargetFileName);
                if (fileInfo.Exists)
                {
                    DirectoryInfo dirCur = new DirectoryInfo(fileInfo.DirectoryName);
                    if (dirCur.Exists)
                    {
                        string curName = dirCur.Name;
                        string curParentName = dirCur.Parent.Name;
                        string curRootName = dirCur.Root.Name;
                        dbTargetDirName = fileInfo.DirectoryName;
                    }
                }
            }
        }

        /// <summary>
        /// The library target becomes the folder of the chosen file, and only when that file
        /// exists. A later Update_Actions derives the reports folder from that folder.
        /// </summary>
        private void btnLibDir_Click(object sender, EventArgs e)
        {
            OpenFileDialog TargetBase = new OpenFileDialog();
            TargetBase.DefaultExt = ".*";
            TargetBase.Filter = "All files|*.*";
            DialogResult dialogResult = TargetBase.ShowDialog();
            if (dialogResult == DialogResult.OK || dialogResult == DialogResult.Yes)
            {
                libTargetFileName = TargetBase.FileName;
                LoggerInspector.Add("Вручную задан каталог для обновления библиотек: " + libTargetFileName);
                FileInfo fileInfo = new FileInfo(libTargetFileName);
                if (fileInfo.Exists)
                {
                    DirectoryInfo dirCur = new DirectoryInfo(fileInfo.DirectoryName);
                    if (dirCur.Exists)
                    {
                        string curName = dirCur.Name;
                        string curParentName = dirCur.Parent.Name;
                        string curRootName = dirCur.Root.Name;
                        libTargetDirName = fileInfo.DirectoryName;
                    }
                }

            }
        }
    }
}
