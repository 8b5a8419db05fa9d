/*
 * Computes percentage accruals whose base is other accruals for one employee. Each overload picks
 * constant-charge rows for the month that have no fixed sum, looks up the codes they depend on in
 * SNUDEPENDENCE, sums the matching accruals and applies the charge's percent. One overload works
 * on an in-memory list of journal entries and appends the rounded result to that same list. The
 * other reads rows from a passed DataSet, scales the amount by schedule and timesheet figures and
 * adds a filled JOURNALCALCZP row. The private helpers fetch GRAPH and TABEL rows, preferring the
 * charge's schedule and falling back to the employee's, and turn DIVIDE and MULTIPLY codes into
 * numbers.
 */
namespace Talnovio.WC.DataSetForWageCalc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    using Talnovio.SystemFunctions;

    public partial class WageCalc
    {
        /// <summary>
        /// Builds each amount from the journal list alone. For every selected charge it adds the
        /// sums of all entries whose code_snu matches one of its dependency codes, then takes
        /// PROCENTVALUE percent of that total. The result is rounded and is appended only if it is
        /// non-zero and the SNU's INDEXATION is set. Charges are handled in CODESNU order, and an
        /// appended entry can be counted by a later charge in the same call. If two dependency rows
        /// share a code, a matching entry is counted once for each of them.
        /// </summary>
        public void calcDependetSnuFromConstanchForSotrudnikFromTypeNU(DateTime datecalc, byte typeNU,
            ref List<JournalcaclZPNotAddJournal> journal)
        {
            string DATE = DATERSTR;
            string addFiltr = "";
            // A typeNU of 1 selects codes above 2000. Any other value selects codes 1 to 1999, so
            // codes 0 and exactly 2000 are never picked up by either branch.
            if (typeNU == 1)
            {
                addFiltr = " and (CODESNU>2000)";
            }
            else
            {
                addFiltr = " and ((CODESNU<2000) and (CODESNU>0))";
            }
            // A SUMAVALUE within ±0.001, or null, marks a charge with no fixed amount that has to
            // be derived from other accruals. Code 769 is always excluded. The period must overlap
            // the window from datecalc to one day before the same day of the next month. For a
            // datecalc of the 1st of March the window ends on the 31st of March.
            DataRow[] dr = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"].Select(
                "((SUMAVALUE<0.001 and SUMAVALUE>-0.001) or SUMAVALUE is null) and (CODESNU<>769) and ((BEGINDATE<='" +
                datecalc + "') or (BEGINDATE<='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() +
                "'))  and ((ENDDATE>='" + datecalc + "') or (ENDDATE>='" +
                datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))   and (ID_SOTRUDNIK = " +
                this.ID_SOTRUDNIKSTR + ") " + addFiltr, "CODESNU");
            foreach (DataRow drRow in dr)
            {
                // Charges with no dependency rows produce nothing, because every later step is
                // inside this check.
                DataRow[] drSnudep = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNUDEPENDENCE"].Select(
                    "ID_SNU=" + drRow["ID_SNU"], "CODESNU");

                if (drSnudep.Length > 0)
                {
                    StringBuilder selectSnudep;
                    int cntR;
                    // Produces the filter prefix over the dependency codes and its count. Here the
                    // prefix only feeds the row selection of getFullSumFromConstantch.
                    createSelectForSnudep(drSnudep, out selectSnudep, out cntR);

                    string addFilter = "";
                    if (cntR > 0)
                    {
                        addFilter = selectSnudep + " ID_SOTRUDNIK = " + this.ID_SOTRUDNIKSTR;
                    }
                    else
                    {
                        addFilter = " ID_SOTRUDNIK = " + this.ID_SOTRUDNIKSTR;
                    }

                    int afterCount = 0;
                    int atCount = 0;

                    // Empty or non-numeric values leave the counts at 0. In the DataSet overload,
                    // ARITHMETICAFTER decides which table supplies the base amounts.
                    int.TryParse(drRow["ARITHMETICAFTER"].ToString(), out afterCount);
                    int.TryParse(drRow["ARITHMETICAT"].ToString(), out atCount);

                    double sum = 0;
                    if (afterCount == 0)
                    {
                        // The match compares the text of both codes, so "15" and "015" would not
                        // be treated as equal.
                        foreach (JournalcaclZPNotAddJournal VARIABLE in journal)
                        {
                            if (drSnudep.Length > 0)
                            {
                                foreach (DataRow dr1 in drSnudep)
                                {
                                    if (dr1["CODESNU"].ToString() == VARIABLE.code_snu.ToString())
                                    {
                                        sum += VARIABLE.sum;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (JournalcaclZPNotAddJournal VARIABLE in journal)
                        {
                            if (drSnudep.Length > 0)
                            {
                                foreach (DataRow dr1 in drSnudep)
                                {
                                    if (dr1["CODESNU"].ToString() == VARIABLE.code_snu.ToString())
                                    {
                                        sum += VARIABLE.sum;
                                    }
                                }
                            }
                        }
                    }

                    string punctual = getValueFromFieldForSnu("ID_SNU", drRow["ID_SNU"].ToString(), "PUNCTUALDATE");
                    string indexat = getValueFromFieldForSnu("ID_SNU", drRow["ID_SNU"].ToString(), "INDEXATION");

                    DateTime beginDate = DateTime.Parse(drRow["BEGINDATE"].ToString());
                    DateTime endDate = DateTime.Parse(drRow["ENDDATE"].ToString());

                    double punct = -1;
                    // On failure TryParse overwrites the initial -1 with 0, so a missing percent
                    // gives a zero amount, and the entry is then skipped.
                    double.TryParse(drRow["PROCENTVALUE"].ToString(), out punct);
                    double dayD = 0;
                    double d_res = 0;
                    int countD = 0;

                    // Punctual charges take the percent of the whole matched sum. For example, a
                    // sum of 10000 at 15 percent gives 1500.
                    if (punctual == "1")
                    {
                        d_res = sum * punct / 100;
                    }
                    else
                    {
                        // With several SNU rows for the ID, each pass resets d_res, so only the
                        // last row decides the result.
                        DataRow[] snuForSum = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select(
                            "ID_SNU=" + drRow["ID_SNU"]);

                        foreach (DataRow snuRow in snuForSum)
                        {
                            dayD = 0;
                            d_res = 0;

                            string groupCOdes = snuRow["GROUPSNU"].ToString();

                            double countFullSumSnudep = getFullSumFromConstantch(selectSnudep, datecalc);

                            d_res = dayD;
                            d_res = d_res * punct / 100;
                            int typeCalcNU = getTypeCalcNU(snuRow["DIVIDE"].ToString(), snuRow["MULTIPLY"].ToString());
                            // Only calculation types 0 and 1 yield an amount in this overload. Any
                            // other type gives 0, and no entry is added.
                            if ((typeCalcNU == 0) || (typeCalcNU == 1))
                            {
                                d_res = sum * punct / 100;
                            }
                            else
                            {
                                d_res = 0;
                            }
                        }
                    }

                    double resSumToJornal = d_res;
                    // The unrounded value is kept in resSumToJornal. The entry receives the value
                    // rounded to two places.
                    d_res = MyFormatFunctions.roundForBuh(d_res, 2);

                    if (d_res != 0)
                    {
                        // An empty INDEXATION, or one equal to "0", suppresses the entry even when
                        // the amount is non-zero.
                        if ((!string.IsNullOrEmpty(indexat)) && (indexat != "0"))
                        {
                            JournalcaclZPNotAddJournal tmpJ = new JournalcaclZPNotAddJournal();
                            // A CODESNU that does not parse leaves code_snu at 0.
                            int.TryParse(drRow["CODESNU"].ToString(), out tmpJ.code_snu);
                            tmpJ.id_sotr = this.id_sotrudnik;
                            tmpJ.sum = d_res;

                            journal.Add(tmpJ);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Uses the same charge selection as the list overload, but takes the base amounts from
        /// DataSet tables. When ARITHMETICAFTER is 0 it reads this period's JOURNALCALCZP rows.
        /// Otherwise it reads JOURNALNAK rows dated that many months earlier. Punctual charges
        /// build the daily columns D1 to D31 from the source rows' daily values. Other charges
        /// start from the total of column S and adjust it by night hours, holiday hours or a
        /// multiplier over divider ratio. The new row is added to JOURNALCALCZP only when its
        /// rounded S is non-zero.
        /// </summary>
        public void calcDependetSnuFromConstanchForSotrudnikFromTypeNU(DateTime datecalc, ref DataSet DS,
            byte typeNU, bool isCalcGroup8)
        {
            string DATE = DATERSTR;
            string addFiltr = "";
            if (typeNU == 1)
            {
                addFiltr = " and (CODESNU>2000)";
            }
            else
            {
                addFiltr = " and ((CODESNU<2000) and (CODESNU>0))";
            }
            DataRow[] dr = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"].Select(
                "((SUMAVALUE<0.001 and SUMAVALUE>-0.001) or SUMAVALUE is null) and (CODESNU<>769) and ((BEGINDATE<='" +
                datecalc + "') or (BEGINDATE<='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() +
                "'))  and ((ENDDATE>='" + datecalc + "') or (ENDDATE>='" +
                datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))   and (ID_SOTRUDNIK = " +
                this.ID_SOTRUDNIKSTR + ") " + addFiltr, "CODESNU");
            foreach (DataRow drRow in dr)
            {
                DataRow[] drSnudep = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNUDEPENDENCE"].Select(
                    "ID_SNU=" + drRow["ID_SNU"], "CODESNU");

                if (drSnudep.Length > 0)
                {
                    StringBuilder selectSnudep;
                    int cntR;
                    createSelectForSnudep(drSnudep, out selectSnudep, out cntR);

                    string addFilter = "";
                    // When there are dependency codes, their prefix narrows the source rows to
                    // those codes. Otherwise every row of the employee counts as a base.
                    if (cntR > 0)
                    {
                        addFilter = selectSnudep + " ID_SOTRUDNIK = " + this.ID_SOTRUDNIKSTR;
                    }
                    else
                    {
                        addFilter = " ID_SOTRUDNIK = " + this.ID_SOTRUDNIKSTR;
                    }

                    int afterCount = 0;
                    int atCount = 0;

                    int.TryParse(drRow["ARITHMETICAFTER"].ToString(), out afterCount);
                    int.TryParse(drRow["ARITHMETICAT"].ToString(), out atCount);

                    DataRow[] jornalNAK;
                    // Rows this call adds to JOURNALCALCZP are read back by later charges in
                    // CODESNU order. A charge can therefore build on one computed earlier in the
                    // same call.
                    if (afterCount == 0)
                    {
                        jornalNAK = DS.Tables["JOURNALCALCZP"].Select(addFilter, "CODESNU");
                    }
                    else
                    {
                        // For example, with datecalc on the 1st of June and ARITHMETICAFTER 2, the
                        // filter asks for DATEU equal to the short date of the 1st of April. The
                        // match is textual, so stored dates must use the same short-date format.
                        DateTime dateValue = datecalc.AddMonths(afterCount * -1);

                        addFilter = addFilter + " and DATEU = '" + dateValue.ToShortDateString() + "' ";
                        jornalNAK = DS.Tables["JOURNALNAK"].Select(addFilter, "CODESNU");
                    }
                    // NewRow only creates a detached row with the table's schema. It joins the
                    // table only at the final non-zero check.
                    DataRow journalRow = DS.Tables["JOURNALCALCZP"].NewRow();

                    string punctual = getValueFromFieldForSnu("ID_SNU", drRow["ID_SNU"].ToString(), "PUNCTUALDATE");

                    DateTime beginDate = DateTime.Parse(drRow["BEGINDATE"].ToString());
                    DateTime endDate = DateTime.Parse(drRow["ENDDATE"].ToString());

                    double punct = -1;
                    double.TryParse(drRow["PROCENTVALUE"].ToString(), out punct);
                    double dayD = 0;
                    double d_res = 0;
                    int countD = 0;

                    string iD_SOURS = "";
                    // These are the three candidate funding sources: the employee, the charge row
                    // and the SNU. Their priority is applied after the amount is computed.
                    string iD_SOURSCONST = dataSetForWageCalc.getSotrundnikForDiscription(this.ID_SOTRUDNIKSTR)["ID_SOURCEFINANCE"].ToString();
                    string iD_SOURSCONSTCH = drRow["ID_SOURCE"].ToString();
                    string iD_SOURS_SNU = getValueFromFieldForSnu("ID_SNU", drRow["ID_SNU"].ToString(), "ID_SOURCEFINANCE");
                    string iD_HOSOPER = "";
                    string iD_HOSOPERSOTR = "";
                    string iD_HOSOPERSNU = getValueFromFieldForSnu("ID_SNU", drRow["ID_SNU"].ToString(), "ID_HOSOPERATION");
                    string iD_HOSOPERSNUCOD = drRow["ID_HOSOPERATION"].ToString();

                    // idGraph starts as the employee's schedule and is replaced by the charge's
                    // ID_GRAPH when that is set. id_defgraph keeps the employee's schedule as the
                    // fallback. The graph and timesheet helpers may reassign idGraph through ref.
                    string idGraph = dataSetForWageCalc.getSotrundnikForDiscription(this.ID_SOTRUDNIKSTR)["ID_GRAPH"].ToString();
                    string id_defgraph = dataSetForWageCalc.getSotrundnikForDiscription(this.ID_SOTRUDNIKSTR)["ID_GRAPH"].ToString();
                    string id_graphcode = drRow["ID_GRAPH"].ToString();
                    if (!string.IsNullOrEmpty(id_graphcode))
                        idGraph = id_graphcode;

                    if (punctual == "1")
                    {
                        // Day i corresponds to datecalc plus i minus 1 days, so datecalc is
                        // treated as day 1. The loop always runs all 31 columns, whatever the
                        // month's length.
                        for (int i = 1; i <= 31; i++)
                        {
                            dayD = 0;

                            // For each qualifying day, the D column of every source row is added,
                            // then the percent is applied. For example, D5 values of 100 and 50 at
                            // 10 percent give 15. countD counts every row-and-day pair that was
                            // added, and it is used later to spread the rounding difference.
                            if (calculateThisDayFromVidNachWithPunctualdate(beginDate, endDate, datecalc.AddDays(i - 1)))
                            {
                                foreach (DataRow drJournal in jornalNAK)
                                {
                                    double day = 0;
                                    double.TryParse(drJournal["D" + i].ToString(), out day);
                                    dayD += day;
                                    countD++;
                                }

                                dayD = dayD * punct / 100;

                                journalRow["D" + i] = dayD;

                                d_res += dayD;
                            }
                            else
                            {
                                // Days that fail the check get an explicit 0, so every D column of
                                // the new row holds a value.
                                journalRow["D" + i] = 0;
                            }
                        }
                    }
                    else
                    {
                        // With several SNU rows for the ID, each pass restarts from zero, so the
                        // last row decides d_res.
                        DataRow[] snuForSum = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select(
                            "ID_SNU=" + drRow["ID_SNU"]);

                        foreach (DataRow snuRow in snuForSum)
                        {
                            dayD = 0;
                            d_res = 0;

                            string groupCOdes = snuRow["GROUPSNU"].ToString();

                            // This is the percent-weighted total of the dependent charges' fixed
                            // sums. Only types 5 and 6 use it.
                            double countFullSumSnudep = getFullSumFromConstantch(selectSnudep, datecalc);

                            // A source row whose S does not parse contributes 0 to the base total.
                            foreach (DataRow dr1 in jornalNAK)
                            {
                                d_res = 0;
                                double.TryParse(dr1["S"].ToString(), out d_res);

                                dayD += d_res;
                            }

                            d_res = dayD;
                            d_res = d_res * punct / 100;
                            // The DIVIDE and MULTIPLY codes of the SNU row are mapped to a
                            // calculation type by getTypeCalcNU. Types 3 to 6 take the night and
                            // holiday branches below. Every other type falls through to the
                            // multiplier and divider branch.
                            int typeCalcNU = getTypeCalcNU(snuRow["DIVIDE"].ToString(), snuRow["MULTIPLY"].ToString());


                            // Проверка расчета надбавки за ночь и за выходные
                            if ((typeCalcNU == 3) || (typeCalcNU == 5))
                            {
                                // The ratio is the night hours in the timesheet for datecalc
                                // divided by the scheduled work hours for the graph month. For
                                // example, 40 night hours against 160 scheduled hours gives 0.25.
                                // At 20 percent on a base of 20000, type 3 gives 4000 × 0.25 =
                                // 1000. Type 5 instead applies the ratio and the percent to the
                                // fixed-sum total of the dependent charges.
                                double countNight = 0;
                                double delCountNight = 0;
                                double needRes = 0;

                                DateTime dateGraphMonth = datecalc;

                                // The schedule month follows the same shift as the JOURNALNAK
                                // date. The timesheet lookup further down still uses datecalc.
                                if (afterCount != 0)
                                    dateGraphMonth = datecalc.AddMonths(afterCount * -1);

                                DataRow[] graphForCalc = getGrapthForCalc(ref idGraph, id_defgraph, ref id_graphcode, dateGraphMonth);
                                if ((graphForCalc == null) || (graphForCalc.Length == 0))
                                {
                                    delCountNight = 1;
                                }
                                else
                                {
                                    // A missing schedule, or scheduled hours of 0, becomes a
                                    // divisor of 1, so the ratio division never divides by zero.
                                    double.TryParse(graphForCalc[0]["AMOUNTWORKHOURS"].ToString(), out delCountNight);

                                    if (delCountNight == 0)
                                    {
                                        delCountNight = 1;
                                    }
                                }

                                // When no timesheet row is found, the night hours count as 0, and
                                // so the whole amount becomes 0.
                                DataRow[] tmpRowT = getTabelForCalc(datecalc, ref idGraph, id_defgraph, ref id_graphcode);

                                if ((tmpRowT == null) || (tmpRowT.Length == 0))
                                {
                                    countNight = 0;
                                }
                                else
                                {
                                    double.TryParse(tmpRowT[0]["NIGHTHOURS"].ToString(), out countNight);
                                }

                                needRes = countNight / (delCountNight);

                                if (typeCalcNU == 3)
                                {
                                    d_res *= needRes;
                                }
                                else if (typeCalcNU == 5)
                                {
                                    d_res = countFullSumSnudep * needRes * punct / 100;
                                }
                                else
                                {
                                    d_res = 0;
                                }
                            }
                            else
                            if ((typeCalcNU == 4) || (typeCalcNU == 6))
                            {
                                // The holiday variant has the same steps as the night branch, but
                                // reads HOLIDAYHOURS from the timesheet. Type 4 scales the percent
                                // of the base total, and type 6 scales the percent of the
                                // fixed-sum total.
                                double countNight = 0;
                                double delCountNight = 0;
                                double needRes = 0;

                                DateTime dateGraphMonth = datecalc;

                                if (afterCount != 0)
                                    dateGraphMonth = datecalc.AddMonths(afterCount * -1);

                                DataRow[] graphForCalc = getGrapthForCalc(ref idGraph, id_defgraph, ref id_graphcode, dateGraphMonth);

                                if ((graphForCalc == null) || (graphForCalc.Length == 0))
                                {
                                    delCountNight = 1;
                                }
                                else
                                {
                                    double.TryParse(graphForCalc[0]["AMOUNTWORKHOURS"].ToString(), out delCountNight);

                                    if (delCountNight == 0)
                                    {
                                        delCountNight = 1;
                                    }
                                }

                                DataRow[] tmpRowT = getTabelForCalc(datecalc, ref idGraph, id_defgraph, ref id_graphcode);

                                if ((tmpRowT == null) || (tmpRowT.Length == 0))
                                {
                                    countNight = 0;
                                }
                                else
                                {
                                    double.TryParse(tmpRowT[0]["HOLIDAYHOURS"].ToString(), out countNight);
                                }

                                needRes = countNight / (delCountNight);

                                if (typeCalcNU == 4)
                                {
                                    d_res *= needRes;
                                }
                                else if (typeCalcNU == 6)
                                {
                                    d_res = countFullSumSnudep * needRes * punct / 100;
                                }
                                else
                                {
                                    d_res = 0;
                                }
                            }
                            else
                            {
                                // A MULTIPLY value of "0" leaves the plain percent of the base
                                // total unchanged. An empty or unknown MULTIPLY code gives a
                                // multiplier of 0 and so zeroes the amount.
                                if ((snuRow["MULTIPLY"].ToString() != "0"))
                                {
                                    DateTime dateGraphMonth = datecalc;

                                    if (afterCount != 0)
                                        dateGraphMonth = datecalc.AddMonths(afterCount * -1);

                                    double valueD;
                                    valueD = getDivider(snuRow["DIVIDE"].ToString(), this.ID_SOTRUDNIKSTR,
                                        idGraph, id_defgraph, dateGraphMonth);
                                    double valueM;
                                    valueM = getMultiplier(snuRow["MULTIPLY"].ToString(), this.ID_SOTRUDNIKSTR,
                                        idGraph, id_defgraph, dateGraphMonth);

                                    // For example, with 120 worked hours as the multiplier and 160
                                    // scheduled hours as the divider, a base of 2000 becomes 1500.
                                    // getDivider never returns 0, so this division is always
                                    // defined.
                                    d_res = d_res * valueM / valueD;
                                }
                            }
                        }
                    }

                    double resSumToJornal = d_res;
                    // The unrounded amount is kept so that the rounding difference can be pushed
                    // back into the daily columns.
                    d_res = MyFormatFunctions.roundForBuh(d_res, 2);

                    if (punctual == "1")
                    {
                        // The difference is split by countD and subtracted from each filled day
                        // column. For example, an unrounded 100.006 rounded to 100.01 leaves
                        // -0.004. With a countD of 4, each day column is raised by 0.001.
                        double resOst = (resSumToJornal - d_res) / countD;

                        for (int i = 1; i <= 31; i++)
                        {
                            if (journalRow["D" + i].ToString().Length != 0)
                            {
                                double dayValue = 0;

                                double.TryParse(journalRow["D" + i].ToString(), out dayValue);

                                dayValue -= resOst;

                                journalRow["D" + i] = dayValue;
                            }
                        }
                    }

                    // The funding source is taken from the charge row first, then from the SNU,
                    // then from the employee. If all three are empty, ID_SOURS is left unset.
                    if (iD_SOURSCONSTCH.Length > 0)
                    {
                        iD_SOURS = iD_SOURSCONSTCH;
                    }
                    else
                    {
                        if (iD_SOURS_SNU.Length > 0)
                        {
                            iD_SOURS = iD_SOURS_SNU;
                        }
                        else
                        {
                            if (iD_SOURSCONST.Length > 0)
                            {
                                iD_SOURS = iD_SOURSCONST;
                            }
                        }
                    }

                    if (iD_SOURS.Length > 0)
                    {
                        journalRow["ID_SOURS"] = iD_SOURS;
                    }

                    // Derives an operation from the chosen funding source and the SNU's group.
                    // This value is used only when neither the charge nor the SNU names an
                    // operation.
                    iD_HOSOPERSOTR =
                        dataSetForWageCalc.getFieldValueFromSourceForIdSource(iD_SOURS,
                            dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(
                                dataSetForWageCalc.getGroupSnuFromIdGroupSnu(drRow["ID_SNU"].ToString())));

                    // The operation is taken from the charge row first, then from the SNU, then
                    // from the source-derived value. If all are empty, ID_HOZOPER stays unset.
                    if (iD_HOSOPERSNUCOD.Length > 0)
                    {
                        iD_HOSOPER = iD_HOSOPERSNUCOD;
                    }
                    else
                    {
                        if (iD_HOSOPERSNU.Length > 0)
                        {
                            iD_HOSOPER = iD_HOSOPERSNU;
                        }
                        else
                        {
                            if (iD_HOSOPERSOTR.Length > 0)
                            {
                                iD_HOSOPER = iD_HOSOPERSOTR;
                            }
                            else
                            {
                                iD_HOSOPER = "";
                            }
                        }
                    }

                    if (iD_HOSOPER.Length > 0)
                    {
                        journalRow["ID_HOZOPER"] = iD_HOSOPER;
                    }

                    journalRow["ID_REMITTEE"] = drRow["ID_REMITTEE"];

                    // DATER receives the calculation date string of this instance. DATEU receives
                    // the short date of the month being computed.
                    journalRow["DATER"] = DATE;
                    journalRow["DATEU"] = datecalc.ToShortDateString();
                    journalRow["ID_SOTRUDNIK"] = this.id_sotrudnik;
                    journalRow["ID_SNU"] = drRow["ID_SNU"];
                    journalRow["S"] = d_res;
                    // PROCENTVALUE is copied only for a positive percent. A zero or negative
                    // percent leaves the column at its default.
                    if (punct > 0)
                    {
                        journalRow["PROCENTVALUE"] = drRow["PROCENTVALUE"];
                    }
                    journalRow["PUNCTUAL"] = punctual;
                    journalRow["AUTOREC"] = "R";
                    journalRow["CODESNU"] = drRow["CODESNU"];
                    journalRow["USER_ID"] = "1";
                    // All rows this object adds share its hash code as MODEL_ID.
                    journalRow["MODEL_ID"] = this.GetHashCode();


                    // A zero result leaves the DataSet untouched. The detached row is simply
                    // dropped.
                    if (d_res != 0)
                    {
                        DS.Tables["JOURNALCALCZP"].Rows.Add(journalRow);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the GRAPH rows for a schedule and a date. The charge's schedule is tried first,
        /// and the employee's schedule is used when the charge has none or its query finds nothing.
        /// id_typegraph is set by ref to the schedule id of the last query made, and callers pass
        /// it on to the timesheet lookup.
        /// </summary>
        private DataRow[] getGrapthForCalc(ref string id_typegraph, string id_graph_sotr, ref string id_graph_constatnch,
            DateTime dateJournal)
        {
            DataRow[] drGraphJ = null;
            if (!string.IsNullOrEmpty(id_graph_constatnch))
            {
                id_typegraph = id_graph_constatnch;
                drGraphJ = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select("(ID_TYPEGRAPH = " +
                    id_typegraph + ") and (DATAGRAPH = '" + dateJournal.ToShortDateString() + "')");
                // If the employee's schedule is empty, the retry repeats the query with the
                // charge's schedule, which again returns no rows.
                if (drGraphJ == null || drGraphJ.Length == 0)
                {
                    if (!string.IsNullOrEmpty(id_graph_sotr))
                    {
                        id_typegraph = id_graph_sotr;
                    }
                    drGraphJ = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select("(ID_TYPEGRAPH = " +
                        id_typegraph + ") and (DATAGRAPH = '" + dateJournal.ToShortDateString() + "')");
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(id_graph_sotr))
                {
                    id_typegraph = id_graph_sotr;
                }
                drGraphJ = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select("(ID_TYPEGRAPH = " +
                    id_typegraph + ") and (DATAGRAPH = '" + dateJournal.ToShortDateString() + "')");
            }
            return drGraphJ;
        }
        /// <summary>
        /// Mirrors getGrapthForCalc for TABEL. It returns this employee's timesheet rows for the
        /// date and schedule, trying the charge's schedule before the employee's. id_typegraph is
        /// updated by ref in the same way.
        /// </summary>
        private DataRow[] getTabelForCalc(DateTime datecalc, ref string id_typegraph, string id_graph_sotr,
            ref string id_graph_constatnch)
        {
            DataRow[] drGraphJ = null;
            if (!string.IsNullOrEmpty(id_graph_constatnch))
            {
                id_typegraph = id_graph_constatnch;
                drGraphJ = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select("(ID_SOTRUDNIK = " + this.ID_SOTRUDNIKSTR +
                    ") and (DATEGRAPH = '" + datecalc.ToShortDateString() + "') and (ID_GRAPH = " +
                    id_typegraph + ")");
                if (drGraphJ == null || drGraphJ.Length == 0)
                {
                    if (!string.IsNullOrEmpty(id_graph_sotr))
                    {
                        id_typegraph = id_graph_sotr;
                    }
                    drGraphJ = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select("(ID_SOTRUDNIK = " +
                        this.ID_SOTRUDNIKSTR +
                        ") and (DATEGRAPH = '" + datecalc.ToShortDateString() + "') and (ID_GRAPH = " +
                        id_typegraph + ")");
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(id_graph_sotr))
                {
                    id_typegraph = id_graph_sotr;
                }
                drGraphJ = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select("(ID_SOTRUDNIK = " +
                    this.ID_SOTRUDNIKSTR +
                    ") and (DATEGRAPH = '" + datecalc.ToShortDateString() + "') and (ID_GRAPH = " +
                    id_typegraph + ")");
            }

            return drGraphJ;
        }
        /// <summary>
        /// Maps a MULTIPLY code to a count for the month, mostly from the timesheet. Code 10 reads
        /// calendar days from the schedule instead. Codes 7 and unknown codes, including text that
        /// does not parse, give 0, as does any missing or zero field. The caller's product is then
        /// 0.
        /// </summary>
        private double getMultiplier(string typeD, string idSotr, string idGraph, string idDefGraph,
            DateTime dateGraph)
        {
            double valueD = 0;
            int typeDcalc = 0;
            int.TryParse(typeD, out typeDcalc);
            switch (typeDcalc)
            {
                case 1:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKHOURS", 0);
                    break;
                case 2:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKDAYS", 0);
                    break;
                case 3:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "NIGHTHOURS", 0);
                    break;
                case 4:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "HOLIDAYHOURS", 0);
                    break;
                case 7:
                    valueD = 0;
                    break;
                case 8:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKMIXHOURS", 0);
                    break;
                case 9:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKMIXDAYS", 0);
                    break;
                case 10:
                    valueD = getCountValuesFromGraph(idSotr, idGraph, dateGraph, "AMOUNTCALENDARDAYS", 0);
                    break;
                case 11:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKOVERTIMEHOURS", 0);
                    break;
                case 12:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "DUTYHOURS", 0);
                    break;
                case 13:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKVACATIONHOURS", 0);
                    break;
                default:
                    valueD = 0;
                    break;
            }

            return valueD;
        }
        /// <summary>
        /// Maps a DIVIDE code to a divisor taken from the schedule or the timesheet. Every case
        /// uses a default of 1, and both count helpers replace a zero or unparseable value with
        /// that default. The result is therefore never 0, although a negative stored value would
        /// pass through.
        /// </summary>
        private double getDivider(string typeD, string idSotr, string idGraph, string idDefGraph,
            DateTime dateGraph)
        {
            double valueD = 1;
            int typeDcalc = 1;
            int.TryParse(typeD, out typeDcalc);
            switch (typeDcalc)
            {
                case 1:
                    valueD = getCountValuesFromGraph(idSotr, idGraph, dateGraph, "AMOUNTWORKHOURS", 1);
                    break;
                case 2:
                    valueD = getCountValuesFromGraph(idSotr, idGraph, dateGraph, "AMOUNTWORKDAYS", 1);
                    break;
                case 3:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKHOURS", 1);
                    break;
                case 4:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKDAYS", 1);
                    break;
                case 5:
                    valueD = getCountValuesFromGraph(idSotr, idGraph, dateGraph, "AMOUNTCALENDARDAYS", 1);
                    break;
                case 6:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKMIXHOURS", 1);
                    break;
                case 7:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKMIXDAYS", 1);
                    break;
                case 8:
                    valueD = getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKVACATIONHOURS", 1);
                    break;
                default:
                    valueD = 1;
                    break;
            }

            return valueD;
        }
        /// <summary>
        /// Reads one field from the first GRAPH row for the schedule and date. A missing row, a
        /// value that does not parse, or a value of 0 returns defaultValue.
        /// </summary>
        private double getCountValuesFromGraph(string idSotr, string idGraph, DateTime dateGraph,
            string valueFromField, double defaultValue)
        {
            double result = defaultValue;
            DataRow[] drJorDATE = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select("(ID_TYPEGRAPH = " +
                idGraph + ") and (DATAGRAPH = '" + dateGraph.ToShortDateString() + "')");

            if ((drJorDATE == null) || (drJorDATE.Length == 0))
            {
                result = defaultValue;
            }
            else
            {
                // TryParse sets result to 0 on failure. The check below then replaces that 0 with
                // the default, just as it does for a stored 0.
                double.TryParse(drJorDATE[0][valueFromField].ToString(), out result);

                if (result == 0)
                {
                    result = defaultValue;
                }
            }

            return result;
        }
        /// <summary>
        /// Reads one field from the timesheet for the month, trying idGraph first and then
        /// idDefGraph. Only rows of employee idSotr are considered, and the first row for that
        /// schedule and month is used.
        /// </summary>
        private double getCountValuesFromTabel(string idSotr, string idGraph, string idDefGraph, DateTime dateTabel,
            string valueFromField, double defaultValue)
        {
            double result = defaultValue;
            DataRow[] drTABLE = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select("(ID_SOTRUDNIK = " + idSotr + ") and (ID_GRAPH = " +
                idGraph + ") and (DATEGRAPH = '" + dateTabel.ToShortDateString() + "')");

            // If the first schedule has no row, the second lookup repeats the same filter with
            // idDefGraph.
            if ((drTABLE == null) || (drTABLE.Length == 0))
            {
                DataRow[] drTABLE1 = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select("(ID_SOTRUDNIK = " + idSotr + ") and (ID_GRAPH = " +
                    idDefGraph + ") and (DATEGRAPH = '" + dateTabel.ToShortDateString() + "')");

                if ((drTABLE1 == null) || (drTABLE1.Length == 0))
                {
                    result = defaultValue;
                }
                else
                {
                    double.TryParse(drTABLE1[0][valueFromField].ToString(), out result);

                    if (result == 0)
                    {
                        result = defaultValue;
                    }
                }
            }
            else
            {
                // A stored 0 and an unparseable value are both replaced by defaultValue, so
                // callers cannot tell them apart from a missing row.
                double.TryParse(drTABLE[0][valueFromField].ToString(), out result);

                if (result == 0)
                {
                    result = defaultValue;
                }
            }

            return result;
        }

        /// <summary>
        /// Adds up the fixed sums of this employee's charges that match the dependency prefix and
        /// overlap the month window. Each sum is weighted by its PROCENTVALUE percent, and a
        /// percent of 0 counts as 100. For example, 30000 with percent 0 plus 10000 at 50 percent
        /// gives 35000.
        /// </summary>
        private double getFullSumFromConstantch(StringBuilder selectSnudep, DateTime datecalc)
        {
            string addFilter;

            // The date window matches the one used to select charges, and the dependency prefix is
            // prepended in front of it.
            addFilter = selectSnudep + " ((BEGINDATE<='" + datecalc + "') or (BEGINDATE<='" +
                datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))  and ((ENDDATE>='" +
                datecalc + "') or (ENDDATE>='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() +
                "'))   and (ID_SOTRUDNIK = " + this.ID_SOTRUDNIKSTR + ") ";

            DataRow[] tmpRow = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"].Select(addFilter, "CODESNU");

            double resFull = 0;

            foreach (DataRow dr1 in tmpRow)
            {
                double valueC;
                double procentC;
                double valueF;

                valueC = 0;
                procentC = 0;
                valueF = 0;

                // An empty or non-numeric SUMAVALUE adds 0 to the total.
                double.TryParse(dr1["SUMAVALUE"].ToString(), out valueC);
                double.TryParse(dr1["PROCENTVALUE"].ToString(), out procentC);

                // A missing or zero percent counts as the full amount, not as nothing.
                if (procentC == 0)
                {
                    procentC = 100;
                }

                valueF = valueC * procentC / 100;

                resFull += valueF;
            }

            return resFull;
        }
    }
}
