/*
 * Archives a year of a Firebird database by running the external gbak tool and a COM
 * FileSystemObject, with ArchivConst carrying every path and name the steps share. CopyDB copies
 * the live database file into the temporary folder, and BackupDB writes a gbak backup named backDB
 * there. ReateDB restores that backup as a new database in the archive folder's year subfolder.
 * CleanDB runs statements from cleanDB.dat against the live database, backs it up and restores it
 * over itself, then deletes backDB and the temporary copy. RegisterArchivedBase records the year's
 * archived path in the REGISTREDBD table of the administration database, and each step logs its
 * progress and returns false for the failures it checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Talnovio.SimpleReport;
using Talnovio.ManagerMainWindow;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ProgressBar;
using Talnovio.ManagerCoordination;
using Scripting;
using System.Diagnostics;
using System.IO;
using Talnovio.SystemFunctions;
using Talnovio.ManagerAutorisation;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.Archiving;
using System.Windows.Forms;

namespace Talnovio.Archivator
{
    /// <summary>
    /// Stateless holder of the archiving steps; each method reads its paths from the ArchivConst
    /// argument and relies on folders or files left by other steps, such as the archive folder made
    /// by CopyDB or the backDB file made by a backup.
    /// </summary>
    public class Archivator
    {
        /// <summary>
        /// метод копирует БД во временную папку
        /// </summary>
        public static bool CopyDB(TxtProtocolSystem configProtocol, ArchivConst archivConst)
        {
           // Each protocol entry carries the current time, an action text and a status text; the
           // closing entry of a step is written only when that step succeeds.
           configProtocol.writeProtocol(System.DateTime.Now, "начало копирования БД", "выполнено");

            // FileSystemObject comes from the Scripting COM library; every existence check, folder
            // creation, copy and delete in this class goes through it.
            FileSystemObject fso = new FileSystemObject();

            // если нет папки для архива - создадим ее
            bool folderExists = fso.FolderExists(archivConst.GetPathToDBDir()
                + archivConst.NameArchivDir);

            // The archive folder sits next to the database file: with PathToDB C:\Data\base.fdb
            // and NameDB base.fdb, GetPathToDBDir gives C:\Data\, so NameArchivDir Archiv yields
            // C:\Data\Archiv. ReateDB later creates its year folder inside it with a single
            // CreateFolder call, which works only if this folder already exists.
            if (!folderExists)
            {
                fso.CreateFolder(archivConst.GetPathToDBDir()
                    + archivConst.NameArchivDir);
            }

            // если нет папки для временной БД - создадим ее
            folderExists = fso.FolderExists(archivConst.PathToArchivDB);

            if (!folderExists)
                fso.CreateFolder(archivConst.PathToArchivDB);

            // The destination ends in a backslash, so the file is copied into the folder under its
            // own name, and the true flag overwrites a copy left there before.
            fso.CopyFile(archivConst.PathToDB
                , archivConst.PathToArchivDB + "\\", true);

            // The check looks for NameDB inside the temporary folder, so it succeeds only when
            // NameDB equals the file name at the end of PathToDB.
            bool fileExists = fso.FileExists(archivConst.PathToArchivDB + "\\" + archivConst.NameDB);

            if (!fileExists)
            {
                 configProtocol.writeProtocol(System.DateTime.Now, "копирования БД", "файл не создан ошибка");
                return false;
            }

            configProtocol.writeProtocol(System.DateTime.Now, "конец копирования БД", "выполнено");

            return true;
        }

        /// <summary>
        /// заключает аргумент командной строки в кавычки
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Wraps a value in double quotes for the gbak command line and turns each inner quote
            // into backslash-quote, so ab"c becomes "ab\"c"; null becomes "" so a missing user
            // name or password still yields an empty quoted argument.
            return "\"" + (value ?? string.Empty).Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// метод делает бэкап БД во временной папке
        /// </summary>
        public static bool BackupDB(TxtProtocolSystem configProtocol, ArchivConst archivConst)
        {
            configProtocol.writeProtocol(System.DateTime.Now, "начало бэкапа БД", "выполнено");

            FileSystemObject fso = new FileSystemObject();

            // если старый бэкап есть - удаляем его 
            bool fileExists = fso.FileExists(@"mybackup.txt");

            // gbak's -y switch sends its messages to mybackup.txt, and a file from a previous run
            // is deleted so the check after the run reads only this run's output. The name is
            // relative and resolves against the process's current working directory.
            if (fileExists)
            {
                fso.DeleteFile(@"mybackup.txt");
            }

            // An older backDB is removed first, so the existence check after gbak exits shows that
            // this run produced the file.
            fileExists = fso.FileExists(archivConst.PathToArchivDB + "\\backDB");

            if (fileExists)
            {
                fso.DeleteFile(archivConst.PathToArchivDB + "\\backDB");
            }

            TalnovioConfigInfo configInfo = new TalnovioConfigInfo();

            MainWindowManagerSystem managerSystem = new MainWindowManagerSystem();

            // ReadConfigFile fills configInfo, whose database user name and password are passed to
            // gbak below.
            managerSystem.ReadConfigFile(ref configInfo);

            // делаем бэкап БД отдельной программой через командную строку
            ProcessStartInfo procInfo = new ProcessStartInfo();

            // -b makes gbak back up PathToDB, the live database rather than the temporary copy,
            // into backDB inside the temporary folder.
            procInfo.Arguments = "-user "
                + QuoteArgument(configInfo.configInfoDB.userName)
                + " -pas " + QuoteArgument(configInfo.configInfoDB.password)
                + " -b " + QuoteArgument(archivConst.PathToDB)
                + " " + QuoteArgument(archivConst.PathToArchivDB + "\\backDB")
                + " -y mybackup.txt";

            procInfo.FileName = archivConst.PathToGBAK;

            //не использовать оболочку ОС для запуска GBAK.EXE
            procInfo.UseShellExecute = false;

            //окно запущенного приложения не показывается
            procInfo.CreateNoWindow = true;

            // WaitForExit blocks until gbak finishes, so the output file and backDB are complete
            // before they are checked; the exit code is not read, and success is judged from the
            // files alone.
            Process p = Process.Start(procInfo);

            p.WaitForExit();

            fileExists = fso.FileExists(archivConst.PathToArchivDB + "\\backDB");

            if (!fileExists)
            {
                configProtocol.writeProtocol(System.DateTime.Now, "бэкап БД", "файл не создан ошибка");
                return false;
            }

            // A non-empty first line in the gbak output file counts as failure, while an empty
            // file means success. The file has to exist here, otherwise the StreamReader
            // constructor throws FileNotFoundException.
            StreamReader backupDB = new StreamReader("mybackup.txt");

            string str = backupDB.ReadLine();

            if (!string.IsNullOrEmpty(str))
            {
                configProtocol.writeProtocol(System.DateTime.Now, "бэкап БД", "ошибка");
                return false;
            }

            backupDB.Close();

            configProtocol.writeProtocol(System.DateTime.Now, "конец бэкапа БД", "выполнено");

            return true;
        }

        /// <summary>
        /// метод восстанавливает БД из бэкапа в папку архива за год
        /// </summary>
        public static bool ReateDB(TxtProtocolSystem configProtocol, ArchivConst archivConst)
        {
            configProtocol.writeProtocol(System.DateTime.Now, "начало восстановления БД", "выполнено");

            FileSystemObject fso = new FileSystemObject();

            // Builds the year folder as database folder + NameArchivDir + "\" + YearDB; only this
            // last level is created, so the archive folder made by CopyDB must already exist.
            bool folderExists = fso.FolderExists(archivConst.GetPathToDBDir()
                + archivConst.NameArchivDir + "\\" + archivConst.YearDB);

            if (!folderExists)
            {
                fso.CreateFolder(archivConst.GetPathToDBDir()
                    + archivConst.NameArchivDir + "\\" + archivConst.YearDB);
            }

            TalnovioConfigInfo configInfo = new TalnovioConfigInfo();

            MainWindowManagerSystem managerSystem = new MainWindowManagerSystem();

            managerSystem.ReadConfigFile(ref configInfo);

            // если старый файл есть - удаляем его
            bool fileExists = fso.FileExists("myreate.txt");

            if (fileExists)
            {
                fso.DeleteFile("myreate.txt");
            }

            ProcessStartInfo procInfo = new ProcessStartInfo();

            // -c makes gbak create a new database from backDB at the year folder plus NameDB, the
            // same path that RegisterArchivedBase later stores.
            procInfo.Arguments = "-user "
                + QuoteArgument(configInfo.configInfoDB.userName)
                + " -pas " + QuoteArgument(configInfo.configInfoDB.password)
                + " -c " + QuoteArgument(archivConst.PathToArchivDB + "\\backDB")
                + " " + QuoteArgument(archivConst.GetPathToDBDir()
                + archivConst.NameArchivDir
                + "\\" + archivConst.YearDB
                + "\\" + archivConst.NameDB)
                + " -y myreate.txt";

            procInfo.FileName = archivConst.PathToGBAK;

            //не использовать оболочку ОС для запуска GBAK.EXE
            procInfo.UseShellExecute = false;

            //окно запущенного приложения не показывается
            procInfo.CreateNoWindow = true;

            Process p = Process.Start(procInfo);

            p.WaitForExit();

            // Success needs both the restored file at the year path and an empty first line in
            // myreate.txt.
            fileExists = fso.FileExists(archivConst.GetPathToDBDir()
                + archivConst.NameArchivDir + "\\"
                + archivConst.YearDB + "\\" + archivConst.NameDB);

            if (!fileExists)
            {
                configProtocol.writeProtocol(System.DateTime.Now, "восстановление БД", "файл не создан ошибка");
                return false;
            }

            StreamReader reateDB = new StreamReader("myreate.txt");

            string str = reateDB.ReadLine();

            if (!string.IsNullOrEmpty(str))
            {
                configProtocol.writeProtocol(System.DateTime.Now, "восстановление БД", "ошибка");
                return false;
            }

            reateDB.Close();

            configProtocol.writeProtocol(System.DateTime.Now, "конец восстановления БД", "выполнено");
            return true;
        }
        
        /// <summary>
        /// метод для удаления данных из БД,
        /// и делает бэкап в место БД
        /// </summary>
        public static bool CleanDB(TxtProtocolSystem configProtocol, ArchivConst archivConst)
        {
           configProtocol.writeProtocol(System.DateTime.Now, "начало удаления данных из БД", "выполнено");

            TalnovioConfigInfo configInfo = new TalnovioConfigInfo();

            MainWindowManagerSystem managerSystem = new MainWindowManagerSystem();

            managerSystem.ReadConfigFile(ref configInfo);


            // заранее создаем подключение к БД
            FbConnectionStringBuilder connectionStringBuilder = new FbConnectionStringBuilder();
            // The statements run against configInfoDB.path from the config file, while the backup
            // and restore below work on PathToDB, so the two must name the same database for the
            // cleaned data to be what gets restored.
            connectionStringBuilder.Database = configInfo.configInfoDB.path;
            connectionStringBuilder.UserID = configInfo.configInfoDB.userName;
            connectionStringBuilder.Password = configInfo.configInfoDB.password;
            // SQL dialect 3 governs how the script statements are parsed, for example double
            // quotes mark identifiers.
            connectionStringBuilder.Dialect = 3;

            FbConnection fbConnection =
                new FbConnection(connectionStringBuilder.ToString());

            // A failed open is only logged and execution continues; the first script statement
            // then fails on the unopened connection, which ends the method with false.
            try
            {
                fbConnection.Open();
            }
            catch (Exception)
            {
               configProtocol.writeProtocol(System.DateTime.Now, "соединения с БД", "ошибка");
            }

            FbCommand command = new FbCommand();

            // cleanDB.dat is read relative to the working directory, one complete statement per
            // line, and reading stops at end of file or at a line that is exactly "end". With
            // lines "delete from A", "end", "delete from B" only the first runs; an empty file
            // gives no statements and the method goes straight to the backup.
            StreamReader script = new StreamReader("cleanDB.dat");

            ArrayList arrScript = new ArrayList();

            string str = script.ReadLine();

            while (str != null && str != "end")
            {
                arrScript.Add(str);
                str = script.ReadLine();
            }

            script.Close();

            // Statements run one by one in file order on the same connection; the first failing
            // one is logged with its text, and the method returns false without the backup and
            // restore.
            for (int j = 0; j < arrScript.Count; j++)
            {
                command.CommandText = arrScript[j].ToString();
                command.Connection = fbConnection;

                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception)
                {

                   configProtocol.writeProtocol(System.DateTime.Now, "скрипт "
                        + arrScript[j].ToString(), "ошибка");

                    // The message box blocks until the user dismisses it, so the caller receives
                    // false only after that.
                    MessageBox.Show("Ошибка в тексте запроса, обратитесь к администратору");
                    return false;
                }
                configProtocol.writeProtocol(System.DateTime.Now, "скрипт "
                    + arrScript[j].ToString(), "выполнен");
            }

            fbConnection.Close();
            // Closing alone returns the connection to the pool; ClearAllPools drops the pooled
            // attachments so none still holds the database file that the restore below replaces.
            FbConnection.ClearAllPools();

            configProtocol.writeProtocol(System.DateTime.Now, "конец удаления данных из БД", "выполнено");

           configProtocol.writeProtocol(System.DateTime.Now, "начало бэкапа БД", "выполнено");

            FileSystemObject fso = new FileSystemObject();

            // если старый бэкап есть - удаляем его 
            bool fileExists = fso.FileExists(@"mybackup.txt");

            if (fileExists)
            {
                fso.DeleteFile(@"mybackup.txt");
            }

            // This backup repeats the BackupDB steps with the same backDB name and output file, so
            // it overwrites any backDB already in the temporary folder.
            fileExists = fso.FileExists(archivConst.PathToArchivDB + "\\backDB");

            if (fileExists)
            {
                fso.DeleteFile(archivConst.PathToArchivDB + "\\backDB");
            }

            // делаем бэкап БД отдельной программой через командную строку
            ProcessStartInfo procInfo = new ProcessStartInfo();

            procInfo.Arguments = "-user "
                + QuoteArgument(configInfo.configInfoDB.userName)
                + " -pas " + QuoteArgument(configInfo.configInfoDB.password)
                + " -b " + QuoteArgument(archivConst.PathToDB)
                + " " + QuoteArgument(archivConst.PathToArchivDB + "\\backDB")
                + " -y mybackup.txt";

            procInfo.FileName = archivConst.PathToGBAK;

            //не использовать оболочку ОС для запуска GBAK.EXE
            procInfo.UseShellExecute = false;

            //окно запущенного приложения не показывается
            procInfo.CreateNoWindow = true;

            Process p = Process.Start(procInfo);

            p.WaitForExit();

            fileExists = fso.FileExists(archivConst.PathToArchivDB + "\\backDB");

            if (!fileExists)
            {
                configProtocol.writeProtocol(System.DateTime.Now, "бэкап БД", "файл не создан ошибка");
                return false;
            }

            StreamReader backupDB = new StreamReader("mybackup.txt");

            str = backupDB.ReadLine();

            if (!string.IsNullOrEmpty(str))
            {
                configProtocol.writeProtocol(System.DateTime.Now, "бэкап БД", "ошибка");
                return false;
            }

            backupDB.Close();

           configProtocol.writeProtocol(System.DateTime.Now, "конец бэкапа БД", "выполнено");

            configProtocol.writeProtocol(System.DateTime.Now, "начало восстановления БД", "выполнено");

            // если старый файл есть - удаляем его
            fileExists = fso.FileExists(@"myreate.txt");

            if (fileExists)
            {
                fso.DeleteFile(@"myreate.txt");
            }

            ProcessStartInfo procInfo1 = new ProcessStartInfo();

            // -r makes gbak replace the database at PathToDB with the restore of the backup just
            // taken from it, so the live file is rewritten from the cleaned data, whereas
            // ReateDB's -c writes a separate new file.
            procInfo1.Arguments = "-user "
                + QuoteArgument(configInfo.configInfoDB.userName)
                + " -pas " + QuoteArgument(configInfo.configInfoDB.password)
                + " -r " + QuoteArgument(archivConst.PathToArchivDB + "\\backDB")
                + " " + QuoteArgument(archivConst.PathToDB)
                + " -y myreate.txt";

            procInfo1.FileName = archivConst.PathToGBAK;

            //не использовать оболочку ОС для запуска GBAK.EXE
            procInfo1.UseShellExecute = false;

            //окно запущенного приложения не показывается
            procInfo1.CreateNoWindow = true;

            Process p1 = Process.Start(procInfo1);

            p1.WaitForExit();

            // PathToDB exists before the restore as well, so this check passes even then, and the
            // myreate.txt check below is what reports a failed restore.
            fileExists = fso.FileExists(archivConst.PathToDB);

            if (!fileExists)
            {
                configProtocol.writeProtocol(System.DateTime.Now, "восстановление БД", "файл не создан ошибка");
                return false;
            }

            StreamReader reateDB = new StreamReader("myreate.txt");

            str = reateDB.ReadLine();

            if (!string.IsNullOrEmpty(str))
            {
                configProtocol.writeProtocol(System.DateTime.Now, "восстановление БД", "ошибка");
                return false;
            }

            reateDB.Close();

            configProtocol.writeProtocol(System.DateTime.Now, "конец восстановления БД", "выполнено");

          configProtocol.writeProtocol(System.DateTime.Now, "начало удаления бэкапа", "выполнено");

            // Cleanup runs only after every step succeeded; on any earlier false return, backDB
            // and the temporary copy made by CopyDB stay in the temporary folder.
            fso.DeleteFile(archivConst.PathToArchivDB + "\\backDB");

           configProtocol.writeProtocol(System.DateTime.Now, "конец удаления бэкапа", "выполнено");

           configProtocol.writeProtocol(System.DateTime.Now, "начало удаления временной БД", "выполнено");

            // This is the copy CopyDB placed in the temporary folder, so CleanDB expects CopyDB to
            // have run; FileSystemObject.DeleteFile raises an error when the file is missing.
            fso.DeleteFile(archivConst.PathToArchivDB + "\\" + archivConst.NameDB);

           configProtocol.writeProtocol(System.DateTime.Now, "конец удаления временной БД", "выполнено");

            return true;
        }

        /// <summary>
        /// метод регистрирует архивную БД года в списке баз (REGISTREDBD) базы администрирования
        /// </summary>
        public static bool RegisterArchivedBase(TxtProtocolSystem configProtocol, ArchivConst archivConst)
        {
            configProtocol.writeProtocol(System.DateTime.Now, "начало регистрации архивной БД", "выполнено");

            ManagerConnectionSystem admConnection = null;
            // ConfigManagerConnectionForDataBase fills admConnection by reference for the "ADM"
            // database, and getNewOpenConnection returns either an open connection or null, which
            // is checked below.
            ManagerConnectionSystem.ConfigManagerConnectionForDataBase(ref admConnection, "ADM");
            ArrayList errors = new ArrayList();
            FbConnection fbConnection = admConnection.getNewOpenConnection(ref errors);
            if (fbConnection == null)
            {
                configProtocol.writeProtocol(System.DateTime.Now, "соединения с БД администрирования", "ошибка");
                return false;
            }
            try
            {
                // gen_id advances GEN_REGISTREDBD_ID by one to give the new row id, and the path
                // and year are passed as parameters, so path characters need no escaping in the
                // SQL text.
                FbCommand command = new FbCommand("insert into REGISTREDBD (ID_REGISTREDBD, PATHDB, YEARDB) values (gen_id(GEN_REGISTREDBD_ID, 1), @PATHDB, @YEARDB)", fbConnection);
                command.Parameters.Add("@PATHDB", FbDbType.VarChar).Value = archivConst.GetPathToDBDir()
                    + archivConst.NameArchivDir + "\\" + archivConst.YearDB + "\\" + archivConst.NameDB;
                // YearDB must be a decimal integer; int.Parse throws FormatException on other
                // text, which the catch turns into a logged error and false.
                command.Parameters.Add("@YEARDB", FbDbType.Integer).Value = int.Parse(archivConst.YearDB);
                command.ExecuteNonQuery();
            }
            catch (Exception)
            {
                configProtocol.writeProtocol(System.DateTime.Now, "регистрации архивной БД", "ошибка");
                return false;
            }
            finally
            {
                // The finally block closes the connection on both success and failure, before the
                // closing log entry is written.
                fbConnection.Close();
            }

            configProtocol.writeProtocol(System.DateTime.Now, "конец регистрации архивной БД", "выполнено");
            return true;
        }
    }

    /// <summary>
    /// Settings object shared by all Archivator steps; every member is a string with a get/set
    /// pair, and only GetPathToDBDir derives a value.
    /// </summary>
    public class ArchivConst
    {
        /// <summary>
        /// NameDB must be the file name that ends PathToDB, because GetPathToDBDir cuts it out and
        /// the copy and restore steps append it to other folders.
        /// </summary>
        private string nameDB;          // псевдноним 

        /// <summary>
        /// псевдноним
        /// </summary>
        public string NameDB
        {
            get { return nameDB; }
            set { nameDB = value; }
        }

        private string nameArchiv;      // имя архива

        /// <summary>
        /// имя архива
        /// </summary>
        public string NameArchiv
        {
            get { return nameArchiv; }
            set { nameArchiv = value; }
        }

        /// <summary>
        /// Used both as a folder name under the archive folder and, in RegisterArchivedBase, parsed
        /// as an integer.
        /// </summary>
        private string yearDB;

        /// <summary>
        /// год в папке где лежит архив БД
        /// </summary>
        public string YearDB
        {
            get { return yearDB; }
            set { yearDB = value; }
        }

        private string pathToRar;       // путь к RAR

        /// <summary>
        /// путь к RAR
        /// </summary>
        public string PathToRar
        {
            get { return pathToRar; }
            set { pathToRar = value; }
        }

        private string nameArchivDir;   // имя папки для архива

        /// <summary>
        /// имя папки для архива
        /// </summary>
        public string NameArchivDir
        {
            get { return nameArchivDir; }
            set { nameArchivDir = value; }
        }

        private string pathToGBAK;      // путь к GBAK.exe

        /// <summary>
        /// путь к GBAK.exe
        /// </summary>
        public string PathToGBAK
        {
            get { return pathToGBAK; }
            set { pathToGBAK = value; }
        }

        /// <summary>
        /// Full path to the live database file: source for CopyDB and BackupDB, and the file
        /// replaced by the restore in CleanDB.
        /// </summary>
        private string pathToDB;        // путь к БД

        /// <summary>
        /// путь к БД
        /// </summary>
        public string PathToDB
        {
            get { return pathToDB; }
            set { pathToDB = value; }
        }

        /// <summary>
        /// Folder path without a trailing separator; the steps append "\backDB" or "\" plus NameDB
        /// to it.
        /// </summary>
        private string pathToArchivDB;  // путь к времянке

        /// <summary>
        /// путь к временному файлу архива
        /// </summary>
        public string PathToArchivDB
        {
            get { return pathToArchivDB; }
            set { pathToArchivDB = value; }
        }

        /// <summary>
        /// получить путь к папке БД
        /// </summary>
        public string GetPathToDBDir()
        {
            // Removes the first occurrence of NameDB from PathToDB, so C:\Data\base.fdb with
            // NameDB base.fdb gives C:\Data\ with the trailing backslash kept and callers append
            // folder names directly. If NameDB does not occur, IndexOf returns -1 and Remove
            // throws ArgumentOutOfRangeException; if NameDB also appears earlier in the path, that
            // earlier occurrence is the one removed.
            return pathToDB.Remove(pathToDB.IndexOf(nameDB), nameDB.Length);
        }

        private string pathToAdminDB;   // путь к БД с псевдонимом adminBaseDB

        /// <summary>
        /// путь к БД c псевдонимом adminBaseDB
        /// </summary>
        public string PathToAdminDB
        {
            get { return pathToAdminDB; }
            set { pathToAdminDB = value; }
        }
    }
}
