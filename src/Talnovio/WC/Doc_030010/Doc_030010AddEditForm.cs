/*
 * Edits one employee-hiring report record together with its employee rows, and writes the saved
 * record to an XML declaration file. The constructor binds the master row to the header boxes,
 * loads the detail rows on a new connection and works out the export folder from the database path
 * in config.xml. The grid and the add form then work on the detail model through
 * getWorkingDataModel. Two buttons fill data: one copies the first PROPS row into the header, the
 * other opens a dialog that fills the employee rows. Export loads the record again by its id and
 * builds a header object from it. cmdDarrccmmDbExport then writes the file, using the padding
 * helpers to shape the file name and the dates.
 */
namespace Talnovio.WC.Doc_030010
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using Talnovio.DataModels;
    using Talnovio.forMasterDetailTableBaseForm;
    using Talnovio.ManagerAutorisation;
    using Talnovio.ManagerMainWindow;
    using Talnovio.OneTableViewBaseForms;
    using Talnovio.SystemFunctions;
    using Talnovio.WC.Reports._DFExportToDbf;
    /// <summary>
    /// The base form's dataModel holds the master rows. detailDataModel holds the DOC_030010_DET
    /// rows whose ID_DOC_030010 equals the master id given to the constructor.
    /// </summary>
    public class Doc_030010AddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        /// <summary>
        /// Set to "WC" in the constructor, where it selects the configuration folder whose
        /// config.xml gives the database path.
        /// </summary>
        private string programCode;
        /// <summary>
        /// Export folder, set once in the constructor. The XML file name is joined to it with a
        /// backslash.
        /// </summary>
        private string pathToFileXML;
        private string pathToEtalon;
        private string resultFileName;
        private string Porciya;
        private string Kvartal;
        /// <summary>
        /// COUNT_PAGES and the three code fields below are overwritten at the start of each export
        /// call and read back while that call builds the header. They keep the values of the last
        /// export.
        /// </summary>
        private string COUNT_PAGES;
        private string CODE_REG;
        private string CODE_RAJ;
        private string CODE_DPI;
        private Label n_docLbl;
        private TextBox n_docTxtBox;
        private Label d_docLbl;
        private DateTextBox.DateTextBox d_docDTxtBox;
        private Label nametypedfreportLbl;
        private ComboBox typeDocCBox;
        private Label name_orgLbl;
        private TextBox name_orgTxtBox;
        private Label okpo_orgLbl;
        private TextBox okpo_orgTxtBox;
        private Label code_nalog_depLbl;
        private TextBox code_nalog_depTxtBox;
        private Label inn_buhLbl;
        private TextBox inn_buhTxtBox;
        private Label fio_buhLbl;
        private TextBox fio_buhTxtBox;
        private Label inn_dirLbl;
        private TextBox inn_dirTxtBox;
        private Label fio_dirLbl;
        private TextBox fio_dirTxtBox;
        private Label count_pagesLbl;
        private TextBox count_pagesTxtBox;
        private Button btnGetOrgInfo;
        private Button exportXmlBtn;
        private Button createDataFomPersonInfoBtn;
        private Label porciyaLbl;
        private TextBox porciyaTxtBox;
        private Label info1Lbl;
        private IContainer components;

        /// <summary>
        /// Builds the controls only. No data model, config lookup or form manager is set up, and
        /// pathToFileXML is left unset by this constructor.
        /// </summary>
        public Doc_030010AddEditForm()
        {
            this.InitializeComponent();
        }

        public Doc_030010AddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            this.InitializeComponent();

            // Stores the master row index for the base form. The same index is bound to the header
            // controls by the next call.
            this.activeRowMainTable = activeRow;
            ArrayList newConnection = new ArrayList();
            SqlTxts sqlTxts = new Doc_030010DetailSqlTxts(mCoordSys.getManagerConnectionSystem(), "DOC_030010_DET");
            AutorisationSystem autorisationSystem = this.dataModel.getAutorisationSystem();
            this.setFillingAddEditingProperies(activeRow);
            // The detail model gets its own new connection and loads the rows of DOC_030010_DET
            // for the master id right away.
            this.detailDataModel = new DataModel("ID_DOC_030010", idMasterTable, "DOC_030010_DET", sqlTxts, mCoordSys.getManagerConnectionSystem().getNewConnection(ref newConnection), ref autorisationSystem);
            this.detailDataModel.loadData();

            // The main configuration is read into dci here. The export folder below comes from a
            // separate config.xml under the WC program path.
            TalnovioConfigInfo dci = new TalnovioConfigInfo();
            MainWindowManagerSystem mwms = new MainWindowManagerSystem();
            mwms.ReadConfigFile(ref dci);
            ConfigInfoDB curConfigInfo = dci.configInfoDB;

            programCode = "WC";
            string configPath = MainWindowCommonManagerSystem.getPathToConfig(programCode) + "\\config.xml";
            // The reader is passed to getPathForCode, which looks up the "database" entry. The
            // resulting path is trimmed just below.
            XmlTextReader reader = new XmlTextReader(configPath);
            string fullpath = MainWindowCommonManagerSystem.getPathForCode(reader, "database");

            StringBuilder sb = new StringBuilder(fullpath);
            // The database path is cut by the length of "zp.gdb", not by matching that name, so
            // the configured path must end in a six-character file name. For example,
            // "C:\db\zp.gdb" becomes "C:\db\" and the export folder becomes "C:\db\_export". A
            // path shorter than six characters throws.
            sb.Remove((fullpath.Length - "zp.gdb".Length), "zp.gdb".Length);
            pathToFileXML = sb.ToString() + "_export";

            // The form manager is created after the detail model exists, because it binds to the
            // working grid that getWorkingDataModel feeds.
            this.formManager = new FormManager(this, this.getCurWorkingDbGrid());
            this.formManager.changeState(FormManagerStates.PRINTED);
            this.formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        /// <summary>
        /// Builds the filter form over a default grid filter model made from the current filter.
        /// The model is set on dm before the form is created.
        /// </summary>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            FilterModel defaultFilterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(defaultFilterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Array links are filled before the properties and the row binding, because the binding
        /// reads them.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            this.fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Row editing opens Doc_030010DetailAddEditForm on the model passed in, which is the
        /// detail model set by getWorkingDataModel.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new Doc_030010DetailAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }

        /// <summary>
        /// Points the base form's grid and row editing at the DOC_030010_DET rows rather than the
        /// master table.
        /// </summary>
        protected override DataModel getWorkingDataModel()
        {
            return this.detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            // Passes this form to the base form's database-driven link filling.
            // setFillingAddEditingProperies calls this before binding.
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Copies the organisation code, name, tax office code and signatories from the first PROPS
        /// row into the header boxes. If no PROPS model is found, nothing changes.
        /// </summary>
        private void btnGetOrgInfo_Click(object sender, EventArgs e)
        {
            DataModel dm = this.getDataModelForTable("PROPS");
            if (dm != null)
            {
                // Reads only the first PROPS row, so the table must hold at least one row or
                // indexing throws. Moving focus through each box after setting it raises Leave and
                // Validating on the box that was focused before.
                this.okpo_orgTxtBox.Text = dm.getDataSource().Tables["PROPS"].Rows[0]["EDRPOU"].ToString();
                this.okpo_orgTxtBox.Focus();
                this.name_orgTxtBox.Text = dm.getDataSource().Tables["PROPS"].Rows[0]["NAMEORG"].ToString();
                this.name_orgTxtBox.Focus();
                this.code_nalog_depTxtBox.Text = dm.getDataSource().Tables["PROPS"].Rows[0]["OKPONALOG"].ToString();
                this.code_nalog_depTxtBox.Focus();
                this.inn_dirTxtBox.Text = dm.getDataSource().Tables["PROPS"].Rows[0]["INNDIRECTOR"].ToString();
                this.inn_dirTxtBox.Focus();
                this.fio_dirTxtBox.Text = dm.getDataSource().Tables["PROPS"].Rows[0]["NAMED"].ToString();
                this.fio_dirTxtBox.Focus();
                this.inn_buhTxtBox.Text = dm.getDataSource().Tables["PROPS"].Rows[0]["INNBUH"].ToString();
                this.inn_buhTxtBox.Focus();
                this.fio_buhTxtBox.Text = dm.getDataSource().Tables["PROPS"].Rows[0]["NAMEB"].ToString();
                this.fio_buhTxtBox.Focus();
            }
        }

        private void exportXmlBtn_Click(object sender, EventArgs e)
        {
            // An empty filter model is made from the master SQL texts and only passed through to
            // export.
            FilterModel fdm = this.dataModel.getSqlTxts().createEmptyFilterModel();
            IManagerCoordinationSystem managerCoordSys = this.managerCoordinationSystem;
            AutorisationSystem autorSys = this.dataModel.getAutorisationSystem();
            // The id comes from the master model's selected row. An empty id makes the export do
            // nothing.
            string id_report = this.dataModel.getSelectedRow()[this.dataModel.TableIdFieldName].ToString();

            if (!String.IsNullOrEmpty(id_report))
            {
                string reportCaption = "Звіт за " + this.d_docDTxtBox.TextValue;
                string reg = String.Empty;
                string raj = String.Empty;
                string kod_nalog = String.Empty;

                // The tax office code is split only when it has exactly four characters, for
                // example "2650" into reg "26" and raj "50". Any other length leaves reg, raj and
                // the code empty. The file name then starts with an empty code and C_REG is
                // written empty.
                if (this.code_nalog_depTxtBox.Text.ToString().Length == 4)
                {
                    reg = this.code_nalog_depTxtBox.Text.ToString()[0].ToString() + this.code_nalog_depTxtBox.Text.ToString()[1].ToString();
                    raj = this.code_nalog_depTxtBox.Text.ToString()[2].ToString() + this.code_nalog_depTxtBox.Text.ToString()[3].ToString();
                    kod_nalog = this.code_nalog_depTxtBox.Text;
                }

                // Page count and porciya are passed as typed, with no check that they are numeric.
                this.export(fdm, id_report, reportCaption, this.count_pagesTxtBox.Text, reg, raj, kod_nalog, this.porciyaTxtBox.Text);
            }
        }

        /// <summary>
        /// Copies the header codes into fields, then builds the header from the saved database row
        /// rather than from the form's text boxes. Only pages, region, district, code and porciya
        /// come from the form.
        /// </summary>
        private void export(FilterModel fdm, string id_report, string reportCaption, string countPages, string reg, string raj, string kod_nalog, string porciya)
        {
            this.CODE_DPI = kod_nalog;
            this.CODE_REG = reg;
            this.CODE_RAJ = raj;
            this.COUNT_PAGES = countPages;

            if (!String.IsNullOrEmpty(id_report))
            {
                // load all data for export
                DataModel dmReport = this.openSelectFunctions.getEmptyDataModelForTable("DOC_030010");
                List<string> listTableForLoad = new List<string>();
                listTableForLoad.Add("DOC_030010_DET");

                this.openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref dmReport, listTableForLoad, id_report);

                dmReport = this.openSelectFunctions.getDataModelWithDependedModelsForTable("DOC_030010", listTableForLoad, id_report);

                DataModel dmForNewObjects = dmReport.getDependedModel("DOC_030010_DET");

                // setting header report info
                HeaderInfoReport headerInfoReport = new HeaderInfoReport();
                // TYP "0" selects the J schema and C_DOC in cmdDarrccmmDbExport.
                headerInfoReport.PERIOD = "1";
                DateTime dt_report;
                // D_DOC is parsed with the current culture. If parsing fails, dt_report stays
                // DateTime.MinValue, so RIK and YEAR_REPORT become "1" and MONTH_REPORT becomes
                // "1".
                DateTime.TryParse(dmReport.findFirstRow(dmReport.TableIdFieldName, id_report)["D_DOC"].ToString(), out dt_report);
                headerInfoReport.RIK = dt_report.Year.ToString();
                // KOD and OKPO_ORG both come from the OKPO_ORG column. KOD goes unpadded into TIN
                // and HTIN, while OKPO_ORG is padded to ten digits for the file name.
                headerInfoReport.KOD = dmReport.findFirstRow(dmReport.TableIdFieldName, id_report)["OKPO_ORG"].ToString();
                headerInfoReport.TYP = "0";
                headerInfoReport.FIODIR = dmReport.findFirstRow(dmReport.TableIdFieldName, id_report)["FIO_DIR"].ToString();
                headerInfoReport.INNDIR = dmReport.findFirstRow(dmReport.TableIdFieldName, id_report)["INN_DIR"].ToString();
                headerInfoReport.FIOBUH = dmReport.findFirstRow(dmReport.TableIdFieldName, id_report)["FIO_BUH"].ToString();
                headerInfoReport.INNBUH = dmReport.findFirstRow(dmReport.TableIdFieldName, id_report)["INN_BUH"].ToString();
                headerInfoReport.OKPO_ORG = dmReport.findFirstRow(dmReport.TableIdFieldName, id_report)["OKPO_ORG"].ToString();
                headerInfoReport.NAME_ORG = dmReport.findFirstRow(dmReport.TableIdFieldName, id_report)["NAME_ORG"].ToString();
                headerInfoReport.OKPO_NALOG = dmReport.findFirstRow(dmReport.TableIdFieldName, id_report)["CODE_NALOG_DEP"].ToString();
                // DATE_REPORT is the current culture's short date string. cmdDarrccmmDbExport
                // parses it back with the same culture to build D_FILL and HFILL.
                headerInfoReport.DATE_REPORT = dt_report.ToShortDateString();
                headerInfoReport.MONTH_REPORT = dt_report.Month.ToString();
                headerInfoReport.YEAR_REPORT = dt_report.Year.ToString();
                // TYPE_REPORT is the raw ID_TYPEDFREPORT value, written both into the file name
                // and into C_DOC_STAN.
                headerInfoReport.TYPE_REPORT = dmReport.findFirstRow(dmReport.TableIdFieldName, id_report)["ID_TYPEDFREPORT"].ToString();
                headerInfoReport.COUNT_PAGES_REPORT = this.COUNT_PAGES;
                headerInfoReport.REG = this.CODE_REG;
                headerInfoReport.RAJ = this.CODE_RAJ;
                headerInfoReport.CODE_NALOG = this.CODE_DPI;
                headerInfoReport.PORCIYA_REPORT = porciya;

                string fileRepXml = string.Empty;
                // The folder is not created here. XmlTextWriter throws if pathToFileXML does not
                // exist, and it overwrites an existing file of the same name.
                this.cmdDarrccmmDbExport(ref dmForNewObjects, headerInfoReport, this.pathToFileXML, out fileRepXml);

                string pathFile = string.Empty;
                if (this.pathToFileXML.Length > 0)
                    pathFile = this.pathToFileXML;
                else
                    pathFile = this.resultFileName;

                // The message shows the full path returned through fileRepXml.
                MessageBox.Show("Звіт експортований до файлу " + fileRepXml + " !", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes the DECLAR document: DECLARHEAD with the codes and period, then DECLARBODY with
        /// the header, the column-wise employee table and the signatories. The full path is
        /// returned through fileRepXml.
        /// </summary>
        private void cmdDarrccmmDbExport(ref DataModel tabelDm, HeaderInfoReport headerInfoReport, string pathRep, out string fileRepXml)
        {
            // load packege
            int month = 0;
            // MONTH_REPORT comes from dt_report.Month, so with the header built by export it
            // parses to a value from 1 to 12.
            int.TryParse(headerInfoReport.MONTH_REPORT, out month);

            string typeDoc = string.Empty;
            if (headerInfoReport.TYP == "0")
                typeDoc = "J3001001";
            else
                typeDoc = "J3001001";

            string pathForSaveFile = pathRep + "\\";
            // Example file name, with CODE_NALOG "2650", OKPO "12345678", porciya "3", month 3 and
            // year 2024: "2650" + "0012345678" + typeDoc + TYPE_REPORT + "0000" + "00003" + "1" +
            // "03" + "2024" + "2650" + ".xml". The tax office code appears both first and last.
            string fileReport = headerInfoReport.CODE_NALOG +
                                       getOKPO(headerInfoReport.OKPO_ORG) +
                                       typeDoc + headerInfoReport.TYPE_REPORT +
                                       "0000" +
                                       getRulePorciya(headerInfoReport.PORCIYA_REPORT) +
                                       "1" +
                                       getRulePeriodReport(month.ToString()) +
                                       headerInfoReport.YEAR_REPORT +
                                       headerInfoReport.CODE_NALOG +
                                       ".xml";

            fileRepXml = pathForSaveFile + fileReport;
            // Encoding.Default is the machine's ANSI code page, so the bytes of Cyrillic names
            // depend on the system locale.
            XmlTextWriter textWriter = new XmlTextWriter(fileRepXml, Encoding.Default);
            textWriter.WriteStartDocument();
            // The writer does not indent, so each newline in the file is written explicitly with
            // WriteRaw.
            textWriter.WriteRaw("\n");
            textWriter.WriteStartElement("DECLAR");
            // Both xsi attributes are written as plain prefixed names. The schema file name
            // follows TYP.
            textWriter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            if (headerInfoReport.TYP == "0")
                textWriter.WriteAttributeString("xsi:noNamespaceSchemaLocation", "J3001001.xsd");
            else
                textWriter.WriteAttributeString("xsi:noNamespaceSchemaLocation", "F3001001.xsd");
            textWriter.WriteRaw("\n");
            textWriter.WriteStartElement("DECLARHEAD");
            textWriter.WriteRaw("\n");
            // TIN carries the organisation code exactly as stored, without the ten-digit padding
            // used in the file name.
            textWriter.WriteElementString("TIN", headerInfoReport.KOD);
            textWriter.WriteRaw("\n");
            if (headerInfoReport.TYP == "0")
                textWriter.WriteElementString("C_DOC", "J30");
            else
                textWriter.WriteElementString("C_DOC", "F30");
            textWriter.WriteRaw("\n");
            // C_DOC_SUB, C_DOC_VER and C_DOC_TYPE have the same fixed values in every export.
            textWriter.WriteElementString("C_DOC_SUB", "010");
            textWriter.WriteRaw("\n");
            textWriter.WriteElementString("C_DOC_VER", "1");
            textWriter.WriteRaw("\n");
            textWriter.WriteElementString("C_DOC_TYPE", "0");
            textWriter.WriteRaw("\n");

            // C_DOC_CNT takes the porciya exactly as typed, for example "3". The file name uses
            // the five-digit padded form "00003".
            textWriter.WriteElementString("C_DOC_CNT", headerInfoReport.PORCIYA_REPORT);
            textWriter.WriteRaw("\n");
            // C_REG keeps the two characters as typed, so "05" stays "05", unlike C_RAJ below. It
            // is empty when the tax office code was not exactly four characters.
            textWriter.WriteElementString("C_REG", headerInfoReport.REG);
            textWriter.WriteRaw("\n");
            int raj = 0;
            // C_RAJ is written as an integer, so "05" becomes "5". A non-numeric value becomes
            // "0".
            int.TryParse(headerInfoReport.RAJ, out raj);
            textWriter.WriteElementString("C_RAJ", raj.ToString());
            textWriter.WriteRaw("\n");
            // A month that failed to parse is 0 here and is written as "00".
            textWriter.WriteElementString("PERIOD_MONTH", getRulePeriodReport(month.ToString()));
            textWriter.WriteRaw("\n");
            textWriter.WriteElementString("PERIOD_TYPE", "1");
            textWriter.WriteRaw("\n");
            // PERIOD_YEAR is the year from D_DOC, the same value that follows the month in the
            // file name.
            textWriter.WriteElementString("PERIOD_YEAR", headerInfoReport.YEAR_REPORT);
            textWriter.WriteRaw("\n");

            // C_STI_ORIG is the full tax office code as typed, or empty when it was not exactly
            // four characters.
            textWriter.WriteElementString("C_STI_ORIG", headerInfoReport.CODE_NALOG);
            textWriter.WriteRaw("\n");
            textWriter.WriteElementString("C_DOC_STAN", headerInfoReport.TYPE_REPORT);
            textWriter.WriteRaw("\n");
            // D_FILL is ddMMyyyy from the round-tripped DATE_REPORT. If that text fails to parse,
            // "_" is written.
            textWriter.WriteElementString("D_FILL", getDValue(headerInfoReport.DATE_REPORT, "_"));
            textWriter.WriteRaw("\n");
            textWriter.WriteElementString("SOFTWARE", "Talnovio.C.1.5_www.talnovio.example");
            textWriter.WriteRaw("\n");
            textWriter.WriteEndElement();
            textWriter.WriteRaw("\n");
            textWriter.WriteStartElement("DECLARBODY");
            textWriter.WriteRaw("\n");
            // HPAGES is the page count text exactly as typed. It is empty if the box was left
            // blank.
            textWriter.WriteElementString("HPAGES", headerInfoReport.COUNT_PAGES_REPORT);
            textWriter.WriteRaw("\n");
            textWriter.WriteElementString("HTIN", headerInfoReport.KOD);
            textWriter.WriteRaw("\n");
            textWriter.WriteElementString("HNAME", headerInfoReport.NAME_ORG);
            textWriter.WriteRaw("\n");
            textWriter.WriteElementString("H01", "1");
            textWriter.WriteRaw("\n");

            // Each column is written as its own run of elements over all detail rows, not row by
            // row. ROWNUM restarts at 1 in every loop, so the same number ties a row's cells
            // together across columns. The loop order fixes the element order in the file.
            int i = 1;
            foreach (DataRow dr in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                // Empty values are replaced with a default: "1" for the employee category and "_"
                // for the text columns.
                writeRowFromXML(ref textWriter, "T1RXXXXG4", i.ToString(), getValue(dr["CATEGORY_EMPLOYEE"].ToString(), "1"));
                i++;
            }
            i = 1;
            foreach (DataRow dr in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                // The INN, name-part and order-number columns fall back to "_" when the value is
                // empty or DBNull, because DBNull converts to an empty string.
                writeRowFromXML(ref textWriter, "T1RXXXXG5S", i.ToString(), getValue(dr["INN_EMPLOYEE"].ToString(), "_"));
                i++;
            }
            i = 1;
            foreach (DataRow dr in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                writeRowFromXML(ref textWriter, "T1RXXXXG61S", i.ToString(), getValue(dr["F_EMPLOYEE"].ToString(), "_"));
                i++;
            }
            i = 1;
            foreach (DataRow dr in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                writeRowFromXML(ref textWriter, "T1RXXXXG62S", i.ToString(), getValue(dr["I_EMPLOYEE"].ToString(), "_"));
                i++;
            }
            i = 1;
            foreach (DataRow dr in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                writeRowFromXML(ref textWriter, "T1RXXXXG63S", i.ToString(), getValue(dr["O_EMPLOYEE"].ToString(), "_"));
                i++;
            }
            i = 1;
            foreach (DataRow dr in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                writeRowFromXML(ref textWriter, "T1RXXXXG7S", i.ToString(), getValue(dr["N_NAKAZ"].ToString(), "_"));
                i++;
            }
            i = 1;
            foreach (DataRow dr in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                // Order and start dates go through getDValue. For example, 5 March 2024 is written
                // as "05032024", and an empty or unparseable value as "_".
                writeRowFromXML(ref textWriter, "T1RXXXXG8D", i.ToString(), getDValue(dr["D_NAKAZ"].ToString(), "_"));
                i++;
            }
            i = 1;
            foreach (DataRow dr in tabelDm.getDataSource().Tables[tabelDm.TableName].Rows)
            {
                writeRowFromXML(ref textWriter, "T1RXXXXG9D", i.ToString(), getDValue(dr["D_BEGIN_WORK"].ToString(), "_"));
                i++;
            }
            // After the last loop i is one past the row count. With 3 rows it ends at 4 and R011G1
            // gets "3"; with no rows it gets "0".
            i -= 1;
            // HFILL repeats the D_FILL value.
            textWriter.WriteElementString("HFILL", getDValue(headerInfoReport.DATE_REPORT, "_"));
            textWriter.WriteRaw("\n");
            textWriter.WriteElementString("R011G1", i.ToString());
            textWriter.WriteRaw("\n");
            // The director's and accountant's codes and names come from the saved row, not from
            // the text boxes.
            textWriter.WriteElementString("HKBOS", headerInfoReport.INNDIR);
            textWriter.WriteRaw("\n");
            textWriter.WriteElementString("HBOS", headerInfoReport.FIODIR);
            textWriter.WriteRaw("\n");
            textWriter.WriteElementString("HKBUH", headerInfoReport.INNBUH);
            textWriter.WriteRaw("\n");
            textWriter.WriteElementString("HBUH", headerInfoReport.FIOBUH);
            textWriter.WriteRaw("\n");
            textWriter.WriteEndElement();
            textWriter.WriteRaw("\n");
            // WriteEndDocument closes any element still open before the trailing newline and
            // Close.
            textWriter.WriteEndDocument();
            textWriter.WriteRaw("\n");
            // Close flushes the buffered XML and releases the file.
            textWriter.Close();
        }

        /// <summary>
        /// The year also goes through the two-character pad, so only years below 10 change. For
        /// example, year 1 gives "01", not "0001".
        /// </summary>
        private string getDValue(string dateText, string def_str)
        {
            DateTime dt;
            if (!DateTime.TryParse(dateText, out dt))
                return def_str;
            // Gives ddMMyyyy, for example 5 March 2024 becomes "05032024". Parsing uses the
            // current culture. A failed parse, such as an empty string, returns def_str.
            return getRulePeriodReport(dt.Day.ToString()) + getRulePeriodReport(dt.Month.ToString()) + getRulePeriodReport(dt.Year.ToString());
        }
        
        /// <summary>
        /// Appends inn only when no equal string is already in listInn. The scan checks every entry
        /// with ordinal string equality, so a list without duplicates stays that way.
        /// </summary>
        private void addDistinictListInn(string inn, ref List<string> listInn)
        {
            bool toAdd = true;
            foreach (string s in listInn)
            {
                if (inn == s)
                    toAdd = false;
            }
            if (toAdd)
                listInn.Add(inn);
        }
        
        /// <summary>
        /// Writes one table cell as an element carrying its 1-based ROWNUM attribute, followed by a
        /// newline.
        /// </summary>
        private void writeRowFromXML(ref XmlTextWriter writer, string nameTag, string nRow, string value)
        {
            writer.WriteStartElement(nameTag);
            writer.WriteAttributeString("ROWNUM", nRow);
            writer.WriteRaw(value);
            writer.WriteEndElement();
            writer.WriteRaw("\n");
        }

        /// <summary>
        /// Returns defVal for null or empty input and the value unchanged otherwise.
        /// </summary>
        private static string getValue(string val, string defVal)
        {
            return (!string.IsNullOrEmpty(val)) ? val : defVal;
        }

        /// <summary>
        /// Left-pads with zeros to two characters. "3" becomes "03", an empty string becomes "00",
        /// and longer input such as "2024" is returned unchanged. It is also used for days and
        /// years, not only months.
        /// </summary>
        private string getRulePeriodReport(string month)
        {
            string resultMonth = string.Empty;
            // The padding zeros are built first and the input is appended after them. For example,
            // "7" takes one pass of the loop and gives "07".
            if (month.Length < 2)
            {
                for (int i = month.Length; i < 2; i++)
                    resultMonth = "0" + resultMonth;
                resultMonth += month;
            }
            else
                resultMonth = month;
            return resultMonth;
        }

        /// <summary>
        /// Left-pads with zeros to ten characters, so "12345678" becomes "0012345678". Longer codes
        /// are returned unchanged.
        /// </summary>
        private string getOKPO(string okpo)
        {
            string resultOkpo = string.Empty;
            // The loop adds one zero per missing character. For example, "123" takes seven passes
            // and gives "0000000123".
            if (okpo.Length < 10)
            {
                for (int i = okpo.Length; i < 10; i++)
                    resultOkpo = "0" + resultOkpo;
                resultOkpo += okpo;
            }
            else
                resultOkpo = okpo;
            return resultOkpo;
        }

        /// <summary>
        /// Left-pads with zeros to five characters, so "3" becomes "00003" and an empty string
        /// becomes "00000".
        /// </summary>
        private string getRulePorciya(string porciya)
        {
            string resultPorciya = string.Empty;
            // For example, "42" gives "00042". "123456" is longer than five characters and is
            // returned as is.
            if (porciya.Length < 5)
            {
                for (int i = porciya.Length; i < 5; i++)
                    resultPorciya = "0" + resultPorciya;
                resultPorciya += porciya;
            }
            else
                resultPorciya = porciya;
            return resultPorciya;
        }

        private void createDataFomPersonInfoBtn_Click(object sender, EventArgs e)
        {
            // The dialog gets the master's current filter model, the authorisation system and the
            // master id the detail model was loaded for.
            CreateDataForm cdf = new CreateDataForm(this.dataModel.getSqlTxts().getCurrentFilterModel(),
                                                    this.managerCoordinationSystem, this.dataModel.getAutorisationSystem(),
                                                    this.detailDataModel.IdMainTable, ref this.detailDataModel);
            // The dialog receives the detail model by reference and fills it with hired staff.
            // Only after it closes is the model reloaded and the grid reconfigured, so the
            // imported rows show.
            cdf.ShowDialog();
            this.detailDataModel.reLoadData();
            base.configDbGrid();
        }

        /// <summary>
        /// Disposes the designer components container, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out this form's controls and adjusts inherited ones. exportXmlBtn goes into the
        /// inherited buttonsPanel, the header boxes into splitter.Panel1 and the employee button
        /// directly onto the form. The print button is shown but disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.n_docLbl = new System.Windows.Forms.Label();
            this.n_docTxtBox = new System.Windows.Forms.TextBox();
            this.d_docLbl = new System.Windows.Forms.Label();
            this.d_docDTxtBox = new DateTextBox.DateTextBox();
            this.nametypedfreportLbl = new System.Windows.Forms.Label();
            this.typeDocCBox = new System.Windows.Forms.ComboBox();
            this.name_orgLbl = new System.Windows.Forms.Label();
            this.name_orgTxtBox = new System.Windows.Forms.TextBox();
            this.okpo_orgLbl = new System.Windows.Forms.Label();
            this.okpo_orgTxtBox = new System.Windows.Forms.TextBox();
            this.code_nalog_depLbl = new System.Windows.Forms.Label();
            this.code_nalog_depTxtBox = new System.Windows.Forms.TextBox();
            this.inn_buhLbl = new System.Windows.Forms.Label();
            this.inn_buhTxtBox = new System.Windows.Forms.TextBox();
            this.fio_buhLbl = new System.Windows.Forms.Label();
            this.fio_buhTxtBox = new System.Windows.Forms.TextBox();
            this.inn_dirLbl = new System.Windows.Forms.Label();
            this.inn_dirTxtBox = new System.Windows.Forms.TextBox();
            this.fio_dirLbl = new System.Windows.Forms.Label();
            this.fio_dirTxtBox = new System.Windows.Forms.TextBox();
            this.count_pagesLbl = new System.Windows.Forms.Label();
            this.count_pagesTxtBox = new System.Windows.Forms.TextBox();
            this.btnGetOrgInfo = new System.Windows.Forms.Button();
            this.exportXmlBtn = new System.Windows.Forms.Button();
            this.createDataFomPersonInfoBtn = new System.Windows.Forms.Button();
            this.porciyaLbl = new System.Windows.Forms.Label();
            this.porciyaTxtBox = new System.Windows.Forms.TextBox();
            this.info1Lbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.myApplyBtn.Location = new System.Drawing.Point(677, 17);
            this.myApplyBtn.Size = new System.Drawing.Size(59, 45);
            this.myApplyBtn.Text = "";
            // 
            // printBtn
            // 
            this.printBtn.Enabled = false;
            this.printBtn.Image = global::Talnovio.WC.Doc_030010.Properties.Resources.icon_print;
            this.printBtn.Location = new System.Drawing.Point(22, 11);
            this.printBtn.Size = new System.Drawing.Size(56, 51);
            this.printBtn.Text = "";
            this.printBtn.Visible = true;
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.exportXmlBtn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 436);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.closeBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.myApplyBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.printBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.exportXmlBtn, 0);
            // 
            // splitter
            // 
            this.splitter.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.splitter.Panel1.Controls.Add(this.info1Lbl);
            this.splitter.Panel1.Controls.Add(this.porciyaLbl);
            this.splitter.Panel1.Controls.Add(this.porciyaTxtBox);
            this.splitter.Panel1.Controls.Add(this.btnGetOrgInfo);
            this.splitter.Panel1.Controls.Add(this.n_docLbl);
            this.splitter.Panel1.Controls.Add(this.n_docTxtBox);
            this.splitter.Panel1.Controls.Add(this.d_docLbl);
            this.splitter.Panel1.Controls.Add(this.nametypedfreportLbl);
            this.splitter.Panel1.Controls.Add(this.typeDocCBox);
            this.splitter.Panel1.Controls.Add(this.name_orgLbl);
            this.splitter.Panel1.Controls.Add(this.name_orgTxtBox);
            this.splitter.Panel1.Controls.Add(this.okpo_orgLbl);
            this.splitter.Panel1.Controls.Add(this.okpo_orgTxtBox);
            this.splitter.Panel1.Controls.Add(this.code_nalog_depLbl);
            this.splitter.Panel1.Controls.Add(this.code_nalog_depTxtBox);
            this.splitter.Panel1.Controls.Add(this.inn_buhLbl);
            this.splitter.Panel1.Controls.Add(this.inn_buhTxtBox);
            this.splitter.Panel1.Controls.Add(this.fio_buhLbl);
            this.splitter.Panel1.Controls.Add(this.fio_buhTxtBox);
            this.splitter.Panel1.Controls.Add(this.inn_dirLbl);
            this.splitter.Panel1.Controls.Add(this.inn_dirTxtBox);
            this.splitter.Panel1.Controls.Add(this.fio_dirLbl);
            this.splitter.Panel1.Controls.Add(this.fio_dirTxtBox);
            this.splitter.Panel1.Controls.Add(this.count_pagesLbl);
            this.splitter.Panel1.Controls.Add(this.count_pagesTxtBox);
            this.splitter.Panel1.Controls.Add(this.d_docDTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 391);
            this.splitter.SplitterDistance = 213;
            this.splitter.SplitterWidth = 8;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.Location = new System.Drawing.Point(737, 17);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.closeBtn.Size = new System.Drawing.Size(55, 45);
            this.closeBtn.Text = "";
            // 
            // n_docLbl
            // 
            this.n_docLbl.AutoSize = true;
            this.n_docLbl.Location = new System.Drawing.Point(10, 13);
            this.n_docLbl.Name = "n_docLbl";
            this.n_docLbl.Size = new System.Drawing.Size(102, 18);
            this.n_docLbl.TabIndex = 0;
            this.n_docLbl.Text = "№ документа";
            // 
            // n_docTxtBox
            // 
            this.n_docTxtBox.Location = new System.Drawing.Point(150, 10);
            this.n_docTxtBox.Name = "n_docTxtBox";
            this.n_docTxtBox.Size = new System.Drawing.Size(114, 24);
            this.n_docTxtBox.TabIndex = 0;
            // 
            // d_docLbl
            // 
            this.d_docLbl.AutoSize = true;
            this.d_docLbl.Location = new System.Drawing.Point(10, 38);
            this.d_docLbl.Name = "d_docLbl";
            this.d_docLbl.Size = new System.Drawing.Size(122, 18);
            this.d_docLbl.TabIndex = 0;
            this.d_docLbl.Text = "Дата документа";
            // 
            // d_docDTxtBox
            // 
            this.d_docDTxtBox.AutoSize = true;
            this.d_docDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.d_docDTxtBox.Location = new System.Drawing.Point(146, 30);
            this.d_docDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.d_docDTxtBox.Name = "d_docDTxtBox";
            this.d_docDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.d_docDTxtBox.TabIndex = 0;
            this.d_docDTxtBox.TextValue = "";
            // 
            // nametypedfreportLbl
            // 
            this.nametypedfreportLbl.AutoSize = true;
            this.nametypedfreportLbl.Location = new System.Drawing.Point(10, 64);
            this.nametypedfreportLbl.Name = "nametypedfreportLbl";
            this.nametypedfreportLbl.Size = new System.Drawing.Size(112, 18);
            this.nametypedfreportLbl.TabIndex = 0;
            this.nametypedfreportLbl.Text = "Тип документа";
            // 
            // typeDocCBox
            // 
            this.typeDocCBox.FormattingEnabled = true;
            this.typeDocCBox.Location = new System.Drawing.Point(150, 61);
            this.typeDocCBox.Name = "typeDocCBox";
            this.typeDocCBox.Size = new System.Drawing.Size(226, 26);
            this.typeDocCBox.TabIndex = 0;
            // 
            // name_orgLbl
            // 
            this.name_orgLbl.AutoSize = true;
            this.name_orgLbl.Location = new System.Drawing.Point(393, 10);
            this.name_orgLbl.Name = "name_orgLbl";
            this.name_orgLbl.Size = new System.Drawing.Size(127, 18);
            this.name_orgLbl.TabIndex = 0;
            this.name_orgLbl.Text = "Назва організації";
            // 
            // name_orgTxtBox
            // 
            this.name_orgTxtBox.Location = new System.Drawing.Point(396, 30);
            this.name_orgTxtBox.Multiline = true;
            this.name_orgTxtBox.Name = "name_orgTxtBox";
            this.name_orgTxtBox.Size = new System.Drawing.Size(399, 57);
            this.name_orgTxtBox.TabIndex = 0;
            // 
            // okpo_orgLbl
            // 
            this.okpo_orgLbl.AutoSize = true;
            this.okpo_orgLbl.Location = new System.Drawing.Point(393, 91);
            this.okpo_orgLbl.Name = "okpo_orgLbl";
            this.okpo_orgLbl.Size = new System.Drawing.Size(74, 18);
            this.okpo_orgLbl.TabIndex = 0;
            this.okpo_orgLbl.Text = "ЄДРПОУ";
            // 
            // okpo_orgTxtBox
            // 
            this.okpo_orgTxtBox.Location = new System.Drawing.Point(515, 88);
            this.okpo_orgTxtBox.Name = "okpo_orgTxtBox";
            this.okpo_orgTxtBox.Size = new System.Drawing.Size(280, 24);
            this.okpo_orgTxtBox.TabIndex = 0;
            // 
            // code_nalog_depLbl
            // 
            this.code_nalog_depLbl.AutoSize = true;
            this.code_nalog_depLbl.Location = new System.Drawing.Point(393, 116);
            this.code_nalog_depLbl.Name = "code_nalog_depLbl";
            this.code_nalog_depLbl.Size = new System.Drawing.Size(109, 18);
            this.code_nalog_depLbl.TabIndex = 0;
            this.code_nalog_depLbl.Text = "Код налогової";
            // 
            // code_nalog_depTxtBox
            // 
            this.code_nalog_depTxtBox.Location = new System.Drawing.Point(515, 113);
            this.code_nalog_depTxtBox.Name = "code_nalog_depTxtBox";
            this.code_nalog_depTxtBox.Size = new System.Drawing.Size(112, 24);
            this.code_nalog_depTxtBox.TabIndex = 0;
            // 
            // inn_buhLbl
            // 
            this.inn_buhLbl.AutoSize = true;
            this.inn_buhLbl.Location = new System.Drawing.Point(10, 151);
            this.inn_buhLbl.Name = "inn_buhLbl";
            this.inn_buhLbl.Size = new System.Drawing.Size(115, 18);
            this.inn_buhLbl.TabIndex = 0;
            this.inn_buhLbl.Text = "ІПН Бухгалтера";
            // 
            // inn_buhTxtBox
            // 
            this.inn_buhTxtBox.Location = new System.Drawing.Point(150, 148);
            this.inn_buhTxtBox.Name = "inn_buhTxtBox";
            this.inn_buhTxtBox.Size = new System.Drawing.Size(168, 24);
            this.inn_buhTxtBox.TabIndex = 0;
            // 
            // fio_buhLbl
            // 
            this.fio_buhLbl.AutoSize = true;
            this.fio_buhLbl.Location = new System.Drawing.Point(10, 176);
            this.fio_buhLbl.Name = "fio_buhLbl";
            this.fio_buhLbl.Size = new System.Drawing.Size(126, 18);
            this.fio_buhLbl.TabIndex = 0;
            this.fio_buhLbl.Text = "П.І.Б. Бухгалтера";
            // 
            // fio_buhTxtBox
            // 
            this.fio_buhTxtBox.Location = new System.Drawing.Point(150, 173);
            this.fio_buhTxtBox.Name = "fio_buhTxtBox";
            this.fio_buhTxtBox.Size = new System.Drawing.Size(226, 24);
            this.fio_buhTxtBox.TabIndex = 0;
            // 
            // inn_dirLbl
            // 
            this.inn_dirLbl.AutoSize = true;
            this.inn_dirLbl.Location = new System.Drawing.Point(395, 151);
            this.inn_dirLbl.Name = "inn_dirLbl";
            this.inn_dirLbl.Size = new System.Drawing.Size(113, 18);
            this.inn_dirLbl.TabIndex = 0;
            this.inn_dirLbl.Text = "ІПН Директора";
            // 
            // inn_dirTxtBox
            // 
            this.inn_dirTxtBox.Location = new System.Drawing.Point(544, 148);
            this.inn_dirTxtBox.Name = "inn_dirTxtBox";
            this.inn_dirTxtBox.Size = new System.Drawing.Size(150, 24);
            this.inn_dirTxtBox.TabIndex = 0;
            // 
            // fio_dirLbl
            // 
            this.fio_dirLbl.AutoSize = true;
            this.fio_dirLbl.Location = new System.Drawing.Point(395, 176);
            this.fio_dirLbl.Name = "fio_dirLbl";
            this.fio_dirLbl.Size = new System.Drawing.Size(124, 18);
            this.fio_dirLbl.TabIndex = 0;
            this.fio_dirLbl.Text = "П.І.Б. Директора";
            // 
            // fio_dirTxtBox
            // 
            this.fio_dirTxtBox.Location = new System.Drawing.Point(544, 173);
            this.fio_dirTxtBox.Name = "fio_dirTxtBox";
            this.fio_dirTxtBox.Size = new System.Drawing.Size(251, 24);
            this.fio_dirTxtBox.TabIndex = 0;
            // 
            // count_pagesLbl
            // 
            this.count_pagesLbl.AutoSize = true;
            this.count_pagesLbl.Location = new System.Drawing.Point(10, 116);
            this.count_pagesLbl.Name = "count_pagesLbl";
            this.count_pagesLbl.Size = new System.Drawing.Size(110, 18);
            this.count_pagesLbl.TabIndex = 0;
            this.count_pagesLbl.Text = "К-сть сторінок";
            // 
            // count_pagesTxtBox
            // 
            this.count_pagesTxtBox.Location = new System.Drawing.Point(150, 113);
            this.count_pagesTxtBox.Name = "count_pagesTxtBox";
            this.count_pagesTxtBox.Size = new System.Drawing.Size(79, 24);
            this.count_pagesTxtBox.TabIndex = 0;
            // 
            // btnGetOrgInfo
            // 
            this.btnGetOrgInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnGetOrgInfo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnGetOrgInfo.Location = new System.Drawing.Point(652, 114);
            this.btnGetOrgInfo.Name = "btnGetOrgInfo";
            this.btnGetOrgInfo.Size = new System.Drawing.Size(143, 23);
            this.btnGetOrgInfo.TabIndex = 70;
            this.btnGetOrgInfo.Text = "заповнити реквізити";
            this.btnGetOrgInfo.UseVisualStyleBackColor = true;
            this.btnGetOrgInfo.Click += new System.EventHandler(this.btnGetOrgInfo_Click);
            // 
            // exportXmlBtn
            // 
            this.exportXmlBtn.Image = global::Talnovio.WC.Doc_030010.Properties.Resources.export_to_xml_2513_32;
            this.exportXmlBtn.Location = new System.Drawing.Point(84, 10);
            this.exportXmlBtn.Name = "exportXmlBtn";
            this.exportXmlBtn.Size = new System.Drawing.Size(55, 52);
            this.exportXmlBtn.TabIndex = 8;
            this.exportXmlBtn.UseVisualStyleBackColor = true;
            this.exportXmlBtn.Click += new System.EventHandler(this.exportXmlBtn_Click);
            // 
            // createDataFomPersonInfoBtn
            // 
            this.createDataFomPersonInfoBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.createDataFomPersonInfoBtn.Image = global::Talnovio.WC.Doc_030010.Properties.Resources.add_emploee_35_32;
            this.createDataFomPersonInfoBtn.Location = new System.Drawing.Point(749, 4);
            this.createDataFomPersonInfoBtn.Name = "createDataFomPersonInfoBtn";
            this.createDataFomPersonInfoBtn.Size = new System.Drawing.Size(51, 35);
            this.createDataFomPersonInfoBtn.TabIndex = 9;
            this.createDataFomPersonInfoBtn.UseVisualStyleBackColor = true;
            this.createDataFomPersonInfoBtn.Click += new System.EventHandler(this.createDataFomPersonInfoBtn_Click);
            // 
            // porciyaLbl
            // 
            this.porciyaLbl.AutoSize = true;
            this.porciyaLbl.Location = new System.Drawing.Point(10, 91);
            this.porciyaLbl.Name = "porciyaLbl";
            this.porciyaLbl.Size = new System.Drawing.Size(55, 18);
            this.porciyaLbl.TabIndex = 71;
            this.porciyaLbl.Text = "Порція";
            // 
            // porciyaTxtBox
            // 
            this.porciyaTxtBox.Location = new System.Drawing.Point(150, 88);
            this.porciyaTxtBox.Name = "porciyaTxtBox";
            this.porciyaTxtBox.Size = new System.Drawing.Size(79, 24);
            this.porciyaTxtBox.TabIndex = 72;
            // 
            // info1Lbl
            // 
            this.info1Lbl.AutoSize = true;
            this.info1Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.info1Lbl.ForeColor = System.Drawing.Color.RoyalBlue;
            this.info1Lbl.Location = new System.Drawing.Point(232, 93);
            this.info1Lbl.Name = "info1Lbl";
            this.info1Lbl.Size = new System.Drawing.Size(99, 12);
            this.info1Lbl.TabIndex = 73;
            this.info1Lbl.Text = "*) № д-та в періоді";
            // 
            // Doc_030010AddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Controls.Add(this.createDataFomPersonInfoBtn);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "Doc_030010AddEditForm";
            this.Text = "Редагування : Звіт. повідомлення про прийняття працівника на роботу";
            this.Controls.SetChildIndex(this.buttonsPanel, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.createDataFomPersonInfoBtn, 0);
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
