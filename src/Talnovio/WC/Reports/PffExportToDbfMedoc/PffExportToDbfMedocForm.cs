/*
 * Exports one chosen personification document into three dBASE tables, E04T05I, E04T06I and
 * E04T07I, stored as .dbf files in an export folder. At start-up the form takes the database path
 * from the program's config.xml and derives two folders from it: one for template files and one
 * for export output. Pressing Export copies the template .dbf files into the export folder, loads
 * the document's PFF05, PFF06 and PFF07 detail models, and writes each detail set into its table.
 * On every exporter call a config value chooses between a Jet OLE DB connection (0) and a dBASE
 * ODBC driver (1); both treat the export folder as the database and each .dbf file as a table. The
 * template copy must run first, because the exporters only add rows to files that already exist.
 * The per-row INSERTs put some values straight into the SQL text and pass the rest as positional
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerMainWindow;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SimpleReport;
using Talnovio.SystemFunctions;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Export.Dom;
using PerpetuumSoft.Reporting.Rendering.Integration;
using Scripting;

namespace Talnovio.WC.Reports.PffExportToDbfMedoc
{
    /// <summary>
    /// Filter-style dialog built on the shared one-table base form. The export runs from its own
    /// Export button, because InitializeComponent hides the base OK button.
    /// </summary>
    public class PffExportToDbfMedocForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Report key that createWindow compares against to decide whether this form handles a
        /// request.
        /// </summary>
        public static string REPORTNAME = "REP_PFF_EXP_MDOC";

        /// <summary>
        /// Report helper built in commonInitActions from the filter model, the report file name,
        /// reportManager and reportDataSet.
        /// </summary>
        ReportImportDBFromPrivinixForm report;
        /// <summary>
        /// Program code used to find config.xml. Both commonInitActions and every getTypeUseDriver
        /// call set it to "WC".
        /// </summary>
        string programCode;
        /// <summary>
        /// Export folder, held without a trailing separator. copyEtalon writes the templates here,
        /// and every exporter uses it as the data source of its connection.
        /// </summary>
        string pathToFileDBF;
        /// <summary>
        /// Folder holding the template .dbf files that copyEtalon copies before any rows are
        /// written.
        /// </summary>
        string pathToEtalon;
        /// <summary>
        /// ID of the personification document to export. It stays empty until a document is chosen
        /// or passed to the constructor; while it is empty, btnExport_Click only shows a
        /// not-selected message.
        /// </summary>
        string idMasterTableValue;

        private FolderBrowserDialog folderBrowserDialog;
        /// <summary>
        /// Data set registered with reportManager under the name REPDS in InitializeComponent and
        /// passed to the report helper.
        /// </summary>
        public DataSet reportDataSet;

        private ReportManager reportManager;
        private TextBox pathTxtBox;
        private Label pathLbl;
        private Button pathBtn;
        private Button btnExport;

        /// <summary>
        /// Report slot added to reportManager's report list in InitializeComponent.
        /// </summary>
        private FileReportSlot frs;
        private System.Windows.Forms.ProgressBar progressBar;
        private Label infoActionsLbl;
        private Label label1;
        private TextBox txtBoxExportFolderPath;
        private Label lblPathTo;
        private Button btnExportPathChoose;
        private TextBox txtBoxPersonicDoc;
        private Label lblPersonDoc;
        private Button btnPersonicDoc;
        private CheckBox chBoxCalcFzpEsv;
        private Label label3;
        private TextBox txtProc2;
        private Label label2;
        private TextBox txtProc1;

        /// <summary>
        /// Container for the designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the form with a fresh ImportDBFromPrivinixFormFilterModel when the requested name
        /// equals REPORTNAME. It returns null for any other name.
        /// </summary>
        static public ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = null;
                fdm = new ImportDBFromPrivinixFormFilterModel();
                return new PffExportToDbfMedocForm(fdm, param.managerCoordination, param.autorisationSys);
            }

            return null;
        }

        /// <summary>
        /// Open mode: the user picks the document and may change the export folder.
        /// </summary>
        public PffExportToDbfMedocForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            commonInitActions(fdm);            
        }

        /// <summary>
        /// Fixed mode: the caller supplies the document ID and its caption. The document, template
        /// and export folder controls are all disabled, so the export uses the folders derived from
        /// config.xml.
        /// </summary>
        public PffExportToDbfMedocForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_report, string reportCaption)
            : base(fdm, mcs, aSys)
        {
            commonInitActions(fdm);   
            idMasterTableValue = id_report;
            txtBoxPersonicDoc.Text = reportCaption;
            btnPersonicDoc.Enabled = false;
            txtBoxPersonicDoc.Enabled = false;

            btnExportPathChoose.Enabled = false;
            pathBtn.Enabled = false;
            pathTxtBox.Enabled = false;
            txtBoxExportFolderPath.Enabled = false;
        }

        /// <summary>
        /// Setup shared by both runtime constructors. It must run before any field or control is
        /// used, because it creates the controls and sets both folder paths.
        /// </summary>
        private void commonInitActions(FilterModel fdm)
        {
            // InitializeComponent has to come before bindingComponentToFilterModel and the report
            // helper, which use the controls and reportManager built there.
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;

            bindingComponentToFilterModel();

            report = new ReportImportDBFromPrivinixForm(currentConnectionSystem(),
                fdm,
                "ImportDBFromPrivinixForm.rst", reportManager, "REPDS", reportDataSet, this);


            TalnovioConfigInfo configInfo = new TalnovioConfigInfo();
            MainWindowManagerSystem mainWindowManager = new MainWindowManagerSystem();
            mainWindowManager.ReadConfigFile(ref configInfo);
            ConfigInfoDB configInfoDb = configInfo.configInfoDB;

            programCode = "WC";

            // The program config is the config.xml file in the folder returned for program code
            // WC. Its "database" entry gives the path of the database file.
            string configFilePath = MainWindowCommonManagerSystem.getPathToConfig(programCode) + "\\config.xml";
            XmlTextReader reader = new XmlTextReader(configFilePath);
            string curDbPath = MainWindowCommonManagerSystem.getPathForCode(reader, "database");
            StringBuilder pathToDBF = new StringBuilder(curDbPath);
            // Cuts off as many trailing characters as "zp.gdb" has (six), without checking that
            // they match, so the path is expected to end with that name. Example: D:\data\zp.gdb
            // becomes D:\data\, which gives D:\data\_export for output and D:\data\_etalon_dbf for
            // templates. A path shorter than six characters makes Remove throw.
            pathToDBF.Remove(curDbPath.Length - "zp.gdb".Length, "zp.gdb".Length);
            pathToFileDBF = pathToDBF.ToString() + "_export";
            pathToEtalon = pathToDBF.ToString() + "_etalon_dbf";
            // The text boxes only display these paths; the exporters read the fields.
            pathTxtBox.Text = pathToEtalon;
            txtBoxExportFolderPath.Text = pathToFileDBF;
        }

        /// <summary>
        /// Builds only the controls. The filter model, the folder paths and the report helper stay
        /// unset.
        /// </summary>
        public PffExportToDbfMedocForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the dialog's SelectedPath into the template box without looking at the dialog
        /// result, so cancelling leaves whatever path the dialog held before. This button starts
        /// disabled in InitializeComponent.
        /// </summary>
        private void pathBtn_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.ShowDialog();
            pathTxtBox.Text = folderBrowserDialog.SelectedPath.ToString();            
        }

        /// <summary>
        /// Unlike the template handler, this one also updates pathToFileDBF, which copyEtalon and
        /// all three exporters read.
        /// </summary>
        private void btnExportPathChoose_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.ShowDialog();
            txtBoxExportFolderPath.Text = folderBrowserDialog.SelectedPath.ToString();

            pathToFileDBF = txtBoxExportFolderPath.Text;
        }

        /// <summary>
        /// Runs the whole export in order: template copy, loading of the document's detail models,
        /// then E04T05I, E04T06I and E04T07I, stepping the progress bar after each stage.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            infoActionsLbl.Visible = true;
            progressBar.Visible = true;
            // Range 1 to 40 with a step of 10: the four PerformStep calls move the value to 11,
            // 21, 31 and then 40, since 41 is capped at the maximum.
            progressBar.Minimum = 1;
            progressBar.Maximum = 40;
            progressBar.Value = 1;
            progressBar.Step = 10;
            // This text remains the result when no document is chosen, because the block below is
            // then skipped.
            infoActionsLbl.Text = "Не выбран экспртируемый отчет.";

            if (!string.IsNullOrEmpty(idMasterTableValue))
            {
                infoActionsLbl.Text = "Выполняется копирование dbf стуктур.";
                infoActionsLbl.Refresh();
                
                // The templates must be in place first. The inserts add rows to existing .dbf
                // files, and E04T05I also reads its column layout from its file. With overwrite
                // on, every export starts again from the template files and replaces earlier
                // output in the folder.
                copyEtalon();
                progressBar.PerformStep();
                
                // An empty PERSONIFDOC model serves as the master. The next call fills only its
                // PFF05, PFF06 and PFF07 detail models for the chosen ID.
                DataModel reportModel = openSelectFunctions.getEmptyDataModelForTable("PERSONIFDOC");


                List<string> dependedNames = new List<string>();
                dependedNames.Add("PFF05");
                dependedNames.Add("PFF06");
                dependedNames.Add("PFF07");

                openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref reportModel, 
                    dependedNames,
                    idMasterTableValue);

                // Each detail model feeds one target table: PFF05 goes to E04T05I, PFF06 to
                // E04T06I and PFF07 to E04T07I.
                DataModel e04t05EntityDm = reportModel.getDependedModel("PFF05");
                DataModel e04t06EntityDm = reportModel.getDependedModel("PFF06");
                DataModel e04t07EntityDm = reportModel.getDependedModel("PFF07");


                infoActionsLbl.Text = "Выполняется загрузка E04T05I.dbf";
                infoActionsLbl.Refresh();
                // The exporters return nothing. Each reports its own errors through the label or a
                // message box and stops at its first failure.
                e04t05fOleDbExport(infoActionsLbl, ref e04t05EntityDm);
                progressBar.PerformStep();

                infoActionsLbl.Text = "Выполняется загрузка E04T06I.dbf";
                infoActionsLbl.Refresh();
                cmde04t06FOleDbExport(infoActionsLbl, ref e04t06EntityDm);
                progressBar.PerformStep();

                infoActionsLbl.Text = "Выполняется загрузка E04T07I.dbf";
                infoActionsLbl.Refresh();
                cmde04t07FOleDbExport(infoActionsLbl, ref e04t07EntityDm);
                progressBar.PerformStep();

                infoActionsLbl.Text = "Выгрузка данных окончена.";
                infoActionsLbl.Refresh();

                // Shows the label's final text in a message box, then closes the form.
                MessageBox.Show(infoActionsLbl.Text, "Сообщение о результате", 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        /// <summary>
        /// Copies the three template .dbf files with the Scripting FileSystemObject. The trailing
        /// separator makes CopyFile treat the target as a folder, and true allows existing files to
        /// be overwritten. A missing template or folder throws out of this method into
        /// btnExport_Click.
        /// </summary>
        private void copyEtalon()
        {
            string e04t05EtalonPath = pathToEtalon + "\\E04T05I.dbf";
            string e04t06EtalonPath = pathToEtalon + "\\E04T06I.dbf";
            string e04t07EtalonPath = pathToEtalon + "\\E04T07I.dbf";
            FileSystemObject fso = new FileSystemObjectClass();
            fso.CopyFile(e04t05EtalonPath, pathToFileDBF + "\\", true);
            fso.CopyFile(e04t06EtalonPath, pathToFileDBF + "\\", true);
            fso.CopyFile(e04t07EtalonPath, pathToFileDBF + "\\", true);
        }

        /// <summary>
        /// Writes the PFF07 rows into E04T07I with one INSERT per row. Numbers and the converted
        /// DT_NAK date go straight into the SQL text; the six text values go in as positional
        /// parameters.
        /// </summary>
        private void cmde04t07FOleDbExport(Label infoActionsLblVar,
            ref DataModel tabelDm)
        {            
            string pathOut = pathToFileDBF;
            string table = "E04T07I";
            string pathOutTable = pathOut + table;

            // Read from config.xml on every call: 0 uses OLE DB through Jet, 1 uses ODBC, and any
            // other value writes nothing to this table.
            int useTypeDriver = getTypeUseDriver();

            // OLE DB objects are made only for driver 0: where OLE DB is missing (Mono) they throw
            // as they are made.
            OleDbCommand oleDbCmd = useTypeDriver == 0 ? new OleDbCommand() : null;
            OleDbConnection oledbConn = useTypeDriver == 0 ? new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=dBASE IV;User ID=;Password=;Data Source=" + pathOut) : null;

            // The ODBC objects are built for either driver type, but only the branch for 1 opens
            // them.
            OdbcCommand odbcCmd = new OdbcCommand();
            OdbcConnection odbcConn = new OdbcConnection("DRIVER={Microsoft Access dBASE Driver (*.dbf, *.ndx, *.mdx)};Dbq=" + pathOut + ";");

            if (useTypeDriver == 0)
            {
                // This try has no catch, so a failure to open the OLE DB connection propagates to
                // btnExport_Click. Only per-row errors are handled below.
                try
                {
                    oledbConn.Open();
                    oleDbCmd.Connection = oledbConn;

                    foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
                    {
                        // Each row gets its own transaction, so a failure rolls back only that
                        // row; rows already committed stay in the file.
                        oleDbCmd.Transaction = oledbConn.BeginTransaction();

                        // The five markers after UKR_GROMAD bind NUMIDENT, LN, NM, FTN and C_PID,
                        // and the single marker before DT_NAK binds NUM_NAK. Empty numeric fields
                        // are written as 0 through getValue.
                        oleDbCmd.CommandText =
                            "INSERT INTO " + table +
                            " (PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD,"
                            + "NUMIDENT,LN,NM,FTN,C_PID,"
                            + "START_DT,STOP_DT,DAYS,"
                            + "HH,MM,NORMA,NUM_NAK,DT_NAK,SEAZON)"
                            + "VALUES ("
                            + getValue(row["PERIOD_M"].ToString(), "0") + ","
                            + getValue(row["PERIOD_Y"].ToString(), "0") + ","
                            + getValue(row["ROWNUM"].ToString(), "0") + ","
                            + getValue(row["UKR_GROMAD"].ToString(), "0") + ","
                            + "?,?,?,?,?,"
                            + getValue(row["START_DT"].ToString(), "0") + ","
                            + getValue(row["STOP_DT"].ToString(), "0") + ","
                            + getValue(row["DAYS"].ToString(), "0") + ","
                            + getValue(row["HH"].ToString(), "0") + ","
                            + getValue(row["MM"].ToString(), "0") + ","
                            + getValue(row["NORMA"].ToString(), "0") + ","
                            + "?,"
                            + getValue(strWithDateToInt(row["DT_NAK"].ToString()), "0") + ","
                            + getValue(row["SEAZON"].ToString(), "0") + ")";

                        // OLE DB and ODBC bind ? markers by position, not by name, so the
                        // addTextParameter calls must follow the marker order in the SQL text.
                        // Clear removes the previous row's values.
                        oleDbCmd.Parameters.Clear();
                        addTextParameter(oleDbCmd, getValue(row["NUMIDENT"].ToString(), "_"));
                        addTextParameter(oleDbCmd, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["FLN"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                        addTextParameter(oleDbCmd, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["NM"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                        addTextParameter(oleDbCmd, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["FTN"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                        addTextParameter(oleDbCmd, getValue(row["C_PID"].ToString(), "_"));
                        addTextParameter(oleDbCmd, getValue(row["NUM_NAK"].ToString(), "_"));

                        try
                        {
                            oleDbCmd.ExecuteNonQuery();
                            oleDbCmd.Transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            oleDbCmd.Transaction.Rollback();
                            // The error goes to the status label, and the remaining rows of this
                            // table are not written.
                            infoActionsLblVar.Text = "экспорт в " + table + ".dbf не произошел. " + ex.Message;
                            oledbConn.Close();
                            return;
                        }
                    }
                }
                finally
                {
                    oledbConn.Close();
                }

            }
            else if (useTypeDriver == 1)
            {
                // ODBC branch: there is no transaction, so each INSERT takes effect as it runs.
                // Unlike the OLE DB branch, a failure to open the connection is caught and shown
                // on the label.
                try
                {
                    odbcConn.Open();
                    odbcCmd.Connection = odbcConn;

                    foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
                    {
                        // Same SQL layout and parameter order as in the OLE DB branch.
                        odbcCmd.CommandText =
                            "INSERT INTO " + table +
                            " (PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD,"
                            + "NUMIDENT,LN,NM,FTN,C_PID,"
                            + "START_DT,STOP_DT,DAYS,"
                            + "HH,MM,NORMA,NUM_NAK,DT_NAK,SEAZON)"
                            + "VALUES ("
                            + getValue(row["PERIOD_M"].ToString(), "0") + ","
                            + getValue(row["PERIOD_Y"].ToString(), "0") + ","
                            + getValue(row["ROWNUM"].ToString(), "0") + ","
                            + getValue(row["UKR_GROMAD"].ToString(), "0") + ","
                            + "?,?,?,?,?,"
                            + getValue(row["START_DT"].ToString(), "0") + ","
                            + getValue(row["STOP_DT"].ToString(), "0") + ","
                            + getValue(row["DAYS"].ToString(), "0") + ","
                            + getValue(row["HH"].ToString(), "0") + ","
                            + getValue(row["MM"].ToString(), "0") + ","
                            + getValue(row["NORMA"].ToString(), "0") + ","
                            + "?,"
                            + getValue(strWithDateToInt(row["DT_NAK"].ToString()), "0") + ","
                            + getValue(row["SEAZON"].ToString(), "0") + ")";

                        odbcCmd.Parameters.Clear();
                        addTextParameter(odbcCmd, getValue(row["NUMIDENT"].ToString(), "_"));
                        addTextParameter(odbcCmd, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["FLN"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                        addTextParameter(odbcCmd, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["NM"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                        addTextParameter(odbcCmd, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["FTN"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                        addTextParameter(odbcCmd, getValue(row["C_PID"].ToString(), "_"));
                        addTextParameter(odbcCmd, getValue(row["NUM_NAK"].ToString(), "_"));

                        try
                        {
                            odbcCmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            infoActionsLblVar.Text = "экспорт в " + table + ".dbf не произошел. " + ex.Message;
                            odbcConn.Close();
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    infoActionsLblVar.Text = "экспорт в " + table + ".dbf не произошел. " + ex.Message;
                }
                finally
                {
                    odbcConn.Close();
                }
            }            
        }

        /// <summary>
        /// Turns dotted date text into digits. It keeps the first ten characters, splits them on
        /// dots and joins the first three parts, so text shaped dd.MM.yyyy with a time after it
        /// becomes ddMMyyyy. Empty input gives an empty string, which callers turn into 0.
        /// Non-empty text under ten characters, or with fewer than three dot-separated parts,
        /// throws.
        /// </summary>
        private string strWithDateToInt(string p)
        {
            if (p.Length > 0)
            {
                string tmpS = p.Remove(10);
                string[] spA = tmpS.Split(new char[] { '.' });

                return spA[0] + spA[1] + spA[2];
            }
            else
                return string.Empty;

        }

        /// <summary>
        /// Writes the PFF06 rows into E04T06I, one INSERT per row. It uses the same driver switch,
        /// per-row transaction and positional parameters as the E04T07I exporter. SUM_NARAH is
        /// either taken from the row or computed.
        /// </summary>
        private void cmde04t06FOleDbExport(Label infoActionsLblVar, 
            ref DataModel tabelDm)
        {
            int useTypeDriver = getTypeUseDriver();

            string pathOut = pathToFileDBF;
            string table = "E04T06I";
            string pathOutTable = pathOut + table;

            OleDbCommand oleDbCmd = useTypeDriver == 0 ? new OleDbCommand() : null;
            OleDbConnection oledbConn = useTypeDriver == 0 ? new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=dBASE IV;User ID=;Password=;Data Source=" + pathOut) : null;

            OdbcCommand odbcCmd = new OdbcCommand();
            OdbcConnection odbcConn = new OdbcConnection("DRIVER={Microsoft Access dBASE Driver (*.dbf, *.ndx, *.mdx)};Dbq=" + pathOut + ";");

            if (useTypeDriver == 0)
            {
                try
                {
                    oledbConn.Open();
                    oleDbCmd.Connection = oledbConn;

                    OleDbTransaction transaction = null;

                    DataSet tmpDs = tabelDm.getDataSource();
                    // Sets the culture the data set uses when comparing strings in its tables. The
                    // ToString calls below still follow the current thread culture.
                    CultureInfo info = new CultureInfo("uk-UA");
                    tmpDs.Locale = info;

                    foreach (DataRow row in tmpDs.Tables[tabelDm.TableName].Rows)
                    {
                        string sumFzpEsvStr = string.Empty;

                        // When the box is checked, SUM_NARAH is recomputed from SUM_TOTAL and ZO
                        // by create_fzp_esv_value. A ZO that does not parse counts as 0 and so
                        // takes the second rate. When the box is clear, the stored SUM_FZP_ESV is
                        // sent.
                        if (chBoxCalcFzpEsv.Checked)
                        {
                            string zoStr = row["ZO"].ToString();
                            int tmp_int_zo_value = 0;
                            int.TryParse(zoStr, out tmp_int_zo_value);
                            string tmp_value = row["SUM_TOTAL"].ToString();
                            double tmpSumFzpEsv = create_fzp_esv_value(tmp_int_zo_value, tmp_value);

                            // ToString uses the current culture, so the decimal separator sent to
                            // the file depends on the machine's settings.
                            sumFzpEsvStr = tmpSumFzpEsv.ToString();
                        }
                        else
                        {
                            sumFzpEsvStr = row["SUM_FZP_ESV"].ToString();
                        }
                        transaction = oledbConn.BeginTransaction();
                        oleDbCmd.Transaction = transaction;
                        // The first four markers bind NUMIDENT, LN, NM and FTN. The three after
                        // PAY_YEAR bind SUM_TOTAL, SUM_MAX and SUM_INS. The seven after EXP bind
                        // KD_NP, KD_NZP, KD_PTV, NRM, SUM_DIFF, SUM_NARAH and NRC.
                        oleDbCmd.CommandText =
                            "INSERT INTO " + table +
                            " (PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD,"
                            + "NUMIDENT,LN,NM,FTN,ZO,"
                            + "PAY_TP,PAY_MNTH,PAY_YEAR,"
                            + "SUM_TOTAL,SUM_MAX,SUM_INS,"
                            + "OTK,ST,EXP, "
                            + "KD_NP, KD_NZP,KD_PTV,NRM,SUM_DIFF,"
                            + "SUM_NARAH,"
                             + "NRC)"
                            + "VALUES ("
                            + getValue(row["PERIOD_M"].ToString(), "0") + ","
                            + getValue(row["PERIOD_Y"].ToString(), "0") + ","
                            + getValue(row["ROWNUM"].ToString(), "0") + ","
                            + getValue(row["UKR_GROMAD"].ToString(), "0") + ","
                            + "?,?,?,?,"
                            + getValue(row["ZO"].ToString(), "0") + "," +

                            getValue(row["PAY_TP"].ToString(), "0") + ","
                            + getValue(row["PAY_MNTH"].ToString(), "0") + ","
                            + getValue(row["PAY_YEAR"].ToString(), "0") + ","
                            + "?,?,?,"
                            + getValue(row["OTK"].ToString(), "0") + ","
                            + getValue(row["ST"].ToString(), "0") + ","
                            + getValue(row["EXP"].ToString(), "0") + ","
                            + "?,?,?,?,?,?,?)";

                        oleDbCmd.Parameters.Clear();
                        addTextParameter(oleDbCmd, getValue(row["NUMIDENT"].ToString(), "0"));
                        addTextParameter(oleDbCmd, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["FLN"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                        addTextParameter(oleDbCmd, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["NM"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                        addTextParameter(oleDbCmd, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["FTN"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                        addTextParameter(oleDbCmd, getValue(row["SUM_TOTAL"].ToString(), "0"));
                        addTextParameter(oleDbCmd, getValue(row["SUM_MAX"].ToString(), "0"));
                        addTextParameter(oleDbCmd, getValue(row["SUM_INS"].ToString(), "0"));
                        addTextParameter(oleDbCmd, getValue(row["KD_NP"].ToString(), "0"));
                        addTextParameter(oleDbCmd, getValue(row["KD_NZP"].ToString(), "0"));
                        addTextParameter(oleDbCmd, getValue(row["KD_PTV"].ToString(), "0"));
                        // By position, the source fields WRM, SUM_DIF and NRW fill the NRM,
                        // SUM_DIFF and NRC columns. The computed or stored sum between them fills
                        // SUM_NARAH.
                        addTextParameter(oleDbCmd, getValue(row["WRM"].ToString(), "0"));
                        addTextParameter(oleDbCmd, getValue(row["SUM_DIF"].ToString(), "0"));
                        addTextParameter(oleDbCmd, getValue(sumFzpEsvStr, "0"));
                        addTextParameter(oleDbCmd, getValue(row["NRW"].ToString(), "0"));

                        try
                        {
                            oleDbCmd.ExecuteNonQuery();
                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            // Shows the NUMIDENT, FLN and NM values of the failing row, rolls back
                            // only that row and stops; rows written earlier stay committed.
                            MessageBox.Show("экспорт в " + table + ".dbf "
                                + "не произошел для инн. " + row["NUMIDENT"].ToString() + "("
                                + row["FLN"].ToString()
                                + " " + row["NM"].ToString()
                                + ex.Message);
                            oledbConn.Close();
                            return;
                        }
                    }
                }
                finally
                {
                    oledbConn.Close();
                }
            }
            else if (useTypeDriver == 1)
            {
                // ODBC branch: same column mapping and sum choice, but without transactions.
                // Per-row failures and failures around them each show a message box.
                try
                {
                    odbcConn.Open();
                    odbcCmd.Connection = odbcConn;

                    DataSet tmpDs = tabelDm.getDataSource();
                    CultureInfo info = new CultureInfo("uk-UA");
                    tmpDs.Locale = info;

                    foreach (DataRow row in tmpDs.Tables[tabelDm.TableName].Rows)
                    {
                        string sumFzpEsvStr = string.Empty;

                        if (chBoxCalcFzpEsv.Checked)
                        {
                            string zoStr = row["ZO"].ToString();
                            int tmp_int_zo_value = 0;
                            int.TryParse(zoStr, out tmp_int_zo_value);
                            string tmp_value = row["SUM_TOTAL"].ToString();
                            double tmpSumFzpEsv = create_fzp_esv_value(tmp_int_zo_value, tmp_value);

                            sumFzpEsvStr = tmpSumFzpEsv.ToString();
                        }
                        else
                        {
                            sumFzpEsvStr = row["SUM_FZP_ESV"].ToString();
                        }

                        odbcCmd.CommandText =
                            "INSERT INTO " + table +
                            " (PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD,"
                            + "NUMIDENT,LN,NM,FTN,ZO,"
                            + "PAY_TP,PAY_MNTH,PAY_YEAR,"
                            + "SUM_TOTAL,SUM_MAX,SUM_INS,"
                            + "OTK,ST,EXP, "
                            + "KD_NP, KD_NZP,KD_PTV,NRM,SUM_DIFF,"
                            + "SUM_NARAH,"
                             + "NRC)"
                            + "VALUES ("
                            + getValue(row["PERIOD_M"].ToString(), "0") + ","
                            + getValue(row["PERIOD_Y"].ToString(), "0") + ","
                            + getValue(row["ROWNUM"].ToString(), "0") + ","
                            + getValue(row["UKR_GROMAD"].ToString(), "0") + ","
                            + "?,?,?,?,"
                            
                            + getValue(row["ZO"].ToString(), "0") + "," +

                            getValue(row["PAY_TP"].ToString(), "0") + ","
                            + getValue(row["PAY_MNTH"].ToString(), "0") + ","
                            + getValue(row["PAY_YEAR"].ToString(), "0") + ","
                            + "?,?,?,"
                            + getValue(row["OTK"].ToString(), "0") + ","
                            + getValue(row["ST"].ToString(), "0") + ","
                            + getValue(row["EXP"].ToString(), "0") + ","
                            + "?,?,?,?,?,?,?)";

                        odbcCmd.Parameters.Clear();
                        addTextParameter(odbcCmd, getValue(row["NUMIDENT"].ToString(), "0"));
                        addTextParameter(odbcCmd, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["FLN"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                        addTextParameter(odbcCmd, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["NM"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                        addTextParameter(odbcCmd, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["FTN"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                        addTextParameter(odbcCmd, getValue(row["SUM_TOTAL"].ToString(), "0"));
                        addTextParameter(odbcCmd, getValue(row["SUM_MAX"].ToString(), "0"));
                        addTextParameter(odbcCmd, getValue(row["SUM_INS"].ToString(), "0"));
                        addTextParameter(odbcCmd, getValue(row["KD_NP"].ToString(), "0"));
                        addTextParameter(odbcCmd, getValue(row["KD_NZP"].ToString(), "0"));
                        addTextParameter(odbcCmd, getValue(row["KD_PTV"].ToString(), "0"));
                        addTextParameter(odbcCmd, getValue(row["WRM"].ToString(), "0"));
                        addTextParameter(odbcCmd, getValue(row["SUM_DIF"].ToString(), "0"));
                        addTextParameter(odbcCmd, getValue(sumFzpEsvStr, "0"));
                        addTextParameter(odbcCmd, getValue(row["NRW"].ToString(), "0"));

                        try
                        {
                            odbcCmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("экспорт в " + table + ".dbf "
                                + "не произошел для инн. " + row["NUMIDENT"].ToString() + "("
                                + row["FLN"].ToString()
                                + " " + row["NM"].ToString()
                                + ex.Message);
                            odbcConn.Close();
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("экспорт в " + table + ".dbf не произошел. " + ex.Message);
                }
                finally
                {
                    odbcConn.Close();
                }

            }            
        }

        /// <summary>
        /// Computes the SUM_NARAH value as SUM_TOTAL times a rate. The rates come from txtProc1 and
        /// txtProc2, read as percentages and divided by 100. A box that fails to parse or holds 0
        /// falls back to 0.332 or 0.363. ZO 29 or 42 uses the first rate; any other ZO uses the
        /// second. Example: SUM_TOTAL 1000 with ZO 29 and txtProc1 read as 33.2 gives 1000 × 0.332
        /// = 332. With ZO 1 and txtProc2 read as 36.3 it gives 363.
        /// </summary>
        private double create_fzp_esv_value(int tmp_int_zo_value, string tmp_value)
        {
            double tmpValueDouble = 0;
            // A SUM_TOTAL that does not parse counts as 0, so the result is 0.
            double.TryParse(tmp_value, out tmpValueDouble);
            double tmpResultValue = 0;
            double userProc = 0;

            double _10ProcValue = 0.332;
            // Parsing follows the current culture, so the designer default "33,2" reads as 33.2
            // only where the comma is the decimal separator.
            double.TryParse(txtProc1.Text, out userProc);
            _10ProcValue = userProc != 0 ? userProc / 100 : 0.332;

            double _2ProcValue = 0.363;
            double.TryParse(txtProc2.Text, out userProc);
            _2ProcValue = userProc != 0 ? userProc / 100 : 0.363;
            

            if (tmp_int_zo_value == 29 || tmp_int_zo_value == 42)
            {
                tmpResultValue = tmpValueDouble * _10ProcValue;
            }
            else
            {
                tmpResultValue = tmpValueDouble * _2ProcValue;
            }
            tmpResultValue = MyFormatFunctions.roundForBuh(tmpResultValue, 2, false);

            return tmpResultValue;
        }


        /// <summary>
        /// Returns defVal for null or empty text. DBNull.ToString() gives an empty string, so null
        /// database fields also take the default.
        /// </summary>
        private static string getValue(string val, string defVal)
        {
            return (!string.IsNullOrEmpty(val)) ? val : defVal;
        }

        /// <summary>
        /// Adds an unnamed parameter whose value is the given string. Its position in the
        /// collection is what binds it to a ? marker. The value stays a string even for numeric
        /// columns, leaving any conversion to the driver.
        /// </summary>
        private static void addTextParameter(IDbCommand command, string value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Reads type_driver_for_dbf from the program's config.xml on every call. When the text
        /// does not parse, TryParse leaves 0, so OLE DB is the default.
        /// </summary>
        private int getTypeUseDriver()
        {
            int typeUseDriver = 0;            
            
            TalnovioConfigInfo configInfo = new TalnovioConfigInfo();
            MainWindowManagerSystem mainWindowManager = new MainWindowManagerSystem();
            mainWindowManager.ReadConfigFile(ref configInfo);
            ConfigInfoDB configInfoDb = configInfo.configInfoDB;

            // Sets the programCode field to the same value commonInitActions gives it.
            programCode = "WC";

            string configFilePath = MainWindowCommonManagerSystem.getPathToConfig(programCode) + "\\config.xml";
            XmlTextReader reader = new XmlTextReader(configFilePath);
            string curDbPath = MainWindowCommonManagerSystem.getTypeDriverForDBF(reader, "type_driver_for_dbf");
            string curDbPathName = MainWindowCommonManagerSystem.getNameDriverForDBF(reader, "type_driver_for_dbf");
            int.TryParse(curDbPath, out typeUseDriver);

            return typeUseDriver;
        }

        /// <summary>
        /// Writes the PFF05 rows into E04T05I. With OLE DB it loads the table through a data
        /// adapter, appends the rows, and inserts them with one Update inside one transaction. With
        /// ODBC it sends one parameterised INSERT per row.
        /// </summary>
        private void e04t05fOleDbExport(Label infoActionsLblVar, 
            ref DataModel tabelDm)
        {
            int useTypeDriver = getTypeUseDriver();

            string pathOut = pathToFileDBF;
            string table = "E04T05I";
            string pathOutTable = pathOut + table;

            OleDbConnection oledbConn = useTypeDriver == 0 ? new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=dBASE IV;User ID=;Password=;Data Source=" + pathOut) : null;
            OdbcConnection odbcConn = new OdbcConnection("DRIVER={Microsoft Access dBASE Driver (*.dbf, *.ndx, *.mdx)};Dbq=" + pathOut + ";");

            OleDbDataAdapter myDataAdapter = useTypeDriver == 0 ? new OleDbDataAdapter() : null;
            OdbcDataAdapter myDataAdapterODBC = new OdbcDataAdapter();

            DataSet dsImport = new DataSet();
            DataSet tmpDsImport = new DataSet();
            CultureInfo info = new CultureInfo("uk-UA");
            tmpDsImport.Locale = info;

            string answCodePage = info.TextInfo.ANSICodePage.ToString();

            // Fourteen positional markers in column order. In both branches this text becomes the
            // adapter's insert command, but the ODBC branch later writes rows with its own per-row
            // INSERTs.
            string insertOwnersInfo = "INSERT INTO E04T05I (PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD, " +
                                    "NUMIDENT,LN,NM,FTN,START_DT,END_DT,ZO, " +
                                    "PID_ZV,NRM_DT,DOG_CPH) VALUES " +
                                    "(?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            OleDbParameter param;

            if (useTypeDriver == 0)
            {
                // Create Data Adapter
                myDataAdapter.SelectCommand = new OleDbCommand("select * from " + table, oledbConn);
                // Each parameter is tied to a column through its SourceColumn, so on Update the
                // adapter takes each added row's value for that column. The Value set here is
                // replaced for every row; the types and sizes are passed on to the provider.
                myDataAdapter.InsertCommand =
                    new OleDbCommand(insertOwnersInfo, oledbConn);

                param = myDataAdapter.InsertCommand.Parameters.Add("@PERIOD_M",
                    OleDbType.Numeric,
                    2,
                    "PERIOD_M");
                param.Value = 1;
                param = myDataAdapter.InsertCommand.Parameters.Add("@PERIOD_Y",
                    OleDbType.Numeric,
                    4,
                    "PERIOD_Y");
                param.Value = 1;
                param = myDataAdapter.InsertCommand.Parameters.Add("@ROWNUM",
                    OleDbType.Numeric,
                    6,
                    "ROWNUM");
                param.Value = 1;
                param = myDataAdapter.InsertCommand.Parameters.Add("@UKR_GROMAD",
                    OleDbType.Numeric,
                    1,
                    "UKR_GROMAD");
                param.Value = 1;
                myDataAdapter.InsertCommand.Parameters.Add("@NUMIDENT",
                    OleDbType.VarChar,
                    10,
                    "NUMIDENT").Value = "petr";
                myDataAdapter.InsertCommand.Parameters.Add("@LN",
                    OleDbType.VarChar,
                    100,
                    "LN").Value = "фыва";
                myDataAdapter.InsertCommand.Parameters.Add("@NM",
                    OleDbType.VarChar,
                    100,
                    "NM").Value = "фівал";
                myDataAdapter.InsertCommand.Parameters.Add("@FTN",
                    OleDbType.VarChar,
                    100,
                    "FTN").Value = "фієїв";
                myDataAdapter.InsertCommand.Parameters.Add("@START_DT",
                    OleDbType.VarChar,
                    2,
                    "START_DT").Value = "123";
                myDataAdapter.InsertCommand.Parameters.Add("@END_DT",
                    OleDbType.VarChar,
                    2,
                    "END_DT").Value = "123";
                myDataAdapter.InsertCommand.Parameters.Add("@ZO",
                    OleDbType.VarChar,
                    2,
                    "ZO").Value = "";

                myDataAdapter.InsertCommand.Parameters.Add("@PID_ZV",
                    OleDbType.VarChar,
                    150,
                    "PID_ZV").Value = "";

                myDataAdapter.InsertCommand.Parameters.Add("@NRM_DT",
                    OleDbType.VarChar,
                    8,
                    "NRM_DT").Value = "";

                param = myDataAdapter.InsertCommand.Parameters.Add("@DOG_CPH",
                    OleDbType.Numeric,
                    1,
                    "DOG_CPH");
                param.Value = 1;
            }
            else if (useTypeDriver == 1)
            {
                // The ODBC adapter gets matching select and insert commands, but only its Fill is
                // called below.
                myDataAdapterODBC.SelectCommand = new OdbcCommand("select * from " + table, odbcConn);
                myDataAdapterODBC.InsertCommand =
                    new OdbcCommand(insertOwnersInfo, odbcConn);

                OdbcParameter paramOdbc;

                paramOdbc = myDataAdapterODBC.InsertCommand.Parameters.Add("@PERIOD_M",
                    OdbcType.Numeric,
                    2,
                    "PERIOD_M");
                paramOdbc.Value = 1;
                paramOdbc = myDataAdapterODBC.InsertCommand.Parameters.Add("@PERIOD_Y",
                    OdbcType.Numeric,
                    4,
                    "PERIOD_Y");
                paramOdbc.Value = 1;
                paramOdbc = myDataAdapterODBC.InsertCommand.Parameters.Add("@ROWNUM",
                    OdbcType.Numeric,
                    6,
                    "ROWNUM");
                paramOdbc.Value = 1;
                paramOdbc = myDataAdapterODBC.InsertCommand.Parameters.Add("@UKR_GROMAD",
                    OdbcType.Numeric,
                    1,
                    "UKR_GROMAD");
                paramOdbc.Value = 1;
                myDataAdapterODBC.InsertCommand.Parameters.Add("@NUMIDENT",
                    OdbcType.VarChar,
                    10,
                    "NUMIDENT").Value = "petr";
                myDataAdapterODBC.InsertCommand.Parameters.Add("@LN",
                    OdbcType.VarChar,
                    100,
                    "LN").Value = "фыва";
                myDataAdapterODBC.InsertCommand.Parameters.Add("@NM",
                    OdbcType.VarChar,
                    100,
                    "NM").Value = "фівал";
                myDataAdapterODBC.InsertCommand.Parameters.Add("@FTN",
                    OdbcType.VarChar,
                    100,
                    "FTN").Value = "фієїв";
                myDataAdapterODBC.InsertCommand.Parameters.Add("@START_DT",
                    OdbcType.VarChar,
                    2,
                    "START_DT").Value = "123";
                myDataAdapterODBC.InsertCommand.Parameters.Add("@END_DT",
                    OdbcType.VarChar,
                    2,
                    "END_DT").Value = "123";
                myDataAdapterODBC.InsertCommand.Parameters.Add("@ZO",
                    OdbcType.VarChar,
                    2,
                    "ZO").Value = "";

                myDataAdapterODBC.InsertCommand.Parameters.Add("@PID_ZV",
                    OdbcType.VarChar,
                    150,
                    "PID_ZV").Value = "";

                myDataAdapterODBC.InsertCommand.Parameters.Add("@NRM_DT",
                    OdbcType.VarChar,
                    8,
                    "NRM_DT").Value = "";

                paramOdbc = myDataAdapterODBC.InsertCommand.Parameters.Add("@DOG_CPH",
                    OdbcType.Numeric,
                    1,
                    "DOG_CPH");
                paramOdbc.Value = 1;
            }

            if (useTypeDriver == 0)
            {
                // Fill opens and closes the connection by itself. It loads the template's existing
                // rows and the column layout that NewRow needs. The loaded rows are Unchanged, so
                // Update later inserts only the rows added below. This Fill is outside any try, so
                // a failure propagates to btnExport_Click.
                myDataAdapter.Fill(tmpDsImport, table);
            }
            else if (useTypeDriver == 1)
            {
                try
                {
                    // A failure here shows a message and skips this table. The loaded rows are not
                    // read afterwards.
                    myDataAdapterODBC.Fill(tmpDsImport, table);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("экспорт в " + table + ".dbf не произошел. " + ex.Message);
                    return;
                }
            }

            if (useTypeDriver == 0)
            {
                foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
                {
                    // NewRow follows the layout of the filled E04T05I table, so every column
                    // assigned below must exist in the .dbf file.
                    DataRow rowExit = tmpDsImport.Tables[table].NewRow();
                    rowExit["PERIOD_M"] = row["PERIOD_M"];
                    rowExit["PERIOD_Y"] = row["PERIOD_Y"];
                    rowExit["ROWNUM"] = row["ROWNUM"];
                    rowExit["UKR_GROMAD"] = row["UKR_GROMAD"];
                    rowExit["NUMIDENT"] = row["NUMIDENT"];
                    rowExit["LN"] = replaceSymbol(replaceSymbol(row["FLN"].ToString(), "І", "I"), "і", "i");
                    rowExit["NM"] = replaceSymbol(replaceSymbol(row["NM"].ToString(), "І", "I"), "і", "i");
                    rowExit["FTN"] = replaceSymbol(replaceSymbol(row["FTN"].ToString(), "І", "I"), "і", "i");
                    rowExit["START_DT"] = row["START_DT"];
                    rowExit["END_DT"] = row["END_DT"];
                    rowExit["ZO"] = row["ZO"];
                    // PID_ZV and NRM_DT fall back to empty text when the source table has no such
                    // column.
                    rowExit["PID_ZV"] = getValueOrSetDef(row, "PID_ZV", string.Empty);
                    rowExit["NRM_DT"] = getValueOrSetDef(row, "NRM_DT", string.Empty);
                    // In this branch DOG_CPH is always 1.
                    rowExit["DOG_CPH"] = "1";
                    
                    tmpDsImport.Tables[table].Rows.Add(rowExit);
                }

                try
                {
                    oledbConn.Open();
                    // All added rows go through one transaction, committed only after Update has
                    // inserted every one of them. AcceptChanges then marks them as saved.
                    OleDbTransaction transaction = oledbConn.BeginTransaction();
                    myDataAdapter.InsertCommand.Transaction = transaction;
                    myDataAdapter.Update(tmpDsImport, table);
                    transaction.Commit();
                    tmpDsImport.Tables[table].AcceptChanges();

                }
                catch (Exception ex)
                {
                    MessageBox.Show("экспорт в " + table + ".dbf не произошел. " + ex.Message);
                    return;
                }
                finally
                {
                    oledbConn.Close();
                }
            }
            else if (useTypeDriver == 1)
            {
                // ODBC branch: a new command is built for each row, and the connection is opened
                // before and closed after each INSERT, so every row is written separately.
                DataSet tmpDs = tabelDm.getDataSource();
                CultureInfo info1 = new CultureInfo("uk-UA");
                tmpDs.Locale = info1;

                foreach (DataRow row in tmpDs.Tables[tabelDm.TableName].Rows)
                {
                    // PERIOD_M through UKR_GROMAD go straight into the SQL text. The ten markers
                    // bind NUMIDENT, LN, NM, FTN, START_DT, END_DT, ZO, PID_ZV, NRM_DT and
                    // DOG_CPH, in that order.
                    string sqlStr =
                        " INSERT INTO E04T05I (PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD, NUMIDENT,LN,NM,FTN,START_DT,END_DT,ZO, PID_ZV,NRM_DT,DOG_CPH) VALUES ("
                         + getValue(row["PERIOD_M"].ToString(), "0") + ","
                        + getValue(row["PERIOD_Y"].ToString(), "0") + ","
                        + getValue(row["ROWNUM"].ToString(), "0") + ","
                        + getValue(row["UKR_GROMAD"].ToString(), "0") + ","
                        + "?,?,?,?,?,?,?,?,?,?)";

                    OdbcCommand odbcCommand = new OdbcCommand();
                    odbcCommand.CommandText = sqlStr;
                    odbcCommand.Connection = odbcConn;
                    addTextParameter(odbcCommand, getValue(row["NUMIDENT"].ToString(), "0"));
                    addTextParameter(odbcCommand, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["FLN"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                    addTextParameter(odbcCommand, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["NM"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                    addTextParameter(odbcCommand, getValue(replaceSymbol(replaceSymbol(replaceSymbol(row["FTN"].ToString(), "\'", "`"), "І", "I"), "і", "i"), "0"));
                    addTextParameter(odbcCommand, Convert.ToString(getValueOrSetDef(row, "START_DT", string.Empty)));
                    addTextParameter(odbcCommand, Convert.ToString(getValueOrSetDef(row, "END_DT", string.Empty)));
                    addTextParameter(odbcCommand, getValue(row["ZO"].ToString(), "0"));
                    addTextParameter(odbcCommand, Convert.ToString(getValueOrSetDef(row, "PID_ZV", string.Empty)));
                    addTextParameter(odbcCommand, Convert.ToString(getValueOrSetDef(row, "NRM_DT", string.Empty)));
                    // The lookup uses the name DOG_CHP and falls back to "1" when the source row
                    // has no column by that name.
                    addTextParameter(odbcCommand, Convert.ToString(getValueOrSetDef(row, "DOG_CHP", "1")));

                    // Open sits outside the try, so a failure to open propagates to
                    // btnExport_Click.
                    odbcConn.Open();
                    try
                    {
                        odbcCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("экспорт в " + table + ".dbf не произошел. " + ex.Message);
                        odbcConn.Close();
                        return;
                    }
                    finally
                    {
                        odbcConn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the row's value, or defValue when the column does not exist, in which case the
        /// indexer throws. A column that exists but holds DBNull returns DBNull, not the default.
        /// </summary>
        private object getValueOrSetDef(DataRow row, string fieldName, string defValue)
        {
            try
            {
                return row[fieldName];
            }
            catch (Exception)
            {
                return defValue;
            }
        }

        /// <summary>
        /// Replaces every occurrence of symOld with symNew. Callers chain three calls to swap the
        /// apostrophe and the Cyrillic І and і.
        /// </summary>
        private string replaceSymbol(string str, string symOld, string symNew)
        {
           return str.Replace(symOld, symNew);
        }

        /// <summary>
        /// Opens the base form's PERSONIFDOC selection window. If a row comes back, it shows "№
        /// number от date" with the date cut to its first ten characters and stores the document ID
        /// for the export. A null row leaves the previous choice in place.
        /// </summary>
        private void btnPersonicDoc_Click(object sender, EventArgs e)
        {
            DataRow rw = base.openSelectedWindow("PERSONIFDOC").fillingRow;

            if (rw != null)
            {
                txtBoxPersonicDoc.Text = "№ "
                        + rw["NPERSONIFDOC"].ToString()
                        + " от " + rw["DATEPERSONIFDOC"].ToString().Remove(10);

                idMasterTableValue = rw["ID_PERSONIFDOC"].ToString();
            }
        }

        /// <summary>
        /// Disposes the designer container, which reportManager and frs were built with, before the
        /// base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and places them on the base form's work and button panels. The base
        /// OK and Clear buttons are hidden, leaving Export and Cancel. The template path controls
        /// start disabled and the export path box is read-only. txtProc1 and txtProc2 start with
        /// the percentages that create_fzp_esv_value reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.btnExport = new System.Windows.Forms.Button();
            this.pathBtn = new System.Windows.Forms.Button();
            this.pathLbl = new System.Windows.Forms.Label();
            this.pathTxtBox = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.infoActionsLbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBoxExportFolderPath = new System.Windows.Forms.TextBox();
            this.lblPathTo = new System.Windows.Forms.Label();
            this.btnExportPathChoose = new System.Windows.Forms.Button();
            this.txtBoxPersonicDoc = new System.Windows.Forms.TextBox();
            this.lblPersonDoc = new System.Windows.Forms.Label();
            this.btnPersonicDoc = new System.Windows.Forms.Button();
            this.chBoxCalcFzpEsv = new System.Windows.Forms.CheckBox();
            this.txtProc1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProc2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.btnExport);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 218);
            this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.btnExport, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.label3);
            this.workPanel.Controls.Add(this.txtProc2);
            this.workPanel.Controls.Add(this.label2);
            this.workPanel.Controls.Add(this.txtProc1);
            this.workPanel.Controls.Add(this.chBoxCalcFzpEsv);
            this.workPanel.Controls.Add(this.txtBoxPersonicDoc);
            this.workPanel.Controls.Add(this.lblPersonDoc);
            this.workPanel.Controls.Add(this.btnPersonicDoc);
            this.workPanel.Controls.Add(this.txtBoxExportFolderPath);
            this.workPanel.Controls.Add(this.lblPathTo);
            this.workPanel.Controls.Add(this.btnExportPathChoose);
            this.workPanel.Controls.Add(this.label1);
            this.workPanel.Controls.Add(this.infoActionsLbl);
            this.workPanel.Controls.Add(this.progressBar);
            this.workPanel.Controls.Add(this.pathTxtBox);
            this.workPanel.Controls.Add(this.pathLbl);
            this.workPanel.Controls.Add(this.pathBtn);
            this.workPanel.Size = new System.Drawing.Size(807, 218);
            // 
            // clearBtn
            // 
            this.clearBtn.Visible = false;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(624, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(504, 21);
            this.okBtn.Visible = false;
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "repDS";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] {
            "REPDS"}, new object[] {
            this.reportDataSet});
            this.reportManager.OwnerForm = this;
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.frs});
            // 
            // frs
            // 
            this.frs.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\ImportDBFromPrivinixForm.rst";
            this.frs.ReportName = "";
            this.frs.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(357, 21);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(139, 32);
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "Экспорт";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // pathBtn
            // 
            this.pathBtn.Enabled = false;
            this.pathBtn.Location = new System.Drawing.Point(747, 6);
            this.pathBtn.Margin = new System.Windows.Forms.Padding(4);
            this.pathBtn.Name = "pathBtn";
            this.pathBtn.Size = new System.Drawing.Size(40, 32);
            this.pathBtn.TabIndex = 12;
            this.pathBtn.Text = "...";
            this.pathBtn.UseVisualStyleBackColor = true;
            this.pathBtn.Click += new System.EventHandler(this.pathBtn_Click);
            // 
            // pathLbl
            // 
            this.pathLbl.AutoSize = true;
            this.pathLbl.Location = new System.Drawing.Point(16, 13);
            this.pathLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pathLbl.Name = "pathLbl";
            this.pathLbl.Size = new System.Drawing.Size(267, 18);
            this.pathLbl.TabIndex = 13;
            this.pathLbl.Text = "Путь к Эталонам - источнику данных";
            // 
            // pathTxtBox
            // 
            this.pathTxtBox.Enabled = false;
            this.pathTxtBox.Location = new System.Drawing.Point(297, 10);
            this.pathTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.pathTxtBox.Name = "pathTxtBox";
            this.pathTxtBox.Size = new System.Drawing.Size(442, 24);
            this.pathTxtBox.TabIndex = 14;
            this.pathTxtBox.Text = "d:\\privinix";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(19, 141);
            this.progressBar.MarqueeAnimationSpeed = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(720, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 15;
            this.progressBar.Visible = false;
            // 
            // infoActionsLbl
            // 
            this.infoActionsLbl.AutoSize = true;
            this.infoActionsLbl.Location = new System.Drawing.Point(20, 167);
            this.infoActionsLbl.Name = "infoActionsLbl";
            this.infoActionsLbl.Size = new System.Drawing.Size(46, 18);
            this.infoActionsLbl.TabIndex = 16;
            this.infoActionsLbl.Text = "label1";
            this.infoActionsLbl.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 194);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 18);
            this.label1.TabIndex = 17;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // txtBoxExportFolderPath
            // 
            this.txtBoxExportFolderPath.Location = new System.Drawing.Point(297, 51);
            this.txtBoxExportFolderPath.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxExportFolderPath.Name = "txtBoxExportFolderPath";
            this.txtBoxExportFolderPath.ReadOnly = true;
            this.txtBoxExportFolderPath.Size = new System.Drawing.Size(442, 24);
            this.txtBoxExportFolderPath.TabIndex = 20;
            this.txtBoxExportFolderPath.Text = "d:\\privinix";
            // 
            // lblPathTo
            // 
            this.lblPathTo.AutoSize = true;
            this.lblPathTo.Location = new System.Drawing.Point(16, 54);
            this.lblPathTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPathTo.Name = "lblPathTo";
            this.lblPathTo.Size = new System.Drawing.Size(273, 18);
            this.lblPathTo.TabIndex = 19;
            this.lblPathTo.Text = "Путь к каталогу с готовыми файлами";
            // 
            // btnExportPathChoose
            // 
            this.btnExportPathChoose.Location = new System.Drawing.Point(747, 47);
            this.btnExportPathChoose.Margin = new System.Windows.Forms.Padding(4);
            this.btnExportPathChoose.Name = "btnExportPathChoose";
            this.btnExportPathChoose.Size = new System.Drawing.Size(40, 32);
            this.btnExportPathChoose.TabIndex = 18;
            this.btnExportPathChoose.Text = "...";
            this.btnExportPathChoose.UseVisualStyleBackColor = true;
            this.btnExportPathChoose.Click += new System.EventHandler(this.btnExportPathChoose_Click);
            // 
            // txtBoxPersonicDoc
            // 
            this.txtBoxPersonicDoc.Location = new System.Drawing.Point(297, 92);
            this.txtBoxPersonicDoc.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxPersonicDoc.Name = "txtBoxPersonicDoc";
            this.txtBoxPersonicDoc.Size = new System.Drawing.Size(442, 24);
            this.txtBoxPersonicDoc.TabIndex = 23;
            this.txtBoxPersonicDoc.Text = "d:\\privinix";
            // 
            // lblPersonDoc
            // 
            this.lblPersonDoc.AutoSize = true;
            this.lblPersonDoc.Location = new System.Drawing.Point(16, 95);
            this.lblPersonDoc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPersonDoc.Name = "lblPersonDoc";
            this.lblPersonDoc.Size = new System.Drawing.Size(148, 18);
            this.lblPersonDoc.TabIndex = 22;
            this.lblPersonDoc.Text = "Отчет для экспорта";
            // 
            // btnPersonicDoc
            // 
            this.btnPersonicDoc.Location = new System.Drawing.Point(747, 88);
            this.btnPersonicDoc.Margin = new System.Windows.Forms.Padding(4);
            this.btnPersonicDoc.Name = "btnPersonicDoc";
            this.btnPersonicDoc.Size = new System.Drawing.Size(40, 32);
            this.btnPersonicDoc.TabIndex = 21;
            this.btnPersonicDoc.Text = "...";
            this.btnPersonicDoc.UseVisualStyleBackColor = true;
            this.btnPersonicDoc.Click += new System.EventHandler(this.btnPersonicDoc_Click);
            // 
            // chBoxCalcFzpEsv
            // 
            this.chBoxCalcFzpEsv.AutoSize = true;
            this.chBoxCalcFzpEsv.Location = new System.Drawing.Point(86, 189);
            this.chBoxCalcFzpEsv.Name = "chBoxCalcFzpEsv";
            this.chBoxCalcFzpEsv.Size = new System.Drawing.Size(391, 22);
            this.chBoxCalcFzpEsv.TabIndex = 24;
            this.chBoxCalcFzpEsv.Text = "В ходе экспорта поставить вычисленное значение (";
            this.chBoxCalcFzpEsv.UseVisualStyleBackColor = true;
            // 
            // txtProc1
            // 
            this.txtProc1.Location = new System.Drawing.Point(473, 188);
            this.txtProc1.Name = "txtProc1";
            this.txtProc1.Size = new System.Drawing.Size(39, 24);
            this.txtProc1.TabIndex = 25;
            this.txtProc1.Text = "33,2";
            this.txtProc1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(518, 191);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 18);
            this.label2.TabIndex = 26;
            this.label2.Text = "% и ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProc2
            // 
            this.txtProc2.Location = new System.Drawing.Point(553, 188);
            this.txtProc2.Name = "txtProc2";
            this.txtProc2.Size = new System.Drawing.Size(36, 24);
            this.txtProc2.TabIndex = 27;
            this.txtProc2.Text = "36,3";
            this.txtProc2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(595, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 18);
            this.label3.TabIndex = 28;
            this.label3.Text = "%)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PffExportToDbfMedocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 286);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "PffExportToDbfMedocForm";
            this.Text = "Экспорт данных о персонификации в Dbf";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
