/*
 * Calculates one employee's payroll for the period date held by a shared DataSetForWageCalc and
 * writes the resulting journal rows back to the database. The constructor captures that dataset,
 * its DATER date and the employee id. Every other method reads lookup tables such as CONSTANTCH,
 * SNU, SNUDEPENDENCE, GRAPH, TABEL and OPTIONSPROG through the same dataset. calcZP drives a run:
 * it clears the employee's stored journal and the in-memory JOURNALCALCZP table, runs the accrual,
 * deduction and tax steps in a fixed order, and then saves JOURNALCALCZP. The previous-month path
 * turns JOURNALNAK amounts into new JOURNALCALCZP rows dated to the previous month.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;

using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.SystemFunctions;

namespace Talnovio.WC.DataSetForWageCalc { 
    public partial class WageCalc
    {
        /// <summary>
        /// Shared dataset passed in by the caller. Its tables are read through
        /// getDataSetForWageCalc(), and its database helpers clear and store the journal, so every
        /// calculation in this class works on the same in-memory data.
        /// </summary>
        private DataSetForWageCalc dataSetForWageCalc;

        /// <summary>
        /// Period date copied from the dataset's DATER at construction, plus its short-date text.
        /// The text is used in row filters and written into the DATER column of new journal rows.
        /// </summary>
        protected DateTime dater;
        protected string daterStr;
        /// <summary>
        /// Read-only accessors; the date and the employee id are fixed once the object is built.
        /// </summary>
        public DateTime DATERDT
        {
            get { return dater; }
        }
        public string DATERSTR
        {
            get { return daterStr; }
        }

        /// <summary>
        /// Employee id as an int, written to ID_SOTRUDNIK of new rows, and as text, concatenated
        /// into DataTable.Select filters.
        /// </summary>
        protected int id_sotrudnik;
        protected string id_sotrudnikstr;
        public int ID_SOTRUDNIK
        {
            get { return id_sotrudnik; }
        }
        public string ID_SOTRUDNIKSTR
        {
            get { return id_sotrudnikstr; }
        }
        #region Конструктор
        //////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////  Конструктор    /////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////
        public WageCalc(ref DataSetForWageCalc ds, Int32 id_sotrudnik)
        {
            // Only the reference is stored, so the tables read and written here are the caller's
            // own dataset.
            dataSetForWageCalc = ds;
            dater = ds.DATER;
            daterStr = dater.ToShortDateString();

            this.id_sotrudnik = id_sotrudnik;
            id_sotrudnikstr = id_sotrudnik.ToString();
        }
        #endregion

        // Главная процедура
        public void calcZP(string id_sotrudnik)
        {
            // The string parameter is used only to clear the employee's journal in the database;
            // every later step filters by the id field set in the constructor. Both the database
            // journal and the in-memory JOURNALCALCZP table are cleared first, so a repeated run
            // does not leave the previous run's rows next to the new ones.
            dataSetForWageCalc.clearJournalcalcForSotrudnikInDataBase(id_sotrudnik);
            dataSetForWageCalc.clearTableInDataSetForWageCalc("JOURNALCALCZP");

            // начисления не от выплат
            getNotDependetSnuFromConstanchForSotrudnik(DATERDT, ref dataSetForWageCalc.dSWageCalc, false);

            //начисления не от выплат, посчитанные в др. месяце
            getNotDependetSnuFromConstanchForSotrudnik_PreviousMonth(DATERDT, ref dataSetForWageCalc.dSWageCalc);

            // начисления от выплат
            getDependetSnuFromConstanchForSotrudnik(DATERDT, ref dataSetForWageCalc.dSWageCalc, false);

            // начисления от выплат, посчитанных в др. месяце
            getDependetSnuFromConstanchForSotrudnikPreviousMonth(DATERDT, ref dataSetForWageCalc.dSWageCalc);

            // начисления разовые
            getSnuFromOncechForSotrudnik();

            // Удержания
            getDependetSnuTaxFromConstanchForSotrudnik(DATERDT, ref dataSetForWageCalc.dSWageCalc, false);

            //Налоги
            calcTax();

             //  Начисления после уплаты налогов
            calcPostTaxFromAlimentitax(DATERDT, ref dataSetForWageCalc.dSWageCalc);

            // The comparison is exact and case-sensitive: only the option value "YES" enables this
            // step, and anything else, including a missing option, skips it.
            if (getTypeCalcWTaxDateuForMonth(DATERDT) == "YES")
                calcAtoTax_(DATERDT, ref dataSetForWageCalc.dSWageCalc);

            //SALDONEXTMONTH
            getSaldoNextMonthFromSotrudnikForSoursfin();

            // Saving comes last, after every step has had its chance to add rows to JOURNALCALCZP.
            DataSet DSForComputCalc = dataSetForWageCalc.getDataSetForWageCalc();
            dataSetForWageCalc.storeTableToDB(ref DSForComputCalc, "JOURNALCALCZP");
        }
        //Получить значение опции на дату
        private string getTypeCalcWTaxDateuForMonth(DateTime dateu)
        {
            // Defaults to "NO" when no CALC_WTAX_DATEU option covers the date. The date is put
            // into the filter as text from DateTime.ToString().
            string res = "NO";
            DataRow[] drs = dataSetForWageCalc.getDataSetForWageCalc().Tables["OPTIONSPROG"].Select("" +
                    "((BEGINDATE<='" + dateu +
                    "') and (ENDDATE>='" + dateu +
                    "') and (NAMEOPTIONSPROG='CALC_WTAX_DATEU')) ");

            // If several option rows cover the date, the loop overwrites res each time, so the
            // value of the last row returned by Select wins.
            foreach (DataRow dr in drs)
                res = dr["VALUEOPTIONSPROG"].ToString();
            return res;
        }
        // ------------------------------ Функции получения данных ------------------------------
        // Получение начислений/вычетов от выплат, которые посчитаны в предыдущем месяце
        // и отразились в текущем. Например
        // Возмещение(январь) + Финпомощь(летом) = сумма.
        private void getDependetSnuFromConstanchForSotrudnikPreviousMonth(DateTime datecalc, ref System.Data.DataSet dataSet)
        {
            // начислений
            calcDependetSnuFromConstanchForSotrudnikFromTypeNU_PreviousMonth(datecalc, ref dataSet, 1);
        }
        /// <summary>
        /// Variant that first loads the employee's JOURNALNAK rows for the period from Firebird,
        /// matching on the DATEU column, and then passes that separate dataset on. The overload
        /// above instead expects the JOURNALNAK table to already be in the dataset it is given.
        /// </summary>
        private void getDependetSnuFromConstanchForSotrudnikPreviousMonth(DateTime datecalc, ref System.Data.DataSet dataSet, ref FbConnection selConnect)
        {
            System.Data.DataSet dsNAK;
            dsNAK = getNakFromMonth(datecalc, ID_SOTRUDNIKSTR, "DATEU", ref selConnect);


            // начислений
            calcDependetSnuFromConstanchForSotrudnikFromTypeNU_PreviousMonth(datecalc, ref dataSet, 1, ref dsNAK);
        }

        /// <summary>Получить datasetnak for idsitur</summary>
        private DataSet getNakFromMonth(DateTime dateTime, string idSotr, string fieldNameForDate, ref FbConnection selConnect)
        {
            // The connection must be closed on entry because it is opened here, and it is closed
            // again before returning. The id arrives as a string and is bound to an Integer
            // parameter.
            ArrayList arrParam = new ArrayList();
            FbDataAdapter myCommand = new FbDataAdapter();

            selConnect.Open();

            FbCommand selCommand = new FbCommand();
            selCommand.Connection = selConnect;
            selCommand.Transaction = selConnect.BeginTransaction();
            // fieldNameForDate is placed into the SQL text as a column name, for example "DATEU".
            // Only the employee id and the date are bound as parameters.
            selCommand.CommandText = @" select jczp.*  " +
            "from journalnak jczp " +
            " where jczp.id_sotrudnik = @id_sotrudnik and jczp." + fieldNameForDate + "=@date_month ";
            FbParameter paramQR = selCommand.Parameters.Add(new FbParameter(@"@id_sotrudnik", FbDbType.Integer));
            paramQR.Value = idSotr;
            paramQR = selCommand.Parameters.Add(new FbParameter(@"@date_month", FbDbType.Date));
            paramQR.Value = dateTime;
   
            myCommand.SelectCommand = selCommand;
            DataSet dataSetRaz = new DataSet();
            // The result is a new DataSet holding a single table named JOURNALNAK, the same name
            // the calculation methods look up.
            myCommand.Fill(dataSetRaz, "JOURNALNAK");
            selConnect.Close();
            return dataSetRaz;
        }

        /// <summary>
        /// Обсчитывает сумму начислений/удержаний типа НУ.
        /// </summary>
        /// <param name="datecalc">Дата периода</param>
        /// <param name="DS">DataSet</param>
        /// <param name="typeNU">Тип НУ</param>
        private void calcDependetSnuFromConstanchForSotrudnikFromTypeNU_PreviousMonth(DateTime datecalc, ref System.Data.DataSet DS, byte typeNU)
        {
            // All work targets the month before the period. For example, datecalc 01.03 gives
            // 01.02, and the month's last day, computed below, is 28.02 in a non-leap year.
            DateTime DateCalcPreviousMonth = datecalc.AddMonths(-1);
            string si = DATERSTR;
            string keyCodeSNUWhere = "";
            // typeNU 1 selects accrual codes above 2000; any other value selects deduction codes
            // from 1 to 1999.
            if (typeNU == 1) // начисление
            {
                // начислений
                keyCodeSNUWhere = " and (CODESNU>2000)";
            }
            else // удержание
            {
                // удержание с дохода после вычета(20)
                keyCodeSNUWhere = " and ((CODESNU<2000) and (CODESNU>0))";
            }

            // Picks the employee's constants in group type 8 that carry no fixed amount (SUMAVALUE
            // within ±0.001 or null), excluding code 769, whose period overlaps the previous
            // month. Each OR pair reduces to its looser side: BEGINDATE on or before the month's
            // last day, and ENDDATE on or after its first day. With the month 01.02–28.02, a
            // constant running 15.02–20.02 is selected. Rows come back sorted by CODESNU.
            DataRow[] selectRows = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"].Select(
                // Сумма = 0 или null
            "((SUMAVALUE<0.001 and SUMAVALUE>-0.001) or SUMAVALUE is null) and (CODESNU<>769)" +
            // Начало должно быть меньше либо равно месяцу расчета
            " and ((BEGINDATE<='" + DateCalcPreviousMonth + "') or (BEGINDATE<='" + DateCalcPreviousMonth.AddMonths(1).AddDays(-1).ToShortDateString() + "'))" +
            // Конец должен быть больше либо равен месяцу расчета
            "  and ((ENDDATE>='" + DateCalcPreviousMonth + "') or (ENDDATE>='" + DateCalcPreviousMonth.AddMonths(1).AddDays(-1).ToShortDateString() + "'))" +
            "   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (NTYPEGROUPSNU=8) " + keyCodeSNUWhere, "CODESNU");

            // Each selected constant yields at most one new JOURNALCALCZP row. A constant with no
            // SNUDEPENDENCE rows produces nothing.
            foreach (DataRow drConst in selectRows)
            {
                // CONSTANTCH. ID_SNU = _____
                DataRow[] drsSNUDep = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNUDEPENDENCE"].Select("ID_SNU=" +
                    drConst["ID_SNU"].ToString(), "CODESNU");

                if (drsSNUDep.Length > 0)
                {
                    // createSelectForSnudep fills the filter prefix for the dependent codes and
                    // its count C. With C of 0 only the employee filter is used, so every
                    // JOURNALNAK row of the employee for the shifted month counts.
                    StringBuilder keySeleectCloe = new StringBuilder();
                    int C = 0;
                    createSelectForSnudep(drsSNUDep, out keySeleectCloe, out C);
                    string selectCodeSnu = "";
                    if (C > 0)
                        selectCodeSnu = keySeleectCloe
                            + " ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR;
                    else
                        selectCodeSnu = " ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR;

                    // Сдвиг в опциях
                    int sdvigBefore = 0;
                    int sdigAfter = 0;
                    // ARITHMETICAFTER shifts the source month back by that many months; a missing
                    // or non-numeric value parses to 0, meaning no shift. For example, a shift of
                    // 2 with previous month 01.02 reads JOURNALNAK rows with DATEU 01.12 of the
                    // year before. The value parsed from ARITHMETICAT is not used below.
                    int.TryParse(drConst["ARITHMETICAFTER"].ToString(), out sdvigBefore);
                    int.TryParse(drConst["ARITHMETICAT"].ToString(), out sdigAfter);
                    DateTime ddd = DateCalcPreviousMonth.AddMonths(sdvigBefore * -1);
                    string selectPeriodNak = " and DATEU = '" + ddd.ToShortDateString() + "' ";


            
                    selectCodeSnu += selectPeriodNak;


                    // Source amounts come from the JOURNALNAK table of the dataset passed in, not
                    // from the shared dataset. drC is only filled here and is added to
                    // JOURNALCALCZP at the end, if its sum is non-zero.
                    DataRow[] selectJournalnak = DS.Tables["JOURNALNAK"].Select(selectCodeSnu, "CODESNU");
                    DataRow drC = DS.Tables["JOURNALCALCZP"].NewRow();

                    string punctual = getValueFromFieldForSnu("ID_SNU", drConst["ID_SNU"].ToString(), "PUNCTUALDATE");                    
                    // DateTime.Parse throws when BEGINDATE or ENDDATE is empty or not a date.
                    DateTime dateBegin = DateTime.Parse(drConst["BEGINDATE"].ToString());
                    DateTime dateEnd = DateTime.Parse(drConst["ENDDATE"].ToString());
                    double procent = -1;
                    // If PROCENTVALUE does not parse, TryParse sets procent to 0, not -1, so every
                    // amount below becomes 0.
                    double.TryParse(drConst["PROCENTVALUE"].ToString(), out procent);
                    double summaForDay = 0;// сумма на день
                    double summaSnu = 0; // сумма начисления
                    int daysInSnu = 0; // сколько дней в этом начислении?
                    string idSours = "";
                    string sourceIdFromSotrudnik = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_SOURCEFINANCE"].ToString(); ;
                    string sourceIdFromConstantch = drConst["ID_SOURCE"].ToString();
                    string sourceIdFromSNU = getValueFromFieldForSnu("ID_SNU", drConst["ID_SNU"].ToString(), "ID_SOURCEFINANCE");
                    string idHozoper = "";
                    string idHozoperFromConstantch = "";
                    string idHozoperFromSNU = getValueFromFieldForSnu("ID_SNU", drConst["ID_SNU"].ToString(), "ID_HOSOPERATION");
                    string idHozoperFromConstantChDrConst = drConst["ID_HOSOPERATION"].ToString();
                    string idGraphFromSotrudnik = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR)["ID_GRAPH"].ToString(); ;
                    // When the code's PUNCTUALDATE is "1", amounts are built day by day from the
                    // D1…D31 columns; otherwise the monthly S totals are used.
                    if (punctual == "1")
                    {
                        // Day n maps to the date previous month + (n-1) days, so in a 28-day
                        // month, days 29–31 fall in the next month. Whether a day counts is
                        // decided by calculateThisDayFromVidNachWithPunctualdate against the
                        // constant's begin and end dates.
                        for (int n = 1; n <= 31; n++)
                        {
                            summaForDay = 0;
                            if (calculateThisDayFromVidNachWithPunctualdate(dateBegin, dateEnd, DateCalcPreviousMonth.AddDays(n - 1)))
                            {
                                // daysInSnu grows once per journal row for each counted day, so it
                                // counts row-days, not calendar days. For example, with D3 = 100
                                // and 50 in two rows and procent 20, D3 of the new row becomes 30
                                // and daysInSnu rises by 2.
                                foreach (DataRow drN in selectJournalnak)
                                {
                                    double sumNak = 0;
                                    double.TryParse(drN["D" + n.ToString()].ToString(), out sumNak);
                                    summaForDay += sumNak;

                                    daysInSnu++;
                                }
                                summaForDay = (summaForDay * procent) / 100;
                                drC["D" + n.ToString()] = summaForDay;
                                summaSnu += summaForDay;
                            }
                            else
                            {
                                drC["D" + n.ToString()] = 0;
                            }
                        }
                    }
                    else
                    {
                        DataRow[] drSnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" +
                             drConst["ID_SNU"].ToString());

                        // summaSnu is reset for each SNU row, so if several rows share the ID_SNU,
                        // only the last one's result is kept.
                        foreach (DataRow drSNU in drSnu)
                        {
                            double summaRaznO = 0;
                            summaSnu = 0;
                            string groupSnu = drSNU["GROUPSNU"].ToString();
                            // Computed up front, but used only by calculation types 5 and 6.
                            double fullSumFromConstantch = getFullSumFromConstantch(keySeleectCloe, DateCalcPreviousMonth);
                            foreach (DataRow drN in selectJournalnak)
                            {
                                summaSnu = 0; // Обнуление по переделке странного кода
                                double.TryParse(drN["S"].ToString(), out summaSnu);
                         
                                summaRaznO += summaSnu;
                            }
                            summaSnu = summaRaznO;
                            // The base amount is the sum of S over the selected journal rows times
                            // the percentage. For example, 10000 at 20 gives 2000.
                            summaSnu = (summaSnu * procent) / 100; // в любом случае хотим прибавить процент
                            // getTypeCalcNU maps the DIVIDE and MULTIPLY flags to a type. Types
                            // 3/5 scale by night hours and 4/6 by holiday hours; any other type
                            // keeps the percentage amount as it is.
                            int typeCalcNU = getTypeCalcNU(drSNU["DIVIDE"].ToString(), drSNU["MULTIPLY"].ToString());
                            if ((typeCalcNU == 3) || (typeCalcNU == 5)) // В расчете участвует ночные часы
                            {
                                double AmountNightHourHours = 0;
                                double AmountWorkHours = 0;
                                double kNightHour = 0;

                                string idGraph;
                                // A graph set on the constant overrides the employee's own graph
                                // for the norm hours.
                                if (String.IsNullOrEmpty(drConst["ID_GRAPH"].ToString()))// по умолчанию берем график сотрудника
                                    idGraph = idGraphFromSotrudnik;
                                else
                                    idGraph = drConst["ID_GRAPH"].ToString();
                                DataRow[] drsGRAPH = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select(
                                    "(ID_TYPEGRAPH = " + idGraph + ") and (DATAGRAPH = '" + DateCalcPreviousMonth.AddMonths(sdvigBefore * -1).ToShortDateString() + "')");

                                // Сумма рабочих часов
                                // Сумма ночных часов
                                if ((drsGRAPH == null) || (drsGRAPH.Length == 0))
                                    AmountWorkHours = 1;
                                else
                                {
                                    // A missing graph row or zero norm hours are treated as 1
                                    // hour, so the ratio below never divides by zero.
                                    double.TryParse(drsGRAPH[0]["AMOUNTWORKHOURS"].ToString(), out AmountWorkHours);
                                    //26.11.2012 Вродеча не должен быть ноль
                                    if (AmountWorkHours == 0)
                                        AmountWorkHours = 1;
                                }
                                // The timesheet lookup uses the unshifted previous month and the
                                // employee's own graph, even when the norm lookup above used a
                                // shifted month or the constant's graph. A missing timesheet row
                                // gives 0 night hours and therefore a zero amount.
                                DataRow[] drs = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select(
                                    "(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR +
                                     ") and (DATEGRAPH = '" + DateCalcPreviousMonth.ToShortDateString() +
                                     "') and (ID_GRAPH = " + idGraphFromSotrudnik + ")");
                                if ((drs == null) || (drs.Length == 0))
                                    AmountNightHourHours = 0;
                                else
                                    double.TryParse(drs[0]["NIGHTHOURS"].ToString(), out AmountNightHourHours);

                                // For example, 24 night hours against 160 norm hours gives 0.15.
                                // Type 3 then scales the percentage amount (2000 becomes 300),
                                // while type 5 applies the ratio and the percentage to the full
                                // constant sum instead.
                                kNightHour = AmountNightHourHours / AmountWorkHours;
                                if (typeCalcNU == 3)
                                {                                  
                                    summaSnu = summaSnu * kNightHour; 
                                }
                                else 
                                {
                                    if (typeCalcNU == 5)
                                    {
                                        // начисление(*из 36 начисления N-ое кол-во  ночных часов делим на нормативное к-во часов по графику, остальная сумма рассчитывается )
                                        // удержание(Удержание (*из 36 начисления  удержания определенной НУ,   N-ое кол-во  ночных часов делим на нормативное к-во часов по графику, остальная сумма рассчитывается )
                                        summaSnu = fullSumFromConstantch * kNightHour * procent / 100;
                                    }
                                    else
                                        summaSnu = 0;
                                }
                            }
                            else if ((typeCalcNU == 4) || (typeCalcNU == 6))// В расчете участвует праздничные
                            {
                                //  привлечен(а) для работы в нерабочие  праздничные  дни в соответствии со статьей 112 Трудового Кодекса РФ  ( Сумма начислено Код 36  Без дополнений) 
                                //Код 63 (*из 36 начисления часов делим на нормативное к-во часов, остальная сумма рассчитывается) 
                                double AmountHollidayHours = 0;
                                // Same steps as the night-hours branch, using HOLIDAYHOURS from
                                // the timesheet instead of NIGHTHOURS.
                                double AmountWorkHours = 0;
                                double kAmountHollidayHours = 0;

                                string idGraph;
                                if (String.IsNullOrEmpty(drConst["ID_GRAPH"].ToString()))// по умолчанию берем график сотрудника
                                    idGraph = idGraphFromSotrudnik;
                                else
                                    idGraph = drConst["ID_GRAPH"].ToString();
                                DataRow[] drsGRAPH = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select(
                                    "(ID_TYPEGRAPH = " + idGraph + ") and (DATAGRAPH = '" + DateCalcPreviousMonth.AddMonths(sdvigBefore * -1).ToShortDateString() + "')");

                                // Сумма рабочих часов
                                if ((drsGRAPH == null) || (drsGRAPH.Length == 0))
                                    AmountWorkHours = 1;
                                else
                                {
                                    double.TryParse(drsGRAPH[0]["AMOUNTWORKHOURS"].ToString(), out AmountWorkHours);
                                    //26.11.2012 Вродеча не должен быть ноль
                                    if (AmountWorkHours == 0)
                                        AmountWorkHours = 1;
                                }
                                DataRow[] drs = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select(
                                    "(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR +
                                     ") and (DATEGRAPH = '" + DateCalcPreviousMonth.ToShortDateString() +
                                     "') and (ID_GRAPH = " + idGraphFromSotrudnik + ")");
                                if ((drs == null) || (drs.Length == 0))
                                    AmountHollidayHours = 0;
                                else
                                    double.TryParse(drs[0]["HOLIDAYHOURS"].ToString(), out AmountHollidayHours);

                                // Type 4 scales the percentage amount by the holiday ratio. Type 6
                                // applies the ratio and the percentage to the full constant sum.
                                kAmountHollidayHours = AmountHollidayHours / AmountWorkHours;
                                if (typeCalcNU == 4)
                                {
                                    summaSnu = summaSnu * kAmountHollidayHours;
                                }
                                else
                                {
                                    if (typeCalcNU == 6)
                                    {
                                        summaSnu = fullSumFromConstantch * kAmountHollidayHours * procent / 100;

                                    }
                                    else
                                        summaSnu = 0;
                                }
                            }
                        }
                    }
                    // The unrounded value is kept so the rounding difference can be spread back
                    // over the daily columns.
                    double previousSummaSnu = summaSnu;
                    summaSnu = MyFormatFunctions.roundForBuh(summaSnu, 2);
                    
                    // Если округленные начисления меньше полученых, нужно дишку - вычесть из исходной цифры
                    if (punctual == "1")
                    {
                        // The difference between the unrounded and rounded totals is divided by
                        // daysInSnu and subtracted from each day. For example, 100.456 rounded to
                        // 100.46 gives -0.004; over 4 row-days, each day gains 0.001. The punctual
                        // branch writes all 31 D columns, including the zeros, so the length check
                        // passes for each of them.
                        double difference = previousSummaSnu - summaSnu;
                        double dider = daysInSnu;
                        double error = difference / dider;

                        for (int n = 1; n <= 31; n++)
                        {
                            if (drC["D" + n.ToString()].ToString().Length != 0)
                            {
                                double differenceDay = 0;
                                double.TryParse(drC["D" + n.ToString()].ToString(), out differenceDay);
                                differenceDay -= error;

                                drC["D" + n.ToString()] = differenceDay;
                            }
                        }
                    }


       
                    // ID_SOURCE первый берется из константы потом, если пусто из СНУ и если пусто из сотрудника
                    if (sourceIdFromConstantch.Length > 0)
                        idSours = sourceIdFromConstantch;
                    else
                        if (sourceIdFromSNU.Length > 0)
                            idSours = sourceIdFromSNU;
                        else
                            if (sourceIdFromSotrudnik.Length > 0)
                                idSours = sourceIdFromSotrudnik;

                    // The source comes from the constant, then the SNU, then the employee. If all
                    // three are empty, ID_SOURS is left unset.
                    if (idSours.Length > 0)
                        drC["ID_SOURS"] = idSours;

                    // ID_HOZOPER первый берется из константы потом, если пусто из СНУ и если пусто
                    // берется из источника финансирования
                    idHozoperFromConstantch = dataSetForWageCalc.getFieldValueFromSourceForIdSource(idSours,
                        dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(
                        dataSetForWageCalc.getGroupSnuFromIdGroupSnu(drConst["ID_SNU"].ToString())));

                    // The business operation comes from the constant row, then the SNU. Failing
                    // both, it is looked up on the chosen source by the operation type of the
                    // code's group. If nothing is found, ID_HOZOPER is left unset.
                    if (idHozoperFromConstantChDrConst.Length > 0)
                        idHozoper = idHozoperFromConstantChDrConst;
                    else
                        if (idHozoperFromSNU.Length > 0)
                            idHozoper = idHozoperFromSNU;
                        else
                            if (idHozoperFromConstantch.Length > 0)
                                idHozoper = idHozoperFromConstantch;
                            else
                                idHozoper = "";

                    if (idHozoper.Length > 0)
                        drC["ID_HOZOPER"] = idHozoper;

                    drC["ID_REMITTEE"] = drConst["ID_REMITTEE"];
                    // DATER carries the current period, while DATEU marks the previous month the
                    // amount belongs to.
                    drC["DATER"] = DATERSTR;
                    drC["DATEU"] = DateCalcPreviousMonth.ToShortDateString();
                    drC["ID_SOTRUDNIK"] = id_sotrudnik;
                    drC["ID_SNU"] = drConst["ID_SNU"];
              
                    // S holds the rounded total. PROCENTVALUE is copied only for a positive
                    // percentage.
                    drC["S"] = summaSnu;
                    if (procent > 0)
                        drC["PROCENTVALUE"] = drConst["PROCENTVALUE"];
                    drC["PUNCTUAL"] = punctual;
                    drC["AUTOREC"] = "R";
                    drC["CODESNU"] = drConst["CODESNU"];
                    drC["USER_ID"] = "1";
                    // MODEL_ID is set to this WageCalc instance's hash code. AUTOREC "R" and
                    // USER_ID "1" are fixed values.
                    drC["MODEL_ID"] = GetHashCode();
                    // A rounded total of zero drops the prepared row, so it never reaches the
                    // journal saved by calcZP.
                    if (summaSnu != 0)
                        DS.Tables["JOURNALCALCZP"].Rows.Add(drC);
                }
            }



  
        }
    }
}
