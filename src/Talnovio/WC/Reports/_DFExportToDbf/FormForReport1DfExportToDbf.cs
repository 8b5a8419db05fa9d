/*
 * Turns a chosen DFMASTER report and its DFDET rows into a DBF file for upload. createWindow or a
 * constructor builds the form, and commonInitActions finds the database path in config.xml. From
 * that path it derives a template folder and an export folder, and, given a report id, seeds the
 * output name "DA" + code + Porciya + "." + Kvartal. On Export, btnExport_Click copies the
 * template DARRCCMM.dbf into the export folder, loads the master row and its detail rows, fills
 * the file through cmdDarrccmmDbExport and then renames the file with renameDataBase. These steps
 * share the two folder fields, idMasterTableValue and the file name parts, so the order (set up,
 * choose report, export) is what makes the paths and name valid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerMainWindow;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SimpleReport;
using Talnovio.SystemFunctions;

using System.Data.Odbc;
using System.Data.OleDb;

namespace Talnovio.WC.Reports._DFExportToDbf
{
    public partial class FormForReport1DfExportToDbf : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Name that createWindow compares against; only a request with exactly this report name
        /// gets this form.
        /// </summary>
        public static string REPORTNAME = "REPORT_1DF_EXPORT";

        ReportImportDBFromPrivinixForm report;

        /// <summary>
        /// Set to "WC" before each config lookup; it picks the program folder that holds
        /// config.xml.
        /// </summary>
        string programCode;
        /// <summary>
        /// Folder the template is copied into and where the file is filled and renamed. It starts
        /// as the database folder plus "_export" and btnExportPathChoose_Click can replace it.
        /// </summary>
        string pathToFileDBF = "";
        /// <summary>
        /// Folder holding the template DARRCCMM.dbf that copyEtalon copies from. It starts as the
        /// database folder plus "_etalon_dbf" and pathBtn_Click can replace it.
        /// </summary>
        string pathToEtalon = "";

        /// <summary>
        /// Id of the chosen DFMASTER row. While it is null or empty, btnExport_Click only shows its
        /// warning and writes nothing.
        /// </summary>
        string idMasterTableValue;

        /// <summary>
        /// Default output file name built from the code box, Porciya and Kvartal. btnExport_Click
        /// uses it only when the file name box is empty.
        /// </summary>
        private string resultFileName;
        /// <summary>
        /// DFPORCIYA with a "0" always put in front, so portion 1 becomes "01" and portion 12
        /// becomes "012".
        /// </summary>
        private string Porciya = "";
        /// <summary>
        /// DFKVARTAL as text; it becomes the file name extension, so quarter 3 gives ".3".
        /// </summary>
        private string Kvartal = "";

        /// <summary>
        /// Factory keyed by report name. For REPORTNAME it builds a fresh filter model and a form
        /// with no report id, so the user picks the report with btnPersonicDoc; any other name
        /// returns null.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = null;
                fdm = new ImportDBFromPrivinixFormFilterModel();
                return new FormForReport1DfExportToDbf(fdm, param.managerCoordination, param.autorisationSys);
            }
            else
                return null;
        }

        /// <summary>
        /// Builds only the controls. No config is read, so both folder fields stay empty and report
        /// is never created.
        /// </summary>
        public FormForReport1DfExportToDbf()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens with no report chosen; Export does nothing until one is picked through
        /// btnPersonicDoc_Click.
        /// </summary>
        public FormForReport1DfExportToDbf(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            commonInitActions(fdm, string.Empty);
        }

        /// <summary>
        /// Opens with a report fixed by id. The caption fills the report box, and the pick buttons
        /// and both path boxes are disabled, so neither the report nor the folders can be changed
        /// from this form.
        /// </summary>
        public FormForReport1DfExportToDbf(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_report, string reportCaption)
            : base(fdm, mcs, aSys)
        {
            idMasterTableValue = id_report;
            commonInitActions(fdm, idMasterTableValue);

            txtBoxPersonicDoc.Text = reportCaption;
            btnPersonicDoc.Enabled = false;
            txtBoxPersonicDoc.Enabled = false;

            btnExportPathChoose.Enabled = false;
            pathBtn.Enabled = false;
            pathTxtBox.Enabled = false;
            txtBoxExportFolderPath.Enabled = false;
        }

        /// <summary>
        /// Setup shared by both constructors that take a filter model. It builds the controls,
        /// binds them to the filter, creates the report and derives the two folders from the
        /// database path. When id_report is given, it also reads that DFMASTER row to seed the file
        /// name.
        /// </summary>
        private void commonInitActions(FilterModel fdm, string id_report)
        {
            InitializeComponent();
            formManager = new Talnovio.OneTableViewBaseForms.FormManager(this);

            isOkBtnClicked = true;
            bindingComponentToFilterModel();

            // "REPDS" matches the name under which the designer registers reportDataSet in
            // reportManager.DataSources.
            report = new ReportImportDBFromPrivinixForm(currentConnectionSystem(), fdm, "ImportDBFromPrivinixForm.rst", reportManager, "REPDS", reportDataSet, this);

            TalnovioConfigInfo configInfo = new TalnovioConfigInfo();
            MainWindowManagerSystem mwms = new MainWindowManagerSystem();
            mwms.ReadConfigFile(ref configInfo);
            ConfigInfoDB ci = configInfo.configInfoDB;
            programCode = "WC";

            // config.xml sits in the WC program's config folder; its "database" entry holds the
            // path of the database file.
            string fileXml = MainWindowCommonManagerSystem.getPathToConfig(programCode) + "\\config.xml"; // получить строку подключения
            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(fileXml);
            // A null resolver stops the reader from loading external resources that the XML may
            // refer to.
            reader.XmlResolver = null;

            string paths = MainWindowCommonManagerSystem.getPathForCode(reader, "database");

            StringBuilder pathSb = new StringBuilder(paths);
            // Cuts the last six characters, the length of "zp.gdb", without checking what they
            // are. For example, "c:\db\zp.gdb" becomes "c:\db\", which gives "c:\db\_export" and
            // "c:\db\_etalon_dbf". A path shorter than six characters makes Remove throw.
            pathSb.Remove(paths.Length - "zp.gdb".Length, "zp.gdb".Length);

            pathToFileDBF = pathSb.ToString() + "_export";

            pathToEtalon = pathSb.ToString() + "_etalon_dbf";

            pathTxtBox.Text = pathToEtalon;


            txtBoxExportFolderPath.Text = pathToFileDBF;

            // Only the fixed-report constructor passes an id. The row is loaded through a filter
            // on the table's id field.
            if (!String.IsNullOrEmpty(id_report))
            {
                DataModel tabelDm2 = openSelectFunctions.getEmptyDataModelForTable("DFMASTER");
                FilterModel filterDm = tabelDm2.getSqlTxts().createEmptyFilterModel();
                ((ColumnValueInfo)filterDm[tabelDm2.TableIdFieldName]).Value = id_report;
                tabelDm2 = openSelectFunctions.getDataModelWithFilterModelForTable("DFMASTER", ref filterDm);
                // Rows[0] is the row matching the id; if no row matches, this line throws.
                Porciya ="0" + tabelDm2.getDataSource().Tables[0].Rows[0]["DFPORCIYA"].ToString();
                Kvartal = tabelDm2.getDataSource().Tables[0].Rows[0]["DFKVARTAL"].ToString();

                // With an empty code box, portion 1 and quarter 2 give "DA01.2". Typing a code
                // rebuilds the name through txtBoxDPACode_TextChanged.
                resultFileName = "DA" + txtBoxDPACode.Text + Porciya + "." + Kvartal;
                txtBoxDPAFileName.Text = resultFileName;
            }
            
        }

        private void pathBtn_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the template folder as it was.
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                return;
            pathTxtBox.Text = folderBrowserDialog.SelectedPath.ToString();
            pathToEtalon = pathTxtBox.Text;
        }

        private void btnExportPathChoose_Click(object sender, EventArgs e)
        {
            // The dialog object is shared with pathBtn_Click, so its SelectedPath carries over
            // between the two buttons. A cancel leaves the export folder unchanged.
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                return;
            txtBoxExportFolderPath.Text = folderBrowserDialog.SelectedPath.ToString();
            pathToFileDBF = txtBoxExportFolderPath.Text;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            infoActionsLbl.Visible = true;
            progressBar.Visible = true;
            // With range 1..20 and step 10, the two PerformStep calls move the bar 1 → 11 → 20;
            // the second step is clamped at Maximum.
            progressBar.Minimum = 1;
            progressBar.Maximum = 20;
            progressBar.Value = 1;
            progressBar.Step = 10;

            // Stays as the message when no report is chosen; the bar is still shown in that case.
            infoActionsLbl.Text = "Не выбран экспртируемый отчет."; 

            if (!string.IsNullOrEmpty(idMasterTableValue))
            {
                // The template copy comes first. It overwrites DARRCCMM.dbf in the export folder,
                // so rows from an earlier run are not kept. An exception from the copy is not
                // caught and ends the handler.
                infoActionsLbl.Text = "Выполняется копирование dbf стуктур.";
                infoActionsLbl.Refresh();

                // копирование стуктур
                copyEtalon();

                progressBar.PerformStep();


                DataModel tabelDm = openSelectFunctions.getEmptyDataModelForTable("DFMASTER");
                List<string> dependTables = new List<string>();
                dependTables.Add("DFDET");
                openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref tabelDm, dependTables, idMasterTableValue);
                // The model used below is the one this call returns: the master row plus its DFDET
                // rows for idMasterTableValue.
                tabelDm = openSelectFunctions.getDataModelWithDependedModelsForTable("DFMASTER", dependTables, idMasterTableValue);

                // Detail rows; each one becomes one line of the DBF.
                DataModel tabelDm2 = tabelDm.getDependedModel("DFDET");

                // Each header value below looks up the same master row again by id.
                string PERIOD = tabelDm.findFirstRow(tabelDm.TableIdFieldName, idMasterTableValue)["DFKVARTAL"].ToString();
                string RIK = tabelDm.findFirstRow(tabelDm.TableIdFieldName, idMasterTableValue)["DFYEAR"].ToString();
                string OKP = tabelDm.findFirstRow(tabelDm.TableIdFieldName, idMasterTableValue)["OKPOORG"].ToString();

                string KOD = tabelDm.findFirstRow(tabelDm.TableIdFieldName, idMasterTableValue)["NTYPEORG"].ToString();

                string INNDIR = tabelDm.findFirstRow(tabelDm.TableIdFieldName, idMasterTableValue)["INNDIRECTOR"].ToString();
                string TELDIR = tabelDm.findFirstRow(tabelDm.TableIdFieldName, idMasterTableValue)["PHONEDIRECTOR"].ToString();

                string INNBUH = tabelDm.findFirstRow(tabelDm.TableIdFieldName, idMasterTableValue)["INNBUH"].ToString();
                string TELBUH = tabelDm.findFirstRow(tabelDm.TableIdFieldName, idMasterTableValue)["PHONEBUH"].ToString();



                infoActionsLbl.Text = "Выполняется загрузка darrccmm.dbf";
                infoActionsLbl.Refresh();

                // Cleared so that after the export the label holds only the error text
                // cmdDarrccmmDbExport left, or nothing on success.
                infoActionsLbl.Text = "";
                // Arguments are bound by position: OKP lands in the KOD parameter and KOD in TYP.
                // So OKPOORG is written to column KOD and NTYPEORG to column TYP.
                cmdDarrccmmDbExport(infoActionsLbl, ref tabelDm2, PERIOD, RIK, OKP, KOD, INNDIR, TELDIR, INNBUH, TELBUH);

                progressBar.PerformStep();


                // The message box shows this prefix followed by whatever error text the export
                // left.
                infoActionsLbl.Text = "Выгрузка данных окончена." + infoActionsLbl.Text;
                infoActionsLbl.Refresh();

                string fileName = string.Empty;

                // A name typed in the box wins; an empty box falls back to resultFileName.
                if (txtBoxDPAFileName.Text.Length > 0)
                    fileName = txtBoxDPAFileName.Text;
                else
                    fileName = resultFileName;

                // The rename runs after every export attempt and moves DARRCCMM.dbf in the export
                // folder to fileName.
                renameDataBase(fileName);

                MessageBox.Show(infoActionsLbl.Text, "Сообщение о результате",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The form closes after the message, so another export means opening the form
                // again.
                Close();
            }
        }

        /// <summary>
        /// Moves DARRCCMM.dbf in the export folder to newName in the same folder; if that file
        /// isn't there, nothing happens. For example, folder "c:\db\_export" and name "DA1234501.2"
        /// give "c:\db\_export\DA1234501.2".
        /// </summary>
        private void renameDataBase(string newName)
        {
            string sourceFile = pathToEtalon + "\\DARRCCMM.dbf";
            string destinationFile = pathToFileDBF + "\\DARRCCMM.dbf";
            string newDestinationFile = pathToFileDBF + "\\" + newName;

            Scripting.FileSystemObject fso = new Scripting.FileSystemObject();

            if (fso.FileExists(destinationFile))
            {
                // An existing file with the target name is deleted first, forced even if
                // read-only, because MoveFile does not overwrite.
                if(fso.FileExists(newDestinationFile))
                {
                    fso.DeleteFile(newDestinationFile, true);
                }

                fso.MoveFile(destinationFile, newDestinationFile);
            }
        }

        /// <summary>
        /// Writes one DARRCCMM row per detail row, then rows 99991 (director), 99992 (chief
        /// accountant) and 99999 (totals). It uses OLE DB when the configured driver type is 0 and
        /// ODBC when it is 1. Every insert uses the same 15-column statement with positional ?
        /// markers. An error ends the method with a message in infoActionsLblVar instead of
        /// throwing, and rows already written stay in the file.
        /// </summary>
        private void cmdDarrccmmDbExport(Label infoActionsLblVar, ref DataModel tabelDm, string PERIOD, string RIK, string KOD, string TYP, string INNDIR, string TELDIR, string INNBUH, string TELBUH)
        {
            // Any value other than 0 or 1 opens no connection and executes nothing, though the
            // loop and totals still run.
            int typeUseDriver = getTypeUseDriver();
            
            string pathF = pathToFileDBF;
            string File = "\\DARRCCMM";
            string Table = pathF + File;
            // OLE DB objects are made only for driver 0: where OLE DB is missing (Mono) they throw
            // as they are made. For another driver the spare command is an ODBC one, never run.
            IDbCommand icmd = typeUseDriver == 0 ? new OleDbCommand() : (IDbCommand)new OdbcCommand();// вставка
            OleDbConnection pConnection = typeUseDriver == 0 ? new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=dBASE IV;User ID=;Password=;Data Source=" + pathF) : null;


            OdbcCommand amdo = new OdbcCommand();// вставка
            // The ODBC connection object is always built but opened only for driver type 1. The
            // dBASE driver takes the folder as Dbq, and each .dbf file in it is a table.
            OdbcConnection aConnect = new OdbcConnection("DRIVER={Microsoft Access dBASE Driver (*.dbf, *.ndx, *.mdx)};Dbq=" + pathF + ";");


            
            try
            {
                if (typeUseDriver == 0)
                {
                    pConnection.Open();
                    icmd.Connection = pConnection;
                }
                else if (typeUseDriver == 1)
                {
                    aConnect.Open();
                    amdo.Connection = aConnect;
                }

                // Running totals of the four amount columns, written in the 99999 row: SUMDOHOD to
                // S_NAR, SUMDOHODPAY to S_DOX, SUMNALOG to S_TAXN and SUMNALOGPAY to S_TAXP.
                double sumSum1 = 0;
                double sumSum2 = 0;

                double sumSum3 = 0;
                double sumSum4 = 0;

                foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
                {
                    // Each row gets its own OLE DB transaction, committed right after its insert,
                    // so a failure rolls back only the failing row.
                    if (typeUseDriver == 0)
                        icmd.Transaction = pConnection.BeginTransaction();

                    double val1;
                    // Empty values become "0" first. TryParse uses the current culture and leaves
                    // val1 at 0 when the text does not parse, so such a value adds nothing to the
                    // total while its raw text is still inserted.
                    double.TryParse(getValue(row["SUMDOHOD"].ToString(),"0"), out val1);
                    sumSum1 += val1;

                    double.TryParse(getValue(row["SUMDOHODPAY"].ToString(), "0"), out val1);
                    sumSum2 += val1;

                    double.TryParse(getValue(row["SUMNALOG"].ToString(), "0"), out val1);
                    sumSum3 += val1;

                    double.TryParse(getValue(row["SUMNALOGPAY"].ToString(), "0"), out val1);
                    sumSum4 += val1;
                    


                    // Values must follow the column list, because OLE DB and ODBC bind ? markers
                    // by position. The order is NROW, PERIOD, RIK, KOD, TYP, INN, the four
                    // amounts, ntypecodesnu, the two dates, ID_TYPEPILGA and TYPEREC.
                    string insertSql1 = @"INSERT INTO DARRCCMM (NP,PERIOD,RIK,KOD,TYP,TIN,S_NAR,S_DOX,S_TAXN,S_TAXP,OZN_DOX,D_PRIYN,D_ZVILN,OZN_PILG,OZNAKA)VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    // An empty date goes through createShortDate as "" and through getValue with a
                    // null default, so it reaches the command as DBNull. A filled date becomes
                    // dd.mm.yy.
                    object[] values1 = new object[] {
                                    getValue(row["NROW"].ToString(), "0"), getValue(PERIOD, "0"), getValue(RIK, "0"), getValue(KOD, "0"), getValue(TYP, "0"),
                                    getValue(row["INN"].ToString(), "0"), getValue(row["SUMDOHOD"].ToString(), "0"), getValue(row["SUMDOHODPAY"].ToString(), "0"), getValue(row["SUMNALOG"].ToString(), "0"),
                                    getValue(row["SUMNALOGPAY"].ToString(), "0"), getValue(row["ntypecodesnu"].ToString(), "0"), getValue(createShortDate(row["BEGINDATEWORK"].ToString()), null), getValue(createShortDate(row["ENDDATEWORK"].ToString()), null), getValue(row["ID_TYPEPILGA"].ToString(), "0"), getValue(row["TYPEREC"].ToString(), "0") };
                    icmd.CommandText = insertSql1;
                    amdo.CommandText = insertSql1;
                    // Both commands get the statement and values, but only the one for the active
                    // driver is executed.
                    addInsertParameters(icmd, values1);
                    addInsertParameters(amdo, values1);
                    if (typeUseDriver == 0)
                    {
                        try
                        {
                            icmd.ExecuteNonQuery();
                            icmd.Transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Rollback undoes only this row, since earlier rows were already
                            // committed. The connection is closed here and again in finally; a
                            // second Close does nothing.
                            icmd.Transaction.Rollback();
                            infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                            pConnection.Close();
                            return;
                        }
                    }
                    else if (typeUseDriver == 1)
                    {
                        try
                        {
                            // The ODBC path runs without a transaction, so each insert is final as
                            // soon as it runs.
                            amdo.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                            aConnect.Close();
                            return;
                        }
                    }

                }

                // A new transaction is begun because the last row's transaction has already been
                // committed.
                if (typeUseDriver == 0)
                    icmd.Transaction = pConnection.BeginTransaction();
                string insertSql2 = @"INSERT INTO DARRCCMM (NP,PERIOD,RIK,KOD,TYP,TIN,S_NAR,S_DOX,S_TAXN,S_TAXP,OZN_DOX,D_PRIYN,D_ZVILN,OZN_PILG,OZNAKA)VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // Row 99991: TIN gets INNDIR and the S_DOX column carries TELDIR. The other
                // amounts and codes are "0" and both dates are DBNull.
                object[] values2 = new object[] {
                                getValue("99991", "0"), getValue(PERIOD, "0"), getValue(RIK, "0"), getValue(KOD, "0"), getValue(TYP, "0"),
                                getValue(INNDIR, "0"), getValue("0", "0"), getValue(TELDIR, "0"), getValue("0", "0"),
                                getValue("0", "0"), getValue("0", "0"), getValue(createShortDate(string.Empty), null), getValue(createShortDate(string.Empty), null), getValue("0", "0"), getValue("0", "0") };
                icmd.CommandText = insertSql2;
                amdo.CommandText = insertSql2;
                addInsertParameters(icmd, values2);
                addInsertParameters(amdo, values2);
                if (typeUseDriver == 0)
                {
                    try
                    {
                        icmd.ExecuteNonQuery();
                        icmd.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        icmd.Transaction.Rollback();
                        infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                        pConnection.Close();
                        return;
                    }
                }
                else if (typeUseDriver == 1)
                {
                    try
                    {
                        amdo.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                        aConnect.Close();
                        return;
                    }
                }


                if (typeUseDriver == 0)
                    icmd.Transaction = pConnection.BeginTransaction();
                // главный бухгалтер
                string insertSql3 = @"INSERT INTO DARRCCMM (NP,PERIOD,RIK,KOD,TYP,TIN,S_NAR,S_DOX,S_TAXN,S_TAXP,OZN_DOX,D_PRIYN,D_ZVILN,OZN_PILG,OZNAKA)VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // Row 99992 follows the same layout as 99991, with INNBUH in TIN and TELBUH in
                // S_DOX.
                object[] values3 = new object[] {
                                getValue("99992", "0"), getValue(PERIOD, "0"), getValue(RIK, "0"), getValue(KOD, "0"), getValue(TYP, "0"),
                                getValue(INNBUH, "0"), getValue("0", "0"), getValue(TELBUH, "0"), getValue("0", "0"),
                                getValue("0", "0"), getValue("0", "0"), getValue(createShortDate(string.Empty), null), getValue(createShortDate(string.Empty), null), getValue("0", "0"), getValue("0", "0") };
                icmd.CommandText = insertSql3;
                amdo.CommandText = insertSql3;
                addInsertParameters(icmd, values3);
                addInsertParameters(amdo, values3);
                if (typeUseDriver == 0)
                {
                    try
                    {
                        icmd.ExecuteNonQuery();
                        icmd.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        icmd.Transaction.Rollback();
                        infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                        pConnection.Close();
                        return;
                    }
                }
                else if (typeUseDriver == 1)
                {
                    try
                    {
                        amdo.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                        aConnect.Close();
                        return;
                    }
                }

                if (typeUseDriver == 0)
                    icmd.Transaction = pConnection.BeginTransaction();

                
                string insertSql4 = @"INSERT INTO DARRCCMM (NP,PERIOD,RIK,KOD,TYP,TIN,S_NAR,S_DOX,S_TAXN,S_TAXP,OZN_DOX,D_PRIYN,D_ZVILN,OZN_PILG,OZNAKA)VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // Row 99999: TIN is "0" and the four amount columns carry the totals. The totals
                // are formatted with double.ToString in the current culture, so 1500.5 becomes
                // "1500,5" under a comma-decimal culture.
                object[] values4 = new object[] {
                                getValue("99999", "0"), getValue(PERIOD, "0"), getValue(RIK, "0"), getValue(KOD, "0"), getValue(TYP, "0"),
                                getValue("0", "0"), getValue(sumSum1.ToString(), "0"), getValue(sumSum2.ToString(), "0"), getValue(sumSum3.ToString(), "0"),
                                getValue(sumSum4.ToString(), "0"), getValue("0", "0"), getValue(createShortDate(string.Empty), null), getValue(createShortDate(string.Empty), null), getValue("0", "0"), getValue("0", "0") };
                icmd.CommandText = insertSql4;
                amdo.CommandText = insertSql4;
                addInsertParameters(icmd, values4);
                addInsertParameters(amdo, values4);
                if (typeUseDriver == 0)
                {
                    try
                    {
                        icmd.ExecuteNonQuery();
                        icmd.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        icmd.Transaction.Rollback();
                        infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                        pConnection.Close();                    
                        return;
                    }
                }
                else if (typeUseDriver == 1)
                {
                    try
                    {
                        amdo.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                        aConnect.Close();
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // Catches what escapes the inner handlers, such as a failing Open, a missing
                // column in a row, or createShortDate throwing on a short date.
                infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
            }
            finally
            {
                // Closes only the connection that was opened for the driver type.
                if (typeUseDriver == 0)
                    pConnection.Close();
                else if (typeUseDriver == 1)
                    aConnect.Close();
            }

        }

        /// <summary>
        /// Reads type_driver_for_dbf from the WC config.xml on each call. A missing or non-numeric
        /// value leaves TryParse at 0, which selects OLE DB.
        /// </summary>
        private int getTypeUseDriver()
        {
            int typeUseDriver = 0;

            TalnovioConfigInfo configInfo = new TalnovioConfigInfo();
            MainWindowManagerSystem mwms = new MainWindowManagerSystem();
            mwms.ReadConfigFile(ref configInfo);
            ConfigInfoDB ci = configInfo.configInfoDB;
            programCode = "WC";

            string fileXml = MainWindowCommonManagerSystem.getPathToConfig(programCode) + "\\config.xml";
            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(fileXml);
            reader.XmlResolver = null;

            string typeUseDriverStr = MainWindowCommonManagerSystem.getTypeDriverForDBF(reader, "type_driver_for_dbf");
            string nameUseDriverStr = MainWindowCommonManagerSystem.getNameDriverForDBF(reader, "type_driver_for_dbf");

            int.TryParse(typeUseDriverStr, out typeUseDriver);

            return typeUseDriver;
        }

        /// <summary>
        /// Turns a date string laid out as dd.mm.yyyy plus a time into dd.mm.yy. Remove(10) keeps
        /// the first ten characters, the split on '.' gives day, month and year, and the year's
        /// third and fourth characters are appended. Empty input returns "". A non-empty string
        /// under ten characters throws in Remove, and one without two dots throws on the index.
        /// </summary>
        private string createShortDate(string date)
        {
            if (date.Length > 0)
            {
                string dateString = date.Remove(10);
                string[] sDate = dateString.Split('.');

                // The left operand is already a string, so the two year characters are appended as
                // text, not added as numbers.
                return sDate[0] + "." + sDate[1] + "." + sDate[2][2] + sDate[2][3];
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Rebuilds the parameter list on each call, since the same command object is reused for
        /// every insert. Parameters are unnamed because the ? markers bind by position. A null
        /// value becomes DBNull.Value, which ADO.NET sends as SQL NULL.
        /// </summary>
        private static void addInsertParameters(IDbCommand cmd, object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
            {
                IDbDataParameter parameter = cmd.CreateParameter();
                parameter.Value = value ?? DBNull.Value;
                cmd.Parameters.Add(parameter);
            }
        }

        /// <summary>
        /// Always throws.
        /// </summary>
        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The trailing backslash makes FileSystemObject treat the target as a folder and keep the
        /// file name; true overwrites an existing DARRCCMM.dbf.
        /// </summary>
        private void copyEtalon()
        {
            string sourceFile = pathToEtalon + "\\DARRCCMM.dbf";
            Scripting.FileSystemObject fso = new Scripting.FileSystemObject();

            fso.CopyFile(sourceFile, pathToFileDBF + "\\", true);
        }

        /// <summary>
        /// Inserts each detail row into E04T07C in the export folder through OLE DB, with one
        /// committed transaction per row. The FLN source column goes into LN, and DT_NAK is reduced
        /// by strWithDateToInt. Empty text columns are sent as "", numbers as "0", and DT_NAK as
        /// DBNull. On an insert error the row is rolled back and the method returns; an exception
        /// from Open has no catch here and reaches the caller.
        /// </summary>
        private void cmde04t07cOleDbExport(Label infoActionsLblVar, ref DataModel tabelDm)
        {
            string pathF = pathToFileDBF;
            string File = "E04T07C";

            string Table = pathF + File;

            OleDbCommand icmd = new OleDbCommand();// вставка

            OleDbConnection pConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=dBASE IV;User ID=;Password=;Data Source=" + pathF);

            try
            {
                pConnection.Open();
                icmd.Connection = pConnection;

                foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
                {
                    icmd.Transaction = pConnection.BeginTransaction();


                    string insertSql = @"INSERT INTO E04T07C (PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD,NUMIDENT,LN,NM,FTN,C_PID,START_DT,STOP_DT,DAYS,NORMZ,HH,MM,NORMA,NUM_NAK,DT_NAK,SEAZON)VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    object[] values = new object[] {
                                getValue(row["PERIOD_M"].ToString(), "0"), getValue(row["PERIOD_Y"].ToString(), "0"), getValue(row["ROWNUM"].ToString(), "0"),
                                getValue(row["UKR_GROMAD"].ToString(), "0"), getValue(row["NUMIDENT"].ToString(), ""), getValue(row["FLN"].ToString(), ""),
                               getValue(row["NM"].ToString(), ""), getValue(row["FTN"].ToString(), ""), getValue(row["C_PID"].ToString(), ""),
                               getValue(row["START_DT"].ToString(), "0"),
                               getValue(row["STOP_DT"].ToString(), "0"), getValue(row["DAYS"].ToString(), "0"), getValue(row["NORMZ"].ToString(), "0"),
                                getValue(row["HH"].ToString(), "0"), getValue(row["MM"].ToString(), "0"), getValue(row["NORMA"].ToString(), "0"), getValue(row["NUM_NAK"].ToString(), ""),
                                getValue(strWithDateToInt(row["DT_NAK"].ToString()), null), getValue(row["SEAZON"].ToString(), "0") };
                    icmd.CommandText = insertSql;
                    addInsertParameters(icmd, values);
                    try
                    {
                        icmd.ExecuteNonQuery();
                        icmd.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        icmd.Transaction.Rollback();
                        infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                        pConnection.Close();
                        return;
                    }

                }

            }
            finally
            {
                pConnection.Close();
            }
        }

        /// <summary>
        /// Same cut as createShortDate but keeps all the digits with the dots removed:
        /// "dd.mm.yyyy..." gives "ddmmyyyy", still as a string.
        /// </summary>
        private string strWithDateToInt(string date)
        {
            if (date.Length > 0)
            {
                string dateString = date.Remove(10);
                string[] sDate = dateString.Split('.');

                return sDate[0] + sDate[1] + sDate[2];
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Same per-row pattern as cmde04t07cOleDbExport for E04T06C's 17 columns, except that
        /// every empty value, text ones included, is sent as "0".
        /// </summary>
        private void cmde04t06cOleDbExport(Label infoActionsLblVar, ref DataModel tabelDm)
        {
            string pathF = pathToFileDBF;
            string File = "E04T06C";

            string Table = pathF + File;

            OleDbCommand icmd = new OleDbCommand();// вставка

            OleDbConnection pConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=dBASE IV;User ID=;Password=;Data Source=" + pathF);

            try
            {
                pConnection.Open();
                icmd.Connection = pConnection;

                OleDbTransaction myTrans = null;
                
                foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
                {
                    myTrans = pConnection.BeginTransaction();
                    icmd.Transaction = myTrans;

                    string insertSql = @"INSERT INTO E04T06C (PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD,NUMIDENT,LN,NM,FTN,ZO,PAY_TP,PAY_MNTH,PAY_YEAR,SUM_TOTAL,SUM_MAX,SUM_INS,OTK,EXP)VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    object[] values = new object[] {
                               getValue(row["PERIOD_M"].ToString(), "0"), getValue(row["PERIOD_Y"].ToString(), "0"), getValue(row["ROWNUM"].ToString(), "0"),
                                getValue(row["UKR_GROMAD"].ToString(), "0"), getValue(row["NUMIDENT"].ToString(), "0"), getValue(row["FLN"].ToString(), "0"),
                               getValue(row["NM"].ToString(), "0"), getValue(row["FTN"].ToString(), "0"), getValue(row["ZO"].ToString(), "0"),
                               getValue(row["PAY_TP"].ToString(), "0"),
                               getValue(row["PAY_MNTH"].ToString(), "0"), getValue(row["PAY_YEAR"].ToString(), "0"), getValue(row["SUM_TOTAL"].ToString(), "0"), getValue(row["SUM_MAX"].ToString(), "0"),
                                getValue(row["SUM_INS"].ToString(), "0"), getValue(row["OTK"].ToString(), "0"), getValue(row["EXP"].ToString(), "0") };
                    icmd.CommandText = insertSql;
                    addInsertParameters(icmd, values);
                    try
                    {
                        icmd.ExecuteNonQuery();
                        myTrans.Commit();
                    }
                    catch (Exception ex)
                    {
                        myTrans.Rollback();
                        infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                        pConnection.Close();
                        return;
                    }

                }


            }
            finally
            {
                pConnection.Close();
            }
        }

        /// <summary>
        /// Null or empty gives defVal: getValue("", "0") is "0", and getValue("", null) is null,
        /// which addInsertParameters turns into DBNull.
        /// </summary>
        private static string getValue(string val, string defVal)
        {
            return !string.IsNullOrEmpty(val) ? val : defVal;
        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b; null is returned as null.
        /// </summary>
        private static string escapeQuotes(string val)
        {
            return val == null ? val : val.Replace("'", "''");
        }

        /// <summary>
        /// Adapter-based insert into E04T06C. Fill reads the existing table to get its schema, and
        /// the detail rows are copied into new rows of that table. Update then runs InsertCommand
        /// once per added row inside one transaction that is committed only after all of them
        /// succeed.
        /// </summary>
        private void e04t06cOleDbExport(Label infoActionsLblVar, ref DataModel tabelDm)
        {
            string pathF = pathToFileDBF;
            string File = "E04T06C";

            string Table = pathF + File;

            OleDbConnection pConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=dBASE IV;User ID=;Password=;Data Source=" + pathF);

            OleDbDataAdapter da = new OleDbDataAdapter();
            DataSet dt1 = new DataSet();
            DataSet dt2 = new DataSet();

            da.SelectCommand = new OleDbCommand("select * from " + File, pConnection);

            string strInsCommand = "INSERT INTO E04T06C (PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD,NUMIDENT,LN,NM,FTN,ZO,PAY_TP,PAY_MNTH,PAY_YEAR,SUM_TOTAL,OTK,EXP) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            da.InsertCommand = new OleDbCommand(strInsCommand, pConnection);

            // A parameter with a source column takes its value from each row during Update,
            // replacing any Value set on it. The parameters must be added in the order of the
            // column list.
            OleDbParameter pPERIOD_M = da.InsertCommand.Parameters.Add("@PERIOD_M", OleDbType.Numeric, 2, "PERIOD_M");
            OleDbParameter pPERIOD_Y = da.InsertCommand.Parameters.Add("@PERIOD_Y", OleDbType.Numeric, 4, "PERIOD_Y");
            OleDbParameter pROWNUM = da.InsertCommand.Parameters.Add("@ROWNUM", OleDbType.Numeric, 6, "ROWNUM");
            OleDbParameter pUKR_GROMAD = da.InsertCommand.Parameters.Add("@UKR_GROMAD", OleDbType.Numeric, 1, "UKR_GROMAD");

            // dt2 uses uk-UA rules for its string comparisons.
            System.Globalization.CultureInfo myCI = new System.Globalization.CultureInfo("uk-UA");

            try
            {
                dt2.Locale = myCI;
                string result = myCI.TextInfo.ANSICodePage.ToString();
            }
            catch (Exception)
            {
                throw;
            }


            // These four have source columns, so their literal values are replaced by each row's
            // NUMIDENT, LN, NM and FTN during Update.
            da.InsertCommand.Parameters.Add("@NUMIDENT", OleDbType.VarChar, 10, "NUMIDENT").Value = "test";
            da.InsertCommand.Parameters.Add("@LN", OleDbType.VarChar, 100, "LN").Value = "фыва";
            da.InsertCommand.Parameters.Add("@NM", OleDbType.VarChar, 100, "NM").Value =  "фівал";
            da.InsertCommand.Parameters.Add("@FTN", OleDbType.VarChar, 100, "FTN").Value = "123";


            OleDbParameter pZO = da.InsertCommand.Parameters.Add("@ZO", OleDbType.Numeric, 2, "ZO");
            OleDbParameter pPAY_TP = da.InsertCommand.Parameters.Add("@PAY_TP", OleDbType.Numeric, 2, "PAY_TP");
            OleDbParameter pPAY_MNTH = da.InsertCommand.Parameters.Add("@PAY_MNTH", OleDbType.Numeric, 2, "PAY_MNTH");
            OleDbParameter pPAY_YEAR = da.InsertCommand.Parameters.Add("@PAY_YEAR", OleDbType.Numeric, 4, "PAY_YEAR");
            // SUM_TOTAL has no source column, so Update sends the Value set here. decimal.Parse
            // uses the current culture: with a comma decimal separator "123,40" is 123.40, and
            // with a comma group separator it is 12340.
            OleDbParameter pSUM_TOTAL = da.InsertCommand.Parameters.Add("@SUM_TOTAL", OleDbType.Numeric, 16);
            pSUM_TOTAL.Value = decimal.Parse("123,40");
            pSUM_TOTAL.Precision = 2;
            OleDbParameter pOTK = da.InsertCommand.Parameters.Add("@OTK", OleDbType.Numeric, 1, "OTK");
            OleDbParameter pEXP = da.InsertCommand.Parameters.Add("@EXP", OleDbType.Numeric, 1, "EXP");

            // Fill opens and closes the connection itself, since it is still closed at this point.
            da.Fill(dt2, File);

            DataRow dr1;
            DataRow dr2;

            foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                dr1 = row;
                dr2 = dt2.Tables[File].NewRow();

                dr2["PERIOD_M"] = dr1["PERIOD_M"];
                dr2["PERIOD_Y"] = dr1["PERIOD_Y"];
                dr2["ROWNUM"] = dr1["ROWNUM"];
                dr2["UKR_GROMAD"] = dr1["UKR_GROMAD"];
                dr2["NUMIDENT"] = dr1["NUMIDENT"];
                // The source column FLN feeds LN.
                dr2["LN"] = dr1["FLN"];
                dr2["NM"] = dr1["NM"];
                dr2["FTN"] = dr1["FTN"];
                dr2["ZO"] = dr1["ZO"];
                dr2["PAY_TP"] = dr1["PAY_TP"];
                dr2["PAY_MNTH"] = dr1["PAY_MNTH"];
                dr2["PAY_YEAR"] = dr1["PAY_YEAR"];
                dr2["OTK"] = dr1["OTK"];
                dr2["EXP"] = dr1["EXP"];

                dt2.Tables[File].Rows.Add(dr2);
            }


            try
            {
                // The connection is opened explicitly so that the transaction given to
                // InsertCommand stays on it during Update.
                pConnection.Open();
                OleDbTransaction myTrans;
                myTrans = pConnection.BeginTransaction();
                da.InsertCommand.Transaction = myTrans;

                da.Update(dt2, File);
                myTrans.Commit();
                dt2.Tables[File].AcceptChanges();

            }
            catch (Exception ex)
            {
                // On failure Commit is never reached and the message goes to the label; finally
                // still closes the connection.
                infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                return;
            }
            finally
            {
                pConnection.Close();
            }
        }

        /// <summary>
        /// Same adapter pattern as e04t06cOleDbExport for E04T05C's ten columns, with START_DT and
        /// END_DT copied from the detail rows.
        /// </summary>
        private void e04t05cOleDbExport(Label infoActionsLblVar, ref DataModel tabelDm)
        {
            string pathF = pathToFileDBF;
            string File = "E04T05C";

            string Table = pathF + File;

            OleDbConnection pConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=dBASE IV;User ID=;Password=;Data Source=" + pathF);

            OleDbDataAdapter da = new OleDbDataAdapter();
            DataSet dt1 = new DataSet();
            DataSet dt2 = new DataSet();

            da.SelectCommand = new OleDbCommand("select * from " + File, pConnection);

            string strInsCommand = "INSERT INTO E04T05C (PERIOD_M,PERIOD_Y,ROWNUM,UKR_GROMAD, NUMIDENT,LN,NM,FTN,START_DT,END_DT) VALUES (?,?,?,?,?,?,?,?,?,?)";
            da.InsertCommand = new OleDbCommand(strInsCommand, pConnection);

            // The Value of 1 set on these four is replaced per row during Update, because they
            // have source columns.
            OleDbParameter pPERIOD_M = da.InsertCommand.Parameters.Add("@PERIOD_M", OleDbType.Numeric, 2, "PERIOD_M");
            pPERIOD_M.Value = 1;
            OleDbParameter pPERIOD_Y = da.InsertCommand.Parameters.Add("@PERIOD_Y", OleDbType.Numeric, 4, "PERIOD_Y");
            pPERIOD_Y.Value = 1;
            OleDbParameter pROWNUM = da.InsertCommand.Parameters.Add("@ROWNUM", OleDbType.Numeric, 6, "ROWNUM");
            pROWNUM.Value = 1;
            OleDbParameter pUKR_GROMAD = da.InsertCommand.Parameters.Add("@UKR_GROMAD", OleDbType.Numeric, 1, "UKR_GROMAD");
            pUKR_GROMAD.Value = 1;

            System.Globalization.CultureInfo myCI = new System.Globalization.CultureInfo("uk-UA");

            try
            {
                dt2.Locale = myCI;
                string result = myCI.TextInfo.ANSICodePage.ToString();
            }
            catch (Exception)
            {
                throw;
            }

            da.InsertCommand.Parameters.Add("@NUMIDENT", OleDbType.VarChar, 10, "NUMIDENT").Value = "test";
            da.InsertCommand.Parameters.Add("@LN", OleDbType.VarChar, 100, "LN").Value = "фыва";
            da.InsertCommand.Parameters.Add("@NM", OleDbType.VarChar, 100, "NM").Value = "фівал";
            da.InsertCommand.Parameters.Add("@FTN", OleDbType.VarChar, 100).Value = "123";

            da.InsertCommand.Parameters.Add("@START_DT", OleDbType.VarChar, 2).Value = "123";
            da.InsertCommand.Parameters.Add("@END_DT", OleDbType.VarChar, 2).Value = "123";

            da.Fill(dt2, File);

            DataRow dr1;
            DataRow dr2;

            foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                dr1 = row;
                dr2 = dt2.Tables[File].NewRow();

                dr2["PERIOD_M"] = dr1["PERIOD_M"];
                dr2["PERIOD_Y"] = dr1["PERIOD_Y"];
                dr2["ROWNUM"] = dr1["ROWNUM"];
                dr2["UKR_GROMAD"] = dr1["UKR_GROMAD"];
                dr2["NUMIDENT"] = dr1["NUMIDENT"];
                dr2["LN"] = dr1["FLN"];
                dr2["NM"] = dr1["NM"];
                dr2["FTN"] = dr1["FTN"];
                dr2["START_DT"] = dr1["START_DT"];
                dr2["END_DT"] = dr1["END_DT"];

                dt2.Tables[File].Rows.Add(dr2);
            }

            try
            {
                pConnection.Open();
                OleDbTransaction myTrans;
                myTrans = pConnection.BeginTransaction();
                da.InsertCommand.Transaction = myTrans;

                da.Update(dt2, File);
                myTrans.Commit();
                dt2.Tables[File].AcceptChanges();

            }
            catch (Exception ex)
            {
                infoActionsLblVar.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                return;
            }
            finally
            {
                pConnection.Close();
            }
        }

        /// <summary>
        /// Inserts one fixed row (PERIOD_M 1, NUMIDENT "123") into E04T05C through the FoxPro ODBC
        /// driver, with sourcedb pointing at the export folder as a folder of free DBF tables.
        /// Update opens and closes the closed connection itself, with no transaction. The method
        /// also shows the progress bar again with range 1..32 and step 1.
        /// </summary>
        private void odbcExport()
        {
            string pathF = pathToFileDBF;
            string File = "E04T05C";

            string Table = pathF + File;



            OdbcConnectionStringBuilder builder = new OdbcConnectionStringBuilder();
            builder.ConnectionString =
                "Dsn=Visual FoxPro Tables;" +
                "Driver={Microsoft FoxPro VFP Driver (*.dbf)};" +
                "sourcedb=" + pathF + ";" +
                "sourcetype=DBF;" +
                "exclusive=No;" +
                "backgroundfetch=Yes;" +
                "collate=Machine;" +
                "null=Yes;" +
                "deleted=Yes;" +
                "inserted=Yes";


            OdbcConnection pConnection = new OdbcConnection(builder.ToString());

            OdbcDataAdapter da = new OdbcDataAdapter();

            infoActionsLbl.Visible = true;
            progressBar.Visible = true;
            progressBar.Minimum = 1;
            progressBar.Maximum = 32;
            progressBar.Value = 1;
            progressBar.Step = 1;

            infoActionsLbl.Text = "Выполняется загрузка E04T05C.dbf";
            infoActionsLbl.Refresh();

            DataSet dt1 = new DataSet();
            DataSet dt2 = new DataSet();

            da.SelectCommand = new OdbcCommand("select * from " + File, pConnection);

            string strInsCommand = "INSERT INTO E04T05C (PERIOD_M, NUMIDENT) VALUES (?, ?)";
            da.InsertCommand = new OdbcCommand(strInsCommand, pConnection);

            OdbcParameter pPERIOD_M =
            da.InsertCommand.Parameters.Add("@PERIOD_M", OdbcType.Numeric, 2);
            da.InsertCommand.Parameters.Add("@NUMIDENT", OdbcType.VarChar, 10);


            da.Fill(dt2, File);

            DataRow dr = dt2.Tables["" + File + ""].NewRow();
            dr["PERIOD_M"] = 1;
            dr["NUMIDENT"] = "123";
            dt2.Tables["" + File + ""].Rows.Add(dr);

            try
            {
                da.Update(dt2, File);
                dt2.Tables[File].AcceptChanges();

            }
            catch (Exception ex)
            {
                infoActionsLbl.Text = "экспорт в " + File + ".dbf не произошел. " + ex.Message;
                return;
            }

        }

        /// <summary>
        /// Opens the DFMASTER picker; a null fillingRow changes nothing. Otherwise it shows a
        /// caption of type name, quarter, year and the first ten characters of CREATEDATE. It also
        /// stores the id and rebuilds the default file name the same way commonInitActions does.
        /// </summary>
        private void btnPersonicDoc_Click(object sender, EventArgs e)
        {
            DataRow row = base.openSelectedWindow("DFMASTER").fillingRow;
            if (row != null)
            {
                this.txtBoxPersonicDoc.Text = row["nametypedfreport"].ToString() + " за " + row["DFKVARTAL"].ToString() + " кв. " + row["DFYEAR"].ToString() +
                     " от " + row["CREATEDATE"].ToString().Remove(10);

                this.idMasterTableValue = row["ID_DFMASTER"].ToString();

                Porciya = "0" + row["DFPORCIYA"].ToString();
                Kvartal = row["DFKVARTAL"].ToString();

                resultFileName = "DA" + txtBoxDPACode.Text +Porciya+"."+Kvartal;

                txtBoxDPAFileName.Text = resultFileName;
                
            }
        }

        /// <summary>
        /// Rebuilds the file name on every change in the code box, overwriting any edit in
        /// txtBoxDPAFileName. Before a report is chosen, portion and quarter default to "01" and
        /// "1", so code "12345" gives "DA1234501.1".
        /// </summary>
        private void txtBoxDPACode_TextChanged(object sender, EventArgs e)
        {
            string P = string.IsNullOrEmpty(Porciya) ? "01" : Porciya;
            string Kv = string.IsNullOrEmpty(Kvartal) ? "1" : Kvartal;


            resultFileName = "DA" + txtBoxDPACode.Text + P + "." + Kv;

            txtBoxDPAFileName.Text = resultFileName;
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the file name box but does nothing; the typed name is read only when
        /// btnExport_Click runs.
        /// </summary>
        private void txtBoxDPAFileName_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
