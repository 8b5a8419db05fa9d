/*
 * Turns an employee's charge records into wage-journal rows and next-month balance rows. Recurring
 * charges in group type 8 are priced for the month before the calculation date: per working day,
 * per hour or as a flat percentage. The result is spread over the timesheet's day columns,
 * rounded, and added to the supplied JOURNALCALCZP table. One-off charges are handed to the shared
 * data object to be written as journal records. The two balance methods total the journal's income
 * codes (above 2000) against deduction codes (1–1999), add the previous balance, and store the
 * result: one figure for the employee, or one per finance source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Talnovio.WC.DataSetForWageCalc
{
    public partial class WageCalc
    {
        #region НЕ зависящие от начислений в таблице снув и расчетном периоде
        /// <summary>
        /// Prices every matching recurring charge for the previous month and adds one JOURNALCALCZP
        /// row to ds for each charge/SNU pair with a non-zero result. Relies on the graph,
        /// timesheet, SNU and lookup tables already loaded in the shared data set.
        /// </summary>
        public void getNotDependetSnuFromConstanchForSotrudnik_PreviousMonth(DateTime datecalc, ref DataSet ds)
        {

            // Later steps treat this as the first day of the accrual month. For example, datecalc
            // 1 March gives 1 February, and AddMonths(1).AddDays(-1) then yields 28 or 29 February
            // as the last day.
            DateTime dateCalcPrev = datecalc.AddMonths(-1);
            string  strDateRasch = DATERSTR;

            // The SUMAVALUE test keeps any row whose value is not null, and code 769 is excluded.
            // The two date pairs reduce to "charge period overlaps the month": BEGINDATE on or
            // before the last day and ENDDATE on or after the first. Dates are pasted in their
            // current-culture string form, so the filter depends on the DataTable reading that
            // same format. Results are ordered by CODESNU.
            DataRow[] drs = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"].Select("" +
                "(SUMAVALUE>=0.001 or SUMAVALUE<=-0.001 or SUMAVALUE is not null) and (CODESNU<>769)  and " +
                "((BEGINDATE<='" + dateCalcPrev + "') or (BEGINDATE<='" + dateCalcPrev.AddMonths(1).AddDays(-1).ToShortDateString() + "'))  and " +
                "((ENDDATE>='" + dateCalcPrev + "') or (ENDDATE>='" + dateCalcPrev.AddMonths(1).AddDays(-1).ToShortDateString() + "'))   and " +
                "(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and " +
                "(NTYPEGROUPSNU=8) ", "CODESNU");

            foreach (DataRow dr in drs)
            {

                // A charge can match several SNU rows, and each one produces its own journal row.
                DataRow[] drs1 = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + dr["ID_SNU"].ToString());

                foreach (DataRow dr1 in drs1)
                {

                    // These -1 starting values are overwritten by the TryParse calls below, which
                    // store 0 when the text does not parse.
                    int asz = -1;
                    int wk = -1;
                    double wh = -1;
                    double nhoursInDay = -1;
                    double doliasz = -1;
                    double valueOneDailyKoas = -1;
                    double sumanorm = -1;
                    double procentOper = -1;
                    int workDaysItog = 0;
                    double workHoursItog = 0;

                    string idhozoper = "";
                    string idsourceForJournal = "";
                    string idsource = dr["ID_SOURCE"].ToString();
                    string idsourceFinance = getValueFromFieldForSnu("ID_SNU", dr["ID_SNU"].ToString(), "ID_SOURCEFINANCE");
                    string idsourceForSotrudnik = "";
                    string namesourceForJournal = "";
                    string idHosoperFromSnuNu = dr1["ID_HOSOPERATION"].ToString();
                    string idHosoperFromConstant = dr["ID_HOSOPERATION"].ToString();

                    // Indexing [0] assumes the employee row exists; the lookup is repeated for
                    // every SNU row although it depends only on the employee.
                    DataTable dt = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"];
                    DataRow[] drscheck = dt.Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);
                    string idGraph = drscheck[0]["ID_GRAPH"].ToString();
                    idsourceForSotrudnik = drscheck[0]["ID_SOURCEFINANCE"].ToString();
                    // The schedule row for the employee's graph type on the month's first day
                    // supplies the month's norm: AMOUNTWORKDAYS for per-day pricing and
                    // AMOUNTWORKHOURS for per-hour pricing.
                    DataRow[] drsgraph = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select("(ID_TYPEGRAPH = " + idGraph + ") and (DATAGRAPH = '" + dateCalcPrev.ToShortDateString() + "')");
                    // This return leaves the whole method, not just this charge. The lookup
                    // depends only on the employee and month, so a missing schedule stops every
                    // remaining charge, while rows already added to ds stay.
                    if (!(drsgraph != null && drsgraph.Length > 0)) return;

                    // The timesheet row holds one column per day (D1..D31) plus the WORKDAYS and
                    // WORKHOURS totals. A missing row ends the method the same way as a missing
                    // schedule.
                    DataRow[] drstabel = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (DATEGRAPH = '" + dateCalcPrev.ToShortDateString() + "')");
                    if (!(drstabel != null && drstabel.Length > 0)) return;

                    DateTime ENDWORKDATE;


                    // An empty end date means open-ended employment. DateTime.MaxValue makes every
                    // later "date <= ENDWORKDATE" check pass.
                    if (!Convert.IsDBNull(drscheck[0]["ENDWORKDATE"]))
                        ENDWORKDATE = Convert.ToDateTime(drscheck[0]["ENDWORKDATE"]);
                    else
                        ENDWORKDATE = DateTime.MaxValue;
                    DateTime BEGWORKDATE = DateTime.Parse(drscheck[0]["BEGWORKDATE"].ToString());


                    // Only the exact text "1" selects day-by-day pricing. Any other value,
                    // including empty, takes the whole-month branch.
                    string punc = dr1["PUNCTUALDATE"].ToString();



                    int.TryParse(drsgraph[0]["AMOUNTWORKDAYS"].ToString(), out asz);
                    double.TryParse(drsgraph[0]["AMOUNTWORKHOURS"].ToString(), out wh);
                    int.TryParse(drstabel[0]["WORKDAYS"].ToString(), out wk);
                    double.TryParse(dr["SUMAVALUE"].ToString(), out sumanorm);
                    double.TryParse(dr["PROCENTVALUE"].ToString(), out procentOper);
                    // A zero or unparsable percentage is treated as the full amount.
                    if (procentOper == 0)
                    {
                        procentOper = 100;
                    }


                    // The row is filled as the calculation proceeds but is attached to the table
                    // only at the end, and only when the rounded sum is non-zero.
                    DataRow dr2 = ds.Tables["JOURNALCALCZP"].NewRow();

                    DateTime dateBeginOper = DateTime.Parse(dr["BEGINDATE"].ToString());
                    DateTime dateEndOper = DateTime.Parse(dr["ENDDATE"].ToString());
                    double sumaItog = 0;

                    // 0 means a flat percentage of the amount, 1 means per working day and 2 means
                    // per hour. Types 3–6 get no pricing in this method, so their sum stays 0 and
                    // no row is added.
                    int typeCalc = getTypeCalcNU(dr1["DIVIDE"].ToString(), dr1["MULTIPLY"].ToString());
                    int movedaysRazrad = 0;



                    if (typeCalc == 1 || typeCalc == 2)
                    {
                        // считаем велечину дня при  "деление на количество" 
                        if (typeCalc == 1)
                        {
                            // Worked example: an amount of 3000, 20 norm working days and 50
                            // percent give 3000 / 20 * 50 / 100 = 75 per counted day.
                            valueOneDailyKoas = sumanorm / asz * procentOper / 100;
                            doliasz = 0;
                        }
                        else
                            //вычисляем часовую составляющую при "деление на количество"
                            if (typeCalc == 2)
                            {
                                // Worked example: 3000 over 160 norm hours at 100 percent gives
                                // 18.75 per hour. The day value is then set per day from that
                                // day's timesheet hours.
                                doliasz = sumanorm / wh * procentOper / 100;
                                valueOneDailyKoas = 0;
                            }
                            else
                            {
                                valueOneDailyKoas = 0;
                                doliasz = 0;
                            };


                        //уравняем периоды: начисления по снув и расчетный месяц
                        if (punc == "1")
                        {
                            // уравниваем сами периоды
                            // определяем какой день в месяце по расчету окончательный 
                            DateTime dateTempForWhile1 = dateCalcPrev;
                            // This second cursor is moved to the first counted day and then
                            // stepped once per loop pass, so it always equals the date of column
                            // D{i}.
                            DateTime dateTempForWhile2 = dateTempForWhile1;

                            // The last counted day is the month's end, or the day employment ends
                            // if that falls in this month. The first counted day below is likewise
                            // moved to the hire day. For example, someone hired on 10 February
                            // with no end date gives days 10..28.
                            int dayBoundCalc = dateCalcPrev.AddMonths(1).AddDays(-1).Day;

                            if (ENDWORKDATE.Month == dateCalcPrev.Month && ENDWORKDATE.Year == dateCalcPrev.Year)
                            {
                                dayBoundCalc = ENDWORKDATE.Day;
                            }

                            int dayBeginCalc = 1;

                            if (BEGWORKDATE.Month == dateCalcPrev.Month && BEGWORKDATE.Year == dateCalcPrev.Year)
                            {
                                dayBeginCalc = BEGWORKDATE.Day;
                            }

                            dateTempForWhile2 = dateTempForWhile2.AddDays(dayBeginCalc - 1);



                            // производим корректирующие операции смотря по начислениям по снув
                            for (int i = dayBeginCalc; i <= dayBoundCalc; i++)
                            {
                                // The code marks dateTempForWhile1 as the day that the helper and
                                // the employment check below test.
                                dateTempForWhile1 = dateTempForWhile2;

                                // The timesheet cell is used twice: isWorkDayInTabel decides from
                                // it whether the day is worked, and for worked days it is parsed
                                // below as the hours. The charge's own period must also cover the
                                // day, as checked by calculateThisDayFromVidNachWithPunctualdate.
                                string xxx = drstabel[0]["D" + i.ToString()].ToString();

                                // берем день из расчетного периода
                                if ((isWorkDayInTabel(xxx)) && (calculateThisDayFromVidNachWithPunctualdate(dateBeginOper, dateEndOper, dateTempForWhile1)))
                                {
                                    // Days outside the employment period are skipped even when the
                                    // timesheet marks them as worked.
                                    if ((BEGWORKDATE <= dateTempForWhile1 && dateTempForWhile1 <= ENDWORKDATE))
                                    {
                                        // For per-hour pricing the day value is the hourly rate
                                        // times that day's hours, e.g. 18.75 * 8 = 150. For
                                        // per-day pricing the hours are only accumulated into the
                                        // total.
                                        double.TryParse(xxx, out nhoursInDay);
                                        if (typeCalc == 2)
                                        {
                                            // если считается через количество часов то пересчитываем
                                            valueOneDailyKoas = doliasz * nhoursInDay;
                                        }
                                        sumaItog += valueOneDailyKoas;
                                        workDaysItog++;
                                        workHoursItog += nhoursInDay;
                                        // The day's amount goes into the matching D column, and
                                        // movedaysRazrad counts the filled days so the rounding
                                        // difference can be spread over them afterwards.
                                        dr2["D" + i.ToString()] = valueOneDailyKoas;
                                        movedaysRazrad++;

                                    }
                                }
                                // The cursor advances on every pass, counted or not, to stay
                                // aligned with i.
                                dateTempForWhile2 = dateTempForWhile1.AddDays(1);

                            }

                        }
                        else
                        {
                            // This is the whole-month branch: the helper decides from the charge
                            // period whether it applies to this month at all. If it does not, the
                            // sum stays 0 and no row is added.
                            if (calculateVidNachFromMonthWithoutPunctualdate(dateBeginOper, dateEndOper, dateCalcPrev))
                            {

                                DateTime dateTempForWhile = dateCalcPrev;
                                DateTime dateTempForWhile2 = dateTempForWhile.AddMonths(1).AddDays(-1);

                                // Employment must cover the month's first day. Someone hired
                                // mid-month gets nothing in this branch.
                                if (BEGWORKDATE <= dateTempForWhile && dateTempForWhile <= ENDWORKDATE)
                                {
                                    // действие без начала и конца
                                    bool ifStarted = false;
                                    // An end date inside the month sets ifStarted, and one at or
                                    // after the month end sets ifUno. Together they accept any end
                                    // date from the first day onward.
                                    if (((dateTempForWhile2.Month == ENDWORKDATE.Month) & (dateTempForWhile2 >= ENDWORKDATE)))
                                    {
                                        ifStarted = true;
                                    }

                                    // действие без конца
                                    bool ifUno = false;
                                    if ((ENDWORKDATE >= dateTempForWhile2))
                                    {
                                        ifUno = true;
                                    }

                                    if (ifStarted || ifUno)
                                    {
                                        // The month totals come straight from the timesheet.
                                        // int.Parse and double.Parse throw on blank or non-numeric
                                        // cells, unlike the TryParse calls elsewhere. Example: 75
                                        // per day with WORKDAYS 18 gives 1350.
                                        workDaysItog = int.Parse(drstabel[0]["WORKDAYS"].ToString());
                                        workHoursItog = double.Parse(drstabel[0]["WORKHOURS"].ToString());
                                        if (typeCalc == 2)
                                        {
                                            sumaItog = doliasz * workHoursItog;
                                        }
                                        else
                                            if (typeCalc == 1)
                                            {
                                                sumaItog = valueOneDailyKoas * workDaysItog;
                                            }
                                            else
                                            {
                                                sumaItog = 0;
                                            }
                                    }



                                }
                            }
                        }
                    }
                    // The flat type ignores the schedule and timesheet: 3000 at 50 percent gives
                    // 1500.
                    if (typeCalc == 0)
                    {
                        sumaItog = sumanorm * procentOper / 100;

                    }


                    // The SNU's group is resolved to its group type. A missing lookup row is
                    // treated as type "0".
                    DataRow[] drstypegroupsnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].Select("ID_TYPEGROUPSNU = " + dr1["GROUPSNU"].ToString());
                    string typeGroupSnu = "0";
                    if (!(drstypegroupsnu != null && drstypegroupsnu.Length > 0))
                    {
                        typeGroupSnu = "0";
                    }
                    else
                    {
                        typeGroupSnu = drstypegroupsnu[0]["NTYPEGROUPSNU"].ToString();
                    };

                    // вычисление количества дней и часов для  дней  умножение на временные нормы/время умножение на дни


                    if ((typeGroupSnu == "1") || (typeGroupSnu == "9"))
                    {
                        // Day and hour counts are stored only for group types 1 and 9. In the flat
                        // path they are still 0, and in the whole-month path they are the
                        // timesheet totals.
                        dr2["WORKDAYS"] = workDaysItog;
                        dr2["WORKHOURS"] = workHoursItog;
                    }

                    // The unrounded total is kept so the rounding difference can be spread over
                    // the day columns.
                    double sumaItog_1 = sumaItog;

                    // The stored sum is rounded to 2 decimals using roundForBuh.
                    sumaItog = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh(sumaItog, 2);

                    // если ставки посчитаны по дням, то корректируем сумму за  31 день в случае округления
                    if (punc == "1")
                    {
                        // The difference is split evenly over the filled days so they add up to
                        // the rounded S. Example: three days of 33.33333 sum to 99.99999, which
                        // rounds to 100.00, so each day gains about 0.0000033. With no filled days
                        // this is a division of doubles by zero, which yields a non-finite value
                        // rather than an exception.
                        double raznitsa1 = (sumaItog_1 - sumaItog) / movedaysRazrad;
                        for (int i = 1; i <= 31; i++)
                        {
                            // All 31 columns are scanned whatever the month length, and only those
                            // holding a value are adjusted.
                            if (dr2["D" + i.ToString()].ToString().Length != 0)
                            {
                                double drink = 0;
                                double.TryParse(dr2["D" + i.ToString()].ToString(), out drink);
                                drink = drink - raznitsa1;
                                dr2["D" + i.ToString()] = drink;

                            }

                        }
                    }


                    // The finance source is chosen in order: the charge's own ID_SOURCE, then the
                    // SNU's finance source, then the employee's. If all three are empty, ID_SOURS
                    // is left unset.
                    if (idsource.Length > 0)
                    {
                        idsourceForJournal = idsource;
                    }
                    else if (idsourceFinance.Length > 0)
                    {
                        idsourceForJournal = idsourceFinance;
                    }
                    else if (idsourceForSotrudnik.Length > 0)
                    {
                        idsourceForJournal = idsourceForSotrudnik;
                    }

                    if (idsourceForJournal.Length > 0)
                    {
                        dr2["ID_SOURS"] = idsourceForJournal;
                    }

                    // A value is taken from the chosen source for the operation type that belongs
                    // to the SNU's group. It serves only as the last fallback for the
                    // business-operation id below, and the call is made even when no source was
                    // found.
                    namesourceForJournal = dataSetForWageCalc.getFieldValueFromSourceForIdSource(idsourceForJournal, dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(dataSetForWageCalc.getGroupSnuFromIdGroupSnu(dr["ID_SNU"].ToString())));



                    // The business-operation id is chosen in order: the charge row's own, then the
                    // SNU's, then the value derived from the source. ID_HOZOPER is left unset when
                    // all are empty.
                    if (idHosoperFromConstant.Length > 0)
                    {
                        idhozoper = idHosoperFromConstant;
                    }
                    else if (idHosoperFromSnuNu.Length > 0)
                    {
                        idhozoper = idHosoperFromSnuNu;
                    }
                    else if (namesourceForJournal.Length > 0)
                    {
                        idhozoper = namesourceForJournal;
                    }
                    else
                    {
                        idhozoper = "";
                    }



                    if (idhozoper.Length > 0)
                    {
                        dr2["ID_HOZOPER"] = idhozoper;
                    }
                    dr2["ID_REMITTEE"] = dr["ID_REMITTEE"];
                    // DATER records the calculation date string, while DATEU records the month the
                    // amount is accrued for, which is the previous month.
                    dr2["DATER"] = DATERSTR;
                    dr2["DATEU"] = dateCalcPrev.ToShortDateString();
                    dr2["ID_SOTRUDNIK"] = id_sotrudnik;
                    dr2["ID_SNU"] = dr["ID_SNU"];
                    dr2["S"] = sumaItog;
                    dr2["PUNCTUAL"] = punc;
                    // Fixed marker values are written here. MODEL_ID is taken from this object's
                    // GetHashCode.
                    dr2["AUTOREC"] = "P";
                    dr2["CODESNU"] = dr1["CODESNU"];
                    dr2["USER_ID"] = "1";
                    dr2["MODEL_ID"] = this.GetHashCode();
                    // Zero sums are dropped, which covers types 3–6, months with no counted days
                    // and charges outside the employment period.
                    if (sumaItog != 0)
                    {
                        ds.Tables["JOURNALCALCZP"].Rows.Add(dr2);
                    };


                }



            }
        }

        /// <summary>
        /// Maps a division type id and a multiplication type id to a pricing type by testing their
        /// N-codes for digits. Later matches override earlier ones, so the precedence is 0/0 → 0,
        /// 2/2 → 2, 1/1 → 1, then division 1 with multiplication 3, 4, 5 or 6 giving that same
        /// digit. Anything else gives 0.
        /// </summary>
        public int getTypeCalcNU(string typeOperationDivFromNU, string typeOperationMultFromNU)
        {

            // Each lookup must find a row, because [0] throws IndexOutOfRangeException on an empty
            // result.
            DataRow[] drstypedivoperation = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEOPERATIONDIV"].Select("ID_TYPEOPERATIONDIV = " + typeOperationDivFromNU);
            DataRow[] drstypemultoperation = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEOPERATIONMULT"].Select("ID_TYPEOPERATIONMULT = " + typeOperationMultFromNU);
            // Contains tests for a digit anywhere in the code, so multi-digit codes can match
            // several rules. For example, division "1" with multiplication "13" satisfies both 1/1
            // and 1/3, and the later rule wins, giving 3.
            bool typeCalc0 = ((drstypedivoperation[0]["NTYPEOPERATIONDIV"].ToString().Contains("2") && drstypemultoperation[0]["NTYPEOPERATIONMULT"].ToString().Contains("2")));
            bool typeCalc1 = ((drstypedivoperation[0]["NTYPEOPERATIONDIV"].ToString().Contains("1") && drstypemultoperation[0]["NTYPEOPERATIONMULT"].ToString().Contains("1")));
            bool typeCalc2 = ((drstypedivoperation[0]["NTYPEOPERATIONDIV"].ToString().Contains("0") && drstypemultoperation[0]["NTYPEOPERATIONMULT"].ToString().Contains("0")));
            bool typeCalc3 = ((drstypedivoperation[0]["NTYPEOPERATIONDIV"].ToString().Contains("1") && drstypemultoperation[0]["NTYPEOPERATIONMULT"].ToString().Contains("3")));
        
            bool typeCalc4 = ((drstypedivoperation[0]["NTYPEOPERATIONDIV"].ToString().Contains("1") && drstypemultoperation[0]["NTYPEOPERATIONMULT"].ToString().Contains("5")));
            bool typeCalc5 = ((drstypedivoperation[0]["NTYPEOPERATIONDIV"].ToString().Contains("1") && drstypemultoperation[0]["NTYPEOPERATIONMULT"].ToString().Contains("4")));

            bool typeCalc6 = ((drstypedivoperation[0]["NTYPEOPERATIONDIV"].ToString().Contains("1") && drstypemultoperation[0]["NTYPEOPERATIONMULT"].ToString().Contains("6")));


            // The assignments run in ascending order of precedence, and the last true flag decides
            // the result.
            int typeCalc = 0;
            if (typeCalc2) { typeCalc = 0; };
            if (typeCalc0) { typeCalc = 2; };

            if (typeCalc1) { typeCalc = 1; };

            if (typeCalc3) { typeCalc = 3; };

            if (typeCalc5) { typeCalc = 4; };

            if (typeCalc4) { typeCalc = 5; };

            if (typeCalc6) { typeCalc = 6; };

            return typeCalc;
        }

        /// <summary>
        /// Computes the employee's closing balance from the journal and the previous balance,
        /// replaces any stored balance for the month, and saves a new SALDO row dated one month
        /// after the calculation date when the result is non-zero.
        /// </summary>
        public void getSaldoNextMonthFromSotrudnik()
        {
            string strDateRasch = DATERSTR;


            double doxod = 0;
            double nalog = 0;
            double saldo = 0;
            double itogSotrudnik = 0;
            double cifra_itl  = 0;


            // Income is the sum of S over codes above 2000, with unparsable S counted as 0.
            DataRow[] drs = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select("CODESNU>2000", "CODESNU");
            foreach (DataRow dr in drs)
            {
                cifra_itl = 0;
                double.TryParse(dr["S"].ToString(), out cifra_itl);
                doxod = doxod + cifra_itl;
            }

            // Deductions are codes from 1 to 1999. Code 2000 and codes of 0 or below count as
            // neither.
            drs = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select("CODESNU<2000 and CODESNU>0", "CODESNU");
            foreach (DataRow dr in drs)
            {
                cifra_itl = 0;
                double.TryParse(dr["S"].ToString(), out cifra_itl);
                nalog = nalog + cifra_itl;
            }

            DateTime date1 = DateTime.Now;

            // If the calculation date does not parse, the method returns before anything is
            // cleared or stored.
            if (!DateTime.TryParse(strDateRasch, out date1))
            {
                return;
            }

            string idSoursfinForSotrudnik = string.Empty;

            DataTable dt = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"];
            DataRow[] drscheck = dt.Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);
            if (drscheck.Length > 0)
            {
                idSoursfinForSotrudnik = drscheck[0]["ID_SOURCEFINANCE"].ToString();
            }
            else
            {
                idSoursfinForSotrudnik = string.Empty;
            }

            // This is the balance carried in from the previous month.
            saldo = dataSetForWageCalc.getSaldoLastMonth(ID_SOTRUDNIKSTR, DATERDT);
            // Worked example: an opening balance of 100, income of 5000 and deductions of 650 give
            // 4450. Unlike the per-source version below, this total is not rounded.
            itogSotrudnik =  saldo + doxod - nalog;

            // Clearing runs before the zero check, so a rerun replaces the old row, and a zero
            // result leaves no row for the month.
            dataSetForWageCalc.ClearSaldoFromMonthForSotrudnik(ID_SOTRUDNIKSTR, date1);

            if (itogSotrudnik != 0)
            {
                DataSet ds1 = new DataSet();

                dataSetForWageCalc.addEmptyTableToDataSet("SALDO", ref ds1);

                DataRow dr1 = ds1.Tables["SALDO"].NewRow();
                // The balance is dated one month after the calculation date, as the opening figure
                // for the next run.
                dr1["ONDATESALDO"] = date1.AddMonths(1);
                dr1["ID_SOTRUDNIK"] = id_sotrudnik;

                // A positive total is stored as SUMKRE and a negative one as its absolute value in
                // SUMDEB.
                if (itogSotrudnik > 0 )
                {
                    dr1["SUMKRE"] = itogSotrudnik;
                }
                else
                {
                    dr1["SUMDEB"] = Math.Abs(itogSotrudnik);
                }
              
                if(!string.IsNullOrEmpty(idSoursfinForSotrudnik))
                {
                    dr1["ID_SOURCEFINANCE"] = idSoursfinForSotrudnik;
                }

                dr1["USER_ID"] = "1";
                dr1["MODEL_ID"] = this.GetHashCode();
                ds1.Tables["SALDO"].Rows.Add(dr1);
                // Each balance row is stored through its own fresh DataSet holding only the SALDO
                // table.
                dataSetForWageCalc.storeTableToDB(ref ds1, "SALDO");
           
            };
        }

        /// <summary>
        /// Computes one closing balance per finance source. Each source seen in this month's
        /// journal or in last month's balances is represented once; its opening balance, income and
        /// deductions are combined, rounded, and stored as a SALDO row for next month.
        /// </summary>
        public void getSaldoNextMonthFromSotrudnikForSoursfin()
        {
            // Old balances are cleared before the date check at the end, so if DATERSTR fails to
            // parse the month is cleared and nothing new is written.
            dataSetForWageCalc.ClearSaldoFromMonthForSotrudnik(ID_SOTRUDNIKSTR, DATERDT);

            List<SaldoSoursfin> lss = new List<SaldoSoursfin>();
            // The first pass registers each distinct ID_SOURS in the journal, including the empty
            // string, once with its previous balance.
            DataRow[] jdrs = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select();

            foreach (DataRow jdr in jdrs)
            {
                string soursfin_Itemlist = jdr["ID_SOURS"].ToString();
                bool ifNewSours = true;

                foreach (SaldoSoursfin ss in lss)
                {
                    if (ss.idSours == soursfin_Itemlist)
                    {
                        ifNewSours = false;
                        break;
                    }
                }

                if (ifNewSours)
                {
                    SaldoSoursfin ss1 = new SaldoSoursfin();
                    ss1.idSours = soursfin_Itemlist;
                    ss1.sumSaldoBegin = dataSetForWageCalc.getSaldoLastMonthForSoursfin(ID_SOTRUDNIKSTR, DATERDT, soursfin_Itemlist);
                    lss.Add(ss1);
                }
            }

            // The second pass adds sources that had a balance last month but no journal rows, so
            // their balance still carries forward.
            List<string> lsstrings = dataSetForWageCalc.getListSoursfinSaldoLastMonthForSotr(ID_SOTRUDNIKSTR, DATERDT);
            foreach (string ls in lsstrings)
            {
                string soursfin_Itemlist = ls;
                bool ifNewSours = true;

                foreach (SaldoSoursfin ss in lss)
                {
                    if (ss.idSours == soursfin_Itemlist)
                    {
                        ifNewSours = false;
                        break;
                    }
                }

                if (ifNewSours)
                {
                    SaldoSoursfin ss1 = new SaldoSoursfin();
                    ss1.idSours = soursfin_Itemlist;
                    ss1.sumSaldoBegin = dataSetForWageCalc.getSaldoLastMonthForSoursfin(ID_SOTRUDNIKSTR, DATERDT, soursfin_Itemlist);
                    lss.Add(ss1);
                }
            }


            string strDateRasch = DATERSTR;

            DateTime date1 = DateTime.Now;

            double doxod = 0;
            double nalog = 0;
            double saldo = 0;
            double cifra_itl = 0;


            DataRow[] drs = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select("CODESNU>2000", "CODESNU");
            foreach (DataRow dr in drs)
            {
                cifra_itl = 0;
                double.TryParse(dr["S"].ToString(), out cifra_itl);

                string soursfin_Itemlist = dr["ID_SOURS"].ToString();

                // Each id appears once in lss, so the amount lands in exactly one entry.
                foreach (SaldoSoursfin ss in lss)
                {
                    if (ss.idSours == soursfin_Itemlist)
                    {
                        ss.sumDohod = ss.sumDohod + cifra_itl;
                    }
                }

                doxod = doxod + cifra_itl;
            }

            drs = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select("CODESNU<2000 and CODESNU>0", "CODESNU");
            foreach (DataRow dr in drs)
            {
                cifra_itl = 0;
                double.TryParse(dr["S"].ToString(), out cifra_itl);

                string soursfin_Itemlist = dr["ID_SOURS"].ToString();

                foreach (SaldoSoursfin ss in lss)
                {
                    if (ss.idSours == soursfin_Itemlist)
                    {
                        ss.sumTax = ss.sumTax + cifra_itl;
                    }
                }

                nalog = nalog + cifra_itl;
            }



            if (!DateTime.TryParse(strDateRasch, out date1))
            {
                return;
            }

            string idSoursfinForSotrudnik = string.Empty;

            DataTable dt = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"];
            DataRow[] drscheck = dt.Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);
            if (drscheck.Length > 0)
            {
                idSoursfinForSotrudnik = drscheck[0]["ID_SOURCEFINANCE"].ToString();
            }
            else
            {
                idSoursfinForSotrudnik = string.Empty;
            }

            foreach (SaldoSoursfin ss in lss)
            {
                // Worked example for one source: an opening balance of -200, income of 1000 and
                // deductions of 130 give 670, stored as SUMKRE.
                ss.sumSaldoEnd = ss.sumSaldoBegin + ss.sumDohod - ss.sumTax;
                ss.sumSaldoEnd = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh(ss.sumSaldoEnd, 2);

                // Sources whose rounded balance is zero produce no row.
                if (ss.sumSaldoEnd != 0)
                {
                    DataSet ds1 = new DataSet();

                    dataSetForWageCalc.addEmptyTableToDataSet("SALDO", ref ds1);

                    DataRow dr1 = ds1.Tables["SALDO"].NewRow();
                    dr1["ONDATESALDO"] = date1.AddMonths(1);
                    dr1["ID_SOTRUDNIK"] = id_sotrudnik;

                    // The entry's own source is used. The employee's source is used only for the
                    // entry with an empty id.
                    if (!string.IsNullOrEmpty(ss.idSours))
                    {
                        dr1["ID_SOURCEFINANCE"] = ss.idSours;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(idSoursfinForSotrudnik))
                        {
                            dr1["ID_SOURCEFINANCE"] = idSoursfinForSotrudnik;
                        }
                    }

                    if (ss.sumSaldoEnd > 0)
                    {
                        dr1["SUMKRE"] = ss.sumSaldoEnd;
                    }
                    else
                    {
                        dr1["SUMDEB"] = Math.Abs(ss.sumSaldoEnd);
                    }

                    dr1["USER_ID"] = "1";
                    dr1["MODEL_ID"] = this.GetHashCode();
                    ds1.Tables["SALDO"].Rows.Add(dr1);
                    dataSetForWageCalc.storeTableToDB(ref ds1, "SALDO");

                };
            }
        }

        /// <summary>
        /// Passes each of the employee's one-off charges, in registration-date and code order, to
        /// AddRecordFromSumsnuToJournalcaczp. Each goes with its group type, resolved source and
        /// business-operation id, and its registration date normalised through
        /// getNormalizationDate.
        /// </summary>
        public void getSnuFromOncechForSotrudnik()
        {
            // The employee row is read once and indexed with [0] below, so it must exist.
            DataRow[] dr0 = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"].Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);
            string strDateRasch = DATERSTR;

            DataRow[] drs = dataSetForWageCalc.getDataSetForWageCalc().Tables["ONCECH"].Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR, "REGISTRDATE,CODESNU");
            foreach (DataRow dr in drs)
            {

                DataRow[] drs1 = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + dr["ID_SNU"].ToString());
                int gsnu = 0;
                if (drs1.Length > 0)
                {
                    // If no SNU row is found, the group stays 0 and is looked up as id 0.
                    int.TryParse(drs1[0]["GROUPSNU"].ToString(), out gsnu);
                }
                DataRow[] drstypegroupsnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].Select("ID_TYPEGROUPSNU = " + gsnu.ToString());
                string typeGroupSnu = "0";
                if (!(drstypegroupsnu != null && drstypegroupsnu.Length > 0))
                {
                    typeGroupSnu = "0";
                }
                else
                {
                    typeGroupSnu = drstypegroupsnu[0]["NTYPEGROUPSNU"].ToString();
                }

                string idSourForJournal = "";
                string idSoursForSotr = dr0[0]["ID_SOURCEFINANCE"].ToString();
                string idSourForOnceChNew = dr["ID_SOURCE"].ToString();
                string namesourForOnceChNew = dr["NAMESOURCE"].ToString();
                string idSourceForSnu = getValueFromFieldForSnu("ID_SNU", dr["ID_SNU"].ToString(), "ID_SOURCEFINANCE");
                string naemSourceForSnu = getValueFromFieldForSnu("ID_SNU", dr["ID_SNU"].ToString(), "NAMESOURCE");
                string idHosoperForJournal = "";
                string idHosoperForOnceChNew = "";
                string idHosoperForSnu = drs1[0]["ID_HOSOPERATION"].ToString();
                string idHosoperForOnceCh = dr["ID_HOSOPERATION"].ToString();

                // The charge's own source wins when it is set and has a name. Otherwise
                // the SNU's source is used, and failing that the employee's.
                if ((!string.IsNullOrEmpty(idSourForOnceChNew)) && (!string.IsNullOrEmpty(namesourForOnceChNew)))
                {
                    idSourForJournal = idSourForOnceChNew;
                }
                else
                    if ((!string.IsNullOrEmpty(idSourceForSnu)) || (!string.IsNullOrEmpty(idSourceForSnu)))
                    {
                        idSourForJournal = idSourceForSnu;
                    }
                    else
                        if (!string.IsNullOrEmpty(idSoursForSotr))
                        {
                            idSourForJournal = idSoursForSotr;
                        }

                // The value derived from the chosen source is only the third choice for the
                // business-operation id.
                idHosoperForJournal = dataSetForWageCalc.getFieldValueFromSourceForIdSource(idSourForJournal, dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(dataSetForWageCalc.getGroupSnuFromIdGroupSnu(dr["ID_SNU"].ToString())));

                // The business-operation id is chosen in order: the one-off charge's own, then the
                // SNU's, then the source-derived value.
                if (idHosoperForOnceCh.Length > 0)
                {
                    idHosoperForOnceChNew = idHosoperForOnceCh;
                }
                else
                    if (idHosoperForSnu.Length > 0)
                    {
                        idHosoperForOnceChNew = idHosoperForSnu;
                    }
                    else
                        if (idHosoperForJournal.Length > 0)
                        {
                            idHosoperForOnceChNew = idHosoperForJournal;
                        }
                        else
                        {
                            idHosoperForOnceChNew = "";
                        }

                // The record is written into the shared dSWageCalc data set, passed by reference,
                // rather than into a caller-supplied one.
                dataSetForWageCalc.AddRecordFromSumsnuToJournalcaczp(ID_SOTRUDNIKSTR, dr, drs1[0]["CODESNU"].ToString(), typeGroupSnu, getNormalizationDate(DateTime.Parse(dr["REGISTRDATE"].ToString())).ToString(), ref dataSetForWageCalc.dSWageCalc, idSourForJournal, idHosoperForOnceChNew, dr["ID_REMITTEE"].ToString());
            }
        }
        #endregion




    }
}
