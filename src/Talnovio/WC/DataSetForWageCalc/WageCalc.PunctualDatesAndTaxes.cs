/*
 * Computes one employee's monthly contributions, NFZP amounts and percentage deductions from
 * in-memory DataSet tables, and writes the results back as journal rows. calcTax walks each month
 * returned by getMonthForCalcTax. For each month it sums bases from JOURNALCALCZP, and from
 * JOURNALNAK when the tax-calc type is "1", turns them into charges and NFZP amounts, writes them
 * under fixed result codes and calls calcAlimentitax. calcAlimentitax and
 * calcProfTaxFromConstantch apply CONSTANTCH percentages to sums of dependent SNU codes found
 * through SNUDEPENDENCE and createSelectForSnudep. All of them share ID_SOTRUDNIKSTR, the
 * dataSetForWageCalc holder and the RECALCNFZP option read by getIsRecalcNfzpForMonth.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Talnovio.SystemFunctions;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.DataSetForWageCalc
{
    public partial class WageCalc
    {
        #region НДФЛ

        /// <summary>
        /// Рассчитывает НУ налога на основании константы и вычетов для сотрудника
        /// </summary>
        /// <param name="datecalc"></param>
        /// <param name="DS"></param>
        /// <param name="isCalcGroup8"></param>
        public void getDependetSnuFromConstanchForSotrudnik(DateTime datecalc, ref DataSet DS, bool isCalcGroup8)
        {
            // Passes selector 1 to the shared routine
            // calcDependetSnuFromConstanchForSotrudnikFromTypeNU. DS is handed on by ref, so any
            // reassignment made inside the routine reaches this method's caller.
            calcDependetSnuFromConstanchForSotrudnikFromTypeNU(datecalc, ref DS,
                1, isCalcGroup8);
        }
        /// <summary>
        /// Выделяет из структуры NATURALUSE НУ котрые участвуют в расчетах с начала дня учета сотрудника
        /// </summary>
        /// <param name="datecalc"></param>
        /// <param name="DS"></param>
        /// <param name="isCalcGroup8"></param>
        public void getDependetSnuTaxFromConstanchForSotrudnik(DateTime datecalc, ref DataSet DS, bool isCalcGroup8)
        {
            // Differs from getDependetSnuFromConstanchForSotrudnik only in passing 2 instead of 1
            // as the selector to the same shared routine.
            calcDependetSnuFromConstanchForSotrudnikFromTypeNU(datecalc, ref DS,
                2, isCalcGroup8);
        }
        /// <summary>
        /// Builds a DataTable.Select fragment that lists the dependent SNU ids of drsSnudependence,
        /// and reports how many ids it wrote. For two rows with ID_SNUDEP 5 and 7 the text is
        /// "ID_SNU in (5,7) and ", and the caller appends the remaining conditions to it. With no
        /// rows it yields "ID_SNU in ()" with countIteration 0 and no trailing " and ". Callers
        /// must therefore check countIteration before using the text, as calcAlimentitax and
        /// calcProfTaxFromConstantch do.
        /// </summary>
        public static void createSelectForSnudep(DataRow[] drsSnudependence, out StringBuilder selectSnudep, out Int32 countIteration)
        {
            selectSnudep = new StringBuilder();
            selectSnudep.Append("ID_SNU in (");
            countIteration = 0;
            foreach (DataRow drsnudependence in drsSnudependence)
            {
                // The comma goes before every id except the first, so the list never starts or
                // ends with a separator.
                if (countIteration > 0)
                {
                    selectSnudep.Append(",");
                }
                // Ids are inserted unquoted, exactly as ToString renders the ID_SNUDEP value.
                selectSnudep.Append(drsnudependence["ID_SNUDEP"].ToString());
                countIteration++;
            }
            selectSnudep.Append(")");
            // The trailing " and " is added only when at least one id was written, because callers
            // append further conditions straight after it.
            if (countIteration > 0)
            {
                selectSnudep.Append(" and ");
            }
        }
        /// <summary>
        /// Returns true when the month and year of either bound equal those of dtr; otherwise it
        /// checks whether dtr falls inside [beginDate, endDate].
        /// </summary>
        public bool calculateVidNachFromMonthWithoutPunctualdate(DateTime beginDate, DateTime endDate, DateTime dtr)
        {
            bool isCalcPrintSNU = false;
            // Example: beginDate is the 15th of one month, endDate the 10th two months later, and
            // dtr the 1st of the middle month. Neither bound shares dtr's month, but beginDate <=
            // dtr <= endDate, so the result is true. With dtr on the 20th of endDate's month, the
            // month match alone returns true even though dtr lies after endDate.
            if ((beginDate.Year == dtr.Year && beginDate.Month == dtr.Month) || (endDate.Year == dtr.Year && endDate.Month == dtr.Month))
            {
                isCalcPrintSNU = true;
            }
            else
                if (beginDate <= dtr)
                {
                    if (endDate >= dtr)
                    {
                        isCalcPrintSNU = true;
                    }
                    else
                    {
                        isCalcPrintSNU = false;
                    }
                }
                else
                {
                    isCalcPrintSNU = false;
                }
            return isCalcPrintSNU;
        }

        /// <summary>
        /// Inclusive day test: true when numDay lies between begDate and endDate, both ends
        /// included. calcAlimentitax calls it once per day of the month to count the days a
        /// deduction is active. Time parts take part in the comparison, so a numDay later in the
        /// day than endDate on the same date gives false.
        /// </summary>
        public bool calculateThisDayFromVidNachWithPunctualdate(DateTime begDate, DateTime endDate, DateTime numDay)
        {
            bool isPrint = (begDate <= numDay) && (numDay <= endDate);
            return isPrint;
        }


        // Тип пунктуальности по умолчанию - 1
        public string getTypePunctualDate()
        {
            return "1";
        }
        
        /// <summary>
        /// Returns the same "1" as the parameterless overload; curRowConstantch is not read, so its
        /// value, null included, does not affect the result.
        /// </summary>
        public string getTypePunctualDate(DataRow curRowConstantch)
        {
            string pun = "1";
            return pun;
        }

        /// <summary>
        /// Рассчитывает взносы и НФЗП за месяцы расчета для сотрудника
        /// </summary>
        public void calcTax()
        {
            // DATERSTR is parsed into dateBgn below, and dateBgn goes as the calculation date into
            // every result row. DateTime.Parse throws if the text is not a valid date in the
            // current culture.
            string strDateCalc = DATERSTR;
            // The selection must contain at least one row: later steps read drsSotrudnik[0] for
            // ID_TYPEASSURANCE and ID_SOURCEFINANCE without checking the length.
            DataRow[] drsSotrudnik = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"]
                .Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);

            // получим тип ПЕН налога
            string strTypePenTax = "";
            // strTypePenTax is passed to calcTaxForCurMonth and to every tax result row written
            // below.
            strTypePenTax = dataSetForWageCalc.getNTypePenTaxFromSotrudnikIfSotrudnikExists(ref drsSotrudnik);

            // получим тип ЕСВ налога
            string strTypeEsvTax = "";
            // strTypeEsvTax goes to the base builder and to calcTaxForCurMonth, and it also
            // selects which NFZP result codes ("6", "7", "10") are written at the end of each
            // month.
            strTypeEsvTax = dataSetForWageCalc.getNTypeEsvTaxFromSotrudnikIfSotrudnikExists(ref drsSotrudnik);

            #region Описание переменных
            DateTime DateCalc;
            DateTime dateBgn = DateTime.Parse(strDateCalc);

            // Per-month base accumulators. They are declared outside the loop but reset to zero at
            // the start of each month, so no month's sums leak into the next.
            Double sZPByTransferToJournalCalczpForCurractZPofFondaZP = 0;
            Double sZPByTransferToJournalCalczpForCurract533 = 0;
            Double sZPByTransferToJournalCalczpForCurracteshsn = 0;
            Double sZPByTransferToJournalCalczpForCurractnaotpusknewlessthan230 = 0;
            Double sZPByTransferToJournalCalczpForCurractORATOrZPandNUandvycheth = 0;
            Double sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm = 0;
            Double sZPByTransferToJournalCalczpForCurractOplataAvtotransporta = 0;
            Double sZPByTransferToJournalCalczpForCurractalimenty = 0;
            Double sZPByTransferToJournalCalczpForCurractORATOrZPBlg = 0;
            Double sZPByTransferToJournalCalczpForCurractMatpomoshVedom = 0;
            Double sZPByTransferToJournalCalczpForCurractMaterialhelpblg = 0;
            // Base for NFZP code "5". It is filled by createBaseForChFromJournal and, when
            // RECALCNFZP is "YES" and the tax-calc type is "1", extended by
            // createBaseForNFZPFromJournal.
            Double NISNUOfTaxDeductionNaturalpersons = 0;
            #endregion

            // getTypeCalcTax decides which date column identifies a month. Type "1" switches from
            // DATER to DATEU. It also enables the JOURNALNAK additions, the corrections against
            // previous months, and the subtraction of earlier results in the deduction methods.
            String typeCalcTax = getTypeCalcTax();
            String nameFieldDateMonthForCalc = "DATER";
            // Определим поле по которому рассчитываем
            // банковский или кассовый метод расчета
            if (typeCalcTax == "1")
            {
                nameFieldDateMonthForCalc = "DATEU";
            }

            // Each returned row supplies a value of the chosen date column. Its text is used in
            // the journal filters, and its parsed value becomes DateCalc.
            DataRow[] drsMonths = getMonthForCalcTax(nameFieldDateMonthForCalc, ref dataSetForWageCalc.dSWageCalc);
            // Everything inside the loop is per month; only the employee-level values read above
            // are shared between iterations.
            foreach (DataRow drmonth in drsMonths)
            {
                #region Обнуляем суммы для каждого месяца
                sZPByTransferToJournalCalczpForCurractZPofFondaZP = 0d;
                sZPByTransferToJournalCalczpForCurract533 = 0d;
                sZPByTransferToJournalCalczpForCurracteshsn = 0d;
                sZPByTransferToJournalCalczpForCurractORATOrZPandNUandvycheth = 0d;
                sZPByTransferToJournalCalczpForCurractnaotpusknewlessthan230 = 0d;
                sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm = 0d;
                sZPByTransferToJournalCalczpForCurractOplataAvtotransporta = 0d;
                sZPByTransferToJournalCalczpForCurractalimenty = 0d;
                sZPByTransferToJournalCalczpForCurractORATOrZPBlg = 0d;
                sZPByTransferToJournalCalczpForCurractMatpomoshVedom = 0d;
                sZPByTransferToJournalCalczpForCurractMaterialhelpblg = 0d;
                NISNUOfTaxDeductionNaturalpersons = 0d;

                // Snapshots of six bases taken before JOURNALNAK accruals are added. They are set
                // only when the tax-calc type is "1" and the month is on or after the threshold;
                // otherwise they stay 0. They feed calcNFZPForCurMonth when RECALCNFZP is not
                // "YES" and the month lies after the second threshold.
                Double sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm_before = 0d;
                Double sZPByTransferToJournalCalczpForCurractOplataAvtotransporta_before = 0d;
                Double sZPByTransferToJournalCalczpForCurractalimenty_before = 0d;
                Double sZPByTransferToJournalCalczpForCurractORATOrZPBlg_before = 0d;
                Double sZPByTransferToJournalCalczpForCurractMatpomoshVedom_before = 0d;
                Double sZPByTransferToJournalCalczpForCurractMaterialhelpblg_before = 0d;
                #endregion
                #region Удержания облагаемые месячные
                // Selects this employee's JOURNALCALCZP rows for the month with CODESNU above
                // 2000, sorted by CODESNU. The month value is embedded as quoted text taken from
                // the month row's own column.
                string sqlQueryFindNUCalcZpMonthsGreatest2000 = nameFieldDateMonthForCalc + " = '" +
                    drmonth[nameFieldDateMonthForCalc].ToString() + "' and ID_SOTRUDNIK = " +
                    ID_SOTRUDNIKSTR + " and CODESNU > 2000";
                DataRow[] drsJournalcalczpForNaturalpersonsNIandNUgreatest2000;
                drsJournalcalczpForNaturalpersonsNIandNUgreatest2000 =
                   dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"]
                   .Select(sqlQueryFindNUCalcZpMonthsGreatest2000, "CODESNU");
                // The ZP lists collect the source entries behind each base as
                // createBaseForTaxFromJournal fills them. The lists whose names start with
                // SNUOfTaxDeduction start empty and get a copy of the JOURNALCALCZP entries only
                // in the post-threshold branch below. Those are the lists attached to result rows,
                // so in every other branch the rows are written with empty lists.
                List<DoubleSumForSource> ZPByTransferToJournalCalczpForCurractZPofFondaZPList = new List<DoubleSumForSource>(),
                    ZPByTransferToJournalCalczpForCurract533List = new List<DoubleSumForSource>(),
                    ZPByTransferToJournalCalczpForCurracteshsnList = new List<DoubleSumForSource>(),
                    ZPByTransferToJournalCalczpForCurractORATOrZPandNUandvychethList = new List<DoubleSumForSource>(),
                    ZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgotermList = new List<DoubleSumForSource>(),
                    ZPByTransferToJournalCalczpForCurractOplataAvtotransportaList = new List<DoubleSumForSource>(),
                    ZPByTransferToJournalCalczpForCurractalimentyList = new List<DoubleSumForSource>(),
                    ZPByTransferToJournalCalczpForCurractORATOrZPBlgList = new List<DoubleSumForSource>(),
                    ZPByTransferToJournalCalczpForCurractMatpomoshVedomList = new List<DoubleSumForSource>(),
                    ZPByTransferToJournalCalczpForCurractMaterialhelpblgList = new List<DoubleSumForSource>(),
                    SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractZPofFondaZPList = new List<DoubleSumForSource>(),
                    SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurract533List = new List<DoubleSumForSource>(),
                    SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurracteshsnList = new List<DoubleSumForSource>(),
                    SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractOsnNachPO230andDolgotermList = new List<DoubleSumForSource>(),
                    SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractOplataAvtotransportaList = new List<DoubleSumForSource>(),
                    SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractalimentyList = new List<DoubleSumForSource>(),
                    SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractORATOrZPBlgList = new List<DoubleSumForSource>(),
                    SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractMatpomoshVedomList = new List<DoubleSumForSource>(),
                    SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractMaterialhelpblgList = new List<DoubleSumForSource>();
                // First pass: fills all eleven bases and ten source lists from the JOURNALCALCZP
                // rows, passing the employee's ESV type and ID_TYPEASSURANCE along.
                createBaseForTaxFromJournal(strTypeEsvTax, drsSotrudnik[0]["ID_TYPEASSURANCE"].ToString(),
                    ref sZPByTransferToJournalCalczpForCurractZPofFondaZP,
                    ref sZPByTransferToJournalCalczpForCurract533,
                    ref sZPByTransferToJournalCalczpForCurracteshsn,
                    ref sZPByTransferToJournalCalczpForCurractnaotpusknewlessthan230,
                    ref sZPByTransferToJournalCalczpForCurractORATOrZPandNUandvycheth,
                    ref sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                    ref sZPByTransferToJournalCalczpForCurractOplataAvtotransporta,
                    ref sZPByTransferToJournalCalczpForCurractalimenty,
                    ref sZPByTransferToJournalCalczpForCurractORATOrZPBlg,
                    ref sZPByTransferToJournalCalczpForCurractMatpomoshVedom,
                    ref sZPByTransferToJournalCalczpForCurractMaterialhelpblg,
                    drsJournalcalczpForNaturalpersonsNIandNUgreatest2000,
                    ref ZPByTransferToJournalCalczpForCurractZPofFondaZPList,
                    ref ZPByTransferToJournalCalczpForCurract533List,
                    ref ZPByTransferToJournalCalczpForCurracteshsnList,
                    ref ZPByTransferToJournalCalczpForCurractORATOrZPandNUandvychethList,
                    ref ZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgotermList,
                    ref ZPByTransferToJournalCalczpForCurractOplataAvtotransportaList,
                    ref ZPByTransferToJournalCalczpForCurractalimentyList,
                    ref ZPByTransferToJournalCalczpForCurractORATOrZPBlgList,
                    ref ZPByTransferToJournalCalczpForCurractMatpomoshVedomList,
                    ref ZPByTransferToJournalCalczpForCurractMaterialhelpblgList
                );
                // Добавим строки с 
                // Материальной помощью
                List<DoubleSumForSource> NISNUOfTaxDeductionNaturalpersonsList =
                    new List<DoubleSumForSource>();
                // Builds the NFZP code "5" base and its source list from the same JOURNALCALCZP
                // rows.
                createBaseForChFromJournal(ref NISNUOfTaxDeductionNaturalpersons,
                    drsJournalcalczpForNaturalpersonsNIandNUgreatest2000,
                    ref NISNUOfTaxDeductionNaturalpersonsList);
                #endregion
                // DateCalc is the month being processed, parsed from the month row. DateTime.Parse
                // throws if the stored value is not a date.
                DateCalc = DateTime.Parse(drmonth[nameFieldDateMonthForCalc].ToString());
                DateTime dateRecalcNFZPSinceEdit;

                // Threshold date for the JOURNALNAK handling and for sumSocTax. TryParse reads the
                // literal in the current culture. If parsing fails the value is DateTime.MinValue,
                // and every month then counts as on or after the threshold.
                DateTime.TryParse("01.01.2011", out dateRecalcNFZPSinceEdit);
                // Read once per month. "YES", which is also the default when no option row
                // matches, widens the NFZP base with JOURNALNAK and allows the NFZP correction
                // against previous months. "NO" restores the alimony base after the JOURNALNAK
                // pass.
                string isRecalcNfzpForMonth = getIsRecalcNfzpForMonth(DateCalc);
                #region Журнальные начисления
                if (typeCalcTax == "1")
                {
                    string sqlQueryFindNUNotTaxCalcZpMonthsGreatest2000 = nameFieldDateMonthForCalc + " = '" +
                        drmonth[nameFieldDateMonthForCalc].ToString() + "' and ID_SOTRUDNIK = " +
                        ID_SOTRUDNIKSTR + " and CODESNU > 2000";
                    DataRow[] drsJournalcalczpForNaturalpersonsNIandNUNotTax;

                    // JOURNALNAK rows are read only for tax-calc type "1", with the same filter
                    // and order as the JOURNALCALCZP selection.
                    drsJournalcalczpForNaturalpersonsNIandNUNotTax = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALNAK"]
                       .Select(sqlQueryFindNUNotTaxCalcZpMonthsGreatest2000, "CODESNU");
                    // если пересчет после подачи отчетности за 2010 год то 
                    // начисления должны остаться за тот месяц в 
                    // котором произошли
                    if (DateCalc >= dateRecalcNFZPSinceEdit)
                    {
                        // запомним значения до добавления начислений
                        sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm_before =
                            sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm;
                        sZPByTransferToJournalCalczpForCurractOplataAvtotransporta_before =
                            sZPByTransferToJournalCalczpForCurractOplataAvtotransporta;
                        sZPByTransferToJournalCalczpForCurractalimenty_before =
                            sZPByTransferToJournalCalczpForCurractalimenty;
                        sZPByTransferToJournalCalczpForCurractORATOrZPBlg_before =
                            sZPByTransferToJournalCalczpForCurractORATOrZPBlg;
                        sZPByTransferToJournalCalczpForCurractMatpomoshVedom_before =
                            sZPByTransferToJournalCalczpForCurractMatpomoshVedom;
                        sZPByTransferToJournalCalczpForCurractMaterialhelpblg_before =
                            sZPByTransferToJournalCalczpForCurractMaterialhelpblg;
                        // The alimony base is saved separately so it can be put back when
                        // RECALCNFZP is "NO". In that case calcAlimentitax sees only the
                        // JOURNALCALCZP part.
                        Double sZPByTransferToJournalCalczpForCurractORATOrZPandNUandvycheth_before =
                            sZPByTransferToJournalCalczpForCurractORATOrZPandNUandvycheth;

                        // Copies the JOURNALCALCZP source entries into the lists attached to
                        // result rows before the second createBaseForTaxFromJournal call gets the
                        // ZP lists by ref. AddRange copies the items present at this moment, so
                        // later additions to the ZP lists do not appear in these copies.
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractZPofFondaZPList.AddRange(ZPByTransferToJournalCalczpForCurractZPofFondaZPList);
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurract533List.AddRange(ZPByTransferToJournalCalczpForCurract533List);
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurracteshsnList.AddRange(ZPByTransferToJournalCalczpForCurracteshsnList);
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractOsnNachPO230andDolgotermList.AddRange(ZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgotermList);
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractOplataAvtotransportaList.AddRange(ZPByTransferToJournalCalczpForCurractOplataAvtotransportaList);
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractalimentyList.AddRange(ZPByTransferToJournalCalczpForCurractalimentyList);
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractORATOrZPBlgList.AddRange(ZPByTransferToJournalCalczpForCurractORATOrZPBlgList);
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractMatpomoshVedomList.AddRange(ZPByTransferToJournalCalczpForCurractMatpomoshVedomList);
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractMaterialhelpblgList.AddRange(ZPByTransferToJournalCalczpForCurractMaterialhelpblgList);

                        // добавим начисления
                        createBaseForTaxFromJournal(strTypeEsvTax, drsSotrudnik[0]["ID_TYPEASSURANCE"].ToString(),
                            ref sZPByTransferToJournalCalczpForCurractZPofFondaZP,
                            ref sZPByTransferToJournalCalczpForCurract533,
                            ref sZPByTransferToJournalCalczpForCurracteshsn,
                            ref sZPByTransferToJournalCalczpForCurractnaotpusknewlessthan230,
                            ref sZPByTransferToJournalCalczpForCurractORATOrZPandNUandvycheth,
                            ref sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                            ref sZPByTransferToJournalCalczpForCurractOplataAvtotransporta,
                            ref sZPByTransferToJournalCalczpForCurractalimenty,
                            ref sZPByTransferToJournalCalczpForCurractORATOrZPBlg,
                            ref sZPByTransferToJournalCalczpForCurractMatpomoshVedom,
                            ref sZPByTransferToJournalCalczpForCurractMaterialhelpblg,
                            drsJournalcalczpForNaturalpersonsNIandNUNotTax,
                            ref ZPByTransferToJournalCalczpForCurractZPofFondaZPList,
                            ref ZPByTransferToJournalCalczpForCurract533List,
                            ref ZPByTransferToJournalCalczpForCurracteshsnList,
                            ref ZPByTransferToJournalCalczpForCurractORATOrZPandNUandvychethList,
                            ref ZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgotermList,
                            ref ZPByTransferToJournalCalczpForCurractOplataAvtotransportaList,
                            ref ZPByTransferToJournalCalczpForCurractalimentyList,
                            ref ZPByTransferToJournalCalczpForCurractORATOrZPBlgList,
                            ref ZPByTransferToJournalCalczpForCurractMatpomoshVedomList,
                            ref ZPByTransferToJournalCalczpForCurractMaterialhelpblgList
                            );
                        // Only the alimony base is restored; the other accumulators keep whatever
                        // the JOURNALNAK pass put into them.
                        if (isRecalcNfzpForMonth == "NO")
                        {
                            // вернем базу для алиментов
                            sZPByTransferToJournalCalczpForCurractORATOrZPandNUandvycheth =
                                sZPByTransferToJournalCalczpForCurractORATOrZPandNUandvycheth_before;
                        }
                    }
                    else
                    {
                        // Months before the threshold use the shorter overload. It receives only
                        // the first five bases and none of the source lists, so the remaining six
                        // bases come from JOURNALCALCZP alone.
                        createBaseForTaxFromJournal(ref sZPByTransferToJournalCalczpForCurractZPofFondaZP,
                            ref sZPByTransferToJournalCalczpForCurract533, ref sZPByTransferToJournalCalczpForCurracteshsn,
                            ref sZPByTransferToJournalCalczpForCurractnaotpusknewlessthan230,
                            ref sZPByTransferToJournalCalczpForCurractORATOrZPandNUandvycheth,
                            drsJournalcalczpForNaturalpersonsNIandNUNotTax);
                    }

                    // Runs for every tax-calc type "1" month whose flag is "YES", on either side
                    // of the threshold.
                    if (isRecalcNfzpForMonth == "YES")
                    {
                        // The NFZP code "5" base grows by the JOURNALNAK rows; neither
                        // createBaseForTaxFromJournal call above receives it.
                        createBaseForNFZPFromJournal(ref NISNUOfTaxDeductionNaturalpersons,
                            drsJournalcalczpForNaturalpersonsNIandNUNotTax);
                    }
                }
                #endregion
                // Округление
                MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractZPofFondaZP, 2);
                MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurract533, 2);
                MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurracteshsn, 2);
                MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractnaotpusknewlessthan230, 2);
                MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractORATOrZPandNUandvycheth, 2);
                MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm, 2);
                MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractOplataAvtotransporta, 2);
                MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractalimenty, 2);
                MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractORATOrZPBlg, 2);
                MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractMatpomoshVedom, 2);
                MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractMaterialhelpblg, 2);
                #region Рассчет взносов
                Double NAKLByTransferToJournalCalczpForCurractZPofFondaZP,
                    NAKLByTransferToJournalCalczpForCurract533,
                    NAKLByTransferToJournalCalczpForCurracteshsn,
                    NAKLByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                    NAKLByTransferToJournalCalczpForCurractOplataAvtotransporta,
                    NAKLByTransferToJournalCalczpForCurractalimenty,
                    NAKLByTransferToJournalCalczpForCurractMaterialhelpblg,
                    NAKLByTransferToJournalCalczpForCurractMatpomoshVedom,
                    sumSocTax;
                NAKLByTransferToJournalCalczpForCurractZPofFondaZP = 0d;
                NAKLByTransferToJournalCalczpForCurract533 = 0d;
                NAKLByTransferToJournalCalczpForCurracteshsn = 0d;
                NAKLByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm = 0d;
                NAKLByTransferToJournalCalczpForCurractOplataAvtotransporta = 0d;
                NAKLByTransferToJournalCalczpForCurractalimenty = 0d;
                NAKLByTransferToJournalCalczpForCurractMaterialhelpblg = 0d;
                NAKLByTransferToJournalCalczpForCurractMatpomoshVedom = 0d;
                sumSocTax = 0d;
                // Only months before the threshold pass a nonzero sumSocTax to calcTaxForCurMonth;
                // from the threshold on it stays 0.
                if (DateCalc < dateRecalcNFZPSinceEdit)
                {
                    sumSocTax = getSumSocTax(DateCalc);
                }

                // расчитаем начисления согласно ставкам и базам
                calcTaxForCurMonth(strTypePenTax, strTypeEsvTax, DateCalc,
                        sZPByTransferToJournalCalczpForCurractZPofFondaZP,
                        sZPByTransferToJournalCalczpForCurract533,
                        sZPByTransferToJournalCalczpForCurracteshsn,
                        sZPByTransferToJournalCalczpForCurractnaotpusknewlessthan230,
                        sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                        sZPByTransferToJournalCalczpForCurractOplataAvtotransporta,
                        sZPByTransferToJournalCalczpForCurractalimenty,
                        sZPByTransferToJournalCalczpForCurractORATOrZPBlg,
                        sZPByTransferToJournalCalczpForCurractMatpomoshVedom,
                        sZPByTransferToJournalCalczpForCurractMaterialhelpblg,
                        sumSocTax,
                        out NAKLByTransferToJournalCalczpForCurractZPofFondaZP,
                        out NAKLByTransferToJournalCalczpForCurract533,
                        out NAKLByTransferToJournalCalczpForCurracteshsn,
                        out NAKLByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                        out NAKLByTransferToJournalCalczpForCurractOplataAvtotransporta,
                        out NAKLByTransferToJournalCalczpForCurractalimenty,
                        out NAKLByTransferToJournalCalczpForCurractMaterialhelpblg,
                        out NAKLByTransferToJournalCalczpForCurractMatpomoshVedom);

                // скорректируем начисления с прошлых корректировок
                if (typeCalcTax == "1")
                {
                    // Only tax-calc type "1" adjusts the eight charges against earlier months.
                    // DateCalc goes by ref, so the callee can also change the month used by the
                    // writes that follow.
                    correctCurTaxFromPrevMonths(ref DateCalc,
                        ref NAKLByTransferToJournalCalczpForCurractZPofFondaZP,
                        ref NAKLByTransferToJournalCalczpForCurract533,
                        ref NAKLByTransferToJournalCalczpForCurracteshsn,
                        ref NAKLByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                        ref NAKLByTransferToJournalCalczpForCurractOplataAvtotransporta,
                        ref NAKLByTransferToJournalCalczpForCurractalimenty,
                        ref NAKLByTransferToJournalCalczpForCurractMaterialhelpblg,
                        ref NAKLByTransferToJournalCalczpForCurractMatpomoshVedom);
                }
                // Codes "762" and "681" are written every month, even when the charge is 0. Codes
                // "300", "305", "310", "315", "320" and "381" are written only for a nonzero
                // charge. Each write carries the charge, its base and the attached source list.
                dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, strTypePenTax, ref DateCalc, ref dateBgn,
                    NAKLByTransferToJournalCalczpForCurractZPofFondaZP,
                    sZPByTransferToJournalCalczpForCurractZPofFondaZP,
                    SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractZPofFondaZPList, "762");
                if (NAKLByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm != 0)
                {
                    dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, strTypePenTax, ref DateCalc, ref dateBgn,
                        NAKLByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                        sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractOsnNachPO230andDolgotermList, "300");
                }
                if (NAKLByTransferToJournalCalczpForCurractMatpomoshVedom != 0)
                {
                    dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, strTypePenTax, ref DateCalc, ref dateBgn,
                        NAKLByTransferToJournalCalczpForCurractMatpomoshVedom,
                        sZPByTransferToJournalCalczpForCurractMatpomoshVedom,
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractMatpomoshVedomList, "305");
                }
                if (NAKLByTransferToJournalCalczpForCurractMaterialhelpblg != 0)
                {
                    dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, strTypePenTax, ref DateCalc, ref dateBgn,
                        NAKLByTransferToJournalCalczpForCurractMaterialhelpblg,
                        sZPByTransferToJournalCalczpForCurractMaterialhelpblg,
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractMaterialhelpblgList, "310");
                }
                if (NAKLByTransferToJournalCalczpForCurractalimenty != 0)
                {
                    dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, strTypePenTax, ref DateCalc, ref dateBgn,
                        NAKLByTransferToJournalCalczpForCurractalimenty,
                        sZPByTransferToJournalCalczpForCurractalimenty,
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractalimentyList, "315");
                }
                if (NAKLByTransferToJournalCalczpForCurractOplataAvtotransporta != 0)
                {
                    dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, strTypePenTax, ref DateCalc, ref dateBgn,
                        NAKLByTransferToJournalCalczpForCurractOplataAvtotransporta,
                        sZPByTransferToJournalCalczpForCurractOplataAvtotransporta,
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractOplataAvtotransportaList, "320");
                }
                dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, strTypePenTax, ref DateCalc, ref dateBgn,
                    NAKLByTransferToJournalCalczpForCurract533,
                    sZPByTransferToJournalCalczpForCurract533,
                    SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurract533List, "681");
                // The test uses DATERDT, not DateCalc, so it gives the same outcome for every
                // month of the loop. Code "381" is written only when the answer is not "YES" and
                // the charge is nonzero.
                if (getTypeCalcWTaxDateuForMonth(DATERDT) != "YES")
                {
                    if (NAKLByTransferToJournalCalczpForCurracteshsn != 0)
                    {
                        dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, strTypePenTax, ref DateCalc, ref dateBgn,
                            NAKLByTransferToJournalCalczpForCurracteshsn,
                            sZPByTransferToJournalCalczpForCurracteshsn,
                            SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurracteshsnList, "381");
                    }

                }
                #endregion
                #region Рассчет алиментов
                // Runs every month with the alimony base, after any "NO" restoration. dateBgn
                // becomes the calculation date and DateCalc the month of the rows calcAlimentitax
                // writes.
                calcAlimentitax(sZPByTransferToJournalCalczpForCurractORATOrZPandNUandvycheth, dateBgn, DateCalc
                    , nameFieldDateMonthForCalc, drsSotrudnik[0]["ID_SOURCEFINANCE"].ToString());
                #endregion
                // NFZP amounts per base. One of the three calcNFZPForCurMonth calls below runs in
                // every case, so these outputs always come from it.
                Double NFZPFSByTransferToJournalCalczpForCurractNISNU,
                    NFZPFSByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                    NFZPFSByTransferToJournalCalczpForCurractOplataAvtotransporta,
                    NFZPFSByTransferToJournalCalczpForCurractORATOrZPBlg,
                    NFZPFSByTransferToJournalCalczpForCurractMaterialhelpblg,
                    NFZPFSByTransferToJournalCalczpForCurractMatpomoshVedom;
                NFZPFSByTransferToJournalCalczpForCurractNISNU =
                NFZPFSByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm =
                NFZPFSByTransferToJournalCalczpForCurractOplataAvtotransporta =
                NFZPFSByTransferToJournalCalczpForCurractORATOrZPBlg =
                NFZPFSByTransferToJournalCalczpForCurractMaterialhelpblg =
                NFZPFSByTransferToJournalCalczpForCurractMatpomoshVedom = 0d;

                // The threshold moves one day earlier here. The NFZP checks below (<= and >)
                // therefore cut at a different date than the JOURNALNAK check above (>=). Parsing
                // again depends on the current culture.
                DateTime.TryParse("31.12.2010", out dateRecalcNFZPSinceEdit);
                // With "YES" the full bases are used, including JOURNALNAK where it was added.
                // Otherwise months up to the threshold also use the full bases, and later months
                // use the snapshots taken before the JOURNALNAK accruals.
                if (isRecalcNfzpForMonth == "YES")
                {
                    calcNFZPForCurMonth(drsSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), DateCalc,
                        NISNUOfTaxDeductionNaturalpersons,
                        sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                        sZPByTransferToJournalCalczpForCurractOplataAvtotransporta,
                        sZPByTransferToJournalCalczpForCurractalimenty,
                        sZPByTransferToJournalCalczpForCurractORATOrZPBlg,
                        sZPByTransferToJournalCalczpForCurractMatpomoshVedom,
                        sZPByTransferToJournalCalczpForCurractMaterialhelpblg,
                        out NFZPFSByTransferToJournalCalczpForCurractNISNU,
                        out NFZPFSByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                        out NFZPFSByTransferToJournalCalczpForCurractOplataAvtotransporta,
                        out NFZPFSByTransferToJournalCalczpForCurractORATOrZPBlg,
                        out NFZPFSByTransferToJournalCalczpForCurractMaterialhelpblg,
                        out NFZPFSByTransferToJournalCalczpForCurractMatpomoshVedom
                        );
                }
                else
                {
                    if (DateCalc <= dateRecalcNFZPSinceEdit)
                    {
                        // Months up to the second threshold use the full bases whatever the flag
                        // says.
                        calcNFZPForCurMonth(drsSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), DateCalc,
                            NISNUOfTaxDeductionNaturalpersons,
                            sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                            sZPByTransferToJournalCalczpForCurractOplataAvtotransporta,
                            sZPByTransferToJournalCalczpForCurractalimenty,
                            sZPByTransferToJournalCalczpForCurractORATOrZPBlg,
                            sZPByTransferToJournalCalczpForCurractMatpomoshVedom,
                            sZPByTransferToJournalCalczpForCurractMaterialhelpblg,
                            out NFZPFSByTransferToJournalCalczpForCurractNISNU,
                            out NFZPFSByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                            out NFZPFSByTransferToJournalCalczpForCurractOplataAvtotransporta,
                            out NFZPFSByTransferToJournalCalczpForCurractORATOrZPBlg,
                            out NFZPFSByTransferToJournalCalczpForCurractMaterialhelpblg,
                            out NFZPFSByTransferToJournalCalczpForCurractMatpomoshVedom
                            );
                    }
                    else
                    {
                        MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm_before, 2);
                        MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractOplataAvtotransporta_before, 2);
                        MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractalimenty_before, 2);
                        MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractORATOrZPBlg_before, 2);
                        MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractMatpomoshVedom_before, 2);
                        MyFormatFunctions.roundForBuh(sZPByTransferToJournalCalczpForCurractMaterialhelpblg_before, 2);
                        MyFormatFunctions.roundForBuh(NISNUOfTaxDeductionNaturalpersons, 2);
                        // НФЗП считаем по суммам без начислений текущего месяца
                        calcNFZPForCurMonth(drsSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), DateCalc,
                            NISNUOfTaxDeductionNaturalpersons,
                            sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm_before,
                            sZPByTransferToJournalCalczpForCurractOplataAvtotransporta_before,
                            sZPByTransferToJournalCalczpForCurractalimenty_before,
                            sZPByTransferToJournalCalczpForCurractORATOrZPBlg_before,
                            sZPByTransferToJournalCalczpForCurractMatpomoshVedom_before,
                            sZPByTransferToJournalCalczpForCurractMaterialhelpblg_before,
                            out NFZPFSByTransferToJournalCalczpForCurractNISNU,
                            out NFZPFSByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                            out NFZPFSByTransferToJournalCalczpForCurractOplataAvtotransporta,
                            out NFZPFSByTransferToJournalCalczpForCurractORATOrZPBlg,
                            out NFZPFSByTransferToJournalCalczpForCurractMaterialhelpblg,
                            out NFZPFSByTransferToJournalCalczpForCurractMatpomoshVedom
                            );
                    }
                }
                //
                // скорректируем вычисления НФЗП с прошлых корректировок
                if ((typeCalcTax == "1") && (isRecalcNfzpForMonth == "YES"))
                {
                    // The NFZP correction runs only for tax-calc type "1", flag "YES" and months
                    // after the second threshold; all other months keep the amounts as calculated.
                    if (DateCalc > dateRecalcNFZPSinceEdit)
                    {
                        correctCurNFZPFromPrevMonths(ref DateCalc,
                            ref NFZPFSByTransferToJournalCalczpForCurractNISNU,
                            ref NFZPFSByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                            ref NFZPFSByTransferToJournalCalczpForCurractOplataAvtotransporta,
                            ref NFZPFSByTransferToJournalCalczpForCurractORATOrZPBlg,
                            ref NFZPFSByTransferToJournalCalczpForCurractMaterialhelpblg,
                            ref NFZPFSByTransferToJournalCalczpForCurractMatpomoshVedom);
                    }
                }
                //
                dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR,
                    ref DateCalc, ref dateBgn,
                    NFZPFSByTransferToJournalCalczpForCurractNISNU,
                    NISNUOfTaxDeductionNaturalpersons,
                    NISNUOfTaxDeductionNaturalpersonsList,
                    "5");
                // Code "5" is written unconditionally just before this. Code "6" is written under
                // one of the two following conditions, which exclude each other because
                // strTypeEsvTax cannot be both "1" and "2"; both also require ID_TYPEASSURANCE
                // "1".
                if ((strTypeEsvTax == "1") &&
                    (drsSotrudnik[0]["ID_TYPEASSURANCE"].ToString() == "1"))
                {
                    dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR,
                        ref DateCalc, ref dateBgn,
                        NFZPFSByTransferToJournalCalczpForCurractOplataAvtotransporta,
                        sZPByTransferToJournalCalczpForCurractOplataAvtotransporta,
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractOplataAvtotransportaList,
                        "6");
                }
                if ((strTypeEsvTax == "2") &&
                    (drsSotrudnik[0]["ID_TYPEASSURANCE"].ToString() == "1"))
                {
                    dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR,
                        ref DateCalc, ref dateBgn,
                        NFZPFSByTransferToJournalCalczpForCurractOplataAvtotransporta,
                        sZPByTransferToJournalCalczpForCurractalimenty,
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractalimentyList,
                        "6");
                }
                // Code "7" uses the same NFZP amount, base and list for ESV types "1", "2" and
                // "6".
                if ((strTypeEsvTax == "1") ||
                    (strTypeEsvTax == "2") ||
                    (strTypeEsvTax == "6"))
                {
                    dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR,
                        ref DateCalc, ref dateBgn,
                        NFZPFSByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                        sZPByTransferToJournalCalczpForCurractOsnNachPO230andDolgoterm,
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractOsnNachPO230andDolgotermList,
                        "7");
                }
                // Code "8" depends only on ID_TYPEASSURANCE "2", whatever the ESV type.
                if ((drsSotrudnik[0]["ID_TYPEASSURANCE"].ToString() == "2"))
                {
                    dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR,
                        ref DateCalc, ref dateBgn,
                        NFZPFSByTransferToJournalCalczpForCurractORATOrZPBlg,
                        sZPByTransferToJournalCalczpForCurractORATOrZPBlg,
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractORATOrZPBlgList,
                        "8");
                }
                // Code "10" is tied to ESV type "3" alone, so codes "8" and "10" can both be
                // written for one month.
                if (strTypeEsvTax == "3")
                {
                    dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR,
                        ref DateCalc, ref dateBgn,
                        NFZPFSByTransferToJournalCalczpForCurractMaterialhelpblg,
                        sZPByTransferToJournalCalczpForCurractMaterialhelpblg,
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractMaterialhelpblgList,
                        "10");
                }
                // Code "9" is the only NFZP code written only when its amount is nonzero.
                if (NFZPFSByTransferToJournalCalczpForCurractMatpomoshVedom != 0)
                {
                    dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR,
                        ref DateCalc, ref dateBgn,
                        NFZPFSByTransferToJournalCalczpForCurractMatpomoshVedom,
                        sZPByTransferToJournalCalczpForCurractMatpomoshVedom,
                        SNUOfTaxDeductionNaturalpersonsByTransferToJournalcalczpForCurractMatpomoshVedomList,
                        "9");
                }
            }
        }
        /// <summary>
        /// Возвращает признак пересчета НФЗП для указанного месяца
        /// </summary>
        private string getIsRecalcNfzpForMonth(DateTime dateu)
        {
            // Default result when OPTIONSPROG has no RECALCNFZP row active on the date.
            String ret = "YES";
            DataTable dtOptionprog = dataSetForWageCalc.getDataSetForWageCalc().Tables["OPTIONSPROG"];
            // The option is active when BEGINDATE <= dateu <= ENDDATE. The date is embedded
            // through DateTime.ToString in the current culture.
            DataRow[] drsOptionsprog = dtOptionprog.Select("((BEGINDATE<='" + dateu + "') and (ENDDATE>='" +
                dateu + "') and (NAMEOPTIONSPROG='RECALCNFZP')) ");
            // If several rows match, the last one in the order Select returns them wins.
            foreach (DataRow drOptionsprog in drsOptionsprog)
            {
                ret = drOptionsprog["VALUEOPTIONSPROG"].ToString();
            }
            return ret;
        }

        /// <summary>
        /// Adds the amounts getCalcedSumFromJournalCalcedLastMonthForTypeTax returns for codes
        /// "691", "366" and "333". It passes an empty third argument where the deduction methods
        /// pass ID_REMITTEE. calcTax uses the total only for months before the threshold.
        /// </summary>
        private double getSumSocTax(DateTime dateu)
        {
            double ret = 0;
            double Sum691 =
                        getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "691", String.Empty);
            double Sum366 =
                        getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "366", String.Empty);
            double Sum333 =
                        getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "333", String.Empty);
            ret = Sum691 + Sum366 + Sum333;
            return ret;
        }

        /// <summary>
        /// Calculates the code "769" deduction for one month from the employee's CONSTANTCH rows.
        /// The amount is the percentage of dohod minus the dependent journal sums, prorated by the
        /// days each row is active, minus the amount already recorded where that applies. Each
        /// nonzero result is written through AddTaxInJournalcalczp. dohod is the base from calcTax,
        /// dater the calculation date and dateu the month.
        /// </summary>
        public void calcAlimentitax(Double dohod, DateTime dater, DateTime dateu, 
            String nameFieldDateMonthForCalc, String id_sourceFromSotr)
        {
            string codesnu = "769";
            DataRow[] drsSNU = getSnuForDescription("CODESNU", codesnu);
            // A missing SNU entry for the code stops the calculation with StavkaValueException, so
            // the following length check is always true when reached.
            if (drsSNU == null || drsSNU.Length ==0)
            {
                throw new DataSetForWageCalc.StavkaValueException("В базе неверно задан справочник НУ для кода " + codesnu);
            }
            if (drsSNU.Length > 0)
            {
                // Keeps rows whose period overlaps the month. With L = dateu plus one month minus
                // one day (the month's last day when dateu is the 1st), the OR pairs reduce to
                // BEGINDATE <= L and ENDDATE >= dateu. dateu is embedded via ToString and L via
                // ToShortDateString.
                DataRow[] drsConstantch = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"]
                    .Select("ID_SNU = " + drsSNU[0]["ID_SNU"].ToString() +
                    " and ((BEGINDATE<='" + dateu + "') or (BEGINDATE<='" +
                    dateu.AddMonths(1).AddDays(-1).ToShortDateString() + 
                    "'))  and ((ENDDATE>='" + dateu + "') or (ENDDATE>='" +
                    dateu.AddMonths(1).AddDays(-1).ToShortDateString() +
                    "'))   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") ", "CODESNU");
                if (drsConstantch.Length > 0)
                {
                    DataRow[] snuDep;
                    DateTime dtb;
                    DateTime dte;
                    Double stv;
                    Double nach;
                    Double sumdep;

                    Int32 countdep;
                    StringBuilder selectSnudep;

                    String strquery;
                    DataRow[] journalComboVSJournalNach;
                    DataRow[] jnResRow;

                    DateTime dtBeginCalc;
                    DateTime dtNumCalc;

                    // Количество дней действия удержания в месяце
                    Int32 countDaysVacation;
                    Int32 nbday;
                    Double neday;
                    String isRecalcNfzpForMonth;
                    String nameFieldDateMonthForCalcT;
                    Double sumOldTaxFromJournalCalcz;
                    Double resCalcTax;
                    String idHosOperation;
                    String idSourceCalcedTax;
                    // Each CONSTANTCH row is calculated on its own, so two active rows for the
                    // code in one month can produce two journal entries.
                    foreach (DataRow drconstantch in drsConstantch)
                    {
                        // BEGINDATE and ENDDATE are parsed from their text; a DBNull value turns
                        // into an empty string, and DateTime.Parse throws on it.
                        dtb = DateTime.Parse(drconstantch["BEGINDATE"].ToString());
                        dte = DateTime.Parse(drconstantch["ENDDATE"].ToString());
                        // The -1 is always overwritten: Double.TryParse sets stv to 0 when
                        // PROCENTVALUE does not parse, so such a row is calculated at 0 %.
                        stv = -1;
                        Double.TryParse(drconstantch["PROCENTVALUE"].ToString(), out stv);
                        // calculateVidNachFromMonthWithoutPunctualdate, with the month date as
                        // dtr, decides whether the row is processed at all.
                        if (calculateVidNachFromMonthWithoutPunctualdate(dtb, dte, dateu))
                        {
                            // Dependent SNU codes of the deduction. Their journal sums for this
                            // month are taken off dohod before the percentage is applied.
                            snuDep = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNUDEPENDENCE"]
                                .Select("ID_SNU=" + drconstantch["ID_SNU"].ToString(), "CODESNU");
                            createSelectForSnudep(snuDep, out selectSnudep, out countdep);
                            // sumdep and nach are reset for each CONSTANTCH row, so no row
                            // inherits another row's sums.
                            sumdep = 0;
                            nach = 0;
                            strquery = selectSnudep.ToString();
                            // Without dependencies sumdep stays 0 and the whole dohod becomes the
                            // base.
                            if (countdep > 0)
                            {
                                // Отловить базу у сотрудника за тот месяц за который мы рассчитываем
                                strquery = strquery + " " + "ID_SOTRUDNIK = " + id_sotrudnik +
                                    " and " + nameFieldDateMonthForCalc + "='" + dateu.ToString() + "'";
                                // JOURNALCALCZP and JOURNALNAK are summed with the same filter,
                                // matched on id_sotrudnik and on the month column named by
                                // nameFieldDateMonthForCalc. A value in S that does not parse
                                // counts as 0.
                                journalComboVSJournalNach = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"]
                                    .Select(strquery, "CODESNU");
                                jnResRow = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALNAK"]
                                    .Select(strquery, "CODESNU");
                                foreach (DataRow drJournalMonths in journalComboVSJournalNach)
                                {
                                    nach = 0;
                                    Double.TryParse(drJournalMonths["S"].ToString(), out nach);
                                    sumdep = sumdep + nach;
                                }
                                foreach (DataRow drjn in jnResRow)
                                {
                                    nach = 0;
                                    Double.TryParse(drjn["S"].ToString(), out nach);
                                    sumdep = sumdep + nach;
                                }
                            }
                            // Считаем из дохода минус вычеты по другим леммам на алименты
                            sumdep = (dohod - sumdep) * stv / 100;
                            // At this point sumdep holds (dohod - dependent sums) * stv / 100. For
                            // example, dohod 10000, dependent sums 1800 and stv 25 give 2050,
                            // which is then prorated by the active days.
                            dtBeginCalc = dateu;
                            dtNumCalc = dtBeginCalc;
                            countDaysVacation = 0;
                            // Сумма дней на которые в месяце начисляем
                            nbday = dateu.AddMonths(1).AddDays(-1).Day;
                            // nbday is the last day counted: the month's last day, or the row's
                            // end day if the row ends in this month. ibegin likewise starts at the
                            // row's begin day if the row begins in this month.
                            if ((dte.Month == dateu.Month) && (dte.Year == dateu.Year))
                            {
                                nbday = dte.Day;
                            }
                            int ibegin = 1;
                            if ((dtb.Month == dateu.Month) && (dtb.Year == dateu.Year))
                            {
                                ibegin = dtb.Day;
                            }
                            // Day i is dateu plus i-1 days, which is day i of the month when dateu
                            // is the 1st. A row that begins on the 5th and ends on the 9th of this
                            // month counts 5 days.
                            for (int i = ibegin; i <= nbday; i++)
                            {
                                dtNumCalc = dtBeginCalc.AddDays((double)(i-1));
                                // A candidate day is counted only if it lies inside the row's
                                // period, so the count never exceeds nbday - ibegin + 1.
                                if (calculateThisDayFromVidNachWithPunctualdate(dtb, dte, dtNumCalc))
                                {
                                    countDaysVacation = countDaysVacation + 1;
                                }
                            }
                            // Proration is sumdep / days in month * active days. Continuing the
                            // example in a 30-day month, with the row starting on the 11th and
                            // ending later, days 11 to 30 give 20. Then 2050 / 30 * 20 =
                            // 1366.666..., rounded to 1366.67.
                            neday = dateu.AddMonths(1).AddDays(-1).Day;
                            // Делим рассчитанную сумму на дни календарного месяца
                            // и умножаем на дни действия удержания
                            sumdep = sumdep / neday * countDaysVacation;
                            sumdep = MyFormatFunctions.roundForBuh(sumdep, 2);
                            isRecalcNfzpForMonth = getIsRecalcNfzpForMonth(dateu);
                            // The tax-calc type is read again here rather than taken from the
                            // caller; nameFieldDateMonthForCalc serves only the journal filter.
                            nameFieldDateMonthForCalcT = getTypeCalcTax();
                            sumOldTaxFromJournalCalcz = 0;
                            // For tax-calc type "1" with RECALCNFZP "YES", the amount already
                            // recorded for this code and ID_REMITTEE is subtracted, so only the
                            // difference is written. For example, 1366.67 with 1000 already
                            // recorded writes 366.67. In all other cases the full amount is
                            // written.
                            if (nameFieldDateMonthForCalcT == "1")
                            {
                                if (isRecalcNfzpForMonth == "YES")
                                {
                                    sumOldTaxFromJournalCalcz =
                                        getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu,
                                        drconstantch["CODESNU"].ToString(), drconstantch["ID_REMITTEE"].ToString());
                                }
                            }
                            sumdep = MyFormatFunctions.roundForBuh(sumdep - sumOldTaxFromJournalCalcz, 2);
                            resCalcTax = 0;
                            idHosOperation = drconstantch["ID_HOSOPERATION"].ToString();
                            idSourceCalcedTax = "";
                            // Funding source: the row's ID_SOURCE when non-empty, otherwise
                            // id_sourceFromSotr, otherwise an empty string.
                            if (drconstantch["ID_SOURCE"].ToString().Length > 0)
                            {
                                idSourceCalcedTax = drconstantch["ID_SOURCE"].ToString();
                            }
                            else
                            {
                                if(id_sourceFromSotr.Length > 0)
                                {
                                    idSourceCalcedTax = id_sourceFromSotr;
                                }
                            }
                            // Zero results are skipped, but negative differences are written.
                            // resCalcTax is always 0 in this method, and PROCENTVALUE travels
                            // along as text.
                            if (sumdep != 0)
                            {
                                dataSetForWageCalc.AddTaxInJournalcalczp(ID_SOTRUDNIKSTR,
                                        dater, dateu, drconstantch["CODESNU"].ToString(),
                                        sumdep, drconstantch["ID_REMITTEE"].ToString(),
                                        idSourceCalcedTax, idHosOperation,
                                        resCalcTax, 0, drconstantch["PROCENTVALUE"].ToString());

                            }
                        }
                    }//foreach (DataRow drconstantch in drsConstantch)
                }//if (drsConstantch.Length > 0)
            }//if (drsSNU.Length > 0)
        }
        /// <summary>
        /// Calculates the code "780" deduction for each of the employee's CONSTANTCH rows in the
        /// month. The amount is stv percent of the JOURNALCALCZP sums of the row's dependent SNU
        /// codes, less the amount already recorded where that applies. Each nonzero result is
        /// written through AddTaxInJournalcalczp. Unlike calcAlimentitax, it takes no income
        /// argument, does not read JOURNALNAK and does not prorate by days.
        /// </summary>
        public void calcProfTaxFromConstantch(DateTime dater, DateTime dateu,
            String nameFieldDateMonthForCalc, String id_sourceFromSotr)
        {
            string codesnu = "780";
            DataRow[] drsSNU = getSnuForDescription("CODESNU", codesnu);
            // Same lookup and exception as in calcAlimentitax, here for code "780".
            if (drsSNU == null || drsSNU.Length == 0)
            {
                throw new DataSetForWageCalc.StavkaValueException("В базе неверно задан справочник НУ для кода " + codesnu);
            }
            if (drsSNU.Length > 0)
            {
                // Same overlap filter as in calcAlimentitax: BEGINDATE up to dateu plus one month
                // minus a day, ENDDATE from dateu on.
                DataRow[] drsConstantch = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"]
                    .Select("ID_SNU = " + drsSNU[0]["ID_SNU"].ToString() +
                    " and ((BEGINDATE<='" + dateu + "') or (BEGINDATE<='" +
                    dateu.AddMonths(1).AddDays(-1).ToShortDateString() +
                    "'))  and ((ENDDATE>='" + dateu + "') or (ENDDATE>='" +
                    dateu.AddMonths(1).AddDays(-1).ToShortDateString() +
                    "'))   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") ", "CODESNU");
                if (drsConstantch.Length > 0)
                {
                    DataRow[] snuDep;
                    DateTime dtb;
                    DateTime dte;
                    Double stv;
                    Double nach;
                    Double sumdep;
                    Int32 countdep;
                    StringBuilder selectSnudep;
                    String strquery;
                    DataRow[] journalComboVSJournalNach;
                    String isRecalcNfzpForMonth;
                    String nameFieldDateMonthForCalcT;
                    Double resCalcTax;
                    String idHosOperation;
                    String idSourceCalcedTax;
                    foreach (DataRow drconstantch in drsConstantch)
                    {
                        dtb = DateTime.Parse(drconstantch["BEGINDATE"].ToString());
                        dte = DateTime.Parse(drconstantch["ENDDATE"].ToString());
                        // As in calcAlimentitax, an unparsable PROCENTVALUE leaves stv at 0, not
                        // -1.
                        stv = -1;
                        Double.TryParse(drconstantch["PROCENTVALUE"].ToString(), out stv);
                        if (calculateVidNachFromMonthWithoutPunctualdate(dtb, dte, dateu))
                        {
                            snuDep = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNUDEPENDENCE"]
                                .Select("ID_SNU=" + drconstantch["ID_SNU"].ToString(), "CODESNU");
                            createSelectForSnudep(snuDep, out selectSnudep, out countdep);
                            sumdep = 0;
                            strquery = selectSnudep.ToString();
                            // With no dependent codes sumdep stays 0, so the row's result is just
                            // the negative of any amount already recorded.
                            if (countdep > 0)
                            {
                                // Отловить базу у сотрудника за тот месяц за который мы рассчитываем
                                strquery = strquery + " " + "ID_SOTRUDNIK = " + id_sotrudnik +
                                    " and " + nameFieldDateMonthForCalc + "='" + dateu.ToString() + "'";
                                // Only JOURNALCALCZP is summed here; a non-numeric S counts as 0.
                                journalComboVSJournalNach = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"]
                                    .Select(strquery, "CODESNU");
                                foreach (DataRow drJournalMonths in journalComboVSJournalNach)
                                {
                                    nach = 0;
                                    Double.TryParse(drJournalMonths["S"].ToString(), out nach);
                                    sumdep = sumdep + nach;
                                }
                            }
                            // For example, dependent sums of 5000 at stv 1 give 50. If 30 was
                            // already recorded for this code and ID_REMITTEE, 20 is written.
                            sumdep = sumdep * stv / 100;
                            isRecalcNfzpForMonth = getIsRecalcNfzpForMonth(dateu);
                            nameFieldDateMonthForCalcT = getTypeCalcTax();
                            resCalcTax = 0;
                            // Here resCalcTax holds the previously recorded amount, read only for
                            // tax-calc type "1" with RECALCNFZP "YES". The write below passes 0 in
                            // its place.
                            if (nameFieldDateMonthForCalcT == "1")
                            {
                                if (isRecalcNfzpForMonth == "YES")
                                {
                                    resCalcTax =
                                        getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu,
                                        drconstantch["CODESNU"].ToString(), drconstantch["ID_REMITTEE"].ToString());
                                }
                            }
                            // Rounded once, after subtraction; unlike calcAlimentitax, the
                            // percentage amount is not rounded first.
                            sumdep = MyFormatFunctions.roundForBuh(sumdep - resCalcTax, 2);
                            idHosOperation = drconstantch["ID_HOSOPERATION"].ToString();
                            idSourceCalcedTax = "";
                            // The funding source is chosen the same way as in calcAlimentitax.
                            if (drconstantch["ID_SOURCE"].ToString().Length > 0)
                            {
                                idSourceCalcedTax = drconstantch["ID_SOURCE"].ToString();
                            }
                            else
                            {
                                if (id_sourceFromSotr.Length > 0)
                                {
                                    idSourceCalcedTax = id_sourceFromSotr;
                                }
                            }

                            // Only a nonzero difference produces a journal entry; a negative one
                            // is written too.
                            if (sumdep != 0)
                            {
                                dataSetForWageCalc.AddTaxInJournalcalczp(ID_SOTRUDNIKSTR,
                                        dater, dateu, drconstantch["CODESNU"].ToString(),
                                        sumdep, drconstantch["ID_REMITTEE"].ToString(),
                                        idSourceCalcedTax, idHosOperation,
                                        0, 0, drconstantch["PROCENTVALUE"].ToString());
                            }
                            
                        }
                    }//foreach (DataRow drconstantch in drsConstantch)
                }//if (drsConstantch.Length > 0)
            }//if (drsSNU.Length > 0)
        }
        #endregion
    }
}
