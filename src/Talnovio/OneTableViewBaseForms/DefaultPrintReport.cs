/*
 * Turns the current grid's columns into a saved report template. The constructor copies the grid's
 * columns in on-screen order. setReportDocTemplateVariable then fixes the page width, fonts,
 * borders and layout steps in centimetres. createDocument builds one page holding a page header, a
 * caption row and a detail row with one text box per visible column, laid left to right.
 * saveReportDocTemplate writes the finished document through the first report slot. createDocument
 * reads wideStr, begPos, simpleStep and textBoxHeight, so it needs those fields set first, along
 * with repColumns, dataModel and repTableName from the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Framework.Text;

using Talnovio.SimpleReport;
using Talnovio.ManagerConnection;
using Talnovio.ManagerMainWindow;
using Talnovio.SystemFunctions;
using Talnovio.ManagerAutorisation;
using Talnovio.DataModels;

using System.Drawing;

using TextBox = PerpetuumSoft.Reporting.DOM.TextBox;

namespace Talnovio.OneTableViewBaseForms
    {
    public class DefaultPrintReport: DefaultSimpleReportForAllReadyFillOneTable 
        {
        protected List<DataGridViewColumn> repColumns;
        protected string repTableName;
        protected DataModel dataModel;
        public DefaultPrintReport(string repName, ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm, DataGridViewColumnCollection gridColumns, DataModel curDataModel, string reportTableName)
            : base(repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
            createRepColumns(ref gridColumns);
            dataModel = curDataModel;
            repTableName = reportTableName;
        }
        /// <summary>
        /// Returns the grid's columns sorted by DisplayIndex, so the report follows the on-screen
        /// order rather than the collection order.
        /// </summary>
        private void createRepColumns( ref DataGridViewColumnCollection gridColumns )
             {
             // Giving the list a capacity does not give it a size. The first loop adds every
             // column so that every index from 0 to Count-1 exists before the second loop assigns
             // by index; without it, the indexer would throw.
             repColumns = new List<DataGridViewColumn>(gridColumns.Count);
             // Move in repColumns
             foreach ( DataGridViewColumn curColumn in gridColumns )
                 {
                 repColumns.Add(curColumn);
                 }
             // Move in position of repColumns from Display Index column
             foreach ( DataGridViewColumn curColumn in gridColumns )
                 {
                 // For example, if A has DisplayIndex 1 and B has DisplayIndex 0, the first loop
                 // gives [A, B] and this loop rewrites it to [B, A]. This relies on display
                 // indexes being a permutation of 0..Count-1.
                 repColumns[curColumn.DisplayIndex] = curColumn;
                 }
             } // method createRepColumns
        protected override void setReportDocTemplateVariable()
            {
            pageSizeParam = PageParam.A3;
            // The sum covers only visible columns, is taken in pixels and is converted here to
            // centimetres.
            float widthGridColumns = (float)Unit.Convert((double)getWidsFromGridColumns(), Unit.Pixel, Unit.Centimeter);
            // The width is never smaller than 29.7, the long side of A4 in centimetres. Note that
            // the sum is taken in pixels and converted to centimetres before it is used as the width.
            wideStr = (widthGridColumns <= 29.7f) ? 29.7f : widthGridColumns;
            textBoxHeight = 0.5f;
            // begPos is the left margin where both the caption row and the data row start.
            begPos = .75f;
            linePos = begPos;
            // simpleStep is subtracted from every column's converted width. It is used both for
            // the box width and for the advance to the next box, so the boxes stay edge to edge.
            simpleStep = .5f;
            witdth = 2 * simpleStep;
            simpleWidth = 3 * simpleStep;
            doubleWidth = 2 * witdth;
            fontHeaderSize = 9f;
            fontHeaderName = "Times New Roman";
            fontHeader = new Font( fontHeaderName, fontHeaderSize );
            fontTextSize = 8f;
            fontTextName = "Arial";
            fontText = new Font( fontTextName, fontTextSize );
            borderHeader = new Border(new BorderLine(LineStyle.Solid, Color.Black, 1f), new BorderLine(LineStyle.Solid, Color.Black, 1f),
               new BorderLine(LineStyle.Solid, Color.Black, 1f), new BorderLine(LineStyle.Solid, Color.Black, 1f));
            borderText = new Border(new BorderLine(LineStyle.None, Color.Black, 1f), new BorderLine(LineStyle.Solid, Color.Black, 1f),
               new BorderLine(LineStyle.Solid, Color.Black, 1f), new BorderLine(LineStyle.Solid, Color.Black, 1f));
            } // SetReportDocTemplateVariable

        /// <summary>
        /// Сумма ширин видимых столбцов.
        /// </summary>
        /// <returns></returns>
        private float getWidsFromGridColumns()
            {
            float widsFromColumn = 0;
            // Hidden columns add nothing, and an empty or all-hidden list gives 0, which the
            // caller raises to the 29.7 cm minimum.
            foreach (DataGridViewColumn curColumn in repColumns)
                {
                if (curColumn.Visible)
                    widsFromColumn += curColumn.Width;
                } // foreach

            return widsFromColumn;
            } // getWidsFromGridColumns

        protected override void createDocument(out Document doc)
            {
            doc = new Document();
            doc.Name = "doc1";
            // The document is marked as a template with VBScript as its script language, so the
            // binding expressions below are written as script expressions.
            doc.IsTemplate = true;
            // Установить язык сценариев - VBScript
            doc.ScriptLanguage = ScriptLanguage.VBScript;
            // Создать страницу отчета
            Page page1 = new Page();
            page1.Name = "page1";
            // Создать заголовок страницы.
            // Установить он будет печататься на каждой странице
            page1.PaperKind = PaperKind.A3;
            // wideStr is in centimetres and is converted to internal units for the page width.
            int sizeWidth = (int)Unit.Convert((double)wideStr, Unit.Centimeter, Unit.InternalUnit);
            // Only the width follows the grid; the height is fixed at 29 cm, and this custom size
            // is set after the A3 paper kind.
            int sizeHeight = (int)Unit.Convert(29, Unit.Centimeter, Unit.InternalUnit);
            page1.CustomSize = new Vector(new Size(sizeWidth, sizeHeight));
            doc.Pages.Add(page1);
            PageHeader pHeader = new PageHeader();
            pHeader.Name = "pageHeader1";
            // The page header starts 1 cm from the top and is 1 cm tall. It holds two 0.5 cm rows:
            // the page number, then the date line.
            pHeader.Location = new Vector(0, 1).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            pHeader.Size = new Vector(wideStr, 1).ConvertUnits(Unit.Centimeter, Unit.InternalUnit); 
            page1.Controls.Add(pHeader);
            
            // Добавим в заголовок элемент
            TextBox pageNumTxtBox = new TextBox();
            pageNumTxtBox.Name = "pageNumTxtBox";
            pHeader.Controls.Add(pageNumTxtBox);
            // и привяжем к нему поле PageNumber
            pageNumTxtBox.DataBindings.Add(new ReportDataBinding("Value", "\"Стр.№\"+PageNumber.ToString()"));
            // Установим стиль отображения - выравнивание по правому краю
            pageNumTxtBox.TextAlign = ContentAlignment.MiddleRight;
            pageNumTxtBox.Location = new Vector(1.5, 0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            // The box starts at 1.5 cm and is wideStr - 2.5 wide, so its right-aligned text ends 1
            // cm before the page edge.
            pageNumTxtBox.Size = new Vector(wideStr - 2.5, .5).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);  
            // Создать текстовый заголовок отчета
            TextBox headerTxt = new TextBox();
            headerTxt.Name = "reportHeaderTxtBox";
            pHeader.Controls.Add(headerTxt);
            // The date is taken when the template is built and stored as literal text, not as an
            // expression evaluated at print time.
            headerTxt.Text = "Просмотр данных на дату: " + DateTime.Now.ToShortDateString();
            // Установим стиль отображения - выравнивание по левому краю
            headerTxt.TextAlign = ContentAlignment.MiddleLeft;
            headerTxt.Location = new Vector(1.5, textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            headerTxt.Size = new Vector(wideStr - 2.5, textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);  
            // Data band - для печати строк таблицы
            DataBand dBandCustomer = new DataBand();
            dBandCustomer.Name = "dataBand1";
            page1.Controls.Add(dBandCustomer);
            // The data band starts 2.5 cm down, below the page header, which occupies 1 to 2 cm.
            dBandCustomer.Location = new Vector(0, 2.5).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            dBandCustomer.Size = new Vector(wideStr, 2.5).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            // Источник данных DataBand
            dBandCustomer.DataSource = "REPDS." + repTableName;
            // Отключить печать в несколько столбцов
            dBandCustomer.ColumnsCount = 1;
            // Отступ между колонками
            dBandCustomer.ColumnsGap = Unit.Convert(textBoxHeight, Unit.Centimeter, Unit.InternalUnit);
            // Шапка таблицы для DataBand
            Header hHeader = new Header();
            hHeader.Name = "header1";
            dBandCustomer.Controls.Add(hHeader);
            hHeader.Location = new Vector(0, .5).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            hHeader.Size = new Vector(wideStr, textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);	
            // Включить опцию "Печатать шапку на каждой колонке"
            hHeader.RepeatEveryColumn = true;
            // Разрешить растягивать и сужать шапку таблицы
            hHeader.CanGrow = true; hHeader.CanShrink = true;

            // Установить линию начала печати первого ТекстБокса в шапку страницы
            linePos = begPos;
            double width = simpleWidth;
            // Each visible column adds one caption box at linePos. For example, a column
            // converting to 2.5 cm gets a 2.0 cm box at 0.75 cm, and the next box starts at 2.75
            // cm.
            for (int i = 0; i < repColumns.Count; i++)
                {
                // Печатать только видимые столбцы
                if (repColumns[i].Visible)
                    {
                    // Печатать ТекстБокс в шапке страницы
                    TextBox txtcap = new TextBox();
                    txtcap.Name = "TxtBox" + repColumns[i].Name;
                    hHeader.Controls.Add(txtcap);
                    txtcap.Location = new Vector(linePos, 0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    // Перевести значение ширины в сантиметры
                    width = Unit.Convert((double)repColumns[i].Width, Unit.Pixel, Unit.Centimeter);
                    // The width is recomputed from this column's pixel width, so the initial
                    // simpleWidth value is never used for sizing.
                    txtcap.Size = new Vector(width - simpleStep, textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    txtcap.Text = repColumns[i].HeaderText;
                    txtcap.TextAlign = ContentAlignment.MiddleCenter;
                    txtcap.Font = new FontDescriptor(fontHeader);
                    Border bordHdr = borderHeader;
                    txtcap.Border = bordHdr;
                    linePos += ((float)width - simpleStep);
                    }
                }

            // Установить линию начала печати первого ТекстБокса в область данных
            linePos = begPos;
            // Detail - область данных - Включить в нее необходимые элементы
            Detail bkDetail = new Detail();
            bkDetail.Name = "detail1";
            dBandCustomer.Controls.Add(bkDetail);
            bkDetail.Location = new Vector(0, textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            bkDetail.Size = new Vector(wideStr, textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            // Запретить растягивать и сужать область данных
            bkDetail.CanGrow = bkDetail.CanShrink = false;
            width = simpleWidth;            
            for (int i = 0; i < repColumns.Count; i++)
                {
                // Печатать только видимые столбцы
                if (repColumns[i].Visible)
                    {
                    // Создать поле TextBox для отображения значения поля
                    TextBox txtbox = new TextBox();
                    txtbox.Name = "txtBox"+repColumns[i].Name;
                    // Подключить к шаблону отчета источника данных для отображения
                    SqlFieldInfo[] fieldInfos = dataModel.fieldsModel;
                    int l; FirebirdSql.Data.FirebirdClient.FbDbType t;
                    SqlTxts.findCaptionForName(ref fieldInfos, repColumns[i].Name,  out l, out t);
                    // Date fields print as short dates, and Double, Decimal and Float fields as
                    // numbers with two decimals. Any other type keeps the text box's default
                    // format.
                    if ( t == FirebirdSql.Data.FirebirdClient.FbDbType.Date )
                        {
                        txtbox.TextFormat = new TextFormat();
                        txtbox.TextFormat.FormatStyle = TextFormatStyle.ShortDate;                            
                        } 
                    else 
                    if (t == FirebirdSql.Data.FirebirdClient.FbDbType.Double ||
                        t == FirebirdSql.Data.FirebirdClient.FbDbType.Decimal ||
                        t == FirebirdSql.Data.FirebirdClient.FbDbType.Float )
                        {
                        txtbox.TextFormat = new TextFormat();
                        txtbox.TextFormat.FormatStyle = TextFormatStyle.Number;
                        txtbox.TextFormat.DecimalPlaces = 2;
                        }

                      
                    bkDetail.Controls.Add(txtbox);
                    txtbox.Location = new Vector(linePos, 0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    width = Unit.Convert((double)repColumns[i].Width, Unit.Pixel, Unit.Centimeter);
                    txtbox.Size = new Vector(width - simpleStep, textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    // The value is read from the data band's current row by column name, so each
                    // grid column's Name must match a field name in the bound table.
                    txtbox.DataBindings.Add(new ReportDataBinding("Value", "dataBand1[\""+repColumns[i].Name+"\"]"));
                    txtbox.TextAlign = ContentAlignment.BottomLeft;
                    txtbox.Font = new FontDescriptor(fontHeader);
                    Border bordHdr = borderHeader;
                    txtbox.Border = bordHdr;
                    // This advance matches the caption loop step for step, which keeps every data
                    // box under its caption.
                    linePos += ((float)width - simpleStep);
                    }
                }
            } // CreateDocument()

        protected override void saveReportDocTemplate(ref ReportManager reportManager, ref Document doc)
            {
            // Указать путь, по которому расположен шаблон.
            FileReportSlot reportSlot = reportManager.Reports[0] as FileReportSlot;
            // The path stays null until the reports folder is found. If that lookup throws, the
            // message is shown and the method returns before setting the slot path or saving.
            string pathForSaveRep = null;
            try
                {
                MainWindowManagerSystem mainWindowManagerSystem = new MainWindowManagerSystem();
                // The file goes into the reports folder under reportName joined with a backslash,
                // so reportName is expected to be a bare file name.
                pathForSaveRep = mainWindowManagerSystem.getPathForReports() + "\\" + reportName;
                }
            catch (Exception ex)
                {
                MessageBox.Show("Ошибка при сохранении созданного шаблона отчета." +
                    "Тип исключения:" + ex.Message + " Источник:" + ex.TargetSite + " - " + ex.StackTrace);
                return;                
                }

            reportSlot.FilePath = pathForSaveRep;
            // Сохраняем наш отчет
            reportManager.Reports[0].SaveReport(doc);
            } // SaveReportDocTemplate

        #region DiagnosticsWritableClass
        /// <summary>
        /// These three overrides return fixed strings that identify the template-save step and this
        /// class in diagnostic output. They do not depend on any state.
        /// </summary>
        public override string getLogicErrorCode()
            {
            return "Save rep file";
            } // getLogicErrorCode

        public override string getSourceErrorCode()
            {
            return "DefaultPrintReport.saveReportDocTemplate";
            } //private string getSourceErrorCode

        public override string getDescription()
            {
            return "DefaultPrintReportr-PrintViewForm.cs";
            } //getDescription()
        #endregion DiagnosticsWritableClass



        } // class DefaultPrintReport
    } // namespace Talnovio.OneTableViewBaseForms
