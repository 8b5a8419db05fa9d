/*
 * Imports the table 5, 6 and 7 data of a pfz archive, which is read as a zip with Ionic.Zip, into
 * three DataModel objects handed in by the caller. Picking an archive copies it into an import
 * folder on the current drive's root, extracts the three known XML entries into a subfolder and
 * enables the checkbox and group box of each table found. The import button then runs ImportData,
 * which reads each checked table's XML into a DataSet and inserts one model row per XML row,
 * showing counts and, for table 6, sums in the labels. A separate table 7 XML file with a
 * different layout, picked with button1, is imported when its own checkbox is set. The archive
 * readers depend on TempPathName, which only fileNameBtn_Click sets, so an archive must be picked
 * before those tables are imported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
namespace Talnovio.WC.Personifdoc
{
    public partial class ImportDataFromPFZForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Entry names searched for in the archive, compared without regard to case; the import
        /// methods open the extracted copies under these names.
        /// </summary>
        private string table5Name = "E04T05I.xml", table6Name = "E04T06I.xml", table7Name = "E04T07I.xml";
        private string ID_DOC;
        /// <summary>
        /// Appended directly to the drive root returned by Path.GetPathRoot, which already ends in
        /// a backslash, so it has no leading separator.
        /// </summary>
        private string pathImport = "_Talnovio\\Import";
        private string InitialDirectory = @"c:\";
        /// <summary>
        /// Empty until an archive is picked; it then holds the extraction folder, to which the
        /// three archive readers append a backslash and the table name.
        /// </summary>
        private string TempPathName = "";
        /// <summary>
        /// Pairs of description and pattern separated by '|'; FilterIndex 1 selects the first pair,
        /// so pfz files are shown first.
        /// </summary>
        private string FilterDirectory = "pfz files (*.pfz)|*.pfz|All files (*.*)|*.*";
        private string FileIsTrue = "Файл існує.";
        private string FileIsFalse = "Файл не існує.";
        /// <summary>
        /// Each of these starts with CRLF so that every appended value goes on a new line of the
        /// auto-sized info label.
        /// </summary>
        private string TextInfoAfterImport = "\r\n Імпортовано записів: ";
        private string TextInfoSUM_TOTAL = "\r\n SUM_TOTAL: ";
        private string TextInfoSUM_MAX = "\r\n SUM_MAX: ";
        private string TextInfoSUM_DIFF = "\r\n SUM_DIFF: ";
        private string TextInfoSUM_INS = "\r\n SUM_INS: ";
        private string TextInfoSUM_NARAH = "\r\n SUM_NARAH: ";
        /// <summary>
        /// Entry names as stored in the archive, folder part included, of the entries that matched
        /// a table name and were extracted.
        /// </summary>
        private List<string> listFiles = new List<string>();
        /// <summary>
        /// Models that receive the inserted rows; table 5 and table 7 rows take their
        /// ID_PERSONIFDOC from DMPFF05.IdMainTable.
        /// </summary>
        private DataModel DMPFF05;
        private DataModel DMPFF06;
        private DataModel DMPFF07;
        /// <summary>
        /// Only its month and year are used; they go into PERIOD_M and PERIOD_Y of every imported
        /// row.
        /// </summary>
        private DateTime periodReportDate;

        /// <summary>
        /// Builds only the controls; the models, document id and report period stay unset with this
        /// constructor.
        /// </summary>
        public ImportDataFromPFZForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the three models and the report period for the import methods that ImportData
        /// calls later.
        /// </summary>
        public ImportDataFromPFZForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_doc, DateTime dateReport ,ref DataModel dmPff05, ref DataModel dmPff06, ref DataModel dmPff07)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;

            ID_DOC = id_doc;
            DMPFF05 = dmPff05;
            DMPFF06 = dmPff06;
            DMPFF07 = dmPff07;
            periodReportDate = dateReport;
        }

        private void fileNameBtn_Click(object sender, EventArgs e)
        {
            // The reset runs before the dialog is shown, so the section states of the last archive
            // do not carry over to the new one.
            setDefaultValueForComponents();
            // Displays an OpenFileDialog so the user can select a file.
            Stream myStream = null;
            openFileDialog.InitialDirectory = InitialDirectory;
            openFileDialog.Filter = FilterDirectory;
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            // If the dialog is cancelled, listFiles keeps its old entries, and the loop below
            // enables the previous archive's tables again.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                listFiles.Clear();
                try
                {
                    // The stream only proves the file can be opened and is disposed by the using;
                    // the copy and the zip read below work from the path.
                    if ((myStream = openFileDialog.OpenFile()) != null)
                    {
                        using (myStream)
                        {
                            fileNameTxtBox.Text = openFileDialog.FileName;

                            // The copy and the extracted files go to a folder on the root of the
                            // drive holding the current directory, for example
                            // "C:\_Talnovio\Import".
                            string partPath = Path.GetPathRoot(Directory.GetCurrentDirectory());
                            // exitOrCreatePath reports a failure in a message box instead of
                            // throwing, so File.Copy would then throw into the catch below.
                            exitOrCreatePath(partPath + pathImport);
                            string fileName = partPath + pathImport + "\\" + Path.GetFileName(openFileDialog.FileName);
                            // Overwrite is on, so picking an archive with the same name again
                            // replaces the earlier copy.
                            File.Copy(openFileDialog.FileName, fileName, true);

                            // The subfolder takes the archive name without extension, so
                            // "report.pfz" is extracted into "...\Import\report".
                            TempPathName = partPath + pathImport + "\\" + Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                            exitOrCreatePath(TempPathName);

                            // The zip is read from the copy in the import folder, not from the
                            // file the user picked.
                            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(fileName))
                            {
                                foreach (ZipEntry e1 in zip)
                                {
                                    if (!e1.IsDirectory)
                                    {
                                        // Only the bare file name is compared, so a table file
                                        // stored inside a folder of the archive is still found.
                                        if (string.Equals(Path.GetFileName(e1.FileName), table5Name, StringComparison.CurrentCultureIgnoreCase) ||
                                            string.Equals(Path.GetFileName(e1.FileName), table6Name, StringComparison.CurrentCultureIgnoreCase) ||
                                            string.Equals(Path.GetFileName(e1.FileName), table7Name, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            // Only the bare file name of the entry is kept so
                                            // every file lands directly in the temp folder, where
                                            // the later table 5/6/7 reads look for it.
                                            string exportFilePath = partPath + pathImport + "\\" + Path.GetFileNameWithoutExtension(openFileDialog.FileName) + "\\" + Path.GetFileName(e1.FileName);
                                            // FileMode.Create truncates a file left by an earlier
                                            // extraction of the same archive name.
                                            using (Stream output = File.Open(exportFilePath, FileMode.Create, FileAccess.Write))
                                            {
                                                e1.Extract(output);
                                            }
                                            // listFiles is cleared each time an archive is picked,
                                            // so it holds only the current archive's names.
                                            listFiles.Add(e1.FileName);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An error ends the whole extraction; entries already extracted stay in
                    // listFiles and are still enabled by the loop below.
                    MessageBox.Show("Помилка: Не можливо прочитати файл. Error: " + ex.Message);
                }
            }

            // Turns on the checkbox, group box and "file exists" label of each table that was
            // extracted.
            foreach (var fileItem in listFiles)
            {
                // The bare name is upper-cased, so an entry "data/e04t05i.xml" becomes
                // "E04T05I.XML" and matches the first case.
                switch (Path.GetFileName(fileItem).ToUpper())
                {
                    case "E04T05I.XML":
                        tbl5ChBox.Checked = true;
                        tbl5ChBox.Enabled = true;
                        tbl5GBox.Enabled = true;
                        tbl5InfoLbl.Text = FileIsTrue;
                        break;
                    case "E04T06I.XML":
                        tbl6ChBox.Checked = true;
                        tbl6ChBox.Enabled = true;
                        tbl6GBox.Enabled = true;
                        tbl6InfoLbl.Text = FileIsTrue;
                        break;
                    case "E04T07I.XML":
                        tbl7ChBox.Checked = true;
                        tbl7ChBox.Enabled = true;
                        tbl7GBox.Enabled = true;
                        tbl7InfoLbl.Text = FileIsTrue;
                        break;
                    default:
                        break;
                }
            }

            // Enabled even when no table file was found; ImportData then skips every unchecked
            // section.
            importBtn.Enabled = true;
        }

        /// <summary>
        /// Returns all three table sections to the unchecked, disabled "file does not exist" state;
        /// the XML table 7 controls are not touched.
        /// </summary>
        private void setDefaultValueForComponents()
        {
            tbl5ChBox.Checked = false;
            tbl5ChBox.Enabled = false;
            tbl5GBox.Enabled = false;
            tbl5InfoLbl.Text = FileIsFalse;
            tbl6ChBox.Checked = false;
            tbl6ChBox.Enabled = false;
            tbl6GBox.Enabled = false;
            tbl6InfoLbl.Text = FileIsFalse;
            tbl7ChBox.Checked = false;
            tbl7ChBox.Enabled = false;
            tbl7GBox.Enabled = false;
            tbl7InfoLbl.Text = FileIsFalse;
        }

        /// <summary>
        /// Creates the folder when missing, with any missing parent folders; an error is shown in a
        /// message box and not rethrown, so the caller carries on.
        /// </summary>
        private static void exitOrCreatePath(string pathName)
        {
            if (!Directory.Exists(pathName))
            {
                try
                {
                    Directory.CreateDirectory(pathName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Помилка: Відсутній каталог: " + pathName + ". Error: " + ex.Message);
                }
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Выполняет импорт данных в базу
        /// </summary>
        private void ImportData()
        {
            // Nothing in this class enables fileNameBtn again, and importBtn is enabled only from
            // fileNameBtn_Click, so these buttons run one import per form instance.
            fileNameBtn.Enabled = false;
            importBtn.Enabled = false;
            // Sections run in the order 5, 6, 7, then XML table 7; an exception in one of them
            // leaves the labels of the earlier sections already updated.
            if (tbl5ChBox.Checked)
            {
                tbl5InfoLbl.Text += TextInfoAfterImport;
                tbl5InfoLbl.Text += importTable5().ToString();
                tbl5OkPict.Visible = true;
            }
            if (tbl6ChBox.Checked)
            {
                TotalSumTable6 sumTbl6 = new TotalSumTable6();
                sumTbl6 = importTable6();
                tbl6InfoLbl.Text += TextInfoAfterImport;
                tbl6InfoLbl.Text += sumTbl6.countRec;
                tbl6InfoLbl.Text += TextInfoSUM_TOTAL;
                // "0.00" gives two decimals in the current culture, so a sum of 1234.5 shows as
                // "1234.50", or with a comma where the culture uses one.
                tbl6InfoLbl.Text += sumTbl6.SUM_TOTAL.ToString("0.00");
                tbl6InfoLbl.Text += TextInfoSUM_MAX;
                tbl6InfoLbl.Text += sumTbl6.SUM_MAX.ToString("0.00");
                tbl6InfoLbl.Text += TextInfoSUM_DIFF;
                tbl6InfoLbl.Text += sumTbl6.SUM_DIFF.ToString("0.00");
                tbl6InfoLbl.Text += TextInfoSUM_INS;
                tbl6InfoLbl.Text += sumTbl6.SUM_INS.ToString("0.00");
                tbl6InfoLbl.Text += TextInfoSUM_NARAH;
                tbl6InfoLbl.Text += sumTbl6.SUM_NARAH.ToString("0.00");
                tbl6OkPict.Visible = true;

            }
            if (tbl7ChBox.Checked)
            {
                tbl7InfoLbl.Text += TextInfoAfterImport;
                tbl7InfoLbl.Text += importTable7().ToString();
                tbl7OkPict.Visible = true;
            }
            // Independent of the archive: the path comes from xml7_FileNameTxtBox, which can be
            // typed or filled by button1.
            if (tbl7_XML_ChBox.Checked)
            {
                // The count is appended to the label text, not put in place of it.
                xml7_FileNameLbl.Text += ". Імпортовано записів :" + importTable7(xml7_FileNameTxtBox.Text).ToString();
            }
        }

        /// <summary>
        /// Выполняет импорт данных в Таблицу 7 для XML-формата
        /// </summary>
        /// <param name="fileName"> Путь для XMl-файла</param>
        private int importTable7(string fileName)
        {
            // Reads the T1RXXXXG7S, T1RXXXXG15S and T1RXXXXG16D tables from one file and joins
            // their rows on the RowNum column; the DataSet string indexer returns null for a
            // missing table name, so Select on it would then throw.
            DataSet dataXML = new DataSet();
            int recordCount = 0;

            dataXML.ReadXml(fileName);
            foreach (DataRow xmlRow in dataXML.Tables["T1RXXXXG7S"].Select())
            {
                // Doubling single quotes keeps a quote inside RowNum from ending the string
                // literal in the Select filter expressions below.
                string rowNumFilter = xmlRow["RowNum"].ToString().Replace("'", "''");
                // A row with no RowNum match in T1RXXXXG15S or T1RXXXXG16D is skipped.
                if (dataXML.Tables["T1RXXXXG15S"].Select("RowNum = '" + rowNumFilter + "' ").Length == 0 ||
                    dataXML.Tables["T1RXXXXG16D"].Select("RowNum = '" + rowNumFilter + "' ").Length == 0)
                    continue;
                // InsertEmptyRow returns the index of the new row, and getRow gives the DataRow
                // whose columns are filled in below.
                int nRow = DMPFF07.InsertEmptyRow();
                DataRow dRow = DMPFF07.getRow(nRow);
                // Only NUMIDENT, NUM_NAK and DT_NAK come from the XML; the other columns get fixed
                // values.
                dRow["ID_PERSONIFDOC"] = DMPFF05.IdMainTable;
                dRow["UKR_GROMAD"] = "1";
                dRow["NUMIDENT"] = xmlRow["T1RXXXXG7S_Text"];
                dRow["FLN"] = "1";
                dRow["NM"] = "2";
                dRow["FTN"] = "3";
                dRow["C_PID"] = "4";
                dRow["START_DT"] = 1;
                dRow["START_DT"] = 31;
                dRow["DAYS"] = 1;
                dRow["HH"] = 0;
                dRow["MM"] = 0;
                dRow["NORMA"] = 0;
                // Rows in the XML tables are matched by their RowNum value. Rows without a match
                // were skipped above, so indexing [0] finds a row.
                dRow["NUM_NAK"] = dataXML.Tables["T1RXXXXG15S"].Select("RowNum = '" + rowNumFilter + "' ")[0]["T1RXXXXG15S_Text"].ToString();                
                string partDate = dataXML.Tables["T1RXXXXG16D"].Select("RowNum = '" + rowNumFilter + "' ")[0]["T1RXXXXG16D_Text"].ToString();
                // The first eight characters are regrouped as two, two and four, joined by points,
                // so "12345678" becomes "12.34.5678"; a value shorter than eight characters throws
                // IndexOutOfRangeException.
                partDate = partDate[0] + "" + partDate[1] + "." + partDate[2] + partDate[3] + "." + partDate[4] + partDate[5] + partDate[6] + partDate[7];
                DateTime tmpDate;
                // Parsed with the current culture; on failure tmpDate is DateTime.MinValue, and
                // that date is written into DT_NAK.
                DateTime.TryParse(partDate, out tmpDate);
                dRow["DT_NAK"] = tmpDate.ToShortDateString();
                dRow["SEAZON"] = 1;
                dRow["PERIOD_M"] = periodReportDate.Month;
                dRow["PERIOD_Y"] = periodReportDate.Year;
                // ROWNUM counts only inserted rows from 0 up, so skipped XML rows leave no gaps.
                dRow["ROWNUM"] = recordCount;
                dRow["USER_ID"] = "1";
                dRow["MODEL_ID"] = "1";
                // The insert and ApplyChanges are called after every row rather than once at the
                // end of the loop.
                DMPFF07.UpdateData(UpdateType.INSERT);
                DMPFF07.ApplyChanges();
                recordCount += 1;
            }

            return recordCount;
        }

        /// <summary>
        /// Выполняет импорт данных в Таблицу 7
        /// </summary>
        private int importTable7()
        {
            // Reads the archive's table 7 file, whose rows sit in the "ROW" table, and copies each
            // column's value unchanged.
            DataSet dataXML = new DataSet();
            int recordCount = 0;

            dataXML.ReadXml(TempPathName + "\\" + table7Name);
            foreach (DataRow xmlRow in dataXML.Tables["ROW"].Select())
            {
                int nRow = DMPFF07.InsertEmptyRow();
                DataRow dRow = DMPFF07.getRow(nRow);
                dRow["ID_PERSONIFDOC"] = DMPFF05.IdMainTable;
                dRow["UKR_GROMAD"] = xmlRow["UKR_GROMAD"];
                dRow["NUMIDENT"] = xmlRow["NUMIDENT"];
                // The XML column LN is stored in the model column FLN; the same mapping is used
                // for tables 5 and 6.
                dRow["FLN"] = xmlRow["LN"];
                dRow["NM"] = xmlRow["NM"];
                dRow["FTN"] = xmlRow["FTN"];
                dRow["C_PID"] = xmlRow["C_PID"];
                dRow["START_DT"] = xmlRow["START_DT"];
                dRow["STOP_DT"] = xmlRow["STOP_DT"];
                dRow["DAYS"] = xmlRow["DAYS"];
                dRow["HH"] = xmlRow["HH"];
                dRow["MM"] = xmlRow["MM"];
                dRow["NORMA"] = xmlRow["NORMA"];
                dRow["NUM_NAK"] = xmlRow["NUM_NAK"];
                dRow["SEAZON"] = xmlRow["SEAZON"];
                dRow["PERIOD_M"] = periodReportDate.Month;
                dRow["PERIOD_Y"] = periodReportDate.Year;
                dRow["ROWNUM"] = recordCount;
                dRow["USER_ID"] = "1";
                dRow["MODEL_ID"] = "1";
                DMPFF07.UpdateData(UpdateType.INSERT);
                DMPFF07.ApplyChanges();
                recordCount += 1;
            }

            return recordCount;
        }

        /// <summary>
        /// Выполняет импорт данных в Таблицу 6
        /// </summary>
        private TotalSumTable6 importTable6()
        {
            // Besides inserting the rows, adds up the five money columns and returns them with the
            // row count for the table 6 label.
            DataSet dataXML = new DataSet();
            int recordCount = 0;
            double sum_total = 0, sum_max = 0, sum_diff = 0, sum_ins = 0, sum_narah = 0;

            dataXML.ReadXml(TempPathName + "\\" + table6Name);
            foreach (DataRow xmlRow in dataXML.Tables["ROW"].Select())
            {
                double tmpSum = 0;
                int nRow = DMPFF06.InsertEmptyRow();
                DataRow dRow = DMPFF06.getRow(nRow);
                dRow["ID_PERSONIFDOC"] = DMPFF06.IdMainTable;
                dRow["UKR_GROMAD"] = xmlRow["UKR_GROMAD"];
                dRow["ST"] = xmlRow["ST"];
                dRow["NUMIDENT"] = xmlRow["NUMIDENT"];
                dRow["ZO"] = xmlRow["ZO"];
                dRow["PAY_TP"] = xmlRow["PAY_TP"];
                dRow["PAY_MNTH"] = xmlRow["PAY_MNTH"];
                dRow["PAY_YEAR"] = xmlRow["PAY_YEAR"];
                dRow["FLN"] = xmlRow["LN"];
                dRow["NM"] = xmlRow["NM"];
                dRow["FTN"] = xmlRow["FTN"];
                dRow["KD_NP"] = xmlRow["KD_NP"];
                dRow["KD_NZP"] = xmlRow["KD_NZP"];
                dRow["KD_PTV"] = xmlRow["KD_PTV"];
                // A comma is swapped for a point and the number is parsed with the invariant
                // culture. If parsing fails, tmpSum is 0: the row is stored
                // with 0 and adds nothing to the total.
                double.TryParse(xmlRow["SUM_TOTAL"].ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out tmpSum);
                sum_total += tmpSum;
                // double.ToString uses the current culture, so the stored text can again hold a
                // comma as decimal separator.
                dRow["SUM_TOTAL"] = tmpSum.ToString();
                tmpSum = 0;
                double.TryParse(xmlRow["SUM_MAX"].ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out tmpSum);
                sum_max += tmpSum;
                dRow["SUM_MAX"] = tmpSum.ToString();
                tmpSum = 0;
                double.TryParse(xmlRow["SUM_DIFF"].ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out tmpSum);
                sum_diff += tmpSum;
                // The XML SUM_DIFF value is stored in the model column SUM_DIF.
                dRow["SUM_DIF"] = tmpSum.ToString();
                tmpSum = 0;
                double.TryParse(xmlRow["SUM_INS"].ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out tmpSum);
                sum_ins += tmpSum;
                dRow["SUM_INS"] = tmpSum.ToString();
                tmpSum = 0;
                double.TryParse(xmlRow["SUM_NARAH"].ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out tmpSum);
                sum_narah += tmpSum;
                // The XML SUM_NARAH value is stored in SUM_FZP_ESV, and XML NRM goes to WRM below.
                dRow["SUM_FZP_ESV"] = tmpSum.ToString();
                dRow["OTK"] = xmlRow["OTK"];
                dRow["EXP"] = xmlRow["EXP"];
                dRow["WRM"] = xmlRow["NRM"];
                dRow["PERIOD_M"] = periodReportDate.Month;
                dRow["PERIOD_Y"] = periodReportDate.Year;
                dRow["ROWNUM"] = recordCount;
                dRow["USER_ID"] = "1";
                dRow["MODEL_ID"] = "1";
                DMPFF06.UpdateData(UpdateType.INSERT);
                DMPFF06.ApplyChanges();
                recordCount += 1;
            }
            // The totals include a 0 for every value that failed to parse.
            TotalSumTable6 TSTbl6 = new TotalSumTable6();
            TSTbl6.countRec = recordCount;
            TSTbl6.SUM_TOTAL = sum_total;
            TSTbl6.SUM_MAX = sum_max;
            TSTbl6.SUM_DIFF = sum_diff;
            TSTbl6.SUM_INS = sum_ins;
            TSTbl6.SUM_NARAH = sum_narah;
            return TSTbl6;
        }

        /// <summary>
        /// Выполняет импорт данных в Таблицу 5
        /// </summary>
        private int importTable5()
        {
            // Reads the archive's table 5 file from its "ROW" table and inserts one DMPFF05 row
            // per XML row, returning the number inserted.
            DataSet dataXML = new DataSet();
            int recordCount = 0;

            dataXML.ReadXml(TempPathName + "\\" + table5Name);
            foreach (DataRow xmlRow in dataXML.Tables["ROW"].Select())
            {
                int nRow = DMPFF05.InsertEmptyRow();
                DataRow dRow = DMPFF05.getRow(nRow);
                dRow["ID_PERSONIFDOC"] = DMPFF05.IdMainTable;
                dRow["UKR_GROMAD"] = xmlRow["UKR_GROMAD"];
                dRow["ZO"] = xmlRow["ZO"];
                dRow["NUMIDENT"] = xmlRow["NUMIDENT"];
                dRow["FLN"] = xmlRow["LN"];
                dRow["NM"] = xmlRow["NM"];
                dRow["FTN"] = xmlRow["FTN"];
                dRow["START_DT"] = xmlRow["START_DT"];
                dRow["END_DT"] = xmlRow["END_DT"];
                dRow["NRM_DT"] = xmlRow["NRM_DT"];
                dRow["PID_ZV"] = xmlRow["PID_ZV"];
                dRow["PERIOD_M"] = periodReportDate.Month;
                dRow["PERIOD_Y"] = periodReportDate.Year;
                dRow["ROWNUM"] = recordCount;
                dRow["USER_ID"] = "1";
                dRow["MODEL_ID"] = "1";
                DMPFF05.UpdateData(UpdateType.INSERT);
                DMPFF05.ApplyChanges();
                recordCount += 1;
            }

            return recordCount;
        }

        private void importBtn_Click(object sender, EventArgs e)
        {
            ImportData();
        }

        /// <summary>
        /// Shares the dialog and its pfz-first filter with the archive picker, so an XML file is
        /// picked through the "All files" entry; it only stores the path and opens nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Displays an OpenFileDialog so the user can select a file.
            Stream myStream = null;
            openFileDialog.InitialDirectory = InitialDirectory;
            openFileDialog.Filter = FilterDirectory;
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The path is read only when ImportData runs with tbl7_XML_ChBox checked.
                    xml7_FileNameTxtBox.Text = openFileDialog.FileName;
                }
                catch { }
            }
        }
    }
}
