/*
 * A dialog that proposes a timestamped target folder and, on Save, builds the settings for
 * ArchivDB and runs it. The settings come from the program's config file and the main window
 * config. When the copy option is chosen, it first copies the working database to a temporary
 * folder and archives that copy. If the copy fails, it archives the live database instead.
 */
using System;
using System.Windows.Forms;
using Talnovio.Archivator;
using Talnovio.ManagerMainWindow;
using Talnovio.SystemFunctions;
using Scripting;
using System.Xml;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.Archiving
{
    public partial class ArchivingForm : Form
    {
        private string programCode;
        private string dbName;
        private string rarArhiveName;



        /// <summary>
        /// With this constructor the three name fields stay null, and the Save handler passes them
        /// on as they are.
        /// </summary>
        public ArchivingForm()
        {
            InitializeComponent();
        }

        public ArchivingForm(string programCode, string dbName,string rarArhiveName)
        {
            InitializeComponent();
            this.programCode = programCode;
            this.dbName = dbName;
            this.rarArhiveName = rarArhiveName;
        }

        private void ArchivingForm_Shown(object sender, EventArgs e)
        {
            // The folder is chosen when the dialog appears, and the designer disables the box, so
            // the user cannot edit the target.
            PathTxtBox.Text = @"C:\_CopyDB\" + Archiving.GenerateFolder();
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            TalnovioConfigInfo configInfo = default(TalnovioConfigInfo);

            MainWindowManagerSystem confManagerSystem = new MainWindowManagerSystem();
            confManagerSystem.ReadConfigFile(ref configInfo);

            ConfigInfoDB configDbInfo = configInfo.configInfoDB;

            string configXMLPath = MainWindowCommonManagerSystem.getPathToConfig(programCode) + @"\config.xml";

            //seting config for archivator
            XmlTextReader xmlReader = new XmlTextReader(configXMLPath);
            string pathToRar = MainWindowCommonManagerSystem.getPathForCode(xmlReader, "RARPATH");
            // XmlTextReader only reads forward, so a new reader is opened for each key and every
            // lookup starts at the top of the file.
            xmlReader = new XmlTextReader(configXMLPath);
            string pathToGbak = MainWindowCommonManagerSystem.getPathForCode(xmlReader, "GBACKPATH");
            xmlReader = new XmlTextReader(configXMLPath);
            string pathToAdminDb = MainWindowCommonManagerSystem.getPathForCode(xmlReader, "admindatabase");

            // Clears pooled Firebird connections before the database file is copied or archived.
            FbConnection.ClearAllPools();

            IFileSystem3 fs = new FileSystemObject();

            TxtProtocolSystem configProtocol = new TxtProtocolSystem();

            ArchivConst archivConst = new ArchivConst();
            archivConst.NameDB = dbName;
            archivConst.NameArchiv = rarArhiveName;
            archivConst.NameArchivDir = @"C:\_CopyDB";
            archivConst.PathToDB = configDbInfo.path.ToString();
            archivConst.PathToArchivDB = PathTxtBox.Text;
            archivConst.PathToAdminDB = pathToAdminDb;
            archivConst.PathToGBAK = pathToGbak;
            archivConst.PathToRar = pathToRar;

            //arhiving user selected - "copy current database" 
            if (rbtnCopyDataBase.Checked)
            {
                // These fields are pointed at the temporary copy location for CopyDB and are set
                // back to the archive targets after the copy.
                archivConst.NameArchivDir = "ArchivData";
                archivConst.PathToDB = configDbInfo.path.ToString();
                archivConst.PathToArchivDB = @"C:\_CopyDB\_tmp";

                if (Archivator.Archivator.CopyDB(configProtocol, archivConst))
                {
                    archivConst.PathToDB = @"C:\_CopyDB\_tmp";
                }
                else
                {
                    // If the copy fails, the archive is built from the live database path instead.
                    archivConst.PathToDB = configDbInfo.path.ToString();
                }

                archivConst.NameArchivDir = @"C:\_CopyDB";
                archivConst.PathToArchivDB = PathTxtBox.Text;
            }

            // Volume size 5 becomes -v5120 and level 5 becomes -m5. The result of ArchivDB is not
            // checked, and the message below is shown in either case.
            Archiving.ArchivDB(configProtocol, archivConst, 5, 5, Archiving.TYPEOFCOMPRESSION.ALLINONE);

            MessageBox.Show("Архив создан по пути: "+ PathTxtBox.Text);

            this.Close();
        }

    }
}
