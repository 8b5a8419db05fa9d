/*
 * Turns one date's rows of a payroll journal table into an Excel workbook of memorial order No. 5,
 * with one sheet per finance source and a final sheet for all sources together. createReport first
 * reads the distinct sources that pass the department and source filters. It then loads one
 * grouped table of operation sums per source, plus one total table across the listed sources, and
 * collects them in a DataSet whose table names carry each source id. createXLSFile builds shared
 * styles and page settings, and createSheetsForSources draws each sheet, reading the source id
 * back out of the table name and the organisation details from the PROPS table. Each database read
 * asks managerConnection for a new connection. Identifiers and the journal name pass through
 * toSqlId and toSqlName before they are spliced into SQL text, while the date and the single
 * source id are sent as parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections;
using System.Globalization;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.SimpleReport;
using SpreadsheetLight;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Windows.Forms;
using Talnovio.SystemFunctions;
using FirebirdSql.Data.FirebirdClient;


namespace Talnovio.WC.Reports.MO5_XLS
{
    /// <summary>
    /// Builds the MO-5 report for one journal and date; an instance keeps the connection manager
    /// and the options of the last createReport call.
    /// </summary>
    class MO5Report
    {
         /// <summary>
         /// Source of a new database connection for every query this class runs.
         /// </summary>
         private ManagerConnectionSystem managerConnection;
        
        ///// <summary>
        ///// Настроечные параметры отчета, передача между окнами
        ///// </summary>
        private OptionsReport optionsReport;

        /// <summary>
        /// Keeps the connection manager; no database work happens until createReport is called.
        /// </summary>
        public MO5Report(ManagerConnectionSystem conncetion)
        {
            managerConnection = conncetion;
        }

        /// <summary>
        /// Runs the whole report in a fixed order: sources first, then the per-source tables, then
        /// the total table, then the workbook. fileName receives the full path built in
        /// createXLSFile, which is set even when saving fails.
        /// </summary>
        public void createReport(DateTime datecalc, string journal, OptionsReport optionsR, out string fileName)
        {
            optionsReport = optionsR;
            fileName = string.Empty;   
            //формируем набор таблиц для вывода: по одной на каждый источник финансирования и итоговую
            DataSet resultDataSetForReport = new DataSet();
            // Running table index; it makes every DataSet table name unique, and the DataSet
            // refuses to hold two tables with the same name.
            int count = 0;

            //выбираем из журнал за указанную дату уникальные источники финансирования
            List<SourceFinance> listSources = getFinanceForReportl(datecalc, journal, optionsReport.departmantsFilterList, optionsReport.sourcesFilterList);
                       
            //получим структуру таблицы отчета
            DataTable dtForData1TableMO5 = getStructureTableForData1TableMO5();
            // Organisation details are read once and shared by every sheet; the sheet builder
            // reads its first row, so PROPS is expected to hold at least one row.
            DataTable dtPropsClaster = getPropsForOrganization();

            // Sources arrive ordered by code, so the per-source sheets come out in code order.
            foreach (SourceFinance src in listSources)
            {
                // A journal row with no source gives an entry with an empty id; its rows cannot be
                // selected by source, so it gets no sheet.
                if (string.IsNullOrEmpty(src.id))
                    continue;
                // Only the department filter is applied here, because the source filter is already
                // carried by the id of each listed source.
                DataTable resultReportDataTbl = getCalcInJournal(datecalc, journal, src.id, optionsReport.departmantsFilterList);

                count++;
                // Name format is resultReportDataTable_<index>_<sourceId>; splitting on '_' and
                // taking item 2 gives the id back, e.g. index 2 and id 15 give
                // "resultReportDataTable_2_15", and the split gives "15".
                resultReportDataTbl.TableName = "resultReportDataTable_" + count + "_" + src.id;
                resultDataSetForReport.Tables.Add(resultReportDataTbl);
            }

            // добавляем итоговую таблицу по всем источниам 
            DataTable resultReportDataTblAllSources = getCalcInJournalForAllSource(datecalc, journal, listSources, optionsReport.departmantsFilterList);
            count++;
            // The id "-1" marks the total table; createSheetsForSources, getCodeSourceFromId and
            // getNameSourceFromId test for this exact text to choose the "all sources" labels.
            resultReportDataTblAllSources.TableName = "resultReportDataTable_" + count + "_-1";
            resultDataSetForReport.Tables.Add(resultReportDataTblAllSources);

            // Tables are drawn in the order they were added, so the total sheet is always the last
            // sheet in the workbook.
            createXLSFile(optionsReport.pathForExport, datecalc, resultDataSetForReport, dtPropsClaster, listSources, optionsReport, out fileName);
        }

        //получим структуру таблицы отчета
        private DataTable getStructureTableForData1TableMO5()
        {
            DataTable dtForData1Table = new DataTable("JOURNALCALC_MO5");
            dtForData1Table.Columns.Add("ID_SOURS", typeof(string)); //закодированные источники для выходной таблицы
            dtForData1Table.Columns.Add("ID_HOSOPER", typeof(string));
            dtForData1Table.Columns.Add("NAMESOURCE", typeof(string));

            dtForData1Table.Columns.Add("CODESOURCE", typeof(string));
            dtForData1Table.Columns.Add("NAMEHOSOPERATIONS", typeof(string));
            dtForData1Table.Columns.Add("BSD", typeof(string));

            dtForData1Table.Columns.Add("BSDSUB", typeof(string));
            dtForData1Table.Columns.Add("BSK", typeof(string));
            dtForData1Table.Columns.Add("BSKSUB", typeof(string));

            dtForData1Table.Columns.Add("SUM", typeof(Double));
            dtForData1Table.Columns.Add("VACANTIONDAYS", typeof(int)); //количество дней отпуска
            dtForData1Table.Columns.Add("SICKDAYS", typeof(int)); //количество больничных

            dtForData1Table.Columns.Add("BEGIN_BALANCE", typeof(Double));

            return dtForData1Table;
        }

        /// <summary>
        /// свойства организации
        /// </summary>
        /// <returns></returns>
        private DataTable getPropsForOrganization()
        {
            FbConnection LinkDb;                 // переменная подключения к базе данных
            ParamValues input;

            ArrayList localList = new ArrayList();
            // The list passed by reference is a scratch argument required by the connection
            // manager; nothing here reads it afterwards.
            LinkDb = managerConnection.getNewConnection(ref localList);
            input = new ParamValues();

            FbDataReader reader = null;
            // Loads every column of PROPS; the sheet builder later reads NAMEORG, EDRPOU, NAMEB
            // and DOLGNOSTB from the first row.
            DataModel.configReaderForSelect(LinkDb, "select * from PROPS", ref input, out reader);
            DataTable resultTable = new DataTable("PROPS");
            // If no reader was produced, an empty PROPS table is returned, and it has no row 0 for
            // the sheet builder to read.
            if (!(reader == null))
            {
                resultTable.Load(reader);
                reader.Close();
            }
            return resultTable;
        }

        /// <summary>
        /// Returns one row per source and operation pair, holding the summed amount for the date,
        /// restricted to the given departments when that list is not empty. The column names come
        /// from the query, and the sheet builder reads NAMEHOSOPERATIONS, BSD, BSDSUB, BSK, BSKSUB
        /// and SUM from them.
        /// </summary>
        private DataTable getCalcInJournal(DateTime dateCalc, string journal, string id_source,  List<string> departmantsLits)
        {
            DataTable resultDataTable = new DataTable();

            ParamValues paramValues = new ParamValues();
            ParamValueInfo dateF = new ParamValueInfo("DATE", 0, dateCalc.ToShortDateString());
            paramValues.Add("DATER", dateF);

            // The source id is bound as an INTEGER parameter here, not spliced into the SQL text.
            ParamValueInfo idSource = new ParamValueInfo("INTEGER", 0, id_source);
            paramValues.Add("ID_SOURCEFINANCE", idSource);
            

            ArrayList localList = new ArrayList();
            FbConnection dboConnection = new FbConnection();
            dboConnection = managerConnection.getNewConnection(ref localList);

            //формируем запрос
            StringBuilder sqlString = getSqlForSeletcCalc(journal, departmantsLits);
            FbDataReader reader;

            // When the reader cannot be set up, the table stays empty, and the sheet then shows
            // only the header and a zero total.
            if (DataModel.configReaderForSelect(dboConnection, sqlString.ToString(), ref paramValues, out reader))
            {               
                resultDataTable.Load(reader);
                reader.Close();
            }
            // Closing the connection and then clearing its pool releases the physical connection,
            // so the next query starts a fresh one.
            dboConnection.Close();
            FbConnection.ClearPool(dboConnection);

            return resultDataTable;
        }

        private StringBuilder getSqlForSeletcCalc(string journal,  List<string> departmantsLits)
        {
            StringBuilder sqlString = new StringBuilder();

            // The sum column is left unaliased, and the sheet builder reads it as SUM, so an alias
            // would have to keep that name.
            sqlString.Append(" select j.id_sours, j.id_hozoper, sf.namesource, sf.codesource, ho.namehosoperations, ");
            sqlString.Append(" ho.bsd, ho.bsdsub, ho.bsk, ho.bsksub,  sum(j.s) ");
            // The journal table name cannot be a parameter, so it is cleaned by toSqlName and
            // inserted as text.
            sqlString.Append(" from " + toSqlName(journal) + " j ");
            sqlString.Append(" left join sourcefinance sf on sf.id_sourcefinance=j.id_sours ");
            sqlString.Append(" left join hosoperations ho on ho.id_hosoperations=j.id_hozoper ");
            sqlString.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            sqlString.Append(" left join departmants d on d.id_departmants=s.id_departmants ");
            // Left joins keep journal rows whose source or operation has no match, but the
            // department filter below drops rows whose employee has no department, because a null
            // department is not in any list.
            sqlString.Append(" where j.dater=@DATER  and j.id_sours=@ID_SOURCEFINANCE ");

            // An empty department list means no department filter at all.
            if (departmantsLits.Count > 0)
            {
                string id_departmant = "";
                foreach (string dep in departmantsLits)
                {
                    id_departmant = id_departmant + toSqlId(dep) + " ,";
                }
                // Every id is followed by " ,", and removing the last character leaves only a
                // trailing space; e.g. ["5","x"] becomes "5 ,null ," and then "5 ,null ", so the
                // filter is in (5, null), which matches department 5 only.
                id_departmant = id_departmant.Remove(id_departmant.Length - 1, 1);
                sqlString.Append(" and (d.id_departmants in (" + id_departmant + ")) ");
            }

            // Grouping on every selected non-aggregate column gives one summed row per source and
            // operation.
            sqlString.Append(" group by j.id_sours, j.id_hozoper, sf.namesource, sf.codesource, ho.namehosoperations, ");
            sqlString.Append(" ho.bsd, ho.bsdsub, ho.bsk, ho.bsksub ");
            // Debit and credit accounts are sorted in descending order, which sets the order of
            // the numbered rows on the sheet.
            sqlString.Append(" order by sf.codesource, ho.bsd desc, ho.bsdsub desc, ho.bsk desc, ho.bsksub desc ");

            return sqlString;
        }

        /// <summary>
        /// Same shape as getCalcInJournal, but without a source parameter: the list of sources goes
        /// into the SQL text instead, so one row per operation sums across all of them.
        /// </summary>
        private DataTable getCalcInJournalForAllSource(DateTime dateCalc, string journal, List<SourceFinance> sourcesList, List<string> departmantsList)
        {
            // Stays empty if the reader cannot be set up; the total sheet then shows a zero total.
            DataTable resultDataTable = new DataTable();

            ParamValues paramValues = new ParamValues();
            ParamValueInfo dateF = new ParamValueInfo("DATE", 0, dateCalc.ToShortDateString());
            paramValues.Add("DATER", dateF);

            ArrayList localList = new ArrayList();
            FbConnection dboConnection = new FbConnection();
            dboConnection = managerConnection.getNewConnection(ref localList);

            //формируем запрос
            StringBuilder sqlString = getSqlForSeletcCalcForAllSource(journal, sourcesList, departmantsList);
            FbDataReader reader;

            // Only @DATER is bound here; the source and department ids are already inside the
            // query text.
            if (DataModel.configReaderForSelect(dboConnection, sqlString.ToString(), ref paramValues, out reader))
            {
                resultDataTable.Load(reader);
                reader.Close();
            }
            dboConnection.Close();
            FbConnection.ClearPool(dboConnection);

            return resultDataTable;
        }

        /// <summary>
        /// Builds the all-sources query; its grouping and sort drop the source columns so that
        /// equal operations from different sources merge into one row.
        /// </summary>
        private StringBuilder getSqlForSeletcCalcForAllSource(string journal, List<SourceFinance> sourcesList, List<string> departmantsLits)
        {
            StringBuilder sqlString = new StringBuilder();

            // The result has no source columns, so the total sheet reads only the operation name,
            // the accounts and SUM.
            sqlString.Append(" select ho.namehosoperations, ");
            sqlString.Append(" ho.bsd, ho.bsdsub, ho.bsk, ho.bsksub,  sum(j.s) ");
            sqlString.Append(" from " + toSqlName(journal) + " j ");
            sqlString.Append(" left join sourcefinance sf on sf.id_sourcefinance=j.id_sours ");
            sqlString.Append(" left join hosoperations ho on ho.id_hosoperations=j.id_hozoper ");
            sqlString.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            sqlString.Append(" left join departmants d on d.id_departmants=s.id_departmants ");
            sqlString.Append(" where j.dater=@DATER  ");

            // An empty source list means no chosen source is in the journal for the date, so the
            // total sheet then counts none.
            if (sourcesList.Count == 0)
            {
                sqlString.Append(" and (1=0) ");
            }
            else
            {
                // Builds an IN list from the listed ids; as in the department list, a non-numeric
                // or empty id becomes null and matches nothing.
                string id_source = "";
                foreach (SourceFinance sf in sourcesList)
                {
                    id_source = id_source + toSqlId(sf.id) + " ,";
                }
                // Drops the final comma, leaving a trailing space, e.g. "3 ,9 ," becomes "3 ,9 ".
                id_source = id_source.Remove(id_source.Length - 1, 1);
                sqlString.Append(" and (j.id_sours in (" + id_source + ")) ");
            }

            if (departmantsLits.Count > 0)
            {
                string id_departmant = "";
                foreach (string dep in departmantsLits)
                {
                    id_departmant = id_departmant + toSqlId(dep) + " ,";
                }
                id_departmant = id_departmant.Remove(id_departmant.Length - 1, 1);
                sqlString.Append(" and (d.id_departmants in (" + id_departmant + ")) ");
            }

            // Grouping leaves out the source, so amounts for the same operation and accounts from
            // several sources are added together.
            sqlString.Append(" group by ho.namehosoperations, ");
            sqlString.Append(" ho.bsd, ho.bsdsub, ho.bsk, ho.bsksub ");
            sqlString.Append(" order by ho.bsd desc, ho.bsdsub desc, ho.bsk desc, ho.bsksub desc ");

            return sqlString;
        }

        /// <summary>
        /// Creates the workbook, adds one sheet per table in resultDataSet, and saves it as an
        /// .xlsx file in pathName. It returns false when saving throws; _fileName is set in either
        /// case.
        /// </summary>
        private bool createXLSFile(String pathName, DateTime datecalc, DataSet resultDataSet, DataTable dtProps, 
            List<SourceFinance> sourcesForReportList, OptionsReport optionsProg, out string _fileName)
        {
            bool res = true;

            // All the styles below belong to this document object and are passed on to every
            // sheet, so they are built once per workbook.
            SLDocument sl = new SLDocument();
            SLStyle style_header;
            style_header = sl.CreateStyle();
            style_header.SetFont("Times New Roman", 12);
            style_header.SetFontBold(true);
            style_header.Border.SetLeftBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header.Border.SetBottomBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header.Border.SetRightBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header.Border.SetTopBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header.Alignment.Vertical = VerticalAlignmentValues.Center;
            style_header.Alignment.Horizontal = HorizontalAlignmentValues.Center;
            style_header.SetWrapText(true);

            SLStyle style_header_name_nu;
            style_header_name_nu = sl.CreateStyle();
            style_header_name_nu.SetFont("Times New Roman", 10);
            style_header_name_nu.SetFontBold(true);
            style_header_name_nu.Border.SetLeftBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header_name_nu.Border.SetBottomBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header_name_nu.Border.SetRightBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header_name_nu.Border.SetTopBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_header_name_nu.Alignment.Vertical = VerticalAlignmentValues.Center;
            style_header_name_nu.Alignment.Horizontal = HorizontalAlignmentValues.Center;
            style_header_name_nu.SetWrapText(true);


            SLStyle style_footer;
            style_footer = sl.CreateStyle();
            style_footer.SetFont("Times New Roman", 12);
            style_footer.SetFontBold(true);
            style_footer.Alignment.Vertical = VerticalAlignmentValues.Center;
            style_footer.Alignment.Horizontal = HorizontalAlignmentValues.Left;
            style_footer.SetWrapText(true);

            SLStyle style_footer_2;
            style_footer_2 = sl.CreateStyle();
            style_footer_2.SetFont("Times New Roman", 8);
            style_footer_2.SetFontBold(true);
            style_footer_2.Alignment.Vertical = VerticalAlignmentValues.Center;
            style_footer_2.Alignment.Horizontal = HorizontalAlignmentValues.Left;
            style_footer_2.SetWrapText(true);

            SLStyle style_data_table;
            style_data_table = sl.CreateStyle();
            style_data_table.SetFont("Times New Roman", 14);
            style_data_table.Border.SetLeftBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table.Border.SetBottomBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table.Border.SetRightBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table.Border.SetTopBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table.Alignment.Vertical = VerticalAlignmentValues.Center;
            style_data_table.Alignment.Horizontal = HorizontalAlignmentValues.Center;
            style_data_table.SetWrapText(true);

            SLStyle style_data_table2;
            style_data_table2 = sl.CreateStyle();
            style_data_table2.SetFont("Times New Roman", 12);
            style_data_table2.Border.SetLeftBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table2.Border.SetBottomBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table2.Border.SetRightBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table2.Border.SetTopBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table2.Alignment.Vertical = VerticalAlignmentValues.Center;
            style_data_table2.Alignment.Horizontal = HorizontalAlignmentValues.Right;
            style_data_table2.SetWrapText(true);

            SLStyle style_data_table_string;
            style_data_table_string = sl.CreateStyle();
            style_data_table_string.SetFont("Times New Roman", 12);
            style_data_table_string.Border.SetLeftBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table_string.Border.SetBottomBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table_string.Border.SetRightBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table_string.Border.SetTopBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table_string.Alignment.Vertical = VerticalAlignmentValues.Center;
            style_data_table_string.Alignment.Horizontal = HorizontalAlignmentValues.Left;
            style_data_table_string.SetWrapText(true);

            SLStyle style_data_table_string2;
            style_data_table_string2 = sl.CreateStyle();
            style_data_table_string2.SetFont("Times New Roman", 12);
            style_data_table_string2.Border.SetLeftBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table_string2.Border.SetBottomBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table_string2.Border.SetRightBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table_string2.Border.SetTopBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_data_table_string2.Alignment.Vertical = VerticalAlignmentValues.Center;
            style_data_table_string2.Alignment.Horizontal = HorizontalAlignmentValues.Center;
            style_data_table_string2.SetWrapText(true);

            SLStyle style_info_content;
            style_info_content = sl.CreateStyle();
            style_info_content.SetFont("Times New Roman", 14);
            style_info_content.Alignment.Vertical = VerticalAlignmentValues.Center;
            style_info_content.Alignment.Horizontal = HorizontalAlignmentValues.CenterContinuous;
            style_info_content.SetWrapText(true);

            SLStyle style_info_content_bold;
            style_info_content_bold = sl.CreateStyle();
            style_info_content_bold.SetFont("Times New Roman", 16);
            style_info_content_bold.Alignment.Vertical = VerticalAlignmentValues.Center;
            style_info_content_bold.Alignment.Horizontal = HorizontalAlignmentValues.CenterContinuous;
            style_info_content_bold.SetWrapText(true);
            style_info_content_bold.SetFontBold(true);

            SLStyle style_Date;
            style_Date = sl.CreateStyle();
            style_Date.FormatCode = "dd/mm/yyyy";

            SLStyle style_Double;
            style_Double = sl.CreateStyle();
            // Two decimal places for amounts; the cell keeps the full double value and only its
            // display is rounded.
            style_Double.FormatCode = "0.00";
            style_Double.SetFont("Times New Roman", 12);
            style_Double.Border.SetLeftBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_Double.Border.SetBottomBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_Double.Border.SetRightBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_Double.Border.SetTopBorder(BorderStyleValues.Medium, SLThemeColorIndexValues.Dark1Color);
            style_Double.Alignment.Vertical = VerticalAlignmentValues.Center;
            style_Double.Alignment.Horizontal = HorizontalAlignmentValues.Right;
            style_data_table_string.SetWrapText(true);

            SLStyle style_Data_Table;
            style_Data_Table = sl.CreateStyle();
            style_Data_Table.Alignment.Horizontal = HorizontalAlignmentValues.Left;

            SLStyle style_Info_Content;
            style_Info_Content = sl.CreateStyle();
            style_Info_Content.SetFont("Times New Roman", 10);

            // Workbook properties; the title uses the default ToString of the report date, which
            // includes the time part.
            sl.DocumentProperties.Creator = "Talnovio.Calc. Розрахунок заробітної плати.";
            sl.DocumentProperties.ContentStatus = "Secret";
            sl.DocumentProperties.Title = "МО-5 за " + datecalc.ToString();
            sl.DocumentProperties.Description = "МО-5";

            // One page setup object is shared by every sheet: A4 portrait, narrow margins, centred
            // horizontally.
            SLPageSettings objPageSettings = new SLPageSettings();
            objPageSettings.Orientation = OrientationValues.Portrait;
            objPageSettings.PaperSize = SLPaperSizeValues.A4Paper;
            objPageSettings.PrintHorizontalCentered = true;
            objPageSettings.SetNarrowMargins();
            objPageSettings.ScalePage(1, 100);

            //удаляем заглавный первый лист
            sl.SetPageSettings(objPageSettings, SLDocument.DefaultFirstSheetName);
            // The default first sheet is given the page settings and then deleted; the report
            // sheets are added after this.
            sl.DeleteWorksheet(SLDocument.DefaultFirstSheetName);

            // формируем листы по источникам финансирования
            foreach (DataTable dt in resultDataSet.Tables)
            {
                // Each table becomes its own sheet; the sheet builder works out the source from
                // the table's name, so the name format set in createReport must be kept.
                createSheetsForSources(datecalc, dt, dtProps, sourcesForReportList, optionsProg,
                    sl, style_header, style_header_name_nu, style_footer, style_footer_2, style_data_table, style_data_table2,
                    style_data_table_string, style_data_table_string2, style_info_content, style_info_content_bold, style_Double, objPageSettings);               
            }

            // сохраняем док
            string fileName = pathName + "\\МО-5_" + DateTime.Now.ToShortDateString().Replace('.', '_') + "_" + DateTime.Now.ToLongTimeString().Replace('.', '_').Replace(':', '_') + ".xlsx";
            // The caller gets the path before saving is tried. The name uses the current date and
            // time, with dots and colons replaced by underscores, because a colon is not allowed
            // in a Windows file name.
            _fileName = fileName;
            // Saving fails when the target file is locked, e.g. while it is open in another
            // program.
            try
            {
                sl.SaveAs(fileName);
            }
            catch
            {
                // The error is shown to the user and not rethrown; the only other signal is the
                // false return value.
                MessageBox.Show("Виникла помилка при збереженні файла! \n Можливо файл з такою назваю відкритий для редагування в MS Excel. \n Закрийте файл і повторіть експорт.", "Увага!!!");
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Draws one complete sheet: organisation and form header in rows 1 to 4, title in rows 6
        /// to 9, column headers in row 10, column numbers in row 11, data from row 12, then the
        /// total and the signature block.
        /// </summary>
        private void createSheetsForSources(DateTime datecalc, DataTable dt, DataTable dtProps, List<SourceFinance> sourcesForReportList, OptionsReport optionsProg,
            SLDocument sl, SLStyle style_header, SLStyle style_header_name_nu, SLStyle style_footer, SLStyle style_footer_2, SLStyle style_data_table, SLStyle style_data_table2,
            SLStyle style_data_table_string, SLStyle style_data_table_string2,
            SLStyle style_info_content, SLStyle style_info_content_bold, SLStyle styleDouble, SLPageSettings slPageSettings)
        {
            // Sets the width of the merged title rows: count_column + count_row - 2 is 7 + 0 - 2 =
            // 5, which covers the five table columns.
            int count_column = 7;
            //формируем имя листа - статья
            string nameSheet = "_Стаття_" + getCodeSourceFromId(dt.TableName.Split('_')[2], sourcesForReportList);
            // The sheet name is "_Стаття_" followed by the source code, or "за_всіма" for the
            // total table. After this call, the cell writes below go to the newly added sheet.
            sl.AddWorksheet(nameSheet);
            sl.SetPageSettings(slPageSettings, nameSheet);
            int count_row = 0;

            // Organisation name from the first PROPS row, merged over columns 1 to 3; the style
            // range reaches column 4.
            sl.MergeWorksheetCells(1, 1, 1, 3);
            sl.SetCellValue(1, 1, dtProps.Rows[0]["NAMEORG"].ToString());
            sl.SetCellStyle(1, 1, 1, 4, style_footer);

            sl.MergeWorksheetCells(2, 1, 2, 2);
            sl.SetCellValue(2, 1, "Код ЄДРПОУ: " + dtProps.Rows[0]["EDRPOU"].ToString());
            sl.SetCellStyle(2, 1, 2, 2, style_footer);

            // The form caption block fills rows 1 to 4 of columns 4 and 5, each row merged over
            // both columns, with a small font and fixed row heights.
            sl.SetCellValue(1, 4, "Типова форма № 405 (бюджет)");      
            sl.SetCellStyle(1, 4, style_footer_2);
            sl.MergeWorksheetCells(1, 4, 1, 5);
            sl.SetRowHeight(1, 15);

            sl.SetCellValue(2, 4, "ЗАТВЕРДЖЕНО");
            sl.SetCellStyle(2, 4, style_footer_2);
            sl.MergeWorksheetCells(2, 4, 2, 5);
            sl.SetRowHeight(2, 11);

            sl.SetCellValue(3, 4, "Наказ Державного казначейства України 27.07.2000 р. № 68");
            sl.SetCellStyle(3, 4, style_footer_2);
            sl.MergeWorksheetCells(3, 4, 3, 5);
            sl.SetRowHeight(3, 20);

            sl.SetCellValue(4, 4, "Код за ДКУД:0408009");
            sl.SetCellStyle(4, 4, style_footer_2);
            sl.MergeWorksheetCells(4, 4, 4, 5);
            sl.SetRowHeight(4, 12);
                        
            // count_row is still 0 here, so rows 6 to 9 are merged across columns 1 to 5.
            sl.MergeWorksheetCells(6, 1, 6, count_column + count_row - 2);
            sl.SetCellValue(6, 1, "МЕМОРІАЛЬНИЙ ОРДЕР № 5");
            sl.SetCellStyle(6, 1, style_info_content_bold);
            sl.SetRowHeight(6,1,22);

            sl.MergeWorksheetCells(7, 1, 7, count_column + count_row - 2);
            sl.SetCellValue(7, 1, " за " + DateFunctions.createNameMonth(datecalc.Month ,1)  +" " + datecalc.Year.ToString() + " р.");
            sl.SetCellStyle(7, 1, style_info_content);
            sl.SetRowHeight(7, 1, 20);

            sl.MergeWorksheetCells(8, 1, 8, count_column + count_row - 2);
            sl.SetCellValue(8, 1, "Зведення розрахункових відомостей із заробітної плати та стипендій ");
            sl.SetCellStyle(8, 1, style_info_content);
            sl.SetRowHeight(8, 1, 20);

            string nameSource = string.Empty;
            // Item 2 of the table name is the source id; "-1" gets the fixed "all items" caption,
            // and any other id is looked up for its name.
            if (dt.TableName.Split('_')[2] != "-1")
                nameSource = getNameSourceFromId(dt.TableName.Split('_')[2], sourcesForReportList);
            else
                nameSource = "за всіма статтями";
            sl.MergeWorksheetCells(9, 1, 9, count_column + count_row - 2);
            sl.SetCellValue(9, 1, nameSource);
            sl.SetCellStyle(9, 1, style_info_content);
            sl.SetRowHeight(9, 1, 20);

            //вывод с 10 строки
            int start_column = 1;
            // Column headers start at row 10, column 1.
            int start_row = 10;
            // A merge depth of 0 makes each header merge a single cell, so the header takes one
            // row.
            int meregeRow = 0;

            //шапка
            sl.MergeWorksheetCells(start_row, start_column, start_row + meregeRow, start_column);
            sl.SetCellValue(start_row, start_column, "№№");
            sl.SetCellStyle(start_row, start_column, start_row + meregeRow, start_column, style_header);
            sl.SetColumnWidth(start_column, 10);

            start_column++;
            sl.MergeWorksheetCells(start_row, start_column, start_row + meregeRow, start_column);
            sl.SetCellValue(start_row, start_column, "Зміст операції");
            sl.SetCellStyle(start_row, start_column, start_row + meregeRow, start_column, style_header);
            sl.SetColumnWidth(start_column, 50);

            start_column++;
            sl.MergeWorksheetCells(start_row, start_column, start_row + meregeRow, start_column);
            sl.SetCellValue(start_row, start_column, "Дебет субрахунка");
            sl.SetCellStyle(start_row, start_column, start_row + meregeRow, start_column, style_header);
            sl.SetColumnWidth(start_column, 20);

            start_column++;
            sl.MergeWorksheetCells(start_row, start_column, start_row + meregeRow, start_column);
            sl.SetCellValue(start_row, start_column, "Кредит субрахунка");
            sl.SetCellStyle(start_row, start_column, start_row + meregeRow, start_column, style_header);
            sl.SetColumnWidth(start_column, 20);

            start_column++;
            sl.MergeWorksheetCells(start_row, start_column, start_row + meregeRow, start_column);
            sl.SetCellValue(start_row, start_column, "Сума");
            sl.SetCellStyle(start_row, start_column, start_row + meregeRow, start_column, style_header);
            sl.SetColumnWidth(start_column, 20);

            // Row 11 holds the column numbers 1 to 5, since count_row is now 1.
            start_column = 1;
            count_row++;
            sl.SetCellValue( (start_row + count_row), start_column, "1");
            sl.SetCellStyle((start_row + count_row), start_column, (start_row + count_row + meregeRow), start_column, style_header);
            sl.SetRowHeight((start_row + count_row), 12);

            start_column++;
            sl.SetCellValue((start_row + count_row), start_column, "2");
            sl.SetCellStyle((start_row + count_row), start_column, (start_row + count_row + meregeRow), start_column, style_header);
            sl.SetColumnWidth(start_column, 50);

            start_column++;
            sl.SetCellValue((start_row + count_row), start_column, "3");
            sl.SetCellStyle((start_row + count_row), start_column, (start_row + count_row + meregeRow), start_column, style_header);
            sl.SetColumnWidth(start_column, 20);

            start_column++;
            sl.SetCellValue((start_row + count_row), start_column, "4");
            sl.SetCellStyle((start_row + count_row), start_column, (start_row + count_row + meregeRow), start_column, style_header);
            sl.SetColumnWidth(start_column, 20);

            start_column++;
            sl.SetCellValue((start_row + count_row), start_column, "5");
            sl.SetCellStyle((start_row + count_row), start_column, (start_row + meregeRow), start_column, style_header);
            sl.SetColumnWidth(start_column, 20);

            // count_row becomes 2, which moves the data past the two header rows.
            count_row ++;           
            // First data row: 10 + 2 + 0 = 12.
            int start_row0 = start_row + count_row + meregeRow;

            int count_row_data = 0;
            Double sum = 0;

            // Writes one row per grouped operation, in the query's order. With no rows, the total
            // lines follow straight after row 11.
            foreach (DataRow dr in dt.Rows)
            {
                start_column = 1;
 
                // The running number starts at 1 and is written as a number, not as text.
                sl.SetCellValue(start_row0 + count_row_data, start_column, count_row_data + 1);
                sl.SetCellStyle(start_row0 + count_row_data, start_column, style_data_table);
                start_column++;

                sl.SetCellValue(start_row0 + count_row_data, start_column, dr["NAMEHOSOPERATIONS"].ToString());
                sl.SetCellStyle(start_row0 + count_row_data, start_column, style_data_table_string);
                start_column++;

                // Account and subaccount are joined as text with leading spaces; a null account
                // field shows as an empty string.
                sl.SetCellValue(start_row0 + count_row_data, start_column, " " + dr["BSD"].ToString() + " " + dr["BSDSUB"].ToString());
                sl.SetCellStyle(start_row0 + count_row_data, start_column, style_data_table_string2);
                start_column++;

                sl.SetCellValue(start_row0 + count_row_data, start_column, " " + dr["BSK"].ToString() + " " + dr["BSKSUB"].ToString());
                sl.SetCellStyle(start_row0 + count_row_data, start_column, style_data_table_string2);
                start_column++;

                Double r = 0;
                // The amount goes through its string form; a null sum becomes an empty string,
                // fails to parse, and is written as 0.
                Double.TryParse(dr["SUM"].ToString(), out r);

                sl.SetCellValue(start_row0 + count_row_data, start_column, r);
                sl.SetCellStyle(start_row0 + count_row_data, start_column, style_data_table);
                sl.SetCellStyle(start_row0 + count_row_data, start_column, styleDouble);
                // The running total adds the same parsed values that are shown in the rows, so the
                // sheet total matches the written amounts.
                sum = sum + r;

                count_row_data++;
            }

            start_column = 1;
            // With three data rows (12 to 14), the turnover caption lands on row 15, merged across
            // all five columns.
            sl.MergeWorksheetCells(start_row0 + count_row_data, start_column, start_row0 + count_row_data, start_column  +4 );
            sl.SetCellValue(start_row0 + count_row_data, start_column, "Cума оборотів за меморіальним ордером:");
            sl.SetCellStyle(start_row0 + count_row_data, start_column, start_row0 + count_row_data, start_column + 4, style_data_table_string);
            count_row_data++;

            // The total row follows the caption, e.g. row 16 in the three-row example; its label
            // spans columns 1 to 4, and the sum goes in column 5.
            sl.MergeWorksheetCells(start_row0 + count_row_data, start_column, start_row0 + count_row_data, start_column + 3);
            sl.SetCellValue(start_row0 + count_row_data, start_column, "Усього:");
            sl.SetCellStyle(start_row0 + count_row_data, start_column, start_row0 + count_row_data, start_column + 3, style_data_table2);

            sl.SetCellValue(start_row0 + count_row_data, start_column + 4, sum);
            sl.SetCellStyle(start_row0 + count_row_data, start_column + 4, style_data_table);
            sl.SetCellStyle(start_row0 + count_row_data, start_column + 4, styleDouble);



            // Footer rows are offsets from the total row; with the total on row 16, the lines fall
            // on rows 19, 21, 23, 24, 26 and 28.
            int row_footer = start_row0 + count_row_data;
            sl.MergeWorksheetCells(row_footer + 3, 1, row_footer + 3, 2);
            sl.SetCellValue(row_footer + 3, 1, "Виконавець");
            sl.SetCellStyle(row_footer + 3, 1, style_footer);
            sl.SetRowHeight(row_footer + 3, 1, 20);

            sl.MergeWorksheetCells(row_footer + 3, 4, row_footer + 3, 5);
            sl.SetCellValue(row_footer + 3, 4, "_______________________");
            sl.SetCellStyle(row_footer + 3, 4, style_footer);
            sl.SetRowHeight(row_footer + 3, 4, 20);

            sl.MergeWorksheetCells(row_footer + 5, 1, row_footer + 5, 2);
            sl.SetCellValue(row_footer + 5, 1, "Перевірив");
            sl.SetCellStyle(row_footer + 5, 1, style_footer);
            sl.SetRowHeight(row_footer + 5, 1, 20);

            sl.MergeWorksheetCells(row_footer + 5, 4, row_footer + 5, 5);
            // The checker's name comes from the NAMEB field of PROPS, which is also used for the
            // signature line two rows below.
            sl.SetCellValue(row_footer + 5, 4, dtProps.Rows[0]["NAMEB"].ToString());
            sl.SetCellStyle(row_footer + 5, 4, style_footer);
            sl.SetRowHeight(row_footer + 5, 4, 20);

            sl.MergeWorksheetCells(row_footer + 7, 1, row_footer + 7, 2);
            // The signer's position comes from the DOLGNOSTB field of PROPS.
            sl.SetCellValue(row_footer + 7, 1, dtProps.Rows[0]["DOLGNOSTB"].ToString());
            sl.SetCellStyle(row_footer + 7, 1, style_footer);
            sl.SetRowHeight(row_footer + 7, 1, 20);

            sl.MergeWorksheetCells(row_footer + 7, 4, row_footer + 7, 5);
            sl.SetCellValue(row_footer + 7, 4, dtProps.Rows[0]["NAMEB"].ToString());
            sl.SetCellStyle(row_footer + 7, 4, style_footer);
            sl.SetRowHeight(row_footer + 7, 4, 20);

            sl.SetCellValue(row_footer + 8, 3, "М.П." );
            sl.SetCellStyle(row_footer + 8, 3, style_footer);
            sl.SetRowHeight(row_footer + 8, 3, 20);

            sl.MergeWorksheetCells(row_footer + 10, 4, row_footer + 10, 5);
            // This date is the day the file is made, not the report date, with the month name
            // taken from DateFunctions.
            sl.SetCellValue(row_footer + 10, 4, " " + DateTime.Now.Day.ToString() + " " + DateFunctions.createNameMonth(DateTime.Now.Month, 1) + " "
                + DateTime.Now.Year.ToString() + "р.");
            sl.SetCellStyle(row_footer + 10, 4, style_footer);
            sl.SetRowHeight(row_footer + 10, 4, 20);

            sl.MergeWorksheetCells(row_footer + 12, 4, row_footer + 12, 5);
            sl.SetCellValue(row_footer + 12, 4, " Додаток на ____ аркушах");
            sl.SetCellStyle(row_footer + 12, 4, style_footer);
            sl.SetRowHeight(row_footer + 12, 4, 20);
        }

        /// <summary>
        /// Maps a source id to its code, which is used in the sheet name. It returns the first
        /// match in the list, and an empty string when the id is not found.
        /// </summary>
        private string getCodeSourceFromId(string id, List<SourceFinance> sourceList)
        {
            string code = string.Empty;
            // "-1" is the marker of the total table set in createReport.
            if (id=="-1")
            {
                code = "за_всіма";
            }
            else
            {
                // A linear scan is enough here, as the list holds only the sources found for one
                // date.
                foreach (SourceFinance src in sourceList)
                {
                    if (id == src.id)
                    {
                        code = src.code;
                        break;
                    }
                }
            }
            // An empty code gives the sheet name "_Стаття_" with nothing after it.
            return code;
        }

        /// <summary>
        /// Works like getCodeSourceFromId but returns the source name, which is shown in title row
        /// 9.
        /// </summary>
        private string getNameSourceFromId(string id, List<SourceFinance> sourceList)
        {
            string code = string.Empty;
            // createSheetsForSources handles "-1" itself, so this branch is not reached from
            // there.
            if (id == "-1")
            {
                code = "за_всіма";
            }
            else
            {
                foreach (SourceFinance src in sourceList)
                {
                    if (id == src.id)
                    {
                        code = src.name;
                        break;
                    }
                }
            }
            return code;
        }

        private List<SourceFinance> getDistinctSourcesInJournal(DateTime dateCalc, string journal, string id_departmat)
        {
            List<SourceFinance> resultList = new List<SourceFinance>();

            ParamValues paramValues = new ParamValues();
            ParamValueInfo dateF = new ParamValueInfo("DATE", 0, dateCalc.ToShortDateString());
            paramValues.Add("DATER", dateF);

            ParamValueInfo idDep = new ParamValueInfo("INTEGER", 0, id_departmat);
            paramValues.Add("ID_DEPARTMANTS", idDep);

            ArrayList localList = new ArrayList();
            FbConnection dboConnection = new FbConnection();
            dboConnection = managerConnection.getNewConnection(ref localList);

            //формируем запрос
            StringBuilder sqlString = getSqlForSeletcSourceFinance(journal, !string.IsNullOrEmpty(id_departmat));
            FbDataReader reader;

            if (DataModel.configReaderForSelect(dboConnection, sqlString.ToString(), ref paramValues, out reader))
            {
                while (reader.Read())
                {
                    SourceFinance src = new SourceFinance();
                    src.id = reader["ID_SOURCEFINANCE"].ToString();
                    src.name = reader["NAMESOURCE"].ToString();
                    src.code = reader["CODESOURCE"].ToString();
                    resultList.Add(src);
                }
                reader.Close();
            }
            dboConnection.Close();
            FbConnection.ClearPool(dboConnection);
            return resultList;
        }

        private StringBuilder getSqlForSeletcSourceFinance(string journal, bool isByDepartmants)
        {
            StringBuilder sqlString = new StringBuilder();
            sqlString.Append(" select distinct sf.id_sourcefinance, sf.namesource, sf.codesource ");
            sqlString.Append(" from " + toSqlName(journal) + " j ");
            sqlString.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            sqlString.Append(" left join sourcefinance sf on sf.id_sourcefinance=j.id_sours ");
            sqlString.Append(" left join departmants d on d.id_departmants=s.id_departmants ");
            sqlString.Append(" where j.dater=@DATER ");
            if (isByDepartmants)
            {
                sqlString.Append(" and s.id_departmants=@ID_DEPARTMANTS ");
            }

            sqlString.Append(" order by sf.codesource ");

            return sqlString;
        }

        /// <summary>
        /// Reads the distinct sources present in the journal for the date, after both filters,
        /// ordered by code. The result drives both the per-source sheets and the IN list of the
        /// total query.
        /// </summary>
        private List<SourceFinance> getFinanceForReportl(DateTime dateCalc, string journal, List<string> depList, List<string> sourceList)
        {
            List<SourceFinance> resultList = new List<SourceFinance>();

            ParamValues paramValues = new ParamValues();
            ParamValueInfo dateF = new ParamValueInfo("DATE", 0, dateCalc.ToShortDateString());
            paramValues.Add("DATER", dateF);

            ArrayList localList = new ArrayList();
            FbConnection dboConnection = new FbConnection();
            dboConnection = managerConnection.getNewConnection(ref localList);

            //формируем запрос
            StringBuilder sqlString = getSqlForSeletcFinanceForReport(journal, depList, sourceList);
            FbDataReader reader;

            // If the reader cannot be set up, the list stays empty, and the total query then gets
            // the 1=0 condition and returns no rows.
            if (DataModel.configReaderForSelect(dboConnection, sqlString.ToString(), ref paramValues, out reader))
            {
                while (reader.Read())
                {
                    SourceFinance src = new SourceFinance();
                    // A journal row whose source has no match in sourcefinance gives a null id,
                    // which becomes an empty string here, and createReport skips that entry.
                    src.id = reader["ID_SOURCEFINANCE"].ToString();
                    src.name = reader["NAMESOURCE"].ToString();
                    src.code = reader["CODESOURCE"].ToString();
                    resultList.Add(src);
                }
                reader.Close();
            }
            dboConnection.Close();
            FbConnection.ClearPool(dboConnection);
            return resultList;
        }

        /// <summary>
        /// The date is a parameter; the department and source filters go into the text as IN lists,
        /// and each one is added only when its list is not empty.
        /// </summary>
        private StringBuilder getSqlForSeletcFinanceForReport(string journal, List<string> depList, List<string> sourceList)
        {
            StringBuilder sqlString = new StringBuilder();
            // distinct removes duplicates, so each source appears once however many journal rows
            // it has.
            sqlString.Append(" select distinct sf.id_sourcefinance, sf.namesource, sf.codesource ");
            sqlString.Append(" from " + toSqlName(journal) + " j ");
            sqlString.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            sqlString.Append(" left join sourcefinance sf on sf.id_sourcefinance=j.id_sours ");
            sqlString.Append(" left join departmants d on d.id_departmants=s.id_departmants ");
            sqlString.Append(" where (j.dater=@DATER) ");
            // A department filter drops journal rows whose employee has no department, since the
            // join leaves d.id_departmants null for them.
            if (depList.Count > 0)
            {
                string id_departmants = "";
                foreach (string dep in depList)
                {
                    id_departmants = id_departmants + toSqlId(dep) + " ,";
                }
                id_departmants = id_departmants.Remove(id_departmants.Length - 1, 1);
                sqlString.Append("and (d.id_departmants in (" + id_departmants + "))");
            }
            // The source filter checks the journal's own source column, so it also applies to
            // sources that have no row in sourcefinance.
            if (sourceList.Count > 0)
            {
                string id_source = "";
                foreach (string src in sourceList)
                {
                    id_source = id_source + toSqlId(src) + " ,";
                }
                id_source = id_source.Remove(id_source.Length - 1, 1);
                sqlString.Append("and (j.id_sours in (" + id_source + "))");
            }

            // This order sets the order of the per-source sheets in the workbook.
            sqlString.Append(" order by sf.codesource ");
            return sqlString;
        }

        /// <summary>
        /// числовой идентификатор для подстановки в запрос; нечисловое значение заменяется на null
        /// </summary>
        private static string toSqlId(string id)
        {
            // Accepts only text that parses as a 64-bit integer, with leading or trailing spaces
            // or a sign allowed.
            long value;
            // Re-formats the parsed value with the invariant culture, e.g. " 007" becomes "7".
            if (long.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                return value.ToString(CultureInfo.InvariantCulture);
            // Anything else, such as "", "1.5" or a number too big for a long, becomes the SQL
            // literal null, which never matches inside an IN list.
            return "null";
        }

        /// <summary>
        /// имя таблицы журнала только из допустимых символов
        /// </summary>
        private static string toSqlName(string name)
        {
            // A null name gives an empty string.
            StringBuilder result = new StringBuilder();
            if (name != null)
            {
                foreach (char ch in name)
                {
                    // Keeps letters, digits, '_' and '$' and drops every other character, e.g.
                    // "calc.jr 1" becomes "calcjr1"; Unicode letters count as letters.
                    if (char.IsLetterOrDigit(ch) || ch == '_' || ch == '$')
                        result.Append(ch);
                }
            }
            // The cleaned name is used as is, so the journal table must be named using only these
            // characters.
            return result.ToString();
        }
    }
}
