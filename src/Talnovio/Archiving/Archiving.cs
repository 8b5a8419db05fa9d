/*
 * Packs database files into RAR archives by running an external rar executable and reports
 * progress to a text protocol. The full overload used by the archiving form makes sure the archive
 * folders exist and checks that the rar path points to an existing file. It then builds rar
 * arguments from the paths held in ArchivConst, starts rar and blocks until it exits. After that
 * it reports success or failure by whether the expected archive file now exists.
 */
using System;
using Talnovio.SystemFunctions;
using Talnovio.Archivator;
using Scripting;
using System.Diagnostics;
using System.Windows.Forms;

namespace Talnovio.Archiving
{
    public class Archiving
    {
        private enum POWEROFCOMPRESSION
        {
            NOCOMPR,
            LOWCOMPR,
            NORMALCOMPR,
            HIGHCOMPR,
            MAXCOMPR
        }

        public enum TYPEOFCOMPRESSION
        {
            ALLINONE,
            EACHSINGLY
        }

        public static bool ArchivDB(TxtProtocolSystem configProtocol, ArchivConst archivConst, int tomSize, TYPEOFCOMPRESSION t1)
        {

            return false;
        }

        public static bool ArchivDB(TxtProtocolSystem configProtocol, ArchivConst archivConst)
        {
            //response msg
            configProtocol.writeProtocol(DateTime.Now, "начало архивирования БД", "выполнено");

            IFileSystem3 fs = new FileSystemObject();


            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            // The rar "a" command adds the database file to the named archive; both paths are
            // joined from the archive folder and wrapped by QuoteArgument so spaces in them
            // survive.
            processStartInfo.Arguments = " a " + QuoteArgument(archivConst.PathToArchivDB + @"\" + archivConst.NameArchiv) + " " + QuoteArgument(archivConst.PathToArchivDB + @"\" + archivConst.NameDB);
            processStartInfo.FileName = archivConst.PathToRar;
            processStartInfo.UseShellExecute = false;
            processStartInfo.CreateNoWindow = true;

            Process p = Process.Start(processStartInfo);
            // Blocks the calling thread until rar finishes, so the file check below sees the
            // finished archive.
            p.WaitForExit();


            // Success is decided only by whether the archive file exists after rar has exited; the
            // process exit code is not read.
            if (!fs.FileExists(archivConst.PathToArchivDB + @"\" + archivConst.NameArchiv))
            {
                configProtocol.writeProtocol(DateTime.Now, "архивирование БД", "файл не создан ошибка");
                return false;
            }
            else
            {
                configProtocol.writeProtocol(DateTime.Now, "конец архивирования БД", "выполнено");
                return true;
            }

        }


        public static bool ArchivDB(TxtProtocolSystem configProtocol, ArchivConst archivConst, int tomSize, byte povercmpr, TYPEOFCOMPRESSION typecmp)
        {
            IFileSystem3 fs = new FileSystemObject();

            // The top archive directory is created before the dated target folder, which the form
            // places inside it.
            if (!(fs.FolderExists(archivConst.NameArchivDir)))
            {
                fs.CreateFolder(archivConst.NameArchivDir);
            }

            if (!(fs.FolderExists(archivConst.PathToArchivDB)))
            {
                fs.CreateFolder(archivConst.PathToArchivDB);
            }

            configProtocol.writeProtocol(DateTime.Now, "начало архивирования БД", "выполнено");



            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            if (!fs.FileExists(archivConst.PathToRar))
            {
                configProtocol.writeProtocol(DateTime.Now, "архивирование БД", "Не найден rar.exe. Проверьте путь c:\\rar.exe ");
                System.Windows.Forms.MessageBox.Show("Не найден rar.exe. Проверьте путь " + archivConst.PathToRar, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            processStartInfo.FileName = archivConst.PathToRar;
            processStartInfo.UseShellExecute = false;
            processStartInfo.CreateNoWindow = false;
            // The caller's volume size is scaled by 1024 before it becomes the -v value, so 5
            // gives -v5120.
            tomSize *= 1024;
            // ALLINONE puts the working and admin databases into one archive; any other value
            // produces two archives.
            if (typecmp == TYPEOFCOMPRESSION.ALLINONE)
            {
                // The -m switch takes the compression level directly (the form passes 5), and -ep
                // stores the files without their folder paths.
                processStartInfo.Arguments = " a -m" + povercmpr + " -v" + tomSize + " -ep " + QuoteArgument(archivConst.PathToArchivDB + @"\" + archivConst.NameArchiv) + " " + QuoteArgument(archivConst.PathToDB) + " " + QuoteArgument(archivConst.PathToAdminDB);
                Process p = Process.Start(processStartInfo);
                p.WaitForExit();
            }

            else
            {
                processStartInfo.Arguments = " a -m" + povercmpr + " -v" + tomSize + " -ep " + QuoteArgument(archivConst.PathToArchivDB + @"\" + archivConst.NameArchiv) + " " + QuoteArgument(archivConst.PathToDB);
                Process p = Process.Start(processStartInfo);
                p.WaitForExit();

                // The admin database always goes to a fixed adminDB.rar in the same folder; the
                // check below looks only for the main archive.
                processStartInfo.Arguments = " a -m" + povercmpr + " -v" + tomSize + " -ep " + QuoteArgument(archivConst.PathToArchivDB + @"\adminDB.rar") + " " + QuoteArgument(archivConst.PathToAdminDB);
                p = Process.Start(processStartInfo);
                p.WaitForExit();
            }

            if (!fs.FileExists(archivConst.PathToArchivDB + @"\" + archivConst.NameArchiv))
            {
                configProtocol.writeProtocol(DateTime.Now, "архивирование БД", "файл не создан ошибка");
                return false;
            }
            else
            {
                configProtocol.writeProtocol(DateTime.Now, "конец архивирования БД", "выполнено");
                return true;
            }



        }


        public static string GenerateFolder()
        {
            // Produces a folder name of the form yyyy-MM-dd_HH_mm_ss with a 24-hour clock, using
            // zero-padding for every part except the year.
            return DateTime.Now.Year + @"-" + DateTime.Now.Month.ToString("00") + @"-" + DateTime.Now.Day.ToString("00") + "_" + DateTime.Now.Hour.ToString("00") + "_" + DateTime.Now.Minute.ToString("00") + "_" + DateTime.Now.Second.ToString("00");
        }

        private static string QuoteArgument(string value)
        {
            // Removes any embedded double quotes and then wraps the value in quotes, so a"b
            // becomes "ab" and null becomes an empty quoted pair.
            return "\"" + (value ?? string.Empty).Replace("\"", string.Empty) + "\"";
        }

    }
}
