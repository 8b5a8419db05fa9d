/*
 * Calculates vacation pay for one employee in a Windows Forms dialog backed by Firebird queries.
 * The user picks a base month, and the fetch button labels twelve month rows from it and fills
 * them with grouped accrual totals. TextChanged handlers then chain the row sums into a total, a
 * calendar-day count and a three-decimal average daily earning, and that average splits the
 * vacation dates into up to six calendar-month slots with days and pay. Grid and slot controls are
 * found by building names such as "sumnak" + n + "TxtBox" and searching their group box, so the
 * designer names are part of the logic. OK saves an ONLEAVE record with ONLEAVECALC child rows and
 * shows its report, and on request also adds ONCECHLIST rows and marks vacation days in the
 * employee's TABEL rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.SystemFunctions;
using Talnovio.OneTableViewBaseForms;
using Talnovio.WC.Onleave;
using Talnovio.SimpleReport; 
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Sotrudnik
{
    /// <summary>
    /// Dialog built on the filtered one-table base form. Members used here without a declaration
    /// come from that base class: managerCoordination, openSelectFunctions, formManager,
    /// isOkBtnClicked, okBtn, cancelBtn, buttonsPanel, workPanel, and the data-model helpers
    /// getEmptyDataModelForTable and getDataModelWithFilterModelForTable.
    /// </summary>
    public class CreateVacationForm : ForOneTableViewFilterBaseForm
    {
        #region Поля класса

        /// <summary>
        /// Employee id kept as text. It is bound as an INTEGER parameter in the employee queries,
        /// and it is written into the ID_SOTRUDNIK columns of the ONLEAVE and ONCECHLIST rows.
        /// </summary>
        private string ID_SOTRUDNIK;

        /// <summary>
        /// Per-month vacation result. recalcSumVacationFromMonth replaces it with a new list on
        /// each run and fills it in calendar order, one entry per month the vacation touches. Only
        /// the first six entries have slot controls to show them.
        /// </summary>
        private List<SumVacationFromMonth> VacationMonth;
        /// <summary>
        /// Parent data model handed in by the caller. Only its dependent "TABEL" model is used,
        /// both to create a timesheet row and to reopen one for editing after the vacation days are
        /// written.
        /// </summary>
        private DataModel masterDataModel;

        /// <summary>
        /// Report object created once in the constructor with a placeholder filter. okBtn_Click
        /// gives it a new ID_ONLEAVE filter after each successful save before showing it.
        /// </summary>
        private OnleaveReport report;

        #endregion

        #region Конструкторы
        /// <summary>
        /// Builds only the designer controls. ID_SOTRUDNIK, VacationMonth, masterDataModel and
        /// report stay unset, so the calculation and save handlers depend on the parameterised
        /// constructor below.
        /// </summary>
        public CreateVacationForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// конструктор с парметрами
        /// </summary>
        /// <param name="fdm">фильтр</param>
        /// <param name="mcs">координатор</param>
        /// <param name="aSys">система авторизации</param>
        public CreateVacationForm(DataModel masterDataModel, FilterModel fdm, IManagerCoordinationSystem mcs,AutorisationSystem aSys, string id_sotrudnik)
            : base(fdm, mcs, aSys)
        {
            // Controls must exist before setDufaultValueFrimControls runs, because it binds the
            // combo boxes and writes into the nakGBox text boxes.
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;

            this.masterDataModel = masterDataModel;
            // Resetting the grid here fires the row TextChanged handlers, so the per-row sums, the
            // totals and the average are computed once before the form is shown.
            // mediumSumTxtBox_TextChanged stops the chain at that point because both vacation
            // dates are still empty.
            setDufaultValueFrimControls();
            this.ID_SOTRUDNIK = id_sotrudnik;

            VacationMonth = new List<SumVacationFromMonth>();

            // The report is built now with ID_ONLEAVE = -1, so the object and its data set exist
            // before any vacation record has been saved. okBtn_Click later replaces the filter
            // with the id of the saved row.
            ReportOnleaveFilterModel filterOnleave = new ReportOnleaveFilterModel();
            string id = "-1";
            ColumValueFilterInfo cvfi = new ColumValueFilterInfo("ID_ONLEAVE", "INTEGER", 0);
            cvfi.Value = id;
            filterOnleave.Add(cvfi);
            report = new OnleaveReport(mcs.getManagerConnectionSystem(), filterOnleave, "Onleave.rst", reportManager, "REPDS", reportDataSet, this);
        }

        #endregion

        /// <summary>
        /// Binds both payment-type combo boxes to the SNU table, with CODESNU as the shown text and
        /// ID_SNU as the value. It preselects a fixed ID_SNU in each box and then resets the twelve
        /// accrual rows to their neutral values.
        /// </summary>
        private void setDufaultValueFrimControls()
        {
            // The text is cleared first and the preset id is then chosen through SelectedValue.
            // Each box gets its own data model and table from createDataSourceForTable, so the two
            // lists and their selections do not share a source.
            this.codeNUcurCBox.TextValueCursorEnable = true;
            ComboBox cb = this.codeNUcurCBox.getComboBox();
            DataModel sourceDM = null;
            DataTable sourceTable = null;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "SNU", out sourceDM, out sourceTable);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cb, "CODESNU", "ID_SNU", sourceDM, sourceTable);
            this.codeNUcurCBox.Text = null;
            this.codeNUcurCBox.SelectedValue = 17003;

            this.codeNUotherCBox.TextValueCursorEnable = true;
            ComboBox cb2 = this.codeNUotherCBox.getComboBox();
            DataModel sourceDM2 = null;
            DataTable sourceTable2 = null;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "SNU", out sourceDM2, out sourceTable2);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cb2, "CODESNU", "ID_SNU", sourceDM2, sourceTable2);
            this.codeNUotherCBox.Text = null;
            this.codeNUotherCBox.SelectedValue = 17033;
            setNullForNakGbox();

        }

        /// <summary>
        /// Resets all twelve accrual rows: accrual "0,00", coefficient "1,00" and day count "0".
        /// The month and sum boxes are not written here. The sum boxes are refreshed by
        /// recalcSumFromMonth, which fires when the accrual and coefficient texts change.
        /// </summary>
        private void setNullForNakGbox()
        {
            for (int i = 1; i <= 12; i++)
            {
                // A row whose box is missing from nakGBox is skipped, because FindControl returns
                // null for it.
                Control txt = FindControl( this.nakGBox, "sumnak" + i.ToString() + "TxtBox");
                if(txt != null)
                {
                    txt.Text = "0,00";
                }
                Control txt1 = FindControl(this.nakGBox, "k" + i.ToString() + "TxtBox");
                if (txt1 != null)
                {
                    txt1.Text = "1,00";
                }
                Control txt2 = FindControl(this.nakGBox, "day" + i.ToString() + "TxtBox");
                if (txt2 != null)
                {
                    txt2.Text = "0";
                }
            }
        }

        private void dateTextBox10_Load(object sender, EventArgs e)
        {

        }

        private void day1TxtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }
        /// <summary>
        /// Adds the twelve day-count boxes into countkalendardayTxtBox. Commas are stripped only at
        /// the ends of the text. Text that does not parse counts as 0 because TryParse sets its
        /// output to 0 on failure. For example, days 30, 31 and nine zeros give 61.
        /// </summary>
        private void recalcKalendarDays()
        {
            double countDays = 0;
            double countItogDay = 0;
            for (int i = 1; i <= 12; i++)
            {
                // The counter is reset on each row, so a missing box adds 0 instead of repeating
                // the previous row's value.
                countItogDay = 0;
                Control txt = FindControl(this.nakGBox, "day" + i.ToString() + "TxtBox");
                if (txt != null)
                {
                    string day = txt.Text;
                    double.TryParse(day.Trim(','), out countItogDay);
                }
                countDays = countDays + countItogDay;
            }
            // Writing the total fires countkalendardayTxtBox_TextChanged, which recomputes the
            // average daily earning.
            this.countkalendardayTxtBox.Text = countDays.ToString();
        }

        /// <summary>
        /// Adds the twelve per-row result boxes into sumFromNakTxtBox with two decimals. The names
        /// are matched exactly, so a lookup for "sum3TxtBox" never returns the "sumnak3TxtBox"
        /// accrual box. Writing the total fires recalcMediumSum, because the designer wires that
        /// box to the same handler as the day total.
        /// </summary>
        private void recalcSum()
        {
            double countDays = 0;
            double sum = 0;
            for (int i = 1; i <= 12; i++)
            {
                sum = 0;
                Control txt = FindControl(this.nakGBox, "sum" + i.ToString() + "TxtBox");
                if (txt != null)
                {
                    string day = txt.Text;
                    double.TryParse(day.Trim(','), out sum);
                }
                countDays = countDays + sum;
            }
            this.sumFromNakTxtBox.Text = countDays.ToString("0.00");
        }
        /// <summary>
        /// Average daily earning = accrual total / calendar days, rounded to three places by
        /// roundForBuh. For example, 30000.00 over 300 days gives 100.000. When the day total is 0,
        /// or does not parse, the average is 0 and no division happens.
        /// </summary>
        private void recalcMediumSum()
        {
            double sumNak = 0;
            double dayNak = 0;
            double mediumSum = 0;
            double.TryParse(this.sumFromNakTxtBox.Text.Trim(','), out sumNak);
            double.TryParse(this.countkalendardayTxtBox.Text.Trim(','), out dayNak);
            if (dayNak > 0)
            {
                mediumSum = sumNak / (dayNak * 1.00);
            }
            else
            {
                mediumSum = 0;
            }
            mediumSum = MyFormatFunctions.roundForBuh(mediumSum, 3);
            // The new text fires mediumSumTxtBox_TextChanged, which splits the vacation into month
            // slots when a vacation date is present.
            this.mediumSumTxtBox.Text = mediumSum.ToString("0.000");
        }

        /// <summary>
        /// Recomputes one row's result as accrual × coefficient, rounded to two places. The row is
        /// taken from the sender's name, so this runs for both the "sumnak" and the "k" box of a
        /// row. For example, accrual 1500 with coefficient 1.1 gives 1650.00 in the row's sum box,
        /// which in turn fires recalcSum.
        /// </summary>
        private void recalcSumFromMonth(Object sender)
        {
            double sumnak = 0;
            double k = 0;
            double sum = 0;
            string typenameComponent = getTypeNameComponentFromSumNakOrKoeficient(sender) ;
            string month = getNumberMonth(sender, typenameComponent);

            string chsumnak;
            Control sumnakTxt = FindControl(this.nakGBox, "sumnak" + month + "TxtBox");
            if (sumnakTxt != null)
            {
                string sumnakStr = sumnakTxt.Text;
                chsumnak = sumnakStr.Trim(',');
                double.TryParse(chsumnak, out sumnak);
            }
            else
            {
                // A missing accrual box gives 0, so that row's result becomes 0.00.
                sumnak = 0;
            }

            Control kTxt = FindControl(this.nakGBox, "k" + month + "TxtBox");
            if (kTxt != null)
            {
                string kStr = kTxt.Text;
                chsumnak = kStr.Trim(',');
                double.TryParse(chsumnak, out k);
            }
            else
            {
                // A missing coefficient box likewise forces a result of 0.00.
                k = 0;
            }
            sum = MyFormatFunctions.roundForBuh(sumnak * k * 1.00, 2);

            Control sumTxt = FindControl(this.nakGBox, "sum" + month + "TxtBox");
            if (sumTxt != null)
            {
                sumTxt.Text = sum.ToString("0.00");
            }
        }
        /// <summary>
        /// Extracts the row number from a box name. Trim removes the listed letters from both ends
        /// only and stops at the first character not in the set, so "sumnak12TxtBox" gives "12" and
        /// "k7TxtBox" gives "7". Digits are never in either set, so the number survives intact.
        /// </summary>
        private string getNumberMonth(Object sender, string typenameComponent)
        {
            char[] charsToTrim;
            if (typenameComponent == "sumnak")
            {
                charsToTrim = new char[] { 's', 'u', 'm', 'n', 'a', 'k', 'T', 'x', 't', 'B', 'o' };
            }
            else
            {
                charsToTrim = new char[] { 'k', 'T', 'x', 't', 'B', 'o' };
            }
            return (((Control)sender).Name).Trim(charsToTrim);
        }

        /// <summary>
        /// Tells accrual boxes from coefficient boxes by their first six characters. Any name not
        /// starting with "sumnak" is treated as "k". The name must be at least six characters long,
        /// or Substring throws. All names wired to this path, such as "k1TxtBox", meet that length.
        /// </summary>
        private string getTypeNameComponentFromSumNakOrKoeficient(Object sender)
        {
            string word = string.Empty;
            string s = ((Control)sender).Name.Substring(0, 6); ;
            if (s == "sumnak")
            {
                word = "sumnak";
            }
            else
            {
                word = "k";
            }
            return word;
        }
        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Searches only the direct children of Owner, in collection order, with a case-sensitive
        /// exact name match. It returns the first match or null. Controls nested one level deeper,
        /// for example inside another panel, are not found.
        /// </summary>
        public static Control FindControl(Control Owner, string ControlName)
        {
            for (int i = 0; i <= Owner.Controls.Count - 1; i++)
            {
                if (Owner.Controls[i].Name == ControlName) // Есть контрол с таким именем
                    return Owner.Controls[i]; // Возвращаем его
            }
            return null; // Если контрол не найден, то ничего не возвращаем
        }

        #region события на контролах

        private void day1TxtBox_TextAlignChanged(object sender, EventArgs e)
        {

        }

        private void day1TxtBox_KeyPress(object sender, KeyEventArgs e)
        {
            
        }

        private void day1TxtBox_KeyUp(object sender, KeyEventArgs e)
        {
            
        }

        private void day12TxtBox_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void sum12TxtBox_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        private void sum12TxtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
          
        }

        private void sum12TxtBox_KeyUp(object sender, KeyEventArgs e)
        {
           
        }

        /// <summary>
        /// Wired by the designer to all twelve sum boxes, so a change in any row recomputes the
        /// accrual total.
        /// </summary>
        private void sum1TxtBox_TextChanged(object sender, EventArgs e)
        {
            recalcSum();
        }

        /// <summary>
        /// Wired to all twelve day boxes, so any row change recomputes the calendar-day total.
        /// </summary>
        private void day12TxtBox_TextChanged(object sender, EventArgs e)
        {
            recalcKalendarDays();
        }

        /// <summary>
        /// Wired to both countkalendardayTxtBox and sumFromNakTxtBox, so a change in either total
        /// recomputes the average.
        /// </summary>
        private void countkalendardayTxtBox_TextChanged(object sender, EventArgs e)
        {
            recalcMediumSum();
        }

        /// <summary>
        /// Wired to every accrual box and every coefficient box. The sender tells
        /// recalcSumFromMonth which row to recompute.
        /// </summary>
        private void sumnak1TxtBox_TextChanged(object sender, EventArgs e)
        {
            recalcSumFromMonth(sender);
        }

        private void dataBeginDTxtBox_DragLeave(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Proposes a base month: the 1st of the vacation start's month, one year earlier. A start
        /// in month 3 of year Y gives the 1st of month 3 of year Y-1. With no start date, the
        /// current date is used. The string is built in day.month.year order and read with the
        /// current culture.
        /// </summary>
        private void setDateForViborNak()
        {
            DateTime dateBegin = DateTime.Now;
            if (!string.IsNullOrEmpty(this.dataBeginDTxtBox.TextValue))
            {
                // TryParse overwrites dateBegin even when it fails, so the DateTime.Now default
                // above survives only when the box is empty.
                DateTime.TryParse(this.dataBeginDTxtBox.TextValue, out dateBegin);
            }
            DateTime dateNak = DateTime.Now;
            DateTime.TryParse("01." + dateBegin.Month.ToString() + "." + (dateBegin.AddYears(-1)).Year.ToString(), out dateNak);
            // Setting the text does not raise the box's Leave event. The month labels in the grid
            // therefore change only when the user leaves that box or presses the fetch button.
            this.monthForViborDTxtBox.TextValue = dateNak.ToShortDateString();
           
        }

        private void dataBeginDTxtBox_Leave(object sender, EventArgs e)
        {
            setDateForViborNak();
        }

        /// <summary>
        /// Fetch sequence: clear the six vacation slots, reset the grid, require a base month, read
        /// the employee's start and end of work, label the twelve month rows, load the accrual
        /// totals, and fill the rows. Labelling must come before filling, because
        /// findMonthInControls places each accrual by matching its date against those labels.
        /// </summary>
        private void getDataFromJournalnakBtn_Click(object sender, EventArgs e)
        {
            // Clearing the day slots fires vmd1TxtBox_TextChanged, which resets the vacation-day
            // total and hides the emptied slots.
            setDefaultValueFrom_sumVacationFromMonthGBox();
            setNullForNakGbox();
            if (string.IsNullOrEmpty(this.monthForViborDTxtBox.TextValue))
            {
                MessageBox.Show("Не указан месяц с которого произвести выборку для расчета!");
            }
            else
            {
                DateTime beginDateWork, endDateWork;
                List<DateTime> holidays = new List<DateTime>();
                getDateBeginEndWorkFromSotrudnik(this.ID_SOTRUDNIK, out beginDateWork, out endDateWork);
                DateTime dateBeginNak = DateTime.Now;
                setDateFromMohthsForMonthViborka(out dateBeginNak);
                List<SumNak> sumNak = new List<SumNak>();
                // The upper bound is inclusive in the SQL. An accrual dated exactly twelve months
                // after the base month can therefore be returned, but it matches no month label
                // and is dropped while the rows are filled.
                getNak(this.ID_SOTRUDNIK, dateBeginNak, dateBeginNak.AddMonths(12), out sumNak);
                setValuesForControlsFromNak(sumNak, beginDateWork, endDateWork, out holidays, this.ID_SOTRUDNIK);
            }
        }
        /// <summary>
        /// установка значения контролов по накоплениям из выборки
        /// </summary>
        /// <param name="sumNak">список из накоплений за каждый месяц в год</param>
        private void setValuesForControlsFromNak(List<SumNak> sumNak, DateTime beginDateWork,  DateTime endDateWork, out List<DateTime> holidays, string ID_SOTR)
        {
            holidays = new List<DateTime>();
            DateTime beginDate;
            // The 1st of the month in which employment began. An accrual dated to exactly that day
            // is left out of the grid, so the first, partial month of work does not enter the
            // calculation.
            DateTime.TryParse("01." + beginDateWork.Month.ToString() + "." + beginDateWork.Year.ToString(), out beginDate);
            foreach (SumNak sn in sumNak)
            {
                if (

                    beginDate != sn.month

                   )
                {
                    // Returns 0 when no month label matches. None of the "…0…" controls exists, so
                    // every lookup below returns null and that accrual is skipped.
                    int countMon = findMonthInControls(sn.month);
                    // The day count is worked out before any box is written. Each write below
                    // fires its own handler: the accrual and coefficient writes recompute the row
                    // sum, and the day write recomputes the day total.
                    sn.countDay = getKalendarDay(sn.month, beginDateWork,endDateWork, out holidays);
                    //накопление
                    Control txtSumNak = FindControl(this.nakGBox, "sumnak" + countMon.ToString() + "TxtBox");
                    if (txtSumNak != null)
                    {
                        txtSumNak.Text = sn.sumNak.ToString("0.00");
                    }
                    // коэффициент
                    Control txtk = FindControl(this.nakGBox, "k" + countMon.ToString() + "TxtBox");
                    if (txtk != null)
                    {
                        // getNak sets every coefficient to 1.000, so each row's result starts
                        // equal to its accrual until the user edits the coefficient.
                        txtk.Text = sn.k.ToString("0.000");
                    }
                    //месяц
                    Control dtptMon = FindControl(this.nakGBox, "month" + countMon.ToString() + "DTxtBox");
                    if (dtptMon != null)
                    {
                        ((DateTextBox.DateTextBox)dtptMon).TextValue = sn.month.ToShortDateString();
                    }
                    //к-во дней
                    Control txtCountDay = FindControl(this.nakGBox, "day" + countMon.ToString() + "TxtBox");
                    if (txtCountDay != null)
                    {
                        txtCountDay.Text = sn.countDay.ToString();
                    }
                }
            }
        }

        private DateTime getBeginDateWork(string ID_SOTR)
        {
            DateTime beginDateWork, endDateWork;
            getDateBeginEndWorkFromSotrudnik(ID_SOTR, out beginDateWork, out endDateWork);
            return beginDateWork;
        }

        /// <summary>
        /// вычисление календарных рабочих дней в месяце
        /// </summary>
        /// <param name="dateTime">месяц расчета</param>
        /// <param name="beginDateWork">дата начала работы</param>
        /// <param name="endDateWork">дата окончания работы</param>
        /// <param name="holidays">праздничные дни месяца</param>
        /// <returns>к-во рабочих дней в указанном месяце</returns>
        private double getKalendarDay(DateTime dateTime, DateTime beginDateWork, DateTime endDateWork, out List<DateTime> holidays)
        {
            holidays = getHolidaysFromMonth(dateTime); //выборка праздничных дней в текущем месяце		
            double countDays; //к-во календ.дней в текущем месяце		
            double countDayFromBotchet;		
            double countOtherNotWorkDays; //к-во отсутствия на рабочем месте		
            // dateTime must be the 1st of a month. Adding one month and then subtracting a day
            // lands on the month's last day, and its Day is the month length, for example 30.
            DateTime dt = dateTime.AddMonths(1);		
            dt = dt.AddDays(-1);		
            countDays = dt.Day;		
            countDayFromBotchet = getDaysWithoutWorkFromSotrudnik(dateTime, beginDateWork, endDateWork);		
            countOtherNotWorkDays = 0;
            return countDays - (holidays.Count + countDayFromBotchet) - countOtherNotWorkDays;
        }

        private double getOtherNotWorkDaysFromTabel(DateTime month, string ID_SOTR)
        {
            double countDay = 0;
            ParamValues pvis = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, ID_SOTR);
            ParamValueInfo pvi2 = new ParamValueInfo("DATE", 0, month.ToShortDateString());
            pvis.Add("ID_SOTRUDNIK", pvi);
            pvis.Add("DATEGRAPH", pvi2);
            ArrayList conns = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = createSqlTextForGetTabelForSotrudnikCurMonth();
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr))
                {
                    if (fdr != null)
                    {
                        while (fdr.Read())
                        {
                            for (int i = 1; i <= 31; i++)
                            {
                                string day = fdr["D" + i].ToString().ToUpper();
                                if (isNotWorkDay(day))
                                {
                                    countDay++;
                                }
                            }

                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При формуванні к-сті робочих днів по співробітнику виникла помилка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }

            return countDay;
        }

        private static bool isNotWorkDay(string dayValue)
        {
            return CreateSicklist2015Form.isNotWorkDay(dayValue);
        }

        private static StringBuilder createSqlTextForGetTabelForSotrudnikCurMonth()
        {
            return CreateSicklist2015Form.createSqlTextForGetTabelForSotrudnikCurMonth();
        }

        /// <summary>
        /// к-во нерабочих дней в месяце по датам начала и окончания работы
        /// </summary>
        /// <param name="month">месяц выборки</param>
        /// <param name="beginDateWork">дата начала работы</param>
        /// <param name="endDateWork">дата окончания работы</param>
        /// <returns></returns>
        private double getDaysWithoutWorkFromSotrudnik(DateTime month, DateTime beginDateWork, DateTime endDateWork)
        {
            double countDaysWithoutWork = 0;
            if (month.Month == beginDateWork.Month && month.Year == beginDateWork.Year)
            {
                countDaysWithoutWork = countDaysWithoutWork +  (beginDateWork.Day - month.Day); 
            }
            if(month.Month == endDateWork.Month && month.Year == endDateWork.Year)
            {
                countDaysWithoutWork = countDaysWithoutWork + (DateTime.DaysInMonth(month.Year, month.Month) - endDateWork.Day); 
            }
            return countDaysWithoutWork;
        }

        /// <summary>
        /// Reads the start and end of work for one employee. Both outputs default to MinValue. An
        /// empty column keeps MinValue, and when several rows come back the last one wins. A
        /// failure shows a message and leaves whatever was read so far. The connection is closed
        /// and its pool cleared in finally.
        /// </summary>
        private void getDateBeginEndWorkFromSotrudnik(string ID_SOTR, out DateTime beginDateWork, out DateTime endDateWork)
        {
            beginDateWork = DateTime.MinValue;
            endDateWork = DateTime.MinValue;
            ParamValues pvis = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, ID_SOTR);
            pvis.Add("ID_SOTRUDNIK", pvi);
            ArrayList conns = new ArrayList();
            FbConnection conn = new FbConnection();
            // Each helper asks the connection manager for a new Firebird connection. The conns
            // list is local and is only passed through by reference.
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = createSqlTextForGetInfoForSotrudnik();
            try
            {
                FbDataReader fdr;
                // The helper binds the named parameters to the SQL. Rows are read only when it
                // reports success and returns a reader.
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr))
                {
                    if (fdr != null)
                    {
                        while (fdr.Read())
                        {
                            DateTime datetime = DateTime.MinValue;
                            if (!string.IsNullOrEmpty(fdr["BEGWORKDATE"].ToString()))
                            {
                                DateTime.TryParse(fdr["BEGWORKDATE"].ToString(), out datetime);
                            }
                            else
                            {
                                datetime = DateTime.MinValue;
                            }
                            beginDateWork = datetime;

                            datetime = DateTime.MinValue;
                            if (!string.IsNullOrEmpty(fdr["ENDWORKDATE"].ToString()))
                            {
                                DateTime.TryParse(fdr["ENDWORKDATE"].ToString(), out datetime);
                            }
                            else
                            {
                                datetime = DateTime.MinValue;
                            }
                            endDateWork = datetime;
                        }
                    }
                }

            }
            catch
            {
                MessageBox.Show("При формировании к-ва нерабочих дней по сотруднику возникла ошибка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
        }

        private StringBuilder createSqlTextForGetInfoForSotrudnik()
        {
            // The single parameter @ID_SOTRUDNIK is filled from the ParamValues entry with the
            // same name.
            return new StringBuilder("select s.begworkdate, s.endworkdate from sotrudnik s where s.id_sotrudnik=@ID_SOTRUDNIK ");
        }

        /// <summary>
        /// выборка праздничных дней для указанного месяца
        /// </summary>
        /// <param name="dateTime">указанный месяц</param>
        /// <returns>список дат праздничных дней</returns>
        private List<DateTime> getHolidaysFromMonth(DateTime dateTime)
        {
            List<DateTime> holidays = new List<DateTime>();

            ParamValues pvis = new ParamValues();
            // Builds the 1st of the month as text, so a dateTime on any day of the month selects
            // the same month.
            ParamValueInfo pvi = new ParamValueInfo("DATE", 0, "01." + dateTime.Month.ToString() + "." + dateTime.Year.ToString());
            pvis.Add("DATEMONTH", pvi);
            ArrayList conns = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = createSqlTextForGetKalendarDaysForMonth();
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr))
                {
                    if (fdr != null)
                    {
                        while (fdr.Read())
                        {
                            DateTime datetime = DateTime.Now;
                            // A null column gives an empty string from ToString, and that row is
                            // stored as the current time instead of a holiday date.
                            if (!string.IsNullOrEmpty(fdr["DATEHOLIDAYS"].ToString()))
                            {
                                DateTime.TryParse(fdr["DATEHOLIDAYS"].ToString(), out datetime);
                            }
                            else
                            {
                                datetime = DateTime.Now;
                            }
                            holidays.Add(datetime);
                        }


                    }
                }

            }
            catch
            {
                MessageBox.Show("При к-ва праздничных дней возникла ошибка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return holidays;
        }

        private StringBuilder createSqlTextForGetKalendarDaysForMonth()
        {
            return new StringBuilder("select hd.dateholidays from holidaysdet hd " +
                                        " where hd.dateholidays>=@DATEMONTH and hd.dateholidays<=(addday(addmonth(@DATEMONTH, 1),-1))" +
                                        " order by hd.dateholidays");
        }

        /// <summary>
        /// поиск позиции контрола для указанного месяца
        /// </summary>
        /// <param name="dateTime">дата месяца для поиска контрола</param>
        /// <returns>номер контрола</returns>
        private int findMonthInControls(DateTime dateTime)
        {
            char[] charsToTrim;
            charsToTrim = new char[] { 'm', 'o', 'n', 't', 'h', 'D', 'T', 'x', 't', 'B' };
            int number = 0;
            for (int i = 1; i <= 12; i++)
            {
                Control txtMonth = FindControl(this.nakGBox, "month" + i.ToString() + "DTxtBox");
                if (txtMonth != null)
                {
                    DateTime month = DateTime.Now;
                    DateTime.TryParse(((DateTextBox.DateTextBox)txtMonth).TextValue, out month);
                    if (month == dateTime)
                    {
                        int.TryParse(((DateTextBox.DateTextBox)txtMonth).Name.Trim(charsToTrim), out number);
                        break;
                    }
                }
            }
            return number;
        }

        /// <summary>
        /// выбра из журнала накоплений за указанный период
        /// </summary>
        /// <param name="ID_SOTR">id сотрудника</param>
        /// <param name="beginDate">дата начала выборки</param>
        /// <param name="endDate">дата окончания выборки</param>
        /// <param name="sumNak">список из накоплений для сотрудника по месяцам</param>
        private void getNak(string ID_SOTR, DateTime beginDate, DateTime endDate, out List<SumNak> sumNak)
        {
            sumNak = new List<SumNak>();
            ParamValues pvis = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, ID_SOTR);
            ParamValueInfo pvi2 = new ParamValueInfo("DATE", 0, beginDate.ToShortDateString());
            ParamValueInfo pvi3 = new ParamValueInfo("DATE", 0, endDate.ToShortDateString());
            pvis.Add("ID_SOTRUDNIK", pvi);
            pvis.Add("ENDDATE", pvi3);
            pvis.Add("BEGINDATE", pvi2);
            ArrayList conns = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = createSqlTextForGetNakFromVacation();
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr))
                {
                    if (fdr != null)
                    {
                        while (fdr.Read())
                        {
                            SumNak sn = new SumNak();
                            if (!string.IsNullOrEmpty(fdr["DATEU"].ToString()))
                            {
                                // SumNak exposes plain fields, which is why TryParse can write the
                                // parsed date straight into sn.month.
                                DateTime.TryParse(fdr["DATEU"].ToString(), out sn.month);
                            }
                            else
                            {
                                sn.month = DateTime.Now;
                            }
                            double.TryParse(fdr["SUM_S"].ToString(), out sn.sumNak);
                            double.TryParse(fdr["SUM_S"].ToString(), out sn.sum);
                            sn.k = 1.000;
                            sn.countDay = 0;
                            sumNak.Add(sn);
                        }
                    }
                }

            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
        }

        /// <summary>
        /// Sums the accrual amounts per date. Only rows with codesnu above 2000 whose SNU entry has
        /// vacationcalc = 1 are included. Because vacationcalc is tested in WHERE, rows without a
        /// matching SNU entry are excluded, just as with an inner join.
        /// </summary>
        private StringBuilder createSqlTextForGetNakFromVacation()
        {
            return new StringBuilder("select  jczp1.dateu, sum(jczp1.s) as sum_s " +
                                                " from journalnak jczp1 " +
                                                " left join snu sn on sn.id_snu = jczp1.id_snu " +
                                                " where " +
                                                " jczp1.codesnu > 2000 " +
                                                " and jczp1.id_sotrudnik = @ID_SOTRUDNIK " +
                                                " and jczp1.dateu>=@BEGINDATE" +
                                                " and jczp1.dateu<=@ENDDATE " +
                                                " and sn.vacationcalc=1 " +
                                                " group by jczp1.dateu order by jczp1.dateu ");
        }

        /// <summary>
        /// Relabels the twelve month rows as soon as the user leaves the base-month box. The
        /// returned start date is not used here.
        /// </summary>
        private void monthForViborDTxtBox_Leave(object sender, EventArgs e)
        {
            DateTime beginDate;
            setDateFromMohthsForMonthViborka(out beginDate);
        }

        /// <summary>
        /// Labels row n with the base month plus (n − 1) months, so a base of month 3 labels row 1
        /// as month 3 and row 12 as month 2 of the next year. AddMonths clamps the day when it is
        /// too large, so a base on the 31st yields the 30th or an earlier day in shorter months. An
        /// empty box uses the current date as the base.
        /// </summary>
        private void setDateFromMohthsForMonthViborka(out DateTime dateBeginNak)
        {
            
            DateTime dateBegin = DateTime.Now;
            if (!string.IsNullOrEmpty(this.monthForViborDTxtBox.TextValue))
            {
                DateTime.TryParse(this.monthForViborDTxtBox.TextValue, out dateBegin);
            }
            else
            {
                dateBegin = DateTime.Now;
            }
            dateBeginNak = dateBegin;
            for (int i = 0; i < 12; i++)
            {
                Control txtMonth = FindControl(this.nakGBox, "month" + (i + 1).ToString() + "DTxtBox");
                if (txtMonth != null)
                {
                    ((DateTextBox.DateTextBox)txtMonth).TextValue = dateBegin.AddMonths(i).ToShortDateString();
                }
            }

        }
        /// <summary>
        /// Returns the current payroll date as text, taken from the DCURDATECALCZP column of the
        /// first CURDATECALCZP row. The text "0" is returned, with a warning, when the table has no
        /// rows. The caller then fails to parse "0", gets MinValue, and no slot month matches it.
        /// </summary>
        private string getCurDateCalZP()
        {
            string curDateCalcZP = "0";
                                            
            DataModel dm = getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
            // The model is reloaded with the empty filter model produced by its own SQL helper,
            // and only the first returned row is used.
            dm = getDataModelWithFilterModelForTable("CURDATECALCZP", ref fm);
            DataSet ds = dm.getDataSource();
            DataRow dr;
            DataRow[] drs = ds.Tables["CURDATECALCZP"].Select();
            for (int i = 0; i < drs.Length; i++ )
            {
                dr = drs[i];
                curDateCalcZP = (dr["DCURDATECALCZP"]).ToString();
                break;
            }
            if (curDateCalcZP == "0")
            {
                MessageBox.Show("Отсутсутствует информация по текущей дате расчета ЗП");
            }
            return curDateCalcZP;
        }

        /// <summary>
        /// The month split runs only when at least one of the two vacation dates is filled. Without
        /// this check, the recalculation chain fired while the form is being built would reach
        /// getCountMonthVacation and show its invalid-dates message.
        /// </summary>
        private void mediumSumTxtBox_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.dataBeginDTxtBox.TextValue) && string.IsNullOrEmpty(this.datebeginWorkDTxtBox.TextValue))
            {
            }
            else
            {
                recalcSumVacationFromMonth();
            }
        }
        /// <summary>
        /// пересчет значений в группе сумм начислений за месяц
        /// </summary>
        private void recalcSumVacationFromMonth()
        {
            // A fresh list is created on each run, so results from a previous set of dates never
            // accumulate.
            this.VacationMonth = new List<SumVacationFromMonth>();
            setDefaultValueFrom_sumVacationFromMonthGBox();
            DateTime beginDate, endDate;
            double mediumSum = 0;
            // The average is parsed from the "0.000" text written by recalcMediumSum. Both steps
            // use the current culture, so the value survives the round trip.
            double.TryParse(this.mediumSumTxtBox.Text, out mediumSum);//иницилизация среднего дневного заработка
            // beginDate is the vacation start and endDate is the day before the return to work. A
            // result of 0 means the dates were missing or out of order, and then only the cleared
            // slots remain.
            int countMonth = getCountMonthVacation(out beginDate, out endDate);//выборка к-вма месяцев в которые попадается отпуск по указанным датам
            if (countMonth > 0)
            {
                // The first month is counted from the actual start day. Later months start from
                // the 1st, because each month's loop leaves dt on the first day of the next month.
                DateTime dtTemp = beginDate;
                for (int i = 1; i <= countMonth; i++)
                {
                    SumVacationFromMonth svfmTemp = new SumVacationFromMonth();//иницилизация объекта класса начисления по месяцам
                    // The stored month is normalised to the 1st, which later becomes the slot
                    // label and the TABEL and ONCECHLIST key.
                    DateTime.TryParse("01." + dtTemp.Month + "." + dtTemp.Year, out svfmTemp.month);//окрунление соблюдения форматки месяцев в формате 01.месяц.год
                    // The last-month branch is chosen by comparing month numbers only.
                    if (dtTemp.Month == endDate.Month)//если последний месяц в выборке
                    {
                        // day starts at 1 so that the end day itself is always counted. The loop
                        // then adds one for each non-holiday day from dtTemp up to, but not
                        // including, endDate.Day. For example, start on the 10th, end on the 14th,
                        // no holidays: days 10–13 add 4, giving 5. A holiday on the 12th gives 4.
                        int day = 1;//иницилизация дня для цикла
                        DateTime dt = dtTemp;//иницилизация даты для цикла
                        List<DateTime> holidays = getHolidaysFromMonth(svfmTemp.month);//праздинчые дни в месяце
                        for (; dt.Day != endDate.Day; )
                        {
                            bool isWorkDay = true; //предположим что это рабочий день
                            foreach (DateTime dtHoliday in holidays)//цикл для выборки дней которые не вошли в рабочий день
                            {
                                if (dt == dtHoliday)//если текущий день равен дню из списка праздничных, нашел
                                {
                                    isWorkDay = false;// то день не рабочий
                                    break;
                                }
            
                            }
                            if (isWorkDay) //если день не праздничный то
                            {
                                day++;//увеличить  к-во дней отпуска в месяце должно быть на один день больше
                            }
                            dt = dt.AddDays(+1);//перевыборка  по получениым за цикл даным информации по дням в отпуске
                        }
                        svfmTemp.days =  day;//установка к-ва дней в svfmTemp объекте
                        // For example, 5 days × 100.000 average gives 500.00.
                        svfmTemp.sum = MyFormatFunctions.roundForBuh(svfmTemp.days * mediumSum, 2);//установка суммы svfmTemp сумма к-во дней на с.в.заработок
                        dtTemp = dt;//установка временной даты для следующей выборк
                    }
                    else // если ни последний месяц в выборке
                    {
                        // Counts the non-holiday days from dtTemp to the end of its month. day
                        // starts at 1 and the 1 is removed again below, so the result is exactly
                        // the number of non-holiday days. For example, a start on the 25th of a
                        // 30-day month with a holiday on the 28th covers 6 days, minus 1 holiday,
                        // giving 5.
                        List<DateTime> holidays = getHolidaysFromMonth(svfmTemp.month);//получение списка дней - праздников
                        int day = 1;//иницилизация дня
                        DateTime dt = dtTemp;//иницилизация дат для выборки к-ва дней в указанном месяце.
                        // dtTemp does not change inside the loop, so the bound stays fixed at the
                        // month after dtTemp, and the loop stops as soon as dt enters that month.
                        for (; dt.Month != dtTemp.AddMonths(1).Month; )
                        {
                            bool isWorkDay = true;// день в указаном месяце рабочий
                            foreach (DateTime dtHoliday in holidays) // цикл перебора дней праздника
                            {
                                if (dt == dtHoliday)//если указанная дата равна празнику
                                {
                                    isWorkDay = false;// день нерабочий
                                    break;
                                }

                            }
                            if (isWorkDay)//если день для отпуска рабочий
                            {
                                day = day + 1; //к-во дней отпуска в месяце должно быть на один день больше
                            }
                            dt = dt.AddDays(+1);//так как цикл идет по днам, то в следующей итерации будет анализироваться следующий день 
                        }

                        svfmTemp.days = day -1; //выборка из текущего цикла за опеременную цикла из-за того что последний день выборки число месяца не указано
                        svfmTemp.sum = MyFormatFunctions.roundForBuh(svfmTemp.days * mediumSum, 2);
                        // dt now holds the 1st of the next month, which is where the next
                        // iteration starts counting.
                        dtTemp = dt;//если цикл сработал то это значит что следущий день соответствует следующем месяцу и будет входит в иную выборку
                    }
                    VacationMonth.Add(svfmTemp);
                }
            }
            // Slots are filled from 1 in list order. All six were emptied above, so none is left
            // over from an earlier, longer result.
            int pos=1;
            // The date, pay and day texts are written to the slot with the same position. Entries
            // beyond the sixth find no "vm7…" controls and are not shown. Writing the day text
            // fires vmd1TxtBox_TextChanged, which updates the total and the slot visibility.
            foreach (SumVacationFromMonth svm in VacationMonth)// цикл по записям отпуска, для начисления по месяцу в контролы
            {
                Control c;
                c = FindControl(this.sumVacationFromMonthGBox, "vm" + pos.ToString() + "DTxtBox");//контрол для установки месяца
                if (c != null)
                {
                    ((DateTextBox.DateTextBox)c).TextValue = svm.month.ToShortDateString();
                }
                 c = FindControl(this.sumVacationFromMonthGBox, "vmsum" + pos.ToString() + "TxtBox");//контрол для установки суммы начислений в анном периоде
                if (c != null)
                {
                    // The pay is written with the default double format, so 500.00 appears as
                    // "500". insertDataToVacantion parses this text again when saving.
                    c.Text = svm.sum.ToString();
                }
                c = FindControl(this.sumVacationFromMonthGBox, "vmd" + pos.ToString() + "TxtBox");//контрол к-во дней
                if (c != null)
                {
                    c.Text = svm.days.ToString();
                }
                pos++;
            }
        }

        private bool isNotHoliday(DateTime date)
        {
            bool isWorkDay = true;
            ParamValues pvis = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("DATE", 0, date.ToShortDateString());
            pvis.Add("DATEHOLIDAYS", pvi);
            ArrayList conns = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = createSqlTextForGetHolidayForDay();
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr))
                {
                    if (fdr != null)
                    {
                        while (fdr.Read())
                        {
                            isWorkDay = false;
                        }


                    }
                }

            }
            catch
            {
                MessageBox.Show("При к-ва праздничных дней возникла ошибка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return isWorkDay;


        }

        private int getCountHolidaysFromMonth(DateTime date)
        {
            int countHolidays = 0;

            ParamValues pvis = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("DATE", 0, date.ToShortDateString());
            ParamValueInfo pvi1 = new ParamValueInfo("DATE", 0, date.AddMonths(1).ToShortDateString());
            pvis.Add("DATEHOLIDAYS1", pvi);
            pvis.Add("DATEHOLIDAYS2", pvi1);
            ArrayList conns = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = createSqlTextForGetCountHolidayForMonth();
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr))
                {
                    if (fdr != null)
                    {
                        while (fdr.Read())
                        {
                            countHolidays++;
                        }


                    }
                }

            }
            catch
            {
                MessageBox.Show("При к-ва праздничных дней возникла ошибка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return countHolidays;
        }

        private StringBuilder createSqlTextForGetCountHolidayForMonth()
        {
            return new StringBuilder("select hd.dateholidays from holidaysdet hd where hd.dateholidays>=@DATEHOLIDAYS1 and hd.dateholidays<=@DATEHOLIDAYS2");
        }
        private StringBuilder createSqlTextForGetHolidayForDay()
        {
            return new StringBuilder("select hd.dateholidays from holidaysdet hd where hd.dateholidays=@DATEHOLIDAYS ");
        }

        /// <summary>
        /// Empties the date, pay and day boxes of all six slots. Clearing a day box fires the total
        /// and visibility handler for that slot.
        /// </summary>
        private void setDefaultValueFrom_sumVacationFromMonthGBox()
        {
            for (int i = 1; i <= 6; i++)
            {
                Control c;
                c = FindControl(this.sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");
                if (c != null)
                {
                    ((DateTextBox.DateTextBox)c).TextValue = string.Empty;
                }
                c = FindControl(this.sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");//контрол для установки суммы начислений в анном периоде
                if (c != null)
                {
                    c.Text = string.Empty;
                }
                c = FindControl(this.sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");//контрол к-во дней
                if (c != null)
                {
                    c.Text = string.Empty;
                }
            }
            
        }

        /// <summary>
        /// возвращает количество месяцев отпуска
        /// </summary>
        /// <param name="beginDate">out возвращает дату начала отпуска с типом datetime</param>
        /// <param name="endDate">out возвращает дату окончания отпуска с типом datetime</param>
        /// <returns>int возвращает к-во месяцев в котоые входит отпуск</returns>
        private int getCountMonthVacation(out DateTime beginDate, out DateTime endDate)
        {
            int countMonth = 0;
            DateTime beginDateVac = DateTime.Now, 
                     endDateWork = DateTime.Now;
            if (!string.IsNullOrEmpty(this.dataBeginDTxtBox.TextValue))
            {
                DateTime.TryParse(this.dataBeginDTxtBox.TextValue, out beginDateVac);
            }
            else
            {
                // An empty start becomes MinValue, which sends the method into the error branch
                // below.
                beginDateVac = DateTime.MinValue;
            }
            if (!string.IsNullOrEmpty(this.datebeginWorkDTxtBox.TextValue))
            {
                DateTime.TryParse(this.datebeginWorkDTxtBox.TextValue, out endDateWork);
                // The return date is the first working day, so the vacation's last day is one day
                // earlier.
                endDateWork = endDateWork.AddDays(-1);
            }
            else
            {
                endDateWork = DateTime.MinValue;
            }
            if (endDateWork != DateTime.MinValue && beginDateVac != DateTime.MinValue && beginDateVac < endDateWork)
            {
                if (endDateWork.Year == beginDateVac.Year)
                {
                    // Within one year the count is end month − start month + 1, so months 3 to 5
                    // give 3.
                    countMonth = endDateWork.Month - beginDateVac.Month + 1;
                }
                else
                {
                    // Across years the loop steps month by month from the start until the month
                    // number equals the end's. For example, month 11 to month 2 of the next year
                    // visits 11, 12, 1 and 2, giving 4.
                    countMonth = 1;
                    DateTime dt;
                    DateTime.TryParse("01." + beginDateVac.Month + "." + beginDateVac.Year, out dt);
                    for (; dt.Month != endDateWork.Month; )
                    {
                        dt = dt.AddMonths(1);
                        countMonth++;
                    }
                }
            }
            else
            {
                countMonth = 0;
                MessageBox.Show("Неверно указаны даты выхода в отпуск и на работу!");
            }
            beginDate = beginDateVac;
            endDate = endDateWork;
            return countMonth;
        }

        private DateTime getFirstMonthVacation()
        {
            DateTime beginDateVac = DateTime.Now, endDate = DateTime.Now;
            if (!string.IsNullOrEmpty(this.dataBeginDTxtBox.TextValue))
            {
                DateTime.TryParse(this.dataBeginDTxtBox.TextValue, out beginDateVac);
                DateTime.TryParse("01." + beginDateVac.Month + "." + beginDateVac.Year, out beginDateVac);
            }
            else
            {
                beginDateVac = DateTime.MinValue;
            }
            return beginDateVac;
        }

        /// <summary>
        /// Wired to all six day slots, so any slot change refreshes the total vacation days and
        /// shows or hides the slots.
        /// </summary>
        private void vmd1TxtBox_TextChanged(object sender, EventArgs e)
        {
            recaclTotalDaysVacation();
            setVisibleComponentFrom_sumVacationFromMonthGBox();
        }

        /// <summary>
        /// A slot's three controls are shown when its day text is non-empty and hidden otherwise.
        /// After a new split, only the filled slots remain visible.
        /// </summary>
        private void setVisibleComponentFrom_sumVacationFromMonthGBox()
        {
            for (int i = 1; i <= 6; i++)
            {
                Control c;
                c = FindControl(this.sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                if (c != null)
                {
                    if (string.IsNullOrEmpty(c.Text))
                    {
                        c.Visible = false;
                        c = FindControl(this.sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");
                        if(c!=null)
                        {c.Visible = false;}
                        c = FindControl(this.sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");
                        if (c != null)
                        { c.Visible = false; }
                    }
                    else
                    {
                        c.Visible = true;
                        c = FindControl(this.sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");
                        if (c != null)
                        { c.Visible = true; }
                        c = FindControl(this.sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");
                        if (c != null)
                        { c.Visible = true; }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the six day slots as integers. Empty or non-numeric text counts as 0. The total is
        /// shown with two decimals, so 5 and 12 give 17.00 in the current culture's format.
        /// </summary>
        private void recaclTotalDaysVacation()
        {
            int countDays = 0;
            for (int i = 1; i <= 6; i++)
            {
                Control c;
                c = FindControl(this.sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                if (c != null)
                {
                    int day = 0;
                    int.TryParse(c.Text, out day);
                    countDays = countDays + day;
                }
            }
            this.countVacationDaysTxtBox.Text = countDays.ToString("0.00");
        }

        /// <summary>
        /// Requires both vacation dates and a payment type in both combo boxes. It then saves the
        /// ONLEAVE record and shows its report when the save succeeds. After that it asks
        /// separately whether to add ONCECHLIST rows and whether to mark the timesheet, and each
        /// answer is acted on independently of the save result.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.datebeginWorkDTxtBox.TextValue) && 
                !string.IsNullOrEmpty(this.dataBeginDTxtBox.TextValue) && 
                !string.IsNullOrEmpty(this.codeNUcurCBox.Text) && 
                !string.IsNullOrEmpty(this.codeNUotherCBox.Text))
            {

                string id_onleave;
                // id_onleave is taken from the new row before the save, and it filters the report
                // that follows.
                if (!insertDataToVacantion(out id_onleave))
                {
                    MessageBox.Show("Расчет отпуска не сохранился!");
                }
                else
                {
                    
                        ReportOnleaveFilterModel filterOnleave = new ReportOnleaveFilterModel();
                        ColumValueFilterInfo cvfi = new ColumValueFilterInfo("ID_ONLEAVE", "INTEGER", 0);
                        cvfi.Value = id_onleave;
                        filterOnleave.Add(cvfi);
                        report.setFilter(filterOnleave);
                        report.createAndShowReport();
                }
                DialogResult dr = MessageBox.Show("Добавить в Разовую часть расчет?", "Внимание!", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    if (!insertDataToOncech())
                    {
                        MessageBox.Show("Расчет отпуска не сохранился в разовую часть!");
                    }
                }

                if (MessageBox.Show("Отчет сформирован успешно? Переходить к формированию табеля?", "Внимание",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    if (!updateDataToTabel())
                    {
                        MessageBox.Show("Расчет отпуска не сохранился в табель!");
                    }
                }

            }
            else
            {
                MessageBox.Show("Не заполненены реквизиты для расчета отпуска!");
            }
        }

        /// <summary>
        /// For each of the six slots that has a month date, finds the employee's TABEL row for that
        /// month. When none exists, it creates one through the timesheet dialog. It then writes the
        /// vacation days into the row and opens the row in the timesheet edit form.
        /// </summary>
        private bool updateDataToTabel()
        {
            bool acess = true;
            for (int i = 1; i <= 6; i++)
            {
                DateTime dateCreateTabel = DateTime.Now;
                string idTabel = string.Empty;
                bool isOk = true;
                Control c = FindControl(this.sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");
                if (c == null) isOk = false;

                Control c1 = FindControl(this.sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");
                if (c1 == null) isOk = false;

                Control c2 = FindControl(this.sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                if (c2 == null) isOk = false;

                if (!string.IsNullOrEmpty(((DateTextBox.DateTextBox)c).TextValue))
                {
                    DateTime beginVacation, begDateWorkInSotrudnik, dateFromMonthFromSotrudnik;
                    DateTime.TryParse(this.dataBeginDTxtBox.TextValue, out beginVacation);
                    DateTime.TryParse(this.datebeginWorkDTxtBox.TextValue, out begDateWorkInSotrudnik);
                    DateTime.TryParse(((DateTextBox.DateTextBox)c).TextValue, out dateFromMonthFromSotrudnik);
                    // The same end-day shift as in getCountMonthVacation: the vacation runs up to
                    // the day before the return date.
                    begDateWorkInSotrudnik = begDateWorkInSotrudnik.AddDays(-1);
                    if (isOk)
                    {
                        DateTime.TryParse(((DateTextBox.DateTextBox)c).TextValue, out dateCreateTabel);
                        // The slot's month text is compared with TABEL.dategraph for equality, so
                        // it finds only a row stored under that exact date. The slots hold the 1st
                        // of each month.
                        int id_tabel = getIDTabelFromSotrudnik(this.ID_SOTRUDNIK, ((DateTextBox.DateTextBox)c).TextValue);
                        if (id_tabel > 0)
                        {
                            updateTabelFromIdTabel(id_tabel, dateFromMonthFromSotrudnik, beginVacation, begDateWorkInSotrudnik);

                            // The dependent TABEL model is reloaded so that the row just updated
                            // in the database is found and shown with its new day values.
                            DataModel dmTabel = masterDataModel.getDependedModel("TABEL");
                            dmTabel.reLoadData();
                            DataRow dr = dmTabel.findFirstRow(dmTabel.TableIdFieldName, id_tabel.ToString());
                            int pos = dmTabel.findRow(dr);
                            TabelAddEditForm form = new TabelAddEditForm(dmTabel, pos, managerCoordination);
                            form.ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show("По сотруднику отсутствует табель за " + dateFromMonthFromSotrudnik.ToShortDateString() + " месяц! Создайте табель!");
                            // Asks the user to create the missing timesheet in a dialog. A return
                            // value of 0 means it was cancelled or no row was added, and then
                            // nothing is written for this month.
                            id_tabel = createTabelForSotrMonth(this.ID_SOTRUDNIK, dateFromMonthFromSotrudnik);
                            if (id_tabel > 0)
                            {
                                updateTabelFromIdTabel(id_tabel, dateFromMonthFromSotrudnik, beginVacation, begDateWorkInSotrudnik);

                                DataModel dmTabel = masterDataModel.getDependedModel("TABEL");
                                dmTabel.reLoadData();
                                DataRow dr = dmTabel.findFirstRow(dmTabel.TableIdFieldName, id_tabel.ToString());
                                int pos = dmTabel.findRow(dr);
                                TabelAddEditForm form = new TabelAddEditForm(dmTabel, pos, managerCoordination);
                                form.ShowDialog();
                            }
                        }
                    }
                }

            }
            return acess;
        }

        /// <summary>
        /// создания табеля
        /// </summary>
        private int createTabelForSotrMonth(string ID_SOTRUDNIK, DateTime curMonth)
        {
            int id_tabel = 0;
            DialogResult dr = DialogResult.Cancel;
            DataModel dmTabel = this.masterDataModel.getDependedModel("TABEL");
            ManagerConnectionSystem mcs = managerCoordination.getManagerConnectionSystem();
            // Tags the TABEL model with this form's hash code before the dialog adds a row to it.
            dmTabel.setDataModelId(this.GetHashCode().ToString());
            {
                dr = createNewTabelFromSotrudnik(ref dmTabel);
                if (dr == DialogResult.OK)
                {
                    if (dmTabel.getDataSource().Tables["TABEL"].Rows.Count > 0)
                    {
                        int.TryParse(dmTabel.getDataSource().Tables["TABEL"].Rows[dmTabel.getDataSource().Tables["TABEL"].Rows.Count - 1]["ID_TABEL"].ToString(), out id_tabel);
                    }
                }
            }
            return id_tabel;
        }
        /// <summary>
        /// создание нового добавления  по  рабочему фору
        /// </summary>
        /// <param name="tabelDM">датамодель с добавляемыми новыми записями</param>
        /// <returns>возвращает результат создания</returns>
        private DialogResult createNewTabelFromSotrudnik(ref DataModel tabelDM)
        {
            int posNewRecInTDM = FormGlobalFunctions.getNumNewRow(tabelDM);//установка позиции для нового добавления
            TabelAddEditForm form = new TabelAddEditForm(tabelDM, posNewRecInTDM, managerCoordination);
            form.ShowDialog();
            FbConnection.ClearAllPools();
            return form.DialogResult;
        }

        /// <summary>
        /// Writes the letter 'О' into the dN column of the given TABEL row for each day of the
        /// month that falls inside the vacation and is not a holiday. The month must be passed as
        /// its 1st day, and all other columns are left unchanged.
        /// </summary>
        private void updateTabelFromIdTabel(int id_tabel_from_sotrudnik, DateTime month, DateTime beginDateVacation, DateTime endDateVacation)
        {
            int countOtd = 0, countDay = 0;
            List<string> param = new List<string>();//список значений через которые будет произведена запись по отпуску
            DateTime dt = month; //месяц по которому происходит расчет отпуска
            List<DateTime> holidays = getHolidaysFromMonth(dt);//получение праздничных дней
            

            string sqlvalue = string.Empty;
            for (int i = 1; i <= 31; i++ )//цикл по дням
            {
                string d = string.Empty;
                // dt advances by one day only while the loop index equals dt.Day, so dN always
                // matches the day number. When dt passes into the next month, the month test
                // fails, and the days 29–31 that a short month lacks are never marked.
                if ((dt.Month == month.Month && dt >= beginDateVacation && dt <= endDateVacation))// если день попадает в отпункй
                {
                    bool isHoliday = false;
                    foreach (DateTime dtHoliday in holidays)
                    {
                        if (dt == dtHoliday)
                        {
                            isHoliday = true;
                        }
                    }
                    if (!isHoliday) //если не праздничный, то отпуск
                    {
                        //ссчитать рабочие дни
                        countOtd++;
                        if (string.IsNullOrEmpty(sqlvalue))
                        {
                            // Builds the SET list as comma-separated "dN='О'" fragments, for
                            // example " d10='О' , d11='О'".
                            sqlvalue = sqlvalue + " d" + i.ToString() + "=\'О\'";
                        }
                        else
                        {
                            sqlvalue = sqlvalue + " , d" + i.ToString() + "=\'О\'";
                        }
                    }
                    
                }
                else
                {
                    countDay = countDay + 1;//кол-во рабочих дней
                }
                //смещения конечного числа на данные сотрудника о начале и окончании отпуска
                if (i == dt.Day)
                {
                    dt = dt.AddDays(1);
                    
                }
                else
                {
                    countDay = countDay - 1;//кол-во рабочих дней
                }
            }
            ParamValues pvis = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, id_tabel_from_sotrudnik.ToString());
            pvis.Add("ID_TABEL", pvi);
            ArrayList conns = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = createSqlTextForUpdateTabel(sqlvalue);
            // The update runs in an explicit transaction, which is committed only when
            // executeModifySql reports success.
            conn.Open();
            FbTransaction fbTran = conn.BeginTransaction();
            bool isCommit = true;
            if (DataModel.executeModifySql(ref conn, ref fbTran, sb.ToString(), ref pvis))
            {
                try
                {
                    isCommit = true;
                    fbTran.Commit();
                }
                catch
                {
                    isCommit = false;
                }
            }
            conn.Close();
            FbConnection.ClearPool(conn);
        }

        private StringBuilder createSqlTextForUpdateTabel(string sqlvalue)
        {
            // Only the row id is a bound parameter. The SET list is concatenated into the
            // statement, and it is built only from the fixed fragments above.
            return new StringBuilder(" update tabel set " + sqlvalue + " where ID_TABEL=@ID_TABEL ");
        }

        /// <summary>
        /// Returns the TABEL id for the employee and month, or -1 when no row exists. When several
        /// rows match, the last one wins. An unparseable id gives 0. The caller treats any value
        /// not above 0 as no timesheet.
        /// </summary>
        private int getIDTabelFromSotrudnik(string ID_SOTR, string month)
        {
            int id_tabel = -1;
            ParamValues pvis = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, ID_SOTR);
            ParamValueInfo pvi2 = new ParamValueInfo("DATE", 0, month);
            pvis.Add("ID_SOTRUDNIK", pvi);
            pvis.Add("MONTH1", pvi2);
            ArrayList conns = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = createSqlTextForGetIdFromSotrMonth();
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr))
                {
                    if (fdr != null)
                    {
                        while (fdr.Read())
                        {
                            int temp = 0;
                            int.TryParse(fdr["ID_TABEL"].ToString(), out temp);
                            id_tabel = temp;
                        }
                    }
                }

            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return id_tabel;
        }

        private StringBuilder createSqlTextForGetIdFromSotrMonth()
        {
            return new StringBuilder("select t.id_tabel from tabel t where t.id_sotrudnik=@ID_SOTRUDNIK and t.dategraph=@MONTH1 ");
        }
        /// <summary>
        /// вставка выделенного из расчета отпуска за данные из  окна Разовая часть
        /// </summary>
        private bool insertDataToOncech()
        {
            bool isOk = true;
            int id_snuCur = 0;//код основной выплаты
            ComboBox cbSnuCur = this.codeNUcurCBox.getComboBox();
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cbSnuCur, "ID_SNU"), out id_snuCur);

            int id_snuOther = 0;//код остальных выплат
            ComboBox cbSnu = this.codeNUotherCBox.getComboBox();
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cbSnu, "ID_SNU"), out id_snuOther);

            string curDateCalcZP = getCurDateCalZP();
                                            
            DateTime currDateCalcZP;
            // When getCurDateCalZP returns "0", the parse gives MinValue. No slot matches it, so
            // every row gets the other payment type.
            DateTime.TryParse(curDateCalcZP, out currDateCalcZP);

            DataModel dmOK = getEmptyDataModelForTable("ONCECHLIST");
            

            for (int i = 1; i <= 6; i++)
            {
                DateTime dateCreateTabel = DateTime.Now;
                string idTabel = string.Empty;
                bool isOk1 = true;
                Control c = FindControl(this.sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");
                if(c==null) isOk1 = false;

                Control c1 = FindControl(this.sumVacationFromMonthGBox, "vmsum"+ i.ToString() + "TxtBox");
                if (c1 == null) isOk1 = false;

                Control c2 = FindControl(this.sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                if (c2 == null) isOk1 = false;

                if (!string.IsNullOrEmpty(((DateTextBox.DateTextBox)c).TextValue))
                {
                    if (isOk1)
                    {
                        DateTime dateFromMonth;
                        DateTime.TryParse(((DateTextBox.DateTextBox)c).TextValue, out dateFromMonth);
                        int id_snu;
                        // The comparison is exact, so the stored payroll date must be the same
                        // 1st-of-month date that the slots hold.
                        if (dateFromMonth == currDateCalcZP)
                        {
                            id_snu = id_snuCur;
                        }
                        else
                        {
                            id_snu = id_snuOther;
                        }
                        
                        
                        // The same model receives one new row per slot. Each row is pushed as an
                        // insert and applied before the next slot is read.
                        int pos = dmOK.InsertEmptyRow();
                        DataRow dr = dmOK.getRow(pos);
                        dr["ID_SOTRUDNIK"] = this.ID_SOTRUDNIK;
                        dr["REGISTRDATE"] = ((DateTextBox.DateTextBox)c).TextValue;
                        dr["ID_SNU"] = id_snu.ToString();
                        dr["SUMAVALUE"] = c1.Text;
                        dr["WORKDAYS"] = c2.Text;
                        dr["USER_ID"] = 1;
                        dr["MODEL_ID"] = 1;
                        try
                        {
                            dmOK.UpdateData(UpdateType.INSERT);
                            dmOK.ApplyChanges();
                        }
                        catch
                        {
                            isOk = false;
                        }
                    }
                }

            }
            
            return isOk;
        }

        /// <summary>
        /// вставка выделенного из расчета отпуска за данные из окна Отпуска
        /// </summary>
        private bool insertDataToVacantion(out string id_onleave)
        {
            bool isOk = true;
            int id_snuCur = 0;//код основной выплаты
            ComboBox cbSnuCur = this.codeNUcurCBox.getComboBox();
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cbSnuCur, "ID_SNU"), out id_snuCur);

            int id_snuOther = 0;//код остальных выплат
            ComboBox cbSnu = this.codeNUotherCBox.getComboBox();
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cbSnu, "ID_SNU"), out id_snuOther);

            int countDays = 0; // к-во дней отпуска округлл
            double summ = 0.00;//сумма выплачиваемая на руки округлл
            DataModel dm = getEmptyDataModelForTable("ONLEAVE");
            int pos = dm.InsertEmptyRow();// вставка нового пустого добавления в модель
            DataRow drOnLeave = dm.getRow(pos);
            // The new row's id is read straight after InsertEmptyRow. That value is used to reload
            // the record for its child rows and to filter the report, so the data model must
            // already have assigned it at this point.
            string id_onleave1 = drOnLeave[dm.TableIdFieldName].ToString();
            id_onleave = id_onleave1;
            drOnLeave["ID_SOTRUDNIK"] = this.ID_SOTRUDNIK;

            drOnLeave["BEGINDATEONLEAVE"] = dataBeginDTxtBox.TextValue;
            drOnLeave["ENDDATEONLEAVE"] = datebeginWorkDTxtBox.TextValue;

            drOnLeave["NUMBERPRIKAZ"] = nprikazTxtBox.Text;
            // The optional dates are set only when filled in, so empty boxes leave those columns
            // as the new row has them.
            if (!string.IsNullOrEmpty(dataprikazDTxtBox.TextValue))
            {
                drOnLeave["DATEPRIKAZ"] = dataprikazDTxtBox.TextValue;
            }
            if (!string.IsNullOrEmpty(begindatePeriodDTxtBox.TextValue))
            {
                drOnLeave["BEGINPERIODONLEAVE"] = begindatePeriodDTxtBox.TextValue;
            }
            if (!string.IsNullOrEmpty(enddatePeriodDTxtBox.TextValue))
            {
                drOnLeave["ENDPERIODONLEAVE"] = enddatePeriodDTxtBox.TextValue;
            }
            drOnLeave["COUNTCALENDARDAYFORWORK"] = countkalendardayTxtBox.Text;
            drOnLeave["BEGINDATEVIBORKA"] = monthForViborDTxtBox.TextValue;
            drOnLeave["ID_SNUCURRENTONLEAVE"] = id_snuCur;
            drOnLeave["ID_SNUPOSTERIORONLEAVE"] = id_snuOther;
            drOnLeave["SUMALLFORCALC"] = sumFromNakTxtBox.Text;
            drOnLeave["COUNTWORKMONTH"] = "0";
            drOnLeave["COUNTWORKDAYS"] = "0";
            drOnLeave["SUMMEDIUM"] = mediumSumTxtBox.Text;



            for (int i=1; i<=6;i++)
            {
                double sum = 0;
                int count = 0;
                DateTime dt = DateTime.Now;
                string nn = string.Empty;
                Control c = FindControl(this.sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");
                if (c != null)
                {
                    // Stops at the first slot without a date. recalcSumVacationFromMonth fills the
                    // slots contiguously from 1, so any later slots are empty too.
                    if (!string.IsNullOrEmpty(((DateTextBox.DateTextBox)c).TextValue))
                    {
                        drOnLeave["DATEMONTHONLEAVE" + i.ToString()] = ((DateTextBox.DateTextBox)c).TextValue;
                    }
                    else
                    {
                        break;
                    }
                }
                
                Control c1 = FindControl(this.sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");
                if (c1 != null)
                {
                    double.TryParse(c1.Text, out sum);
                    drOnLeave["SUMMONTHONLEAVE" + i.ToString()] = c1.Text;
                    summ = summ + sum;
                }
                

                Control c2 = FindControl(this.sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                if (c2 != null)
                {
                    int.TryParse(c2.Text, out count);
                    drOnLeave["COUNTDAYSMONTHONLEAVE" + i.ToString()] = c2.Text;
                    countDays = countDays + count;
                }
                
            }
            // Totals come from the slot texts. For example, slots of 5 days at 500 and 12 days at
            // 1200 give 17 days and 1700.
            drOnLeave["COUNTDAYSONLEAVE"] = countDays.ToString() ;
            drOnLeave["SUMONLEAVE"] = summ.ToString() ;
            drOnLeave["USER_ID"] = 1;
            drOnLeave["MODEL_ID"] = 1;
            drOnLeave["RECINDICATION"] = Convert.ToChar('1');
            try
            {
                dm.UpdateData(UpdateType.INSERT);
                dm.ApplyChanges();
            }
            catch
            {
                isOk = false;
            }
            List<string> tt = new List<string>();
            tt.Add("ONLEAVECALC");
            // Reloads the saved vacation by its id, together with its ONLEAVECALC dependent model,
            // so that the child rows attach to that record.
            DataModel dmOnleave = openSelectFunctions.getDataModelWithDependedModelsForTable("ONLEAVE", tt, id_onleave1);
            DataModel dmOnleaveCalc = dmOnleave.getDependedModel("ONLEAVECALC");

            // All twelve grid rows exist on the form, so twelve child rows are added, including
            // rows still at their reset values of 0 and 1.
            for (int i = 1; i <= 12; i++)
            {
                bool isOkTemp = true;
                Control c = FindControl(this.nakGBox, "month" + i.ToString() + "DTxtBox");
                if (c == null) isOkTemp = false;
                

                Control c1 = FindControl(this.nakGBox, "sumnak" + i.ToString() + "TxtBox");
                if (c1 == null) isOkTemp = false;


                Control c2 = FindControl(this.nakGBox, "k" + i.ToString() + "TxtBox");
                if (c2 == null) isOkTemp = false;


                Control c3 = FindControl(this.nakGBox, "sum" + i.ToString() + "TxtBox");
                if (c3 == null) isOkTemp = false;

                Control c4 = FindControl(this.nakGBox, "day" + i.ToString() + "TxtBox");
                if (c4 == null) isOkTemp = false;

                if (isOkTemp)
                {
                    int poss = dmOnleaveCalc.InsertEmptyRow();
                    DataRow drOnLeavecalc = dmOnleaveCalc.getRow(poss);
                    drOnLeavecalc["DATENAK"] = ((DateTextBox.DateTextBox)c).TextValue;
                    drOnLeavecalc["SUMNAK"] = c1.Text;
                    drOnLeavecalc["INDEXATION"] = c2.Text;
                    drOnLeavecalc["SUMITOG"] = c3.Text;
                    drOnLeavecalc["COUNTCALENDARDAYS"] = c4.Text;
                    drOnLeavecalc["COUNTWORKDAYS"] = "0";
                    drOnLeave["USER_ID"] = 1;
                    drOnLeave["MODEL_ID"] = 1;
                    try
                    {
                        dmOnleaveCalc.UpdateData(UpdateType.INSERT);
                        dmOnleaveCalc.ApplyChanges();
                    }
                    catch
                    {
                        isOk = false;
                    }
                }
            }


            return isOk;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {

        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the components container, which holds the report manager and report slot
        /// created in InitializeComponent, and then lets the base form dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout and event wiring. Each control's Name property must keep the pattern
        /// that the code builds for FindControl: monthN/sumnakN/kN/sumN/dayN inside nakGBox, and
        /// vmN/vmsumN/vmdN inside sumVacationFromMonthGBox. The shared handlers are attached here
        /// to all rows of each kind.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataBeginDTxtBox = new DateTextBox.DateTextBox();
            this.dataBeginLbl = new System.Windows.Forms.Label();
            this.datebeginWorkDTxtBox = new DateTextBox.DateTextBox();
            this.datebeginWorkLbl = new System.Windows.Forms.Label();
            this.nprikazLbl = new System.Windows.Forms.Label();
            this.nprikazTxtBox = new System.Windows.Forms.TextBox();
            this.dataprikazDTxtBox = new DateTextBox.DateTextBox();
            this.dataprikazLbl = new System.Windows.Forms.Label();
            this.enddatePeriodDTxtBox = new DateTextBox.DateTextBox();
            this.enddatePeriodLbl = new System.Windows.Forms.Label();
            this.begindatePeriodDTxtBox = new DateTextBox.DateTextBox();
            this.begindatePeriodlbl = new System.Windows.Forms.Label();
            this.codeNUcurCBox = new ExtendedComboBox.ExtendedComboBox();
            this.codeNUcurLbl = new System.Windows.Forms.Label();
            this.codeNUotherCBox = new ExtendedComboBox.ExtendedComboBox();
            this.codeNUotherLbl = new System.Windows.Forms.Label();
            this.countkalendardayLbl = new System.Windows.Forms.Label();
            this.countkalendardayTxtBox = new System.Windows.Forms.TextBox();
            this.nakGBox = new System.Windows.Forms.GroupBox();
            this.day12TxtBox = new System.Windows.Forms.TextBox();
            this.sum12TxtBox = new System.Windows.Forms.TextBox();
            this.k12TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak12TxtBox = new System.Windows.Forms.TextBox();
            this.month12DTxtBox = new DateTextBox.DateTextBox();
            this.day11TxtBox = new System.Windows.Forms.TextBox();
            this.sum11TxtBox = new System.Windows.Forms.TextBox();
            this.k11TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak11TxtBox = new System.Windows.Forms.TextBox();
            this.month11DTxtBox = new DateTextBox.DateTextBox();
            this.day10TxtBox = new System.Windows.Forms.TextBox();
            this.sum10TxtBox = new System.Windows.Forms.TextBox();
            this.k10TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak10TxtBox = new System.Windows.Forms.TextBox();
            this.month10DTxtBox = new DateTextBox.DateTextBox();
            this.day9TxtBox = new System.Windows.Forms.TextBox();
            this.sum9TxtBox = new System.Windows.Forms.TextBox();
            this.k9TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak9TxtBox = new System.Windows.Forms.TextBox();
            this.month9DTxtBox = new DateTextBox.DateTextBox();
            this.day8TxtBox = new System.Windows.Forms.TextBox();
            this.sum8TxtBox = new System.Windows.Forms.TextBox();
            this.k8TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak8TxtBox = new System.Windows.Forms.TextBox();
            this.month8DTxtBox = new DateTextBox.DateTextBox();
            this.day7TxtBox = new System.Windows.Forms.TextBox();
            this.sum7TxtBox = new System.Windows.Forms.TextBox();
            this.k7TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak7TxtBox = new System.Windows.Forms.TextBox();
            this.month7DTxtBox = new DateTextBox.DateTextBox();
            this.day6TxtBox = new System.Windows.Forms.TextBox();
            this.sum6TxtBox = new System.Windows.Forms.TextBox();
            this.k6TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak6TxtBox = new System.Windows.Forms.TextBox();
            this.month6DTxtBox = new DateTextBox.DateTextBox();
            this.day5TxtBox = new System.Windows.Forms.TextBox();
            this.sum5TxtBox = new System.Windows.Forms.TextBox();
            this.k5TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak5TxtBox = new System.Windows.Forms.TextBox();
            this.month5DTxtBox = new DateTextBox.DateTextBox();
            this.day4TxtBox = new System.Windows.Forms.TextBox();
            this.sum4TxtBox = new System.Windows.Forms.TextBox();
            this.k4TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak4TxtBox = new System.Windows.Forms.TextBox();
            this.month4DTxtBox = new DateTextBox.DateTextBox();
            this.day3TxtBox = new System.Windows.Forms.TextBox();
            this.sum3TxtBox = new System.Windows.Forms.TextBox();
            this.k3TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak3TxtBox = new System.Windows.Forms.TextBox();
            this.month3DTxtBox = new DateTextBox.DateTextBox();
            this.day1TxtBox = new System.Windows.Forms.TextBox();
            this.sum1TxtBox = new System.Windows.Forms.TextBox();
            this.k1TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak1TxtBox = new System.Windows.Forms.TextBox();
            this.month1DTxtBox = new DateTextBox.DateTextBox();
            this.day2TxtBox = new System.Windows.Forms.TextBox();
            this.sum2TxtBox = new System.Windows.Forms.TextBox();
            this.k2TxtBox = new System.Windows.Forms.TextBox();
            this.sumnak2TxtBox = new System.Windows.Forms.TextBox();
            this.month2DTxtBox = new DateTextBox.DateTextBox();
            this.sumFromNakLbl = new System.Windows.Forms.Label();
            this.sumFromNakTxtBox = new System.Windows.Forms.TextBox();
            this.mediumSumLbl = new System.Windows.Forms.Label();
            this.mediumSumTxtBox = new System.Windows.Forms.TextBox();
            this.getDataFromJournalnakBtn = new System.Windows.Forms.Button();
            this.monthForViborDTxtBox = new DateTextBox.DateTextBox();
            this.monthForViborLbl = new System.Windows.Forms.Label();
            this.sumVacationFromMonthGBox = new System.Windows.Forms.GroupBox();
            this.vmd6TxtBox = new System.Windows.Forms.TextBox();
            this.vmsum6TxtBox = new System.Windows.Forms.TextBox();
            this.vm6DTxtBox = new DateTextBox.DateTextBox();
            this.vmd5TxtBox = new System.Windows.Forms.TextBox();
            this.vmsum5TxtBox = new System.Windows.Forms.TextBox();
            this.vm5DTxtBox = new DateTextBox.DateTextBox();
            this.vmd4TxtBox = new System.Windows.Forms.TextBox();
            this.vmsum4TxtBox = new System.Windows.Forms.TextBox();
            this.vm4DTxtBox = new DateTextBox.DateTextBox();
            this.vmd3TxtBox = new System.Windows.Forms.TextBox();
            this.vmsum3TxtBox = new System.Windows.Forms.TextBox();
            this.vm3DTxtBox = new DateTextBox.DateTextBox();
            this.vmd2TxtBox = new System.Windows.Forms.TextBox();
            this.vmsum2TxtBox = new System.Windows.Forms.TextBox();
            this.vm2DTxtBox = new DateTextBox.DateTextBox();
            this.vmd1TxtBox = new System.Windows.Forms.TextBox();
            this.vmsum1TxtBox = new System.Windows.Forms.TextBox();
            this.vm1DTxtBox = new DateTextBox.DateTextBox();
            this.countVacationDaysLbl = new System.Windows.Forms.Label();
            this.countVacationDaysTxtBox = new System.Windows.Forms.TextBox();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.reportDataSet = new System.Data.DataSet();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.nakGBox.SuspendLayout();
            this.sumVacationFromMonthGBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 509);
            this.buttonsPanel.Size = new System.Drawing.Size(716, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.countVacationDaysLbl);
            this.workPanel.Controls.Add(this.countVacationDaysTxtBox);
            this.workPanel.Controls.Add(this.sumVacationFromMonthGBox);
            this.workPanel.Controls.Add(this.monthForViborDTxtBox);
            this.workPanel.Controls.Add(this.monthForViborLbl);
            this.workPanel.Controls.Add(this.getDataFromJournalnakBtn);
            this.workPanel.Controls.Add(this.mediumSumLbl);
            this.workPanel.Controls.Add(this.mediumSumTxtBox);
            this.workPanel.Controls.Add(this.sumFromNakLbl);
            this.workPanel.Controls.Add(this.sumFromNakTxtBox);
            this.workPanel.Controls.Add(this.nakGBox);
            this.workPanel.Controls.Add(this.countkalendardayLbl);
            this.workPanel.Controls.Add(this.countkalendardayTxtBox);
            this.workPanel.Controls.Add(this.codeNUotherCBox);
            this.workPanel.Controls.Add(this.codeNUotherLbl);
            this.workPanel.Controls.Add(this.codeNUcurCBox);
            this.workPanel.Controls.Add(this.codeNUcurLbl);
            this.workPanel.Controls.Add(this.enddatePeriodDTxtBox);
            this.workPanel.Controls.Add(this.enddatePeriodLbl);
            this.workPanel.Controls.Add(this.begindatePeriodDTxtBox);
            this.workPanel.Controls.Add(this.begindatePeriodlbl);
            this.workPanel.Controls.Add(this.dataprikazDTxtBox);
            this.workPanel.Controls.Add(this.dataprikazLbl);
            this.workPanel.Controls.Add(this.nprikazLbl);
            this.workPanel.Controls.Add(this.nprikazTxtBox);
            this.workPanel.Controls.Add(this.datebeginWorkDTxtBox);
            this.workPanel.Controls.Add(this.datebeginWorkLbl);
            this.workPanel.Controls.Add(this.dataBeginDTxtBox);
            this.workPanel.Controls.Add(this.dataBeginLbl);
            this.workPanel.Size = new System.Drawing.Size(716, 509);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(565, 21);
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(431, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // dataBeginDTxtBox
            // 
            this.dataBeginDTxtBox.AutoSize = true;
            this.dataBeginDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataBeginDTxtBox.Location = new System.Drawing.Point(102, 6);
            this.dataBeginDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dataBeginDTxtBox.Name = "dataBeginDTxtBox";
            this.dataBeginDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dataBeginDTxtBox.TabIndex = 2;
            this.dataBeginDTxtBox.TextValue = "";
            this.dataBeginDTxtBox.Leave += new System.EventHandler(this.dataBeginDTxtBox_Leave);
            // 
            // dataBeginLbl
            // 
            this.dataBeginLbl.AutoSize = true;
            this.dataBeginLbl.Location = new System.Drawing.Point(16, 13);
            this.dataBeginLbl.Name = "dataBeginLbl";
            this.dataBeginLbl.Size = new System.Drawing.Size(58, 18);
            this.dataBeginLbl.TabIndex = 1;
            this.dataBeginLbl.Text = "С даты";
            // 
            // datebeginWorkDTxtBox
            // 
            this.datebeginWorkDTxtBox.AutoSize = true;
            this.datebeginWorkDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datebeginWorkDTxtBox.Location = new System.Drawing.Point(309, 6);
            this.datebeginWorkDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datebeginWorkDTxtBox.Name = "datebeginWorkDTxtBox";
            this.datebeginWorkDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datebeginWorkDTxtBox.TabIndex = 4;
            this.datebeginWorkDTxtBox.TextValue = "";
            // 
            // datebeginWorkLbl
            // 
            this.datebeginWorkLbl.AutoSize = true;
            this.datebeginWorkLbl.Location = new System.Drawing.Point(212, 13);
            this.datebeginWorkLbl.Name = "datebeginWorkLbl";
            this.datebeginWorkLbl.Size = new System.Drawing.Size(99, 18);
            this.datebeginWorkLbl.TabIndex = 3;
            this.datebeginWorkLbl.Text = "Дата выхода";
            // 
            // nprikazLbl
            // 
            this.nprikazLbl.AutoSize = true;
            this.nprikazLbl.Location = new System.Drawing.Point(16, 39);
            this.nprikazLbl.Name = "nprikazLbl";
            this.nprikazLbl.Size = new System.Drawing.Size(86, 18);
            this.nprikazLbl.TabIndex = 46;
            this.nprikazLbl.Text = "№ Приказа";
            // 
            // nprikazTxtBox
            // 
            this.nprikazTxtBox.Location = new System.Drawing.Point(106, 38);
            this.nprikazTxtBox.Name = "nprikazTxtBox";
            this.nprikazTxtBox.Size = new System.Drawing.Size(100, 24);
            this.nprikazTxtBox.TabIndex = 45;
            // 
            // dataprikazDTxtBox
            // 
            this.dataprikazDTxtBox.AutoSize = true;
            this.dataprikazDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataprikazDTxtBox.Location = new System.Drawing.Point(239, 32);
            this.dataprikazDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dataprikazDTxtBox.Name = "dataprikazDTxtBox";
            this.dataprikazDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dataprikazDTxtBox.TabIndex = 48;
            this.dataprikazDTxtBox.TextValue = "";
            // 
            // dataprikazLbl
            // 
            this.dataprikazLbl.AutoSize = true;
            this.dataprikazLbl.Location = new System.Drawing.Point(212, 39);
            this.dataprikazLbl.Name = "dataprikazLbl";
            this.dataprikazLbl.Size = new System.Drawing.Size(24, 18);
            this.dataprikazLbl.TabIndex = 47;
            this.dataprikazLbl.Text = "от";
            // 
            // enddatePeriodDTxtBox
            // 
            this.enddatePeriodDTxtBox.AutoSize = true;
            this.enddatePeriodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.enddatePeriodDTxtBox.Location = new System.Drawing.Point(571, 32);
            this.enddatePeriodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.enddatePeriodDTxtBox.Name = "enddatePeriodDTxtBox";
            this.enddatePeriodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.enddatePeriodDTxtBox.TabIndex = 52;
            this.enddatePeriodDTxtBox.TextValue = "";
            // 
            // enddatePeriodLbl
            // 
            this.enddatePeriodLbl.AutoSize = true;
            this.enddatePeriodLbl.Location = new System.Drawing.Point(541, 39);
            this.enddatePeriodLbl.Name = "enddatePeriodLbl";
            this.enddatePeriodLbl.Size = new System.Drawing.Size(25, 18);
            this.enddatePeriodLbl.TabIndex = 51;
            this.enddatePeriodLbl.Text = "по";
            // 
            // begindatePeriodDTxtBox
            // 
            this.begindatePeriodDTxtBox.AutoSize = true;
            this.begindatePeriodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begindatePeriodDTxtBox.Location = new System.Drawing.Point(439, 32);
            this.begindatePeriodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begindatePeriodDTxtBox.Name = "begindatePeriodDTxtBox";
            this.begindatePeriodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.begindatePeriodDTxtBox.TabIndex = 50;
            this.begindatePeriodDTxtBox.TextValue = "";
            // 
            // begindatePeriodlbl
            // 
            this.begindatePeriodlbl.AutoSize = true;
            this.begindatePeriodlbl.Location = new System.Drawing.Point(349, 39);
            this.begindatePeriodlbl.Name = "begindatePeriodlbl";
            this.begindatePeriodlbl.Size = new System.Drawing.Size(92, 18);
            this.begindatePeriodlbl.TabIndex = 49;
            this.begindatePeriodlbl.Text = "За период с";
            // 
            // codeNUcurCBox
            // 
            this.codeNUcurCBox.DataSource = null;
            this.codeNUcurCBox.DisplayMember = "";
            this.codeNUcurCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codeNUcurCBox.Location = new System.Drawing.Point(169, 64);
            this.codeNUcurCBox.Margin = new System.Windows.Forms.Padding(4);
            this.codeNUcurCBox.Name = "codeNUcurCBox";
            this.codeNUcurCBox.SelectedItem = null;
            this.codeNUcurCBox.SelectedValue = null;
            this.codeNUcurCBox.ShowAddBtn = false;
            this.codeNUcurCBox.Size = new System.Drawing.Size(136, 26);
            this.codeNUcurCBox.TabIndex = 53;
            this.codeNUcurCBox.ValueMember = "";
            // 
            // codeNUcurLbl
            // 
            this.codeNUcurLbl.AutoSize = true;
            this.codeNUcurLbl.Location = new System.Drawing.Point(16, 68);
            this.codeNUcurLbl.Name = "codeNUcurLbl";
            this.codeNUcurLbl.Size = new System.Drawing.Size(150, 18);
            this.codeNUcurLbl.TabIndex = 55;
            this.codeNUcurLbl.Text = "Вид НУ тек. отпуска";
            // 
            // codeNUotherCBox
            // 
            this.codeNUotherCBox.DataSource = null;
            this.codeNUotherCBox.DisplayMember = "";
            this.codeNUotherCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codeNUotherCBox.Location = new System.Drawing.Point(474, 64);
            this.codeNUotherCBox.Margin = new System.Windows.Forms.Padding(4);
            this.codeNUotherCBox.Name = "codeNUotherCBox";
            this.codeNUotherCBox.SelectedItem = null;
            this.codeNUotherCBox.SelectedValue = null;
            this.codeNUotherCBox.ShowAddBtn = false;
            this.codeNUotherCBox.Size = new System.Drawing.Size(136, 26);
            this.codeNUotherCBox.TabIndex = 56;
            this.codeNUotherCBox.ValueMember = "";
            // 
            // codeNUotherLbl
            // 
            this.codeNUotherLbl.AutoSize = true;
            this.codeNUotherLbl.Location = new System.Drawing.Point(312, 68);
            this.codeNUotherLbl.Name = "codeNUotherLbl";
            this.codeNUotherLbl.Size = new System.Drawing.Size(161, 18);
            this.codeNUotherLbl.TabIndex = 57;
            this.codeNUotherLbl.Text = "Вид НУ посл. отпуска";
            // 
            // countkalendardayLbl
            // 
            this.countkalendardayLbl.AutoSize = true;
            this.countkalendardayLbl.Location = new System.Drawing.Point(450, 179);
            this.countkalendardayLbl.Name = "countkalendardayLbl";
            this.countkalendardayLbl.Size = new System.Drawing.Size(173, 18);
            this.countkalendardayLbl.TabIndex = 59;
            this.countkalendardayLbl.Text = "К-во календарных дней";
            // 
            // countkalendardayTxtBox
            // 
            this.countkalendardayTxtBox.Location = new System.Drawing.Point(629, 176);
            this.countkalendardayTxtBox.Name = "countkalendardayTxtBox";
            this.countkalendardayTxtBox.Size = new System.Drawing.Size(49, 24);
            this.countkalendardayTxtBox.TabIndex = 58;
            this.countkalendardayTxtBox.TextChanged += new System.EventHandler(this.countkalendardayTxtBox_TextChanged);
            // 
            // nakGBox
            // 
            this.nakGBox.Controls.Add(this.day12TxtBox);
            this.nakGBox.Controls.Add(this.sum12TxtBox);
            this.nakGBox.Controls.Add(this.k12TxtBox);
            this.nakGBox.Controls.Add(this.sumnak12TxtBox);
            this.nakGBox.Controls.Add(this.month12DTxtBox);
            this.nakGBox.Controls.Add(this.day11TxtBox);
            this.nakGBox.Controls.Add(this.sum11TxtBox);
            this.nakGBox.Controls.Add(this.k11TxtBox);
            this.nakGBox.Controls.Add(this.sumnak11TxtBox);
            this.nakGBox.Controls.Add(this.month11DTxtBox);
            this.nakGBox.Controls.Add(this.day10TxtBox);
            this.nakGBox.Controls.Add(this.sum10TxtBox);
            this.nakGBox.Controls.Add(this.k10TxtBox);
            this.nakGBox.Controls.Add(this.sumnak10TxtBox);
            this.nakGBox.Controls.Add(this.month10DTxtBox);
            this.nakGBox.Controls.Add(this.day9TxtBox);
            this.nakGBox.Controls.Add(this.sum9TxtBox);
            this.nakGBox.Controls.Add(this.k9TxtBox);
            this.nakGBox.Controls.Add(this.sumnak9TxtBox);
            this.nakGBox.Controls.Add(this.month9DTxtBox);
            this.nakGBox.Controls.Add(this.day8TxtBox);
            this.nakGBox.Controls.Add(this.sum8TxtBox);
            this.nakGBox.Controls.Add(this.k8TxtBox);
            this.nakGBox.Controls.Add(this.sumnak8TxtBox);
            this.nakGBox.Controls.Add(this.month8DTxtBox);
            this.nakGBox.Controls.Add(this.day7TxtBox);
            this.nakGBox.Controls.Add(this.sum7TxtBox);
            this.nakGBox.Controls.Add(this.k7TxtBox);
            this.nakGBox.Controls.Add(this.sumnak7TxtBox);
            this.nakGBox.Controls.Add(this.month7DTxtBox);
            this.nakGBox.Controls.Add(this.day6TxtBox);
            this.nakGBox.Controls.Add(this.sum6TxtBox);
            this.nakGBox.Controls.Add(this.k6TxtBox);
            this.nakGBox.Controls.Add(this.sumnak6TxtBox);
            this.nakGBox.Controls.Add(this.month6DTxtBox);
            this.nakGBox.Controls.Add(this.day5TxtBox);
            this.nakGBox.Controls.Add(this.sum5TxtBox);
            this.nakGBox.Controls.Add(this.k5TxtBox);
            this.nakGBox.Controls.Add(this.sumnak5TxtBox);
            this.nakGBox.Controls.Add(this.month5DTxtBox);
            this.nakGBox.Controls.Add(this.day4TxtBox);
            this.nakGBox.Controls.Add(this.sum4TxtBox);
            this.nakGBox.Controls.Add(this.k4TxtBox);
            this.nakGBox.Controls.Add(this.sumnak4TxtBox);
            this.nakGBox.Controls.Add(this.month4DTxtBox);
            this.nakGBox.Controls.Add(this.day3TxtBox);
            this.nakGBox.Controls.Add(this.sum3TxtBox);
            this.nakGBox.Controls.Add(this.k3TxtBox);
            this.nakGBox.Controls.Add(this.sumnak3TxtBox);
            this.nakGBox.Controls.Add(this.month3DTxtBox);
            this.nakGBox.Controls.Add(this.day1TxtBox);
            this.nakGBox.Controls.Add(this.sum1TxtBox);
            this.nakGBox.Controls.Add(this.k1TxtBox);
            this.nakGBox.Controls.Add(this.sumnak1TxtBox);
            this.nakGBox.Controls.Add(this.month1DTxtBox);
            this.nakGBox.Controls.Add(this.day2TxtBox);
            this.nakGBox.Controls.Add(this.sum2TxtBox);
            this.nakGBox.Controls.Add(this.k2TxtBox);
            this.nakGBox.Controls.Add(this.sumnak2TxtBox);
            this.nakGBox.Controls.Add(this.month2DTxtBox);
            this.nakGBox.Location = new System.Drawing.Point(19, 93);
            this.nakGBox.Name = "nakGBox";
            this.nakGBox.Size = new System.Drawing.Size(425, 392);
            this.nakGBox.TabIndex = 60;
            this.nakGBox.TabStop = false;
            this.nakGBox.Text = "Накопления";
            // 
            // day12TxtBox
            // 
            this.day12TxtBox.Location = new System.Drawing.Point(382, 354);
            this.day12TxtBox.Name = "day12TxtBox";
            this.day12TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day12TxtBox.TabIndex = 104;
            this.day12TxtBox.TextChanged += new System.EventHandler(this.day12TxtBox_TextChanged);
            // 
            // sum12TxtBox
            // 
            this.sum12TxtBox.Location = new System.Drawing.Point(265, 354);
            this.sum12TxtBox.Name = "sum12TxtBox";
            this.sum12TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum12TxtBox.TabIndex = 103;
            this.sum12TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            this.sum12TxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyDown);
            this.sum12TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sum12TxtBox_KeyPress);
            this.sum12TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyUp);
            // 
            // k12TxtBox
            // 
            this.k12TxtBox.Location = new System.Drawing.Point(215, 354);
            this.k12TxtBox.Name = "k12TxtBox";
            this.k12TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k12TxtBox.TabIndex = 102;
            this.k12TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak12TxtBox
            // 
            this.sumnak12TxtBox.Location = new System.Drawing.Point(112, 354);
            this.sumnak12TxtBox.Name = "sumnak12TxtBox";
            this.sumnak12TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak12TxtBox.TabIndex = 101;
            this.sumnak12TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month12DTxtBox
            // 
            this.month12DTxtBox.AutoSize = true;
            this.month12DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month12DTxtBox.Location = new System.Drawing.Point(8, 349);
            this.month12DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month12DTxtBox.Name = "month12DTxtBox";
            this.month12DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month12DTxtBox.TabIndex = 100;
            this.month12DTxtBox.TextValue = "";
            // 
            // day11TxtBox
            // 
            this.day11TxtBox.Location = new System.Drawing.Point(382, 325);
            this.day11TxtBox.Name = "day11TxtBox";
            this.day11TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day11TxtBox.TabIndex = 99;
            this.day11TxtBox.TextChanged += new System.EventHandler(this.day12TxtBox_TextChanged);
            // 
            // sum11TxtBox
            // 
            this.sum11TxtBox.Location = new System.Drawing.Point(265, 325);
            this.sum11TxtBox.Name = "sum11TxtBox";
            this.sum11TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum11TxtBox.TabIndex = 98;
            this.sum11TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            this.sum11TxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyDown);
            this.sum11TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sum12TxtBox_KeyPress);
            this.sum11TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyUp);
            // 
            // k11TxtBox
            // 
            this.k11TxtBox.Location = new System.Drawing.Point(215, 325);
            this.k11TxtBox.Name = "k11TxtBox";
            this.k11TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k11TxtBox.TabIndex = 97;
            this.k11TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak11TxtBox
            // 
            this.sumnak11TxtBox.Location = new System.Drawing.Point(112, 325);
            this.sumnak11TxtBox.Name = "sumnak11TxtBox";
            this.sumnak11TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak11TxtBox.TabIndex = 96;
            this.sumnak11TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month11DTxtBox
            // 
            this.month11DTxtBox.AutoSize = true;
            this.month11DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month11DTxtBox.Location = new System.Drawing.Point(8, 320);
            this.month11DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month11DTxtBox.Name = "month11DTxtBox";
            this.month11DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month11DTxtBox.TabIndex = 95;
            this.month11DTxtBox.TextValue = "";
            // 
            // day10TxtBox
            // 
            this.day10TxtBox.Location = new System.Drawing.Point(382, 295);
            this.day10TxtBox.Name = "day10TxtBox";
            this.day10TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day10TxtBox.TabIndex = 94;
            this.day10TxtBox.TextChanged += new System.EventHandler(this.day12TxtBox_TextChanged);
            // 
            // sum10TxtBox
            // 
            this.sum10TxtBox.Location = new System.Drawing.Point(265, 295);
            this.sum10TxtBox.Name = "sum10TxtBox";
            this.sum10TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum10TxtBox.TabIndex = 93;
            this.sum10TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            this.sum10TxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyDown);
            this.sum10TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sum12TxtBox_KeyPress);
            this.sum10TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyUp);
            // 
            // k10TxtBox
            // 
            this.k10TxtBox.Location = new System.Drawing.Point(215, 295);
            this.k10TxtBox.Name = "k10TxtBox";
            this.k10TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k10TxtBox.TabIndex = 92;
            this.k10TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak10TxtBox
            // 
            this.sumnak10TxtBox.Location = new System.Drawing.Point(112, 295);
            this.sumnak10TxtBox.Name = "sumnak10TxtBox";
            this.sumnak10TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak10TxtBox.TabIndex = 91;
            this.sumnak10TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month10DTxtBox
            // 
            this.month10DTxtBox.AutoSize = true;
            this.month10DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month10DTxtBox.Location = new System.Drawing.Point(8, 290);
            this.month10DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month10DTxtBox.Name = "month10DTxtBox";
            this.month10DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month10DTxtBox.TabIndex = 90;
            this.month10DTxtBox.TextValue = "";
            // 
            // day9TxtBox
            // 
            this.day9TxtBox.Location = new System.Drawing.Point(382, 265);
            this.day9TxtBox.Name = "day9TxtBox";
            this.day9TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day9TxtBox.TabIndex = 89;
            this.day9TxtBox.TextChanged += new System.EventHandler(this.day12TxtBox_TextChanged);
            // 
            // sum9TxtBox
            // 
            this.sum9TxtBox.Location = new System.Drawing.Point(265, 265);
            this.sum9TxtBox.Name = "sum9TxtBox";
            this.sum9TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum9TxtBox.TabIndex = 88;
            this.sum9TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            this.sum9TxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyDown);
            this.sum9TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sum12TxtBox_KeyPress);
            this.sum9TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyUp);
            // 
            // k9TxtBox
            // 
            this.k9TxtBox.Location = new System.Drawing.Point(215, 265);
            this.k9TxtBox.Name = "k9TxtBox";
            this.k9TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k9TxtBox.TabIndex = 87;
            this.k9TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak9TxtBox
            // 
            this.sumnak9TxtBox.Location = new System.Drawing.Point(112, 265);
            this.sumnak9TxtBox.Name = "sumnak9TxtBox";
            this.sumnak9TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak9TxtBox.TabIndex = 86;
            this.sumnak9TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month9DTxtBox
            // 
            this.month9DTxtBox.AutoSize = true;
            this.month9DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month9DTxtBox.Location = new System.Drawing.Point(8, 260);
            this.month9DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month9DTxtBox.Name = "month9DTxtBox";
            this.month9DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month9DTxtBox.TabIndex = 85;
            this.month9DTxtBox.TextValue = "";
            // 
            // day8TxtBox
            // 
            this.day8TxtBox.Location = new System.Drawing.Point(382, 235);
            this.day8TxtBox.Name = "day8TxtBox";
            this.day8TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day8TxtBox.TabIndex = 84;
            this.day8TxtBox.TextChanged += new System.EventHandler(this.day12TxtBox_TextChanged);
            // 
            // sum8TxtBox
            // 
            this.sum8TxtBox.Location = new System.Drawing.Point(265, 235);
            this.sum8TxtBox.Name = "sum8TxtBox";
            this.sum8TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum8TxtBox.TabIndex = 83;
            this.sum8TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            this.sum8TxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyDown);
            this.sum8TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sum12TxtBox_KeyPress);
            this.sum8TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyUp);
            // 
            // k8TxtBox
            // 
            this.k8TxtBox.Location = new System.Drawing.Point(215, 235);
            this.k8TxtBox.Name = "k8TxtBox";
            this.k8TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k8TxtBox.TabIndex = 82;
            this.k8TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak8TxtBox
            // 
            this.sumnak8TxtBox.Location = new System.Drawing.Point(112, 235);
            this.sumnak8TxtBox.Name = "sumnak8TxtBox";
            this.sumnak8TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak8TxtBox.TabIndex = 81;
            this.sumnak8TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month8DTxtBox
            // 
            this.month8DTxtBox.AutoSize = true;
            this.month8DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month8DTxtBox.Location = new System.Drawing.Point(8, 230);
            this.month8DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month8DTxtBox.Name = "month8DTxtBox";
            this.month8DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month8DTxtBox.TabIndex = 80;
            this.month8DTxtBox.TextValue = "";
            // 
            // day7TxtBox
            // 
            this.day7TxtBox.Location = new System.Drawing.Point(382, 206);
            this.day7TxtBox.Name = "day7TxtBox";
            this.day7TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day7TxtBox.TabIndex = 79;
            this.day7TxtBox.TextChanged += new System.EventHandler(this.day12TxtBox_TextChanged);
            // 
            // sum7TxtBox
            // 
            this.sum7TxtBox.Location = new System.Drawing.Point(265, 206);
            this.sum7TxtBox.Name = "sum7TxtBox";
            this.sum7TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum7TxtBox.TabIndex = 78;
            this.sum7TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            this.sum7TxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyDown);
            this.sum7TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sum12TxtBox_KeyPress);
            this.sum7TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyUp);
            // 
            // k7TxtBox
            // 
            this.k7TxtBox.Location = new System.Drawing.Point(215, 206);
            this.k7TxtBox.Name = "k7TxtBox";
            this.k7TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k7TxtBox.TabIndex = 77;
            this.k7TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak7TxtBox
            // 
            this.sumnak7TxtBox.Location = new System.Drawing.Point(112, 206);
            this.sumnak7TxtBox.Name = "sumnak7TxtBox";
            this.sumnak7TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak7TxtBox.TabIndex = 76;
            this.sumnak7TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month7DTxtBox
            // 
            this.month7DTxtBox.AutoSize = true;
            this.month7DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month7DTxtBox.Location = new System.Drawing.Point(8, 201);
            this.month7DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month7DTxtBox.Name = "month7DTxtBox";
            this.month7DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month7DTxtBox.TabIndex = 75;
            this.month7DTxtBox.TextValue = "";
            this.month7DTxtBox.Load += new System.EventHandler(this.dateTextBox10_Load);
            // 
            // day6TxtBox
            // 
            this.day6TxtBox.Location = new System.Drawing.Point(382, 176);
            this.day6TxtBox.Name = "day6TxtBox";
            this.day6TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day6TxtBox.TabIndex = 74;
            this.day6TxtBox.TextChanged += new System.EventHandler(this.day12TxtBox_TextChanged);
            // 
            // sum6TxtBox
            // 
            this.sum6TxtBox.Location = new System.Drawing.Point(265, 176);
            this.sum6TxtBox.Name = "sum6TxtBox";
            this.sum6TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum6TxtBox.TabIndex = 73;
            this.sum6TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            this.sum6TxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyDown);
            this.sum6TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sum12TxtBox_KeyPress);
            this.sum6TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyUp);
            // 
            // k6TxtBox
            // 
            this.k6TxtBox.Location = new System.Drawing.Point(215, 176);
            this.k6TxtBox.Name = "k6TxtBox";
            this.k6TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k6TxtBox.TabIndex = 72;
            this.k6TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak6TxtBox
            // 
            this.sumnak6TxtBox.Location = new System.Drawing.Point(112, 176);
            this.sumnak6TxtBox.Name = "sumnak6TxtBox";
            this.sumnak6TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak6TxtBox.TabIndex = 71;
            this.sumnak6TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month6DTxtBox
            // 
            this.month6DTxtBox.AutoSize = true;
            this.month6DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month6DTxtBox.Location = new System.Drawing.Point(8, 171);
            this.month6DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month6DTxtBox.Name = "month6DTxtBox";
            this.month6DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month6DTxtBox.TabIndex = 70;
            this.month6DTxtBox.TextValue = "";
            // 
            // day5TxtBox
            // 
            this.day5TxtBox.Location = new System.Drawing.Point(382, 147);
            this.day5TxtBox.Name = "day5TxtBox";
            this.day5TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day5TxtBox.TabIndex = 69;
            this.day5TxtBox.TextChanged += new System.EventHandler(this.day12TxtBox_TextChanged);
            // 
            // sum5TxtBox
            // 
            this.sum5TxtBox.Location = new System.Drawing.Point(265, 147);
            this.sum5TxtBox.Name = "sum5TxtBox";
            this.sum5TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum5TxtBox.TabIndex = 68;
            this.sum5TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            this.sum5TxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyDown);
            this.sum5TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sum12TxtBox_KeyPress);
            this.sum5TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyUp);
            // 
            // k5TxtBox
            // 
            this.k5TxtBox.Location = new System.Drawing.Point(215, 147);
            this.k5TxtBox.Name = "k5TxtBox";
            this.k5TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k5TxtBox.TabIndex = 67;
            this.k5TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak5TxtBox
            // 
            this.sumnak5TxtBox.Location = new System.Drawing.Point(112, 147);
            this.sumnak5TxtBox.Name = "sumnak5TxtBox";
            this.sumnak5TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak5TxtBox.TabIndex = 66;
            this.sumnak5TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month5DTxtBox
            // 
            this.month5DTxtBox.AutoSize = true;
            this.month5DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month5DTxtBox.Location = new System.Drawing.Point(8, 142);
            this.month5DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month5DTxtBox.Name = "month5DTxtBox";
            this.month5DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month5DTxtBox.TabIndex = 65;
            this.month5DTxtBox.TextValue = "";
            // 
            // day4TxtBox
            // 
            this.day4TxtBox.Location = new System.Drawing.Point(382, 118);
            this.day4TxtBox.Name = "day4TxtBox";
            this.day4TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day4TxtBox.TabIndex = 64;
            this.day4TxtBox.TextChanged += new System.EventHandler(this.day12TxtBox_TextChanged);
            // 
            // sum4TxtBox
            // 
            this.sum4TxtBox.Location = new System.Drawing.Point(265, 118);
            this.sum4TxtBox.Name = "sum4TxtBox";
            this.sum4TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum4TxtBox.TabIndex = 63;
            this.sum4TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            this.sum4TxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyDown);
            this.sum4TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sum12TxtBox_KeyPress);
            this.sum4TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyUp);
            // 
            // k4TxtBox
            // 
            this.k4TxtBox.Location = new System.Drawing.Point(215, 118);
            this.k4TxtBox.Name = "k4TxtBox";
            this.k4TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k4TxtBox.TabIndex = 62;
            this.k4TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak4TxtBox
            // 
            this.sumnak4TxtBox.Location = new System.Drawing.Point(112, 118);
            this.sumnak4TxtBox.Name = "sumnak4TxtBox";
            this.sumnak4TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak4TxtBox.TabIndex = 61;
            this.sumnak4TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month4DTxtBox
            // 
            this.month4DTxtBox.AutoSize = true;
            this.month4DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month4DTxtBox.Location = new System.Drawing.Point(8, 113);
            this.month4DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month4DTxtBox.Name = "month4DTxtBox";
            this.month4DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month4DTxtBox.TabIndex = 60;
            this.month4DTxtBox.TextValue = "";
            // 
            // day3TxtBox
            // 
            this.day3TxtBox.Location = new System.Drawing.Point(382, 89);
            this.day3TxtBox.Name = "day3TxtBox";
            this.day3TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day3TxtBox.TabIndex = 59;
            this.day3TxtBox.TextChanged += new System.EventHandler(this.day12TxtBox_TextChanged);
            // 
            // sum3TxtBox
            // 
            this.sum3TxtBox.Location = new System.Drawing.Point(265, 89);
            this.sum3TxtBox.Name = "sum3TxtBox";
            this.sum3TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum3TxtBox.TabIndex = 58;
            this.sum3TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            this.sum3TxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyDown);
            this.sum3TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sum12TxtBox_KeyPress);
            this.sum3TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyUp);
            // 
            // k3TxtBox
            // 
            this.k3TxtBox.Location = new System.Drawing.Point(215, 89);
            this.k3TxtBox.Name = "k3TxtBox";
            this.k3TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k3TxtBox.TabIndex = 57;
            this.k3TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak3TxtBox
            // 
            this.sumnak3TxtBox.Location = new System.Drawing.Point(112, 89);
            this.sumnak3TxtBox.Name = "sumnak3TxtBox";
            this.sumnak3TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak3TxtBox.TabIndex = 56;
            this.sumnak3TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month3DTxtBox
            // 
            this.month3DTxtBox.AutoSize = true;
            this.month3DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month3DTxtBox.Location = new System.Drawing.Point(8, 84);
            this.month3DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month3DTxtBox.Name = "month3DTxtBox";
            this.month3DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month3DTxtBox.TabIndex = 55;
            this.month3DTxtBox.TextValue = "";
            // 
            // day1TxtBox
            // 
            this.day1TxtBox.Location = new System.Drawing.Point(381, 29);
            this.day1TxtBox.Name = "day1TxtBox";
            this.day1TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day1TxtBox.TabIndex = 49;
            this.day1TxtBox.TextChanged += new System.EventHandler(this.day12TxtBox_TextChanged);
            // 
            // sum1TxtBox
            // 
            this.sum1TxtBox.Location = new System.Drawing.Point(264, 29);
            this.sum1TxtBox.Name = "sum1TxtBox";
            this.sum1TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum1TxtBox.TabIndex = 48;
            this.sum1TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            this.sum1TxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyDown);
            this.sum1TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sum12TxtBox_KeyPress);
            this.sum1TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyUp);
            // 
            // k1TxtBox
            // 
            this.k1TxtBox.Location = new System.Drawing.Point(214, 29);
            this.k1TxtBox.Name = "k1TxtBox";
            this.k1TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k1TxtBox.TabIndex = 47;
            this.k1TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak1TxtBox
            // 
            this.sumnak1TxtBox.Location = new System.Drawing.Point(111, 29);
            this.sumnak1TxtBox.Name = "sumnak1TxtBox";
            this.sumnak1TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak1TxtBox.TabIndex = 46;
            this.sumnak1TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month1DTxtBox
            // 
            this.month1DTxtBox.AutoSize = true;
            this.month1DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month1DTxtBox.Location = new System.Drawing.Point(7, 24);
            this.month1DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month1DTxtBox.Name = "month1DTxtBox";
            this.month1DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month1DTxtBox.TabIndex = 3;
            this.month1DTxtBox.TextValue = "";
            // 
            // day2TxtBox
            // 
            this.day2TxtBox.Location = new System.Drawing.Point(382, 59);
            this.day2TxtBox.Name = "day2TxtBox";
            this.day2TxtBox.Size = new System.Drawing.Size(35, 24);
            this.day2TxtBox.TabIndex = 54;
            this.day2TxtBox.TextChanged += new System.EventHandler(this.day12TxtBox_TextChanged);
            // 
            // sum2TxtBox
            // 
            this.sum2TxtBox.Location = new System.Drawing.Point(265, 59);
            this.sum2TxtBox.Name = "sum2TxtBox";
            this.sum2TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sum2TxtBox.TabIndex = 53;
            this.sum2TxtBox.TextChanged += new System.EventHandler(this.sum1TxtBox_TextChanged);
            this.sum2TxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyDown);
            this.sum2TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sum12TxtBox_KeyPress);
            this.sum2TxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sum12TxtBox_KeyUp);
            // 
            // k2TxtBox
            // 
            this.k2TxtBox.Location = new System.Drawing.Point(215, 59);
            this.k2TxtBox.Name = "k2TxtBox";
            this.k2TxtBox.Size = new System.Drawing.Size(48, 24);
            this.k2TxtBox.TabIndex = 52;
            this.k2TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // sumnak2TxtBox
            // 
            this.sumnak2TxtBox.Location = new System.Drawing.Point(112, 59);
            this.sumnak2TxtBox.Name = "sumnak2TxtBox";
            this.sumnak2TxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnak2TxtBox.TabIndex = 51;
            this.sumnak2TxtBox.TextChanged += new System.EventHandler(this.sumnak1TxtBox_TextChanged);
            // 
            // month2DTxtBox
            // 
            this.month2DTxtBox.AutoSize = true;
            this.month2DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.month2DTxtBox.Location = new System.Drawing.Point(8, 54);
            this.month2DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.month2DTxtBox.Name = "month2DTxtBox";
            this.month2DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.month2DTxtBox.TabIndex = 50;
            this.month2DTxtBox.TextValue = "";
            // 
            // sumFromNakLbl
            // 
            this.sumFromNakLbl.AutoSize = true;
            this.sumFromNakLbl.Location = new System.Drawing.Point(450, 205);
            this.sumFromNakLbl.Name = "sumFromNakLbl";
            this.sumFromNakLbl.Size = new System.Drawing.Size(125, 18);
            this.sumFromNakLbl.TabIndex = 62;
            this.sumFromNakLbl.Text = "По накоплениям";
            // 
            // sumFromNakTxtBox
            // 
            this.sumFromNakTxtBox.Location = new System.Drawing.Point(581, 202);
            this.sumFromNakTxtBox.Name = "sumFromNakTxtBox";
            this.sumFromNakTxtBox.Size = new System.Drawing.Size(97, 24);
            this.sumFromNakTxtBox.TabIndex = 61;
            this.sumFromNakTxtBox.TextChanged += new System.EventHandler(this.countkalendardayTxtBox_TextChanged);
            // 
            // mediumSumLbl
            // 
            this.mediumSumLbl.AutoSize = true;
            this.mediumSumLbl.Location = new System.Drawing.Point(450, 230);
            this.mediumSumLbl.Name = "mediumSumLbl";
            this.mediumSumLbl.Size = new System.Drawing.Size(68, 18);
            this.mediumSumLbl.TabIndex = 64;
            this.mediumSumLbl.Text = "Средний";
            // 
            // mediumSumTxtBox
            // 
            this.mediumSumTxtBox.Location = new System.Drawing.Point(581, 227);
            this.mediumSumTxtBox.Name = "mediumSumTxtBox";
            this.mediumSumTxtBox.Size = new System.Drawing.Size(97, 24);
            this.mediumSumTxtBox.TabIndex = 63;
            this.mediumSumTxtBox.TextChanged += new System.EventHandler(this.mediumSumTxtBox_TextChanged);
            // 
            // getDataFromJournalnakBtn
            // 
            this.getDataFromJournalnakBtn.Location = new System.Drawing.Point(453, 127);
            this.getDataFromJournalnakBtn.Name = "getDataFromJournalnakBtn";
            this.getDataFromJournalnakBtn.Size = new System.Drawing.Size(221, 45);
            this.getDataFromJournalnakBtn.TabIndex = 65;
            this.getDataFromJournalnakBtn.Text = "Получить данные по накоплениям";
            this.getDataFromJournalnakBtn.UseVisualStyleBackColor = true;
            this.getDataFromJournalnakBtn.Click += new System.EventHandler(this.getDataFromJournalnakBtn_Click);
            // 
            // monthForViborDTxtBox
            // 
            this.monthForViborDTxtBox.AutoSize = true;
            this.monthForViborDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.monthForViborDTxtBox.Location = new System.Drawing.Point(536, 96);
            this.monthForViborDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.monthForViborDTxtBox.Name = "monthForViborDTxtBox";
            this.monthForViborDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.monthForViborDTxtBox.TabIndex = 57;
            this.monthForViborDTxtBox.TextValue = "";
            this.monthForViborDTxtBox.Leave += new System.EventHandler(this.monthForViborDTxtBox_Leave);
            // 
            // monthForViborLbl
            // 
            this.monthForViborLbl.AutoSize = true;
            this.monthForViborLbl.Location = new System.Drawing.Point(450, 103);
            this.monthForViborLbl.Name = "monthForViborLbl";
            this.monthForViborLbl.Size = new System.Drawing.Size(85, 18);
            this.monthForViborLbl.TabIndex = 66;
            this.monthForViborLbl.Text = "Выбрать с ";
            // 
            // sumVacationFromMonthGBox
            // 
            this.sumVacationFromMonthGBox.Controls.Add(this.vmd6TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmsum6TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vm6DTxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmd5TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmsum5TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vm5DTxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmd4TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmsum4TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vm4DTxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmd3TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmsum3TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vm3DTxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmd2TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmsum2TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vm2DTxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmd1TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vmsum1TxtBox);
            this.sumVacationFromMonthGBox.Controls.Add(this.vm1DTxtBox);
            this.sumVacationFromMonthGBox.Location = new System.Drawing.Point(453, 278);
            this.sumVacationFromMonthGBox.Name = "sumVacationFromMonthGBox";
            this.sumVacationFromMonthGBox.Size = new System.Drawing.Size(260, 207);
            this.sumVacationFromMonthGBox.TabIndex = 67;
            this.sumVacationFromMonthGBox.TabStop = false;
            this.sumVacationFromMonthGBox.Text = "Начислено:";
            // 
            // vmd6TxtBox
            // 
            this.vmd6TxtBox.Location = new System.Drawing.Point(208, 175);
            this.vmd6TxtBox.Name = "vmd6TxtBox";
            this.vmd6TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd6TxtBox.TabIndex = 87;
            this.vmd6TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum6TxtBox
            // 
            this.vmsum6TxtBox.Location = new System.Drawing.Point(108, 175);
            this.vmsum6TxtBox.Name = "vmsum6TxtBox";
            this.vmsum6TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum6TxtBox.TabIndex = 86;
            // 
            // vm6DTxtBox
            // 
            this.vm6DTxtBox.AutoSize = true;
            this.vm6DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm6DTxtBox.Location = new System.Drawing.Point(4, 170);
            this.vm6DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm6DTxtBox.Name = "vm6DTxtBox";
            this.vm6DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.vm6DTxtBox.TabIndex = 85;
            this.vm6DTxtBox.TextValue = "";
            // 
            // vmd5TxtBox
            // 
            this.vmd5TxtBox.Location = new System.Drawing.Point(208, 145);
            this.vmd5TxtBox.Name = "vmd5TxtBox";
            this.vmd5TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd5TxtBox.TabIndex = 84;
            this.vmd5TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum5TxtBox
            // 
            this.vmsum5TxtBox.Location = new System.Drawing.Point(108, 145);
            this.vmsum5TxtBox.Name = "vmsum5TxtBox";
            this.vmsum5TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum5TxtBox.TabIndex = 83;
            // 
            // vm5DTxtBox
            // 
            this.vm5DTxtBox.AutoSize = true;
            this.vm5DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm5DTxtBox.Location = new System.Drawing.Point(4, 140);
            this.vm5DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm5DTxtBox.Name = "vm5DTxtBox";
            this.vm5DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.vm5DTxtBox.TabIndex = 82;
            this.vm5DTxtBox.TextValue = "";
            // 
            // vmd4TxtBox
            // 
            this.vmd4TxtBox.Location = new System.Drawing.Point(208, 115);
            this.vmd4TxtBox.Name = "vmd4TxtBox";
            this.vmd4TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd4TxtBox.TabIndex = 81;
            this.vmd4TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum4TxtBox
            // 
            this.vmsum4TxtBox.Location = new System.Drawing.Point(108, 115);
            this.vmsum4TxtBox.Name = "vmsum4TxtBox";
            this.vmsum4TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum4TxtBox.TabIndex = 80;
            // 
            // vm4DTxtBox
            // 
            this.vm4DTxtBox.AutoSize = true;
            this.vm4DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm4DTxtBox.Location = new System.Drawing.Point(4, 110);
            this.vm4DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm4DTxtBox.Name = "vm4DTxtBox";
            this.vm4DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.vm4DTxtBox.TabIndex = 79;
            this.vm4DTxtBox.TextValue = "";
            // 
            // vmd3TxtBox
            // 
            this.vmd3TxtBox.Location = new System.Drawing.Point(208, 85);
            this.vmd3TxtBox.Name = "vmd3TxtBox";
            this.vmd3TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd3TxtBox.TabIndex = 78;
            this.vmd3TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum3TxtBox
            // 
            this.vmsum3TxtBox.Location = new System.Drawing.Point(108, 85);
            this.vmsum3TxtBox.Name = "vmsum3TxtBox";
            this.vmsum3TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum3TxtBox.TabIndex = 77;
            // 
            // vm3DTxtBox
            // 
            this.vm3DTxtBox.AutoSize = true;
            this.vm3DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm3DTxtBox.Location = new System.Drawing.Point(4, 80);
            this.vm3DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm3DTxtBox.Name = "vm3DTxtBox";
            this.vm3DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.vm3DTxtBox.TabIndex = 76;
            this.vm3DTxtBox.TextValue = "";
            // 
            // vmd2TxtBox
            // 
            this.vmd2TxtBox.Location = new System.Drawing.Point(208, 55);
            this.vmd2TxtBox.Name = "vmd2TxtBox";
            this.vmd2TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd2TxtBox.TabIndex = 75;
            this.vmd2TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum2TxtBox
            // 
            this.vmsum2TxtBox.Location = new System.Drawing.Point(108, 55);
            this.vmsum2TxtBox.Name = "vmsum2TxtBox";
            this.vmsum2TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum2TxtBox.TabIndex = 74;
            // 
            // vm2DTxtBox
            // 
            this.vm2DTxtBox.AutoSize = true;
            this.vm2DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm2DTxtBox.Location = new System.Drawing.Point(4, 50);
            this.vm2DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm2DTxtBox.Name = "vm2DTxtBox";
            this.vm2DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.vm2DTxtBox.TabIndex = 73;
            this.vm2DTxtBox.TextValue = "";
            // 
            // vmd1TxtBox
            // 
            this.vmd1TxtBox.Location = new System.Drawing.Point(209, 26);
            this.vmd1TxtBox.Name = "vmd1TxtBox";
            this.vmd1TxtBox.Size = new System.Drawing.Size(48, 24);
            this.vmd1TxtBox.TabIndex = 72;
            this.vmd1TxtBox.TextChanged += new System.EventHandler(this.vmd1TxtBox_TextChanged);
            // 
            // vmsum1TxtBox
            // 
            this.vmsum1TxtBox.Location = new System.Drawing.Point(109, 26);
            this.vmsum1TxtBox.Name = "vmsum1TxtBox";
            this.vmsum1TxtBox.Size = new System.Drawing.Size(97, 24);
            this.vmsum1TxtBox.TabIndex = 71;
            // 
            // vm1DTxtBox
            // 
            this.vm1DTxtBox.AutoSize = true;
            this.vm1DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vm1DTxtBox.Location = new System.Drawing.Point(5, 21);
            this.vm1DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.vm1DTxtBox.Name = "vm1DTxtBox";
            this.vm1DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.vm1DTxtBox.TabIndex = 70;
            this.vm1DTxtBox.TextValue = "";
            // 
            // countVacationDaysLbl
            // 
            this.countVacationDaysLbl.AutoSize = true;
            this.countVacationDaysLbl.Location = new System.Drawing.Point(450, 255);
            this.countVacationDaysLbl.Name = "countVacationDaysLbl";
            this.countVacationDaysLbl.Size = new System.Drawing.Size(109, 18);
            this.countVacationDaysLbl.TabIndex = 69;
            this.countVacationDaysLbl.Text = "К-во дней отп.";
            // 
            // countVacationDaysTxtBox
            // 
            this.countVacationDaysTxtBox.Location = new System.Drawing.Point(581, 252);
            this.countVacationDaysTxtBox.Name = "countVacationDaysTxtBox";
            this.countVacationDaysTxtBox.Size = new System.Drawing.Size(97, 24);
            this.countVacationDaysTxtBox.TabIndex = 68;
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
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\FormP50.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "NewDataSet";
            // 
            // CreateVacationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 577);
            this.Name = "CreateVacationForm";
            this.Text = "Начисление Отпуска";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.nakGBox.ResumeLayout(false);
            this.nakGBox.PerformLayout();
            this.sumVacationFromMonthGBox.ResumeLayout(false);
            this.sumVacationFromMonthGBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// Vacation start date. Leaving this box proposes the base month one year earlier, and it
        /// is saved as BEGINDATEONLEAVE.
        /// </summary>
        private DateTextBox.DateTextBox dataBeginDTxtBox;
        private Label dataBeginLbl;
        /// <summary>
        /// Return-to-work date. The code treats the day before it as the last vacation day, and it
        /// is saved as ENDDATEONLEAVE.
        /// </summary>
        private DateTextBox.DateTextBox datebeginWorkDTxtBox;
        private Label datebeginWorkLbl;
        /// <summary>
        /// End of the work period the vacation is for. It is only copied into ENDPERIODONLEAVE when
        /// filled in.
        /// </summary>
        private DateTextBox.DateTextBox enddatePeriodDTxtBox;
        private Label enddatePeriodLbl;
        /// <summary>
        /// Start of that work period. It is only copied into BEGINPERIODONLEAVE when filled in.
        /// </summary>
        private DateTextBox.DateTextBox begindatePeriodDTxtBox;
        private Label begindatePeriodlbl;
        /// <summary>
        /// Order date, saved as DATEPRIKAZ only when filled in.
        /// </summary>
        private DateTextBox.DateTextBox dataprikazDTxtBox;
        private Label dataprikazLbl;
        private Label nprikazLbl;
        /// <summary>
        /// Order number, saved as NUMBERPRIKAZ as typed.
        /// </summary>
        private TextBox nprikazTxtBox;
        /// <summary>
        /// Payment type used for the slot that falls in the current payroll month. It is saved as
        /// ID_SNUCURRENTONLEAVE.
        /// </summary>
        private ExtendedComboBox.ExtendedComboBox codeNUcurCBox;
        private Label codeNUcurLbl;
        /// <summary>
        /// Payment type used for every other slot. It is saved as ID_SNUPOSTERIORONLEAVE.
        /// </summary>
        private ExtendedComboBox.ExtendedComboBox codeNUotherCBox;
        private Label codeNUotherLbl;
        private Label countkalendardayLbl;
        /// <summary>
        /// Total of the twelve day boxes. It is the divisor of the average and is saved as
        /// COUNTCALENDARDAYFORWORK.
        /// </summary>
        private TextBox countkalendardayTxtBox;
        /// <summary>
        /// Holds the twelve accrual rows of five controls each. FindControl searches its direct
        /// children by name, so these controls must stay directly inside it.
        /// </summary>
        private GroupBox nakGBox;
        private TextBox day5TxtBox;
        private TextBox sum5TxtBox;
        private TextBox k5TxtBox;
        private TextBox sumnak5TxtBox;
        private DateTextBox.DateTextBox month5DTxtBox;
        private TextBox day4TxtBox;
        private TextBox sum4TxtBox;
        private TextBox k4TxtBox;
        private TextBox sumnak4TxtBox;
        private DateTextBox.DateTextBox month4DTxtBox;
        private TextBox day3TxtBox;
        private TextBox sum3TxtBox;
        private TextBox k3TxtBox;
        private TextBox sumnak3TxtBox;
        private DateTextBox.DateTextBox month3DTxtBox;
        private TextBox day1TxtBox;
        private TextBox sum1TxtBox;
        private TextBox k1TxtBox;
        private TextBox sumnak1TxtBox;
        private DateTextBox.DateTextBox month1DTxtBox;
        private TextBox day2TxtBox;
        private TextBox sum2TxtBox;
        private TextBox k2TxtBox;
        private TextBox sumnak2TxtBox;
        private DateTextBox.DateTextBox month2DTxtBox;
        private TextBox day12TxtBox;
        private TextBox sum12TxtBox;
        private TextBox k12TxtBox;
        private TextBox sumnak12TxtBox;
        private DateTextBox.DateTextBox month12DTxtBox;
        private TextBox day11TxtBox;
        private TextBox sum11TxtBox;
        private TextBox k11TxtBox;
        private TextBox sumnak11TxtBox;
        private DateTextBox.DateTextBox month11DTxtBox;
        private TextBox day10TxtBox;
        private TextBox sum10TxtBox;
        private TextBox k10TxtBox;
        private TextBox sumnak10TxtBox;
        private DateTextBox.DateTextBox month10DTxtBox;
        private TextBox day9TxtBox;
        private TextBox sum9TxtBox;
        private TextBox k9TxtBox;
        private TextBox sumnak9TxtBox;
        private DateTextBox.DateTextBox month9DTxtBox;
        private TextBox day8TxtBox;
        private TextBox sum8TxtBox;
        private TextBox k8TxtBox;
        private TextBox sumnak8TxtBox;
        private DateTextBox.DateTextBox month8DTxtBox;
        private TextBox day7TxtBox;
        private TextBox sum7TxtBox;
        private TextBox k7TxtBox;
        private TextBox sumnak7TxtBox;
        private DateTextBox.DateTextBox month7DTxtBox;
        private TextBox day6TxtBox;
        private TextBox sum6TxtBox;
        private TextBox k6TxtBox;
        private TextBox sumnak6TxtBox;
        private DateTextBox.DateTextBox month6DTxtBox;
        private System.Windows.Forms.Button getDataFromJournalnakBtn;
        private Label mediumSumLbl;
        /// <summary>
        /// Average daily earning with three decimals. Its TextChanged event starts the month split,
        /// and it is saved as SUMMEDIUM.
        /// </summary>
        private TextBox mediumSumTxtBox;
        private Label sumFromNakLbl;
        /// <summary>
        /// Total of the twelve row results. It is the dividend of the average and is saved as
        /// SUMALLFORCALC.
        /// </summary>
        private TextBox sumFromNakTxtBox;
        /// <summary>
        /// Base month for fetching accruals. Rows 1 to 12 are labelled from it, and it is saved as
        /// BEGINDATEVIBORKA.
        /// </summary>
        private DateTextBox.DateTextBox monthForViborDTxtBox;
        private Label monthForViborLbl;
        /// <summary>
        /// Holds the six month slots of date, pay and days, which are searched by name like
        /// nakGBox.
        /// </summary>
        private GroupBox sumVacationFromMonthGBox;
        private TextBox vmd1TxtBox;
        private TextBox vmsum1TxtBox;
        private DateTextBox.DateTextBox vm1DTxtBox;
        private Label countVacationDaysLbl;
        /// <summary>
        /// Total vacation days across the six slots, recomputed whenever a slot's day text changes.
        /// </summary>
        private TextBox countVacationDaysTxtBox;
        private TextBox vmd6TxtBox;
        private TextBox vmsum6TxtBox;
        private DateTextBox.DateTextBox vm6DTxtBox;
        private TextBox vmd5TxtBox;
        private TextBox vmsum5TxtBox;
        private DateTextBox.DateTextBox vm5DTxtBox;
        private TextBox vmd4TxtBox;
        private TextBox vmsum4TxtBox;
        private DateTextBox.DateTextBox vm4DTxtBox;
        private TextBox vmd3TxtBox;
        private TextBox vmsum3TxtBox;
        private DateTextBox.DateTextBox vm3DTxtBox;
        private TextBox vmd2TxtBox;
        private TextBox vmsum2TxtBox;
        private DateTextBox.DateTextBox vm2DTxtBox;
        /// <summary>
        /// Report manager handed to OnleaveReport in the constructor, together with reportDataSet
        /// under the name "REPDS".
        /// </summary>
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private DataSet reportDataSet;
        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

    }
}
