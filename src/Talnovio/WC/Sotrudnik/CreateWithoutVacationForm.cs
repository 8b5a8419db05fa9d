/*
 * Computes a per-day average from up to twelve monthly accrual rows, multiplies it by an entered
 * day count, then saves and prints the result. The fetch button fills the twelve rows from
 * journalnak starting at a chosen month. Each row's calendar days are reduced by holidays and by
 * days outside the employee's work dates. Edits ripple through TextChanged handlers: a row's
 * accrual or coefficient updates its sum, sums and days update the totals, the totals update the
 * average, and the average fills the first payment row. The OK button writes an ONLEAVE record
 * with ONLEAVECALC rows, shows the report and, if the user agrees, adds ONCECHLIST rows. Helpers
 * reach each row's controls by building names such as "sum" + i + "TxtBox" inside a group box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SystemFunctions;
using Talnovio.WC.Onleave;
using FirebirdSql.Data.FirebirdClient;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;


namespace Talnovio.WC.Sotrudnik
{
    public partial class CreateWithoutVacationForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Employee id kept as text. It is passed as an INTEGER query parameter and written into
        /// ID_SOTRUDNIK columns. Only the main constructor sets it.
        /// </summary>
        private string ID_SOTRUDNIK;
        /// <summary>
        /// Payment months. recalcSumVacationFromMonth rebuilds this list on every call and copies
        /// its entries into the vm controls.
        /// </summary>
        private List<SumVacationFromMonth> VacationMonth;
        /// <summary>
        /// Source of the TABEL depended model, used when tabel rows are created, reloaded or opened
        /// for editing.
        /// </summary>
        private DataModel masterDataModel;
        /// <summary>
        /// Report shown after a successful save. Its filter is replaced with the new ONLEAVE id
        /// before it is shown.
        /// </summary>
        private OnleaveReport report;

        /// <summary>
        /// Builds only the controls. ID_SOTRUDNIK, masterDataModel and report stay unset, so
        /// saving, fetching and reporting need the other constructor.
        /// </summary>
        public CreateWithoutVacationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor. The base constructor receives the filter model, coordination system
        /// and authorisation, which supply the connections and data-model helpers used throughout.
        /// </summary>
        public CreateWithoutVacationForm(DataModel masterDataModel, FilterModel fdm,
           IManagerCoordinationSystem mcs, AutorisationSystem aSys,string id_sotrudnik)
            :
            base(fdm, mcs, aSys)
        {
            // Must run before the defaults step, because that step reads and writes the designer
            // controls.
            this.InitializeComponent();

            formManager = new FormManager(this);

            isOkBtnClicked = true;

            this.masterDataModel = masterDataModel;

            #region Значения по умолчанию
            // Setting row values here already fires the TextChanged chain. The row sums, totals,
            // average and first payment row are therefore computed once during construction,
            // including a payroll-date query.
            this.setDufaultValueFrimControls();
            #endregion Значения по умолчанию

            #region Идентификатор сотрудника
            ID_SOTRUDNIK = id_sotrudnik;
            #endregion Идентификатор сотрудника

            #region  Начислено по месяцам
            // Replaces any list the handler chain built during the defaults step. The vm controls
            // keep the values already written into them.
            VacationMonth = new List<SumVacationFromMonth>();

            #endregion  Начислено по месяцам

            //задаем отчет
            ReportOnleaveFilterModel rfm = new ReportOnleaveFilterModel();
            // The report starts filtered on ID_ONLEAVE equal to -1. okBtn_Click swaps in the saved
            // record's id before the report is shown.
            string value = "-1";
            ColumValueFilterInfo fi = new ColumValueFilterInfo("ID_ONLEAVE", "INTEGER", (int)CompareType.Equal);
            fi.Value = value;
            rfm.Add(fi);
            // The report is bound to the designer's reportManager and reportDataSet under the data
            // source name "REPDS". It uses the connection system cast to ManagerConnectionSystem.
            report = new OnleaveReport((ManagerConnectionSystem)mcs.
                getManagerConnectionSystem(), rfm, "Onleave.rst", this.reportManager,
                            "REPDS", this.reportDataSet, this);
            

        }

        /// <summary>
        /// Fills both SNU combo boxes, preselects the same SNU id in each, zeroes the accrual rows,
        /// and sets the selection start to the payroll calculation date minus one year.
        /// </summary>
        private void setDufaultValueFrimControls()
        {
          
            codeNUcurCBox.TextValueCursorEnable = true;
            ComboBox codeNUcurCombo = codeNUcurCBox.getComboBox();

            DataModel dmSNU;
            DataTable dtSNU;

            // Loads the SNU table into the first combo. Its id column is the value member and the
            // generator field name is passed as the display field.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, OneTableWorkClass.tableSNUName, out dmSNU, out dtSNU);
            DefaultIAddEditRelease.setDataSourceToCBox(ref codeNUcurCombo,
                    OneTableWorkClass.generatorSNUFieldName, dmSNU.TableIdFieldName, dmSNU, dtSNU);
            codeNUcurCBox.Text = null;
            // Both combos start on the same SNU id. The user may change either before saving.
            codeNUcurCBox.SelectedValue = 17004;

            codeNUotherCBox.TextValueCursorEnable = true;
            ComboBox codeNUotherCombo = codeNUotherCBox.getComboBox();

            // The SNU source is requested again for the second combo rather than reusing dmSNU and
            // dtSNU from the first call.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, OneTableWorkClass.tableSNUName, out dmSNU, out dtSNU);
            DefaultIAddEditRelease.setDataSourceToCBox(ref codeNUotherCombo,
                    OneTableWorkClass.generatorSNUFieldName, dmSNU.TableIdFieldName, dmSNU, dtSNU);
            codeNUotherCBox.Text = null;
            codeNUotherCBox.SelectedValue = 17004;

            // Resets the twelve accrual rows. This fires the row handlers that recompute every sum
            // and total.
            this.setNullForNakGbox();

            DateTime dt;
            // The default selection start is the payroll calculation date minus one year. If the
            // date is missing the box is left empty.
            if (DateTime.TryParse(this.getCurDateCalZP(), out dt))
                monthForViborDTxtBox.TextValue = dt.AddYears(-1).ToShortDateString();



        }

        /// <summary>
        /// Resets each of the twelve accrual rows: accrual "0,00", coefficient "1,00", days "0".
        /// Month date boxes are not touched. Sum boxes are not set here; the sumnak and k handlers
        /// recompute them as zero products.
        /// </summary>
        private void setNullForNakGbox()
        {
            for (int i = 1; i <= 12; i++)
            {
                // FindControl looks only at nakGBox's direct children, so a missing name is
                // skipped without error.
                Control component = FindControl(nakGBox, "sumnak"+ i.ToString() + "TxtBox");
            
                if (component != null)
                    component.Text = "0,00";

                component = FindControl(nakGBox, "k" + i.ToString() + "TxtBox");
           
           
                if (component != null)
                    component.Text = "1,00";

                component = FindControl(nakGBox, "day"+ i.ToString() + "TxtBox");
            
                if (component != null)
                    component.Text = "0";

            }

        }

        /// <summary>
        /// Adds the twelve day boxes and writes the total. Example: 31 + 28 + 0 × 10 gives 59.
        /// </summary>
        private void recalcKalendarDays()
        {
            double countAllDays=0.00;
            double countlDays = 0.00;
            for (int i = 1; i <= 12; i++)
            {
                countlDays = 0.00;
                Control component = FindControl(nakGBox, "day" + i.ToString() + "TxtBox");

                // Trim(',') removes only leading and trailing commas. Text that still fails to
                // parse counts as 0, because TryParse sets the out value to 0 on failure.
                if (component != null)
                    double.TryParse(component.Text.Trim(','), out countlDays);      
    
                countAllDays += countlDays;

            }

            // Written without a format string. The change fires
            // countkalendardayTxtBox_TextChanged, which recomputes the average.
            countkalendardayTxtBox.Text = countAllDays.ToString();
   
        }

        /// <summary>
        /// Adds the twelve row sums and writes the total with two decimals. Example: 12600.00 +
        /// 11800.50 gives 24400.50.
        /// </summary>
        private void recalcSum()
        {
            double countAllSum = 0.00;
            double sum = 0.00;
            for (int i = 1; i <= 12; i++)
            {
                sum = 0.00;
                Control component = FindControl(nakGBox, "sum"+i.ToString()+"TxtBox");

                if (component != null)
                    double.TryParse(component.Text.Trim(','), out sum);

                countAllSum += sum;

            }
            // This write fires sumFromNakTxtBox_TextChanged, which recomputes the average from the
            // new total.
            sumFromNakTxtBox.Text = countAllSum.ToString("0.00");
   
        }

        /// <summary>
        /// Divides the accrual total by the calendar-day total, rounds to three places with
        /// roundForBuh and writes it with three decimals. Example: 100000.00 / 320 gives 312.500.
        /// With zero or unparseable days the average is 0.000, so no division by zero happens.
        /// </summary>
        private void recalcMediumSum()
        {
            double mediumSum = 0.00;
            double allSum = 0.00;
            double countAllKDays = 0.00;

            double.TryParse(sumFromNakTxtBox.Text.Trim(','), out allSum);

            double.TryParse(countkalendardayTxtBox.Text.Trim(','), out countAllKDays);

            if (countAllKDays > 0)
                mediumSum = allSum / (countAllKDays * 1.00);
            else
                mediumSum = 0.00;

            mediumSum = MyFormatFunctions.roundForBuh(mediumSum, 3);

            // This write fires mediumSumTxtBox_TextChanged, which rebuilds the payment row from
            // the new average.
            mediumSumTxtBox.Text = mediumSum.ToString("0.000");

        }

        /// <summary>
        /// Shared handler for every sumnak and k box. It recomputes only the sender's row as
        /// accrual × coefficient, rounded to two places. Example: 12000.00 × 1.050 gives 12600.00.
        /// A box that fails to parse makes the product 0.
        /// </summary>
        private void recalcSumFromMonth(object sender)
        {
            double sumnak = 0.00;
            double koefInd = 0.00;
            double resultValue = 0.00;
            // Decides whether the sender is an accrual box or a coefficient box, so that the right
            // characters are trimmed from its name.
            string TypeNameComponent = getTypeNameComponentFromSumNakOrKoeficient(sender);

            // Row number as text, such as "7", used to build the sibling control names for the
            // same row.
            string numberMonth = getNumberMonth(sender, TypeNameComponent);

            Control component = FindControl(nakGBox, "sumnak" + numberMonth + "TxtBox");

            if (component != null)
            {
                string value = component.Text.Trim(',');

                double.TryParse(value, out sumnak);
            }
            else
                sumnak = 0.00;

            Control componentKsumNAK = FindControl(nakGBox, "k" + numberMonth + "TxtBox");

            if (componentKsumNAK != null)
            {
                string value = componentKsumNAK.Text.Trim(',');

                double.TryParse(value, out koefInd);
            }
            else
                koefInd = 0.00;

            resultValue = MyFormatFunctions.roundForBuh((sumnak * koefInd * 1.00),2);

            Control componentResultValue = FindControl(nakGBox, "sum" + numberMonth + "TxtBox");

            // Writing the row sum fires sum1TxtBox_TextChanged, which recomputes the accrual
            // total.
            if (componentResultValue != null)
                componentResultValue.Text = resultValue.ToString("0.00");

        }

        /// <summary>
        /// Trim strips the listed characters from both ends until it meets one that is not listed,
        /// which here is a digit. Example: "sumnak12TxtBox" gives "12" and "k3TxtBox" gives "3".
        /// </summary>
        private string getNumberMonth(object sender, string typenameComponent)
        {
            //выделяем номер меясца
            char[] chartrim;
            if (typenameComponent == "sumnak")
                chartrim = new char[] { 's', 'u', 'm', 'n', 'a', 'k', 'T', 'x', 't', 'B', 'o' };
            else
                chartrim = new char[] { 'k', 'T', 'x', 't', 'B', 'o' };  

            return ((Control)sender).Name.Trim(chartrim);
        }

        /// <summary>
        /// Returns "sumnak" when the name begins with those six letters, and "k" otherwise. Every k
        /// name, such as k1TxtBox, has at least the six characters that Substring(0, 6) needs.
        /// </summary>
        private string getTypeNameComponentFromSumNakOrKoeficient(object sender)
        {
            string typeCmp = string.Empty;
            
            string value = ((Control)sender).Name.Substring(0,6);

            if (value == "sumnak")
                typeCmp = "sumnak";
            else
                typeCmp = "k";
            
            return typeCmp;

        }


        /// <summary>
        /// Linear search of Owner's direct child controls by exact Name. It returns the first
        /// match, or null when none matches. Nested children are not searched.
        /// </summary>
        public static Control FindControl(Control Owner, string ControlName)
        {
            for (int i = 0; i <= Owner.Controls.Count - 1; i++)
            {
                if (Owner.Controls[i].Name == ControlName) return Owner.Controls[i];
            }
            return null;
        }

        /// <summary>
        /// Sets the selection start to the first day of the vacation start month, one year earlier.
        /// Example: 15.06.2024 gives "01.6.2023", which is 01.06.2023. With an empty start box the
        /// current date is used.
        /// </summary>
        private void setDateForViborNak()
        {

            DateTime begDate = DateTime.Now;

            if (!string.IsNullOrEmpty(dataBeginDTxtBox.TextValue))
                DateTime.TryParse(dataBeginDTxtBox.TextValue, out begDate);

            DateTime m = DateTime.Now;

            // If the built text does not parse in the current culture, TryParse sets m to
            // DateTime.MinValue and not to the DateTime.Now assigned above.
            DateTime.TryParse("01." + begDate.Month.ToString() + "." + begDate.AddYears(-1).Year.ToString(), out m);

            // Setting TextValue does not raise Leave, so the twelve month boxes are refilled only
            // when the user leaves the selection box or presses the fetch button.
            monthForViborDTxtBox.TextValue = m.ToShortDateString();
        }

        /// <summary>
        /// Copies fetched accruals into the row whose month box holds the same date. It fills
        /// accrual, coefficient, month and calendar days. Each text write fires the row and total
        /// recalculations.
        /// </summary>
        private void setValuesForControlsFromNak(List<SumNak> sumNak, DateTime beginDateWork, DateTime endDateWork,out List<DateTime> holidays, string ID_SOTR)
        {
            //праздники
            holidays = new List<DateTime>();

            //дата начала работы
            DateTime dateBeginWorkInMonth;

            // First day of the month the employee started work. Accruals dated exactly on it are
            // skipped and leave that row at its reset values.
            DateTime.TryParse("01." + beginDateWork.Month.ToString() + "." + beginDateWork.Year.ToString(), out dateBeginWorkInMonth);

            // findMonthInControls returns 0 when no month box matches. The "...0..." names then
            // find no control, so nothing is written for that accrual.
            int index;
            //Задаем значения по умолчанию для контролов
            
            foreach(SumNak sn in sumNak)
            {
                //если месяц не равен месяцу начала работы
                if(dateBeginWorkInMonth != sn.month)
                {
                    //определяем номер месяца относительно формы начисления отпуска 
                    //соответственно названию контрола
                    index = findMonthInControls(sn.month);

                    //кол_во дней с учетом выходных работника пропущенных без указания
                    sn.countDay = getKalendarDay(sn.month, beginDateWork, endDateWork, out holidays);
              
                    //накопления
                    Control component = FindControl(nakGBox, "sumnak" + index.ToString() + "TxtBox");

                    // Writing the accrual and then the coefficient fires recalcSumFromMonth twice.
                    // After the second write, the row sum reflects both values.
                    if (component != null)
                         component.Text = sn.sumNak.ToString("0.00");

                    component = FindControl(nakGBox, "k" + index.ToString() + "TxtBox");

                    if (component != null)
                        component.Text = sn.k.ToString("0.000");

                    Control cDate = FindControl(nakGBox, "month" + index.ToString() + "DTxtBox");

                    if (cDate != null)
                        ((DateTextBox.DateTextBox)cDate).TextValue = sn.month.ToShortDateString();

                    //к-во календарных дней с учетом предыдущих неначислений 
                    Control cKalendar = FindControl(nakGBox, "day" + index.ToString() + "TxtBox");

                    // This write fires recalcKalendarDays. The holidays out list ends up holding
                    // only the last processed month's holidays.
                    if (cKalendar != null)
                        cKalendar.Text = sn.countDay.ToString();
                }
         
            }

        }

        /// <summary>
        /// Returns only the employee's start-of-work date from the same query that
        /// getDateBeginEndWorkFromSotrudnik runs.
        /// </summary>
        private DateTime getBeginDateWork(string ID_SOTR)
        {
            DateTime beginDateWork;
            DateTime endDateWork;
            getDateBeginEndWorkFromSotrudnik(ID_SOTR, out beginDateWork, out endDateWork);
            return beginDateWork;
        }

        /// <summary>
        /// Calendar days of a month, minus its holidays, minus days before the start of work or
        /// after the end of work. Example: April with one holiday and work ending on 20.04 gives 30
        /// − (1 + 10) = 19.
        /// </summary>
        private double getKalendarDay(DateTime dateTime, DateTime beginDateWork,DateTime endDateWork, out List<DateTime> holidays)
        {
             //получаем список праздников для месяца
            holidays = getHolidaysFromMonth(dateTime);
          
            // Adding one month and subtracting one day gives the month's last day. Its Day is the
            // month length only when dateTime is the first of the month. Example: 01.02.2024 gives
            // 29.
            DateTime dt = dateTime.AddMonths(1);
            dt = dt.AddDays(-1);

            //получем кол-во дней в месяце
            double allDays = dt.Day;
                
            //прогулы и отпуски по уходу за ребенком
            double dayAbsenceOrOchildOut = getDaysWithoutWorkFromSotrudnik(dateTime, beginDateWork, endDateWork);
                
            //неоплачиваемые дни+больничные+неоплачиваемый отпуск = 0
            double notWorkDays = 0.00;
            

            //расчитываем к-во рабочих календарных дней
            //Возвращаем значение
            return allDays - (holidays.Count + dayAbsenceOrOchildOut) - notWorkDays;

        }

        /// <summary>
        /// Reads the employee's tabel for a month and counts day columns that
        /// CreateSicklist2015Form.isNotWorkDay accepts. On an error it shows a message and returns
        /// the count reached so far.
        /// </summary>
        private double getOtherNotWorkDaysFromTabel(DateTime month, string ID_SOTR)
        {
            double countSickDays = 0.00;
            ParamValues inputs = new ParamValues();
            ParamValueInfo par = new ParamValueInfo("INTEGER", (int)CompareType.Equal, ID_SOTR);
            ParamValueInfo par1 = new ParamValueInfo("DATE", (int)CompareType.Equal, month.ToShortDateString());
            inputs.Add("ID_SOTRUDNIK", par);
            inputs.Add("DATEGRAPH", par1);

            ArrayList lc = new ArrayList();
            FbConnection fbConn = new FbConnection();
            // Each query helper opens its own connection. The finally block closes it and clears
            // its pool.
            fbConn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref lc);

            StringBuilder sqlTxt = createSqlTextForGetTabelForSotrudnikCurMonth();

            try
            {

                FbDataReader rs;
                if (DataModel.configReaderForSelect(fbConn, sqlTxt.ToString(), ref inputs, out rs))
                {
                    if (rs != null)
                        while (rs.Read())
                        {
                            // Columns D1 to D31 are read and upper-cased before the test, so
                            // letter case in the tabel does not matter.
                            for (int i = 1; i <= 31; i++)
                            {
                                string dValue = rs["D" + i].ToString().ToUpper();
                                if (isNotWorkDay(dValue))
                                    countSickDays++;                                   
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

                fbConn.Close();

                FbConnection.ClearPool(fbConn);

            }
            return countSickDays;
        }

        /// <summary>
        /// Delegates to CreateSicklist2015Form, so both forms classify tabel day values the same
        /// way.
        /// </summary>
        private static bool isNotWorkDay(string dayValue)
        {
            return CreateSicklist2015Form.isNotWorkDay(dayValue);
        }

        /// <summary>
        /// Reuses CreateSicklist2015Form's tabel query, which expects the ID_SOTRUDNIK and
        /// DATEGRAPH parameters built above.
        /// </summary>
        private static StringBuilder createSqlTextForGetTabelForSotrudnikCurMonth()
        {
            return CreateSicklist2015Form.createSqlTextForGetTabelForSotrudnikCurMonth();
        }
        
        /// <summary>
        /// Counts days of the month that lie outside the work period. In the start month it counts
        /// beginDateWork.Day − month.Day, and in the end month the days after the end date.
        /// Example: month 01.05, end 20.05 gives 31 − 20 = 11. A MinValue date never matches a real
        /// month.
        /// </summary>
        private double getDaysWithoutWorkFromSotrudnik(DateTime month, DateTime beginDateWork, DateTime endDateWork)
        {
            double allDaysWithOut = 0.00;
            if (month.Month == beginDateWork.Month && month.Year == beginDateWork.Year)
                allDaysWithOut += beginDateWork.Day - month.Day;

            if (month.Month == endDateWork.Month && month.Year == endDateWork.Year)
                allDaysWithOut += DateTime.DaysInMonth(month.Year, month.Month) - endDateWork.Day;
           
            return allDaysWithOut;

        }

        /// <summary>
        /// Reads the employee's start and end of work. Missing or unparseable values come back as
        /// DateTime.MinValue. If several rows come back, the last one wins.
        /// </summary>
        private void getDateBeginEndWorkFromSotrudnik(string ID_SOTR,out DateTime beginDateWork,out DateTime endDateWork)
        {
            beginDateWork = DateTime.MinValue;
            endDateWork = DateTime.MinValue;
            ParamValues inputs = new ParamValues();

            ParamValueInfo par = new ParamValueInfo("INTEGER", (int)CompareType.Equal, ID_SOTR);

            inputs.Add("ID_SOTRUDNIK", par);

            ArrayList lc = new ArrayList();


            FbConnection fbConn = new FbConnection();

            fbConn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref lc);

            StringBuilder sqlTxt = createSqlTextForGetInfoForSotrudnik();

            try
            {


                FbDataReader rs;

                if (DataModel.configReaderForSelect(fbConn, sqlTxt.ToString(), ref inputs, out rs))
                {
                    if (rs != null)
                        while (rs.Read())
                        {

                            DateTime dt = DateTime.MinValue;
                            // An empty date yields MinValue, and getDaysWithoutWorkFromSotrudnik
                            // then deducts nothing for that boundary.
                            if(!string.IsNullOrEmpty(rs["BEGWORKDATE"].ToString()))
                                DateTime.TryParse(rs["BEGWORKDATE"].ToString(), out dt);
                            else
                                dt = DateTime.MinValue;

                            beginDateWork = dt;

                            dt = DateTime.MinValue;
                            if (!string.IsNullOrEmpty(rs["ENDWORKDATE"].ToString()))
                                DateTime.TryParse(rs["ENDWORKDATE"].ToString(), out dt);
                            else
                                dt = DateTime.MinValue;

                            endDateWork = dt;

                        }


                }
            }
            catch
            {
                // Errors are swallowed after the message. The out dates keep whatever was read
                // before the failure, or MinValue.
                MessageBox.Show("При формировании к-ва нерабочих дней по сотруднику возникла ошибка!");
            }
            finally
            {

                fbConn.Close();

                FbConnection.ClearPool(fbConn);

            }
        }

        private StringBuilder createSqlTextForGetInfoForSotrudnik()
        {
            return new StringBuilder("select s.begworkdate, s.endworkdate from sotrudnik s where s.id_sotrudnik=@ID_SOTRUDNIK ");
        }

        /// <summary>
        /// Returns the holiday dates of dateTime's month in date order. On an error it shows a
        /// message and returns the dates collected so far.
        /// </summary>
        private List<DateTime> getHolidaysFromMonth(DateTime dateTime)
        {
            List<DateTime> c = new List<DateTime>();
            ParamValues inputs = new ParamValues();

            // The parameter is the first day of the month built as text. The SQL extends the range
            // to the month's last day with addmonth and addday.
            ParamValueInfo par = new ParamValueInfo("DATE", (int)CompareType.Equal,
                    "01." + dateTime.Month.ToString() + "." + dateTime.Year.ToString());

            inputs.Add("DATEMONTH", par);

            ArrayList lc = new ArrayList();


            FbConnection fbConn = new FbConnection();

            fbConn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref lc);

            StringBuilder sqlTxt = createSqlTextForGetKalendarDaysForMonth();

            try
            {


                FbDataReader rs;

                if (DataModel.configReaderForSelect(fbConn, sqlTxt.ToString(), ref inputs, out rs))
                {
                    if (rs != null)
                        while (rs.Read())
                        {

                            // A row with an empty date still adds an entry (the current time). It
                            // is still counted by callers that use holidays.Count.
                            DateTime dt = DateTime.Now;
                            if (!string.IsNullOrEmpty(rs["DATEHOLIDAYS"].ToString()))
                                DateTime.TryParse(rs["DATEHOLIDAYS"].ToString(), out dt);
                            else
                                dt = DateTime.Now;

                            c.Add(dt);

                        }

                  
                }
            }
            catch
            {
                MessageBox.Show("При к-ва праздничных дней возникла ошибка!");
            }
            finally
            {

                fbConn.Close();

                FbConnection.ClearPool(fbConn);

            }

            return c;

        }

        private StringBuilder createSqlTextForGetKalendarDaysForMonth()
        {
            return new StringBuilder("select hd.dateholidays from holidaysdet hd " +
                                     " where hd.dateholidays>=@DATEMONTH and hd.dateholidays<=(addday(addmonth(@DATEMONTH, 1),-1)) order by hd.dateholidays");
        }

        /// <summary>
        /// Finds which of the twelve month boxes holds exactly this date and returns its number.
        /// Example: a match in "month12DTxtBox" trims to 12. It returns 0 when none matches. An
        /// unparseable box parses to MinValue and does not match.
        /// </summary>
        private int findMonthInControls(DateTime dateTime)
        {
            char[] chartrim = new char[] { 'm', 'o', 'n', 't', 'h', 'D', 'T', 'x', 't', 'B'};
            int result = 0;
            for (int i = 1; i <= 12; i++)
            {
                Control component = FindControl(nakGBox, "month" + i.ToString() + "DTxtBox");
            
                if (component != null)
                {
                    DateTime dt = DateTime.Now;
                    
                    DateTime.TryParse(((DateTextBox.DateTextBox)component).TextValue, out dt);

                    if(dt == dateTime)
                    {
                        int.TryParse(((DateTextBox.DateTextBox)component).Name.Trim(chartrim), out result);
                        break;
                    }
                    
                   
                }

               

            }
            return result;
        }



        /// <summary>
        /// Fetches accrual totals per date for the employee between beginDate and endDate, both
        /// inclusive. Each row becomes a SumNak with coefficient 1 and zero days. On an error the
        /// list holds the rows read so far.
        /// </summary>
        private void getNak(string ID_SOTR,DateTime beginDate,DateTime endDate, out List<SumNak> sumNak)
        {
            sumNak = new List<SumNak>();
            ParamValues inputs = new ParamValues();
            ParamValueInfo par = new ParamValueInfo("INTEGER", (int)CompareType.Equal, ID_SOTR);
            ParamValueInfo par1 = new ParamValueInfo("DATE", (int)CompareType.Equal, beginDate.ToShortDateString());
            ParamValueInfo par2 = new ParamValueInfo("DATE", (int)CompareType.Equal, endDate.ToShortDateString());
            inputs.Add("ID_SOTRUDNIK", par);
            inputs.Add("ENDDATE", par2);
            inputs.Add("BEGINDATE", par1);

            ArrayList lc = new ArrayList();


            FbConnection fbConn = new FbConnection();

            fbConn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref lc);

            StringBuilder sqlTxt = createSqlTextForGetNakFromVacation();

            try
            {


                FbDataReader rs;

                if (DataModel.configReaderForSelect(fbConn, sqlTxt.ToString(), ref inputs, out rs))
                {
                    if (rs != null)
                        while (rs.Read())
                        {
                            SumNak sn = new SumNak();

                            // An empty DATEU falls back to the current time, which then matches no
                            // month box.
                            if (!string.IsNullOrEmpty(rs["DATEU"].ToString()))
                                DateTime.TryParse(rs["DATEU"].ToString(),out sn.month);
                            else
                                sn.month = DateTime.Now;

                            // Both the accrual and its product start as the same total, matching
                            // the coefficient of 1.00 set next.
                            double.TryParse(rs["SUM_S"].ToString(), out sn.sumNak);
                            double.TryParse(rs["SUM_S"].ToString(), out sn.sum);
                            sn.k = 1.00;
                            sn.countDay = 0.00;

                            sumNak.Add(sn);
                        }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {

                fbConn.Close();

                FbConnection.ClearPool(fbConn);

            }
        }

        /// <summary>
        /// Sums journalnak amounts with codesnu above 2000 whose SNU has vacationcalc = 1, one row
        /// per DATEU. A row matches a form row only if its date equals a month box date exactly.
        /// </summary>
        private StringBuilder createSqlTextForGetNakFromVacation()
        {
            return new StringBuilder("select "+
                 " jczp1.dateu,"+
                 " sum(jczp1.s) as sum_s "+
                 " from journalnak jczp1 "+
                 " left join snu sn on sn.id_snu = jczp1.id_snu "+
                 " where "+
                 " jczp1.codesnu > 2000 "+
                 " and jczp1.id_sotrudnik = @ID_SOTRUDNIK "+
                 " and jczp1.dateu>=@BEGINDATE and jczp1.dateu<=@ENDDATE " +
                 " and sn.vacationcalc=1 "+
                 " group by jczp1.dateu"+
                 " order by jczp1.dateu ");
        }

        /// <summary>
        /// Fills the twelve month boxes with the selection start plus 0 to 11 months and returns
        /// that start. Example: 01.03.2023 gives 01.03.2023 through 01.02.2024. The day part is
        /// kept, so the start should be a first-of-month date for accrual dates to match.
        /// </summary>
        private void setDateFromMohthsForMonthViborka(out DateTime dateBeginNak)
        {
            DateTime dt = DateTime.Now;

            // Unparseable text leaves dt as MinValue, because TryParse resets it. Only empty text
            // falls back to the current date.
            if (!string.IsNullOrEmpty(monthForViborDTxtBox.TextValue))
                DateTime.TryParse(monthForViborDTxtBox.TextValue, out dt);
            else
                dt = DateTime.Now;
        
            dateBeginNak = dt;

            for (int i = 0; i < 12; i++)
            {
                Control c = FindControl(nakGBox, "month" + (i + 1).ToString() + "DTxtBox");

                if ( c != null)
                    ((DateTextBox.DateTextBox)c).TextValue = dt.AddMonths(i).ToShortDateString();

            }
        }

        /// <summary>
        /// Returns the first row's DCURDATECALCZP as text, or "0" with a warning when the table is
        /// empty. Callers parse it, and "0" fails as a date.
        /// </summary>
        private string getCurDateCalZP()
        {
            string dateCalcZP = "0";

            DataModel dm = getEmptyDataModelForTable(OneTableWorkClass.tableCURDATECALCZPName);
            FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();

            dm = getDataModelWithFilterModelForTable(OneTableWorkClass.tableCURDATECALCZPName, ref fm);

            DataSet ds = dm.getDataSource();
            DataRow dr;
 
            DataRow[] calcDateRows = ds.Tables[OneTableWorkClass.tableCURDATECALCZPName].Select();

            for (int i = 0; i < calcDateRows.Length; i++)
            {
                dr = calcDateRows[i];
                dateCalcZP = dr["DCURDATECALCZP"].ToString();
                break;
            }

            if (dateCalcZP == "0")
                MessageBox.Show("Отсутсутствует информация по текущей дате расчета ЗП");

            return dateCalcZP;

        }

        /// <summary>
        /// Builds the payment row from the payroll calculation month. Its days come from
        /// countDaysVacationWTxtBox and its sum is days × average rounded to two places. It also
        /// sets both vacation date boxes to the payroll date.
        /// </summary>
        private void recalcSumVacationFromMonth()
        {
            VacationMonth = new List<SumVacationFromMonth>();

            double roundMed = 0.00;
            // The average text is parsed without trimming. An unparseable value gives 0 and a zero
            // payment.
            double.TryParse(mediumSumTxtBox.Text, out roundMed);
 
            //количество месяцев
            int count_mess = 1;

           //дата выбора
            DateTime dtVib;
            // Queries the payroll date on every recalculation. If it is missing, dtVib becomes
            // DateTime.MinValue.
            DateTime.TryParse(getCurDateCalZP(), out dtVib);

            DateTime  dateOvac = dtVib;

            // Both the vacation start box and the return box get the payroll date. okBtn_Click
            // requires both to be non-empty. Setting TextValue does not raise dataBeginDTxtBox's
            // Leave.
            dataBeginDTxtBox.TextValue = dtVib.ToShortDateString();
            datebeginWorkDTxtBox.TextValue = dateOvac.ToShortDateString();

            // count_mess is fixed at 1, so exactly one entry is built and only the first vm row is
            // filled here.
            if (count_mess > 0)
            {
                DateTime curMonth = dtVib;

                for (int i = 1; i <= count_mess; i++)
                {
                    SumVacationFromMonth sm = new SumVacationFromMonth();
                    DateTime.TryParse("01." + curMonth.Month + "." + curMonth.Year, out sm.month);

                    // Non-integer day text parses to 0 and gives a zero sum.
                    int.TryParse(countDaysVacationWTxtBox.Text, out sm.days);

                    // Example: 10 days × 312.500 gives 3125.00.
                    sm.sum = MyFormatFunctions.roundForBuh(sm.days * roundMed, 2);

                    VacationMonth.Add(sm);
                }
            }

            //заполняем начислено по месяцам для расчета
            int iter = 1;
            foreach (SumVacationFromMonth svm in VacationMonth)
            {
                Control c = FindControl(sumVacationFromMonthGBox, "vm" + iter.ToString() + "DTxtBox");

                if (c != null)
                    ((DateTextBox.DateTextBox)c).TextValue = svm.month.ToShortDateString();

                c = FindControl(sumVacationFromMonthGBox, "vmsum" + iter.ToString() + "TxtBox");

                // The sum is written with plain ToString, so it has no fixed number of decimals.
                if (c != null)
                    c.Text = svm.sum.ToString();

                c = FindControl(sumVacationFromMonthGBox, "vmd" + iter.ToString() + "TxtBox");

                // This write fires vmd1TxtBox_TextChanged, which updates the day total and row
                // visibility.
                if (c != null)
                    c.Text = svm.days.ToString();

                iter++;
            }


        }

        /// <summary>
        /// Returns false when the holidays table holds the exact date, and true otherwise,
        /// including after an error.
        /// </summary>
        private bool isNotHoliday(DateTime date)
        {
            bool isNotHoliday = true;
            ParamValues inputs = new ParamValues();

            ParamValueInfo par = new ParamValueInfo("DATE", (int)CompareType.Equal,
                    date.ToShortDateString());

            inputs.Add("DATEHOLIDAYS", par);

            ArrayList lc = new ArrayList();


            FbConnection fbConn = new FbConnection();

            fbConn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref lc);

            StringBuilder sqlTxt = createSqlTextForGetHolidayForDay();

            try
            {


                FbDataReader rs;

                if (DataModel.configReaderForSelect(fbConn, sqlTxt.ToString(), ref inputs, out rs))
                {
                    if (rs != null)
                        while (rs.Read())
                        {
                            isNotHoliday = false;
                            
                        }

            
                }
            }
            catch
            {
                MessageBox.Show("При к-ва праздничных дней возникла ошибка!");
            }
            finally
            {

                fbConn.Close();

                FbConnection.ClearPool(fbConn);

            }
            return isNotHoliday;
        }

        /// <summary>
        /// Counts holidays from date to date plus one month, both inclusive. Example: 01.05 to
        /// 01.06 also counts 01.06 if it is listed.
        /// </summary>
        private int getCountHolidaysFromMonth(DateTime date)
        {
            int count = 0;
            ParamValues inputs = new ParamValues();

            ParamValueInfo par = new ParamValueInfo("DATE", (int)CompareType.Equal,
                    date.ToShortDateString());
            ParamValueInfo par1 = new ParamValueInfo("DATE", (int)CompareType.Equal,
                    date.AddMonths(1).ToShortDateString());

            inputs.Add("DATEHOLIDAYS1", par);
            inputs.Add("DATEHOLIDAYS2", par1);

            ArrayList lc = new ArrayList();


            FbConnection fbConn = new FbConnection();

            fbConn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref lc);

            StringBuilder sqlTxt = createSqlTextForGetCountHolidayForMonth();

            try
            {


                FbDataReader rs;

                if (DataModel.configReaderForSelect(fbConn, sqlTxt.ToString(), ref inputs, out rs))
                {
                    if (rs != null)
                        while (rs.Read())
                            count++;

            
                }
            }
            catch
            {
                MessageBox.Show("При к-ва праздничных дней возникла ошибка!");
            }
            finally
            {

                fbConn.Close();

                FbConnection.ClearPool(fbConn);

            }
            return count;
        }

        private StringBuilder createSqlTextForGetCountHolidayForMonth()
        {
            return new StringBuilder("select hd.dateholidays from holidaysdet hd" +
                                     " where hd.dateholidays>=@DATEHOLIDAYS1 and hd.dateholidays<=@DATEHOLIDAYS2");
        }

        private StringBuilder createSqlTextForGetHolidayForDay()
        {
            return new StringBuilder("select hd.dateholidays from holidaysdet hd" +
                                     " where hd.dateholidays=@DATEHOLIDAYS ");
        }

        /// <summary>
        /// Empties the six payment rows. Clearing each vmd box fires vmd1TxtBox_TextChanged, which
        /// zeroes the total and hides the rows.
        /// </summary>
        private void setDefaultValueFrom_sumVacationFromMonthGBox()
        {
            for (int i = 1; i <= 6; i++)
            {
                Control component = FindControl(sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");

                if (component != null)
                    ((DateTextBox.DateTextBox)component).TextValue = string.Empty;

                component = FindControl(sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");

                if (component != null)
                    component.Text = string.Empty;

                component = FindControl(sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");

                if (component != null)
                    component.Text = string.Empty;

            }
        }

        /// <summary>
        /// Counts the calendar months touched by the vacation, from the start box to the day before
        /// the return date. It returns 0 with a message when either date is missing or the start is
        /// not earlier than the end.
        /// </summary>
        private int getCountMonthVacation(out DateTime beginDate, out DateTime endDate)
        {
            int countMonth = 0;
            
            //если неверно указаны даты, то выдаем ноль

            DateTime vacationBegin = DateTime.Now;
            DateTime vacationEnd = DateTime.Now;

            if (!string.IsNullOrEmpty(dataBeginDTxtBox.TextValue))
                DateTime.TryParse(dataBeginDTxtBox.TextValue, out vacationBegin);
            else
                vacationBegin = DateTime.MinValue;

            if(!string.IsNullOrEmpty(datebeginWorkDTxtBox.TextValue))
            {
                DateTime.TryParse(datebeginWorkDTxtBox.TextValue, out vacationEnd);
                // The return date is the first working day, so the vacation ends the day before.
                vacationEnd = vacationEnd.AddDays(-1);
            }
            else
                vacationEnd = DateTime.MinValue;


            // Same year: 15.03 to 05.05 gives 5 − 3 + 1 = 3 months.
            if (vacationEnd != DateTime.MinValue && vacationBegin != DateTime.MinValue && vacationBegin <vacationEnd)
            {
                //соотвествующий месяц-исходя из дней отдыха
                if (vacationEnd.Year == vacationBegin.Year)
                    countMonth = vacationEnd.Month - vacationBegin.Month + 1;

                else
                {
                    // Across years the month is stepped from the start month until the end month
                    // is reached. Example: 20.12.2023 to 10.02.2024 counts December, January and
                    // February, which is 3.
                    countMonth = 1;
                    DateTime dd;
                    DateTime.TryParse("01." + vacationBegin.Month + "." + vacationBegin.Year, out dd);

                    while (dd.Month != vacationEnd.Month)
                    {
                        dd = dd.AddMonths(1);
                        countMonth++;
                    }

                }
            }
            else
            {
                countMonth = 0;
                MessageBox.Show("Неверно указаны даты выхода в отпуск и на работу!");
            }
            beginDate = vacationBegin;
            endDate = vacationEnd;
            return countMonth;

        }

        /// <summary>
        /// First day of the vacation start month, or MinValue when the start box is empty.
        /// </summary>
        private DateTime getFirstMonthVacation()
        {
            DateTime beginDate = DateTime.Now;
            if (!string.IsNullOrEmpty(dataBeginDTxtBox.TextValue))
            {
                DateTime.TryParse(dataBeginDTxtBox.TextValue, out beginDate);
                DateTime.TryParse("01." + beginDate.Month + "." + beginDate.Year, out beginDate);
            }
            else
                beginDate = DateTime.MinValue;

                return beginDate;
        }

        /// <summary>
        /// Shows each of the six payment rows whose day box has text and hides those whose day box
        /// is empty. The date and sum boxes follow their row's day box.
        /// </summary>
        private void setVisibleComponentFrom_sumVacationFromMonthGBox()
        {
            for (int i = 1; i <= 6; i++)
            {
                Control component = FindControl(sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");

                if (component != null)
                {
                    if (string.IsNullOrEmpty(component.Text))
                    {
                        component.Visible = false;
                        Control c = FindControl(sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");

                        if (c != null)
                            c.Visible = false;

                        Control cl = FindControl(sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");

                        if (c != null)
                            cl.Visible = false;
                    }
                    else
                    {
                        component.Visible = true;
                        Control c = FindControl(sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");

                        if (c != null)
                            c.Visible = true;

                        Control cl = FindControl(sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");

                        if (c != null)
                            cl.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the integer day counts of the six payment rows and writes the total with two
        /// decimals. Example: 10 and 5 give "15.00". Non-integer text counts as 0.
        /// </summary>
        private void recaclTotalDaysVacation()
        {
            int sumVacation = 0;
            for (int i = 1; i <= 6; i++)
            {
                Control component = FindControl(sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");

                if (component != null)
                {
                    int count = 0;
                    int.TryParse(component.Text, out count);
                    sumVacation += count;
                }
            }

            countVacationDaysTxtBox.Text = sumVacation.ToString("0.00");

        }

        /// <summary>
        /// For each payment row with a date, marks the vacation days in that month's tabel and
        /// opens the tabel for editing. If no tabel exists, it first lets the user create one
        /// through the tabel dialog.
        /// </summary>
        private bool updateDataToTabel()
        {
            bool result = true;
            for (int i = 1; i <= 6; i++)
            {
                DateTime dt = DateTime.Now;    //month of vacation
                string sqlText = string.Empty;    //sql-text for update

                bool isOk = true;

                Control component = FindControl(sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");

                if (component == null)
                    isOk = false;

                Control component1 = FindControl(sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");

                if (component1 == null)
                    isOk = false;

                Control component2 = FindControl(sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");

                if (component2 == null)
                    isOk = false;


                //если компоненты отпуска не пустые 
                if (!string.IsNullOrEmpty(((DateTextBox.DateTextBox)component).TextValue))
                {
                    DateTime dvb;
                    DateTime.TryParse(dataBeginDTxtBox.TextValue, out dvb);

                    DateTime dve;
                    DateTime.TryParse(datebeginWorkDTxtBox.TextValue, out dve);


                    DateTime de;
                    DateTime.TryParse(((DateTextBox.DateTextBox)component).TextValue, out de);
                    // The return date minus one day is the last day marked.
                    dve = dve.AddDays(-1);

                    if (isOk)
                    {
                        
                        DateTime.TryParse(((DateTextBox.DateTextBox)component).TextValue, out dt);

                        // The month is passed as the box text and compared with the tabel's
                        // DATEGRAPH. It gives -1 when no tabel exists.
                        int id_tabel = getIDTabelFromSotrudnik(ID_SOTRUDNIK, ((DateTextBox.DateTextBox)component).TextValue);

                        if (id_tabel > 0)
                        {
                            updateTabelFromIdTabel(id_tabel, de, dvb, dve);

                            // The depended model is reloaded so that the updated tabel row can be
                            // found and opened in TabelAddEditForm.
                            DataModel tabelDM = masterDataModel.getDependedModel("TABEL");
                            tabelDM.reLoadData();

                            DataRow newTabelRow = tabelDM.findFirstRow(tabelDM.TableIdFieldName, id_tabel.ToString());
                            int newTabelNumRow = tabelDM.findRow(newTabelRow);

                            TabelAddEditForm tae = new TabelAddEditForm(tabelDM, newTabelNumRow, this.managerCoordination);
                            tae.ShowDialog();

                        }
                        else
                        {
                            // The user is told no tabel exists. The create dialog follows, and
                            // marking goes ahead only if a new id comes back.
                            MessageBox.Show("По сотруднику отсутствует табель за " + de.ToShortDateString() +
                                " месяц! Создайте табель!");
                            //создаем табель на месяц 
                            id_tabel = createTabelForSotrMonth(ID_SOTRUDNIK, de);
                            
                            if (id_tabel > 0)
                            {
                                updateTabelFromIdTabel(id_tabel, de, dvb, dve);
                                
                                DataModel tabelDM = masterDataModel.getDependedModel("TABEL");
                                tabelDM.reLoadData();

                                DataRow newTabelRow = tabelDM.findFirstRow(tabelDM.TableIdFieldName, id_tabel.ToString());
                                int newTabelNumRow = tabelDM.findRow(newTabelRow);

                                TabelAddEditForm tae = new TabelAddEditForm(tabelDM, newTabelNumRow, this.managerCoordination);
                                tae.ShowDialog();
                            }
                        }
                    }

                }

            }

            return result;
        }

        /// <summary>
        /// Opens the add-tabel dialog on the TABEL depended model. When the dialog returns OK and
        /// rows exist, it returns the ID_TABEL of the last row, otherwise 0.
        /// </summary>
        private int createTabelForSotrMonth(string ID_SOTRUDNIK, DateTime curMonth)
        {
            int newTabelID = 0;

            DialogResult dResult = DialogResult.Cancel;

            DataModel tabelDM = masterDataModel.getDependedModel("TABEL");
            ManagerConnectionSystem mcs = managerCoordination.getManagerConnectionSystem();

            // Gives the depended model an id taken from this form's hash code before the dialog
            // uses it.
            tabelDM.setDataModelId(this.GetHashCode().ToString());
            
            dResult = createNewTabelFromSotrudnik(ref  tabelDM);
            if (dResult == DialogResult.OK && tabelDM.getDataSource().Tables["TABEL"].Rows.Count > 0)
                int.TryParse(tabelDM.getDataSource().Tables["TABEL"].Rows[tabelDM.getDataSource().Tables["TABEL"].Rows.Count - 1]["ID_TABEL"].ToString(), out newTabelID);
            
            return newTabelID;
        }

        /// <summary>
        /// Shows TabelAddEditForm for a new row index. It clears all Firebird pools after the
        /// dialog closes and returns the dialog's result.
        /// </summary>
        private DialogResult createNewTabelFromSotrudnik(ref DataModel tabelDM)
        {
            int numNewRow = FormGlobalFunctions.getNumNewRow(tabelDM);
            

            TabelAddEditForm tested = new TabelAddEditForm(tabelDM, numNewRow, this.managerCoordination);

            tested.ShowDialog();
            FbConnection.ClearAllPools();

    

            return tested.DialogResult;
        }

        /// <summary>
        /// Builds an UPDATE that writes the fixed mark into each dN column for days of the month
        /// inside the vacation range, skipping holidays. The result is committed in its own
        /// transaction.
        /// </summary>
        private void updateTabelFromIdTabel(int id_tabel_from_sotrudnik, DateTime month, DateTime beginDateVacation, DateTime endDateVacation)
        {
            int daysW = 0;
            int daysVac = 0;
            List<string> sqlValue= new List<string>();
            DateTime dt = month;
            List<DateTime> holidays = getHolidaysFromMonth(dt);
            
            string sumSqlValue = string.Empty;

            for (int i = 1; i <= 31; i++)
            {
                string iLine = string.Empty;
                // dt walks the month day by day. Example for 01.02.2023: days 1 to 28 are checked,
                // and after the 28th dt becomes 01.03, so positions 29 to 31 fail the month test
                // and add nothing.
                if (dt.Month == month.Month && dt >= beginDateVacation && dt <= endDateVacation)
                {
                    bool isNotHoliday = false;
                    foreach(DateTime day in holidays)
                    {
                        if(dt == day)
                        {
                            // The flag becomes true when dt is a listed holiday, and such days get
                            // no mark.
                            isNotHoliday = true;
                        }
                    }
                 
               
                    if(!isNotHoliday)
                    {
                        daysVac++;
                        if (string.IsNullOrEmpty(sumSqlValue))
                            sumSqlValue += " d" + i.ToString() + "='О'";
                        else
                            sumSqlValue += " , d" + i.ToString() + "='О'";
                    }
              
                }
                else
                    daysW++;


                // dt advances only while its day equals the column index. That holds only when
                // month is the first of the month, because otherwise the columns and dates drift
                // apart.
                if (i == dt.Day)
                    dt = dt.AddDays(1);
                else
                    daysW--;



            }

            ParamValues inputs = new ParamValues();

            ParamValueInfo par = new ParamValueInfo("INTEGER", (int)CompareType.Equal, id_tabel_from_sotrudnik.ToString());

            inputs.Add("ID_TABEL", par);

            ArrayList lc = new ArrayList();

            FbConnection fbConn = new FbConnection();
            fbConn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref lc);

            // The SET clause holds only the generated dN names and the fixed mark. The tabel id is
            // bound as a parameter.
            StringBuilder sqlTxt = createSqlTextForUpdateTabel(sumSqlValue);

            // This method opens the connection itself before starting the transaction. The commit
            // runs only when executeModifySql reports success.
            fbConn.Open();

            FbTransaction trans = fbConn.BeginTransaction();

            bool isOk = true;

            if (DataModel.executeModifySql(ref fbConn, ref trans, sqlTxt.ToString(), ref inputs))
            {

                try
                {
                    isOk = true;
                    trans.Commit();

                }
                catch
                {
                    isOk = false;
                
                }
               
            }

            fbConn.Close();

            FbConnection.ClearPool(fbConn);
        }

        private StringBuilder createSqlTextForUpdateTabel(string sqlvalue)
        {
            return new StringBuilder(" update tabel set " + sqlvalue + " where ID_TABEL=@ID_TABEL ");
        }

        /// <summary>
        /// Looks up the tabel id for the employee and month. Without rows the result stays -1, and
        /// with several rows the last one wins.
        /// </summary>
        private int getIDTabelFromSotrudnik(string ID_SOTR, string month)
        {
            int result = -1;

            ParamValues inputs = new ParamValues();
            ParamValueInfo par = new ParamValueInfo("INTEGER", (int)CompareType.Equal, ID_SOTR);
            ParamValueInfo par1 = new ParamValueInfo("DATE", (int)CompareType.Equal, month);

            inputs.Add("ID_SOTRUDNIK", par);
            inputs.Add("MONTH1", par1);

            ArrayList lc = new ArrayList();


            FbConnection fbConn = new FbConnection();

            fbConn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref lc);

            StringBuilder sqlTxt = createSqlTextForGetIdFromSotrMonth();

            try
            {


                FbDataReader rs;

                if (DataModel.configReaderForSelect(fbConn, sqlTxt.ToString(), ref inputs, out rs))
                {
                    if (rs != null)
                        while (rs.Read())
                        {

                            int rID = 0;
                            int.TryParse(rs["ID_TABEL"].ToString(), out rID);
                            result = rID;
                            
                        }


                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {

                fbConn.Close();

                FbConnection.ClearPool(fbConn);

            }

            return result;

        }

        private StringBuilder createSqlTextForGetIdFromSotrMonth()
        {
            return new StringBuilder("select t.id_tabel from tabel t where t.id_sotrudnik=@ID_SOTRUDNIK and t.dategraph=@MONTH1 ");
        }

        /// <summary>
        /// Adds one ONCECHLIST row per payment row that has a date, carrying the sum and days. Each
        /// row is saved on its own, and a failed save sets the result to false while the loop
        /// continues.
        /// </summary>
        private bool insertDataToOncech()
        {
            bool result = true;
            int currentVacationCode = 0;
                      
            ComboBox comboBox1 = codeNUcurCBox.getComboBox();
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref comboBox1, "ID_SNU"), out currentVacationCode);

            int postVacationCode = 0;

            ComboBox comboBox2 = codeNUotherCBox.getComboBox();
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref comboBox2, "ID_SNU"), out postVacationCode);

            // The payroll date decides which SNU code each row gets.
            string cDate = getCurDateCalZP();

            DateTime dCalculateCDate;
            DateTime.TryParse(cDate, out dCalculateCDate);

            DataModel masterDM = getEmptyDataModelForTable("ONCECHLIST");

            for (int i = 1; i <= 6; i++)
            {
                DateTime dt = DateTime.Now;    //month of vacation
                string sqlText = string.Empty;    //sql-text for update

                bool isOk = true;

                Control component = FindControl(sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");

                if (component == null)
                    isOk = false;

                Control component1 = FindControl(sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");

                if (component1 == null)
                    isOk = false;

                Control component2 = FindControl(sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");

                if (component2 == null)
                    isOk = false;


                //если компоненты отпуска не пустые 
                if (!string.IsNullOrEmpty(((DateTextBox.DateTextBox)component).TextValue))
                {
                    if (isOk)
                    {
                       DateTime.TryParse(((DateTextBox.DateTextBox)component).TextValue, out dt);
                       int idSNU;
                        // Payment row dates are first-of-month values, so they equal the payroll
                        // date only when that date is a first of the month. Example: payroll
                        // 01.03.2024 uses the current code, while 15.03.2024 uses the other code.
                        if (dt == dCalculateCDate)
                            idSNU = currentVacationCode;
                        else
                            idSNU = postVacationCode;

                    
                        int newOncechRow = masterDM.InsertEmptyRow();
                        DataRow rowOncech = masterDM.getRow(newOncechRow);

                        rowOncech["ID_SOTRUDNIK"] = ID_SOTRUDNIK;
                        rowOncech["REGISTRDATE"] = ((DateTextBox.DateTextBox)component).TextValue;
                        rowOncech["ID_SNU"] = idSNU.ToString();
                        rowOncech["SUMAVALUE"] = component1.Text;
                        rowOncech["WORKDAYS"] = component2.Text;

                        // Fixed user and model ids of 1 are written into every inserted row.
                        rowOncech["USER_ID"] = 1;
                        rowOncech["MODEL_ID"] = 1;

                        try
                        {
                            masterDM.UpdateData(UpdateType.INSERT);
                            masterDM.ApplyChanges();
                        }
                        catch
                        {
                            result = false;
                        }

                    }

                }
                else
                    continue;
            }

            return result;

            
        }

        /// <summary>
        /// Saves the header ONLEAVE row with dates, order data, codes, totals and up to six payment
        /// months. It then adds twelve ONLEAVECALC rows from the accrual rows. Returns false if any
        /// save threw, and hands back the new id for the report filter.
        /// </summary>
        private bool insertDataToVacantion(out string id_onleave)
        {
            bool result = true;
            int currentVacationCode = 0;

            ComboBox comboBox1 = codeNUcurCBox.getComboBox();
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref comboBox1, "ID_SNU"), out currentVacationCode);

            int postVacationCode = 0;

            ComboBox comboBox2 = codeNUotherCBox.getComboBox();
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref comboBox2, "ID_SNU"), out postVacationCode);

            int countVacationDaysN = 0;

            double sumVacationN = 0.00;

            DataModel masterDM = getEmptyDataModelForTable("ONLEAVE");
     
            int newOnleaveRow = masterDM.InsertEmptyRow();
            DataRow rowOnleave = masterDM.getRow(newOnleaveRow);
            // The key is read from the fresh row before it is saved. It is the id returned to the
            // caller and the one used to reload the record below.
            string idOnleave = rowOnleave[masterDM.TableIdFieldName].ToString();
            id_onleave = idOnleave;

            rowOnleave["ID_SOTRUDNIK"] = ID_SOTRUDNIK;
            rowOnleave["BEGINDATEONLEAVE"] = dataBeginDTxtBox.TextValue;
            rowOnleave["ENDDATEONLEAVE"] = datebeginWorkDTxtBox.TextValue;

            rowOnleave["NUMBERPRIKAZ"] = nprikazTxtBox.Text;
            
            // Optional dates are written only when present, so empty boxes leave those columns at
            // the new row's defaults.
            if (!string.IsNullOrEmpty(dataprikazDTxtBox.TextValue))
                rowOnleave["DATEPRIKAZ"] = dataprikazDTxtBox.TextValue;


            if (!string.IsNullOrEmpty(begindatePeriodDTxtBox.TextValue))
                rowOnleave["BEGINPERIODONLEAVE"] = begindatePeriodDTxtBox.TextValue;

            if (!string.IsNullOrEmpty(enddatePeriodDTxtBox.TextValue))
                rowOnleave["ENDPERIODONLEAVE"] = enddatePeriodDTxtBox.TextValue;

            rowOnleave["COUNTCALENDARDAYFORWORK"] = countkalendardayTxtBox.Text;
            rowOnleave["BEGINDATEVIBORKA"] = monthForViborDTxtBox.TextValue;

            rowOnleave["ID_SNUCURRENTONLEAVE"] = currentVacationCode;
            rowOnleave["ID_SNUPOSTERIORONLEAVE"] = postVacationCode;
            rowOnleave["SUMALLFORCALC"] = sumFromNakTxtBox.Text;
            // Month and work-day counts are stored as the constant "0".
            rowOnleave["COUNTWORKMONTH"] = "0";
            rowOnleave["COUNTWORKDAYS"] = "0";
            rowOnleave["SUMMEDIUM"] = mediumSumTxtBox.Text;

            for (int i = 1; i <= 6; i++)
            {

                double sumV =0.00;

                int dayV = 0;
                DateTime dt = DateTime.Now;    //month of vacation
                string sqlText = string.Empty;    //sql-text for update
                             
                Control component = FindControl(sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");

                if (component != null)
                {
                    // Stops at the first payment row without a date. Example: with row 1 filled
                    // and row 2 empty, only the month-1 columns and the totals from row 1 are
                    // written.
                    if (!string.IsNullOrEmpty(((DateTextBox.DateTextBox)component).TextValue))
                        rowOnleave["DATEMONTHONLEAVE" + i.ToString()] = ((DateTextBox.DateTextBox)component).TextValue;
                    else
                        break;
                }


                Control component1 = FindControl(sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");
                
                if (component1 != null)
                {
                    double.TryParse(component1.Text, out sumV);

                    rowOnleave["SUMMONTHONLEAVE" + i.ToString()] = component1.Text;

                    sumVacationN += sumV;
                }

                Control component2 = FindControl(sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                
                if (component2 != null)
                {
                    int.TryParse(component2.Text, out dayV);

                    rowOnleave["COUNTDAYSMONTHONLEAVE" + i.ToString()] = component2.Text;
                    countVacationDaysN += dayV;
                }
            }

            // Totals of the written payment rows. Non-numeric text adds 0 to them but is still
            // stored as typed in the per-month columns.
            rowOnleave["COUNTDAYSONLEAVE"] = countVacationDaysN.ToString();
            rowOnleave["SUMONLEAVE"] = sumVacationN.ToString();
            rowOnleave["USER_ID"] = 1;
            rowOnleave["MODEL_ID"] = 1;

            rowOnleave["RECINDICATION"] = '1';

            // If this save fails the result becomes false, but the ONLEAVECALC rows below are
            // still attempted.
            try
            {
                masterDM.UpdateData(UpdateType.INSERT);
                masterDM.ApplyChanges();
            }
            catch
            {
                result = false;
            }

            //сохраняем  в  onleavecalc
            List<string> l = new List<string>();
            l.Add("ONLEAVECALC");

            // Reloads the ONLEAVE record with its ONLEAVECALC depended model, so the detail rows
            // belong to the header just inserted.
            DataModel masterDM1 = openSelectFunctions.getDataModelWithDependedModelsForTable("ONLEAVE", l, idOnleave);
            DataModel onleaveCalcDM = masterDM1.getDependedModel("ONLEAVECALC");


            // All twelve accrual rows are saved, including rows left at their reset values. Each
            // row is committed on its own.
            for (int i = 1; i <= 12; i++)
            {
                bool isOk = true;
                Control component = FindControl(nakGBox, "month" + i.ToString() + "DTxtBox");

                if (component == null)
                    isOk = false;

                Control component1 = FindControl(nakGBox, "sumnak" + i.ToString() + "TxtBox");

                if (component1 == null)
                    isOk = false;

                Control component2 = FindControl(nakGBox, "k" + i.ToString() + "TxtBox");

                if (component2 == null)
                    isOk = false;

                Control component3 = FindControl(nakGBox, "sum" + i.ToString() + "TxtBox");

                if (component3 == null)
                    isOk = false;

                Control component4 = FindControl(nakGBox, "day" + i.ToString() + "TxtBox");

                if (component4 == null)
                    isOk = false;

                if (isOk)
                {
                    int newOnleavecalcRow = onleaveCalcDM.InsertEmptyRow();
                    DataRow rowOnleavecalc = onleaveCalcDM.getRow(newOnleavecalcRow);

                    rowOnleavecalc["DATENAK"] = ((DateTextBox.DateTextBox)component).TextValue;
                    rowOnleavecalc["SUMNAK"] = component1.Text;
                    rowOnleavecalc["INDEXATION"] = component2.Text;
                    rowOnleavecalc["SUMITOG"] = component3.Text;
                    rowOnleavecalc["COUNTCALENDARDAYS"] = component4.Text;
                    rowOnleavecalc["COUNTWORKDAYS"] = "0";

                    rowOnleave["USER_ID"] = 1;
                    rowOnleave["MODEL_ID"] = 1;
                    try
                    {
                        onleaveCalcDM.UpdateData(UpdateType.INSERT);
                        onleaveCalcDM.ApplyChanges();
                    }
                    catch
                    {
                        result = false;
                    }
      

                }
            }

            return result;


        }

        /// <summary>
        /// Any row sum change recomputes the accrual total.
        /// </summary>
        private void sum1TxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcSum();
        }

        /// <summary>
        /// Coefficient change: recomputes that row's sum.
        /// </summary>
        private void k1TxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcSumFromMonth(sender);
            
        }

        /// <summary>
        /// Accrual change: recomputes that row's sum.
        /// </summary>
        private void sumnak1TxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcSumFromMonth(sender);

        }

        /// <summary>
        /// Any day box change recomputes the calendar-day total.
        /// </summary>
        private void day1TxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcKalendarDays();
        }

        /// <summary>
        /// Clears the payment rows and accrual rows, refills the twelve month boxes from the
        /// selection start, then loads the accruals for that year into the matching rows.
        /// </summary>
        private void getDataFromJournalnakBtn_Click(object sender, EventArgs e)
        {
            //чистим поля для нового расчета
            this.setDefaultValueFrom_sumVacationFromMonthGBox();
            setNullForNakGbox();

            if (string.IsNullOrEmpty(monthForViborDTxtBox.TextValue))
                MessageBox.Show("Не указан месяц с которого произвести выборку для расчета!");
            else
            {
                DateTime beginDW;
                DateTime endDW;
                //получаем даты начала и окончания работы чтоб определить про пропущенные без указания дни

                getDateBeginEndWorkFromSotrudnik(ID_SOTRUDNIK, out beginDW, out endDW);

                //выборка по месяцам за год по накоплениям, начиная с заданного месяца
                //формируем праздники за которые дни работы не начисляются
                List<DateTime> l = new List<DateTime>();
                //дата начала выбора с расчетом на год 
                DateTime dateBeginNak;

                setDateFromMohthsForMonthViborka(out dateBeginNak);

                List<SumNak> sumNak = new List<SumNak>();

                // The end is twelve months after the start and inclusive. An accrual dated exactly
                // on that day matches no month box and is dropped.
                getNak(ID_SOTRUDNIK, dateBeginNak, dateBeginNak.AddMonths(12), out sumNak);

                setValuesForControlsFromNak(sumNak, beginDW, endDW,out l, ID_SOTRUDNIK);

            }
        }

        /// <summary>
        /// New day total: recompute the average.
        /// </summary>
        private void countkalendardayTxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcMediumSum();
        }

        /// <summary>
        /// New accrual total: recompute the average.
        /// </summary>
        private void sumFromNakTxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcMediumSum();

        }

        /// <summary>
        /// New average: rebuild the payment row.
        /// </summary>
        private void mediumSumTxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcSumVacationFromMonth();

        }

        /// <summary>
        /// Leaving the vacation start box moves the selection start to the same month one year
        /// earlier.
        /// </summary>
        private void dataBeginDTxtBox_Leave(object sender, EventArgs e)
        {
            this.setDateForViborNak();
        }

        /// <summary>
        /// Saves the calculation, shows its report, and then offers to add the payment rows to
        /// ONCECHLIST.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // All three values are required: the return date, the start date and a current SNU
            // text.
            if (!string.IsNullOrEmpty(datebeginWorkDTxtBox.TextValue)
                && !string.IsNullOrEmpty(dataBeginDTxtBox.TextValue)
                && !string.IsNullOrEmpty(codeNUcurCBox.Text))
            {
                string id_onleave;
                if (!insertDataToVacantion(out id_onleave))
                    MessageBox.Show("Расчет отпуска не сохранился!");
                else
                {
                    ReportOnleaveFilterModel rfm = new ReportOnleaveFilterModel();

                    ColumValueFilterInfo fi = new ColumValueFilterInfo("ID_ONLEAVE", "INTEGER", (int)CompareType.Equal);

                    fi.Value = id_onleave;

                    rfm.Add(fi);

                    // The filter is swapped for the saved id before rendering.
                    report.setFilter(rfm);

                    report.createAndShowReport();
                }

                // The prompt appears even when the save above failed.
                DialogResult dr = MessageBox.Show("Добавить в Разовую часть расчет?", "Внимание!", MessageBoxButtons.YesNo);

                if(dr == DialogResult.Yes)
                {
                    //Разовая часть
                    if (!insertDataToOncech())
                         MessageBox.Show("Расчет отпуска не сохранился в разовую часть!");
                    
                }
   
            }
            else
                MessageBox.Show("Не заполненены реквизиты для расчета отпуска!");

        }

        /// <summary>
        /// Shared by all six vmd boxes. It updates the day total and shows or hides the payment
        /// rows.
        /// </summary>
        private void vmd1TxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recaclTotalDaysVacation();

            setVisibleComponentFrom_sumVacationFromMonthGBox();
        }

        /// <summary>
        /// Refills the twelve month dates from the edited start. Accrual values stay as they are
        /// until the fetch button runs.
        /// </summary>
        private void monthForViborDTxtBox_Leave(object sender, EventArgs e)
        {
            DateTime begNak;
            this.setDateFromMohthsForMonthViborka(out begNak);
        }

        private void CreateWithoutVacationForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changing the day count rebuilds the payment row from the current average, then refreshes
        /// row visibility.
        /// </summary>
        private void countDaysVacationWTxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcSumVacationFromMonth();
            setVisibleComponentFrom_sumVacationFromMonthGBox();

        }

    }
}
