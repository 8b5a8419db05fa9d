/*
 * Runs a three-step wizard that exports a register of payments to recipients as a spreadsheet
 * file. Step one takes a date period, step two lists the payment documents dated in that period as
 * check boxes, and step three collects the file-name parts, the purpose text, the target folder
 * and two options. The current step is never stored; okBtn_Click and cancelBtn_Click work it out
 * from the Enabled and Visible flags of the three group boxes. On the final OK, the rows of every
 * checked document are read into PaymentToSotrudnik objects, optionally with amounts recomputed
 * from the calculation journal, and written out with SpreadsheetLight. GetTableForCashdocFromBD,
 * getPaymentTosotrudnikListFromCurDoc and getSumFromJournalcalczp each open a new connection and
 * close it, and clear its pool, in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.WC.ChangeCurDateDoc;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.SystemFunctions;
using SpreadsheetLight; // берем компонену отсюда http://spreadsheetlight.com/downloads/
using DocumentFormat.OpenXml.Spreadsheet; // эта бибилиотека все равно подключается, без нихмы не используем некоторые функции stylesheet


namespace Talnovio.WC.CashDoc
    {
    /// <summary>
    /// Обработчик выгрузки реестра выплат в файл.
    /// </summary>
    /// 
    public partial class ExportReestrDialogForm : Form
        {
        // Для доступа к службам глобальной информации.
        Talnovio.DataModels.IManagerCoordinationSystem mCoordSys;
        /// <summary>
        /// Base window title, captured in the Load handler before any step suffix is added. Every
        /// step change rebuilds the title from this value, so the suffixes replace each other
        /// instead of piling up.
        /// </summary>
        private string nameForm = string.Empty;
        // Для доступа к информации о реквизитах организации.
        Talnovio.DataModels.DataModel dmProps;
        /// <summary>
        /// Organisation code from the PROPS row. setValuesForStep3 copies it into info7TxtBox,
        /// which makes it part of the file name. It stays empty when no properties model was passed
        /// in.
        /// </summary>
        private string _edrpouOrg = string.Empty;
        /// <summary>
        /// These four values fill the signature block under the totals row. The boss position and
        /// name go on one row, and the booker position and name go on a row further down. They stay
        /// empty when no properties model was passed in.
        /// </summary>
        private string _bossPositionName = string.Empty;
        private string _bossFIO = string.Empty;
        private string _bookerPositionName = string.Empty;
        private string _bookerFIO = string.Empty;
        
        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="mcs">Объект для доступа к службам</param>
        /// <param name="dmPropsOrg">Модель данных с реквизитами организации</param>
        /// 
        public ExportReestrDialogForm(Talnovio.DataModels.IManagerCoordinationSystem mcs, Talnovio.DataModels.DataModel dmPropsOrg)
            {
            // Both references must be set before the form loads, because the Load handler reads
            // dmProps and uses mCoordSys to reach the database.
            mCoordSys = mcs;
            dmProps = dmPropsOrg;
            InitializeComponent();
            }


        /// <summary>
        /// Обработчик события загрузки формы.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportReestrDialogForm_Load(object sender, EventArgs e) // инициализация атрибутов формы
            {
            // Читаем данные реквизитов организации из таблицы в памяти, если используется.
            if (dmProps != null)
                {
                // Only the first row of the PROPS table is read, so the table must hold at least
                // one row whenever a model is supplied.
                _edrpouOrg = dmProps.getDataSource().Tables["PROPS"].Rows[0]["EDRPOU"].ToString();
                _bossPositionName= dmProps.getDataSource().Tables["PROPS"].Rows[0]["DOLGNOSTD"].ToString();
                _bossFIO = dmProps.getDataSource().Tables["PROPS"].Rows[0]["NAMED"].ToString();
                _bookerPositionName= dmProps.getDataSource().Tables["PROPS"].Rows[0]["DOLGNOSTB"].ToString();
                _bookerFIO = dmProps.getDataSource().Tables["PROPS"].Rows[0]["NAMEB"].ToString();
                }

            // Read here, before the "( 1 -> 3 )" suffix is appended a few lines below, so nameForm
            // holds the title without any step marker.
            nameForm = this.Text;

            // A new connection is passed to ChangeCurDateDocForm.getCurDateDoc, which fills the
            // begin and end strings used as the default period.
            ArrayList paramValuesErr = new ArrayList();
            FbConnection connectionTr1 = new FbConnection(); // тр1 будет передиваться в метод проверки и передать в ХП
            connectionTr1 =
                mCoordSys.getManagerConnectionSystem().
                    getNewConnection(ref paramValuesErr);

            string beginDate = null;
            string endDate = null;
            ChangeCurDateDocForm.getCurDateDoc(out beginDate, out endDate, connectionTr1);

            // The default period is shown in the step-one date boxes, and the same begin date
            // later seeds the year, month and day fields of step three.
            beginDatecashdocDTxtBox.TextValue = beginDate;
            endDatecashdocDTxtBox.TextValue = endDate;

            // Step one is the state "period enabled, list disabled". okBtn_Click and
            // cancelBtn_Click test exactly this combination, so every step change must set these
            // flags together.
            periodDateGBox.Enabled = true;
            listCashdocGBox.Enabled = false;
            listCashdocGBox.Visible = false;
            InfoDataForExportGBox.Visible = false;

            this.Text = nameForm + "  ( 1 -> 3 ) ";
            
            // заполнить значениями для выгрузки
            setValuesForStep3(beginDate);
            // получить пусть к папке по умолчанию 
            namePathTxtBox.Text = getDefaultPathExport();
            }

        /// <summary>
        /// Fills the date parts and the organisation code used in the file name. The year is
        /// shortened with Year % 100 and zero-padded, so a year whose last two digits are 5 gives
        /// "05". If the text does not parse, TryParse leaves default(DateTime), whose year, month
        /// and day are each 1, so all three fields read "01".
        /// </summary>
        private void setValuesForStep3(string bDate)
            {
            DateTime dT;
            DateTime.TryParse(bDate, out dT);
            info4TxtBox.Text = (dT.Year % 100).ToString("00");
            info5TxtBox.Text = dT.Month.ToString("00");
            info6TxtBox.Text = dT.Day.ToString("00");
            info7TxtBox.Text = _edrpouOrg;
            // The sequence number is reset to "01" each time step three is entered. Any value the
            // user typed earlier is overwritten when they go back and forward again.
            info8TxtBox.Text = "01";
            }

        // путь к папке экспорта по умолчанию
        private string getDefaultPathExport()
            {
            // The same path is used as the initial folder text in the Load handler and as the
            // starting folder each time the folder dialog opens.
            return System.IO.Path.Combine(GetProgrammDirectory(), "DB", "_export");
            }

        /// <summary>
        /// Возвращает дирректорию из строки с полным путем к exe-файлу
        /// </summary>
        public static string GetProgrammDirectory()
            {
            string dir = string.Empty;
            string appDir = System.IO.Directory.GetCurrentDirectory();
            // The base directory is everything up to the first "_Talnovio" in the working
            // directory, plus "_Talnovio\". If that marker is absent, the result is an empty
            // string and the export path becomes the relative "DB\_export".
            string[] splitString = appDir.Split(new string[] { "_Talnovio" }, StringSplitOptions.None);
            // A working directory that contains the marker gives at least two parts, and only the
            // text before the first occurrence is kept.
            if (splitString.Length > 1)
                    dir = splitString[0] + "_Talnovio\\";

            return dir;
            }


        /// <summary>
        /// Обработчик события для кнопки "ОКей" 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okBtn_Click(object sender, EventArgs e)
            {
            // Step one: load the documents for the typed period and move on to the list. Clearing
            // selectAllChBox makes sure the box does not still show "all" over a freshly bound
            // list that has nothing checked.
            if (periodDateGBox.Enabled && !listCashdocGBox.Enabled)
                {
                periodDateGBox.Enabled = false;
                loadListCashDoc(beginDatecashdocDTxtBox.TextValue, endDatecashdocDTxtBox.TextValue);
                listCashdocGBox.Visible = true;
                listCashdocGBox.Enabled = true;

                selectAllChBox.Checked = false;

                this.Text = nameForm + "  ( 2 -> 3 ) ";
                }
            else if (!periodDateGBox.Enabled && listCashdocGBox.Enabled)
                {
                periodDateGBox.Enabled = false;
                listCashdocGBox.Enabled = false;
                
                periodDateGBox.Visible = false;
                listCashdocGBox.Visible = false;
                InfoDataForExportGBox.Visible = true;

                this.Text = nameForm + "  ( 3 -> 3 ) ";

                // The file-name date parts are recomputed from the begin date currently in the
                // box, which may differ from the one read at load time.
                setValuesForStep3(beginDatecashdocDTxtBox.TextValue);
                }
            else if (InfoDataForExportGBox.Visible)
                {
                // Step three: on success the dialog closes with OK. On failure createFiles has
                // already shown its message, and the form stays on step three so the user can
                // retry.
                string filename = string.Empty;
                if (createFiles(out filename))
                    {
                    MessageBox.Show("Дані успішно експортовані до файлу " + filename + ".", "Інформація");
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    }
                }
            }

        /// <summary>
        /// Collects the rows of the checked documents and hands them to createXLSFile together with
        /// the step-three fields. Any exception while reading, including a failed query, ends here
        /// with a message and false, and no file is written.
        /// </summary>
        private bool createFiles(out string filename)
            {
            List<PaymentToSotrudnik> paymentToSotrudnikList;
            try
                {
                paymentToSotrudnikList = getPaymentToSotrudnikList();
                }
            catch
                {
                MessageBox.Show("Виникла помилка при читанні даних документа! \n Експорт не виконано.", "Увага!!!");
                filename = string.Empty;
                return false;
                }

            // If a date box does not parse, the default DateTime is used, and its short date
            // string appears in the "за період" line.
            DateTime bDate;
            DateTime.TryParse(beginDatecashdocDTxtBox.TextValue, out bDate);
            DateTime eDate;
            DateTime.TryParse(endDatecashdocDTxtBox.TextValue, out eDate);

            return createXLSFile(paymentToSotrudnikList, namePathTxtBox.Text,
                info1TxtBox.Text, info2TxtBox.Text, info3TxtBox.Text, info4TxtBox.Text,
                info5TxtBox.Text, info6TxtBox.Text, info7TxtBox.Text, info8TxtBox.Text, aboutPayTxtBox.Text,
                bDate.ToShortDateString(), eDate.ToShortDateString(),
                _bossPositionName, _bossFIO,
                _bookerPositionName, _bookerFIO,
                out filename);
            }

        private void createXLSFile_(List<PaymentToSotrudnik> paymentToSotrudnikList)
            {
            }

        /// <summary>
        /// создаем файл для выгрузки
        /// </summary>
        /// <param name="paymentToSotrudnikList"></param>
        /// <param name="pathName"></param>
        /// <param name="fileName_param1"></param>
        /// <param name="fileName_param2"></param>
        /// <param name="fileName_param3"></param>
        /// <param name="fileName_param4"></param>
        /// <param name="fileName_param5"></param>
        /// <param name="fileName_param6"></param>
        /// <param name="fileName_param7"></param>
        /// <param name="fileName_param8"></param>
        /// <param name="aboutPay"></param>
        /// <param name="beginDatePeriod"></param>
        /// <param name="endDatePeriod"></param>
        /// <param name="bossNamePosition"></param>
        /// <param name="bossFIO"></param>
        /// <param name="bookerNamePosition"></param>
        /// <param name="bookerFIO"></param>
        /// <param name="_fileName"></param>
        /// <returns></returns>
        private bool createXLSFile(List<PaymentToSotrudnik> paymentToSotrudnikList,
            string pathName, 
            string fileName_param1, string fileName_param2, string fileName_param3, string fileName_param4,
            string fileName_param5, string fileName_param6, string fileName_param7, string fileName_param8,
            string aboutPay,
            string beginDatePeriod, string endDatePeriod,
            string bossNamePosition, string bossFIO,
            string bookerNamePosition, string bookerFIO,
            out string _fileName
            )
            {
            // Builds the sheet from top to bottom. Rows 1 to 9 hold the heading lines, row 10 the
            // column captions, row 11 the column numbers 1 to 11, and data starts at row 12. Then
            // come a totals row and the signature rows, whose positions depend on the number of
            // payments.
            bool res = true;

            SLDocument sl = new SLDocument();

            // style1 is the bordered, centred, wrapping cell style for the caption row 10 and the
            // numbering row 11. Row 10 is made 120 high so the long captions fit.
            SLStyle style1 = sl.CreateStyle();
            style1.SetFont("Times New Roman", (float)14.0); // шрифт 14
            style1.Border.SetLeftBorder(BorderStyleValues.Medium, SpreadsheetLight.SLThemeColorIndexValues.Light1Color); // бордюр со всех сторон
            style1.Border.SetBottomBorder(BorderStyleValues.Medium, SpreadsheetLight.SLThemeColorIndexValues.Light1Color);
            style1.Border.SetRightBorder(BorderStyleValues.Medium, SpreadsheetLight.SLThemeColorIndexValues.Light1Color);
            style1.Border.SetTopBorder(BorderStyleValues.Medium, SpreadsheetLight.SLThemeColorIndexValues.Light1Color);
            style1.Alignment.Vertical = VerticalAlignmentValues.Center; // alligment ячейки. сидит в средине таблицы VERTICAL 
            style1.Alignment.Horizontal = HorizontalAlignmentValues.Center; // alligment ячейки HORISONTAL центр
            style1.SetWrapText(true);  // перенос строк в ячейке
            sl.SetRowHeight(10, 10, 120);
            sl.SetRowHeight(11, 11, 20);
            

            // style2 differs from style1 only in its CenterContinuous horizontal alignment. It is
            // used on every data cell and on the totals row.
            SLStyle style2 = sl.CreateStyle();
            style2.SetFont("Times New Roman", (float)14.0);
            style2.Border.SetLeftBorder(BorderStyleValues.Medium, SpreadsheetLight.SLThemeColorIndexValues.Light1Color);
            style2.Border.SetBottomBorder(BorderStyleValues.Medium, SpreadsheetLight.SLThemeColorIndexValues.Light1Color);
            style2.Border.SetRightBorder(BorderStyleValues.Medium, SpreadsheetLight.SLThemeColorIndexValues.Light1Color);
            style2.Border.SetTopBorder(BorderStyleValues.Medium, SpreadsheetLight.SLThemeColorIndexValues.Light1Color);
            style2.Alignment.Vertical = VerticalAlignmentValues.Center;
            style2.Alignment.Horizontal = HorizontalAlignmentValues.CenterContinuous;
            style2.SetWrapText(true);

            // style3 has the same font and alignment as style2 but no borders. It is used for the
            // heading lines and the signatures.
            SLStyle style3 = sl.CreateStyle();
            style3.SetFont("Times New Roman", (float)14.0);
            style3.Alignment.Vertical = VerticalAlignmentValues.Center;
            style3.Alignment.Horizontal = HorizontalAlignmentValues.CenterContinuous;
            style3.SetWrapText(true);

            // A date number format and a two-decimal number format. They are applied to the
            // payment-date column and to the amount column, including its total.
            SLStyle styleD = sl.CreateStyle();
            styleD.FormatCode = "dd/mm/yyyy"; // формат для поля даты в экселе

            SLStyle styleM = sl.CreateStyle();
            styleM.FormatCode = "0.00"; // формат для поля с суммой

            SLStyle styleL = sl.CreateStyle();
            styleL.Alignment.Horizontal = HorizontalAlignmentValues.Left;

            SLStyle styleLT = sl.CreateStyle();
            styleLT.SetFont("Times New Roman", (float)10.0);

            // стили готовы, мы можем добавлять это все в наш файл екселя


            // Properties set using direct class assignment
            sl.DocumentProperties.Creator = "Talnovio.Calc. Розрахунок заробітної плати.";
            // These properties are written into the file's document metadata only, not onto the
            // sheet.
            sl.DocumentProperties.ContentStatus = "Secret";
            sl.DocumentProperties.Title = "РЕЄСТР ВИПЛАТ №3";
            sl.DocumentProperties.Description = "Додаток1 до Порядку РЕЄСТР ВИПЛАТ №3";

            // Landscape, horizontally centred, narrow margins and 55 percent scaling. The settings
            // are attached to the default first sheet before that sheet is renamed.
            SLPageSettings pg = new SLPageSettings();
            pg.Orientation = OrientationValues.Landscape;
            pg.PrintHorizontalCentered = true;
            pg.SetNarrowMargins();
            uint pageSize = 0;
            pageSize = 55;
            pg.ScalePage(pageSize);
            sl.SetPageSettings(pg, SLDocument.DefaultFirstSheetName);
            // задаем формат страницы и сведем все ячейки кроме первых 11 к страничке. т.е. уменьшим филд таблицы

            sl.RenameWorksheet(SLDocument.DefaultFirstSheetName, "Аркуш2");
            // переименовали страничку 

            sl.SetCellValue(1, 11, "Додаток1");
            // The annex note sits in column 11, the last column of the table, in the smaller
            // 10-point style.
            sl.SetCellStyle(1, 11, styleLT);
            // ОК


            sl.SetCellValue(2, 11, "до Порядку");
            sl.SetCellStyle(2, 11, styleLT);
            // ок
                       
            sl.MergeWorksheetCells(4, 1, 4, 11);
            
            // Each heading line is merged across columns 1 to 11, the full width of the table.
            sl.SetCellValue(4, 1, "РЕЄСТР ВИПЛАТ №3");
            sl.SetCellStyle(4, 1, style3);
            sl.SetRowHeight(4, 1, 20);
            // ок

            sl.SetCellValue(5, 1, "на перерахування");
            sl.MergeWorksheetCells(5, 1, 5, 11);
            sl.SetCellStyle(5, 1, style3);
            sl.SetRowHeight(5, 1, 20);
            // ок

            sl.SetCellValue(7, 1, aboutPay);
            sl.MergeWorksheetCells(7, 1, 7, 11);
            sl.SetCellStyle(7, 1, style3);
            sl.SetRowHeight(7, 1, 20);
            // ок

            
            sl.SetCellValue(9, 1, "за період з " + beginDatePeriod + "р. по " + endDatePeriod + "р.");
            sl.MergeWorksheetCells(9, 1, 9, 11);
            sl.SetCellStyle(9, 1, style3);
            sl.SetCellStyle(9, 1, styleL);
            sl.SetRowHeight(9, 1, 20);
            // ок
            
            
            sl.SetCellValue(10, 1, "Дата виплати");
            sl.SetCellStyle(10, 1, style1);
            // ок
            sl.SetCellValue(10, 2, "Порядковий номер");
            sl.SetCellStyle(10, 2, style1);
            // ок
            sl.SetCellValue(10, 3, "Номер поточного рахунка одержувача соціальних виплат");
            sl.SetCellStyle(10, 3, style1);
            // ок
            sl.SetCellValue(10, 4, "Найменування банку одержувача соціальних виплат ");
            sl.SetCellStyle(10, 4, style1);
            // ок
            sl.SetCellValue(10, 5, "Код МФО банку одержувача соціальних виплат");
            sl.SetCellStyle(10, 5, style1);
            // ок
            sl.SetCellValue(10, 6, "Код згідно з ЄДРПОУ банку одержувача соціальних виплат");
            sl.SetCellStyle(10, 6, style1);
            // ок
            sl.SetCellValue(10, 7, "Сума соціальних виплат, гривень");
            sl.SetCellStyle(10, 7, style1);
            // ок
            sl.SetCellValue(10, 8, "Прізвище, ім'я, по батькові одержувача соціальних виплат");
            sl.SetCellStyle(10, 8, style1);
            // ок
            sl.SetCellValue(10, 9, "Ідентифікаційний код одержувача соціальних виплат");
            sl.SetCellStyle(10, 9, style1);
            // ок
            sl.SetCellValue(10, 10, "Серія та номер паспорта одержувача соціальних виплат");
            sl.SetCellStyle(10, 10, style1);
            // ок
            sl.SetCellValue(10, 11, "Адреса реєстрації одержувача соціальних виплат");
            sl.SetCellStyle(10, 11, style1);
            // ок

            sl.SetCellValue(11, 1, 1); sl.SetCellStyle(11, 1, style1); sl.SetColumnWidth(1, 16);
            sl.SetCellValue(11, 2, 2); sl.SetCellStyle(11, 2, style1); sl.SetColumnWidth(2, 16);
            sl.SetCellValue(11, 3, 3); sl.SetCellStyle(11, 3, style1); sl.SetColumnWidth(3, 20);
            sl.SetCellValue(11, 4, 4); sl.SetCellStyle(11, 4, style1); sl.SetColumnWidth(4, 30);
            sl.SetCellValue(11, 5, 5); sl.SetCellStyle(11, 5, style1); sl.SetColumnWidth(5, 15);
            sl.SetCellValue(11, 6, 6); sl.SetCellStyle(11, 6, style1); sl.SetColumnWidth(6, 20);
            sl.SetCellValue(11, 7, 7); sl.SetCellStyle(11, 7, style1); sl.SetColumnWidth(7, 16);
            sl.SetCellValue(11, 8, 8); sl.SetCellStyle(11, 8, style1); sl.SetColumnWidth(8, 30);
            sl.SetCellValue(11, 9, 9); sl.SetCellStyle(11, 9, style1); sl.SetColumnWidth(9, 16);
            sl.SetCellValue(11, 10, 10); sl.SetCellStyle(11, 10, style1); sl.SetColumnWidth(10, 16);
            sl.SetCellValue(11, 11, 11); sl.SetCellStyle(11, 11, style1); sl.SetColumnWidth(11, 40);

            // next is both the 1-based sequence number written in column 2 and the offset from row
            // 11. With three payments the data fills rows 12 to 14, and next ends at 4.
            int next = 1;
            double sum = 0.0;


            foreach (PaymentToSotrudnik item in paymentToSotrudnikList)
                {
                DateTime datePay; //УЖЕ OK
                // An unparseable payment date is written as the default DateTime rather than
                // skipped.
                DateTime.TryParse(item.datePay, out datePay);
                sl.SetCellValue(11 + next, 1, datePay);
                sl.SetCellStyle(11 + next, 1, style2);
                sl.SetCellStyle(11 + next, 1, styleD);

                sl.SetCellValue(11 + next, 2, next);
                sl.SetCellStyle(11 + next, 2, style2);

                sl.SetCellValue(11 + next, 3, item.account);
                sl.SetCellStyle(11 + next, 3, style2);

                sl.SetCellValue(11 + next, 4, item.nameBank);
                sl.SetCellStyle(11 + next, 4, style2);

                sl.SetCellValue(11 + next, 5, item.mfoBank);
                sl.SetCellStyle(11 + next, 5, style2);

                sl.SetCellValue(11 + next, 6, item.edrpouBank);
                sl.SetCellStyle(11 + next, 6, style2);

                double perSum = 0.0;
                // An amount that does not parse under the current culture becomes 0 and adds
                // nothing to the running total.
                double.TryParse(item.sum, out perSum);
                sl.SetCellValue(11 + next, 7, perSum);
                sl.SetCellStyle(11 + next, 7, style2);
                sl.SetCellStyle(11 + next, 7, styleM);
                sum = sum + perSum;

                sl.SetCellValue(11 + next, 8, item.fio);
                sl.SetCellStyle(11 + next, 8, style2);

                sl.SetCellValue(11 + next, 9, item.inn);
                sl.SetCellStyle(11 + next, 9, style2);

                // Empty passport and address values, including those from a missing joined row,
                // are written as a single space, so every data cell gets a string value.
                sl.SetCellValue(11 + next, 10, string.IsNullOrEmpty(item.pasport) ? " " : item.pasport);
                sl.SetCellStyle(11 + next, 10, style2);

                sl.SetCellValue(11 + next, 11, string.IsNullOrEmpty(item.address) ? " " : item.address);
                sl.SetCellStyle(11 + next, 11, style2);

                next++;
                }
                        

            // Totals row at 11 + next, the first row after the data: row 15 for three payments, or
            // row 12 for an empty list with a total of 0. "Усього" spans columns 1 to 6 and the
            // total sits under the amount column 7.
            sl.MergeWorksheetCells(11 + next, 1, 11 + next, 6);
            sl.SetCellValue(11 + next, 1, "Усього");
            sl.SetCellStyle(11 + next, 1, 11 + next, 6, style2);
            sl.SetCellStyle(11 + next, 1, styleL);

            sl.SetCellValue(11 + next, 7, sum);
            sl.SetCellStyle(11 + next, 7, style2);
            sl.SetCellStyle(11 + next, 7, styleM);

            // Columns 8 to 11 of the totals row are merged and bordered so the row lines up with
            // the table.
            sl.MergeWorksheetCells(11 + next, 8, 11 + next, 11);
            sl.SetCellStyle(11 + next, 8, 11 + next, 11, style2);

          


            ////ПОДПИСИ
            
            sl.SetCellValue(11 + next + 2 + 2, 1, bossNamePosition);
            sl.SetCellStyle(11 + next + 2 + 2, 1, style3);
            sl.SetCellStyle(11 + next + 2 + 2, 1, styleL);
            sl.SetRowHeight(11 + next + 2 + 2, 11 + next + 2 + 2, 20);

            sl.MergeWorksheetCells(11 + next + 2 + 2, 1, 11 + next + 2 + 2, 6);
            sl.MergeWorksheetCells(11 + next + 2 + 2, 9, 11 + next + 2 + 2, 11);

            sl.SetCellValue(11 + next + 2 + 2, 9, bossFIO);
            sl.SetCellStyle(11 + next + 2 + 2, 9, style3);
            sl.SetCellStyle(11 + next + 2 + 2, 9, styleL);
            sl.SetRowHeight(11 + next + 2 + 2, 11 + next + 2 + 2, 20);

            // Booker signature row at 11 + next + 7, which is row 22 for three payments, laid out
            // like the boss row.
            sl.MergeWorksheetCells(11 + next + 5 + 2, 1, 11 + next + 5 + 2, 6);
            sl.SetCellValue(11 + next + 5 + 2, 1, bookerNamePosition);
            sl.SetCellStyle(11 + next + 5 + 2, 1, style3);
            sl.SetCellStyle(11 + next + 5 + 2, 1, styleL);
            sl.SetRowHeight(11 + next + 5 + 2, 11 + next + 5 + 2, 20);

            sl.MergeWorksheetCells(11 + next + 5 + 2, 9, 11 + next + 5 + 2, 11);
            sl.SetCellValue(11 + next + 5 + 2, 9, bookerFIO);
            sl.SetCellStyle(11 + next + 5 + 2, 9, style3);
            sl.SetCellStyle(11 + next + 5 + 2, 9, styleL);
            sl.SetRowHeight(11 + next + 5 + 2, 11 + next + 5 + 2, 20);
            
            // The stamp mark goes in column 3, at 11 + next + 9, which is row 24 for three
            // payments.
            sl.SetCellValue(11 + next + 7 + 2, 3, "М.П.");
            sl.SetCellStyle(11 + next + 7 + 2, 3, style3);

            // The file name is "vf" followed by the eight step-three fields joined with no
            // separator, plus ".xlsx". With fields P1 to P8 that gives vfP1P2P3P4P5P6P7P8.xlsx in
            // the chosen folder.
            string fileName = System.IO.Path.Combine(pathName, "vf" +
                        fileName_param1 + fileName_param2 + fileName_param3 + fileName_param4 +
                        fileName_param5 + fileName_param6 + fileName_param7 + fileName_param8 + ".xlsx");

            // The name is passed back before saving, so the caller has it whether or not the save
            // succeeds.
            _fileName = fileName;
            try
                {
                // SaveAs fails when Excel has the target locked, and the catch below treats any
                // save exception that way. The folder (the default DB\_export too) is made when missing.
                System.IO.Directory.CreateDirectory(pathName);
                sl.SaveAs(fileName);
                convertXlsxToXls(fileName);
                }
            catch
                {
                MessageBox.Show("Виникла помилка при збереженні файла! \n Можливо файл з такою назваю відкритий для редагування в MS Excel. \n Закрийте файл і повторіть експорт.", "Увага!!!");
                res = false;
                }

            return res;
            }


        private void convertXlsxToXls(string fileName)
            {
            }


        /// <summary>
        /// Подготавливает коллекцию List<PaymentToSotrudnik> с информацией 
        /// неоходимой для формиаривания файла экспорта
        /// </summary>
        /// <returns></returns>
        private List<PaymentToSotrudnik> getPaymentToSotrudnikList()
            {
            // Documents are processed in the order of the checked items, and each document's rows
            // are appended in turn. If nothing is checked, the result is empty and the file gets
            // only its headers and a zero total.
            List<PaymentToSotrudnik> paymentToSotrudnikListRez = new List<PaymentToSotrudnik>();
            List<PaymentToSotrudnik> paymentToSotrudnikListLocal;
            foreach (DataRowView drv in cashdocChListBox.CheckedItems)
                {
                // drv[0] is the ID_CASHDOC value, because GetTableForCashdocFromBD adds that
                // column first. Changing the column order there would change what is read here.
                paymentToSotrudnikListLocal = getPaymentTosotrudnikListFromCurDoc(drv[0].ToString());
                paymentToSotrudnikListRez.AddRange(paymentToSotrudnikListLocal);
                }

            return paymentToSotrudnikListRez;
            }


        /// <summary>
        /// Подготавливает коллекцию List<PaymentToSotrudnik> с информацией 
        /// неоходимой для формиаривания файла экспорта
        /// </summary>
        /// <param name="id_doc"></param>
        /// <returns></returns>
        private List<PaymentToSotrudnik> getPaymentTosotrudnikListFromCurDoc(string id_doc)
            {
            List<PaymentToSotrudnik> paymentToSotrudnikList = new List<PaymentToSotrudnik>();
            
            // The document id is bound as an INTEGER parameter named ID_CASHDOC, matching
            // @ID_CASHDOC in the query.
            Talnovio.DataModels.ParamValues paramValues = new ParamValues();
            Talnovio.DataModels.ParamValueInfo paramValue_ID_CASHDOC =
                new ParamValueInfo("INTEGER", 0, id_doc);
            paramValues.Add("ID_CASHDOC", paramValue_ID_CASHDOC);


            ArrayList paramValuesErr = new ArrayList();
            FbConnection connectionTr1 = new FbConnection(); 
            // тр1 будет передиваться в метод проверки и передать в ХП
            connectionTr1 = mCoordSys.getManagerConnectionSystem().getNewConnection(ref paramValuesErr);


            string sqlText = createSqlTextForSelectListFromCurCashdoc();


            FbDataReader myReader = null; // текущий документ
            try
                {
                if (Talnovio.DataModels.DataModel.configReaderForSelect(connectionTr1, sqlText,
                                        ref paramValues, out myReader))
                    {
                    if (myReader != null)
                        {
                        while (myReader.Read())
                            {
                            // A row that fails to map stops reading with an error, so the register
                            // is never saved with fewer recipients than the document has.
                            try
                                {
                                PaymentToSotrudnik pts = new PaymentToSotrudnik();
                                pts.datePay = myReader["DATEPAY"].ToString();
                                pts.account = myReader["BANKACCOUNT"].ToString();
                                pts.nameBank = myReader["NAMEBANK"].ToString();
                                pts.mfoBank = myReader["MFOBANK"].ToString();
                                pts.edrpouBank = myReader["EDRPOUBANK"].ToString();
                                // By default the amount is the document line's own AMOUNT. With
                                // the journal option checked, it is recomputed per employee
                                // instead.
                                if (!isAddDataFromJournalcalczpChBox.Checked)
                                    {
                                    pts.sum = myReader["AMOUNT"].ToString();
                                    }
                                else
                                    {
                                    double vidsotok = 100; // сначала 100 процентов, потом если ввод, то то что указно в форме
                                    // A failed TryParse sets vidsotok to 0, so it is set back to
                                    // 100 here. Text that is not a number therefore exports the
                                    // full journal sum.
                                    if (!double.TryParse(vidsotokTxtBox.Text, out vidsotok))
                                        vidsotok = 100;

                                    pts.sum = getSumFromJournalcalczp(myReader["ID_SOTRUDNIK"].ToString(), vidsotok);
                                    }
                                pts.inn = myReader["IDCODE"].ToString();
                                // With the option checked, the spaces in the name are replaced by
                                // commas and the passport parts are joined with ", ". Otherwise
                                // the name is kept as is and the parts are joined with a space.
                                if (!isAddTrimChBox.Checked)
                                    {
                                    pts.pasport = myReader["PASPORT_SERIYA"].ToString() + " "
                                         + myReader["PASPORT_NOMER"].ToString();
                                    pts.fio = myReader["REPFIO"].ToString();
                                    }
                                else
                                    {
                                    pts.fio = myReader["REPFIO"].ToString().Replace(" ", ",");
                                    pts.pasport = myReader["PASPORT_SERIYA"].ToString() + ", "
                                         + myReader["PASPORT_NOMER"].ToString();
                                    }


                                pts.address = myReader["ADDRESS"].ToString();
                                paymentToSotrudnikList.Add(pts);
                                }
                            catch
                                {
                                throw;
                                }
                            }
                        }
                    else
                        {
                        // A query that fails gives no reader; it stops the export as a row error does.
                        throw new DataException("cashdocdet");
                        }
                    }
                }
            catch
                {
                throw;
                }
            finally
                {
                // Runs on success and on every rethrown error, so the connection opened for this
                // document is closed either way.
                connectionTr1.Close();
                FbConnection.ClearPool(connectionTr1);
                }



            return paymentToSotrudnikList;
            }




        /// <summary>
        /// НАЧИСЛЕНИЕ ПО ПОСТАНОВЛЕНИЮ ОТ №45  - РАСЧЕТ НАЧИСЛЕНИЯ
        /// </summary>
        /// <param name="id_sotrudnik"></param>
        /// <param name="vidsotok"></param>
        /// <returns></returns>
        private string getSumFromJournalcalczp(string id_sotrudnik, double vidsotok)
            {
            // Sums column S over the employee's journal rows with CODESNU above 2000 and a
            // non-null ID_SNU. The query has no date filter, so matching rows from any period are
            // included. Rows whose S does not parse count as 0.
            double res = 0.00;

            Talnovio.DataModels.ParamValues paramValues = new ParamValues();
            Talnovio.DataModels.ParamValueInfo paramValue_id_sotrudnik =
                new ParamValueInfo("INTEGER", 0, id_sotrudnik);
            paramValues.Add("ID_SOTRUDNIK", paramValue_id_sotrudnik);

            ArrayList paramValuesErr = new ArrayList();
            FbConnection connectionTr1 = new FbConnection();
            // тр1 будет передиваться в метод проверки и передать в ХП
            connectionTr1 = mCoordSys.getManagerConnectionSystem().getNewConnection(ref paramValuesErr);

            string sqlText = "select * from JOURNALCALCZP where ID_SOTRUDNIK=@ID_SOTRUDNIK and CODESNU>2000 and ID_SNU is not null ";

            FbDataReader myReader = null;

            try
                {
                if (Talnovio.DataModels.DataModel.configReaderForSelect(connectionTr1, sqlText,
                                        ref paramValues, out myReader))
                    {
                    if (myReader != null)
                        {
                        while (myReader.Read())
                            {
                            try
                                {
                                double rezDouble = 0.00;
                                double.TryParse(myReader["S"].ToString(), out rezDouble);
                                res += rezDouble;
                                }
                            catch
                                {
                                }
                            }
                        }
                    else
                        {
                        // A query that fails gives no reader; the sum is not taken as 0.
                        throw new DataException("journalcalczp");
                        }
                    }
                }
            catch
                {
                throw;
                }
            finally
                {
                connectionTr1.Close();
                FbConnection.ClearPool(connectionTr1);
                }

            // The percentage is applied after summing: rows of 1000.00 and 500.50 at 50 percent
            // give 1500.50 × 50 / 100 = 750.25. The result goes through
            // MyFormatFunctions.roundForBuh with 2 as its second argument. It is returned as a
            // current-culture string, which createXLSFile parses back with the same culture.
            res = MyFormatFunctions.roundForBuh(res * vidsotok / 100, 2);
            return res.ToString();
            }


        /// <summary>
        /// Создаем запросом для извлечения списка для экспорта из текущего документа, который выбран
        /// </summary>
        /// <returns></returns>
        private string createSqlTextForSelectListFromCurCashdoc()
            {
            System.Text.StringBuilder sqlText = new StringBuilder();
            // distinct merges result rows that are identical in every selected column.
            sqlText.Append(" select distinct c.datepay, s.bankaccount, tp.namebank, tp.mfobank, tp.edrpoubank, ");
            sqlText.Append(" cd.amount, s.repfio, s.idcode, s.ID_SOTRUDNIK, ");
            sqlText.Append(" pis.pasport_seriya, pis.pasport_nomer, pis.address ");
            
            sqlText.Append("  from cashdocdet cd ");
            sqlText.Append(" left join cashdoc c on c.id_cashdoc=cd.id_cashdoc ");
            sqlText.Append(" left join sotrudnik s on cd.id_sotrudnik=s.id_sotrudnik ");
            sqlText.Append(" left join person_info_sotrudnik pis on pis.id_sotrudnik=s.id_sotrudnik and pis.id_type_person_info is null ");
            // Bank name, MFO and bank code come from the payment type linked through the
            // employee's payplace. Because the joins are left joins, a missing link leaves these
            // fields null, and they export as empty strings.
            sqlText.Append(" left join typepay tp on tp.id_typepay=s.payplace ");

            // The join to person_info_sotrudnik is left, and its null condition on pis joins only
            // the person rows whose id_type_person_info is null. An employee with no such row
            // still passes with empty passport and address.
            sqlText.Append(" where cd.id_cashdoc=@ID_CASHDOC ");
            // Ordering by the detail id keeps the register rows in the order the lines were
            // entered in the document.
            sqlText.Append(" order by cd.id_cashdocdet ");
            return sqlText.ToString();
            }

        private void loadListCashDoc(string beginDate, string endDate)
            {
            DataTable dT = GetTableForCashdocFromBD(beginDate, endDate);

            // The old binding is dropped before Items.Clear. Rebinding to a new table also
            // discards every check mark from the previous list.
            if (this.cashdocChListBox.Items.Count > 0)
                {
                this.cashdocChListBox.DataSource = null;
                this.cashdocChListBox.Items.Clear();
                }

            this.cashdocChListBox.DataSource = dT;
            
            // The members are set after DataSource. The displayed text is NAMECASHDOC, while
            // CheckedItems still yields whole DataRowView objects, as getPaymentToSotrudnikList
            // expects.
            this.cashdocChListBox.DisplayMember = "NAMECASHDOC";
            this.cashdocChListBox.ValueMember = "ID_CASHDOC";
            }

        /// <summary>
        /// Метод доступа к БД для получения таблицы с ведомостями за выбраннный период
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        private DataTable GetTableForCashdocFromBD(string beginDate, string endDate)
            {
            // The table has only the id and a display string. Unlike the export reads, this method
            // swallows errors: a row that fails is skipped, and a failed query returns whatever
            // rows were already added, possibly none.
            DataTable dT = new DataTable("CASHDOC");

            dT.Columns.Add("ID_CASHDOC", typeof(int));
            dT.Columns.Add("NAMECASHDOC", typeof(string));

            Talnovio.DataModels.ParamValues paramValues = new ParamValues();
            Talnovio.DataModels.ParamValueInfo paramValue_BEGINDATE =
                new ParamValueInfo("DATE", 0, beginDate);
            paramValues.Add("BEGINDATE", paramValue_BEGINDATE);
            Talnovio.DataModels.ParamValueInfo paramValue_ENDATE =
                new ParamValueInfo("DATE", 0, endDate);
            paramValues.Add("ENDDATE", paramValue_ENDATE);


            ArrayList paramValuesErr = new ArrayList();
            FbConnection connectionTr1 = new FbConnection(); // тр1 будет передиваться в метод проверки и передать в ХП
            connectionTr1 =
                mCoordSys.getManagerConnectionSystem().
                    getNewConnection(ref paramValuesErr);

            string sqlText = createSqlTextForSelectCashdoc();
            
            FbDataReader myReader = null;
            try
                {
                if (Talnovio.DataModels.DataModel.configReaderForSelect(connectionTr1, sqlText,
                                        ref paramValues, out myReader))
                    {
                    if (myReader != null)
                        {
                        while (myReader.Read())
                            {
                            try
                                {
                                DataRow drNew = dT.NewRow();
                                drNew["ID_CASHDOC"] = myReader["ID_CASHDOC"];
                                DateTime datecashdoc;
                                DateTime.TryParse(myReader["DATECASHDOC"].ToString(), out datecashdoc);
                                DateTime datepay;
                                DateTime.TryParse(myReader["DATEPAY"].ToString(), out datepay);
                                // The display text is the document number, the document date, the
                                // payment date and the description, separated by tabs.
                                drNew["NAMECASHDOC"] = myReader["NCASHDOC"].ToString() + "\t  " +
                                    datecashdoc.ToShortDateString() + "\t   " + datepay.ToShortDateString() + 
                                    "\t   " + myReader["ABOUTCASHDOC"].ToString();

                                dT.Rows.Add(drNew);
                                }
                            catch
                                {
                                }
                            }
                        }
                    }
                }
            catch
                {
                }
            finally
                {
                connectionTr1.Close();
                FbConnection.ClearPool(connectionTr1);
                }
            return dT;
            }


        /// <summary>
        /// Создаем запрос для извлечения списка платежных документов за период.
        /// </summary>
        /// <returns></returns>
        private string createSqlTextForSelectCashdoc()
            {
            // Both bounds are inclusive and apply to DATECASHDOC, not to the payment date.
            // Documents are listed in date order.
            return "" +
                "select c.ID_CASHDOC, c.NCASHDOC, c.DATECASHDOC, c.DATEPAY,  c. ABOUTCASHDOC " +
                "from cashdoc c " +
                "where c.DATECASHDOC>=@BEGINDATE and c.datecashdoc<=@ENDDATE " +
                "order by c.DATECASHDOC";
            }






        /// <summary>
        /// Обработчик для кнопки Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelBtn_Click(object sender, EventArgs e)
            {
            // From step three, going back means returning to the list. The list is reloaded from
            // the database, so earlier check marks are lost, and the period box is made visible
            // again but stays disabled.
            if (InfoDataForExportGBox.Visible)
                {
                periodDateGBox.Enabled = false;
                loadListCashDoc(beginDatecashdocDTxtBox.TextValue, endDatecashdocDTxtBox.TextValue);
                listCashdocGBox.Visible = true;
                listCashdocGBox.Enabled = true;

                InfoDataForExportGBox.Visible = false;
                periodDateGBox.Visible = true;

                selectAllChBox.Checked = false;

                this.Text = nameForm + "  ( 2 -> 3 ) ";
                }
            else
                {
                // From step two, the wizard goes back to step one. From step one, the dialog
                // closes with Cancel.
                if (!periodDateGBox.Enabled && listCashdocGBox.Enabled)
                    {
                    periodDateGBox.Enabled = true;
                    listCashdocGBox.Enabled = false;
                    listCashdocGBox.Visible = false;
                    InfoDataForExportGBox.Visible = false;

                    this.Text = nameForm + "  ( 1 -> 3 ) ";
                    }
                else if (periodDateGBox.Enabled && !listCashdocGBox.Enabled)
                    {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    }
                }
            }

        /// <summary>
        /// Gives every item the box's state, so unchecking the box also clears any items the user
        /// checked by hand.
        /// </summary>
        private void selectAllChBox_CheckedChanged(object sender, EventArgs e)
            {
            // set all cashdoc checked or remove it
            for (int iItemChecked = 0; iItemChecked < cashdocChListBox.Items.Count; iItemChecked++)
                this.cashdocChListBox.SetItemChecked(iItemChecked, selectAllChBox.Checked);
            }

        private void info6TxtBox_TextChanged(object sender, EventArgs e)
            {
            }



        

        /// <summary>
        /// Обработчитк для кнопки вызова диалога "выбрать каталог"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void namePathBtn_Click(object sender, EventArgs e)
            {
            // The dialog always opens at the default export folder, not at the folder currently
            // shown. If the dialog is cancelled, the text box keeps its value.
            folderBrowserDialog.SelectedPath = getDefaultPathExport();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                namePathTxtBox.Text = folderBrowserDialog.SelectedPath;
                }
            }

        /// <summary>
        /// Обработчик для чекбокса добавить данные
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void isAddDataFromJournalcalczpChBox_CheckedChanged(object sender, EventArgs e)
            {
            // The percentage only affects the journal branch in
            // getPaymentTosotrudnikListFromCurDoc, so it can be edited only while that option is
            // checked.
            vidsotokLbl.Enabled = isAddDataFromJournalcalczpChBox.Checked;
            vidsotokTxtBox.Enabled = isAddDataFromJournalcalczpChBox.Checked;
            }

        }
    }
