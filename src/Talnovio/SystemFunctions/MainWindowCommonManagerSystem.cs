/*
 * Reads an XML configuration: first a shared TalnovioConfig.xml that maps a program code to a
 * directory, then that directory's config.xml with database, admin database, report path, driver
 * and main-window settings. A subclass supplies the reader through getXmlReader. The instance
 * methods then pass that reader to one of the static scanners and close it in finally. Each
 * scanner reads the stream to its end and keeps the attributes of the last element with the wanted
 * name. A reader is therefore used up after one scan, and every lookup needs a fresh one. Failures
 * are shown in a message box instead of being thrown, and the result stays null or partly filled.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace Talnovio.SystemFunctions
{
    /// <summary>
    /// Holds two settings taken from the "mainwindow" element by getConfigInfoForMainWindow; both
    /// stay null if the element or its attributes are absent.
    /// </summary>
    public class ConfigInfoMainWindow
    {
        private string manyInputDeclarant;
        private string manyInputJuridicalDecl;

        public string ManyInputDeclarant
        {
            get { return manyInputDeclarant; }
            set { manyInputDeclarant = value; }
        }

        public string ManyInputJuridicalDecl
        {
            get { return manyInputJuridicalDecl; }
            set { manyInputJuridicalDecl = value; }
        }
    }

    /// <summary>
    /// Общий класс для работы с конфигурационным файлом для MainWindow. 
    /// </summary>
    public abstract class MainWindowCommonManagerSystem
    {
        //Возвращает конфигурационный файл
        public abstract System.Xml.XmlTextReader getXmlReader();

        //Возвращает путь к конфигурационному файлу	
        public static string getPathToConfig(string programCode)
        {
            // reader is declared outside the try so the finally block can close it even when
            // construction or reading fails.
            System.Xml.XmlTextReader reader = null;
            string path = null;
            try
            {
                FileInfo fi = new System.IO.FileInfo(Application.ExecutablePath);
                string dirForCurrentApplication = fi.DirectoryName;
                string fullPathFileName = dirForCurrentApplication + @"\TalnovioConfig.xml";
                // A TalnovioConfig.xml in the executable's directory takes precedence over the
                // fixed fallback location.
                if (File.Exists(fullPathFileName))
                    reader = new System.Xml.XmlTextReader(fullPathFileName);  //сначала берём конфиг. файл из каталога запуска основного исполняемого файла
                else
                    reader = new System.Xml.XmlTextReader(@"\...\_Talnovio\Library\TalnovioConfig.xml");  //иначе - берём конфиг. файл с полного пути

                reader.WhitespaceHandling = WhitespaceHandling.None;
                // The scan always runs to the end, so if several elements carry the name
                // programCode the last path wins; with no match path stays null.
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Element names are compared exactly and case-sensitively with the program
                        // code.
                        if (reader.Name == programCode)
                        {
                            path = reader.GetAttribute("path");
                        };
                    };
                };
            }
            catch
            {
                // Any failure, such as a missing file or malformed XML, shows this message without
                // exception details; path keeps whatever was found before the error.
                MessageBox.Show("SystemFunctions.dll:MainWindowCommonManager.getPathToConfig:");
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return path;
        }

        //Возвращает ИНФОРМАЦИЮ О БД
        public static void readDataBaseInfo(ref TalnovioConfigInfo dci, ref System.Xml.XmlTextReader reader)
        {
            // The reader is read to its end here, so the same reader cannot be passed to another
            // scanner afterwards.
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "database")
                    {
                        // GetAttribute returns null for an absent attribute, so each missing
                        // setting overwrites the field with null.
                        dci.configInfoDB.host = reader.GetAttribute("host");
                        dci.configInfoDB.path = reader.GetAttribute("path");
                        dci.configInfoDB.userName = reader.GetAttribute("user");
                        dci.configInfoDB.password = reader.GetAttribute("password");
                        dci.configInfoDB.sqlDialect = reader.GetAttribute("dialect");
                        dci.configInfoDB.role = reader.GetAttribute("role");
                        dci.configInfoDB.coding = reader.GetAttribute("coding");
                        string portValue = string.Empty;
                        try
                        {
                            // An absent port attribute yields null here; the "3050" value in the
                            // catch is assigned only if this call throws.
                            portValue = reader.GetAttribute("port");
                        }
                        catch
                        {
                            portValue = "3050";
                        }
                        dci.configInfoDB.port = portValue;
                    };
                };
            };
        }

        /// <summary>
        /// Same scan as readDataBaseInfo, but it reads the "admindatabase" element into the admin
        /// configuration type.
        /// </summary>
        public static void readAdminDataBaseInfo(ref TalnovioADMConfigInfo dci, ref XmlTextReader reader)
        {
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "admindatabase")
                    {
                        dci.configInfoDB.host = reader.GetAttribute("host");
                        dci.configInfoDB.path = reader.GetAttribute("path");
                        dci.configInfoDB.userName = reader.GetAttribute("user");
                        dci.configInfoDB.password = reader.GetAttribute("password");
                        dci.configInfoDB.sqlDialect = reader.GetAttribute("dialect");
                        dci.configInfoDB.role = reader.GetAttribute("role");
                        dci.configInfoDB.coding = reader.GetAttribute("coding");
                        string portValue = string.Empty;
                        try
                        {
                            portValue = reader.GetAttribute("port");
                        }
                        catch
                        {
                            portValue = "3050";
                        }
                        dci.configInfoDB.port = portValue;
                    };
                };
            };
        }

        /// <summary>
        /// Returns the path attribute of the last "report" element in the stream, or null if there
        /// is none.
        /// </summary>
        public static string getReportsPath(System.Xml.XmlTextReader reader)
        {
            string path = null;
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "report")
                    {
                        path = reader.GetAttribute("path");
                    };
                };
            };
            return path;
        }

        /// <summary>
        /// Returns the "type" attribute of the last element named code; null if no such element
        /// exists or the attribute is absent.
        /// </summary>
        public static string getTypeDriverForDBF(System.Xml.XmlTextReader reader, string code)
        {
            string path = null;
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == code)
                    {
                        path = reader.GetAttribute("type");
                    };
                };
            };
            return path;
        }

        /// <summary>
        /// Same scan as getTypeDriverForDBF but returns the "name" attribute.
        /// </summary>
        public static string getNameDriverForDBF(System.Xml.XmlTextReader reader, string code)
        {
            string path = null;
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == code)
                    {
                        path = reader.GetAttribute("name");
                    };
                };
            };
            return path;
        }

        //Возвращает путь очередного задания по его коду (атрибут path элемента с именем кода).
        public static string getPathForCode(System.Xml.XmlTextReader reader, string code)
        {
            string path = null;
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == code)
                    {
                        path = reader.GetAttribute("path");
                    };
                };
            };
            return path;
        }

        /// <summary>
        /// Each "mainwindow" element found overwrites both properties, including with null when an
        /// attribute is absent.
        /// </summary>
        public static void getConfigInfoForMainWindow(ref ConfigInfoMainWindow cimw, ref System.Xml.XmlTextReader reader)
        {
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "mainwindow")
                    {
                        cimw.ManyInputDeclarant = reader.GetAttribute("ManyInputDeclarant");
                        cimw.ManyInputJuridicalDecl = reader.GetAttribute("ManyInputJuridicalDecl");
                    };
                };
            };
        }

        //CONSTRUCTOR
        public MainWindowCommonManagerSystem()
        { }

        /// <summary>
        /// getXmlReader is called inside the try, so a failure to build the reader is also reported
        /// by message box; dci may be left partly filled.
        /// </summary>
        public void ReadConfigFile(ref TalnovioConfigInfo dci)
        {
            System.Xml.XmlTextReader reader = null;
            try
            {
                reader = getXmlReader();
                readDataBaseInfo(ref dci, ref reader);
                
            }
            catch (System.Exception e)
            {
                MessageBox.Show("MainWindowManager: " + e.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        public void ReadConfigFile(ref TalnovioADMConfigInfo dci)
        {
            System.Xml.XmlTextReader reader = null;
            try
            {
                reader = getXmlReader();
                readAdminDataBaseInfo(ref dci, ref reader);
            }
            catch (System.Exception e)
            {
                MessageBox.Show("MainWindowManager: " + e.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Returns null when no "report" element exists or when reading fails.
        /// </summary>
        public string getPathForReports()
        {
            System.Xml.XmlTextReader reader = null;
            string reportsPath = null;
            try
            {
                reader = getXmlReader();
                reportsPath = getReportsPath(reader);
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Сообщение от MainWindowManager: сбой в чтении файла конфигурации" + e.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return reportsPath;
        }

        protected XmlTextReader getXmLReaderForProgramm(string codeProgramm)
        {
            System.Xml.XmlTextReader reader = null;
            // For example, a path attribute of C:\Apps\Mod gives C:\Apps\Mod\config.xml; when
            // getPathToConfig returns null, the concatenation treats it as empty and gives just
            // \config.xml.
            string fullPathToConfigFile = getPathToConfig(codeProgramm) + @"\config.xml";
            reader = new System.Xml.XmlTextReader(fullPathToConfigFile);
            return reader;
        }
    }
}
