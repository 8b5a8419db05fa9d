using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;

using Talnovio.ManagerConnection;
using Talnovio.SystemFunctions;
using Talnovio.DataModels;

namespace Talnovio.DataModels
{
    public partial class WageCalc
    {
        #region Get NU for Month

        #region GET NU
        #region Get Snu is Not dependet
        #region cleare from Constanch
        #region List new version
        #region DataSet new version
        // Получит начисления для базового сотрудника
        // На основании таблицы констанч, которая содержит все начисления сотрудника
        // С учетом изменения даты , в обратную сторону на один месяц назад
        // Отбирает из констанч за прошлый месяц все начисления, условия:
        // Сумма задана
        // Дата начала начисления действует на месяц расчета или раньше 
        // Дата окончания начисления действует на месяц расчета или позже
        // Начисление по данному сотруднику
        // Группа НУ 8, не отключенная для расчета за прошлый месяц
        
        /// <param name="datecalc">Date in month calculate</param>
        /// <param name="ds">ReturnDs</param>
        public void getNotDependetSnuFromConstanchForSotrudnik_PreviousMonth(DateTime datecalc, ref DataSet ds)
        {
            // Every date test, every schedule and timesheet lookup and the DATEU written at the
            // end use this date shifted back one month. AddMonths(1).AddDays(-1) gives that
            // month's last day only when the date is the 1st: the 1st of a 28-day month gives its
            // 28th, while the 15th gives the 14th of the next month.
            DateTime datecalcprevious = datecalc.AddMonths(-1);
            string dater = DATERSTR;
            DataTable tableConstancTmp = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"];
            // Keeps this employee's standing accruals in group type 8 that are not switched off
            // for the prior month, excluding code 769. Their period must overlap the span from the
            // shifted date to the derived month end: begin on or before the later bound, end on or
            // after the earlier one. Rows come back sorted by CODESNU. Dates are concatenated as
            // text, one in the default DateTime format and one as a short date, so Select parses
            // them in the current culture.
            DataRow[] constansh_dr = tableConstancTmp.Select(
                "(SUMAVALUE>=0.001 or SUMAVALUE<=-0.001 or SUMAVALUE is not null) and (CODESNU<>769) "
                + " and ((BEGINDATE<='"
                + datecalcprevious + "') or (BEGINDATE<='"
                + datecalcprevious.AddMonths(1).AddDays(-1).ToShortDateString() + "'))"
                + " and ((ENDDATE>='" + datecalcprevious + "') or (ENDDATE>='"
                + datecalcprevious.AddMonths(1).AddDays(-1).ToShortDateString() + "'))"
                + "   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR
                + ") and (((NTYPEGROUPSNU="+Convert.ToString(8)+") "
                + "and (NTYPEGROUPSNU<>25) and (OffCalcPrMonth <> 1))) " //25 - Отпускные OFF
                + " and (NTYPEGROUPSNU<>0) "
                + " ", "CODESNU");
            // Each selected standing accrual is priced against each SNU row with the same ID_SNU,
            // and each pair yields at most one journal row.
            foreach (DataRow constans_dr_forOne in constansh_dr)//Выборка по констанч
            {
                DataRow[] snu_dr_forId = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + constans_dr_forOne["ID_SNU"].ToString());
                foreach (DataRow snu_dr in snu_dr_forId)
                {
                    
                    // TryParse sets its out variable to 0 when parsing fails, so these -1 starting
                    // values survive only in variables that a given path never parses or assigns.
                    int workDays = -1;
                    int workDaysTabelFact = -1;
                    double workHours = -1;
                    double workHourssTabelFact = -1;
                    double sum_punctual_hours = -1;
                    double sum_punctual_day = -1;
                    double sum = -1;
                    double procent = -1;
                    int days = 0;
                    double hours = 0;
                    string id_ist_fin = "";
                    string id_ist_fin_sotrudnik = "";
                    // Candidate funding sources are read up front, from the accrual itself and
                    // from the pay item definition; the employee's source is read below. The first
                    // one with data is written to ID_SOURS.
                    string id_sourse_from_constanch = constans_dr_forOne["ID_SOURCE"].ToString();
                    string sourceName_from_constanch = constans_dr_forOne["NAMESOURCE"].ToString();
                    string sourceId_from_sotr_snu = getValueFromFieldForSnu("ID_SNU", constans_dr_forOne["ID_SNU"].ToString(), "ID_SOURCEFINANCE");
                    string sourceName_from_sotr_snu = getValueFromFieldForSnu("ID_SNU", constans_dr_forOne["ID_SNU"].ToString(), "NAMESOURCE");
                    string id_hozoper = "";
                    string hozoperName = "";
                    // Operation candidates from the pay item and from the accrual; they are
                    // resolved later in the order accrual, pay item, then the source-based
                    // default.
                    string idHosopFromDependetSnu = snu_dr["ID_HOSOPERATION"].ToString();
                    string idHosopNameFromDependetSnu = snu_dr["NAMEHOSOPERATIONS"].ToString();
                    string idHosopFromConstanch = constans_dr_forOne["ID_HOSOPERATION"].ToString();
                    string idHosopNameFromConstanch = constans_dr_forOne["NAMEHOSPERATION"].ToString();
                    DataTable dataTableforids = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"];
                    // The employee row is indexed at [0] without a length check, so the employee
                    // must exist in SOTRUDNIK or an IndexOutOfRangeException is thrown.
                    DataRow[] sotr_dr = dataTableforids.Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);                    
                    string id_graphik = sotr_dr[0]["ID_GRAPH"].ToString();
                    id_ist_fin_sotrudnik = sotr_dr[0]["ID_SOURCEFINANCE"].ToString();
                    // The schedule row is matched on the employee's schedule type and the exact
                    // shifted date. It supplies the month's norm of working days and hours, which
                    // are used as divisors for the rates.
                    DataRow[] graphik_dr = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select 
                        ("(ID_TYPEGRAPH = "+ id_graphik + ") and (DATAGRAPH = '"
                        + datecalcprevious.ToShortDateString() + "')");
                    // This return leaves the whole method, not only the current accrual: rows
                    // already added to ds stay, and the remaining accruals are not processed.
                    if (graphik_dr == null || graphik_dr.Length == 0) return;
                    DataRow[] tabel_dr = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select
                        ("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (DATEGRAPH = '" 
                        + datecalcprevious.ToShortDateString() + "')");
                    // The timesheet row for the shifted date supplies the per-day cells D1 to D31
                    // and the month totals. A missing row ends the method in the same way as a
                    // missing schedule.
                    if (tabel_dr == null || tabel_dr.Length == 0) return;
                    DateTime endworkdate, begDate;
                    // With no leaving date, the employee is treated as employed indefinitely, so
                    // every later 'date <= endworkdate' test passes.
                    if (!(Convert.IsDBNull(sotr_dr[0]["ENDWORKDATE"])))
                    {
                        endworkdate = Convert.ToDateTime(sotr_dr[0]["ENDWORKDATE"]);
                    }
                    else
                    {
                        endworkdate = DateTime.MaxValue;
                    }
                    // DateTime.Parse throws if BEGWORKDATE is empty or not a date.
                    begDate = DateTime.Parse(sotr_dr[0]["BEGWORKDATE"].ToString());
                    string pnctldate = snu_dr["PUNCTUALDATE"].ToString(); // Признак НУ вид пунктуальности
                    int.TryParse(graphik_dr[0]["AMOUNTWORKDAYS"].ToString(), out workDays);
                    double.TryParse(graphik_dr[0]["AMOUNTWORKHOURS"].ToString(), out workHours);
                    int.TryParse(tabel_dr[0]["WORKDAYS"].ToString(), out workDaysTabelFact);
                    double.TryParse(constans_dr_forOne["SUMAVALUE"].ToString(), out sum);
                    double.TryParse(constans_dr_forOne["PROCENTVALUE"].ToString(), out procent);
                    if (procent == 0) // Процент не указан - принимается 100%
                    {
                        procent = 100;
                    }
                    // The journal row is created before pricing so that the day loop can fill its
                    // D cells. It is added to ds only at the end, and only if the rounded amount
                    // is non-zero.
                    DataRow journalcalczp_dr = ds.Tables["JOURNALCALCZP"].NewRow();
                    
                    /*Даты из начисления в Констанч*/
                    DateTime begdateConstanch = DateTime.Parse (constans_dr_forOne["BEGINDATE"].ToString());
                    // The accrual's own period: the daily path checks individual days against it,
                    // and the monthly path checks the whole month.
                    DateTime endDateConstanch = DateTime.Parse(constans_dr_forOne["ENDDATE"].ToString());
                    
                    
                    double sumnu = 0;
                    
                    // getTypeCalcNU can return 1 for day-based pairs and 2 for hour-based pairs.
                    // The comments in this method label 1 as punctual (daily) and 2 as hourly.
                    int typeCalcId = getTypeCalcNU
                        (snu_dr["DIVIDE"].ToString(), snu_dr["MULTIPLY"].ToString());
                    // Counts the days that received a daily amount; it is the divisor used to
                    // spread the rounding difference over those days.
                    int TypeColculate=0;
                    // Codes 3 to 6 skip all pricing here and are not the fixed code 0. Their
                    // amount therefore stays 0, and no row is added for them.
                    if (typeCalcId == 1 || typeCalcId == 2)
                    {
                        if (typeCalcId == 1)  //Пунктуальность
                        {
                            // Daily rate is the monthly sum divided by the norm days, scaled by
                            // the percentage. Example: 22000 over 22 norm days at 50% gives 22000
                            // / 22 * 50 / 100 = 500 per worked day.
                            sum_punctual_day = sum / workDays * procent / 100;
                            sum_punctual_hours = 0;
                        }
                        else 
                        {
                            if (typeCalcId == 2)  //Часовая
                            {
                                // Hourly rate from the norm hours: 17600 over 176 norm hours at
                                // 100% gives 100 per hour. The day amount is derived from this
                                // rate for each day.
                                sum_punctual_hours = sum / workHours * procent / 100;
                                sum_punctual_day = 0;
                            }
                            else
                            { 
                                sum_punctual_day = 0; 
                                sum_punctual_hours = 0;
                            }
                        }
                        // PUNCTUALDATE "1" prices the month day by day from the timesheet cells.
                        // Any other value prices the whole month at once from the timesheet month
                        // totals.
                        if (pnctldate == "1") // Пунктуальная
                        {
                            DateTime dateCalc = datecalcprevious;

                            DateTime del_dateCalc = dateCalc;                           
                            // The day range defaults to the whole month. It is narrowed to the
                            // leaving day or the hire day when either falls in the shifted month;
                            // for example, hired on the 10th and leaving on the 20th of that month
                            // gives days 10 to 20.
                            int last_double_day = datecalcprevious.AddMonths(1).AddDays(-1).Day;
                            if (endworkdate.Month == datecalcprevious.Month && endworkdate.Year == datecalcprevious.Year)
                            {
                                last_double_day = endworkdate.Day;
                            }
                            int firs_double_day = 1;
                            if (begDate.Month == datecalcprevious.Month && begDate.Year == datecalcprevious.Year)
                            {
                                firs_double_day = begDate.Day;
                            }
                            // Day j of the loop is paired with the shifted date plus j-1 days,
                            // which is calendar day j when the calculation date is the 1st.
                            del_dateCalc = del_dateCalc.AddDays(firs_double_day - 1);
                            for(int j = firs_double_day; j <= last_double_day; j++)
                            {
                                dateCalc = del_dateCalc;
                                // Each timesheet cell is text. isWorkDayInTabel decides from it
                                // whether the day counts, and its numeric value is read as the
                                // hours worked that day.
                                string valueTabel = (tabel_dr[0]["D" + j.ToString()].ToString());                            
                                
                                // A day is accrued only if the timesheet marks it worked, it lies
                                // within the accrual period and, by the next check, within the
                                // employment period.
                                if (isWorkDayInTabel(valueTabel) 
                                    && calculateThisDayFromVidNachWithPunctualdate(begdateConstanch, endDateConstanch, dateCalc))
                                {
                                    if (begDate <= dateCalc & dateCalc <= endworkdate)
                                    {
                                        
                                        // A cell that is not a number parses to 0 hours. That
                                        // makes an hourly day amount 0 but leaves a daily rate
                                        // unchanged.
                                        double.TryParse(valueTabel, out workHourssTabelFact);
                                        if (typeCalcId == 2) //Часовая
                                        {
                                            // Hourly items turn the hourly rate into a day amount
                                            // using that day's hours, e.g. 100 per hour times 8
                                            // hours gives 800. Daily items keep the fixed day rate
                                            // whatever the hours.
                                            sum_punctual_day = sum_punctual_hours * workHourssTabelFact;
                                        }
                                        sumnu += sum_punctual_day;
                                        days++;
                                        hours += workHourssTabelFact;
                                        // The per-day amount is kept in the row's D cell so that,
                                        // after the rounding correction below, the day breakdown
                                        // adds up to S.
                                        journalcalczp_dr["D" + j.ToString()] = sum_punctual_day;
                                        TypeColculate++;
                                    }
                                }
                                del_dateCalc = dateCalc.AddDays(1);
                            }
                        }
                        else
                        {
                            // Monthly pricing applies only when
                            // calculateVidNachFromMonthWithoutPunctualdate accepts the accrual
                            // period for the shifted month; otherwise sumnu stays 0.
                            if(calculateVidNachFromMonthWithoutPunctualdate(begdateConstanch, endDateConstanch, 
                                datecalcprevious))
                            {

                            DateTime dateCalc = datecalcprevious;
                            DateTime last_day = dateCalc.AddMonths(1).AddDays(-1);
                            if (begDate <= dateCalc & dateCalc <= endworkdate)
                            {
                                bool monthCalc = false;
                                // monthCalc covers an employee leaving within this month; the
                                // second flag covers one employed through its last day.
                                if (last_day.Month == endworkdate.Month & last_day >= endworkdate)
                                {
                                    monthCalc = true;
                                }
                                bool dateCalcBigEndWorkDate = false;
                                if (endworkdate >= last_day)
                                {
                                    dateCalcBigEndWorkDate = true;
                                }
                                if (monthCalc || dateCalcBigEndWorkDate)
                                {
                                    // Month totals come straight from the timesheet. int.Parse and
                                    // Double.Parse throw if WORKDAYS or WORKHOURS is empty or not
                                    // a number.
                                    days = int.Parse(tabel_dr[0]["WORKDAYS"].ToString());
                                    hours = Double.Parse(tabel_dr[0]["WORKHOURS"].ToString());
                                    if (typeCalcId == 2) //Часовая
                                    {
                                        // Example: a rate of 100 per hour times 160 timesheet
                                        // hours gives 16000. A daily rate of 500 times 20 days
                                        // gives 10000.
                                        sumnu = sum_punctual_hours * hours;
                                    }
                                    else if (typeCalcId == 1)
                                    {   //Пунктульная
                                        sumnu = sum_punctual_day * days;
                                    }
                                    else
                                    {   //Постоянная
                                        sumnu = 0;
                                    }
                                }
                            }
                            }
                        }
                    }
               
                    // Fixed items ignore days and hours: 5000 at 40% gives 2000. With no
                    // percentage, which is treated as 100%, the full 5000 is paid.
                    if(typeCalcId == 0)//Постоянная
                    {
                        sumnu = sum * procent / 100;
                    }

                    

                    // Looks up the group type of the pay item; when the group is not found, the
                    // type is taken as "0".
                    DataRow[] typegroupsnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].
                        Select("ID_TYPEGROUPSNU = " + snu_dr["GROUPSNU"].ToString());
                    string ntypeGrsnu = "0";
                    if (typegroupsnu == null || typegroupsnu.Length == 0)
                    {
                        ntypeGrsnu = "0";
                    }
                    else
                    {
                        ntypeGrsnu = typegroupsnu[0]["NTYPEGROUPSNU"].ToString();
                    }
                    // Only group types 1 and 9 carry the counted days and hours onto the journal
                    // row.
                    if (ntypeGrsnu == "1" || ntypeGrsnu =="9")
                    {
                        journalcalczp_dr["WORKDAYS"] = days;
                        journalcalczp_dr["WORKHOURS"] = hours;
                    }
                    double Doublesumnu = sumnu;
                    sumnu = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh(sumnu, 2);
                    if (pnctldate == "1") //Пункуальная
                    {
                        // The gap between the unrounded and rounded amount is spread evenly over
                        // the accrued days so the D cells sum to S. Example: three days of 333.331
                        // give 999.993, rounded to 999.99; the gap is 0.003, so each day is
                        // reduced by 0.001 to 333.330.
                        double delRazn = (Doublesumnu - sumnu) / TypeColculate;
                        // All 31 cells are scanned. Cells left empty, where DBNull gives an empty
                        // string, are days without an accrual and are not touched.
                        for (int j = 1; j <= 31; j++)
                        {
                            if (journalcalczp_dr["D" + j.ToString()].ToString().Length != 0)
                            {
                                double tempD = 0;
                                double.TryParse(journalcalczp_dr["D" + j.ToString()].ToString(),out tempD);
                                tempD = tempD - delRazn;
                                journalcalczp_dr["D" + j.ToString()] = tempD;
                            }
                        }
                    }

                    // Funding source priority: first the accrual's own source when both id and
                    // name are set, then the pay item's source under the same rule, then the
                    // employee's source. ID_SOURS is written only when one is found.
                    if (!string.IsNullOrEmpty(id_sourse_from_constanch) && !string.IsNullOrEmpty(sourceName_from_constanch))
                    {
                        id_ist_fin = id_sourse_from_constanch;
                    }                    
                    else if (!string.IsNullOrEmpty(sourceId_from_sotr_snu) && !string.IsNullOrEmpty(sourceName_from_sotr_snu))
                    {
                        id_ist_fin = sourceId_from_sotr_snu;
                    }
                    else if (id_ist_fin_sotrudnik.Length > 0)
                    {
                        id_ist_fin = id_ist_fin_sotrudnik;
                    }
                    if (id_ist_fin.Length > 0)
                    {
                        journalcalczp_dr["ID_SOURS"] = id_ist_fin;
                    }

                    // Default operation: the pay item's group gives an operation type, and the
                    // chosen funding source supplies the operation stored for that type. It is
                    // used only when neither the accrual nor the pay item names an operation.
                    hozoperName = dataSetForWageCalc.getFieldValueFromSourceForIdSource(id_ist_fin,
                            dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(
                            dataSetForWageCalc.getGroupSnuFromIdGroupSnu(constans_dr_forOne["ID_SNU"].ToString())));                        

                        

                    // Operation priority mirrors the source rule: the accrual, then the pay item,
                    // each needing both id and name, then the source default.
                    if(!string.IsNullOrEmpty(idHosopFromConstanch) && !string.IsNullOrEmpty (idHosopNameFromConstanch))
                    {
                        id_hozoper = idHosopFromConstanch;
                    }
                    else if(!string.IsNullOrEmpty(idHosopFromDependetSnu) && !string.IsNullOrEmpty(idHosopNameFromDependetSnu))
                    {
                        id_hozoper = idHosopFromDependetSnu;
                    }
                    else if(hozoperName.Length > 0)
                    {
                        id_hozoper = hozoperName;
                    }
                    else
                    {
                        id_hozoper = "";
                    }
                    if (id_hozoper.Length > 0)
                    {
                        journalcalczp_dr["ID_HOZOPER"] = id_hozoper;
                    }

                    journalcalczp_dr["ID_REMITTEE"] = constans_dr_forOne["ID_REMITTEE"];
                    // DATER carries the calculation run date, while DATEU carries the shifted
                    // month date of the accrual.
                    journalcalczp_dr["DATER"] = DATERSTR;
                    journalcalczp_dr["DATEU"] = datecalcprevious.ToShortDateString();
                    journalcalczp_dr["ID_SOTRUDNIK"] = id_sotrudnik;
                    journalcalczp_dr["ID_SNU"] = constans_dr_forOne["ID_SNU"];
                    journalcalczp_dr["S"] = sumnu;
                    journalcalczp_dr["PUNCTUAL"] = pnctldate;
                    journalcalczp_dr["AUTOREC"] = "P";
                    journalcalczp_dr["CODESNU"] = snu_dr["CODESNU"];
                    //Новые поля
                    journalcalczp_dr["USER_ID"] = "1";
                    // MODEL_ID tags the row with this object's hash code. That identifies the
                    // calculating instance but is not guaranteed unique across objects.
                    journalcalczp_dr["MODEL_ID"] = this.GetHashCode();
                    // Zero amounts are dropped. This also discards rows for the skipped pricing
                    // types and for accruals whose days all failed the checks.
                    if (sumnu != 0)
                    {
                        ds.Tables["JOURNALCALCZP"].Rows.Add(journalcalczp_dr);
                    }
                }
            }
        }
        #endregion
        #endregion

        #region Type NU
        /// <summary>
        /// Maps the DIVIDE/MULTIPLY operation pair of a pay item to a calculation code. The codes
        /// are 0 = fixed, 1 = both days, 2 = both hours, 3 to 6 = days divided with multiplier
        /// types 3, 5, 4 and 6. Both lookups must find a row, or indexing [0] throws.
        /// </summary>
        public int getTypeCalcNU(string typeOperationDivFromNU, string typeOperationMultFromNU)
        {
            DataRow[] divTypeOperDr = 
                dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEOPERATIONDIV"].
                    Select("ID_TYPEOPERATIONDIV = " + typeOperationDivFromNU);
            DataRow[] multTypeOperDr = dataSetForWageCalc.getDataSetForWageCalc().
                Tables["TYPEOPERATIONMULT"].Select("ID_TYPEOPERATIONMULT = " + typeOperationMultFromNU);

            // Contains tests for a substring, so each flag is true whenever the stored text merely
            // includes the digit.
            bool bothHuor =
                divTypeOperDr[0]["NTYPEOPERATIONDIV"].ToString().Contains("2") &&
                multTypeOperDr[0]["NTYPEOPERATIONMULT"].ToString().Contains("2");
            bool bothDay =
                divTypeOperDr[0]["NTYPEOPERATIONDIV"].ToString().Contains("1") &&
                multTypeOperDr[0]["NTYPEOPERATIONMULT"].ToString().Contains("1");
            bool bothPost =
                divTypeOperDr[0]["NTYPEOPERATIONDIV"].ToString().Contains("0") &&
                multTypeOperDr[0]["NTYPEOPERATIONMULT"].ToString().Contains("0");
            bool daydouble =
                divTypeOperDr[0]["NTYPEOPERATIONDIV"].ToString().Contains("1") &&
                multTypeOperDr[0]["NTYPEOPERATIONMULT"].ToString().Contains("3");
            bool daytriple =
                divTypeOperDr[0]["NTYPEOPERATIONDIV"].ToString().Contains("1") &&
                multTypeOperDr[0]["NTYPEOPERATIONMULT"].ToString().Contains("5");
            bool dayquadra =
                divTypeOperDr[0]["NTYPEOPERATIONDIV"].ToString().Contains("1") &&
                multTypeOperDr[0]["NTYPEOPERATIONMULT"].ToString().Contains("4");
            bool dayQuiter =
                divTypeOperDr[0]["NTYPEOPERATIONDIV"].ToString().Contains("1") &&
                multTypeOperDr[0]["NTYPEOPERATIONMULT"].ToString().Contains("6");

            // The checks run in order, and a later match overwrites an earlier one. A pair
            // matching none of them, e.g. divide 2 with multiply 1, returns 0, the same code as a
            // fixed item.
            int TypeColculate = 0;
            if (bothPost)
                TypeColculate = 0;
            if (bothHuor)
                TypeColculate = 2;
            if (bothDay)
                TypeColculate = 1;
            if (daydouble)
                TypeColculate = 3;
            if (dayquadra)
                TypeColculate = 4;
            if (daytriple)
                TypeColculate = 5;
            if (dayQuiter)
                TypeColculate = 6;
            return TypeColculate;
        }
        #endregion
        #endregion
        #endregion

        #region Get Snu is dependet
        /// <summary>
        /// Writes one combined closing balance for the employee: last month's balance plus this
        /// month's income minus deductions. It is stored as the next month's opening SALDO row.
        /// </summary>
        public void getSaldoNextMonthFromSotrudnik()
        {
            string dater = DATERSTR;
            double sumDohod = 0;
            double sumNalog = 0;
            double sumSaldoBegin = 0;
            double sumSaldoEnd = 0;
            double thisSum = 0;
            // Income is every JOURNALCALCZP row with CODESNU above 2000, and deductions are codes
            // 1 to 1999, so code 2000 and codes 0 or below fall in neither group. The filter is on
            // code only.
            DataRow[] jornalcacl_dr = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select("CODESNU>2000", "CODESNU");
            
            //otherside
            foreach (DataRow snu_dr_older in jornalcacl_dr)
            {
                thisSum = 0;
                double.TryParse(snu_dr_older["S"].ToString(), out thisSum);
                sumDohod += thisSum;
            }

            jornalcacl_dr = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select("CODESNU<2000 and CODESNU>0", "CODESNU");
            //ourside
            foreach (DataRow snu_dr_less in jornalcacl_dr)
            {
                thisSum = 0;
                double.TryParse(snu_dr_less["S"].ToString(), out thisSum);
                sumNalog += thisSum;
            }
            DateTime dateCalc;

            // If the run date does not parse, the method returns before clearing or writing any
            // balance.
            if (!DateTime.TryParse(dater, out dateCalc))
            {
                return;
            }
            string id_sourcefinance = string.Empty;
            DataTable datatable = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"];
            DataRow[] dr_ist_fin = datatable.Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);
            if (dr_ist_fin.Length > 0) 
            { 
                id_sourcefinance = dr_ist_fin[0]["ID_SOURCEFINANCE"].ToString(); 
            }
            else 
            { 
                id_sourcefinance = string.Empty; 
            }

            sumSaldoBegin = dataSetForWageCalc.getSaldoLastMonth(ID_SOTRUDNIKSTR, DATERDT);
            // Example: opening 1000 plus income 50000 minus deductions 6500 gives 44500, written
            // as SUMKRE; a result of -300 is written as SUMDEB 300. Unlike the per-source variant,
            // this total is not rounded before the zero test.
            sumSaldoEnd = sumSaldoBegin + sumDohod - sumNalog;
            // The month's stored balance is cleared before writing, so a rerun replaces it and a
            // zero result leaves no row.
            dataSetForWageCalc.ClearSaldoFromMonthForSotrudnik(ID_SOTRUDNIKSTR, dateCalc);
            if (sumSaldoEnd != 0)
            {
                DataSet ds = new DataSet();
                dataSetForWageCalc.addEmptyTableToDataSet("SALDO", ref ds);
                DataRow dr = ds.Tables["SALDO"].NewRow();
                // Dated one month after the run date so that it serves as the opening balance of
                // the next month.
                dr["ONDATESALDO"] = dateCalc.AddMonths(1);
                dr["ID_SOTRUDNIK"] = id_sotrudnik;
                if (sumSaldoEnd > 0)
                {
                    dr["SUMKRE"] = sumSaldoEnd;
                }
                else
                {
                    dr["SUMDEB"] = Math.Abs(sumSaldoEnd);
                }
                if(!string.IsNullOrEmpty(id_sourcefinance))
                {
                    dr["ID_SOURCEFINANCE"] = id_sourcefinance;
                }
                dr["USER_ID"] = "1";
                dr["MODEL_ID"] = this.GetHashCode();
                ds.Tables["SALDO"].Rows.Add(dr);
                // Each balance row goes through its own temporary data set, which holds only the
                // SALDO table.
                dataSetForWageCalc.storeTableToDB(ref ds, "SALDO");
            }
        }

        /// <summary>
        /// Per-source variant: builds one balance for each funding source found in this month's
        /// journal or in last month's balances, then writes each non-zero result.
        /// </summary>
        public void getSaldoNextMonthFromSotrudnikForSoursfin()
        {
            // Clearing happens first, before the run date is parsed, so the month's balance is
            // removed even if the method later returns early.
            dataSetForWageCalc.ClearSaldoFromMonthForSotrudnik(ID_SOTRUDNIKSTR, DATERDT);
            List<SaldoSoursfin> list_control = new List<SaldoSoursfin>();
            // Every journal row contributes its ID_SOURS whatever its code, so a source may appear
            // with only an opening balance. A linear search keeps the list free of duplicates.
            DataRow[] journalcacl_dr = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select();
            foreach(DataRow drow in journalcacl_dr)
            {
                string idsoursFromJournalCalcZp = drow["ID_SOURS"].ToString();
                bool nextWhile = true;
                foreach (SaldoSoursfin saldoLine in list_control)
                {
                    SaldoSoursfin ssalldo = saldoLine;
                    if (ssalldo.idSours == idsoursFromJournalCalcZp)
                    {
                        nextWhile = false;
                        break;
                    }
                }
                
                if (nextWhile)
                {
                    SaldoSoursfin ssaldo = new SaldoSoursfin();
                    ssaldo.idSours = idsoursFromJournalCalcZp;
                    // The opening balance is read once per distinct source, including the empty
                    // source id when rows have no ID_SOURS.
                    ssaldo.sumSaldoBegin = dataSetForWageCalc.getSaldoLastMonthForSoursfin(ID_SOTRUDNIKSTR, DATERDT, idsoursFromJournalCalcZp);
                    list_control.Add(ssaldo);
                }
            }
            
            // Sources that had a balance last month but no rows this month are added too, so their
            // balance is written again for the next month.
            List<string> listIdsoursSaldoLastMonth = dataSetForWageCalc.getListSoursfinSaldoLastMonthForSotr(ID_SOTRUDNIKSTR, DATERDT);
            foreach (string idsource in listIdsoursSaldoLastMonth)
            {
                string idsoursFromSaldoLastMonth = idsource;
                bool nextWhile = true; 
                foreach (SaldoSoursfin saldoLine in list_control)
                {
                    SaldoSoursfin ssalldo = saldoLine;
                    if (ssalldo.idSours == idsoursFromSaldoLastMonth)
                    {
                        nextWhile = false;
                        break;
                    }
                }
                
                if (nextWhile)
                {
                    SaldoSoursfin ssaldo = new SaldoSoursfin();
                    ssaldo.idSours = idsoursFromSaldoLastMonth;
                    ssaldo.sumSaldoBegin = dataSetForWageCalc.
                        getSaldoLastMonthForSoursfin(ID_SOTRUDNIKSTR, DATERDT, idsoursFromSaldoLastMonth);
                    list_control.Add(ssaldo);
                }
            }
            
            string dater = DATERSTR;
            double sumDohod = 0;
            double sumNalog = 0;
            
            double thisSum = 0;
            journalcacl_dr = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select("CODESNU>2000", "CODESNU");

            //otherside
            foreach (DataRow snu_dr_older in journalcacl_dr)
            {
                thisSum = 0;
                double.TryParse(snu_dr_older["S"].ToString(), out thisSum);
                string idsoursFromJournalCalcZp = snu_dr_older["ID_SOURS"].ToString();
                // A row's amount is credited to the list entry whose idSours equals the row's
                // ID_SOURS text.
                foreach (SaldoSoursfin saldoLine in list_control)
                {
                    SaldoSoursfin ssaldo = saldoLine;
                    if (ssaldo.idSours == idsoursFromJournalCalcZp)
                    {
                        ssaldo.sumDohod += thisSum;
                    }
                }
                
                sumDohod += thisSum;
            }

            journalcacl_dr = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select("CODESNU<2000 and CODESNU>0", "CODESNU");
            //ourside
            foreach (DataRow snu_dr_less in journalcacl_dr)
            {
                thisSum = 0;
                double.TryParse(snu_dr_less["S"].ToString(), out thisSum);
                string idsoursFromJournalCalcZp = snu_dr_less["ID_SOURS"].ToString();
                foreach (SaldoSoursfin saldoLine in list_control)
                {
                    SaldoSoursfin ssaldo = saldoLine;
                    if (ssaldo.idSours == idsoursFromJournalCalcZp)
                    {
                        ssaldo.sumTax += thisSum;
                    }
                }
                
                sumNalog += thisSum;
            }

            DateTime dateCalc;

            if (!DateTime.TryParse(dater, out dateCalc))
            {
                return;
            }
            string id_sourcefinance = string.Empty;
            DataTable datatable = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"];
            DataRow[] dr_ist_fin = datatable.Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);
            if (dr_ist_fin.Length > 0)
            {
                id_sourcefinance = dr_ist_fin[0]["ID_SOURCEFINANCE"].ToString();
            }
            else
            {
                id_sourcefinance = string.Empty;
            }

            foreach(SaldoSoursfin saldoLine in list_control)
            {
                SaldoSoursfin ssaldo = saldoLine;
                // Per source: opening plus income minus deductions, rounded to two places; e.g.
                // 200 + 10000 - 1300 = 8900 becomes SUMKRE 8900.
                ssaldo.sumSaldoEnd = ssaldo.sumSaldoBegin + ssaldo.sumDohod - ssaldo.sumTax;
                ssaldo.sumSaldoEnd = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh(ssaldo.sumSaldoEnd, 2);
                if (ssaldo.sumSaldoEnd != 0)
                {
                    DataSet ds = new DataSet();
                    dataSetForWageCalc.addEmptyTableToDataSet("SALDO", ref ds);
                    DataRow dr = ds.Tables["SALDO"].NewRow();
                    dr["ONDATESALDO"] = dateCalc.AddMonths(1);
                    dr["ID_SOTRUDNIK"] = id_sotrudnik;
                    // An entry with an empty source id is stored under the employee's own funding
                    // source, when that one is set.
                    if (!string.IsNullOrEmpty(ssaldo.idSours))
                    {
                        dr["ID_SOURCEFINANCE"] = ssaldo.idSours;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(id_sourcefinance))
                        {
                            dr["ID_SOURCEFINANCE"] = id_sourcefinance;
                        }
                    }
                    if (ssaldo.sumSaldoEnd > 0)
                    {
                        dr["SUMKRE"] = ssaldo.sumSaldoEnd;
                    }
                    else
                    {
                        dr["SUMDEB"] = Math.Abs(ssaldo.sumSaldoEnd);
                    }
                    dr["USER_ID"] = "1";
                    dr["MODEL_ID"] = this.GetHashCode();
                    ds.Tables["SALDO"].Rows.Add(dr);
                    dataSetForWageCalc.storeTableToDB(ref ds, "SALDO");
                }
            } 
            
        }
        #endregion

        #region get Snu from Once
        //Добавляет данные из однократных НУ сотрудника в Journalcaczp
        //Если одноразового начисления несколько, то все они будут добавлены в jornalcaczp
        public void getSnuFromOncechForSotrudnik()
        {         
            // The employee row is indexed at [0] further down without a check, so the employee
            // must exist in SOTRUDNIK.
            DataRow[] sotr_dr = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"].
                Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);
            string dater = DATERSTR;
            // Selects the employee's one-off accruals in order of registration date, then code;
            // each produces one journal record.
            DataRow[] oncech_dr = dataSetForWageCalc.getDataSetForWageCalc().Tables["ONCECH"].
                Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR, "REGISTRDATE,CODESNU");
            foreach (DataRow oncechRow in oncech_dr)
            {
                DataRow[] snuForTypeGroupsnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].
                    Select("ID_SNU=" + oncechRow["ID_SNU"].ToString());
                // A pay item that is not found leaves group 0. Its SNU row is still indexed at [0]
                // when the operation ids are read, which throws if the item is missing.
                int groupSnu = 0;
                if(snuForTypeGroupsnu.Length>0)
                {
                    int.TryParse(snuForTypeGroupsnu[0]["GROUPSNU"].ToString (), out groupSnu);
                }
                DataRow[] typegroupsnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].
                    Select("ID_TYPEGROUPSNU = " + groupSnu.ToString());
                string typeNU = "0";
                if (typegroupsnu == null || typegroupsnu.Length == 0)
                {
                    typeNU = "0";
                }
                else
                {
                    typeNU = typegroupsnu[0]["NTYPEGROUPSNU"].ToString();
                }

                string id_ist_fin = "";
                string idsorceFromSotrudnik = sotr_dr[0]["ID_SOURCEFINANCE"].ToString();
                string id_sourse_from_oncech = oncechRow["ID_SOURCE"].ToString();
                string sourceName_from_oncech = oncechRow["NAMESOURCE"].ToString();
                string sourceId_from_sotr_snu = getValueFromFieldForSnu("ID_SNU", oncechRow["ID_SNU"].ToString(), "ID_SOURCEFINANCE");
                string sourceName_from_sotr_snu = getValueFromFieldForSnu("ID_SNU", oncechRow["ID_SNU"].ToString(), "NAMESOURCE");
                string id_hozoper = "";
                string hozoperName = "";
                string idHosopFromDependetSnu = snuForTypeGroupsnu[0]["ID_HOSOPERATION"].ToString();
                string idHosopNameFromDependetSnu = snuForTypeGroupsnu[0]["NAMEHOSOPERATIONS"].ToString();
                string idHosopFromConstanch = oncechRow["ID_HOSOPERATION"].ToString();
                string idHosopNameFromConstanch = oncechRow["NAMEHOSOPERATION"].ToString();

                // Same funding source priority as for standing accruals: the one-off row, then the
                // pay item, then the employee.
                if (!string.IsNullOrEmpty(id_sourse_from_oncech) && !string.IsNullOrEmpty(sourceName_from_oncech))
                {
                    id_ist_fin = id_sourse_from_oncech;
                }
                else if (!string.IsNullOrEmpty(sourceId_from_sotr_snu) && !string.IsNullOrEmpty(sourceName_from_sotr_snu))
                {
                    id_ist_fin = sourceId_from_sotr_snu;
                }
                else if (!string.IsNullOrEmpty(idsorceFromSotrudnik))
                {
                    id_ist_fin = idsorceFromSotrudnik;
                }
               
                // Here the default operation is looked up from the group type read above, not from
                // the pay item id.
                hozoperName = dataSetForWageCalc.getFieldValueFromSourceForIdSource(id_ist_fin,
                        dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(typeNU));

                if (!string.IsNullOrEmpty(idHosopFromConstanch) && !string.IsNullOrEmpty(idHosopNameFromConstanch))
                {
                    id_hozoper = idHosopFromConstanch;
                }
                else if (!string.IsNullOrEmpty(idHosopFromDependetSnu) && !string.IsNullOrEmpty(idHosopNameFromDependetSnu))
                {
                    id_hozoper = idHosopFromDependetSnu;
                }
                else if (hozoperName.Length > 0)
                {
                    id_hozoper = hozoperName;
                }
                else
                {
                    id_hozoper = "";
                }



                
                // AddRecordFromSumsnuToJournalcaczp gets the one-off row, the item code, its group
                // type and the normalised registration date as text. It writes into the shared
                // dSWageCalc passed by reference, and id_hozoper is passed even when empty.
                dataSetForWageCalc.AddRecordFromSumsnuToJournalcaczp
                    (ID_SOTRUDNIKSTR, oncechRow, snuForTypeGroupsnu[0]["CODESNU"].ToString(), 
                    typeNU, getNormalizationDate (DateTime.Parse(oncechRow["REGISTRDATE"].ToString())).ToString(),
                    ref dataSetForWageCalc.dSWageCalc, id_ist_fin, id_hozoper, oncechRow["ID_REMITTEE"].ToString(),
                    oncechRow["ID_TNFZP"].ToString());
            }
        }
        #endregion

        #region Get Dependet Snu
        /// <summary>
        /// Prices standing accruals that have no set amount as a percentage of other pay items
        /// already in the caller's in-memory journal list, and appends the indexed results back to
        /// that list.
        /// </summary>
        public void calcDependetSnuFromConstanchForSotrudnikFromTypeNU(
            DateTime datecalc, byte typeNU, ref List<JournalcaclZPNotAddJournal> journal)
        {
            string dater = DATERSTR;
            string typeNUPred = "";
            // typeNU 1 restricts the accruals to income codes above 2000; any other value selects
            // codes 1 to 1999.
            if (typeNU == (byte)1)
            {
                typeNUPred = " and (CODESNU>2000)";
            }
            else
            {
                typeNUPred = " and ((CODESNU<2000) and (CODESNU>0))";
            }
            DataTable tableConstancTmp = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"];
            // Keeps this employee's accruals in the chosen code range that have no fixed amount
            // (null or within 0.001 of zero), excluding 769. Their period must overlap the span
            // from the unshifted calculation date to its derived month end.
            DataRow[] constansh_dr = tableConstancTmp.Select
                ("((SUMAVALUE<0.001 and SUMAVALUE>-0.001) or SUMAVALUE is null) and (CODESNU<>769) "
                + " and ((BEGINDATE<='"
                + datecalc + "') or (BEGINDATE<='"
                + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))"
                + " and ((ENDDATE>='" + datecalc + "') or (ENDDATE>='"
                + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))"
                + "   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") "
                + typeNUPred, "CODESNU");
            foreach (DataRow constans_dr_forOne in constansh_dr)//Выборка по констанч
            {
                //Вернет Зависимые НУ, если 0, то снудепенденци нет
                DataRow[] snu_dr_forId = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNUDEPENDENCE"].
                    Select("ID_SNU=" + constans_dr_forOne["ID_SNU"].ToString(),"CODESNU");
                //Если зависимого НУ не найдено, то пропускаем
                if (snu_dr_forId.Length > 0)
                {
                        // createSelectForSnudep turns the linked rows into a filter prefix and a
                        // count. The prefix is joined with the employee condition when the count
                        // is positive.
                        StringBuilder selectCodesnu = new StringBuilder();
                        int counterSelect = 0;
                        createSelectForSnudep(snu_dr_forId, out selectCodesnu, out counterSelect);
                        string whereFinish = "";
                        if(counterSelect > 0)
                        {
                            whereFinish = selectCodesnu + " ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR;
                        }
                        else
                        {
                            whereFinish = " ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR;
                        }
                        int after = 0;
                        int at = 0;

                        // Both values default to 0 when missing or not numeric.
                        int.TryParse(constans_dr_forOne["ARITHMETICAFTER"].ToString(), out after);
                        int.TryParse(constans_dr_forOne["ARITHMETICAT"].ToString(), out at);
                        
                        double SumsnuDepend = 0;
                        
                        
                        /*РАбота с перед начислениями*/
                        if (after == 0)
                        {
                            // The base is the sum of list entries whose code equals any linked
                            // code. Example: linked codes 2001 and 2005 with entries 2001: 30000,
                            // 2005: 5000 and 2010: 1000 give 35000. A code linked twice is counted
                            // twice.
                            foreach (JournalcaclZPNotAddJournal journalDr in journal)
                            {
                                JournalcaclZPNotAddJournal jj = journalDr;
                                if (snu_dr_forId.Length > 0)
                                {
                                    foreach (DataRow drr in snu_dr_forId)
                                    {
                                        DataRow s = drr;
                                        if (s["CODESNU"].ToString() == jj.code_snu.ToString())
                                        {
                                            SumsnuDepend += jj.sum;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (JournalcaclZPNotAddJournal journalDr in journal)
                            {
                                JournalcaclZPNotAddJournal jj = journalDr;
                                if (snu_dr_forId.Length > 0)
                                {
                                    foreach (DataRow drr in snu_dr_forId)
                                    {
                                        DataRow s = drr;
                                        if (s["CODESNU"].ToString() == jj.code_snu.ToString())
                                        {
                                            SumsnuDepend += jj.sum;
                                        }
                                    }
                                }
                            }
                        }

                        // Punctuality and indexation flags are read from the pay item definition
                        // by ID_SNU.
                        string pnctldate = getValueFromFieldForSnu("ID_SNU", constans_dr_forOne["ID_SNU"].ToString(), "PUNCTUALDATE"); // Признак НУ вид пунктуальности
                        string indexation = getValueFromFieldForSnu("ID_SNU", constans_dr_forOne["ID_SNU"].ToString(), "INDEXATION"); // Признак индексации
                        // DateTime.Parse throws if either period date is empty.
                        DateTime datevidnach = DateTime.Parse(constans_dr_forOne["BEGINDATE"].ToString());
                        DateTime endDate = DateTime.Parse(constans_dr_forOne["ENDDATE"].ToString());
                        double procent = -1;
                        
                        // Unlike the fixed-amount routine, a missing percentage stays 0 here,
                        // which makes the amount 0 so nothing is added.
                        double.TryParse(constans_dr_forOne["PROCENTVALUE"].ToString(), out procent);
                        
                        double sumnu = 0;
                        double sum_punctual_day = 0;
                        int typeCalcId = 0;
                        if (pnctldate == "1")
                        {
                            // Daily-flagged items take the percentage of the base directly: 35000
                            // at 10% gives 3500.
                            sum_punctual_day = SumsnuDepend * procent / 100;
                        }
                        else
                        {
                            DataRow[] snu_dr = dataSetForWageCalc.getDataSetForWageCalc().
                                Tables["SNU"].Select("ID_SNU=" + constans_dr_forOne["ID_SNU"].ToString());
                            // Each SNU row resets the amount, so when several rows share the
                            // ID_SNU, the last one decides.
                            foreach (DataRow drsnu in snu_dr)
                            {
                                sumnu = 0;
                                sum_punctual_day = 0;
                                string groupSnu = drsnu["GROUPSNU"].ToString();
                                // In the non-daily branch, sum is computed but not used. Types 0
                                // and 1 take the percentage of the dependency base once; other
                                // types give 0.
                                double sum
                                    = getFullSumFromConstantch(selectCodesnu, datecalc);
                                sum_punctual_day = sumnu;
                                sum_punctual_day = sum_punctual_day * procent / 100;
                                typeCalcId = getTypeCalcNU(drsnu["DIVIDE"].ToString(), drsnu["MULTIPLY"].ToString());
                                if (typeCalcId == 0 || typeCalcId == 1)
                                {
                                    sum_punctual_day = SumsnuDepend * procent / 100;
                                }
                                else
                                {
                                    sum_punctual_day = 0;
                                }
                            }
                        }
                        double Doublesumnu = sum_punctual_day;
                        // The amount is rounded to two places before the zero test, so a base that
                        // rounds to 0.00 adds nothing.
                        sum_punctual_day = Talnovio.SystemFunctions.
                            MyFormatFunctions.roundForBuh(sum_punctual_day, 2);
                        if (sum_punctual_day != 0)
                        {
                            // Only items whose INDEXATION flag is set and not "0" are appended;
                            // other non-zero results are computed and discarded.
                            if (!string.IsNullOrEmpty(indexation) && indexation != "0")
                            {
                                JournalcaclZPNotAddJournal jj = new JournalcaclZPNotAddJournal();
                                int.TryParse(constans_dr_forOne["CODESNU"].ToString(), out jj.code_snu);
                                jj.id_sotr = id_sotrudnik;
                                jj.sum = sum_punctual_day;
                                // Appending to the caller's list lets later accruals, in this loop
                                // or in later calls, use this result as part of their base. The
                                // list is not being enumerated at this point.
                                journal.Add(jj);
                            } 
                        }
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
