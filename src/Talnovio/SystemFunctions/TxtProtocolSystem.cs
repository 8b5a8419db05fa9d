/*
 * Writes timestamped text records and opens generated text files. Each writeProtocol variant
 * appends one line per call to a UTF-8 file, giving the day, month, year, hour, minute and second,
 * then the action and its result. Each call opens and closes its own writer, so no file handle
 * stays open between calls. createAndShowProtocolFileWithContent writes content to a file named
 * with the GenerateTmpTimeFolder stamp and then asks the operating system to open it. Relative
 * file names resolve against the process's current directory.
 */
using Scripting;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Talnovio.SystemFunctions
{
    public class TxtProtocolSystem
    {
        /// <summary>
        /// Builds the stamp as the year and then month, day, hour, minute and second, each padded
        /// to two digits, so month 3 becomes "03"; this keeps names sortable by time.
        /// </summary>
        public static string GenerateTmpTimeFolder()
        {
            return DateTime.Now.Year.ToString() + "-" +
                DateTime.Now.Month.ToString("00")  +"-" +
                DateTime.Now.Day.ToString("00")  +"_" +
                DateTime.Now.Hour.ToString("00")  + "_" +
                DateTime.Now.Minute.ToString("00")  +"_" +
                DateTime.Now.Second.ToString("00");
        }

        public void createAndShowProtocolFileWithContent(String content)
        {
            // The stamp has one-second resolution, so two calls within the same second name the
            // same file, and the deletion below clears the earlier one.
            string tmpFileName = "protocolwork" + GenerateTmpTimeFolder() + ".txt";
            if (File.Exists(tmpFileName))
            {
                try
                {
                    File.Delete(tmpFileName);
                }
                catch { }
            }

            // Append mode is true, so if the silent deletion above failed, the new content is
            // added after what the file already held.
            StreamWriter sw = new StreamWriter(tmpFileName, true,
                                                        System.Text.Encoding.UTF8);
            sw.WriteLine(content);
            sw.Close();

            if (File.Exists(tmpFileName))
            {
                FileSystemObject fso = new FileSystemObject();
                FileInfo newFile = new FileInfo(Application.ExecutablePath);
                String eksePath = tmpFileName;

                // Existence is checked a second time through the COM Scripting FileSystemObject
                // before launching.
                if (fso.FileExists(eksePath))
                {
                    // Starting a .txt path opens it in the shell's associated program; under Mono
                    // on Linux that is the desktop's file opener xdg-open (xdg-utils).
                    if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + eksePath + "\"");
                    else Process.Start(eksePath);
                }
            }
        }

        public void writeProtocol(DateTime timeAction, string action, string actionResult)
        {
            StreamWriter sw = new StreamWriter("protocol.txt", true,
                                                            System.Text.Encoding.UTF8);
            // The fields are not zero-padded, so 9:05:02 on the 7th of March is written as
            // "7.3.<year> 9:5:2".
            sw.Write(timeAction.Day.ToString() + ".");
            sw.Write(timeAction.Month.ToString() + ".");
            sw.Write(timeAction.Year.ToString() + " ");

            sw.Write(timeAction.Hour.ToString() + ":");
            sw.Write(timeAction.Minute.ToString() + ":");
            sw.Write(timeAction.Second.ToString() + " ");
            sw.WriteLine(action + " " + actionResult);
            sw.Close();
        }

        /// <summary>
        /// Uses the same line format as the instance method, but the caller chooses the file.
        /// </summary>
        public static void writeProtocol(string protokolFileName, DateTime timeAction, string action, string actionResult)
        {
            StreamWriter sw = new StreamWriter(protokolFileName, true,
                                                            System.Text.Encoding.UTF8);
            sw.Write(timeAction.Day.ToString() + ".");
            sw.Write(timeAction.Month.ToString() + ".");
            sw.Write(timeAction.Year.ToString() + " ");

            sw.Write(timeAction.Hour.ToString() + ":");
            sw.Write(timeAction.Minute.ToString() + ":");
            sw.Write(timeAction.Second.ToString() + " ");
            sw.WriteLine(action + " " + actionResult);
            sw.Close();
        }

        /// <summary>
        /// Static form of the instance writeProtocol; it also appends to protocol.txt.
        /// </summary>
        public static void WriteProtocol(DateTime timeAction, string action, string actionResult)
        {
            StreamWriter sw = new StreamWriter("protocol.txt", true,
                                                            System.Text.Encoding.UTF8);
            sw.Write(timeAction.Day.ToString() + ".");
            sw.Write(timeAction.Month.ToString() + ".");
            sw.Write(timeAction.Year.ToString() + " ");

            sw.Write(timeAction.Hour.ToString() + ":");
            sw.Write(timeAction.Minute.ToString() + ":");
            sw.Write(timeAction.Second.ToString() + " ");
            sw.WriteLine(action + " " + actionResult);
            sw.Close();
        }
    }
}
