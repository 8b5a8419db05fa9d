namespace Talnovio.WC.Sotrudnik
{
    using Talnovio.DataModels;
    using Talnovio.ManagerAutorisation;
    using Talnovio.ManagerConnection;
    using Talnovio.OneTableViewBaseForms;
    using Talnovio.SystemFunctions;
    using Talnovio.WC.Sicklist;
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;

    public partial class CreateSicklist2015Form : ForOneTableViewFilterBaseForm
    {
        #region Поля класса

        private string ID_SOTRUDNIK;
        private DataModel masterDataModel;
        private SicklistReport report;
        /// <summary>
        /// Set by okBtn_Click when required dates are missing; CreateSicklistForm_FormClosing then
        /// keeps the form open.
        /// </summary>
        private bool notClose;
        /// <summary>
        /// Rebuilt by recalcSumVacationFromMonth: one entry per month and payer of the sick leave.
        /// </summary>
        private List<SumSicklistFromMonth> SicklistMonth;

        #endregion

        #region Конструкторы

        public CreateSicklist2015Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// конструктор с парметрами
        /// </summary>
        /// <param name="masterDataModel">модель сотрудника (с зависимой моделью TABEL)</param>
        /// <param name="fdm">фильтр</param>
        /// <param name="mcs">координатор</param>
        /// <param name="aSys">система авторизации</param>
        /// <param name="id_sotrudnik">id сотрудника</param>
        public CreateSicklist2015Form(DataModel masterDataModel, FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_sotrudnik)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;

            this.masterDataModel = masterDataModel;
            this.ID_SOTRUDNIK = id_sotrudnik;
            this.SicklistMonth = new List<SumSicklistFromMonth>();
            this.FormClosing += new FormClosingEventHandler(this.CreateSicklistForm_FormClosing);

            setNullForNakGbox();
            setDefaultValueFrom_sumVacationFromMonthGBox();
        }

        #endregion

        /// <summary>
        /// True when a sick leave starting on beginDate is calculated by the other form: this
        /// form serves sick leaves from 04.07.2015 (borderDate) on.
        /// </summary>
        protected virtual bool isBeginDateForOtherCalc(DateTime beginDate, DateTime borderDate)
        {
            return beginDate < borderDate;
        }

        /// <summary>
        /// The whole leave is paid at the social insurance's expense (no employer days), as for a
        /// maternity leave.
        /// </summary>
        protected void setCalcOnlyForSocialInsurance()
        {
            this.isCalcOnlySicklistForSSChBox.Checked = true;
        }

        /// <summary>
        /// Looks only at the direct children of Owner. Returns null when no name matches.
        /// </summary>
        private Control FindControl(Control Owner, string ControlName)
        {
            for (int i = 0; i <= Owner.Controls.Count - 1; i++)
            {
                if (Owner.Controls[i].Name == ControlName)
                    return Owner.Controls[i];
            }
            return null;
        }

        #region Таблица начислений (nakGBox)

        /// <summary>
        /// Resets the twelve earnings rows: 0,00 earnings, factor 1,00, 0 days and 0 in the hidden
        /// one-off and schedule columns.
        /// </summary>
        private void setNullForNakGbox()
        {
            for (int i = 1; i <= 12; i++)
            {
                Control c = FindControl(this.nakGBox, "sumnak" + i.ToString() + "TxtBox");
                if (c != null) c.Text = "0,00";
                c = FindControl(this.nakGBox, "k" + i.ToString() + "TxtBox");
                if (c != null) c.Text = "1,00";
                c = FindControl(this.nakGBox, "day" + i.ToString() + "TxtBox");
                if (c != null) c.Text = "0";
                c = FindControl(this.nakGBox, "sr" + i.ToString() + "TxtBox");
                if (c != null) c.Text = "0";
                c = FindControl(this.nakGBox, "psr" + i.ToString() + "TxtBox");
                if (c != null) c.Text = "0";
                c = FindControl(this.nakGBox, "gd" + i.ToString() + "TxtBox");
                if (c != null) c.Text = "0";
            }
        }

        /// <summary>
        /// Row sum = earnings × factor, rounded to 2 places; a row with 0 days gives 0.
        /// </summary>
        private void recalcSumFromMonth(object sender)
        {
            double sumNak = 0, k = 0, cntday = 0, sum = 0;
            string typecomp = getTypeNameComponentFromSumNakOrKoeficient(sender);
            string nMonth = getNumberMonth(sender, typecomp);
            Control c = FindControl(this.nakGBox, "sumnak" + nMonth + "TxtBox");
            if (c != null) double.TryParse(c.Text.Trim(','), out sumNak);
            c = FindControl(this.nakGBox, "k" + nMonth + "TxtBox");
            if (c != null) double.TryParse(c.Text.Trim(','), out k);
            c = FindControl(this.nakGBox, "day" + nMonth + "TxtBox");
            if (c != null) double.TryParse(c.Text.Trim(','), out cntday);

            if (cntday == 0) sum = 0;
            else sum = MyFormatFunctions.roundForBuh(sumNak * k, 2);

            c = FindControl(this.nakGBox, "sum" + nMonth + "TxtBox");
            if (c != null) c.Text = sum.ToString("0.00");
        }

        /// <summary>
        /// Prefix of the row control that raised the event: sumnak, k, sr, psr, gd or day.
        /// </summary>
        private string getTypeNameComponentFromSumNakOrKoeficient(object sender)
        {
            string name = ((Control)sender).Name;
            if (name.StartsWith("sumnak")) return "sumnak";
            if (name.StartsWith("psr")) return "psr";
            if (name.StartsWith("sr")) return "sr";
            if (name.StartsWith("gd")) return "gd";
            if (name.StartsWith("day")) return "day";
            if (name.StartsWith("k")) return "k";
            return string.Empty;
        }

        /// <summary>
        /// Row number of the control: its name without the prefix and the "TxtBox" tail.
        /// </summary>
        private string getNumberMonth(object sender, string typenameComponent)
        {
            string name = ((Control)sender).Name;
            if (name.StartsWith(typenameComponent)) name = name.Substring(typenameComponent.Length);
            if (name.EndsWith("TxtBox")) name = name.Substring(0, name.Length - "TxtBox".Length);
            return name;
        }

        /// <summary>
        /// Total of the twelve row sums into sumFromNakTxtBox.
        /// </summary>
        private void recalcSum()
        {
            double sumall = 0;
            for (int i = 1; i <= 12; i++)
            {
                double sum = 0;
                Control c = FindControl(this.nakGBox, "sum" + i.ToString() + "TxtBox");
                if (c != null) double.TryParse(c.Text.Trim(','), out sum);
                sumall += sum;
            }
            this.sumFromNakTxtBox.Text = sumall.ToString("0.00");
        }

        /// <summary>
        /// The proportional one-off sum of a row follows its one-off sum while the row has schedule
        /// days, and is 0 otherwise.
        /// </summary>
        private void recalcRazNSum(object sender)
        {
            double sr = 0, gd = 0;
            string typecomp = getTypeNameComponentFromSumNakOrKoeficient(sender);
            string nMonth = getNumberMonth(sender, typecomp);
            Control srCon = FindControl(this.nakGBox, "sr" + nMonth + "TxtBox");
            Control psrCon = FindControl(this.nakGBox, "psr" + nMonth + "TxtBox");
            Control gdCon = FindControl(this.nakGBox, "gd" + nMonth + "TxtBox");
            if (srCon != null) double.TryParse(srCon.Text.Trim(','), out sr);
            if (gdCon != null) double.TryParse(gdCon.Text.Trim(','), out gd);
            if (psrCon != null) psrCon.Text = (gd != 0 ? sr : 0).ToString("0.00");
        }

        /// <summary>
        /// Total of the twelve day counts into countkalendardayTxtBox (which recalculates the
        /// average).
        /// </summary>
        private void recalcKalendarDays()
        {
            double sumall = 0;
            for (int i = 1; i <= 12; i++)
            {
                double d = 0;
                Control c = FindControl(this.nakGBox, "day" + i.ToString() + "TxtBox");
                if (c != null) double.TryParse(c.Text.Trim(','), out d);
                sumall += d;
            }
            this.countkalendardayTxtBox.Text = sumall.ToString();
        }

        /// <summary>
        /// Average daily pay = earnings total / calendar days, taken at the employer percent
        /// (mediumSumTxtBox) and at the social-insurance percent (mediumSumSSTxtBox).
        /// </summary>
        private void recalcMediumSum()
        {
            double sum = 0, days = 0, procent = 100, procentSS = 100, medium = 0;
            double.TryParse(this.sumFromNakTxtBox.Text.Trim(','), out sum);
            double.TryParse(this.countkalendardayTxtBox.Text.Trim(','), out days);
            double.TryParse(this.procentTxtBox.Text, out procent);
            double.TryParse(this.procentSSTxtBox.Text, out procentSS);
            if (days > 0) medium = sum / days;
            else medium = 0;
            this.mediumSumSSTxtBox.Text = MyFormatFunctions.roundForBuh(medium * procentSS / 100, 2).ToString("0.00");
            this.mediumSumTxtBox.Text = MyFormatFunctions.roundForBuh(medium * procent / 100, 2).ToString("0.00");
        }

        /// <summary>
        /// Row number whose month label equals dateTime, or 0.
        /// </summary>
        private int findMonthInControls(DateTime dateTime)
        {
            for (int i = 1; i <= 12; i++)
            {
                Control c = FindControl(this.nakGBox, "month" + i.ToString() + "DTxtBox");
                if (c != null)
                {
                    DateTime month;
                    if (DateTime.TryParse(((DateTextBox.DateTextBox)c).TextValue, out month) && month == dateTime)
                    {
                        return i;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Proposes as the start of the 12-month earnings window the first day of the sick leave's
        /// start month one year earlier.
        /// </summary>
        private void setDateForViborNak()
        {
            DateTime dateBegin = DateTime.Now;
            if (!string.IsNullOrEmpty(this.dataBeginDTxtBox.TextValue))
            {
                DateTime.TryParse(this.dataBeginDTxtBox.TextValue, out dateBegin);
            }
            DateTime dateNak = new DateTime(dateBegin.Year, dateBegin.Month, 1).AddYears(-1);
            this.monthForViborDTxtBox.TextValue = dateNak.ToShortDateString();
        }

        /// <summary>
        /// Labels the twelve earnings rows with consecutive months from the chosen month and
        /// returns that month.
        /// </summary>
        private void setDateFromMohthsForMonthViborka(out DateTime dateBeginNak)
        {
            DateTime dateBegin = DateTime.Now;
            if (!string.IsNullOrEmpty(this.monthForViborDTxtBox.TextValue))
            {
                DateTime.TryParse(this.monthForViborDTxtBox.TextValue, out dateBegin);
            }
            dateBegin = new DateTime(dateBegin.Year, dateBegin.Month, 1);
            dateBeginNak = dateBegin;
            for (int i = 0; i < 12; i++)
            {
                Control c = FindControl(this.nakGBox, "month" + (i + 1).ToString() + "DTxtBox");
                if (c != null)
                {
                    ((DateTextBox.DateTextBox)c).TextValue = dateBegin.AddMonths(i).ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Accruals of the employee from the journal, per month, for SNU that take part in the
        /// average (vacationcalc=1). With monthRCalc the months are taken by the calculation date
        /// (DATER), otherwise by the month the accrual is for (DATEU). Months before the month the
        /// employee started work are left out.
        /// </summary>
        private void getNak(string ID_SOTR, DateTime beginDate, DateTime endDate, out List<SumNak> sumNak, DateTime beginDateWork, bool monthRCalc)
        {
            sumNak = new List<SumNak>();
            DateTime firstWorkMonth = (beginDateWork == DateTime.MinValue) ? DateTime.MinValue : new DateTime(beginDateWork.Year, beginDateWork.Month, 1);
            ParamValues pvis = new ParamValues();
            pvis.Add("ID_SOTRUDNIK", new ParamValueInfo("INTEGER", 0, ID_SOTR));
            pvis.Add("BEGINDATE", new ParamValueInfo("DATE", 0, beginDate.ToShortDateString()));
            pvis.Add("ENDDATE", new ParamValueInfo("DATE", 0, endDate.ToShortDateString()));
            ArrayList conns = new ArrayList();
            FbConnection conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = createSqlTextForGetNakFromSicklist(monthRCalc);
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr) && fdr != null)
                {
                    while (fdr.Read())
                    {
                        SumNak sn = new SumNak();
                        DateTime.TryParse(fdr["DATEMONTH"].ToString(), out sn.month);
                        sn.month = new DateTime(sn.month.Year, sn.month.Month, 1);
                        if (sn.month < firstWorkMonth) continue;
                        double.TryParse(fdr["SUM_S"].ToString(), out sn.sumNak);
                        sn.sum = sn.sumNak;
                        sn.k = 1.000;
                        sn.countDay = 0;
                        sn.sr = 0;
                        sn.psr = 0;
                        sn.gd = 0;
                        sumNak.Add(sn);
                    }
                }
            }
            catch
            {
                MessageBox.Show("При виконанні вибірки по нарахуванням виникла помилка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
        }

        private StringBuilder createSqlTextForGetNakFromSicklist(bool monthRCalc)
        {
            string dateField = monthRCalc ? "dater" : "dateu";
            return new StringBuilder("select jczp1." + dateField + " as datemonth, sum(jczp1.s) as sum_s " +
                                     " from journalnak jczp1 " +
                                     " left join snu sn on sn.id_snu = jczp1.id_snu " +
                                     " where jczp1.codesnu > 2000 " +
                                     " and jczp1.id_sotrudnik = @ID_SOTRUDNIK " +
                                     " and jczp1." + dateField + ">=@BEGINDATE " +
                                     " and jczp1." + dateField + "<@ENDDATE " +
                                     " and sn.vacationcalc=1 " +
                                     " group by jczp1." + dateField + " order by jczp1." + dateField + " ");
        }

        /// <summary>
        /// Puts the accruals into their month rows with the calendar days of the month (without the
        /// days before hiring or after dismissal) and the schedule's working days. If the timesheet
        /// of a month has days that do not enter the calculation, warredLbl is shown.
        /// </summary>
        private void setValuesForControlsFromNak(List<SumNak> sumNak, DateTime beginDateWork, DateTime endDateWork, out List<DateTime> months)
        {
            months = new List<DateTime>();
            foreach (SumNak sn in sumNak)
            {
                int row = findMonthInControls(sn.month);
                if (row == 0) continue;
                months.Add(sn.month);

                double countDays = DateTime.DaysInMonth(sn.month.Year, sn.month.Month);
                DateTime lastDay = sn.month.AddMonths(1).AddDays(-1);
                if (beginDateWork > sn.month && beginDateWork <= lastDay)
                {
                    countDays -= (beginDateWork - sn.month).Days;
                }
                if (endDateWork != DateTime.MinValue && endDateWork >= sn.month && endDateWork < lastDay)
                {
                    countDays -= (lastDay - endDateWork).Days;
                }
                sn.countDay = countDays;
                sn.gd = getWorkDaysFromGraph(sn.month);
                if (getOtherNotWorkDaysFromTabel(sn.month, this.ID_SOTRUDNIK) > 0)
                {
                    this.warredLbl.Visible = true;
                }

                Control c = FindControl(this.nakGBox, "month" + row.ToString() + "DTxtBox");
                if (c != null) ((DateTextBox.DateTextBox)c).TextValue = sn.month.ToShortDateString();
                c = FindControl(this.nakGBox, "sumnak" + row.ToString() + "TxtBox");
                if (c != null) c.Text = sn.sumNak.ToString("0.00");
                c = FindControl(this.nakGBox, "k" + row.ToString() + "TxtBox");
                if (c != null) c.Text = sn.k.ToString("0.000");
                c = FindControl(this.nakGBox, "sr" + row.ToString() + "TxtBox");
                if (c != null) c.Text = sn.sr.ToString("0.00");
                c = FindControl(this.nakGBox, "gd" + row.ToString() + "TxtBox");
                if (c != null) c.Text = sn.gd.ToString();
                c = FindControl(this.nakGBox, "day" + row.ToString() + "TxtBox");
                if (c != null) c.Text = sn.countDay.ToString();
            }
        }

        /// <summary>
        /// Days of the employee's timesheet for the month that do not enter the calculation.
        /// </summary>
        private double getOtherNotWorkDaysFromTabel(DateTime month, string ID_SOTR)
        {
            double countDay = 0;
            ParamValues pvis = new ParamValues();
            pvis.Add("ID_SOTRUDNIK", new ParamValueInfo("INTEGER", 0, ID_SOTR));
            pvis.Add("DATEGRAPH", new ParamValueInfo("DATE", 0, month.ToShortDateString()));
            ArrayList conns = new ArrayList();
            FbConnection conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = createSqlTextForGetTabelForSotrudnikCurMonth();
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr) && fdr != null)
                {
                    while (fdr.Read())
                    {
                        for (int i = 1; i <= 31; i++)
                        {
                            if (isNotWorkDay(fdr["D" + i].ToString().ToUpper()))
                            {
                                countDay++;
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

        /// <summary>
        /// A timesheet mark that keeps the day out of the calculation: sick leave ("Б"), leave
        /// ("Л") or absence ("А").
        /// </summary>
        internal static bool isNotWorkDay(string dayValue)
        {
            return dayValue == "Б" || dayValue == "Л" || dayValue == "А";
        }

        /// <summary>
        /// Timesheet rows of an employee for one month (parameters ID_SOTRUDNIK, DATEGRAPH).
        /// </summary>
        internal static StringBuilder createSqlTextForGetTabelForSotrudnikCurMonth()
        {
            return new StringBuilder("select t.* from tabel t where t.id_sotrudnik=@ID_SOTRUDNIK and t.dategraph=@DATEGRAPH ");
        }

        #endregion

        #region Сотрудник, график, праздники

        /// <summary>
        /// Dates of work start and end of the employee; MinValue when empty.
        /// </summary>
        private void getDateBeginEndWorkFromSotrudnik(string ID_SOTR, out DateTime beginDateWork, out DateTime endDateWork)
        {
            beginDateWork = DateTime.MinValue;
            endDateWork = DateTime.MinValue;
            ParamValues pvis = new ParamValues();
            pvis.Add("ID_SOTRUDNIK", new ParamValueInfo("INTEGER", 0, ID_SOTR));
            ArrayList conns = new ArrayList();
            FbConnection conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = new StringBuilder("select s.begworkdate, s.endworkdate from sotrudnik s where s.id_sotrudnik=@ID_SOTRUDNIK ");
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr) && fdr != null)
                {
                    while (fdr.Read())
                    {
                        DateTime d;
                        if (DateTime.TryParse(fdr["BEGWORKDATE"].ToString(), out d)) beginDateWork = d;
                        if (DateTime.TryParse(fdr["ENDWORKDATE"].ToString(), out d)) endDateWork = d;
                    }
                }
            }
            catch
            {
                MessageBox.Show("При отриманні дат роботи співробітника виникла помилка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
        }

        /// <summary>
        /// The employee's schedule for a month as 31 day cells (hours or a letter code); empty when
        /// no schedule is found.
        /// </summary>
        private List<string> getGraphFromMonth(DateTime curMonth, string id_sotr)
        {
            List<string> res = new List<string>();
            ParamValues pvis = new ParamValues();
            pvis.Add("DATEGRAPH", new ParamValueInfo("DATE", 0, curMonth.ToShortDateString()));
            pvis.Add("ID_SOTRUDNIK", new ParamValueInfo("INTEGER", 0, id_sotr));
            ArrayList conns = new ArrayList();
            FbConnection conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = new StringBuilder("select distinct g.* from sotrudnik s left join graph g on g.id_typegraph=s.id_graph where ((g.datagraph=@DATEGRAPH) and (s.id_sotrudnik=@ID_SOTRUDNIK))");
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr) && fdr != null)
                {
                    while (fdr.Read())
                    {
                        for (int i = 1; i <= 31; i++)
                        {
                            res.Add(fdr["d" + i.ToString()].ToString());
                        }
                        break;
                    }
                }
            }
            catch
            {
                MessageBox.Show("При отриманні графіка виникла помилка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return res;
        }

        /// <summary>
        /// Number of days of the month with working hours in the employee's schedule.
        /// </summary>
        private double getWorkDaysFromGraph(DateTime month)
        {
            double res = 0;
            List<string> graph = getGraphFromMonth(month, this.ID_SOTRUDNIK);
            foreach (string day in graph)
            {
                double h;
                if (double.TryParse(day, out h) && h > 0) res++;
            }
            return res;
        }

        /// <summary>
        /// Hours of the schedule for one day; 0 for a letter code or a missing schedule.
        /// </summary>
        private double getHoursFromDay(DateTime day, List<string> graph)
        {
            double h = 0;
            if (graph.Count >= day.Day) double.TryParse(graph[day.Day - 1], out h);
            return h;
        }

        /// <summary>
        /// First CURDATECALCZP value as text, or "0" with a warning when the table is empty.
        /// </summary>
        private string getCurDateCalZP()
        {
            string curDateCalcZP = "0";
            DataModel dm = getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
            dm = getDataModelWithFilterModelForTable("CURDATECALCZP", ref fm);
            DataSet ds = dm.getDataSource();
            DataRow[] drs = ds.Tables["CURDATECALCZP"].Select();
            for (int i = 0; i < drs.Length; i++)
            {
                curDateCalcZP = (drs[i]["DCURDATECALCZP"]).ToString();
                break;
            }
            if (curDateCalcZP == "0")
            {
                MessageBox.Show("Відсутня інформація по поточній даті розрахунку ЗП");
            }
            return curDateCalcZP;
        }

        /// <summary>
        /// Daily tariff of the employee for the month: the salary in force on that date divided by
        /// the average monthly day count (normaGraphTxtBox), rounded to 2 places.
        /// </summary>
        private double getOkladFromMonthForSotr(DateTime month, string ID_SOTR)
        {
            double oklad = 0, norma = 0;
            double.TryParse(getPosadoviiOklad(ID_SOTR, month.ToShortDateString()), out oklad);
            double.TryParse(this.normaGraphTxtBox.Text, out norma);
            if (norma == 0) return 0;
            return MyFormatFunctions.roundForBuh(oklad / norma, 2);
        }

        #endregion

        #region Расчет по месяцам (sumVacationFromMonthGBox)

        /// <summary>
        /// Empties the six month slots.
        /// </summary>
        private void setDefaultValueFrom_sumVacationFromMonthGBox()
        {
            for (int i = 1; i <= 6; i++)
            {
                Control c = FindControl(this.sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");
                if (c != null) ((DateTextBox.DateTextBox)c).TextValue = string.Empty;
                c = FindControl(this.sumVacationFromMonthGBox, "bd" + i.ToString());
                if (c != null) ((DateTextBox.DateTextBox)c).TextValue = string.Empty;
                c = FindControl(this.sumVacationFromMonthGBox, "ed" + i.ToString());
                if (c != null) ((DateTextBox.DateTextBox)c).TextValue = string.Empty;
                c = FindControl(this.sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");
                if (c != null) c.Text = string.Empty;
                c = FindControl(this.sumVacationFromMonthGBox, "t" + i.ToString() + "TxtBox");
                if (c != null) c.Text = string.Empty;
                c = FindControl(this.sumVacationFromMonthGBox, "wh" + i.ToString());
                if (c != null) c.Text = string.Empty;
                c = FindControl(this.sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                if (c != null) c.Text = string.Empty;
            }
        }

        /// <summary>
        /// Splits the sick leave (from dataBeginDTxtBox to the day before datebeginWorkDTxtBox) by
        /// month and by payer: the first five days at the employer's expense (type "РД", average
        /// mediumSumTxtBox), the rest at the social insurance's expense (type "СС", average
        /// mediumSumSSTxtBox). With isCalcOnlySicklistForSSChBox all days go to the social
        /// insurance. The rows are written to the six month slots.
        /// </summary>
        private void recalcSumVacationFromMonth()
        {
            this.SicklistMonth = new List<SumSicklistFromMonth>();
            setDefaultValueFrom_sumVacationFromMonthGBox();
            DateTime beginDate, endDate;
            if (!DateTime.TryParse(this.dataBeginDTxtBox.TextValue, out beginDate)
                || !DateTime.TryParse(this.datebeginWorkDTxtBox.TextValue, out endDate))
            {
                return;
            }
            endDate = endDate.AddDays(-1);
            if (endDate < beginDate)
            {
                MessageBox.Show("Невірно вказані дати початку лікарняного та виходу на роботу!");
                return;
            }
            double mediumSum = 0, mediumSumSS = 0;
            double.TryParse(this.mediumSumTxtBox.Text, out mediumSum);
            double.TryParse(this.mediumSumSSTxtBox.Text, out mediumSumSS);
            int daysForEmployer = this.isCalcOnlySicklistForSSChBox.Checked ? 0 : 5;

            SumSicklistFromMonth cur = null;
            List<string> graph = new List<string>();
            int dayNumber = 0;
            for (DateTime d = beginDate; d <= endDate; d = d.AddDays(1))
            {
                dayNumber++;
                string type = (dayNumber <= daysForEmployer) ? "РД" : "СС";
                DateTime month = new DateTime(d.Year, d.Month, 1);
                if (cur == null || cur.month != month || cur.type != type)
                {
                    if (cur == null || cur.month != month)
                    {
                        graph = getGraphFromMonth(month, this.ID_SOTRUDNIK);
                    }
                    cur = new SumSicklistFromMonth();
                    cur.month = month;
                    cur.type = type;
                    cur.bd = d;
                    this.SicklistMonth.Add(cur);
                }
                cur.ed = d;
                cur.days++;
                cur.wh += getHoursFromDay(d, graph);
            }
            foreach (SumSicklistFromMonth s in this.SicklistMonth)
            {
                s.sum = MyFormatFunctions.roundForBuh(s.days * (s.type == "РД" ? mediumSum : mediumSumSS), 2);
            }

            int pos = 1;
            foreach (SumSicklistFromMonth s in this.SicklistMonth)
            {
                Control c = FindControl(this.sumVacationFromMonthGBox, "vm" + pos.ToString() + "DTxtBox");
                if (c != null) ((DateTextBox.DateTextBox)c).TextValue = s.month.ToShortDateString();
                c = FindControl(this.sumVacationFromMonthGBox, "vmsum" + pos.ToString() + "TxtBox");
                if (c != null) c.Text = s.sum.ToString("0.00");
                c = FindControl(this.sumVacationFromMonthGBox, "t" + pos.ToString() + "TxtBox");
                if (c != null) c.Text = s.type;
                c = FindControl(this.sumVacationFromMonthGBox, "wh" + pos.ToString());
                if (c != null) c.Text = s.wh.ToString();
                c = FindControl(this.sumVacationFromMonthGBox, "bd" + pos.ToString());
                if (c != null) ((DateTextBox.DateTextBox)c).TextValue = s.bd.ToShortDateString();
                c = FindControl(this.sumVacationFromMonthGBox, "ed" + pos.ToString());
                if (c != null) ((DateTextBox.DateTextBox)c).TextValue = s.ed.ToShortDateString();
                c = FindControl(this.sumVacationFromMonthGBox, "vmd" + pos.ToString() + "TxtBox");
                if (c != null) c.Text = s.days.ToString();
                pos++;
            }
        }

        /// <summary>
        /// Total of the slot day counts into countVacationDaysTxtBox.
        /// </summary>
        private void recaclTotalDaysVacation()
        {
            double countDays = 0;
            for (int i = 1; i <= 6; i++)
            {
                Control c = FindControl(this.sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                if (c != null)
                {
                    double day = 0;
                    double.TryParse(c.Text, out day);
                    countDays += day;
                }
            }
            this.countVacationDaysTxtBox.Text = countDays.ToString("0.00");
        }

        /// <summary>
        /// A slot is shown only while its day box has text.
        /// </summary>
        private void setVisibleComponentFrom_sumVacationFromMonthGBox()
        {
            for (int i = 1; i <= 6; i++)
            {
                Control cd = FindControl(this.sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                if (cd == null) continue;
                bool visible = !string.IsNullOrEmpty(cd.Text);
                cd.Visible = visible;
                foreach (string name in new string[] { "vmsum" + i + "TxtBox", "vm" + i + "DTxtBox", "t" + i + "TxtBox", "wh" + i, "bd" + i, "ed" + i })
                {
                    Control c = FindControl(this.sumVacationFromMonthGBox, name);
                    if (c != null) c.Visible = visible;
                }
            }
        }

        #endregion

        #region Сохранение

        /// <summary>
        /// Adds a one-off payroll row (ONCECHLIST) for every filled month slot: the employer code
        /// (nu1TxtBox) for type "РД", the social-insurance code (nu2TxtBox) otherwise. Returns false
        /// if any save failed.
        /// </summary>
        private bool insertDataToOncech()
        {
            bool isSaveData = true;
            int idNuEmployer = getIdNU(this.nu1TxtBox.Text);
            int idNuSS = getIdNU(this.nu2TxtBox.Text);
            DataModel curModel = this.getEmptyDataModelForTable("ONCECHLIST");
            for (int i = 1; i <= 6; i++)
            {
                Control cMonth = FindControl(this.sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");
                Control cSum = FindControl(this.sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");
                Control cDays = FindControl(this.sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                Control cType = FindControl(this.sumVacationFromMonthGBox, "t" + i.ToString() + "TxtBox");
                Control cWh = FindControl(this.sumVacationFromMonthGBox, "wh" + i.ToString());
                if (cMonth == null || cSum == null || cDays == null || cType == null || cWh == null) continue;
                if (string.IsNullOrEmpty(((DateTextBox.DateTextBox)cMonth).TextValue)) continue;

                int row = curModel.InsertEmptyRow();
                DataRow dr = curModel.getRow(row);
                dr["ID_SOTRUDNIK"] = this.ID_SOTRUDNIK;
                dr["REGISTRDATE"] = ((DateTextBox.DateTextBox)cMonth).TextValue;
                dr["ID_SNU"] = (cType.Text == "РД" ? idNuEmployer : idNuSS).ToString();
                dr["SUMAVALUE"] = cSum.Text;
                if (this.isCalcFromDays.Checked)
                {
                    dr["WORKDAYS"] = cDays.Text;
                }
                else
                {
                    dr["WORKHOURS"] = cWh.Text;
                }
                dr["USER_ID"] = 1;
                dr["MODEL_ID"] = 1;
                try
                {
                    curModel.UpdateData(UpdateType.INSERT);
                    curModel.ApplyChanges();
                }
                catch
                {
                    isSaveData = false;
                }
            }
            return isSaveData;
        }

        /// <summary>
        /// Marks the sick-leave days with "Б" in the timesheet of every month of the sick leave and
        /// opens it for review. A missing timesheet is created first through its editor.
        /// </summary>
        private bool updateDataToTabel()
        {
            bool isSaveData = true;
            DateTime beginDate, endDate;
            if (!DateTime.TryParse(this.dataBeginDTxtBox.TextValue, out beginDate)
                || !DateTime.TryParse(this.datebeginWorkDTxtBox.TextValue, out endDate))
            {
                return false;
            }
            endDate = endDate.AddDays(-1);
            for (DateTime month = new DateTime(beginDate.Year, beginDate.Month, 1); month <= endDate; month = month.AddMonths(1))
            {
                int id_tabel = getIDTabelFromSotrudnik(this.ID_SOTRUDNIK, month.ToShortDateString());
                if (id_tabel <= 0)
                {
                    MessageBox.Show("По співробітнику відсутній табель за " + month.ToShortDateString() + " місяць! Створіть табель!");
                    id_tabel = createTabelForSotrMonth(month);
                }
                if (id_tabel > 0)
                {
                    if (!updateTabelFromIdTabel(id_tabel, month, beginDate, endDate))
                    {
                        isSaveData = false;
                    }
                    DataModel tabelDM = masterDataModel.getDependedModel("TABEL");
                    tabelDM.reLoadData();
                    DataRow curDataRow = tabelDM.findFirstRow(tabelDM.TableIdFieldName, id_tabel.ToString());
                    int curRow = tabelDM.findRow(curDataRow);
                    TabelAddEditForm curTabelForm = new TabelAddEditForm(tabelDM, curRow, managerCoordination);
                    curTabelForm.ShowDialog();
                }
            }
            return isSaveData;
        }

        /// <summary>
        /// Sets 'Б' in the day columns of the timesheet that fall between beginDate and endDate.
        /// </summary>
        private bool updateTabelFromIdTabel(int id_tabel, DateTime month, DateTime beginDate, DateTime endDate)
        {
            StringBuilder set = new StringBuilder();
            for (int day = 1; day <= DateTime.DaysInMonth(month.Year, month.Month); day++)
            {
                DateTime d = new DateTime(month.Year, month.Month, day);
                if (d >= beginDate && d <= endDate)
                {
                    if (set.Length > 0) set.Append(" , ");
                    set.Append(" d" + day.ToString() + "='Б'");
                }
            }
            if (set.Length == 0) return true;

            bool result = false;
            ParamValues pvis = new ParamValues();
            pvis.Add("ID_TABEL", new ParamValueInfo("INTEGER", 0, id_tabel.ToString()));
            ArrayList conns = new ArrayList();
            FbConnection conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sqlText = new StringBuilder(" update tabel set " + set.ToString() + " where ID_TABEL=@ID_TABEL ");
            try
            {
                conn.Open();
                FbTransaction tr = conn.BeginTransaction();
                if (DataModel.executeModifySql(ref conn, ref tr, sqlText.ToString(), ref pvis))
                {
                    tr.Commit();
                    result = true;
                }
            }
            catch
            {
                MessageBox.Show("При оновленні табеля виникла помилка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return result;
        }

        /// <summary>
        /// Opens the timesheet editor on a new row for the month; returns the new id, or 0 when the
        /// user cancels.
        /// </summary>
        private int createTabelForSotrMonth(DateTime curMonth)
        {
            int id_tabel = 0;
            DataModel tabelDM = masterDataModel.getDependedModel("TABEL");
            tabelDM.setDataModelId(this.GetHashCode().ToString());
            int curRow = FormGlobalFunctions.getNumNewRow(tabelDM);
            TabelAddEditForm curForm = new TabelAddEditForm(tabelDM, curRow, this.managerCoordination);
            curForm.ShowDialog();
            FbConnection.ClearAllPools();
            if (curForm.DialogResult == DialogResult.OK)
            {
                id_tabel = getIDTabelFromSotrudnik(this.ID_SOTRUDNIK, curMonth.ToShortDateString());
            }
            return id_tabel;
        }

        /// <summary>
        /// Id of the employee's timesheet for the month, or -1.
        /// </summary>
        private int getIDTabelFromSotrudnik(string ID_SOTR, string month)
        {
            int id_T = -1;
            ParamValues pvis = new ParamValues();
            pvis.Add("ID_SOTRUDNIK", new ParamValueInfo("INTEGER", 0, ID_SOTR));
            pvis.Add("MONTH1", new ParamValueInfo("DATE", 0, month));
            ArrayList conns = new ArrayList();
            FbConnection conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = new StringBuilder("select t.id_tabel from tabel t where t.id_sotrudnik=@ID_SOTRUDNIK and t.dategraph=@MONTH1 ");
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr) && fdr != null)
                {
                    while (fdr.Read())
                    {
                        int.TryParse(fdr["ID_TABEL"].ToString(), out id_T);
                    }
                }
            }
            catch
            {
                MessageBox.Show("При пошуку табеля виникла помилка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return id_T;
        }

        #endregion
    }
}
