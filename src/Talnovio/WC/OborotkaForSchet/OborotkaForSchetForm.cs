/*
 * Builds a turnover statement for one account that the user enters, over a date period, and shows
 * it in a grid. It also binds the same period and account into a filter model for a printed
 * report. When OK is clicked, the form queries the balance postings: first the correspondent
 * accounts on each side, then each correspondent's turnovers with the entered account, then the
 * opening saldo at the period start. The row and column counts come from those lists. An empty
 * string table is created, filled either by date or by position depending on a check box, and
 * passed to gridForm. Each query helper opens its own Firebird connection, closes it in finally,
 * and shows a message box on failure instead of throwing, so callers continue with whatever was
 * read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using OborotkaForSchetReport = Talnovio.WC.Reports.BalanceOborotkaDet.BalanceOborotkaDetReport;
using OborotkaForSchetFilterModel = Talnovio.WC.Reports.BalanceOborotkaDet.BalanceOborotkaDetFilterModel;




namespace Talnovio.WC.OborotkaForSchet
{
    /// <summary>
    /// Filter window built on the shared one-table filter base, which supplies filterModel,
    /// managerCoordination, the button panels and the data-model helpers used here.
    /// </summary>
    public class OborotkaForSchetForm : ForOneTableViewFilterBaseForm
    {

        /// <summary>
        /// Report key matched by createWindow; doReportWork passes the same text as a literal when
        /// it looks up the report file.
        /// </summary>
        public static string REPORTNAME = "REPORT_OBOROTKASCHET";

        #region Components
        /// <summary>
        /// Recreated on every doReportWork call from the current filter model.
        /// </summary>
        private OborotkaForSchetReport report;


        /// <summary>
        /// Created in the designer container and passed to the report in doReportWork together with
        /// reportDataSet.
        /// </summary>
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private DataSet reportDataSet;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private GroupBox groupBox;
        /// <summary>
        /// Account number typed by the user. Its text is sent unchanged as the account parameter of
        /// every query and is left out of the correspondent list.
        /// </summary>
        private TextBox schetTxtBox;
        private Label schetLbl;
        private GroupBox groupFromPeriodDate;
        private DateTextBox.DateTextBox endperiodDTxtBox;
        private Label endperiodLbl;
        private DateTextBox.DateTextBox beginperiodDTxtBox;
        private Label beginperiodLbl;
        /// <summary>
        /// Checked: turnovers are summed per date and each row is a date. Unchecked: single
        /// postings are read and placed row by row without dates.
        /// </summary>
        private CheckBox isOborotFromDateChBox;
        /// <summary>
        /// Read only by fillDataToTable; when checked, each date row gets a running closing saldo
        /// in the last column.
        /// </summary>
        private CheckBox isCalcSaldoForDayChBox;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns reportManager and fileReportSlot1, before
        /// the base form does its own cleanup.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
        	if(disposing && components != null)
        	{
        		components.Dispose();
        	}
        	base.Dispose(disposing);
        }
        

        #region before window show
        /// <summary>
        /// Builds only the controls; unlike the other constructor, it sets no filter model, dates
        /// or default account.
        /// </summary>
        public OborotkaForSchetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Factory keyed by report name. For REPORTNAME it pairs a new report filter model with a
        /// new form; for any other name it returns null and creates nothing.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == OborotkaForSchetForm.REPORTNAME)
            {
                FilterModel filterModel = null;

                filterModel = new OborotkaForSchetFilterModel();

                return new OborotkaForSchetForm(filterModel, param.managerCoordination, param.autorisationSys);
            }
            else return null;
        }


        /// <summary>
        /// Sets the default period from the balance's current date and puts "*" in the account box,
        /// so getCurDateBalance's query runs before the form is shown.
        /// </summary>
        public OborotkaForSchetForm(FilterModel fdm, IManagerCoordinationSystem mcs, ManagerAutorisation.AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
        	InitializeComponent();
        	
        	this.formManager = new FormManager(this);
        	
            this.isOkBtnClicked = true;

            DateTime curDateBD;
            // If no stored date exists, getCurDateBalance returns "0", TryParse fails and
            // curDateBD stays DateTime.MinValue, so both fields show a date in year 1.
            DateTime.TryParse(getCurDateBalance(), out curDateBD);
            beginperiodDTxtBox.TextValue = curDateBD.ToShortDateString();
            // The period ends one month later, less a day: a balance date on the 1st gives the
            // last day of that month, and one on the 15th gives the 14th of the next month.
            endperiodDTxtBox.TextValue = curDateBD.AddMonths(1).AddDays(-1).ToShortDateString();

            schetTxtBox.Text = "*";
        }

        private string getCurDateBalance()
        {
            // "0" marks that no row was found and also triggers the warning below. The first data
            // model is fetched only to create an empty filter model for the second call.
            string curDateBalance = "0";
            DataModel dm = getEmptyDataModelForTable("CURDATEBALANCE");
            FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
            dm = getDataModelWithFilterModelForTable("CURDATEBALANCE", ref fm);

            DataSet ds = dm.getDataSource();
            DataRow dtr;
            // Select() with no filter returns every row; the loop takes the first row and breaks,
            // so any further rows are ignored.
            foreach (DataRow dr in ds.Tables["CURDATEBALANCE"].Select())
            {
            	dtr = dr;
                curDateBalance = dtr["DCURDATEBALANCE"].ToString();
                break;
            }
            if (curDateBalance == "0")
                MessageBox.Show("Отсутсутствует категория информация по текущей дате Баланса");

            return curDateBalance;
        }

        #endregion

        #region button 'Отчет'
        /// <summary>
        /// Produces the on-screen statement in a fixed order: correspondent lists, turnovers, table
        /// size, opening saldo, table fill and grid display. Each step sizes or indexes from the
        /// one before it.
        /// </summary>
        void okBtn_Click(object sender, EventArgs e)
        {
            List<Schet> schetListForOborot = new List<Schet>();
            // Type 2 collects the accounts on the id_schetkr side of postings that touch the
            // entered account; these become the first column group.
            getListSchetForOborot(ref schetListForOborot, 2);
            int countKreditColums = schetListForOborot.Count;

            // The same list is appended to, not cleared, so the type 1 accounts (id_schetdb side)
            // follow the first group and their count is the growth. Example: 3 accounts after the
            // first call and 5 afterwards give countKreditColums 3 and countDebitColums 2.
            getListSchetForOborot(ref schetListForOborot, 1);
            int countDebitColums = schetListForOborot.Count - countKreditColums;

            List<OborotSchet> oborotSchet = new List<OborotSchet>();
            List<Day> days = new List<Day>();

            if (isOborotFromDateChBox.Checked)
            {
                //Дебетовые обороты
                getDataOborotForListSchets(ref schetListForOborot, ref oborotSchet, schetTxtBox.Text, 1);
            }
            else
            {
                //Кредитовые обороты
                getDataOborotForListSchets(ref schetListForOborot, ref oborotSchet, schetTxtBox.Text, 2);
            }

            int countColums = 0;
            int countRows = 0;
            if (isOborotFromDateChBox.Checked)
                getSizeOborotka(ref oborotSchet, out countColums, out countRows, ref days, 1);
            else
                getSizeOborotka(ref oborotSchet, out countColums, out countRows, ref days, 2);                

            // Adds a header row at index 0 and a totals row at the end.
            countRows += 2;
            // Adds five fixed columns: 0 for labels or dates, 1 for the opening saldo, a total
            // after each account group, and the closing saldo last. With 3 and 2 accounts there
            // are 10 columns: accounts 2–4, total 5, accounts 6–7, total 8, saldo 9.
            countColums += 5;

            DateTime dateBegin;
            DateTime.TryParse(beginperiodDTxtBox.TextValue, out dateBegin);

            double sumSaldo = 0.0;
            // Opening saldo of the entered account on the first day of the period; the fill
            // methods write it into column 1 of the totals row and base the closing saldo on it.
            sumSaldo = getSumSaldo(schetTxtBox.Text, dateBegin);

            //выводим данные
            System.Data.DataTable generalTable = GetTable(countColums, countRows);
            // Both fill methods lay out the headers the same way; they differ only in how
            // turnovers are assigned to rows.
            if (isOborotFromDateChBox.Checked) //обороты разделены по Дням
                fillDataToTable(ref generalTable, ref oborotSchet, ref days, countKreditColums, countDebitColums, sumSaldo);
            else
                fillDataToTableWithoutDays(ref generalTable, ref oborotSchet, ref days, countKreditColums, countDebitColums, sumSaldo);

            // The table is wrapped in a new data set because gridForm takes a data set by
            // reference, along with the sizes and a caption built from the account and period
            // text.
            System.Data.DataSet dataSet = new System.Data.DataSet();
            dataSet.Tables.Add(generalTable);
            gridForm gridF = new gridForm(ref dataSet, countRows, countColums, "Оборотная ведомость по счету " + schetTxtBox.Text + " за период с " + beginperiodDTxtBox.TextValue + " по " + endperiodDTxtBox.TextValue);
            gridF.ShowDialog();
        }

        #region выводим данные в таблицу без дней
        /// <summary>
        /// Used when turnovers were read per posting. Rows carry no dates: row i of each account
        /// column holds that account's i-th posting in date order, so one row can hold postings
        /// from different dates. Row totals and the closing saldo follow the same layout as
        /// fillDataToTable, without the per-day saldo.
        /// </summary>
        void fillDataToTableWithoutDays(ref System.Data.DataTable table, ref List<OborotSchet> oborotSchet, ref List<Day> days, int countKreditColums, int countDebitColums, double beginSaldo)
        {
            // With no first-group accounts, column 2 is kept for the first-group total, so the
            // second group starts at 3; otherwise accounts start at 2.
            int nColum = countKreditColums == 0 ? 3 : 2;
            bool kreditExists = false;
            bool debitExists = false;
            int nKreditColum = 0;

            // oborotSchet lists the first-group accounts before the second-group ones, in the
            // order of the correspondent list, so the position counter alone decides the group.
            // Each account's column is saved in os.nColum for the value pass below.
            foreach (OborotSchet os in oborotSchet)
            {
                if (nColum <= countKreditColums + 1)
                {
                    kreditExists = true;
                    table.Rows[0][nColum] = os.schet.name;
                    os.nColum = nColum;
                    nColum++;

                    // True right after the last first-group account, when nColum equals
                    // countKreditColums + 2; that column is reserved for the first-group total.
                    if (nColum - countKreditColums == 2)
                    {
                        nKreditColum = nColum;
                        table.Rows[0][nColum] = "Усього Дебет";
                        nColum++;
                    }
                }
                else if (nColum - countKreditColums > 2 && nColum <= countKreditColums + countDebitColums + 2)
                {
                    debitExists = true;
                    table.Rows[0][nColum] = os.schet.name;
                    os.nColum = nColum;
                    nColum++;
                    if (nColum - (countKreditColums + countDebitColums) == 3)
                    {
                        table.Rows[0][nColum] = "Усього Кредит";
                        nColum++;
                    }
                }
            }


            // The loop places a total label only after an account of its own group, so empty
            // groups get their labels here. With no accounts at all the table has five columns,
            // and the label at 4 is later replaced by the closing saldo label.
            if ((kreditExists || debitExists) == false)
            {
                table.Rows[0][3] = "Усього Дебет";//debit
                table.Rows[0][4] = "Усього Кредит";//credit
            }
            else
            {
                // With no first-group accounts, column 2 was skipped by the start index and takes
                // the first-group total label.
                if (!kreditExists)
                    table.Rows[0][2] = "Усього Дебет";//debit
                // With no second-group accounts, the second-group total sits right after the
                // first-group total, at countKreditColums + 3.
                if (!debitExists)
                {
                    if (kreditExists)
                        table.Rows[0][nKreditColum + 1] = "Усього Кредит";
                }
            }

            table.Rows[table.Rows.Count - 1][0] = "Усього";
            table.Rows[0][1] = "Сальдо";
            // The closing saldo label goes in the last column, countKreditColums +
            // countDebitColums + 4.
            table.Rows[0][countKreditColums + countDebitColums + 4] = "Сальдо";

            DateTime dateBegin;
            DateTime dateEnd;
            DateTime.TryParse(beginperiodDTxtBox.TextValue, out dateBegin);
            DateTime.TryParse(endperiodDTxtBox.TextValue, out dateEnd);

            foreach (OborotSchet os in oborotSchet)
            {
                // sumOborot is reset before summing, so it holds only this account's total over
                // its own postings.
                os.sumOborot = 0;
                int rowIndex = 1;
                foreach (DayOborot day in os.dayOborot)
                {
                    table.Rows[rowIndex][os.nColum] = day.sumValue.ToString("0.00");
                    os.sumOborot += day.sumValue;
                    rowIndex++;
                }
                table.Rows[table.Rows.Count - 1][os.nColum] = os.sumOborot.ToString("0.00");
            }

            double sumKreditOb = 0;
            double sumDebitOb = 0;

            // Skips the header row and the totals row. Cells left empty by GetTable fail to parse
            // and count as 0.
            for (int i = 1; i < table.Rows.Count - 1; i++)
            {

                double kreditOb = 0;
                for (int j = 2; j < countKreditColums + 2; j++)
                {
                    double oborot = 0.0;
                    double.TryParse(table.Rows[i][j].ToString(), out oborot);
                    kreditOb += oborot;
                }

                // A zero row sum leaves the cell empty instead of writing 0.00.
                if (kreditOb != 0)
                    table.Rows[i][countKreditColums + 2] = kreditOb.ToString("0.00");
                sumKreditOb += kreditOb;

                double debitOb = 0;
                for (int j = 3 + countKreditColums; j < countKreditColums + countDebitColums + 3; j++)
                {
                    double oborot = 0.0;
                    double.TryParse(table.Rows[i][j].ToString(), out oborot);
                    debitOb += oborot;
                }

                if (debitOb != 0)
                    table.Rows[i][countKreditColums + countDebitColums + 3] = debitOb.ToString("0.00");

                sumDebitOb += debitOb;
            }

            if (sumKreditOb != 0)
                table.Rows[table.Rows.Count - 1][countKreditColums + 2] = sumKreditOb.ToString("0.00");
            if (sumDebitOb != 0)
                table.Rows[table.Rows.Count - 1][countKreditColums + countDebitColums + 3] = sumDebitOb.ToString("0.00");

            // Closing saldo = opening + first-group total − second-group total; for example,
            // 100.00 + 40.00 − 15.00 gives 125.00.
            double sum = beginSaldo + sumKreditOb - sumDebitOb;

            table.Rows[table.Rows.Count - 1][1] = beginSaldo.ToString("0.00");//saldo
            table.Rows[table.Rows.Count - 1][table.Columns.Count - 1] = sum.ToString("0.00"); //saldo
        }

        /// <summary>
        /// On the 1st of a month, the opening saldo is the stored month saldo. On any other day,
        /// the month-start saldo is moved forward by the postings from the 1st up to the day before
        /// datesaldo; for the 15th, turnovers cover the 1st to the 14th.
        /// </summary>
        private double getSumSaldo(string nameschet, DateTime datesaldo)
        {
            double resultSum = 0;
            if (datesaldo.Day == 1)
            {
                resultSum = getSaldoForBeginMonth(nameschet, datesaldo);
            }
            else
            {
                DateTime dateBeginMonth;
                // The month-start date is built as day.month.year text and parsed with the current
                // culture; if parsing fails, dateBeginMonth stays DateTime.MinValue.
                DateTime.TryParse("01." + datesaldo.Month.ToString("00") + "." + datesaldo.Year.ToString(), out dateBeginMonth);

                double sumSaldoBeginMonth = getSaldoForBeginMonth(nameschet, dateBeginMonth);
                // Type 1 sums postings with the account on the id_schetkr side and type 2 those on
                // the id_schetdb side, so id_schetdb turnover is added and id_schetkr turnover
                // subtracted, matching SUMD − SUMK in getSaldoForBeginMonth.
                double sumDebitOb = getPeriodOborotFromSchet(nameschet, dateBeginMonth, datesaldo, 1);
                double sumKreditOb = getPeriodOborotFromSchet(nameschet, dateBeginMonth, datesaldo, 2);

                resultSum = sumSaldoBeginMonth + sumKreditOb - sumDebitOb;
            }
            return resultSum;
        }

        /// <summary>
        /// ENDDATE is the day before datesaldo, so postings on the saldo date itself are excluded.
        /// A SUM over no rows gives NULL, which reads as an empty string and leaves sum at 0.
        /// </summary>
        private double getPeriodOborotFromSchet(string nameschet, DateTime beginDateSaldo, DateTime datesaldo, int typeOborot)
        {
            double sum = 0;

            ParamValues paramValues = new ParamValues();
            paramValues.Add("BEGINDATE", new ParamValueInfo("DATE", 0, beginDateSaldo.ToShortDateString()));
            paramValues.Add("ENDDATE", new ParamValueInfo("DATE", 0, datesaldo.AddDays(-1).ToShortDateString()));
            paramValues.Add("NSCHET", new ParamValueInfo("VARCHAR", 10, nameschet));

            System.Collections.ArrayList dsList = new System.Collections.ArrayList();
            FbConnection dbConnection = new FbConnection();
            // Each helper takes a fresh connection from the connection manager and closes it and
            // clears its pool in finally, so no connection outlives the call.
            dbConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref dsList);

            StringBuilder sqlSent = new StringBuilder();
            sqlSent = getSqlForGetOborotPeriodSchet(typeOborot);

            try
            {
                FbDataReader dataReader;
                if (DataModel.configReaderForSelect(dbConnection,
                                                    sqlSent.ToString(),
                                                    ref paramValues,
                                                    out dataReader)
                   )
                {
                    if (dataReader != null)
                    {
                        // The aggregate returns one row; if several rows were read, the loop would
                        // keep the last value.
                        while (dataReader.Read())
                        {
                            double sumValue = 0;
                            double.TryParse(dataReader["SUMVALUE"].ToString(), out sumValue);
                            sum = sumValue;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                dbConnection.Close();
                FbConnection.ClearPool(dbConnection);
            }
            return sum;
        }

        private StringBuilder getSqlForGetOborotPeriodSchet(int typeOborot)
        {
            StringBuilder sqlSent = new StringBuilder();
            // Both branches sum balance.sumvalue over the date range for one account name. They
            // differ only in which hosoperations column the sk alias joins on: id_schetkr for type
            // 1, id_schetdb otherwise.
            if (typeOborot == 1)
            {
                //дебет
                sqlSent.Append(" select sum(b.sumvalue) as SUMVALUE from balance b ");
                sqlSent.Append(" left join hosoperations h on h.id_hosoperations=b.id_hozoperation ");
                sqlSent.Append(" left join schet sd on sd.id_schet=h.id_schetdb left join schet sk on sk.id_schet=h.id_schetkr ");
                sqlSent.Append(" where (b.datebalance>=@BEGINDATE and b.datebalance<=@ENDDATE) and (sk.nameschet=@NSCHET ) ");
            }
            else
            {
                //кредит
                sqlSent.Append(" select sum(b.sumvalue) as SUMVALUE from balance b ");
                sqlSent.Append(" left join hosoperations h on h.id_hosoperations=b.id_hozoperation ");
                sqlSent.Append(" left join schet sd on sd.id_schet=h.id_schetdb left join schet sk on sk.id_schet=h.id_schetdb ");
                sqlSent.Append(" where (b.datebalance>=@BEGINDATE and b.datebalance<=@ENDDATE) and (sk.nameschet=@NSCHET ) ");
            }
            return sqlSent;
        }

        /// <summary>
        /// 1 день месяца
        /// </summary>
        private double getSaldoForBeginMonth(string nameschet, DateTime datesaldo)
        {
            // Reads the stored saldo for the account on exactly datesaldo and returns the debit
            // sum minus the credit sum. With no balancesaldo row for that date both sums are NULL
            // and the result is 0.
            double resultSumSaldo = 0;

            ParamValues paramValues = new ParamValues();
            paramValues.Add("DATESALDO", new ParamValueInfo("DATE", 0, datesaldo.ToShortDateString()));
            paramValues.Add("NSCHET", new ParamValueInfo("VARCHAR", 10, nameschet));

            System.Collections.ArrayList dsList = new System.Collections.ArrayList();
            FbConnection dbConnection = new FbConnection();
            dbConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref dsList);

            StringBuilder sqlSent = new StringBuilder();
            sqlSent = getSqlForGetSaldoForMonthSchet();

            try
            {
                FbDataReader dataReader;
                if (DataModel.configReaderForSelect(dbConnection,
                                                    sqlSent.ToString(),
                                                    ref paramValues,
                                                    out dataReader)
                   )
                {
                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            double sumD = 0;
                            double sumK = 0;
                            double.TryParse(dataReader["SUMD"].ToString(), out sumD);
                            double.TryParse(dataReader["SUMK"].ToString(), out sumK);
                            resultSumSaldo = sumD - sumK;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                dbConnection.Close();
                FbConnection.ClearPool(dbConnection);
            }
            return resultSumSaldo;
        }

        private StringBuilder getSqlForGetSaldoForMonthSchet()
        {
            StringBuilder sqlSent = new StringBuilder();
            // Both sums aggregate every balancesaldo row that matches the date and account name,
            // so several rows for one account add up.
            sqlSent.Append(" select sum(bs.dtsum) as SUMD, sum(bs.ktsum)  as SUMK from balancesaldo bs ");
            sqlSent.Append(" left join schet s on s.id_schet=bs.id_schet ");
            sqlSent.Append(" where (bs.datesaldo=@DATESALDO) and (s.nameschet=@NSCHET ) ");
            return sqlSent;
        }

        /// <summary>
        /// создаем структуру таблицы для заполнения и заполняем ее данными
        /// </summary>
        void fillDataToTable(ref System.Data.DataTable table, ref List<OborotSchet> oborotSchet, ref List<Day> days, int countKreditColums, int countDebitColums, double beginSaldo)
        {
            // Used when turnovers are summed per date. Each date with any posting on the entered
            // account gets its own row, and each account column holds that date's sum in the
            // matching row.
            int nColum = countKreditColums == 0 ? 3 : 2;

            bool kreditExists = false;
            bool debitExists = false;
            int nKreditColum = 0;

            foreach (OborotSchet os in oborotSchet)
            {
                if (nColum <= countKreditColums + 1)
                {
                    kreditExists = true;
                    table.Rows[0][nColum] = os.schet.name;
                    os.nColum = nColum;
                    nColum++;

                    if (nColum - countKreditColums == 2)
                    {
                        nKreditColum = nColum;
                        table.Rows[0][nColum] = "Усього Дебет";
                        nColum++;
                    }
                }
                else if (nColum - countKreditColums > 2 && nColum <= countKreditColums + countDebitColums + 2)
                {
                    debitExists = true;
                    table.Rows[0][nColum] = os.schet.name;
                    os.nColum = nColum;
                    nColum++;
                    if (nColum - (countKreditColums + countDebitColums) == 3)
                    {
                        table.Rows[0][nColum] = "Усього Кредит";
                        nColum++;
                    }
                }
            }

            // Rows are numbered from 1 in the order of days, which getDaysFromOborot reads sorted
            // by date. nRow is stored on each Day so getNRowForDay can map a posting date to its
            // row.
            int row = 1;
            foreach (Day day in days)
            {
                table.Rows[row][0] = day.date.ToShortDateString();
                day.nRow = row;
                row++;
            }


            if ((kreditExists || debitExists) == false)
            {
                table.Rows[0][3] = "Усього Дебет";//debit
                table.Rows[0][4] = "Усього Кредит";//credit
            }
            else
            {
                if (!kreditExists)
                    table.Rows[0][2] = "Усього Дебет";//debit
                if (!debitExists)
                {
                    if (kreditExists)
                        table.Rows[0][nKreditColum + 1] = "Усього Кредит";
                }
            }

            table.Rows[table.Rows.Count - 1][0] = "Усього";
            table.Rows[0][1] = "Сальдо";
            table.Rows[0][countKreditColums + countDebitColums + 4] = "Сальдо";

            DateTime dateBegin;
            DateTime dateEnd;
            DateTime.TryParse(beginperiodDTxtBox.TextValue, out dateBegin);
            DateTime.TryParse(endperiodDTxtBox.TextValue, out dateEnd);

            DateTime date = dateBegin;
            //заполняем обороты         
            while (date <= dateEnd)
            {
                foreach (OborotSchet os in oborotSchet)
                {
                    // Resetting sumOborot for each account on every pass over the period means
                    // each pass writes the same cells and totals instead of adding to them.
                    os.sumOborot = 0;
                    foreach (DayOborot day in os.dayOborot)
                    {
                        // The per-account dates come from the same postings, range and entered
                        // account as the day list, so the lookup finds them; an absent date would
                        // give 0, the header row.
                        int nRow = getNRowForDay(day.date, ref days);
                        table.Rows[nRow][os.nColum] = day.sumValue.ToString("0.00");
                        os.sumOborot += day.sumValue;
                    }
                    table.Rows[table.Rows.Count - 1][os.nColum] = os.sumOborot.ToString("0.00");
                }
                date = date.AddDays(1);
            }


            double sumKreditOb = 0;
            double sumDebitOb = 0;

            double sumSaldoOb = beginSaldo;

            for (int i = 1; i < table.Rows.Count - 1; i++)
            {
                #region Кредит
                double kreditOb = 0;
                for (int j = 2; j < countKreditColums + 2; j++)
                {
                    double oborot = 0.0;
                    double.TryParse(table.Rows[i][j].ToString(), out oborot);
                    kreditOb += oborot;
                }
                if (kreditOb != 0)
                    table.Rows[i][countKreditColums + 2] = kreditOb.ToString("0.00");
                // sumSaldoOb accumulates first-group minus second-group turnover from row 1
                // onward. It starts at beginSaldo, so the per-day column shows the running
                // closing saldo for each day.
                sumSaldoOb += kreditOb;

                sumKreditOb += kreditOb;
                #endregion

                #region Дебет
                double sumDb = 0;
                for (int j = 3 + countKreditColums; j < countKreditColums + countDebitColums + 3; j++)
                {
                    double oborot = 0.0;
                    double.TryParse(table.Rows[i][j].ToString(), out oborot);
                    sumDb += oborot;
                }
                if (sumDb != 0)
                    table.Rows[i][countKreditColums + countDebitColums + 3] = sumDb.ToString("0.00");

                sumSaldoOb -= sumDb;

                sumDebitOb += sumDb;
                #endregion

                // Without this check box the per-day saldo cells stay empty; the totals row gets
                // the closing saldo either way.
                if (isCalcSaldoForDayChBox.Checked) //Подбивать СальдоКонец для каждого дня
                {
                    table.Rows[i][table.Columns.Count - 1] = sumSaldoOb.ToString("0.00"); //saldo
                }
            }

            if (sumKreditOb != 0)
                table.Rows[table.Rows.Count - 1][countKreditColums + 2] = sumKreditOb.ToString("0.00");
            if (sumDebitOb != 0)
                table.Rows[table.Rows.Count - 1][countKreditColums + countDebitColums + 3] = sumDebitOb.ToString("0.00");

            double sum = beginSaldo + sumKreditOb - sumDebitOb;
            //saldo
            table.Rows[table.Rows.Count - 1][1] = beginSaldo.ToString("0.00");//saldo
            table.Rows[table.Rows.Count - 1][table.Columns.Count - 1] = sum.ToString("0.00"); //saldo
        }

        /// <summary>
        /// Searches days in order for an equal date and returns its stored row, or 0 if none
        /// matches.
        /// </summary>
        private int getNRowForDay(DateTime dateTime, ref List<Day> days)
        {
            int nRow = 0;
            foreach (Day day in days)
            {
                if (day.date == dateTime)
                {
                    nRow = day.nRow;
                    break;
                }
            }
            return nRow;
        }
        #region  формируем размерность таблицы
        /// <summary>
        /// создание пустой таблицы
        /// </summary>
        public System.Data.DataTable GetTable(int countColums, int CountRows)
        {

            // Every column is typed string and every cell starts as an empty string. Rows are
            // added from one shared value array, and each Add copies those values into a new row.
            System.Data.DataTable table = new System.Data.DataTable("OBOROTKA");
            object[] row = new object[countColums];
            for (int i = 0; i < countColums; i++)
            {
                table.Columns.Add("Colums" + i.ToString(), typeof(String));
                row[i] = string.Empty;
            }

            for (int i = 0; i < CountRows; i++)
                table.Rows.Add(row);

            return table;
        }

        /// <summary>
        /// ПОлучение размерности таблицы по количеству дней и счетам
        /// </summary>
        private void getSizeOborotka(ref List<OborotSchet> oborotSchet, out int countColums, out int countRows, ref List<Day> days, int typeOborot)
        {
            // One column per correspondent account. In date mode (type 1) there is one row per
            // distinct posting date from getDaysFromOborot, which also fills days. Otherwise the
            // row count is the largest posting count of any account, because rows are positional
            // there.
            countColums = oborotSchet.Count;
            if (typeOborot == 1)
            {//дебет
                getDaysFromOborot(ref days);
                countRows = days.Count;
            }
            else
            {
                int count = 0;
                foreach (OborotSchet os in oborotSchet)
                {
                    if (count < os.dayOborot.Count)
                        count = os.dayOborot.Count;
                }
                countRows = count;
            }
        }

        /// <summary>
        /// для дебетовых оборотов
        /// </summary>
        private void getDaysFromOborot(ref List<Day> days)
        {
            // Appends to days each distinct posting date in the period where the entered account
            // is on either side, sorted by date. The raw TextValue strings are sent as the DATE
            // parameters.
            ParamValues paramValues = new ParamValues();
            paramValues.Add("BEGINDATE", new ParamValueInfo("DATE", 0, beginperiodDTxtBox.TextValue));
            paramValues.Add("ENDDATE", new ParamValueInfo("DATE", 0, endperiodDTxtBox.TextValue));
            paramValues.Add("NSCHET", new ParamValueInfo("VARCHAR", 10, schetTxtBox.Text));

            System.Collections.ArrayList dsList = new System.Collections.ArrayList();
            FbConnection dbConnection = new FbConnection();
            dbConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref dsList);

            StringBuilder sqlSent = new StringBuilder();
            sqlSent = getSqlForListDaysOborot();

            try
            {
                FbDataReader dataReader;
                if (DataModel.configReaderForSelect(dbConnection,
                                                    sqlSent.ToString(),
                                                    ref paramValues,
                                                    out dataReader)
                   )
                {
                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            Day day = new Day();
                            // A date that fails to parse is stored as DateTime.MinValue.
                            DateTime.TryParse(dataReader["DATEBALANCE"].ToString(), out day.date);
                            days.Add(day);
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                dbConnection.Close();
                FbConnection.ClearPool(dbConnection);
            }
        }

        private StringBuilder getSqlForListDaysOborot()
        {
            StringBuilder sqlSent = new StringBuilder();
            sqlSent.Append(" select distinct b.datebalance as DATEBALANCE from balance b ");
            sqlSent.Append(" left join hosoperations h on h.id_hosoperations=b.id_hozoperation ");
            sqlSent.Append(" left join schet sd on sd.id_schet=h.id_schetdb left join schet sk on sk.id_schet=h.id_schetkr ");
            sqlSent.Append(" where (b.datebalance>=@begindate and b.datebalance<=@enddate) and (sk.nameschet=@nschet or sd.nameschet=@nschet) ");
            sqlSent.Append(" order by b.datebalance ");
            return sqlSent;
        }

        /// <summary>
        /// получаем данные оборотов для счетов если type=1 дебетоые, type=2 кредитовые
        /// </summary>
        private void getDataOborotForListSchets(ref List<Schet> nameSchetListForOborot, ref List<OborotSchet> oborotSchetList, string nameSchet, int typeOborot)
        {
            // Builds one OborotSchet per correspondent, in list order, each with its own query. A
            // type 1 correspondent is the id_schetdb-side parameter with the entered account on
            // the id_schetkr side; type 2 is the reverse. Each query therefore returns only
            // postings between the pair in one direction.
            foreach (Schet schet in nameSchetListForOborot)
            {
                ParamValues paramValues = new ParamValues();
                paramValues.Add("BEGINDATE", new ParamValueInfo("DATE", 0, beginperiodDTxtBox.TextValue));
                paramValues.Add("ENDDATE", new ParamValueInfo("DATE", 0, endperiodDTxtBox.TextValue));
                if (schet.type == 1)
                {
                    paramValues.Add("NSCHETD", new ParamValueInfo("VARCHAR", 10, schet.name));
                    paramValues.Add("NSCHETK", new ParamValueInfo("VARCHAR", 10, nameSchet));
                }
                else
                {
                    paramValues.Add("NSCHETD", new ParamValueInfo("VARCHAR", 10, nameSchet));
                    paramValues.Add("NSCHETK", new ParamValueInfo("VARCHAR", 10, schet.name));
                }

                System.Collections.ArrayList dsList = new System.Collections.ArrayList();
                FbConnection dbConnection = new FbConnection();
                dbConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref dsList);

                StringBuilder sqlSent = new StringBuilder();
                // Type 1 uses the grouped per-date query; any other type uses the per-posting
                // query with the kekv fields.
                if (typeOborot == 1)
                    sqlSent = getSqlForOborotSchet();
                else
                    sqlSent = getSqlForOborotSchet2();

                List<DayOborot> dayOborotList = new List<DayOborot>();

                try
                {
                    FbDataReader dataReader;
                    if (DataModel.configReaderForSelect(dbConnection,
                                                        sqlSent.ToString(),
                                                        ref paramValues,
                                                        out dataReader)
                       )
                    {
                        if (dataReader != null)
                        {
                            while (dataReader.Read())
                            {
                                DayOborot day = new DayOborot();
                                DateTime.TryParse(dataReader["DATEBALANCE"].ToString(), out day.date);
                                double.TryParse(dataReader["SUMVALUE"].ToString(), out day.sumValue);
                                // Only the per-posting query selects CODEKEKV and NKEKVDET, so
                                // they are read only in that mode.
                                if (typeOborot == 2)
                                {
                                    day.codekekv = dataReader["CODEKEKV"].ToString();
                                    day.nkekvdet = dataReader["NKEKVDET"].ToString();
                                }
                                dayOborotList.Add(day);
                            }
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("При выполнении возникла ошибка.");
                }
                finally
                {
                    dbConnection.Close();
                    FbConnection.ClearPool(dbConnection);
                }

                // An OborotSchet is added even when the query failed or returned nothing, so the
                // list count always equals the correspondent count used to size the columns.
                OborotSchet os = new OborotSchet();
                os.dayOborot = dayOborotList;
                os.schet = schet;
                oborotSchetList.Add(os);
            }
        }

        /// <summary>
        /// Returns individual postings for one pair, ordered by date, with codekekv and nkekvdet
        /// joined from kekv and kekvdet.
        /// </summary>
        private StringBuilder getSqlForOborotSchet2()
        {
            StringBuilder sqlSent = new StringBuilder();
            sqlSent.Append(" select b.datebalance, b.sumvalue  as sumvalue, k.codekekv, kd.nkekvdet from balance b ");
            sqlSent.Append(" left join hosoperations h on h.id_hosoperations=b.id_hozoperation ");
            sqlSent.Append(" left join schet sd on sd.id_schet=h.id_schetdb left join schet sk on sk.id_schet=h.id_schetkr ");
            sqlSent.Append(" left join kekv k on k.id_kekv=b.id_kekv left join kekvdet kd on kd.id_kekvdet = b.id_kekvdet ");
            sqlSent.Append(" where (b.datebalance>=@begindate and b.datebalance<=@enddate) ");
            sqlSent.Append(" and (sk.nameschet=@nschetk and sd.nameschet=@nschetd) order by b.datebalance ");
            return sqlSent;
        }

        /// <summary>
        /// Returns one row per date with the summed amount for the pair, ordered by date, which
        /// date mode places into the date rows.
        /// </summary>
        private StringBuilder getSqlForOborotSchet()
        {
            StringBuilder sqlSent = new StringBuilder();
            sqlSent.Append(" select b.datebalance, sum(b.sumvalue) as sumvalue from balance b ");
            sqlSent.Append(" left join hosoperations h on h.id_hosoperations=b.id_hozoperation ");
            sqlSent.Append(" left join schet sd on sd.id_schet=h.id_schetdb left join schet sk on sk.id_schet=h.id_schetkr ");
            sqlSent.Append(" where (b.datebalance>=@begindate and b.datebalance<=@enddate) ");
            sqlSent.Append(" and (sk.nameschet=@nschetk and sd.nameschet=@nschetd) ");
            sqlSent.Append(" group by b.datebalance order by b.datebalance ");
            return sqlSent;
        }

        /// <summary>
        /// Получение списка счетов дебета или кредита
        /// </summary>
        private void getListSchetForOborot(ref List<Schet> nameSchetListForOborot, int typeOborot)
        {
            // Appends the distinct accounts found on one side of postings in the period that
            // involve the entered account, tagging each with typeOborot. Skipping the entered
            // account removes the postings where it sits on the selected side itself.
            ParamValues paramValues = new ParamValues();
            paramValues.Add("BEGINDATE", new ParamValueInfo("DATE", 0, beginperiodDTxtBox.TextValue));
            paramValues.Add("ENDDATE", new ParamValueInfo("DATE", 0, endperiodDTxtBox.TextValue));
            paramValues.Add("NSCHET", new ParamValueInfo("VARCHAR", 10, schetTxtBox.Text));

            System.Collections.ArrayList dsList = new System.Collections.ArrayList();
            FbConnection dbConnection = new FbConnection();
            dbConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref dsList);

            StringBuilder sqlSent = new StringBuilder();
            sqlSent = getSqlForListSchet(typeOborot);

            try
            {
                FbDataReader dataReader;
                if (DataModel.configReaderForSelect(dbConnection,
                                                    sqlSent.ToString(),
                                                    ref paramValues,
                                                    out dataReader)
                   )
                {
                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            if (dataReader["NSCHET"].ToString() != schetTxtBox.Text)
                            {
                                Schet schet = new Schet();
                                schet.name = dataReader["NSCHET"].ToString();
                                schet.type = typeOborot;
                                nameSchetListForOborot.Add(schet);
                            }
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                dbConnection.Close();
                FbConnection.ClearPool(dbConnection);
            }
        }

        private StringBuilder getSqlForListSchet(int typeOborot)
        {
            StringBuilder sqlSent = new StringBuilder();
            // Type 1 selects the id_schetdb-side name and type 2 the id_schetkr-side name. The
            // filter keeps postings with the entered account on either side, and ordering by the
            // same name fixes the column order.
            sqlSent.Append(" select distinct ");
            if (typeOborot == 1) //по дебету берем кредит
                sqlSent.Append(" sd.nameschet ");
            else
                sqlSent.Append(" sk.nameschet ");
            sqlSent.Append(" as nschet from balance b ");
            sqlSent.Append(" left join hosoperations h on h.id_hosoperations=b.id_hozoperation ");
            sqlSent.Append(" left join schet sd on sd.id_schet=h.id_schetdb left join schet sk on sk.id_schet=h.id_schetkr ");
            sqlSent.Append(" where (b.datebalance>=@begindate and b.datebalance<=@enddate) and (sk.nameschet=@nschet or sd.nameschet=@nschet) ");
            sqlSent.Append(" order by ");
            if (typeOborot == 1) //по дебету берем кредит
                sqlSent.Append(" sd.nameschet ");
            else
                sqlSent.Append(" sk.nameschet ");
            return sqlSent;
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Printed-report path: clears the filter, runs the base work, binds the period and
        /// account, and looks up the file name under REPORT_OBOROTKASCHET with oborotka_schet.rst
        /// as the default. It then builds and shows the report and clears the filter again so the
        /// next run starts empty.
        /// </summary>
        public override void doReportWork()
        {
            this.clearFilter();
            base.doReportWork();

            bindingComponentToFilterModel();
            string reportFileName = string.Empty;
            reportFileName = base.getReportFileNameFromSysTable("REPORT_OBOROTKASCHET", "oborotka_schet.rst");
            report = new OborotkaForSchetReport(base.currentConnectionSystem(),
                                                     filterModel,
                                                     reportFileName,
                                                     reportManager,
                                                     "REPDS",
                                                     reportDataSet,
                                                     this);
            report.setFilter(this.filterModel);
            report.createAndShowReport();
            clearFilter();
        }

        /// <summary>
        /// After the base bindings, adds BEGDATE and ENDDATE parsed and rewritten in short-date
        /// form, plus NAMESCHET as typed. A date that fails to parse is sent as the short form of
        /// DateTime.MinValue.
        /// </summary>
        public override void bindingComponentToFilterModel()
        {
            base.bindingComponentToFilterModel();
            ColumValueFilterInfo columnValueFilterInfo1 = new ColumValueFilterInfo("BEGDATE", "VARCHAR", 10);
            DateTime dt1;
            DateTime.TryParse(beginperiodDTxtBox.TextValue, out dt1);
            columnValueFilterInfo1.Value = dt1.ToShortDateString();
            filterModel.Add(columnValueFilterInfo1);

            ColumValueFilterInfo columnValueFilterInfo2 = new ColumValueFilterInfo("ENDDATE", "VARCHAR", 10);
            DateTime dt2;
            DateTime.TryParse(endperiodDTxtBox.TextValue, out dt2);
            columnValueFilterInfo2.Value = dt2.ToShortDateString();
            filterModel.Add(columnValueFilterInfo2);

            ColumValueFilterInfo columnValueFilterInfo3 = new ColumValueFilterInfo("NAMESCHET", "VARCHAR", 100);
            columnValueFilterInfo3.Value = schetTxtBox.Text;
            filterModel.Add(columnValueFilterInfo3);
        }

        /// <summary>
        /// Empties filterModel; doReportWork calls this before and after building the report.
        /// </summary>
        public void clearFilter()
        {
            this.filterModel.Clear();
        }

        #region Components and its handlers
        private void cancelBtn_Click(object sender, EventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Designer layout: creates the report components in the container, places the period,
        /// account and check-box controls in the inherited work panel, hides the inherited clear
        /// button and wires okBtn and cancelBtn to their handlers. Both check boxes start checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.reportDataSet = new System.Data.DataSet();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.isCalcSaldoForDayChBox = new System.Windows.Forms.CheckBox();
            this.isOborotFromDateChBox = new System.Windows.Forms.CheckBox();
            this.schetTxtBox = new System.Windows.Forms.TextBox();
            this.schetLbl = new System.Windows.Forms.Label();
            this.groupFromPeriodDate = new System.Windows.Forms.GroupBox();
            this.endperiodDTxtBox = new DateTextBox.DateTextBox();
            this.endperiodLbl = new System.Windows.Forms.Label();
            this.beginperiodDTxtBox = new DateTextBox.DateTextBox();
            this.beginperiodLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.groupBox.SuspendLayout();
            this.groupFromPeriodDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 220);
            this.buttonsPanel.Size = new System.Drawing.Size(401, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.groupBox);
            this.workPanel.Size = new System.Drawing.Size(401, 220);
            // 
            // clearBtn
            // 
            this.clearBtn.Visible = false;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(276, 21);
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(142, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{REG_KEY_PLACEHOLDER}";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\ MO5Preview.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "NewDataSet";
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.isCalcSaldoForDayChBox);
            this.groupBox.Controls.Add(this.isOborotFromDateChBox);
            this.groupBox.Controls.Add(this.schetTxtBox);
            this.groupBox.Controls.Add(this.schetLbl);
            this.groupBox.Controls.Add(this.groupFromPeriodDate);
            this.groupBox.Location = new System.Drawing.Point(4, 3);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(337, 199);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            // 
            // isCalcSaldoForDayChBox
            // 
            this.isCalcSaldoForDayChBox.AutoSize = true;
            this.isCalcSaldoForDayChBox.Checked = true;
            this.isCalcSaldoForDayChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isCalcSaldoForDayChBox.Location = new System.Drawing.Point(12, 161);
            this.isCalcSaldoForDayChBox.Name = "isCalcSaldoForDayChBox";
            this.isCalcSaldoForDayChBox.Size = new System.Drawing.Size(220, 22);
            this.isCalcSaldoForDayChBox.TabIndex = 7;
            this.isCalcSaldoForDayChBox.Text = "Подбивать сальдо по дням";
            this.isCalcSaldoForDayChBox.UseVisualStyleBackColor = true;
            // 
            // isOborotFromDateChBox
            // 
            this.isOborotFromDateChBox.AutoSize = true;
            this.isOborotFromDateChBox.Checked = true;
            this.isOborotFromDateChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isOborotFromDateChBox.Location = new System.Drawing.Point(12, 133);
            this.isOborotFromDateChBox.Name = "isOborotFromDateChBox";
            this.isOborotFromDateChBox.Size = new System.Drawing.Size(180, 22);
            this.isOborotFromDateChBox.TabIndex = 6;
            this.isOborotFromDateChBox.Text = "Группировать по дате";
            this.isOborotFromDateChBox.UseVisualStyleBackColor = true;
            // 
            // schetTxtBox
            // 
            this.schetTxtBox.Location = new System.Drawing.Point(54, 95);
            this.schetTxtBox.Name = "schetTxtBox";
            this.schetTxtBox.Size = new System.Drawing.Size(85, 24);
            this.schetTxtBox.TabIndex = 5;
            // 
            // schetLbl
            // 
            this.schetLbl.AutoSize = true;
            this.schetLbl.Location = new System.Drawing.Point(9, 98);
            this.schetLbl.Name = "schetLbl";
            this.schetLbl.Size = new System.Drawing.Size(39, 18);
            this.schetLbl.TabIndex = 4;
            this.schetLbl.Text = "счет";
            // 
            // groupFromPeriodDate
            // 
            this.groupFromPeriodDate.Controls.Add(this.endperiodDTxtBox);
            this.groupFromPeriodDate.Controls.Add(this.endperiodLbl);
            this.groupFromPeriodDate.Controls.Add(this.beginperiodDTxtBox);
            this.groupFromPeriodDate.Controls.Add(this.beginperiodLbl);
            this.groupFromPeriodDate.Location = new System.Drawing.Point(7, 23);
            this.groupFromPeriodDate.Name = "groupFromPeriodDate";
            this.groupFromPeriodDate.Size = new System.Drawing.Size(313, 63);
            this.groupFromPeriodDate.TabIndex = 3;
            this.groupFromPeriodDate.TabStop = false;
            this.groupFromPeriodDate.Text = "За период";
            // 
            // endperiodDTxtBox
            // 
            this.endperiodDTxtBox.AutoSize = true;
            this.endperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.endperiodDTxtBox.Location = new System.Drawing.Point(195, 22);
            this.endperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.endperiodDTxtBox.Name = "endperiodDTxtBox";
            this.endperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.endperiodDTxtBox.TabIndex = 3;
            this.endperiodDTxtBox.TextValue = "";
            // 
            // endperiodLbl
            // 
            this.endperiodLbl.AutoSize = true;
            this.endperiodLbl.Location = new System.Drawing.Point(163, 30);
            this.endperiodLbl.Name = "endperiodLbl";
            this.endperiodLbl.Size = new System.Drawing.Size(25, 18);
            this.endperiodLbl.TabIndex = 2;
            this.endperiodLbl.Text = "по";
            // 
            // beginperiodDTxtBox
            // 
            this.beginperiodDTxtBox.AutoSize = true;
            this.beginperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.beginperiodDTxtBox.Location = new System.Drawing.Point(42, 22);
            this.beginperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.beginperiodDTxtBox.Name = "beginperiodDTxtBox";
            this.beginperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.beginperiodDTxtBox.TabIndex = 1;
            this.beginperiodDTxtBox.TextValue = "";
            // 
            // beginperiodLbl
            // 
            this.beginperiodLbl.AutoSize = true;
            this.beginperiodLbl.Location = new System.Drawing.Point(10, 30);
            this.beginperiodLbl.Name = "beginperiodLbl";
            this.beginperiodLbl.Size = new System.Drawing.Size(19, 18);
            this.beginperiodLbl.TabIndex = 0;
            this.beginperiodLbl.Text = "С";
            // 
            // OborotkaForSchetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 288);
            this.Name = "OborotkaForSchetForm";
            this.Text = "Оборотка по счету за период";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.groupFromPeriodDate.ResumeLayout(false);
            this.groupFromPeriodDate.PerformLayout();
            this.ResumeLayout(false);

        }
	    
	    
	}
}
