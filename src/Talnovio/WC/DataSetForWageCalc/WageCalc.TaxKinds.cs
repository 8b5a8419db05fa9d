/*
 * Computes one employee's monthly payroll taxes and contributions: income tax, a flat tax, a
 * social contribution (ESV) split by income stream, pension, unemployment and social-insurance
 * charges. Each calc method asks dataSetForWageCalc for the rates in force on the given date,
 * usually as RateOfAssessment rows holding a rate and a maxSum ceiling. It then applies those
 * rates to the amounts passed in, capping the base at the ceiling. calcNFZPForCurMonth builds the
 * employer charges from calcChFromTypeNFZP and calcChFromEsv. calcEsvtax routes every ESV stream
 * through calcEsvtaxFromRateForSum, which lets several streams share one ceiling. calcPnTax draws
 * the employee's social benefit from getSumSocl, which reads the SOTRUDNIK, PRIVILEGE and SOCL
 * tables of the in-memory DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Talnovio.DataModels;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SystemFunctions;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.DataSetForWageCalc
{
    public partial class WageCalc
    {
        /// <summary>
        /// Static helpers that turn enum values into the code strings stored with calculated
        /// records, plus a fixed comparison tolerance.
        /// </summary>
        public class Utilites
        {
            /// <summary>
            /// Constant tolerance of 0.01, the same precision as the two-decimal roundForBuh calls
            /// in this class.
            /// </summary>
            public static double epsilonForWageCalc()
            {
                return 0.01;
            }
            /// <summary>
            /// Each member maps to a code string through getCodeTax; NONE maps to "000".
            /// </summary>
            public enum TypeTax
            {
                PENSION, SOCIAL, OUTWORK, PNTAX, RETURNPNTAX, ALIMENTI, PROFS , NONE
            }
            /// <summary>
            /// Each member maps to a one-letter code through getAutoRecValue.
            /// </summary>
            public enum TypeAutoRec {
                ONCE, 
                NOTONCE,
                NALOG,
                ALIMENT
            }
            /// <summary>
            /// All four declared members have a case, so "X" comes back only for an integer cast to
            /// TypeAutoRec that matches no member.
            /// </summary>
            public static string getAutoRecValue(TypeAutoRec typeRec)
            {
                switch (typeRec)
                {
                    case TypeAutoRec.ONCE: return "R";
                    case TypeAutoRec.NALOG: return "N";
                    case TypeAutoRec.ALIMENT: return "A";
                    case TypeAutoRec.NOTONCE:return "P";
                    default: return "X";
                }
            }
            public static string getNachFirstCode()
            {
                return "2000";
            }
            /// <summary>
            /// RETURNPNTAX reuses the PNTAX code with a trailing zero added, so the two codes
            /// differ only in that last digit. NONE and any value without a case return "000".
            /// </summary>
            public static string getCodeTax(TypeTax typeTax)
            {
                switch (typeTax)
                {
                    case TypeTax.OUTWORK: return "333";
                    case TypeTax.PENSION: return "691";
                    case TypeTax.SOCIAL: return "366";
                    case TypeTax.PNTAX: return "681";
                    case TypeTax.RETURNPNTAX: return "6810";
                    case TypeTax.ALIMENTI: return "769";
                    case TypeTax.PROFS: return "762";
                    default: return "000";
                }
            }
        }
        /// <summary>
        /// Works out the employer charges for the month. The charge of type "5" comes from
        /// calcChFromTypeNFZP and is rounded to two decimals. The ESV parts come from calcChFromEsv
        /// with type "6", and its out values pass straight to the caller without rounding. Only the
        /// summed ESV total is rounded, to eight decimals, and it is held in a local variable.
        /// </summary>
        public void calcNFZPForCurMonth(string id_TypeAssurance, DateTime dateu, double dohodForProfsCh  , 
                                                      double dohodSiscklistForEsv, double dohodFLWithoutSicklistForEsv, double dohodGEWithoutSicklistForEsv , double dohodDisabledWithoutSicklistForEsv,
                                                      double dohodFromWCForEsv, double dohodFromMEForEsv
                                                      , out double profsCalcedCh, out double esvFromSicklistCalcedCh, out double esvFromWithoutSicklistCalcedCh
                                                      , out double esvFromDisabledWithoutSicklistCalcedCh , out double esvFromMECalcedCh, out double esvFromWCCalcedCh)
        {
            // calcChFromTypeNFZP caps the base at the monthly maximum. With a maximum of 10000 and
            // dohodForProfsCh of 12000, the charge is the rate times 10000.
            profsCalcedCh = MyFormatFunctions.roundForBuh(this.calcChFromTypeNFZP(dohodForProfsCh, dateu, id_TypeAssurance, "5"), 2);
            double summaEsv = MyFormatFunctions.roundForBuh(calcChFromEsv(id_TypeAssurance, "6", dateu, dohodSiscklistForEsv, dohodFLWithoutSicklistForEsv, dohodGEWithoutSicklistForEsv, dohodDisabledWithoutSicklistForEsv
                , dohodFromWCForEsv, dohodFromMEForEsv
                , out esvFromSicklistCalcedCh, out esvFromWithoutSicklistCalcedCh
                , out esvFromDisabledWithoutSicklistCalcedCh, out esvFromMECalcedCh, out esvFromWCCalcedCh), 8);
        }
        /// <param name="id_typeAssurance">1- Основное место работы 3- Совместитель 4- Совместитель по ГПД всем кроме ИП 2- ИП</param>
        /// <param name="dohodSiscklistForEsv">Единый социальный взнос для Больничных</param>
        /// <param name="dohodFLWithoutSicklistForEsv">Единый социальный взнос Дох от трудовых отношений</param>
        /// <param name="dohodGEWithoutSicklistForEsv">Единый социальный взнос Дох от ГПД</param>
        /// <param name="dohodFromWCForEsv">Дох для расчета в доходы больничного</param>
        /// <param name="dohodFromMEForEsv">Дох для расчета в доходы биживания</param>
        private double calcChFromEsv(string id_typeAssurance, string nTypeNFZP, DateTime date
            , double dohodSiscklistForEsv, double dohodFLWithoutSicklistForEsv, double dohodGEWithoutSicklistForEsv , double dohodDisabledWithoutSicklistForEsv
            , double dohodFromWCForEsv, double dohodFromMEForEsv, out double esvFromSicklistCalcedCh
            , out double esvFromWithoutSicklistCalcedCh, out double esvFromDisabledWithoutSicklistCalcedCh, out double esvFromMECalcedCh, out double esvFromWCCalcedCh)
        {
            // The result is the sum of the five out values. Wage income and sick-pay income share
            // one ceiling, maxzp, so sick pay is charged only on whatever room the wage base
            // leaves under it.
            double retValue = 0;
           
            
            // Every out parameter is zeroed first because C# requires it. It also means that
            // branches not taken leave 0: for example, an assurance type other than "1" or "2"
            // gives 0 for the wage and sick-pay outputs.
            esvFromWCCalcedCh = 0;
            esvFromMECalcedCh = 0;
                esvFromSicklistCalcedCh = 0;
                esvFromWithoutSicklistCalcedCh = 0;
                esvFromDisabledWithoutSicklistCalcedCh = 0;
            // One ceiling per date, used to cap every stream below.
            double maxzp = dataSetForWageCalc.getMaxzpValue(date);
            // Type "1" takes FL plus GE income as its wage base. Example: maxzp 10000, FL 7000, GE
            // 1000, sick pay 4000. The wage base of 8000 is under the cap, so it is charged in
            // full at rate "501". The total of 12000 is over the cap, so sick pay is charged on
            // the remaining 2000 at rate "502".
            if ((id_typeAssurance == "1"))
            {
                    if ((dohodFLWithoutSicklistForEsv + dohodGEWithoutSicklistForEsv) >= maxzp)
                    {
                        // date is passed by ref, so any change the lookup makes to it carries into
                        // every later lookup in this method.
                        esvFromWithoutSicklistCalcedCh = maxzp * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "501");
                    }
                    else
                    {
                        esvFromWithoutSicklistCalcedCh = (dohodFLWithoutSicklistForEsv + dohodGEWithoutSicklistForEsv) * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "501");
                    }

                    // If wages plus sick pay fit under the ceiling, the whole sick-pay amount is
                    // charged.
                    if ((dohodFLWithoutSicklistForEsv + dohodGEWithoutSicklistForEsv+ dohodSiscklistForEsv) <= maxzp)
                    {
                        esvFromSicklistCalcedCh = dohodSiscklistForEsv * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "502");
                    }
                    else
                    {
                        // This branch is reached only when the combined total exceeds the ceiling.
                        // Sick pay then gets the gap between the ceiling and the wage base, or
                        // nothing if wages alone already reach it.
                        if ((dohodFLWithoutSicklistForEsv + dohodGEWithoutSicklistForEsv) <= maxzp)
                        {
                            esvFromSicklistCalcedCh = (maxzp - (dohodFLWithoutSicklistForEsv + dohodGEWithoutSicklistForEsv)) * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "502");
                        }
                        else
                        {
                            esvFromSicklistCalcedCh = 0;
                        }
                    }

                
            }
            else
            {
                // Type "2" follows the same two-step capping as type "1", but the wage base is the
                // disabled-person income alone.
                if ((id_typeAssurance == "2"))
                {
                    if (dohodDisabledWithoutSicklistForEsv >= maxzp)
                    {
                        esvFromDisabledWithoutSicklistCalcedCh = maxzp * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "501");
                    }
                    else
                    {
                        esvFromDisabledWithoutSicklistCalcedCh = dohodDisabledWithoutSicklistForEsv * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "501");
                    }

                    if ((dohodDisabledWithoutSicklistForEsv + dohodSiscklistForEsv) <= maxzp)
                    {
                        esvFromSicklistCalcedCh = dohodSiscklistForEsv * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "502");
                    }
                    else
                    {
                        if (dohodDisabledWithoutSicklistForEsv <= maxzp)
                        {
                            esvFromSicklistCalcedCh =(maxzp - dohodDisabledWithoutSicklistForEsv)* dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "502");
                        }
                        else
                        {
                            esvFromSicklistCalcedCh = 0;
                        }
                    }
                }
            }
            // Income from ME and WC is handled for every assurance type. Each is capped on its own
            // at maxzp without sharing room with wage income. A zero amount skips the rate lookup
            // and leaves the output at 0.
            if(dohodFromMEForEsv != 0)
            {
                if (dohodFromMEForEsv <= maxzp)
                {
                    esvFromMECalcedCh = dohodFromMEForEsv * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "503");
                }
                else
                {
                    esvFromMECalcedCh = maxzp * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "503");
                } 
                
            }
            // WC income is charged at the rate looked up with "81".
            if (dohodFromWCForEsv != 0)
            {
                if (dohodFromWCForEsv <= maxzp)
                {
                    esvFromWCCalcedCh = dohodFromWCForEsv * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "81");
                }
                else
                {
                    esvFromWCCalcedCh = maxzp * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "81");
                }  
             
            }
            retValue = esvFromWCCalcedCh + esvFromMECalcedCh + esvFromSicklistCalcedCh + esvFromWithoutSicklistCalcedCh + esvFromDisabledWithoutSicklistCalcedCh;
            return retValue;

        }

        
        /// <param name="dohod">доход для налогообложения</param>
        public double calcPnTax(string id_sotrudnik, DateTime month, double dohod, double dohodWithSoclgota, string id_pentaxForTypeCalcPN, double esvTax, double otherSoctax)
        {
            // These are the income-tax brackets for the month. Only one or two brackets are
            // handled; an empty list or a list of more than two makes the method return 0.
            List<DataSetForWageCalc.RateOfAssessment> lstPntax = dataSetForWageCalc.getPnTaxValue(month);
            double retValuePntax = 0;
            // Starts at 1. getSumSocl overwrites it with the child count from the employee's
            // active privilege row, or with 0 if there is none.
            int countSocl = 1;
            double sumSocl = this.getSumSocl(ref month, out countSocl, ref dataSetForWageCalc.dSWageCalc);
            // A missing benefit, or a zero benefit, resets the multiplier to 1 so that the
            // threshold below is based on at least one unit.
            if ((countSocl == 0) || (sumSocl == 0))
            {
                countSocl = 1;
            }
            // The benefit threshold is the minimum wage on 1 January of the year × 1.4 × the child
            // count, rounded to the nearest ten. The date string "1.01.yyyy" means the same in
            // day-first and month-first order. Example: a minimum of 6723 with one child gives
            // 9412.2; dividing by 10 gives 941.22, which rounds to 941, so the threshold is 9410.
            double maxMinPntax = MyFormatFunctions.roundForBuh(dataSetForWageCalc.getMinzpValue(DateTime.Parse("1." + "01." + month.Year.ToString())) * 1.4 * countSocl / 10, 0) * 10;
            // ESV and the other social charges are subtracted from the base before the percentage
            // rate is applied.
            double allEsvMinustax = (esvTax + otherSoctax);
            double valuePntaxCalced = 0.0;
            // Type "3" taxes gross income at the bracket rates, with no deductions and no benefit.
            string idTypePenaxForSotrudnik = id_pentaxForTypeCalcPN;
            if ((lstPntax.Count > 0) && (lstPntax.Count <= 2))
            {
                // With a single bracket, every non-"3" branch works out to (dohod −
                // allEsvMinustax) × rate / 100. Above maxSum, (maxSum − e)·r + (dohod − maxSum)·r
                // also equals (dohod − e)·r. The benefit is never subtracted on this path.
                if ((lstPntax.Count == 1))
                {
                    if ((idTypePenaxForSotrudnik != "3"))
                    {
                        if ((dohod <= lstPntax[0].maxSum))
                        {
                            if ((dohod <= maxMinPntax))
                            {
                                
                                
                                
                                    // Bracket rates here are percentages, hence the division by
                                    // 100. The pension, unemployment and ESV methods multiply by
                                    // the rate directly.
                                    valuePntaxCalced = (dohod - allEsvMinustax) * lstPntax[0].rate / 100;
                   
                            }
                            else
                            {
                                valuePntaxCalced = (dohod - allEsvMinustax) * lstPntax[0].rate / 100;
                                
                            }

                        }
                        else
                        {
                            valuePntaxCalced = (lstPntax[0].maxSum - allEsvMinustax) * lstPntax[0].rate / 100 + (dohod - lstPntax[0].maxSum) * lstPntax[0].rate / 100;
                        }
                    }
                    else
                    {
                        valuePntaxCalced = (dohod * lstPntax[0].rate / 100);
                    }
                }
                else
                {
                    // With two brackets, the benefit sumSocl is subtracted only while income stays
                    // under both the first bracket's maxSum and the threshold.
                    if ((idTypePenaxForSotrudnik != "3"))
                    {

                        if ((dohod <= lstPntax[0].maxSum))
                        {
                            if ((dohod <= maxMinPntax))
                            {
                                // Example: dohod 5000, charges 1100, benefit 800, rate 18. The tax
                                // is (5000 − 1100 − 800) × 0.18 = 558.
                                valuePntaxCalced = (dohod - allEsvMinustax - sumSocl) * lstPntax[0].rate / 100;
                            }
                            else
                            {
                                valuePntaxCalced = (dohod - allEsvMinustax) * lstPntax[0].rate / 100;
                            }

                        }
                        else
                        {
                            // The first bracket is taxed net of charges and the excess is taxed at
                            // the second rate. Example: maxSum 10000, dohod 12000, charges 2640,
                            // rates 18 and 20. That gives 7360 × 0.18 = 1324.8 plus 2000 × 0.20 =
                            // 400, for 1724.8 in total.
                            valuePntaxCalced = (lstPntax[0].maxSum - allEsvMinustax) * lstPntax[0].rate / 100 + (dohod - lstPntax[0].maxSum) * lstPntax[1].rate / 100;
                        }
                    }
                    else
                    {
                        // Type "3" applies the same two-bracket split to gross income, with
                        // nothing deducted.
                        if ((dohod <= lstPntax[0].maxSum))
                        {
                            valuePntaxCalced = dohod * lstPntax[0].rate / 100;
                        }
                        else
                        {
                            valuePntaxCalced = lstPntax[0].maxSum * lstPntax[0].rate / 100 + (dohod - lstPntax[0].maxSum) * lstPntax[1].rate / 100;
                        }
                    }
                   
                }
                
                // Deductions larger than income would make the tax negative, so it is clamped to
                // 0.
                if (valuePntaxCalced < 0)
                {
                    valuePntaxCalced = 0;
                }
                retValuePntax = valuePntaxCalced;
            }
            
            return retValuePntax;
        }
        /// <summary>
        /// A flat percentage of dohod. It is applied only when exactly one rate row exists for the
        /// month and nTypeEsv; otherwise the result is 0. No ceiling applies. Example: dohod 10000
        /// at rate 1.5 gives 150.
        /// </summary>
        public double calcAtoTax(string id_sotrudnik, DateTime month, double dohod, int nTypeEsv)
        {
            List<DataSetForWageCalc.RateOfAssessment> lstAtotax = dataSetForWageCalc.getAtoTaxValue(month, nTypeEsv);
            double retValueAtotax = 0;
            double valueAtotaxCalced = 0.0;
            if (lstAtotax.Count == 1)
            {
                valueAtotaxCalced = dohod * lstAtotax[0].rate / 100; 
            }
            else
            {
                valueAtotaxCalced = 0;
            }
            retValueAtotax = valueAtotaxCalced;
            return retValueAtotax;
        }
        /// <summary>
        /// Returns the monthly social benefit, STAVKA × PROCENTVALUE / 100; for example, 1000 at
        /// 150 percent gives 1500. countchildren is set from CONUTCHILDREN. The employee is
        /// identified by this.ID_SOTRUDNIKSTR, not by a parameter.
        /// </summary>
        private double getSumSocl(ref DateTime month,out int countchildren,ref DataSet ds)
        {
            double retValueSumSocl = 0;
            countchildren = 0;
            // The employee row must exist; otherwise an exception is thrown and calcPnTax stops.
            DataRow[] curPostRow = ds.Tables["SOTRUDNIK"].Select("ID_SOTRUDNIK = "  +this.ID_SOTRUDNIKSTR);
            if (curPostRow.Length > 0)
            {
                // Looks for a privilege whose BEGINDATE–ENDDATE range contains the month. If
                // several rows match, only the first is used.
                DataRow[] lststrPrivilegeBase = ds.Tables["PRIVILEGE"].Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR+ " AND (BEGINDATE <= '" + month.ToString() + "' AND ENDDATE >= '" + month.ToString() + "')");
                if(lststrPrivilegeBase.Length>0)
                {

                    // The benefit rate row must also cover the month. Having a privilege without a
                    // rate row throws instead of returning 0.
                    DataRow[] trstr = ds.Tables["SOCL"].Select("BDATE <= '" + month.ToString() + "' AND EDATE >= '" + month.ToString() + "'");
                    if (trstr.Length > 0)
                    {
                        retValueSumSocl = (Double.Parse(trstr[0]["STAVKA"].ToString()) * Double.Parse(lststrPrivilegeBase[0]["PROCENTVALUE"].ToString())) / 100;
                        // Set only when a rate row is found. With no active privilege it stays 0,
                        // which calcPnTax turns into 1.
                        countchildren = Int32.Parse(lststrPrivilegeBase[0]["CONUTCHILDREN"].ToString());
                    }
                    else
                    {
                        throw new DataSetForWageCalc.StavkaValueException("В базе данных отсутствует Ставки Соц. льгот за месяц = " + month.ToString());
                    }
                }
                else
                {
                    // No active privilege means no benefit, and countchildren stays 0.
                    retValueSumSocl = 0;
                }
            }
            else
            {
                throw new DataSetForWageCalc.StavkaValueException("В базе данных отсутствует Сотрудник с ID = " + id_sotrudnik);
            }
            return retValueSumSocl;
        }
        /// <summary>
        /// The unemployment charge requires exactly one rate row for the month; any other count
        /// throws. The base is capped at maxSum and the rate is used as a fraction. Example: maxSum
        /// 10000, rate 0.005, sum 12000 gives 50.
        /// </summary>
        public double calcOutworktax(double sum, DateTime month)
        {
            List<DataSetForWageCalc.RateOfAssessment> lstAto = new List<DataSetForWageCalc.RateOfAssessment>();
            // Replaces the empty list created on the line above.
            lstAto = dataSetForWageCalc.getOutworkTaxValue(month);
            double retValueOutWorkTax = 0;
            if (lstAto.Count == 1)
            {
                if (sum <= lstAto[0].maxSum)
                {
                    retValueOutWorkTax = sum * lstAto[0].rate;
                }
                else
                {
                    retValueOutWorkTax = lstAto[0].maxSum * lstAto[0].rate;
                }
            }
            else
            {
                throw new DataSetForWageCalc.StavkaValueException("В базе неверно заданы ставки Безработицы за месяц = " + month.ToString());
            }
            return retValueOutWorkTax;
        }
        /// <summary>
        /// The base is capped at the social standard for the month with type "-1", and the rate
        /// from getProfTaxValue is applied as a fraction. Example: a standard of 3000, a sum of
        /// 4500 and a rate of 0.01 give 30.
        /// </summary>
        public double calcProftax(double sum, DateTime month)
        {
            double retValueProftax = 0;
            double socStandartFor = dataSetForWageCalc.getSocStandartFromMonthForTypeSocstandart(month, "-1");
            double taxValue = dataSetForWageCalc.getProfTaxValue(month);
            if (sum <= socStandartFor)
            {
                retValueProftax = sum * taxValue;
            }
            else
            {
                retValueProftax = socStandartFor * taxValue;
            }
            return retValueProftax;
        }
        /// <summary>
        /// Chooses the pension scheme by type. Types 1 and 3 need exactly two rows and type 2 needs
        /// exactly five; a wrong count throws. Any other type matches no case and returns 0 without
        /// an exception.
        /// </summary>
        public double calcPentax(double sum, DateTime date, int idTypePenataxForSotrudnik)
        {
            double retValuePentax = 0;
            List<DataSetForWageCalc.RateOfAssessment> lstPenTax = new List<DataSetForWageCalc.RateOfAssessment>();
            lstPenTax = dataSetForWageCalc.getPensionTaxValue(date,idTypePenataxForSotrudnik);
            switch (idTypePenataxForSotrudnik)
            {
                // Types 1 and 3 are not marginal: the band rate applies to the whole sum. Example:
                // row 0 has a max of 150 and row 1 a max of 10000 at 0.02. A sum of 5000 gives
                // 100, and any sum above 10000 gives 200.
                case 1:
                    if (lstPenTax.Count == 2)
                {
                    if (sum <= lstPenTax[0].maxSum)
                    {
                        retValuePentax = sum * lstPenTax[0].rate;
                    }
                    else
                    {
                        if (sum <= lstPenTax[1].maxSum)
                        {
                            retValuePentax = sum * lstPenTax[1].rate;
                        }
                        else
                        {
                            retValuePentax = lstPenTax[1].maxSum * lstPenTax[1].rate;
                        }
                    }
                }
                else
                {
                    throw new DataSetForWageCalc.StavkaValueException("В базе неверно заданы ставки ПФ за месяц = " + date.ToString());
                }
                break;
                case 3:
                    if (lstPenTax.Count == 2)
                    {
                        if (sum <= lstPenTax[0].maxSum)
                        {
                            retValuePentax = sum * lstPenTax[0].rate;
                        }
                        else
                        {
                            if (sum <= lstPenTax[1].maxSum)
                            {
                                retValuePentax = sum * lstPenTax[1].rate;
                            }
                            else
                            {
                                retValuePentax = lstPenTax[1].maxSum * lstPenTax[1].rate; ;
                            }
                        }
                    }
                    else
                    {
                        throw new DataSetForWageCalc.StavkaValueException("В базе неверно заданы ставки ПФ за месяц = " + date.ToString());
                    }
                    break;
                // Type 2 is progressive. Only the part above the previous row's maxSum is charged
                // at the band rate. The fixed amounts 1.5, 2, 3 and 6 are added for each lower
                // band passed, and they do not depend on the table. Sums above row 4's maxSum are
                // charged as if they equalled it.
                case 2:
                    if (lstPenTax.Count == 5)
                {
                    if (sum <= lstPenTax[0].maxSum)
                    {
                        retValuePentax = sum * lstPenTax[0].rate;
                    }
                    else
                    {
                        if ((sum <= lstPenTax[1].maxSum) && (sum > lstPenTax[0].maxSum))
                        {
                            // Example: row 0 max 150, row 1 rate 0.02, sum 200. The charge is (200
                            // − 150) × 0.02 + 1.5 = 2.5.
                            retValuePentax = (sum - lstPenTax[0].maxSum) * lstPenTax[1].rate + 1.5;
                        }
                        else
                        {
                            if ((sum <= lstPenTax[2].maxSum) && (sum > lstPenTax[1].maxSum))
                            {
                                retValuePentax = (sum - lstPenTax[1].maxSum) * lstPenTax[2].rate + 1.5 + 2;
                            }
                            else
                            {
                                if ((sum <= lstPenTax[3].maxSum) && (sum > lstPenTax[2].maxSum))
                                {
                                    retValuePentax = (sum - lstPenTax[2].maxSum) * lstPenTax[3].rate + 1.5 + 2 + 3;
                                }
                                else
                                {
                                    if ((sum <= lstPenTax[4].maxSum) && (sum > lstPenTax[3].maxSum))
                                    {
                                        retValuePentax = (sum - lstPenTax[3].maxSum) * lstPenTax[4].rate + 1.5 + 2 + 3 + 6;
                                    }
                                    else
                                    {
                                        retValuePentax = (lstPenTax[4].maxSum - lstPenTax[3].maxSum) * lstPenTax[4].rate + 1.5 + 2 + 3 + 6;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    throw new DataSetForWageCalc.StavkaValueException("В базе неверно заданы ставки ПФ за месяц = " + date.ToString());
                }
                break;
            }
            
            return retValuePentax;
        }
        /// <summary>
        /// Computes the employee's ESV for each income stream. nTypeEsvtax picks which streams
        /// apply, and any other value leaves every output at 0. nTypeEsvtax is parsed with
        /// Int32.Parse before any check, so text that is not a number throws FormatException. The
        /// rates multiply amounts directly.
        /// </summary>
        public double calcEsvtax(string ID_SOTRUDNIKSTR, DateTime date, string nTypeEsvtax , string NtypePentax
            , double dohodSiscklistForEsv, double dohodFLWithoutSicklistForEsv, double dohodGEWithoutSicklistForEsv, double dohodDisabledWithoutSicklistForEsv
            , double dohodFromWCForEsv, double dohodFromMEForEsv
            , out double esvFromSicklistCalced, out double esvFromFLWithoutSicklistCalced, out double esvFromGEWithoutSicklistCalced
            , out double esvFromMECalced, out double esvFromWCCalced)
        {
            double retValueFEsvtax = 0;
            esvFromFLWithoutSicklistCalced = 0;
            esvFromGEWithoutSicklistCalced = 0;
            esvFromMECalced = 0;
            esvFromSicklistCalced = 0;
            esvFromWCCalced = 0;


            
            List<DataSetForWageCalc.RateOfAssessment> lstEsvTaxForMl = new List<DataSetForWageCalc.RateOfAssessment>();
            List<DataSetForWageCalc.RateOfAssessment> lstEsvTaxForDH = new List<DataSetForWageCalc.RateOfAssessment>();
            List<DataSetForWageCalc.RateOfAssessment> lstEsvTaxForQF = new List<DataSetForWageCalc.RateOfAssessment>();
            List<DataSetForWageCalc.RateOfAssessment> lstEsvTaxForME = new List<DataSetForWageCalc.RateOfAssessment>();
            List<DataSetForWageCalc.RateOfAssessment> lstEsvTaxForWC = new List<DataSetForWageCalc.RateOfAssessment>();
            // The sick-pay list uses code 502, the wage lists use 501, ME uses 503 and WC uses 81.
            // The DH and QF lists are fetched with the same code.
            lstEsvTaxForMl = dataSetForWageCalc.getEsvTaxValue(date, Int32.Parse(nTypeEsvtax),502);
            lstEsvTaxForDH = dataSetForWageCalc.getEsvTaxValue(date, Int32.Parse(nTypeEsvtax),501);
            lstEsvTaxForQF = dataSetForWageCalc.getEsvTaxValue(date, Int32.Parse(nTypeEsvtax),501);
            lstEsvTaxForME = dataSetForWageCalc.getEsvTaxValue(date, Int32.Parse(nTypeEsvtax),503);
            lstEsvTaxForWC = dataSetForWageCalc.getEsvTaxValue(date, Int32.Parse(nTypeEsvtax),81);
     
            // In type "1", disabled-person income replaces FL income as the wage stream whenever
            // it is nonzero. That wage stream is then counted against the ceiling before sick pay.
            if(nTypeEsvtax == "1")
            {
                if (dohodDisabledWithoutSicklistForEsv == 0)
                {
                    esvFromFLWithoutSicklistCalced = this.calcEsvtaxFromRateForSum(dohodFLWithoutSicklistForEsv
                                                                                                , lstEsvTaxForQF
                                                                                                , 0);
                }
                else
                {
                    esvFromFLWithoutSicklistCalced = this.calcEsvtaxFromRateForSum(dohodDisabledWithoutSicklistForEsv
                    , lstEsvTaxForQF
                    , 0);

                }

                    // The sick-pay contribution takes the wage income charged above as the income
                    // already used against the cap.
                    esvFromSicklistCalced = this.calcEsvtaxFromRateForSum(dohodSiscklistForEsv
                                                                                    , lstEsvTaxForMl
                                                                                    , (dohodDisabledWithoutSicklistForEsv == 0) ? dohodFLWithoutSicklistForEsv : dohodDisabledWithoutSicklistForEsv);
                    // WC income is capped on its own, from zero, in every type that charges it.
                    esvFromWCCalced = this.calcEsvtaxFromRateForSum(dohodFromWCForEsv
                        , lstEsvTaxForWC
                        , 0);

            }
            // In type "2", GE and disabled income are each capped separately from zero, so
            // together they can exceed a single ceiling. Sick pay is then charged only on the room
            // left above their combined total.
            if (nTypeEsvtax == "2")
            {
                esvFromGEWithoutSicklistCalced = this.calcEsvtaxFromRateForSum(dohodGEWithoutSicklistForEsv
                                                                                , lstEsvTaxForDH
                                                                                , 0) + this.calcEsvtaxFromRateForSum(dohodDisabledWithoutSicklistForEsv
                                                                                        , lstEsvTaxForDH
                                                                                        , 0);
                esvFromSicklistCalced = this.calcEsvtaxFromRateForSum(dohodSiscklistForEsv
                                                                                , lstEsvTaxForMl
                                                                                , dohodGEWithoutSicklistForEsv + dohodDisabledWithoutSicklistForEsv);
                esvFromWCCalced = this.calcEsvtaxFromRateForSum(dohodFromWCForEsv
                    , lstEsvTaxForWC
                    , 0);


            }
            // Type "3" charges only ME and WC income.
            if (nTypeEsvtax == "3")
            {
                
                esvFromMECalced = this.calcEsvtaxFromRateForSum(dohodFromMEForEsv
                                                                                , lstEsvTaxForME
                                                                                , 0);
                esvFromWCCalced = this.calcEsvtaxFromRateForSum(dohodFromWCForEsv
                    , lstEsvTaxForWC
                    , 0);

            }
            // Type "4" charges only WC income.
            if (nTypeEsvtax == "4")
            {
                esvFromWCCalced = this.calcEsvtaxFromRateForSum(dohodFromWCForEsv
                    , lstEsvTaxForWC
                    , 0);
            }
            // The total is the sum of all five outputs. Streams not charged for this type stay at
            // their initial 0.
            retValueFEsvtax = esvFromFLWithoutSicklistCalced + esvFromGEWithoutSicklistCalced + esvFromMECalced + esvFromSicklistCalced + esvFromWCCalced;
            return retValueFEsvtax;
        }
        /// <summary>
        /// Applies a single ceiling that is shared with income already counted. The rate is used
        /// only when exactly one row exists and the income is nonzero; otherwise the result is 0.
        /// </summary>
        private double calcEsvtaxFromRateForSum(double dohodForCalcEsv,
                                            List<DataSetForWageCalc.RateOfAssessment> rate,
                                            double sumOtherDohod)
        {
            double retValue = 0;
            if ((rate.Count == 1) && (dohodForCalcEsv !=0))
            {
                // Example: maxSum 10000, other income 7000, this income 5000. The total of 12000
                // exceeds the cap, so only the remaining 3000 is charged, as 3000 × rate.
                if (dohodForCalcEsv + sumOtherDohod <= rate[0].maxSum)
                {
                    retValue = dohodForCalcEsv * rate[0].rate;
                }
                else
                {
                    // If other income exactly equals maxSum, the room is 0 and so is the charge.
                    // Above maxSum, the next branch returns 0 so that the result never goes
                    // negative.
                    if (sumOtherDohod <= rate[0].maxSum)
                    {
                        retValue = (rate[0].maxSum - (sumOtherDohod)) * rate[0].rate;
                    }
                    else
                    {
                        retValue = 0;
                    }
                }
            }
            else
            {
                retValue = 0;
            }
            return retValue;
        }
        /// <summary>
        /// Caps the base at the monthly maximum wage, then multiplies it by the rate found for the
        /// assurance type and charge type. Sums equal to maxzp give the same result on either
        /// branch.
        /// </summary>
        public double calcChFromTypeNFZP(double sumDohod,DateTime date,string id_typeAssurance,string nTypeNFZP)
        {
            double retValue = 0;
            double maxzp = dataSetForWageCalc.getMaxzpValue(date);
            if (sumDohod > maxzp)
            {
                retValue = maxzp * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP);
            }
            else
            {
                retValue = sumDohod * dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP);
            }
            return retValue;
        }
        /// <summary>
        /// Needs exactly two rate rows; any other count throws. As with pension types 1 and 3, the
        /// band rate applies to the whole sum rather than only to the part inside the band. Sums
        /// above row 1's maxSum are capped at that maxSum.
        /// </summary>
        public double calcSocialtax(double sum, DateTime month)
        {
            List<DataSetForWageCalc.RateOfAssessment> lstAtd = new List<DataSetForWageCalc.RateOfAssessment>();
            lstAtd = dataSetForWageCalc.getSocialTaxValue(month);
            double retValueSocialTax = 0;
            if (lstAtd.Count == 2)
            {
                if (sum <= lstAtd[0].maxSum)
                {
                    retValueSocialTax = sum * lstAtd[0].rate;
                }
                else
                {
                    if (sum <= lstAtd[1].maxSum)
                    {
                        retValueSocialTax = sum * lstAtd[1].rate;
                    }
                    else
                    {
                        retValueSocialTax = lstAtd[1].maxSum * lstAtd[1].rate;
                    }
                }
            }
            else
            {
                throw new DataSetForWageCalc.StavkaValueException("В базе неверно заданы ставки СоцСтраха за месяц = " + month.ToString());
            }
            return retValueSocialTax;
        }
    }
}
