using System;
using System.Xml;
using Talnovio.ManagerMainWindow;

namespace Talnovio.Updater.Loader
{
    /// <summary>
    /// Address and account of the update server. They are read from the program's settings
    /// file (config.xml of the "WC" entry in TalnovioConfig.xml), from the last element
    ///   &lt;updateserver url="ftp://host/updates" uploadurl="ftp://host/upload" user="..." password="..."/&gt;
    /// An absent element or attribute gives an empty string, so nothing is ever sent to a host
    /// the settings do not name.
    /// </summary>
    public static class Resource
    {
        private const string ElementName = "updateserver";

        private static readonly object sync = new object();
        private static bool loaded;
        private static string ftpUrl = String.Empty;
        private static string ftpUrlUploadFile = String.Empty;
        private static string ftpUserName = String.Empty;
        private static string ftpUserPassw = String.Empty;

        /// <summary>Folder of the update files (attribute url).</summary>
        public static string FtpUrl
        {
            get { load(); return ftpUrl; }
        }

        /// <summary>Folder the database copies are uploaded to (attribute uploadurl).</summary>
        public static string FtpUrlUploadFile
        {
            get { load(); return ftpUrlUploadFile; }
        }

        /// <summary>Account name on the update server (attribute user).</summary>
        public static string FtpUserName
        {
            get { load(); return ftpUserName; }
        }

        /// <summary>Password of that account (attribute password).</summary>
        public static string FtpUserPassw
        {
            get { load(); return ftpUserPassw; }
        }

        private static void load()
        {
            lock (sync)
            {
                if (loaded) return;
                loaded = true;
                XmlTextReader reader = null;
                try
                {
                    reader = new MainWindowManagerSystem().getXmlReader();
                    reader.WhitespaceHandling = WhitespaceHandling.None;
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == ElementName)
                        {
                            ftpUrl = reader.GetAttribute("url") ?? String.Empty;
                            ftpUrlUploadFile = reader.GetAttribute("uploadurl") ?? String.Empty;
                            ftpUserName = reader.GetAttribute("user") ?? String.Empty;
                            ftpUserPassw = reader.GetAttribute("password") ?? String.Empty;
                        }
                    }
                }
                catch (Exception)
                {
                    // no readable settings: the update server stays unset
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }
        }
    }
}
