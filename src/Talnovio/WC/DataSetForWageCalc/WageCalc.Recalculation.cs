/*
 * Computes and records one employee's wage entries, working on the in-memory tables of
 * dataSetForWageCalc and on DataSets passed by reference. calcZP runs the full monthly pipeline
 * into JOURNALCALCZP and stores it, while calcIndexsation does a reduced run into a list.
 * recalzZPFromMonthForCurSotrudnik recalculates a past month into a scratch DataSet and turns
 * differences from JOURNALNAK into ONCECH correction rows, and createClosePay balances payments
 * against deductions per funding source. Filters are built by concatenating ID_SOTRUDNIKSTR, codes
 * and short-date strings, so every step depends on the instance's current employee and date
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;



namespace Talnovio.WC.DataSetForWageCalc
{
    public partial class WageCalc
    {
        /// <summary>
        /// Builds JOURNALCALCZP rows in DS for the employee's group-8 constant entries that have no
        /// fixed amount, taking their base from DSNak's JOURNALNAK rows of an earlier month. Each
        /// qualifying CONSTANTCH row needs SNUDEPENDENCE rows. The dependence filter, the
        /// ARITHMETICAFTER month shift and PROCENTVALUE pick and scale the source amounts, either
        /// day by day (PUNCTUALDATE "1") or as one total that may be weighted by night or holiday
        /// hours. The result is rounded to two places, and the row is added only when it is
        /// non-zero.
        /// </summary>
        private void calcDependetSnuFromConstanchForSotrudnikFromTypeNU_PreviousMonth(DateTime datecalc, ref DataSet DS, byte typeNU, ref DataSet DSNak)
        {
            DateTime date = datecalc;
            string spiCouseStr = DATERSTR;
            string whereCodesnu = "";
            // typeNU 1 keeps codes above 2000; any other value keeps codes from 1 to 1999, so code
            // 2000 itself is never selected.
            if (typeNU == 1)
            {
                whereCodesnu = " and (CODESNU>2000)";
            }
            else
            {
                whereCodesnu = " and ((CODESNU<2000) and (CODESNU>0))";
            }
            // Keeps CONSTANTCH rows whose SUMAVALUE is null or within ±0.001 of zero, excluding
            // code 769, that overlap the month from date to its last day (date plus one month
            // minus one day). A row starting mid-month passes by the second BEGINDATE test, and
            // one ending mid-month passes by the second ENDDATE test. Results are ordered by
            // CODESNU.
            DataRow[] rowsSnuFromConstanchForSel = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"].Select("((SUMAVALUE<0.001 and SUMAVALUE>-0.001) or SUMAVALUE is null) and (CODESNU<>769) and ((BEGINDATE<='" + date + "') or (BEGINDATE<='" + date.AddMonths(1).AddDays(-1).ToShortDateString() + "'))" + "  and ((ENDDATE>='" + date + "') or (ENDDATE>='" + date.AddMonths(1).AddDays(-1).ToShortDateString() + "'))" + "   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (NTYPEGROUPSNU=8) " + whereCodesnu, "CODESNU");
            foreach (DataRow row in rowsSnuFromConstanchForSel)
            {
                // Constant entries with no dependence rows produce nothing.
                DataRow[] localSNUDep = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNUDEPENDENCE"].Select("ID_SNU=" + row["ID_SNU"].ToString(), "CODESNU");
                if (localSNUDep.Length > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    int countsnu = 0;
                    // createSelectForSnudep fills sb with a filter prefix and countsnu with how
                    // many codes it covers; with zero, only the employee filter is used. The same
                    // sb later feeds getFullSumFromConstantch.
                    createSelectForSnudep(localSNUDep, out sb, out countsnu);
                    string strSel = "";
                    if (countsnu > 0)
                    {
                        strSel = sb + " ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR;
                    }
                    else
                    {
                        strSel = " ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR;
                    }
                    int arithmeticafter = 0;
                    int arithmeticat = 0;
                    int.TryParse(row["ARITHMETICAFTER"].ToString(), out arithmeticafter);
                    int.TryParse(row["ARITHMETICAT"].ToString(), out arithmeticat);
                    // The source month is date moved back ARITHMETICAFTER months: 1 reads
                    // JOURNALNAK rows dated one month earlier, while 0 or an unparsable value
                    // reads the same month. nextCalcDate also picks the GRAPH row used for hours.
                    DateTime nextCalcDate = date.AddMonths(arithmeticafter * (-1));
                    strSel = strSel + " and DATEU = '" + nextCalcDate.ToShortDateString() + "' ";
                    // Source rows are taken from DSNak, not from the main DataSet.
                    DataRow[] rowsNak = DSNak.Tables["JOURNALNAK"].Select(strSel,
                                                    "CODESNU");

                    DataRow rowSOTRUDNIK = DS.Tables["JOURNALCALCZP"].NewRow();
                    string punctual = getValueFromFieldForSnu("ID_SNU", row["ID_SNU"].ToString(), "PUNCTUALDATE");
                    DateTime BEGINDATE = DateTime.Parse(row["BEGINDATE"].ToString());
                    DateTime ENDDATE = DateTime.Parse(row["ENDDATE"].ToString());
                    double procentvalue = -1;
                    // double.TryParse sets its out value to 0 on failure. An empty or invalid
                    // PROCENTVALUE therefore replaces the -1 with 0, which zeroes every sum and
                    // keeps the row out of DS.
                    double.TryParse(row["PROCENTVALUE"].ToString(), out procentvalue);
                    double sumGlobal = 0; //окончательное значение
                    double summCurrent = 0; //предварительное значение
                    int countSummCurrent = 0; //кол-во дней когда сумма не равна 0
                    string id_sours = "";

                    //вычисляем настроки для источника финансирования
                    string typeGraph = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_SOURCEFINANCE"].ToString(); //для графана нужно вытаскивать не с источника а из сотрудника
                    string idSoursInCalcFromPeriod = row["ID_SOURCE"].ToString();
                    string idSoursInSnu = getValueFromFieldForSnu("ID_SNU", row["ID_SNU"].ToString(), "ID_SOURCEFINANCE");
                    string id_hozoper = "";
                    string idHozoperationInTypeHosoperation = "";

                    //вычисление приоритетной настройки по операции
                    string idHosoperationInSnu = getValueFromFieldForSnu("ID_SNU", row["ID_SNU"].ToString(), "ID_HOSOPERATION");
                    string idHosoperationTypeZp = row["ID_HOSOPERATION"].ToString(); //вычислить приоритетность настроек
                    // idGraph is the employee's own schedule; it is the fallback for the GRAPH
                    // lookup and always the filter for TABEL.
                    string idGraph = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_GRAPH"].ToString(); ;


                    // In the daily mode, each of the 31 day offsets from datecalc is checked by
                    // calculateThisDayFromVidNachWithPunctualdate against the entry's BEGINDATE
                    // and ENDDATE; days outside the range get 0.
                    if (punctual == "1")
                    {
                        for (int i = 1; i <= 31; i++)
                        {
                            summCurrent = 0; //сбрасываем сумму на начало дня
                            if (calculateThisDayFromVidNachWithPunctualdate(BEGINDATE, ENDDATE, datecalc.AddDays(i - 1)))
                            {
                                foreach (DataRow rowFrom in rowsNak)
                                {
                                    double localSumm = 0;
                                    // Sums column D<i> of every source row; countSummCurrent
                                    // counts each row-day pair and later divides the rounding
                                    // difference.
                                    double.TryParse(rowFrom["D" + i.ToString()].ToString(), out localSumm);
                                    summCurrent = summCurrent + localSumm;
                                    countSummCurrent++;
                                }
                                // Applies the percentage and flips the sign: source D5 values of
                                // -100 and -50 at 10 percent give -150 * 10 / 100 * -1 = 15.
                                summCurrent = summCurrent * procentvalue / 100 * -1;
                                rowSOTRUDNIK["D" + i.ToString()] = summCurrent;
                                sumGlobal = sumGlobal + summCurrent;
                            }
                            else
                            {
                                rowSOTRUDNIK["D" + i.ToString()] = 0;
                            }
                        }
                    }
                    else
                    {
                        // In the total mode the entry's SNU row is looked up. sumGlobal is reset
                        // inside the loop, so with several matching rows only the last one's
                        // result remains.
                        DataRow[] rowsSnuCh = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + row["ID_SNU"].ToString());
                        foreach (DataRow rowSnuCh in rowsSnuCh)
                        {
                            double localSumm = 0;
                            sumGlobal = 0;
                            string groupSnu = rowSnuCh["GROUPSNU"].ToString();
                            // summFullConstant is used only by the night and holiday divide modes
                            // (5 and 6).
                            double summFullConstant = getFullSumFromConstantch(sb, date);

                            foreach (DataRow rowFromSnu in rowsNak)
                            {
                                sumGlobal = 0;
                                // Each source S is negated before summing: S values of -200 and
                                // -300 give 500, and 20 percent of that gives 100.
                                double.TryParse(rowFromSnu["S"].ToString(), out sumGlobal);
                                sumGlobal = sumGlobal * -1;
                                localSumm = localSumm + sumGlobal;
                            }
                            sumGlobal = localSumm;
                            sumGlobal = sumGlobal * procentvalue / 100;
                            #region умножить или разделить
                            // getTypeCalcNU maps the SNU's DIVIDE and MULTIPLY flags to a mode.
                            // Modes 3 and 5 weight by night hours, 4 and 6 by holiday hours, and
                            // any other mode keeps the percentage sum unchanged.
                            int myTypeMultidiv = getTypeCalcNU(rowSnuCh["DIVIDE"].ToString(), rowSnuCh["MULTIPLY"].ToString());
                            if ((myTypeMultidiv == 3) || (myTypeMultidiv == 5))//ночные
                            {
                                double hourInNight = 0;
                                double hourInTabel = 0;
                                double rasChas = 0;
                                string idGraphForGraph = "";
                                // The entry's own ID_GRAPH wins; an empty one falls back to the
                                // employee's schedule.
                                if (string.IsNullOrEmpty(row["ID_GRAPH"].ToString()))
                                {
                                    idGraphForGraph = idGraph;
                                }
                                else
                                {
                                    idGraphForGraph = row["ID_GRAPH"].ToString();
                                }
                                DataRow[] rowsGrapf = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select("(ID_TYPEGRAPH = " + idGraphForGraph + ") and (DATAGRAPH = '" + nextCalcDate.ToShortDateString() + "')");
                                // Scheduled hours for nextCalcDate default to 1 when no GRAPH row
                                // exists or its AMOUNTWORKHOURS is 0 or unparsable, so the ratio
                                // below never divides by zero.
                                if ((rowsGrapf == null) || (rowsGrapf.Length == 0))
                                {
                                    hourInTabel = 1;
                                }
                                else
                                {
                                    double.TryParse(rowsGrapf[0]["AMOUNTWORKHOURS"].ToString(), out  hourInTabel);
                                    if (hourInTabel == 0)
                                    {
                                        hourInTabel = 1;
                                    }
                                }
                                // Night hours come from the TABEL row for date and the employee's
                                // schedule; with no row the ratio is 0, which zeroes the mode 3
                                // and 5 results.
                                DataRow[] rowsTabel = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (DATEGRAPH = '" + date.ToShortDateString() + "') and (ID_GRAPH = " + idGraph + ")");
                                if ((rowsTabel == null) || (rowsTabel.Length == 0))
                                {
                                    hourInNight = 0;
                                }
                                else
                                {
                                    double.TryParse(rowsTabel[0]["NIGHTHOURS"].ToString(), out hourInNight);
                                }
                                // Example: 2 night hours over 8 scheduled hours gives 0.25.
                                rasChas = hourInNight / hourInTabel;
                                if (myTypeMultidiv == 3) //если для группы настроек умножить в ночных
                                {
                                    // Mode 3 scales the percentage sum, e.g. 100 * 0.25 = 25.
                                    sumGlobal = sumGlobal * rasChas;
                                }
                                else if (myTypeMultidiv == 5) //если для группы настроек разделить в ночных
                                {
                                    // Mode 5 replaces the journal-based sum with the full constant
                                    // sum, e.g. 1000 * 0.25 * 20 / 100 = 50.
                                    sumGlobal = summFullConstant * rasChas * procentvalue / 100;
                                }
                                else
                                {
                                    sumGlobal = 0;
                                }
                            }
                            else if ((myTypeMultidiv == 4) || (myTypeMultidiv == 6))//праздничных
                            {
                                // Same steps as the night branch, reading HOLIDAYHOURS instead of
                                // NIGHTHOURS; mode 4 multiplies the sum, and mode 6 uses the full
                                // constant sum.
                                double hourInHoliday = 0;
                                double hourInTabel = 0;
                                double rasChas = 0;
                                string idGraphForGraph = "";
                                if (string.IsNullOrEmpty(row["ID_GRAPH"].ToString()))
                                {
                                    idGraphForGraph = idGraph;
                                }
                                else
                                {
                                    idGraphForGraph = row["ID_GRAPH"].ToString();
                                }
                                DataRow[] rowsGrapf = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select("(ID_TYPEGRAPH = " + idGraphForGraph + ") and (DATAGRAPH = '" + nextCalcDate.ToShortDateString() + "')");
                                if ((rowsGrapf == null) || (rowsGrapf.Length == 0))
                                {
                                    hourInTabel = 1;
                                }
                                else
                                {
                                    double.TryParse(rowsGrapf[0]["AMOUNTWORKHOURS"].ToString(), out  hourInTabel);
                                    if (hourInTabel == 0)
                                    {
                                        hourInTabel = 1;
                                    }
                                }

                                DataRow[] rowsTabel = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (DATEGRAPH = '" + date.ToShortDateString() + "') and (ID_GRAPH = " + idGraph + ")");
                                if ((rowsTabel == null) || (rowsTabel.Length == 0))
                                {
                                    hourInHoliday = 0;
                                }
                                else
                                {
                                    double.TryParse(rowsTabel[0]["HOLIDAYHOURS"].ToString(), out  hourInHoliday);
                                }
                                rasChas = hourInHoliday / hourInTabel;
                                if (myTypeMultidiv == 4) //если для группы настроек умножить в праздничных
                                {
                                    sumGlobal = sumGlobal * rasChas;
                                }
                                else if (myTypeMultidiv == 6) //если для группы настроек разделить в праздничных
                                {
                                    sumGlobal = summFullConstant * rasChas * procentvalue / 100;
                                }
                                else
                                {
                                    sumGlobal = 0;
                                }
                            }
                            #endregion
                        }
                    }
                    // sGlobal keeps the unrounded total so the daily mode can spread the rounding
                    // difference.
                    double sGlobal = sumGlobal;
                    sumGlobal = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh(sumGlobal, 2);
                    if (punctual == "1")
                    {
                        // Example: an unrounded 10.004 rounded to 10.00, with countSummCurrent 4,
                        // gives 0.001 to subtract from each filled day cell.
                        double errorSum = (sGlobal - sumGlobal) / countSummCurrent; //сумма отклонения в размере одного дня
                        for (int i = 1; i <= 31; i++)
                        {
                            if (rowSOTRUDNIK["D" + i.ToString()].ToString().Length != 0) //если поставлена сумма и можно поставить отклонение
                            {
                                double sumCurrentForCorrectError = 0;
                                double.TryParse(rowSOTRUDNIK["D" + i.ToString()].ToString(), out sumCurrentForCorrectError);
                                sumCurrentForCorrectError = sumCurrentForCorrectError - errorSum;
                                rowSOTRUDNIK["D" + i.ToString()] = sumCurrentForCorrectError;
                            }
                        }
                    }

                    #region определение статьи выплаты
                    // Funding source priority is the CONSTANTCH row's ID_SOURCE, then the SNU's
                    // ID_SOURCEFINANCE, then the employee's ID_SOURCEFINANCE. When all three are
                    // empty, ID_SOURS stays unset.
                    if (idSoursInCalcFromPeriod.Length > 0)
                    {
                        id_sours = idSoursInCalcFromPeriod;
                    }
                    else if (idSoursInSnu.Length > 0)
                    {
                        id_sours = idSoursInSnu;
                    }
                    else if (typeGraph.Length > 0)
                    {
                        id_sours = typeGraph;
                    }

                    if (id_sours.Length > 0)
                    {
                        rowSOTRUDNIK["ID_SOURS"] = id_sours;
                    } 
                    #endregion

                    #region определение операции
                    // The fallback operation is looked up for the chosen source through the
                    // operation type of the entry's SNU group. It is computed even when a
                    // higher-priority value exists.
                    idHozoperationInTypeHosoperation = dataSetForWageCalc.getFieldValueFromSourceForIdSource(id_sours,
                            dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(dataSetForWageCalc.getGroupSnuFromIdGroupSnu(row["ID_SNU"].ToString())));
                    // Operation priority is the CONSTANTCH row's ID_HOSOPERATION, then the SNU's,
                    // then the source-based lookup; ID_HOZOPER is left unset when all are empty.
                    if (idHosoperationTypeZp.Length > 0)
                    {
                        id_hozoper = idHosoperationTypeZp;
                    }
                    else if (idHosoperationInSnu.Length > 0)
                    {
                        id_hozoper = idHosoperationInSnu;
                    }
                    else if (idHozoperationInTypeHosoperation.Length > 0)
                    {
                        id_hozoper = idHozoperationInTypeHosoperation;
                    }
                    else
                    {
                        id_hozoper = "";
                    }
                    if (id_hozoper.Length > 0)
                    {
                        rowSOTRUDNIK["ID_HOZOPER"] = id_hozoper;
                    }
                    #endregion

                    rowSOTRUDNIK["ID_REMITTEE"] = row["ID_REMITTEE"];
                    // DATER comes from the instance's DATERSTR, while DATEU is date, the month
                    // being computed.
                    rowSOTRUDNIK["DATER"] = spiCouseStr;
                    rowSOTRUDNIK["DATEU"] = date.ToShortDateString();
                    rowSOTRUDNIK["ID_SOTRUDNIK"] = id_sotrudnik;
                    rowSOTRUDNIK["ID_SNU"] = row["ID_SNU"];
                    rowSOTRUDNIK["S"] = sumGlobal;
                    // PROCENTVALUE is copied only for a positive percentage.
                    if (procentvalue > 0)
                    {
                        rowSOTRUDNIK["PROCENTVALUE"] = row["PROCENTVALUE"];
                    }
                    rowSOTRUDNIK["PUNCTUAL"] = punctual;
                    rowSOTRUDNIK["AUTOREC"] = "R";
                    rowSOTRUDNIK["CODESNU"] = row["CODESNU"];
                    rowSOTRUDNIK["USER_ID"] = "1";
                    rowSOTRUDNIK["MODEL_ID"] = GetHashCode();

                    // Only a non-zero rounded sum is added; otherwise the new row is never
                    // attached to the table.
                    if (sumGlobal != 0)
                    {
                        DS.Tables["JOURNALCALCZP"].Rows.Add(rowSOTRUDNIK);
                    }

                }
            }
        }

        #region расчет и коррекция зарплаты
        /// <summary>
        /// Расчет индексации для сотрудника без записи в журнал расчетов
        /// </summary>
        /// <param name="id_sotrudnik">сотрудник</param>
        /// <param name="curDateCalcIndexation">дата расчета индексации</param>
        /// <param name="journal">список рассчитанных записей</param>
        public void calcIndexsation(string id_sotrudnik, DateTime curDateCalcIndexation, ref List<JournalcaclZPNotAddJournal> journal)
        {
            //1. очищаем журнал расчетов
            dataSetForWageCalc.clearJournalcalcForSotrudnikInDataBase(id_sotrudnik);
            // The independent entries for the date go into journal rather than into JOURNALCALCZP,
            // and the dependent calculation for typeNU 1 then receives the same list. The database
            // journal is cleared first, but nothing here writes JOURNALCALCZP back.
            getNotDependetSnuFromConstanchForSotrudnikNotAddToJournal(curDateCalcIndexation, ref dataSetForWageCalc.dSWageCalc, ref journal); //1 получить не зависимые затраты по сотруднику
            calcDependetSnuFromConstanchForSotrudnikFromTypeNU(curDateCalcIndexation, 1, ref journal);
        }
        #endregion

        #region Запись в журнал расчетов

        /// <summary>
        /// Runs the full monthly calculation for the current employee. It clears the database
        /// journal for id_sotrudnik and the in-memory JOURNALCALCZP, then adds independent,
        /// dependent, once-off and tax-dependent entries, taxes and post-tax alimony entries in
        /// that order before closing. The remaining steps read the instance's ID_SOTRUDNIKSTR and
        /// DATERDT, not the id_sotrudnik argument.
        /// </summary>
        public void calcZP(string id_sotrudnik, int codeNuClosePay, int typePay)
        {
            //1. очищаем журнал расчетов
            dataSetForWageCalc.clearJournalcalcForSotrudnikInDataBase(id_sotrudnik);
            // The in-memory table must be cleared because the closing step sums every
            // JOURNALCALCZP row for the employee, and leftover rows would be counted again.
            dataSetForWageCalc.clearTableInDataSetForWageCalc("JOURNALCALCZP");
            getNotDependetSnuFromConstanchForSotrudnik(DATERDT, ref dataSetForWageCalc.dSWageCalc, true); //1 получить не зависимые затраты по сотруднику
            getDependetSnuFromConstanchForSotrudnik(DATERDT, ref dataSetForWageCalc.dSWageCalc, true); //2 получить  зависимые затраты по сотруднику
            getSnuFromOncechForSotrudnik();
            getDependetSnuTaxFromConstanchForSotrudnik(DATERDT, ref dataSetForWageCalc.dSWageCalc, true);
            calcTax(); //Расчет налогов
            calcPostTaxFromAlimentitax(DATERDT, ref dataSetForWageCalc.dSWageCalc);
            //закрытие выплаты

            try
            {
                // getIdNu returns 0 when the closing code has no SNU row, which skips closing. Any
                // exception in this block is shown in a message box, and the run continues to the
                // balance and store steps.
                int idNuClosePay = 0;
                idNuClosePay = getIdNu(codeNuClosePay);
                if (idNuClosePay > 0)
                {
                    createClosePay(ref dataSetForWageCalc.dSWageCalc, codeNuClosePay.ToString(), idNuClosePay.ToString(), typePay);
                }
            }
            catch
            {
                MessageBox.Show("При формировании закрытия выплаты произошла ошибка!");
            }
            // The next-month balance runs after closing, and JOURNALCALCZP is written to the
            // database only at the very end, so an exception before that point leaves nothing
            // stored.
            getSaldoNextMonthFromSotrudnikForSoursfin();
            DataSet ds = dataSetForWageCalc.getDataSetForWageCalc();
            dataSetForWageCalc.storeTableToDB(ref ds, "JOURNALCALCZP");
        }

        /// <summary>
        /// Looks up the SNU row by code and returns its ID_SNU; a missing row or an unparsable id
        /// gives 0.
        /// </summary>
        public int getIdNu(int codeNu)
        {
            int localIdNu = 0;
            DataRow rowSnu = dataSetForWageCalc.getSnuForDescriptionFromCodesnu(codeNu.ToString());
            if (rowSnu != null)
            {
                int.TryParse(rowSnu["ID_SNU"].ToString(), out localIdNu);
            }
            return localIdNu;
        }

        /// <summary>
        /// Закрытие по источникам выплаты
        ///</summary> 
        /// <param name="ds">Dataset с расчетами</param>  
        /// <param name="codeNuClosePay">Код независимой НУ закрытия расчетов</param> 
        /// <param name="id_codeNuClosePay">ID_закрытие независимой НУ закрытия расчетов</param> 
        public void createClosePay(ref DataSet ds, string codeNuClosePay, string id_codeNuClosePay, int typePay)
        {
            // Works per funding source found in ds: payments (codes above 2000) minus deductions
            // (codes below 2000) for that source, rounded to two places. Both sums are read from
            // dataSetForWageCalc's JOURNALCALCZP, while the closing row is added to ds.
            DataRow[] rowsSourse = getSourcesFromCalced(ref ds);
            foreach (DataRow rowSourse in rowsSourse)
            {
                double sumIn = 0;
                double sumOut = 0;
                double sumClose = 0;
                string id_sours = rowSourse["ID_SOURS"].ToString();

                //получаем суммы выплат
                DataRow[] rowsFromJournalCalczpIn = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select(" ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + " and CODESNU > 2000 and ID_SOURS=" + id_sours, "CODESNU");
                // id_sours goes into the filter unquoted, so it has to be a numeric id for the
                // Select expression to parse.
                foreach (DataRow rowFromJournalCalczpIn in rowsFromJournalCalczpIn)
                {
                    double localSum = 0;
                    double.TryParse(rowFromJournalCalczpIn["S"].ToString(), out localSum);
                    sumIn += localSum;
                }

                //получаем суммы удержаний
                DataRow[] rowsFromJournalCalczpOut = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select(" ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + " and CODESNU < 2000 and ID_SOURS=" + id_sours, "CODESNU");
                foreach (DataRow rowFromJournalCalczpOut in rowsFromJournalCalczpOut)
                {
                    double localSum = 0;
                    double.TryParse(rowFromJournalCalczpOut["S"].ToString(), out localSum);
                    sumOut += localSum;
                }

                // Example: payments of 1500.40 and deductions of 300.15 give a closing sum of
                // 1200.25; code 2000 counts on neither side.
                sumClose = sumIn - sumOut;
                sumClose = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh(sumClose, 2);
                if (sumClose > 0)
                {
                    // A positive balance becomes one closing record with the operation chosen by
                    // typePay. If adding it fails, the failure is reported and the next source is
                    // still processed.
                    string id_hosoperTypePay = getHosoperationForTypePay(id_sours, typePay);
                    try
                    {
                        dataSetForWageCalc.AddRecordFromSumsnuToJournalcaczp(ID_SOTRUDNIKSTR, codeNuClosePay, id_codeNuClosePay, sumClose,
                        DATERSTR, ref ds, id_sours, id_hosoperTypePay, string.Empty);
                    }
                    catch
                    {
                        MessageBox.Show("При добавлении записи в журнал расчетов по закрытии выплаты по ист. ф. возникла ошибка!");
                    }
                }
                else
                {
                    // A negative balance only shows a warning and adds no record; exactly zero
                    // does nothing.
                    if (sumClose < 0)
                    {
                        MessageBox.Show("Сумма выплаты отрицательная. Обратите внимание!");
                    }
                }
            }
        }

        /// <summary>
        /// typePay 2 selects operation type "112", while 1 and every other value select "111". The
        /// type is then resolved to an operation id through the source's settings.
        /// </summary>
        private string getHosoperationForTypePay(string id_source, int typePay)
        {
            string idHosoper = string.Empty;
            string type_operation = string.Empty;
            if (typePay == 1)
            {
                type_operation = "111";
            }
            else if (typePay == 2)
            {
                type_operation = "112";
            }
            else
            {
                type_operation = "111";
            }
            idHosoper = dataSetForWageCalc.getFieldValueFromSourceForIdSource(id_source, dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(type_operation));
            return idHosoper;
        }

        /// <summary>
        /// перерасчитывает расчеты по зарплате с определенного месяца для текущего сотрудника
        /// </summary>
        /// <param name="datecalc">дату какого месяца зачислять</param>
        /// <returns>список несоответствий</returns>
        public List<string> recalzZPFromMonthForCurSotrudnik(DateTime datecalc, ref FbConnection selConnect)
        {
            // The recalculation runs in a scratch DataSet with empty JOURNALCALCZP, ONCECH and
            // JOURNALNAK tables rather than in the main DataSet.
            DataSet local_DS = new DataSet();
            dataSetForWageCalc.addEmptyTableToDataSet("JOURNALCALCZP", ref local_DS);
            dataSetForWageCalc.addEmptyTableToDataSet("ONCECH", ref local_DS);
            dataSetForWageCalc.addEmptyTableToDataSet("JOURNALNAK", ref local_DS);
            recalcNotDepeDependetSnuFromConstanchForSotrudnik(datecalc, ref local_DS, true);//независимые расчеты
            recalcDependetSnuFromConstanchForSotrudnik(datecalc, ref local_DS, true);//зависимые расчеты
            // The previous-month dependent step runs only when datecalc is exactly one month
            // before dater.
            if (datecalc == dater.AddMonths(-1))
            {
                getDependetSnuFromConstanchForSotrudnikPreviousMonth(datecalc, ref local_DS, ref selConnect);//зависимые расчеты
            }
            List<string> localReturn = calcVarianceFromJournalsNakToCalc(datecalc, ref local_DS); //выявление отклонений
            // Only ONCECH, which holds the correction rows, is stored; the recalculated
            // JOURNALCALCZP stays in memory. The returned list may be null, because
            // calcVarianceFromJournalsNakToCalc can return null.
            dataSetForWageCalc.storeTableToDB(ref local_DS, "ONCECH", "SOTRUDNIK");
            return localReturn;
        }

        /// <summary>
        /// For each payment code (above 2000) recalculated in DS for datecalc, compares the
        /// recalculated total with the total already in the main JOURNALNAK. Any difference beyond
        /// ±0.001 is written to ONCECH in DS. Codes present in JOURNALNAK but absent from the
        /// recalculation are reversed in full, except code 6810. Each code adds one tab-separated
        /// line: code, journal sum, recalculated sum and difference.
        /// </summary>
        public List<string> calcVarianceFromJournalsNakToCalc(DateTime datecalc, ref DataSet DS)
        {
            List<string> stringList = new List<string>();
            List<string> listSNU = new List<string>();
            DataRow[] rows = getDistinctArraySnuFromJournalcalczp(datecalc, ref DS);
            foreach (DataRow row in rows)
            {
                listSNU.Add(row["ID_SNU"].ToString());
                // JOURNALNAK is read from the main DataSet, not from DS.
                DataRow[] rowsNachFrom = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALNAK"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (ID_SNU = " + row["ID_SNU"].ToString() + ") and (DATEU='" + datecalc.ToShortDateString() + "')", "CODESNU");//начисления из журнала затрат
                DataRow snuFromRowsF = getSnuForDescriptionForId(row["ID_SNU"].ToString());
                DataRow[] rowsType = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].Select("ID_TYPEGROUPSNU = " +
                    snuFromRowsF["GROUPSNU"].ToString());
                // If any code's group has no TYPEGROUPSNU row, the whole method returns null. That
                // drops the lines gathered so far and skips the reversal pass, while ONCECH rows
                // already added to DS remain.
                if ((rowsType == null) || (rowsType.Length == 0)) return null;

                double summCur = 0;
                int workdaysCur = 0;
                double workhoursCur = 0;

                foreach (DataRow rowFromJournal in rowsNachFrom)
                {
                    double summ = 0;
                    double.TryParse(rowFromJournal["S"].ToString(), out summ);
                    summCur = summCur + summ;
                    // Days and hours are totalled only for groups whose NTYPEGROUPSNU is "1"; for
                    // other groups they stay 0 on both sides.
                    if (rowsType[0]["NTYPEGROUPSNU"].ToString() == "1")
                    {
                        int workDay = 0;
                        double workHours = 0;
                        int.TryParse(rowFromJournal["WORKDAYS"].ToString(), out workDay);
                        workdaysCur = workdaysCur + workDay;
                        double.TryParse(rowFromJournal["WORKHOURS"].ToString(), out workHours);
                        workhoursCur = workhoursCur + workHours;
                    }
                }

                DataRow[] rowsNach = DS.Tables["JOURNALCALCZP"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (ID_SNU = " + row["ID_SNU"].ToString() + ") and (DATEU='" + datecalc.ToShortDateString() + "')", "CODESNU");//начисления
                double sumGlobal = 0;
                int workdays = 0;
                double workhours = 0;
                string codeOnce = string.Empty;
                foreach (DataRow rowTo in rowsNach)
                {
                    double summ = 0;
                    double.TryParse(rowTo["S"].ToString(), out summ);
                    sumGlobal = sumGlobal + summ;
                    if (rowsType[0]["NTYPEGROUPSNU"].ToString() == "1")
                    {

                        int workDay = 0;
                        double workHours = 0;
                        int.TryParse(rowTo["WORKDAYS"].ToString(), out workDay);
                        workdays = workdays + workDay;
                        double.TryParse(rowTo["WORKHOURS"].ToString(), out workHours);
                        workhours = workhours + workHours;
                    }
                    // codeOnce ends up as the CODESNU of the last recalculated row and labels the
                    // report line.
                    codeOnce = rowTo["CODESNU"].ToString();
                }

                // Example: a journal total of 1000 and a recalculated total of 1050 give +50,
                // which is written to ONCECH; a difference of 0.0005 is treated as none.
                double sumVar = sumGlobal - summCur;
                double workHoursVar = workhours - workhoursCur;
                int workDaysVar = workdays - workdaysCur;

                string recvar = string.Empty;
                // A report line is added for every compared code, even with no difference, and the
                // sums are rounded to two places for display.
                recvar = codeOnce + "\t\t" +
                    Math.Round(summCur, 2).ToString() + "\t\t" +
                    Math.Round(sumGlobal, 2).ToString() + "\t\t" +
                    Math.Round(sumVar, 2).ToString() + "\r";
                stringList.Add(recvar);


                if ((sumVar > 0.001) || (sumVar < -0.001))
                {
                    // если есть отклонения больше чем на 001, то записываем их в ончечи
                    dataSetForWageCalc.AddRecordFromToOncech(ID_SOTRUDNIKSTR, row["ID_SNU"].ToString(), snuFromRowsF["CODESNU"].ToString(), sumVar,
                        workDaysVar, workHoursVar, rowsType[0]["NTYPEGROUPSNU"].ToString(), datecalc.ToShortDateString(), 1, ref DS);
                }

            }
            // Builds one "ID_SNU <> x" clause per compared code; with no codes, the null start
            // adds nothing to the filter.
            string whereDelOnceKodSnu = null;
            foreach (string snu in listSNU)
            {
                whereDelOnceKodSnu = whereDelOnceKodSnu + " and (ID_SNU <> " + snu + ") ";
            }

            string whereselect = "(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (DATEU='" + datecalc.ToShortDateString() + "') and (ID_SNU is not null) " + whereDelOnceKodSnu;
            DataRow[] rowsKal = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALNAK"].Select(whereselect, "CODESNU");
            foreach (DataRow row in rowsKal)
            {
                int codesnu = 0;
                int.TryParse(row["CODESNU"].ToString(), out codesnu);
                // Only payment codes are reversed, and code 6810 is excluded.
                if ((codesnu > 2000) && (codesnu != 6810))
                {
                    double sumCur = 0;
                    double workHoursCur = 0;
                    int workDaysCur = 0;
                    double.TryParse(row["S"].ToString(), out sumCur);
                    double.TryParse(row["WORKHOURS"].ToString(), out workHoursCur);
                    int.TryParse(row["WORKDAYS"].ToString(), out workDaysCur);

                    // Sum, hours and days are negated to cancel the journal values: S 300 gives a
                    // correction of -300, printed as 300, 0 and -300.
                    sumCur = sumCur * -1;
                    workHoursCur = workHoursCur * -1;
                    workDaysCur = workDaysCur * -1;

                    string recvar = string.Empty;
                    recvar = row["CODESNU"].ToString() + "\t\t" +
                        Math.Round(sumCur * -1, 2).ToString() + "\t\t" +
                        Math.Round(0.0, 2).ToString() + "\t\t" +
                        Math.Round(sumCur, 2).ToString() + "\r";
                    stringList.Add(recvar);

                    // Reversal rows go to ONCECH in DS with group type "0".
                    dataSetForWageCalc.AddRecordFromToOncech(ID_SOTRUDNIKSTR, row["ID_SNU"].ToString(), row["CODESNU"].ToString(), sumCur, workDaysCur, workHoursCur, "0", datecalc.ToShortDateString(), 1, ref DS);

                }
            }
            return stringList;


        }


        /// <summary>
        /// перерасчет для текущего сотрудника зависимых расчетов с определенного месяца
        /// </summary>
        /// <param name="datecalc">месяц за который зачислять</param>
        public void recalcDependetSnuFromConstanchForSotrudnik(DateTime datecalc, ref DataSet DS, bool isCalcGroup8)
        {
            // Thin wrapper that runs the normal dependent calculation for datecalc into DS.
            getDependetSnuFromConstanchForSotrudnik(datecalc, ref DS, isCalcGroup8);
        }

        /// <summary>
        /// Thin wrapper that runs the normal independent calculation for datecalc into DS.
        /// </summary>
        public void recalcNotDepeDependetSnuFromConstanchForSotrudnik(DateTime datecalc, ref DataSet DS, bool isCalcGroup8)
        {
            getNotDependetSnuFromConstanchForSotrudnik(datecalc, ref DS, isCalcGroup8);
        }

        #endregion







        public DataRow[] getDistinctArraySnuFromJournalcalczp(DateTime datecalc, ref DataSet DS)
        {
            // Returns one row per distinct ID_SNU among DS's payment rows (codes above 2000) for
            // the employee and datecalc, sorted by ID_SNU.
            DataRow[] rows = SelectDistinct("JOURNALCALCZP", DS.Tables["JOURNALCALCZP"], "ID_SNU", "DATEU = '" + datecalc.ToShortDateString() + "' and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (CODESNU>2000)").Select();
            return rows;
        }

        /// <summary>
        /// Sorts the filtered rows by FieldName and copies a value only when it differs from the
        /// previous one, so duplicates collapse only because sorting makes them adjacent. For
        /// example, 7, 3, 7, 3 sorts to 3, 3, 7, 7 and yields 3, 7. The result is a new table with
        /// that single column and the source column's type.
        /// </summary>
        public DataTable SelectDistinct(string TableName, DataTable SourceTable, string FieldName, string selectString)
        {
            DataTable dt = new DataTable(TableName);
            dt.Columns.Add(FieldName, SourceTable.Columns[FieldName].DataType);
            object LastValue = null;
            foreach (DataRow dr in SourceTable.Select(selectString, FieldName))
            {
                if ((LastValue == null) || (!(ColumnEqual(LastValue, dr[FieldName]))))
                {
                    LastValue = dr[FieldName];
                    dt.Rows.Add(new object[] { LastValue });
                }
            }
            return dt;
        }

        /// <summary>
        /// Two DBNull values count as equal, so only one null row is kept. Otherwise boxed Equals
        /// compares the values, which needs both to be the same type, as they are within one
        /// column.
        /// </summary>
        private bool ColumnEqual(object A, object B)
        {
            if (A == DBNull.Value && B == DBNull.Value) //  both are DBNull.Value
                return true;
            if (A == DBNull.Value || B == DBNull.Value) //  only one is DBNull.Value
                return false;
            return (A.Equals(B));  // value type standard comparison
        }


        /// <summary>
        /// возвращает первое число месяца переданной даты
        /// </summary>
        /// <param name="date">дату год будет идентичен месяцу и годц переданной даты</param>
        /// <returns></returns>
        public object getNormalizationDate(DateTime date)
        {
            DateTime localDateTime = default(DateTime);
            // Builds the text "1.<month>.<year>" and parses it with the current culture; with a
            // day-first format, day 15 of month 3 gives the first of month 3. The result is
            // returned boxed as object.
            localDateTime = DateTime.Parse(1.ToString() + "." + date.Month.ToString() + "." + date.Year.ToString());
            return localDateTime;

        }

        /// <summary>
        /// проверяет содержит ли переменная цифру
        /// </summary>
        /// <param name="str"></param>
        /// <returns>если не содержит то возвращает false</returns>
        public static bool isNumericString(string str)
        {
            // True when str occurs inside the digit, comma and period set; for the single
            // characters that isWorkDayInTabel passes, this means a digit, comma or period.
            bool localIsNumeric = "0123456789,.".Contains(str);
            return localIsNumeric;

        }

        /// <summary>
        /// проверяет является ли текст рабочим днем в табеле
        /// </summary>
        /// <param name="valueOfDayFromTabel"></param>
        /// <returns></returns>
        public static bool isWorkDayInTabel(string valueOfDayFromTabel)
        {
            bool localReturn = false;
            // Empty text is not a work day. Longer text counts only when every character is a
            // digit, comma or period, so "8" and "7,5" pass while "8x" does not.
            if (valueOfDayFromTabel.Length == 0)
            {
                localReturn = false;
            }
            else
            {
                if (valueOfDayFromTabel.Length > 1)
                {
                    bool locL = true;
                    foreach (char r in valueOfDayFromTabel) //проверка содержимого, верно если содержит только цифры
                    {
                        if (!isNumericString(r.ToString()))
                        {
                            locL = false;
                            break;
                        }
                    }
                    localReturn = locL;
                }
                else
                {
                    localReturn = isNumericString(valueOfDayFromTabel);
                }
            }
            return localReturn;
        }

        private DataRow getSnuForDescriptionForId(string id_snu)
        {
            DataRow[] rowsSnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + id_snu);
            // Expects a matching SNU row; with none, indexing the empty array throws
            // IndexOutOfRangeException.
            return rowsSnu[0];
        }


        private DataRow[] getSnuForDescription(string FieldName, string valueForFieldName)
        {
            // The value is always quoted, which suits text columns, and FieldName is used as
            // given.
            DataRow[] rowsSnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select(FieldName + "='" + valueForFieldName + "'");
            return rowsSnu;
        }


    }
};
