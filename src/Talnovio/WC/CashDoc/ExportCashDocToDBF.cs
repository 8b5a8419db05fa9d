/*
 * Exports the detail rows of one cash document to a DBF file. The rows come from a DataSet the
 * caller passes in, or else from the CASHDOCDET rows of a CASHDOC record, and a numeric format
 * code chooses the DBF layout. The constructors take an export directory and a template directory
 * from the database path in the WC config file. On export, btnExport_Click runs three steps:
 * copyEtalon copies the format's template DBF into the export directory, cmdDarrccmmDbExport reads
 * its structure and fills and saves it along with a pay-sheet text file, and renameDataBase moves
 * the result to a timestamped name. All three steps derive the same file name from formatDbfCode,
 * which only the eight-argument constructor sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerMainWindow;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SystemFunctions;
using Scripting;

namespace Talnovio.WC.CashDoc
{
    /// <summary>
    /// Форма для экспорта накладной из меню расходных документов
    /// </summary>
    public partial class ExportCashDocToDBF : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Код программы для требования путей из файла конфигурации
        /// </summary>
        private String programCode;

        /// <summary>
        /// путь к каталогу для экспорта
        /// </summary>
        private String pathToFileDBF;

        /// <summary>
        /// путь к каталогу эталонов для экспорта
        /// </summary>
        private String pathToEtalon;

        /// <summary>
        /// Id of the CASHDOC record to export. When it is empty, the export button only shows the
        /// progress controls and exports nothing.
        /// </summary>
        private String idMasterTableValue;

        /// <summary>
        /// Rows supplied by the caller. When null, cmdDarrccmmDbExport uses the CASHDOCDET model
        /// loaded for the document instead, and only table 0 of this DataSet is ever read.
        /// </summary>
        private DataSet dsWork;

        /// <summary>
        /// Chooses the file name and row layout. Codes 1, 3, 4, 5, 6 and 7 have their own file
        /// names, and every other value, including the 0 left by the shorter constructors, maps to
        /// privat_z. Code 2 has its own row layout but shares the privat_z name.
        /// </summary>
        private Int32 formatDbfCode;

        /// <summary>
        /// When true, employee names are read from the REPFIO column instead of FIO.
        /// </summary>
        private Boolean useRepname;

        /// <summary>
        /// Filled by btnExport_Click from the document row before the export runs; format 4 writes
        /// it into NDOC.
        /// </summary>
        private string ncashdoc;

        /// <summary>
        /// Short date string in the current culture; format 4 writes it into DA_DOC.
        /// </summary>
        private string datecashdoc;

        public ExportCashDocToDBF()
        {
            // Builds only the controls. The paths are not derived here, so pathToFileDBF stays
            // null.
            InitializeComponent();
        }

        /// <summary>
        /// основной конструктор
        /// </summary>
        /// <param name="fdm">шаблон фильтра</param>
        /// <param name="mcs">система управления</param>
        /// <param name="aSys">система авторизации программы</param>
        public ExportCashDocToDBF(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            // With an empty report id the CASHDOC lookup in commonInitActions is skipped, and
            // formatDbfCode keeps its default of 0.
            commonInitActions(fdm, String.Empty);
        }

        /// <summary>
        /// основной конструктор
        /// </summary>
        /// <param name="fdm">шаблон фильтра</param>
        /// <param name="mcs">система управления</param>
        /// <param name="aSys">система авторизации программы</param>
        public ExportCashDocToDBF(DataSet dsWork, FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, 
            String id_report, String reportCaption, Int32 formatCode, Boolean useRepname)
            : base(fdm, mcs, aSys)
        {
            formatDbfCode = formatCode;
            this.useRepname = useRepname;
            idMasterTableValue = id_report;
            this.dsWork = dsWork;
            // The fields above are set first because the export methods read them later;
            // commonInitActions itself only uses the id passed to it.
            commonInitActions(fdm, idMasterTableValue);
        }

        /// <summary>
        /// общие действия перед инициацией
        /// </summary>
        private void commonInitActions(FilterModel fdm, String id_report)
        {
            // Must run before txtBoxDPAFileName is assigned further down, since that control is
            // created here.
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;

            bindingComponentToFilterModel();

            TalnovioConfigInfo configInfo = new TalnovioConfigInfo();
            MainWindowManagerSystem managerMainWindow = new MainWindowManagerSystem();
            managerMainWindow.ReadConfigFile(ref configInfo);
            ConfigInfoDB configDB = configInfo.configInfoDB;

            // The program code selects which config directory supplies config.xml.
            programCode = "WC";
            String filename = MainWindowCommonManagerSystem.getPathToConfig(programCode) + "\\config.xml";
            XmlTextReader reader = new XmlTextReader(filename);
            String datase = MainWindowCommonManagerSystem.getPathForCode(reader, "database");

            StringBuilder pathDB = new StringBuilder(datase);
            // Cuts the last six characters, the length of "zp.gdb", whatever they are. Example:
            // "D:\data\zp.gdb" becomes "D:\data\", which gives "D:\data\_export" and
            // "D:\data\_etalon_dbf". A path shorter than six characters makes Remove throw
            // ArgumentOutOfRangeException.
            pathDB.Remove(datase.Length - "zp.gdb".Length, "zp.gdb".Length); // на выходе получаем путь без имени БД
            pathToFileDBF = pathDB.ToString() + "_export";
            pathToEtalon = pathDB.ToString() + "_etalon_dbf";
            txtBoxDPAFileName.Text = pathToFileDBF;
            // The box is disabled and the browse button is disabled in the designer, so the
            // catalog normally stays at the derived export directory.
            txtBoxDPAFileName.Enabled = false;

            
            if (!String.IsNullOrEmpty(id_report))
            {
                DataModel masterTableDataModel = openSelectFunctions.getEmptyDataModelForTable("CASHDOC");
                FilterModel fMaster = masterTableDataModel.getSqlTxts().createEmptyFilterModel();

                // Keys the filter on the table's id field before loading the matching CASHDOC
                // model.
                fMaster[masterTableDataModel.TableIdFieldName].Value = id_report;
                masterTableDataModel = openSelectFunctions.getDataModelWithFilterModelForTable("CASHDOC", ref  fMaster);
             }
        }
        
        /// <summary>
        /// вызов диалогового окна выбора каталога для экспорта
        /// </summary>
        private void getCatalogForExportBtn_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked, so the box receives SelectedPath however the
            // dialog was closed.
            folderBrowserDialog.ShowDialog();
            txtBoxDPAFileName.Text = folderBrowserDialog.SelectedPath.ToString();
        }


        /// <summary>
        /// Кнопка ЭКСПОРТА
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The button stays disabled for the run; both exits below close the form. The bar runs
            // from 1 to 20 with step 10: the first PerformStep moves it to 11 and the second to
            // 20, clamped at Maximum.
            btnExport.Enabled = false;
            infoActionsLbl.Visible = true;
            progressBar.Visible = true;
            progressBar.Minimum = 1;
            progressBar.Maximum = 20;
            progressBar.Value = 1;
            progressBar.Step = 10;

            // With no id, nothing is exported and the form stays open with the button disabled.
            if (!String.IsNullOrEmpty(idMasterTableValue)) //документ не новый
            {
                infoActionsLbl.Text = "Выполняется копирование dbf стуктур.";
                infoActionsLbl.Refresh();
                // The template copy must exist in the export directory before cmdDarrccmmDbExport
                // reads its structure from there.
                copyEtalon();
                progressBar.PerformStep();

                DataModel masterTableDataModel = openSelectFunctions.getEmptyDataModelForTable("CASHDOC");
                List<String> tNames = new List<String>();
                tNames.Add("CASHDOCDET");
                // Loads the CASHDOC record for the id together with its dependent CASHDOCDET rows.
                masterTableDataModel = openSelectFunctions.getDataModelWithDependedModelsForTable("CASHDOC", tNames, idMasterTableValue);
                DataModel dtlTableDataModel = masterTableDataModel.getDependedModel("CASHDOCDET");

                DataRow docRow = masterTableDataModel.findFirstRow(masterTableDataModel.TableIdFieldName, idMasterTableValue);
                ncashdoc = docRow["NCASHDOC"].ToString();
                // A DBNull date would make this cast throw InvalidCastException.
                datecashdoc = ((DateTime)docRow["DATECASHDOC"]).ToShortDateString();
                infoActionsLbl.Text = "Выполняется загрузка dbf";
                infoActionsLbl.Refresh();

                
                // Cleared so that the final message holds only the completion text prefixed below.
                infoActionsLbl.Text = "";

                // An export stopped on a bad name moves nothing and reports no result.
                if (!cmdDarrccmmDbExport(infoActionsLbl, ref dtlTableDataModel))
                {
                    this.Close();
                    return;
                }
                progressBar.PerformStep();

                infoActionsLbl.Text = "Выгрузка данных окончена." + infoActionsLbl.Text; 
                infoActionsLbl.Refresh();
                String catalog;
                // The box is prefilled with the export directory, so the zarpl fallback is used
                // only when the text is empty.
                if (txtBoxDPAFileName.Text.Length > 0)
                {
                    catalog = txtBoxDPAFileName.Text;
                }
                else  
                {
                    catalog=pathToFileDBF+ "\\zarpl";  
                }

                // The file is moved from the export directory into the catalog; the catalog
                // affects only the destination.
                renameDataBase(catalog);
                MessageBox.Show(infoActionsLbl.Text, "Сообщение о результате", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Переименование экспортной базы
        /// </summary>
        /// <param name="newName"></param>
        private void renameDataBase(String newName)
        {
            // Same code-to-name mapping as copyEtalon and cmdDarrccmmDbExport. The if/else picks
            // zarpl for 1 and privat_z otherwise, and the later checks override that for 3 to 7.
            // Example: code 2 keeps privat_z.dbf, code 6 ends with aval.dbf.
            String fileNameDarrccmm = pathToEtalon + "\\DARRCCMM.dbf";
            String reName = String.Empty;
            String nameBd = String.Empty;
            if (formatDbfCode == 1)
            {
                reName = pathToFileDBF + "\\zarpl.dbf";
                nameBd = "zarpl.dbf";
            }
            else
            {
                reName = pathToFileDBF + "\\privat_z.dbf";
                nameBd = "privat_z.dbf";
            }

            if (formatDbfCode == 3)
            {
                reName = pathToFileDBF + "\\zarplata.dbf";
                nameBd = "zarplata.dbf";
            }

            if (formatDbfCode == 4)
            {
                reName = pathToFileDBF + "\\UUU.dbf";
                nameBd = "UUU.dbf";
            }

            if (formatDbfCode == 5)
            {
                reName = pathToFileDBF + "\\ZARPL2.dbf";
                nameBd = "ZARPL2.dbf";
            }

            if (formatDbfCode == 6)
            {
                reName = pathToFileDBF + "\\aval.dbf";
                nameBd = "aval.dbf";
            }

            if (formatDbfCode == 7)
            {
                reName = pathToFileDBF + "\\NPL_ZP.dbf";
                nameBd = "NPL_ZP.dbf";
            }

            // Timestamp parts are not zero-padded, so month 4 appears as "4", not "04", and names
            // do not sort by time as text. Files written within the same second get the same name.
            String newname = newName + "\\" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" +
                             DateTime.Now.Day.ToString() + "_" + DateTime.Now.Hour.ToString() + "_" + DateTime.Now.Minute.ToString() +
                             "_" + DateTime.Now.Second.ToString() +
                             "_" + nameBd;
            // Uses the COM Scripting FileSystemObject. When the filled file is absent, nothing is
            // moved and no error is raised.
            Scripting.FileSystemObject fso = new Scripting.FileSystemObjectClass();
            if (fso.FileExists(reName))
            {
                // An existing target is deleted first, because MoveFile fails when the destination
                // already exists.
                if (fso.FileExists(newname))
                {
                    fso.DeleteFile(newname, true);
                }
                fso.MoveFile(reName, newname);
            }
        }

        /// <summary>
        /// Копирование Эталона
        /// </summary>
        private void copyEtalon()
        {
            // Picks the template by the same mapping as renameDataBase; any code outside 1 to 7
            // copies privat_z.dbf.
            String fileNameDarrccmm = string.Empty;
            if (formatDbfCode == 1)
            {
                fileNameDarrccmm = pathToEtalon + "\\zarpl.dbf";
            }
            else
            {
                fileNameDarrccmm = pathToEtalon + "\\privat_z.dbf";
            }

            if (formatDbfCode == 3)
            {
                fileNameDarrccmm = pathToEtalon + "\\zarplata.dbf";
            }

            if (formatDbfCode == 4)
            {
                fileNameDarrccmm = pathToEtalon + "\\UUU.dbf"; 
            }

            if (formatDbfCode == 5)
            {
                fileNameDarrccmm = pathToEtalon + "\\ZARPL2.dbf";
            }

            if (formatDbfCode == 6)
            {
                fileNameDarrccmm = pathToEtalon + "\\aval.dbf";
            }

            if (formatDbfCode == 7)
            {
                fileNameDarrccmm = pathToEtalon + "\\NPL_ZP.dbf";
            }

            Scripting.FileSystemObject fso = new Scripting.FileSystemObjectClass();
            // The trailing separator makes the destination a directory, so the file keeps its
            // name. The true argument overwrites a copy left by an earlier run.
            fso.CopyFile(fileNameDarrccmm, pathToFileDBF + "\\", true);
        }

        /// <summary>
        /// Тип драйвера для dbf из файла конфигурации
        /// </summary>
        /// <returns></returns>
        Int32 getTypeUseDriver()
        {
            // Stays 0 when the type_driver_for_dbf value does not parse as an integer.
            Int32 driveUses = 0;
            TalnovioConfigInfo configInfo = new TalnovioConfigInfo();
            MainWindowManagerSystem managerMainWindow = new MainWindowManagerSystem();
            managerMainWindow.ReadConfigFile(ref configInfo);
            ConfigInfoDB configDB = configInfo.configInfoDB;
            // Rereads the WC config file on each call rather than reusing what the constructor
            // read.
            programCode = "WC";

            String filename = MainWindowCommonManagerSystem.getPathToConfig(programCode) + "\\config.xml";

            XmlTextReader reader = new XmlTextReader(filename);
            String useDriverType = MainWindowCommonManagerSystem.getTypeDriverForDBF(reader, "type_driver_for_dbf");
            String nameDriver = MainWindowCommonManagerSystem.getNameDriverForDBF(reader, "type_driver_for_dbf");
            Int32.TryParse(useDriverType, out driveUses);
            return driveUses;
        }
        
        /// <summary>
        /// Действия по экспорту
        /// </summary>
        private Boolean cmdDarrccmmDbExport(Label infoActionsLblVar, ref DataModel tabelDm)
        {
            // The export directory; reName carries a leading backslash so that the two can simply
            // be concatenated.
            String fileNameDarrccmm = pathToFileDBF;
            String reName = string.Empty;
            if (formatDbfCode == 1)
            {
                reName = "\\zarpl";
            }
            else
            {
                reName = "\\privat_z";
            }

            if (formatDbfCode == 3)
            {
                reName = "\\zarplata";
                }

            if (formatDbfCode == 4)
            {
                reName = "\\UUU";
            }

            if (formatDbfCode == 5)
            {
                reName = "\\ZARPL2";
            }

            if (formatDbfCode == 6)
            {
                reName = "\\aval";
            }

            if (formatDbfCode == 7)
            {
                reName = "\\NPL_ZP";
            }

            String fileNameWithName = fileNameDarrccmm + reName;
            Int32 driveUses = getTypeUseDriver();
            try
            {
                DataSet dsWorkLocal;
                String dsTableName;

                // Caller-supplied rows take precedence over the CASHDOCDET model.
                if(dsWork == null)
                {
                    dsWorkLocal = tabelDm.getDataSource();
                    dsTableName = tabelDm.TableName;
                }
                else
                {
                    dsWorkLocal = dsWork;
                    dsTableName = dsWork.Tables[0].TableName;
                }


                System.Globalization.CultureInfo newculture = new System.Globalization.CultureInfo("uk-UA");
                // Sets the locale on the whole DataSet being exported.
                dsWorkLocal.Locale = newculture;

                DataTable tableDBF = null;
                // Upper-cases the whole path, e.g. "D:\DATA\_EXPORT\ZARPL.DBF"; it must match the
                // file copyEtalon placed there.
                String FullDBFPath = fileNameWithName.ToUpper() + ".DBF";
                // Maps column names to the field definitions handed to DataTableSaveToDBF. Only
                // formats 5, 6 and 7 fill it; the others pass it empty.
                Dictionary<string, DBF.dbf_field_info> exportTypes = new Dictionary<String, DBF.dbf_field_info>();
                if (formatDbfCode == 6)
                {

                    // Formats other than 5 and 7 pass "NOTUSE" for both extra ReadDBF arguments.
                    tableDBF = ParseDBF.ReadDBF(FullDBFPath, "NOTUSE", "NOTUSE");

                    DBF.dbf_field_info di0 = new DBF.dbf_field_info();
                    di0.length = 10;
                    di0.precission = 3;
                    di0.TypePref = "N";
                    di0.Name = "SUMA";
                    exportTypes.Add("ACCT_CARD", di0);

                    DBF.dbf_field_info di1 = new DBF.dbf_field_info();
                    di1.length = 50;
                    di1.precission = 0;
                    di1.TypePref = "C";
                    di1.Name = "FIO";
                    exportTypes.Add("FIO", di1);

                    DBF.dbf_field_info di2 = new DBF.dbf_field_info();
                    di2.length = 10;
                    di2.precission = 0;
                    di2.TypePref = "C";
                    di2.Name = "ID_CODE";
                    exportTypes.Add("ID_CODE", di2);

                    DBF.dbf_field_info di3 = new DBF.dbf_field_info();
                    di3.length = 10;
                    di3.precission = 3;
                    di3.TypePref = "N";
                    di3.Name = "SUMA";
                    exportTypes.Add("SUMA", di3);


                } else if (formatDbfCode == 5)
                {

                    // Format 5 passes the CARD_ACCT column and "N" to ReadDBF; its two entries
                    // below describe CARD_ACCT and AMOUNT as numeric fields.
                    tableDBF = ParseDBF.ReadDBF(FullDBFPath, "CARD_ACCT", "N");

                    DBF.dbf_field_info di1 = new DBF.dbf_field_info();
                    di1.length = 20;
                    di1.precission = 0;
                    di1.TypePref = "N";
                    di1.Name = "CARD_ACCT";
                    exportTypes.Add("CARD_ACCT", di1);


                    DBF.dbf_field_info di2 = new DBF.dbf_field_info();
                    di2.length = 20;
                    di2.precission = 2;
                    di2.TypePref = "N";
                    di2.Name = "AMOUNT";
                    exportTypes.Add("AMOUNT", di2);


                } else if (formatDbfCode == 7)
                {

                    // Format 7 passes both SBK_NUM and SBK_INN, separated by a semicolon.
                    tableDBF = ParseDBF.ReadDBF(FullDBFPath, "SBK_NUM;SBK_INN", "N");

                    DBF.dbf_field_info di0 = new DBF.dbf_field_info();
                    di0.length = 10;
                    di0.precission = 0;
                    di0.TypePref = "N";
                    di0.Name = "SBK_INN";
                    exportTypes.Add("SBK_INN", di0);


                    DBF.dbf_field_info di1 = new DBF.dbf_field_info();
                    di1.length = 20;
                    di1.precission = 0;
                    di1.TypePref = "N";
                    di1.Name = "SBK_NUM";
                    exportTypes.Add("SBK_NUM", di1);

                    DBF.dbf_field_info di2 = new DBF.dbf_field_info();
                    di2.length = 18;
                    di2.precission = 2;
                    di2.TypePref = "N";
                    di2.Name = "SBK_SUM";
                    exportTypes.Add("SBK_SUM", di2);

                } 
                else
                {
                    tableDBF = ParseDBF.ReadDBF(FullDBFPath ,"NOTUSE","NOTUSE");
                }
                // Keeps only the template's columns, so any rows stored in the template are not
                // exported.
                tableDBF.Rows.Clear();

                // Drops the leading backslash, so "\zarpl" becomes "zarpl". The result names both
                // the pay-sheet file and the saved DBF table.
                String typeTxt = reName.Remove(0, 1);
                System.Text.Encoding cp1251 = System.Text.Encoding.GetEncoding(1251);

                // The pay sheet is always written in code page 1251, whatever code page is chosen
                // for the DBF. An existing file of the same name is overwritten, e.g.
                // pay_sheet_for_zarpl.DBF.txt.
                StreamWriter file = new StreamWriter(Path.Combine(fileNameDarrccmm, "pay_sheet_for_" + typeTxt + ".DBF.txt"), false, cp1251);

                String nNumDoc = ncashdoc;
                String nDateDoc = datecashdoc;

                
                String nkb_i_Payer = txtTrSchet.Text;
                String nMFO_i_Payer = txtMFO.Text;
                String nKKB_i_Payer = txtZKPO.Text;


                // The header is written for every format, with the date, number, value date and
                // period left blank; only format 6 adds card holder lines.
                file.WriteLine("Content-Type=doc/pay_sheet");
                file.WriteLine();
                file.WriteLine("DATE_DOC=");
                file.WriteLine("NUM_DOC=");
                file.WriteLine("PAYER_ACCOUNT={0}", nkb_i_Payer);
                file.WriteLine("PAYER_BANK_MFO={0}", nMFO_i_Payer);
                file.WriteLine("ONFLOW_TYPE=Безготівкове поповнення карткових рахунків");
                file.WriteLine("VALUE_DATE=");
                file.WriteLine("PERIOD=");


                Int32 nCount = 0;

                
                // Each row needs AMOUNT as a Double (it is cast directly), idcode, and the FIO or
                // REPFIO column. Most formats also read bankaccount.
                foreach(DataRow dr in dsWorkLocal.Tables[dsTableName].Rows)
                {
                    nCount += 1;
                    // Two decimals using the current culture's separator, so 1234.5 becomes
                    // "1234.50" or "1234,50". Format 6 changes a comma to a dot in the text file.
                    String SUMMA0 = ((Double)dr["AMOUNT"]).ToString("0.00");
                    
                    String FIO ="FIO";
                    if (useRepname)
                    {
                        FIO = "REPFIO";
                    }
                    
                    // An empty name stops the whole export. The pay sheet is closed, the DBF is
                    // not saved and false tells the caller not to move the unfilled template copy.
                    if (String.IsNullOrEmpty(dr[FIO].ToString()))
                    {
                        String idcode = dr["idcode"].ToString();
                        MessageBox.Show("Проблема в имени сотрудника. Проверьте сотрудника с инн. " + idcode);
                        file.Close();
                        return false;
                    }

                    
                    if (formatDbfCode == 1)
                    {
                        String NAME = getValue(replaceSymbol(replaceSymbol(replaceSymbol(dr[FIO].ToString(), "І", "I"),"і","i"),
                                "'","`"), "0");
                        String ACC2620 = getValue(dr["bankaccount"].ToString(), "0");
                        String IDENT = getValue(dr["idcode"].ToString(), "0");
                        String AMOUNT = getValue(SUMMA0, "0");
                        DataRow newRow = tableDBF.NewRow();
                        newRow["NAME"] = NAME;
                        newRow["ACC2620"] = ACC2620;
                        newRow["IDENT"] = IDENT;
                        newRow["AMOUNT"] = AMOUNT;
                        tableDBF.Rows.Add(newRow);
                    }
                    else if (formatDbfCode == 2)
                    {
                        String FAM = getValue(replaceSymbol(replaceSymbol(replaceSymbol(dr[FIO].ToString(), "І", "I"),"і","i"),
                                "'","`"), "0");
                        String LSTBL = getValue(dr["idcode"].ToString(), "0");
                        String RLSUM = getValue(SUMMA0, "0");
                        
                        DataRow newRow = tableDBF.NewRow();
                        newRow["FAM"] = FAM;
                        newRow["LSTBL"] = LSTBL;
                        newRow["RLSUM"] = RLSUM;
                        tableDBF.Rows.Add(newRow);
                    }
                    else
                    {
                        if (formatDbfCode == 3)
                        {
                            String fam = string.Empty;
                            String name = string.Empty;
                            String ot = string.Empty;
                            // The name is split on single spaces and needs at least three parts,
                            // otherwise the indexing below throws IndexOutOfRangeException. A
                            // double space yields an empty part.
                            String[] einfoStr = dr[FIO].ToString().Split(' ');

                            fam = einfoStr[0].Trim();
                            name = einfoStr[1].Trim();
                            ot = einfoStr[2].Trim();

                            String LSTBL = getValue(dr["bankaccount"].ToString(), "0");//Лицевой счет в банке получателя (счет 2620) 
                            String RLSUM = getValue(SUMMA0, "0");//Сумма к выдаче 
                            // RLKOD is always "z"; getValue keeps it as it is.
                            String RLKOD = getValue("z", "0");//Код результата выплат                             
                            String FAM = getValue(replaceSymbol(replaceSymbol(fam, "І", "I"), "і", "i"), "0");
                            String NAME = getValue(replaceSymbol(replaceSymbol(name, "І", "I"), "і", "i"), "0");
                            String OT = getValue(replaceSymbol(replaceSymbol(ot, "І", "I"), "і", "i"), "0");
                            
                            DataRow newRow = tableDBF.NewRow();
                            newRow["LSTBL"] = LSTBL;
                            newRow["RLSUM"] = RLSUM;
                            newRow["RLKOD"] = RLKOD;
                            newRow["FAM"] = FAM;
                            newRow["NAME"] = NAME;
                            newRow["OT"] = OT;
                            tableDBF.Rows.Add(newRow);
                        }
                        else if (formatDbfCode == 4)
                        {
                            String fam = string.Empty;
                            String name = string.Empty;
                            String ot = string.Empty;
                            // Same three-part name rule as format 3; here the parts are taken but
                            // only the full name is written, into NK_B.
                            String[] einfoStr = dr[FIO].ToString().Split(' ');

                            fam = einfoStr[0].Trim();
                            name = einfoStr[1].Trim();
                            ot = einfoStr[2].Trim();

                            nNumDoc = ncashdoc;
                            nDateDoc = datecashdoc;


                            nkb_i_Payer = txtTrSchet.Text;
                            nMFO_i_Payer = txtMFO.Text;
                            nKKB_i_Payer = txtZKPO.Text;


                            String n_kk_a = "транзит";

                            String nk_b = "зарплата";

                            String VNE_REKVIZ = dr[FIO].ToString();
                            String date_now = DateTime.Now.ToShortDateString();
                            Double summa_r = (Double)dr["AMOUNT"];
                            // Example: 1234.56 gives a whole part of 1234, and the fraction times
                            // 100 is about 55.99999. Rounding gives 56 where truncation would give
                            // 55.
                            Int32 int_summa_r = (Int32)Math.Truncate(summa_r);
                            Int32 int_fraction_r = (Int32)(summa_r - int_summa_r);
            
                            Double tit = (summa_r - int_summa_r) * 100;
                            Double t = (summa_r - int_summa_r) * 100;

                            Int32 int_summa_coin = (Int32)Math.Round(((summa_r - int_summa_r) * 100));
                            
                            Int32 int_summa_coin00 = (Int32)Math.Truncate(((summa_r - int_summa_r) * 100));
                            // The rounded value replaces the truncated one, so 1234.56 becomes
                            // SUMMA "123456". A fraction that rounds to 100, e.g. 1.999, gives
                            // 1*100 + 100 = 200.
                            int_summa_coin00 = int_summa_coin;
                            Int32 summa_all = int_summa_r * 100 + int_summa_coin00;
                            
                            String summa = summa_all.ToString();

                            // KB_A and KB_B both take the MFO box value. KK_A takes the account
                            // box and KOD_A takes the ZKPO box, all from the format 4 group.
                            String KB_A = getValue(nMFO_i_Payer, "0");                            
                            String KK_A = getValue(nkb_i_Payer, "0");       
                            String KB_B = getValue(nMFO_i_Payer, "0");                            
                            String KK_B = getValue(dr["bankaccount"].ToString(), "0");

                            String D_K = getValue("1", "0");
                            String SUMMA = getValue(summa, "0");
                            String VID = getValue("1", "0");
                            String NDOC = getValue(nNumDoc, "0");
                            String I_VA = getValue("980", "0");
                            String DA = getValue(date_now, "0");                            
                            String DA_DOC = getValue(nDateDoc, "0");
                            String NK_A = getValue(n_kk_a, "0");
                            String NK_B = getValue(replaceSymbol(replaceSymbol(VNE_REKVIZ, "І", "I"), "і", "i"), "0");
                            String NAZN = getValue(nk_b, "0");
                            String KOD_A = getValue(nKKB_i_Payer, "0");
                            String KOD_B = getValue(dr["idcode"].ToString(), "0");

                            DataRow newRow = tableDBF.NewRow();
                            newRow["KB_A"] = KB_A;
                            newRow["KK_A"] = KK_A;
                            newRow["KB_B"] = KB_B;
                            newRow["KK_B"] = KK_B;
                            newRow["D_K"] = D_K;
                            newRow["SUMMA"] = SUMMA;
                            newRow["VID"] = VID;
                            newRow["NDOC"] = NDOC;
                            newRow["I_VA"] = I_VA;
                            newRow["DA"] = DA;
                            newRow["DA_DOC"] = DA_DOC;
                            newRow["NK_A"] = NK_A;
                            newRow["NK_B"] = NK_B;
                            newRow["NAZN"] = NAZN;
                            newRow["KOD_A"] = KOD_A;
                            newRow["KOD_B"] = KOD_B;
                            tableDBF.Rows.Add(newRow);
                        }
                    }
                    // Formats 5, 6 and 7 are checked outside the chain above, which in its else
                    // branch only acts on 3 and 4, so each row matches exactly one layout.
                    if (formatDbfCode == 5)
                    {
                        String TRAN_DATE = DateTime.Now.ToShortDateString();
                        String t_TRAN_DATE = getValue(TRAN_DATE, "0");
                        // The slip number counts rows from 1.
                        String t_SLIP_NR = nCount.ToString();
                        String t_TRAN_TYPE = "20";
                        String OPERATOR = "BIFIT";
                        String t_OPERATOR = getValue(OPERATOR, "0");
                        String CARD_ACCT = dr["bankaccount"].ToString();
                        String t_CARD_ACCT = getValue(CARD_ACCT, "0");
                        String t_AMOUNT = getValue(SUMMA0, "0");

                        DataRow newRow = tableDBF.NewRow();
                        newRow["TRAN_DATE"] = t_TRAN_DATE;
                        newRow["SLIP_NR"] = t_SLIP_NR;
                        newRow["TRAN_TYPE"] = t_TRAN_TYPE;
                        newRow["OPERATOR"] = t_OPERATOR;
                        newRow["CARD_ACCT"] = t_CARD_ACCT;
                        newRow["AMOUNT"] = t_AMOUNT;
                        tableDBF.Rows.Add(newRow);
                    }

                    if (formatDbfCode == 6)
                    {
                        String fio0 = getValue(replaceSymbol(replaceSymbol(replaceSymbol(dr[FIO].ToString(), "І", "I"), "і", "i"),
                                                                                 "'", "`"), "0");
                        String acct_card = getValue(dr["bankaccount"].ToString(), "0");
                        String id_code = getValue(dr["idcode"].ToString(), "0");
                        String suma = getValue(SUMMA0, "0");

                        DataRow newRow = tableDBF.NewRow();
                        newRow["FIO"] = fio0;
                        newRow["ACCT_CARD"] = acct_card;
                        newRow["ID_CODE"] = id_code;
                        newRow["SUMA"] = suma;
                        tableDBF.Rows.Add(newRow);
                        // The pay sheet indexes holders from 0, so the third row is written as
                        // CARD_HOLDERS.2.
                        Int32 n_row = nCount - 1;
                        file.WriteLine("CARD_HOLDERS.{0}.CARD_NUM={1}", n_row, acct_card);
                        file.WriteLine("CARD_HOLDERS.{0}.CARD_HOLDER={1}", n_row, fio0);
                        file.WriteLine("CARD_HOLDERS.{0}.CARD_HOLDER_INN={1}", n_row, id_code);
                        file.WriteLine("CARD_HOLDERS.{0}.AMOUNT={1}", n_row, suma.Replace(',', '.'));
                        

                    }

                    if (formatDbfCode == 7)
                    {
                        String fio0 = getValue(replaceSymbol(replaceSymbol(replaceSymbol(dr[FIO].ToString(), "І", "I"), "і", "i"),
                                                                                 "'", "`"), "0");
                        String acct_card = getValue(dr["bankaccount"].ToString(), "0");
                        String id_code = getValue(dr["idcode"].ToString(), "0");
                        String suma = getValue(SUMMA0, "0");

                        DataRow newRow = tableDBF.NewRow();
                        newRow["SBK_FIO"] = fio0;
                        newRow["SBK_NUM"] = acct_card;
                        newRow["SBK_INN"] = id_code;
                        newRow["SBK_SUM"] = suma;
                        tableDBF.Rows.Add(newRow);
                     }
                }

                typeTxt = reName.Remove(0, 1);

                // The designer checks the 1251 button, so 1251 is both the default and the usual
                // choice; the KOIR8-ukr button maps to code page 21866.
                Int32 codePage = 1251;

                if (rbtn1125.Checked)
                {
                    codePage = 1125;
                }
                else if (rbt1251.Checked)
                {
                    codePage = 1251;
                }
                else if (rbt866.Checked)
                {
                    codePage = 866;
                }
                else if (rbtkoir8ukr.Checked)
                {
                    codePage = 21866;
                }

                // Saves the rows into the export directory under the table name typeTxt, using the
                // chosen code page and the field definitions. The pay sheet is closed only after
                // this call succeeds.
                DBF.DataTableSaveToDBF(tableDBF, fileNameDarrccmm, typeTxt, codePage, exportTypes);
                file.Close();
                file.Dispose();
                // An exception anywhere above leaves the pay-sheet writer open, passes through the
                // empty finally and reaches btnExport_Click, which does not catch it.
                return true;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns val when checkValue accepts it, else defVal. Examples: "" becomes "0", "-"
        /// becomes "0", and a name such as "Petrenko" is kept.
        /// </summary>
        static String getValue(String val, String defVal)
        {
            return checkValue(val) ? val : defVal;
        }

        private String replaceSymbol(String str, String symOld, String symNew)
        {
            // Replaces every occurrence; a null str makes this throw NullReferenceException.
            return str.Replace(symOld, symNew);
        }

        static Boolean checkValue(String val)
        {
            // Null or empty strings are rejected. Numeric strings are accepted. A non-numeric
            // string is rejected only when it is "-", "_", " _" or contains both "-" and "_".
            Boolean result = true;
            if (String.IsNullOrEmpty(val))
            {
                result = false;
            }

            try {
                Double d = Convert.ToDouble(val);
                
                } catch {
                if (val == "-" || val == "_" || val == " _" || (val.Contains("-") && val.Contains("_")))
                    {
                    result = false;
                }
            }
            return result;
        }

        private void progressBar_Click(object sender, EventArgs e)
        {
        }

        private void infoActionsLbl_Click(object sender, EventArgs e)
        {
        }
    }
}
