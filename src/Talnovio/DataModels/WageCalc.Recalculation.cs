/*
 * Works out one employee's pay items and stores them for the WageCalc class. calcZP runs the main
 * calculation. It clears the employee's journal, fills the shared JOURNALCALCZP table step by
 * step, closes the payment per funding source and then stores the table. The recalculation entry
 * points build a fresh DataSet for a chosen month and rerun the constant-based items into it. The
 * save path then compares the results with the stored JOURNALNAK rows and turns each difference
 * into an ONCECH correction. Every query is filtered by ID_SOTRUDNIKSTR, so that value must
 * already identify the employee before any method here runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;

using Talnovio.ManagerConnection;

namespace Talnovio.DataModels
{
    // --------------   калькуляция ---------------------

public partial class WageCalc
{

    /// <summary>
    /// Builds percentage-based items of group type 8 from the employee's constants whose fixed
    /// amount is zero. Each item's base is the JOURNALNAK rows of the items it depends on, dated
    /// some months back. typeNU 1 picks codes above 2000; any other value picks codes from 1 to
    /// 1999. Each non-zero result becomes one row in DS's JOURNALCALCZP.
    /// </summary>
    private void calcDependetSnuFromConstanchForSotrudnikFromTypeNU_PreviousMonth(DateTime datecalc, ref DataSet DS, byte typeNU, ref DataSet DSNak)
    {
        // The date is used as given, so in the per-day mode D1 maps to this date itself.
        DateTime curdatecalc = datecalc; // не нормализованная для рассчета индексации
        string daterStr = DATERSTR;

        string condWhereForTypeNU = "";// условие where для отбора зачислений или удержаний
        if (typeNU == 1)
        {
            condWhereForTypeNU = " and (CODESNU>2000)";
        }
        else
        {
            condWhereForTypeNU = " and ((CODESNU<2000) and (CODESNU>0))";
        }

        // SUMAVALUE within ±0.001 or null counts as "no fixed amount", so only percentage
        // constants pass. The date pair keeps constants that overlap the month starting at
        // curdatecalc. For example, with curdatecalc on the 1st, the end is the last day of that
        // month. A constant passes if it begins on or before that last day and ends on or after
        // the 1st. Results are sorted by CODESNU.
        DataRow[] drsCh = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"].Select("((SUMAVALUE<0.001 and SUMAVALUE>-0.001) or SUMAVALUE is null) and (CODESNU<>769) and ((BEGINDATE<='" + curdatecalc + "') or (BEGINDATE<='" + curdatecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))" + " " +
" and ((ENDDATE>='" + curdatecalc + "') or (ENDDATE>='" + curdatecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))" + " " +
" " +
" and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (NTYPEGROUPSNU=8) " + condWhereForTypeNU, "CODESNU");

        foreach (DataRow dr in drsCh)
        {

            // SNUDEPENDENCE lists which items this constant's item is computed from. A constant
            // with no dependency rows is skipped entirely.
            DataRow[] drsSnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNUDEPENDENCE"].Select("ID_SNU=" + dr["ID_SNU"].ToString(), "CODESNU");

            if (drsSnu.Length > 0)
            {
                StringBuilder condStr = new StringBuilder();
                int cntForSnu = 0;
                // createSelectForSnudep turns the dependency rows into a filter prefix and reports
                // how many parts it holds. With a count of zero, only the employee filter is used.
                createSelectForSnudep(drsSnu, out condStr, out cntForSnu);
                string cond2 = "";

                if (cntForSnu > 0)
                {
                    cond2 = condStr + " ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR;
                }
                else
                {
                    cond2 = " ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR;
                }
                // для предыдущего месяца
                int cntMonthAfter = 0, cntMonthAt = 0;
                // TryParse leaves 0 for empty or non-numeric text, so a missing ARITHMETICAFTER
                // means the base month is the calculation month itself.
                int.TryParse(dr["ARITHMETICAFTER"].ToString(), out cntMonthAfter);
                int.TryParse(dr["ARITHMETICAT"].ToString(), out cntMonthAt);

                // The shift goes backwards by whole months. With ARITHMETICAFTER 1 and curdatecalc
                // on the 1st of a month, dateU is the 1st of the previous month. Only journal rows
                // with exactly that DATEU are read.
                DateTime dateU = curdatecalc.AddMonths(cntMonthAfter * (-1));
                cond2 = cond2 + " and DATEU = '" + dateU.ToShortDateString() + "' ";
                DataRow[] drsNAK = DSNak.Tables["JOURNALNAK"].Select(cond2, "CODESNU");

                // The row is created detached and is added to the table only at the end, when its
                // amount is non-zero.
                DataRow drj = DS.Tables["JOURNALCALCZP"].NewRow();

                string punctualdate = getValueFromFieldForSnu("ID_SNU", dr["ID_SNU"].ToString(), "PUNCTUALDATE");

                // DateTime.Parse throws on an empty or non-date value, so every selected constant
                // needs both dates filled.
                DateTime beginDate = DateTime.Parse(dr["BEGINDATE"].ToString());
                DateTime endDate = DateTime.Parse(dr["ENDDATE"].ToString());
                // получим процент для расчета

                double procentValue = -1;
                // On a parse failure TryParse sets the value to 0, not -1. An unparsable
                // percentage therefore yields zero amounts, and the row is later dropped.
                double.TryParse(dr["PROCENTVALUE"].ToString(), out procentValue);

                double sum = 0;
                double sumCur = 0;
                int cntFromCon = 0;
                string idsourz = "";

                // получим источник ФИ сотрудника
                string idSourceFinSot = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_SOURCEFINANCE"].ToString();

                // получим источник ФИ констатнты
                string idSourceConst = dr["ID_SOURCE"].ToString();

                // получим источник ФИ начисления
                string idSourceNU = getValueFromFieldForSnu("ID_SNU", dr["ID_SNU"].ToString(), "ID_SOURCEFINANCE"); ;

                string idhoper = "";
                string hosopertemp = "";
                // код хоз. операции, который указан в начислении
                string idhosoperOrig = getValueFromFieldForSnu("ID_SNU", dr["ID_SNU"].ToString(), "ID_HOSOPERATION");
                string idhosoperConstanch = dr["ID_HOSOPERATION"].ToString();

                //возьмем ID_GRAP сотрудника
                string idGraphSotrudnik = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_GRAPH"].ToString();
                

                // "1" selects the per-day mode, which fills D1..D31. Any other value computes a
                // single monthly amount from the S column.
                if (punctualdate == "1")
                {
                    // Day i is curdatecalc plus i-1 days. A helper decides from beginDate and
                    // endDate whether that day is charged; days it rejects get 0.
                    for (int i = 1; i <= 31; i++)
                    {
                        sumCur = 0;
                        if (calculateThisDayFromVidNachWithPunctualdate(beginDate, endDate, curdatecalc.AddDays(i - 1)) == true)
                        {
                            foreach (DataRow dr3 in drsNAK)
                            {
                                double bsum = 0;
                                double.TryParse(dr3["D" + i.ToString()].ToString(), out bsum);
                                sumCur += bsum;
                                // The count is incremented once per journal row per charged day.
                                // It is used later as the divisor for spreading the rounding
                                // difference.
                                cntFromCon++;
                            }
                            // The day's base is taken with its sign flipped. For example, rows
                            // holding 500 and 300 at 10% give (800 × 10 / 100) × (-1) = -80 for
                            // that day.
                            sumCur = sumCur * procentValue / 100 * (-1);
                            drj["D" + i.ToString()] = sumCur;
                            sum += sumCur;
                        }
                        else
                        {
                            drj["D" + i.ToString()] = 0;
                        }
                    }
                }
                else
                {

                    // Normally one SNU row matches. If several match, sum is reset for each one
                    // and the last row's result is kept.
                    DataRow[] drssnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + dr["ID_SNU"].ToString());
                    foreach (DataRow drSnu in drssnu)
                    {
                        double sum2 = 0;
                        sum = 0;
                        string groutSnu = drSnu["GROUPSNU"].ToString();
                        // The full monthly amount is used only by calculation types 5 and 6, which
                        // take a percentage of it instead of the journal base.
                        double fullsumInmonth = getFullSumFromConstantch(condStr, curdatecalc);
                        foreach (DataRow dr3 in drsNAK)
                        {
                            sum = 0;
                            double.TryParse(dr3["S"].ToString(), out sum);
                            // Each journal amount is negated before summing, matching the sign
                            // used in the per-day mode. sum2 carries the total, because sum is
                            // reused as a per-row scratch value.
                            sum = sum * (-1);
                            sum2 += sum;
                        }
                        sum = sum2;
                        sum = sum * procentValue / 100;
                        // будем выбирать арифметически
                        int typeCalcNU = getTypeCalcNU(drSnu["DIVIDE"].ToString(), drSnu["MULTIPLY"].ToString());

                        // начислить по графику по ночным и праздничным часам
                        if ((typeCalcNU == 3) ||
                            (typeCalcNU == 5))
                        {
                            double workhours = 0;
                            double nighthours = 0;
                            double relationNight = 0;

                            string typegraph = "";
                            // An empty ID_GRAPH on the constant falls back to the employee's own
                            // schedule.
                            if (dr["ID_GRAPH"].ToString() == "")
                            {
                                typegraph = idGraphSotrudnik;
                            }
                            else
                            {
                                typegraph = dr["ID_GRAPH"].ToString();
                            }
          
                            // Planned work hours come from the schedule on dateU, the shifted base
                            // date. A missing or zero value becomes 1 so the ratio below never
                            // divides by zero.
                            DataRow[] drGraph = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select("(ID_TYPEGRAPH = " + typegraph + ") and (DATAGRAPH = '" + dateU.ToShortDateString() + "')");
                            if ((drGraph == null) || (drGraph.Length == 0))
                            {
                                workhours = 1;
                            }
                            else
                            {
                                double.TryParse(drGraph[0]["AMOUNTWORKHOURS"].ToString(), out workhours);
                                if (workhours == 0)
                                {
                                    workhours = 1;
                                }
                            }

                            // Night hours are read from the timesheet for the calculation date and
                            // the employee's own schedule, not from the constant's schedule. A
                            // missing timesheet row means 0 night hours and so a zero amount.
                            DataRow[] drTab = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (DATEGRAPH = '" + curdatecalc.ToShortDateString() + "') and (ID_GRAPH = " + idGraphSotrudnik + ")");
                            if ((drTab == null) || (drTab.Length == 0))
                            {
                                nighthours = 0;
                            }
                            else
                            {
                                double.TryParse(drTab[0]["NIGHTHOURS"].ToString(), out nighthours);
                            }
                            // For example, 8 night hours against 160 planned hours gives 0.05.
                            // Type 3 turns a base result of 2000 into 100, while type 5 applies
                            // 0.05 and the percentage to the full monthly amount.
                            relationNight = nighthours / workhours;

                            if (typeCalcNU == 3)
                            {
                                sum = sum * relationNight;
                            }
                            else
                                if (typeCalcNU == 5)
                                {
                                    sum = fullsumInmonth * relationNight * procentValue / 100;
                                }
                                else
                                {
                                    sum = 0;
                                }
                        }
                        else
                        {
                            if ((typeCalcNU == 4) || (typeCalcNU == 6))
                            {

                                // Mirrors the night-hours branch, with the timesheet's
                                // HOLIDAYHOURS in place of NIGHTHOURS.
                                double holidayhours = 0;
                                double workhours = 0;
                                double relationHoliday = 0;
                                string typegraph = "";
                                if (dr["ID_GRAPH"].ToString() == "")
                                {
                                    typegraph = idGraphSotrudnik;
                                }
                                else
                                {
                                    typegraph = dr["ID_GRAPH"].ToString();
                                }

                                DataRow[] drGraph = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select("(ID_TYPEGRAPH = " + typegraph + ") and (DATAGRAPH = '" + dateU.ToShortDateString() + "')");
                                if ((drGraph == null) || (drGraph.Length == 0))
                                {
                                    workhours = 1;
                                }
                                else
                                {
                                    double.TryParse(drGraph[0]["AMOUNTWORKHOURS"].ToString(), out workhours);
                                    if (workhours == 0)
                                    {
                                        workhours = 1;
                                    }
                                }

                                DataRow[] drTab = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (DATEGRAPH = '" + curdatecalc.ToShortDateString() + "') and (ID_GRAPH = " + idGraphSotrudnik + ")");
                                if ((drTab == null) || (drTab.Length == 0))
                                {
                                    holidayhours = 0;
                                }
                                else
                                {
                                    double.TryParse(drTab[0]["HOLIDAYHOURS"].ToString(), out holidayhours);
                                }
                                // For example, 16 holiday hours over 160 planned hours gives a
                                // ratio of 0.1.
                                relationHoliday = holidayhours / workhours;

                                if (typeCalcNU == 4)
                                {
                                    sum = sum * relationHoliday;
                                }
                                else
                                if (typeCalcNU == 6)
                                {
                                    sum = fullsumInmonth * relationHoliday * procentValue / 100;
                                }
                                else
                                {
                                    sum = 0;
                                }

                            }
                        }
                    }
                }                

                // The unrounded value is kept so the per-day mode can spread the rounding
                // difference over the day cells.
                double sumFull;
                sumFull = sum;
                sum = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh(sum, 2);

                if (punctualdate == "1")
                {
                    // The difference between the unrounded and rounded totals is divided by the
                    // day-row count. Each filled day cell is then reduced by that share, so the
                    // day cells come to the rounded total.
                    double copico = (sumFull - sum) / cntFromCon;

                    for (int i = 1; i <= 31; i++)
                    {
                        if (drj["D" + i.ToString()].ToString().Length != 0)
                        {
                            double dcopico = 0;


                            double.TryParse(drj["D" + i.ToString()].ToString(), out dcopico);
                            dcopico = dcopico - (copico);

                            drj["D" + i.ToString()] = dcopico;
                        }
                    }
                }                                

                // определяем источник финансирования из аналит. начисления
                if (idSourceConst.Length > 0)
                {
                    idsourz = idSourceConst;
                }
                else
                    if (idSourceNU.Length > 0)
                    {
                        idsourz = idSourceNU;
                    }
                    else
                        if (idSourceFinSot.Length > 0)
                        {
                            idsourz = idSourceFinSot;
                        }


                if (idsourz.Length > 0)
                {
                    drj["ID_SOURS"] = idsourz;
                }

                // получим хоз. операцию, согласно конфигурации, полученной из настроек соонв. типа хоз. операции. 
                // настройки получены при создании хоз. операции в разделе ФУ
                hosopertemp = dataSetForWageCalc.getFieldValueFromSourceForIdSource(idsourz, dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(dataSetForWageCalc.getGroupSnuFromIdGroupSnu(dr["ID_SNU"].ToString())));
                // определим, какие хоз. операции были заданы ранее и зададим корректную
                if (idhosoperConstanch.Length > 0)
                {
                    idhoper = idhosoperConstanch;
                }
                else
                    if (idhosoperOrig.Length > 0)
                    {
                        idhoper = idhosoperOrig;
                    }
                    else
                        if (hosopertemp.Length > 0)
                        {
                            idhoper = hosopertemp;
                        }
                        else
                        {
                            idhoper = "";
                        }

                if (idhoper.Length > 0)
                {
                    drj["ID_HOZOPER"] = idhoper;
                }

                drj["ID_REMITTEE"] = dr["ID_REMITTEE"];
                drj["DATER"] = daterStr;
                // DATEU is the calculation date, not the shifted base date, so the result is
                // booked in the month being calculated.
                drj["DATEU"] = curdatecalc.ToShortDateString();
                drj["ID_SOTRUDNIK"] = id_sotrudnik;
                drj["ID_SNU"] = dr["ID_SNU"];
                drj["S"] = sum;
                // The percentage is copied only when it is positive, so zero or failed values
                // leave the column empty.
                if (procentValue > 0)
                {
                    drj["PROCENTVALUE"] = dr["PROCENTVALUE"];
                }
                drj["PUNCTUAL"] = punctualdate;
                drj["AUTOREC"] = "R";
                drj["CODESNU"] = dr["CODESNU"];
                drj["USER_ID"] = "1";
                // MODEL_ID records the hash code of this WageCalc instance, which marks rows
                // produced by the same calculator object.
                drj["MODEL_ID"] = GetHashCode();

                // Zero-amount results are dropped, so constants whose base is empty produce no
                // journal rows.
                if (sum != 0)
                {
                    DS.Tables["JOURNALCALCZP"].Rows.Add(drj);
                }
            }
        }
    }



    /// <summary>
    /// Рассчитывает индексацию
    /// </summary>
    public void calcIndexsation(string id_sotrudnik, DateTime curDateCalcIndexation, ref List<JournalcaclZPNotAddJournal> journal)
    {
        
        // The stored journal is cleared first, so the two passes below start from an empty result
        // for the employee. Non-dependent items are collected before dependent ones, because the
        // dependent pass runs on what is already in the list.
        dataSetForWageCalc.clearJournalcalcForSotrudnikInDataBase(id_sotrudnik);// очистим журнал расчетов

        getNotDependetSnuFromConstanchForSotrudnikNotAddToJournal(curDateCalcIndexation, ref dataSetForWageCalc.dSWageCalc, ref journal);

        // Passes typeNU 1, so only items with codes above 2000 are computed in the dependent pass.
        calcDependetSnuFromConstanchForSotrudnikFromTypeNU(curDateCalcIndexation, 1,  ref journal);
    }

    /*----------------    р а с ч е т    З П    ----------------*/
    public void calcZP(string id_sotrudnik, int codeNuClosePay, int typePay)
    {
        // The employee row is read once, and both tax type codes are taken from it before the
        // journal is cleared.
        DataRow[] drsotr = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"].Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);



        string ntypepentaxSot = "";
        ntypepentaxSot = dataSetForWageCalc.getNTypePenTaxFromSotrudnikIfSotrudnikExists(ref drsotr);

        string ntypeesvtaxSot = "";
        ntypeesvtaxSot = dataSetForWageCalc.getNTypeEsvTaxFromSotrudnikIfSotrudnikExists(ref drsotr);


        // Both the stored rows and the in-memory table are emptied, so a rerun does not duplicate
        // earlier results.
        dataSetForWageCalc.clearJournalcalcForSotrudnikInDataBase(id_sotrudnik);// очистим журнал расчетов
        dataSetForWageCalc.clearTableInDataSetForWageCalc("JOURNALCALCZP");

        // The order is fixed: base items, dependent items, once-only items, dependent tax items,
        // then taxes and the alimony-based post-tax step. createClosePay then sums whatever these
        // steps left in JOURNALCALCZP.
        getNotDependetSnuFromConstanchForSotrudnik(DATERDT, ref dataSetForWageCalc.dSWageCalc, true);
        getDependetSnuFromConstanchForSotrudnik(DATERDT, ref dataSetForWageCalc.dSWageCalc, true);

        getSnuFromOncechForSotrudnik(); // однократные начисления

        getDependetSnuTaxFromConstanchForSotrudnik(DATERDT, ref dataSetForWageCalc.dSWageCalc, true);

        calcTax(drsotr, ntypepentaxSot, ntypeesvtaxSot);

        calcPostTaxFromAlimentitax(DATERDT, ref dataSetForWageCalc.dSWageCalc);//ALIMENTITAX

        int idnuforclosed = 0;
        // Any exception while closing the payment only shows a message. The balance step and the
        // store below still run.
        try
        {
            idnuforclosed = 0;
            // A result of 0 means the closing item's code was not found, and no closing rows are
            // made.
            idnuforclosed = getIdNu(codeNuClosePay);
            if (idnuforclosed > 0)
            {
                createClosePay(ref dataSetForWageCalc.dSWageCalc, codeNuClosePay.ToString(), idnuforclosed.ToString(), typePay);
            }
        }
        catch
        {
            MessageBox.Show("При формировании закрытия выплаты произошла ошибка!");
        }

        // The balance for the next month is computed before storing, so it is also saved to the
        // database.
        getSaldoNextMonthFromSotrudnikForSoursfin();


        //------------------записываем в таблицу данные--------------


        DataSet BDS;
        BDS = dataSetForWageCalc.getDataSetForWageCalc();
        // Writes the whole JOURNALCALCZP table from the shared data set to the database as the
        // last step.
        dataSetForWageCalc.storeTableToDB(ref BDS, "JOURNALCALCZP");
    }

    /// <summary>
    /// Looks up an item's ID by its code. It returns 0 when no item has that code or its ID is not
    /// numeric.
    /// </summary>
    public int getIdNu(int codeNu)
    {
        int id_nu = 0;
        DataRow dr = dataSetForWageCalc.getSnuForDescriptionFromCodesnu(codeNu.ToString());
        if (dr != null)
        {
            int.TryParse(dr["ID_SNU"].ToString(), out id_nu);
        }

        return id_nu;
    }

    /// <summary>
    /// For each funding source found in the calculated rows, subtracts the total of codes below
    /// 2000 from the total of codes above 2000. Codes equal to 2000 fall in neither group. A
    /// positive remainder becomes a closing row; a negative one only raises a warning.
    /// </summary>
    public void createClosePay(ref DataSet ds, string codeNuClosePay, string id_codeNuClosePay, int typePay)
    {
        //если вычисленная сумма (начислений - перечислений) > 0 - 
        //разносим ее по источникам финансирования
        //как в начислениях так и в перечислениях...

        DataRow[] drs = getSourcesFromCalced(ref ds);

        foreach (DataRow dr in drs)
        { 
            double sumUder = 0;
            double sumNach = 0;
            double sumItog = 0;

            string idsour = dr["ID_SOURS"].ToString();

            DataRow[] drscalcSotrudnik = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select(" ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + " and CODESNU > 2000 and ID_SOURS=" + idsour, "CODESNU");
            foreach (DataRow dr2 in drscalcSotrudnik)
            {
                double sum = 0;
                double.TryParse(dr2["S"].ToString(), out sum);
                sumUder += sum;
            }

            DataRow[] drscalcSotrudnik2 = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select(" ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + " and CODESNU < 2000 and ID_SOURS=" + idsour, "CODESNU");
            foreach (DataRow dr2 in drscalcSotrudnik2)
            {
                double sum = 0;
                double.TryParse(dr2["S"].ToString(), out sum);
                sumNach += sum;
            }
            // For example, 5000 above 2000 and 1200 below 2000 give a closing amount of 3800 for
            // that source.
            sumItog = sumUder - sumNach;


            sumItog = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh(sumItog, 2);

            if (sumItog > 0)
            {
                //определить hosoperation
                string hosoper;
                // The business operation depends on typePay and on this funding source.
                hosoper = getHosoperationForTypePay(idsour, typePay);

                try
                {
                    dataSetForWageCalc.AddRecordFromSumsnuToJournalcaczp(ID_SOTRUDNIKSTR, codeNuClosePay, id_codeNuClosePay, sumItog, DATERSTR, ref ds, idsour, hosoper, string.Empty);
                }
                catch
                {
                    MessageBox.Show("При добавлении записи в журнал расчетов по закрытии выплаты по ист. ф. возникла ошибка!");
                }
            }
            else
            {
                if (sumItog < 0)
                {
                    MessageBox.Show("Сумма выплаты отрицательная. Обратите внимание!");
                }
            }
        }
    }

    /// <summary>
    /// typePay 2 maps to operation type "112"; every other value, including 1, maps to "111". The
    /// type is then resolved to the operation set up for the funding source.
    /// </summary>
    private string getHosoperationForTypePay(string id_source, int typePay)
    {
        string hosoper = string.Empty;
        string typeHosoper = string.Empty;
        if (typePay == 1)
        {
            typeHosoper = "111";
        }
        else
        {
            if (typePay == 2)
            {
                typeHosoper = "112";
            }
            else
            {
                typeHosoper = "111";
            }
        }
        hosoper = dataSetForWageCalc.getFieldValueFromSourceForIdSource(id_source, dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(typeHosoper));
        return hosoper;
    }

    /// <summary>
    /// Расчет - основной
    /// </summary>
    /// <param name="datecalc">дата расчета</param>
    public List<string> recalzZPFromMonthForCurSotrudnik(DateTime datecalc, ref FbConnection selConnect)
    {
        // The recalculation works in a private DataSet, so the shared JOURNALCALCZP from calcZP is
        // left untouched until ONCECH is stored.
        DataSet DS = new DataSet();
        dataSetForWageCalc.addEmptyTableToDataSet("JOURNALCALCZP", ref DS);
        dataSetForWageCalc.addEmptyTableToDataSet("ONCECH", ref DS);
        dataSetForWageCalc.addEmptyTableToDataSet("JOURNALNAK", ref DS);

        recalcNotDepeDependetSnuFromConstanchForSotrudnik(datecalc, ref DS, true);

        recalcDependetSnuFromConstanchForSotrudnik(datecalc, ref DS, true);

        // The previous-month dependent items run only when datecalc is exactly one month before
        // dater. The comparison is exact, so any time-of-day difference skips them.
        if (datecalc == dater.AddMonths(-1))
        {
            getDependetSnuFromConstanchForSotrudnikPreviousMonth(datecalc, ref DS, ref selConnect);
        }

        // The minimum-wage adjustment runs after all constant-based items, so it sees the full
        // recalculated journal.
        recalcMinZPForSotrudnik(datecalc, ref DS);

        // The comparison writes its corrections into DS's ONCECH. The returned lines form a text
        // report of old and new amounts.
        List<string> listReturn = calcVarianceFromJournalsNakToCalc(datecalc, ref DS);
        // Stores only ONCECH and SOTRUDNIK; the recalculated JOURNALCALCZP rows themselves are not
        // saved.
        dataSetForWageCalc.storeTableToDB(ref DS, "ONCECH", "SOTRUDNIK");


        return listReturn;
    }


    /// <summary>
    /// Расчет - основной
    /// </summary>
    /// <param name="dateCalc">дата расчета</param>
    public List<JournalCalcZP> calcPerfectZP(DateTime dateCalc, ref FbConnection selConnect)
    {
        List<JournalCalcZP> listReturn=new List<JournalCalcZP>();

        DataSet DS = new DataSet();
        dataSetForWageCalc.addEmptyTableToDataSet("JOURNALCALCZP", ref DS);
        dataSetForWageCalc.addEmptyTableToDataSet("ONCECH", ref DS);
        dataSetForWageCalc.addEmptyTableToDataSet("JOURNALNAK", ref DS);

        recalcNotDepeDependetSnuFromConstanchForSotrudnik(dateCalc, ref DS, true);

        recalcDependetSnuFromConstanchForSotrudnik(dateCalc, ref DS, true);

        if (dateCalc == dater.AddMonths(-1))
        {
            getDependetSnuFromConstanchForSotrudnikPreviousMonth(dateCalc, ref DS, ref selConnect);
        }

        foreach (DataRow dr in DS.Tables["JOURNALCALCZP"].Select())
        {
            JournalCalcZP jZP=new JournalCalcZP();
            // TryParse failures leave the amount at 0 and each date at DateTime.MinValue.
            double.TryParse(dr["S"].ToString(), out jZP.sum);
            jZP.codeNU = dr["CODESNU"].ToString();
            DateTime.TryParse(dr["DATEU"].ToString(), out jZP.dateu);
            DateTime.TryParse(dr["DATER"].ToString(), out jZP.dater);

            listReturn.Add(jZP);
        }

        return listReturn;
    }

    /// <summary>
    /// For each item with a code above 2000 recalculated for datecalc, compares the stored journal
    /// with the new result. Any difference is added as an ONCECH correction. Stored items with
    /// codes above 2000 that were not recalculated at all are reversed in full.
    /// </summary>
    public List<string> calcVarianceFromJournalsNakToCalc(DateTime datecalc, ref DataSet DS)
    {
        List<string> listErr = new List<string>();
        List<string> idsnu = new List<string>();
        DataRow[] drs = getDistinctArraySnuFromJournalcalczp(datecalc, ref DS);
        //проверим сумму и дни - если расчет зп идет повторно стречок в журнале начислений была исправлена
        //     и в журснале расчетов - эти классификаторы заново расчитались; должны попасть в ОНЕ чек
        foreach (DataRow dr in drs)
        {
            idsnu.Add(dr["ID_SNU"].ToString());
            DataRow[] drn = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALNAK"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (ID_SNU = " + dr["ID_SNU"].ToString() + ") and (DATEU='" + datecalc.ToShortDateString() + "')", "CODESNU");
            DataRow drsnu = getSnuForDescriptionForId(dr["ID_SNU"].ToString());
            DataRow[] trg = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].Select("ID_TYPEGROUPSNU = " + drsnu["GROUPSNU"].ToString());

            if ((trg == null) || (trg.Length == 0))
            {
                // If any item's group is missing from TYPEGROUPSNU, the whole method returns null
                // and discards the report built so far.
                return null;
            }

            double summa = 0;
            int daysForSnu = 0;

            double hourForSnu = 0;

            foreach (DataRow qdr in drn)
            {

                double rowSum = 0;
                double.TryParse(qdr["S"].ToString(), out rowSum);

                summa = summa + rowSum;

                // Days and hours are summed only for group type "1". For other groups the
                // correction carries zero days and hours.
                if (trg[0]["NTYPEGROUPSNU"].ToString() == "1")
                {
                    int idays = 0;
                    double ihours = 0;
                    int.TryParse(qdr["WORKDAYS"].ToString(), out idays);

                    daysForSnu = daysForSnu + idays;

                    double.TryParse(qdr["WORKHOURS"].ToString(), out ihours);

                    hourForSnu = hourForSnu + ihours;


                }
            }

            DataRow[] drn2 = DS.Tables["JOURNALCALCZP"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (ID_SNU = " + dr["ID_SNU"].ToString() + ") and (DATEU='" + datecalc.ToShortDateString() + "')", "CODESNU");


            double summa2 = 0;

            int daysForSnu2 = 0;
            double hourForSnu2 = 0;
            string idCodesnu2 = "";

            foreach (DataRow qdr in drn2)
            {
                double rowSum2 = 0;
                double.TryParse(qdr["S"].ToString(), out rowSum2);

                summa2 = summa2 + rowSum2;

                if (trg[0]["NTYPEGROUPSNU"].ToString() == "1")
                {
                    int idays2 = 0;
                    double ihours2 = 0;
                    int.TryParse(qdr["WORKDAYS"].ToString(), out idays2);

                    daysForSnu2 = daysForSnu2 + idays2;

                    double.TryParse(qdr["WORKHOURS"].ToString(), out ihours2);

                    hourForSnu2 = hourForSnu2 + ihours2;
                }

                idCodesnu2 = qdr["CODESNU"].ToString();
            }

            // The difference is new minus old. For example, 120 stored and 150 recalculated give
            // +30, so only the change is added as a once-only correction.
            double vspr = summa2 - summa;
            double vhour = hourForSnu2 - hourForSnu;
            int vday = daysForSnu2 - daysForSnu;
            string str = "";

            // One tab-separated report line holds: code, old amount, new amount, difference. The
            // code is taken from the last recalculated row.
            str = idCodesnu2 + "\t\t" + Math.Round(summa, 2).ToString() + "\t\t" + Math.Round(summa2, 2).ToString() + "\t\t" + Math.Round(vspr, 2).ToString() + "\r";

            listErr.Add(str);

            // Differences within ±0.001 count as equal and create no correction.
            if (vspr > 0.001 || vspr < -0.001)
            {
                dataSetForWageCalc.AddRecordFromToOncech(ID_SOTRUDNIKSTR, dr["ID_SNU"].ToString(), drsnu["CODESNU"].ToString(),
                    vspr, vday, vhour,
                    trg[0]["NTYPEGROUPSNU"].ToString(),
                    datecalc.ToShortDateString(), 1, ref DS);
            }
        }

        // Starts as null; concatenating with null yields the text unchanged, so with no
        // recalculated items the filter has no exclusions.
        string cond = null;
        foreach (string s in idsnu)
        {
            // Adds one exclusion per recalculated item, so only stored items missing from the new
            // result are selected.
            cond = cond + " and (ID_SNU <> " + s + ") ";
        }
        string strcalc = "(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (DATEU='" + datecalc.ToShortDateString() + "') and (ID_SNU is not null) " + cond;

        DataRow[] drnew = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALNAK"].Select(strcalc, "CODESNU");

        foreach (DataRow drnn in drnew)
        {
            int code = 0;
            int.TryParse(drnn["CODESNU"].ToString(), out code);

            // Only codes above 2000 are reversed, and code 6810 is always kept as stored.
            if (code > 2000 && code != 6810)
            {

                string groupStr = "0";

                DataRow[] drssnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + drnn["ID_SNU"].ToString());
                // If several SNU rows match, the last one's group decides. If none match, the
                // group stays "0", which is not in the exclusion list, so the row is reversed.
                foreach (DataRow dsnu in drssnu)
                {
                    DataRow drsnu = dsnu;
                    string idgroup = drsnu["GROUPSNU"].ToString();

                    DataRow[] trg = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].Select("ID_TYPEGROUPSNU = " + idgroup.ToString());

                    if ((trg == null) || (trg.Length == 0))
                    {
                        groupStr = "0";
                    }
                    else
                    {
                        groupStr = trg[0]["NTYPEGROUPSNU"].ToString();
                    }

                }

                if (groupStr != "3" && groupStr != "13" && groupStr != "17" && groupStr != "20" && groupStr != "4" &&
                    groupStr != "71" &&
                    groupStr != "72" &&
                    groupStr != "73")
                {
                    double s = 0, workhours = 0;
                    int workdays = 0;

                    double.TryParse(drnn["S"].ToString(), out s);
                    double.TryParse(drnn["WORKHOURS"].ToString(), out workhours);
                    int.TryParse(drnn["WORKDAYS"].ToString(), out workdays);

                    // The stored amount, hours and days are all negated, so the correction cancels
                    // the old row. A stored 250 gives -250.
                    s = s * (-1);
                    workhours = workhours * (-1);
                    workdays = workdays * (-1);



                    string str = "";
                    // The report line shows the stored amount, 0 as the new amount, and the
                    // negated amount as the difference.
                    str = drnn["CODESNU"].ToString() + "\t\t" + Math.Round(s * (-1), 2).ToString() + "\t\t" + Math.Round(0d, 2).ToString() + "\t\t" + Math.Round(s, 2).ToString() + "\r";

                    listErr.Add(str);



                    dataSetForWageCalc.AddRecordFromToOncech(ID_SOTRUDNIKSTR,
                    drnn["ID_SNU"].ToString(),
                    drnn["CODESNU"].ToString(),
                    s,
                    workdays, workhours, "0",
                    datecalc.ToShortDateString(), 1, ref DS);
                }

            }
        }


        return listErr;
    }

public void recalcMinZPForSotrudnik(DateTime datecalc, ref DataSet DS)
    {
        CalcMinZP(datecalc, ref DS);
    }

public void recalcDependetSnuFromConstanchForSotrudnik(DateTime datecalc, ref DataSet DS, bool isCalcGroup8)
    {
        getDependetSnuFromConstanchForSotrudnik(datecalc, ref DS, isCalcGroup8);
    }

public void recalcNotDepeDependetSnuFromConstanchForSotrudnik(DateTime datecalc, ref DataSet DS, bool isCalcGroup8)
    {
        getNotDependetSnuFromConstanchForSotrudnik(datecalc, ref DS, isCalcGroup8);
    }

    public DataRow[] getDistinctArraySnuFromJournalcalczp(DateTime datecalc, ref DataSet DS)
    {
        string TableName = "JOURNALCALCZP";
        DataTable SourceTable = DS.Tables["JOURNALCALCZP"];
        string FieldName = "ID_SNU";


        // Returns each ID_SNU once, for the date and employee, limited to codes above 2000.
        return SelectDistinct(TableName, SourceTable, FieldName, "DATEU = '" + datecalc.ToShortDateString() + "' and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (CODESNU>2000)").Select();
    }

    /// <summary>
    /// просмотр таблицы и удаление дубликатов
    /// </summary>
    public DataTable SelectDistinct(string TableName, DataTable SourceTable, string FieldName, string selectString)
    {
        // Sorts the filtered rows by the field and keeps a value only when it differs from the
        // previous one. This relies on the sort to place equal values next to each other. For
        // example, 5, 5, 7 yields 5 and 7.
        DataTable dt = new DataTable(TableName);
        dt.Columns.Add(FieldName, SourceTable.Columns[FieldName].DataType);

        object LastValue = null;
        foreach (DataRow dr in SourceTable.Select(selectString, FieldName))
        {
            // The null test admits the first row. DBNull is a real object, so a leading DBNull
            // value is also kept and then compared like any other value.
            if (LastValue == null || !(ColumnEqual(LastValue, dr[FieldName])))
            {
                LastValue = dr[FieldName];
                dt.Rows.Add(new object[] { LastValue });
            }
        }

        return dt;
    }

    private bool ColumnEqual(object A, object B)
    {
        // Compares two values to see if they are equal. Also compares DBNULL.Value.
        // Note: If your DataTable contains object fields, then you must extend this
        // function to handle them in a meaningful way if you intend to group on them.

        if (A == DBNull.Value && B == DBNull.Value) //  both are DBNull.Value
            return true;
        if (A == DBNull.Value || B == DBNull.Value) //  only one is DBNull.Value
            return false;
        // Equals on boxed values also compares types, so an Int32 5 and an Int64 5 count as
        // different.
        return (A.Equals(B));  // value type standard comparison
    }

    
    /// <summary>
    /// Нормализует дату
    /// Когда производим расчет ЗП - дату нормализуем на 1-е число месяца расчета
    /// </summary>
    /// <param name="date"></param>
    /// <returns></returns>
    public Object getNormalizationDate(DateTime date)
    {
        DateTime curFirstDayInMonth = new DateTime();
        // Builds the text day 1, month and year, then parses it with the current culture. The 17th
        // of any month becomes the 1st of that month, with the time of day dropped. The result is
        // returned boxed as Object, so callers must cast it back to DateTime.
        curFirstDayInMonth = DateTime.Parse(1.ToString() + "." + date.Month.ToString() + "." + date.Year.ToString());

        return curFirstDayInMonth;
    }






    public static bool isNumericString(string str)
    {
        bool retOk;
        // For a single character, true only for a digit, comma or period. A longer string is true
        // only when it appears as a whole inside that list, such as "45".
        retOk = "0123456789,.".Contains(str);
        return retOk;
    }

    /// <summary>
    /// A timesheet day counts as worked when its text is not empty and every character is a digit,
    /// comma or period. For example, "8" and "7,5" count, while a letter code or an empty cell does
    /// not.
    /// </summary>
    public static bool isWorkDayInTabel(string valueOfDayFromTabel)
    {
        bool retOk = false;
        if (valueOfDayFromTabel.Length == 0)
        {
            retOk = false;
        }
        else
        {
            // Multi-character values are checked one character at a time, so each character must
            // pass on its own.
            if (valueOfDayFromTabel.Length > 1)
            {
                bool iRet = true;
                foreach (char chr in valueOfDayFromTabel)
                {
                    if (!isNumericString(chr.ToString()))
                    {
                        iRet = false;
                        break;
                    }
                }
                retOk = iRet;
            }
            else
            {
                retOk = isNumericString(valueOfDayFromTabel);
            }
        }

        return retOk;
    }
}

}
