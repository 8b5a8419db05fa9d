/*
 * Computes monthly accrual amounts for one employee from that employee's CONSTANTCH records, for
 * the period that starts at datecalc and runs one month less a day. Both accrual methods select
 * the employee's records whose BEGINDATE..ENDDATE overlaps that period, match each one to its SNU
 * rows by ID_SNU, and turn SUMAVALUE and PROCENTVALUE into an amount according to the code
 * returned by getTypeCalcNU. getNotDependetSnuFromConstanchForSotrudnikNotAddToJournal only
 * appends nonzero amounts for SNU rows with a nonzero INDEXATION to the caller's list.
 * getNotDependetSnuFromConstanchForSotrudnik also reads GRAPH and TABEL norms, can split the
 * amount over the day columns D1..D31, chooses a source and a hosoperation code, and adds one row
 * to JOURNALCALCZP in ds. Before either is called, the instance must already hold ID_SOTRUDNIKSTR,
 * id_sotrudnik, DATERSTR and a loaded dataSetForWageCalc.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Talnovio.SystemFunctions;
using System.Windows.Forms;

namespace Talnovio.WC.DataSetForWageCalc
{
    public partial class WageCalc
    {
        /// <summary>
        /// Looks up an SNU row through getSnuForDescription and returns the named column of the
        /// first match as a string. If either filter string is empty it returns "" without a
        /// lookup; if the lookup finds nothing it throws StavkaValueException. A null argument
        /// makes the Length check throw NullReferenceException.
        /// </summary>
        public string getValueFromFieldForSnu(string fieldNameForFilter, string valueForFilter, string fieldForGetValue)
        {
            string result = "";
            // Both the column name and the value must be non-empty for the lookup to run;
            // otherwise the caller gets "".
            if(fieldNameForFilter.Length>0 && valueForFilter.Length>0)
            {
                DataRow[] rowSNU=getSnuForDescription(fieldNameForFilter, valueForFilter);
                // The exception is not caught here or in the accrual methods below, so an SNU id
                // with no matching row stops the whole run for this employee.
                if(rowSNU==null || rowSNU.Length==0) throw new DataSetForWageCalc.StavkaValueException("В базе неверно задан справочник НУ для "+fieldNameForFilter+" =  "+valueForFilter);
                if (rowSNU.Length > 0)
                {
                    // Only the first match is used when several rows fit the filter; a DBNull
                    // column comes back as "".
                    result = rowSNU[0][fieldForGetValue].ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// Works out the same flat amounts as the journal method but writes nothing to a DataTable.
        /// For each selected record whose SNU has INDEXATION set to something other than "0", it
        /// appends code, employee id and rounded sum to journalZP. Neither ds nor the journalZP
        /// reference is replaced; entries are only added to the existing list.
        /// </summary>
        public void getNotDependetSnuFromConstanchForSotrudnikNotAddToJournal(DateTime datecalc, ref DataSet ds, ref List<JournalcaclZPNotAddJournal> journalZP)
        {
            // Starts as "0" but is overwritten at each SNU row with that row's INDEXATION value,
            // which then decides whether the amount is added to the list.
            string zero = "0";
            string DATERSTR = this.DATERSTR;
            DataTable dataTableConstant = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"];
            // The two date pairs reduce to BEGINDATE on or before the last day of the period and
            // ENDDATE on or after datecalc, so any record overlapping the period is kept. Because
            // of the "SUMAVALUE is not null" alternative, every non-null amount passes, including
            // zero; those produce a zero result and are dropped later. Rows come back sorted by
            // CODESNU, which is the order entries are appended.
            DataRow[] selectedRowsConstantsAll = dataTableConstant.Select("(SUMAVALUE>=0.001 or SUMAVALUE<=-0.001 or SUMAVALUE is not null) and (CODESNU<>769)  and ((BEGINDATE<='" + datecalc + "') or (BEGINDATE<='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))  and ((ENDDATE>='" + datecalc + "') or (ENDDATE>='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") ", "CODESNU");
            foreach (DataRow rowConstant in selectedRowsConstantsAll)
            {
                // One CONSTANTCH row can match several SNU rows; each match yields its own amount,
                // so duplicate ids in SNU give duplicate entries.
                DataRow[] srSNU = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + rowConstant["ID_SNU"].ToString());
                foreach (DataRow rowSNU in srSNU)
                {
                    int workDays = -1;
                    int workDaysAvg = -1;
                    double workHours = -1;
                    double workHoursAvg = -1;
                    double amountForDiv = -1;
                    double amountForMult = -1;
                    double sumavalue = -1;
                    double procentvalue = -1;

                    int notCalc = 0;
                    double notCalcHours = 0;
                    string idSourceFinance = "";
                    string idSource = "";

                    string idHosOperCode = "";
                    string idHosOper = "";

                    idSource = rowConstant["ID_SOURCE"].ToString();
                    // This call throws StavkaValueException when no SNU row matches this record's
                    // ID_SNU.
                    idSourceFinance = getValueFromFieldForSnu("ID_SNU", rowConstant["ID_SNU"].ToString(), "ID_SOURCEFINANCE");

                    idHosOper = "";
                    idHosOperCode = "";

                    idHosOperCode = rowSNU["ID_HOSOPERATION"].ToString();
                    idHosOper = rowConstant["ID_HOSOPERATION"].ToString();
                    zero = rowSNU["INDEXATION"].ToString();
                    DataTable dataTableSotr = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"];
                    // Indexing element 0 throws IndexOutOfRangeException if the employee has no
                    // SOTRUDNIK row.
                    DataRow[] dataRowSotr = dataTableSotr.Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);
                    idSourceFinance = dataRowSotr[0]["ID_SOURCEFINANCE"].ToString();

                    DateTime begworkdate;
                    DateTime endworkdate;
                    // A missing ENDWORKDATE is treated as open-ended employment, so the end-date
                    // tests below always pass.
                    if (!Convert.IsDBNull(dataRowSotr[0]["ENDWORKDATE"]))
                    {
                        endworkdate = Convert.ToDateTime(dataRowSotr[0]["ENDWORKDATE"]);
                    }
                    else
                    {
                        endworkdate = DateTime.MaxValue;
                    }
                    // DateTime.Parse throws FormatException if BEGWORKDATE is empty or DBNull,
                    // since ToString then gives "".
                    begworkdate = DateTime.Parse(dataRowSotr[0]["BEGWORKDATE"].ToString());

                    string punctual = rowSNU["PUNCTUALDATE"].ToString();

                    double.TryParse(rowConstant["SUMAVALUE"].ToString(), out sumavalue);
                    double.TryParse(rowConstant["PROCENTVALUE"].ToString(), out procentvalue);
                    // A zero or unparsable percent means the full amount. Example: SUMAVALUE 5000
                    // with PROCENTVALUE 0 gives 5000; with 50 it gives 2500.
                    if (procentvalue == 0) procentvalue = 100;

                    DateTime naroiu = DateTime.Parse(rowConstant["BEGINDATE"].ToString());
                    DateTime docrash = DateTime.Parse(rowConstant["ENDDATE"].ToString());

                    double resultSum = 0;
                    double resultSum1 = 0;
                    double resultSum2 = 0;
                    // Only the codes 0, 1 and 2 lead to an amount; any other return value leaves
                    // resultSum at 0 and nothing is recorded.
                    int typeCalcNu = getTypeCalcNU(rowSNU["DIVIDE"].ToString(), rowSNU["MULTIPLY"].ToString());
                    if (typeCalcNu == 1 || typeCalcNu == 2)
                    {
                        if (typeCalcNu == 1)
                        {
                            resultSum1 = sumavalue * procentvalue / 100;
                            resultSum2 = 0;
                        }
                        else if (typeCalcNu == 2)
                        {
                            resultSum2 = sumavalue * procentvalue / 100;
                            resultSum1 = 0;
                        }
                        else
                        {
                            resultSum2 = 0;
                            resultSum1 = 0;
                        }
                        // The amount is taken only when
                        // calculateVidNachFromMonthWithoutPunctualdate accepts the record's date
                        // range for this month and the employee is employed on datecalc itself.
                        if (calculateVidNachFromMonthWithoutPunctualdate(naroiu, docrash, datecalc))
                        {
                            DateTime tekdt = datecalc;
                            DateTime endOfMonth = tekdt.AddMonths(1).AddDays(-1);
                            if (begworkdate <= tekdt && tekdt <= endworkdate)
                            {
                                bool isBeginInCalcMonth = false;
                                // Together with the next test this holds when employment ends
                                // inside the period or after it. Example: datecalc 1 March,
                                // endOfMonth 31 March; ENDWORKDATE 15 March sets the first flag,
                                // 10 April sets the second, and open-ended employment sets the
                                // second.
                                if (((endOfMonth.Month == endworkdate.Month) & (endOfMonth >= endworkdate))) isBeginInCalcMonth = true;
                                bool isEndInCalcMonth = false;
                                if ((endworkdate >= endOfMonth)) isEndInCalcMonth = true;
                                if (isBeginInCalcMonth || isEndInCalcMonth)
                                {
                                    if (typeCalcNu == 2)
                                    {
                                        resultSum = resultSum2 * 1;
                                    }
                                    else if (typeCalcNu == 1)
                                    {
                                        resultSum = resultSum1 * 1;
                                    }
                                    else resultSum = 0;
                                }
                            }
                        }
                    }
                    // Code 0 ignores the period and employment checks and takes the flat amount
                    // scaled by the percent.
                    if (typeCalcNu == 0)
                    {
                        resultSum= sumavalue * procentvalue / 100;
                    }

                    DataRow[] dataRowTypeGruppa = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].Select("ID_TYPEGROUPSNU = " + rowSNU["GROUPSNU"].ToString());
                    string nTypeGroupSNU = "0";
                    if (dataRowTypeGruppa == null || dataRowTypeGruppa.Length == 0)
                    {
                        nTypeGroupSNU = "0";
                    }
                    else
                    {
                        nTypeGroupSNU = dataRowTypeGruppa[0]["NTYPEGROUPSNU"].ToString();
                    }
                    //добавляем округление для "нормальных" людей
                    double resultSumNotRounded = resultSum;
                    // Rounding happens before the zero test, so an amount below half a
                    // kopeck-sized unit after two-decimal rounding is not recorded.
                    resultSum = MyFormatFunctions.roundForBuh(resultSum, 2);
                    if (resultSum != 0)
                    {
                        // Only SNU rows with a non-empty INDEXATION other than "0" produce an
                        // entry.
                        if ((!string.IsNullOrEmpty(zero)) && zero != "0")
                        {
                            JournalcaclZPNotAddJournal newj = new JournalcaclZPNotAddJournal();
                            // A CODESNU that does not parse as an integer leaves code_snu at 0.
                            int.TryParse(rowSNU["CODESNU"].ToString(), out newj.code_snu);
                            newj.id_sotr = this.id_sotrudnik;
                            newj.sum = resultSum;
                            journalZP.Add(newj);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Builds one JOURNALCALCZP row in ds for each CONSTANTCH and SNU pair that yields a
        /// nonzero rounded amount. Per-day and per-hour rates come from the GRAPH norms; worked
        /// days and hours come from the TABEL row; records marked PUNCTUALDATE "1" are summed day
        /// by day into D1..D31. Records whose group is 10 use getDivider and getMultiplier instead
        /// of the norms. A pair is skipped when no schedule or timesheet row exists for datecalc.
        /// </summary>
        public void getNotDependetSnuFromConstanchForSotrudnik(DateTime datecalc, ref DataSet ds, bool isCalcGroup8)
        {
            string DATERSTR = this.DATERSTR;
            DataTable dataTableConstant = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"];
            string filterForConstant = "(SUMAVALUE>=0.001 or SUMAVALUE<=-0.001 or SUMAVALUE is not null) and (CODESNU<>769)  and ((BEGINDATE<='" + datecalc + "') or (BEGINDATE<='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))  and ((ENDDATE>='" + datecalc + "') or (ENDDATE>='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ")  ";
            // Records with NTYPEGROUPSNU 8 are excluded unless the caller passes isCalcGroup8.
            if(!isCalcGroup8)
            {
                filterForConstant += " and (NTYPEGROUPSNU<>8)  ";
            }
            // Rows are processed and added in CODESNU order; the SUMAVALUE and date parts of the
            // filter behave as described for the other accrual method.
            DataRow[] selectedRowsConstantsAll = dataTableConstant.Select(filterForConstant, "CODESNU");
            foreach (DataRow rowConstant in selectedRowsConstantsAll)
            {
                DataRow[] srSNU = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + rowConstant["ID_SNU"].ToString());
                foreach (DataRow rowSNU in srSNU)
                {
                    int workDays = -1;
                    int workDaysAvg = -1;
                    double workHours = -1;
                    double workHoursAvg = -1;
                    double amountForDiv = -1;
                    double amountForMult = -1;
                    double sumavalue = -1;
                    double procentvalue = -1;

                    int notCalc = 0;
                    double notCalcHours = 0;
                    string idSours = "";
                    string idSourceFinanceSotr = "";
                    string idSourceFinance = "";
                    string idSource = "";

                    string idHosOperCode = "";
                    string idHosOper = "";

                    //не исключено, что в SNU задан источник или хоз.операция, тогда заменяем сотрудниковские ...
                    idSource = rowConstant["ID_SOURCE"].ToString();
                    // Throws StavkaValueException if the record's ID_SNU has no SNU row; the value
                    // is the second choice for the source below.
                    idSourceFinance = getValueFromFieldForSnu("ID_SNU",rowConstant["ID_SNU"].ToString(), "ID_SOURCEFINANCE");

                    idHosOper = "";
                    idHosOperCode = "";

                    idHosOperCode = rowSNU["ID_HOSOPERATION"].ToString();
                    idHosOper = rowConstant["ID_HOSOPERATION"].ToString();
                    DataTable dataTableSotr = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"];
                    DataRow[] dataRowSotr = dataTableSotr.Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);
                    string ID_GRAPH = dataRowSotr[0]["ID_GRAPH"].ToString();
                    string ID_TYPEGRAPH = dataRowSotr[0]["ID_GRAPH"].ToString();
                    // A graph id on the record replaces the employee's own graph for the GRAPH and
                    // TABEL lookups; ID_TYPEGRAPH keeps the employee's value as the fallback.
                    string tmpIdTypeGraph = rowConstant["ID_GRAPH"].ToString();
                    if (!string.IsNullOrEmpty(tmpIdTypeGraph))
                    {
                        ID_GRAPH = tmpIdTypeGraph;
                    }
                    idSourceFinanceSotr = dataRowSotr[0]["ID_SOURCEFINANCE"].ToString();

                    DataTable dataTableGraph = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"];
                    // The GRAPH row for the chosen graph and datecalc supplies the month norms
                    // AMOUNTWORKDAYS and AMOUNTWORKHOURS.
                    DataRow[] dataRowGraph = dataTableGraph.Select("(ID_TYPEGRAPH = " + ID_GRAPH + ") and (DATAGRAPH = '" + datecalc.ToShortDateString() + "')");
                    if (dataRowGraph == null || dataRowGraph.Length == 0)
                    {
                        dataTableGraph = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"];
                        dataRowGraph = dataTableGraph.Select("(ID_TYPEGRAPH = " + ID_TYPEGRAPH + ") and (DATAGRAPH = '" + datecalc.ToShortDateString() + "')");
                        if (dataRowGraph == null || dataRowGraph.Length == 0)
                        {
                            // No schedule row exists for this month under either the item's
                            // schedule or the employee's own. Only this item is then skipped;
                            // later items for this employee are still processed.
                            continue;
                        }
                    }

                    DataTable dataTableTabel = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"];
                    // The TABEL row supplies the employee's worked days, hours and per-day codes
                    // in D1..D31 for this graph and date; if none exists the employee's own graph
                    // is tried.
                    DataRow[] dataRowTabel = dataTableTabel.Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (ID_GRAPH=" + ID_GRAPH + ") and (DATEGRAPH = '" + datecalc.ToShortDateString() + "')");
                    if (dataRowTabel == null || dataRowTabel.Length == 0)
                    {
                        dataTableGraph = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"];
                        dataRowTabel = dataTableGraph.Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (ID_GRAPH=" + ID_TYPEGRAPH + ") and (DATEGRAPH = '" + datecalc.ToShortDateString() + "')");
                        if (dataRowTabel == null || dataRowTabel.Length == 0)
                        {
                            // Same as the schedule case: without a timesheet row this item is
                            // skipped and further items are still processed.
                            continue;
                        }
                    }

                    DateTime begworkdate;
                    DateTime endworkdate;
                    // A missing ENDWORKDATE means open-ended employment, so end-date checks below
                    // always pass.
                    if (!Convert.IsDBNull(dataRowSotr[0]["ENDWORKDATE"]))
                    {
                        endworkdate = Convert.ToDateTime(dataRowSotr[0]["ENDWORKDATE"]);
                    }
                    else
                    {
                        endworkdate = DateTime.MaxValue;
                    }
                    begworkdate = DateTime.Parse(dataRowSotr[0]["BEGWORKDATE"].ToString());

                    string punctual = rowSNU["PUNCTUALDATE"].ToString();

                    // TryParse sets the target to 0 when a value is empty or not numeric, so
                    // missing norms become 0 rather than keeping the -1 start values.
                    int.TryParse(dataRowGraph[0]["AMOUNTWORKDAYS"].ToString(), out workDaysAvg);
                    double.TryParse(dataRowGraph[0]["AMOUNTWORKHOURS"].ToString(), out workHoursAvg);
                    int.TryParse(dataRowTabel[0]["WORKDAYS"].ToString(), out workDays);

                    double.TryParse(rowConstant["SUMAVALUE"].ToString(), out sumavalue);
                    double.TryParse(rowConstant["PROCENTVALUE"].ToString(), out procentvalue);
                    // Zero or unparsable percent is read as 100, so the full SUMAVALUE applies.
                    if (procentvalue == 0) procentvalue = 100;

                    DataTable dt = ds.Tables["JOURNALCALCZP"];
                    // The row is filled throughout the loop but only added to the table at the end
                    // when the rounded sum is not zero; otherwise it is discarded.
                    DataRow newRow = dt.NewRow();

                    DateTime naroiu = DateTime.Parse(rowConstant["BEGINDATE"].ToString());
                    DateTime docrash = DateTime.Parse(rowConstant["ENDDATE"].ToString());

                    double resultSum = 0;
                    double resultSum1 = 0;
                    double resultSum2 = 0;
                    int typeCalcNu = getTypeCalcNU(rowSNU["DIVIDE"].ToString(), rowSNU["MULTIPLY"].ToString());
                    int calcDaysForDelimimort = 0;
                    // Group 10 bypasses the per-day, per-hour, timesheet and rounding-spread logic
                    // and the day columns stay empty. Example: SUMAVALUE 30000, multiplier 10,
                    // divider 20, percent 100 gives 15000.
                    if(rowConstant["NTYPEGROUPSNU"].ToString()=="10")
                    {
                        double divider = getDivider(rowSNU["DIVIDE"].ToString(), ID_SOTRUDNIKSTR, ID_GRAPH, ID_TYPEGRAPH, datecalc);
                        double mult = getMultiplier(rowSNU["MULTIPLY"].ToString(), ID_SOTRUDNIKSTR, ID_GRAPH, ID_TYPEGRAPH, datecalc);
                        resultSum = sumavalue * mult / divider * procentvalue / 100;
                    }
                    else
                    {
                        // Codes 1 and 2 first turn the monthly amount into a rate, which is then
                        // applied per day or per hour below.
                        if (typeCalcNu == 1 || typeCalcNu == 2)
                        {
                            if (typeCalcNu == 1)
                            {
                                // Daily rate from the schedule norm. Example: 22000 over 22 norm
                                // days at 100 percent gives 1000 per day.
                                resultSum1 = sumavalue / workDaysAvg * procentvalue / 100;
                                resultSum2 = 0;
                                // For group 9 the rate is scaled by the record's T value; a
                                // non-numeric T gives 0 and so a zero rate.
                                if (rowConstant["NTYPEGROUPSNU"].ToString() == "9")
                                {
                                    try
                                    {
                                        double t = 0;
                                        double.TryParse(rowConstant["T"].ToString(), out t);
                                        resultSum1 *= t;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("Отсутствует Вид НУ с типом группы 9 или настройте правильно НУ : " + rowConstant["CODESNU"].ToString());
                                    }
                                }
                            }
                            else if (typeCalcNu == 2)
                            {
                                // Hourly rate from the schedule norm. Example: 22000 over 176 norm
                                // hours at 100 percent gives 125 per hour.
                                resultSum2 = sumavalue / workHoursAvg * procentvalue / 100;
                                resultSum1 = 0;
                                if (rowConstant["NTYPEGROUPSNU"].ToString() == "9")
                                {
                                    try
                                    {
                                        double t = 0;
                                        double.TryParse(rowConstant["T"].ToString(), out t);
                                        resultSum2 *= t;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("Отсутствует Вид НУ с типом группы 9 или настройте правильно НУ : " + rowConstant["CODESNU"].ToString());
                                    }
                                }
                            }
                            else
                            {
                                resultSum2 = 0;
                                resultSum1 = 0;
                            }
                            // With PUNCTUALDATE "1" the sum is built day by day from the timesheet
                            // codes, and each counted day's amount is written to its D column.
                            if (punctual == "1")
                            {
                                DateTime tekdt = datecalc;
                                DateTime dateStart = tekdt;
                                DateTime endOfMonth = tekdt.AddMonths(1).AddDays(-1);

                                // The day range is cut to the employment dates inside the month.
                                // Example: hired on 10 March, dismissed on 20 March, with a March
                                // datecalc, days 10 to 20 are read.
                                int endDaysInCalcMonth = endOfMonth.Day;
                                if ((endworkdate.Month == datecalc.Month) && (endworkdate.Year == datecalc.Year)) endDaysInCalcMonth = endworkdate.Day;


                                int beginDaysInCalcMonth = 1;
                                if ((begworkdate.Month == datecalc.Month) && (begworkdate.Year == datecalc.Year)) beginDaysInCalcMonth = begworkdate.Day;

                                // Day i is taken as datecalc plus i-1 days, so the D columns line
                                // up with calendar days when datecalc is the first of the month.
                                dateStart = dateStart.AddDays(beginDaysInCalcMonth - 1);
                                int i = beginDaysInCalcMonth;
                                while (i <= endDaysInCalcMonth)
                                {
                                    tekdt = dateStart;
                                    string code = dataRowTabel[0]["D" + i.ToString()].ToString();

                                    // A day counts only when isWorkDayInTabel accepts its code and
                                    // calculateThisDayFromVidNachWithPunctualdate accepts the date
                                    // for this record.
                                    if (isWorkDayInTabel(code) && calculateThisDayFromVidNachWithPunctualdate(naroiu, docrash, tekdt))
                                    {
                                        if (begworkdate <= tekdt && tekdt <= endworkdate)
                                        {
                                            // The day code is read as the hours for that day; a
                                            // non-numeric code gives 0 hours.
                                            double.TryParse(code, out workHours);
                                            // For hourly records the day amount is rate times that
                                            // day's hours, e.g. 125 times 8 gives 1000; daily
                                            // records add the daily rate unchanged.
                                            if (typeCalcNu == 2)
                                            {
                                                resultSum1 = resultSum2 * workHours;
                                            }
                                            resultSum += resultSum1;
                                            notCalc++;
                                            notCalcHours += workHours;
                                            // The unrounded day amount is stored here and
                                            // corrected by the rounding spread further down.
                                            newRow["D" + i.ToString()] = resultSum1;
                                            // Counts filled day columns so the rounding difference
                                            // can be divided among them.
                                            calcDaysForDelimimort++;
                                        }

                                    }
                                    dateStart = tekdt;
                                    dateStart = dateStart.AddDays(1);
                                    i++;
                                }
                            }
                            else
                            {
                                // Without PUNCTUALDATE the month is taken as a whole from the
                                // timesheet totals WORKDAYS and WORKHOURS.
                                if (calculateVidNachFromMonthWithoutPunctualdate(naroiu, docrash, datecalc))
                                {
                                    DateTime tekdt = datecalc;
                                    DateTime endOfMonth = tekdt.AddMonths(1).AddDays(-1);
                                    // Unlike the other accrual method, an employee hired later in
                                    // the same month as datecalc still qualifies here.
                                    if ((begworkdate <= tekdt || (begworkdate.Month == tekdt.Month && begworkdate.Year == tekdt.Year)) && tekdt <= endworkdate)
                                    {
                                        bool isBeginInCalcMonth = false;
                                        // This test and the next one accept employment that ends
                                        // inside this month or later, as in the 15 March and 10
                                        // April examples.
                                        if (((endOfMonth.Month == endworkdate.Month) & (endOfMonth >= endworkdate))) isBeginInCalcMonth = true;
                                        bool isEndInCalcMonth = false;
                                        if ((endworkdate >= endOfMonth)) isEndInCalcMonth = true;
                                        if (isBeginInCalcMonth || isEndInCalcMonth)
                                        {
                                            // int.Parse and double.Parse throw FormatException if
                                            // the timesheet totals are empty or not numeric.
                                            notCalc = int.Parse(dataRowTabel[0]["WORKDAYS"].ToString());
                                            notCalcHours = double.Parse(dataRowTabel[0]["WORKHOURS"].ToString());
                                            // Hourly records multiply the hourly rate by worked
                                            // hours, e.g. 125 times 160 hours gives 20000; group 9
                                            // also multiplies by T.
                                            if (typeCalcNu == 2)
                                            {
                                                resultSum = 0;
                                                if(rowConstant["NTYPEGROUPSNU"].ToString()=="9")
                                                {
                                                    try
                                                    {
                                                        double t = 0;
                                                        double.TryParse(rowConstant["T"].ToString(), out t);
                                                        resultSum = resultSum2 * notCalcHours * t;
                                                    }
                                                    catch
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("Отсутствует Вид НУ с типом группы 9 или настройте правильно НУ : " + rowConstant["CODESNU"].ToString());
                                                    }
                                                }
                                                else resultSum = resultSum2 * notCalcHours;
                                            }
                                            else
                                            {
                                                resultSum = 0;
                                                if (rowConstant["NTYPEGROUPSNU"].ToString() == "9")
                                                {
                                                    try
                                                    {
                                                        double t = 0;
                                                        double.TryParse(rowConstant["T"].ToString(), out t);
                                                        resultSum = resultSum1 * notCalc * t;
                                                    }
                                                    catch
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("Отсутствует Вид НУ с типом группы 9 или настройте правильно НУ : " + rowConstant["CODESNU"].ToString());
                                                    }
                                                }
                                                else resultSum = resultSum1 * notCalc;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Code 0 replaces any result above with the flat amount scaled by the
                        // percent, with no norms or timesheet involved.
                        if (typeCalcNu == 0)
                        {
                            resultSum = sumavalue * procentvalue / 100;
                        }

                        // The SNU's group decides whether worked days and hours are stored on the
                        // row; when no group row is found the value stays "0" and they are not
                        // stored.
                        DataRow[] dataRowTypeGruppa = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].Select("ID_TYPEGROUPSNU = " + rowSNU["GROUPSNU"].ToString());
                        string nTypeGroupSNU = "0";
                        if (dataRowTypeGruppa == null || dataRowTypeGruppa.Length == 0)
                        {
                            nTypeGroupSNU = "0";
                        }
                        else
                        {
                            nTypeGroupSNU = dataRowTypeGruppa[0]["NTYPEGROUPSNU"].ToString();
                        }
                        // Group 1 stores the counted days and hours, which come from the day loop
                        // or from the timesheet totals.
                        if (nTypeGroupSNU == "1")
                        {
                            newRow["WORKDAYS"] = notCalc;
                            newRow["WORKHOURS"] = notCalcHours;
                        }
                        else if (nTypeGroupSNU == "9")
                        {
                            // Group 9 stores days and hours only for records marked ISMAINFORDAY
                            // "1".
                            if (rowConstant["ISMAINFORDAY"].ToString() == "1")
                            {
                                newRow["WORKDAYS"] = notCalc;
                                newRow["WORKHOURS"] = notCalcHours;
                            }
                        }
                        //добавляем округление для "нормальных" людей
                        double resultSumNotRounded = resultSum;
                        // The total is rounded to two decimals by MyFormatFunctions.roundForBuh;
                        // the unrounded value is kept so the day columns can absorb the
                        // difference.
                        resultSum = MyFormatFunctions.roundForBuh(resultSum, 2);
                        if (punctual == "1")
                        {
                            // The rounding difference is shared equally and subtracted from each
                            // filled day. Example: 1000.006 unrounded and 1000.01 rounded over 3
                            // days gives about -0.00133 per day, so the days sum to the rounded
                            // total.
                            double multiSum = (resultSumNotRounded - resultSum)/calcDaysForDelimimort;
                            int i = 1;
                            while (i <= 31)
                            {
                                // Only day columns holding a value are adjusted; days not counted
                                // in the loop are left untouched.
                                if(newRow["D" + i.ToString()].ToString().Length>0)
                                {
                                    double dValue = 0;
                                    double.TryParse(newRow["D" + i.ToString()].ToString(), out dValue);

                                    dValue -= multiSum;

                                    newRow["D" + i.ToString()] = dValue;
                                }
                                i++;
                            }
                        }
                    }

                    // The source is chosen in order: the record's ID_SOURCE, then the SNU's
                    // ID_SOURCEFINANCE, then the employee's; ID_SOURS stays unset if all three are
                    // empty.
                    if (idSource.Length > 0)
                    {
                        idSours = idSource;
                    }
                    else if (idSourceFinance.Length > 0)
                    {
                        idSours = idSourceFinance;
                    }
                    else if (idSourceFinanceSotr.Length > 0)
                    {
                        idSours = idSourceFinanceSotr;
                    }
                    if (idSours.Length > 0)
                    {
                        newRow["ID_SOURS"] = idSours;
                    }

                    string idsr = "";
                    // The fallback hosoperation code comes from getFieldValueFromSourceForIdSource
                    // for the chosen source and the type derived from the SNU's group.
                    idsr = dataSetForWageCalc.getFieldValueFromSourceForIdSource(idSours, dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(dataSetForWageCalc.getGroupSnuFromIdGroupSnu(rowConstant["ID_SNU"].ToString())));
                    // The hosoperation code is chosen in order: the record's value, then the
                    // SNU's, then the source-derived value; ID_HOZOPER stays unset if all are
                    // empty.
                    if (idHosOper.Length > 0)
                    {
                        idHosOperCode = idHosOper;
                    }
                    else if (idHosOperCode.Length > 0)
                    {
                        idHosOperCode = idHosOperCode;
                    }
                    else if (idsr.Length > 0)
                    {
                        idHosOperCode = idsr;
                    }
                    else
                    {
                        idHosOperCode = "";
                    }
                    if (idHosOperCode.Length > 0)
                    {
                        newRow["ID_HOZOPER"] = idHosOperCode;
                    }

                    // Rounding again leaves already rounded values unchanged; for group 10 this is
                    // the only rounding applied.
                    resultSum = MyFormatFunctions.roundForBuh(resultSum, 2);
                    // The remaining fields copy the record's remittee, SNU id and code and tag the
                    // row with the calculation date, DATERSTR and the fixed markers "P" and "1".
                    newRow["ID_REMITTEE"] = rowConstant["ID_REMITTEE"];
                    newRow["DATER"] = DATERSTR;
                    newRow["DATEU"] = datecalc.ToShortDateString();
                    newRow["ID_SOTRUDNIK"] = id_sotrudnik;
                    newRow["ID_SNU"] = rowConstant["ID_SNU"];
                    newRow["S"] = resultSum;
                    newRow["PUNCTUAL"] = punctual;
                    newRow["AUTOREC"] = "P";
                    newRow["CODESNU"] = rowSNU["CODESNU"];
                    newRow["USER_ID"] = "1";
                    // MODEL_ID is the hash code of this WageCalc instance, so every row added
                    // through one instance carries the same value.
                    newRow["MODEL_ID"] = this.GetHashCode();
                    // Rows whose rounded sum is zero, including all records skipped by the
                    // employment or date checks, are never added to JOURNALCALCZP.
                    if (resultSum != 0)
                    {
                        dt.Rows.Add(newRow);
                    }

                }
            }
        }
    }
}
