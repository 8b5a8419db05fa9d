/*
 * Works out a business trip's pay on a WinForms form whose controls also hold the working state.
 * The per-month accrual slots in nakGBox recalculate as the user edits them. A slot's month sum is
 * sumnak times k. The sum slots and the day slots are totalled, and the daily average is the sum
 * total divided by the day total. recalcSumBTFromMonth walks the trip day by day against the
 * employee's monthly schedule read from Firebird, builds the BTMonth records and lays them into
 * the numbered slots of sumVacationFromMonthGBox. okBtn_Click then saves the trip, shows its
 * report and can also write the one-time part and the timesheet. Controls are found by a name
 * built from prefix, slot number and suffix, so renaming a control silently cuts it out of every
 * calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Talnovio.SystemFunctions;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.WC.Sicklist;
using Talnovio.WC.Onleave;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Sotrudnik
{
    public partial class CreateBusinessTripForm:ForOneTableViewFilterBaseForm
    {
        //методы для расчета корректировки, при получении определенного события в форме
        /// <summary>
        /// Метод для установки данных по начислению за отсутствие
        /// </summary>
        /// <param name="beginDateWork"></param>
        /// <param name="endDateWork"></param>
        /// <param name="holidays"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        List<DateTime> setValues(DateTime beginDateWork, DateTime endDateWork, List<DateTime> holidays, SumNak s)
        {
            // Slot number is 0 when no month slot holds s.month. Names like "sumnak0TxtBox" are
            // then looked up, and because each write below is guarded by a null check, a control
            // that is not found simply stays unfilled.
            int count = findMonthInControls(s.month);//номер элементов для установки значений

            // countDay is written back into the passed object s as well as shown in the day slot.
            // The selector passed to getDaysOrHoursFromWorkForMonth is 0 when isCalcFromDays is
            // checked and 1 otherwise.
            if (isCalcFromDays.Checked)
            {
                s.countDay = getDaysOrHoursFromWorkForMonth(s.month, 0);//количество дней рабочих
            }
            else
            {
                s.countDay = getDaysOrHoursFromWorkForMonth(s.month,1);//количество дней рабочих
            }

            //сумма начислений за месяц
            Control con = FindControl(nakGBox, "sumnak" + count.ToString() + "TxtBox");
            // Formatting follows the current culture: two decimals for the sum and the day count,
            // three for k, and plain ToString for sr, psr and gd.
            if (con != null) con.Text = s.sumNak.ToString("0.00");
            //коэфициент выплаты за месяц
            con = FindControl(nakGBox, "k" + count.ToString() + "TxtBox");
            if (con != null) con.Text = s.k.ToString("0.000");
            //месяц и год    
            con = FindControl(nakGBox, "month" + count.ToString() + "DTxtBox");
            if (con != null) ((DateTextBox.DateTextBox)con).TextValue = s.month.ToShortDateString();
            //прцастированный день
            con = FindControl(nakGBox, "day" + count.ToString() + "TxtBox");
            if (con != null) con.Text = s.countDay.ToString("0.00");
            //total sr
            con = FindControl(nakGBox, "sr" + count.ToString() + "TxtBox");
            if (con != null) con.Text = s.sr.ToString();
            //post sr
            con = FindControl(nakGBox, "psr" + count.ToString() + "TxtBox");
            if (con != null) con.Text = s.psr.ToString();
            //gd
            con = FindControl(nakGBox, "gd" + count.ToString() + "TxtBox");
            if (con != null) con.Text = s.gd.ToString();

            // Hands back the same list instance it received, without changes.
            return holidays;
        }

        /// <summary>
        /// Метод находит номер нужной пары (label и textbox) в гроупбоксе nakBGox, для месячного расчета
        /// </summary>
        /// <param name="dateTime">месяц и год(01.хх.ХХХХ) для которого ищется соответсвующий элемент на форме</param>
        /// <returns>возвращает число, определяющее номер элемента на форме</returns>
        int findMonthInControls(DateTime dateTime)
        {
            int res = 0;
            char[] chs = new char[] { 'm', 'o', 'n', 't', 'h', 'D', 'T', 'x', 't', 'B' };
            // Scans month1 to month12 and stops at the first match, so if two slots show the same
            // month, the lower number wins.
            for (int i = 1; i <= 12; i++)
            {
                Control con = FindControl(nakGBox, "month" + i.ToString() + "DTxtBox");
                if (con != null)
                {
                    DateTime dte = DateTime.Now;
                    // TryParse overwrites the DateTime.Now start value with default(DateTime) on
                    // failure. An empty or unreadable slot therefore matches only when dateTime is
                    // DateTime.MinValue.
                    DateTime.TryParse(((DateTextBox.DateTextBox)con).TextValue, out dte);
                    if (dte==dateTime)
                    {
                        // Trim strips any of these letters from both ends and leaves the digits,
                        // e.g. "month7DTxtBox" gives "7" and "month12DTxtBox" gives "12". The 'o'
                        // from "month" also covers "Box". res stays 0 if what is left is not a
                        // number.
                        int.TryParse(((DateTextBox.DateTextBox)con).Name.Trim(chs), out res);
                        break;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// метод считывает среднедневную сумму оплаты с формы
        /// </summary>
        void isNormalMediumSum()
        {
            double d0 = 0;
            double.TryParse(mediumSumTxtBox.Text, out d0);
        }

        private void sumnak1TxtBox_TextChanged(object sender, EventArgs e)
        {
            // Recalculates the month sum of the slot whose text changed, using the sender's name
            // to find the slot.
            recalcSumFromMonth(sender);
        }


        /// <summary>
        /// пересчитывает сумму из месяца
        /// </summary>
        /// <param name="sender">компонент у который был изменен пользователем тхт бох</param>
        void recalcSumFromMonth(object sender)
        {
            double sumNak=0,k=0,psr=0,gd=0,cntday=0;
            // The sender name gives both the prefix and the slot number, e.g. "k3TxtBox" yields
            // "k" and then "3", so every sibling control of that slot can be found.
            string typecomp = getTypeNameComponentFromSumNakOrKoeficient(sender);
            string nMonth=getNumberMonth(sender,typecomp);
            // Trim(',') removes commas only at the ends of the text. Parsing uses the current
            // culture, and failed parsing leaves the value at 0.
            if (FindControl(nakGBox, "sumnak" + nMonth + "TxtBox")!=null)
                double.TryParse(FindControl(nakGBox, "sumnak" + nMonth + "TxtBox").Text.Trim(new char[] { ',' }), out sumNak);
            else sumNak=0;
            if (FindControl(nakGBox, "k" + nMonth + "TxtBox") != null)
                double.TryParse(FindControl(nakGBox, "k" + nMonth + "TxtBox").Text.Trim(new char[] { ',' }), out k);
            else k = 0;
            if (FindControl(nakGBox, "psr" + nMonth + "TxtBox") != null)
                double.TryParse(FindControl(nakGBox, "psr" + nMonth + "TxtBox").Text.Trim(new char[] { ',' }), out psr);
            else psr = 0;
            if (FindControl(nakGBox, "day" + nMonth + "TxtBox") != null)
                double.TryParse(FindControl(nakGBox, "day" + nMonth + "TxtBox").Text.Trim(new char[] { ',' }), out cntday);
            else cntday= 0;
            
            // Month sum = sumNak * k rounded to two places, forced to 0 when the day count is 0.
            // E.g. sumnak 1000, k 0.5 and day 20 give 500.00, but day 0 gives 0.00.
            if(cntday==0)gd= 0;
            else gd = Talnovio.SystemFunctions.MyFormatFunctions.roundForBuh((sumNak*k*1), 2);//оставляет 2 знака после запятой с округлением правильным для бухгалтерии

            // The result goes into sum{n}, which recalcSum reads for the total.
            Control con = FindControl(nakGBox, "sum" + nMonth + "TxtBox");
            if (con != null) con.Text = gd.ToString("0.00");
        }

        string getTypeNameComponentFromSumNakOrKoeficient(object sender)
        {
            string res=string.Empty;

            // Requires a control name of at least six characters, otherwise Substring throws
            // ArgumentOutOfRangeException. "sumnak" is tested first, and any name starting with
            // 'k' is classed as "k".
            string s = ((Control)sender).Name.Substring(0, 6);
            if (s == "sumnak")
            {
                res = "sumnak";
                
            }
            else
            {
                s = ((Control)sender).Name.Substring(0, 1);
                if (s == "k")
                {
                    res = "k";
                }
                else
                {
                    // Testing "sr" before "psr" does not collide, because a "psr" name starts with
                    // "ps".
                    s = ((Control)sender).Name.Substring(0, 2);
                    if (s=="sr")
                    {
                        res = "sr";
                    }
                    else
                    {
                        s = ((Control)sender).Name.Substring(0, 3);
                        if (s == "psr")
                        {
                            res = "psr";
                        }
                        else
                        {
                            s = ((Control)sender).Name.Substring(0, 2);
                            if (s == "gd")
                            {
                                res = "gd";
                            }
                            else
                            {
                                // A name matching no prefix, e.g. "sum1TxtBox", yields an empty
                                // string, and getNumberMonth then trims only the suffix letters.
                                s = ((Control)sender).Name.Substring(0, 3);
                                if (s == "day")
                                {
                                    res = "day";
                                }
                                   
                            }
                        }
                    }
                }
            }

            return res;
        }

        string getNumberMonth(object sender, string typenameComponent)
        { 
            char[] chs;
            // Each set holds the prefix letters plus the letters of "TxtBox". Trimming works on
            // both ends by character, not by substring.
            if (typenameComponent == "sumnak")
            {
                chs = new char[] { 's', 'u', 'm', 'n', 'a', 'k', 'T', 'x', 't', 'B', 'o' };
            }
            else
            {
                if (typenameComponent == "k")
                {
                    chs = new char[] { 'k', 'T', 'x', 't', 'B', 'o' };
                }
                else
                {
                    if (typenameComponent == "sr")
                    {
                        chs = new char[] { 's', 'r', 'T', 'x', 't', 'B', 'o' };
                    }
                    else
                    {
                        if (typenameComponent == "psr")
                        {
                            chs = new char[] { 'p', 's', 'r', 'T', 'x', 't', 'B', 'o' };
                        }
                        else
                        {
                            if (typenameComponent == "gd")
                            {
                                chs = new char[] { 'g', 'd', 'T', 'x', 't', 'B', 'o' };
                            }
                            else
                            {
                                if (typenameComponent == "day")
                                {
                                    chs = new char[] { 'd', 'a', 'y', 'T', 'x', 't', 'B', 'o' };
                                }
                                else
                                {
                                    // The fallback trims only the "TxtBox" letters, so
                                    // "sum1TxtBox" becomes "sum1", and the names built from it,
                                    // such as "sumnaksum1TxtBox", do not follow the slot pattern.
                                    chs = new char[] { 'T', 'x', 't', 'B', 'o' };                                   
                                }
                            }
                        }
                    }
                }
            }
            // E.g. "sumnak3TxtBox" with the sumnak set gives "3", and "day12TxtBox" with the day
            // set gives "12", because digits are never in a set.
            return ((Control)sender).Name.Trim(chs); 
        }

        private void sum1TxtBox_TextChanged(object sender, EventArgs e)
        {
            // Any change to a month sum refreshes the grand total.
            recalcSum();
        }

        /// <summary>
        /// Метод для пересчета суммы за все месяца
        /// </summary>
        void recalcSum()
        {
            double sumall = 0, sum = 0;
            // Only slots 1 and 2 are added. sum is reset on every pass, so a missing or unreadable
            // slot counts as 0. E.g. 500.00 + 300.25 gives "800.25" in sumFromNakTxtBox.
            for (int i = 1; i <= 2; i++)
            {
                sum = 0;
                if (FindControl(nakGBox, "sum" + i.ToString() + "TxtBox") != null)
                    double.TryParse(FindControl(nakGBox, "sum" + i.ToString() + "TxtBox").Text.Trim(new char[] { ',' }), out sum);
                sumall += sum;
            } 
            sumFromNakTxtBox.Text = sumall.ToString("0.00");
        }

        private void day1TxtBox_TextChanged(object sender, EventArgs e)
        {
            // The month sum comes first, then psr, then the calendar-day total. That last step
            // changes countkalendardayTxtBox, whose handler countkalendardayTxtBox_TextChanged
            // recalculates the daily average.
            recalcSumFromMonth(sender);
            recalcRazNSum(sender);
            recalcKalendarDays();
        }

        void recalcRazNSum(object sender)
        {
            double sumR = 0, sumnak = 0, gd = 0, cnt = 0;
            string typecomp = getTypeNameComponentFromSumNakOrKoeficient(sender);
            string nMonth = getNumberMonth(sender, typecomp);
            sumnak = 0;
            gd = 0;
            Control srCon = FindControl(nakGBox, "sr" + nMonth.ToString() + "TxtBox");
            Control psrCon = FindControl(nakGBox, "psr" + nMonth.ToString() + "TxtBox");
            Control gdCon = FindControl(nakGBox, "gd" + nMonth.ToString() + "TxtBox");
            Control dayCon = FindControl(nakGBox, "day" + nMonth.ToString() + "TxtBox");
            // Values are read only when the sr, gd and day controls all exist. Otherwise they stay
            // 0 and psr is set to 0.00.
            if (srCon != null && gdCon != null && dayCon != null)
            {
                double.TryParse(srCon.Text.Trim(new char[] { ',' }), out sumnak);
                double.TryParse(gdCon.Text.Trim(new char[] { ',' }), out gd);
                double.TryParse(dayCon.Text.Trim(new char[] { ',' }), out cnt);
            }

            // psr copies sr when gd is non-zero and is 0 otherwise. E.g. sr 1200 with gd 5 gives
            // "1200.00", and with gd 0 it gives "0.00".
            if (gd != 0)
            {
                sumR = sumnak;
            }
            else
            {
                sumR= 0;
            }
            if (psrCon != null) psrCon.Text = sumR.ToString("0.00");
        }

        /// <summary>
        /// Для пересчета общего количества календарных дней, для отображения на форме
        /// </summary>
        void recalcKalendarDays()
        {
            double sumall = 0, sum = 0;
            // Adds day1 to day12. A missing control or unreadable text adds 0. E.g. 22 + 21.5
            // shows "43.5", since plain ToString keeps no fixed decimals.
            for (int i = 1; i <= 12; i++)
            {
                sum = 0;
                if (FindControl(nakGBox, "day" + i.ToString() + "TxtBox") != null)
                    double.TryParse(FindControl(nakGBox, "day" + i.ToString() + "TxtBox").Text.Trim(new char[] { ',' }), out sum);
                sumall += sum;
            } 
            countkalendardayTxtBox.Text = sumall.ToString();
        }

        private void countkalendardayTxtBox_TextChanged(object sender, EventArgs e)
        {
            // A new calendar-day total recomputes the average daily sum.
            recalcMediumSum();
        }

        /// <summary>
        /// метод пересчитывает и устанавливает новое значение для усредненной суммы за день на форме
        /// </summary>
        void recalcMediumSum()
        {
            double sum = 0, res=0,cntkalDays=0,percent=100;
            double.TryParse(sumFromNakTxtBox.Text.Trim(new char[] { ',' }), out sum);
            double.TryParse(countkalendardayTxtBox.Text.Trim(new char[] { ',' }), out cntkalDays);
            // The multipliers *1 and *percent/100, with percent at 100, leave the quotient
            // unchanged. A day total of zero or less yields 0. E.g. 800.25 / 43.5 = 18.3966...,
            // which roundForBuh takes to two places.
            if (cntkalDays > 0) res = sum / (cntkalDays*1)*percent/100;
            else res = 0;
            res = MyFormatFunctions.roundForBuh(res, 2);
            mediumSumTxtBox.Text = res.ToString("0.00");
        }

        private void mediumSumTxtBox_TextChanged(object sender, EventArgs e)
        {
            setMaxMediumSumForCalc();
        }

        /// <summary>
        /// Отдельный метод для пересчета суммы по месяцам для начисления отпуска
        /// </summary>
        void recalcSumBTFromMonth()
        {
            // Rebuilds BTMonth and empties the six month slots on every run, so no month, sum or
            // days of an earlier, longer trip stay behind to be saved.
            BTMonth = new List<SumBTFromMonth>();            
            // Only vm, vmsum and vmd of slots 1 to 6 are emptied. The t, wh, bd, ed and
            // countSvyatDni controls change only in slots that get a record below.
            for (int i = 1; i <= 6; i++)
            {
                Control c = FindControl(sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");
                if (c != null) ((DateTextBox.DateTextBox)c).TextValue = string.Empty;
                c = FindControl(sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");
                if (c != null) c.Text = string.Empty;
                c = FindControl(sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                if (c != null) c.Text = string.Empty;
            }
            DateTime beginDate, endDate;
            double msum = 0, tarif=0;
            // tarif, not msum, is the rate passed to addInfoFromBT for every record.
            double.TryParse(mediumSumTxtBox.Text, out msum);
            double.TryParse(tarifForCalcTxtBox.Text, out tarif);

            //все возможные месяца в течении отпуска
            int countMonthBT = getCountMonthBT(out beginDate,out endDate);

            // getCountMonthBT returns 0 and shows a message when the dates are missing or
            // reversed. BTMonth then stays empty and the layout loop writes nothing.
            if (countMonthBT > 0)
            {
                DateTime curDate = beginDate, d = new DateTime();
                int totalCntDayBT = 0,totalCntDayOfLastBt=0;
                // Builds the first day of the month as "01.M.yyyy" text, which relies on the
                // current culture reading day-first dotted dates. If parsing fails, d stays at its
                // default.
                DateTime.TryParse("01." + curDate.Month.ToString() + "." + curDate.Year.ToString(), out d);
                // The schedule is expected to hold 31 entries, one per day and indexed by day
                // minus 1, each either an hour count or a letter marker.
                List<string> graph = getGraphFromMonth(d, ID_SOTRUDNIK);//массив строк, содержащий инфо о графике на месяц

                totalCntDayBT = 0;//общее количество дней в течении отпуска
                double totalCntHoursBT = 0;//общее количество часов в течении отпуска
                int countDayVacation = 0, countDaySicklist = 0, countHolidayDays = 0;//количество дней по видам отпуска (оплачиваемый, неоплачиваемый, количество выходных)
                int tmpSumTotalCntDayBT = 0;//временная переменная для определения остатка начислений
                // Stays true until an iteration closes a month with a record. After the loop it
                // tells whether the last, partial month still needs its record.
                bool isSetInfoAboutFullDaysFromSicklist = true;
                DateTime tmpBeginDayBt = beginDate;
                // The 31-entry check protects the day-1 indexing in getHoursFromDay and isHoliday.
                if (graph.Count == 31)
                {
                    // Walks the trip inclusively from beginDate to endDate.
                    while (curDate != endDate.AddDays(1))//идем в цикле по всем дням отпуска, чтобы определить количество нужных дней
                    {
                        isSetInfoAboutFullDaysFromSicklist = true;

                        // totalCntDayBT is cumulative over the whole trip and never reset per
                        // month. tmpSumTotalCntDayBT holds the days already given to earlier month
                        // records, so the difference between them is the current month's days.
                        totalCntDayBT++;
                        totalCntHoursBT += getHoursFromDay(curDate, graph);

                        // With isCalcHolidays checked, a holiday stays in the day count and is
                        // also counted in countHolidayDays. Unchecked, the decrement removes it
                        // from the count.
                        if (isHoliday(curDate, graph))
                        {
                            if (isCalcHolidays.Checked)
                            {
                                countHolidayDays++; //определяем количество дней праздников в течении отпуска неполный месяц(в тек. месяце)
                            }
                            else
                            {
                                totalCntDayBT--;
                            }
                        }
                        //checknewMonth

                        if (curDate.AddDays(1).Month > curDate.Month || curDate.AddDays(1).Year > curDate.Year)
                        {
                            // tmp + total - tmp reduces to total, and the vacation and sick-list
                            // counters stay 0 in this method, so the test is effectively
                            // totalCntDayBT > 0.
                            if (tmpSumTotalCntDayBT + totalCntDayBT - tmpSumTotalCntDayBT - countDayVacation - countDaySicklist > 0)
                            {
                                // Each month record covers tmpBeginDayBt to the month's last day
                                // and carries the "СС" type. The month's hours are passed both as
                                // the hours value and as wh.
                                SumBTFromMonth sum = addInfoFromBT(tarif, curDate, totalCntDayBT - tmpSumTotalCntDayBT - countDayVacation - countDaySicklist, countHolidayDays, totalCntHoursBT, "СС", totalCntHoursBT,tmpBeginDayBt,curDate);
                                tmpBeginDayBt = curDate.AddDays(1);
                                BTMonth.Add(sum);

                                isSetInfoAboutFullDaysFromSicklist = false;

                                // tmp becomes the cumulative counted days. E.g. a trip from the
                                // 28th of a 31-day month to the 3rd of the next, with no holidays:
                                // on the 31st the total is 4, giving a record of 4 days and tmp 4.
                                // The loop ends with a total of 7, so the final record gets 7 - 4
                                // = 3 days.
                                tmpSumTotalCntDayBT = tmpSumTotalCntDayBT + totalCntDayBT - tmpSumTotalCntDayBT - countDayVacation - countDaySicklist;
                                totalCntDayOfLastBt = totalCntDayOfLastBt + countHolidayDays;
                                // Holidays and hours restart at zero, so each record carries only
                                // its own month's values.
                                countHolidayDays = 0;
                                totalCntHoursBT = 0;
                            }
                            else
                            {
                                // No day counted yet at the month end, so no record is made and
                                // the offset goes back to 0.
                                tmpSumTotalCntDayBT = 0;
                            }

                            // The next month's schedule is fetched at every month end, even when
                            // the trip ends on that day.
                            DateTime.TryParse("01." + curDate.AddDays(1).Month.ToString() + "." + curDate.AddDays(1).Year.ToString(), out d);//определяем следующий месяц
                            graph = getGraphFromMonth(d, ID_SOTRUDNIK);//получаем график для нового месяца
                            // With no valid schedule for the next month, the next iteration would
                            // index a short list in getHoursFromDay and throw; this path stops the
                            // walk at the end of the current month.
                            if (graph.Count != 31)
                            {
                                MessageBox.Show("Відсутній графік роботи по співробітнику або невірно сформований графік !!!");
                                break;
                            }
                        }
                        // On the break path this is skipped, so curDate stays on the month's last
                        // day.
                        curDate = curDate.AddDays(1);
                    }
                    // On a normal exit curDate is the day after endDate. tmp now becomes the days
                    // not yet put into any record.
                    tmpSumTotalCntDayBT = totalCntDayBT - countDayVacation - countDaySicklist - tmpSumTotalCntDayBT;
                    // The flag is false when the last iteration already recorded a month end, e.g.
                    // a trip ending on a month's last day, so that month is not recorded twice.
                    if (isSetInfoAboutFullDaysFromSicklist && tmpSumTotalCntDayBT > 0)
                    {
                        // On a normal exit curDate.AddDays(-1) equals endDate, so the final record
                        // ends on the trip's last day.
                        SumBTFromMonth sum = addInfoFromBT(tarif, curDate, tmpSumTotalCntDayBT, countHolidayDays, totalCntHoursBT, "СС", totalCntHoursBT,tmpBeginDayBt,curDate.AddDays(-1));
                        tmpBeginDayBt = curDate;
                        BTMonth.Add(sum);
                    }

                }
                else
                {
                    // A missing or malformed schedule for the first month produces no records at
                    // all.
                    MessageBox.Show("Відсутній графік роботи по співробітнику або невірно сформований графік !!!");
                }
            }

                //вся информаци раполагается в элементах

                int i1 = 1;
                // Records fill slots 1, 2, ... in list order, and a slot whose control is not
                // found is skipped. The wh, bd and ed controls are named without a "TxtBox"
                // suffix.
                foreach (SumBTFromMonth sBTFM in BTMonth)
                {
                    Control con = FindControl(sumVacationFromMonthGBox, "vm" + i1.ToString() + "DTxtBox");
                    if (con != null) ((DateTextBox.DateTextBox)con).TextValue = sBTFM.month.ToShortDateString();

                    con = FindControl(sumVacationFromMonthGBox, "vmsum" + i1.ToString() + "TxtBox");
                    if (con != null) con.Text = sBTFM.sum.ToString("0.00");

                    con = FindControl(sumVacationFromMonthGBox, "vmd" + i1.ToString() + "TxtBox");
                    if (con != null) con.Text = sBTFM.days.ToString();

                    con = FindControl(sumVacationFromMonthGBox, "t" + i1.ToString() + "TxtBox");
                    if (con != null) con.Text = sBTFM.type.ToString();

                    con = FindControl(sumVacationFromMonthGBox, "wh" + i1.ToString());
                    if (con != null) con.Text = sBTFM.wh.ToString();

                    con = FindControl(sumVacationFromMonthGBox, "bd" + i1.ToString());
                    if (con != null) ((DateTextBox.DateTextBox)con).TextValue = sBTFM.bd.ToShortDateString();

                    con = FindControl(sumVacationFromMonthGBox, "ed" + i1.ToString());
                    if (con != null) ((DateTextBox.DateTextBox)con).TextValue = sBTFM.ed.ToShortDateString();

                    con = FindControl(sumVacationFromMonthGBox, "countSvyatDni" + i1.ToString() + "TxtBox");
                    if (con != null) con.Text = sBTFM.countHolidayDays.ToString();

                    i1++;
                }
        }

        double getHoursFromDay(DateTime day, List<string> graph)
        {
            double h = 0;
            // Requires at least day.Day entries in graph. A non-numeric entry such as the holiday
            // marker yields 0 hours.
            double.TryParse(graph[day.Day - 1].ToString(), out h);
            return h;
        }

        /// <summary>
        /// Создает список свяитечных дней в течении отпуска указанном
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        List<DateTime> getHolidays(DateTime beginDate, DateTime endDate)
        {
            // Each call opens its own connection and returns dates in read order, with no sorting
            // or removal of duplicates.
            List<DateTime> res = new List<DateTime>();

            ParamValues paramValues = new ParamValues();
            ParamValueInfo pvifrom = new ParamValueInfo("DATE", 0, beginDate.ToShortDateString());
            ParamValueInfo pviTo = new ParamValueInfo("DATE", 0, endDate.ToShortDateString());
            paramValues.Add("BDATE", pvifrom);
            paramValues.Add("EDATE", pviTo);

            System.Collections.ArrayList als = new System.Collections.ArrayList();
            FbConnection conToBase = new FbConnection();
            // The connection is closed and its pool cleared in finally, whether reading succeeds
            // or throws.
            conToBase = managerCoordination.getManagerConnectionSystem().getNewConnection(ref als);

            StringBuilder sql = createSqlTextForGeHolidays();
            try
            {
                FbDataReader reader;
                // Rows are read only when configReaderForSelect returns true and gives a non-null
                // reader. Otherwise the list stays empty.
                if (Talnovio.DataModels.DataModel.configReaderForSelect(conToBase, sql.ToString(),ref paramValues, out reader))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // Takes columns d1 to d31 of the first row only. Unparseable cells
                            // become DateTime.MinValue entries, so one row always gives 31 items.
                            for(int i=1;i<=31;i++)
                            {
                                string day=reader["d"+i.ToString()].ToString();
                                DateTime d;
                                DateTime.TryParse(day, out d);
                                res.Add(d);//добавляем день в список
                            }
                            break;//инфомращия может быть прочитана только из первой записи
                        }
                    }
                }
            }
            catch
            {
                // Any exception is shown as a message, and whatever was collected before it is
                // still returned.
                MessageBox.Show("При отриманні святкових днів виникла помилка!");
            }
            finally
            {
                conToBase.Close();
                FbConnection.ClearPool(conToBase);
            }

            return res;
        }

        /// <summary>
        /// Создает текст sql
        /// </summary>
        /// <returns></returns>
        StringBuilder createSqlTextForGeHolidays()
        {
            // @BDATE and @EDATE match the keys added in getHolidays, and the range includes both
            // ends.
            return new StringBuilder("select * from holidaysdet h where h.dateholidays>=@BDATE and h.dateholidays<=@EDATE");
        }        

        /// <summary>
        /// Определяем является ли заданный день праздничным в течении месяца
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        bool isHoliday(DateTime day, List<string> graph)
        {
            bool res = false;

            // Both sides go through ToUpper, so the marker matches in either case. An entry with
            // extra spaces does not match.
            if (graph[day.Day - 1].ToUpper() == "В".ToUpper()) res = true;

            return res;
        }

        /// <summary>
        /// Возвращает общее количество месяцев в течении отпуска
        /// </summary>
        /// <returns></returns>
        int getCountMonthBT(out DateTime beginDate, out DateTime endDate)
        {
            int count = 0;

            DateTime bd = DateTime.Now;
            DateTime ed = DateTime.Now;
            // An empty begin date becomes DateTime.MinValue and fails the validity check below. A
            // failed TryParse also leaves default(DateTime).
            if (!string.IsNullOrEmpty(dataBeginDTxtBox.TextValue))
            {
                DateTime.TryParse(dataBeginDTxtBox.TextValue, out bd);
            }
            else
            {
                bd = DateTime.MinValue;
            }

            if (!string.IsNullOrEmpty(datebeginWorkDTxtBox.TextValue))
            {
                DateTime.TryParse(datebeginWorkDTxtBox.TextValue, out ed);
                // The trip end is taken as the day before the date in datebeginWorkDTxtBox.
                ed = ed.AddDays(-1);
            }
            else
            {
                ed = DateTime.MinValue;
            }

            if (ed != DateTime.MinValue && bd != DateTime.MinValue && bd <= ed)
            {
                if (ed.Year == bd.Year)
                {
                    // Same year: e.g. a begin date in March and an end in May give 5 - 3 + 1 = 3.
                    count = (ed.Month - bd.Month)+1;
                }
                else
                {
                    // Across years the count steps month by month from the first of the begin
                    // month until the month number equals the end's. E.g. November to February of
                    // the next year gives 4.
                    count = 1;
                    DateTime d;
                    DateTime.TryParse("01." + bd.Month + "." + bd.Year, out d);
                    while (d.Month != ed.Month)
                    {
                        d = d.AddMonths(1);
                        count = count + 1;
                    }
                }
            }
            else
            {
                count = 0;
                // Invalid dates give a message and 0, but both out values are still assigned.
                MessageBox.Show("Невірно вказані дати початку та закінчення відрядження!");
            }
            beginDate = bd;
            endDate = ed;
            return count;
        }



        /// <summary>
        /// Возвращает информацию по графику рабочего времени
        /// </summary>
        /// <param name="curMonth"></param>
        /// <returns></returns>
        List<string> getGraphFromMonth(DateTime curMonth, string id_sotr)
        {
            List<string> res = new List<string>();

            ParamValues paramValues = new ParamValues();
            ParamValueInfo pviBEGIN_DATE_GRAPH = new ParamValueInfo("DATE", 0, curMonth.ToShortDateString());
            ParamValueInfo pviID_SOTRUDNIK = new ParamValueInfo("INTEGER", 0, id_sotr);
            paramValues.Add("DATEGRAPH", pviBEGIN_DATE_GRAPH);
            // The date is sent as DATE and the employee id as INTEGER, under the names used by the
            // SQL text.
            paramValues.Add("ID_SOTRUDNIK", pviID_SOTRUDNIK);

            System.Collections.ArrayList als = new System.Collections.ArrayList();
            FbConnection conToBase = new FbConnection();
            conToBase = managerCoordination.getManagerConnectionSystem().getNewConnection(ref als);

            StringBuilder sql = createSqlTextForGeGrphForMonth();
            try
            {
                FbDataReader reader;
                if (Talnovio.DataModels.DataModel.configReaderForSelect(conToBase, sql.ToString(),ref paramValues, out reader))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // Yields 31 strings from the first row. Callers require exactly 31, so
                            // an empty list from no row or a failed read counts as no schedule.
                            for (int i = 1; i <= 31; i++)
                            {
                                string h = reader["d" + i.ToString()].ToString();
                                res.Add(h);
                            }
                            break;//инфомращия может быть прочитана только из первой записи
                        }
                    }
                }
            }
            catch 
            {
                // Shows an error message and returns the entries read so far, which callers then
                // reject.
                MessageBox.Show("При отриманні графіка виникла помилка!");
            }
            finally
            {
                conToBase.Close();
                FbConnection.ClearPool(conToBase);
            }
            return res;
        }

        /// <summary>
        /// Создает sql текст для определения графика на месяц
        /// </summary>
        /// <returns></returns>
        StringBuilder createSqlTextForGeGrphForMonth()
        {
            // The where clause on g's columns drops joined rows that have no schedule for that
            // month, so only a real schedule row can come back.
            return new StringBuilder("select distinct g.* from sotrudnik s left join graph g on g.id_typegraph=s.id_graph where ((g.datagraph=@DATEGRAPH) and (s.id_sotrudnik=@ID_SOTRUDNIK))");
        }

        /// <summary>
        /// является ли день нормированным
        /// </summary>
        /// <param name="valueFromDay">информация из графика по дню</param>
        /// <param name="hourseFromDay">количество отработаннх часов, в случае если символ не буква</param>
        /// <returns></returns>
        bool isWorkingDay(string valueFromDay, out double hourseFromDay)
        {
            double res = 0;
            bool isWorkDay=true;
            if(double.TryParse(valueFromDay, out res)){
                isWorkDay=true;
            }
            else
            {
                isWorkDay = true;
            }
            hourseFromDay = 0;
            return isWorkDay;
        }

        /// <summary>
        /// метод формирует объект (информацию по каждому месяцу)
        /// </summary>
        /// <param name="mediumSum">среднедневная сумма начисления</param>
        /// <param name="d1">первый отпускной день в месяце</param>
        /// <param name="countDayFromRB">количество дней отпуска в месяце</param>
        /// <param name="countHolidays"></param>
        /// <returns></returns>
        SumBTFromMonth addInfoFromBT(double mediumSum, DateTime d1, double countDayFromRB,double countHolidays, double countHourse,string type,double countWH,DateTime bd,DateTime ed)
        {
            SumBTFromMonth sum = new SumBTFromMonth();
            // The month becomes the first day of d1's month, parsed from dotted text. A failed
            // parse leaves it at DateTime.MinValue.
            DateTime.TryParse("01."+d1.Month+"."+d1.Year,out sum.month);//месяц выплаты
            sum.countHolidayDays = countHolidays;
            // In day mode the record keeps both days and holidays. In hour mode the days field
            // holds hours and the holidays are zeroed so they are not paid again.
            if (isCalcFromDays.Checked)
            {
                sum.days = countDayFromRB;//количество дней выплаты
            }
            else
            {
                sum.days = countHourse;//количество дней выплаты
                sum.countHolidayDays = 0;
            }
            // E.g. 4 days and 1 holiday at a rate of 150 give (4 + 1) * 150 = 750.00. In hour
            // mode, 32 hours at 150 give 4800.00.
            sum.sum = MyFormatFunctions.roundForBuh((sum.days + sum.countHolidayDays) * mediumSum,2);//сумма выплаты начисления
            sum.type = type;
            sum.wh = countWH;
            sum.bd = bd;
            sum.ed = ed;
            return sum;
        }

        private void vmd1TxtBox_TextChanged(object sender, EventArgs e)
        {
            // The total is recomputed first, then the slots are shown or hidden.
            recaclTotalDaysBT();
            setVisibleComponentFrom_sumVacationFromMonthGBox();
        }

        void recaclTotalDaysBT()
        {
            double s = 0,r=0;
            DateTime beginBT=new DateTime();
            DateTime.TryParse(dataBeginDTxtBox.TextValue, out beginBT);

            // Adds vmd1 to vmd12. A missing control adds nothing, and unreadable text adds 0
            // because TryParse resets r. E.g. 4 + 3 gives "7.00".
            for (int i = 1; i <= 12; i++)
            {
                Control cgd = FindControl(sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                if (cgd != null) { double.TryParse(cgd.Text, out r); s = s + r; }
            }
            countVacationDaysTxtBox.Text = s.ToString("0.00");
        }

        /// <summary>
        /// устанавливает видимы компонент по количеству дней отпуска в месяце
        /// </summary>
        void setVisibleComponentFrom_sumVacationFromMonthGBox()
        {
            // Each slot's controls follow its vmd text: empty hides them all, and any text shows
            // them.
            for (int i = 1; i <= 12; i++)
            {
                Control cgd = FindControl(sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                if (cgd != null)
                {
                    // Since recalcSumBTFromMonth empties vmd1 to vmd6 before filling, a slot left
                    // without a record is hidden here.
                    if (string.IsNullOrEmpty(cgd.Text))
                    {
                        cgd.Visible = false;
                        Control c = FindControl(sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");
                        if (c != null) c.Visible = false;

                        Control c1 = FindControl(sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");
                        if (c != null) c1.Visible = false;

                        Control c2 = FindControl(sumVacationFromMonthGBox, "t" + i.ToString() + "TxtBox");
                        if (c2 != null) c2.Visible = false;

                        Control c3 = FindControl(sumVacationFromMonthGBox, "wh" + i.ToString());
                        if (c3 != null) c3.Visible = false;

                        Control bdc = FindControl(sumVacationFromMonthGBox, "bd" + i.ToString());
                        if (bdc != null) bdc.Visible = false;

                        Control edc = FindControl(sumVacationFromMonthGBox, "ed" + i.ToString());
                        if (edc != null) edc.Visible = false;

                        Control cntSvyd = FindControl(sumVacationFromMonthGBox, "countSvyatDni" + i.ToString() + "TxtBox");
                        if (cntSvyd != null) cntSvyd.Visible = false;
                    }
                    else
                    {
                        cgd.Visible = true;
                        Control c = FindControl(sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");
                        if (c != null) c.Visible = true;

                        Control c1 = FindControl(sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");
                        if (c != null) c1.Visible = true;

                        Control c2 = FindControl(sumVacationFromMonthGBox, "t" + i.ToString() + "TxtBox");
                        if (c2 != null) c2.Visible = true;

                        Control c3 = FindControl(sumVacationFromMonthGBox, "wh" + i.ToString());
                        if (c3 != null) c3.Visible = true;

                        Control bdc = FindControl(sumVacationFromMonthGBox, "bd" + i.ToString());
                        if (bdc != null) bdc.Visible = true;

                        Control edc = FindControl(sumVacationFromMonthGBox, "ed" + i.ToString());
                        if (edc != null) edc.Visible = true;

                        Control cntSvyd = FindControl(sumVacationFromMonthGBox, "countSvyatDni" + i.ToString() + "TxtBox");
                        if (cntSvyd != null) cntSvyd.Visible = true;
                    }
                }
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            isNormalMediumSum();
            //Определяем номер НУ
            int idnu = 0;
            string atrs=string.Empty;
            // getIdNU returning 0 means the entered number was not resolved. atrs then carries the
            // text added to the refusal message.
            if (!string.IsNullOrEmpty(nu1TxtBox.Text))
            {
                idnu = getIdNU(nu1TxtBox.Text);
                if (idnu == 0) atrs = " Відсутній НУ для відрядження! ";
            }
            else { atrs = " Відсутній НУ для відрядження! ";}
            //условие для формирования командировки
            if (!string.IsNullOrEmpty(datebeginWorkDTxtBox.TextValue)
               && !string.IsNullOrEmpty(dataBeginDTxtBox.TextValue)
               && !string.IsNullOrEmpty(nu1TxtBox.Text) && idnu!=0)
            {
                //создаем запись о командировке
                string id = "-1";

                // insertDataToBT returns the new trip id through id, and that id becomes the
                // ID_BUSINESSTRIP filter of the report.
                if (!insertDataToBT(out id))
                {
                    MessageBox.Show("Розрахунок відрядження не зберігся!");
                }
                else
                {
                    //формируем отчет
                    Talnovio.WC.Businesstrip.ReportBTFilterModel reportVFilterModel = new Talnovio.WC.Businesstrip.ReportBTFilterModel();
                    Talnovio.DataModels.ColumValueFilterInfo cvfiBt = new Talnovio.DataModels.ColumValueFilterInfo("ID_BUSINESSTRIP", "INTEGER", 0);
                    cvfiBt.Value = id;
                    reportVFilterModel.Add(cvfiBt);
                    // The report uses the "bt.rst" template, and the same filter model is passed
                    // both to the constructor and to setFilter.
                    report = new Talnovio.WC.Businesstrip.BTReport(managerCoordination.getManagerConnectionSystem(), reportVFilterModel, "bt.rst", reportManager, "REPDS", reportDataSet, this);//rst-шаблон отчета
                    report.setFilter(reportVFilterModel);
                    report.createAndShowReport();//формирует отчет
                }

                // This prompt and the timesheet prompt come up after the save attempt whether or
                // not it succeeded.
                if (MessageBox.Show("Додати в Разову частину розрахунок?", "Увага!", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!insertDataToOncech())
                    {
                        MessageBox.Show("Розрахунок відрядження не зберігся в разову частину!");
                    }
                }

                // updateDataToTabel runs only on Yes, and a false result is reported with a
                // message.
                if(MessageBox.Show("Звіт сформований успішно. Переходити до формування табеля?", "Увага!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!updateDataToTabel())
                    {
                        MessageBox.Show("Розрахунок відрядження не зберігся в табель!");
                    }
                }
            }
            else
            {
                // Shown when either date, the NU text or a resolved NU id is missing.
                MessageBox.Show("Не заповнення реквізитів для розрахунку відрядження!"+atrs);
            }
        }

    }
}
