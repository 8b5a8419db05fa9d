/*
 * Computes amounts for one employee from CONSTANTCH rows for the month that starts at datecalc,
 * reading reference data from the shared dataSetForWageCalc tables SNU, SOTRUDNIK, GRAPH, TABEL
 * and TYPEGROUPSNU. getValueFromFieldForSnu and the two private lookups read single fields or rows
 * from SNU. The two public calculation methods select matching CONSTANTCH rows, pair each with its
 * SNU row, and derive an amount from SUMAVALUE and PROCENTVALUE according to the mode that
 * getTypeCalcNU returns for the SNU's DIVIDE and MULTIPLY settings.
 * getNotDependetSnuFromConstanchForSotrudnikNotAddToJournal only appends code, employee and sum to
 * a caller's list, while getNotDependetSnuFromConstanchForSotrudnik builds JOURNALCALCZP rows in
 * the caller's DataSet with day amounts, tabel totals, source and operation ids. Both read
 * instance state such as ID_SOTRUDNIKSTR, id_sotrudnik and DATERSTR, which must describe the
 * current employee before either is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Talnovio.SystemFunctions;

namespace Talnovio.DataModels
{
    public partial class WageCalc
    {
        /// <summary>
        /// Returns the SNU row whose ID_SNU equals id_snu, which is spliced into the filter without
        /// quotes and so must be a numeric literal. When nothing matches, drs[0] throws, the catch
        /// shows a message box with the id and null is returned; a malformed filter, for example
        /// from an empty id, takes the same path.
        /// </summary>
        private DataRow getSnuForDescriptionForId(string id_snu)
        {
            DataRow dr;
            try
            {
                DataRow[] drs = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + id_snu);
                dr = drs[0];

            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Відстуній код НУ з ID = " + id_snu + " !", "Помилка!!!");
                dr = null;
            }
            return dr;
        }


        /// <summary>
        /// Returns every SNU row whose FieldName equals valueForFieldName, which is wrapped in
        /// single quotes as a string literal; when nothing matches the result is an empty array
        /// rather than null.
        /// </summary>
        private DataRow[] getSnuForDescription(string FieldName, string valueForFieldName)
        {
            return dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select(FieldName + "='" + valueForFieldName + "'");
        }

        /// <summary>
        /// Reads fieldForGetValue from the first SNU row where fieldNameForFilter equals
        /// valueForFilter. An empty filter field or value skips the lookup and returns an empty
        /// string, but a lookup that finds no row throws StavkaValueException instead of returning
        /// empty, so callers passing an id absent from SNU must expect the exception. A DBNull
        /// field comes back as an empty string through ToString.
        /// </summary>
        public string getValueFromFieldForSnu(string fieldNameForFilter, string valueForFilter, string fieldForGetValue)
        {
            string valueforReturn = "";
            if ((fieldNameForFilter.Length > 0) && (valueForFilter.Length > 0))
            {
                DataRow[] drs = getSnuForDescription(fieldNameForFilter, valueForFilter);
                if ((drs == null) || (drs.Length == 0))
                {
                    throw new DataSetForWageCalc.StavkaValueException("В базе неверно задан справочник НУ для " + fieldNameForFilter + " =  " + valueForFilter);
                }
                // With several matches only the first row, in the order Select returns them,
                // supplies the value.
                if (drs.Length > 0)
                {
                    valueforReturn = drs[0][fieldForGetValue].ToString();
                }
            }
            return valueforReturn;
        }

        /// <summary>
        /// For the current employee and the month starting at datecalc, computes the amount of each
        /// CONSTANTCH entry and appends a JournalcaclZPNotAddJournal for every nonzero rounded
        /// amount whose SNU has INDEXATION set. Nothing is written into ds. GRAPH and TABEL are not
        /// read here, so the hourly and daily modes yield the configured value itself rather than a
        /// rate times worked time.
        /// </summary>
        public void getNotDependetSnuFromConstanchForSotrudnikNotAddToJournal(DateTime datecalc, ref DataSet ds, ref List<JournalcaclZPNotAddJournal> journalZP)
        {
            string idtypegraph = "0";
            string str3u = DATERSTR;
            // Selects this employee's rows with a non-null SUMAVALUE, except CODESNU 769, whose
            // BEGINDATE is no later than the month's last day and whose ENDDATE is no earlier than
            // datecalc. For datecalc 1 March the last day is 31 March. Both dates are turned into
            // text with current-culture formatting inside the filter. Results are sorted by
            // CODESNU.
            DataRow[] drconcharr = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"].Select("(SUMAVALUE>=0.001 or SUMAVALUE<=-0.001 or SUMAVALUE is not null) and (CODESNU<>769)  and ((BEGINDATE<='" + datecalc + "') or (BEGINDATE<='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))  and ((ENDDATE>='" + datecalc + "') or (ENDDATE>='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") ", "CODESNU");

            foreach (DataRow dr in drconcharr)
            {
                // Pairs the entry with its SNU definition; normally one row matches, and an entry
                // with no SNU row produces nothing.
                DataRow[] drsnuarr = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + dr["ID_SNU"].ToString());
                foreach (DataRow drsnu in drsnuarr)
                {
                    int countdaybygraph = -1;
                    int worktabeldays = -1;
                    double worktabelhours = -1;
                    double worktabelrate = -1;
                    double worktabelsumdays = -1;
                    double worktabelsumhours = -1;
                    double work_sum = -1;
                    double work_percent = -1;
                    int isPrMonthZBrutto = 0;
                    double timenu = 0;
                    // найти вид с ним начислений
                    string idSource = "";
                    string idHosoperation = "";
                    // определяем вид НУ
                    string idncalcoperation = dr["ID_SOURCE"].ToString();//8byte
                    string idrcalcoperation = getValueFromFieldForSnu("ID_SNU", dr["ID_SNU"].ToString(), "ID_SOURCEFINANCE");
                    string namencalcoperation = "";
                    string namercalcoperation = "";
                    string idtypecalcoperationN = drsnu["ID_HOSOPERATION"].ToString();//8byte
                    string idtypecalcoperationR = dr["ID_HOSOPERATION"].ToString();
                    // The SNU's INDEXATION value decides at the end whether the entry is collected
                    // at all.
                    string offincomTax = drsnu["INDEXATION"].ToString();

                    // определяем нужно ли вообще создавать типографский коэффициент
                    // начало

                    DataTable dtsotrudnik;
                    DataRow[] drsotrudnik;

                    dtsotrudnik = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"];
                    // drsotrudnik[0] below throws when SOTRUDNIK has no row for ID_SOTRUDNIKSTR,
                    // so the employee must already be loaded.
                    drsotrudnik = dtsotrudnik.Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);


                    idSource = drsotrudnik[0]["ID_SOURCEFINANCE"].ToString();



                    DateTime dtworkbeg;
                    DateTime dtworkend;

                    // A missing ENDWORKDATE means still employed and is represented as
                    // DateTime.MaxValue, so every later comparison with the end date passes.
                    if (!System.Convert.IsDBNull(drsotrudnik[0]["ENDWORKDATE"]))
                    {
                        dtworkend = System.Convert.ToDateTime(drsotrudnik[0]["ENDWORKDATE"]);
                    }
                    else
                    {
                        dtworkend = DateTime.MaxValue;
                    }
                    // BEGWORKDATE must be filled, since parsing the empty string produced by
                    // DBNull throws.
                    dtworkbeg = DateTime.Parse(drsotrudnik[0]["BEGWORKDATE"].ToString());

                    string typeskaz = drsnu["PUNCTUALDATE"].ToString();//8byte
                    double work_sum_proc=0;
                    // TryParse leaves 0 when SUMAVALUE or PROCENTVALUE is empty or not numeric,
                    // and a zero percent, parsed or defaulted, is treated as 100 so the whole sum
                    // applies.
                    double.TryParse(dr["SUMAVALUE"].ToString(), out work_sum_proc);
                    double.TryParse(dr["PROCENTVALUE"].ToString(), out work_percent);
                    
                    if (work_percent == 0)
                        work_percent = 100;


                    // BEGINDATE and ENDDATE must both be filled, because Parse throws on the empty
                    // string that DBNull gives.
                    DateTime periodbeg = DateTime.Parse(dr["BEGINDATE"].ToString());
                    DateTime periodend = DateTime.Parse(dr["ENDDATE"].ToString());


                    double worktabelsumcalc = 0;


                    // This method treats modes 1 and 2 through the month checks below and mode 0
                    // as a flat amount; any other mode leaves the amount at 0 and the entry is not
                    // collected.
                    int dividemultiply = getTypeCalcNU(drsnu["DIVIDE"].ToString(), drsnu["MULTIPLY"].ToString());


                    // Modes 1 and 2 compute the same product, sum times percent over 100, and
                    // differ only in which variable holds it; for example SUMAVALUE 3000 with
                    // PROCENTVALUE 50 gives 1500.
                    if ((dividemultiply == 1) || (dividemultiply == 2))
                    {

                        if (dividemultiply == 1)
                        {

                            worktabelrate = work_sum_proc * work_percent / 100;
                            worktabelsumhours = 0;

                        }
                        else
                        {
                            if (dividemultiply == 2)
                            {

                                worktabelsumhours = work_sum_proc * work_percent / 100;
                                worktabelrate = 0;

                            }
                            else
                            {
                                worktabelrate = 0;
                                worktabelsumhours = 0;

                            }
                        }

                        // Добавление период НУ в месяце



                        if (calculateVidNachFromMonthWithoutPunctualdate(periodbeg, periodend, datecalc))
                        {

                            // The amount is granted only when
                            // calculateVidNachFromMonthWithoutPunctualdate accepts the entry's
                            // period for this month, the employee was hired on or before datecalc
                            // and had not left before it.
                            DateTime cycleraboty = new DateTime();
                            DateTime dorabotatj = new DateTime();

                            cycleraboty = datecalc;
                            dorabotatj = cycleraboty.AddMonths(1).AddDays(-1);

                            // An employee hired after datecalc, such as on 10 March for a 1 March
                            // calculation, gets nothing in modes 1 and 2 here, whereas the journal
                            // method also accepts a hire within the same month.
                            if (dtworkbeg <= cycleraboty)
                                if (cycleraboty <= dtworkend)
                                {
                                    // flag1 covers a leaving date inside the month (e.g. 15 March
                                    // for March), flag3 one at or after the month's end or none at
                                    // all (MaxValue); either way the whole amount is taken, not a
                                    // share for the days employed.
                                    bool flag1 = false;
                                    if (dorabotatj.Month == dtworkend.Month)
                                        if (dorabotatj >= dtworkend)
                                        {
                                            flag1 = true;
                                        }
                                    bool flag3 = false;
                                    if (dtworkend >= dorabotatj)
                                    {
                                        flag3 = true;
                                    }
                                    if ((flag1 == true) || (flag3 == true))
                                    {
                                        if (dividemultiply == 2)
                                        {
                                            worktabelsumcalc = worktabelsumhours * 1;
                                        }
                                        else
                                        if (dividemultiply == 1)
                                        {
                                            worktabelsumcalc = worktabelrate * 1;
                                        }
                                        else
                                        {
                                            worktabelsumcalc = 0;
                                        }
                                    }
                                }
                        }
                        // Конец - Добавление период НУ в месяце    
                    }

                    // Mode 0 ignores the entry period and the employment dates and always takes
                    // sum times percent over 100; for example 1000 with an empty percent gives
                    // 1000.
                    if (dividemultiply == 0)
                    {
                        worktabelsumcalc = work_sum_proc * work_percent / 100;
                    }


                    // GROUPSNU is inserted unquoted, so an empty value makes Select throw; when no
                    // TYPEGROUPSNU row matches, the type stays "0".
                    DataRow[] drgroupsnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].Select("ID_TYPEGROUPSNU = " + drsnu["GROUPSNU"].ToString());

                    // по умолчанию 0 - отработанно по тарификации 
                    //              1 - отработанно по норме
                    string typenutabelchas = "0"; // По цепочке определяем ТипГруппыНУ
                    if ((drgroupsnu == null) || (drgroupsnu.Length == 0))
                    {
                        typenutabelchas = "0";
                    }
                    else
                    {
                        typenutabelchas = drgroupsnu[0]["NTYPEGROUPSNU"].ToString();
                    }

                    double worktabelsumcalctemp = worktabelsumcalc;
                    // The unrounded amount is kept in worktabelsumcalctemp, while the value passed
                    // through roundForBuh with 2 is the one reported; an amount that comes out as
                    // zero yields no entry.
                    worktabelsumcalc = MyFormatFunctions.roundForBuh(worktabelsumcalc, 2);

                    // end -- определяем нужно ли вообще создавать типографский коэффициент

                    if (worktabelsumcalc != 0)
                        if ((!string.IsNullOrEmpty(offincomTax))  && (offincomTax!="0"))
                        {

                            // Each matching entry and SNU pair adds its own item, so repeated
                            // CODESNU values are not merged; code_snu stays 0 when CODESNU does
                            // not parse.
                            JournalcaclZPNotAddJournal jcznaj= new JournalcaclZPNotAddJournal();
                            int.TryParse(drsnu["CODESNU"].ToString(),out jcznaj.code_snu);
                            jcznaj.id_sotr=id_sotrudnik;
                            jcznaj.sum = worktabelsumcalc;
                            journalZP.Add(jcznaj);
                        }


                }
            }
        }

        /// <summary>
        /// Adds to ds one JOURNALCALCZP row per CONSTANTCH entry of the current employee that has a
        /// graph and a tabel row for datecalc and a nonzero rounded amount. Rows of group types 0
        /// and 25 are never selected, and group 8 rows only when isCalcGroup8 is true or
        /// OffCalcPrMonth is 1. Amounts scale SUMAVALUE by the graph norm and the tabel's worked
        /// days or hours, per day when the SNU's PUNCTUALDATE is "1" and for the month as a whole
        /// otherwise.
        /// </summary>
        public void getNotDependetSnuFromConstanchForSotrudnik(DateTime datecalc, ref DataSet ds, bool isCalcGroup8)
        {
            string str3u = DATERSTR;

            string filter;
            // Uses the same employee, code and period conditions as the list-building method, plus
            // group tests on NTYPEGROUPSNU, which CONSTANTCH must therefore carry.
            filter = "(SUMAVALUE>=0.001 or SUMAVALUE<=-0.001 or SUMAVALUE is not null) and (CODESNU<>769)  and ((BEGINDATE<='" + datecalc + "') or (BEGINDATE<='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))  and ((ENDDATE>='" + datecalc + "') or (ENDDATE>='" + datecalc.AddMonths(1).AddDays(-1).ToShortDateString() + "'))   and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ")  and (NTYPEGROUPSNU<>0) and (NTYPEGROUPSNU<>25) ";
            if (!isCalcGroup8)
            {
                // When isCalcGroup8 is false, group 8 rows survive only when OffCalcPrMonth is 1;
                // when it is true, every group 8 row passes.
                filter = filter + " and ((NTYPEGROUPSNU<>8) or ((NTYPEGROUPSNU=8) and (OffCalcPrMonth = 1)))  ";
            }

            DataRow[] drconcharr = dataSetForWageCalc.getDataSetForWageCalc().Tables["CONSTANTCH"].Select(filter, "CODESNU");


            foreach (DataRow dr in drconcharr)
            {

                // Each SNU match for the entry produces its own journal row.
                DataRow[] drsnuarr = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("ID_SNU=" + dr["ID_SNU"].ToString());


                foreach (DataRow drsnu in drsnuarr)
                {
                    int countdaybygraph = -1;
                    double counthoursbygraph = -1;
                    int worktabeldays = -1;
                    double worktabelhours = 0;
                    double worktabelrate = -1;
                    double worktabelsumdays = -1;
                    double worktabelsumhours = -1;
                    double work_sum = -1;
                    double work_percent = -1;
                    int isPrMonthZBrutto = 0;
                    double timenu = 0;
                    // найти вид с ним начислений
                    string idSource = "";
                    string idHosoperation = "";
                    // определяем вид НУ
                    string idncalcoperation = dr["ID_SOURCE"].ToString();//8byte
                    string namencalcoperation = dr["NAMESOURCE"].ToString();
                    // The SNU's ID_SOURCEFINANCE and NAMESOURCE are the second choice for ID_SOURS
                    // further down, after the entry's own ID_SOURCE and NAMESOURCE.
                    string idrcalcoperation = getValueFromFieldForSnu("ID_SNU", dr["ID_SNU"].ToString(), "ID_SOURCEFINANCE");
                    string namercalcoperation = getValueFromFieldForSnu("ID_SNU", dr["ID_SNU"].ToString(), "NAMESOURCE");

                    string idtypecalcoperationN = drsnu["ID_HOSOPERATION"].ToString();//8byte
                    string nametypecalcoperationN = drsnu["NAMEHOSOPERATIONS"].ToString();
                    string idtypecalcoperationR = dr["ID_HOSOPERATION"].ToString();
                    string nametypecalcoperationR = dr["NAMEHOSPERATION"].ToString();


                    DataTable dtsotrudnik;
                    DataRow[] drsotrudnik;

                    dtsotrudnik = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"];
                    drsotrudnik = dtsotrudnik.Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);

                    // По умолчанию график из карточки сотрудника
                    string idgraphsotr = drsotrudnik[0]["ID_GRAPH"].ToString();
                    // idgraphsotr is the graph used first: the entry's ID_GRAPH when set,
                    // otherwise the employee's; idgraphsotr2 always keeps the employee's graph for
                    // the fallbacks below.
                    string idgraphsotr2 = drsotrudnik[0]["ID_GRAPH"].ToString();
                    string idgraphsotrnu = dr["ID_GRAPH"].ToString();
                    if (!string.IsNullOrEmpty(idgraphsotrnu))
                    {
                        idgraphsotr = idgraphsotrnu;
                    }

                    idSource = drsotrudnik[0]["ID_SOURCEFINANCE"].ToString();

                    DataRow[] drgraph;
                    // Looks up the norm for the day datecalc in idgraphsotr and then in the
                    // employee's graph; when neither has a row the entry is skipped and no journal
                    // row is made.
                    drgraph = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select("(ID_TYPEGRAPH = " + idgraphsotr + ") and (DATAGRAPH = '" + datecalc.ToShortDateString() + "')");
                    // contains count days and hours of datetime;

                    // По умолчанию график из карточки сотрудника
                    if ((drgraph == null) || (drgraph.Length == 0))
                    {
                        drgraph = dataSetForWageCalc.getDataSetForWageCalc().Tables["GRAPH"].Select("(ID_TYPEGRAPH = " + idgraphsotr2 + ") and (DATAGRAPH = '" + datecalc.ToShortDateString() + "')");
                        if ((drgraph == null) || (drgraph.Length == 0))
                        {
                            // если не найден график
                            continue;
                        }
                    }

                    DataRow[] drtabel;
                    // The tabel is searched on its own with the same two graph ids, so graph and
                    // tabel rows can come from different graphs; for example the entry's graph has
                    // a norm but the tabel exists only under the employee's graph. With no tabel
                    // row the entry is skipped.
                    drtabel = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (ID_GRAPH=" + idgraphsotr + ") and (DATEGRAPH = '" + datecalc.ToShortDateString() + "')");
                    // contains days worked

                    // если есть здесь - то табель есть
                    if ((drtabel == null) || (drtabel.Length == 0))
                    {
                        // По умолчанию график из карточки сотрудника
                        drtabel = dataSetForWageCalc.getDataSetForWageCalc().Tables["TABEL"].Select("(ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ") and (ID_GRAPH=" + idgraphsotr2 + ") and (DATEGRAPH = '" + datecalc.ToShortDateString() + "')");
                        if ((drtabel == null) || (drtabel.Length == 0))
                        {
                            // если не найден табель
                            continue;
                        }
                    }

                    DateTime dtworkbeg;
                    DateTime dtworkend;

                    if (!System.Convert.IsDBNull(drsotrudnik[0]["ENDWORKDATE"]))
                    {
                        dtworkend = System.Convert.ToDateTime(drsotrudnik[0]["ENDWORKDATE"]);
                    }
                    else
                    {
                        dtworkend = DateTime.MaxValue;
                    }
                    // A missing ENDWORKDATE counts as DateTime.MaxValue, and an empty BEGWORKDATE
                    // makes Parse throw.
                    dtworkbeg = DateTime.Parse(drsotrudnik[0]["BEGWORKDATE"].ToString());

                    string typeskaz = drsnu["PUNCTUALDATE"].ToString();//8byte


                    // The graph supplies the norm days and hours, the tabel the worked days;
                    // values that do not parse become 0. A zero norm in modes 1 or 2 makes the
                    // division below give infinity or NaN rather than throw, because the
                    // arithmetic is done in double.
                    int.TryParse(drgraph[0]["AMOUNTWORKDAYS"].ToString(), out countdaybygraph);
                    double.TryParse(drgraph[0]["AMOUNTWORKHOURS"].ToString(), out counthoursbygraph);
                    int.TryParse(drtabel[0]["WORKDAYS"].ToString(), out worktabeldays);
                    double.TryParse(dr["SUMAVALUE"].ToString(), out work_sum);
                    double.TryParse(dr["PROCENTVALUE"].ToString(), out work_percent);
                    if (work_percent == 0)
                    {
                        work_percent = 100;
                    }

                    // Detached JOURNALCALCZP row that gathers day amounts and totals; it is added
                    // to the table only at the end when the rounded sum is nonzero and is
                    // otherwise dropped.
                    DataRow drworktabel = ds.Tables["JOURNALCALCZP"].NewRow();

                    // определяем нужно ли вообще создавать типографский коэффициент
                    // начало

                    DateTime periodbeg = DateTime.Parse(dr["BEGINDATE"].ToString());
                    DateTime periodend = DateTime.Parse(dr["ENDDATE"].ToString());

                    double worktabelsumcalc = 0;
                    int workdaysnu = 0;

                    int dividemultiply = getTypeCalcNU(drsnu["DIVIDE"].ToString(), drsnu["MULTIPLY"].ToString());


                    int countdaybybegworkdate = 0;
                    // если за последний ОТРАБОТАННЫЙ месяц 
                    if (dr["NTYPEGROUPSNU"].ToString() == "10")
                    {

                        // Group type 10 bypasses the mode logic: SUMAVALUE times the multiplier
                        // over the divider, both derived by getMultiplier and getDivider from the
                        // SNU's MULTIPLY and DIVIDE for this employee, both graph ids and
                        // datecalc, then times the percent; for example 1200 × 10 / 20 at 100
                        // percent is 600. No day values, days or hours are written for such rows.
                        double timenuvrab = getDivider(drsnu["DIVIDE"].ToString(), ID_SOTRUDNIKSTR, idgraphsotr, idgraphsotr2, datecalc);

                        double timenumult = getMultiplier(drsnu["MULTIPLY"].ToString(), ID_SOTRUDNIKSTR, idgraphsotr, idgraphsotr2, datecalc);


                        worktabelsumcalc = work_sum * timenumult / timenuvrab * work_percent / 100;
                    }
                    else
                    {
                        if ((dividemultiply == 1) || (dividemultiply == 2))
                        {

                            if (dividemultiply == 1)
                            {
                                // Mode 1 turns the sum into a rate per norm day, for example 2200
                                // over 22 norm days at 100 percent is 100 per day.
                                worktabelrate = work_sum / countdaybygraph * work_percent / 100;
                                worktabelsumhours = 0;

                                // For group type 9 the rate is scaled by the entry's T value; an
                                // empty or non-numeric T gives 0, while a missing T column makes
                                // the indexer throw, shows the message and leaves the rate
                                // unscaled.
                                if (dr["NTYPEGROUPSNU"].ToString() == "9")
                                {
                                    // находим длительность ночных часов
                                    try
                                    {
                                        double timenuvrab = 0;
                                        double.TryParse(dr["T"].ToString(), out timenuvrab);
                                        worktabelrate = worktabelrate * timenuvrab;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("Отсутствует Вид НУ с типом группы 9 или настройте правильно НУ : " + dr["CODESNU"].ToString());
                                    }

                                }

                            }
                            else
                            {
                                if (dividemultiply == 2)
                                {
                                    // Mode 2 gives a rate per norm hour, for example 17600 over
                                    // 176 norm hours is 100 per hour, scaled by T for group type 9
                                    // as in mode 1.
                                    worktabelsumhours = work_sum / counthoursbygraph * work_percent / 100;
                                    worktabelrate = 0;

                                    if (dr["NTYPEGROUPSNU"].ToString() == "9")
                                    {
                                        try
                                        {
                                            double timenuvrab = 0;
                                            double.TryParse(dr["T"].ToString(), out timenuvrab);
                                            worktabelsumhours = worktabelsumhours * timenuvrab;
                                        }
                                        catch
                                        {
                                            System.Windows.Forms.MessageBox.Show("Отсутствует Вид НУ с типом группы 9 или настройте правильно НУ : " + dr["CODESNU"].ToString());
                                        }

                                    }

                                }
                                else
                                {
                                    worktabelrate = 0;
                                    worktabelsumhours = 0;

                                }
                            }

                            // PUNCTUALDATE "1" selects a day-by-day calculation over the tabel's D
                            // columns, restricted to the days the employee was employed in this
                            // month.
                            if (typeskaz == "1")
                            {
                                // расчет НУ по пункту дате
                                DateTime cycleraboty = datecalc;
                                DateTime dorabotatj = datecalc;

                                // The loop runs from the hire day if hired this month, else day 1,
                                // up to the leaving day if leaving this month, else the last day;
                                // for datecalc 1 March and a hire on 10 March it covers days 10 to
                                // 31 and dorabotatj starts at 10 March.
                                int countdayperiod = datecalc.AddMonths(1).AddDays(-1).Day;
                                if ((dtworkend.Month == datecalc.Month) && (dtworkend.Year == datecalc.Year))
                                    countdayperiod = dtworkend.Day;

                                int dayworkbeginperiod = 1;
                                if ((dtworkbeg.Month == datecalc.Month) && (dtworkbeg.Year == datecalc.Year))
                                    dayworkbeginperiod = dtworkbeg.Day;

                                dorabotatj = dorabotatj.AddDays(dayworkbeginperiod - 1);

                                for (int p = dayworkbeginperiod; p <= countdayperiod; p++)
                                {
                                    cycleraboty = dorabotatj;
                                    string zn = drtabel[0]["D" + p.ToString()].ToString();
                                    // A day counts only if isWorkDayInTabel accepts its tabel
                                    // entry, calculateThisDayFromVidNachWithPunctualdate places it
                                    // within the entry's period, and the employee was employed
                                    // that day.
                                    if (isWorkDayInTabel(zn))
                                        if (calculateThisDayFromVidNachWithPunctualdate(periodbeg, periodend, cycleraboty))
                                            if ((dtworkbeg <= cycleraboty) && (cycleraboty <= dtworkend))
                                            {
                                                // цикл - суммирование часов
                                                double.TryParse(zn, out timenu);
                                                // The tabel cell is parsed as that day's hours, 0 if
                                                // not numeric; in mode 2 the day amount is hourly
                                                // rate times hours, e.g. 100 × 8 = 800, while in
                                                // mode 1 each counted day adds the daily rate
                                                // unchanged.
                                                if (dividemultiply == 2)
                                                {
                                                    worktabelrate = worktabelsumhours * timenu;
                                                }
                                                worktabelsumcalc = worktabelsumcalc + worktabelrate;
                                                workdaysnu = workdaysnu + 1;
                                                worktabelhours = worktabelhours + timenu;

                                                // The day's amount goes into the matching D column,
                                                // and isPrMonthZBrutto counts these days so the
                                                // rounding difference can be spread over them later.
                                                drworktabel["D" + p.ToString()] = worktabelrate;
                                                isPrMonthZBrutto++;

                                            }
                                    // The date advances on every pass, counted or not, so
                                    // cycleraboty stays in step with p.
                                    dorabotatj = cycleraboty.AddDays(1);
                                }
                            }
                            else
                            {
                                // Добавление период НУ в месяце
                                if (calculateVidNachFromMonthWithoutPunctualdate(periodbeg, periodend, datecalc))
                                {

                                    // Without PUNCTUALDATE the month is taken from the tabel
                                    // totals when the period check passes, the employee was hired
                                    // by datecalc or within its month, and had not left before
                                    // datecalc.
                                    DateTime cycleraboty = datecalc;
                                    DateTime dorabotatj = cycleraboty.AddMonths(1).AddDays(-1);

                                    if (((dtworkbeg <= cycleraboty) || ((dtworkbeg.Month == cycleraboty.Month) && (dtworkbeg.Year == cycleraboty.Year))) && (cycleraboty <= dtworkend))
                                    {
                                        bool flag1 = false;
                                        if (dorabotatj.Month == dtworkend.Month)
                                            if (dorabotatj >= dtworkend)
                                            {
                                                flag1 = true;
                                            }
                                        bool flag3 = false;
                                        if (dtworkend >= dorabotatj)
                                        {
                                            flag3 = true;
                                        }
                                        // These flags accept both a leaving date inside this month
                                        // and one at or after its end, so a leaver is paid for the
                                        // tabel's worked time rather than skipped.
                                        if ((flag1 == true) || (flag3 == true))
                                        {
                                            // WORKDAYS and WORKHOURS are parsed strictly, so an
                                            // empty or non-numeric value throws out of the method.
                                            workdaysnu = int.Parse(drtabel[0]["WORKDAYS"].ToString());

                                            worktabelhours = double.Parse(drtabel[0]["WORKHOURS"].ToString());
                                            // Mode 2 pays the hourly rate times the tabel hours
                                            // (times T for group type 9), e.g. 100 × 160 = 16000;
                                            // mode 1 pays the daily rate times the tabel days,
                                            // e.g. 100 × 20 = 2000.
                                            if (dividemultiply == 2)
                                            {
                                                worktabelsumcalc = 0;
                                                if (dr["NTYPEGROUPSNU"].ToString() == "9")
                                                {
                                                    // находим длительность ночных часов
                                                    try
                                                    {
                                                        double timenuvrab = 0;
                                                        double.TryParse(dr["T"].ToString(), out timenuvrab);
                                                        worktabelsumcalc = worktabelsumhours * worktabelhours * timenuvrab;
                                                    }
                                                    catch
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("Отсутствует Вид НУ с типом группы 9 или настройте правильно НУ : " + dr["CODESNU"].ToString());
                                                    }

                                                }
                                                else
                                                {
                                                    worktabelsumcalc = worktabelsumhours * worktabelhours;
                                                }

                                            }
                                            else
                                            {
                                                worktabelsumcalc = 0;
                                                if (dr["NTYPEGROUPSNU"].ToString() == "9")
                                                {
                                                    // находим длительность ночных часов
                                                    try
                                                    {
                                                        double timenuvrab = 0;
                                                        double.TryParse(dr["T"].ToString(), out timenuvrab);
                                                        worktabelsumcalc = worktabelrate * workdaysnu * timenuvrab;
                                                    }
                                                    catch
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("Отсутствует Вид НУ с типом группы 9 или настройте правильно НУ : " + dr["CODESNU"].ToString());
                                                    }

                                                }
                                                else
                                                {
                                                    worktabelsumcalc = worktabelrate * workdaysnu;
                                                }


                                            }
                                        }
                                        // end -- определяем нужно ли вообще создавать типографский коэффициент
                                    }
                                }
                                // Конец - Добавление период НУ в месяце    
                            }
                        }
                        // Mode 0 replaces anything computed above with the flat sum times percent
                        // over 100, although a graph and tabel row are still needed to get here.
                        if (dividemultiply == 0)
                        {
                            worktabelsumcalc = work_sum * work_percent / 100;
                        }

                        // The SNU's group type decides whether the journal row carries worked days
                        // and hours: type "1" always, type "9" only when the entry's ISMAINFORDAY
                        // is "1"; other types, including the "0" default when no TYPEGROUPSNU row
                        // matches, leave them empty.
                        DataRow[] drgroupsnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["TYPEGROUPSNU"].Select("ID_TYPEGROUPSNU = " + drsnu["GROUPSNU"].ToString());

                        // по умолчанию 0 - отработанно по тарификации 
                        //              1 - отработанно по норме
                        string typenutabelchas = "0"; // По цепочке определяем ТипГруппыНУ
                        if ((drgroupsnu == null) || (drgroupsnu.Length == 0))
                        {
                            typenutabelchas = "0";
                        }
                        else
                        {
                            typenutabelchas = drgroupsnu[0]["NTYPEGROUPSNU"].ToString();

                        }
                        // по ТипуГруппыНУ заносим часы в табель


                        if (typenutabelchas == "1")
                        { drworktabel["WORKDAYS"] = workdaysnu; drworktabel["WORKHOURS"] = worktabelhours; }/*заносим часы в табель*/
                        else
                            if ((typenutabelchas == "9") && (dr["ISMAINFORDAY"].ToString() == "1"))
                            {
                                drworktabel["WORKDAYS"] = workdaysnu; drworktabel["WORKHOURS"] = worktabelhours;
                            }

                        // The unrounded total kept here is the base for the rounding difference
                        // spread over the day columns.
                        double worktabelsumcalctemp = worktabelsumcalc;

                        worktabelsumcalc = MyFormatFunctions.roundForBuh(worktabelsumcalc, 2);

                        if (typeskaz == "1")
                        {
                            // если расчет НУ по Пункту дате тогда сама сумма по НУ может
                            // немного отличаться от той же суммы посчитанной по начислению
                            // по этой причине в этом случае всегда есть вероятность величину
                            // округления прибавить к одному из дней периода , даже в случае если этот день НЕ рабочий
                            double allworkdaysresult = (worktabelsumcalctemp - worktabelsumcalc) / isPrMonthZBrutto;
                            // The per-day share of the rounding difference is subtracted from
                            // every non-empty D column, so the day values add up to the rounded S;
                            // e.g. 1000.004 over 4 days with a rounded 1000.00 takes 0.001 off
                            // each day. Columns D1 to D31 must exist in JOURNALCALCZP.
                            for (int pp = 1; pp < 32; pp++)
                            {
                                if (drworktabel["D" + pp.ToString()].ToString().Length != 0)
                                {
                                    double sumo = 0;
                                    double.TryParse(drworktabel["D" + pp.ToString()].ToString(), out sumo);
                                    sumo = sumo - allworkdaysresult;
                                    drworktabel["D" + pp.ToString()] = sumo;
                                }
                            }
                        }
                    }

                    // end -- определяем нужно ли вообще создавать типографский коэффициент

                    if ((!string.IsNullOrEmpty(idncalcoperation)) && (!string.IsNullOrEmpty(namencalcoperation)))
                    {
                        // Source priority: the entry's ID_SOURCE when it and NAMESOURCE are both
                        // non-empty, then the SNU's ID_SOURCEFINANCE with its NAMESOURCE,
                        // otherwise the employee's ID_SOURCEFINANCE read earlier.
                        idSource = idncalcoperation;
                    }
                    else
                        if ((!string.IsNullOrEmpty(idrcalcoperation)) && (!string.IsNullOrEmpty(namercalcoperation)))
                    {
                        idSource = idrcalcoperation;
                    }
                    else
                        if (idSource.Length > 0)
                    {
                        idSource = idSource;
                    }


                    // ID_SOURS stays unset when none of the three sources has a value.
                    if (idSource.Length > 0)
                        drworktabel["ID_SOURS"] = idSource;

                    // The default operation comes from the chosen source and the operation type
                    // that the dataSetForWageCalc helpers derive through the SNU's group, so it
                    // depends on the source picked above; the entry's ID_HOSOPERATION and then the
                    // SNU's replace it when id and name are both present.
                    idHosoperation = dataSetForWageCalc.getFieldValueFromSourceForIdSource(idSource, dataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu(dataSetForWageCalc.getGroupSnuFromIdGroupSnu(dr["ID_SNU"].ToString())));


                    if ((!string.IsNullOrEmpty(idtypecalcoperationR)) && (!string.IsNullOrEmpty(nametypecalcoperationR)))
                    {
                        idHosoperation = idtypecalcoperationR;
                    }
                    else
                        if ((!string.IsNullOrEmpty(idtypecalcoperationN)) && (!string.IsNullOrEmpty(nametypecalcoperationN)))
                    {
                        idHosoperation = idtypecalcoperationN;
                    }
                    else
                        if (idHosoperation.Length > 0)
                    {
                        idHosoperation = idHosoperation;
                    }
                    else
                    {
                        idHosoperation = "";
                    }

                    // ID_HOZOPER stays unset when no operation id was found.
                    if (idHosoperation.Length > 0)
                        drworktabel["ID_HOZOPER"] = idHosoperation;


                    // The group type 10 amount reaches this point without having passed through
                    // roundForBuh, so the total goes through it here before being stored.
                    worktabelsumcalc = MyFormatFunctions.roundForBuh(worktabelsumcalc, 2);

                    drworktabel["ID_REMITTEE"] = dr["ID_REMITTEE"];

                    // DATER takes the instance's DATERSTR and DATEU is datecalc as a short date;
                    // AUTOREC "P" and USER_ID "1" are the same on every row written here.
                    drworktabel["DATER"] = DATERSTR;
                    drworktabel["DATEU"] = datecalc.ToShortDateString();
                    drworktabel["ID_SOTRUDNIK"] = id_sotrudnik;
                    drworktabel["ID_SNU"] = dr["ID_SNU"];
                    drworktabel["S"] = worktabelsumcalc;
                    drworktabel["PUNCTUAL"] = typeskaz;
                    drworktabel["AUTOREC"] = "P";
                    drworktabel["CODESNU"] = drsnu["CODESNU"];
                    drworktabel["USER_ID"] = "1";
                    // MODEL_ID holds this WageCalc instance's hash code, so rows from the same
                    // calculation object share one value.
                    drworktabel["MODEL_ID"] = this.GetHashCode();
                    // Zero totals are never added, so the detached row and any day values it
                    // gathered are discarded.
                    if (worktabelsumcalc != 0)
                        ds.Tables["JOURNALCALCZP"].Rows.Add(drworktabel);
                }
            }

        }

    }
}
