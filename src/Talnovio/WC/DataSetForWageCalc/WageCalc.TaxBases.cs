/*
 * Builds an employee's tax bases from wage-journal rows and turns them into tax amounts for
 * WageCalc. Journal rows for ID_SOTRUDNIKSTR are sorted into prof, pn, ato, alimenti, soclgota and
 * several ESV bases according to flags on each row's SNU record, optionally with per-source
 * breakdowns. calcTaxForCurMonth turns the bases into amounts. The correctCur... methods then
 * subtract what JOURNALNAK already holds for the same dateu, leaving only the change. calcAtoTax_
 * and calcPostTaxFromAlimentitax run the whole path for one kind: they read JOURNALCALCZP,
 * compute, and write a result row back through dataSetForWageCalc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Talnovio.SystemFunctions;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;


namespace Talnovio.WC.DataSetForWageCalc
{
    public partial class WageCalc
    {
        /// <summary>
        /// Sums the ato base from this employee's JOURNALCALCZP rows, computes ato on it with the
        /// four-argument calcAtoTax, and records a positive result under code "381" together with
        /// the total base and its per-source split.
        /// </summary>
        public void calcAtoTax_(DateTime dateu, ref DataSet DS)
        {
            // Per-source split of the base, keyed by ID_SOURS, built alongside the total so both
            // can be passed to the journal write.
            List<DoubleSumForSource> dohodFromSourceForAtotax = new List<DoubleSumForSource>();
            double dohodForAtotax = 0;
            double atoCalced = 0;
            // The employee id is concatenated into the filter text, so ID_SOTRUDNIKSTR must be a
            // numeric string for the expression to parse.
            DataRow[] sotrundnikRows = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"].Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);
            string nTypePenTax = "";            
            nTypePenTax = dataSetForWageCalc.getNTypePenTaxFromSotrudnikIfSotrudnikExists(ref sotrundnikRows);
            string nTypeEsvTax = "";            
            nTypeEsvTax = dataSetForWageCalc.getNTypeEsvTaxFromSotrudnikIfSotrudnikExists(ref sotrundnikRows);
            // Only rows with CODESNU above 2000 count toward this base; the rows are ordered by
            // CODESNU.
            DataRow[] journal = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALCALCZP"].Select(" ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + " and CODESNU > 2000", "CODESNU");
            foreach (DataRow row in journal)//по журналу
            {
                double dohod = 0;
                DataRow snu = getSnuForDescriptionForId(row["ID_SNU"].ToString());
                // Each row's SNU record decides inclusion; rows whose OUTWORKTAXCAL is anything
                // other than "1" are skipped entirely.
                if (snu["OUTWORKTAXCAL"].ToString() == "1")//облагаемая ато
                {
                    // double.Parse throws on an empty or non-numeric S, which aborts the whole
                    // calculation rather than treating the row as zero.
                    dohod = double.Parse(row["S"].ToString());
                    addSumToArrayFromSource(dohodFromSourceForAtotax, row["ID_SOURS"].ToString(), dohod);
                    dohodForAtotax += dohod;
                }
            }
            // int.Parse needs nTypeEsvTax to hold an integer, and an empty or non-numeric value
            // raises FormatException. Example: flagged rows of 3000 and 2000 give a base of 5000,
            // which is passed to calcAtoTax with that type.
            atoCalced = MyFormatFunctions.roundForBuh(this.calcAtoTax(this.ID_SOTRUDNIKSTR, dateu, dohodForAtotax, int.Parse(nTypeEsvTax)), 2);
            // A zero or negative result writes nothing, so employees without ato income get no row
            // under this code.
            if (atoCalced > 0)
                dataSetForWageCalc.addResultCalcedTaxToJournalcalczpFromTax(this.ID_SOTRUDNIKSTR, "0", ref dateu, ref dater, atoCalced, dohodForAtotax, dohodFromSourceForAtotax, "381");
        }
        /// <summary>
        /// For each distinct remittee on the employee's 769/770 deductions, sums those deductions,
        /// computes posttax on the sum with calcPosttax and records it under code "869". Journal
        /// rows come from the DS argument, while the employee row comes from dataSetForWageCalc.
        /// </summary>
        public void calcPostTaxFromAlimentitax(DateTime dateu, ref DataSet DS)
        {
            DataRow[] sotrundnikRows = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"].Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);
            // Distinct ID_REMITTEE values, kept in the order first met in the CODESNU-sorted rows.
            List<string> remittee_Alimentitax_for_sotrudnik = new List<string>();
            //проверить что за удержания алименты и есть ли у них код контрагента
            DataRow[] removedAlimenty = DS.Tables["JOURNALCALCZP"].Select("((CODESNU=769) or (CODESNU=770)) and (ID_REMITTEE>0) and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ")", "CODESNU");
            foreach (DataRow rowJournal in removedAlimenty)
            {
                // flagFind stays true only when no earlier entry matches. The inner loop does not
                // stop at a match, so every listed entry is compared.
                bool flagFind = true;
                foreach (string remittee in remittee_Alimentitax_for_sotrudnik)
                {
                    if (rowJournal["ID_REMITTEE"].ToString() == remittee)
                    {
                        //такой контрагент
                        //уже есть
                        flagFind = false;
                    }
                }
                if (flagFind)
                    //такого контрагента
                    //нет
                    remittee_Alimentitax_for_sotrudnik.Add(rowJournal["ID_REMITTEE"].ToString());
            }
            //посчитать сумму удержаний для каждого контрагента - алименты
            double summ = 0;
            // Each remittee re-selects its own rows, and summ is reset for each one so totals
            // never carry over. Example: rows of 1000 (769) and 500 (770) for remittee 12 give
            // summ 1500.
            foreach (string remitt in remittee_Alimentitax_for_sotrudnik)
            {
                DataRow[] removedAlimentyForRemitt = DS.Tables["JOURNALCALCZP"].Select("((CODESNU=769) or (CODESNU=770)) and (ID_REMITTEE=" + remitt + ") and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ")", "CODESNU");
                summ = 0;
                foreach (DataRow rowJournalForCalc in removedAlimentyForRemitt)
                {
                    double s = 0;
                    // TryParse leaves s at 0 for an unreadable S, so such a row adds nothing
                    // instead of throwing.
                    double.TryParse(rowJournalForCalc["S"].ToString(), out s);
                    summ += s;
                }
                //расчитать сумму почтовых
                double TaxForRemitt = MyFormatFunctions.roundForBuh(this.calcPosttax(summ, remitt), 2);
                // s1 stays 0 and is passed unchanged to the journal write.
                double s1 = 0;
                string sourFinance = string.Empty;
                // The source for the new row comes from the employee's first SOTRUDNIK row; with
                // no such row it is empty.
                if (sotrundnikRows.Length > 0)
                    sourFinance = sotrundnikRows[0]["ID_SOURCEFINANCE"].ToString();
                else
                    sourFinance = string.Empty;
                //внести расчет в журнал
                if (TaxForRemitt > 0)
                {
                    // Both date arguments are dateu, the tax amount is passed twice, and the
                    // remittee id is kept on the row.
                    dataSetForWageCalc.AddTaxInJournalcalczp(ID_SOTRUDNIKSTR, dateu, dateu, "869", TaxForRemitt, remitt, sourFinance, string.Empty, TaxForRemitt, s1, "0");

                }
            }
        }
        /// <summary>
        /// расчет почтовых для добавки алиментов
        /// </summary>
        /// <param name="sum">сумма</param>
        /// <param name="id_remittee">контрагент</param>
        /// <returns>почтовые</returns>
        private double calcPosttax(double sum, string id_remittee)
        {
            // The rate lookup has two parts: the remittee's ID_TYPEALIMTAX narrows the
            // STAVKAFORPOST rows, and sum must lie between minsum and maxsum inclusive. The first
            // matching row supplies STAVKA and MINTAX.
            double dohod = sum;         // доход на который начисляется алименты
            string WHERE = "";          // условие для выбора 
            string id_typealimtax = ""; // id_trypealimtax контрагента
            // This default of "1" holds when id_remittee is empty or no REMITTEE row is found, so
            // those cases use the additive formula.
            string nameTypeAlimTax = "1";// старый/новый порядок добавления алиментов
            // старый или новый порядок : "1" или "2"
            if (id_remittee.Length > 0)
            {
                // выбираем id_typealimtax для контрагента
                DataRow[] dR1 = this.getDataSetForRemitteeFromDB(id_remittee).Tables["REMITTEE"].Select();
                // With no REMITTEE row the type filter is dropped, and a row of any type whose
                // range fits can be chosen.
                if (dR1.Length > 0)
                {
                    id_typealimtax = dR1[0]["ID_TYPEALIMTAX"].ToString();
                    nameTypeAlimTax = getTypeAlimTax(id_typealimtax);
                    // The trailing "and" joins this condition to the range condition appended
                    // below.
                    WHERE = "(ID_TYPEALIMTAX = " + id_typealimtax + ") and ";
                }
                else
                {
                    id_typealimtax = "0";
                    WHERE = "";
                }
            }
            else
            {
                id_typealimtax = "0";
                WHERE = "";
            }
            // Replace turns a decimal comma into a point, because DataTable filter expressions
            // read numeric literals with a point. Example: 1500,5 becomes 1500.5, giving
            // "(minsum<=1500.5) and (maxsum>=1500.5 )".
            WHERE = WHERE + " (minsum<=" + sum.ToString().Replace(",", ".") + ") and (maxsum>=" + sum.ToString().Replace(",", ".") + " )";
            // строки из справочника для добавки почтовых
            DataRow[] dR = this.dataSetForWageCalc.dSWageCalc.Tables["STAVKAFORPOST"].Select(WHERE);
            double stavka;  // ставка из выбранной строки из справочника
            double mintax;  // минимальная сумма к удержанию из выбранной строки из справочника
            // If several rows match, only the first returned is used. With none, rate and minimum
            // are 0, the result is 0, and the caller records nothing.
            if (dR.Length > 0)
            {
                // An unreadable STAVKA or MINTAX reads as 0.
                double.TryParse(dR[0]["STAVKA"].ToString(), out stavka);
                double.TryParse(dR[0]["MINTAX"].ToString(), out mintax);
            }
            else
            {
                stavka = 0;
                mintax = 0;
            }
            // Example with sum 1500, STAVKA 0.01 and MINTAX 5: type "1" gives 1500*0.01+5 = 20.
            if (nameTypeAlimTax == "1")
            {
                // если старый порядок добавления почтовых
                double d5 = sum * stavka + mintax;
                return d5;
            }
            else
            {
                // если новый порядок добавления почтовых
                double d5 = sum * stavka;
                // For any other type, MINTAX acts as a floor. The same inputs give max(15, 5) =
                // 15, and a sum of 300 gives max(3, 5) = 5.
                d5 = d5 > mintax ? d5 : mintax;                    
                return d5;
            }
        }
        /// <summary>
        /// через id_typealimtax получить тип алиментов "старый порядок"/"новый порядок"
        /// </summary>
        /// <param name="id_typealimtax">id_typealimtax контрагента</param>
        /// <returns>"1" или "2"</returns>
        private string getTypeAlimTax(string id_typealimtax)
        {
            // The default "1" is returned when the query yields no row, the reader is not
            // obtained, or an exception is caught.
            string str1 = "1";
            ParamValues paramValues = new ParamValues();
            // The id is bound by name to @ID_TYPEALIMTAX in the query text as an INTEGER
            // parameter.
            ParamValueInfo paramValue = new ParamValueInfo("INTEGER", 0, id_typealimtax);
            paramValues.Add("ID_TYPEALIMTAX", paramValue);
            System.Collections.ArrayList strConnectionList = new System.Collections.ArrayList();
            FbConnection conn = new FbConnection();
            // The explicit cast throws InvalidCastException if openSelectFunctions is another
            // type. This happens before the try block, so no message box is shown for it.
            Talnovio.OneTableViewBaseForms.DefaultIOpenSelectRelease wageCalcWINTask = (Talnovio.OneTableViewBaseForms.DefaultIOpenSelectRelease)this.dataSetForWageCalc.openSelectFunctions;
            Talnovio.ManagerCoordination.ManagerCoordinationSystem mcs = wageCalcWINTask.CurrentManagerCoordinationSystem;
            Talnovio.ManagerConnection.ManagerConnectionSystem mcsystem = mcs.getManagerConnectionSystem();
            // A new connection is obtained for this single lookup and is closed in finally.
            conn = mcsystem.getNewConnection(ref strConnectionList);

            System.Text.StringBuilder stringBuilder;
            // SQL - запрос на получение типа алиментах "старый порядок"/"новый порядок"
            stringBuilder = this.createSqlTextForGetNTypeAlimTax();
            try
            {
                FbDataReader reader;
                // Rows are read only when configReaderForSelect returns true and hands back a
                // non-null reader.
                if (DataModel.configReaderForSelect(conn, stringBuilder.ToString(), ref paramValues, out reader))
                {
                    if (reader != null)
                    {
                        // If several rows come back, the last one's NTYPEALIMTAX is kept.
                        while (reader.Read())
                        {
                            str1 = reader["NTYPEALIMTAX"].ToString();
                        }
                    }
                }
            }
            catch
            {
                // The error is shown to the user and not rethrown, so calcPosttax continues with
                // whatever str1 holds, normally the default "1".
                MessageBox.Show("Возникла ошибка при получении типа алиментов!");
            }
            finally
            {
                conn.Close();
                // ClearPool empties the connection pool for this connection's string, so the next
                // lookup does not reuse a pooled physical connection.
                FbConnection.ClearPool(conn);      
            }
            return str1;
        }
        /// <summary>
        /// Создает SQL запрос для типа алиментов "старый порядок"/"новый порядок"
        /// </summary>
        /// <returns>SQL запрос</returns>
        private System.Text.StringBuilder createSqlTextForGetNTypeAlimTax()
        {
            // Selects every column, although getTypeAlimTax reads only NTYPEALIMTAX.
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("select * from TYPEALIMTAX where ID_TYPEALIMTAX=@ID_TYPEALIMTAX");
            return stringBuilder;
        }
        /// <summary>
        /// для id_remittee получить каталог контрагента
        /// </summary>
        /// <param name="id_remittee">id_remittee контрагента</param>
        /// <returns>каталог контрагента</returns>
        private DataSet getDataSetForRemitteeFromDB(string id_remittee)
        {
            // This DataSet is returned with no tables when id_remittee is not a positive integer.
            DataSet dS = new DataSet();
            int remitt;
            // TryParse sets remitt to 0 for non-numeric text, so such ids also take the empty
            // path.
            int.TryParse(id_remittee,out remitt);
            if (remitt > 0)
            {
                // The empty model only supplies a blank filter for REMITTEE. The filled filter
                // then yields a second model loaded for that single id, whose data source is
                // returned.
                Talnovio.DataModels.DataModel tmpDM = dataSetForWageCalc.openSelectFunctions.getEmptyDataModelForTable("REMITTEE");
                Talnovio.DataModels.FilterModel filterModelForRemittee = tmpDM.getSqlTxts().createEmptyFilterModel();
                filterModelForRemittee["ID_REMITTEE"].Value = id_remittee;
                filterModelForRemittee["ID_REMITTEE"].SqlOperation = Talnovio.DataModels.SqlOperations._Equal;
                filterModelForRemittee["ID_REMITTEE"].ALiaseTableName = "r";
                tmpDM = dataSetForWageCalc.openSelectFunctions.getDataModelWithFilterModelForTable("REMITTEE", ref filterModelForRemittee);
                dS = tmpDM.getDataSource();
            }
            return dS;
        }
        /// <summary>
        /// Adds each journal row's S into every base whose SNU flag is "1", so one row can feed
        /// several bases at once. Totals and per-source lists are added onto what the caller passes
        /// in, so they must start at zero for a fresh base. When either type string is empty,
        /// nothing is added and all arguments stay as passed.
        /// </summary>
        public void createBaseForTaxFromJournal(string id_typeEsvTax, string id_typeEscCh, ref double dohodForProfs, ref double dohodForPntax, ref double dohodForAtotax, ref double dohodForSoclgota, ref double dohodForAlimenti, ref double dohodSiscklistForEsv, ref double dohodFLWithoutSicklistForEsv, ref double dohodGEWithoutSicklistForEsv, ref double dohodDisabledWithoutSicklistForEsv, ref double dohodFromWCForEsv, ref double dohodFromMEForEsv, DataRow[] journal, ref List<DoubleSumForSource> dohodFromSourceForProfs, ref List<DoubleSumForSource> dohodFromSourceForPntax, ref List<DoubleSumForSource> dohodFromSourceForAtotax, ref List<DoubleSumForSource> dohodFromSourceForAlimenti, ref List<DoubleSumForSource> dohodFromSourceForSicklistEsv, ref List<DoubleSumForSource> dohodFromSourceForFLWithoutSicklistEsv, ref List<DoubleSumForSource> dohodFromSourceForGEWithoutSicklistEsv, ref List<DoubleSumForSource> dohodFromSourceForDisabledWithoutSicklistEsv, ref List<DoubleSumForSource> dohodFromSourceForWCEsv, ref List<DoubleSumForSource> dohodFromSourceForMEEsv)
        {
            //анализ базы по строкам
            if (id_typeEsvTax.Length > 0 && id_typeEscCh.Length > 0)
            {
                foreach (DataRow row in journal)//по журналу
                {                    
                    DataRow snu = getSnuForDescriptionForId(row["ID_SNU"].ToString());
                    DataRow sotrudnik = dataSetForWageCalc.getSotrundnikForDiscription(this.ID_SOTRUDNIKSTR);
                    double summForRow = 0;//доход
                    summForRow = 0;
                    if (snu["PROFTRAXCAL"].ToString() == "1")//облагаемый проф
                    {
                        // The prof base needs both the SNU flag and the employee's PROFTAXCALC set
                        // to "1".
                        if (sotrudnik["PROFTAXCALC"].ToString() == "1")
                        {
                            // double.Parse throws on an empty or non-numeric S, which stops the
                            // whole pass part-way with the totals so far already changed.
                            summForRow = double.Parse(row["S"].ToString());
                            addSumToArrayFromSource(dohodFromSourceForProfs, row["ID_SOURS"].ToString(), summForRow);
                            dohodForProfs += summForRow;
                        }
                    }
                    summForRow = 0;
                    if (snu["PNTAXCALC"].ToString() == "1")//облагаемый пн
                    {
                        summForRow = double.Parse(row["S"].ToString());
                        addSumToArrayFromSource(dohodFromSourceForPntax, row["ID_SOURS"].ToString(), summForRow);
                        dohodForPntax += summForRow;
                        // Soclgota counts only rows that are already in the pn base, and it has no
                        // per-source list.
                        if (snu["SOCPRIVILEGE"].ToString() == "1")
                        {
                            //дополнительно берем льготы в account для пн
                            dohodForSoclgota += double.Parse(row["S"].ToString());
                        }
                    }
                    summForRow = 0;
                    if (snu["OUTWORKTAXCAL"].ToString() == "1")//облагаемая ато
                    {
                        summForRow = double.Parse(row["S"].ToString());
                        addSumToArrayFromSource(dohodFromSourceForAtotax, row["ID_SOURS"].ToString(), summForRow);
                        dohodForAtotax += summForRow;
                    }
                    summForRow = 0;
                    if (snu["ALIMENTTAXCALC"].ToString() == "1")//облагаемые алименты
                    {
                        summForRow = double.Parse(row["S"].ToString());
                        addSumToArrayFromSource(dohodFromSourceForAlimenti, row["ID_SOURS"].ToString(), summForRow);
                        dohodForAlimenti += summForRow;
                    }
                    summForRow = 0;
                    // ESV routing checks the SNU group code first, then id_typeEscCh and
                    // id_typeEsvTax. A row may land in zero, one or two ESV bases.
                    if (snu["ESVTAXCALC"].ToString() == "1")//облагаемый esv
	                {
                        summForRow = double.Parse(row["S"].ToString());
                        // Groups "71", "72" and "73" count only for types "1", "2" and "6"; for
                        // any other type these rows stay out of every ESV base.
                        if (this.dataSetForWageCalc.getGroupSnuFromIdGroupSnu(snu["GROUPSNU"].ToString()) == "71" ||
                            this.dataSetForWageCalc.getGroupSnuFromIdGroupSnu(snu["GROUPSNU"].ToString()) == "72" ||
                            this.dataSetForWageCalc.getGroupSnuFromIdGroupSnu(snu["GROUPSNU"].ToString()) == "73")
                        {
                            if (id_typeEsvTax == "1" || id_typeEsvTax == "2" || id_typeEsvTax == "6")
	                        {
                                //для по часовой оплате и т.д. когда больничный оплачивает ФСС
		                        //расчитываем esv с больничного
                                dohodSiscklistForEsv+=summForRow;
                                addSumToArrayFromSource(dohodFromSourceForSicklistEsv, row["ID_SOURS"].ToString(), summForRow);
	                        }
                        }
                        else if (this.dataSetForWageCalc.getGroupSnuFromIdGroupSnu(snu["GROUPSNU"].ToString()) == "81")
                        {
                            // Group "81" rows go to the WC base whatever the two type strings are.
                            dohodFromWCForEsv += summForRow;
                            addSumToArrayFromSource(dohodFromSourceForWCEsv, row["ID_SOURS"].ToString(), summForRow);
                        }
                        else
                        {
                            // Example: a row of 1000 in another group with id_typeEscCh "2" and
                            // id_typeEsvTax "1" adds 1000 to both the disabled base and the FL
                            // base. With type "3" it adds 1000 to the disabled base only.
                            if (id_typeEscCh == "2")
	                        {
                                //для инвалидов 2-й группы
                                dohodDisabledWithoutSicklistForEsv += summForRow;
                                addSumToArrayFromSource(dohodFromSourceForDisabledWithoutSicklistEsv, row["ID_SOURS"].ToString(), summForRow);

                                if (id_typeEsvTax == "1" && id_typeEscCh == "2")
	                            {
                                    //по часовой оплате -считали не включается в FL
                                    dohodFLWithoutSicklistForEsv += summForRow;
                                    addSumToArrayFromSource(dohodFromSourceForFLWithoutSicklistEsv, row["ID_SOURS"].ToString(), summForRow);
	                            }
                                if (id_typeEsvTax == "2" && id_typeEscCh == "2")
	                            {
                                    //по почасовой оплате - не считали 
                                    dohodGEWithoutSicklistForEsv += summForRow;
                                    addSumToArrayFromSource(dohodFromSourceForGEWithoutSicklistEsv, row["ID_SOURS"].ToString(), summForRow);
	                            }
	                        }
	                        else//не инвалиды 2-й группы
	                        {
                                // Without id_typeEscCh "2", types "1" to "4" each pick a single
                                // base, and any other type value leaves the row out.
                                if (id_typeEsvTax == "1")
	                            {
                                    //110% (49.5/45)
                                    dohodFLWithoutSicklistForEsv += summForRow;
                                    addSumToArrayFromSource(dohodFromSourceForFLWithoutSicklistEsv, row["ID_SOURS"].ToString(), summForRow);
	                            }
                                if (id_typeEsvTax == "2")
                                {
                                    //часовая
                                    dohodGEWithoutSicklistForEsv += summForRow;
                                    addSumToArrayFromSource(dohodFromSourceForGEWithoutSicklistEsv, row["ID_SOURS"].ToString(), summForRow);
                                }
                                if (id_typeEsvTax == "3")
                                {
                                    //дог. подряда
                                    dohodFromMEForEsv += summForRow;
                                    addSumToArrayFromSource(dohodFromSourceForMEEsv, row["ID_SOURS"].ToString(), summForRow);
                                }                                
                                // Type "4" shares the WC base and its source list with group "81"
                                // rows.
                                if (id_typeEsvTax == "4")
                                {
                                    //компенсации
                                    dohodFromWCForEsv += summForRow;
                                    addSumToArrayFromSource(dohodFromSourceForWCEsv, row["ID_SOURS"].ToString(), summForRow);
                                }
	                        }
                        }                        
	                }
                }
            }
        }

        /// <summary>
        /// для проф.взноса сначала надо добавить доход из суточных по коецурентской цене
        /// </summary>
        /// <param name="dohodForProfsCh"></param>
        /// <param name="journal"></param>
        /// <param name="dohodFromSourceForProfsCh"></param>
        public void createBaseForChFromJournal(ref double dohodForProfsCh, DataRow[] journal, ref List<DoubleSumForSource> dohodFromSourceForProfsCh)
        {
            foreach (DataRow row in journal)//по журналу
            {
                DataRow snu = getSnuForDescriptionForId(row["ID_SNU"].ToString());
                DataRow sotrudnik = dataSetForWageCalc.getSotrundnikForDiscription(this.ID_SOTRUDNIKSTR);
                double summForRow = 0;//доход
                summForRow = 0;
                // Selects rows by PROFCHERGE rather than PROFTRAXCAL, with the same employee
                // PROFTAXCALC check, and adds each one to both the total and the per-source list.
                if (snu["PROFCHERGE"].ToString() == "1")//облагаемый проф
                {
                    if (sotrudnik["PROFTAXCALC"].ToString() == "1")
                    {
                        summForRow = double.Parse(row["S"].ToString());
                        addSumToArrayFromSource(dohodFromSourceForProfsCh, row["ID_SOURS"].ToString(), summForRow);
                        dohodForProfsCh += summForRow;
                    }
                }
            }
        }

        /// <summary>
        /// Adds sum to the entry whose nameSource equals id_source by ordinal string comparison, or
        /// appends a new entry if none matches. Example: with the list {"3": 100}, adding ("3", 50)
        /// gives 150, and adding ("4", 20) appends {"4": 20}.
        /// </summary>
        private static void addSumToArrayFromSource(List<DoubleSumForSource> dohodFromSourceForPension, string id_source, double sum)
        {
            bool flag = true;
            foreach (DoubleSumForSource doubleSum in dohodFromSourceForPension)
            {
                if (doubleSum.nameSource == id_source)
                {
                    flag = false;
                    // The change made through the loop variable reaches the list entry because
                    // DoubleSumForSource is a class. break stops at the first match.
                    doubleSum.sum += sum;                    
                    break;
                }
            }
            if (flag)
            {
                //новая запись по новому источнику
                DoubleSumForSource dohodFromSource = new DoubleSumForSource();
                dohodFromSource.sum = sum;
                dohodFromSource.nameSource = id_source;
                dohodFromSourceForPension.Add(dohodFromSource);
            }
        }
        /// <summary>
        /// Same prof, pn, soclgota, ato and alimenti rules as the longer overload, but without ESV
        /// bases, without per-source lists and without the type-string guard.
        /// </summary>
        public void createBaseForTaxFromJournal(ref double dohodForProfs, ref double dohodForPntax, ref double dohodForAtotax, ref double dohodForSoclgota, ref double dohodForAlimenti,  DataRow[] journal)
        {
            //анализ базы по строкам
            foreach (DataRow row in journal)
            {
                DataRow snu = getSnuForDescriptionForId(row["ID_SNU"].ToString());
                DataRow sotrudnik = dataSetForWageCalc.getSotrundnikForDiscription(this.ID_SOTRUDNIKSTR);
                if (snu["PROFTRAXCAL"].ToString() == "1")
                {
                    if (sotrudnik["PROFTAXCALC"].ToString() == "1")
                    {
                        dohodForProfs += double.Parse(row["S"].ToString());
                    }
                }
                if (snu["PNTAXCALC"].ToString() == "1")
                {
                    dohodForPntax += double.Parse(row["S"].ToString());
                    if (snu["SOCPRIVILEGE"].ToString() == "1")
                    {
                        //дополнительно берем льготы в account для пн
                        dohodForSoclgota += double.Parse(row["S"].ToString());
                    }
                }
                if (snu["OUTWORKTAXCAL"].ToString() == "1")
                {
                    dohodForAtotax += double.Parse(row["S"].ToString());
                }
                if (snu["ALIMENTTAXCALC"].ToString() == "1")
                {
                    dohodForAlimenti += double.Parse(row["S"].ToString());
                }
            }
        }
        /// <summary>
        /// для проф.взноса сначала надо добавить доход из суточных по коецурентской цене
        /// </summary>
        /// <param name="dohodForProfsCh"></param>
        /// <param name="journal"></param>
        public void createBaseForNFZPFromJournal(ref double dohodForProfsCh, DataRow[] journal)
        {
            // Totals-only counterpart of createBaseForChFromJournal with the same PROFCHERGE and
            // PROFTAXCALC checks.
            foreach (DataRow row in journal)//по журналу
            {
                DataRow snu = getSnuForDescriptionForId(row["ID_SNU"].ToString());
                DataRow sotrudnik = dataSetForWageCalc.getSotrundnikForDiscription(this.ID_SOTRUDNIKSTR);
                if (snu["PROFCHERGE"].ToString() == "1")//облагаемый проф
                {
                    if (sotrudnik["PROFTAXCALC"].ToString() == "1")
                    {
                        dohodForProfsCh += double.Parse(row["S"].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Типы расчета ПН, ЕСВ, АО при нулевых значениях 0 - нижний порог/1 - верхний порог
        /// </summary>
        /// <returns></returns>
        public string getTypeCalcTax()
        {
            // Fixed value: every caller gets "1".
            string typeCalcTax = "1";
            return typeCalcTax;
        }
        /// <summary>
        /// окончание корректировки нфзп
        /// </summary>
        /// <param name="dateu"></param>
        /// <param name="profsCalcedCh"></param>
        /// <param name="esvFromSicklistCalcedCh"></param>
        /// <param name="esvFromWithoutSicklistCalcedCh"></param>
        /// <param name="esvFromDisabledWithoutSicklistCalcedCh"></param>
        /// <param name="esvFromMECalcedCh"></param>
        /// <param name="esvFromWCCalcedCh"></param>
        public void correctCurNFZPFromPrevMonths(ref DateTime dateu, ref double profsCalcedCh, ref double esvFromSicklistCalcedCh, ref double esvFromWithoutSicklistCalcedCh, ref double esvFromDisabledWithoutSicklistCalcedCh, ref double esvFromMECalcedCh, ref double esvFromWCCalcedCh)
        {
            // Each value already written to JOURNALNAK for this dateu under ID_TYPENFZP "5" to
            // "10" is subtracted from the fresh amount, leaving only the change. Example:
            // profsCalcedCh 120 with 100 already recorded gives 20, and a recorded value above the
            // new one gives a negative result.
            double profsCalcedFromlastMonthCh = getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(dateu, "5");
            double esvFromWithoutSicklistCalcedFromlastMonthCh = getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(dateu, "6");
            double esvFromSicklistCalcedFromlastMonthCh = getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(dateu, "7");
            double esvFromDisabledWithoutSicklistCalcedFromlastMonthCh = getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(dateu, "8");
            double esvFromWCCalcedFromlastMonthCh = getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(dateu, "9");
            double esvFromMECalcedFromlastMonthCh = getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(dateu, "10");
            // обработать в соответствии с типом расчета проф взноса
            profsCalcedCh = MyFormatFunctions.roundForBuh(profsCalcedCh - profsCalcedFromlastMonthCh, 8);
            // These differences are rounded with 8 as the second roundForBuh argument, unlike the
            // 2 used in correctCurTaxFromPrevMonths.
            esvFromWithoutSicklistCalcedCh = MyFormatFunctions.roundForBuh(esvFromWithoutSicklistCalcedCh - esvFromWithoutSicklistCalcedFromlastMonthCh, 8);
            esvFromSicklistCalcedCh = MyFormatFunctions.roundForBuh(esvFromSicklistCalcedCh - esvFromSicklistCalcedFromlastMonthCh, 8);
            esvFromDisabledWithoutSicklistCalcedCh = MyFormatFunctions.roundForBuh(esvFromDisabledWithoutSicklistCalcedCh - esvFromDisabledWithoutSicklistCalcedFromlastMonthCh, 8);
            esvFromMECalcedCh = MyFormatFunctions.roundForBuh(esvFromMECalcedCh - esvFromMECalcedFromlastMonthCh, 8);
            esvFromWCCalcedCh = MyFormatFunctions.roundForBuh(esvFromWCCalcedCh - esvFromWCCalcedFromlastMonthCh, 8);
        }
        /// <summary>
        /// для типа выплат объемы выплат для текущего месяца без учета предыдущих месяцев
        /// </summary>
        /// <param name="dateu"></param>
        /// <param name="profsCalced"></param>
        /// <param name="pnCalced"></param>
        /// <param name="atoCalced"></param>
        /// <param name="esvFromSicklistCalced"></param>
        /// <param name="esvFromFLWithoutSicklistCalced"></param>
        /// <param name="esvFromGEWithoutSicklistCalced"></param>
        /// <param name="esvFromMECalced"></param>
        /// <param name="esvFromWCCalced"></param>
        public void correctCurTaxFromPrevMonths(ref DateTime dateu, ref double profsCalced, ref double pnCalced, ref double atoCalced, ref double esvFromSicklistCalced, ref double esvFromFLWithoutSicklistCalced, ref double esvFromGEWithoutSicklistCalced, ref double esvFromMECalced, ref double esvFromWCCalced)
        {

            // Earlier amounts are looked up by SNU code for the same dateu with no remittee
            // condition. A code missing from SNU throws StavkaValueException before any ref value
            // has been changed.
            double profsCalcedFromlastMonth = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "762", string.Empty);
            double pnCalcedFromlastMonth = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "681", string.Empty);
            double atoCalcedFromlastMonth = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "381", string.Empty);
            double esvFromSicklistCalcedFromlastMonth = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "300", string.Empty);
            double esvFromFLWithoutSicklistCalcedFromlastMonth = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "320", string.Empty);
            double esvFromGEWithoutSicklistCalcedFromlastMonth = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "315", string.Empty);
            double esvFromMECalcedFromlastMonth = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "310", string.Empty);
            double esvFromWCCalcedFromlastMonth = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "305", string.Empty);
            //обработать в соответствии с типом расчета проф взноса
            profsCalced = MyFormatFunctions.roundForBuh(profsCalced - profsCalcedFromlastMonth, 2);
            // Example: pnCalced 1800 with 1500 already in JOURNALNAK for this dateu becomes 300.
            pnCalced = MyFormatFunctions.roundForBuh(pnCalced - pnCalcedFromlastMonth, 2);
            // When getTypeCalcWTaxDateuForMonth(DATERDT) returns "YES", atoCalced keeps its
            // incoming value. calcTaxForCurMonth sets ato to 0 under the same condition.
            if (getTypeCalcWTaxDateuForMonth(this.DATERDT) != "YES")
                atoCalced = MyFormatFunctions.roundForBuh(atoCalced - atoCalcedFromlastMonth, 2);
            esvFromSicklistCalced = MyFormatFunctions.roundForBuh(esvFromSicklistCalced - esvFromSicklistCalcedFromlastMonth, 2);
            esvFromFLWithoutSicklistCalced = MyFormatFunctions.roundForBuh(esvFromFLWithoutSicklistCalced - esvFromFLWithoutSicklistCalcedFromlastMonth, 2);
            esvFromGEWithoutSicklistCalced = MyFormatFunctions.roundForBuh(esvFromGEWithoutSicklistCalced - esvFromGEWithoutSicklistCalcedFromlastMonth, 2);
            esvFromMECalced = MyFormatFunctions.roundForBuh(esvFromMECalced - esvFromMECalcedFromlastMonth, 2);
            esvFromWCCalced = MyFormatFunctions.roundForBuh(esvFromWCCalced - esvFromWCCalcedFromlastMonth, 2);
        }
        /// <summary>
        /// получить начислено для nTypeNFZP за последний месяц
        /// </summary>
        /// <param name="dateu"></param>
        /// <param name="nTypeNFZP"></param>
        /// <returns></returns>
        private double getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(DateTime dateu, string nTypeNFZP)
        {
            // Sums S over this employee's JOURNALNAK rows whose ID_TYPENFZP equals the given text
            // and whose DATEU matches dateu; the result is 0 when no row matches.
            double calced = 0;
            double summaInRow = 0;
            System.Data.DataTable dTJournal = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALNAK"];
            DataRow[] rowsJournal = dTJournal.Select("ID_TYPENFZP = '" + nTypeNFZP + "' and DATEU='" + dateu.ToShortDateString() + "' and ID_SOTRUDNIK=" + this.ID_SOTRUDNIKSTR, "CODESNU");
            foreach (DataRow rowJournalForCalc in rowsJournal)
            {
                // A failed TryParse sets summaInRow to 0, so an unreadable S contributes nothing.
                double.TryParse(rowJournalForCalc["S"].ToString(), out summaInRow);
                calced += summaInRow;
            }
            return calced;
        }
        /// <summary>
        /// коррекция tax текущего месяца
        /// если исч = True - исчислено за предыдущие мес
        /// если исч = False - корректированное исчесление за прошлый мес
        /// </summary>
        /// <param name="dateu">дата когда произведен расчет</param>
        /// <param name="codesnu"></param>
        private double getCalcedSumFromJournalCalcedLastMonthForTypeTax(DateTime dateu, string codesnu, string id_remitte)
        {
            // Resolves codesnu to the ID_SNU of the first matching SNU row, then sums S over the
            // JOURNALNAK rows chosen by getStrForSelectFromCodesnu for that id, dateu and the
            // optional remittee.
            double calced = 0;
            DataRow[] snuRows = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("CODESNU = '" + codesnu + "'");
            double suma = 0;
            // With no SNU row for codesnu an exception is thrown instead of returning 0, so a
            // missing code halts the calculation.
            if (snuRows.Length > 0)
            {
                suma = 0;
                string where = this.getStrForSelectFromCodesnu(snuRows[0]["ID_SNU"].ToString(), dateu, id_remitte);
                DataRow[] journalRows = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALNAK"].Select(where, "CODESNU");
                double summa = 0;
                foreach (DataRow jRow in journalRows)
                {
                    double.TryParse(jRow["S"].ToString(), out summa);
                    suma += summa;
                }
                calced = suma;
            }
            else
            {
                //не задан справочник СНУ
                throw (new DataSetForWageCalc.StavkaValueException("В базе неверно задан справочник НУ !!!"));
            }
            return calced;
        }        

        /// <summary>
        /// получить месяцы для которых выполнялись расчеты, начиная с конца
        /// </summary>
        /// <param name="typeCalcTaxForNameFieldFromMonth">поле для выборки</param>
        /// <param name="ds"></param>
        /// <returns>dataRow дата, индекс</returns>
        public DataRow[] getMonthForCalcTax(string typeCalcTaxForNameFieldFromMonth, ref DataSet ds)
        {
            //Выбираются все месяцы для которых производился расчет tax
            //где idSotr == сотрудник
            
            DataRow[] resutRows = SelectDistinct("JOURNALCALCZP", ds.Tables["JOURNALCALCZP"], typeCalcTaxForNameFieldFromMonth, "ID_SOTRUDNIK = " + this.ID_SOTRUDNIKSTR).Select();
            // The rows carry the distinct values of the named field among this employee's
            // JOURNALCALCZP rows in ds, as built by SelectDistinct.
            return resutRows;
        }

        public DataRow[] getSourcesFromCalced(ref DataSet ds)
        {
            // Distinct ID_SOURS values among this employee's JOURNALCALCZP rows.
            DataRow[] resutRows =
            SelectDistinct("JOURNALCALCZP", ds.Tables["JOURNALCALCZP"], "ID_SOURS", 
                "ID_SOTRUDNIK = " + this.ID_SOTRUDNIKSTR).Select();
            return resutRows;
        }


        /// <summary>
        /// для того чтобы сформировать условия выборки базы по выбранной колонки
        /// </summary>
        /// <param name="id_snu"></param>
        /// <param name="dateu"></param>
        /// <param name="id_remittee"></param>
        /// <returns></returns>
        public string getStrForSelectFromCodesnu(string id_snu, DateTime dateu, string id_remittee)
        {
            // Example: id_snu "15", employee "7" and remittee "4" give "DATEU = '<short date>' and
            // ID_SOTRUDNIK = 7 and ID_SNU = 15 and ID_REMITTEE = 4". Only string.Empty drops the
            // remittee condition.
            string where = "";
            //формирование условий для выборки
            if (id_remittee == string.Empty)
                where = "DATEU = '" + dateu.ToShortDateString() + "' and ID_SOTRUDNIK = " + this.ID_SOTRUDNIKSTR + " and ID_SNU = " + id_snu;
            else
                where = "DATEU = '" + dateu.ToShortDateString() + "' and ID_SOTRUDNIK = " + this.ID_SOTRUDNIKSTR +
                    " and ID_SNU = " + id_snu + " and ID_REMITTEE = " + id_remittee;
            return where;
        }

        public void calcTaxForCurMonth(string nTypePentax, string nTypeEsvtax, DateTime dateu, double dohodForProfs,
            double dohodForPntax, double dohodForAtotax, double dohodForSoclgota, double dohodSiscklistForEsv,
            double dohodFLWithoutSicklistForEsv, double dohodGEWithoutSicklistForEsv, double dohodDisabledWithoutSicklistForEsv,
            double dohodFromWCForEsv, double dohodFromMEForEsv, double otherSoctax,
            out double profsCalced, out double pnCalced, out double atoCalced, out double esvFromSicklistCalced,
            out double esvFromFLWithoutSicklistCalced, out double esvFromGEWithoutSicklistCalced, out double esvFromMECalced,
            out double esvFromWCCalced)
        {
            // Converts this month's bases into amounts, each rounded with 2 as the second
            // roundForBuh argument.
            profsCalced = MyFormatFunctions.roundForBuh(this.calcProftax(dohodForProfs, dateu), 2);                        
            // ESV is computed before pn because its rounded total feeds calcPnTax together with
            // otherSoctax. calcEsvtax also returns the per-base ESV parts through its out
            // parameters.
            double esvCalced = MyFormatFunctions.roundForBuh(this.calcEsvtax(this.ID_SOTRUDNIKSTR, dateu, nTypeEsvtax, nTypePentax, dohodSiscklistForEsv,
                    dohodFLWithoutSicklistForEsv, dohodGEWithoutSicklistForEsv, dohodDisabledWithoutSicklistForEsv,
                    dohodFromWCForEsv, dohodFromMEForEsv,
                    out esvFromSicklistCalced, out esvFromFLWithoutSicklistCalced, out esvFromGEWithoutSicklistCalced,
                    out esvFromMECalced, out esvFromWCCalced), 2);

            pnCalced = MyFormatFunctions.roundForBuh(this.calcPnTax(this.ID_SOTRUDNIKSTR, dateu, dohodForPntax, dohodForSoclgota, nTypePentax, esvCalced, otherSoctax), 2);

            // ato is set to 0 when getTypeCalcWTaxDateuForMonth(DATERDT) returns "YES". Otherwise
            // int.Parse needs nTypeEsvtax to hold an integer.
            if (getTypeCalcWTaxDateuForMonth(DATERDT) != "YES")
            {
                atoCalced = MyFormatFunctions.roundForBuh(this.calcAtoTax(this.ID_SOTRUDNIKSTR, dateu, dohodForAtotax, int.Parse(nTypeEsvtax)), 2);
            }
            else
            {
                atoCalced = 0;
            }            
        }
    }
}
