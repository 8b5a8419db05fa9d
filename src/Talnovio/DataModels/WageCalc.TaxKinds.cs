/*
 * Computes an employee's payroll taxes and contributions for one period. Rates and ceilings come
 * from dataSetForWageCalc by date, and most methods follow the same pattern: fetch a list of
 * RateOfAssessment rows, check how many rows came back, then multiply income by a rate, capping
 * the income at a maxSum ceiling. calcEsvtax sends each kind of income through
 * calcEsvtaxFromRateForSum and passes the income already counted, so kinds that share one ceiling
 * split it. calcChFromEsv does the same split inline against the single maxzp cap. calcPnTax
 * depends on getSumSocl, which reads the SOTRUDNIK, PRIVILEGE and SOCL tables for the employee in
 * this.ID_SOTRUDNIKSTR, and the nested Utilites class maps enum values to fixed code strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talnovio.SystemFunctions;
using System.Data;

namespace Talnovio.DataModels
{
    public partial class WageCalc
    {
        /// <summary>
        /// Splits one ceiling, maxzp, between kinds of income and charges each kind at its own rate
        /// code, returning the total and each part through the out values. Ordinary income uses the
        /// cap first, and sick pay fills only the room left. Example with maxzp 10000, FL 6000, GE
        /// 3000 and sick pay 2000: the base of 9000 is under the cap and is charged at rate 501.
        /// Because 9000 + 2000 is over 10000, only 10000 - 9000 = 1000 of the sick pay is charged
        /// at rate 502.
        /// </summary>
        private double calcChFromEsv(string id_typeAssurance,string nTypeNFZP, DateTime date, double dohodSiscklistForEsv,
            double dohodFLWithoutSicklistForEsv, double dohodGEWithoutSicklistForEsv, double dohodDisabledWithoutSicklistForEsv, double dohodFromWCForEsv,
            double dohodFromMEForEsv, out double esvFromSicklistCalcedCh, out double esvFromWithoutSicklistCalcedCh,
            out double esvFromDisabledWithoutSicklistCalcedCh, out double esvFromMECalcedCh, out double esvFromWCCalcedCh)
        {
            // Every out value is set to zero before any branch runs, so a kind that no branch
            // reaches comes back as 0 rather than unassigned.
            double result = 0;
            esvFromWCCalcedCh = 0;
            esvFromMECalcedCh = 0;
            esvFromSicklistCalcedCh = 0;
            esvFromWithoutSicklistCalcedCh = 0;
            esvFromDisabledWithoutSicklistCalcedCh = 0;
            // Each rate lookup below takes date by ref, so a later lookup receives whatever value
            // an earlier call left in date.
            double maxzp = this.dataSetForWageCalc.getMaxzpValue(date);

            // Assurance type "1" caps FL and GE income together; type "2" caps only the disabled
            // income. For any other type, these three outputs stay 0, but the ME and WC parts
            // below are still computed.
            if (id_typeAssurance == "1")
            {
                // Определяем ЕСВ с Зарплатых и ГПХ
                if (dohodFLWithoutSicklistForEsv + dohodGEWithoutSicklistForEsv >= maxzp)
                {
                    // Income at or above the cap is charged on maxzp itself, so the contribution
                    // never grows past maxzp times the rate.
                    esvFromWithoutSicklistCalcedCh = maxzp * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance,nTypeNFZP,"501"); ;//501-Основное страхование  - Общая ставка взноса
                }
                else
                {
                    esvFromWithoutSicklistCalcedCh = (dohodFLWithoutSicklistForEsv + dohodGEWithoutSicklistForEsv) * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance,nTypeNFZP,"501");//501-Основное страхование  - Общая ставка взноса
                }

                //Определяем ЕСВ с больничных и УВД
                if (dohodFLWithoutSicklistForEsv + dohodGEWithoutSicklistForEsv + dohodSiscklistForEsv <= maxzp)
                {
                    esvFromSicklistCalcedCh = dohodSiscklistForEsv * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance,nTypeNFZP,"502"); //502-Страхование политропных случаев
                }
                else
                {
                    // Ordinary income below the cap leaves room that the sick pay partly fills; if
                    // ordinary income already used the whole cap, sick pay is charged nothing.
                    if (dohodFLWithoutSicklistForEsv + dohodGEWithoutSicklistForEsv <= maxzp)
                    {
                        esvFromSicklistCalcedCh = (maxzp - (dohodFLWithoutSicklistForEsv + dohodGEWithoutSicklistForEsv)) * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance,nTypeNFZP,"502");//502-Страхование политропных случаев
                    }
                    else
                    {
                        esvFromSicklistCalcedCh = 0;
                    }
                }
            }
            else
            {
                if (id_typeAssurance == "2")
                {
                    // Определяем ЕСВ с Зарплатых и ГПХ
                    if (dohodDisabledWithoutSicklistForEsv >= maxzp)
                    {
                        esvFromDisabledWithoutSicklistCalcedCh = maxzp * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance,nTypeNFZP,"501");//501-Основное страхование  - Общая ставка взноса
                    }
                    else
                    {
                        esvFromDisabledWithoutSicklistCalcedCh = dohodDisabledWithoutSicklistForEsv * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance,nTypeNFZP,"501");//501-Основное страхование  - Общая ставка взноса
                    }

                    //Определяем ЕСВ с больничных и УВД
                    if (dohodDisabledWithoutSicklistForEsv + dohodSiscklistForEsv <= maxzp)
                    {
                        esvFromSicklistCalcedCh = dohodSiscklistForEsv * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP,  "502"); //502-Страхование политропных случаев
                    }
                    else
                    {
                        if (dohodDisabledWithoutSicklistForEsv <= maxzp)
                        {
                            esvFromSicklistCalcedCh = (maxzp - dohodDisabledWithoutSicklistForEsv) * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP, "502");//502-Страхование политропных случаев
                        }
                        else
                        {
                            esvFromSicklistCalcedCh = 0;
                        }
                    }

                }
            }

            // The ME and WC parts are each capped at maxzp on their own and do not share room with
            // the other kinds. A zero amount skips the rate lookup and leaves the part at 0.
            if (dohodFromMEForEsv != 0)
            {
                if (dohodFromMEForEsv <= maxzp)
                {
                    esvFromMECalcedCh = dohodFromMEForEsv * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance,nTypeNFZP,"503");//503-Медицинское страхование
                }
                else
                {
                    esvFromMECalcedCh = maxzp * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP,  "503");//503-Медицинское страхование
                }
            }

            if (dohodFromWCForEsv != 0)
            {
                if (dohodFromWCForEsv <= maxzp)
                {
                    esvFromWCCalcedCh = dohodFromWCForEsv * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance,nTypeNFZP,"81");// 81-Обязательное страхование от несчастных случаев на производстве и профзаболеваний;
                }
                else
                {
                    esvFromWCCalcedCh = maxzp * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance,nTypeNFZP,"81");// 81-Обязательное страхование от несчастных случаев на производстве и профзаболеваний;
                }
            }

            // The return value always equals the sum of the five out values, including those left
            // at zero.
            result = esvFromWCCalcedCh + esvFromMECalcedCh + esvFromSicklistCalcedCh +
                     esvFromWithoutSicklistCalcedCh + esvFromDisabledWithoutSicklistCalcedCh;

            return result;
        }

        /// <summary>
        /// Computes the tax for the month at percentage rates (rate / 100) from getPnTaxValue,
        /// using one flat row or two bands. For types other than "3" and "4", the ESV and other
        /// social tax are deducted from income, and the social benefit is also deducted when income
        /// is at or below the buhsum threshold. Type "4" does not return its result: it fills
        /// pnCalcedFromTypeDohod per source, and the returned value stays 0. Row counts other than
        /// 1 or 2 leave every result at zero.
        /// </summary>
        public double calcPnTax(string id_sotrudnik, DateTime month, double dohod, double dohodWithSoclgota,
            string nTypeEsvtax, double esvTax, double otherSoctax,
            List<DoubleSumForSource> dohodFromTypeDohodForPnTax,
            out List<DoubleSumForSource> pnCalcedFromTypeDohod)
        {
            // The out list is created first, so callers get an empty list, not null, on every
            // path.
            pnCalcedFromTypeDohod = new List<DoubleSumForSource>();
            List<DataSetForWageCalc.RateOfAssessment> rateAssessment = this.dataSetForWageCalc.getPnTaxValue(month);
            double result = 0;
            int countchildren = 1;
            // getSumSocl also sets countchildren through its out parameter. It throws if the
            // employee row is missing, or if a privilege applies but no SOCL rate exists for the
            // month.
            double sumsocl = getSumSocl(ref month, out countchildren, ref this.dataSetForWageCalc.dSWageCalc);
            // If no income qualifies for the benefit, the deduction is dropped. The next check
            // then resets countchildren to 1, so the threshold below is not multiplied by
            // children.
            if (dohodWithSoclgota == 0)
                sumsocl = 0;
            // countchildren feeds the buhsum threshold computed next: the value from
            // getProgitminValue for 1 January of the month's year, times 1.4, times countchildren,
            // divided by 10, rounded by roundForBuh to 0 digits, then multiplied by 10. Example
            // with 2000 and two children: 2000 * 1.4 * 2 / 10 = 560, giving 5600.
            if (countchildren == 0 || sumsocl == 0)
            {
                countchildren = 1;
            }

            // Определяем какой минимум использовать в расчет.
            // повышенный минимум с гарантией з\п или стандартный минимум

            double buhsum = MyFormatFunctions.roundForBuh(this.dataSetForWageCalc.getProgitminValue(DateTime.Parse("1.01." + month.Year.ToString()))*1.4*countchildren/10,0)*10;


            // Вычитаем из Дохода Есв и иной социальный налог
            var sumforCalc = esvTax + otherSoctax;

            // Сумма налога к удержанию
            double sumTax = 0; 

            // The ESV type string chooses the method: "3" and "4" skip the deductions, and every
            // other value, including empty, takes the deduction path.
            string type = nTypeEsvtax;

            // Only one or two rate rows are handled. An empty list or more than two rows leaves
            // sumTax at 0 and the out list empty.
            if (rateAssessment.Count <= 2 && rateAssessment.Count>0)
            {
                if(rateAssessment.Count == 1)
                {
                    if (type != "3" && type != "4") // Основная работа, ВГДосл
                    {
                        if(dohod <= rateAssessment[0].maxSum)
                        {
                            // The benefit is subtracted only at or below buhsum. Example with
                            // dohod 5000, buhsum 5600, sumforCalc 1000, sumsocl 500 and rate 18:
                            // (5000 - 1000 - 500) * 18 / 100 = 630.
                            if (dohod <= buhsum)
                            {
                                sumTax = (dohod - sumforCalc - sumsocl) * rateAssessment[0].rate / 100;
                            }
                            else
                            {
                                sumTax = (dohod - sumforCalc) * rateAssessment[0].rate / 100;                                
                            }
                        }
                        else
                        {
                            // With a single row, both parts use rateAssessment[0].rate, so the
                            // total comes to (dohod - sumforCalc) * rate / 100.
                            sumTax = (rateAssessment[0].maxSum - sumforCalc) * rateAssessment[0].rate / 100 +
                                    (dohod - rateAssessment[0].maxSum) * (rateAssessment[0].rate) / 100;
                        }
                        
                    }
                    else // Внешним совместитлем или Договора
                    {
                        if (type == "3")
                        {
                            // Type "3" taxes the whole income at the flat rate, with no deduction
                            // of contributions or benefit.
                            sumTax = dohod * rateAssessment[0].rate / 100;
                        }
                        else if (type == "4")
                        {
                            // Each source is taxed only on the part above buhsum and written to
                            // the out list, while sumTax stays 0. Example with a source of 8000,
                            // buhsum 5600 and rate 18: (8000 - 5600) * 18 / 100 = 432.
                            foreach (var item in dohodFromTypeDohodForPnTax)
                            {
                                var source = item;
                                DoubleSumForSource tempDouble = new DoubleSumForSource();
                                tempDouble.nameSource = source.nameSource;
                                tempDouble.sum = source.sum;
                                if(source.sum<=buhsum)
                                {
                                    tempDouble.sumTax = 0;
                                }
                                else
                                {
                                    tempDouble.sumTax = (source.sum - buhsum) * rateAssessment[0].rate / 100;
                                }
                                pnCalcedFromTypeDohod.Add(tempDouble);
                            }

                        }
                    }
                }
                else
                {
                    if (type != "3" && type != "4") // Основная работа, ВГДосл
                    {
                        // With two rows, income up to rateAssessment[0].maxSum is charged at the
                        // first rate after deductions, using the same benefit rule as the
                        // single-row case.
                        if (dohod <= rateAssessment[0].maxSum)
                        {
                            if (dohod <= buhsum)
                            {
                                sumTax = (dohod - sumforCalc - sumsocl) * rateAssessment[0].rate / 100;
                            }
                            else
                            {
                                sumTax = (dohod - sumforCalc) * rateAssessment[0].rate / 100;
                            }
                        }
                        else
                        {
                            // The amount above the first band's maxSum is charged at the second
                            // row's rate. Contributions are still subtracted only from the first
                            // band.
                            sumTax = (rateAssessment[0].maxSum - sumforCalc) * rateAssessment[0].rate / 100 +
                                    (dohod - rateAssessment[0].maxSum) * (rateAssessment[1].rate) / 100;
                        }

                    }
                    else // Внешним совместитлем или Договора
                    {
                        if(type=="3")
                        {
                            // Type "3" with two bands: the same split as above, but without
                            // subtracting contributions. Example with maxSum 10000, rates 18 and
                            // 20, and dohod 12000: 1800 + 2000 * 0.20 = 2200.
                            if (dohod <= rateAssessment[0].maxSum)
                            {
                                sumTax = dohod * rateAssessment[0].rate/100;
                            }
                            else
                            {
                                sumTax = rateAssessment[0].maxSum*rateAssessment[0].rate/100 +
                                         (dohod-rateAssessment[0].maxSum)*rateAssessment[1].rate/100;
                            }
                        }
                        else if(type=="4")
                        {
                            // Same per-source rule as the single-row type "4" branch: only the
                            // first row's rate is used, and the second band plays no part.
                            foreach (var item in dohodFromTypeDohodForPnTax)
                            {
                                var source = item;
                                DoubleSumForSource tempDouble = new DoubleSumForSource();
                                tempDouble.nameSource = source.nameSource;
                                tempDouble.sum = source.sum;
                                if (source.sum <= buhsum)
                                {
                                    tempDouble.sumTax = 0;
                                }
                                else
                                {
                                    tempDouble.sumTax = (source.sum - buhsum) * rateAssessment[0].rate / 100;
                                }
                                pnCalcedFromTypeDohod.Add(tempDouble);
                            }
                        }
                        
                    }
                }
                
            }

            result = sumTax;

            // Deductions larger than income would give a negative tax, so the result is clamped at
            // zero.
            if (result < 0) { result = 0; }
            return result;
        }

        /// <summary>
        /// Charges dohod at a percentage rate from getAtoTaxValue for the month and ESV type. Only
        /// a list with exactly one row yields a charge; any other count returns 0 without an
        /// exception.
        /// </summary>
        public double calcAtoTax(string id_sotrudnik, DateTime month, double dohod,int nTypeEsv)
        {
            List<DataSetForWageCalc.RateOfAssessment> rateAssessment = this.dataSetForWageCalc.getAtoTaxValue(month,nTypeEsv);
            double result=0;
            double sumTax = 0;

            if(rateAssessment.Count == 1)
            {
                // The rate is a percentage here and is divided by 100, unlike the fractional rates
                // in calcOutworktax and calcPentax.
                sumTax = dohod * rateAssessment[0].rate/100;
            }
            else
            {
                sumTax = 0;
            }
            result = sumTax;

            return result;
        }

        /// <summary>
        /// Returns the social benefit amount for this.ID_SOTRUDNIKSTR in the given month, and sets
        /// countchildren, which is 0 when no privilege applies. Example with STAVKA 1000,
        /// PROCENTVALUE 150 and two children: 1000 * 150 / 100 = 1500, times 2 = 3000, rounded to 2
        /// digits.
        /// </summary>
        private double getSumSocl(ref DateTime month, out int countchildren,ref DataSet ds)
        {
            double result = 0;
            countchildren = 0;

            // The filter strings are built by concatenation, with dates embedded as quoted text
            // from DateTime's default ToString.
            DataRow[] drSotr = ds.Tables["SOTRUDNIK"].Select("ID_SOTRUDNIK = " + this.ID_SOTRUDNIKSTR);
            if (drSotr.Length > 0)
            {
                // A privilege counts only if its BEGINDATE..ENDDATE range contains the month. When
                // several rows match, only the first supplies PROCENTVALUE and the child count.
                var drAllCodeSocl = ds.Tables["PRIVILEGE"].Select("ID_SOTRUDNIK = " + this.ID_SOTRUDNIKSTR +
                    " AND (BEGINDATE <= '" + month + "' AND ENDDATE >= '" + month + "')");

                if (drAllCodeSocl.Length > 0)
                {
                    // The SOCL rate is chosen by date range alone. If more than one row matches,
                    // the first one wins.
                    var drSoclGota = ds.Tables["SOCL"].Select("BDATE <= '" + month + "' AND EDATE >= '" + month + "'");
                    if (drSoclGota.Length > 0)
                    {
                        // double.Parse throws if STAVKA or PROCENTVALUE is empty or not numeric in
                        // the current culture.
                        result = double.Parse(drSoclGota[0]["STAVKA"].ToString()) * double.Parse(drAllCodeSocl[0]["PROCENTVALUE"].ToString()) / 100;
                        
                        // A child count that cannot be parsed falls back to 1, and the check below
                        // turns 0 into 1, so the multiplier is never below 1 once a privilege
                        // applies.
                        try
                        {
                            countchildren = int.Parse(drAllCodeSocl[0]["CONUTCHILDREN"].ToString());
                        }
                        catch
                        {
                            countchildren = 1;
                        }

                        if (countchildren == 0)
                            countchildren = 1;
                        result = MyFormatFunctions.roundForBuh(result * countchildren, 2);
                    }
                    else
                    {
                        // A privilege without a SOCL rate for the month is an error, not a zero
                        // benefit.
                        throw new DataSetForWageCalc.StavkaValueException("В базе данных отсутствует Ставки Соц. льгот за месяц = " + month.ToString());
                    }
                }
                else
                {
                    result = 0;
                }
            }
            else
            {
                throw new DataSetForWageCalc.StavkaValueException("В базе данных отсутствует Сотрудник с ID = " + this.ID_SOTRUDNIKSTR);
            }

            return result;
        }

        ///<summary>Расчет налога от безработицы</summary>

        public double calcOutworktax(double sum, DateTime month)
        {
            // Outwork tax: the rate is used as a fraction, not a percentage, and income is capped
            // at the single row's maxSum. Example with maxSum 5000, rate 0.02 and sum 7000: 5000 *
            // 0.02 = 100.
            List<DataSetForWageCalc.RateOfAssessment> taxList = new List<DataSetForWageCalc.RateOfAssessment>();
            taxList = this.dataSetForWageCalc.getOutworkTaxValue(month);
            double sumTax = 0;

            if (taxList.Count == 1)
            {
                if (sum <= taxList[0].maxSum)
                {
                    sumTax = sum * taxList[0].rate;
                }
                else
                {
                    sumTax = taxList[0].maxSum * taxList[0].rate;
                }
            }
            else
            {
                // Any row count other than one is treated as bad data and throws, unlike
                // calcAtoTax, which returns 0.
                throw new DataSetForWageCalc.StavkaValueException("В базе неверно заданы ставки Безработицы за месяц = " + month.ToString());
            }

            return sumTax;
        }

        /// <summary>
        /// The charge is capped at the amount returned by getSocStandartFromMonthForTypeSocstandart
        /// for type "-1", and proftaxVal is used as a fraction.
        /// </summary>
        public double calcProftax(double sum, DateTime month)
        {
            double result = 0;
            double socStandart = this.dataSetForWageCalc.getSocStandartFromMonthForTypeSocstandart(month, "-1");
            double proftaxVal = this.dataSetForWageCalc.getProfTaxValue(month);
            if (sum <= socStandart)
            {
                result = sum * proftaxVal;
            }
            else
            {
                result = socStandart * proftaxVal;
            }

            return result;
        }

        ///<summary>Расчет пенсионного налога</summary>

        public double calcPentax(double sum, DateTime date, int idTypePenataxForSotrudnik)
        {
            // Pension tax by payer type. For types 1 and 3, the rate of whichever band the whole
            // sum falls in is applied to the full sum, not to the part above the bound. Type 2 has
            // a five-band schedule. For other type ids, the rate list is fetched but the result
            // stays 0.
            double result = 0;
            List<DataSetForWageCalc.RateOfAssessment> taxList = new List<DataSetForWageCalc.RateOfAssessment>();
            taxList = this.dataSetForWageCalc.getPensionTaxValue(date,idTypePenataxForSotrudnik);

            switch (idTypePenataxForSotrudnik)
            {
                case 1: //Застрахованные физические и юридические лица  постоянно - от суммы  дохода
                    {
                        if (taxList.Count == 2)
                        {
                            // Example with bands 0..1000 at 0.02 and up to 5000 at 0.03: a sum of
                            // 3000 gives 3000 * 0.03 = 90. Sums above 5000 are capped at 5000 *
                            // 0.03 = 150.
                            if (sum <= taxList[0].maxSum)
                            {
                                result = sum * taxList[0].rate;
                            }
                            else
                            {
                                if (sum <= taxList[1].maxSum)
                                {
                                    result = sum * taxList[1].rate;
                                }
                                else
                                {
                                    result = taxList[1].maxSum * taxList[1].rate;
                                }
                            }
                        }
                        else
                        {
                            // A list without exactly two rows throws, so missing rates are never
                            // charged as zero.
                            throw new DataSetForWageCalc.StavkaValueException("В базе неверно заданы ставки ПФ за месяц = " + date.ToString());
                        }


                        break;
                    }
                case 3://Застрахованные лица и ФОП временные - в размере, установленном Законом за один месяц страхования стажа
                    {
                        if (taxList.Count == 2)
                        {
                            if (sum <= taxList[0].maxSum)
                            {
                                result = sum * taxList[0].rate;
                            }
                            else
                            {
                                if (sum <= taxList[1].maxSum)
                                {
                                    result = sum * taxList[1].rate;
                                }
                                else
                                {
                                    result = taxList[1].maxSum * taxList[1].rate;
                                }
                            }
                        }
                        else
                        {
                            throw new DataSetForWageCalc.StavkaValueException("В базе неверно заданы ставки ПФ за месяц = " + date.ToString());
                        }
                        break;
                    }
                case 2://Плательщики единого налога - на 01 января текущего года от минимальной заработной платы
                    {
                        // Type 2 needs exactly five rows. Above the first band, the charge is the
                        // part of the sum above the previous bound times that band's rate, plus
                        // the fixed addends written in the code for every band passed. Above the
                        // fifth maxSum, the whole fifth band is charged along with all four
                        // addends.
                        if (taxList.Count == 5)
                        {
                            if (sum <= taxList[0].maxSum)
                            {
                                result = sum * taxList[0].rate;
                            }
                            else
                            {
                                if (sum <= taxList[1].maxSum && sum > taxList[0].maxSum)
                                {
                                    result = (sum - taxList[0].maxSum) * taxList[1].rate + 150 * 0.01;
                                }
                                else
                                {
                                    if (sum <= taxList[2].maxSum && sum > taxList[1].maxSum)
                                    {
                                        result = (sum - taxList[1].maxSum) * taxList[2].rate + 150 * 0.01 + 200 * 0.01;
                                    }
                                    else
                                    {
                                        if (sum <= taxList[3].maxSum && sum > taxList[2].maxSum)
                                        {
                                            result = (sum - taxList[2].maxSum) * taxList[3].rate + 150 * 0.01 + 200 * 0.01 + 300 * 0.01;
                                        }
                                        else
                                        {
                                            if (sum <= taxList[4].maxSum && sum > taxList[3].maxSum)
                                            {
                                                result = (sum - taxList[3].maxSum) * taxList[4].rate + 150 * 0.01 + 200 * 0.01 + 300 * 0.01 + 600 * 0.01;
                                            }
                                            else
                                            {
                                                result = (taxList[4].maxSum - taxList[3].maxSum) * taxList[4].rate + 150 * 0.01 + 200 * 0.01 + 300 * 0.01 + 600 * 0.01;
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
            }


            return result;
        }

        /// <summary>
        /// ESV contribution split by income kind. All five rate lists are fetched for the type
        /// first, and int.Parse throws if nTypeEsvtax is not an integer. Types "1" and "2" charge
        /// main income and sick pay, with sick pay using only the room left under the ceiling. Type
        /// "3" charges ME and WC, "4" charges WC only, and any other type returns 0.
        /// </summary>
        public double calcEsvtax(string ID_SOTRUDNIKSTR, DateTime date, 
            string nTypeEsvtax, string NtypePentax,
            double dohodSiscklistForEsv, double dohodFLWithoutSicklistForEsv,
            double dohodGEWithoutSicklistForEsv, double dohodDisabledWithoutSicklistForEsv, double dohodFromWCForEsv,
            double dohodFromMEForEsv, out double esvFromSicklistCalced, out double esvFromFLWithoutSicklistCalced, 
            out double esvFromGEWithoutSicklistCalced, out double esvFromMECalced, out double esvFromWCCalced)
        {
            double result = 0;
            esvFromFLWithoutSicklistCalced = 0;
            esvFromGEWithoutSicklistCalced = 0;
            esvFromMECalced = 0;
            esvFromSicklistCalced = 0;
            esvFromWCCalced = 0;

            List<DataSetForWageCalc.RateOfAssessment> rateAssessmentSicklist = new List<DataSetForWageCalc.RateOfAssessment>();
            List<DataSetForWageCalc.RateOfAssessment> rateAssessmentWithoutSicklist = new List<DataSetForWageCalc.RateOfAssessment>();
            List<DataSetForWageCalc.RateOfAssessment> rateAssessmentDisabledWithoutSicklist = new List<DataSetForWageCalc.RateOfAssessment>();
            List<DataSetForWageCalc.RateOfAssessment> rateAssessmentME = new List<DataSetForWageCalc.RateOfAssessment>();
            List<DataSetForWageCalc.RateOfAssessment> rateAssessmentWC = new List<DataSetForWageCalc.RateOfAssessment>();

            rateAssessmentSicklist = this.dataSetForWageCalc.getEsvTaxValue(date, int.Parse(nTypeEsvtax),502/*Страхование политропных случаев*/);
            rateAssessmentWithoutSicklist = this.dataSetForWageCalc.getEsvTaxValue(date, int.Parse(nTypeEsvtax), 501/*Основное страхование  - Общая ставка взноса*/);
            rateAssessmentDisabledWithoutSicklist = this.dataSetForWageCalc.getEsvTaxValue(date, int.Parse(nTypeEsvtax), 501/*Основное страхование  - Общая ставка взноса*/);
            rateAssessmentME = this.dataSetForWageCalc.getEsvTaxValue(date, int.Parse(nTypeEsvtax), 503/*Медицинское страхование*/);
            rateAssessmentWC = this.dataSetForWageCalc.getEsvTaxValue(date, int.Parse(nTypeEsvtax), 81 /* Обязательное страхование от несчастных случаев на производстве и профзаболеваний*/);
            
            if (nTypeEsvtax == "1")
            {
                // Определяем ЕСВ с Зарплатых и ГПХ

                if (dohodDisabledWithoutSicklistForEsv == 0)
                {
                    //идет расчет по обычным начислениям
                    esvFromFLWithoutSicklistCalced = this.calcEsvtaxFromRateForSum(dohodFLWithoutSicklistForEsv,
                        rateAssessmentWithoutSicklist, 0);
                }
                else
                {
                    //Идет расчет ЕСВ с начислений для инвалидов
                    esvFromFLWithoutSicklistCalced = this.calcEsvtaxFromRateForSum(dohodDisabledWithoutSicklistForEsv,
                        rateAssessmentWithoutSicklist, 0);
                }

                //Определяем ЕСВ с больничных и УВД
                esvFromSicklistCalced = this.calcEsvtaxFromRateForSum(dohodSiscklistForEsv,
                    rateAssessmentSicklist, (dohodDisabledWithoutSicklistForEsv == 0) ? dohodFLWithoutSicklistForEsv : dohodDisabledWithoutSicklistForEsv);

                // WC is capped on its own, with sumOtherDohod 0.
                esvFromWCCalced = this.calcEsvtaxFromRateForSum(dohodFromWCForEsv, rateAssessmentWC, 0);
                
            }

            // Same as type "1", but the GE income and the GE output are used. Because the types
            // exclude each other, only one of the FL and GE outputs can be nonzero.
            if (nTypeEsvtax == "2")
            {
                // Определяем ЕСВ с Зарплатых и ГПХ

                if (dohodDisabledWithoutSicklistForEsv == 0)
                {
                    //идет расчет по обычным начислениям
                    esvFromGEWithoutSicklistCalced = calcEsvtaxFromRateForSum(dohodGEWithoutSicklistForEsv, rateAssessmentWithoutSicklist,0);
                }
                else
                {
                    //Идет расчет ЕСВ с начислений для инвалидов
                    esvFromGEWithoutSicklistCalced = calcEsvtaxFromRateForSum(dohodDisabledWithoutSicklistForEsv, rateAssessmentWithoutSicklist,0);
                }

                //Определяем ЕСВ с больничных и УВД
                esvFromSicklistCalced = calcEsvtaxFromRateForSum(dohodSiscklistForEsv, rateAssessmentSicklist, (dohodDisabledWithoutSicklistForEsv == 0) ? dohodGEWithoutSicklistForEsv : dohodDisabledWithoutSicklistForEsv);

                esvFromWCCalced = this.calcEsvtaxFromRateForSum(dohodFromWCForEsv, rateAssessmentWC, 0);
            }

            if (nTypeEsvtax == "3")
            {
                esvFromMECalced = this.calcEsvtaxFromRateForSum(dohodFromMEForEsv, rateAssessmentME,0);
                esvFromWCCalced = this.calcEsvtaxFromRateForSum(dohodFromWCForEsv, rateAssessmentWC, 0);
            }

            if (nTypeEsvtax == "4")
            {
                esvFromWCCalced = this.calcEsvtaxFromRateForSum(dohodFromWCForEsv, rateAssessmentWC, 0);
            }

            // The total adds all five outputs, and unused ones stay 0 from the start of the
            // method.
            result = esvFromFLWithoutSicklistCalced + esvFromGEWithoutSicklistCalced + esvFromMECalced + esvFromSicklistCalced + esvFromWCCalced;

            return result;
        }

        /// <summary>
        /// Charges dohodForCalcEsv at a fractional rate under one ceiling that is already partly
        /// used by sumOtherDohod. Example with maxSum 10000, sumOtherDohod 9000 and dohod 2000:
        /// (10000 - 9000) * rate. If sumOtherDohod is over 10000, the result is 0. Zero income, or
        /// any row count other than one, also returns 0 without an exception.
        /// </summary>
        public double calcEsvtaxFromRateForSum(double dohodForCalcEsv, List<DataSetForWageCalc.RateOfAssessment>rate, double sumOtherDohod)
        {
            double result = 0;
            if (rate.Count == 1 && dohodForCalcEsv != 0)
            {
                if (dohodForCalcEsv + sumOtherDohod <= rate[0].maxSum)
                {
                    result = dohodForCalcEsv * rate[0].rate;
                }
                else
                {
                    if(sumOtherDohod<=rate[0].maxSum)
                    {
                        result = (rate[0].maxSum - sumOtherDohod) * rate[0].rate;
                    }
                    else
                    {
                        result = 0;
                    }
                    
                }
            }
            else
            {
                result = 0;
            }

            return result;
        }

        ///<summary>Расчет Взносов в страховой фонд по занятости населения</summary>

        public double calcChFromTypeNFZP(double sumDohod, DateTime date, string id_typeAssurance, string nTypeNFZP)
        {
            // Uses the rate lookup without a code argument, and caps the income at maxzp. A sum
            // equal to maxzp gives the same result on either branch.
            double result = 0;
            double maxzp = this.dataSetForWageCalc.getMaxzpValue(date);
            if (sumDohod > maxzp)
            {
                result = maxzp * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP);
            }
            else
            {
                result = sumDohod * this.dataSetForWageCalc.getStavkaNFZPFromTypeAssuranceForTypeNFZP(ref date, id_typeAssurance, nTypeNFZP);
            }

            return result;
        }

        ///<summary>Расчет социального налога</summary>
        ///<return>Сумма используемая для расчета подохоного налога</return>

        public double calcSocialtax(double sum, DateTime month)
        {
            // Social tax with two bands, like pension type 1: the rate of the band that holds the
            // sum applies to the whole sum, and sums above the second maxSum are capped there.
            List<DataSetForWageCalc.RateOfAssessment> socTaxList = new List<DataSetForWageCalc.RateOfAssessment>();
            socTaxList = this.dataSetForWageCalc.getSocialTaxValue(month);
            double sumTax = 0;

            if (socTaxList.Count == 2)
            {
                if (sum <= socTaxList[0].maxSum)
                {
                    sumTax = sum * socTaxList[0].rate;
                }
                else
                {
                    if (sum <= socTaxList[1].maxSum)
                    {
                        sumTax = sum * socTaxList[1].rate;
                    }
                    else
                    {
                        sumTax = socTaxList[1].maxSum * socTaxList[1].rate;
                    }
                }
            }
            else
            {
                // Any row count other than two throws, naming the month.
                throw new DataSetForWageCalc.StavkaValueException("В базе неверно заданы ставки СоцСтраха за месяц = " + month.ToString());
            }

            return sumTax;
        }

        #region тестовые расчеты

        /// <summary>
        /// Throws on every call.
        /// </summary>
        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        /// <summary>
        /// Static helpers that map enum values to the fixed codes and letters used for records and
        /// taxes.
        /// </summary>
        public class Utilites
        {
            public static double epsilonForWageCalc()
            {
                // Returns 0.01 on every call.
                return 0.01;
            }

            public static string getAutoRecValue(TypeAutoRec typeRec)
            {
                // Each known value maps to a single letter, and any value outside the enum, such
                // as one cast from an int, gives "X".
                switch (typeRec)
                {
                    case TypeAutoRec.ONCE:
                        return "R";
                    case TypeAutoRec.NALOG:
                        return "N";
                    case TypeAutoRec.ALIMENT:
                        return "A";
                    case TypeAutoRec.NOTONCE:
                        return "P";
                    default:
                        return "X";
                }
            }

            public static string getNachFirstCode()
            {
                // Returns the fixed code "2000" on every call.
                return "2000";
            }

            public static string getCodeTax(TypeTax typeTax)
            {
                // NONE and any value outside the enum fall through to "000". RETURNPNTAX gets a
                // four-character code, while the other known values get three characters.
                switch (typeTax)
                {
                    case TypeTax.OUTWORK:
                        return "333";
                    case TypeTax.PENSION:
                        return "691";
                    case TypeTax.SOCIAL:
                        return "366";
                    case TypeTax.PNTAX:
                        return "681";
                    case TypeTax.RETURNPNTAX:
                        return "6810";
                    case TypeTax.ALIMENTI:
                        return "769";
                    case TypeTax.PROFS:
                        return "762";
                    default:
                        return "000";
                }
            }

            /// <summary>
            /// The letters come from the switch in getAutoRecValue, not from the numeric order of
            /// these members.
            /// </summary>
            public enum TypeAutoRec
            {
                ONCE,
                NOTONCE,
                NALOG,
                ALIMENT
            }

            /// <summary>
            /// Codes for these values come from getCodeTax. NONE has no case there and maps to
            /// "000".
            /// </summary>
            public enum TypeTax
            {
                PENSION,
                SOCIAL,
                OUTWORK,
                PNTAX,
                RETURNPNTAX,
                ALIMENTI,
                PROFS,
                NONE
            }
        }
    }
}
