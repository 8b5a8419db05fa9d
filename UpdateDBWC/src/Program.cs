/*
 * Updates a Firebird database and the program and report folders that go with it, from a small
 * window. The constructor fills the target paths by probing drives, the two browse handlers let
 * the user change them, and the load handler writes the version range from the config file into
 * the title. The update button makes sure both version tables exist, resets each table's generator
 * to one past its highest id, and then hands off to updateDbFromDir. That method checks both
 * stored versions against the config, backs up program files, database files and reports into a
 * timestamped archive, copies the new files, runs the SQL scripts, and then either restores the
 * archive or writes the next versions. Each database call builds its own connection through
 * configConnection, and most read the shared dbTargetFileName field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using FirebirdSql.Data.Isql;
using System.Collections;

namespace UpdateDB_WC
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// константы для проверки диска и файла локальной базы
        /// </summary>
        private const string TmplDbTargetFileName = @"_Talnovio\Db\Zp.gdb";
        /// <summary>
        /// константы для проверки диска и файла локальной программы
        /// </summary>
        private const string TmplLibTargetFileName = @"_Talnovio\Library\Wc\Wc.exe";


        /// <summary>
        /// константа для получения всех таблиц
        /// </summary>
        protected const string sqltextForGetAllTable = @"select s.tablename from SQLFIELDSINFOARRAY s group by s.tablename";
        /// <summary>
        /// путь к целевой базе
        /// </summary>
        private string dbTargetFileName;
        /// <summary>
        /// путь к целевой программе
        /// </summary>
        private string libTargetFileName;
        /// <summary>
        /// путь к папке с целевой базой
        /// </summary>
        private string dbTargetDirName;
        /// <summary>
        /// путь к папке с целевой программой
        /// </summary>
        private string libTargetDirName;
        /// <summary>
        /// 
        /// Запуск обновлений
        /// стадии выполнения обновлений
        /// 0 - с папками все ОК
        /// 1 - резервные копии сделаны
        /// 2 - файлы обновлены
        /// 3 - скрипты выполнены
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // сформировали пути к файлам /// 0
            FileInfo lFileInfo = new FileInfo(Application.ExecutablePath);
            // The update payload sits next to this executable: lib holds program files, scripts
            // holds SQL files and reports holds report files; the zero and zero_lib folders are
            // used only when a version table is missing.
            string pathToLib = Path.Combine(lFileInfo.DirectoryName, "lib");
            string pathToScripts = Path.Combine(lFileInfo.DirectoryName, "scripts");
            string pathToReports = Path.Combine(lFileInfo.DirectoryName, "reports");


            // The constructor's drive probe or the database browse button sets dbTargetFileName;
            // if it is still empty here, the method stops before any connection is built.
            if (string.IsNullOrEmpty(dbTargetFileName))
            {
                MessageBox.Show("Не указана база данных для обновления");
                return;
            }

            // libTargetDirName is set only when the chosen program file and its folder exist, so
            // the program text box can show a path while this check still fails.
            if (string.IsNullOrEmpty(libTargetDirName))
            {
                MessageBox.Show("Не указана программа для обновления");
                return;
            }
            // The program folder is needed here only for its root drive and its own name, which
            // together give the reports target below.
            DirectoryInfo lDInfo = new DirectoryInfo(libTargetDirName);

            // The reports folder sits on the same drive as the program folder and is named after
            // it: for D:\_Talnovio\Library\Wc this gives D:\_Talnovio\Repfiles\Wc.
            string pathToDestReport = Path.Combine(lDInfo.Root.FullName, "_Talnovio", "Repfiles", lDInfo.Name);
            string orgsId = string.Empty;




            // This connection is passed only to the two table checks below; it is built from the
            // same settings every other method uses.
            FbConnectionStringBuilder lFbConnStr = new FbConnectionStringBuilder();
            configConnection(dbTargetFileName, lFbConnStr);
            FbConnection lFbConnection = new FbConnection(lFbConnStr.ToString());
            // With no BASEVERSION table, every file in the zero folder runs against the database.
            // Control goes on either way; if those scripts fail, executeUpdateScripts has already
            // shown its error, and checkDataBaseVersion later refuses the update because the table
            // is still missing.
            if (!DataModel.isExistsTable(lFbConnection, "BASEVERSION"))
            {
                MessageBox.Show("Выбранная база не имеет версии.Нужно выполнить все обновления, начиная с нуля", "ВНИМАНИЕ!",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (executeUpdateScripts(dbTargetFileName, Path.Combine(lFileInfo.DirectoryName, "zero")))
                {
                    MessageBox.Show("Нулевое обновление для выыбранной базы выполнено успешно.", "ВНИМАНИЕ!",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
 
                }
            }

            // Same bootstrap for the DLLVERSION table, using the scripts in the zero_lib folder.
            if (!DataModel.isExistsTable(lFbConnection, "DLLVERSION"))
            {
                MessageBox.Show("Выбранная база не имеет версии DLL.Нужно выполнить все обновления, начиная с нуля", "ВНИМАНИЕ!",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (executeUpdateScripts(dbTargetFileName, Path.Combine(lFileInfo.DirectoryName, "zero_lib")))
                {
                    MessageBox.Show("Нулевое обновление для выыбранной базы DLL выполнено успешно.", "ВНИМАНИЕ!",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                 }
 
           }



            // Generators are reset here, before updateDbFromDir checks versions, so they are reset
            // even when the update is later refused.
            lFbConnStr = setAllGenerators(lFbConnStr);

            // The three local payload folders are the sources; the chosen program folder and the
            // derived reports folder are the targets that get archived and overwritten.
            updateDbFromDir(dbTargetFileName, pathToScripts, pathToLib, libTargetDirName, pathToReports, pathToDestReport);


            // Shown whatever the outcome; success and failure details come from message boxes
            // inside the called methods.
            MessageBox.Show("Операция завершена");
        }
        /// <summary>
        /// For each table name, reads the highest id and sets that table's generator one above it,
        /// using a new connection per table. For example, max(ID_ORDERS) = 57 gives SET GENERATOR
        /// GEN_ORDERS_ID TO 58. Failures of the SET statements are collected and listed together in
        /// one message box rather than stopping the loop.
        /// </summary>
        private FbConnectionStringBuilder setAllGenerators(FbConnectionStringBuilder fbcsbConnect)
        {
            IList<string> lErrors = new List<string>();
            ArrayList lAllTables = getListAllTable();
            for (int i = 0; i < lAllTables.Count; i++)
            {
                // A fresh builder per table; the one built in the last pass is the one returned.
                fbcsbConnect = new FbConnectionStringBuilder();
                configConnection(dbTargetFileName, fbcsbConnect);
                FbConnection lConnect = new FbConnection(fbcsbConnect.ToString());
                // The name is upper-cased once, so the key column (ID_<NAME>) and the generator
                // (GEN_<NAME>_ID) are both built from the upper-case form.
                string newGenValue = getMaxValueIdForTable(lAllTables[i].ToString().ToUpper());
                IList<string> lRowErrors;
                updateRow(lConnect, lAllTables[i].ToString().ToUpper(), newGenValue, out lRowErrors);
                foreach (var rowError in lRowErrors)
                {
                    lErrors.Add(rowError);
                }
            }
            

            StringBuilder lStrB = new StringBuilder();
            // The count is the number of listed tables, including those whose generator statement
            // failed.
            lStrB.AppendLine("Все генераторы всех таблицы установлены (обработано "+lAllTables.Count.ToString()+" таблиц)."); 
            if ((lErrors != null) && (lErrors.Count > 0))
            {
                // Error texts follow the summary line, one line per failed statement.
                lStrB.AppendLine("Всего ошибок " + lErrors.Count.ToString() + " :");
                foreach (var item in lErrors)
                {
                    lStrB.AppendLine(item);
                }
            }
            MessageBox.Show(lStrB.ToString());
            return fbcsbConnect;
        }
        /// <summary>
        /// Returns the distinct table names from SQLFIELDSINFOARRAY (the query groups by tablename,
        /// so each name appears once). An empty result gives an empty list, and setAllGenerators
        /// then only reports 0 tables.
        /// </summary>
        private ArrayList getListAllTable()
        {
            ArrayList rezultAL = new ArrayList();
            ParamValues pValues = new ParamValues();

            FbConnectionStringBuilder lFbConnStr = new FbConnectionStringBuilder();
            configConnection(dbTargetFileName, lFbConnStr);
            FbConnection lFbConnection = new FbConnection(lFbConnStr.ToString());
            FbDataReader lFR = null;
            try
            {
                // The reader comes back through the out argument and may be null, which the check
                // below handles.
                DataModel.configReaderForSelect(lFbConnection, sqltextForGetAllTable, ref pValues, out lFR);

                if (lFR != null)
                {
                    while (lFR.Read())
                    {
                        // Each row adds the TABLENAME column as read by DefaultSqlTxts.getValue,
                        // with an empty string given as the fallback argument.
                        rezultAL.Add(DefaultSqlTxts.getValue(lFR, "TABLENAME", ""));
                    }
                }
            }
            finally
            {
                if (lFR != null)
                {
                    lFR.Close();
                    lFbConnection.Close();
                }
            }
            return rezultAL;
        }

        /// <summary>
        /// Builds "select max(ID_T) from T", so every listed table must have a key column named ID_
        /// followed by the table name. The starting "10000" is replaced by the out argument before
        /// use, so it is never returned.
        /// </summary>
        private string getMaxValueIdForTable(string tablename)
        {
            string rez = "10000";
            ParamValues pValues = new ParamValues();

            FbConnectionStringBuilder lFbConnStr = new FbConnectionStringBuilder();
            configConnection(dbTargetFileName, lFbConnStr);
            FbConnection lFbConnection = new FbConnection(lFbConnStr.ToString());
            DataModel.configReaderForScalar(lFbConnection, "select max(ID_" + tablename + ") from  " + tablename , ref pValues, out rez);

            int val = 0;
            // TryParse leaves val at 0 when the text is empty or not an integer, so an empty table
            // (max is null) gives "1", while max 57 gives "58".
            int.TryParse(rez, out val);
            val++;
            rez = val.ToString();
            return rez;
        }
        /// <summary>
        /// возвращает значение ид организации из базы
        /// </summary>
        /// <returns></returns>
        private string getOrgsId()
        {
            // Organisation data is read from the PROPS table; its EDRPOU value becomes a suffix of
            // the archive folder name.
            string relationsTableName = "PROPS";// таблица с данными организации
            string rez = "10000";
            ParamValues pValues = new ParamValues();
            FbConnectionStringBuilder lFbConnStr = new FbConnectionStringBuilder();
            configConnection(dbTargetFileName, lFbConnStr);
            FbConnection lFbConnection = new FbConnection(lFbConnStr.ToString());
            DataModel.configReaderForScalar(lFbConnection, "select EDRPOU from  " + relationsTableName, ref pValues, out rez);

            // Closed only if the helper left it open.
            if (lFbConnection.State == ConnectionState.Open)
            {
                lFbConnection.Close();
            }
            // Drops pooled connections so no pooled connection stays attached to the database when
            // the archive step copies the .gdb files right after this call.
            FbConnection.ClearAllPools();
            return rez;

        }

        /// <summary>
        /// Runs one SET GENERATOR statement in its own transaction on the given connection, which
        /// must be closed on entry because it is opened here. A failure is added to errors and
        /// rolled back instead of being thrown, so one bad table does not stop setAllGenerators.
        /// </summary>
        private static void updateRow(FbConnection connect, string tablename, string newGenValue, out IList<string> errors)
        {
            errors = new List<string>();
            StringBuilder lsb_sqlText = new StringBuilder();
            lsb_sqlText.Append("SET GENERATOR GEN_" + tablename+"_ID TO " + newGenValue);
            FbCommand lfb_Command = new FbCommand();
            connect.Open();
            // RepeatableRead isolation for this single statement.
            FbTransaction lFbTransAction = connect.BeginTransaction(System.Data.IsolationLevel.RepeatableRead);
            lfb_Command.Connection = connect;
            lfb_Command.Transaction = lFbTransAction;

            lfb_Command.CommandText = lsb_sqlText.ToString(); ;
            try
            {
                // Commit only after the statement succeeds; the catch path rolls back instead.
                lfb_Command.ExecuteNonQuery();
                lFbTransAction.Commit();
            }
            catch (Exception ex)
            {
                errors.Add(ex.Message);
                lFbTransAction.Rollback();
            }
            finally
            {
                // The connection is closed on both paths, so the caller can pass a new one per
                // table.
                connect.Close();
            }

        }




        /// <summary>
        /// Функция обновлений
        /// 
        /// 
        /// 
        /// </summary>
        /// <param name="pathToTrgetDb">Путь к БД-приемнику обновлений</param>
        /// <param name="pathToScripts">папка со скриптами</param>
        /// <param name="pathToSrcLib">папка с длл и exe библиотеками</param>
        /// <param name="pathToDestLib">Папка назначения</param> 
        /// <param name="pathToSrcReport">папка с репортами</param>
        /// <param name="pathToDestReport">Папка назначения</param> 
        private void updateDbFromDir(string pathToTrgetDb,
                                     string pathToScripts, 
                                     string pathToSrcLib, 
                                     string pathToDestLib,
                                     string pathToSrcReport, 
                                     string pathToDestReport)
        {
            // Each stage runs only if the one before it succeeded: version checks, archive
            // folders, backup copies, new files and scripts, then either restore or version
            // stamping.
            bool updateSuccess = true;


            // The three archive paths are filled by formatArchiveNameAndCreateFolders and reused
            // by both the backup and the restore.
            string pathToArchiveLib = string.Empty;
            string pathToArchiveReport = string.Empty;
            string pathToArchiveDb = string.Empty;


            string pathToArchive = string.Empty;

            // For each version table, three values are kept: the version stored in the database,
            // the version the config requires before updating, and the version to write
            // afterwards.
            string dataBaseVersion = string.Empty;
            string updateVersion = string.Empty;
            string NextVersion = string.Empty;

            string dataBaseVersionDLL = string.Empty;
            string updateVersionDLL = string.Empty;
            string NextVersionDLL = string.Empty;

            // --------------------------------------------------------проверка версии базы
            if (!checkDataBaseVersion(pathToTrgetDb, out dataBaseVersion, out updateVersion, out NextVersion))
            {
                // Also reached when BASEVERSION is missing, in which case dataBaseVersion is empty
                // in the message.
                MessageBox.Show("Обновление НЕ ВЫПОЛНЕНО. Текущая версия базы= " + dataBaseVersion +
                                " Версия для обновления = " + updateVersion);
                updateSuccess = false;
            }
            else if (!checkDLLVersion(pathToTrgetDb, out dataBaseVersionDLL, out updateVersionDLL, out NextVersionDLL))
            {
                // The DLL version is checked only after the base version matched.
                MessageBox.Show("Обновление НЕ ВЫПОЛНЕНО. Текущая версия длл для базы= " + dataBaseVersionDLL +
                                " Версия для обновления = " + updateVersionDLL);
                updateSuccess = false;
            }
            else
            {
                // Archive folders are created before any copy, because copyAllFiles does not
                // create destination folders.
                updateSuccess = formatArchiveNameAndCreateFolders(
                                            out pathToArchive,
                                            out pathToArchiveLib,
                                            out pathToArchiveReport,
                                            out pathToArchiveDb);
                if (!updateSuccess)
                {
                    MessageBox.Show("Ошибка при создании резервной копии данных. Нет прав доступа для создания директории.");
                    updateSuccess = false;
                }
                else
                {
                    // архив с библиотекой
                    updateSuccess = copyAllFiles(pathToDestLib, pathToArchiveLib, "*.*");
                    //заархивировать базу
                    updateSuccess &= copyAllFiles(new FileInfo(pathToTrgetDb).DirectoryName,
                                                 pathToArchiveDb,
                                                 "*.gdb");
                    // архив с репортами 
                    updateSuccess &= copyAllFiles(pathToDestReport, pathToArchiveReport, "*.*");
                    // The three backups are combined with &=, so all of them run even if one
                    // fails. copyAllFiles returns false when its source folder is missing, so a
                    // missing reports folder on the target drive is enough to block the update.
                    if (!updateSuccess)
                    {
                        MessageBox.Show("Ошибка при создании резервной копии данных. Выйдите из программы. Перезагрузите компьютер. И попробуйте еще раз.");
                        updateSuccess = false;
                    }
                    else
                    {
                        // Reports and program files are both copied (& does not short-circuit),
                        // while && runs the scripts only if both copies succeeded.
                        updateSuccess = updateReports(pathToSrcReport, pathToDestReport);
                        //обновить файлы программы 
                        updateSuccess &= updateLib(pathToSrcLib, pathToDestLib);
                        // выполнить скрипты обновления базы
                        updateSuccess = updateSuccess && executeUpdateScripts(pathToTrgetDb, pathToScripts);
                        // A file copy or script failure triggers the restore. All three archive folders
                        // are copied back over the live ones.
                        if (!updateSuccess)
                        {
                            // The restore copies back only files that have an archived copy; files
                            // the update added under new names stay in place.
                            updateSuccess = copyAllFiles(pathToArchiveLib, pathToDestLib, "*.*");
                            updateSuccess = copyAllFiles(pathToArchiveReport, pathToDestReport, "*.*");
                            // The archived .gdb files go back into the folder of the target
                            // database.
                            updateSuccess = copyAllFiles(pathToArchiveDb, new FileInfo(pathToTrgetDb).DirectoryName, "*.gdb");
                            MessageBox.Show("Ошибка при выполнении Обновления. Выйдите из программы. Перезагрузите компьютер. И попробуйте еще раз.");
                            updateSuccess = false;
                        }
                        else
                        {
                            //проставить на базе номер версии
                            FbConnectionStringBuilder lFbConnStr = new FbConnectionStringBuilder();
                            // A separate connection for version stamping, opened and closed inside
                            // the two set methods.
                            configConnection(pathToTrgetDb, lFbConnStr);
                            FbConnection lCon = new FbConnection(lFbConnStr.ToString());

                            // TryParse uses the current culture and sets vers to 0 if NextVersion
                            // (the config entry's providerName) does not parse, so the -1 start
                            // value never reaches the database.
                            double vers = -1;
                            double.TryParse(NextVersion, out vers);
                            ParamValues pValues = new ParamValues();
                            // обновим версию базы
                            setVersionInDataBase(vers, ref lCon, ref pValues);

                            // Same parsing rule for the DLL version, taken from the DLLVERSION
                            // entry's providerName.
                            vers = -1;
                            double.TryParse(NextVersionDLL, out vers);
                            pValues = new ParamValues();
                            // обновим версию DLL
                            setVersionDLLInDataBase(vers, ref lCon, ref pValues);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds &lt;exe folder&gt;\archive\&lt;timestamp&gt;[-&lt;orgsId&gt;] with lib, reports
        /// and db subfolders, and returns false if any of them cannot be created. With orgsId
        /// "12345" the root ends in "_ss-12345"; an empty orgsId leaves the timestamp alone.
        /// </summary>
        private bool formatArchiveNameAndCreateFolders(
                                        out string pathToArchive,
                                        out string pathToArchiveLib,
                                        out string pathToArchiveReport,
                                        out string pathToArchiveDb)
        {
            bool rez = true;
            FileInfo lFileInfo = new FileInfo(Application.ExecutablePath);
            // Timestamps are accurate to the second, so two runs within the same second share one
            // archive folder.
            pathToArchive = Path.Combine(lFileInfo.DirectoryName, "archive", GenerateTmpTimeFolder());
            string orgsId = getOrgsId();
            if (!string.IsNullOrEmpty(orgsId))
            {
                pathToArchive = pathToArchive + "-" + orgsId;
            }
            pathToArchiveLib = Path.Combine(pathToArchive, "lib");
            pathToArchiveReport = Path.Combine(pathToArchive, "reports");
            pathToArchiveDb = Path.Combine(pathToArchive, "db");
            // Only directory creation is inside the try; any exception there becomes a false
            // result and the update stops before any copy.
            try
            {
                if (!System.IO.Directory.Exists(pathToArchiveLib))
                {
                    System.IO.Directory.CreateDirectory(pathToArchiveLib);
                }
                if (!System.IO.Directory.Exists(pathToArchiveReport))
                {
                    System.IO.Directory.CreateDirectory(pathToArchiveReport);
                }
                if (!System.IO.Directory.Exists(pathToArchiveDb))
                {
                    System.IO.Directory.CreateDirectory(pathToArchiveDb);
                }
             }
            catch
            {
                rez = false;
            }
            return rez;
        }
        /// <summary>
        /// Local time as year-month-day_hour_minute_second, with every part after the year padded
        /// to two digits, so folder names sort in time order as plain strings.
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
        /// Every connection in this class is configured here: the local server, the given database
        /// file, a fixed account and password, SQL dialect 3 and the WIN1251 character set.
        /// </summary>
        private static void configConnection(string pathToTrgetDb, FbConnectionStringBuilder fbcsbConnect)
        {
            // the database file on the local server
            fbcsbConnect.DataSource = "localhost";
            fbcsbConnect.Database = pathToTrgetDb;
            fbcsbConnect.UserID = "SYSDBA";
            fbcsbConnect.Password = "masterkey";
            fbcsbConnect.Dialect = 3;
            fbcsbConnect.Charset = "WIN1251";
        }
        /// <summary>
        /// обновление fdl - библиотек
        /// </summary>
        /// <param name="pathToSrcLib">путь к источнику</param>
        /// <param name="pathToDestLib">путь к приемнику</param>
        /// <returns>успешность обновлений libs</returns>
        private static bool updateLib(string pathToSrcLib, string pathToDestLib)
        {
            // Copies only the top-level files of the source folder (GetFiles without a search
            // option), overwriting files of the same name; subfolders are not copied.
            return copyAllFiles(pathToSrcLib, pathToDestLib, "*.*");
        }
        /// <summary>
        /// обновление репортов
        /// </summary>
        /// <param name="pathToSrcLib">путь к источнику  - директория с архивами</param>
        /// <param name="pathToDestLib">путь к приемнику - директория на базе</param>
        /// <returns>успешность обновлений libs</returns>
        private static bool updateReports(string pathToSrcLib, string pathToDestLib)
        {
            // Same top-level overwrite copy as updateLib, applied to the report files.
            return copyAllFiles(pathToSrcLib, pathToDestLib, "*.*");
        }

        /// <summary>
        /// Runs every file in the folder as a Firebird script, each on its own connection, in the
        /// order GetFiles returns them; nothing here sorts them. A missing folder returns false
        /// without a message. A connection failure stops the whole run at once, while a script
        /// error is shown and the loop moves on to the next file with the result already false.
        /// </summary>
        private static bool executeUpdateScripts(string pathToTrgetDb, string pathToScripts)
        {
            FbConnectionStringBuilder lFbConnStr = new FbConnectionStringBuilder();
            configConnection(pathToTrgetDb, lFbConnStr);

            bool rez = true;


            DirectoryInfo lFilesDir = new DirectoryInfo(pathToScripts);
            if (lFilesDir.Exists)
            {


                foreach (FileInfo fileI in lFilesDir.GetFiles())
                {
                    // The whole file is read as one text and then split into statements by
                    // FbScript.
                    string lStrSql = fileI.OpenText().ReadToEnd();


                    FbConnection lCon = new FbConnection(lFbConnStr.ToString());
                    try
                    {
                        // Opening first means a bad database location aborts before any statement
                        // of this file runs.
                        lCon.Open();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Нет соединения с базой: проблема с ее местоположением");
                        rez = false;
                        return rez;
                    }
                    FbScript script = new FbScript(lStrSql);
                    script.Parse();
                    FbBatchExecution fbbatch = new FbBatchExecution(lCon);
                    fbbatch.AppendSqlStatements(script);
                    try
                    {
                        // true is the batch's auto-commit argument.
                        fbbatch.Execute(true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Ошибка в тексте файла " + fileI.Name+"\n "+ex.Message);
                        rez = false;
                    }
                    finally
                    {
                        lCon.Close();
                        // Pools are cleared after each file, so the next file starts from a fresh
                        // attachment.
                        FbConnection.ClearAllPools();
                    }
                }
            }
            else
            {
                rez = false;
            }
            return rez;
        }

        /// <summary>
        /// проверка версии базы
        /// </summary>
        /// <param name="pathToTrgetDb">путь к базе - для которой проверяется сделанное обновление</param>
        /// <param name="dataBaseVersion">версия базы - для которой проверяется сделанное обновление</param>
        /// <param name="updateVersion">версия обновляемого приложения которая будет установлена после обновления</param>
        /// <param name="NextVersion">версия после обновления</param>
        /// <returns>успешность обновления - в случае не успешности обновление не производится</returns>
        private static bool checkDataBaseVersion(string pathToTrgetDb, 
                                                out string dataBaseVersion, 
                                                out string updateVersion, 
                                                out string NextVersion)
        {
            bool rez = true;
 
            // The config's connectionStrings section is used as a version store: the BASEVERSION
            // entry's connectionString holds the version the database must have, and its
            // providerName holds the version to write afterwards.
            ConnectionStringSettings c = ConfigurationManager.ConnectionStrings["BASEVERSION"];
            NextVersion = c.ProviderName;
            updateVersion = c.ConnectionString;
            // A false result here means the table is missing; the method returns at once and the
            // caller shows its refusal message.
            dataBaseVersion = getDataBaseVersion(pathToTrgetDb,  out rez);

            if (!rez) return rez;
            double lCfgVersion = -1;
            double lDBVersion = -1;
            // Both sides are compared as numbers, so "12" and "12.0" match. A value that does not
            // parse, such as the empty max of an empty table, becomes 0.
            double.TryParse(updateVersion, out lCfgVersion);
            double.TryParse(dataBaseVersion,out lDBVersion);
            
            // Example: stored 12 and config "12" pass; stored 11 fails, and updateDbFromDir shows
            // both values.
            rez = lDBVersion== lCfgVersion; 


            return rez;
        }

        private static bool checkDLLVersion(string pathToTrgetDb,
                                                out string dataBaseVersion,
                                                out string updateVersion,
                                                out string NextVersion)
        {
            bool rez = true;

            // Same rules as checkDataBaseVersion, but read from the DLLVERSION config entry and
            // the DLLVERSION table.
            ConnectionStringSettings c = ConfigurationManager.ConnectionStrings["DLLVERSION"];
            NextVersion = c.ProviderName;
            updateVersion = c.ConnectionString;
            dataBaseVersion = getDLLVersion(pathToTrgetDb, out rez);

            if (!rez) return rez;
            double lCfgVersion = -1;
            double lDBVersion = -1;
            double.TryParse(updateVersion, out lCfgVersion);
            double.TryParse(dataBaseVersion, out lDBVersion);

            // The DLL stage passes only when the stored and required DLL versions are numerically
            // equal.
            rez = lDBVersion == lCfgVersion;


            return rez;
        }


        /// <summary>
        /// проверка версии базы
        /// </summary>
        /// <param name="pathToTrgetDb">путь к базе - для которой проверяется сделанное обновление</param>
        /// <param name="result">успешность обновления - в случае не успешности обновление не производится</param>
        /// <returns> версия БД</returns>
        private static string getDataBaseVersion(string pathToTrgetDb,out bool result)
        {
            // result stays true unless the table is missing; that case shows its own warning,
            // which comes before the caller's refusal message.
            result = true;
            string lStrVers = string.Empty;
            FbConnectionStringBuilder lFbConnStr = new FbConnectionStringBuilder();
            configConnection(pathToTrgetDb, lFbConnStr);
            FbConnection lCon = new FbConnection(lFbConnStr.ToString());

            if (!DataModel.isExistsTable(lCon, "BASEVERSION"))
            {
                MessageBox.Show("Выбранная база не имеет версии.Нужно выполнить все обновления, начиная с нуля", "ВНИМАНИЕ!",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                lStrVers = string.Empty;
                result = false;
            }
            else
            {

                FbConnection lFbConn = new FbConnection(lFbConnStr.ToString());
                // max() means that if several rows exist, the highest version decides; an empty
                // table yields no value.
                string sqltext = "select max(VERSION) from BASEVERSION";

                ParamValues pValues = new ParamValues();

                DataModel.configReaderForScalar(lFbConn, sqltext, ref pValues, out lStrVers);
                // Clears pools so the reads do not keep the database attached.
                FbConnection.ClearAllPools();
            }
            return lStrVers;
        }

        /// <summary>
        /// проверка версии DLL
        /// </summary>
        /// <param name="pathToTrgetDb">путь к базе - для которой проверяется сделанное обновление</param>
        /// <param name="result">успешность обновления - в случае не успешности обновление не производится</param>
        /// <returns> версия БД</returns>
        private static string getDLLVersion(string pathToTrgetDb, out bool result)
        {
            // Mirror of getDataBaseVersion for the DLLVERSION table, with its own warning text.
            result = true;
            string lStrVers = string.Empty;
            FbConnectionStringBuilder lFbConnStr = new FbConnectionStringBuilder();
            configConnection(pathToTrgetDb, lFbConnStr);
            FbConnection lCon = new FbConnection(lFbConnStr.ToString());

            if (!DataModel.isExistsTable(lCon, "DLLVERSION"))
            {
                MessageBox.Show("Выбранная база не имеет версии длл в базе.Нужно выполнить все обновления, начиная с нуля", "ВНИМАНИЕ!",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                lStrVers = string.Empty;
                result = false;
            }
            else
            {
            
            FbConnection lFbConn = new FbConnection(lFbConnStr.ToString());
            // The highest stored DLL version decides, as in the base version read.
            string sqltext = "select max(VERSION) from DLLVERSION";

            ParamValues pValues = new ParamValues();

            DataModel.configReaderForScalar(lFbConn, sqltext, ref pValues,out lStrVers);
            FbConnection.ClearAllPools();
            }
            return lStrVers;
 
        }

        /// <summary>
        /// Two separate transactions: first all BASEVERSION rows are deleted, then one row is
        /// inserted with the version and today's date. Each commits only when executeModifySql
        /// returns true. If both succeed, the table holds exactly one row.
        /// </summary>
        private static string setVersionInDataBase(double max, ref FbConnection con, ref ParamValues paramValues)
        {

            string sqltext = @"delete from BASEVERSION";
            con.Open();
            FbTransaction lFbTransAction = con.BeginTransaction();

            if (DataModel.executeModifySql(ref con, ref lFbTransAction, sqltext, ref paramValues))
            {
                lFbTransAction.Commit();
            }
            con.Close();
            FbConnection.ClearPool(con);
            // Invariant culture keeps a dot as the decimal mark, so 12.5 is written as 12.5 and
            // not 12,5, which would split the VALUES list.
            string rez = max.ToString(System.Globalization.CultureInfo.InvariantCulture);
           
            // The date literal uses ToShortDateString, so its format follows the current culture
            // of the machine.
            sqltext = "insert into BASEVERSION (VERSION,DATEUPDATE) values(" + rez + ",'" + DateTime.Now.Date.ToShortDateString() + "')";
            con.Open();
            lFbTransAction = con.BeginTransaction();

            if (DataModel.executeModifySql(ref con, ref lFbTransAction, sqltext, ref paramValues))
            {
                lFbTransAction.Commit();
            }
            con.Close();
            FbConnection.ClearPool(con);
           return rez;
        }

        /// <summary>
        /// Same delete-then-insert sequence as setVersionInDataBase, applied to DLLVERSION.
        /// </summary>
        private static string setVersionDLLInDataBase(double max, ref FbConnection con, ref ParamValues paramValues)
        {

            string sqltext = @"delete from DLLVERSION";
            con.Open();
            FbTransaction lFbTransAction = con.BeginTransaction();

            if (DataModel.executeModifySql(ref con, ref lFbTransAction, sqltext, ref paramValues))
            {
                lFbTransAction.Commit();
            }
            con.Close();
            FbConnection.ClearPool(con);
            // Invariant formatting for the same reason as in the base version insert.
            string rez = max.ToString(System.Globalization.CultureInfo.InvariantCulture);

            sqltext = "insert into DLLVERSION (VERSION,DATEUPDATE) values(" + rez + ",'" + DateTime.Now.Date.ToShortDateString() + "')";
            con.Open();
            lFbTransAction = con.BeginTransaction();

            if (DataModel.executeModifySql(ref con, ref lFbTransAction, sqltext, ref paramValues))
            {
                lFbTransAction.Commit();
            }
            con.Close();
            FbConnection.ClearPool(con);
            return rez;
        }
        /// <summary>
        /// функция копирует все файлы из директории в директорию
        /// при этом перезаписывает старые сданными
        /// </summary>
        /// <param name="pathToSrcLib">исходная директория</param>
        /// <param name="pathToDestLib">ресельная директория</param>
        /// <returns>успешность обновления</returns>
        private static bool copyAllFiles(string pathToSrcLib, string pathToDestLib, string filepattern)
        {
            // Returns false when the source folder does not exist. Otherwise it copies each
            // top-level file matching the pattern (for example "*.gdb" for the database backup),
            // overwriting existing ones. The first failed copy, including a missing destination
            // folder, ends the loop with false, and files already copied stay in place.
            bool rez = true;
            DirectoryInfo lLibDir = new DirectoryInfo(pathToSrcLib);
            if (lLibDir.Exists)
            {
                try
                {
                    foreach (FileInfo fileI in lLibDir.GetFiles(filepattern))
                    {
                        string lTargetFileName = System.IO.Path.Combine(pathToDestLib, fileI.Name);
                        // true allows overwriting, which the update, the backup and the restore
                        // all need.
                        fileI.CopyTo(lTargetFileName, true);
                    }
                }
                catch {
                    rez = false;
                }
            }
            else
            {
                rez = false;
            }
            return rez;
        }


        /// <summary>
        /// выбор файла 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Database file browse handler; any file type is accepted.
            dlg.DefaultExt = ".*";
            dlg.Filter = "All files|*.*";

            DialogResult lDlgResult = dlg.ShowDialog();
            // Both OK and Yes are treated as a confirmed choice.
            if (lDlgResult == DialogResult.OK || lDlgResult == DialogResult.Yes)
            {
                // The path is stored and shown before the existence check, so button1_Click
                // accepts it even when the file is not there.
                dbTargetFileName = dlg.FileName;
                txtDbFilePath.Text = dbTargetFileName;
                FileInfo _fileInfo = new FileInfo(dbTargetFileName);
                if (_fileInfo.Exists)
                {
                    DirectoryInfo lBase = new DirectoryInfo(_fileInfo.DirectoryName);
                    if (lBase.Exists)
                    {
                        string lName1 = lBase.Name;
                        string lName2 = lBase.Parent.Name;
                        string lName3 = lBase.Root.Name;



                        // The folder is recorded only for a file that exists.
                        dbTargetDirName = _fileInfo.DirectoryName;
                    }

                }
            }
        }

        /// <summary>
        /// Program browse handler. Only the folder of the chosen file matters later, so picking any
        /// file inside the program folder selects it.
        /// </summary>
        private void btnLibDir_Click(object sender, EventArgs e)
        {
            dlg.DefaultExt = ".*";
            dlg.Filter = "All files|*.*";

            DialogResult lDlgResult = dlg.ShowDialog();
            if (lDlgResult == DialogResult.OK || lDlgResult == DialogResult.Yes)
            {
                libTargetFileName = dlg.FileName;
                txtLibFileName.Text = libTargetFileName;
                FileInfo _fileInfo = new FileInfo(libTargetFileName);
                if (_fileInfo.Exists)
                {
                    DirectoryInfo lBase = new DirectoryInfo(_fileInfo.DirectoryName);
                    if (lBase.Exists)
                    {
                        string lName1 = lBase.Name;
                        string lName2 = lBase.Parent.Name;
                        string lName3 = lBase.Root.Name;



                        // Set only when the file and its folder exist, which is what the update
                        // button checks.
                        libTargetDirName = _fileInfo.DirectoryName;
                    }

                }
            }
        }
        /// <summary>
        /// иницилизация компоненты и установка пути на стандарнтный файл локальной базы
        /// </summary>
        public MainForm()
            : base()
        {
            // Components are created first because FillPaths writes into the text boxes.
            InitializeComponent();
            bool filPat = false;
            // Drives are probed in the order D, C, E; the first drive that holds the database file
            // wins, and the result for E is not checked.
            string lStrPath = @"D:\";
            filPat = FillPaths(lStrPath);
            if (!filPat)
            {
                lStrPath = @"C:\";
                filPat = FillPaths(lStrPath);
                if (!filPat)
                {
                    lStrPath = @"E:\";
                    FillPaths(lStrPath);
                }
            }
        }
        /// <summary>
        /// заполняем пути по умочанию
        /// </summary>
        /// <param name="DiskName"></param>
        /// <returns></returns>
        private bool FillPaths(string DiskName)
        {
            // Returns true as soon as the database file exists on the drive, even if the program
            // file is missing. In that case the program text box still shows the expected path,
            // but libTargetDirName stays unset and the update button refuses to run.
            bool rez = false;
            string dbPath = DiskName + TmplDbTargetFileName;
            FileInfo _fileInfo = new FileInfo(dbPath);
            if (_fileInfo.Exists)
            {
                dbTargetFileName = dbPath;
                txtDbFilePath.Text = dbTargetFileName;

                // база проверена ищем программу
                libTargetFileName = DiskName + TmplLibTargetFileName;
                // The expected program path is shown whether or not the file exists.
                txtLibFileName.Text = libTargetFileName;
                FileInfo lLibEXEFileInfo = new FileInfo(libTargetFileName);
                if (lLibEXEFileInfo.Exists)
                {
                    DirectoryInfo lLibDir = new DirectoryInfo(lLibEXEFileInfo.DirectoryName);
                    if (lLibDir.Exists)
                    {
                        string lName1 = lLibDir.Name;
                        string lName2 = lLibDir.Parent.Name;
                        string lName3 = lLibDir.Root.Name;



                        // The program folder becomes the target for the file copy and the source
                        // of the reports folder name.
                        libTargetDirName = lLibEXEFileInfo.DirectoryName;
                    }
                }
                rez = true;
            }

            return rez;

        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The title shows each version range as the connectionString value (current version)
            // to the providerName value (next version).
            ConnectionStringSettings c = ConfigurationManager.ConnectionStrings["BASEVERSION"];
            string NextVersion = c.ProviderName;
            string updateVersion = c.ConnectionString;
            this.Text = "Обновление БАЗЫ от версии "+updateVersion + " до " + NextVersion;

             c = ConfigurationManager.ConnectionStrings["DLLVERSION"];
             NextVersion = c.ProviderName;
            updateVersion = c.ConnectionString;
            // The DLL range is appended to the same title.
            this.Text = this.Text + " и DLL от  " + updateVersion + " до " + NextVersion;
        }
    }
}
