/*
 * Resolves the updater's working folders under the program root, which is the part of the current
 * directory up to and including the "_Talnovio" folder. It also offers file and directory helpers
 * used to download, extract, back up and copy updates. Path getters build strings from the private
 * name fields and create the folder first when it is a working area. The WC database location
 * comes from the program's XML configuration instead. Helper failures are logged through
 * LoggerInspector and reported as false rather than thrown, except where noted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talnovio.Updater.Logger;
using Talnovio.ManagerMainWindow;
using Talnovio.SystemFunctions;

namespace Talnovio.Updater.IO
{
    public static class IOController
    {
        private static string ProgrammPath = "_Talnovio";
        private static string LoadedUpdatesPath = "LoadedUpdates";
        private static string ExtractUpdatesPath = "Temp";

        private static string DataBackupPath = "DataBackup";
        private static string DBBackupPath = "DB";
        private static string DBProgrammPath = "DB";

        private static string LibBackupPath = "LIB";
        private static string RepBackupPath = "REP";

        private static string LibProgrammPath = "Library";
        private static string RepProgrammPath = "Repfiles";

        private static string LibWCProgrammPath = "WC";
        private static string RepWCProgrammPath = "WC";

        private static string ConfigXMLFileWC = "config.xml";

        /// <summary>
        /// A one-character string, so it can be concatenated into paths and indexed as Slash[0].
        /// </summary>
        private static string Slash = Path.DirectorySeparatorChar.ToString();

        public static void ExistsOrCreatePath(string pathName)
        {
            if (!Directory.Exists(pathName))
            {
                try
                {
                    Directory.CreateDirectory(pathName);
                }
                catch (Exception exception)
                {
                    // The error is only logged; callers still get the path back and may fail later
                    // when they use it.
                    LoggerInspector.Add("Помилка: Відсутній каталог: " + pathName + ". Error: " + exception.Message);
                }
            }
        }

        public static string GetCorrectlyDirectoryName(string nameDirectory)
        {
            string lastString = nameDirectory;

            // Strings of two characters or fewer, such as "C:", come back unchanged. Only the
            // platform separator is checked, so a path ending in the alternative separator still
            // gets one appended. Null throws.
            if (nameDirectory.Length > 2)
            {
                if (nameDirectory[nameDirectory.Length - 1] != Slash[0])
                {
                    lastString += Slash;                    
                }
            }

            return lastString;
        }

        public static string GetProgrammDirectory()
        {
            var result = string.Empty;

            var direct = Directory.GetCurrentDirectory();

            // Matching is case-sensitive; e.g. a current directory of /opt/_Talnovio/bin splits
            // into "/opt/" and "/bin", giving /opt/_Talnovio/ from the first part.
            string[] pathParts = direct.Split(new string[] { ProgrammPath }, StringSplitOptions.None);

            if (pathParts.Length > 1)
            {
                result = pathParts[0] + ProgrammPath + Slash;
            }
            
            // Empty when the marker folder is absent, which makes every path built from it
            // relative to the current directory.
            return result;
        }

        public static string GetProgrammLoadedUpdatesDirectory()
        {
            var fullPathName = GetProgrammDirectory() + LoadedUpdatesPath;
            // Created on demand, so the returned folder can be written to straight away unless
            // creation failed and was only logged.
            ExistsOrCreatePath(fullPathName);
            return fullPathName + Slash;
        }

        ///<summary>
        ///<param name="nameDirectory"></param>         
        ///вернет список файлов по нужной директории
        ///</summary>
        public static List<string> GetFilesFromDirectory(string nameDirectory)
        {
            // Returns full paths, as Directory.GetFiles combines them with nameDirectory, not bare
            // names; a missing directory throws to the caller.
            return new List<string>(Directory.GetFiles(nameDirectory).ToList());

        }

        public static string GetProgrammExtractUpdatesDirectory()
        {
            var fullPathName = GetProgrammDirectory() + LoadedUpdatesPath + Slash + ExtractUpdatesPath;
            // CreateDirectory also creates the LoadedUpdates parent if it is missing.
            ExistsOrCreatePath(fullPathName);
            return fullPathName + Slash;
        }

        public static bool DeleteDirectory(string nameDirectory)
        {
            var result = true;

            try
            {
                if (Directory.Exists(nameDirectory))
                {
                    // Recursive delete; a directory that does not exist counts as success.
                    Directory.Delete(nameDirectory, true);
                }
            }
            catch (Exception ex)
            {
                result = false;
                LoggerInspector.Add("Error... DeleteDirectory..." + ex.Message);
            }

            return result;
        }

        public static string GetDirectoryForDataBackup()
        {
            var fullPathName = GetProgrammDirectory() + DataBackupPath;
            ExistsOrCreatePath(fullPathName);
            return fullPathName + Slash;
        }

        public static string GetSubDirectoryForCopyDB()
        {
            // These getters return bare folder names, not paths, so they must be combined with a
            // base folder before use.
            return DBBackupPath;
        }

        public static string GetSubDirectoryForCopyLib()
        {
            return LibBackupPath;
        }

        public static string GetSubDirectoryForCopyRep()
        {
            return RepBackupPath;
        }

        ///<summary>
        ///<param name="fileName">имя файла
        ///<param name="sourcePath">каталог источника
        ///<param name="targetPath">каталог назначения
        ///</summary>
        public static bool CopyFile(string fileName,  string sourcePath, string targetPath)
        {
            var result = true;

            try
            {
                var sourceFile = Path.Combine(sourcePath, fileName);

                var targetFile = Path.Combine(targetPath, fileName);

                if (!Directory.Exists(targetPath))
                {
                    Directory.CreateDirectory(targetPath);
                }

                // Overwrites an existing target file; the target folder is created first because
                // File.Copy does not create it.
                File.Copy(sourceFile, targetFile, true);
            }
            catch (Exception e1)
            {
                result = false;
                LoggerInspector.Add("Error!!! Don't copy file " + fileName + " to " + targetPath + ". " + e1.Message);
            }

            return result;
        }

        private static string GetSubDirectoryForDBZPProgram()
        {
            return DBProgrammPath;
        }

        public static string GetDirectoryForDBZPProgram()
        {
            // This and GetFileNameZPDB each read the configuration separately, so asking for both
            // opens the XML reader twice.
            return Path.GetDirectoryName(GetPathZPDB());
        }

        public static string GetDirectoryForLibWCProgram()
        {
            // Unlike the working-folder getters, no trailing separator is added here.
            return GetProgrammDirectory() + LibProgrammPath + Slash + LibWCProgrammPath;
        }

        public static string GetDirectoryForRepWCProgram()
        {
            return GetProgrammDirectory() + RepProgrammPath + Slash + RepWCProgrammPath;
        }

        public static string GetFileNameZPDB()
        {
            return Path.GetFileName(GetPathZPDB());
        }

        // the WC database that config.xml names (element database)
        private static string GetPathZPDB()
        {
            using (var reader = new MainWindowManagerSystem().getXmlReader())
            {
                return MainWindowCommonManagerSystem.getPathForCode(reader, "database");
            }
        }

        public static bool CopyDirectory(string sourceDirectory, string targetDirectory)
        {
            bool result = true;

            // The DirectoryInfo objects are built outside the try, so a null or invalid path
            // throws to the caller.
            var diSource = new DirectoryInfo(sourceDirectory);
            var diTarget = new DirectoryInfo(targetDirectory);

            try
            {
                CopyAll(diSource, diTarget);
            }
            catch (Exception ex)
            {
                // A failure part way through leaves whatever was already copied in the target.
                result = false;
                LoggerInspector.Add("Error... CopyDirectory..." + ex.Message);
            }

            return result;
        }

        public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            // No-op when the target exists; existing files are overwritten and files absent from
            // the source are kept, so the copy merges rather than mirrors.
            Directory.CreateDirectory(target.FullName);

            // файлы
            foreach (FileInfo fileInfo in source.GetFiles())
            {
                fileInfo.CopyTo(Path.Combine(target.FullName, fileInfo.Name), true);
            }

            // подкаталоги
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
                // Recurses depth-first, one call per subdirectory level.
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }

        ///<summary>
        ///Удалить каталог со всем содержимым
        ///</summary>
        private static void DeleteDirectory()
        {
            bool result = true;
            string directoryPath = string.Empty;
                try
                {
                    string[] directories = Directory.GetDirectories(directoryPath);
                    string[] files = Directory.GetFiles(directoryPath);
                    foreach (string directory in directories)
                    {
                        Directory.Delete(directory, true);
                    }
                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                }
                catch (Exception ex)
                {
                    result = false;
                    LoggerInspector.Add("Error... DeleteDirectory..." + ex.Message);
                }
        }


        public static string GetNameConfigXML_File()
        {
            // The program root, Library, WC and config.xml joined by the platform separator.
            return GetProgrammDirectory() + LibProgrammPath + Slash + LibWCProgrammPath + Slash + ConfigXMLFileWC;
        }
    }
}
