/*
 * Packs a folder into a zip archive and unpacks an archive into a folder through Ionic.Zip,
 * returning false on failure instead of throwing. Extraction refuses the whole archive when any
 * entry path resolves outside the target folder; extraction errors go to LoggerInspector,
 * compression errors to the console error stream.
 */
using System;
using System.IO;
using Talnovio.Updater.Logger;
using Ionic.Zip;

namespace Talnovio.Updater.Arhivator
{
    public class IonicZip
    {
        public static bool ExtractZipFile(string nameFile, string namePathForExtract)
        {
            var result = true;

            try
            {
                using (ZipFile zip = ZipFile.Read(nameFile))
                {
                    // Makes an absolute path ending in one separator, using "." for null or empty,
                    // so that "out" cannot prefix-match a sibling such as "out2".
                    var basePath = Path.GetFullPath(string.IsNullOrEmpty(namePathForExtract) ? "." : namePathForExtract)
                        .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;

                    // Every entry is checked before ExtractAll, so nothing is written if one
                    // escapes.
                    foreach (ZipEntry entry in zip)
                    {
                        if (!IsInsideDirectory(basePath, entry.FileName))
                        {
                            throw new IOException("Entry " + entry.FileName + " is outside the target folder.");
                        }
                    }

                    zip.ExtractAll(namePathForExtract);
                }
            }
            catch (Exception exception)
            {
                result = false;
                LoggerInspector.Add("Error. ExtractZipFile. " + nameFile + " to " + namePathForExtract + " " + exception.Message);
            }

            return result;
        }

        private static bool IsInsideDirectory(string basePath, string entryName)
        {
            var fullPath = Path.GetFullPath(Path.Combine(basePath, entryName));
            // The added separator lets an entry that resolves to the base folder itself pass; case
            // is ignored.
            return (fullPath + Path.DirectorySeparatorChar).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private static string expansion = ".ZIP";

        public static bool CompressedZipFileFromDirectory(string namePathForCompressed, string nameFile)
        {
            var result = true;

            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    zip.StatusMessageTextWriter = Console.Out;
                    zip.AddDirectory(namePathForCompressed);
                    // The archive is always saved as nameFile plus ".ZIP", so "backup" becomes
                    // "backup.ZIP".
                    zip.Save(nameFile + expansion);
                }
            }
            catch (Exception e1)
            {
                result = false;
                Console.Error.WriteLine("exception: " + e1);
            }

            return result;
        }
    }
}
