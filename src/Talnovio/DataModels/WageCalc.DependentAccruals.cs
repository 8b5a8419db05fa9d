/*
 * Computes, for one employee and one month, dependent pay lines that are a percentage of other
 * lines, and appends them as new rows to the JOURNALCALCZP table of the caller's DataSet. The main
 * method takes the employee's standing CONSTANTCH rows that have no fixed amount and looks up in
 * SNUDEPENDENCE the SNU IDs each one depends on. It reads the matching base rows either from the
 * current JOURNALCALCZP or, when ARITHMETICAFTER is set, from JOURNALNAK for an earlier month.
 * Items with PUNCTUALDATE "1" are spread over the D1–D31 day columns. Other items take a
 * percentage of the monthly total and may then be scaled by night or holiday hours, or by a
 * multiplier over a divider, through the GRAPH and TABEL lookup helpers. Two thin wrappers choose
 * accruals or deductions, and a fallback chain picks each row's finance source and business
 * operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Talnovio.SystemFunctions;

namespace Talnovio.DataModels
{
    /// <summary>
    /// Модель: Калькуляция заработной платы
    /// </summary>
    public partial class WageCalc
    {
        /// <summary>
        /// метод подсчета связанных СНУ для заданного работника из постоянных начислений (по типу НУ)
        /// </summary>
        /// <param name="datecalc"></param>
        /// <param name="DS"></param>
        /// <param name="typeNU"></param>
        /// <param name="isCalcGroup8"></param>
        public void calcDependetSnuFromConstanchForSotrudnikFromTypeNU(DateTime datecalc, ref DataSet DS, 
                                                                        byte typeNU, Boolean isCalcGroup8)
        {
            
            // DATERSTR is read once and written unchanged into the DATER column of every row this
            // call creates.
            string datr = DATERSTR;
                String codesWhereForTypeNU = "";
                // typeNU 1 keeps codes above 2000. Any other value, including the 2 passed by the
                // deduction wrapper, keeps codes strictly between 0 and 2000, so codes 0 and 2000
                // themselves are never picked.
                if (typeNU == 1)
                {//начисления
                    codesWhereForTypeNU = " and (CODESNU>2000)";
                }
                else
                {//удержания
                    codesWhereForTypeNU = " and ((CODESNU<2000) and (CODESNU>0))";
                }
                // Picks the employee's standing rows whose period overlaps the month and that
                // carry no fixed amount (SUMAVALUE null or within ±0.001 of zero). With datecalc
                // on the first of a 30-day month, AddMonths(1).AddDays(-1) gives day 30. The
                // BEGINDATE test then means begin on or before day 30, and the ENDDATE test means
                // end on or after day 1. Code 769 and type groups 0 and 25 are left out.
                String selectConstantch = "((SUMAVALUE<0.001 and SUMAVALUE>-0.001) or SUMAVALUE is null) " +
                                "and (CODESNU<>769) " +
                                "and ((BEGINDATE<='" + datecalc + "') or (BEGINDATE<='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "')) " +
                                " and ((ENDDATE>='" + datecalc + "') or (ENDDATE>='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "')) " +
                                "  and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ")" +
                                " and (NTYPEGROUPSNU<>0) and (NTYPEGROUPSNU<>25) ";
                //codesWhereForTypeNU - срабатывает по-разному (типы = 1 - начисления. = 2- удержания)
                DataRow[] drsConstant = this.dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"].Select(selectConstantch + codesWhereForTypeNU, "CODESNU");
                // Rows are processed in CODESNU order, and each new row goes into the same DS
                // JOURNALCALCZP table that later iterations read. A dependent line created for a
                // lower code can therefore be part of the base of a later one.
                foreach (DataRow drConstant in drsConstant)
                {
                    // A constant row with no SNUDEPENDENCE entry produces nothing. The ID_SNUDEP
                    // values of the matches become the list of base SNU IDs.
                    DataRow[] drsSnudependence = this.dataSetForWageCalc.getDataSetForWageCalc().Tables["SNUDEPENDENCE"].Select("ID_SNU=" + drConstant["ID_SNU"].ToString(), "CODESNU");
                    if (drsSnudependence.Length > 0)
                    {
                        StringBuilder selectSnudep = new StringBuilder();
                        int countIteration = 0;
                        // selectSnudep ends in " and " so the employee filter can be appended
                        // directly; for example, IDs 5 and 9 give "ID_SNU in (5,9) and
                        // ID_SOTRUDNIK = 42".
                        createSelectForSnudep(drsSnudependence, out selectSnudep, out countIteration);
                        string selectJournalCalcZp = "";
                        if (countIteration > 0)
                        {
                            selectJournalCalcZp = selectSnudep + " ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR;
                        }
                        else
                        {
                            selectJournalCalcZp = " ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR;
                        }
                        // ARITHMETICAFTER shifts the base back by that many months. A missing or
                        // unparsable value parses to 0 and keeps the current month.
                        int arithmeticafter = 0;
                        int arithmeticat = 0;
                        int.TryParse(drConstant["ARITHMETICAFTER"].ToString(), out arithmeticafter);
                        int.TryParse(drConstant["ARITHMETICAT"].ToString(), out arithmeticat);
                        DataRow[] drsJournalcalczp;
                        if (arithmeticafter == 0)
                        {
                            // Unshifted case: the base is the current calculation journal,
                            // including rows already added earlier in this loop.
                            drsJournalcalczp = DS.Tables["JOURNALCALCZP"].Select(selectJournalCalcZp, "CODESNU");
                        }
                        else
                        {
                            // Shifted case: with ARITHMETICAFTER 1, the base is the JOURNALNAK
                            // rows whose DATEU equals datecalc moved back one month.
                            DateTime dateUpTo = datecalc.AddMonths(-arithmeticafter);
                            selectJournalCalcZp = selectJournalCalcZp + " and DATEU = '" + dateUpTo.ToShortDateString() + "' ";
                            drsJournalcalczp = DS.Tables["JOURNALNAK"].Select(selectJournalCalcZp, "CODESNU");
                        }

                        /*РАЗОВЫЕ НУ*/
                        DataRow newRow = DS.Tables["JOURNALCALCZP"].NewRow();
                        // The new row is created here but only added at the end, when its rounded
                        // sum is non-zero. The SNU's PUNCTUALDATE chooses the branch: "1" spreads
                        // the amount over day columns, and any other value computes one monthly
                        // sum.
                        string punctualDate = this.getValueFromFieldForSnu("ID_SNU", drConstant["ID_SNU"].ToString(), "PUNCTUALDATE");
                        // Both period dates must be present and parsable, because DateTime.Parse
                        // throws a FormatException otherwise.
                        DateTime beginDateVidNach = DateTime.Parse(drConstant["BEGINDATE"].ToString());
                        DateTime endDateVidNach = DateTime.Parse(drConstant["ENDDATE"].ToString());
                        // The -1 start value never survives, because TryParse writes 0 on failure.
                        // A missing percent therefore yields a zero sum and no row.
                        double procentValue = -1;
                        double.TryParse(drConstant["PROCENTVALUE"].ToString(), out procentValue);
                        double partSumDay = 0.0;
                        double sum = 0.0;
                        // countWorkDays is raised once per base row per in-period day; for
                        // example, two base rows over 20 days give 40. It later divides the
                        // rounding difference.
                        int countWorkDays = 0;
                        String id_sours = "";
                        // The three candidate finance sources (constant row, SNU, employee) and
                        // the candidate business operations are gathered here and resolved after
                        // the sum is known.
                        String id_sours_sotr = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_SOURCEFINANCE"].ToString();
                        String id_sours_constach = drConstant["ID_SOURCE"].ToString();
                        String source_constanch = drConstant["NAMESOURCE"].ToString();
                        String dep_sours = this.getValueFromFieldForSnu("ID_SNU", drConstant["ID_SNU"].ToString(), "ID_SOURCEFINANCE");
                        String dep_source = this.getValueFromFieldForSnu("ID_SNU", drConstant["ID_SNU"].ToString(), "NAMESOURCE");
                        String id_hosoperation = "";
                        String dep_id_hosoperation = this.getValueFromFieldForSnu("ID_SNU", drConstant["ID_SNU"].ToString(), "ID_HOSOPERATION");
                        String dep_hosoperation = this.getValueFromFieldForSnu("ID_SNU", drConstant["ID_SNU"].ToString(), "NAMEHOSOPERATIONS");
                        String id_hosoperation_constach = drConstant["ID_HOSOPERATION"].ToString();
                        String hosoperation_constach = drConstant["NAMEHOSPERATION"].ToString();
                        // id_typegraph starts as the employee's graph and is replaced by the
                        // constant row's graph when one is set. id_defgraph keeps the employee's
                        // graph as the fallback for the lookups below.
                        String id_typegraph = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_GRAPH"].ToString();
                        String id_defgraph = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_GRAPH"].ToString();
                        String id_graph_constatnch = drConstant["ID_GRAPH"].ToString();
                        if (!String.IsNullOrEmpty(id_graph_constatnch))
                        {
                            id_typegraph = id_graph_constatnch;
                        }
                        if (punctualDate == "1")
                        {//если сумма разова - только разделим на кол-во рабочих дней в заданном месяце
                            // Day j is taken as datecalc plus j-1 days, so datecalc is expected to
                            // be the month's first day. In a 30-day month, j = 31 lands on the
                            // next month's first day and is tested against the period like any
                            // other day.
                            for (int j = 1; j <= 31; j++)
                            {
                                partSumDay = 0.0;
                                // Days outside the period get an explicit 0. For example, base
                                // rows with 1000 and 500 in D3 at a 10 percent rate give 1500 * 10
                                // / 100 = 150 in D3.
                                if (calculateThisDayFromVidNachWithPunctualdate(beginDateVidNach, endDateVidNach, datecalc.AddDays(j - 1)))
                                {
                                    foreach (DataRow relationRow in drsJournalcalczp)
                                    {
                                        double d = 0.0;
                                        double.TryParse(relationRow["D" + j.ToString()].ToString(), out d);
                                        partSumDay = partSumDay + d;
                                        countWorkDays += 1;
                                    }
                                    partSumDay = partSumDay * procentValue / 100;
                                    newRow["D" + j.ToString()] = partSumDay;
                                    // sum collects the unrounded day values; its rounding
                                    // difference is pushed back into the day cells after the loop.
                                    sum = sum + partSumDay;
                                }
                                else
                                {
                                    newRow["D" + j.ToString()] = 0;
                                }
                            }
                        }
                        else
                        {
                            // For a regular item, the base is the total S of all base rows, taken
                            // at the percentage. If several SNU rows match, sum is reset for each
                            // row and the last one wins.
                            DataRow[] drsSnu = this.dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + drConstant["ID_SNU"].ToString());
                            foreach (DataRow rowsnu in drsSnu)
                            {
                                double summ = 0.0;
                                sum = 0.0;
                                string groupSnu = rowsnu["GROUPSNU"].ToString();
                                // fullsum is the percentage-weighted total of the employee's
                                // standing amounts for the same dependent SNU list. Only types 5
                                // and 6 use it.
                                double fullsum = this.getFullSumFromConstantch(selectSnudep, datecalc);
                                //учтено только для зависимых сну                    
                                foreach (DataRow relationRow in drsJournalcalczp)
                                {
                                    sum = 0.0;
                                    double.TryParse(relationRow["S"].ToString(), out sum);
                                    summ += sum;
                                }
                                // For example, base S values of 20000 and 5000 at 10 percent give
                                // 25000 * 10 / 100 = 2500.
                                sum = summ;
                                sum = sum * procentValue / 100;
                                // getTypeCalcNU turns the DIVIDE/MULTIPLY pair into a type: 3 and
                                // 5 use night hours and 4 and 6 use holiday hours. Any other type
                                // goes to the multiplier branch or leaves the percentage sum
                                // unchanged.
                                int calcType = this.getTypeCalcNU(rowsnu["DIVIDE"].ToString(), rowsnu["MULTIPLY"].ToString());
                                if (calcType == 3 || calcType == 5)
                                {
                                    double graphnight = 0.0, graphworkhours = 0.0, koef = 0.0;
                                    DateTime dateCalc = datecalc;
                                    // The graph month follows the ARITHMETICAFTER shift, so
                                    // planned hours come from the month the base was taken from.
                                    if (arithmeticafter != 0)
                                    {
                                        dateCalc = datecalc.AddMonths(-arithmeticafter);
                                    }
                                    // getGrapthForCalc may rewrite id_typegraph to the graph it
                                    // actually queried. The timesheet lookup and later iterations
                                    // then see that value.
                                    DataRow[] graph = this.getGrapthForCalc(ref id_typegraph, id_defgraph, ref id_graph_constatnch, dateCalc);
                                    // A missing graph row or zero planned hours becomes 1.0, so
                                    // the ratio below never divides by zero.
                                    if (graph == null || graph.Length == 0)
                                    {
                                        graphworkhours = 1.0;
                                    }
                                    else
                                    {
                                        double.TryParse(graph[0]["AMOUNTWORKHOURS"].ToString(), out graphworkhours);
                                        if (graphworkhours == 0)
                                        {
                                            graphworkhours = 1.0;
                                        }
                                    }
                                    // The timesheet is looked up for datecalc itself, not the
                                    // shifted month. If no row is found, there are no night hours
                                    // and the factor is zero.
                                    DataRow[] tabel = this.getTabelForCalc(datecalc, ref id_typegraph, id_defgraph, ref id_graph_constatnch);
                                    if (tabel == null || tabel.Length == 0)
                                    {
                                        graphnight = 0.0; ;
                                    }
                                    else
                                    {
                                        double.TryParse(tabel[0]["NIGHTHOURS"].ToString(), out graphnight);
                                    }
                                    // For example, 40 night hours against 160 planned hours give
                                    // 0.25. Type 3 turns 2500 into 625, while type 5 applies 0.25
                                    // and the percent to fullsum instead of the base.
                                    koef = graphnight / graphworkhours;
                                    if (calcType == 3)
                                    {
                                        sum = sum * koef;
                                    }
                                    else if (calcType == 5)
                                    {
                                        sum = fullsum * koef * procentValue / 100;
                                    }
                                    else
                                    {
                                        sum = 0;
                                    }
                                }
                                else if (calcType == 4 || calcType == 6)
                                {
                                    // Same steps as the night-hours branch, with HOLIDAYHOURS from
                                    // the timesheet in place of NIGHTHOURS.
                                    double graphholythours = 0.0, graphworkhours = 0.0, koef = 0.0;
                                    DateTime dateCalc = datecalc;
                                    if (arithmeticafter != 0)
                                    {
                                        dateCalc = datecalc.AddMonths(-arithmeticafter);
                                    }
                                    DataRow[] graph = this.getGrapthForCalc(ref id_typegraph, id_defgraph, ref id_graph_constatnch, dateCalc);
                                    if (graph == null || graph.Length == 0)
                                    {
                                        graphworkhours = 1.0;
                                    }
                                    else
                                    {
                                        double.TryParse(graph[0]["AMOUNTWORKHOURS"].ToString(), out graphworkhours);
                                        if (graphworkhours == 0)
                                        {
                                            graphworkhours = 1.0;
                                        }
                                    }
                                    DataRow[] tabel = this.getTabelForCalc(datecalc, ref id_typegraph, id_defgraph, ref id_graph_constatnch);
                                    if (tabel == null || tabel.Length == 0)
                                    {
                                        graphholythours = 0.0; ;
                                    }
                                    else
                                    {
                                        double.TryParse(tabel[0]["HOLIDAYHOURS"].ToString(), out graphholythours);
                                    }
                                    // For example, 16 holiday hours over 160 planned hours give
                                    // 0.1. Type 4 turns 2500 into 250, and type 6 uses fullsum *
                                    // 0.1 * percent / 100.
                                    koef = graphholythours / graphworkhours;
                                    if (calcType == 4)
                                    {
                                        sum = sum * koef;
                                    }
                                    else if (calcType == 6)
                                    {
                                        sum = fullsum * koef * procentValue / 100;
                                    }
                                    else
                                    {
                                        sum = 0;
                                    }
                                }
                                else if (rowsnu["MULTIPLY"].ToString() != "0")
                                {
                                    // This branch runs for any MULTIPLY text other than "0",
                                    // including an empty one, which maps to no known code and
                                    // gives multiplier 0. When MULTIPLY is exactly "0", the
                                    // percentage sum is kept as is.
                                    DateTime dateCalc = datecalc;
                                    if (arithmeticafter != 0)
                                    {
                                        dateCalc = datecalc.AddMonths(-arithmeticafter);
                                    }
                                    // getDivider never returns 0, since missing or zero values
                                    // fall back to 1. getMultiplier falls back to 0, which zeroes
                                    // the sum. Both use the shifted dateCalc, the month of the base.
                                    double divider = this.getDivider(rowsnu["DIVIDE"].ToString(), this.ID_SOTRUDNIKSTR, id_typegraph, id_defgraph, dateCalc);
                                    double multiplier = this.getMultiplier(rowsnu["MULTIPLY"].ToString(), this.ID_SOTRUDNIKSTR, id_typegraph, id_defgraph, dateCalc);
                                    // For example, 2500 with 15 worked days as multiplier and 20
                                    // planned days as divider gives 2500 * 15 / 20 = 1875.
                                    sum = sum * multiplier / divider;
                                }

                            }
                        }
                        // tempsum keeps the unrounded value so the rounding difference can be
                        // measured after rounding to two places.
                        double tempsum = sum;
                        sum = MyFormatFunctions.roundForBuh(sum, 2);
                        //И если сумма разова - иначе доплаты добавятся к заработку
                        //копейки из-за округления тоже добавятся, но их меньше и делить двоично...
                        if (punctualDate == "1")
                        {//если сумма разова добавим копейки
                            //копейки из-за округления тоже добавятся, но их меньше и делить двоично...
                            double partOfSumDelta = (tempsum - sum) / countWorkDays;
                            // The rounding difference is divided by countWorkDays and subtracted
                            // from each filled day cell, so the day cells track the rounded S. For
                            // example, if tempsum is 100.004 and rounding gives 100.00 with
                            // countWorkDays 4, then 0.001 is taken off each cell.
                            for (int k = 1; k <= 31; k++)
                            {
                                if (newRow["D" + k.ToString()].ToString().Length != 0)
                                {
                                    double saaa = 0.0;
                                    double.TryParse(newRow["D" + k.ToString()].ToString(), out saaa);
                                    saaa = saaa - partOfSumDelta;
                                    newRow["D" + k.ToString()] = saaa;
                                }
                            }
                        }
                        // Finance source priority is the constant row when both its ID and name
                        // are filled, then the SNU's own source when both are filled, then the
                        // employee's. If none applies, ID_SOURS stays unset.
                        if (!String.IsNullOrEmpty(id_sours_constach) && !String.IsNullOrEmpty(source_constanch))
                        {
                            id_sours = id_sours_constach;
                        }
                        else if (!String.IsNullOrEmpty(dep_sours) && !String.IsNullOrEmpty(dep_source))
                        {
                            id_sours = dep_sours;
                        }
                        else if (id_sours_sotr.Length > 0)
                        {
                            id_sours = id_sours_sotr;
                        }
                        if (id_sours.Length > 0)
                        {
                            newRow["ID_SOURS"] = id_sours;
                        }
                        // The SNU's GROUPSNU is mapped through TYPEGROUPSNU to NTYPEGROUPSNU. A
                        // missing SNU row gives group 0, and a missing mapping gives "0".
                        DataRow[] drsSnuForTypeGroupSnu = this.dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + drConstant["ID_SNU"].ToString());
                        int typeGroupSnu = 0;
                        if (drsSnuForTypeGroupSnu.Length > 0)
                        {
                            int.TryParse(drsSnuForTypeGroupSnu[0]["GROUPSNU"].ToString(), out typeGroupSnu);
                        }
                        DataRow[] drTypeGroupsnu = this.dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].Select("ID_TYPEGROUPSNU = " + typeGroupSnu.ToString());
                        String ntypegroupsnu = "0";
                        if (drTypeGroupsnu == null || drTypeGroupsnu.Length == 0)
                        {
                            ntypegroupsnu = "0";
                        }
                        else
                        {
                            ntypegroupsnu = drTypeGroupsnu[0]["NTYPEGROUPSNU"].ToString();
                        }
                        // The default business operation is read from the chosen finance source
                        // for the operation type that the group maps to. It is computed even when
                        // the constant row or the SNU supplies an operation.
                        string operationHos = this.dataSetForWageCalc.getFieldValueFromSourceForIdSource(
                                                    id_sours, 
                                                    this.dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(ntypegroupsnu));

                        // Business operation priority mirrors the source chain: constant row, then
                        // SNU, then the source-derived default. An empty result leaves ID_HOZOPER
                        // unset.
                        if (!String.IsNullOrEmpty(id_hosoperation_constach) && !String.IsNullOrEmpty(hosoperation_constach))
                        {
                            id_hosoperation = id_hosoperation_constach;
                        }
                        else if (!String.IsNullOrEmpty(dep_id_hosoperation) && !String.IsNullOrEmpty(dep_hosoperation))
                        {
                            id_hosoperation = dep_id_hosoperation;
                        }
                        else if (operationHos.Length > 0)
                        {
                            id_hosoperation = operationHos;
                        }
                        else
                        {
                            id_hosoperation = "";
                        }
                        if (id_hosoperation.Length > 0)
                        {
                            newRow["ID_HOZOPER"] = id_hosoperation;
                        }
                        newRow["ID_REMITTEE"]   = drConstant["ID_REMITTEE"];
                        newRow["DATER"]         = datr;
                        // DATEU records the calculation month even when the base came from an
                        // earlier month.
                        newRow["DATEU"]         = (datecalc).ToShortDateString();
                        newRow["ID_SOTRUDNIK"]  = this.id_sotrudnik;
                        newRow["ID_SNU"]        = drConstant["ID_SNU"];
                        newRow["S"]             = sum;
                        // PROCENTVALUE is copied only for a positive percent, so zero and negative
                        // rates leave the column empty.
                        if (procentValue > 0)
                        {
                            newRow["PROCENTVALUE"] = drConstant["PROCENTVALUE"];
                        }
                        newRow["PUNCTUAL"] = punctualDate;
                        // AUTOREC "R" and USER_ID "1" are fixed values, and MODEL_ID ties the row
                        // to this object's hash code.
                        newRow["AUTOREC"] = "R";
                        newRow["CODESNU"] = drConstant["CODESNU"];
                        newRow["USER_ID"] = "1";
                        newRow["MODEL_ID"] = this.GetHashCode();

                        // Rows whose rounded sum is exactly zero are dropped. A missing percent, a
                        // zero factor or a zero multiplier therefore produces no journal line.
                        if (sum != 0)
                        {
                            DS.Tables["JOURNALCALCZP"].Rows.Add(newRow);
                        }
                    }
                }
        }
        /// <summary>
        /// Returns GRAPH rows of one graph for one date. The constant row's graph is tried first,
        /// then the employee's graph, and id_typegraph is set through ref to the ID last queried.
        /// For example, with constant graph 7 having no row for the date and employee graph 3,
        /// id_typegraph ends as 3 and graph 3's rows are returned.
        /// </summary>
        private DataRow[]getGrapthForCalc(ref string id_typegraph, string id_graph_sotr, ref string id_graph_constatnch, DateTime dateJournal)
        {
            DataRow[] drsGrapt = null;
            if (!String.IsNullOrEmpty(id_graph_constatnch))
            {
                id_typegraph = id_graph_constatnch;
                drsGrapt = this.dataSetForWageCalc.getDataSetForWageCalc().
                                Tables["GRAPH"].Select("(ID_TYPEGRAPH = " + id_typegraph + ") and (DATAGRAPH = '" + dateJournal.ToShortDateString() + "')");
                // Only an empty result triggers the fallback, so a constant graph that has a row
                // for the date is never replaced.
                if (drsGrapt == null || drsGrapt.Length == 0)
                {
                    if (!String.IsNullOrEmpty(id_graph_sotr))
                    {
                        id_typegraph = id_graph_sotr;
                    }
                    drsGrapt = this.dataSetForWageCalc.getDataSetForWageCalc().
                                   Tables["GRAPH"].Select("(ID_TYPEGRAPH = " + id_typegraph + ") and (DATAGRAPH = '" + dateJournal.ToShortDateString() + "')");
                }
            }
            else
            {
                // Without a constant graph, the employee's graph is used. If that is empty too,
                // id_typegraph keeps the value it came in with.
                if (!String.IsNullOrEmpty(id_graph_sotr))
                {
                    id_typegraph = id_graph_sotr;
                }
                drsGrapt = this.dataSetForWageCalc.getDataSetForWageCalc().
                               Tables["GRAPH"].Select("(ID_TYPEGRAPH = " + id_typegraph + ") and (DATAGRAPH = '" + dateJournal.ToShortDateString() + "')");

            }
            return drsGrapt;
        }
        /// <summary>
        /// Uses the same fallback order as getGrapthForCalc, but over this employee's TABEL rows
        /// matching DATEGRAPH and ID_GRAPH. It also rewrites id_typegraph through ref.
        /// </summary>
        private DataRow[] getTabelForCalc(DateTime datecalc, ref string id_typegraph, string id_graph_sotr, ref string id_graph_constatnch)
        {
            DataRow[] drsTabel = null;
            if (!String.IsNullOrEmpty(id_graph_constatnch))
            {
                id_typegraph = id_graph_constatnch;
                drsTabel = this.dataSetForWageCalc.getDataSetForWageCalc().
                               Tables["TABEL"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (DATEGRAPH = '" + datecalc.ToShortDateString() + "') and (ID_GRAPH = " + id_typegraph + ")");
                if (drsTabel == null || drsTabel.Length == 0)
                {
                    if (!String.IsNullOrEmpty(id_graph_sotr))
                    {
                        id_typegraph = id_graph_sotr;
                    }
                    drsTabel = this.dataSetForWageCalc.getDataSetForWageCalc().
                              Tables["TABEL"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (DATEGRAPH = '" + datecalc.ToShortDateString() + "') and (ID_GRAPH = " + id_typegraph + ")");
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(id_graph_sotr))
                {
                    id_typegraph = id_graph_sotr;
                }
                drsTabel = this.dataSetForWageCalc.getDataSetForWageCalc().
                              Tables["TABEL"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (DATEGRAPH = '" + datecalc.ToShortDateString() + "') and (ID_GRAPH = " + id_typegraph + ")");

            }
            return drsTabel;
        }
        /// <summary>
        /// Maps a MULTIPLY code to a count for the month. Most codes read a timesheet column, code
        /// 10 reads calendar days from the graph, and 7, unknown or unparsable codes give 0. The
        /// codes differ from getDivider's: code 1 here is worked hours from the timesheet, while in
        /// getDivider it is planned hours from the graph.
        /// </summary>
        private double getMultiplier(string typeD, string idSotr, string idGraph, string idDefGraph, DateTime dateGraph)
        {
            double res = 0.0;
            int typeD_ind = 0;
            int.TryParse(typeD, out typeD_ind);
            switch (typeD_ind)
            {
                case 1:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKHOURS", 0.0);
                    break;
                case 2:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKDAYS", 0.0);
                    break;
                case 3:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "NIGHTHOURS", 0.0);
                    break;
                case 4:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "HOLIDAYHOURS", 0.0);
                    break;
                case 7:
                    res = 0.0;
                    break;
                case 8:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKMIXHOURS", 0.0);
                    break;
                case 9:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKMIXDAYS", 0.0);
                    break;
                case 10:
                    // Code 10 reads the graph by idGraph only, with no retry on the default graph.
                    res = this.getCountValuesFromGraph(idSotr, idGraph, dateGraph, "AMOUNTCALENDARDAYS", 0.0);
                    break;
                case 11:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKOVERTIMEHOURS", 0.0);
                    break;
                case 12:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "DUTYHOURS", 0.0);
                    break;
                case 13:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKVACATIONHOURS", 0.0);
                    break;
                default:
                    res = 0.0;
                    break;
            }
            return res;

        }
        /// <summary>
        /// Maps a DIVIDE code to a denominator. Codes 1, 2 and 5 read planned hours, days and
        /// calendar days from the graph, and codes 3, 4, 6, 7 and 8 read the timesheet. A failed
        /// TryParse overwrites the start value 1 of typeD_ind with 0, which falls to the default of
        /// 1.0.
        /// </summary>
        private double getDivider(string typeD, string idSotr, string idGraph, string idDefGraph, DateTime dateGraph)
        {
            double res = 1.0;
            int typeD_ind = 1;
            int.TryParse(typeD, out typeD_ind);
            switch (typeD_ind)
            {
                case 1:
                    res = this.getCountValuesFromGraph(idSotr, idGraph, dateGraph, "AMOUNTWORKHOURS", 1.0);
                    break;
                case 2:
                    res = this.getCountValuesFromGraph(idSotr, idGraph, dateGraph, "AMOUNTWORKDAYS", 1.0);
                    break;
                case 3:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKHOURS", 1.0);
                    break;
                case 4:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKDAYS", 1.0);
                    break;
                case 5:
                    res = this.getCountValuesFromGraph(idSotr, idGraph, dateGraph, "AMOUNTCALENDARDAYS", 1.0);
                    break;
                case 6:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKMIXHOURS", 1.0);
                    break;
                case 7:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKMIXDAYS", 1.0);
                    break;
                case 8:
                    res = this.getCountValuesFromTabel(idSotr, idGraph, idDefGraph, dateGraph, "WORKVACATIONHOURS", 1.0);
                    break;
                default:
                    res = 1.0;
                    break;
            }
            return res;


        }
        /// <summary>
        /// Reads one numeric column from the first GRAPH row for the graph and date. A missing row,
        /// a zero or an unparsable value all give defaultValue, so callers pass 1.0 to keep a
        /// denominator non-zero or 0.0 to zero a product.
        /// </summary>
        private double getCountValuesFromGraph(string idSotr, string idGraph, DateTime dateGraph, string valueFromField, double defaultValue)
        {
            double res = defaultValue;
            DataRow[] drsGrapf = this.dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].
                                        Select("(ID_TYPEGRAPH = " + idGraph + ") and (DATAGRAPH = '" + dateGraph.ToShortDateString() + "')");
            if (drsGrapf == null || drsGrapf.Length == 0)
            {
                res = defaultValue;
            }
            else
            {
                // TryParse writes 0 on failure, and the zero check then replaces it with the
                // default.
                double.TryParse(drsGrapf[0][valueFromField].ToString(), out res);
                if (res == 0)
                {
                    res = defaultValue;
                }
            }
            return res;
        }
        /// <summary>
        /// Looks up the employee's timesheet by graph and date. It tries the given graph first,
        /// then the default graph, and falls back to defaultValue for a missing row or a zero
        /// value.
        /// </summary>
        private double getCountValuesFromTabel(string idSotr, string idGraph, string idDefGraph, DateTime dateTabel, string valueFromField, double defaultValue)
        {
            double res = defaultValue;
            DataRow[] drsTabel = this.dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].
                                       Select("(ID_SOTRUDNIK = " + idSotr + ") and (ID_GRAPH = " + idGraph + ") and (DATEGRAPH = '" + dateTabel.ToShortDateString() + "')");
            // The default graph is tried only when the given graph has no row. A row on the given
            // graph that holds 0 is not retried with the default graph and simply yields
            // defaultValue.
            if (drsTabel == null || drsTabel.Length == 0)
            {
                drsTabel = this.dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].
                                       Select("(ID_SOTRUDNIK = " + idSotr + ") and (ID_GRAPH = " + idDefGraph + ") and (DATEGRAPH = '" + dateTabel.ToShortDateString() + "')");
                if (drsTabel == null || drsTabel.Length == 0)
                {
                    res = defaultValue;
                }
                else
                {
                    double.TryParse(drsTabel[0][valueFromField].ToString(), out res);
                    if (res == 0)
                    {
                        res = defaultValue;
                    }
                }
            }
            else
            {
                double.TryParse(drsTabel[0][valueFromField].ToString(), out res);
                if (res == 0)
                {
                    res = defaultValue;
                }
            }
            return res;
        }
        private List<string> getListSoursFinFromConstanth(DateTime datecalc, string ID_SOTRUDNIKSTR) {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Sums the employee's standing amounts for the dependent SNUs whose period overlaps the
        /// month, each taken at its own percent, with a 0 or missing percent meaning 100.
        /// selectSnudep must end in " and ", as createSelectForSnudep builds it with at least one
        /// ID. For example, 10000 with no percent and 4000 at 50 give 10000 + 2000 = 12000.
        /// </summary>
        private double getFullSumFromConstantch(StringBuilder selectSnudep, DateTime datecalc) {
            string command = selectSnudep.ToString() +
                            " ((BEGINDATE<='" + datecalc + "') or (BEGINDATE<='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "')) " +
                            " and ((ENDDATE>='" + datecalc + "') or (ENDDATE>='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "')) " +
                            "  and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") ";
            DataRow[] drsConstant = this.dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"].Select(command, "CODESNU");
            double sum = 0;
            foreach (DataRow rCur in drsConstant){
                double sum_cur = 0;
                double proc_cur = 0;
                double.TryParse(rCur["SUMAVALUE"].ToString(), out sum_cur);
                double.TryParse(rCur["PROCENTVALUE"].ToString(), out proc_cur);
                // A percent of 0, which also results from an empty or unparsable value, counts the
                // full amount.
                if (proc_cur == 0){
                    proc_cur = 100;
                }
                double part_cur = sum_cur * proc_cur / 100;
                
                sum += part_cur;
            }
            return sum;
        }

        /// <summary>
        /// Entry point for accruals: passes typeNU 1, which selects codes above 2000.
        /// </summary>
        public void getDependetSnuFromConstanchForSotrudnik(DateTime datecalc, ref DataSet DS, Boolean isCalcGroup8)
        {
            this.calcDependetSnuFromConstanchForSotrudnikFromTypeNU(datecalc, ref DS, (byte)1, isCalcGroup8);
        }
        /// <summary>
        /// Entry point for deductions: passes typeNU 2, which selects codes between 0 and 2000.
        /// </summary>
        public void getDependetSnuTaxFromConstanchForSotrudnik(DateTime datecalc, ref DataSet DS, Boolean isCalcGroup8)
        {
            this.calcDependetSnuFromConstanchForSotrudnikFromTypeNU(datecalc, ref DS, (byte)2, isCalcGroup8);
        }

        /// <summary>
        /// Builds an "ID_SNU in (...)" prefix from the ID_SNUDEP values in order and reports how
        /// many were added. " and " is appended only when at least one ID was written, so an empty
        /// input leaves "ID_SNU in ()" with countIteration 0.
        /// </summary>
        public static void createSelectForSnudep(DataRow[] drsSnudependence, out StringBuilder selectSnudep, out int countIteration)
        {
            selectSnudep = new StringBuilder();
            selectSnudep.Append("ID_SNU in (");
            countIteration = 0;
            foreach (DataRow drCur in drsSnudependence)
            {
                // A comma precedes every ID except the first.
                if (countIteration > 0)
                {
                    selectSnudep.Append(",");
                }
                selectSnudep.Append(drCur["ID_SNUDEP"].ToString());
                countIteration = countIteration + 1;
            }
            selectSnudep.Append(")");
            if (countIteration > 0)
            {
                selectSnudep.Append(" and ");
            }
        }
        //вычисление: попадает ли строка постоянного начисления (удержания) в данном месяце месяц
        public bool calculateVidNachFromMonthWithoutPunctualdate(DateTime beginDate, DateTime endDate, DateTime dtr)
        {
            // Returns true when the begin or end date falls in the same year and month as dtr, or
            // when dtr lies within [beginDate, endDate]. For example, a period starting on the
            // 20th with dtr on the 1st of that month fails the range test, but the month test
            // still returns true.
            bool isCalculate = false;
            // Both the month and the year are compared here.
            if ((beginDate.Year == dtr.Year && beginDate.Month == dtr.Month) || (endDate.Year == dtr.Year && endDate.Month == dtr.Month))
            {
                isCalculate = true;
            }
            else
            {
                if (beginDate <= dtr)
                {
                    if (endDate >= dtr)
                    {
                        isCalculate = true;
                    }
                    else
                    {
                        isCalculate = false;
                    }
                }
                else
                {
                    isCalculate = false;
                }
            }
            return isCalculate;
        }
        public bool calculateThisDayFromVidNachWithPunctualdate(DateTime begDate, DateTime endDate, DateTime numDay)
        {
            // Inclusive on both ends: a day equal to begDate or endDate counts as inside the
            // period.
            return (numDay >= begDate && numDay <= endDate);
        }
        public string getTypePunctualDate()
        {
            // Returns the literal "1", the PUNCTUALDATE value that sends an item through the
            // per-day branch.
            return "1";
        }
        public string getTypePunctualDate(DataRow curRowConstantch)
        {
            // Returns "1" for any row passed in.
            return "1";
        }
    }
}
