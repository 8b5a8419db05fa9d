/*
 * Checks an FTP server for update packages newer than the running version, downloads them, and
 * builds ZIP backups of the program's data. The FTP location and credentials are read once in the
 * constructor; LoadUpdates lists the server directory, keeps the entries whose embedded version is
 * above curVersion, and hands them to FtpLoader. CreateCopyProgram and CreateCopyDB share one
 * pipeline: build a time-stamped staging directory under the backup directory, copy files into
 * subfolders, zip the staging directory, then delete it. Each step reports a bool that is folded
 * into the overall result, and the later steps still run after an earlier one fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talnovio.Updater.Loader;
using Talnovio.Updater.IO;
using Talnovio.Updater.Logger;
using System.Net;
using Talnovio.Updater.Arhivator;
using Talnovio.Updater.XmlReader;

namespace Talnovio.Updater.UpdateInspector
{
    public class Inspector
    {
        /// <summary>
        /// The server address and credentials come from Loader.Resource in the constructor and are
        /// reused by every listing request.
        /// </summary>
        string url;
        string login;
        string password;
        /// <summary>
        /// The installed version string; LoadUpdates compares server package names against it.
        /// </summary>
        string curVersion;

        string okpo;
        string nameOrg;

        /// <summary>
        /// When CreateCopyDB is asked for it, this value is put into the backup name, so it must be
        /// set before that call.
        /// </summary>
        public string OKPO
        {
            get
            {
                return okpo;
            }
            set
            {
                okpo = value;
            }
        }

        public string NAME_ORG
        {
            get
            {
                return nameOrg;
            }
            set
            {
                nameOrg = value;
            }
        }

        public string CUR_VERSION_PROG
        {
            get
            {
                return curVersion;
            }
        }

        public Inspector(string version)
        {
            url = Talnovio.Updater.Loader.Resource.FtpUrl;
            login = Talnovio.Updater.Loader.Resource.FtpUserName;
            password = Talnovio.Updater.Loader.Resource.FtpUserPassw;
            curVersion = version;
        }

        /// <summary>
        /// Asks the server for a plain name listing of the configured URL and returns the entries
        /// that pass IsPlainFileName, sorted as text.
        /// </summary>
        private List<string> GetUpdateFiles()
        {
            List<string> fileNameList = new List<string>();

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
            request.Credentials = new NetworkCredential(login, password);
            request.Method = WebRequestMethods.Ftp.ListDirectory;
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            Stream responseStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(responseStream);
            string name = reader.ReadLine();
            // Reading stops at end of stream or at the first blank line, so any entries after a
            // blank line are not returned.
            while (!String.IsNullOrEmpty(name))
            {
                if (IsPlainFileName(name))
                {
                    fileNameList.Add(name);
                }
                name = reader.ReadLine();
            }
            reader.Close();

            // Sorting is by string comparison, so "app_version_10.zip" comes before
            // "app_version_9.zip"; this order is the order the files are downloaded in.
            return fileNameList.OrderBy(u => u.Substring(0)).ToList();
        }

        /// <summary>
        /// Rejects entries that contain invalid file name characters, are "." or "..", or carry a
        /// directory part, so only bare file names reach the download list.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            return name != "." && name != ".." && name == Path.GetFileName(name);
        }

        /// <summary>
        /// Parses lastVersion as "version" or "version_revision" and returns the server files whose
        /// "_version_" suffix is greater. Example: lastVersion "3_2" gives 3 and 2;
        /// "app_version_3_5.zip" gives 3 and 5 and is kept, "app_version_3_1.zip" is dropped, and
        /// "app_version_4.zip" gives 4 and -1 and is kept because 4 &gt; 3.
        /// </summary>
        public List<string> GetUpdateFilesAfterLastVersion(string lastVersion)
        {
            List<string> newFiles = new List<string>();
            int curVersion = 0;
            int curRevision = -1;

            string[] arrString_1 = lastVersion.Split('_');

            // Only the first two underscore parts are read. A failed TryParse sets its target to
            // 0, so "3_x" becomes revision 0, not -1; -1 stays only when there is no underscore
            // part.
            if (arrString_1.Length > 1)
            {
                int.TryParse(arrString_1[0], out curVersion);
                int.TryParse(arrString_1[1], out curRevision);
            }
            else
            {
                int.TryParse(lastVersion, out curVersion);
            }



            List<string> listUpdates = GetUpdateFiles();
            foreach (string item in listUpdates)
            {
                // A name without "_version_", or whose tail has no '.', is skipped; only the text
                // before the first '.' of the tail is parsed.
                string[] arrString_2 = item.Split(new string[] { "_version_" }, System.StringSplitOptions.None);
                if (arrString_2.Length > 1)
                {
                    string[] arrString_3 = arrString_2[1].Split('.');
                    if (arrString_3.Length > 1)
                    {
                        int curVersionCopy = 0;
                        int curRevisionCopy = -1;

                        string[] arrString_4 = arrString_3[0].Split('_');

                        if (arrString_4.Length > 1)
                        {
                            int.TryParse(arrString_4[0], out curVersionCopy);
                            int.TryParse(arrString_4[1], out curRevisionCopy);
                        }
                        else
                        {
                            int.TryParse(arrString_3[0], out curVersionCopy);
                        }

                        // A higher version always wins; the revision decides only when the
                        // versions are equal, and an equal pair is not newer.
                        if (curVersionCopy > curVersion
                            || (curVersionCopy == curVersion
                                && curRevisionCopy > curRevision))
                        {
                            newFiles.Add(item);
                        }

                    }
                }
            }
            return newFiles;
        }

        /// <summary>
        /// Lists newer packages for curVersion and downloads them into the loaded-updates
        /// directory; when none are newer it only logs.
        /// </summary>
        public void LoadUpdates()
        {
            LoggerInspector.Add("Get list updates...");
            List<string> newFileNameUpdates = GetUpdateFilesAfterLastVersion(curVersion);
            if (newFileNameUpdates.Count > 0)
            {
                LoggerInspector.Add("Download updates started...");
                FtpLoader.DownloadFiles(newFileNameUpdates, IOController.GetProgrammLoadedUpdatesDirectory());
                LoggerInspector.Add("Download updates finished...");
            }
            else
            {
                LoggerInspector.Add("Update is absent...");
            }
        }

        private bool ExtractUpdateFileToTempDirectory(string fileName)
        {
            return IonicZip.ExtractZipFile(fileName, IOController.GetProgrammExtractUpdatesDirectory());
        }

        private void DeleteUpdateFileToTempDirectory(string nameTempPath)
        {
            IOController.DeleteDirectory(nameTempPath);
        }

        /// <summary>
        /// Full backup: the database file, the LIB and REP directories, zipped under a name built
        /// from the version and the current time. The return value is true only if every step
        /// reported success.
        /// </summary>
        public bool CreateCopyProgram(string curversionProgram)
        {
            bool isSucces = true;
            string nameDirectoryTime = GetNameDirectoryTimeForCopyProgram(curversionProgram);
            string nameDirectoryToCopy = GetNameDirectoryForCopyProgram(curversionProgram, nameDirectoryTime);
            string nameDirectoryZipFile = IOController.GetCorrectlyDirectoryName(IOController.GetDirectoryForDataBackup());

            LoggerInspector.Add("START Create Copy Prorgramm " + nameDirectoryTime + ".ZIP...");

            LoggerInspector.Add("Copy DB started...");
            if (!CreateCopyDBProgram(IOController.GetCorrectlyDirectoryName(nameDirectoryToCopy))) isSucces = false;
            LoggerInspector.Add("Copy DB finished...");

            LoggerInspector.Add("Copy LIB started...");
            if (!CreateCopyLibProgramDirectory(IOController.GetCorrectlyDirectoryName(nameDirectoryToCopy))) isSucces = false;
            LoggerInspector.Add("Copy LIB finished...");

            LoggerInspector.Add("Copy REP started...");
            if (!CreateCopyRepProgramDirectory(IOController.GetCorrectlyDirectoryName(nameDirectoryToCopy))) isSucces = false;
            LoggerInspector.Add("Copy REP finished...");

            LoggerInspector.Add("Create ZIP started...");
            // Zipping must follow all three copies, because it packs whatever is in the staging
            // directory at that moment.
            if (!CreateZipCopyFile(IOController.GetCorrectlyDirectoryName(nameDirectoryToCopy), nameDirectoryZipFile + nameDirectoryTime)) isSucces = false;
            LoggerInspector.Add("Create ZIP finished...");

            LoggerInspector.Add("Delete Temp Directory started...");
            // Removes the staging directory after zipping, leaving only the archive in the backup
            // directory.
            if (!DeleteDirectoryCopy(nameDirectoryZipFile + nameDirectoryTime)) isSucces = false;
            LoggerInspector.Add("Delete Temp Directory finished...");

            LoggerInspector.Add("FINISHED Create Copy Prorgramm " + nameDirectoryTime + ".ZIP...");

            return isSucces;
        }

        /// <summary>
        /// Same pipeline as CreateCopyProgram but copies only the database, and can put OKPO into
        /// the archive name.
        /// </summary>
        public bool CreateCopyDB(string curversionProgram, bool isCreateFileNameWithOkpoOrg, out string urlZipFile)
        {
            bool isSucces = true;
            urlZipFile = string.Empty;
            string nameDirectoryTime = GetNameDirectoryTimeForCopyProgram(curversionProgram, isCreateFileNameWithOkpoOrg);
            string nameDirectoryToCopy = GetNameDirectoryForCopyProgram(curversionProgram, nameDirectoryTime);
            string nameDirectoryZipFile = IOController.GetCorrectlyDirectoryName(IOController.GetDirectoryForDataBackup());

            LoggerInspector.Add("START Create Copy DB " + nameDirectoryTime + ".ZIP...");

            LoggerInspector.Add("Copy DB started...");
            if (!CreateCopyDBProgram(IOController.GetCorrectlyDirectoryName(nameDirectoryToCopy))) isSucces = false;
            LoggerInspector.Add("Copy DB finished...");
            LoggerInspector.Add("Create ZIP started...");
            if (!CreateZipCopyFile(IOController.GetCorrectlyDirectoryName(nameDirectoryToCopy), nameDirectoryZipFile + nameDirectoryTime)) isSucces = false;
            LoggerInspector.Add("Create ZIP finished...");

            LoggerInspector.Add("Delete Temp Directory started...");
            if (!DeleteDirectoryCopy(nameDirectoryZipFile + nameDirectoryTime)) isSucces = false;
            LoggerInspector.Add("Delete Temp Directory finished...");

            LoggerInspector.Add("FINISHED Create Copy Prorgramm " + nameDirectoryTime + ".ZIP...");

            // Set even when a step failed, so callers should check the return value before using
            // this path.
            urlZipFile = nameDirectoryZipFile + nameDirectoryTime + ".ZIP";

            return isSucces;
        }

        /// <summary>
        /// Builds the staging path under the backup directory and makes sure it exists before
        /// anything is copied into it.
        /// </summary>
        private string GetNameDirectoryForCopyProgram(string curversionProgram, string nameDirectoryTime)
        {
            string nameDirectory = IOController.GetDirectoryForDataBackup() + nameDirectoryTime;
            IOController.ExistsOrCreatePath(nameDirectory);
            return nameDirectory;
        }

        private string GetNameDirectoryTimeForCopyProgram()
        {
            return "___" + DateTime.Now.ToShortDateString().Replace('.', '_').Replace('/', '_') + "___" + DateTime.Now.ToShortTimeString().Replace(':', '_').Replace(' ', '_');
        }

        /// <summary>
        /// Example: version "5_1" at time "14:05" gives "_5_1___&lt;date&gt;___14_05", and with
        /// withOkpoOrg the OKPO value goes right after the first "_". Dots, slashes, colons and
        /// spaces become '_', so the culture's date and time separators do not end up in the name.
        /// </summary>
        private string GetNameDirectoryTimeForCopyProgram(string curversionProgram, bool withOkpoOrg = false)
        {
            string nameDirectory = string.Empty;

            if (withOkpoOrg)
            {
                nameDirectory = "_" + OKPO + "_" + curversionProgram + "___" + DateTime.Now.ToShortDateString().Replace('.', '_').Replace('/', '_') +
                "___" + DateTime.Now.ToShortTimeString().Replace(':', '_').Replace(' ', '_');
            }
            else
            {
                nameDirectory = "_" + curversionProgram + "___" + DateTime.Now.ToShortDateString().Replace('.', '_').Replace('/', '_') +
                "___" + DateTime.Now.ToShortTimeString().Replace(':', '_').Replace(' ', '_');
            }

            return nameDirectory;
        }

        /// <summary>
        /// Creates the DB subfolder of the staging directory and copies the database file named by
        /// IOController into it.
        /// </summary>
        private bool CreateCopyDBProgram(string nameDirectoryToCopy)
        {
            bool isSucces = true;

            string newNameDirectoryToCopy = nameDirectoryToCopy + IOController.GetSubDirectoryForCopyDB();
            IOController.ExistsOrCreatePath(newNameDirectoryToCopy);
            newNameDirectoryToCopy = IOController.GetCorrectlyDirectoryName(newNameDirectoryToCopy);

            string nameDirectory2 = IOController.GetDirectoryForDBZPProgram();
            string fileName = IOController.GetFileNameZPDB();
            if (!IOController.CopyFile(fileName, nameDirectory2, newNameDirectoryToCopy)) isSucces = false;
            return isSucces;
        }

        /// <summary>
        /// Copies the whole LIB program directory into its own subfolder of the staging directory.
        /// </summary>
        private bool CreateCopyLibProgramDirectory(string nameDirectoryToCopy)
        {
            bool isSucces = true;

            string newNameDirectoryToCopy = nameDirectoryToCopy + IOController.GetSubDirectoryForCopyLib();
            IOController.ExistsOrCreatePath(newNameDirectoryToCopy);
            string nameDirectory2 = IOController.GetDirectoryForLibWCProgram();
            if (!IOController.CopyDirectory(nameDirectory2, newNameDirectoryToCopy)) isSucces = false;
            return isSucces;
        }

        private bool CreateCopyRepProgramDirectory(string nameDirectoryToCopy)
        {
            bool isSucces = true;

            string newNameDirectoryToCopy = nameDirectoryToCopy + IOController.GetSubDirectoryForCopyRep();
            IOController.ExistsOrCreatePath(newNameDirectoryToCopy);
            newNameDirectoryToCopy = IOController.GetCorrectlyDirectoryName(newNameDirectoryToCopy);
            string nameDirectory2 = IOController.GetDirectoryForRepWCProgram();
            if (!IOController.CopyDirectory(nameDirectory2, newNameDirectoryToCopy)) isSucces = false;
            return isSucces;
        }

        private bool CreateZipCopyFile(string nameDirectoryToCopy, string fileName)
        {
            bool isSucces = true;

            if (!IonicZip.CompressedZipFileFromDirectory(nameDirectoryToCopy, fileName)) isSucces = false;
            return isSucces;
        }

        private bool DeleteDirectoryCopy(string nameDirectoryToCopy)
        {
            bool isSucces = true;

            if (!IOController.DeleteDirectory(nameDirectoryToCopy)) isSucces = false;
            return isSucces;
        }

        private bool IsClientStation()
        { 
            return true;
        }

        /// <summary>
        /// Any exception thrown by the upload is caught and reported as false, so callers see no
        /// exception details.
        /// </summary>
        public bool UploadFileToService(string fileName)
        {
            bool isSucces = true;
            try
            {
                FtpLoader.UploadFile(fileName, "");
            }
            catch (Exception)
            {
                isSucces = false;
            }


            return isSucces;
        } 
    }
}
