/*
 * Loads the rows of three dBASE tables into the detail tables of one personification document. The
 * document id comes either from the caller or from btnPersonicDoc_Click, and commaonInitActions
 * builds the template folder and the DBF folder from the configured database path. On
 * btnExport_Click the stored detail rows for that id are first deleted from PFF05, PFF06 and
 * PFF07, and any DBF table missing from the DBF folder is copied from the templates. E04T05H,
 * E04T06H and E04T07H are then read, and each row is copied into its DataModel and pushed through
 * UpdateData and ApplyChanges. The two path fields and idMasterTableValue are the state that the
 * handlers and readers share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;//ForOneTableViewFilterBaseForm
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;
using Talnovio.SimpleReport;

using PerpetuumSoft.Reporting;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Rendering;//ReportScriptBase
using PerpetuumSoft.Reporting.View;
using PerpetuumSoft.Reporting.DOM;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Globalization;
using Talnovio.SystemFunctions;
using Talnovio.ManagerMainWindow;
using System.Xml;
using Scripting;

namespace Talnovio.WC.Reports.PffExportToDbf
{
    public partial class PffExportForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Report key checked by createWindow; only a request carrying exactly this name gets a
        /// form.
        /// </summary>
        public static string REPORTNAME = "REPORT_PFF_EXPORT";
        /// <summary>
        /// Built in commaonInitActions over reportManager and reportDataSet, with the data source
        /// name "REPDS".
        /// </summary>
        ReportImportDBFromPrivinixForm report;

        /// <summary>
        /// Program code used to find the config folder; set to "WC" in commaonInitActions.
        /// </summary>
        string programCode;
        /// <summary>
        /// Folder holding the E04T0xH tables: copyEtalon copies into it, and the three readers open
        /// it as their data source. btnExportPathChoose_Click can replace it.
        /// </summary>
        string pathToFileDBF;
        /// <summary>
        /// Folder of template DBF tables that copyEtalon copies from; pathBtn_Click can replace it.
        /// </summary>
        string pathToEtalon;
        /// <summary>
        /// ID_PERSONIFDOC of the chosen document, as text. It stays null until the caller or
        /// btnPersonicDoc_Click sets it, and while it is null or empty btnExport_Click does not
        /// read any DBF table.
        /// </summary>
        string idMasterTableValue = null;

        /// <summary>
        /// Opens with no document set; one is picked through btnPersonicDoc before the load.
        /// </summary>
        public PffExportForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            commaonInitActions(fdm);            
        }
        /// <summary>
        /// Opens for a fixed document: id_report becomes the ID_PERSONIFDOC, and reportCaption
        /// fills the document box.
        /// </summary>
        public PffExportForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, String id_report, string reportCaption)
            : base(fdm, mcs, aSys)
        {
            commaonInitActions(fdm);
            idMasterTableValue = id_report;
            // Set after commaonInitActions, so it replaces the text that InitializeComponent put
            // in the box.
            txtBoxPersonicDoc.Text = reportCaption;

            // The pickers and path boxes are disabled, so the document and both folders built from
            // the config stay as given.
            btnPersonicDoc.Enabled = false;
            txtBoxPersonicDoc.Enabled = false;
            btnExportPathChoose.Enabled = false;

            this.pathBtn.Enabled = false;
            this.pathTxtBox.Enabled = false;
            this.txtBoxExportFolderPath.Enabled = false;
        }

        /// <summary>
        /// Shared setup for both filter constructors. The steps after InitializeComponent use the
        /// designer controls and components, so it has to run first.
        /// </summary>
        void commaonInitActions(FilterModel fdm)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            this.isOkBtnClicked = true;

            this.bindingComponentToFilterModel();

            // "REPDS" matches the name under which InitializeComponent registers reportDataSet in
            // reportManager.DataSources.
            report = new ReportImportDBFromPrivinixForm(base.currentConnectionSystem(), //_connection
                                                fdm,// _FilterModel
                                                "ImportDBFromPrivinixForm.rst",//_rstFileName
                                                reportManager,
                                                "REPDS",
                                                reportDataSet,
                                                this);

            TalnovioConfigInfo talnovioConfigInfo = new TalnovioConfigInfo();
            MainWindowManagerSystem mwms = new MainWindowManagerSystem();

            // Fills talnovioConfigInfo by ref from the config file.
            mwms.ReadConfigFile(ref talnovioConfigInfo);//прочитать из файла параметры подключения
            //взять из talnovioConfigInfo информацию для подключения к базе данных
            ConfigInfoDB cidb = talnovioConfigInfo.configInfoDB;

            programCode = "WC";

            // Path to config.xml in the config folder of program code "WC".
            String pfPath = MainWindowCommonManagerSystem.getPathToConfig(programCode) + "\\config.xml";

            XmlTextReader textReader = new XmlTextReader(pfPath);

            // Reads the "database" entry, which is the database file path.
            string sPath = MainWindowCommonManagerSystem.getPathForCode(textReader, "database");

            StringBuilder sb = new StringBuilder(sPath);
            // Drops the last six characters (the length of "zp.gdb"), whatever they are:
            // "C:\db\zp.gdb" becomes "C:\db\". A path shorter than six characters makes Remove
            // throw.
            sb.Remove(sPath.Length - "zp.gdb".Length, "zp.gdb".Length);

            // Continuing the example, the DBF folder becomes "C:\db\_export" and the template
            // folder becomes "C:\db\_import_dbf".
            pathToFileDBF = sb.ToString() + "_export";
            pathToEtalon = sb.ToString() + "_import_dbf";

            // The boxes only display the folders. copyEtalon and the readers use the fields.
            pathTxtBox.Text = pathToEtalon;
            txtBoxExportFolderPath.Text = pathToFileDBF;
        }

        /// <summary>
        /// Builds only the controls; the paths, the report and the document id stay unset.
        /// </summary>
        public PffExportForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns a form with an empty ImportDBFromPrivinixFormFilterModel when the name is
        /// REPORTNAME, and null for any other report name.
        /// </summary>
        public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = null;
                fdm = new ImportDBFromPrivinixFormFilterModel();

                return new PffExportForm(fdm, param.managerCoordination, param.autorisationSys);
            }
            return null;
        }
        private void pathBtn_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog.ShowDialog();

            // The box and the field are set together, because copyEtalon reads pathToEtalon, not
            // the box.
            pathTxtBox.Text = this.folderBrowserDialog.SelectedPath.ToString();
            this.pathToEtalon = pathTxtBox.Text;
        }

        private void btnExportPathChoose_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog.ShowDialog();
            txtBoxExportFolderPath.Text = this.folderBrowserDialog.SelectedPath.ToString();
            // Kept in step with the box, because copyEtalon and all three readers use
            // pathToFileDBF.
            this.pathToFileDBF = txtBoxExportFolderPath.Text;
        } //btnExportPathChoose_Click

        /// <summary>
        /// Clears the stored rows of the current document from the three tables that the DBF
        /// readers fill next, with one connection per table.
        /// </summary>
        private void deleteDataFromDetail()
        {
            deleteDataFromTable("PFF05", "ID_PERSONIFDOC", idMasterTableValue);
            deleteDataFromTable("PFF06", "ID_PERSONIFDOC", idMasterTableValue);
            deleteDataFromTable("PFF07", "ID_PERSONIFDOC", idMasterTableValue);
        }

        /// <summary>
        /// Runs "delete from &lt;tablename&gt; where &lt;field&gt; = @&lt;field&gt;". The table and
        /// field names go into the SQL text, and only the value is passed, as an INTEGER parameter.
        /// For example, ("PFF05", "ID_PERSONIFDOC", "17") removes every PFF05 row whose
        /// ID_PERSONIFDOC is 17.
        /// </summary>
        private void deleteDataFromTable(string tablename, string nameFieldForRule, string valueRule)
        {
            ParamValues pv = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, valueRule);
            pv.Add(nameFieldForRule, pvi);

            ArrayList programParams = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref programParams);
            string sqlText = " delete from " + tablename + " where " + 
                                                               nameFieldForRule + " = @" + nameFieldForRule + " ";

            conn.Open();
                FbTransaction transaction = conn.BeginTransaction();
                    // Commits only when executeModifySql returns true; otherwise the connection is
                    // closed with the transaction left uncommitted.
                    if (DataModel.executeModifySql(ref conn, ref transaction, sqlText.ToString(), ref pv) == true)
                    {
                        transaction.Commit();
                    }
                conn.Close();
            // ClearPool drops the pooled connections for this connection string, so the closed
            // connection is not reused.
            FbConnection.ClearPool(conn);
        }

        /// <summary>
        /// Runs the whole load in order: delete old rows, copy templates, read the three DBF
        /// tables, show the result, close the form.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Runs before the id check below, with whatever idMasterTableValue holds at that
            // moment.
            deleteDataFromDetail();


            this.infoActionsLbl.Visible = true;
            this.progressBar.Visible = true;
            // The bar starts at 1 with step 10. The four PerformStep calls give 11, 21, 31 and
            // then 40, because the value stops at Maximum instead of reaching 41.
            progressBar.Minimum = 1;
            progressBar.Maximum = 40;
            progressBar.Value = 1;
            progressBar.Step = 10;

            // Remains on screen only when no document id is set, because the branch below
            // overwrites it.
            infoActionsLbl.Text = "Не выбран экспртируемый отчет.";

            if (!string.IsNullOrEmpty(idMasterTableValue))
            {
                infoActionsLbl.Text = "Выполняется копирование dbf стуктур.";
                // Refresh repaints the label at once; the work below runs inside this handler, so
                // the label would otherwise not show before the handler ends.
                infoActionsLbl.Refresh();
                // Templates are copied before any read, so each reader finds its table even when
                // the DBF folder held none.
                copyEtalon();
                progressBar.PerformStep();


                // An empty PERSONIFDOC model is the master whose dependent models are loaded for
                // the id.
                DataModel pffDM = openSelectFunctions.getEmptyDataModelForTable("PERSONIFDOC");

                List<string> dependetTables = new List<string>();
                dependetTables.Add("PFF05");
                dependetTables.Add("PFF06");
                dependetTables.Add("PFF07");
                // Loads the PFF05, PFF06 and PFF07 rows of this document into dependent models of
                // pffDM, which getDependedModel returns by table name below.
                openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref pffDM, dependetTables, idMasterTableValue);

                DataModel pff05 = pffDM.getDependedModel("PFF05");
                DataModel pff06 = pffDM.getDependedModel("PFF06");
                DataModel pff07 = pffDM.getDependedModel("PFF07");

                infoActionsLbl.Text = "Выполняется загрузка из E04T05H.dbf";
                infoActionsLbl.Refresh();
                // Each DBF table fills its own model: E04T05H fills PFF05, E04T06H fills PFF06 and
                // E04T07H fills PFF07. A reader that fails shows its own message and returns, and
                // the later steps still run.
                e04t05cOleDbExport(infoActionsLbl, ref pff05);
                progressBar.PerformStep();


                infoActionsLbl.Text = "Выполняется загрузка из E04T06H.dbf";
                infoActionsLbl.Refresh();
                cmde04t06cOleDbExport(this.infoActionsLbl, ref pff06);
                progressBar.PerformStep();


                infoActionsLbl.Text = "Выполняется загрузка из E04T07H.dbf";
                infoActionsLbl.Refresh();
                     cmde04t07cOleDbExport(this.infoActionsLbl, ref pff07);
                progressBar.PerformStep();

                infoActionsLbl.Text = "Выгрузка данных окончена.";
                infoActionsLbl.Refresh();
                System.Windows.Forms.MessageBox.Show(this.infoActionsLbl.Text, "Сообщение о результате",
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Asterisk);

                // The form closes only on this path; with no id it stays open and shows the label.
                this.Close();

            } // if (!string.IsNullOrEmpty(idMasterTableValue))
        }//btnExport_Click

        /******************************************/

        void copyEtalon()
        {
            // Template paths inside pathToEtalon, one for each table read in btnExport_Click.
            String PPath = pathToEtalon + "\\E04T05H.dbf";
            String MPath = pathToEtalon + "\\E04T06H.dbf";
            String ZPath = pathToEtalon + "\\E04T07H.dbf";

            // File operations go through the Scripting FileSystemObject over COM.
            Scripting.IFileSystem3 fs = new Scripting.FileSystemObjectClass();

            // FileSystemObject treats a destination ending with a backslash as a folder, and the
            // file keeps its name. A template is copied only when the table is missing, so
            // existing tables in the export folder are kept.
            if (!fs.FileExists(pathToFileDBF + "\\E04T05H.dbf"))
                fs.CopyFile(PPath, pathToFileDBF + "\\", true);
            if (!fs.FileExists(pathToFileDBF + "\\E04T06H.dbf"))
                fs.CopyFile(MPath, pathToFileDBF + "\\", true);
            if (!fs.FileExists(pathToFileDBF + "\\E04T07H.dbf"))
                fs.CopyFile(ZPath, pathToFileDBF + "\\", true);
        }

        /// <summary>
        /// Reads a column that the DBF may lack. Indexing a DataRow by an unknown column throws,
        /// and any exception here returns defValue. A column that exists but holds null still
        /// returns DBNull. For example, a table without a DAYS column gives string.Empty for
        /// "DAYS".
        /// </summary>
        private object getValueOrSetDef(DataRow row, String fieldName, string defValue)
        {
            try
            {
                return row[fieldName];
            }
            catch(Exception e)
            {
                return defValue;
            }
        }

        /// <summary>
        /// Reads E04T07H and adds each of its rows to tabelDm, the PFF07 model.
        /// </summary>
        private void cmde04t07cOleDbExport(Label infoActionsLblVar, ref DataModel tabelDm)
        {
            String strDirectory = pathToFileDBF;
            String strFileName = "E04T07H";

            String strPath = strDirectory + "\\" + strFileName;
            OleDbConnection thisConnection = null;
            DataSet myDataSet1 = new DataSet();
            DataSet myDataSet = new DataSet();
            // The uk-UA locale on the DataSet governs string comparison and sorting in its tables.
            CultureInfo ci = new CultureInfo("uk-UA");
            myDataSet.Locale = ci;
            String codepage = ci.TextInfo.ANSICodePage.ToString();

            try
            {
                // The OLE DB objects are made here: where OLE DB is missing (Mono) they throw as
                // they are made, and the catch below reports it.
                OleDbCommand SelCommand = new OleDbCommand();

                // The ACE provider with dBASE IV treats the folder as the database and each DBF
                // file as a table named after the file without its extension, hence "select * from
                // E04T07H".
                thisConnection = new OleDbConnection
                ("Provider=Microsoft.ACE.OLEDB.12.0;Extended Properties=dBASE IV;User ID=;Password=;Data Source="
                 + strDirectory);
                OleDbDataAdapter MyCommand = new OleDbDataAdapter();

                MyCommand.SelectCommand = new OleDbCommand
                ("select * from " + strFileName, thisConnection);

                // Fill opens the closed connection itself and closes it again after reading, so no
                // explicit Open is needed.
                MyCommand.Fill(myDataSet, strFileName);
            }
            catch (Exception e)
            {
                // On failure the model gets no rows from this file, and the method returns after
                // the message.
                infoActionsLblVar.Text = "импорт из " + strFileName + ".dbf не произошел. " + e.Message;
                System.Windows.Forms.MessageBox.Show(infoActionsLblVar.Text);
                thisConnection?.Close();
                return;
            }

            //Алгоритм
            int currentID;
            foreach(DataRow rowE04t07h in myDataSet.Tables[strFileName].Rows)
            {
                // InsertEmptyRow returns an id, and getRow turns that id into the new row to fill.
                currentID = tabelDm.InsertEmptyRow();
                DataRow rowE04P = tabelDm.getRow(currentID);

                rowE04P["PERIOD_M"] = rowE04t07h["PERIOD_M"];
                rowE04P["PERIOD_Y"] = rowE04t07h["PERIOD_Y"];

                rowE04P["ROWNUM"] = rowE04t07h["ROWNUM"];
                rowE04P["UKR_GROMAD"] = rowE04t07h["UKR_GROMAD"];
                rowE04P["NUMIDENT"] = rowE04t07h["NUMIDENT"];

                rowE04P["FLN"] = replaceSymbol(replaceSymbol(rowE04t07h["LN"].ToString(), "І", "I"), "і", "i");
                rowE04P["NM"] = replaceSymbol(replaceSymbol(rowE04t07h["NM"].ToString(), "І", "I"), "і", "i");
                rowE04P["FTN"] = replaceSymbol(replaceSymbol(rowE04t07h["FTN"].ToString(), "І", "I"), "і", "i");
                
                rowE04P["C_PID"] = rowE04t07h["C_PID"];

                rowE04P["START_DT"] = rowE04t07h["START_DT"];
                rowE04P["STOP_DT"] = rowE04t07h["STOP_DT"];
                // Optional columns go through getValueOrSetDef, so a table without them still
                // loads with empty strings. Columns read directly throw when missing, and nothing
                // in this method catches that.
                rowE04P["DAYS"] = getValueOrSetDef(rowE04t07h,"DAYS", string.Empty);

                // NORMZ is always "0", whatever the source holds.
                rowE04P["NORMZ"] = "0";
                rowE04P["HH"] = getValueOrSetDef(rowE04t07h,"HH", string.Empty);
                rowE04P["MM"] = getValueOrSetDef(rowE04t07h,"MM", string.Empty);
                rowE04P["NORMA"] = getValueOrSetDef(rowE04t07h,"NORMA", string.Empty);

                rowE04P["NUM_NAK"] = rowE04t07h["NUM_NAK"];
                rowE04P["DT_NAK"] = rowE04t07h["DT_NAK"];
                rowE04P["SEAZON"] = rowE04t07h["SEAZON"];

                // Every row is pushed through UpdateData(0) and ApplyChanges right after it is
                // filled, not once after the loop.
                tabelDm.UpdateData(0);
                tabelDm.ApplyChanges();
            }  //foreach(DataRow rowE04t07h in myDataSet.Tables[strFileName].Rows)


            // After the loop, changes are accepted on the model's data source and the model is
            // reloaded.
            tabelDm.getDataSource().AcceptChanges();
            tabelDm.reLoadData();
        }

        /// <summary>
        /// Turns a dotted date text into digits: it keeps the first ten characters, splits them on
        /// '.', and joins the parts. "25.03.2021 0:00:00" gives "25032021". Empty input returns
        /// empty; a non-empty input shorter than ten characters makes Remove throw.
        /// </summary>
        string strWithDateToInt(string p)
        {
            if (p.Length > 0)
            {
              string strD = p.Remove(10);
              string[] ssResult = strD.Split(new char[] { '.' });
              return ssResult[0]+ssResult[1]+ssResult[2];
            }
            else return string.Empty;
        }

        /// <summary>
        /// Same mapping idea as the E04T07H reader, but it reads E04T06H into PFF06 through the
        /// ODBC dBASE driver.
        /// </summary>
        private void cmde04t06cOleDbExport(Label infoActionsLblVar, ref DataModel tabelDm)
        {
            String strDirectory = pathToFileDBF;
            String strFileName = "E04T06H";

            string strPath = strDirectory + "\\" + strFileName;
            // Dbq names the folder, and each DBF file in it is a table.
            OdbcConnection conn = new OdbcConnection(
                "DRIVER={Microsoft Access dBASE Driver (*.dbf, *.ndx, *.mdx)};collate=Machine;Dbq="
                + strDirectory + ";");

            OdbcDataAdapter MyCommand = new OdbcDataAdapter();
            DataSet myDataSet1 = new DataSet();

            DataSet myDataSet = new DataSet();
            CultureInfo ci = new CultureInfo("uk-UA");
            myDataSet.Locale = ci;
            String codepage = ci.TextInfo.ANSICodePage.ToString();

            MyCommand.SelectCommand = new OdbcCommand
            ("select * from " + strFileName, conn);

            try
            {
                // Only Fill is guarded; as with OLE DB, Fill opens and closes the connection
                // itself.
                MyCommand.Fill(myDataSet, strFileName);
            }
            catch (Exception e)
            {
                infoActionsLblVar.Text = "импорт из " + strFileName + ".dbf не произошел. " + e.Message;
                System.Windows.Forms.MessageBox.Show(infoActionsLblVar.Text);
                conn.Close();
                return;
            }

            //Алгоритм
            int currentID;
            foreach (DataRow rowE04t06h in myDataSet.Tables[strFileName].Rows)
            {
                currentID = tabelDm.InsertEmptyRow();
                DataRow rowE04P = tabelDm.getRow(currentID);

                rowE04P["PERIOD_M"] = rowE04t06h["PERIOD_M"];
                rowE04P["PERIOD_Y"] = rowE04t06h["PERIOD_Y"];

                rowE04P["ROWNUM"] = rowE04t06h["ROWNUM"];
                rowE04P["UKR_GROMAD"] = rowE04t06h["UKR_GROMAD"];
                rowE04P["NUMIDENT"] = rowE04t06h["NUMIDENT"];

                rowE04P["FLN"] = replaceSymbol(replaceSymbol(rowE04t06h["LN"].ToString(), "І", "I"), "і", "i");
                rowE04P["NM"] = replaceSymbol(replaceSymbol(rowE04t06h["NM"].ToString(), "І", "I"), "і", "i");
                rowE04P["FTN"] = replaceSymbol(replaceSymbol(rowE04t06h["FTN"].ToString(), "І", "I"), "і", "i");

                rowE04P["ST"] = rowE04t06h["ST"];
                rowE04P["PAY_TP"] = rowE04t06h["PAY_TP"];

                rowE04P["ZO"] = rowE04t06h["ZO"];
                rowE04P["OTK"] = rowE04t06h["OTK"];

                rowE04P["PAY_MNTH"] = getValueOrSetDef(rowE04t06h,"PAY_MNTH", string.Empty);
                rowE04P["PAY_YEAR"] = rowE04t06h["PAY_YEAR"];

                rowE04P["SUM_TOTAL"] = getValueOrSetDef(rowE04t06h,"SUM_TOTAL", string.Empty);
                rowE04P["SUM_MAX"] = getValueOrSetDef(rowE04t06h,"SUM_MAX", string.Empty);
                // SUM_DIF is always "0".
                rowE04P["SUM_DIF"] = "0";
                rowE04P["SUM_INS"] = getValueOrSetDef(rowE04t06h,"SUM_INS", string.Empty);
                // This reads the column directly, unlike the getValueOrSetDef calls above. A missing
                // SUM_TOTAL throws here, and nothing in this method catches it; a null one leaves the
                // field null. With SUM_TOTAL 1000.0 the stored value is 363.0.
                object sumTotal = rowE04t06h["SUM_TOTAL"];
                rowE04P["SUM_FZP_ESV"] = (sumTotal == DBNull.Value) ? (object)DBNull.Value : Convert.ToDouble(sumTotal) * 0.363;

                rowE04P["KD_NP"] = getValueOrSetDef(rowE04t06h,"KD_NP", string.Empty);
                rowE04P["KD_NZP"] = getValueOrSetDef(rowE04t06h,"KD_NZP", string.Empty);
                rowE04P["KD_PTV"] = getValueOrSetDef(rowE04t06h, "KD_PTV", string.Empty);
                // WRM takes the source's NRM column, and NRW is always "0".
                rowE04P["WRM"] = getValueOrSetDef(rowE04t06h, "NRM", string.Empty);
                rowE04P["NRW"] = "0";

                tabelDm.UpdateData(0);
                tabelDm.ApplyChanges();
            }  //foreach(DataRow rowE04t06h in myDataSet.Tables[strFileName].Rows)


            // Ends the same way as the E04T07H reader: accept changes, then reload.
            tabelDm.getDataSource().AcceptChanges();
            tabelDm.reLoadData();
        } //cmde04t06cOleDbExport

        /// <summary>
        /// getValue("", "0") returns "0"; getValue("5", "0") returns "5"; a null val also returns
        /// defVal.
        /// </summary>
        private static string getValue(string val, string defVal)
        {
            return (!string.IsNullOrEmpty(val)) ? val : defVal;
        }
        
        /// <summary>
        /// Reads E04T05H into PFF05 through the ACE OLE DB provider; unlike the other readers, it
        /// sets no locale on the DataSet.
        /// </summary>
        private void e04t05cOleDbExport(Label infoActionsLblVar, ref DataModel tabelDm)
        {
            String strDirectory = pathToFileDBF;
            String strFileName = "E04T05H";

            string strPath = strDirectory + "\\" + strFileName;
            OleDbConnection conn = null;
            DataSet myDataSet1 = new DataSet();

            DataSet myDataSet = new DataSet();
            CultureInfo ci = new CultureInfo("uk-UA");
            String codepage = ci.TextInfo.ANSICodePage.ToString();

            try
            {
                // Made here for the same reason as in cmde04t07cOleDbExport.
                conn = new OleDbConnection
                ("Provider=Microsoft.ACE.OLEDB.12.0;Extended Properties=dBASE IV;User ID=;Password=;Data Source="
                 + strDirectory);
                OleDbDataAdapter MyCommand = new OleDbDataAdapter();

                MyCommand.SelectCommand = new OleDbCommand
                ("select * from " + strFileName, conn);

                MyCommand.Fill(myDataSet, strFileName);
            }
            catch (Exception e)
            {
                infoActionsLblVar.Text = "импорт из " + strFileName + ".dbf не произошел. " + e.Message;
                System.Windows.Forms.MessageBox.Show(infoActionsLblVar.Text);
                conn?.Close();
                return;
            }

            //Алгоритм
            int currentID;
            foreach (DataRow rowE04t05h in myDataSet.Tables[strFileName].Rows)
            {
                currentID = tabelDm.InsertEmptyRow();
                DataRow rowE04P = tabelDm.getRow(currentID);

                rowE04P["PERIOD_M"] = rowE04t05h["PERIOD_M"];
                rowE04P["PERIOD_Y"] = rowE04t05h["PERIOD_Y"];

                rowE04P["ROWNUM"] = rowE04t05h["ROWNUM"];
                rowE04P["UKR_GROMAD"] = rowE04t05h["UKR_GROMAD"];
                rowE04P["NUMIDENT"] = rowE04t05h["NUMIDENT"];

                rowE04P["FLN"] = replaceSymbol(replaceSymbol(rowE04t05h["LN"].ToString(), "І", "I"), "і", "i");
                rowE04P["NM"] = replaceSymbol(replaceSymbol(rowE04t05h["NM"].ToString(), "І", "I"), "і", "i");
                rowE04P["FTN"] = replaceSymbol(replaceSymbol(rowE04t05h["FTN"].ToString(), "І", "I"), "і", "i");

                rowE04P["START_DT"] = rowE04t05h["START_DT"];
                // This table has END_DT where E04T07H has STOP_DT.
                rowE04P["END_DT"] = rowE04t05h["END_DT"];

                rowE04P["ZO"] = rowE04t05h["ZO"];
                

                
                // PID_ZV is optional, so a table without it gives string.Empty.
                rowE04P["PID_ZV"] = getValueOrSetDef(rowE04t05h, "PID_ZV", string.Empty);

                rowE04P["NRM_DT"] = rowE04t05h["NRM_DT"];

                tabelDm.UpdateData(0);
                tabelDm.ApplyChanges();

            }  //foreach(DataRow rowE04t05h in myDataSet.Tables[strFileName].Rows)

            // Reloads without first calling AcceptChanges on the data source, unlike the two other
            // readers.
            tabelDm.reLoadData();
        }//e04t05cOleDbExport()

        /// <summary>
        /// String.Replace replaces every match. A null str would throw, but the callers pass
        /// ToString results.
        /// </summary>
        String replaceSymbol(String str, String symOld, String symNew)
        {
          return str.Replace(symOld, symNew);
        }

        /// <summary>
        /// Adds one row (PERIOD_M 1, NUMIDENT "123") to E04T05C through the Visual FoxPro ODBC
        /// driver. It fills the table, adds the row, then Update sends that row through
        /// InsertCommand.
        /// </summary>
        private void odbcExport()
        {
            String strDirectory = pathToFileDBF;
            String strFileName = "E04T05C";

            string strPath = strDirectory + strFileName;
            OdbcConnectionStringBuilder sb = new OdbcConnectionStringBuilder();
            // sourcetype=DBF makes sourcedb a folder of free tables.
            sb.ConnectionString = "Dsn=Visual FoxPro Tables;Driver={Microsoft FoxPro VFP Driver (*.dbf)};" +
            "sourcedb=" + strDirectory + ";sourcetype=DBF;" +
            "exclusive=No;backgroundfetch=Yes;collate=Machine;null=Yes;deleted=Yes;inserted=Yes";
            OdbcConnection SelConn = new OdbcConnection(sb.ToString());
            OdbcDataAdapter SelMyCommand = new OdbcDataAdapter();

            infoActionsLbl.Visible = true;
            this.progressBar.Visible = true;
            progressBar.Minimum = 1;
            progressBar.Maximum = 32;
            progressBar.Value = 1;
            progressBar.Step = 1;
            infoActionsLbl.Text = "Выполняется загрузка E04T05C.dbf";
            infoActionsLbl.Refresh();

            DataSet myDataSet = new DataSet();

            DataSet myDataSet1 = new DataSet();

            SelMyCommand.SelectCommand = new OdbcCommand
            (
            "select * from " + strFileName, SelConn
            );
            // ODBC binds '?' placeholders by position, so parameters must be added in column
            // order; the "@" names play no part in binding.
            string sqlInsert = "INSERT INTO E04T05C (PERIOD_M, NUMIDENT) " +
            "VALUES (?, ?)";
            SelMyCommand.InsertCommand = new OdbcCommand(sqlInsert, SelConn);

            OdbcParameter param;

            param = SelMyCommand.InsertCommand.Parameters.Add(
                "@PERIOD_M", OdbcType.Numeric, 2);
            SelMyCommand.InsertCommand.Parameters.Add(
                "@NUMIDENT", OdbcType.VarChar, 10);
            
            // Fill runs outside the try, so a read error propagates to the caller.
            SelMyCommand.Fill(myDataSet1, strFileName);
            DataRow rr = myDataSet1.Tables["E04T05C"].NewRow();
            rr["PERIOD_M"] = 1;
            rr["NUMIDENT"] = "123";

            // The new row has state Added, which is why Update sends it through InsertCommand.
            myDataSet1.Tables["E04T05C"].Rows.Add(rr);

            try
            {
                SelMyCommand.Update(myDataSet1, "E04T05C");
                // Marks the row unchanged after a successful write, so a later Update would not
                // insert it again.
                myDataSet1.Tables["E04T05C"].AcceptChanges();
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show("экспорт в " + strFileName +
                                                     ".dbf не произошел. " +
                                                     ee.Message);
                return;
            }
            
        }

        private void btnPersonicDoc_Click(object sender, EventArgs e)
        {
            // fillingRow is the PERSONIFDOC row picked in the selection window; when it is null,
            // nothing on the form changes.
            DataRow r = base.openSelectedWindow("PERSONIFDOC").fillingRow;
            if(r != null)
            {
                // Builds the caption as "№ <number> от <date>", with the date cut to its first ten
                // characters: "05.04.2021 0:00:00" becomes "05.04.2021". Date text shorter than
                // ten characters makes Remove throw.
                this.txtBoxPersonicDoc.Text = "№ " + r["NPERSONIFDOC"].ToString() + " от " + r["DATEPERSONIFDOC"].ToString().Remove(10);
                // The id is stored as text; deleteDataFromTable passes it as an INTEGER parameter.
                idMasterTableValue = r["ID_PERSONIFDOC"].ToString();
            }
        }//btnPersonicDoc_Click
    }
}
