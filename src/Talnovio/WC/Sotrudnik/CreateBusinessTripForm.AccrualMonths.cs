/*
 * Fills the earnings rows of the business trip form with an employee's monthly accruals so that an
 * average can be taken over them. Leaving the trip start box proposes a window start that lies as
 * many months back as the form has rows. The load button then clears the rows, reads the
 * employee's work dates, labels each row with a consecutive month from the window start, queries
 * the accruals for exactly that many months and hands each monthly sum to setValues, with a
 * holidays list carried from call to call. Rows are found by their control names inside nakGBox,
 * so the name prefix plus row number ties them together. Each database helper opens its own
 * connection, closes it in finally, and shows a message box instead of throwing on failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.WC.Businesstrip;
using Talnovio.WageCalculator;
using Talnovio.SystemFunctions;

namespace Talnovio.WC.Sotrudnik
{
    public partial class CreateBusinessTripForm : ForOneTableViewFilterBaseForm
    {
        #region Поля класса

        private System.ComponentModel.IContainer components = null;
        private string ID_SOTRUDNIK;
        private DataModel masterDataModel;
        private BTReport report;
        /// <summary>
        /// Rebuilt by recalcSumBTFromMonth: one entry per month of the trip.
        /// </summary>
        private List<SumBTFromMonth> BTMonth;

        #endregion

        #region Конструкторы

        /// <summary>
        /// The parameterless constructor only builds the controls; BTMonth, ID_SOTRUDNIK and
        /// masterDataModel stay unset, so the load and calculation paths need the other
        /// constructor.
        /// </summary>
        public CreateBusinessTripForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Розрахунок відрядження по співробітнику.
        /// </summary>
        /// <param name="masterDataModel">модель сотрудника (с зависимой моделью TABEL)</param>
        /// <param name="fdm">фильтр</param>
        /// <param name="mcs">координатор</param>
        /// <param name="aSys">система авторизации</param>
        /// <param name="id_sotrudnik">id сотрудника</param>
        public CreateBusinessTripForm(DataModel masterDataModel, FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_sotrudnik)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;

            this.masterDataModel = masterDataModel;
            this.ID_SOTRUDNIK = id_sotrudnik;
            this.BTMonth = new List<SumBTFromMonth>();
            // The rows are reset here so they show 0,00, 1,00 and 0 before any load.
            setNullForNakGbox();
        }

        #endregion

        /// <summary>
        /// Looks only at the direct children of Owner. Returns null when no name matches.
        /// </summary>
        private Control FindControl(Control Owner, string ControlName)
        {
            // Controls nested deeper, for example in a panel inside nakGBox, are not searched, and
            // callers skip a null result silently, so a renamed or moved box just stops being
            // filled.
            for (int i = 0; i <= Owner.Controls.Count - 1; i++)
            {
                if (Owner.Controls[i].Name == ControlName)
                    return Owner.Controls[i];
            }
            return null;
        }

        /// <summary>
        /// Resets the earnings rows: 0,00 earnings, factor 1,00 and 0 days.
        /// </summary>
        private void setNullForNakGbox()
        {
            // The loop always tries twelve rows; rows the form lacks come back null and are passed
            // over, so a form with fewer rows works unchanged.
            for (int i = 1; i <= 12; i++)
            {
                Control c = FindControl(nakGBox, "sumnak" + i.ToString() + "TxtBox");
                if (c != null) c.Text = "0,00";
                c = FindControl(nakGBox, "k" + i.ToString() + "TxtBox");
                if (c != null) c.Text = "1,00";
                c = FindControl(nakGBox, "day" + i.ToString() + "TxtBox");
                if (c != null) c.Text = "0";
            }
        }

        /// <summary>
        /// Number of earnings rows on the form (months the average is taken over).
        /// </summary>
        private int getCountMonthNak()
        {
            // Counting stops at the first missing month box, so month1 to month6 present with
            // month7 absent gives 6 even if month8 exists; no rows gives 0, which puts the window
            // start at the trip's own month.
            int count = 0;
            while (FindControl(nakGBox, "month" + (count + 1).ToString() + "DTxtBox") != null) count++;
            return count;
        }

        /// <summary>
        /// Proposes as the start of the earnings window the first day of the month that lies as
        /// many months before the trip's start month as the form has earnings rows.
        /// </summary>
        private void setDateForViborNak()
        {
            // With an empty start box the current date is used as the trip start.
            DateTime dateBegin = DateTime.Now;
            if (!string.IsNullOrEmpty(dataBeginDTxtBox.TextValue))
            {
                DateTime.TryParse(dataBeginDTxtBox.TextValue, out dateBegin);
            }
            // Example: a trip starting mid-March with 12 rows gives the 1st of March one year
            // earlier, so the window covers the twelve full months before the trip month.
            monthForViborDTxtBox.TextValue = new DateTime(dateBegin.Year, dateBegin.Month, 1).AddMonths(-getCountMonthNak()).ToShortDateString();
        }

        private void dataBeginDTxtBox_Leave(object sender, EventArgs e)
        {
            // Runs each time the start box loses focus, so it overwrites any window start typed
            // earlier.
            setDateForViborNak();
        }

        /// <summary>
        /// Labels the earnings rows with consecutive months from the chosen month and returns it.
        /// </summary>
        private void setDateFromMohthsForMonthViborka(out DateTime dateBeginNak)
        {
            DateTime dateBegin = DateTime.Now;
            if (!string.IsNullOrEmpty(monthForViborDTxtBox.TextValue))
            {
                DateTime.TryParse(monthForViborDTxtBox.TextValue, out dateBegin);
            }
            // Truncating to the 1st makes the row labels and the query bounds whole months,
            // whatever day was typed.
            dateBegin = new DateTime(dateBegin.Year, dateBegin.Month, 1);
            dateBeginNak = dateBegin;
            for (int i = 0; i < 12; i++)
            {
                Control c = FindControl(nakGBox, "month" + (i + 1).ToString() + "DTxtBox");
                // Row i gets the window start plus i-1 months; the cast assumes every monthN box
                // is a DateTextBox.
                if (c != null) ((DateTextBox.DateTextBox)c).TextValue = dateBegin.AddMonths(i).ToShortDateString();
            }
        }

        /// <summary>
        /// Loads the employee's accruals for the months of the earnings rows and fills the rows.
        /// </summary>
        private void getDataFromJournalnakBtn_Click(object sender, EventArgs e)
        {
            // Clearing first means a month with no accruals keeps the defaults instead of the
            // previous load's figures; the clear also stays in effect when the check below stops
            // the load.
            setNullForNakGbox();
            if (string.IsNullOrEmpty(monthForViborDTxtBox.TextValue))
            {
                MessageBox.Show("Не зазначений місяць з якого здійснити вибірку для розрахунку!");
                return;
            }
            DateTime beginDateWork, endDateWork;
            // Work dates stay MinValue when the employee row has none; they are handed unchanged
            // to setValues.
            getDateBeginEndWorkFromSotrudnik(ID_SOTRUDNIK, out beginDateWork, out endDateWork);
            DateTime dateBeginNak;
            // dateBeginNak is produced here, so the labels and the query start always come from
            // the same normalized month.
            setDateFromMohthsForMonthViborka(out dateBeginNak);
            List<SumNak> sumNak;
            // The end is exclusive: start plus the row count, so 12 rows starting in March query
            // March through the following February.
            getNak(ID_SOTRUDNIK, dateBeginNak, dateBeginNak.AddMonths(getCountMonthNak()), out sumNak);
            List<DateTime> holidays = new List<DateTime>();
            foreach (SumNak s in sumNak)
            {
                // The list returned by one call is passed into the next, so it carries across the
                // months in the date order getNak returns.
                holidays = setValues(beginDateWork, endDateWork, holidays, s);
            }
        }

        /// <summary>
        /// Accruals of the employee per month (DATEU) for SNU that take part in the average
        /// (vacationcalc=1), from beginDate up to, not including, endDate.
        /// </summary>
        private void getNak(string ID_SOTR, DateTime beginDate, DateTime endDate, out List<SumNak> sumNak)
        {
            // The list is created before the query, so callers get an empty list, not null, when
            // nothing matches or the query fails.
            sumNak = new List<SumNak>();
            ParamValues pvis = new ParamValues();
            pvis.Add("ID_SOTRUDNIK", new ParamValueInfo("INTEGER", 0, ID_SOTR));
            pvis.Add("BEGINDATE", new ParamValueInfo("DATE", 0, beginDate.ToShortDateString()));
            pvis.Add("ENDDATE", new ParamValueInfo("DATE", 0, endDate.ToShortDateString()));
            ArrayList conns = new ArrayList();
            FbConnection conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            // Only rows with codesnu above 2000, an SNU marked vacationcalc=1 and DATEU inside the
            // half-open window count; sums are grouped per DATEU and ordered by it.
            StringBuilder sb = new StringBuilder("select jczp1.dateu, sum(jczp1.s) as sum_s " +
                                                 " from journalnak jczp1 " +
                                                 " left join snu sn on sn.id_snu = jczp1.id_snu " +
                                                 " where jczp1.codesnu > 2000 " +
                                                 " and jczp1.id_sotrudnik = @ID_SOTRUDNIK " +
                                                 " and jczp1.dateu>=@BEGINDATE " +
                                                 " and jczp1.dateu<@ENDDATE " +
                                                 " and sn.vacationcalc=1 " +
                                                 " group by jczp1.dateu order by jczp1.dateu ");
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr) && fdr != null)
                {
                    while (fdr.Read())
                    {
                        SumNak sn = new SumNak();
                        DateTime.TryParse(fdr["DATEU"].ToString(), out sn.month);
                        // Grouping is on the exact DATEU, so two dates within one month give two
                        // records with the same month after this truncation.
                        sn.month = new DateTime(sn.month.Year, sn.month.Month, 1);
                        double.TryParse(fdr["SUM_S"].ToString(), out sn.sumNak);
                        // The record starts with sum equal to the raw accrual, factor 1 and no
                        // days, matching the defaults setNullForNakGbox writes.
                        sn.sum = sn.sumNak;
                        sn.k = 1.000;
                        sn.countDay = 0;
                        sumNak.Add(sn);
                    }
                }
            }
            catch
            {
                // Any exception ends reading; records already added are kept and returned.
                MessageBox.Show("При виконанні вибірки по нарахуванням виникла помилка!");
            }
            finally
            {
                // Runs on success and failure; clearing the pool as well means each helper starts
                // from a fresh physical connection.
                conn.Close();
                FbConnection.ClearPool(conn);
            }
        }

        /// <summary>
        /// Dates of work start and end of the employee; MinValue when empty.
        /// </summary>
        private void getDateBeginEndWorkFromSotrudnik(string ID_SOTR, out DateTime beginDateWork, out DateTime endDateWork)
        {
            // Both outputs start at MinValue; a NULL date reads as an empty string, fails TryParse
            // and leaves MinValue in place.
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
                    // If several rows came back, the last row's dates would win.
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
        /// Working days (type 0) or working hours (type 1) of the month by the employee's schedule.
        /// </summary>
        private double getDaysOrHoursFromWorkForMonth(DateTime month, int type)
        {
            // Each schedule entry is read as a number, and empty, non-numeric, zero or negative
            // entries are skipped. Example: entries 8, 8, 0 and an empty one give 2 for type 0 and
            // 16 for type 1; any type other than 0 sums hours.
            double res = 0;
            foreach (string day in getGraphFromMonth(month, ID_SOTRUDNIK))
            {
                double h;
                if (double.TryParse(day, out h) && h > 0)
                {
                    res += (type == 0) ? 1 : h;
                }
            }
            return res;
        }

        /// <summary>
        /// Holidays (HOLIDAYSDET) of the month that holds dateTime.
        /// </summary>
        private List<DateTime> getHolidaysFromMonth(DateTime dateTime)
        {
            List<DateTime> holidays = new List<DateTime>();
            // Bounds are the 1st and the last day of dateTime's month, both inclusive; a date in a
            // 30-day month gives the 1st through the 30th.
            DateTime first = new DateTime(dateTime.Year, dateTime.Month, 1);
            ParamValues pvis = new ParamValues();
            pvis.Add("BDATE", new ParamValueInfo("DATE", 0, first.ToShortDateString()));
            pvis.Add("EDATE", new ParamValueInfo("DATE", 0, first.AddMonths(1).AddDays(-1).ToShortDateString()));
            ArrayList conns = new ArrayList();
            FbConnection conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref conns);
            StringBuilder sb = new StringBuilder("select hd.dateholidays from holidaysdet hd where hd.dateholidays>=@BDATE and hd.dateholidays<=@EDATE order by hd.dateholidays");
            try
            {
                FbDataReader fdr;
                if (DataModel.configReaderForSelect(conn, sb.ToString(), ref pvis, out fdr) && fdr != null)
                {
                    while (fdr.Read())
                    {
                        DateTime d;
                        if (DateTime.TryParse(fdr["DATEHOLIDAYS"].ToString(), out d)) holidays.Add(d);
                    }
                }
            }
            catch
            {
                MessageBox.Show("При отриманні святкових днів виникла помилка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            // The list is empty when the month has no holidays or the query fails.
            return holidays;
        }

        /// <summary>
        /// First CURDATECALCZP value as text, or "0" with a warning when the table is empty.
        /// </summary>
        private string getCurDateCalZP()
        {
            // "0" marks that nothing was found; a stored value that itself reads "0" triggers the
            // same warning.
            string curDateCalcZP = "0";
            DataModel dm = getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
            dm = getDataModelWithFilterModelForTable("CURDATECALCZP", ref fm);
            DataSet ds = dm.getDataSource();
            DataRow[] drs = ds.Tables["CURDATECALCZP"].Select();
            for (int i = 0; i < drs.Length; i++)
            {
                // Only the first row is read, because the loop breaks right after it; a NULL value
                // becomes an empty string and is returned without the warning.
                curDateCalcZP = (drs[i]["DCURDATECALCZP"]).ToString();
                break;
            }
            if (curDateCalcZP == "0")
            {
                MessageBox.Show("Відсутня інформація по поточній даті розрахунку ЗП");
            }
            return curDateCalcZP;
        }
    }

    /// <summary>
    /// Per-month record of business trip figures; bd and ed bound the period and countHolidayDays
    /// starts at zero until set.
    /// </summary>
    class SumBTFromMonth
    {
        public DateTime month;
        public double sum;
        public double days;
        public string type;
        public double wh;

        public DateTime bd;
        public DateTime ed;
        public double countHolidayDays = 0;
    }
}
