/*
 * Exports one DFMASTER report with its DFDET detail rows to an XML declaration file. The
 * constructors run commonInitActions, which builds the controls, reads the WC config to derive
 * default source and export folders and, when given a report id, loads that master row's portion
 * and quarter. The report comes either from a constructor or from btnPersonicDoc_Click.
 * btnExport_Click then copies the code and page-count boxes into fields, gathers master-row values
 * into a HeaderInfoReport and calls cmdDarrccmmDbExport. That method names the file from header
 * values and writes DECLARHEAD, then DECLARBODY, emitting detail columns group by group with
 * ROWNUM attributes and running totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using PerpetuumSoft.Reporting.Components;
using Talnovio.ManagerMainWindow;
using Talnovio.SystemFunctions;
using System.Xml;

namespace Talnovio.WC.Reports._DFExportToDbf
{
    /// <summary>
    /// Export1DfToXMLForm class
    /// </summary>
    public class Export1DfToXMLForm : ForOneTableViewFilterBaseForm
    {
        #region static variables
        /// <summary>
        /// Report key that createWindow compares against param.reportName; only an exact match
        /// produces this form.
        /// </summary>
        public static string REPORTNAME = "REPORT_1DF_EXPORT_XML";
        #endregion

        #region variables
        /// <summary>
        /// Report class variable
        /// </summary>
        private ReportImportDBFromPrivinixForm report;
        /// <summary>
        /// Set to "WC" in commonInitActions and used there to locate the config.xml that the
        /// default folders are derived from.
        /// </summary>
        private string programCode;
        /// <summary>
        /// Export folder: the config database path with its last six characters cut and "_export"
        /// appended, replaced by the folder chooser; the export itself reads
        /// txtBoxExportFolderPath.Text instead.
        /// </summary>
        private string pathToFileXML;
        private string pathToEtalon;
        /// <summary>
        /// DFMASTER id of the report to export; while empty, btnExport_Click only shows the "no
        /// report selected" text and writes nothing.
        /// </summary>
        private string idMasterTableValue;
        private string resultFileName;
        /// <summary>
        /// DFPORCIYA with a "0" prepended (e.g. "1" becomes "01"); used only for the DA-style file
        /// name shown in txtBoxDPAFileName.
        /// </summary>
        private string Porciya;
        private string Kvartal;
        /// <summary>
        /// Two-decimal text of the saldo from the long constructor; on other paths it stays null,
        /// which setRuleSum turns into "0.00".
        /// </summary>
        private string SUM_SALDO;
        /// <summary>
        /// COUNT_PAGES, CODE_REG and CODE_RAJ are seeded by the long constructor but overwritten
        /// from their text boxes each time Export is clicked.
        /// </summary>
        private string COUNT_PAGES;
        private string CODE_REG;
        private string CODE_RAJ;
        /// <summary>
        /// Taken from txtBoxDPACode at export time; becomes C_STI_ORIG and both the start and the
        /// end of the output file name.
        /// </summary>
        private string CODE_DPI;
        #endregion

        #region  windows variables
        /// <summary>
        /// txtBoxDPACode variable
        /// </summary>
        private TextBox txtBoxDPACode;

        /// <summary>
        /// label2 variable
        /// </summary>
        private Label label2;

        /// <summary>
        /// txtBoxDPAFileName variable
        /// </summary>
        private TextBox txtBoxDPAFileName;

        /// <summary>
        /// label1 variable
        /// </summary>
        private Label label1;

        /// <summary>
        /// txtBoxPersonicDoc variable
        /// </summary>
        private TextBox txtBoxPersonicDoc;

        /// <summary>
        /// lblPersonDoc variable
        /// </summary>
        private Label lblPersonDoc;

        /// <summary>
        /// btnPersonicDoc variable
        /// </summary>
        private Button btnPersonicDoc;

        /// <summary>
        /// txtBoxExportFolderPath variable
        /// </summary>
        private TextBox txtBoxExportFolderPath;

        /// <summary>
        /// lblPathTo variable
        /// </summary>
        private Label lblPathTo;

        /// <summary>
        /// btnExportPathChoose variable
        /// </summary>
        private Button btnExportPathChoose;

        /// <summary>
        /// infoActionsLbl variable
        /// </summary>
        private Label infoActionsLbl;

        /// <summary>
        /// progressBar variable
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar;

        /// <summary>
        /// pathTxtBox variable
        /// </summary>
        private TextBox pathTxtBox;

        /// <summary>
        /// pathLbl variable
        /// </summary>
        private Label pathLbl;

        /// <summary>
        /// pathBtn variable
        /// </summary>
        private Button pathBtn;

        /// <summary>
        /// btnExport variable
        /// </summary>
        private Button btnExport;

        /// <summary>
        /// reportManager variable
        /// </summary>
        private ReportManager reportManager;

        /// <summary>
        /// reportDataSer variable
        /// </summary>
        public DataSet reportDataSet;

        /// <summary>
        /// folderBrowserDialog variable
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog;

        /// <summary>
        /// Single report slot registered with reportManager in InitializeComponent.
        /// </summary>
        private FileReportSlot fileReportSlot1;
        /// <summary>
        /// components variable
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// codeRajTxtBox, codeRegTxtBox and countPagesTxtBox are read on export into CODE_RAJ,
        /// CODE_REG and COUNT_PAGES; the page-count box starts at "1".
        /// </summary>
        private TextBox codeRajTxtBox;
        private Label label4;
        private TextBox codeRegTxtBox;
        private Label label3;
        private TextBox countPagesTxtBox;
        private Label label5;

        #endregion

        #region create window methods
        /// <summary>
        /// Default window create metod
        /// </summary>
        /// <param name="param">window params</param>
        /// <returns>window</returns>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            // Any other report name returns null, so this factory only answers for
            // REPORT_1DF_EXPORT_XML.
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = null;
                // The filter model handed to the form is always an
                // ImportXMLromPrivinixFormFilterModel.
                fdm = new ImportXMLromPrivinixFormFilterModel();
                return new Export1DfToXMLForm(fdm, param.managerCoordination, param.autorisationSys);
            }
            else return null;
        }

        #endregion

        #region constructors

        /// <summary>
        /// Builds the controls only; report, paths, Porciya and Kvartal are left unset because
        /// commonInitActions is not called.
        /// </summary>
        public Export1DfToXMLForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// No report id is passed, so Porciya and Kvartal stay unset and idMasterTableValue stays
        /// null until the user picks a report with btnPersonicDoc_Click.
        /// </summary>
        public Export1DfToXMLForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            commonInitActions(fdm, string.Empty);
        }

        public Export1DfToXMLForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_report, string reportCaption, double sum_saldo,
                                 string count_pages, string code_reg, string code_raj, string code_dpi)
            : base(fdm, mcs, aSys)
        {
            idMasterTableValue = id_report;
            // Must run before the control assignments below, because commonInitActions calls
            // InitializeComponent, and the text boxes and buttons do not exist until then.
            commonInitActions(fdm, idMasterTableValue);
            txtBoxPersonicDoc.Text = reportCaption;
            // With a report fixed by the caller, the report picker and both folder choosers are
            // disabled, so the export goes to the config-derived folder.
            btnPersonicDoc.Enabled = false;
            txtBoxPersonicDoc.Enabled = false;
            btnExportPathChoose.Enabled = false;
            pathBtn.Enabled = false;
            pathTxtBox.Enabled = false;
            txtBoxExportFolderPath.Enabled = false;
            // Formatting uses the current culture and may produce a comma (1234.5 gives
            // "1234,50"); setRuleSum later normalises this to "1234.50".
            SUM_SALDO = sum_saldo.ToString("0.00");
            COUNT_PAGES = count_pages;
            CODE_REG = code_reg;
            CODE_RAJ = code_raj;
            // The DPA code is the plain concatenation of the region and district codes, e.g. "26"
            // and "50" give "2650".
            txtBoxDPACode.Text = CODE_REG + CODE_RAJ;
            codeRegTxtBox.Text = CODE_REG;
            codeRajTxtBox.Text = CODE_RAJ;
        }

        private void commonInitActions(FilterModel fdm, string id_report)
        {
            // Creates every control; all later steps in this method and in the constructors write
            // to those controls.
            InitializeComponent();
            this.formManager = new FormManager(this);
            isOkBtnClicked = true;
            this.bindingComponentToFilterModel();
            // Report helper bound to the designer-created reportManager and reportDataSet, so it
            // can only be built after InitializeComponent.
            this.report = new ReportImportDBFromPrivinixForm(base.currentConnectionSystem(), fdm, "ImportDBFromPrivinixForm.rst",
                                                          this.reportManager, "REPDS",
                                                          this.reportDataSet, this);
            TalnovioConfigInfo talnovioCfgInfo = new TalnovioConfigInfo();
            MainWindowManagerSystem mainWindow = new MainWindowManagerSystem();
            mainWindow.ReadConfigFile(ref talnovioCfgInfo);
            this.programCode = "WC";
            // Config path for the "WC" program code; the database entry read from it is the base
            // of both default folders.
            string file = MainWindowCommonManagerSystem.getPathToConfig(programCode) + "\\config.xml";
            XmlTextReader reader = new XmlTextReader(file);
            // A null resolver keeps the reader from fetching external DTDs or entities while
            // reading config.xml.
            reader.XmlResolver = null;
            string pathFromCfgForEtalon = MainWindowCommonManagerSystem.getPathForCode(reader, "database");
            StringBuilder sb = new StringBuilder(pathFromCfgForEtalon);
            // Cuts exactly six characters (the length of "zp.gdb") off the end, whatever they are:
            // "X\zp.gdb" becomes "X\". A value shorter than six characters makes Remove throw
            // ArgumentOutOfRangeException.
            sb.Remove(pathFromCfgForEtalon.Length - "zp.gdb".Length, "zp.gdb".Length);
            // Both defaults hang off the trimmed prefix: "X\" gives "X\_export" and
            // "X\_etalon_dbf".
            this.pathToFileXML = sb.ToString() + "_export";
            this.pathToEtalon = sb.ToString() + "_etalon_dbf";
            this.pathTxtBox.Text = this.pathToEtalon;
            this.txtBoxExportFolderPath.Text = this.pathToFileXML;

            // Only the long constructor passes an id; in that case the master row is read now, so
            // Porciya and Kvartal exist before any user action.
            if (!string.IsNullOrEmpty(id_report))
            {
                DataModel dmMasterITP = openSelectFunctions.getEmptyDataModelForTable("DFMASTER");
                FilterModel fmITP = dmMasterITP.getSqlTxts().createEmptyFilterModel();
                // Filters DFMASTER by its id field so that the next call returns only this
                // report's row.
                fmITP[dmMasterITP.TableIdFieldName].Value = id_report;
                dmMasterITP = openSelectFunctions.getDataModelWithFilterModelForTable("DFMASTER", ref fmITP);
                // Rows[0] assumes the id matched a row; with no match the indexer throws. The "0"
                // prefix turns portion "1" into "01".
                this.Porciya = "0"+dmMasterITP.getDataSource().Tables[0].Rows[0]["DFPORCIYA"].ToString();
                this.Kvartal = dmMasterITP.getDataSource().Tables[0].Rows[0]["DFKVARTAL"].ToString();
            }
        }

        private void pathBtn_Click(object sender, EventArgs e)
        {
            
            // The dialog result is not checked: on Cancel, SelectedPath keeps its earlier value
            // (empty the first time), and that value is copied into the box.
            this.folderBrowserDialog.ShowDialog();
            this.pathTxtBox.Text = this.folderBrowserDialog.SelectedPath.ToString();
        }

        private void btnExportPathChoose_Click(object sender, EventArgs e)
        {
           
            // Same unchecked dialog as pathBtn_Click; the chosen path goes into the read-only
            // export box, which is what the export actually uses.
            this.folderBrowserDialog.ShowDialog();
            this.txtBoxExportFolderPath.Text = this.folderBrowserDialog.SelectedPath.ToString();
            this.pathToFileXML = this.txtBoxExportFolderPath.Text;
        }

        /// <summary>
        /// Method for  btnExport events
        /// </summary>
        /// <param name="sender">Control</param>
        /// <param name="e">Event params</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Values are read from the boxes at click time, so edits made after construction
            // override what the constructor stored.
            this.CODE_DPI = this.txtBoxDPACode.Text;
            this.CODE_REG = this.codeRegTxtBox.Text;
            this.CODE_RAJ = this.codeRajTxtBox.Text;
            this.COUNT_PAGES = this.countPagesTxtBox.Text;
            this.infoActionsLbl.Visible = true;
            this.progressBar.Visible = true;
            // Range 1..20 with step 10: the first PerformStep moves to 11, and the second would
            // reach 21 but is clamped to the maximum of 20.
            this.progressBar.Minimum = 1;
            this.progressBar.Maximum = 20;
            this.progressBar.Value = 1;
            this.progressBar.Step = 10;

            // Shown as-is when no report id is set; the block below is skipped and the form stays
            // open.
            this.infoActionsLbl.Text = "Не выбран экспортируемый отчет.";
            if (!string.IsNullOrEmpty(this.idMasterTableValue))
            {
                // listaem dannie po kvartalu
                /// чтобы все данные засунуть в структуру HEABODY надо заполнить данные с
                /// мастера и с каждой подчиненной таблицы
                this.infoActionsLbl.Text = "Выполняется копирование стуктур.";
                // Refresh forces a repaint because the whole export runs on the UI thread without
                // pumping messages, so the label would otherwise not update.
                this.infoActionsLbl.Refresh();
                this.progressBar.PerformStep();
                DataModel alldm = this.openSelectFunctions.getEmptyDataModelForTable("DFMASTER");

                List<string> childTableNames = new List<string>();
                childTableNames.Add("DFDET");

                openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref alldm, childTableNames, this.idMasterTableValue);
                ///открываем данные 
                alldm = this.openSelectFunctions.getDataModelWithDependedModelsForTable("DFMASTER", childTableNames, this.idMasterTableValue);


                /// взяли ссылку на дочернюю таблицу с отчетами
                DataModel childDM = alldm.getDependedModel("DFDET");

                // Each field below is looked up again with findFirstRow on the same master row,
                // then read by column name; a missing row makes the indexer fail.
                HeaderInfoReport his = new HeaderInfoReport();
                // PERIOD and KVARTAL_REPORT both come from DFKVARTAL; the exporter multiplies
                // PERIOD by 3 to get the closing month.
                his.PERIOD = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["DFKVARTAL"].ToString();
                his.RIK = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["DFYEAR"].ToString();
                // KOD and OKPO_ORG both read OKPOORG; KOD becomes TIN and HTIN, and OKPO_ORG is
                // zero-padded into the file name.
                his.KOD = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["OKPOORG"].ToString();
                his.TYP = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["NTYPEORG"].ToString();
                his.FIODIR = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["FIODIRECTOR"].ToString();
                his.INNDIR = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["INNDIRECTOR"].ToString();
                his.TELDIR = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["PHONEDIRECTOR"].ToString();
                his.FIOBUH = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["FIOBUH"].ToString();
                his.INNBUH = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["INNBUH"].ToString();
                his.TELBUH = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["PHONEBUH"].ToString();
                his.OKPO_ORG = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["OKPOORG"].ToString();
                his.NAME_ORG = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["NAMEORG"].ToString();
                his.OKPO_NALOG = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["OKPONALOG"].ToString();
                his.NAME_NALOG = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["NAMENALOG"].ToString();
                his.ADRESS_ORG = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["ADRESS"].ToString();
                his.COUNT_SOTR = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["SOTRSHTAT"].ToString();
                his.COUNT_SOTR_OUT = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["SOTROUT"].ToString();
                // EDITDATE in "dd.MM.yyyy ..." form becomes "ddMMyyyy"; an empty date becomes the
                // literal text "null", which getValue leaves as it is.
                his.DATE_REPORT = getValue(this.createShortDate(alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["EDITDATE"].ToString()),"");
                his.PORCIYA_REPORT = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["DFPORCIYA"].ToString();
                his.KVARTAL_REPORT = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["DFKVARTAL"].ToString();
                his.YEAR_REPORT = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["DFYEAR"].ToString();
                his.TYPE_REPORT = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["ID_TYPEDFREPORT"].ToString();
                // Normalises the saldo to two decimals with a dot; a null saldo yields "0.00".
                his.SUM_SALDO = this.setRuleSum(this.SUM_SALDO);
                // The "1" and "2" variants are filled from the same column (FOND_ATO_P here,
                // ATO_TAX_P, FOND_ATO_M and ATO_TAX_M below), so each pair is written with equal
                // values.
                his.FondZP_VN1_P = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["FOND_ATO_P"].ToString();
                his.FondZP_VN2_P = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["FOND_ATO_P"].ToString();
                his.VN1_P = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["ATO_TAX_P"].ToString();
                his.VN2_P = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["ATO_TAX_P"].ToString();
                his.FondZP_VN1_M = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["FOND_ATO_M"].ToString();
                his.FondZP_VN2_M = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["FOND_ATO_M"].ToString();
                his.VN1_M = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["ATO_TAX_M"].ToString();
                his.VN2_M = alldm.findFirstRow(alldm.TableIdFieldName, this.idMasterTableValue)["ATO_TAX_M"].ToString();
                his.COUNT_PAGES_REPORT = this.COUNT_PAGES;
                his.REG = this.CODE_REG;
                his.RAJ = this.CODE_RAJ;
                his.CODE_NALOG = this.CODE_DPI;
                this.infoActionsLbl.Text = "Выполняется загрузка ...";
                this.infoActionsLbl.Refresh();
                // Blanked before the export; whatever the label holds afterwards is appended to
                // the completion message.
                this.infoActionsLbl.Text = "";
                string fileRepXml = string.Empty;
                // Writes the file into the folder shown in the export text box and returns its
                // full path through fileRepXml for the message below.
                this.cmdDarrccmmDbExport(this.infoActionsLbl, ref childDM, his, this.txtBoxExportFolderPath.Text, out fileRepXml);
                this.progressBar.PerformStep();
                this.infoActionsLbl.Text = "Выгрузка данных окончена." + this.infoActionsLbl.Text;
                this.infoActionsLbl.Refresh();
                MessageBox.Show("Отчет экспортирован в файл "+fileRepXml+" !", 
                    infoActionsLbl.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The form closes after a successful export; an exception thrown earlier leaves it
                // open.
                this.Close();
            }
        }

        /// <summary>
        /// Builds the file name from header values, then writes DECLAR with DECLARHEAD and
        /// DECLARBODY. Body detail values come from tabelDm's rows, one element group per column,
        /// and the counts and sums it computes are stored back into headerInfoReport and written in
        /// the totals section.
        /// </summary>
        private void cmdDarrccmmDbExport(Label infoActionsLblVar, ref DataModel tabelDm, HeaderInfoReport headerInfoReport, string pathRep, out string fileRepXml)
        {
            //** opredelyaem mes
            int tempMonth = 0;
            // PERIOD holds the quarter; times 3 gives its last month: 2 gives 6, 4 gives 12, and
            // non-numeric text gives 0.
            int.TryParse(headerInfoReport.PERIOD, out tempMonth);
            tempMonth = tempMonth * 3;
            string nameXmlTemplate = string.Empty;
            // TYP "0" selects the J template and J0500105.xsd; any other value, including empty,
            // selects the F template and F0500104.xsd.
            if (headerInfoReport.TYP == "0")
            {
                // otchet organuzavii IP
                nameXmlTemplate = "J05001";
            }
            else
            {
                // otchet dla organizacii
                nameXmlTemplate = "F05001";
            }
               
            /// путь к файлу отчета
            string bodyFile = pathRep + "\\";
            // Example with DPA "2650", OKPO "12345678", TYP "1", TYPE_REPORT "1", portion "1",
            // quarter 2: "2650" + "0012345678" + "F05001" + "05" + "1" + "0000" + "00001" + "2" +
            // "06" + year + "2650" + ".xml".
            string nameFile = headerInfoReport.CODE_NALOG + this.getOKPO(headerInfoReport.OKPO_ORG) + nameXmlTemplate + "05"+ headerInfoReport.TYPE_REPORT + "0000" +
                              this.getRulePorciya(headerInfoReport.PORCIYA_REPORT) + "2" +
                              this.getRulePeriodReport(tempMonth.ToString()) + headerInfoReport.YEAR_REPORT+
                              headerInfoReport.CODE_NALOG + ".xml";
            fileRepXml = bodyFile + nameFile;
            // Creating the writer creates or overwrites the file at that path; Encoding.Default is
            // the system ANSI code page on .NET Framework and is named in the XML declaration.
            XmlTextWriter writerDeclar = new XmlTextWriter(fileRepXml, Encoding.Default);

            writerDeclar.WriteStartDocument();
            // The writer has no indentation set, so these raw "\n" writes are the only line breaks
            // in the output.
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteStartElement("DECLAR");
            // The xsi prefix is declared by writing the xmlns attribute literally, so the
            // schema-location attribute below can use it.
            writerDeclar.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            if (headerInfoReport.TYP == "0")
            {
                writerDeclar.WriteAttributeString("xsi:noNamespaceSchemaLocation", "J0500105.xsd");
            }
            else
            {
                writerDeclar.WriteAttributeString("xsi:noNamespaceSchemaLocation", "F0500104.xsd");
            }
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteStartElement("DECLARHEAD");
            writerDeclar.WriteRaw("\n");
            // TIN carries OKPOORG (through KOD), unpadded, unlike the ten-digit copy in the file
            // name.
            writerDeclar.WriteElementString("TIN", headerInfoReport.KOD);
            writerDeclar.WriteRaw("\n");
            if (headerInfoReport.TYP == "0")
            {
                writerDeclar.WriteElementString("C_DOC", "J05");
            }
            else
            {
                writerDeclar.WriteElementString("C_DOC", "F05");
            }
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("C_DOC_SUB", "001");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("C_DOC_VER", "5");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("C_DOC_TYPE", "0");
            writerDeclar.WriteRaw("\n");
            // The raw DFPORCIYA value, without the zero padding used in the file name.
            writerDeclar.WriteElementString("C_DOC_CNT", headerInfoReport.PORCIYA_REPORT);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("C_REG", headerInfoReport.REG);
            writerDeclar.WriteRaw("\n");
            int intTemp = 0;
            // Parsing strips leading zeros, so "05" is written as "5"; unparsable text is written
            // as "0".
            int.TryParse(headerInfoReport.RAJ, out intTemp);
            writerDeclar.WriteElementString("C_RAJ", intTemp.ToString());
            writerDeclar.WriteRaw("\n");
            intTemp = 0;
            // Recomputes the month from the quarter, but unpadded: quarter 2 gives "6" here and
            // "06" in the file name.
            int.TryParse(headerInfoReport.PERIOD, out intTemp);
            intTemp = intTemp * 3;
            writerDeclar.WriteElementString("PERIOD_MONTH", intTemp.ToString());
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("PERIOD_TYPE", "2");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("PERIOD_YEAR", headerInfoReport.YEAR_REPORT);
            writerDeclar.WriteRaw("\n");
            // The same DPA code that starts and ends the file name.
            writerDeclar.WriteElementString("C_STI_ORIG", headerInfoReport.CODE_NALOG); 
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("C_DOC_STAN", headerInfoReport.TYPE_REPORT);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("D_FILL", headerInfoReport.DATE_REPORT);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("SOFTWARE", "Talnovio.C.1.5_www.vendor.example");
            writerDeclar.WriteRaw("\n");
            // Closes DECLARHEAD; DECLAR stays open until WriteEndDocument.
            writerDeclar.WriteEndElement();
            writerDeclar.WriteRaw("\n");
            //end header

            /// Записываем  body
            writerDeclar.WriteStartElement("DECLARBODY");
            writerDeclar.WriteRaw("\n");
            // HTIN repeats the TIN value, and HPAGES is the page count typed into the form.
            writerDeclar.WriteElementString("HTIN", headerInfoReport.KOD);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("HPAGES", headerInfoReport.COUNT_PAGES_REPORT);
            writerDeclar.WriteRaw("\n");
            // TYPE_REPORT "1", "2" or "3" writes one HZ, HZN or HZU flag; any other value writes
            // no flag, but the newline after it is still written.
            if (headerInfoReport.TYPE_REPORT == "1")
            {
                writerDeclar.WriteElementString("HZ", "1");

            }
            else
            {
                if (headerInfoReport.TYPE_REPORT == "2")
                {
                    writerDeclar.WriteElementString("HZN", "1");
                }
                else
                {
                    if (headerInfoReport.TYPE_REPORT == "3")
                    {
                        writerDeclar.WriteElementString("HZU", "1");
                    }
                }
            }
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("HNAME", headerInfoReport.NAME_ORG);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("HLOC", headerInfoReport.ADRESS_ORG);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("HSTI", headerInfoReport.NAME_NALOG);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("HZKV", headerInfoReport.KVARTAL_REPORT);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("HZY", headerInfoReport.YEAR_REPORT);
            writerDeclar.WriteRaw("\n");
            // Staff counts and the portion number come straight from the master row text, without
            // padding or parsing.
            writerDeclar.WriteElementString("R00G01I", headerInfoReport.COUNT_SOTR);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R00G02I", headerInfoReport.COUNT_SOTR_OUT);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R00G03I", headerInfoReport.PORCIYA_REPORT);
            writerDeclar.WriteRaw("\n");
            // Each detail column is written as its own group over all rows; ROWNUM restarts at 1
            // per group, so it ties the values of one row together across groups.
            int counter1 = 1;
            List<string> listInn = new List<string>();
            foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                this.writeRowFromXML(ref writerDeclar, "T1RXXXXG02",counter1.ToString(), this.getValue(row["INN"].ToString(), "0000000000"));
                counter1++;
                this.addDistinictListInn(this.getValue(row["INN"].ToString(), "0000000000"), ref listInn);
            }
            // Number of distinct INNs, later written as R02G02I; all rows with an empty INN count
            // as one person.
            headerInfoReport.COUNT_PEOPLE_REPORT = listInn.Count.ToString();
            counter1 = 1;
            //сумма
            double tempSum = 0;
            double sumDohod = 0;
            foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                // A failed parse sets tempSum to 0, so an unparsable amount adds nothing to the
                // total while its formatted "0.00" is still written.
                double.TryParse(this.getValue(row["SUMDOHOD"].ToString(), "0"), out tempSum);
                sumDohod += tempSum;
                // Each row's amount is written through setRuleSum, e.g. "1234,5" becomes
                // "1234.50"; the running double total becomes R01G03A.
                this.writeRowFromXML(ref writerDeclar, "T1RXXXXG03A", counter1.ToString(), this.setRuleSum(this.getValue(row["SUMDOHOD"].ToString(), "0")));
                counter1++;
            }
            counter1 = 1;
            tempSum = 0;
            double sumDohodPay = 0;
            foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                double.TryParse(this.getValue(row["SUMDOHODPAY"].ToString(), "0"), out tempSum);
                sumDohodPay += tempSum;
                this.writeRowFromXML(ref writerDeclar, "T1RXXXXG03", counter1.ToString(), this.setRuleSum(this.getValue(row["SUMDOHODPAY"].ToString(), "0")));
                counter1++;
            }
            counter1 = 1;
            tempSum = 0;
            double sumNalog = 0;
            foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                double.TryParse(this.getValue(row["SUMNALOG"].ToString(), "0"), out tempSum);
                sumNalog += tempSum;
                this.writeRowFromXML(ref writerDeclar, "T1RXXXXG04A", counter1.ToString(), this.setRuleSum(this.getValue(row["SUMNALOG"].ToString(), "0")));
                counter1++;
            }
            counter1 = 1;
            //сумма
            tempSum = 0;
            double sumNalogPay = 0;
            foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                double.TryParse(this.getValue(row["SUMNALOGPAY"].ToString(), "0"), out tempSum);
                sumNalogPay += tempSum;
                this.writeRowFromXML(ref writerDeclar, "T1RXXXXG04", counter1.ToString(), this.setRuleSum(this.getValue(row["SUMNALOGPAY"].ToString(), "0")));
                counter1++;
            }
            counter1 = 1;
            //тип проц ставки
            foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                // Rate type column; an empty value is written as "0".
                this.writeRowFromXML(ref writerDeclar, "T1RXXXXG05", counter1.ToString(), this.getValue(row["ntypecodesnu"].ToString(), "0"));
                counter1++;
            }
            counter1 = 1;
            foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                // Rows without a start date get no element, but the counter still advances so that
                // later ROWNUM values stay aligned.
                if (!string.IsNullOrEmpty(row["BEGINDATEWORK"].ToString()))
                {
                    this.writeRowFromXML(ref writerDeclar, "T1RXXXXG06D", counter1.ToString(), this.getValue(createShortDate(row["BEGINDATEWORK"].ToString()),""));
                }
                counter1++;
            }
            counter1 = 1;
            foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                if (!string.IsNullOrEmpty(row["ENDDATEWORK"].ToString()))
                {
                    this.writeRowFromXML(ref writerDeclar, "T1RXXXXG07D", counter1.ToString(), this.getValue(createShortDate(row["ENDDATEWORK"].ToString()),""));
                }
                counter1++;
            }
            counter1 = 1;
            foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                // "0" and "00" are skipped. An empty value is not skipped: getValue turns it into
                // "0", and padding then writes "00". A single digit "5" is written as "05".
                if ((row["ID_TYPEPILGA"].ToString() != "0") && (row["ID_TYPEPILGA"].ToString() != "00"))
                {
                    string valueTypepilga = this.getValue(row["ID_TYPEPILGA"].ToString(), "0");
                    if (valueTypepilga.Length < 2)
                    {
                        valueTypepilga = "0"+valueTypepilga;
                    }
                    this.writeRowFromXML(ref writerDeclar, "T1RXXXXG08", counter1.ToString(), valueTypepilga);
                }
                counter1++;
            }
            counter1 = 1;
            string tempValue = string.Empty;
            foreach (DataRow row in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                // TYPEREC is written only when it is non-empty and not "0"; ROWNUM still counts
                // skipped rows.
                tempValue = this.getValue(row["TYPEREC"].ToString(), string.Empty);
                if (!string.IsNullOrEmpty(tempValue) && (tempValue != "0"))
                {
                    this.writeRowFromXML(ref writerDeclar, "T1RXXXXG09", counter1.ToString(), tempValue);
                }
                counter1++;
            }
            // After the last loop the counter is one past the last row, so the decrement leaves
            // the row count (0 for an empty table), written as R02G01I.
            counter1--;
            headerInfoReport.COUNT_ROW_REPORT = Convert.ToString(counter1);
            // Totals are doubles formatted with the current culture, re-parsed by setRuleSum with
            // that same culture, then given a dot separator.
            writerDeclar.WriteElementString("R01G03A", this.setRuleSum(sumDohod.ToString()));
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R01G03", this.setRuleSum(sumDohodPay.ToString()));
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R01G04A", this.setRuleSum(sumNalog.ToString()));
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R01G04", this.setRuleSum(sumNalogPay.ToString()));
            writerDeclar.WriteRaw("\n");
            // These section-2 cells are always written as empty elements, and the R0203 cells
            // below always as "0.00", whatever the data holds.
            writerDeclar.WriteElementString("R0201G03A", "");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0201G04A", "");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0201G04", "");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0202G03A", "");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0202G04A", "");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0202G04", "");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0203G03A", "0.00");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0203G03", "0.00");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0203G04A", "0.00");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0203G04", "0.00");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0204G03A", "");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0204G03", "");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0204G04A", "");
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0204G04", "");
            writerDeclar.WriteRaw("\n");
            // Fund and tax figures from the master row, each normalised to two decimals with a
            // dot; unparsable text becomes "0.00".
            writerDeclar.WriteElementString("R0205G03A", this.setRuleSum(headerInfoReport.FondZP_VN1_P));
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0205G03", this.setRuleSum(headerInfoReport.FondZP_VN2_P));
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0205G04A", this.setRuleSum(headerInfoReport.VN1_P));
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0205G04", this.setRuleSum(headerInfoReport.VN2_P));
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0206G03A", this.setRuleSum(headerInfoReport.FondZP_VN1_M));
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0206G03", this.setRuleSum(headerInfoReport.FondZP_VN2_M));
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0206G04A", this.setRuleSum(headerInfoReport.VN1_M));
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R0206G04", this.setRuleSum(headerInfoReport.VN2_M));
            writerDeclar.WriteRaw("\n");
            // Row count, distinct-person count and page count are all set earlier in this method
            // or taken from the form.
            writerDeclar.WriteElementString("R02G01I", headerInfoReport.COUNT_ROW_REPORT);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R02G02I", headerInfoReport.COUNT_PEOPLE_REPORT);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("R02G03I", headerInfoReport.COUNT_PAGES_REPORT);
            writerDeclar.WriteRaw("\n");
            // HFILL repeats the D_FILL date in "ddMMyyyy" form, or the text "null" when EDITDATE
            // was empty.
            writerDeclar.WriteElementString("HFILL", headerInfoReport.DATE_REPORT);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("HKBOS", headerInfoReport.INNDIR);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("HBOS", headerInfoReport.FIODIR);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("HTELBOS", headerInfoReport.TELDIR);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("HKBUH", headerInfoReport.INNBUH);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("HBUH", headerInfoReport.FIOBUH);
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteElementString("HTELBUH", headerInfoReport.TELBUH);
            writerDeclar.WriteRaw("\n");
            // Closes DECLARBODY; DECLAR is closed by WriteEndDocument.
            writerDeclar.WriteEndElement();
            writerDeclar.WriteRaw("\n");
            writerDeclar.WriteEndDocument();
            writerDeclar.WriteRaw("\n");
            // Close flushes and releases the file; an exception before this point leaves the
            // writer open.
            writerDeclar.Close();
        }

        private string getRulePeriodReport(string month)
        {
            string retPeriod = string.Empty;
            // Left-pads to two characters: "6" becomes "06", "12" stays "12", and "" becomes "00".
            if (month.Length < 2)
            {
                for (int i = month.Length; i < 2; i++)
                {
                    retPeriod = "0" + retPeriod;
                }
                retPeriod += month;
            }
            else
            {
                retPeriod = month;
            }
            return retPeriod;
        }

        private string getRulePorciya(string porciya)
        {
            string retPorciya = string.Empty;
            // Left-pads to five characters: "1" becomes "00001"; values of five or more characters
            // pass through unchanged.
            if (porciya.Length < 5)
            {
                for (int i = porciya.Length; i < 5; i++)
                {
                    retPorciya = "0" + retPorciya;
                }
                retPorciya += porciya;
            }
            else
            {
                retPorciya = porciya;
            }
            return retPorciya;
        }

        private string getOKPO(string okpo)
        {
            string retOKPO = string.Empty;
            // Left-pads to ten characters: "12345678" becomes "0012345678"; longer values are kept
            // whole.
            if (okpo.Length < 10)
            {
                for (int i = okpo.Length; i < 10; i++)
                {
                    retOKPO = "0" + retOKPO;
                }
                retOKPO += okpo;
            }
            else
            {
                retOKPO = okpo;
            }
            return retOKPO;
        }

        private void addDistinictListInn(string inn, ref List<string> listInn)
        {
            bool isNewInn = true;
            // Linear scan of the whole list for each INN; equality is exact string comparison, so
            // "123" and "0123" count as different people.
            foreach (string curInn in listInn)
            {
                if (inn == curInn)
                    isNewInn = false;
            }
            if (isNewInn)
            {
                listInn.Add(inn);
            }
        }
 
        private string setRuleSum(string sum_str)
        {
            double tempval = 0;
            // Parses with the current culture; null, empty or unparsable input leaves 0, which
            // yields "0.00".
            double.TryParse(sum_str, out tempval);
            string result = tempval.ToString("0.00");
            // Forces a dot decimal separator whatever the culture produced: "1234,50" becomes
            // "1234.50".
            return result.Replace(',', '.');
        }

        /// <summary>
        /// метод, который пишет один узел в схеме структуры
        /// </summary>
        /// <param name="writer">пишушщий</param>
        /// <param name="nameTag">имя узла</param>
        /// <param name="nRow">счетчик по строкам записи</param>
        /// <param name="value">значение записи</param>
        private void writeRowFromXML(ref  XmlTextWriter writer, string nameTag, string nRow, string value)
        {
            writer.WriteStartElement(nameTag); //. Имя   приходит с аргументами 
            writer.WriteAttributeString("ROWNUM", nRow);    // Атрибут - воспримел, как число строки

            // The value is written raw, without the escaping that WriteElementString applies, so
            // it lands in the file exactly as given.
            writer.WriteRaw(value);

            writer.WriteEndElement();
            writer.WriteRaw("\n");

        }

        /// <summary>
        /// Вырезает из даты время, большее, чем THH:MM:SS.000
        /// </summary>
        /// <param name="date">дата</param>
        /// <returns>строка - даты ддммгггг</returns>
        private string createShortDate(string date)
        {
            // An empty string returns the literal "null" text rather than an empty value.
            if (date.Length > 0)
            {
                // Keeps the first ten characters, "dd.MM.yyyy"; shorter input makes Remove throw.
                string buf = date.Remove(10);
                string[] matches = buf.Split('.');
                // Joins the three dot-separated parts, so "dd.MM.yyyy" becomes "ddMMyyyy"; fewer
                // than three parts makes the index throw.
                return matches[0] + matches[1] + matches[2];
            }
            else return "null";
        }

        /// <summary>
        /// Замена пустой строки значением по умолчанию
        /// </summary>
        /// <param name="val">строка</param>
        /// <param name="defVal">значение по умолчанию</param>
        /// <returns>строка или значение по умолчанию, если строка пустая</returns>
        private string getValue(string val, string defVal)
        {
            // Both null and "" yield the default; whitespace counts as a value and is returned
            // unchanged.
            return (!string.IsNullOrEmpty(val)) ? val : defVal;
        }



        private void btnPersonicDoc_Click(object sender, EventArgs e)
        {
            // A null fillingRow means no row was chosen, and the form keeps its previous
            // selection.
            var retValue = openSelectedWindow("DFMASTER");
            DataRow drow = retValue.fillingRow;
            if (drow != null)
            {
                // Caption of the form "name за Q кв. year от " plus the first ten characters of
                // CREATEDATE.
                this.txtBoxPersonicDoc.Text = drow["nametypedfreport"].ToString() + " за " + drow["DFKVARTAL"].ToString() + " кв. " + drow["DFYEAR"].ToString() + " от " +
                    drow["CREATEDATE"].ToString().Remove(10);
                // Setting the id is what enables btnExport_Click to run the export.
                this.idMasterTableValue = drow["ID_DFMASTER"].ToString();
                this.Porciya = "0" +drow["DFPORCIYA"].ToString();
                this.Kvartal = drow["DFKVARTAL"].ToString();
                // DA-style name, e.g. code "2650", portion "01", quarter "2" gives "DA265001.2";
                // it is shown in the hidden txtBoxDPAFileName only.
                this.resultFileName = "DA" + this.txtBoxDPACode.Text + this.Porciya + "." + this.Kvartal;
                this.txtBoxDPAFileName.Text = this.resultFileName;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent to the export button's TextChanged event, not to
        /// txtBoxDPACode's.
        /// </summary>
        private void txtBoxDPACode_TextChanged(object sender, EventArgs e)
        {
            string tempPorciya;
            // Without a chosen report the name falls back to portion "01" and quarter "1", e.g.
            // "DA265001.1".
            if (!string.IsNullOrEmpty(this.Porciya))
                tempPorciya = this.Porciya;
            else
                tempPorciya = "01";
            string tempKvartal;
            if (!string.IsNullOrEmpty(this.Kvartal))
                tempKvartal = this.Kvartal;
            else
                tempKvartal = "1";
            this.resultFileName = "DA" + this.txtBoxDPACode.Text + tempPorciya + "." + tempKvartal;
            this.txtBoxDPAFileName.Text = this.resultFileName;
        }


        #endregion

        #region Windows get/set methods
        /// <summary>
        /// Store used resources
        /// </summary>
        /// <param name="disposing">disposing flag</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only when disposing from code, then lets the base form
            // release the rest.
            if ((disposing) && (this.components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// init windows component
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBoxDPACode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBoxDPAFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBoxPersonicDoc = new System.Windows.Forms.TextBox();
            this.lblPersonDoc = new System.Windows.Forms.Label();
            this.btnPersonicDoc = new System.Windows.Forms.Button();
            this.txtBoxExportFolderPath = new System.Windows.Forms.TextBox();
            this.lblPathTo = new System.Windows.Forms.Label();
            this.btnExportPathChoose = new System.Windows.Forms.Button();
            this.infoActionsLbl = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pathTxtBox = new System.Windows.Forms.TextBox();
            this.pathLbl = new System.Windows.Forms.Label();
            this.pathBtn = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager();
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot();
            this.reportDataSet = new System.Data.DataSet();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.codeRegTxtBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.codeRajTxtBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.countPagesTxtBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.btnExport);
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.btnExport, 0);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.countPagesTxtBox);
            this.workPanel.Controls.Add(this.label5);
            this.workPanel.Controls.Add(this.codeRajTxtBox);
            this.workPanel.Controls.Add(this.label4);
            this.workPanel.Controls.Add(this.codeRegTxtBox);
            this.workPanel.Controls.Add(this.label3);
            this.workPanel.Controls.Add(this.txtBoxDPACode);
            this.workPanel.Controls.Add(this.label2);
            this.workPanel.Controls.Add(this.txtBoxDPAFileName);
            this.workPanel.Controls.Add(this.label1);
            this.workPanel.Controls.Add(this.txtBoxPersonicDoc);
            this.workPanel.Controls.Add(this.lblPersonDoc);
            this.workPanel.Controls.Add(this.btnPersonicDoc);
            this.workPanel.Controls.Add(this.txtBoxExportFolderPath);
            this.workPanel.Controls.Add(this.lblPathTo);
            this.workPanel.Controls.Add(this.btnExportPathChoose);
            this.workPanel.Controls.Add(this.infoActionsLbl);
            this.workPanel.Controls.Add(this.progressBar);
            this.workPanel.Controls.Add(this.pathTxtBox);
            this.workPanel.Controls.Add(this.pathLbl);
            this.workPanel.Controls.Add(this.pathBtn);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(167, 21);
            // 
            // txtBoxDPACode
            // 
            this.txtBoxDPACode.Location = new System.Drawing.Point(294, 82);
            this.txtBoxDPACode.Name = "txtBoxDPACode";
            this.txtBoxDPACode.Size = new System.Drawing.Size(100, 24);
            this.txtBoxDPACode.TabIndex = 42;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(208, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 18);
            this.label2.TabIndex = 41;
            this.label2.Text = "Код ДПА";
            // 
            // txtBoxDPAFileName
            // 
            this.txtBoxDPAFileName.Location = new System.Drawing.Point(294, 151);
            this.txtBoxDPAFileName.Name = "txtBoxDPAFileName";
            this.txtBoxDPAFileName.Size = new System.Drawing.Size(442, 24);
            this.txtBoxDPAFileName.TabIndex = 40;
            this.txtBoxDPAFileName.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(87, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(193, 18);
            this.label1.TabIndex = 39;
            this.label1.Text = "имя файла для налоговой";
            this.label1.Visible = false;
            // 
            // txtBoxPersonicDoc
            // 
            this.txtBoxPersonicDoc.Location = new System.Drawing.Point(294, 113);
            this.txtBoxPersonicDoc.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxPersonicDoc.Name = "txtBoxPersonicDoc";
            this.txtBoxPersonicDoc.Size = new System.Drawing.Size(442, 24);
            this.txtBoxPersonicDoc.TabIndex = 38;
            this.txtBoxPersonicDoc.Text = "Выберите отчет для экспорта";
            // 
            // lblPersonDoc
            // 
            this.lblPersonDoc.AutoSize = true;
            this.lblPersonDoc.Location = new System.Drawing.Point(132, 116);
            this.lblPersonDoc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPersonDoc.Name = "lblPersonDoc";
            this.lblPersonDoc.Size = new System.Drawing.Size(148, 18);
            this.lblPersonDoc.TabIndex = 37;
            this.lblPersonDoc.Text = "Отчет для экспорта";
            // 
            // btnPersonicDoc
            // 
            this.btnPersonicDoc.Location = new System.Drawing.Point(744, 109);
            this.btnPersonicDoc.Margin = new System.Windows.Forms.Padding(4);
            this.btnPersonicDoc.Name = "btnPersonicDoc";
            this.btnPersonicDoc.Size = new System.Drawing.Size(40, 32);
            this.btnPersonicDoc.TabIndex = 36;
            this.btnPersonicDoc.Text = "...";
            this.btnPersonicDoc.UseVisualStyleBackColor = true;
            this.btnPersonicDoc.Click += new System.EventHandler(this.btnPersonicDoc_Click);
            // 
            // txtBoxExportFolderPath
            // 
            this.txtBoxExportFolderPath.Location = new System.Drawing.Point(294, 47);
            this.txtBoxExportFolderPath.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxExportFolderPath.Name = "txtBoxExportFolderPath";
            this.txtBoxExportFolderPath.ReadOnly = true;
            this.txtBoxExportFolderPath.Size = new System.Drawing.Size(442, 24);
            this.txtBoxExportFolderPath.TabIndex = 35;
            this.txtBoxExportFolderPath.Text = "d:\\privinix";
            // 
            // lblPathTo
            // 
            this.lblPathTo.AutoSize = true;
            this.lblPathTo.Location = new System.Drawing.Point(13, 50);
            this.lblPathTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPathTo.Name = "lblPathTo";
            this.lblPathTo.Size = new System.Drawing.Size(273, 18);
            this.lblPathTo.TabIndex = 34;
            this.lblPathTo.Text = "Путь к каталогу с готовыми файлами";
            // 
            // btnExportPathChoose
            // 
            this.btnExportPathChoose.Location = new System.Drawing.Point(744, 43);
            this.btnExportPathChoose.Margin = new System.Windows.Forms.Padding(4);
            this.btnExportPathChoose.Name = "btnExportPathChoose";
            this.btnExportPathChoose.Size = new System.Drawing.Size(40, 32);
            this.btnExportPathChoose.TabIndex = 33;
            this.btnExportPathChoose.Text = "...";
            this.btnExportPathChoose.UseVisualStyleBackColor = true;
            this.btnExportPathChoose.Click += new System.EventHandler(this.btnExportPathChoose_Click);
            // 
            // infoActionsLbl
            // 
            this.infoActionsLbl.AutoSize = true;
            this.infoActionsLbl.Location = new System.Drawing.Point(17, 213);
            this.infoActionsLbl.Name = "infoActionsLbl";
            this.infoActionsLbl.Size = new System.Drawing.Size(46, 18);
            this.infoActionsLbl.TabIndex = 32;
            this.infoActionsLbl.Text = "label1";
            this.infoActionsLbl.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 187);
            this.progressBar.MarqueeAnimationSpeed = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(720, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 31;
            this.progressBar.Visible = false;
            // 
            // pathTxtBox
            // 
            this.pathTxtBox.Enabled = false;
            this.pathTxtBox.Location = new System.Drawing.Point(294, 6);
            this.pathTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.pathTxtBox.Name = "pathTxtBox";
            this.pathTxtBox.Size = new System.Drawing.Size(442, 24);
            this.pathTxtBox.TabIndex = 30;
            this.pathTxtBox.Text = "d:\\privinix";
            // 
            // pathLbl
            // 
            this.pathLbl.AutoSize = true;
            this.pathLbl.Location = new System.Drawing.Point(13, 9);
            this.pathLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pathLbl.Name = "pathLbl";
            this.pathLbl.Size = new System.Drawing.Size(267, 18);
            this.pathLbl.TabIndex = 29;
            this.pathLbl.Text = "Путь к Эталонам - источнику данных";
            // 
            // pathBtn
            // 
            this.pathBtn.Enabled = false;
            this.pathBtn.Location = new System.Drawing.Point(744, 2);
            this.pathBtn.Margin = new System.Windows.Forms.Padding(4);
            this.pathBtn.Name = "pathBtn";
            this.pathBtn.Size = new System.Drawing.Size(40, 32);
            this.pathBtn.TabIndex = 28;
            this.pathBtn.Text = "...";
            this.pathBtn.UseVisualStyleBackColor = true;
            this.pathBtn.Click += new System.EventHandler(this.pathBtn_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(530, 21);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(139, 32);
            this.btnExport.TabIndex = 12;
            this.btnExport.Text = "Экспорт";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.TextChanged += new System.EventHandler(this.txtBoxDPACode_TextChanged);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.OwnerForm = this;
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\CalcZP.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "repDS";
            // 
            // codeRegTxtBox
            // 
            this.codeRegTxtBox.Location = new System.Drawing.Point(516, 82);
            this.codeRegTxtBox.Name = "codeRegTxtBox";
            this.codeRegTxtBox.Size = new System.Drawing.Size(49, 24);
            this.codeRegTxtBox.TabIndex = 44;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(409, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 18);
            this.label3.TabIndex = 43;
            this.label3.Text = "Код Области";
            // 
            // codeRajTxtBox
            // 
            this.codeRajTxtBox.Location = new System.Drawing.Point(675, 82);
            this.codeRajTxtBox.Name = "codeRajTxtBox";
            this.codeRajTxtBox.Size = new System.Drawing.Size(49, 24);
            this.codeRajTxtBox.TabIndex = 46;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(580, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 18);
            this.label4.TabIndex = 45;
            this.label4.Text = "Код района";
            // 
            // countPagesTxtBox
            // 
            this.countPagesTxtBox.Location = new System.Drawing.Point(121, 82);
            this.countPagesTxtBox.Name = "countPagesTxtBox";
            this.countPagesTxtBox.Size = new System.Drawing.Size(81, 24);
            this.countPagesTxtBox.TabIndex = 48;
            this.countPagesTxtBox.Text = "1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 18);
            this.label5.TabIndex = 47;
            this.label5.Text = "К-во страниц";
            // 
            // Export1DfToXMLForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 360);
            this.Name = "Export1DfToXMLForm";
            this.Text = "Экспорт 1ДФ в XML";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
