/*
 * Computes one employee's payroll taxes, contributions, alimony and other withholdings month by
 * month from in-memory DataSet tables, and posts the results back through dataSetForWageCalc.
 * calcTax chooses the months by DATEU or DATER, depending on getTypeCalcTax. For each month it
 * builds per-code bases and per-source breakdowns from JOURNALCALCZP rows with CODESNU above 2000,
 * and in DATEU mode also from JOURNALNAK rows. It then computes the month's amounts and posts them
 * code by code. Options read from OPTIONSPROG and through getOptionValue choose between the full
 * bases and the JOURNALCALCZP-only snapshot bases. calcAlimentitax and calcProfTaxFromConstantch
 * apply per-employee percentage rows from CONSTANTCH, and calcAtoTax_ taxes rows whose code is
 * flagged OUTWORKTAXCAL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerConnection;
using Talnovio.SystemFunctions;
using Talnovio.ManagerAutorisation;
namespace Talnovio.DataModels
{
    /// <summary>
    /// Функции для расчета перечислений по заработанной плате 
    /// </summary>
    public partial class WageCalc
    {
        /// <summary>
        /// Метод расчета налогов, для сотудника, когда в данных есть код НУ с кодом источника
        /// </summary>
        /// <param name="curSotrudnik">Сотрудник</param>
        public void calcTax(DataRow[] curSotrudnik, string nTypePentax, string nTypeEsv)
        {
            // dateC is the cutoff compared with both the run date dateR and each processed month
            // dateu in the ESV and NFZP branches below.
            DateTime dateC;
            DateTime.TryParse("01.01.2016", out dateC);
            string dateStr = DATERSTR;
            DateTime dateu;
            // dateR is the run month taken from DATERSTR; DateTime.Parse throws if that text is
            // not a date, before any month is processed.
            DateTime dateR = DateTime.Parse(dateStr);

            double sumTax762 = 0;
            double sumTax681 = 0;
            double sumTax381 = 0;
            double sumTaxAdditional = 0;
            double sumForAlimenti = 0;
            double sumTax300 = 0;
            double sumTax320 = 0;
            double sumTax315 = 0;
            double sumTaxTypeAssurance2 = 0;
            double sumTax305 = 0;
            double sumTax310 = 0;
            double sumSfrTaxNfzp = 0;
            string typeCalcTax = getTypeCalcTax();
            string nameFieldDateMonthForCalc;
            // Mode "1" keys months by DATEU and enables the JOURNALNAK merge, the NFZP merge and
            // the corrections from previous months; any other value keys by DATER and skips all
            // three.
            if (typeCalcTax == "1")
            {
                nameFieldDateMonthForCalc = "DATEU";
            }
            else
            {
                nameFieldDateMonthForCalc = "DATER";
            }
            // Each returned row is one month to process; its value in the chosen date field drives
            // every filter in the loop.
            DataRow[] months = getMonthForCalcTax(nameFieldDateMonthForCalc, ref dataSetForWageCalc.dSWageCalc);

            foreach (DataRow month in months)
            {
                // The totals are reset per month, so nothing accumulated for one month leaks into
                // the next.
                sumTax762 = 0;
                sumTax681 = 0;
                sumTax381 = 0;
                sumForAlimenti = 0;
                sumTaxAdditional = 0;
                sumTax300 = 0;
                sumTax320 = 0;
                sumTax315 = 0;
                sumTaxTypeAssurance2 = 0;
                sumTax305 = 0;
                sumTax310 = 0;
                sumSfrTaxNfzp = 0;
                // These hold the JOURNALCALCZP-only bases taken before JOURNALNAK rows are merged.
                // They stay zero unless mode is "1" and the month is on or after dateRecalcNFZP.
                double sumTax300Calczp = 0;
                double sumTax320Calczp = 0;
                double sumTax315Calczp = 0;
                double sumTaxTypeAssurance2Calczp = 0;
                double sumTax305Calczp = 0;
                double sumTax310Calczp = 0;

                DataRow[] rows;
                // The filter compares the date field with the month value as quoted text, and
                // keeps only this employee's rows with CODESNU above 2000, sorted by CODESNU.
                rows = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select(nameFieldDateMonthForCalc + " = '" + month[nameFieldDateMonthForCalc].ToString() + "' and ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + " and CODESNU > 2000", "CODESNU");

                // Per-source breakdowns of each base, filled together with the matching totals by
                // createBaseForTaxFromJournal.
                List<DoubleSumForSource> sources762 = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources681 = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources381 = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sourcesAlimenti = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources300 = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources320 = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources315 = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sourcesTypeAssurance2 = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources305 = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources310 = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sourcesSocTax = new List<DoubleSumForSource>();

                // The Copy lists snapshot the JOURNALCALCZP-only breakdowns and are the lists
                // passed when results are posted. They are filled only in the branch after the
                // JOURNALNAK lookup; in every other case they are posted empty.
                List<DoubleSumForSource> sources762Copy = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources681Copy = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources381Copy = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources300Copy = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources320Copy = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources315Copy = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sourcesTypeAssurance2Copy = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources305Copy = new List<DoubleSumForSource>();
                List<DoubleSumForSource> sources310Copy = new List<DoubleSumForSource>();

                // Fills all base totals and source lists by ref from this month's JOURNALCALCZP
                // rows; sourcesSocTax is later handed to calcTaxForCurMonth.
                createBaseForTaxFromJournal(nTypeEsv, curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(),
                    ref sumTax762, ref sumTax681, ref sumTax381, ref sumTaxAdditional, ref sumForAlimenti,
                    ref sumTax300, ref sumTax320, ref sumTax315, ref sumTaxTypeAssurance2, ref sumTax305,
                    ref sumTax310, rows, ref sources762, ref sources681, ref sources381,
                    ref sourcesAlimenti, ref sources300, ref sources320, ref sources315,
                    ref sourcesTypeAssurance2, ref sources305, ref sources310, ref sourcesSocTax);
                List<DoubleSumForSource> sourcesCh = new List<DoubleSumForSource>();
                // The NFZP base sumSfrTaxNfzp and its sources sourcesCh come from the same rows,
                // kept apart from the tax bases.
                createBaseForChFromJournal(ref sumSfrTaxNfzp, rows, ref sourcesCh);
                // dateu is the processed month; it is passed by ref to the posting calls, and the
                // correction calls may change it.
                dateu = (DateTime.Parse(month[nameFieldDateMonthForCalc].ToString()));
                DateTime dateRecalcNFZP;
                DateTime.TryParse("01.01.2011", out dateRecalcNFZP);
                // Read per month because the OPTIONSPROG row for RECALCNFZP is chosen by its date
                // range; the default is "YES".
                string isRecalcNfzpForMonth = getIsRecalcNfzpForMonth(dateu);
                if (typeCalcTax == "1")
                {
                    // Same filter as for JOURNALCALCZP, applied to JOURNALNAK.
                    DataRow[] rowsNak = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALNAK"].Select(nameFieldDateMonthForCalc + " = '" + month[nameFieldDateMonthForCalc].ToString() + "' and ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + " and CODESNU > 2000", "CODESNU");

                    // The snapshot must be taken before the second createBaseForTaxFromJournal
                    // call, because that call receives the same ref totals and lists.
                    if (dateu >= dateRecalcNFZP)
                    {
                        sumTax300Calczp = sumTax300;
                        sumTax320Calczp = sumTax320;
                        sumTax315Calczp = sumTax315;
                        sumTaxTypeAssurance2Calczp = sumTaxTypeAssurance2;
                        sumTax305Calczp = sumTax305;
                        sumTax310Calczp = sumTax310;
                        // The alimony base is saved so it can be restored when RECALCNFZP is "NO".
                        double sumForAlimentiCalczp = sumForAlimenti;
                        sources762Copy.AddRange(sources762);
                        sources681Copy.AddRange(sources681);
                        sources381Copy.AddRange(sources381);
                        sources300Copy.AddRange(sources300);
                        sources320Copy.AddRange(sources320);
                        sources315Copy.AddRange(sources315);
                        sourcesTypeAssurance2Copy.AddRange(sourcesTypeAssurance2);
                        sources305Copy.AddRange(sources305);
                        sources310Copy.AddRange(sources310);
                        createBaseForTaxFromJournal(nTypeEsv, curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(),
                            ref sumTax762, ref sumTax681, ref sumTax381, ref sumTaxAdditional, ref sumForAlimenti,
                            ref sumTax300, ref sumTax320, ref sumTax315, ref sumTaxTypeAssurance2, ref sumTax305,
                            ref sumTax310, rowsNak, ref sources762, ref sources681, ref sources381,
                            ref sourcesAlimenti, ref sources300, ref sources320, ref sources315,
                            ref sourcesTypeAssurance2, ref sources305, ref sources310, ref sourcesSocTax);
                        // With RECALCNFZP "NO", only the alimony base returns to its
                        // JOURNALCALCZP-only value; the other totals keep what the JOURNALNAK call
                        // left.
                        if (isRecalcNfzpForMonth == "NO")
                        {
                            sumForAlimenti = sumForAlimentiCalczp;
                        }
                    }
                    else
                    {
                        // Months before dateRecalcNFZP use the shorter overload, which receives
                        // only the 762, 681, 381, additional and alimony totals.
                        createBaseForTaxFromJournal(ref sumTax762, ref sumTax681, ref sumTax381, ref sumTaxAdditional, ref sumForAlimenti,
                            rowsNak);
                    }
                    // The JOURNALNAK rows feed the NFZP base whenever RECALCNFZP is "YES",
                    // whichever date branch ran above.
                    if (isRecalcNfzpForMonth == "YES")
                    {
                        createBaseForNFZPFromJournal(ref sumSfrTaxNfzp, rowsNak);
                    }
                }
                // For a run on or after dateC covering an earlier month, with
                // ISCALCESV2015AFTER2016 set to "NO", the ESV bases keep only the JOURNALNAK part.
                // For example, sumTax300 of 1000 with a snapshot of 800 leaves 200. When no
                // snapshot was taken the subtracted values are zero.
                if (dateR >= dateC && dateu < dateC && !getIsCalcEsv2015After2016())
                {
                    sumTax300 -= sumTax300Calczp;
                    sumTax320 -= sumTax320Calczp;
                    sumTax315 -= sumTax315Calczp;
                    sumTaxTypeAssurance2 -= sumTaxTypeAssurance2Calczp;
                    sumTax305 -= sumTax305Calczp;
                    sumTax310 -= sumTax310Calczp;
                }
                MyFormatFunctions.roundForBuh(sumTax762, 2);
                MyFormatFunctions.roundForBuh(sumTax681, 2);
                MyFormatFunctions.roundForBuh(sumTax381, 2);
                MyFormatFunctions.roundForBuh(sumTaxAdditional, 2);
                MyFormatFunctions.roundForBuh(sumForAlimenti, 2);
                MyFormatFunctions.roundForBuh(sumTax300, 2);
                MyFormatFunctions.roundForBuh(sumTax320, 2);
                MyFormatFunctions.roundForBuh(sumTax315, 2);
                MyFormatFunctions.roundForBuh(sumTaxTypeAssurance2, 2);
                MyFormatFunctions.roundForBuh(sumTax305, 2);
                MyFormatFunctions.roundForBuh(sumTax310, 2);
                double calcSumTax762 = 0;
                double calcSumTax681 = 0;
                double calcSumTax381 = 0;
                double calcSumTax300 = 0;
                double calcSumTax320 = 0;
                double calcSumTax315 = 0;
                double calcSumTax310 = 0;
                double calcSumTax305 = 0;
                // The earlier social-tax total is fetched only for months before dateRecalcNFZP;
                // otherwise zero is passed.
                double sumSocTaxPrev = 0;
                if (dateu < dateRecalcNFZP)
                {
                    sumSocTaxPrev = getSumSocTax(dateu);
                }
                List<DoubleSumForSource> sourcesCalcedTax = new List<DoubleSumForSource>();
                // Turns the bases into the month's amounts per code, returned through the out
                // parameters.
                calcTaxForCurMonth(nTypePentax, nTypeEsv, dateu,
                    sumTax762, sumTax681, sumTax381, sumTaxAdditional,
                    sumTax300, sumTax320, sumTax315, sumTaxTypeAssurance2, sumTax305, sumTax310,
                    sumSocTaxPrev, sourcesSocTax,
                    out calcSumTax762, out calcSumTax681, out calcSumTax381, out calcSumTax300,
                    out calcSumTax320, out calcSumTax315, out calcSumTax310, out calcSumTax305,
                    out sourcesCalcedTax);
                // In DATEU mode the computed amounts are adjusted by ref against earlier months
                // before anything is posted.
                if (typeCalcTax == "1")
                {
                    correctCurTaxFromPrevMonths(ref dateu,
                        ref calcSumTax762, ref calcSumTax681, ref calcSumTax381, ref calcSumTax300,
                        ref calcSumTax320, ref calcSumTax315, ref calcSumTax310, ref calcSumTax305);
                }
                // Codes 762 and 681 are always posted, even when the amount is zero; 300, 305,
                // 310, 315 and 320 are posted only when non-zero. Each call gets the calculated
                // amount, its base and the snapshot sources.
                dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, nTypePentax, ref dateu, ref dateR,
                    calcSumTax762, sumTax762, sources762Copy, "762", 105, this, nTypeEsv);
                if (calcSumTax300 != 0)
                {
                    dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, nTypePentax, ref dateu, ref dateR,
                        calcSumTax300, sumTax300, sources300Copy, "300", 106, this, nTypeEsv);
                }
                if (calcSumTax305 != 0)
                {
                    dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, nTypePentax, ref dateu, ref dateR,
                        calcSumTax305, sumTax305, sources305Copy, "305", 106, this, nTypeEsv);
                }
                if (calcSumTax310 != 0)
                {
                    dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, nTypePentax, ref dateu, ref dateR,
                        calcSumTax310, sumTax310, sources310Copy, "310", 106, this, nTypeEsv);
                }
                if (calcSumTax315 != 0)
                {
                    dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, nTypePentax, ref dateu, ref dateR,
                        calcSumTax315, sumTax315, sources315Copy, "315", 106, this, nTypeEsv);
                }
                if (calcSumTax320 != 0)
                {
                    dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, nTypePentax, ref dateu, ref dateR,
                        calcSumTax320, sumTax320, sources320Copy, "320", 106, this, nTypeEsv);
                }
                dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, nTypePentax, ref dateu, ref dateR,
                    calcSumTax681, sumTax681, sources681Copy, "681", 101, this, nTypeEsv);
                // The check uses DATERDT, not the processed month, so it gives the same answer for
                // every month in the loop.
                if (getTypeCalcWTaxDateuForMonth(DATERDT) != "YES")
                {
                    if (calcSumTax381 != 0)
                    {
                        dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, nTypePentax,
                            ref dateu, ref dateR, calcSumTax381, sumTax381, sources381Copy, "381", 109, this, nTypeEsv);
                    }
                }
                // Alimony uses the final sumForAlimenti and falls back to the employee's
                // ID_SOURCEFINANCE when a CONSTANTCH row has no source.
                calcAlimentitax(sumForAlimenti, dateR, dateu, nameFieldDateMonthForCalc, curSotrudnik[0]["ID_SOURCEFINANCE"].ToString());
                // Every NFZP output starts at zero, so a code posted below without having been
                // calculated is posted with zero.
                double calcSumNfzp = 0;
                double calcSumNfzp7 = 0;
                double calcSumNfzp6 = 0;
                double calcSumNfzp8 = 0;
                double calcSumNfzp10 = 0;
                double calcSumNfzp9 = 0;

                DateTime dateC2015;
                DateTime.TryParse("31.12.2010", out dateC2015);
                // The && binds tighter than the ||, so the full bases are used when RECALCNFZP is
                // "YES" and either the month is on or after dateC, or it is earlier and
                // ISCALCESV2015AFTER2016 is not "NO".
                if (isRecalcNfzpForMonth == "YES" && (getIsCalcEsv2015After2016() && dateu < dateC || dateu >= dateC))
                {
                    calcNFZPForCurMonth(curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), dateu, sumSfrTaxNfzp,
                        sumTax300, sumTax320, sumTax315, sumTaxTypeAssurance2, sumTax305, sumTax310,
                        out calcSumNfzp, out calcSumNfzp7, out calcSumNfzp6, out calcSumNfzp8, out calcSumNfzp10,
                        out calcSumNfzp9);
                }
                else
                {
                    // Otherwise, months up to dateC2015 still use the full bases, while later
                    // months use the JOURNALCALCZP-only snapshot bases.
                    if (dateu <= dateC2015)
                    {
                        calcNFZPForCurMonth(curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), dateu, sumSfrTaxNfzp,
                            sumTax300, sumTax320, sumTax315, sumTaxTypeAssurance2, sumTax305, sumTax310,
                            out calcSumNfzp, out calcSumNfzp7, out calcSumNfzp6, out calcSumNfzp8, out calcSumNfzp10,
                            out calcSumNfzp9);
                    }
                    else
                    {
                        MyFormatFunctions.roundForBuh(sumTax300Calczp, 2);
                        MyFormatFunctions.roundForBuh(sumTax320Calczp, 2);
                        MyFormatFunctions.roundForBuh(sumTax315Calczp, 2);
                        MyFormatFunctions.roundForBuh(sumTaxTypeAssurance2Calczp, 2);
                        MyFormatFunctions.roundForBuh(sumTax305Calczp, 2);
                        MyFormatFunctions.roundForBuh(sumTax310Calczp, 2);
                        MyFormatFunctions.roundForBuh(sumSfrTaxNfzp, 2);
                        // With ISCALCESV2015AFTER2016 "NO" and a month before dateC, the run date
                        // dateR is passed instead of dateu.
                        if (!getIsCalcEsv2015After2016() && dateu < dateC)
                        {
                            calcNFZPForCurMonth(curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), dateR, sumSfrTaxNfzp,
                                sumTax300Calczp, sumTax320Calczp, sumTax315Calczp, sumTaxTypeAssurance2Calczp, sumTax305Calczp, sumTax310Calczp,
                                out calcSumNfzp, out calcSumNfzp7, out calcSumNfzp6, out calcSumNfzp8, out calcSumNfzp10,
                                out calcSumNfzp9);
                        }
                        else
                        {
                            calcNFZPForCurMonth(curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), dateu, sumSfrTaxNfzp,
                                sumTax300Calczp, sumTax320Calczp, sumTax315Calczp, sumTaxTypeAssurance2Calczp, sumTax305Calczp, sumTax310Calczp,
                                out calcSumNfzp, out calcSumNfzp7, out calcSumNfzp6, out calcSumNfzp8, out calcSumNfzp10,
                                out calcSumNfzp9);
                        }
                    }
                }
                // The NFZP correction from earlier months runs only under the same condition that
                // chose the full bases, in DATEU mode, and only for months after dateC2015.
                if (typeCalcTax == "1" && isRecalcNfzpForMonth == "YES" && (getIsCalcEsv2015After2016() && dateu < dateC || dateu >= dateC))
                {
                    if (dateu > dateC2015)
                    {
                        correctCurNFZPFromPrevMonths(ref dateu,
                                ref calcSumNfzp, ref calcSumNfzp7, ref calcSumNfzp6, ref calcSumNfzp8, ref calcSumNfzp10,
                                ref calcSumNfzp9);
                    }
                }
                // Code "5" is always posted, with the NFZP base and its sources.
                dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR, ref dateu, ref dateR,
                    calcSumNfzp, sumSfrTaxNfzp, sourcesCh, "5", this, curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), curSotrudnik[0]["ID_SOURCEFINANCE"].ToString());
                // Code "6" applies only to assurance type "1"; its base is 320 for ESV type "1"
                // and 315 for ESV type "2".
                if (nTypeEsv == "1" && curSotrudnik[0]["ID_TYPEASSURANCE"].ToString() == "1")
                {
                    dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR, ref dateu, ref dateR,
                        calcSumNfzp6, sumTax320, sources320Copy, "6", this, curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), curSotrudnik[0]["ID_SOURCEFINANCE"].ToString());
                }
                if (nTypeEsv == "2" && curSotrudnik[0]["ID_TYPEASSURANCE"].ToString() == "1")
                {
                    dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR, ref dateu, ref dateR,
                        calcSumNfzp6, sumTax315, sources315Copy, "6", this, curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), curSotrudnik[0]["ID_SOURCEFINANCE"].ToString());
                }
                // Code "7" uses base 300 and is posted for ESV types "1", "2" and "6".
                if (nTypeEsv == "1" || nTypeEsv == "2" || nTypeEsv == "6")
                {
                    dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR, ref dateu, ref dateR,
                        calcSumNfzp7, sumTax300, sources300Copy, "7", this, curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), curSotrudnik[0]["ID_SOURCEFINANCE"].ToString());
                }
                // Code "8" is tied to assurance type "2" and its own base, whatever the ESV type.
                if (curSotrudnik[0]["ID_TYPEASSURANCE"].ToString() == "2")
                {
                    dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR, ref dateu, ref dateR,
                        calcSumNfzp8, sumTaxTypeAssurance2, sourcesTypeAssurance2Copy, "8", this, curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), curSotrudnik[0]["ID_SOURCEFINANCE"].ToString());
                }
                if (nTypeEsv == "3")
                {
                    dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR, ref dateu, ref dateR,
                        calcSumNfzp10, sumTax310, sources310Copy, "10", this, curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), curSotrudnik[0]["ID_SOURCEFINANCE"].ToString());
                }
                // Code "9" is posted only when a non-zero amount was calculated, unlike the codes
                // above it.
                if (calcSumNfzp9 != 0)
                {
                    dataSetForWageCalc.addResultCalcedNFZPToJournalcalczpFromNFZP(ID_SOTRUDNIKSTR, ref dateu, ref dateR,
                        calcSumNfzp9, sumTax305, sources305Copy, "9", this, curSotrudnik[0]["ID_TYPEASSURANCE"].ToString(), curSotrudnik[0]["ID_SOURCEFINANCE"].ToString());
                }
            }
        }


        /// <summary>
        /// Returns VALUEOPTIONSPROG of the RECALCNFZP row whose BEGINDATE to ENDDATE range covers
        /// dateu. With no such row it returns "YES"; with several rows, the last one in Select
        /// order wins. The date is embedded in the filter through its default string form.
        /// </summary>
        private string getIsRecalcNfzpForMonth(DateTime dateu)
        {
            string result="YES";
            DataTable tOptionsProg = dataSetForWageCalc.getDataSetForWageCalc().Tables["OPTIONSPROG"];
            DataRow[] rOptionsProg=tOptionsProg.Select("((BEGINDATE<='" + dateu + "') and (ENDDATE>='" + dateu + "') and (NAMEOPTIONSPROG='RECALCNFZP')) ");
            foreach (DataRow curR in rOptionsProg)
            {
                result = curR["VALUEOPTIONSPROG"].ToString();
            }
            return result;
        }

        /// <summary>
        /// Only the exact value "NO" gives false; any other value, including an empty one, gives
        /// true.
        /// </summary>
        public bool getIsCalcEsv2015After2016()
        {
            bool result=false;
            string isCalcEsv2015After2016 = getOptionValue("ISCALCESV2015AFTER2016");
            if (isCalcEsv2015After2016 == "NO")
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Delegates to dataSetForWageCalc, so every option read in this class uses a single
        /// lookup.
        /// </summary>
        private string getOptionValue(string nameOption)
        {
            return dataSetForWageCalc.getOptionValue(nameOption);
        }

         /// <summary>
         /// Adds the amounts returned for codes 691, 366 and 333 for month dateu, with an empty
         /// remittee in each call.
         /// </summary>
         private double getSumSocTax(DateTime dateu)
        {
            double result = 0;
            double sumgts691 = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "691", String.Empty, "");
            double sumfss366 = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "366", String.Empty, "");
            double sumfss333 = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "333", String.Empty, "");
            result = sumgts691 + sumfss366 + sumfss333;
            return result;
         }


        /// <summary>
        /// Computes alimony code 769 for the month from each matching CONSTANTCH row of this
        /// employee. The base dohod is reduced by the dependent codes' sums, the percentage is
        /// applied, and the result is prorated by the days the row is active. In DATEU mode with
        /// RECALCNFZP "YES", the amount already calculated earlier is subtracted. Throws
        /// StavkaValueException when code 769 is missing from the code directory.
        /// </summary>
        public void calcAlimentitax(double dohod, DateTime dater, DateTime dateu, string nameFieldDateMonthForCalc, string id_sourceFromSotr)
        {
            string codesnu = "769";
            DataRow[] curSnu;
            curSnu = getSnuForDescription("CODESNU", codesnu);
            if (curSnu == null || curSnu.Length == 0)
            {
                throw new DataSetForWageCalc.StavkaValueException(
                    "В базе неверно задан справочник НУ для кода " + codesnu);
            }
            if (curSnu.Length > 0)
            {
                DataTable tConstanyCh = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"];
                DataRow[] rConstantsCh;
                DataRow curr;
                DateTime constBeginDate, constEndDate;
                double procentvalue;
                DataRow[] rSnudep;
                StringBuilder sbSelect;
                int numSnudep;
                string stringForSbSelect;

                double sumAlrSel = 0;
                double sumAlrSelOne = 0;
                string selectStr;
                // When dateu is the first day of the month, the two ors reduce to BEGINDATE no
                // later than the month's last day and ENDDATE no earlier than its first day, so a
                // row matches when its range overlaps the month.
                rConstantsCh=tConstanyCh.Select(
                "ID_SNU = "+curSnu[0]["ID_SNU"].ToString() +
                " and ((BEGINDATE<='" + dateu + "') or (BEGINDATE<='" + dateu.AddMonths(1).AddDays(-1).ToShortDateString() + "'))  and ((ENDDATE>='" + dateu + "') or (ENDDATE>='" + dateu.AddMonths(1).AddDays(-1).ToShortDateString() + "'))   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") ", "CODESNU");
                foreach (DataRow curRcch in rConstantsCh)
                {
                    curr=curRcch;
                    constBeginDate = DateTime.Parse(curr["BEGINDATE"].ToString());
                    constEndDate = DateTime.Parse(curr["ENDDATE"].ToString());
                    // double.TryParse sets the value to 0 when PROCENTVALUE is not a number, so
                    // the -1 never survives; such a row yields zero tax and posts nothing.
                    procentvalue = -1;
                    double.TryParse(curr["PROCENTVALUE"].ToString(), out procentvalue);
                    // Rows that this check rejects for the month are skipped entirely.
                    if (calculateVidNachFromMonthWithoutPunctualdate(constBeginDate, constEndDate, dateu))
                    {
                        // The codes listed in SNUDEPENDENCE for this row's code form the filter
                        // prefix in sbSelect; numSnudep counts them.
                        rSnudep = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNUDEPENDENCE"].Select("ID_SNU=" + curr["ID_SNU"].ToString(),"CODESNU");
                        createSelectForSnudep(rSnudep, out sbSelect, out numSnudep);
                        sumAlrSel = 0; sumAlrSelOne = 0;
                        stringForSbSelect = sbSelect.ToString();
                        if (numSnudep > 0)
                        {
                            // The prefix is joined directly with the employee and month condition.
                            // The month is compared with dateu.ToString() in the chosen date
                            // field.
                            selectStr = stringForSbSelect + " ID_SOTRUDNIK = " + id_sotrudnik + " and " + nameFieldDateMonthForCalc + "='" + dateu.ToString() + "'";
                            DataRow[] rAlrSelClcz =
                             dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select(
                                 selectStr,
                                 "CODESNU");
                            DataRow[] rAlrSelNach =
                             dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALNAK"].Select(
                                 selectStr,
                                 "CODESNU");
                            // The S values of the dependent rows from both JOURNALCALCZP and
                            // JOURNALNAK are summed; a non-numeric S counts as zero.
                            foreach (DataRow tAlrSelCurr in rAlrSelClcz)
                            {
                                sumAlrSelOne = 0;
                                double.TryParse(tAlrSelCurr["S"].ToString(), out sumAlrSelOne);
                                sumAlrSel += sumAlrSelOne;
                            }
                            foreach (DataRow tAlrSelCurr in rAlrSelNach)
                            {
                                sumAlrSelOne = 0;
                                double.TryParse(tAlrSelCurr["S"].ToString(), out sumAlrSelOne);
                                sumAlrSel += sumAlrSelOne;
                            }
                        }

                        // The percentage applies to the income left after the dependent codes. For
                        // example, dohod 10000, sumAlrSel 2000 and 25 percent give 2000.
                        double sumTax = (dohod - sumAlrSel) * procentvalue / 100;
                        DateTime dayBegin = dateu;
                        DateTime dayEnd=dayBegin;
                        int numWorkDay=0;
                        // Days are counted from the row's start day to its end day when those fall
                        // inside this month, and from the first to the last day of the month
                        // otherwise.
                        int numDayInMonthEnd = dateu.AddMonths(1).AddDays(-1).Day;
                        if (constEndDate.Month == dateu.Month && constEndDate.Year == dateu.Year)
                        {
                            numDayInMonthEnd = constEndDate.Day;
                        }
                        int numDayInMonthBegin = 1;
                        if (constBeginDate.Month == dateu.Month && constBeginDate.Year == dateu.Year)
                        {
                            numDayInMonthBegin = constBeginDate.Day;
                        }
                        for (int curDay = numDayInMonthBegin; curDay <= numDayInMonthEnd; curDay++)
                        {
                            // The days are counted forward from dateu, so day curDay maps to dateu
                            // plus curDay minus one.
                            dayBegin = dayEnd.AddDays(curDay-1);
                            if (calculateThisDayFromVidNachWithPunctualdate(constBeginDate, constEndDate, dayBegin))
                            {
                                numWorkDay++;
                            }
                        }
                        // The divisor is reset to the full month length, so the result is
                        // prorated. For example, 2000 in a 30-day month with 15 accepted days
                        // gives 1000.
                        numDayInMonthEnd = dateu.AddMonths(1).AddDays(-1).Day;
                        sumTax = sumTax/(double)numDayInMonthEnd*(double)numWorkDay;
                        sumTax = MyFormatFunctions.roundForBuh(sumTax, 2);
                        string isRecalcNfzpForMonth = getIsRecalcNfzpForMonth(dateu);
                        string typeCalcTax = getTypeCalcTax();
                        double sumPriorSFR = 0;
                        if (typeCalcTax == "1")
                        {
                            if (isRecalcNfzpForMonth == "YES")
                            {
                                // Subtracts what was already calculated for this code and
                                // remittee, so only the difference is posted. For example, 1000
                                // minus 800 posts 200.
                                sumPriorSFR = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, curr["CODESNU"].ToString(), curr["ID_REMITTEE"].ToString(), "");
                            }
                        }
                        sumTax = MyFormatFunctions.roundForBuh(sumTax - sumPriorSFR, 2);
                        double razmerSSZfirst = 0, razmerSSZsecond = 0;
                        string _iD_SOURCEFundingCalc, _iD_HOSOPERATION;
                        _iD_SOURCEFundingCalc = curr["ID_SOURCE"].ToString();
                        _iD_HOSOPERATION = curr["ID_HOSOPERATION"].ToString();
                        string id_SOURCEFundingCalc;
                        // The row's ID_SOURCE wins when it is non-empty; otherwise the employee's
                        // source is used; if both are empty the source stays empty.
                        id_SOURCEFundingCalc = _iD_SOURCEFundingCalc;
                        if (_iD_SOURCEFundingCalc.Length > 0)
                        {
                            id_SOURCEFundingCalc = _iD_SOURCEFundingCalc;
                        }
                        else
                        {
                            if (id_sourceFromSotr.Length > 0)
                            {
                                id_SOURCEFundingCalc = id_sourceFromSotr;
                            }
                        }
                        // Only a zero amount is skipped; a negative difference is still posted.
                        if (sumTax != 0)
                        dataSetForWageCalc.AddTaxInJournalcalczp(ID_SOTRUDNIKSTR, dater, dateu, curr["CODESNU"].ToString(), sumTax, curr["ID_REMITTEE"].ToString(), id_SOURCEFundingCalc, _iD_HOSOPERATION, razmerSSZfirst, razmerSSZsecond, curr["PROCENTVALUE"].ToString());
                    }
                }
            }
        }


        /// <summary>
        /// Computes code 780 from each matching CONSTANTCH row as a percentage of the dependent
        /// codes' JOURNALCALCZP sum for the month, with no day proration. Row selection, the
        /// earlier-amount subtraction and the source fallback follow calcAlimentitax. Throws
        /// StavkaValueException when code 780 is missing.
        /// </summary>
        public void calcProfTaxFromConstantch(DateTime dater, DateTime dateu, string nameFieldDateMonthForCalc, string id_sourceFromSotr)
        {
            string codesnu = "780";
            DataRow[] curSnu;
            curSnu = getSnuForDescription("CODESNU", codesnu);
            if (curSnu == null || curSnu.Length == 0)
            {
                throw new DataSetForWageCalc.StavkaValueException(
                    "В базе неверно задан справочник НУ для кода " + codesnu);
            }
            if (curSnu.Length > 0)
            {
                DataTable tConstanyCh = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"];
                DataRow[] rConstantsCh;
                DataRow curr;
                DateTime constBeginDate, constEndDate;
                double procentvalue;
                DataRow[] rSnudep;
                StringBuilder sbSelect;
                int numSnudep;

                rConstantsCh = tConstanyCh.Select(
                "ID_SNU = " + curSnu[0]["ID_SNU"].ToString() +
                " and ((BEGINDATE<='" + dateu + "') or (BEGINDATE<='" + dateu.AddMonths(1).AddDays(-1).ToShortDateString() + "'))  and ((ENDDATE>='" + dateu + "') or (ENDDATE>='" + dateu.AddMonths(1).AddDays(-1).ToShortDateString() + "'))   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") ", "CODESNU");
                foreach (DataRow curRcch in rConstantsCh)
                {
                    curr = curRcch;
                    constBeginDate = DateTime.Parse(curr["BEGINDATE"].ToString());
                    constEndDate = DateTime.Parse(curr["ENDDATE"].ToString());
                    procentvalue = -1;
                    double.TryParse(curr["PROCENTVALUE"].ToString(), out procentvalue);
                    if (calculateVidNachFromMonthWithoutPunctualdate(constBeginDate, constEndDate, dateu))
                    {
                        rSnudep = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNUDEPENDENCE"].Select("ID_SNU=" + curr["ID_SNU"].ToString(),"CODESNU");
                        createSelectForSnudep(rSnudep, out sbSelect, out numSnudep);
                        double sumAlrSel = 0, sumAlrSelOne=0;
                        string stringForSbSelect = sbSelect.ToString();
                        // With no dependent codes the base stays zero; then only the earlier
                        // amount, if any, is subtracted, giving a negative figure that is still
                        // posted.
                        if (numSnudep > 0)
                        {
                            string selectStr = stringForSbSelect + " ID_SOTRUDNIK = " + id_sotrudnik + " and " + nameFieldDateMonthForCalc + "='" + dateu.ToString() + "'";
                            DataRow[] rAlrSelClcz =
                             dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select(
                                 selectStr,
                                 "CODESNU");
                            foreach (DataRow tAlrSelCurr in rAlrSelClcz)
                            {
                                sumAlrSelOne = 0;
                                double.TryParse(tAlrSelCurr["S"].ToString(), out sumAlrSelOne);
                                sumAlrSel += sumAlrSelOne;
                            }
                        }

                        // Only JOURNALCALCZP rows count here, not JOURNALNAK. For example, a
                        // dependent total of 5000 at 1 percent gives 50.
                        double dohod = sumAlrSel * procentvalue / 100;
                        string isRecalcNfzpForMonth = getIsRecalcNfzpForMonth(dateu);
                        string typeCalcTax = getTypeCalcTax();
                        double sumPriorSFR = 0;
                        if (typeCalcTax == "1")
                        {
                            if (isRecalcNfzpForMonth == "YES")
                            {
                                sumPriorSFR = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, curr["CODESNU"].ToString(), curr["ID_REMITTEE"].ToString(), "");
                            }
                        }
                        dohod = MyFormatFunctions.roundForBuh(dohod - sumPriorSFR, 2);
                        string _iD_SOURCEFundingCalc, _iD_HOSOPERATION;
                        _iD_SOURCEFundingCalc = curr["ID_SOURCE"].ToString();
                        _iD_HOSOPERATION = curr["ID_HOSOPERATION"].ToString();
                        string id_SOURCEFundingCalc;
                        id_SOURCEFundingCalc = _iD_SOURCEFundingCalc;
                        if (_iD_SOURCEFundingCalc.Length > 0)
                        {
                            id_SOURCEFundingCalc = _iD_SOURCEFundingCalc;
                        }
                        else
                        {
                            if (id_sourceFromSotr.Length > 0)
                            {
                                id_SOURCEFundingCalc = id_sourceFromSotr;
                            }
                        }
                        if (dohod != 0)
                            dataSetForWageCalc.AddTaxInJournalcalczp(ID_SOTRUDNIKSTR, dater, dateu, curr["CODESNU"].ToString(), dohod, curr["ID_REMITTEE"].ToString(), id_SOURCEFundingCalc, _iD_HOSOPERATION, 0, 0, curr["PROCENTVALUE"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Sums S over all this employee's JOURNALCALCZP rows with CODESNU above 2000 whose code
        /// has OUTWORKTAXCAL "1", not limited to one month, and keeps a per-source breakdown.
        /// calcAtoTax turns that sum into a tax, which is posted as code 381 only when positive.
        /// </summary>
        public void calcAtoTax_(DateTime dateu, ref DataSet DS)
        {
            List<DoubleSumForSource> sourcesCh = new List<DoubleSumForSource>();
            double outWorkSum = 0;
            double resultTaxAto = 0;
            DataRow[] rSotr =
                dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"].Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);
            string nTypePenTax = "";
            nTypePenTax = dataSetForWageCalc.getNTypePenTaxFromSotrudnikIfSotrudnikExists(ref rSotr);
            string nTypeEsvTax = "";
            nTypeEsvTax = dataSetForWageCalc.getNTypeEsvTaxFromSotrudnikIfSotrudnikExists(ref rSotr);
            // Unlike the loop in calcTax, this filter has no date condition.
            DataRow[] rJcz =
                dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select(" ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + " and CODESNU > 2000", "CODESNU");
            double curSumFromRow;
            DataRow rSnuCurRow;
            foreach (DataRow curRow in rJcz)
            {
                curSumFromRow = 0;
                rSnuCurRow=getSnuForDescriptionForId(curRow["ID_SNU"].ToString());
                if (rSnuCurRow["OUTWORKTAXCAL"].ToString() == "1")
                {
                    // double.Parse throws when S is not a number, whereas the other methods treat
                    // such a value as zero.
                    curSumFromRow=double.Parse(curRow["S"].ToString());
                    addSumToArrayFromSource(sourcesCh, curRow["ID_SOURS"].ToString(), curSumFromRow);
                    outWorkSum += curSumFromRow;
                }
            }
            // int.Parse throws when the employee's ESV type is empty or not numeric.
            resultTaxAto = MyFormatFunctions.roundForBuh(calcAtoTax(ID_SOTRUDNIKSTR, dateu, outWorkSum, int.Parse(nTypeEsvTax)), 2);
            if (resultTaxAto > 0)
            {
                // The posting passes "0" as the pension type and the member dater as the run date.
                dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(ID_SOTRUDNIKSTR, "0", ref dateu, ref dater,
                    resultTaxAto, outWorkSum, sourcesCh, "381", 109, this, nTypeEsvTax);
            }
        }
    }
}
