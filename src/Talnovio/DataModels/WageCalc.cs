/*
 * Computes one employee's payroll journal for a calculation date held by a shared
 * DataSetForWageCalc. calcZP clears the employee's earlier results, then runs a fixed sequence of
 * accrual, minimum-wage, tax and balance steps. Each step appends rows to the in-memory
 * JOURNALCALCZP table, which is written back to the database at the end. The steps filter the
 * dataset's CONSTANTCH, SNU, JOURNALNAK, GRAPH and TABEL tables with DataTable.Select strings
 * built from the employee id and dates, so later steps see rows added by earlier ones. CalcMinZP
 * tops up earnings that fall below a minimum wage, and the previous-month routine turns an earlier
 * month's journal amounts into percentage-based accruals, either spread over day columns D1 to D31
 * or scaled by night or holiday hours; getNakFromMonth reads JOURNALNAK rows for one employee and
 * date directly from Firebird.
 */
using System;
using System.Collections;

using System.Data;
using System.Text;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerAutorisation;
using Talnovio.ProgressBar;
using Talnovio.SystemFunctions;

namespace Talnovio.DataModels
{
    public partial class WageCalc
    {
        #region Internals
        /// <summary>
        /// Shared dataset wrapper passed to the constructor; every step reads its tables and
        /// appends calculated rows to its JOURNALCALCZP table.
        /// </summary>
        DataSetForWageCalc dataSetForWageCalc;
        /// <summary>
        /// Calculation date copied once from the wrapper at construction; it is not re-read if the
        /// wrapper's DATER changes later.
        /// </summary>
        protected DateTime dater;
        public DateTime DATERDT { get { return dater; } }
        /// <summary>
        /// Short-date text of dater, written into the DATER column of every generated journal row.
        /// </summary>
        protected string daterStr;
        public string DATERSTR { get { return daterStr; } }
        /// <summary>
        /// Employee id fixed at construction; its string form is concatenated into every Select
        /// filter, so all constant and journal lookups are scoped to this employee.
        /// </summary>
        protected int id_sotrudnik;
        public int ID_SOTRUDNIK { get { return id_sotrudnik; } }
        protected string id_sotrudnikstr;
        public string ID_SOTRUDNIKSTR { get { return id_sotrudnikstr; } }
        #endregion

        #region General constructor
        /// <summary>
        /// Captures the calculation date from ds.DATER and precomputes the string forms that the
        /// filter expressions concatenate.
        /// </summary>
        public WageCalc(ref DataSetForWageCalc ds, int id_sotrudnik)
        {
            dataSetForWageCalc = ds;
            dater = ds.DATER;
            daterStr = dater.ToShortDateString();
            this.id_sotrudnik = id_sotrudnik;
            id_sotrudnikstr = id_sotrudnik.ToString();
        }
      
        #endregion

        #region General methods

        /// <summary>
        /// Order matters: CalcMinZP sums the JOURNALCALCZP rows already added by the accrual and
        /// one-time steps, the tax steps run after the minimum-wage top-up, and storeTableToDB runs
        /// last so it saves every row added before it. The string parameter is used only to clear
        /// the stored journal; row selection and every later step use the employee id given to the
        /// constructor.
        /// </summary>
        public void calcZP(string id_sotrudnik)
        {

            //14-01-2009
            DateTime dt; DateTime.TryParse("01.02.2016", out dt);

              //24.02.2009
              DataRow[] dr = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"].Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);

              // Pension tax type read from the SOTRUDNIK rows selected just above; it is passed to
              // calcTax further down.
              string typeBasePen = "";
              typeBasePen = dataSetForWageCalc.getNTypePenTaxFromSotrudnikIfSotrudnikExists(ref dr);
            


              // ESV tax type from the same rows; the value "7" skips calcTax entirely, and any
              // other value is passed on to it.
              string nTypeENAD = "";
              nTypeENAD = dataSetForWageCalc.getNTypeEsvTaxFromSotrudnikIfSotrudnikExists(ref dr);

      
            // 24-02-2009



            dataSetForWageCalc.clearJournalcalcForSotrudnikInDataBase(id_sotrudnik);

            // Clearing both the stored journal and the in-memory JOURNALCALCZP table before any
            // step runs means the sums taken by later steps, such as CalcMinZP, only see rows
            // produced in this run.
            dataSetForWageCalc.clearTableInDataSetForWageCalc("JOURNALCALCZP");

            //расчет НЕзависимых начислений
            getNotDependetSnuFromConstanchForSotrudnik(DATERDT, ref dataSetForWageCalc.dSWageCalc, false);


            //расчет зависимых начислений
            getNotDependetSnuFromConstanchForSotrudnik_PreviousMonth(DATERDT, ref dataSetForWageCalc.dSWageCalc);


            // Runs after both independent steps, so the rows they added to JOURNALCALCZP are
            // already present.
            getDependetSnuFromConstanchForSotrudnik(DATERDT, ref dataSetForWageCalc.dSWageCalc, false);


            // Reads JOURNALNAK rows for an earlier month and posts its results dated one month
            // before the calculation date.
            getDependetSnuFromConstanchForSotrudnikPreviousMonth(DATERDT, ref dataSetForWageCalc.dSWageCalc);


            // начисление однократных начислений
            getSnuFromOncechForSotrudnik();

            // минимум зарплаты
            CalcMinZP(DATERDT, ref dataSetForWageCalc.dSWageCalc);

            // дополнительное отчисление
            getDependetSnuTaxFromConstanchForSotrudnik(DATERDT, ref dataSetForWageCalc.dSWageCalc, false);
            //24.02.2009
            //расчет отчислений
            if (nTypeENAD != "7")
            {
                // calcTax receives the SOTRUDNIK rows and both tax types read at the start of the
                // method.
                calcTax(dr, typeBasePen, nTypeENAD);
            }
               
            //получение налоговых начислений по алиментам
            calcPostTaxFromAlimentitax(DATERDT, ref dataSetForWageCalc.dSWageCalc);
            //расчетный налог
            if (getTypeCalcWTaxDateuForMonth(DATERDT) == "YES")
            {
                // Runs only when the CALC_WTAX_DATEU option valid on the calculation date is
                // exactly "YES"; when no option row matches, the lookup returns "NO".
                calcAtoTax_(DATERDT, ref dataSetForWageCalc.dSWageCalc);
            }


            // Runs after every accrual and tax step, just before the journal is saved.
            getSaldoNextMonthFromSotrudnikForSoursfin();

            // Writes JOURNALCALCZP, now holding the rows from every step above, back to the
            // database; if an earlier step throws, this line is never reached and nothing is
            // stored.
            DataSet DS = dataSetForWageCalc.getDataSetForWageCalc();
            dataSetForWageCalc.storeTableToDB(ref DS, "JOURNALCALCZP");
        }


        // минимум зарплаты
        
        private void CalcMinZP(DateTime datecalc, ref System.Data.DataSet DS)
        {
            // Adds a top-up row to JOURNALCALCZP for each minimum-wage constant that is valid in
            // the calculation month. Such a constant has NTYPEGROUPSNU 25, a code above 2000 and a
            // zero or empty fixed sum. A row is added only when the employee's counted earnings
            // for datecalc fall below the required share of the minimum wage. This step must run
            // after the accrual steps, because it sums the rows they added.
            string DaterSTR = DATERSTR;
            #region привязка к минимальной заработной плате.
            // Minimum wage valid on datecalc; the threshold below is this value times the
            // constant's percent.
            double minZP = dataSetForWageCalc.getMinzpValue(datecalc);

            string strwhere9 = "";

            // Restricts both the constant selection and the counted earnings rows to codes above
            // 2000.
            strwhere9 = " and (CODESNU>2000)";
           // A constant counts for the month if it starts on or before the month's last day and
           // ends on or after datecalc. For datecalc 1 March, a constant running 15 to 31 March
           // matches, because BEGINDATE <= 31 March and ENDDATE >= 1 March.
           string sefSnu = "((SUMAVALUE<0.001 and SUMAVALUE>-0.001) or SUMAVALUE is null) and (CODESNU<>769) "
            + " and ((BEGINDATE<='" + datecalc +
               "') or (BEGINDATE<='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() +
               "'))  and ((ENDDATE>='" + datecalc +
               "') or (ENDDATE>='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() +
               "'))   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ")  and (NTYPEGROUPSNU=25) ";

            // Sorted by CODESNU, so top-ups are generated in code order.
            DataRow[] dr42 = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"].Select(sefSnu + strwhere9, "CODESNU");
            foreach (DataRow drConstach in dr42)
            {

                string whereSota42 = "";
                whereSota42 = " (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") AND (DATEU='" + datecalc.ToShortDateString() +
                    "') and (CODESNU>2000)";

                // Counted earnings come from two tables: rows already calculated in this run
                // (JOURNALCALCZP) and rows in JOURNALNAK. Both are filtered to this employee, to
                // DATEU exactly datecalc and to codes above 2000, and both are re-selected for
                // each constant.
                System.Data.DataRow[] drJcalcsotrudnik42 = DS.Tables["JOURNALCALCZP"].Select(whereSota42, "CODESNU");
                System.Data.DataRow[] drJnaksotrudnik42 = DS.Tables["JOURNALNAK"].Select(whereSota42, "CODESNU");

                // A row is created for every constant but is added to the table only at the end,
                // when the top-up is non-zero.
                System.Data.DataRow drJcalc42 = DS.Tables["JOURNALCALCZP"].NewRow();

                DateTime bd42 = DateTime.Parse(drConstach["BEGINDATE"].ToString());
                DateTime ed42 = DateTime.Parse(drConstach["ENDDATE"].ToString());
                // double.TryParse sets percent42 to 0 when PROCENTVALUE is empty or not a number,
                // replacing the -1 start value; a zero percent is later treated as 100.
                double percent42 = -1;
                double.TryParse(drConstach["PROCENTVALUE"].ToString(), out percent42);
                double summa42 = 0;
                int sc42 = 0;

                string sourcesofinf42 = "";
                string codesistfinSotr42 = "";
                string idsource42 = "";
                string namesource42 = "";
                string codesistfinNorm42 = "";
                string nameistfinNorm42 = "";
                string costart42 = "";
                string nameOperSotr42 = "";
                string codeOperNorm42 = "";
                string nameOperNorm42 = "";
                string codeOperConst42 = "";
                string nameOperConst42 = "";
                string idGraphSotr42 = "";
                string idGraphSot42 = "";
                string idgraph42 = "";
                string punctualdate42 = "";

                // источник финансирования у сотрудника


                codesistfinSotr42 = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_SOURCEFINANCE"].ToString();
                // Financing source and operation are gathered from three levels (the constant row,
                // the SNU norm for its ID_SNU, and the employee) and resolved by priority further
                // down.
                idsource42 = drConstach["ID_SOURCE"].ToString();
                namesource42 = drConstach["NAMESOURCE"].ToString();


                codesistfinNorm42 = getValueFromFieldForSnu("ID_SNU", drConstach["ID_SNU"].ToString(), "ID_SOURCEFINANCE");
                nameistfinNorm42 = getValueFromFieldForSnu("ID_SNU", drConstach["ID_SNU"].ToString(), "NAMESOURCE");

                // код операции по умолчанию
                costart42 = "";
                nameOperSotr42 = "";

                codeOperNorm42 = getValueFromFieldForSnu("ID_SNU", drConstach["ID_SNU"].ToString(), "ID_HOSOPERATION");
                nameOperNorm42 = getValueFromFieldForSnu("ID_SNU", drConstach["ID_SNU"].ToString(), "NAMEHOSOPERATIONS");

                // по начислению
                codeOperConst42 = drConstach["ID_HOSOPERATION"].ToString();
                nameOperConst42 = drConstach["NAMEHOSPERATION"].ToString();

                // idGraphSotr42 starts as the employee's schedule and is replaced by the
                // constant's ID_GRAPH when that is set; idGraphSot42 keeps the employee's
                // schedule, and both are handed to getDivider and getMultiplier.
                idGraphSotr42 = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_GRAPH"].ToString();
                idGraphSot42 = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_GRAPH"].ToString();

                // код графика



                idgraph42 = drConstach["ID_GRAPH"].ToString();
                if (!string.IsNullOrEmpty(idgraph42))
                {
                    idGraphSotr42 = idgraph42;
                }

                // The SNU's PUNCTUALDATE decides two things: which journal groups count toward the
                // minimum, and whether the threshold is scaled by a multiplier and divider.
                punctualdate42 = getValueFromFieldForSnu("ID_SNU", drConstach["ID_SNU"].ToString(), "PUNCTUALDATE");


                // Running total of countable earnings across both journals for this constant.
                double hplus42 = 0;

                summa42 = 0;
                // счет в пределах минииума зарплаты

                foreach (DataRow dcalczp in drJcalcsotrudnik42)
                {
                    // Each journal row is classified by its own SNU entry, and only SNU rows
                    // flagged MINWAGES "1" contribute.
                    DataRow[] drSnu42 = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + dcalczp["ID_SNU"].ToString());
                    foreach (DataRow drsnoch42 in drSnu42)
                    {
                        string minZp42 = drsnoch42["MINWAGES"].ToString();
                        string ntypegroup42 = drsnoch42["NTYPEGROUPSNU"].ToString();

                        summa42 = 0;
                        // With PUNCTUALDATE "1", groups 3, 4, 13, 17, 20, 71, 72, 73 and 25 are
                        // left out; otherwise only group 25, the group type of the minimum-wage
                        // constants, is left out. A non-numeric S adds 0.
                        if (minZp42 == "1")
                        {
                            if (punctualdate42 == "1")
                            {
                                if ((ntypegroup42 != "3") && (ntypegroup42 != "13") && (ntypegroup42 != "17") && (ntypegroup42 != "20") &&
                                    (ntypegroup42 != "4") && (ntypegroup42 != "71") && (ntypegroup42 != "72") && (ntypegroup42 != "73") && (ntypegroup42 != "25"))
                                {
                                    double.TryParse(dcalczp["S"].ToString(), out summa42);
                                    hplus42 += summa42;
                                }
                            }
                            else
                            {
                                if ((ntypegroup42 != "25"))
                                {
                                    double.TryParse(dcalczp["S"].ToString(), out summa42);
                                    hplus42 += summa42;
                                }
                            }
                        }
                    }
                }

                // Same rules as the loop above, applied to JOURNALNAK rows so that amounts held
                // there also count.
                foreach (DataRow dnakzp in drJnaksotrudnik42)
                {
                    DataRow[] drSnu42 = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + dnakzp["ID_SNU"].ToString());
                    foreach (DataRow drsnoch42 in drSnu42)
                    {
                        string minZp42 = drsnoch42["MINWAGES"].ToString();
                        string ntypegroup42 = drsnoch42["NTYPEGROUPSNU"].ToString();

                        summa42 = 0;
                        if (minZp42 == "1")
                        {
                            if (punctualdate42 == "1")
                            {
                                if ((ntypegroup42 != "3") && (ntypegroup42 != "13") && (ntypegroup42 != "17") && (ntypegroup42 != "20") &&
                                    (ntypegroup42 != "4") && (ntypegroup42 != "71") && (ntypegroup42 != "72") && (ntypegroup42 != "73") && (ntypegroup42 != "25"))
                                {
                                    double.TryParse(dnakzp["S"].ToString(), out summa42);
                                    hplus42 += summa42;
                                }
                            }
                            else
                            {
                                if ((ntypegroup42 != "25"))
                                {
                                    double.TryParse(dnakzp["S"].ToString(), out summa42);
                                    hplus42 += summa42;
                                }
                            }
                        }
                    }
                }




                // A zero percent, including one that could not be parsed, means the full minimum
                // wage.
                if (percent42 == 0)
                {
                    percent42 = 100;
                }

                summa42 = hplus42;

                // With minZP 6000 and percent 50 the threshold is 3000. Counted earnings of 2500
                // pass this test and a shortfall is worked out; earnings of 3000 or more produce
                // no row.
                if (summa42 < minZP * percent42 / 100)
                {


                    // если есть графики

                    DataRow[] dsnuMin42 = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + drConstach["ID_SNU"].ToString());


                    // With PUNCTUALDATE "1" the target is minZP times MULTIPLY over DIVIDE times
                    // percent, rounded. For example, 6000 × 15 / 20 × 50% = 2250, so earnings of
                    // 2500 give 0 and no row, while earnings of 2000 give 250. Otherwise the
                    // top-up is the plain threshold minus earnings, e.g. 3000 − 2500 = 500.
                    if (punctualdate42 == "1")
                    {

                        double divider42 = getDivider(getValueFromFieldForSnu("ID_SNU", drConstach["ID_SNU"].ToString(), "DIVIDE"),
                                ID_SOTRUDNIKSTR, idGraphSotr42, idGraphSot42, datecalc);

                        double multipler42 = getMultiplier(getValueFromFieldForSnu("ID_SNU", drConstach["ID_SNU"].ToString(), "MULTIPLY"),
                                ID_SOTRUDNIKSTR, idGraphSotr42, idGraphSot42, datecalc);

                        double summZp42 = MyFormatFunctions.roundForBuh(minZP * multipler42 / divider42 *
                            percent42 / 100, 2);

                        if (summa42 < summZp42)
                        {
                            summa42 = MyFormatFunctions.roundForBuh(summZp42  - summa42, 2);
                        }
                        else
                        {
                            summa42 = 0;
                        }
                    }
                    else
                    {
                        // начисление в фиксированном размере.
                        summa42 = MyFormatFunctions.roundForBuh(minZP * percent42 / 100 - summa42, 2);
                    }



                    // Financing source priority: the constant's source when both its id and name
                    // are filled, else the SNU norm's when both are filled, else the employee's
                    // when non-empty. If none applies, ID_SOURS is left unset.
                    if ((!string.IsNullOrEmpty(idsource42)) && (!string.IsNullOrEmpty(namesource42)))
                    {
                        sourcesofinf42 = idsource42;
                    }
                    else
                    {

                        if ((!string.IsNullOrEmpty(codesistfinNorm42)) && (!string.IsNullOrEmpty(nameistfinNorm42)))
                        {
                            sourcesofinf42 = codesistfinNorm42;

                            // если в начислении не указан источник финансирования и у сотрудника не указан тоже то...
                        }
                        else
                        {
                            if (codesistfinSotr42.Length > 0)
                            {
                                sourcesofinf42 = codesistfinSotr42;
                            }
                        }
                    }

                    if (sourcesofinf42.Length > 0)
                    {
                        drJcalc42["ID_SOURS"] = sourcesofinf42;
                    }




                    // The operation taken from the financing source depends on the SNU's GROUPSNU,
                    // mapped through TYPEGROUPSNU to a group type. A missing SNU row, an
                    // unparsable group or a missing TYPEGROUPSNU row all fall back to type "0".
                    DataRow[] dsnuMin42_ = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + drConstach["ID_SNU"].ToString());
                    int snugroup42 = 0;
                    if (dsnuMin42_.Length > 0)
                        int.TryParse(dsnuMin42_[0]["GROUPSNU"].ToString(), out snugroup42);


                    DataRow[] drCulc42 = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].Select("ID_TYPEGROUPSNU = " + snugroup42.ToString()); ;
                    string nTypeNu42 = "0";

                    if ((drCulc42 == null) || (drCulc42.Length == 0))
                    {
                        nTypeNu42 = "0";
                    }
                    else
                    {
                        nTypeNu42 = drCulc42[0]["NTYPEGROUPSNU"].ToString();
                    }





                    // Operation offered by the chosen financing source for that group type; it is
                    // used only when neither the constant nor the SNU norm supplies both an
                    // operation code and a name.
                    nameOperSotr42 = dataSetForWageCalc.getFieldValueFromSourceForIdSource(sourcesofinf42,
                                                    dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(nTypeNu42));


                    // Operation priority mirrors the source priority: constant, then SNU norm,
                    // then financing source; if all are empty, ID_HOZOPER stays unset.
                    if ((!string.IsNullOrEmpty(codeOperConst42)) && (!string.IsNullOrEmpty(nameOperConst42)))
                    {
                        costart42 = codeOperConst42;
                    }
                    else
                    {

                        if ((!string.IsNullOrEmpty(codeOperNorm42)) && (!string.IsNullOrEmpty(nameOperNorm42)))
                        {
                            costart42 = codeOperNorm42;
                            // если в начислении не указана операция, берем операцию источника финансирования
                        }
                        else
                        {

                            if (nameOperSotr42.Length > 0)
                            {
                                costart42 = nameOperSotr42;
                            }
                            else
                            {


                                costart42 = "";

                            }
                        }


                    }


                    if (costart42.Length > 0)
                    {
                        drJcalc42["ID_HOZOPER"] = costart42;
                    }

                    drJcalc42["ID_REMITTEE"] = drConstach["ID_REMITTEE"];
                    // DATER carries the run date text and DATEU the calculation date; the row is
                    // marked PUNCTUAL 0 and AUTOREC "R" whatever the SNU's PUNCTUALDATE is.
                    drJcalc42["DATER"] = DaterSTR;
                    drJcalc42["DATEU"] = datecalc.ToShortDateString();
                    drJcalc42["ID_SOTRUDNIK"] = id_sotrudnik;
                    drJcalc42["ID_SNU"] = drConstach["ID_SNU"];
                    drJcalc42["S"] = summa42;
                    // The constant's original column value is copied, so a source percent of zero
                    // or empty is stored as it was, even though 100 was used to compute the
                    // amount.
                    if (percent42 > 0)
                    {
                        drJcalc42["PROCENTVALUE"] = drConstach["PROCENTVALUE"];
                    }
                    drJcalc42["PUNCTUAL"] = 0;
                    drJcalc42["AUTOREC"] = "R";
                    drJcalc42["CODESNU"] = drConstach["CODESNU"];

                    // счетчик цикла расчета
                    drJcalc42["USER_ID"] = "1";
                    // MODEL_ID holds this WageCalc instance's hash code, linking the rows to the
                    // object that produced them.
                    drJcalc42["MODEL_ID"] = GetHashCode();

                    // Zero top-ups are not added, so a punctual target that is already met leaves
                    // no row.
                    if (summa42 != 0)
                        DS.Tables["JOURNALCALCZP"].Rows.Add(drJcalc42);
                }
            }
            #endregion

        }
        /// <summary>
        /// Returns VALUEOPTIONSPROG of the CALC_WTAX_DATEU option whose BEGINDATE..ENDDATE range
        /// covers dateu, or "NO" when none does. If several rows match, the last one Select returns
        /// wins, because each match overwrites optionValue.
        /// </summary>
        public string getTypeCalcWTaxDateuForMonth(DateTime dateu)
        {
            string optionValue = "NO";
            DataTable optionsprogTable = dataSetForWageCalc.getDataSetForWageCalc().Tables["OPTIONSPROG"];

            DataRow[] drs = optionsprogTable.Select("((BEGINDATE<='" + dateu +
                   "') and (ENDDATE>='" + dateu + "') and (NAMEOPTIONSPROG='CALC_WTAX_DATEU')) ");

            foreach (DataRow dr in drs)
            {
                optionValue = dr["VALUEOPTIONSPROG"].ToString();
          
            }
            return optionValue;
        }

        /// <summary>
        /// for 768, 1001 etc
        /// </summary>
        /// <param name="datecalc"></param>
        /// <param name="dataSet"></param>
        private void getDependetSnuFromConstanchForSotrudnikPreviousMonth(DateTime datecalc, ref System.Data.DataSet dataSet)
        {
            // typeNU 1 limits the previous-month calculation to constants coded above 2000.
            calcDependetSnuFromConstanchForSotrudnikFromTypeNU_PreviousMonth(datecalc, ref dataSet, 1);


        }
        /// <summary>
        /// Loads JOURNALNAK rows dated on the calculation date from the database through
        /// selConnect, then passes that dataset, with typeNU 1, to the calculation overload that
        /// accepts it.
        /// </summary>
        private void getDependetSnuFromConstanchForSotrudnikPreviousMonth(DateTime datecalc, ref System.Data.DataSet dataSet, ref FirebirdSql.Data.FirebirdClient.FbConnection selConnect)
        {

            System.Data.DataSet nakDataset = getNakFromMonth(datecalc, ID_SOTRUDNIKSTR, "DATEU", ref selConnect);
            calcDependetSnuFromConstanchForSotrudnikFromTypeNU_PreviousMonth(datecalc, ref dataSet, 1, ref nakDataset);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Reads the JOURNALNAK rows of one employee whose given date column equals dateTime into a
        /// new DataSet table named JOURNALNAK. selConnect is opened here and closed again before
        /// returning, so it must not already be open on entry.
        /// </summary>
        private System.Data.DataSet getNakFromMonth(DateTime dateTime, string idSotr, string fieldNameForDate, ref FirebirdSql.Data.FirebirdClient.FbConnection selConnect)
        {

            ArrayList param = new ArrayList();

            // Имя поля подставляется в запрос, поэтому допускаем только идентификатор
            if (!System.Text.RegularExpressions.Regex.IsMatch(fieldNameForDate ?? "", "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                // The column name is spliced into the SQL text, so it must be an identifier: a
                // letter or underscore followed by letters, digits or underscores. A null name is
                // checked as an empty string and rejected, as is a name containing a dot or a
                // space.
                throw new ArgumentException("Invalid field name", "fieldNameForDate");
            }


            FirebirdSql.Data.FirebirdClient.FbDataAdapter journalcalcDataAdapter = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            // Opened before the command is built, because BeginTransaction below needs an open
            // connection.
            selConnect.Open();

            // Создаем новый FbCommand для чтения данных
            FirebirdSql.Data.FirebirdClient.FbCommand selCommand = new FirebirdSql.Data.FirebirdClient.FbCommand();
            // Присваиваем ему наше соединение
            selCommand.Connection = selConnect;
            // Начало транзакции
            selCommand.Transaction = selConnect.BeginTransaction();
            // Текст запроса
            selCommand.CommandText = " select jczp.*  from journalnak jczp "
                + " where jczp.id_sotrudnik = @id_sotrudnik and jczp." + fieldNameForDate + "=@date_month ";
   
            // Добавляем параметры запроса
            FirebirdSql.Data.FirebirdClient.FbParameter param1 = selCommand.Parameters.Add(
                new FirebirdSql.Data.FirebirdClient.FbParameter("@id_sotrudnik", FbDbType.Integer));
            // Employee id and date go through parameters; only the validated column name is
            // concatenated into the query.
            param1.Value = idSotr;
            FirebirdSql.Data.FirebirdClient.FbParameter param2 = selCommand.Parameters.Add(
                new FirebirdSql.Data.FirebirdClient.FbParameter("@date_month", FbDbType.Date));
            param2.Value = dateTime;
         

            // Добавляем команду выборки данных
            journalcalcDataAdapter.SelectCommand = selCommand;

            // Заполняем таблицу и закрываем коннекшн
            System.Data.DataSet JournalNakDataSet = new DataSet();
            
            // Fill runs the query and creates the JOURNALNAK table in the new DataSet from the
            // result columns.
            journalcalcDataAdapter.Fill(JournalNakDataSet, "JOURNALNAK");

            // The returned DataSet holds the rows in memory and stays usable after the connection
            // is closed.
            selConnect.Close();

            return JournalNakDataSet;
        }
        /// <summary>
        /// расчет зависимых начислений для сотрудника зарплатного проекта за прошедший месяц
        /// </summary>
        /// <param name="datecalc"></param>
        /// <param name="DS"></param>
        private void calcDependetSnuFromConstanchForSotrudnikFromTypeNU_PreviousMonth(DateTime datecalc, ref System.Data.DataSet DS, byte typeNU)
        {
      
            // Works one month back: datecalc 1 March gives datecalc_ 1 February. That date picks
            // the constants to use and becomes the DATEU of every row generated here.
            DateTime datecalc_ = datecalc.AddMonths(-1);

            string Dater = DATERSTR;

            string strwhere7 = "";

            // typeNU 1 selects constants coded above 2000; any other value selects codes 1 to
            // 1999.
            if (typeNU == 1)
                strwhere7 = " and (CODESNU>2000)";
            else
                strwhere7 = " and ((CODESNU<2000) and (CODESNU>0))";

           DataTable dtCostch = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"];

           
           // Selects this employee's group-type-8 constants that have a zero or empty fixed sum, a
           // code other than 769, and any overlap with the previous month (starting by its last
           // day and ending on or after its first), ordered by CODESNU.
           DataRow[] drSor3 = dtCostch.Select("((SUMAVALUE<0.001 and SUMAVALUE>-0.001) or SUMAVALUE is null) and (CODESNU<>769) "
                + " and ((BEGINDATE<='" + datecalc_ +
                   "') or (BEGINDATE<='" + datecalc_.AddMonths(1).AddDays(-1).ToShortDateString() +
                   "')) " +
                " and ((ENDDATE>='" + datecalc_ +
                  "') or (ENDDATE>='" + datecalc_.AddMonths(1).AddDays(-1).ToShortDateString() +
                 "')) " +
                "  and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") "
                + " and (NTYPEGROUPSNU=8) and (NTYPEGROUPSNU<>0) and (NTYPEGROUPSNU<>25) "
                +strwhere7, "CODESNU");

            // для каждой из констант сотрудника.
            foreach (DataRow drConstch in drSor3)
            {
                //Выбираем начисления или ограничения большую или равною  нашей константе
                // 14.10.2014 изменил так как обнаружил что в константе например код 868, однако начисление там не только 868 но и 870 например.
                DataRow[] snuDeppend5 = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNUDEPENDENCE"].Select("ID_SNU=" + drConstch["ID_SNU"].ToString(), "CODESNU");

                // по каждой из этих записей посчитать данные

                if (snuDeppend5.Length > 0)
                {
                    // createSelectForSnudep turns the dependence rows into a filter prefix and a
                    // count. The prefix is put in front of the employee clause only when the count
                    // is positive; otherwise every JOURNALNAK row of the employee for the date is
                    // used. Constants without dependence rows produce nothing.
                    StringBuilder sefSnu;
                    int whereSnuCount;
                    createSelectForSnudep(snuDeppend5, out sefSnu, out whereSnuCount);
                    string whereSota5 = "";
                    if (whereSnuCount > 0)
                    {
                        whereSota5 = sefSnu + " ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR;
                    }
                    else
                        whereSota5 = " ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR;
                    #region отбор начислений по сотруднику

                    int arithmeticAfter5 = 0;
                    int arithmeticAt5 = 0;

                    // ARITHMETICAFTER moves the source month further back. With datecalc_ 1
                    // February and ARITHMETICAFTER 2, rows dated 1 December are read; an empty
                    // value parses to 0 and keeps 1 February.
                    int.TryParse(drConstch["ARITHMETICAFTER"].ToString(), out arithmeticAfter5);
                    int.TryParse(drConstch["ARITHMETICAT"].ToString(), out arithmeticAt5);
                    DateTime datecalcback5 = datecalc_.AddMonths(arithmeticAfter5 * -1);
                    whereSota5 = whereSota5 + " and DATEU = '" + datecalcback5.ToShortDateString() + "' ";
                    // Source rows come from the JOURNALNAK table inside DS, the dataset passed in,
                    // not from a fresh database read.
                    DataRow[] drJcalcsotrudnik5 = DS.Tables["JOURNALNAK"].Select(whereSota5, "CODESNU");
                    #endregion

                    // One result row per constant: the punctual branch fills its D columns, and
                    // its S total is set after rounding.
                    DataRow drJcalc5 = DS.Tables["JOURNALCALCZP"].NewRow();


                    string puncualsnu5 = getValueFromFieldForSnu("ID_SNU", drConstch["ID_SNU"].ToString(), "PUNCTUALDATE");
                    DateTime bd5 = DateTime.Parse(drConstch["BEGINDATE"].ToString());
                    DateTime ed5 = DateTime.Parse(drConstch["ENDDATE"].ToString());
                    double percent5 = -1;
                    // A missing or unparsable percent becomes 0 here, with no 100 substitution as
                    // in CalcMinZP, so the accrual comes out as 0 and no row is added.
                    double.TryParse(drConstch["PROCENTVALUE"].ToString(), out percent5);
                    double summa5 = 0;
                    double summaSNUD5 = 0;
                    int sc5 = 0;

                    string sourcesofinf5 = "";
                
                    string codesistfinSotr5 = "";

                    string idsource5 = "";
                    string codesistfinNorm5 = "";
                    string costart5 = "";
                    string nameOperNorm5 = "";
                    string codeOperNorm5 = "";
                    string codeOperConst5 = "";
                    string idGraphSotr5 = "";
                    // источник финансирования у сотрудника
                    codesistfinSotr5 = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_SOURCEFINANCE"].ToString();
                    idsource5 = drConstch["ID_SOURCE"].ToString();


                    codesistfinNorm5 = getValueFromFieldForSnu("ID_SNU", drConstch["ID_SNU"].ToString(), "ID_SOURCEFINANCE");

                    codeOperNorm5 = getValueFromFieldForSnu("ID_SNU", drConstch["ID_SNU"].ToString(), "ID_HOSOPERATION");
                    // по начислению
                    codeOperConst5 = drConstch["ID_HOSOPERATION"].ToString();



                    idGraphSotr5 = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_GRAPH"].ToString();

                    // With PUNCTUALDATE "1" the amount is built day by day from the D1..D31
                    // columns of the source rows; otherwise it is built from their S totals.
                    if (puncualsnu5 == "1")
                    {
                        //Расчет начислений с учетом пунктуальности
                        for (int day5 = 1; day5 <= 31; day5++)
                        {
                            summa5 = 0;


                            // Days are counted from datecalc_, so in a 28-day February, days 29 to
                            // 31 map to dates in March. The check receives the constant's
                            // BEGINDATE, its ENDDATE and that day.
                            if (calculateThisDayFromVidNachWithPunctualdate(bd5, ed5, datecalc_.AddDays(day5 - 1)))
                            {
                                #region нужный день ?

                                foreach (DataRow dNakCalczp5 in drJcalcsotrudnik5)
                                {
                                    double summSots45 = 0;

                                    // sc5 counts every source-row and day pair that was summed and
                                    // is used later to spread the rounding difference; an empty or
                                    // non-numeric day column adds 0.
                                    double.TryParse(dNakCalczp5["D" + day5.ToString()].ToString(), out summSots45);
                                    summa5 += summSots45;
                                    sc5 += 1;
                                }


                                // If D5 holds 300 and 200 in two source rows and the percent is
                                // 10, D5 of the result is 50.
                                summa5 = summa5 * percent5 / 100;
                                drJcalc5["D" + day5.ToString()] = summa5;
                                summaSNUD5 += summa5;
                                #endregion
                            }
                            else
                            {
                                // Days that fail the check get an explicit 0 in the result row.
                                drJcalc5["D" + day5.ToString()] = 0;
                            }

                        }
                    }
                    else
                    {
                        // расчет начислений без учета пунктуальности.

                        DataRow[] snuMins5 = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + drConstch["ID_SNU"].ToString());
                        // The total is recomputed from scratch for each SNU row of the constant's
                        // ID_SNU, so when there are several SNU rows the last one's result is
                        // kept.
                        foreach (DataRow drsnoch5 in snuMins5)
                        {
                            double summ5 = 0;
                            summaSNUD5 = 0;
                            string snug45 = drsnoch5["GROUPSNU"].ToString();

                            // Full constant-based sum for the previous month, used instead of the
                            // journal total by calculation types 5 and 6.
                            double summ3flag5 = getFullSumFromConstantch(sefSnu, datecalc_);
                                foreach (DataRow dNakCalczp5 in drJcalcsotrudnik5)
                                {
                                    summaSNUD5 = 0;
                                    double.TryParse(dNakCalczp5["S"].ToString(), out summaSNUD5);
                                    summ5 += summaSNUD5;
                                }

                                summaSNUD5 = summ5;

                                //Берем ограничение и смотрим, является оно зависимым или нет.
                                summaSNUD5 = summaSNUD5 * percent5 / 100;
                                // getTypeCalcNU maps the SNU's DIVIDE and MULTIPLY settings to a
                                // type: 3 and 5 scale by night hours, 4 and 6 by holiday hours,
                                // and any other type keeps the plain percentage share.
                                int typCacl5 = getTypeCalcNU(drsnoch5["DIVIDE"].ToString(), drsnoch5["MULTIPLY"].ToString());

                                if ((typCacl5 == 3) || (typCacl5 == 5))
                                {
                                    double dateTworkSots5 = 0;
                                    double norma5 = 0;
                                    double divider5 = 0;
                                    string ster5 = "";
                                    // The norm schedule is the constant's ID_GRAPH when set,
                                    // otherwise the employee's.
                                    if (string.IsNullOrEmpty(drConstch["ID_GRAPH"].ToString())) // если у начисления график не установлен
                                    {
                                        ster5 = idGraphSotr5;
                                    }
                                    else
                                        ster5 = drConstch["ID_GRAPH"].ToString();

                                    DataTable GRAPHTables = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"];

                                    // Norm hours come from the schedule day that matches the
                                    // shifted source date. A missing row or 0 hours becomes 1, so
                                    // the ratio below never divides by zero.
                                    DataRow[] drGraph = GRAPHTables.Select("(ID_TYPEGRAPH = " + ster5
                                                                           + ") and (DATAGRAPH = '"
                                                                           + datecalcback5.ToShortDateString() + "')");

                                    if ((drGraph == null) || (drGraph.Length == 0))
                                    {
                                        norma5 = 1;
                                    }
                                    else
                                    {
                                        double.TryParse(drGraph[0]["AMOUNTWORKHOURS"].ToString(), out norma5);
                                        if (norma5 == 0)
                                            norma5 = 1;
                                    }

                                   	DataTable TABELTables = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"];

                                    // Night hours come from the timesheet row for datecalc_ on the
                                    // employee's own schedule, idGraphSotr5; they are 0 when there
                                    // is no such row.
                                    DataRow[] drTabel = TABELTables.Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR
                                                                           + ") and (DATEGRAPH = '"
                                                                           + datecalc_.ToShortDateString() + "')" +
                                                                           " and (ID_GRAPH = " + idGraphSotr5 + ")");

                                    if ((drTabel == null) || (drTabel.Length == 0))
                                    {
                                        dateTworkSots5 = 0;
                                    }
                                    else
                                    {
                                        double.TryParse(drTabel[0]["NIGHTHOURS"].ToString(),
                                                        out dateTworkSots5);
                                    }


                                    // Example: 16 night hours against a norm of 160 gives 0.1.
                                    // With an S total of 10000 and percent 20, type 3 yields 10000
                                    // × 20% × 0.1 = 200; type 5 uses summ3flag5 × 0.1 × 20%
                                    // instead.
                                    divider5 = dateTworkSots5 / norma5;



                                    if (typCacl5 == 3)
                                    {
                                        //берем значение по полю multiplu
                                        summaSNUD5 = summaSNUD5 * divider5;
                                    }
                                    else
                                        if (typCacl5 == 5)
                                        {
                                            //берем значение по полю multiplu
                                            summaSNUD5 = summ3flag5 * divider5 * percent5 / 100;
                                        }
                                        else
                                        {
                                            summaSNUD5 = 0;
                                        }

                                }
                                else
                                    if ((typCacl5 == 4) || (typCacl5 == 6))
                                    {
                                        // Same steps as the night-hours branch, but the worked
                                        // hours are read from the timesheet's HOLIDAYHOURS column.
                                        double dateTworkSots5 = 0;
                                        double norma5 = 0;
                                        double divider5 = 0;
                                        string ster5 = "";
                                        if (string.IsNullOrEmpty(drConstch["ID_GRAPH"].ToString())) // если у начисления график не установлен
                                        {
                                            ster5 = idGraphSotr5;
                                        }
                                        else
                                            ster5 = drConstch["ID_GRAPH"].ToString();

                                        DataTable GRAPHTables = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"];

                                        DataRow[] drGraph = GRAPHTables.Select("(ID_TYPEGRAPH = " + ster5
                                                                               + ") and (DATAGRAPH = '"
                                                                               + datecalcback5.ToShortDateString() + "')");

                                        if ((drGraph == null) || (drGraph.Length == 0))
                                        {
                                            norma5 = 1;
                                        }
                                        else
                                        {
                                            double.TryParse(drGraph[0]["AMOUNTWORKHOURS"].ToString(), out norma5);
                                            if (norma5 == 0)
                                                norma5 = 1;
                                        }

                                        DataTable TABELTables = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"];

                                        DataRow[] drTabel = TABELTables.Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR
                                                                               + ") and (DATEGRAPH = '"
                                                                               + datecalc_.ToShortDateString() + "')" +
                                                                               " and (ID_GRAPH = " + idGraphSotr5 + ")");

                                        if ((drTabel == null) || (drTabel.Length == 0))
                                        {
                                            dateTworkSots5 = 0;
                                        }
                                        else
                                        {
                                            double.TryParse(drTabel[0]["HOLIDAYHOURS"].ToString(),
                                                            out dateTworkSots5);
                                        }


                                        // Holiday hours over norm hours; e.g. 8 of 160 gives 0.05.
                                        divider5 = dateTworkSots5 / norma5;



                                        if (typCacl5 == 4)
                                        {
                                            //берем значение по полю multiplu
                                            summaSNUD5 = summaSNUD5 * divider5;
                                        }
                                        else
                                            if (typCacl5 == 6)
                                            {
                                                //берем значение по полю multiplu
                                                summaSNUD5 = summ3flag5 * divider5 * percent5 / 100;
                                            }
                                            else
                                            {
                                                summaSNUD5 = 0;
                                            }

                                    }

                        }

                    }

                    summa5 = summaSNUD5;
                    // S gets the total rounded to 2 decimals, while summaSNUD5 keeps the unrounded
                    // sum used for the day alignment below.
                    summa5 = MyFormatFunctions.roundForBuh(summaSNUD5, 2);

                    // выравнивание
                    if (puncualsnu5 == "1")
                    {
                        // Spreads the rounding difference over the day columns. With an unrounded
                        // 100.004, a rounded 100.00 and sc5 = 4, 0.001 is subtracted from each day
                        // column that holds a value.
                        double summaDif5 = summaSNUD5 - summa5;
                        double summaDif2_5 = summaDif5 / sc5;

                        for (int day5 = 1; day5 <= 31; day5++)
                        {
                            if (drJcalc5["D" + day5.ToString()].ToString().Length > 0)
                            {
                                double summaa5 = 0;
                                double.TryParse(drJcalc5["D" + day5.ToString()].ToString(), out summaa5);
                                summaa5 = summaa5 - summaDif2_5;
                                drJcalc5["D" + day5.ToString()] = summaa5;

                            }
                        }
                    }



                    // Коды источников финансирования

                    #region Источник финансирования
                    if (idsource5.Length > 0)
                    {
                        // Unlike CalcMinZP, each level here only needs a non-empty id: the
                        // constant's source first, then the SNU norm's, then the employee's.
                        sourcesofinf5 = idsource5;
                    }
                    else
                    {
                        if (codesistfinNorm5.Length > 0)
                        {
                            sourcesofinf5 = codesistfinNorm5;
                        }
                        else
                        {
                            if (codesistfinSotr5.Length > 0)
                            {
                                sourcesofinf5 = codesistfinSotr5;
                            }

                        }
                    }

                    if (sourcesofinf5.Length > 0)
                    {
                        drJcalc5["ID_SOURS"] = sourcesofinf5;
                    }
                    #endregion

                    #region операция
                    // Operation offered by the chosen source for the constant's SNU group type; it
                    // is the last fallback after the constant's and the SNU norm's operation
                    // codes.
                    nameOperNorm5 = dataSetForWageCalc.getFieldValueFromSourceForIdSource(sourcesofinf5,
                                                    dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(
                                                        dataSetForWageCalc.getGroupSnuFromIdGroupSnu(drConstch["ID_SNU"].ToString())));


                    if (codeOperConst5.Length > 0)
                    {
                        costart5 = codeOperConst5;
                    }
                    else
                    {
                        if (codeOperNorm5.Length > 0)
                        {
                            costart5 = codeOperNorm5;
                        }
                        else
                        {
                            if (nameOperNorm5.Length > 0)
                            {
                                costart5 = nameOperNorm5;
                            }
                            else
                            {
                                costart5 = "";
                            }
                        }

                    }

                    if (costart5.Length > 0)
                    {
                        drJcalc5["ID_HOZOPER"] = costart5;
                    }
                    #endregion



                    #region формирование суммы для начисления.
                    drJcalc5["ID_REMITTEE"] = drConstch["ID_REMITTEE"];
                    drJcalc5["DATER"] = Dater;
                    // Posted to the previous month: DATEU is datecalc_ while DATER still carries
                    // the run date, and PUNCTUAL copies the SNU's PUNCTUALDATE text.
                    drJcalc5["DATEU"] = datecalc_.ToShortDateString();
                    drJcalc5["ID_SOTRUDNIK"] = id_sotrudnik;
                    drJcalc5["ID_SNU"] = drConstch["ID_SNU"];
                    drJcalc5["S"] = summa5;
                    if (percent5 > 0)
                    {
                        drJcalc5["PROCENTVALUE"] = drConstch["PROCENTVALUE"];
                    }
                    drJcalc5["PUNCTUAL"] = puncualsnu5;

                    drJcalc5["AUTOREC"] = "R";
                    drJcalc5["CODESNU"] = drConstch["CODESNU"];

                    // счетчик цикла расчета
                    drJcalc5["USER_ID"] = "1";
                    drJcalc5["MODEL_ID"] = GetHashCode();

                    // Only non-zero accruals are added to JOURNALCALCZP.
                    if (summa5 != 0)
                        DS.Tables["JOURNALCALCZP"].Rows.Add(drJcalc5);

                    #endregion

                }



            }

            
        }
        #endregion
    }
}
