/*
 * Computes one employee's wage for the month of calcDate and writes the result to the
 * journalcalczp table of a Firebird database. calc() drives the run. It deletes the employee's
 * journal rows, then stores once-only accruals, then standing accruals with a fixed or independent
 * sum, then standing accruals summed from rows already stored, adding each amount to the gross
 * total. It then builds one deduction entry per month through calcTotalTax, where each deduction
 * kind reads fields set by earlier kinds. It adds entries for back months of once-only accruals
 * and writes every deduction through storeCalcTotalTax. The instance keeps the employee id, the
 * calculation date and a 31-slot day buffer that each accrual row clears, fills and binds in turn,
 * so setIdSotrudnik must be called before calc().
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using Talnovio.ManagerError;
using Talnovio.ManagerConnection;
using static Talnovio.ManagerError.Condition;
using FirebirdSql.Data.FirebirdClient;





namespace Talnovio.WageCalculator
{
    /// <summary>
    /// One instance serves one calculation date. The employee id is set separately, so the same
    /// instance can be pointed at several employees by calling setIdSotrudnik and then calc() for
    /// each. Every query binds idSotrudnik, which stays 0 until it is set. Each database step asks
    /// manConnectSys for a fresh connection and opens and closes it inside the same method, so no
    /// connection is held between calls.
    /// </summary>
    public class WageCalculator
    {      
        protected int idSotrudnik;
        protected DateTime calcDate;

        /// <summary>
        /// Supplies a new FbConnection per call. Its ref error list is passed along but not
        /// inspected in this class.
        /// </summary>
        private ManagerConnectionSystem manConnectSys;
        protected double[] calculatedDays;
        
       //--------------------------------errors 

        public static ErroreInfo formatErrorMessage(int levelError, string progMessage, string progAdditionMessage
            , string userMessage, string userAdditionMessage, string logicAdditionMessage)
        {
            // Builds an error record from the caller's texts. progMessage becomes the programmer
            // message, progAdditionMessage the additional info, userMessage and
            // userAdditionMessage the user-facing what and where, and logicAdditionMessage the
            // logic description.
            ErroreInfo errorInfo = new ErroreInfo();
            errorInfo.whatsHppendUserMessage = userMessage;
            errorInfo.whatsHppendProgrammerMessage = progMessage;
            errorInfo.whereThisHappendUserMessage = userAdditionMessage;
            errorInfo.additionInfoMessage = progAdditionMessage;
            // The time and the date are read by two separate DateTime.Now calls and stored as
            // short strings in the current culture's format.
            errorInfo.EventTime = DateTime.Now.ToShortTimeString();
            errorInfo.EventData = DateTime.Now.ToShortDateString();
            errorInfo.levelError = levelError;
            errorInfo.typeError = TypeError.ERRORMESSAGE;
            // The two fixed tags from getLogicErrorCode and getSourceErrorCode mark the record as
            // coming from this calculator. The type is always ERRORMESSAGE, whatever levelError is
            // passed.
            errorInfo.storedErrorCodeFromLogic = getLogicErrorCode();
            errorInfo.storedErrorCodeFromSource = getSourceErrorCode();
            errorInfo.descriptionFromLogic = logicAdditionMessage;
            errorInfo.descriptionFromSource = "WageCalculator-Class1.cs";
            return errorInfo;
        }

        //------------------------------------logiccodes
       
        public static string getLogicErrorCode()
        {
            // Fixed tag stored as storedErrorCodeFromLogic in every record built by
            // formatErrorMessage.
            return "CALC";
        }

        /// <summary>
        /// Fixed tag stored as storedErrorCodeFromSource, alongside the literal source description
        /// set in formatErrorMessage.
        /// </summary>
        public static string getSourceErrorCode()
        {
            return "WAGECALCULATOR";
        }

        /// <summary>
        /// Accruals of this group store worked days and hours.
        /// </summary>
        public static string getStoredGroupNumber()
        {
            // Compared with the accrual's groupsnu text after uppercasing both sides. A group
            // stored as "4 " with a space would not match.
            return "4";
        }

        /// <summary>
        /// Timesheet marks whose days are never paid; matched by substring, ignoring case.
        /// </summary>
        public static string getTableDayNotCalcValues()
        {
            return "вобу-o0";
        }
        //------------------------configuration
        public static double epsilon()
        { return 0.01; }

        /// <summary>
        /// Zeroes all 31 day slots; months shorter than 31 days leave the tail at 0 for storage.
        /// </summary>
        protected void initDays()
        {
            // Runs over the whole array length, so all 31 slots are reset even in a 28-day month.
            for (int i = 0; i < calculatedDays.Length; i++) { calculatedDays[i] = 0.0; }
        }

        /// <summary>
        /// The constructor only stores its arguments and allocates the buffer. No connection is
        /// opened until calc() or another database method runs.
        /// </summary>
        public WageCalculator(ManagerConnectionSystem mcs, DateTime calcDate)
        {
            manConnectSys = mcs;
            this.calcDate = calcDate;
            //---------------
            calculatedDays = new double[31];
            // Leaves the buffer at all zeros before the first accrual is filled.
            initDays();
        }
        //-----------sets

        public void setIdSotrudnik(int id)
        { idSotrudnik = id; }


        /// <summary>
        /// Parses the fixed sum of a once-only accrual with the current culture. Any caught failure
        /// shows a message and yields 0 instead of stopping the run, so the caller still stores a
        /// row, with amount 0.
        /// </summary>
        protected double calcSumInOnceCh(string s, string workdays, string workhouse)
        {            
            double res = 0.0;
            try
            {
                // The text comes from a reader value's ToString in the same culture, so a numeric
                // column converts back. An empty string from a NULL column raises FormatException
                // and gives 0.
                res = double.Parse(s);
            }
            catch (ArgumentNullException ae)
            {
                // The message names the CONSTANTCH table and the employee id. MessageBox.Show
                // blocks until the user closes it, then the calculation carries on with 0.
                MessageBox.Show("Ошибка при расчете сотрудника. Полученным данным доверять нельзя."
                            + "Сообщите в отдел поддержки сведения:"
                            + "Таблица - CONSTANTCH, id сотрудника = " + idSotrudnik.ToString()
                            + " Ошибка: нет суммы начисления. " + "Тип исключения:" + ae.Message
                            + " Источник:" + ae.TargetSite + " - " + ae.StackTrace);
            }
            catch (FormatException ae)
            {
                MessageBox.Show("Ошибка при расчете сотрудника. Полученным данным доверять нельзя."
                            + "Сообщите в отдел поддержки сведения:"
                            + "Таблица - CONSTANTCH, id сотрудника =  " + idSotrudnik.ToString() + " Ошибка: неверный формат числа. "
                            + "Тип исключения:" + ae.Message
                            + " Источник:" + ae.TargetSite + " - " + ae.StackTrace);
            }
            catch (OverflowException ae)
            {
                MessageBox.Show("Ошибка при расчете сотрудника. Полученным данным доверять нельзя."
                            + "Сообщите в отдел поддержки сведения:"
                            + "Таблица - CONSTANTCH, id сотрудника = " + idSotrudnik.ToString()
                            + " Ошибка: ошибка граничных значений. " + "Тип исключения:" + ae.Message
                            + " Источник:" + ae.TargetSite + " - " + ae.StackTrace);
            }
            // Either the parsed value or 0.0 after any of the three caught exceptions. Other
            // exception types are not caught here.
            return res;
        }
        /// <summary>
        /// A day is excluded when its timesheet mark is found, ignoring case, inside the
        /// excluded-codes string. Matching is by substring, so a mark made of several letters of
        /// that string also excludes the day. An empty mark is contained in any string, so empty
        /// days are always excluded.
        /// </summary>
        protected bool calculateThisDayFromTabel(string dayValue)
        {
            bool result = true;
            // Both sides are uppercased with the current culture before the substring test.
            string dateV = getTableDayNotCalcValues().ToUpper();
            if (dateV.Contains(dayValue.ToUpper()))
            { result = false; }
            return result;
        }

        /// <summary>
        /// Compares the full date of the day in the calculated month with the bounds. Example: a
        /// period from 15.03 to 10.04, computed for April, passes days 1 through 10.
        /// </summary>
        protected bool calculateThisDayFromVidNach(DateTime begDate, DateTime endDate, int numDay)
        {
            // Builds the date of day numDay in the calculated month. A numDay beyond the month's
            // length would throw, so callers loop only up to DateTime.DaysInMonth.
            DateTime day = new DateTime(calcDate.Year, calcDate.Month, numDay);
            // Both bounds are inclusive and their time parts are dropped through .Date. !(day >
            // end) means day <= end, so a period ending on the 10th still pays the 10th.
            return ((begDate.Date <= day) && !(day > endDate.Date));
        }

        /// <summary>
        /// Turns the text bounds of an accrual into dates. An empty end means open-ended and
        /// becomes 31.12.2050. An empty begin leaves both bounds at DateTime.MinValue and only
        /// shows a message.
        /// </summary>
        protected void fillPeriod(string begPeriod, string endPeriod, out DateTime begPeriodVidNu
            , out DateTime endPeriodVidNu)
        {
            // Both outputs start at DateTime.MinValue. With an empty begin, begDate <= day holds
            // but day <= MinValue never does, so calculateThisDayFromVidNach rejects every day and
            // the accrual sums to 0.
            begPeriodVidNu = new DateTime();
            endPeriodVidNu = new DateTime();
            if (begPeriod.Length != 0)
            {
                // DateTime.Parse is not guarded. Text that is not a date in the current culture
                // throws out of fillPeriod and out of the store loop that called it.
                begPeriodVidNu = DateTime.Parse(begPeriod);
                if (endPeriod.Length != 0)
                {
                    endPeriodVidNu = DateTime.Parse(endPeriod);
                }
                else
                {
                    // Parsed with the current culture, so the day.month.year text relies on that
                    // date order, as do the other date literals in this class.
                    endPeriodVidNu = DateTime.Parse("31.12.2050");
                }
            }
            else {
                // Only a message. The caller still calls the fill method with MinValue bounds and
                // stores the row with zero days.
                MessageBox.Show("Ошибка при вызове метода fillPeriod: нет начальной даты");
            }
        }

        /// <summary>
        /// Spreads a fixed monthly sum over the worked days of the month. Only divide code "2"
        /// spreads by work days. With any other code calculatedDays stays all zero (initDays ran
        /// before) and the result is 0.
        /// </summary>
        protected ResumCalc calcAllSumNotDepFillDays(string s,string div, string multiply
            ,DateTime begPeriodVidNu, DateTime endPeriodVidNu)
        {
            // Holds the month total, the sum of the day slots, despite its name. It is rounded to
            // two decimals and returned as result.sum.
            double overWorkTax = 0.0;
            // Counts days that passed both the period and the timesheet test. Used as WORKDAYS
            // only for the stored group.
            int workedDays = 0;
            // Sum of the hours written in the timesheet marks of counted days.
            double workedHours = 0;
            // The monthly fixed sum. It stays 0 when the text cannot be parsed, and every day then
            // gets a share of 0.
            double res = 0.0;
            
            try
            {
                // A parse failure is reported to the user and the sum stays 0, so the row is still
                // stored with zero amounts.
                res = double.Parse(s);
            }
            catch (ArgumentNullException ae)
            {
                MessageBox.Show("Ошибка при расчете сотрудника. Полученным данным доверять нельзя."
                            + "Сообщите в отдел поддержки сведения:"
                            + "Таблица - CONSTANTCH, id сотрудника = " + idSotrudnik.ToString()
                            + " Ошибка: нет суммы начисления. " + "Тип исключения:" + ae.Message
                            + " Источник:" + ae.TargetSite + " - " + ae.StackTrace);
            }
            catch (FormatException ae)
            {
                MessageBox.Show("Ошибка при расчете сотрудника. Полученным данным доверять нельзя."
                            + "Сообщите в отдел поддержки сведения:"
                            + "Таблица - CONSTANTCH, id сотрудника =  " + idSotrudnik.ToString() + " Ошибка: неверный формат числа. "
                            + "Тип исключения:" + ae.Message
                            + " Источник:" + ae.TargetSite + " - " + ae.StackTrace);
            }
            catch (OverflowException ae)
            {
                MessageBox.Show("Ошибка при расчете сотрудника. Полученным данным доверять нельзя."
                            + "Сообщите в отдел поддержки сведения:"
                            + "Таблица - CONSTANTCH, id сотрудника = " + idSotrudnik.ToString()
                            + " Ошибка: ошибка граничных значений. " + "Тип исключения:" + ae.Message
                            + " Источник:" + ae.TargetSite + " - " + ae.StackTrace);
            }
            // An empty divide or multiply code means the unit of working time is unknown. The user
            // is warned and the totals stay zero.
            if ((div.Length != 0) && (multiply.Length != 0))
            {
                //--------------------------
                FbCommand selCalcDaysPStd = new FbCommand();
                // Filled by getNewConnection by reference and not read afterwards.
                ArrayList err = null;
                // A connection of its own, opened and closed inside this method, with a
                // transaction that is only used to read.
                FbConnection con = manConnectSys.getNewConnection(ref err);
                con.Open();
                selCalcDaysPStd.Connection = con;
                selCalcDaysPStd.Transaction = selCalcDaysPStd.Connection.BeginTransaction();
                //---------------------------
                selCalcDaysPStd.CommandText = "select tbl.*,grf.amountcalendardays, grf.amountworkdays, grf.amountworkhours from "
                        + " tabel tbl, graph grf where tbl.id_sotrudnik = @idsotr and grf.id_graph  = tbl.id_graph"
                        + " and tbl.dategraph = @curdate and grf.datagraph = @curdate";
                // The query pairs the employee's timesheet row (tabel, with day columns D1..D31)
                // with the schedule row (graph) of the same date, which provides amountworkdays.
                FbParameter paramIdSotrSF = selCalcDaysPStd.Parameters.Add(new FbParameter("@idsotr", FbDbType.Integer));
                paramIdSotrSF.Value = idSotrudnik;
                FbParameter paramDateSF = selCalcDaysPStd.Parameters.Add(new FbParameter("@curDate",FbDbType.Date));
                // The timesheet is matched on the exact date, so calcDate has to equal the
                // dategraph stored for the month.
                paramDateSF.Value = calcDate;
                FbDataReader dr = null;
                try {
                // Executed inside try so the reader and connection are closed even if a later
                // parse throws.
                dr = selCalcDaysPStd.ExecuteReader();
                // Only the first matching row is used. With no row, every slot stays 0 and the
                // result is all zeros.
                if (dr.Read()) {
                    // Exact text comparison. "2 " or " 2" does not select the day-based split.
                    if (div == "2")
                    {
                        // A NULL amountworkdays converts to empty text and int.Parse throws. The
                        // finally block still closes the reader and connection.
                        int workdays = int.Parse(dr["amountworkdays"].ToString());
                        // Per-day share of the monthly sum. Example: 3000 over 20 work days is 150
                        // per counted day. If the period or the timesheet excludes days, the total
                        // is less than 3000 (15 counted days give 2250).
                        double sum = res / workdays;
                        //---
                        int daysInMonth = DateTime.DaysInMonth(calcDate.Year, calcDate.Month);
                        // Stops at the real length of the month. Slots after the last day keep the
                        // 0 written by initDays and are stored as 0.
                        for (int i = 1; i <= daysInMonth; i++)
                        {                            
                            // The period test runs first. Because && short-circuits, the timesheet
                            // mark is only looked at for days inside the accrual's period.
                            if(calculateThisDayFromVidNach(begPeriodVidNu, endPeriodVidNu, i)
                                    && calculateThisDayFromTabel(dr["D" + i.ToString()].ToString()))
                            {
                                // Every counted day gets the same share. With 3000 over 20 work
                                // days, each counted slot holds 150.
                                calculatedDays[i - 1] = sum;                                
                                // The timesheet mark of a counted day must parse as a number of
                                // hours. A non-numeric mark that is not in the excluded-codes list
                                // throws here.
                                workedHours += double.Parse(dr["D" + i.ToString()].ToString());
                                // With 15 counted days and the 3000 sum, workedDays ends at 15 and
                                // the total at 2250.
                                workedDays++;
                            }
                            else { calculatedDays[i - 1] = 0; }
                            // Adds the slot just written, either the share or 0, so the total
                            // always equals the sum of the stored day slots.
                            overWorkTax += calculatedDays[i - 1];
                        }
                        //--------------
                    }
                }
                } finally {
                    // Closed on every path, including when the timesheet read or the parse throws.
                    dr.Close();
                    // Closed after the reader. Nothing in this read needs a commit.
                    con.Close();
                }
            }
            else {
                // Shown when the divide or multiply code is empty. The method still returns a
                // ResumCalc with sum 0, 0 days and 0 hours.
                MessageBox.Show("Ошибка при расчете сотрудника. Полученным данным доверять нельзя. Несоответствие единиц расчета раб. времени.");
            }
            ResumCalc result = new ResumCalc();
            // Only the total is rounded. Day slots keep the unrounded share, so 1000 over 3 days
            // stores 333.333... per day and 1000 in total.
            result.sum = Math.Round(overWorkTax,2);
            // Passed back so the store methods can write WORKDAYS and WORKHOURS for the stored
            // group.
            result.workedDays = workedDays;
            result.workedHours = workedHours;
            //--------------------------
            return result;
        }

        /// <summary>
        /// numDayForAsField is pasted into the SQL text as both the column and its alias.
        /// calcAllSumDepFillDays passes only the fixed names d1 to d31.
        /// </summary>
        private string getSumSqlForCalcAllSumDep(string numDayForAsField)
        {
            // One column of the dependent query: the day's amounts summed over the source
            // accruals, each scaled by procentvalue percent, and 100 percent when no percent is
            // set. Example: d5 = 200 at 50 gives 100.
            return " (sum(jcalc."+numDayForAsField + " * coalesce(cch.procentvalue,100) / 100  ) )as "+numDayForAsField;

        }

        /// <summary>
        /// Builds the per-day amounts of a dependent accrual. For each day it sums the matching
        /// journalcalczp columns of the accruals it depends on, scaled by the employee's percent.
        /// Fills calculatedDays and returns the month total with worked days and hours.
        /// </summary>
        protected ResumCalc calcAllSumDepFillDays(string codesnu, string div, 
            string multiply,DateTime begPeriodVidNu,DateTime endPeriodVidNu)
        {
            // Month total of the dependent accrual, the sum of its day slots. Stays 0 if the
            // timesheet or the sums query returns nothing usable.
            double overWorkTax = 0.0;
            int workedDays = 0;
            double workedHours = 0.0;


            // Same unit check as the fixed-sum path. An empty divide or multiply code skips all
            // queries and gives zeros.
            if ((div.Length != 0) && (multiply.Length != 0))
            {
                //--------------------------
                
                FbCommand selCalcCCh = new FbCommand();
                // Filled by getNewConnection and passed on to the second connection request too.
                // It is not read.
                ArrayList err = null;
                // First of two connections: this one runs the dependent-sums query, and the second
                // reads the timesheet.
                FbConnection con = manConnectSys.getNewConnection(ref err);
                con.Open();
                selCalcCCh.Connection = con;
                selCalcCCh.Transaction = selCalcCCh.Connection.BeginTransaction();
                // Only rows whose fixed sum is null or within 0.001 of zero count as dependent, so
                // an accrual given an explicit sum is left to the not-dependent path.
                selCalcCCh.CommandText = "select distinct" + getSumSqlForCalcAllSumDep("d1")+","
                    + getSumSqlForCalcAllSumDep("d2") + ","
                    + getSumSqlForCalcAllSumDep("d3") + ","
                    + getSumSqlForCalcAllSumDep("d4") + ","
                    + getSumSqlForCalcAllSumDep("d5") + ","
                    + getSumSqlForCalcAllSumDep("d6") + ","
                    + getSumSqlForCalcAllSumDep("d7") + ","
                    + getSumSqlForCalcAllSumDep("d8") + ","
                    + getSumSqlForCalcAllSumDep("d9") + ","
                    + getSumSqlForCalcAllSumDep("d10") + ","
                    + getSumSqlForCalcAllSumDep("d11") + ","
                    + getSumSqlForCalcAllSumDep("d12") + ","
                    + getSumSqlForCalcAllSumDep("d13") + ","
                    + getSumSqlForCalcAllSumDep("d14") + ","
                    + getSumSqlForCalcAllSumDep("d15") + ","
                    + getSumSqlForCalcAllSumDep("d16") + ","
                    + getSumSqlForCalcAllSumDep("d17") + ","
                    + getSumSqlForCalcAllSumDep("d18") + ","
                    + getSumSqlForCalcAllSumDep("d19") + ","
                    + getSumSqlForCalcAllSumDep("d20") + ","
                    + getSumSqlForCalcAllSumDep("d21") + ","
                    + getSumSqlForCalcAllSumDep("d22") + ","
                    + getSumSqlForCalcAllSumDep("d23") + ","
                    + getSumSqlForCalcAllSumDep("d24") + ","
                    + getSumSqlForCalcAllSumDep("d25") + ","
                    + getSumSqlForCalcAllSumDep("d26") + ","
                    + getSumSqlForCalcAllSumDep("d27") + ","
                    + getSumSqlForCalcAllSumDep("d28") + ","
                    + getSumSqlForCalcAllSumDep("d29") + ","
                    + getSumSqlForCalcAllSumDep("d30") + ","
                    + getSumSqlForCalcAllSumDep("d31")
                    +" from snu a"
                    + " left join   constantch cch on cch.id_snu = a.id_snu"
                    + " left join sotrudnik sotr on sotr.id_sotrudnik = @id_sotrudnik"
                    + " left join snudependence sndep on sndep.id_snu = a.id_snu"
                    + " left join snu sndeprash on sndeprash.id_snu = sndep.id_snudep"
                    + " left join journalcalczp jcalc on jcalc.id_snu = sndeprash.id_snu and jcalc.autorec = 'P' and jcalc.id_sotrudnik = @id_sotrudnik"
                    + " where (exists (select b.id_snudependence from snudependence b where b.id_snu = a.id_snu"
                    + " and b.id_snudep is not null)) and upper(a.codesnu) = upper(@code) and"
                    + " cch.id_sotrudnik = @id_sotrudnik and "
                    + " ((cch.sumavalue is null) or (abs(cch.sumavalue-0.0)<=0.001)) and"
                    + " ((cch.begindate <= @curdate) and ("
                    + " (cch.enddate >= @curdate)or (cch.enddate is null)))";

                // @id_sotrudnik appears three times in the query: in the employee join, in the
                // journal join and in the constantch filter. All three take this one value.
                FbParameter paramIdSotr = selCalcCCh.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
                paramIdSotr.Value = idSotrudnik;
                //---------------------------
                FbParameter paramCode = selCalcCCh.Parameters.Add(new FbParameter("@code", FbDbType.VarChar, 5));
                // Compared through upper() on both sides, so the code matches regardless of case.
                // The parameter is declared with length 5.
                paramCode.Value = codesnu;
                //-------------------------------
                FbParameter paramDate = selCalcCCh.Parameters.Add(new FbParameter("@curDate",FbDbType.Date));
                // Used to check that the employee's constantch row for this code is valid on
                // calcDate, open-ended when enddate is NULL.
                paramDate.Value = calcDate;
                FbDataReader dr = null;
                // Second connection, with the same timesheet and schedule query used by
                // calcAllSumNotDepFillDays.
                FbCommand selCalcDaysPStd = new FbCommand();
                FbConnection con2 = manConnectSys.getNewConnection(ref err);
                con2.Open();
                selCalcDaysPStd.Connection = con2;
                selCalcDaysPStd.Transaction = selCalcDaysPStd.Connection.BeginTransaction();
                //---------------------------
                selCalcDaysPStd.CommandText = "select tbl.*,grf.amountcalendardays, grf.amountworkdays, grf.amountworkhours from "
                        + " tabel tbl, graph grf where tbl.id_sotrudnik = @idsotr and grf.id_graph  = tbl.id_graph"
                        + " and tbl.dategraph = @curdate and grf.datagraph = @curdate";
                // Same employee id as the sums query. The timesheet row has to belong to this
                // employee and date.
                FbParameter paramIdSotrSF = selCalcDaysPStd.Parameters.Add(new FbParameter("@idsotr", FbDbType.Integer));
                paramIdSotrSF.Value = idSotrudnik;
                FbParameter paramDateSF = selCalcDaysPStd.Parameters.Add(new FbParameter("@curDate",FbDbType.Date));
                // The timesheet date must equal calcDate exactly, as in the fixed-sum path.
                paramDateSF.Value = calcDate;
                FbDataReader drCal = null;
                //----------------------            
                try
                {
                    // The timesheet is read first. The sums query is executed only if a timesheet
                    // row exists.
                    drCal = selCalcDaysPStd.ExecuteReader();
                    //-----------------
                    if (drCal.Read())
                    {
                        // The timesheet row decides which days count. If no timesheet row exists
                        // for the employee and date, nothing is summed and the result stays zero.
                        int workDays = int.Parse(drCal["workdays"].ToString());
                        // Reset before counting, so the totals reflect only this call.
                        workedDays = 0;
                        workedHours = 0.0;
                        overWorkTax = 0.0;
                        // An aggregate select without GROUP BY yields one row even when no
                        // constantch row matches. Its day sums are then NULL, and the day loop
                        // skips every day as empty.
                        dr = selCalcCCh.ExecuteReader();
                            // Only one row is read. The select has aggregates only, so at most one
                            // row is expected.
                            if (dr.Read())
                            {
                                // Days after the month's end are not visited, so their slots keep
                                // the 0 from the initDays call made by the caller.
                                int daysInMonth = DateTime.DaysInMonth(calcDate.Year, calcDate.Month);
                                for (int i = 1; i <= daysInMonth; i++)
                                {
                                    // The same gate as the fixed-sum path: inside the accrual
                                    // period and not marked as an excluded day in the timesheet.
                                    if(calculateThisDayFromVidNach(begPeriodVidNu,endPeriodVidNu,i)
                                        && calculateThisDayFromTabel(drCal["D" + i.ToString()].ToString()))
                                    {

                                        // A day with no value in the source columns adds nothing
                                        // and does not count as a worked day, even when the
                                        // timesheet allows it.
                                        string tempStr = dr["D" + i.ToString()].ToString();
                                        if (tempStr.Length != 0)
                                        {
                                            // Parsed with the current culture from the reader's
                                            // text of the aggregated column.
                                            double resSum = double.Parse(tempStr);
                                            // Day amounts are kept to 4 decimals here; the month
                                            // total is rounded to 2 at the end.
                                            calculatedDays[i - 1] = Math.Round(resSum,4);
                                            // Hours come from the timesheet mark, as in the
                                            // fixed-sum path. A non-numeric mark that passed the
                                            // exclusion test throws here.
                                            workedHours += double.Parse(drCal["D" + i.ToString()].ToString());
                                            // Counted only for days that both pass the gate and
                                            // have a source amount.
                                            workedDays++;
                                        }
                                    }
                                    else { calculatedDays[i - 1] = 0.0d; }
                                    // Adds the slot, which is 0 for rejected days and for gated
                                    // days with no source amount, since initDays zeroed it.
                                    overWorkTax += calculatedDays[i - 1];
                                }
                            }
                    //--------------
                    }
                }
                finally
                {
                    // All four are closed on every path, including when the timesheet read or the
                    // parse throws.
                    if (dr != null) { dr.Close(); }
                    // Closes the sums connection. The check on dr above covers the case where the
                    // sums query never ran.
                    con.Close();
                    // The timesheet reader is closed after the sums reader, then its own
                    // connection.
                    drCal.Close();
                    con2.Close();
                }
            }
            else
            {
                // Same unit-mismatch message as the fixed-sum path. The result below is all zeros.
                MessageBox.Show("Ошибка при расчете сотрудника. Полученным данным доверять нельзя. Несоответствие единиц расчета раб. времени.");
            }
            // Total rounded to two decimals, while day slots keep four.
            ResumCalc res = new ResumCalc();
            res.sum = Math.Round(overWorkTax,2);
            res.workedDays = workedDays;
            res.workedHours = workedHours;
            //--------------------------
            return res;
        
        }
        //-------------------------------расчет заработной платы по календарному дню
        public ResumWageCalc calc()
        {
            // Gross accrual total. Each of the three store steps adds its amounts through ref.
            double resSum = 0.0;
            //----
            ArrayList ers = deleteSotrudnikInfoFromCalcJournalDr();
            // Once-only accruals are stored first. The error list from the delete is handed on by
            // ref, and each store step replaces it with a fresh list from its own connection
            // request.
            storeCalcOnceCh(ref resSum, ref ers);
            // Fixed or independent standing accruals come next. Their rows must be in the journal
            // before the dependent step sums them.
            storedCalcNotDepVidNch(ref resSum, ref ers);
            // Dependent accruals last, because their query sums journal rows written by the two
            // steps above.
            storeCalcDepVidNch(ref resSum,ref ers);
            //-------------------------------
            ResumWageCalc er = new ResumWageCalc();
            // One ResumCalcTaxForMonth per month. calcTotalTax finds entries by exact date and
            // adds new ones for months its queries return.
            ArrayList tax = new ArrayList();
            // The current month always has an entry, even with no income, so later steps can find
            // it by date.
            ResumCalcTaxForMonth t = new ResumCalcTaxForMonth();
            t.dater = calcDate;
            t.setNullTax();
            tax.Add(t);
            // выбрать отвлеченния сотрудника
            SotudnikOptions otvl = new SotudnikOptions();
            // If the employee has no row, the returned options keep default char values. Then no
            // flag test matches, and only social tax, income tax and possibly alimony are
            // computed.
            otvl = getOptionsSotrudnikForWages(idSotrudnik);

            // Deduction order matters. calcPnTax subtracts outwork, pension and social already
            // stored for the month, so codes 1-4 must run before 5. Code 8 stores the alimony base
            // and code 6 reads that base and pnTax, so 8 runs before 6 and both after 5.
            if (otvl.outworkTax == '1') { tax = calcTotalTax(tax, 1); }
            // Social tax is always computed. Outwork, pension and union dues depend on the
            // employee's option flags.
            tax = calcTotalTax(tax, 2);
            //----
            if (otvl.pensionTax == '0') { tax = calcTotalTax(tax, 3); }
            else if (otvl.pensionTax == '1') { tax = calcTotalTax(tax, 4); }
            //-----
            tax = calcTotalTax(tax, 5);
            // Alimony is computed only if at least one remittee row with a begin date exists.
            if (getCountAllRemittee() != 0) { tax = calcTotalTax(tax, 8); tax = calcTotalTax(tax, 6); }
            // Union dues run after income tax and alimony, and nothing in this class reads profTax
            // during the calculation.
            if (otvl.profTax == '1') { tax = calcTotalTax(tax, 7); }
            // Refund of income tax equals the computed income tax. It is stored as its own row and
            // subtracted from the total.
            if (otvl.attestovsostav == '1') { tax = calcReturnPnTax(tax); }
            // вычислить дату и по датам запустить перерасчет
            ArrayList dtr = new ArrayList();
            // Months already present in tax are passed on so the back-month recalculation skips
            // them.
            for (int i = 0; i < tax.Count; i++)
            {
                // Every month now in the list, including months added by calcTotalTax, is passed
                // to reCaclTaxBackMonth as already covered.
                dtr.Add(((ResumCalcTaxForMonth)tax[i]).dater);
            }
            // Back-month entries come as a separate list and are appended after the months already
            // computed.
            ArrayList add = new ArrayList();
            add = reCaclTaxBackMonth(dtr);
            // The appended entries have no refund set, because calcReturnPnTax ran before them.
            tax.AddRange(add);
            //-------
            er.taxSum = storeCalcTotalTax(tax);
            // Net wage is gross minus stored deductions. A gross of 1000 with 150 of deductions
            // gives a wage of 850.
            er.wageSum = resSum - er.taxSum;
            // Gross total of all accruals stored in this run, including zero-sum rows.
            er.sum = resSum;
            //--------
            return er;
        }

        /// <summary>
        /// Copies pnTax into returnPnTax for every entry in the list at call time. Entries appended
        /// later by reCaclTaxBackMonth are not touched.
        /// </summary>
        private ArrayList calcReturnPnTax(ArrayList calcTax)
        {
            for (int i = 0; i < calcTax.Count; i++)
            { ((ResumCalcTaxForMonth)calcTax[i]).returnPnTax = ((ResumCalcTaxForMonth)calcTax[i]).pnTax; }
            return calcTax;
        }

        /// <summary>
        /// The income base for a back month is only what the journalnak query returns for that date
        /// and type, with nothing added from journalcalczp.
        /// </summary>
        private double getSovokupDohod(DateTime dater,int typeTax)
        {
            return getDohodInNak(dater, typeTax);
        }

        /// <summary>
        /// Applies the contribution cap. With a cap of 7875, an income of 9000 becomes 7875 and
        /// 5000 stays 5000. A cap of 0 turns any positive income into 0.
        /// </summary>
        private double correctSovokupDohodForMaxSum(double dohod, DateTime dater)
        {
            if (dohod > getMaxSizeDohodForCh(dater)) { return getMaxSizeDohodForCh(dater); }
            else { return dohod; }
        }

        /// <summary>
        /// Sets one deduction field in calcTax, chosen by the code. The cap applies to outwork,
        /// social and pension. Amounts already booked for the month in the accrual journal are
        /// added.
        /// </summary>
        private ResumCalcTaxForMonth getSovokupNalogForSovokupDohod(DateTime dater, double dohod
            ,ResumCalcTaxForMonth calcTax,string codeSnu,SotudnikOptions optionSotrudnik,int idPoluchatel)
        {
            // Each branch compares codeSnu with the code of one deduction kind and sets only that
            // field. The caller passes one kind per call.
            if (codeSnu == WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.OUTWORK))
            { calcTax.outworkTax = calcOutworkTax(correctSovokupDohodForMaxSum(dohod, dater)) + getSumForCodesnuInNak(dater, codeSnu, idPoluchatel); }
            if (codeSnu == WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.SOCIAL))
            { calcTax.socialTax = calcSocialTax(correctSovokupDohodForMaxSum(dohod, dater), dater) + getSumForCodesnuInNak(dater, codeSnu, idPoluchatel); }
            if (codeSnu == WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PENSION))
            {
                // Flag '1' selects the two-rate pension and '0' the stepped scale. Any other flag
                // leaves pensionTax as it was.
                if (optionSotrudnik.pensionTax == '1')
                { calcTax.pensionTax = calcPensionOneTwoTax(correctSovokupDohodForMaxSum(dohod, dater), dater) + getSumForCodesnuInNak(dater, codeSnu, idPoluchatel); }
                else if (optionSotrudnik.pensionTax == '0')
                { calcTax.pensionTax = calcPensionOneFiveTax(correctSovokupDohodForMaxSum(dohod, dater)) + getSumForCodesnuInNak(dater, codeSnu, idPoluchatel); }
            }
            // Income tax uses the uncapped income and subtracts whatever outwork, pension and
            // social are already in calcTax, so those kinds must be set first.
            if (codeSnu == WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PNTAX))
            { calcTax.pnTax = calcPnTax(dohod,calcTax) + getSumForCodesnuInNak(dater, codeSnu, idPoluchatel); }
            // Union dues also need the employee's flag to be '1'. Otherwise profTax is not
            // changed.
            if (codeSnu == WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PROFS))
            {
                if (optionSotrudnik.profTax == '1')
                { calcTax.profTax = calcProfTax(dohod) + getSumForCodesnuInNak(dater, codeSnu, idPoluchatel); }
            }
            // Alimony replaces the entry's list with one item per active remittee. It reads
            // dohodForAlimenti and pnTax from calcTax, and already paid amounts are subtracted
            // inside calcAlimentiTax.
            if (codeSnu == WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.ALIMENTI))
            { calcTax.alimentiTax = calcAlimentiTax(calcTax); }
            return calcTax;
        }

        /// <summary>
        /// Exact DateTime comparison, so a time part that differs makes the month count as not yet
        /// calculated.
        /// </summary>
        private bool isCalcedDater(DateTime dater,ArrayList arrayCalceDater)
        {
            bool res = false;
            for (int i = 0; i < arrayCalceDater.Count; i++)
            {
                if (dater == (DateTime)arrayCalceDater[i]) { res = true; break; }
            }
            return res;
        }

        /// <summary>
        /// Recomputes deductions for months registered in once-only accruals that the main pass did
        /// not cover. Each month gets its own entry. Income from the accrual journal is passed as
        /// type 1 for every deduction kind.
        /// </summary>
        private ArrayList reCaclTaxBackMonth(ArrayList arrayCalceDater)
        {
            // Collects only the new month entries. The caller appends them to its own list.
            ArrayList res = new ArrayList();
            ArrayList ar = new ArrayList();
            // A connection of its own for the month query. The many calls below open further
            // connections for every lookup.
            FbConnection con = manConnectSys.getNewConnection(ref ar);
            con.Open();
            FbCommand sel = new FbCommand();
            sel.Connection = con;
            sel.Transaction = con.BeginTransaction();
            sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectMonthForRecalcTaxInOncech();
            // The month query is filtered only by employee, so it can return months of any period.
            FbParameter paramIdS = sel.Parameters.Add(new FbParameter("@id_sotrudnik",FbDbType.Integer));
            paramIdS.Value = idSotrudnik;
            SotudnikOptions otvl = new SotudnikOptions();
            //--
            otvl = getOptionsSotrudnikForWages(idSotrudnik);
            // Each returned row is expected to carry a REGISTRDATE column.
            FbDataReader dr = sel.ExecuteReader();
            while (dr.Read()) {
                ResumCalcTaxForMonth t;
                // Rows with a NULL registration date are skipped without an entry.
                if (dr["REGISTRDATE"].ToString().Length != 0)
                {
                    t  = new ResumCalcTaxForMonth();
                    // Parsed with the current culture from the reader's text.
                    t.dater = DateTime.Parse(dr["REGISTRDATE"].ToString());
                    // The list of covered months is not extended inside this loop, so each row the
                    // query returns for an uncovered month gives its own entry.
                    if (!isCalcedDater(t.dater, arrayCalceDater)) {
                        // Each call re-reads the month's income from journalnak through
                        // getSovokupDohod, so one month costs several queries. -1 is passed as
                        // idPoluchatel, which only the alimony lookup in getSumForCodesnuInNak
                        // reads.
                        t = getSovokupNalogForSovokupDohod(t.dater, getSovokupDohod(t.dater, 1), t, WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.OUTWORK), otvl, -1);
                        t = getSovokupNalogForSovokupDohod(t.dater, getSovokupDohod(t.dater, 1), t, WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.SOCIAL), otvl, -1);
                        t = getSovokupNalogForSovokupDohod(t.dater, getSovokupDohod(t.dater, 1), t, WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PENSION), otvl, -1);
                        // Income tax follows outwork, social and pension, so calcPnTax sees those
                        // three already set on t.
                        t = getSovokupNalogForSovokupDohod(t.dater, getSovokupDohod(t.dater, 1), t, WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PNTAX), otvl, -1);
                        t = getSovokupNalogForSovokupDohod(t.dater, getSovokupDohod(t.dater, 1), t, WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.OUTWORK), otvl, -1);
                        t = getSovokupNalogForSovokupDohod(t.dater, getSovokupDohod(t.dater, 1), t, WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PROFS), otvl, -1);
                        // Alimony comes after income tax because calcAlimentiTax reads t.pnTax.
                        t = getSovokupNalogForSovokupDohod(t.dater, getSovokupDohod(t.dater, 1), t, WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.ALIMENTI), otvl, -1);
                        res.Add(t);
                    }
                }
            }
            dr.Close();
            con.Close();
            return res;
        }

        /// <summary>
        /// Counts remittee rows that have a begin date; only the count is used.
        /// </summary>
        private int getCountAllRemittee()
        {
            // Filled by getNewConnection and not read.
            ArrayList ar = new ArrayList();
            FbConnection con = manConnectSys.getNewConnection(ref ar);
            con.Open();
            FbCommand sel = new FbCommand();
            sel.Connection = con;
            sel.Transaction = con.BeginTransaction();
            // The query text comes from WageCalculatorSqlTxts and takes only the employee id.
            sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectCountAlimentiForConstantch();
            FbParameter paramIdS = sel.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramIdS.Value = idSotrudnik;
            ArrayList mas = new ArrayList();
            //--
            FbDataReader dr = sel.ExecuteReader();
            while (dr.Read())
            {
                // Rows with a NULL begin date are not counted.
                if (dr["BEGINDATE"].ToString().Length != 0)
                {  
                    RemitteeOptions tt = new RemitteeOptions();
                    // An empty options object is added just so that mas.Count can be returned.
                    mas.Add(tt);
                }
            }
            dr.Close();
            con.Close();
            // calc() only tests this against 0.
            return mas.Count;
        }

        /// <summary>
        /// Remittees active on dater. A missing end becomes 31.12 of the calc year plus 50. Missing
        /// percent, remittee id or postage become 0, and a zero percent gives a zero charge.
        /// </summary>
        private ArrayList getOptionsAlimenti(DateTime dater)
        {
            ArrayList ar = new ArrayList();
            FbConnection con = manConnectSys.getNewConnection(ref ar);
            con.Open();
            FbCommand sel = new FbCommand();
            sel.Connection = con;
            sel.Transaction = con.BeginTransaction();
            sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectOptionsForAlimenti();
            FbParameter paramIdS = sel.Parameters.Add(new FbParameter("@id_sotrudnik",FbDbType.Integer));
            paramIdS.Value = idSotrudnik;
            // Only remittee rows active on dater are expected back. Each row is then checked for a
            // begin date.
            FbParameter paramDa = sel.Parameters.Add(new FbParameter("@dater", FbDbType.Date));
            paramDa.Value = dater;
            ArrayList mas = new ArrayList();
            //--
            FbDataReader dr = sel.ExecuteReader();
            while (dr.Read())
            {
                if (dr["BEGINDATE"].ToString().Length != 0)
                {
                    RemitteeOptions tt = new RemitteeOptions();
                    // Parsed with the current culture from the reader's text.
                    tt.begindate = DateTime.Parse(dr["BEGINDATE"].ToString());
                    if (dr["ENDDATE"].ToString().Length != 0)
                    {
                        tt.enddate = DateTime.Parse(dr["ENDDATE"].ToString());
                    }
                    else tt.enddate = DateTime.Parse("31.12." + (calcDate.Year + 50).ToString());
                    // An empty percent gives 0, so that remittee's entry becomes 0 minus already
                    // paid, plus postage on that.
                    if (dr["PROCENTVALUE"].ToString().Length != 0)
                    {
                        // Stored as a percent; 25 becomes 0.25.
                        tt.procent = double.Parse(dr["PROCENTVALUE"].ToString()) / 100.0;
                    }
                    else { tt.procent = 0; }
                    if (dr["ID_REMITTEE"].ToString().Length != 0)
                    {
                        // A NULL remittee id becomes 0. That id is then used both for the
                        // already-paid lookup and for the stored id_remittee.
                        tt.idRemittee = int.Parse(dr["ID_REMITTEE"].ToString());
                    }
                    else { tt.idRemittee = 0; }
                    if (dr["POSTAGE"].ToString().Length != 0)
                    {
                        // Kept as a percent: calcAlimentiTax divides it by 100, so 2 means 2
                        // percent.
                        tt.postage = double.Parse(dr["POSTAGE"].ToString());
                    }
                    else { tt.postage = 0; }
                    // Only rows with a begin date become entries, so an undated row adds no
                    // alimony.
                    mas.Add(tt);
                }
            }
            dr.Close();
            con.Close();
            return mas;
        }

        /// <summary>
        /// Writes every non-zero deduction of every month to journalcalczp and returns their total.
        /// Refund rows reduce the total. Amounts below epsilon, including negative ones, are
        /// neither written nor counted. Everything is committed once at the end.
        /// </summary>
        private double  storeCalcTotalTax(ArrayList calcTax)
        {
            ArrayList ar = null;
            FbConnection con = manConnectSys.getNewConnection(ref ar);
            con.Open();
            FbCommand insTax = new FbCommand();
            insTax.Connection = con;
            insTax.Transaction = con.BeginTransaction();
            // One insert command serves every deduction row. Only the changing parameters are
            // rebound per row.
            insTax.CommandText = WageCalculatorSqlTxts.getSqlTxtForInsertIntoJornalCalcZp();
                FbParameter paramOnceChIdSotrTax = insTax.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
                paramOnceChIdSotrTax.Value = idSotrudnik;
                FbParameter paramOnceChAutoRecTax = insTax.Parameters.Add(new FbParameter("@autorec", FbDbType.VarChar, 1));
                // Deduction rows carry the NALOG autorec value. Alimony rows switch it to ALIMENT.
                paramOnceChAutoRecTax.Value = WageCalculatorSqlTxts.getAutoRecValue(WageCalculatorSqlTxts.TypeAutoRec.NALOG);
                FbParameter paramOnceChIdRemittee = insTax.Parameters.Add(new FbParameter("@id_remittee", FbDbType.Integer));
                // id_remittee is NULL for every row except alimony rows.
                paramOnceChIdRemittee.Value = DBNull.Value;
                FbParameter paramOnceChDateR = insTax.Parameters.Add(new FbParameter("@DATER", FbDbType.Date));
                FbParameter paramOnceChDateU = insTax.Parameters.Add(new FbParameter("@DATEU", FbDbType.Date));
                // DATEU is the calculation date for every row, while DATER is the month of each
                // entry.
                paramOnceChDateU.Value = calcDate.Date;
                FbParameter paramOnceChIdSnu = insTax.Parameters.Add(new FbParameter("@ID_SNU", FbDbType.Integer));
                FbParameter paramOnceChS = insTax.Parameters.Add(new FbParameter("@S", FbDbType.Numeric));
                FbParameter paramOnceChIdHosoperation = insTax.Parameters.Add(new FbParameter("@id_hozoper", FbDbType.Integer));
                FbParameter paramOnceChIdKekv = insTax.Parameters.Add(new FbParameter("@id_kekv", FbDbType.Integer));
                FbParameter paramOnceChIdSource = insTax.Parameters.Add(new FbParameter("@id_sours", FbDbType.Integer));
                FbParameter paramOnceChIdcodesnu = insTax.Parameters.Add(new FbParameter("@codesnu", FbDbType.VarChar, 5));
                //------
                double calculatedNalog = 0.0;
                // Months are written in list order: the current month first, then months added by
                // calcTotalTax, then back months.
                for (int tw = 0; tw < calcTax.Count; tw++)
                {
                    ResumCalcTaxForMonth tax = (ResumCalcTaxForMonth)calcTax[tw];
                    // Reset at the start of each month, because the alimony branch of the previous
                    // month changed both parameters.
                    paramOnceChIdRemittee.Value = DBNull.Value;
                    paramOnceChAutoRecTax.Value = WageCalculatorSqlTxts.getAutoRecValue(WageCalculatorSqlTxts.TypeAutoRec.NALOG);
                    // Round-tripped through text with the current culture, which insTaxInfo parses
                    // back.
                    string dater = tax.dater.ToString();
                    //---
                    string id_snu;
                    string id_kekv;
                    string id_sours;
                    string id_hosoper;
                    string code_tax;
                    double resSumTax;
                    // Within a month, rows are written in this order: outwork, union dues,
                    // pension, income tax, refund, social, alimony.
                    if (tax.outworkTax >= WageCalculator.epsilon())
                    {
                        id_snu = null;
                        id_kekv = null;
                        id_sours = null;
                        id_hosoper = null;
                        code_tax = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.OUTWORK);
                        // Each amount is rounded to two decimals before it is added and stored.
                        // Math.Round rounds halves to even by default, so 12.125 becomes 12.12 and
                        // 2.625 becomes 2.62.
                        resSumTax = Math.Round(tax.outworkTax,2);
                        calculatedNalog += resSumTax;
                        // Looks up the accrual's ids for the code. Each call opens one more
                        // connection.
                        getIDSforCodeSNU(code_tax, out id_snu, out id_sours, out id_kekv, out id_hosoper);
                        // The command runs on the transaction opened above and is committed only
                        // after the whole loop.
                        insTaxInfo(insTax, paramOnceChDateR, paramOnceChIdSnu, paramOnceChS, paramOnceChIdHosoperation, paramOnceChIdKekv, paramOnceChIdSource, paramOnceChIdcodesnu, id_snu, id_hosoper, id_kekv, id_sours, code_tax, resSumTax, dater);
                    }
                    if (tax.profTax >= WageCalculator.epsilon())
                    {
                        id_snu = null;
                        id_kekv = null;
                        id_sours = null;
                        id_hosoper = null;
                        code_tax = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PROFS);
                        resSumTax = Math.Round(tax.profTax,2);
                        calculatedNalog += resSumTax;
                        getIDSforCodeSNU(code_tax, out id_snu, out id_sours, out id_kekv, out id_hosoper);
                        insTaxInfo(insTax, paramOnceChDateR, paramOnceChIdSnu, paramOnceChS, paramOnceChIdHosoperation, paramOnceChIdKekv, paramOnceChIdSource, paramOnceChIdcodesnu, id_snu, id_hosoper, id_kekv, id_sours, code_tax, resSumTax, dater);
                    }
                    if (tax.pensionTax >= WageCalculator.epsilon())
                    {
                        id_snu = null;
                        id_kekv = null;
                        id_sours = null;
                        id_hosoper = null;
                        code_tax = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PENSION);
                        resSumTax = Math.Round(tax.pensionTax,2);
                        calculatedNalog += resSumTax;
                        getIDSforCodeSNU(code_tax, out id_snu, out id_sours, out id_kekv, out id_hosoper);
                        insTaxInfo(insTax, paramOnceChDateR, paramOnceChIdSnu, paramOnceChS, paramOnceChIdHosoperation, paramOnceChIdKekv, paramOnceChIdSource, paramOnceChIdcodesnu, id_snu, id_hosoper, id_kekv, id_sours, code_tax, resSumTax, dater);
                    }
                    if (tax.pnTax >= WageCalculator.epsilon())
                    {
                        id_snu = null;
                        id_kekv = null;
                        id_sours = null;
                        id_hosoper = null;
                        code_tax = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PNTAX);
                        resSumTax = Math.Round(tax.pnTax,2);
                        calculatedNalog += resSumTax;
                        getIDSforCodeSNU(code_tax, out id_snu, out id_sours, out id_kekv, out id_hosoper);
                        insTaxInfo(insTax, paramOnceChDateR, paramOnceChIdSnu, paramOnceChS, paramOnceChIdHosoperation, paramOnceChIdKekv, paramOnceChIdSource, paramOnceChIdcodesnu, id_snu, id_hosoper, id_kekv, id_sours, code_tax, resSumTax, dater);
                    }
                    if (tax.returnPnTax >= WageCalculator.epsilon())
                    {
                        id_snu = null;
                        id_kekv = null;
                        id_sours = null;
                        id_hosoper = null;
                        code_tax = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.RETURNPNTAX);
                        resSumTax = Math.Round(tax.returnPnTax,2);
                        // The refund lowers the returned deduction total, so it raises the net
                        // wage computed in calc().
                        calculatedNalog -= resSumTax;
                        getIDSforCodeSNU(code_tax, out id_snu, out id_sours, out id_kekv, out id_hosoper);
                        insTaxInfo(insTax, paramOnceChDateR, paramOnceChIdSnu, paramOnceChS, paramOnceChIdHosoperation, paramOnceChIdKekv, paramOnceChIdSource, paramOnceChIdcodesnu, id_snu, id_hosoper, id_kekv, id_sours, code_tax, resSumTax, dater);
                    }
                    if (tax.socialTax >= WageCalculator.epsilon())
                    {
                        id_snu = null;
                        id_kekv = null;
                        id_sours = null;
                        id_hosoper = null;
                        code_tax = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.SOCIAL);
                        resSumTax = Math.Round(tax.socialTax,2);
                        calculatedNalog += resSumTax;
                        getIDSforCodeSNU(code_tax, out id_snu, out id_sours, out id_kekv, out id_hosoper);
                        insTaxInfo(insTax, paramOnceChDateR, paramOnceChIdSnu, paramOnceChS, paramOnceChIdHosoperation, paramOnceChIdKekv, paramOnceChIdSource, paramOnceChIdcodesnu, id_snu, id_hosoper, id_kekv, id_sours, code_tax, resSumTax, dater);
                    }
                    // Alimony rows are written per remittee even when the amount is below epsilon;
                    // they are then stored as 0. The autorec parameter then stays set to the
                    // alimony value until the next month resets it.
                    if (tax.alimentiTax.Count > 0)
                    {
                        for (int i = 0; i < tax.alimentiTax.Count; i++)
                        {
                            // An amount below epsilon stays 0 here, so that remittee still gets a
                            // row, with amount 0.
                            double resAlimentTax = 0.0;
                            // List items of another type are still written, with a NULL remittee
                            // and amount 0.
                            if (tax.alimentiTax[i] is ResumeCalcAlementi)
                            {
                                ResumeCalcAlementi aliment = (ResumeCalcAlementi)tax.alimentiTax[i];
                                if (aliment.alimentiTax >= WageCalculator.epsilon())
                                {
                                    resAlimentTax = Math.Round(aliment.alimentiTax,2);
                                }
                                // Each alimony row carries its own remittee id.
                                paramOnceChIdRemittee.Value = aliment.idRemittee;
                            }
                            else {
                                paramOnceChIdRemittee.Value = DBNull.Value;
                            }
                            // Set on every alimony row. It stays in effect for the rest of this
                            // month's rows, of which only alimony ones follow.
                            paramOnceChAutoRecTax.Value = WageCalculatorSqlTxts.getAutoRecValue(WageCalculatorSqlTxts.TypeAutoRec.ALIMENT);
                            id_snu = null;
                            id_kekv = null;
                            id_sours = null;
                            id_hosoper = null;
                            code_tax = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.ALIMENTI);
                            getIDSforCodeSNU(code_tax, out id_snu, out id_sours, out id_kekv, out id_hosoper);
                            insTaxInfo(insTax, paramOnceChDateR, paramOnceChIdSnu, paramOnceChS, paramOnceChIdHosoperation, paramOnceChIdKekv, paramOnceChIdSource, paramOnceChIdcodesnu, id_snu, id_hosoper, id_kekv, id_sours, code_tax, resAlimentTax, dater);
                            // Alimony counts toward the deduction total like the other kinds.
                            calculatedNalog += resAlimentTax;
                        }
                    }
                }
                // A single CommitRetaining after all months, so the rows are committed together.
                insTax.Transaction.CommitRetaining();
            con.Close();
            return calculatedNalog;
        }

        /// <summary>
        /// Looks up the accrual's ids by code, case-insensitively, taking only the first row. If no
        /// row is found, each id stays the text of DBNull, an empty string, which insTaxInfo stores
        /// as NULL.
        /// </summary>
        private void getIDSforCodeSNU(string code_snu,out string id_snu,out string id_source
            ,out string id_kekv, out string id_hozop)
        {
            // DBNull.Value.ToString() is an empty string, so each output starts empty and stays
            // empty when no snu row matches.
            id_snu = DBNull.Value.ToString();
            id_source = DBNull.Value.ToString();
            id_kekv = DBNull.Value.ToString();
            id_hozop = DBNull.Value.ToString();
            ArrayList ar = null;
            FbConnection con = manConnectSys.getNewConnection(ref ar);
            con.Open();
            FbCommand cod = new FbCommand();
            cod.Connection = con;
            cod.Transaction = con.BeginTransaction();
            // Case-insensitive match on the code. Several matches are possible, and only the first
            // read is used.
            cod.CommandText = "select sn.* from snu sn where upper(sn.codesnu) = upper(@codesnu)";
            FbParameter paramCodesnu = cod.Parameters.Add(new FbParameter("@codesnu", FbDbType.VarChar, 5));
            paramCodesnu.Value = code_snu;
            FbDataReader dr = cod.ExecuteReader();
            while (dr.Read())
            {
                id_snu = dr["id_snu"].ToString();
                id_source = dr["id_sourcefinance"].ToString();
                id_kekv = dr["id_kekv"].ToString();
                id_hozop = dr["id_hosoperation"].ToString();
                // Stops after the first row, so later matches are ignored.
                break;
            }
            dr.Close();
            con.Close();
        }

        /// <summary>
        /// Binds one journal row and executes it. Empty id text becomes NULL. The accrual code is
        /// stored as an integer, so a non-numeric code throws.
        /// </summary>
        private static void insTaxInfo(FbCommand insTaxCmd, FbParameter paramOnceChDateR, FbParameter paramOnceChIdSnu
            , FbParameter paramOnceChS, FbParameter paramOnceChIdHosoperation
            , FbParameter paramOnceChIdKekv, FbParameter paramOnceChIdSource
            , FbParameter paramOnceChIdcodesnu
            , string id_snu, string id_hozop
            , string id_kekv, string id_source, string code_snu, double taxSumValue,string dater)
        {
                // The amount is bound as given, already rounded by the caller.
                paramOnceChS.Value = taxSumValue;
                // The month text made by DateTime.ToString in storeCalcTotalTax is parsed back in
                // the same culture.
                paramOnceChDateR.Value = DateTime.Parse(dater);
                // An empty id is stored as NULL. Any other text must be an integer.
                if (id_snu.Length == 0) { paramOnceChIdSnu.Value = DBNull.Value; }
                else { paramOnceChIdSnu.Value = int.Parse(id_snu); }
                if (id_hozop.Length == 0) { paramOnceChIdHosoperation.Value = DBNull.Value; }
                else { paramOnceChIdHosoperation.Value = int.Parse(id_hozop); }
                if (id_kekv.Length == 0) { paramOnceChIdKekv.Value = DBNull.Value; }
                else { paramOnceChIdKekv.Value = int.Parse(id_kekv); }
                if (id_source.Length == 0) { paramOnceChIdSource.Value = DBNull.Value; }
                else { paramOnceChIdSource.Value = int.Parse(id_source); }
                // The code text goes through int.Parse, so a code with leading zeros is stored
                // without them.
                if (code_snu.Length == 0) { paramOnceChIdcodesnu.Value = DBNull.Value; }
                else { paramOnceChIdcodesnu.Value = int.Parse(code_snu); }
                // Runs on the caller's transaction. Committing is left to storeCalcTotalTax.
                insTaxCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Computes one deduction kind for every month the query returns, adding a month entry to
        /// taxs when none exists. Codes: 1 outwork, 2 social, 3 stepped pension, 4 two-rate
        /// pension, 5 income tax, 6 alimony, 8 alimony base, 7 union dues. Returns the same list it
        /// was given.
        /// </summary>
        private ArrayList calcTotalTax(ArrayList taxs,int nalog)
        {
            // Holds the computed amount of the current row. For code 6 the list in gmas is used
            // instead.
            double tax = 0.0;
            ArrayList er = new ArrayList();
            string codeSNU = null;
            // Filled by getNewConnection and not read. The connection is opened only after the
            // query is chosen.
            FbConnection con = manConnectSys.getNewConnection(ref er);
            FbCommand sel = new FbCommand();
            sel.Connection = con;
            // Codes 3 and 4 share the pension income query and differ only in the formula, and
            // codes 6 and 8 share the alimony query. Code 8 leaves codeSNU null because its result
            // is not a deduction.
            switch (nalog)
            {
                case 1:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectDohodForOutWork();
                    codeSNU = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.OUTWORK);
                    break;
                case 2:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectDohodForSocial();
                    codeSNU = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.SOCIAL);
                    break;
                case 3:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectDohodForPension();
                    codeSNU = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PENSION);
                    break;
                case 4:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectDohodForPension();
                    codeSNU = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PENSION);
                    break;
                case 5:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectDohodForPn();
                    codeSNU = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PNTAX);
                    break;
                case 6:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelelectDohodForAlimenti();
                    codeSNU = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.ALIMENTI);
                    break;
                case 7:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectDohodForProf();
                    codeSNU = WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PROFS);
                    break;
                case 8:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelelectDohodForAlimenti();
                    break;
            }
            FbParameter paramIdS1 = null;
            // Only the employee id is bound, so the query returns one row per month, with DATER
            // and SUM columns.
            paramIdS1 = sel.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramIdS1.Value = idSotrudnik;
            //-----
            FbDataReader dr = null;
            con.Open();
            try {
            sel.Transaction = con.BeginTransaction();
            dr = sel.ExecuteReader();//--
            // Each row is one month. Months not yet in taxs get a new entry at the end of the loop
            // body.
            while (dr.Read())
            {
                int idx = -1;
                // Finds the month entry by exact DateTime equality with the parsed DATER. idx
                // stays -1 when none matches.
                for (int i = 0; i < taxs.Count; i++)
                {
                    if (((ResumCalcTaxForMonth)taxs[i]).dater == (DateTime.Parse(dr["DATER"].ToString())))
                    { idx = i; break; }
                }
                //--------
                double dohod = double.Parse(dr["SUM"].ToString());
                // The base is income from this calculation plus income already in the accrual
                // journal (journalnak) for the same month, so a month paid in parts is taxed on
                // its whole income.
                dohod += getDohodInNak(DateTime.Parse(dr["DATER"].ToString()), nalog);
                double heldTax = 0.0;
                ArrayList gmas = new ArrayList();
                // Codes 6 and 8 skip the lookup of already-withheld amounts.
                if ((nalog != 6) && (nalog != 8)) {
                    // Tax already withheld for the month is subtracted after computing, so only
                    // the remainder is charged. Example: tax on the whole month is 30 and 12 was
                    // already held, so 18 is stored. Alimony and its base skip this step.
                    heldTax += getSumForCodesnuInNak(DateTime.Parse(dr["DATER"].ToString()), codeSNU, -1);               
                    }
                else { gmas = new ArrayList(); }
                // Income tax and alimony work on the uncapped income. The other contributions are
                // capped at getMaxSizeDohodForCh.
                if ((nalog != 5) && (nalog != 6) && (nalog != 8)) 
                {
                    // Codes 1 to 4 and 7 are capped. With a cap of 7875, an income of 9000 is
                    // taxed as 7875.
                    if (dohod > getMaxSizeDohodForCh(DateTime.Parse(dr["DATER"].ToString())))
                    { dohod = getMaxSizeDohodForCh(DateTime.Parse(dr["DATER"].ToString())); }
                }
                switch (nalog)
                {
                    case 1:
                        // Outwork is left unrounded here. storeCalcTotalTax rounds it when it is
                        // written.
                        tax = calcOutworkTax(dohod);
                        break;
                    case 2:
                        // Social tax uses the month's own date to pick the subsistence minimum.
                        tax = calcSocialTax(dohod, DateTime.Parse(dr["DATER"].ToString()));
                        tax = Math.Round(tax,2);
                        break;
                    case 3:
                        tax = calcPensionOneFiveTax(dohod);
                        tax =Math.Round(tax,2);
                        break;
                    case 4:
                        // The two-rate pension needs the month date to choose its rule.
                        tax = calcPensionOneTwoTax(dohod, DateTime.Parse(dr["DATER"].ToString()));
                        tax = Math.Round(tax,2);
                        break;

                    case 5:
                        // Reads the month entry found above, whose outwork, pension and social
                        // fields were set by the codes that ran earlier in calc().
                        tax = calcPnTax(dohod, (ResumCalcTaxForMonth)taxs[idx]);
                        tax = Math.Round(tax,2);
                        break;
                    case 6:
                        // Alimony ignores dohod and builds one entry per remittee from the base
                        // and income tax already stored in the entry.
                        gmas = calcAlimentiTax((ResumCalcTaxForMonth)taxs[idx]);
                        break;
                    case 7:
                        tax = calcProfTax(dohod);
                        tax = Math.Round(tax,2);
                        break;
                    case 8:                        
                        // Code 8 stores the income itself, rounded, as the alimony base rather
                        // than a tax.
                        tax = dohod;
                        // Code 8 keeps the full uncapped income, rounded to two decimals, as the
                        // alimony base.
                        tax = Math.Round(tax,2);
                        break;
                }
                // The already-withheld amount is subtracted after rounding. If more was withheld
                // than computed, tax goes negative, and storeCalcTotalTax writes nothing for it.
                if ((nalog != 6) && (nalog != 8))
                { tax -= heldTax; }
                // An existing entry is updated in place. Since taxs is returned as the same
                // object, the caller's list already holds the change.
                if (idx != -1)
                {
                    switch (nalog)
                    {
                        case 1:
                            ((ResumCalcTaxForMonth)taxs[idx]).outworkTax = tax;
                            break;
                        case 2:
                            ((ResumCalcTaxForMonth)taxs[idx]).socialTax = tax;
                            break;
                        case 3:
                            ((ResumCalcTaxForMonth)taxs[idx]).pensionTax = tax;
                            break;

                        case 4:
                            ((ResumCalcTaxForMonth)taxs[idx]).pensionTax = tax;
                            break;
                        case 5:
                            ((ResumCalcTaxForMonth)taxs[idx]).pnTax = tax;
                            break;
                        case 6:
                            ((ResumCalcTaxForMonth)taxs[idx]).alimentiTax = gmas;
                            break;
                        case 7:
                            ((ResumCalcTaxForMonth)taxs[idx]).profTax = tax;
                            break;
                        case 8:                            
                            ((ResumCalcTaxForMonth)taxs[idx]).dohodForAlimenti = tax;
                            break;
                    }
                }
                else
                {
                    // A new month gets a fresh entry, cleared by setNullTax, and only the field of
                    // this code is set.
                    ResumCalcTaxForMonth ttax = new ResumCalcTaxForMonth();
                    ttax.dater = DateTime.Parse(dr["DATER"].ToString());
                    ttax.setNullTax();
                    switch (nalog)
                    {
                        case 1:
                            ttax.outworkTax = tax;
                            break;
                        case 2:
                            ttax.socialTax = tax;
                            break;
                        case 3:
                            ttax.pensionTax = tax;
                            break;
                        
                        case 4:
                            ttax.pensionTax = tax;
                            break;
                        case 5:
                            ttax.pnTax = tax;
                            break;
                        case 6:
                            ttax.alimentiTax = gmas;
                            break;
                        case 7:
                            ttax.profTax = tax;
                            break;
                        case 8:
                            ttax.dohodForAlimenti = tax;
                            break;
                    }
                    // Appended after the existing entries, so later codes find this month by date.
                    taxs.Add(ttax);
                }
            }
            }
            finally {
                // Closed in finally, so the connection is released even when a parse throws.
                dr.Close();
                con.Close();
            }
            // The same list object that was passed in, now extended and updated.
            return taxs;
        }

        /// <summary>
        /// One alimony entry per active remittee. The entry is percent × (alimony base − income
        /// tax) − already paid, then raised by the postage percent. Example: 25 percent of (1000 −
        /// 150) = 212.5. With nothing paid and postage 2, the result is 212.5 × 1.02 = 216.75.
        /// </summary>
        private ArrayList calcAlimentiTax(ResumCalcTaxForMonth calcTax)
        {
            // One entry per active remittee. No remittees give an empty list, and no alimony rows
            // are stored.
            ArrayList res = new ArrayList();
            // Remittees active on the month's date, with percent as a fraction and postage as a
            // percent.
            ArrayList alim = getOptionsAlimenti(calcTax.dater);
            for (int i = 0; i < alim.Count; i++)
            {
                ResumeCalcAlementi t = new ResumeCalcAlementi();
                // Already booked alimony for this month and remittee, read from journalnak.
                double calc = getSumForCodesnuInNak(calcTax.dater, WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.ALIMENTI), ((RemitteeOptions)alim[i]).idRemittee);
                // A remittee paid more than their share gets a negative amount here.
                // storeCalcTotalTax then stores 0 for it.
                t.alimentiTax = (((RemitteeOptions)alim[i]).procent * (calcTax.dohodForAlimenti - calcTax.pnTax)) - calc;
                t.idRemittee = ((RemitteeOptions)alim[i]).idRemittee;
                // The entry is added before postage is applied; the postage step below changes the
                // same object.
                res.Add(t);
                // Postage is a percent added on top of the amount. 212.5 with postage 2 becomes
                // 216.75.
                t.alimentiTax = (t.alimentiTax + (t.alimentiTax * ((RemitteeOptions)alim[i]).postage / 100.0));
            }
            return res;
        }

        /// <summary>
        /// Income tax on income less outwork, pension and social contributions. At or below the
        /// relief ceiling, the social relief (percent × amount) is also taken off. Example, in
        /// 2007: income 600, contributions 3 + 6 + 6, relief 100 percent × 200. That gives (600 −
        /// 15 − 200) × 0.15 = 57.75. Above the ceiling there is no relief.
        /// </summary>
        private double calcPnTax(double dohod, ResumCalcTaxForMonth calcTax)
        {
            double tax = 0.0;
            // Compared with the uncapped income. At exactly the ceiling the relief still applies,
            // so 710 gets relief and 711 does not.
            if (dohod > getMaxSizeDohodForSocialPilga(calcTax.dater))
            {
                tax = (dohod - calcTax.outworkTax - calcTax.pensionTax - calcTax.socialTax)
                        * getProcentPnTax(calcTax.dater);
            }
            else
            {
                // The relief is the employee's percent times half the January minimum wage. With
                // no active privilege row the percent is 0 and nothing is deducted.
                tax = (dohod - calcTax.outworkTax - calcTax.pensionTax - calcTax.socialTax
                        - (getProcentSocialPilga(calcTax.dater) * getSumSocialPilga(calcTax.dater)))
                        * getProcentPnTax(calcTax.dater);
            }
            return tax;
        }

        /// <summary>
        /// Union dues are a flat 1 percent of the uncapped income: 1000 gives 10.
        /// </summary>
        private double calcProfTax(double dohod)
        {
            return (dohod * 0.01);
        }

        /// <summary>
        /// Stepped pension scale; each band continues the previous one without a jump. Examples:
        /// 150 gives 1.5, 250 gives 3.5, 350 gives 6.5, 500 gives 12.5, and 600 gives 12.5 + 100 ×
        /// 0.05 = 17.5.
        /// </summary>
        private double calcPensionOneFiveTax(double dohod)
        {
            // The bands are inclusive at their upper end: exactly 500 gives 6.5 + 150 × 0.04 =
            // 12.5, and exactly 150 gives 1.5.
            if (dohod > 500)
            {
                return 12.5 + ((dohod - 500) * 0.05);
            }
            else if (dohod > 350)
            {
                return 6.5 + ((dohod - 350) * 0.04);
            }
            else if (dohod > 250)
            {
                return 3.5 + ((dohod - 250) * 0.03);
            }
            else if (dohod > 150)
            {
                return 1.5 + ((dohod - 150) * 0.02);
            }
            else
            {
                return dohod * 0.01;
            }
        }
        
        /// <summary>
        /// From 2007: 0.5 percent up to the subsistence minimum and 2 percent on the excess.
        /// Example: with a minimum of 525, income 1000 gives 2.625 + 475 × 0.02 = 12.125. Before
        /// 2007 it is a flat 2 percent above 150, else 1 percent, applied to the whole income.
        /// </summary>
        private double calcPensionOneTwoTax(double dohod, DateTime dater)
        {
            // The date literal is parsed with the current culture, as are the other date literals
            // in this class.
            if (dater >= DateTime.Parse("01.01.2007"))
            {
                // getLifeMin is called up to three times here. Each call re-parses its date
                // literals.
                if (dohod <= getLifeMin(dater))
                {
                    return dohod * 0.005;
                }
                else
                {
                    return (((dohod - getLifeMin(dater)) * 0.02) + (getLifeMin(dater) * 0.005));
                }
            }
            else
            {
                // The old rule has no step: 151 gives 3.02 while 150 gives 1.5.
                if (dohod > 150)
                {
                    return dohod * 0.02;
                }
                else
                {
                    return dohod * 0.01;
                }
            }
        }

        /// <summary>
        /// The rate applies to the whole income, not only the excess. Example: 525 gives 2.625 and
        /// 1000 gives 10. Crossing the minimum doubles the charge on all of it.
        /// </summary>
        private double calcSocialTax(double dohod, DateTime dater)
        {
            // At exactly the subsistence minimum the lower rate of 0.5 percent still applies.
            if (dohod <= getLifeMin(dater))
            {
                return dohod * 0.005;
            }
            else
            {
                return dohod * 0.01;
            }
        }

        private double calcOutworkTax(double dohod)
        {
            // A flat 0.5 percent of the capped income: 1000 gives 5.
            return dohod * 0.005;
        }

        /// <summary>
        /// Minimum wage by date. Dates from 01.01.2008 match no range and give 0.
        /// </summary>
        private double getMinWages(DateTime dater)
        {
            // Each range includes its start and excludes its end, and the ranges do not overlap,
            // so at most one assignment applies.
            double res = 0.0;
            if (dater >= DateTime.Parse("01.01.2007") && dater < DateTime.Parse("01.07.2007"))
            {
                res = 400;
            }
            if (dater >= DateTime.Parse("01.07.2007") && dater < DateTime.Parse("01.12.2007"))
            {
                res = 420;
            }
            if (dater >= DateTime.Parse("01.12.2007") && dater < DateTime.Parse("01.01.2008"))
            {
                res = 450;
            }
            if (dater < DateTime.Parse("01.01.2007"))
            {
                // Every date before the earliest range gets this value.
                res = 395;
            }
            return res;
        }

        /// <summary>
        /// Relief amount is half the minimum wage of January of the same year. Example: 2007 gives
        /// 400 × 0.5 = 200.
        /// </summary>
        private double getSumSocialPilga(DateTime dater)
        {
            // Always reads the minimum wage of 1 January of the month's year, so changes during
            // the year do not move the relief.
            return (getMinWages(DateTime.Parse("01.01." + dater.Year.ToString()))) * 0.5;
        
        }

        /// <summary>
        /// Relief ceiling is 1.4 × the January subsistence minimum, rounded to the nearest 10.
        /// Example: 505 × 1.4 = 707, which becomes 710.
        /// </summary>
        private double getMaxSizeDohodForSocialPilga(DateTime dater)
        {
            // The January minimum of the month's year is used, whatever the month.
            double lifeMin = getLifeMin(DateTime.Parse("01.01." + dater.Year.ToString()));
            double r = lifeMin * 1.4;
            // Rounds to tenths of hundreds, that is, to the nearest 10. Math.Round rounds halves
            // to even at that step.
            return Math.Round((Math.Round((r / 100), 1) * 100),2);
        
        }

               
        /// <summary>
        /// Cap on the contribution base. From 2007 it is 15 subsistence minimums (15 × 525 = 7875);
        /// before that it is 10 (10 × 505 = 5050).
        /// </summary>
        private double getMaxSizeDohodForCh(DateTime dater)
        {
            // The two conditions cover every date, so res is always set by one of them.
            double res = 0;
            if (dater >= DateTime.Parse("01.01.2007"))
            {
                res = 15 * getLifeMin(dater);
            }
            if (dater < DateTime.Parse("01.01.2007"))
            {
                res = 10 * getLifeMin(dater);
            }
            return res;
        }
        
        /// <summary>
        /// Subsistence minimum by date. Dates from 01.04.2007 match neither range and give 0, which
        /// also makes the cap and the relief ceiling 0.
        /// </summary>
        private double getLifeMin(DateTime dater)
        {
            // The two ranges do not overlap. Each includes its start and excludes its end.
            double res = 0;
            if (dater >= DateTime.Parse("01.01.2007") && dater < DateTime.Parse("01.04.2007"))
            {
                res = 525;
            }
            if (dater < DateTime.Parse("01.01.2007"))
            {
                res = 505;
            }
            return res;        
        }

        /// <summary>
        /// Income tax rate is 15 percent from 2007 and 13 percent before.
        /// </summary>
        private double getProcentPnTax(DateTime dater)
        {
            // The rate depends only on the date, not on the income.
            if (dater >= DateTime.Parse("01.01.2007"))
            {
                return 0.15;
            }
            else
            {
                return 0.13;
            }
        
        }
       
       //--
        private SotudnikOptions getOptionsSotrudnikForWages(int idS)
        {
            // Default options are returned when no employee row is read, with every flag holding
            // the default char value.
            SotudnikOptions result = new SotudnikOptions();
            ArrayList er = new ArrayList();
            FbConnection con = manConnectSys.getNewConnection(ref er);
            FbCommand sel = new FbCommand();
            sel.Connection = con;
            // ATTESTATSOSTAV is computed in SQL as '1' when id_pentax is 2 and '0' otherwise. The
            // other flags come from the employee row and its joined pension and assurance codes.
            sel.CommandText = " select sotr.id_sotrudnik, sotr.outworktaxcalc, sotr.proftaxcalc, "
                    + " ptax.codepentax, typas.codetypeassurance, iif(sotr.id_pentax = 2, '1', '0') as ATTESTATSOSTAV "
                    + " from sotrudnik sotr "
                    + " left join pentax ptax on sotr.id_pentax = ptax.id_pentax "
                    + " left join typeassurance typas on sotr.id_typeassurance = typas.id_typeassurance "
                    + " where (sotr.id_sotrudnik = @id_sotrudnik) ";
            FbParameter paramIdS = null;
            paramIdS = sel.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramIdS.Value = idS;
            FbDataReader dr = null;
            con.Open();
            try {
            sel.Transaction = con.BeginTransaction();
            dr = sel.ExecuteReader();//--
            // A single employee row is expected. If several come back, the last one read wins.
            while (dr.Read())
            {
                // Char.Parse needs exactly one character, so a NULL column (empty text) or a
                // longer code throws. The finally block still closes the connection.
                result.outworkTax = Char.Parse(dr["OUTWORKTAXCALC"].ToString());
                result.pensionTax = Char.Parse(dr["codepentax"].ToString());
                result.pensionCh = Char.Parse(dr["codetypeassurance"].ToString());
                result.profTax = Char.Parse(dr["PROFTAXCALC"].ToString());
                result.attestovsostav = Char.Parse(dr["ATTESTATSOSTAV"].ToString());
            }
            }
            finally {
                dr.Close();
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Employee's relief percent for the date as a fraction (100 becomes 1.0). If there is no
        /// active row, the result is 0 and no relief is taken. With several rows, the last one read
        /// wins.
        /// </summary>
        private double getProcentSocialPilga(DateTime dater)
        {
            double result = 0.0;
            ArrayList hlp = new ArrayList();
            FbConnection con = manConnectSys.getNewConnection(ref hlp);
            FbCommand sel = new FbCommand();
            sel.Connection = con;
            // Both ends of the privilege period are inclusive, and a NULL end date counts as
            // open-ended.
            sel.CommandText = " select pr.procentvalue from privilege pr where pr.id_sotrudnik = @id_sotrudnik and ((pr.begindate <= @dater)and (@dater<=pr.enddate or (pr.enddate is null) ))";
            FbParameter paramIdS = null;
            FbParameter paramDater = null;
            paramIdS = sel.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramIdS.Value = idSotrudnik;
            paramDater = sel.Parameters.Add(new FbParameter("@dater", FbDbType.Date));
            paramDater.Value = dater;
            FbDataReader dr = null;
            con.Open();
            try {
            sel.Transaction = con.BeginTransaction();
            dr = sel.ExecuteReader();//--
            while (dr.Read())
            {
                // An empty percent keeps the value from the previous row, or 0 if there was none.
                if (dr["PROCENTVALUE"].ToString().Length != 0) {
                    result = double.Parse(dr["PROCENTVALUE"].ToString());
                }
            }
            }
            finally {
                dr.Close();
                con.Close();
            }
            // Converts percent to fraction: 100 gives 1.0 and 50 gives 0.5.
            return result / 100.0;
        }


        /// <summary>
        /// Deductions already booked in the accrual journal for the month and code. Alimony is also
        /// filtered by remittee. A null sum gives 0; with several rows, the last one wins.
        /// </summary>
        private double getSumForCodesnuInNak(DateTime dateR, string codeN, int idPoluchatel)
        {
            ArrayList er = new ArrayList();
            FbConnection con = manConnectSys.getNewConnection(ref er);
            FbCommand sel = new FbCommand();
            sel.Connection = con;
            string sel1 = WageCalculatorSqlTxts.getSqlTxtForSelelectNalogInNakForOutwork();
            string sel2 = WageCalculatorSqlTxts.getSqlTxtForSelelectNalogInNakForSocial();
            string sel3 = WageCalculatorSqlTxts.getSqlTxtForSelelectNalogInNakForPension();
            string sel4 = WageCalculatorSqlTxts.getSqlTxtForSelelectNalogInNakForProf();
            string sel5 = WageCalculatorSqlTxts.getSqlTxtForSelelectNalogInNakForPn();
            // The alimony query joins only accruals flagged alimenttaxcalc and also filters on
            // ID_REMITTEE. The other kinds use query texts from WageCalculatorSqlTxts.
            string sel6 = " select sum(jnak.s) "
                + " from journalnak jnak "
                + " left join snu sn on sn.id_snu = jnak.id_snu and sn.alimenttaxcalc = '1' "
                + " left join sotrudnik sotr on sotr.id_sotrudnik = jnak.id_sotrudnik "

                + " where jnak.id_sotrudnik = @id_sotrudnik and jnak.dater = @dater "
                + " and sn.codesnu = @codesnu and ID_REMITTEE=@ID_REMITTEE";
            // Each test is independent and the last match sets the query. With the codes of
            // different kinds distinct, exactly one applies.
            if (codeN == WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.OUTWORK)) { sel.CommandText = sel1; }
            if (codeN == WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.SOCIAL)) { sel.CommandText = sel2; }
            if (codeN == WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PENSION)) { sel.CommandText = sel3; }
            if (codeN == WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PROFS)) { sel.CommandText = sel4; }
            if (codeN == WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PNTAX)) { sel.CommandText = sel5; }
            if (codeN == WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.ALIMENTI)) 
                        { sel.CommandText = sel6;
                            // Added only for the alimony query, the only one whose text takes a
                            // remittee id.
                            FbParameter paramIdP = sel.Parameters.Add(new FbParameter("@ID_REMITTEE", FbDbType.Integer));
                            paramIdP.Value = idPoluchatel;
                        }

            
            FbParameter paramIdS = null;
            FbParameter paramDate = null;
            FbParameter paramCodesnu = null;
            // The employee id, month date and code are bound for every kind.
            paramIdS = sel.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramIdS.Value = idSotrudnik;
            paramDate = sel.Parameters.Add(new FbParameter("@dater", FbDbType.Date));
            paramDate.Value = dateR;
            paramCodesnu = sel.Parameters.Add(new FbParameter("@codesnu", FbDbType.VarChar, 5));
            paramCodesnu.Value = codeN;
            FbDataReader dr = null;
            con.Open();
            double res = 0.0;
            try {
            sel.Transaction = con.BeginTransaction();
            dr = sel.ExecuteReader();
            while (dr.Read())
            {
                // A NULL sum reads as empty text and gives 0.
                if (dr["SUM"].ToString().Length != 0)
                {
                    res = double.Parse(dr["SUM"].ToString());
                }
                else { res = 0.0; }
            }
            }
            finally{
                dr.Close();
                con.Close();
            }
            return res;
        }

        /// <summary>
        /// Income already booked in the accrual journal for the month and deduction type. Types 3/4
        /// and 6/8 share a query. A null sum gives 0.
        /// </summary>
        private double getDohodInNak(DateTime dateR, int typeCodeNalog)
        {
            // Filled by getNewConnection and not read.
            ArrayList er = new ArrayList();
            FbConnection con = manConnectSys.getNewConnection(ref er);
            FbCommand sel = new FbCommand();
            sel.Connection = con;
            // Codes 3 and 4 read the same pension income query, and codes 6 and 8 the same alimony
            // income query, matching the pairing in calcTotalTax.
            switch (typeCodeNalog)
            {
                case 1:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelelectDohodInNakForOutwork();
                    break;
                case 2:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelelectDohodInNakForSocial();
                    break;
                case 3:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelelectDohodInNakForPension();
                    break;
                case 4:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelelectDohodInNakForPension();
                    break;
                case 5:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelelectDohodInNakForPn();
                    break;
                case 6:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelelectDohodInNakForAlimenti();
                    break;
                case 7:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelelectDohodInNakForProf();
                    break;
                case 8:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelelectDohodInNakForAlimenti();
                    break;
            }
            FbParameter paramIdS = null;
            FbParameter paramDate = null;
            paramIdS = sel.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramIdS.Value = idSotrudnik;
            paramDate = sel.Parameters.Add(new FbParameter("@dater", FbDbType.Date));
            paramDate.Value = dateR;
            FbDataReader dr = null;
            con.Open();
            // Stays 0 when the query returns no rows.
            double res = 0.0;
            try {
            sel.Transaction = con.BeginTransaction();

            dr = sel.ExecuteReader();
            while (dr.Read())
            {
                // A NULL sum gives 0, so a month with no booked income adds nothing to the base.
                if (dr["SUM"].ToString().Length != 0)
                {
                    res = double.Parse(dr["SUM"].ToString());
                }
                else { res = 0.0; }
            }
            }
            finally{
                dr.Close();
                con.Close();
            }
            return res;
        }

        /// <summary>
        /// Same as getDohodInNak but reads this calculation's journal.
        /// </summary>
        private double getDohodInJornalCalc(DateTime dateR, int typeCodeNalog)
        {
            ArrayList er = new ArrayList();
            FbConnection con = manConnectSys.getNewConnection(ref er);
            FbCommand sel = new FbCommand();
            sel.Connection = con;

            // Uses the same query texts as calcTotalTax, here with an extra @dater parameter
            // bound.
            switch (typeCodeNalog)
            {
                case 1:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectDohodForOutWork();
                    break;
                case 2:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectDohodForSocial();
                    break;
                case 3:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectDohodForPension();
                    break;
                case 4:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectDohodForPension();
                    break;
                case 5:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectDohodForPn();
                    break;
                case 6:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelelectDohodForAlimenti();
                    break;
                case 7:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelectDohodForProf();
                    break;
                case 8:
                    sel.CommandText = WageCalculatorSqlTxts.getSqlTxtForSelelectDohodForAlimenti();
                    break;
            }
            FbParameter paramIdS = null;
            FbParameter paramDate = null;
            paramIdS = sel.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramIdS.Value = idSotrudnik;
            paramDate = sel.Parameters.Add(new FbParameter("@dater", FbDbType.Date));
            paramDate.Value = dateR;
            FbDataReader dr = null;
            con.Open();
            // Stays 0 when the query returns no rows.
            double res = 0.0;
            try {
            sel.Transaction = con.BeginTransaction();
            dr = sel.ExecuteReader();
            while (dr.Read())
            {
                if (dr["SUM"].ToString().Length != 0)
                {
                    res = double.Parse(dr["SUM"].ToString());
                }
                else { res = 0.0; }
            }
            }
            finally {
                dr.Close();
                con.Close();
            }
            return res;
        }

        /// <summary>
        /// Stores standing accruals whose amount comes from other accruals (an snudependence link
        /// and no fixed sum). The query sums rows already in journalcalczp, so this must run after
        /// the once-only and fixed-sum stores in calc().
        /// </summary>
        private void storeCalcDepVidNch(ref double res, ref ArrayList err)
        {
            // The read connection. A second connection below does the inserts, so the reader stays
            // open while rows are written.
            FbConnection con2 = manConnectSys.getNewConnection(ref err);
            FbCommand selCalc = new FbCommand();
            selCalc.Connection = con2;
            // Each id falls back in order: the employee's constantch row, then the accrual's
            // default, then the employee's default. With cch.id_kekv NULL and a.id_kekv 7, id_kekv
            // is 7.
            StringBuilder strSelect = new StringBuilder("select distinct a.groupsnu, a.codesnu, a.id_snu , cch.sumavalue as S, cch.begindate, cch.enddate,");
            strSelect.Append(" coalesce( coalesce(cch.id_source,a.id_sourcefinance),sotr.id_sourcefinance) as id_source,");
            strSelect.Append(" coalesce( coalesce(cch.id_kekv,a.id_kekv),sotr.id_kekv) as id_kekv,");
            // The business operation id comes from the chosen source of finance.
            strSelect.Append(" sfin.id_wages as id_hozoper, a.divide, a.multiply");
            strSelect.Append(" from snu a");
            strSelect.Append(" left join   constantch cch on cch.id_snu = a.id_snu");
            strSelect.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = @id_sotrudnik");
            strSelect.Append(" left join sourcefinance sfin on sfin.id_sourcefinance = coalesce( coalesce(cch.id_source,a.id_sourcefinance),sotr.id_sourcefinance)");
            strSelect.Append(" where (exists (select b.id_snudependence from snudependence b where b.id_snu = a.id_snu");
            strSelect.Append(" and b.id_snudep is not null))");
            strSelect.Append(" and  cch.id_sotrudnik = @id_sotrudnik");
            // Only rows with no fixed sum, or a sum within 0.001 of 0, are treated as dependent.
            strSelect.Append(" and  ((cch.sumavalue is null) or (abs(cch.sumavalue-0)<=0.001))");
            strSelect.Append(" and ((cch.begindate <= @curdate) and ( (cch.enddate >= @curdate)or (cch.enddate is null)))");
            // A text comparison of the code with the first accrual code, so only codes sorting at
            // or after it are calculated here.
            strSelect.Append(" and ((a.codesnu>='");
            strSelect.Append(WageCalculatorSqlTxts.getNachFirstCode());
            strSelect.Append("'))");
            // Rows come in code order, and each stored row is committed at once. A later code's
            // sums query, on its own connection, can then see earlier rows of this loop.
            strSelect.Append(" order by a.codesnu");
            selCalc.CommandText = strSelect.ToString();
            FbParameter paramIdSotrudnikCh = null;
            paramIdSotrudnikCh = selCalc.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramIdSotrudnikCh.Value = idSotrudnik;
            FbParameter paramCur = null;
            paramCur = selCalc.Parameters.Add(new FbParameter("@curdate", FbDbType.Date));
            paramCur.Value = calcDate;
            FbConnection con5 = manConnectSys.getNewConnection(ref err);
            FbCommand storeCalc = new FbCommand();
            storeCalc.Connection = con5;
            // The insert variant with day columns and worked days and hours.
            storeCalc.CommandText = WageCalculatorSqlTxts.getSqlTxtForInsertIntoJournalCalcZpWithDays();
            FbParameter paramOnceChIdSotr2 = storeCalc.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramOnceChIdSotr2.Value = idSotrudnik;
            FbParameter paramOnceChAutoRec2 = storeCalc.Parameters.Add(new FbParameter("@autorec", FbDbType.VarChar, 1));
            // Standing accruals carry the NOTONCE autorec value.
            paramOnceChAutoRec2.Value = WageCalculatorSqlTxts.getAutoRecValue(WageCalculatorSqlTxts.TypeAutoRec.NOTONCE);
            FbParameter paramOnceChDateR2 = storeCalc.Parameters.Add(new FbParameter("@DATER", FbDbType.Date));
            // Both dates are the calculation date, unlike once-only rows, whose DATER is their
            // registration date.
            paramOnceChDateR2.Value = calcDate.Date;
            FbParameter paramOnceChDateU2 = storeCalc.Parameters.Add(new FbParameter("@DATEU", FbDbType.Date));
            paramOnceChDateU2.Value = calcDate.Date;
            FbParameter paramOnceChIdSnu2 = storeCalc.Parameters.Add(new FbParameter("@ID_SNU", FbDbType.Integer));
            FbParameter paramOnceChS2 = storeCalc.Parameters.Add(new FbParameter("@S", FbDbType.Numeric));
            FbParameter paramOnceChIdHosoperation2 = storeCalc.Parameters.Add(new FbParameter("@id_hozoper", FbDbType.Integer));
            FbParameter paramOnceChIdKekv2 = storeCalc.Parameters.Add(new FbParameter("@id_kekv", FbDbType.Integer));
            FbParameter paramOnceChIdSource2 = storeCalc.Parameters.Add(new FbParameter("@id_sours", FbDbType.Integer));
            FbParameter paramOnceChIdcodesnu2 = storeCalc.Parameters.Add(new FbParameter("@codesnu", FbDbType.VarChar, 5));
            // @D1..@D31 are rebound from calculatedDays for each stored row.
            FbParameter paramOnceChD1 = storeCalc.Parameters.Add(new FbParameter("@D1", FbDbType.Numeric));
            FbParameter paramOnceChD2 = storeCalc.Parameters.Add(new FbParameter("@D2", FbDbType.Numeric));
            FbParameter paramOnceChD3 = storeCalc.Parameters.Add(new FbParameter("@D3", FbDbType.Numeric));
            FbParameter paramOnceChD4 = storeCalc.Parameters.Add(new FbParameter("@D4", FbDbType.Numeric));
            FbParameter paramOnceChD5 = storeCalc.Parameters.Add(new FbParameter("@D5", FbDbType.Numeric));
            FbParameter paramOnceChD6 = storeCalc.Parameters.Add(new FbParameter("@D6", FbDbType.Numeric));
            FbParameter paramOnceChD7 = storeCalc.Parameters.Add(new FbParameter("@D7", FbDbType.Numeric));
            FbParameter paramOnceChD8 = storeCalc.Parameters.Add(new FbParameter("@D8", FbDbType.Numeric));
            FbParameter paramOnceChD9 = storeCalc.Parameters.Add(new FbParameter("@D9", FbDbType.Numeric));
            FbParameter paramOnceChD10 = storeCalc.Parameters.Add(new FbParameter("@D10", FbDbType.Numeric));
            FbParameter paramOnceChD11 = storeCalc.Parameters.Add(new FbParameter("@D11", FbDbType.Numeric));
            FbParameter paramOnceChD12 = storeCalc.Parameters.Add(new FbParameter("@D12", FbDbType.Numeric));
            FbParameter paramOnceChD13 = storeCalc.Parameters.Add(new FbParameter("@D13", FbDbType.Numeric));
            FbParameter paramOnceChD14 = storeCalc.Parameters.Add(new FbParameter("@D14", FbDbType.Numeric));
            FbParameter paramOnceChD15 = storeCalc.Parameters.Add(new FbParameter("@D15", FbDbType.Numeric));
            FbParameter paramOnceChD16 = storeCalc.Parameters.Add(new FbParameter("@D16", FbDbType.Numeric));
            FbParameter paramOnceChD17 = storeCalc.Parameters.Add(new FbParameter("@D17", FbDbType.Numeric));
            FbParameter paramOnceChD18 = storeCalc.Parameters.Add(new FbParameter("@D18", FbDbType.Numeric));
            FbParameter paramOnceChD19 = storeCalc.Parameters.Add(new FbParameter("@D19", FbDbType.Numeric));
            FbParameter paramOnceChD20 = storeCalc.Parameters.Add(new FbParameter("@D20", FbDbType.Numeric));
            FbParameter paramOnceChD21 = storeCalc.Parameters.Add(new FbParameter("@D21", FbDbType.Numeric));
            FbParameter paramOnceChD22 = storeCalc.Parameters.Add(new FbParameter("@D22", FbDbType.Numeric));
            FbParameter paramOnceChD23 = storeCalc.Parameters.Add(new FbParameter("@D23", FbDbType.Numeric));
            FbParameter paramOnceChD24 = storeCalc.Parameters.Add(new FbParameter("@D24", FbDbType.Numeric));
            FbParameter paramOnceChD25 = storeCalc.Parameters.Add(new FbParameter("@D25", FbDbType.Numeric));
            FbParameter paramOnceChD26 = storeCalc.Parameters.Add(new FbParameter("@D26", FbDbType.Numeric));
            FbParameter paramOnceChD27 = storeCalc.Parameters.Add(new FbParameter("@D27", FbDbType.Numeric));
            FbParameter paramOnceChD28 = storeCalc.Parameters.Add(new FbParameter("@D28", FbDbType.Numeric));
            FbParameter paramOnceChD29 = storeCalc.Parameters.Add(new FbParameter("@D29", FbDbType.Numeric));
            FbParameter paramOnceChD30 = storeCalc.Parameters.Add(new FbParameter("@D30", FbDbType.Numeric));
            FbParameter paramOnceChD31 = storeCalc.Parameters.Add(new FbParameter("@D31", FbDbType.Numeric));
            // Worked days and hours are written only for the stored group and are 0 otherwise.
            FbParameter paramOnceChworkdays = storeCalc.Parameters.Add(new FbParameter("@WORKDAYS", FbDbType.Integer));
            FbParameter paramOnceChworkhouse = storeCalc.Parameters.Add(new FbParameter("@WORKHOURS", FbDbType.Numeric));
            FbDataReader dr = null;
            con2.Open();
            con5.Open();
            // From here on the finally block closes both connections, even if a row throws.
            try {
            selCalc.Transaction = con2.BeginTransaction();
            storeCalc.Transaction = con5.BeginTransaction();
            dr = selCalc.ExecuteReader();
            while (dr.Read())
            {                
                // The id is bound as text to an Integer parameter, and the provider converts it.
                paramOnceChIdSnu2.Value = dr["ID_SNU"].ToString();
                DateTime begin, end;
                // An empty begin date gives MinValue bounds and a message, and the row then sums
                // to 0.
                fillPeriod(dr["begindate"].ToString(), dr["enddate"].ToString(), out begin, out end);
                // Cleared for each row because calculatedDays is shared between accruals.
                initDays();
                // Passes the accrual code, so the sums query reads the sources of this accrual
                // only.
                ResumCalc calcRes1 = calcAllSumDepFillDays(dr["codesnu"].ToString(), dr["DIVIDE"].ToString(), dr["MULTIPLY"].ToString(), begin, end);
                // Dependent accruals below 0.01 are neither stored nor added to the gross total.
                if (calcRes1.sum < 0.01) 
                { }
                else {
                    res = res + calcRes1.sum;
                    // Only the stored group carries worked days and hours.
                    if (dr["groupsnu"].ToString().ToUpper() == getStoredGroupNumber().ToUpper())
                    {
                        paramOnceChworkdays.Value = calcRes1.workedDays;
                        paramOnceChworkhouse.Value = calcRes1.workedHours;
                    }
                    else
                    {
                        paramOnceChworkdays.Value = 0;
                        paramOnceChworkhouse.Value = 0;
                    }
                    // The rounded month total is stored as S and matches what was added to res.
                    paramOnceChS2.Value = calcRes1.sum;
                    paramOnceChD1.Value = calculatedDays[0];
                    paramOnceChD2.Value = calculatedDays[1];
                    paramOnceChD3.Value = calculatedDays[2];
                    paramOnceChD4.Value = calculatedDays[3];
                    paramOnceChD5.Value = calculatedDays[4];
                    paramOnceChD6.Value = calculatedDays[5];
                    paramOnceChD7.Value = calculatedDays[6];
                    paramOnceChD8.Value = calculatedDays[7];
                    paramOnceChD9.Value = calculatedDays[8];
                    paramOnceChD10.Value = calculatedDays[9];
                    paramOnceChD11.Value = calculatedDays[10];
                    paramOnceChD12.Value = calculatedDays[11];
                    paramOnceChD13.Value = calculatedDays[12];
                    paramOnceChD14.Value = calculatedDays[13];
                    paramOnceChD15.Value = calculatedDays[14];
                    paramOnceChD16.Value = calculatedDays[15];
                    paramOnceChD17.Value = calculatedDays[16];
                    paramOnceChD18.Value = calculatedDays[17];
                    paramOnceChD19.Value = calculatedDays[18];
                    paramOnceChD20.Value = calculatedDays[19];
                    paramOnceChD21.Value = calculatedDays[20];
                    paramOnceChD22.Value = calculatedDays[21];
                    paramOnceChD23.Value = calculatedDays[22];
                    paramOnceChD24.Value = calculatedDays[23];
                    paramOnceChD25.Value = calculatedDays[24];
                    paramOnceChD26.Value = calculatedDays[25];
                    paramOnceChD27.Value = calculatedDays[26];
                    paramOnceChD28.Value = calculatedDays[27];
                    paramOnceChD29.Value = calculatedDays[28];
                    paramOnceChD30.Value = calculatedDays[29];
                    paramOnceChD31.Value = calculatedDays[30];
                    //---
                    if (dr["ID_HOZOPER"].ToString().Length == 0) { paramOnceChIdHosoperation2.Value = DBNull.Value; }
                    else { paramOnceChIdHosoperation2.Value = int.Parse(dr["ID_HOZOPER"].ToString()); }
                    if (dr["ID_KEKV"].ToString().Length == 0) { paramOnceChIdKekv2.Value = DBNull.Value; }
                    else { paramOnceChIdKekv2.Value = int.Parse(dr["ID_KEKV"].ToString()); }
                    if (dr["ID_SOURCE"].ToString().Length == 0) { paramOnceChIdSource2.Value = DBNull.Value; }
                    else { paramOnceChIdSource2.Value = int.Parse(dr["ID_SOURCE"].ToString()); }
                    // The code is parsed as an integer, so a non-numeric code throws and the loop
                    // ends in the finally block.
                    if (dr["CODESNU"].ToString().Length == 0) { paramOnceChIdcodesnu2.Value = DBNull.Value; }
                    else { paramOnceChIdcodesnu2.Value = int.Parse(dr["CODESNU"].ToString()); }
                    // The row goes through the insert connection's own transaction.
                    storeCalc.ExecuteNonQuery();
                    //----
                    storeCalc.Transaction.CommitRetaining();
                }//---------------------
            }
            }
            finally {
                // Closing through storeCalc.Connection closes con5.
                dr.Close();
                con2.Close();
                storeCalc.Connection.Close();
            }
        }

        /// <summary>
        /// Stores standing accruals that are independent or carry a fixed sum. Every row is
        /// written, including zero sums, and all rows are committed together after the loop.
        /// </summary>
        private void storedCalcNotDepVidNch(ref double res, ref ArrayList err)
        {
            FbCommand selCalc = new FbCommand();
            // Holds the read transaction so it can be opened with ReadCommitted isolation.
            FbTransaction metTran = null;
            // The same column set and fallbacks as the dependent query, except that the business
            // operation column is named id_hosoper here.
            StringBuilder strSelect = new StringBuilder(" select distinct a.groupsnu, a.codesnu, a.id_snu , cch.sumavalue as S, cch.begindate, cch.enddate, ");
            strSelect.Append(" coalesce( coalesce(cch.id_source,a.id_sourcefinance),sotr.id_sourcefinance) as id_source, ");
            strSelect.Append(" coalesce( coalesce(cch.id_kekv,a.id_kekv),sotr.id_kekv) as id_kekv, ");
            strSelect.Append(" sfin.id_wages as id_hosoper, a.divide, a.multiply ");
            strSelect.Append(" from snu a  ");
            strSelect.Append(" left join   constantch cch on cch.id_snu = a.id_snu ");
            strSelect.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = @id_sotrudnik ");
            strSelect.Append(" left join sourcefinance sfin on sfin.id_sourcefinance = coalesce( coalesce(cch.id_source,a.id_sourcefinance),sotr.id_sourcefinance) ");
            // Selects accruals with no dependency link, or with any non-NULL fixed sum, including
            // a dependent accrual given a sum.
            strSelect.Append(" where (not exists (select b.id_snudependence from snudependence b where b.id_snu = a.id_snu ");
            strSelect.Append(" and b.id_snudep is not null) or (cch.sumavalue is not null)) ");
            // Only the employee's standing accrual rows valid on calcDate are read.
            strSelect.Append(" and  cch.id_sotrudnik = @id_sotrudnik ");
            strSelect.Append(" and ((cch.begindate <= @curdate) and ( (cch.enddate >= @curdate)or (cch.enddate is null)))  ");
            strSelect.Append(" and ((a.codesnu>='");
            strSelect.Append(WageCalculatorSqlTxts.getNachFirstCode());
            strSelect.Append("'))");
            selCalc.CommandText = strSelect.ToString();
            //-------------
            err = null;
            FbConnection con = manConnectSys.getNewConnection(ref err);
            con.Open();
            selCalc.Connection = con;
            // ReadCommitted isolation lets this read see rows committed by other transactions.
            metTran = con.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            selCalc.Transaction = metTran;
            FbParameter paramIdSotrudnikCh = null;
            paramIdSotrudnikCh = selCalc.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramIdSotrudnikCh.Value = idSotrudnik;
            FbParameter paramCur = null;
            paramCur = selCalc.Parameters.Add(new FbParameter("@curdate", FbDbType.Date));
            paramCur.Value = calcDate;
            FbConnection con5 = manConnectSys.getNewConnection(ref err);
            con5.Open();
            FbCommand storeCalc = new FbCommand();
            storeCalc.Connection = con5;
            // All inserts of this method run in one transaction, committed after the loop.
            storeCalc.Transaction = con5.BeginTransaction();
            storeCalc.CommandText = WageCalculatorSqlTxts.getSqlTxtForInsertIntoJournalCalcZpWithDays();
            FbParameter paramOnceChIdSotr2 = storeCalc.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramOnceChIdSotr2.Value = idSotrudnik;
            FbParameter paramOnceChAutoRec2 = storeCalc.Parameters.Add(new FbParameter("@autorec", FbDbType.VarChar, 1));
            paramOnceChAutoRec2.Value = WageCalculatorSqlTxts.getAutoRecValue(WageCalculatorSqlTxts.TypeAutoRec.NOTONCE);
            FbParameter paramOnceChDateR2 = storeCalc.Parameters.Add(new FbParameter("@DATER", FbDbType.Date));
            paramOnceChDateR2.Value = calcDate.Date;
            FbParameter paramOnceChDateU2 = storeCalc.Parameters.Add(new FbParameter("@DATEU", FbDbType.Date));
            paramOnceChDateU2.Value = calcDate.Date;
            FbParameter paramOnceChIdSnu2 = storeCalc.Parameters.Add(new FbParameter("@ID_SNU", FbDbType.Integer));
            FbParameter paramOnceChS2 = storeCalc.Parameters.Add(new FbParameter("@S", FbDbType.Numeric));
            FbParameter paramOnceChIdHosoperation2 = storeCalc.Parameters.Add(new FbParameter("@id_hozoper", FbDbType.Integer));
            FbParameter paramOnceChIdKekv2 = storeCalc.Parameters.Add(new FbParameter("@id_kekv", FbDbType.Integer));
            FbParameter paramOnceChIdSource2 = storeCalc.Parameters.Add(new FbParameter("@id_sours", FbDbType.Integer));
            FbParameter paramOnceChIdcodesnu2 = storeCalc.Parameters.Add(new FbParameter("@codesnu", FbDbType.VarChar, 5));
            FbParameter paramOnceChD1 = storeCalc.Parameters.Add(new FbParameter("@D1", FbDbType.Numeric));
            FbParameter paramOnceChD2 = storeCalc.Parameters.Add(new FbParameter("@D2", FbDbType.Numeric));
            FbParameter paramOnceChD3 = storeCalc.Parameters.Add(new FbParameter("@D3", FbDbType.Numeric));
            FbParameter paramOnceChD4 = storeCalc.Parameters.Add(new FbParameter("@D4", FbDbType.Numeric));
            FbParameter paramOnceChD5 = storeCalc.Parameters.Add(new FbParameter("@D5", FbDbType.Numeric));
            FbParameter paramOnceChD6 = storeCalc.Parameters.Add(new FbParameter("@D6", FbDbType.Numeric));
            FbParameter paramOnceChD7 = storeCalc.Parameters.Add(new FbParameter("@D7", FbDbType.Numeric));
            FbParameter paramOnceChD8 = storeCalc.Parameters.Add(new FbParameter("@D8", FbDbType.Numeric));
            FbParameter paramOnceChD9 = storeCalc.Parameters.Add(new FbParameter("@D9", FbDbType.Numeric));
            FbParameter paramOnceChD10 = storeCalc.Parameters.Add(new FbParameter("@D10", FbDbType.Numeric));
            FbParameter paramOnceChD11 = storeCalc.Parameters.Add(new FbParameter("@D11", FbDbType.Numeric));
            FbParameter paramOnceChD12 = storeCalc.Parameters.Add(new FbParameter("@D12", FbDbType.Numeric));
            FbParameter paramOnceChD13 = storeCalc.Parameters.Add(new FbParameter("@D13", FbDbType.Numeric));
            FbParameter paramOnceChD14 = storeCalc.Parameters.Add(new FbParameter("@D14", FbDbType.Numeric));
            FbParameter paramOnceChD15 = storeCalc.Parameters.Add(new FbParameter("@D15", FbDbType.Numeric));
            FbParameter paramOnceChD16 = storeCalc.Parameters.Add(new FbParameter("@D16", FbDbType.Numeric));
            FbParameter paramOnceChD17 = storeCalc.Parameters.Add(new FbParameter("@D17", FbDbType.Numeric));
            FbParameter paramOnceChD18 = storeCalc.Parameters.Add(new FbParameter("@D18", FbDbType.Numeric));
            FbParameter paramOnceChD19 = storeCalc.Parameters.Add(new FbParameter("@D19", FbDbType.Numeric));
            FbParameter paramOnceChD20 = storeCalc.Parameters.Add(new FbParameter("@D20", FbDbType.Numeric));
            FbParameter paramOnceChD21 = storeCalc.Parameters.Add(new FbParameter("@D21", FbDbType.Numeric));
            FbParameter paramOnceChD22 = storeCalc.Parameters.Add(new FbParameter("@D22", FbDbType.Numeric));
            FbParameter paramOnceChD23 = storeCalc.Parameters.Add(new FbParameter("@D23", FbDbType.Numeric));
            FbParameter paramOnceChD24 = storeCalc.Parameters.Add(new FbParameter("@D24", FbDbType.Numeric));
            FbParameter paramOnceChD25 = storeCalc.Parameters.Add(new FbParameter("@D25", FbDbType.Numeric));
            FbParameter paramOnceChD26 = storeCalc.Parameters.Add(new FbParameter("@D26", FbDbType.Numeric));
            FbParameter paramOnceChD27 = storeCalc.Parameters.Add(new FbParameter("@D27", FbDbType.Numeric));
            FbParameter paramOnceChD28 = storeCalc.Parameters.Add(new FbParameter("@D28", FbDbType.Numeric));
            FbParameter paramOnceChD29 = storeCalc.Parameters.Add(new FbParameter("@D29", FbDbType.Numeric));
            FbParameter paramOnceChD30 = storeCalc.Parameters.Add(new FbParameter("@D30", FbDbType.Numeric));
            FbParameter paramOnceChD31 = storeCalc.Parameters.Add(new FbParameter("@D31", FbDbType.Numeric));
            FbParameter paramOnceChworkdays = storeCalc.Parameters.Add(new FbParameter("@WORKDAYS", FbDbType.Integer));
            FbParameter paramOnceChworkhouse = storeCalc.Parameters.Add(new FbParameter("@WORKHOURS", FbDbType.Numeric));

            // The reader stays open on con while rows are inserted through con5.
            FbDataReader dr = selCalc.ExecuteReader();
            while (dr.Read()) {                
                //---
                paramOnceChIdSnu2.Value = dr["ID_SNU"].ToString();
                DateTime begin, end;
                // Text bounds from the constantch row. An empty end date becomes open-ended.
                fillPeriod(dr["begindate"].ToString(), dr["enddate"].ToString(), out begin, out end);
                // calculatedDays is shared by all rows, so it is cleared before each row to keep
                // one accrual's days out of the next.
                initDays();
                // S is the fixed sum, and an empty S shows a parse message and spreads 0.
                ResumCalc calcRes1 = calcAllSumNotDepFillDays(dr["S"].ToString(), dr["DIVIDE"].ToString(), dr["MULTIPLY"].ToString(), begin, end);                
                // Only accruals of the stored group carry worked days and hours into the journal;
                // others store 0 so the hours are not counted twice.
                if (dr["groupsnu"].ToString().ToUpper() == getStoredGroupNumber().ToUpper())
                {
                    paramOnceChworkdays.Value = calcRes1.workedDays;
                    paramOnceChworkhouse.Value = calcRes1.workedHours;
                }
                else {
                    paramOnceChworkdays.Value = 0;
                    paramOnceChworkhouse.Value = 0;
                }
                // Rows are stored even when the sum is 0.
                paramOnceChS2.Value = calcRes1.sum;
                // Zero sums add nothing, so the gross total matches the stored rows.
                res = res + calcRes1.sum;
                        // Binds every slot, including those after the month's end, which initDays
                        // left at 0.
                        paramOnceChD1.Value = calculatedDays[0];
                        paramOnceChD2.Value = calculatedDays[1];
                        paramOnceChD3.Value = calculatedDays[2];
                        paramOnceChD4.Value = calculatedDays[3];                        
                        paramOnceChD5.Value = calculatedDays[4];
                        paramOnceChD6.Value = calculatedDays[5];
                        paramOnceChD7.Value = calculatedDays[6];
                        paramOnceChD8.Value = calculatedDays[7];                        
                        paramOnceChD9.Value = calculatedDays[8];
                        paramOnceChD10.Value = calculatedDays[9];
                        paramOnceChD11.Value = calculatedDays[10];                        
                        paramOnceChD12.Value = calculatedDays[11];
                        paramOnceChD13.Value = calculatedDays[12];
                        paramOnceChD14.Value = calculatedDays[13];
                        paramOnceChD15.Value = calculatedDays[14];                        
                        paramOnceChD16.Value = calculatedDays[15];
                        paramOnceChD17.Value = calculatedDays[16];
                        paramOnceChD18.Value = calculatedDays[17];
                        paramOnceChD19.Value = calculatedDays[18];                        
                        paramOnceChD20.Value = calculatedDays[19];
                        paramOnceChD21.Value = calculatedDays[20];
                        paramOnceChD22.Value = calculatedDays[21];
                        paramOnceChD23.Value = calculatedDays[22];                        
                        paramOnceChD24.Value = calculatedDays[23];
                        paramOnceChD25.Value = calculatedDays[24];
                        paramOnceChD26.Value = calculatedDays[25];
                        paramOnceChD27.Value = calculatedDays[26];                        
                        paramOnceChD28.Value = calculatedDays[27];
                        paramOnceChD29.Value = calculatedDays[28];
                        paramOnceChD30.Value = calculatedDays[29];                        
                        paramOnceChD31.Value = calculatedDays[30];

                //---
                if (dr["ID_HOSOPER"].ToString().Length == 0) { paramOnceChIdHosoperation2.Value = DBNull.Value; }
                else { paramOnceChIdHosoperation2.Value = int.Parse(dr["ID_HOSOPER"].ToString()); }

                // An empty id is stored as NULL, otherwise it is parsed as an integer.
                if (dr["ID_KEKV"].ToString().Length == 0) { paramOnceChIdKekv2.Value = DBNull.Value; }
                else { paramOnceChIdKekv2.Value = int.Parse(dr["ID_KEKV"].ToString()); }

                if (dr["ID_SOURCE"].ToString().Length == 0) { paramOnceChIdSource2.Value = DBNull.Value; }
                else { paramOnceChIdSource2.Value = int.Parse(dr["ID_SOURCE"].ToString()); }

                // The code is bound as an integer, so accrual codes must be numeric text.
                if (dr["CODESNU"].ToString().Length == 0) { paramOnceChIdcodesnu2.Value = DBNull.Value; }
                else { paramOnceChIdcodesnu2.Value = int.Parse(dr["CODESNU"].ToString()); }
                // Runs in the shared insert transaction. A throw before the commit leaves the rows
                // of this method uncommitted.
                storeCalc.ExecuteNonQuery();
            }//---------------------
            // The reader is closed before the single commit of all rows.
            dr.Close();
            // CommitRetaining commits and keeps the transaction context, and the connection is
            // closed right after.
            storeCalc.Transaction.CommitRetaining();
            con5.Close();
            con.Close();

        }

        /// <summary>
        /// Copies once-only accruals of the employee into the journal, with their own registration
        /// date as DATER. Deduction codes are left out because they are computed here, not copied.
        /// </summary>
        private void storeCalcOnceCh(ref double res, ref ArrayList err)
        {
            // Once-only accruals have no day split: each row is copied with its fixed sum.
            FbCommand selCalc = new FbCommand();
            // The select connection is stored on the command and closed through it at the end.
            selCalc.Connection = manConnectSys.getNewConnection(ref err);                
            // Ids fall back from the once-only row to the accrual, then to the employee. The
            // business operation falls back from the accrual to the employee's source of finance.
            StringBuilder strSelect = new StringBuilder("select a.id_oncech,a.id_snu,a.id_sotrudnik,a.procentvalue,");
            strSelect.Append(" a.sumavalue as S,a.registrdate,a.workhours,a.workdays,a.recindication, a.user_id,a.model_id,");
            strSelect.Append(" s.codesnu,coalesce(coalesce(a.id_kekv,s.id_kekv),sotr.id_kekv) as id_kekv,");
            strSelect.Append(" coalesce(coalesce(a.id_source,s.id_sourcefinance),sotr.id_sourcefinance) as id_source,");
            strSelect.Append(" coalesce(s.id_hosoperation,sfin.id_wages) as id_hozop from oncech a");
            strSelect.Append(" left join snu s on s.id_snu = a.id_snu");
            strSelect.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = a.id_sotrudnik");
            strSelect.Append(" left join sourcefinance sfin on sotr.id_sourcefinance = sfin.id_sourcefinance");
            // Every once-only row of the employee is read, whatever its registration date.
            strSelect.Append(" where (a.id_sotrudnik = @id_sotrudnik)");
            //---отбросим вычеты на время
            strSelect.Append(" and ((s.codesnu<>'");
            // Deduction codes are excluded by text comparison. A row whose accrual is missing has
            // a NULL code, so the <> test is not true and that row is skipped too.
            strSelect.Append(WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PNTAX));
            strSelect.Append("'))");
            strSelect.Append(" and ((s.codesnu<>'");
            strSelect.Append(WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.OUTWORK));
            strSelect.Append("'))");
            strSelect.Append(" and ((s.codesnu<>'");
            strSelect.Append(WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.SOCIAL));
            strSelect.Append("'))");
            strSelect.Append(" and ((s.codesnu<>'");
            strSelect.Append(WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PENSION));
            strSelect.Append("'))");
            strSelect.Append(" and ((s.codesnu<>'");
            strSelect.Append(WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.ALIMENTI));
            strSelect.Append("'))");

            strSelect.Append(" and ((s.codesnu<>'");
            strSelect.Append(WageCalculatorSqlTxts.getCodeTax(WageCalculatorSqlTxts.TypeTax.PROFS));
            strSelect.Append("'))");
            // The code tests come after the employee filter.
            selCalc.CommandText = strSelect.ToString();
            selCalc.Connection.Open();
            selCalc.Transaction = selCalc.Connection.BeginTransaction();
            FbParameter paramIdSotrudnikCh = null;
            paramIdSotrudnikCh = selCalc.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramIdSotrudnikCh.Value = idSotrudnik;

            
            // A second connection for inserts while the reader is open.
            FbConnection con5 = manConnectSys.getNewConnection(ref err);
            con5.Open();
            FbCommand storeCalc = new FbCommand();

            storeCalc.Connection = con5;
            storeCalc.Transaction = con5.BeginTransaction();
            // The insert variant without day columns.
            storeCalc.CommandText = WageCalculatorSqlTxts.getSqlTxtForInsertIntoJornalCalcZp();
            FbParameter paramOnceChIdSotr = storeCalc.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.Integer));
            paramOnceChIdSotr.Value = idSotrudnik;
            FbParameter paramOnceChAutoRec = storeCalc.Parameters.Add(new FbParameter("@autorec", FbDbType.VarChar, 1));
            // Once-only rows carry the ONCE autorec value, which separates them from standing and
            // deduction rows.
            paramOnceChAutoRec.Value = WageCalculatorSqlTxts.getAutoRecValue(WageCalculatorSqlTxts.TypeAutoRec.ONCE);
            FbParameter paramOnceChIdRemittee = storeCalc.Parameters.Add(new FbParameter("@id_remittee", FbDbType.Integer));
            // Accrual rows have no remittee.
            paramOnceChIdRemittee.Value = DBNull.Value;
            FbParameter paramOnceChDateR = storeCalc.Parameters.Add(new FbParameter("@DATER", FbDbType.Date));
            FbParameter paramOnceChDateU = storeCalc.Parameters.Add(new FbParameter("@DATEU", FbDbType.Date));
            // DATEU is the calculation date, while DATER is set per row to the registration date.
            paramOnceChDateU.Value = calcDate.Date;
            FbParameter paramOnceChIdSnu = storeCalc.Parameters.Add(new FbParameter("@ID_SNU", FbDbType.Integer));
            FbParameter paramOnceChS = storeCalc.Parameters.Add(new FbParameter("@S", FbDbType.Numeric));
            FbParameter paramOnceChIdHosoperation = storeCalc.Parameters.Add(new FbParameter("@id_hozoper", FbDbType.Integer));
            FbParameter paramOnceChIdKekv = storeCalc.Parameters.Add(new FbParameter("@id_kekv", FbDbType.Integer));
            FbParameter paramOnceChIdSource = storeCalc.Parameters.Add(new FbParameter("@id_sours", FbDbType.Integer));
            FbParameter paramOnceChIdcodesnu = storeCalc.Parameters.Add(new FbParameter("@codesnu", FbDbType.VarChar, 5));
            FbDataReader dr = selCalc.ExecuteReader();
            while(dr.Read()) {               
                // The id is bound as text to an Integer parameter, and the provider converts it.
                paramOnceChIdSnu.Value = dr["ID_SNU"].ToString();
                // A sum that does not parse is reported and stored as 0.
                paramOnceChS.Value = calcSumInOnceCh(dr["S"].ToString(), "1", "1");
                // Adds the value just bound by parsing its text back in the same culture, so res
                // matches what is stored.
                res = res + double.Parse(paramOnceChS.Value.ToString());
                // The registration date goes in as reader text, so the month of a once-only row
                // can differ from calcDate.
                paramOnceChDateR.Value = dr["REGISTRDATE"].ToString();
                if (dr["ID_HOZOP"].ToString().Length == 0) { paramOnceChIdHosoperation.Value = DBNull.Value; }
                else { paramOnceChIdHosoperation.Value = int.Parse(dr["ID_HOZOP"].ToString()); }
                if (dr["ID_KEKV"].ToString().Length == 0) { paramOnceChIdKekv.Value = DBNull.Value; }
                else { paramOnceChIdKekv.Value = int.Parse(dr["ID_KEKV"].ToString()); }
                if (dr["ID_SOURCE"].ToString().Length == 0) { paramOnceChIdSource.Value = DBNull.Value; }
                else { paramOnceChIdSource.Value = int.Parse(dr["ID_SOURCE"].ToString()); }
                // The code is parsed as an integer, as in the other store methods.
                if (dr["CODESNU"].ToString().Length == 0) { paramOnceChIdcodesnu.Value = DBNull.Value; }
                else { paramOnceChIdcodesnu.Value = int.Parse(dr["CODESNU"].ToString()); }

                // Runs in the insert transaction, committed once after the loop.
                storeCalc.ExecuteNonQuery();

            }
            // All once-only rows are committed together, before the fixed-sum step starts.
            storeCalc.Transaction.CommitRetaining();
            // The insert connection is closed before the reader on the other connection.
            con5.Close();
            dr.Close();
            //------------
            selCalc.Connection.Close();
        }

        /// <summary>
        /// Removes every journal row of the employee and commits, so the stores that follow start
        /// from an empty journal. Returns the error list filled by getNewConnection.
        /// </summary>
        private ArrayList deleteSotrudnikInfoFromCalcJournalDr()
        {
            // Runs first in calc(), so rerunning the calculation does not duplicate rows.
            FbCommand deleteOldInfo = new FbCommand();
            ArrayList err = null;
            FbConnection con5 = manConnectSys.getNewConnection(ref err);
            con5.Open();
            deleteOldInfo.Connection = con5;
            deleteOldInfo.Transaction = deleteOldInfo.Connection.BeginTransaction();
            // Removes every row of the employee, of any date or type, including deduction rows of
            // back months.
            deleteOldInfo.CommandText = "delete from journalcalczp where id_sotrudnik = @id";
            FbParameter paramDelIdSotr = null;
            paramDelIdSotr = deleteOldInfo.Parameters.Add(new FbParameter("@id", FbDbType.Integer));
            paramDelIdSotr.Value = idSotrudnik;
            deleteOldInfo.ExecuteNonQuery();
            // Committed at once, so the later steps, each on its own connection, no longer see the
            // old rows.
            deleteOldInfo.Transaction.CommitRetaining();
            // The list filled by getNewConnection, returned so calc() can pass it on to the store
            // steps.
            return err;
        }

        /// <summary>
        /// Totals of one accrual: rounded sum, counted days and hours.
        /// </summary>
        public class ResumCalc
        {
            /// <summary>
            /// Counted days of the accrual. Stored as WORKDAYS only for the stored group.
            /// </summary>
            public int workedDays;
            /// <summary>
            /// Sum of the timesheet hour marks of the counted days.
            /// </summary>
            public double workedHours;
            /// <summary>
            /// Month total rounded to two decimals.
            /// </summary>
            public double sum;
        }

        /// <summary>
        /// Result of calc: gross sum, deductions and net wage.
        /// </summary>
        public class ResumWageCalc : ResumCalc
        {
            /// <summary>
            /// Gross minus deductions as set in calc(). The inherited day and hour fields stay at
            /// their default 0 there.
            /// </summary>
            public double wageSum;
            /// <summary>
            /// Net deduction total returned by storeCalcTotalTax, with refunds already subtracted.
            /// </summary>
            public double taxSum;
        }

    }
}
