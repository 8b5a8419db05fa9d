/*
 * Computes one employee's wage deductions for a month and their income bases, with ID_SOTRUDNIKSTR
 * used as the employee key in every filter. The base builders walk journal rows, test flags on
 * each row's SNU record and on the employee record, and add the S amount to ref totals and
 * per-source lists through addSumToArrayFromSource. calcTaxForCurMonth and calcNFZPForCurMonth
 * turn those bases into amounts. The correctCur methods then subtract sums that JOURNALNAK already
 * holds for the same DATEU. calcPostTaxFromAlimentitax groups CODESNU 769/770 rows by remittee,
 * prices each group through calcPosttax, and posts results as code 869.
 */
#define TRACE

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Talnovio.ManagerConnection;
using Talnovio.SystemFunctions;

using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.DataModels
{
    /// <summary>
    /// класс отвечающий за расчет заработной платы
    /// </summary>
    public partial class WageCalc
    {
        /// <summary>
        /// расчитываем постналог из алиментов
        /// </summary>
        /// <param name="dateu">за какой месяц производим расчет</param>
        public void calcPostTaxFromAlimentitax(DateTime dateu, ref DataSet DS)
        {
            // Only the first matching employee row is used later, and only for ID_SOURCEFINANCE.
            // With no match, every posted row gets an empty source.
            DataRow[] rowsSotrudnik = dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"].Select("ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR);

            // Holds the distinct ID_REMITTEE values as text, in order of first appearance among
            // the selected rows.
            List<string> massRemitteeFromTax = new List<string>();

            // Rows whose ID_REMITTEE is not positive are filtered out here, so they never produce
            // a post-tax row. The result is sorted by CODESNU.
            DataRow[] taxsCalced = DS.Tables["JOURNALCALCZP"].Select
                ("((CODESNU=769) or (CODESNU=770)) and (ID_REMITTEE>0) and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ")"
                , "CODESNU");

            foreach (DataRow row in taxsCalced)
            {
                DataRow rowTax = row;
                // Linear duplicate check by string text. For example, rows with remittees 5, 7, 5
                // yield the list [5, 7].
                bool isNewRemittee = true;
                foreach (string id_remitteeStr in massRemitteeFromTax)
                {
                    string id_remit = id_remitteeStr;
                    if (rowTax["ID_REMITTEE"].ToString() == id_remit)
                    {
                        isNewRemittee = false;
                    }
                }
                if (isNewRemittee)
                {
                    massRemitteeFromTax.Add(rowTax["ID_REMITTEE"].ToString());
                }
            }

            // A running total per remittee. It is reset at the top of each iteration below.
            double sumTotal = 0;
            foreach (string id_remittee in massRemitteeFromTax)
            {
                string ID_REMITTEE = id_remittee;

                // Reselects the same codes, narrowed to one remittee. The id text is inserted into
                // the filter expression as it stands.
                DataRow[] taxsCalcedPerRemittee = DS.Tables["JOURNALCALCZP"].Select
                ("((CODESNU=769) or (CODESNU=770)) and (ID_REMITTEE="
                + ID_REMITTEE + ") and (ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR + ")", "CODESNU");
                // Without this reset, each remittee's total would include the amounts of all
                // remittees handled before it.
                sumTotal = 0;
                foreach (DataRow row in taxsCalcedPerRemittee)
                {
                    DataRow rowTax = row;
                    double sum = 0;
                    // TryParse sets sum to 0 when S is empty or not numeric, so such rows add
                    // nothing to the total.
                    double.TryParse(rowTax["S"].ToString(), out sum);
                    sumTotal = sumTotal + sum;
                }
                // Example: rows for remittee 7 with S values 1000 and 500 give sumTotal 1500.
                // calcPosttax(1500, "7") is then rounded to two places.
                double sumCalced = MyFormatFunctions.roundForBuh(calcPosttax(sumTotal, ID_REMITTEE), 2);
                double sumDelta = 0;
                string ID_SOURCEFINANCE = string.Empty;
                // Recomputed on every iteration, but the result is always the first employee row's
                // source or an empty string.
                if (rowsSotrudnik.Length > 0)
                {
                    ID_SOURCEFINANCE = rowsSotrudnik[0]["ID_SOURCEFINANCE"].ToString();
                }
                else
                {
                    ID_SOURCEFINANCE = string.Empty;
                }

                // Zero and negative results post nothing. A positive result is passed twice as an
                // amount, together with dateu twice, code "869", a delta of 0 and "0" as the final
                // argument.
                if (sumCalced > 0)
                {
                    dataSetForWageCalc.AddTaxInJournalcalczp(
                            ID_SOTRUDNIKSTR, dateu,
                            dateu, "869",
                            sumCalced, ID_REMITTEE, ID_SOURCEFINANCE, string.Empty,
                            sumCalced, sumDelta, "0");

                }
            }
        }

        /// <summary>
        /// высчитывает постналог
        /// </summary>
        /// <param name="sum">сумма для вычета</param>
        /// <param name="id_remittee">получатель</param>
        /// <returns>начисленный постналог</returns>
        private double calcPosttax(double sum, string id_remittee)
        {
            // The starting value never reaches the caller, because both branches below overwrite
            // posttaxSum.
            double posttaxSum = sum;
            string ID_TYPEALIMTAX = "";
            string filterForSelect = "";
            // This default selects the formula branch whenever no remittee id is given or no
            // remittee row is found.
            string NTYPEALIMTAX = "1";
            if (id_remittee.Length > 0)
            {
                // The first remittee row's ID_TYPEALIMTAX chooses both the calculation type and
                // the rate rows that can match.
                DataRow[] rowsRemitee = getDataSetForRemitteeFromDB(id_remittee).Tables["REMITTEE"].Select();
                if (rowsRemitee.Length > 0)
                {
                    ID_TYPEALIMTAX = rowsRemitee[0]["ID_TYPEALIMTAX"].ToString();

                    NTYPEALIMTAX = getTypeAlimTax(ID_TYPEALIMTAX);

                    // The trailing "and" is completed by the range condition appended below.
                    filterForSelect = "(ID_TYPEALIMTAX = " + ID_TYPEALIMTAX + ") and ";
                }
                else
                {
                    // With no remittee row, the rate rows are matched on the amount range alone,
                    // across all types.
                    ID_TYPEALIMTAX = "0";
                    filterForSelect = "";
                }
            }
            else
            {
                ID_TYPEALIMTAX = "0";
                filterForSelect = "";
            }
            // Keeps rate rows where minsum ≤ sum ≤ maxsum, bounds included. Replace turns a
            // decimal comma into a point, because DataTable filter expressions read a point. For
            // example, 1500,5 becomes "(minsum<=1500.5) and (maxsum>=1500.5 )".
            filterForSelect = filterForSelect
                    + " (minsum<=" + sum.ToString().Replace(",",".")
                    + ") and (maxsum>="
                    + sum.ToString().Replace(",", ".") + " )";

            //вибираем ставку  с таблицы STAVKAFORPOST
            DataRow[] rowsForStavok = dataSetForWageCalc.dSWageCalc.Tables["STAVKAFORPOST"].Select(filterForSelect);
            double STAVKA = 0;
            double MINTAX = 0;
            // Only the first matching rate row counts, so with overlapping ranges the table order
            // decides. With no match, both rate and minimum stay 0 and the result is 0, so
            // calcPostTaxFromAlimentitax posts nothing.
            if (rowsForStavok.Length > 0)
            {
                double.TryParse(rowsForStavok[0]["STAVKA"].ToString(), out STAVKA);
                double.TryParse(rowsForStavok[0]["MINTAX"].ToString(), out MINTAX);
            }
            else
            {
                STAVKA = 0;
                MINTAX = 0;
            }
            //в случае если обычный расчет
            if (NTYPEALIMTAX == "1")
            {
                // Example: sum 1500, STAVKA 0.02 and MINTAX 10 give 1500 × 0.02 + 10 = 40.
                double taxPer = sum * STAVKA + MINTAX;
                posttaxSum = taxPer;
            }
            else//в случае если вычитаются алименты + доп вычеты с учетом что алименты не сужаются до мин 
            {
                // Here the minimum is a floor rather than an addend. With sum 1500, STAVKA 0.02
                // and MINTAX 50, the product is 30 and the result is 50. With MINTAX 20, the
                // result is 30.
                double taxPer = sum * STAVKA;//высчитываем за сколько сужаются алименты
                if (taxPer > MINTAX)//в случае если этот вычет больше мин вычета
                {
                    posttaxSum = taxPer;
                }
                else
                {
                    posttaxSum = MINTAX;
                }
            }

            return posttaxSum;
        }

        /// <summary>
        /// возвращает тип вычета алиментов
        /// </summary>
        /// <param name="id_typealimtax">тип выплаты алиментов</param>
        /// <returns></returns>
        private string getTypeAlimTax(string id_typealimtax)
        {
            // "1" is returned when the query throws, yields no rows, or gives no reader.
            string NTYPEALIMTAX = "1";
            ParamValues _paramValues = new ParamValues();

            //назначение значения параметра ID_TYPEALIMTAX 
            ParamValueInfo _paramValueInfo = new ParamValueInfo("INTEGER", 0, id_typealimtax);
            // Binds the text id as an INTEGER parameter. Its name matches @ID_TYPEALIMTAX in the
            // SQL from createSqlTextForGetNTypeAlimTax.
            _paramValues.Add("ID_TYPEALIMTAX", _paramValueInfo);
            //формируем параметры для открытия соединения
            ArrayList _listParams = new ArrayList();
            // The connection created here is replaced by the manager's connection below. It needs
            // no separate close.
            FbConnection connectSelect = new FbConnection();

            IOpenSelect iOpenSelect = dataSetForWageCalc.openSelectFunctions;
            IManagerCoordinationSystem managerCoordSystem = iOpenSelect.CurrentManagerCoordinationSystem;

            // Each call opens its own connection through the coordination system of
            // openSelectFunctions, with _listParams passed empty by ref.
            connectSelect = managerCoordSystem.getManagerConnectionSystem().getNewConnection(ref _listParams);

            string textSqlForExecute = createSqlTextForGetNTypeAlimTax().ToString();

            try
            {
                FbDataReader _metaReader;
                // Rows are read only when configReaderForSelect returns true and also yields a
                // non-null reader.
                if (DataModel.configReaderForSelect(connectSelect, textSqlForExecute, ref _paramValues, out _metaReader))
                {
                    if (_metaReader != null)
                    {
                        // If several rows match, the last row's NTYPEALIMTAX is the one returned.
                        while (_metaReader.Read())
                        {
                            NTYPEALIMTAX = _metaReader["NTYPEALIMTAX"].ToString();
                        }
                    }
                }
            }
            catch
            {
                // Any exception is reported in a message box and not rethrown. The method then
                // returns whatever value NTYPEALIMTAX holds at that point.
                string _eMessage = "Возникла ошибка при получении типа алиментов!";
                System.Windows.Forms.MessageBox.Show(_eMessage);
            }

            finally
            {
                // Runs whether or not the query succeeded. It closes the connection and clears its
                // pool, so the next call starts from a fresh connection.
                connectSelect.Close();
                FbConnection.ClearPool(connectSelect);
            }
            return NTYPEALIMTAX;
        }

        /// <summary>
        /// текст для получения типа вычета алиментов
        /// </summary>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetNTypeAlimTax()
        {
            // Selects all columns of the matching TYPEALIMTAX rows, although only NTYPEALIMTAX is
            // read.
            return new StringBuilder("select * from TYPEALIMTAX where ID_TYPEALIMTAX=@ID_TYPEALIMTAX");
        }

        /// <summary>
        /// получить данные получателя
        /// </summary>
        /// <param name="id_remittee"></param>
        /// <returns></returns>
        private DataSet getDataSetForRemitteeFromDB(string id_remittee)
        {
            // When the id is not a positive integer, an empty DataSet with no tables is returned
            // and no query runs.
            DataSet ds = new DataSet();
            int IDRemitte = 0;
            int.TryParse(id_remittee, out IDRemitte);
            if (IDRemitte > 0)
            {
                DataModel _dataModel = dataSetForWageCalc.openSelectFunctions.getEmptyDataModelForTable("REMITTEE");
                FilterModel _filterModel = _dataModel.getSqlTxts().createEmptyFilterModel();
                // An equality filter on ID_REMITTEE, tied to the table alias "r" in the generated
                // select.
                _filterModel["ID_REMITTEE"].Value = id_remittee;
                _filterModel["ID_REMITTEE"].SqlOperation = SqlOperations.EQUAL;
                _filterModel["ID_REMITTEE"].ALiaseTableName = "r";
                // The data model is rebuilt from the filter, and its data source becomes the
                // result.
                _dataModel = dataSetForWageCalc.openSelectFunctions.getDataModelWithFilterModelForTable("REMITTEE", ref _filterModel);
                ds = _dataModel.getDataSource();
            }
            return ds;
        }

        /// <summary>
        /// считает данные для вычислении 1ого этапа + для чц
        /// </summary>
        /// <param name="id_typeEsvTax"></param>
        /// <param name="id_typeEscCh"></param>
        /// <param name="dohodForProfs"></param>
        /// <param name="dohodForPntax"></param>
        /// <param name="dohodForAtotax"></param>
        /// <param name="dohodForSoclgota"></param>
        /// <param name="dohodForAlimenti"></param>
        /// <param name="dohodSiscklistForEsv"></param>
        /// <param name="dohodFLWithoutSicklistForEsv"></param>
        /// <param name="dohodGEWithoutSicklistForEsv"></param>
        /// <param name="dohodDisabledWithoutSicklistForEsv"></param>
        /// <param name="dohodFromWCForEsv"></param>
        /// <param name="dohodFromMEForEsv"></param>
        /// <param name="journal"></param>
        /// <param name="dohodFromSourceForProfs"></param>
        /// <param name="dohodFromSourceForPntax"></param>
        /// <param name="dohodFromSourceForAtotax"></param>
        /// <param name="dohodFromSourceForAlimenti"></param>
        /// <param name="dohodFromSourceForSicklistEsv"></param>
        /// <param name="dohodFromSourceForFLWithoutSicklistEsv"></param>
        /// <param name="dohodFromSourceForGEWithoutSicklistEsv"></param>
        /// <param name="dohodFromSourceForDisabledWithoutSicklistEsv"></param>
        /// <param name="dohodFromSourceForWCEsv"></param>
        /// <param name="dohodFromSourceForMEEsv"></param>
        public void createBaseForTaxFromJournal(string id_typeEsvTax, string id_typeEscCh,
             ref double dohodForProfs, ref double dohodForPntax, ref double dohodForAtotax,
             ref double dohodForSoclgota, ref double dohodForAlimenti,
             ref double dohodSiscklistForEsv, ref double dohodFLWithoutSicklistForEsv, ref double dohodGEWithoutSicklistForEsv,
             ref double dohodDisabledWithoutSicklistForEsv, ref double dohodFromWCForEsv, ref double dohodFromMEForEsv,
             DataRow[] journal,
             ref List<DoubleSumForSource> dohodFromSourceForProfs, ref List<DoubleSumForSource> dohodFromSourceForPntax,
             ref List<DoubleSumForSource> dohodFromSourceForAtotax, ref List<DoubleSumForSource> dohodFromSourceForAlimenti,
             ref List<DoubleSumForSource> dohodFromSourceForSicklistEsv, ref List<DoubleSumForSource> dohodFromSourceForFLWithoutSicklistEsv,
             ref List<DoubleSumForSource> dohodFromSourceForGEWithoutSicklistEsv,
             ref List<DoubleSumForSource> dohodFromSourceForDisabledWithoutSicklistEsv,
             ref List<DoubleSumForSource> dohodFromSourceForWCEsv, ref List<DoubleSumForSource> dohodFromSourceForMEEsv,

              ref List<DoubleSumForSource> dohodCurMonthFromTypeDohodForPnTax)

        {
            // Both type strings must be non-empty. Otherwise every ref total and list is returned
            // unchanged.
            if (id_typeEsvTax.Length > 0 && id_typeEscCh.Length > 0)
            {
                foreach (DataRow row in journal)
                {
                    DataRow rowJournal = row;
                    // The SNU row is looked up for each journal row, while the employee row is
                    // fetched again on each pass for the same id.
                    DataRow rowSnu = getSnuForDescriptionForId(rowJournal["ID_SNU"].ToString());
                    DataRow rowSotrudnik = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR);
                    double value = 0;
                    value = 0;

                    // Profs income needs two flags: PROFTRAXCAL on the SNU row and PROFTAXCALC on
                    // the employee row.
                    if (rowSnu["PROFTRAXCAL"].ToString() == "1")
                    {
                        if (rowSotrudnik["PROFTAXCALC"].ToString() == "1")
                        {
                            // double.Parse throws on an empty or non-numeric S. That stops the
                            // build with the earlier rows already added to the totals.
                            value = double.Parse(rowJournal["S"].ToString());
                            addSumToArrayFromSource(dohodFromSourceForProfs, rowJournal["ID_SOURS"].ToString(), value);
                            dohodForProfs = dohodForProfs + value;
                        }
                    }

                    value = 0;
                    // Each category test is independent, so one row can feed several bases. For
                    // example, S = 1000 with PNTAXCALC and ALIMENTTAXCALC set adds 1000 to both.
                    if (rowSnu["PNTAXCALC"].ToString() == "1")
                    {
                        value = double.Parse(rowJournal["S"].ToString());
                        addSumToArrayFromSource(dohodFromSourceForPntax, rowJournal["ID_SOURS"].ToString(), value);
                        dohodForPntax = dohodForPntax + value;
                        // The social-privilege total gets the same amount as the PN base, but it
                        // has no per-source list.
                        if (rowSnu["SOCPRIVILEGE"].ToString() == "1")
                        {
                            dohodForSoclgota = dohodForSoclgota + double.Parse(rowJournal["S"].ToString());
                        }
                        // Also groups the PN amount by the SNU's TYPEDOHOD value, using the same
                        // merge-by-key helper as the source lists.
                        string typeDohodFromSnu = getValueFromFieldForSnu("ID_SNU", rowJournal["ID_SNU"].ToString(), "TYPEDOHOD");
                        addSumToArrayFromSource(dohodCurMonthFromTypeDohodForPnTax, typeDohodFromSnu, value);
                    }

                    value = 0;
                    if (rowSnu["OUTWORKTAXCAL"].ToString() == "1")
                    {
                        value = double.Parse(rowJournal["S"].ToString());
                        addSumToArrayFromSource(dohodFromSourceForAtotax, rowJournal["ID_SOURS"].ToString(), value);
                        dohodForAtotax = dohodForAtotax + value;
                    }

                    value = 0;
                    if (rowSnu["ALIMENTTAXCALC"].ToString() == "1")
                    {
                        value = double.Parse(rowJournal["S"].ToString());
                        addSumToArrayFromSource(dohodFromSourceForAlimenti, rowJournal["ID_SOURS"].ToString(), value);
                        dohodForAlimenti = dohodForAlimenti + value;
                    }

                    value = 0;
                    // ESV routing depends on the SNU group code, then on id_typeEscCh, then on
                    // id_typeEsvTax.
                    if (rowSnu["ESVTAXCALC"].ToString() == "1")
                    {
                        value = double.Parse(rowJournal["S"].ToString());
                        // Groups 71, 72 and 73 go to the sicklist base only when the type is 1, 2
                        // or 6. For other types, these rows add nothing to any ESV base.
                        if (dataSetForWageCalc.getGroupSnuFromIdGroupSnu(rowSnu["GROUPSNU"].ToString()) == "71" ||
                            dataSetForWageCalc.getGroupSnuFromIdGroupSnu(rowSnu["GROUPSNU"].ToString()) == "72" ||
                            dataSetForWageCalc.getGroupSnuFromIdGroupSnu(rowSnu["GROUPSNU"].ToString()) == "73")
                        {
                            if (id_typeEsvTax == "1" || id_typeEsvTax == "2" || id_typeEsvTax == "6")
                            {
                                dohodSiscklistForEsv = dohodSiscklistForEsv + value;
                                addSumToArrayFromSource(dohodFromSourceForSicklistEsv, rowJournal["ID_SOURS"].ToString(), value);
                            }
                        }
                        else
                        {
                            // Group 81 goes to the WC base whatever the ESV type is.
                            if (dataSetForWageCalc.getGroupSnuFromIdGroupSnu(rowSnu["GROUPSNU"].ToString()) == "81")
                            {
                                dohodFromWCForEsv = dohodFromWCForEsv + value;
                                addSumToArrayFromSource(dohodFromSourceForWCEsv, rowJournal["ID_SOURS"].ToString(), value);
                            }
                            else
                            {
                                // When id_typeEscCh is "2", the amount always goes to the disabled
                                // base. For type 1 it also goes to the FL base, and for type 2 to
                                // the GE base, so it is counted twice. Types 3 and 4 add nothing
                                // to the ME or WC bases in this case.
                                if (id_typeEscCh == "2")
                                {
                                    dohodDisabledWithoutSicklistForEsv = dohodDisabledWithoutSicklistForEsv + value;
                                    addSumToArrayFromSource(dohodFromSourceForDisabledWithoutSicklistEsv, rowJournal["ID_SOURS"].ToString(), value);
                                    if (id_typeEsvTax == "1" && id_typeEscCh == "2")
                                    {
                                        dohodFLWithoutSicklistForEsv = dohodFLWithoutSicklistForEsv + value;
                                        addSumToArrayFromSource(dohodFromSourceForFLWithoutSicklistEsv, rowJournal["ID_SOURS"].ToString(), value);
                                    }
                                    if (id_typeEsvTax == "2" && id_typeEscCh == "2")
                                    {
                                        dohodGEWithoutSicklistForEsv = dohodGEWithoutSicklistForEsv + value;
                                        addSumToArrayFromSource(dohodFromSourceForGEWithoutSicklistEsv, rowJournal["ID_SOURS"].ToString(), value);
                                    }
                                }
                                else
                                {
                                    // Otherwise, type 1 goes to FL, 2 to GE, 3 to ME and 4 to WC.
                                    // Any other type adds nothing, so a type-6 row outside groups
                                    // 71–73 and 81 is dropped.
                                    if (id_typeEsvTax == "1")
                                    {
                                        dohodFLWithoutSicklistForEsv = dohodFLWithoutSicklistForEsv + value;
                                        addSumToArrayFromSource(dohodFromSourceForFLWithoutSicklistEsv, rowJournal["ID_SOURS"].ToString(), value);
                                    }
                                    if (id_typeEsvTax == "2")
                                    {
                                        dohodGEWithoutSicklistForEsv = dohodGEWithoutSicklistForEsv + value;
                                        addSumToArrayFromSource(dohodFromSourceForGEWithoutSicklistEsv, rowJournal["ID_SOURS"].ToString(), value);
                                    }

                                    if (id_typeEsvTax == "3")
                                    {
                                        dohodFromMEForEsv = dohodFromMEForEsv + value;
                                        addSumToArrayFromSource(dohodFromSourceForMEEsv, rowJournal["ID_SOURS"].ToString(), value);
                                    }

                                    if (id_typeEsvTax == "4")
                                    {
                                        dohodFromWCForEsv = dohodFromWCForEsv + value;
                                        addSumToArrayFromSource(dohodFromSourceForWCEsv, rowJournal["ID_SOURS"].ToString(), value);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// считает доход для вычисления профсоюза по начислениям с учетом источника финансирования
        /// </summary>
        /// <param name="dohodForProfsCh"></param>
        /// <param name="journal"></param>
        /// <param name="dohodFromSourceForProfsCh"></param>
        public void createBaseForChFromJournal(ref double dohodForProfsCh, DataRow[] journal, ref List<DoubleSumForSource> dohodFromSourceForProfsCh)
        {
            // The same double flag test as the profs branch above, but using the SNU's PROFCHERGE
            // flag. There is no guard on type strings, and an empty journal leaves the totals
            // unchanged.
            foreach (DataRow row in journal)
            {
                DataRow rowJournal = row;
                DataRow rowSnu = getSnuForDescriptionForId(rowJournal["ID_SNU"].ToString());
                DataRow rowSotrudnik = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR);
                double value = 0;
                value = 0;

                if (rowSnu["PROFCHERGE"].ToString() == "1")
                {
                    if (rowSotrudnik["PROFTAXCALC"].ToString() == "1")
                    {
                        value = double.Parse(rowJournal["S"].ToString());
                        addSumToArrayFromSource(dohodFromSourceForProfsCh, rowJournal["ID_SOURS"].ToString(), value);
                        dohodForProfsCh = dohodForProfsCh + value;
                    }
                }
            }
        }

        /// <summary>
        /// добавляет доход(сумму) в массив для конкретного источника
        /// </summary>
        /// <param name="dohodFromSourceForPension">масси для расчета данного типа дохода для конкретного бюджета</param>
        /// <param name="id_source">ид бюджета</param>
        /// <param name="sum"></param>
        private static void addSumToArrayFromSource(List<DoubleSumForSource> dohodFromSourceForPension, string id_source, double sum)
        {
            // Merges by exact string match on nameSource. The in-place update relies on
            // DoubleSumForSource being a reference type, since assigning a field of a foreach
            // variable would not compile for a struct.
            bool isNewSource = true;
            foreach (DoubleSumForSource value in dohodFromSourceForPension)
            {
                if (value.nameSource == id_source)
                {
                    isNewSource = false;
                    value.sum = value.sum + sum;
                    break;
                }
            }
            // A key not already present is appended, so order of first appearance is kept.
            // Example: [{"1",100}] plus ("1",50) gives [{"1",150}], and then ("2",20) appends
            // {"2",20}. An empty id string is a key like any other.
            if (isNewSource)
            {
                DoubleSumForSource value = new DoubleSumForSource();
                value.sum = sum;
                value.nameSource = id_source;
                dohodFromSourceForPension.Add(value);
            }
        }


        /// <summary>
        /// считает данные для вычислении 1ого этапа
        /// </summary>
        /// <param name="dohodForProfs"></param>
        /// <param name="dohodForPntax"></param>
        /// <param name="dohodForAtotax"></param>
        /// <param name="dohodForSoclgota"></param>
        /// <param name="dohodForAlimenti"></param>
        /// <param name="journal"></param>
        public void createBaseForTaxFromJournal(ref double dohodForProfs, ref double dohodForPntax, ref double dohodForAtotax,
          ref double dohodForSoclgota, ref double dohodForAlimenti, DataRow[] journal)
        {
            // Uses the same flag tests as the longer overload for profs, PN, social privilege, ATO
            // and alimony, but keeps no per-source lists and no ESV bases. It runs with no
            // type-string guard.
            foreach (DataRow row in journal)
            {
                DataRow rowJournal = row;
                DataRow rowSnu = getSnuForDescriptionForId(rowJournal["ID_SNU"].ToString());
                DataRow rowSotrudnik = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR);

                if (rowSnu["PROFTRAXCAL"].ToString() == "1")
                {
                    if (rowSotrudnik["PROFTAXCALC"].ToString() == "1")
                    {
                        dohodForProfs = dohodForProfs + double.Parse(rowJournal["S"].ToString());
                    }
                }

                if (rowSnu["PNTAXCALC"].ToString() == "1")
                {
                    dohodForPntax = dohodForPntax + double.Parse(rowJournal["S"].ToString());
                    if (rowSnu["SOCPRIVILEGE"].ToString() == "1")
                    {
                        dohodForSoclgota = dohodForSoclgota + double.Parse(rowJournal["S"].ToString());
                    }
                }

                if (rowSnu["OUTWORKTAXCAL"].ToString() == "1")
                {
                    dohodForAtotax = dohodForAtotax + double.Parse(rowJournal["S"].ToString());
                }

                if (rowSnu["ALIMENTTAXCALC"].ToString() == "1")
                {
                    dohodForAlimenti = dohodForAlimenti + double.Parse(rowJournal["S"].ToString());
                }
            }
        }

        /// <summary>
        /// считает данные для вычислении 1ого этапа для расчета нфзп
        /// </summary>
        /// <param name="dohodForProfsCh"></param>
        /// <param name="journal"></param>
        public void createBaseForNFZPFromJournal(ref double dohodForProfsCh, DataRow[] journal)
        {
            // The same PROFCHERGE and PROFTAXCALC test as createBaseForChFromJournal, without the
            // per-source list. A non-numeric S throws from double.Parse.
            foreach (DataRow row in journal)
            {
                DataRow rowJournal = row;
                DataRow rowSnu = getSnuForDescriptionForId(rowJournal["ID_SNU"].ToString());
                DataRow rowSotrudnik = dataSetForWageCalc.getSotrundnikForDiscription(ID_SOTRUDNIKSTR);

                if (rowSnu["PROFCHERGE"].ToString() == "1")
                {
                    if (rowSotrudnik["PROFTAXCALC"].ToString() == "1")
                    {
                        dohodForProfsCh = dohodForProfsCh + double.Parse(rowJournal["S"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// возвращает вид расчета подоходного налога
        /// </summary>
        /// <returns>1-обычный,отрицательное значение</returns>
        public string getTypeCalcTax()
        {

            // The result is the constant "1", whatever the employee or data.
            return "1";
        }

        /// <summary>
        /// сумма начислено в журнале для типов налога
        /// </summary>
        /// <param name="dateu">за какой месяц считать</param>
        /// <param name="codesnu">СНУ</param>
        /// <param name="id_remitte">ид получателя</param>
        /// <param name="id_source">ид источника финансирования</param>
        /// <returns></returns>
        public double getCalcedSumFromJournalCalcedLastMonthForTypeTax(DateTime dateu,string codesnu, string id_remitte, string id_source = "")
        {
            double sumNachislTax = 0;

            // The code is compared as a quoted string, and only the first SNU row's ID_SNU is
            // used.
            DataRow[] rowsSnu = dataSetForWageCalc.getDataSetForWageCalc().Tables["SNU"].Select("CODESNU = '" + codesnu + "'");
            if (rowsSnu.Length > 0)
            {
                // The filter covers DATEU, employee and SNU, plus remittee and source only when
                // those are non-empty.
                string conditionForSel = getStrForSelectFromCodesnu(rowsSnu[0]["ID_SNU"].ToString(), dateu,id_remitte, id_source);


                double sumForOne = 0;
                // Rows whose S does not parse add 0, because TryParse resets sumForOne on failure.
                DataRow[] taxsCalced = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALNAK"].Select(conditionForSel, "CODESNU");
                foreach (DataRow row in taxsCalced)
                {
                    double.TryParse(row["S"].ToString(), out sumForOne);
                    sumNachislTax = sumNachislTax + sumForOne;
                }
            }
            else
            {
                // An unknown code throws instead of returning 0. In correctCurTaxFromPrevMonths,
                // all lookups run before any assignment, so that exception leaves every ref
                // argument unchanged.
                throw new DataSetForWageCalc.StavkaValueException("В базе неверно задан справочник НУ !!!");
            }
            return sumNachislTax;
        }

        /// <summary>
        /// получает сумму к начислению в журнале за прошлые месяцы
        /// </summary>
        /// <param name="dateu"></param>
        /// <param name="nTypeNFZP"></param>
        /// <returns>сумму</returns>
        private double getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(DateTime dateu,string nTypeNFZP)
        {
            double sumNachislTax = 0;
            double sumForOne = 0;
            DataTable dt = dataSetForWageCalc.getDataSetForWageCalc().Tables["JOURNALNAK"];

            // Matches on ID_TYPENFZP as quoted text, on DATEU as the short date string of the
            // current culture, and on the employee, with no SNU condition.
            DataRow[] taxsCalced = dt.Select("ID_TYPENFZP = '" + nTypeNFZP + "' and DATEU='" + dateu.ToShortDateString() + "' and ID_SOTRUDNIK=" + ID_SOTRUDNIKSTR, "CODESNU");
            foreach (DataRow row in taxsCalced)
            {
                double.TryParse(row["S"].ToString(), out sumForOne);
                sumNachislTax = sumNachislTax + sumForOne;
            }
            return sumNachislTax;
        }

        /// <summary>
        /// переделывает сумму для начисления с учетом раниее начисленных налогов в прошлых месяцах из этого года
        /// </summary>
        /// <param name="dateu">дата начисления</param>
        /// <param name="profsCalced">профсоюз за данный месяц</param>
        /// <param name="pnCalced">п\н за данный месяц</param>
        /// <param name="atoCalced">а\о за данный месяц</param>
        /// <param name="esvFromSicklistCalced">есв с л\счета за данный месяц</param>
        /// <param name="esvFromFLWithoutSicklistCalced">есв ф.л за данный месяц</param>
        /// <param name="esvFromMECalced">ествме за данный месяц</param>
        /// <param name="esvFromWCCalced">естма за данный месяц</param>
        public void correctCurTaxFromPrevMonths(
            ref DateTime dateu,
            ref double profsCalced,
            ref double pnCalced,
            ref double atoCalced,
            ref double esvFromSicklistCalced,
            ref double esvFromFLWithoutSicklistCalced,
            ref double esvFromGEWithoutSicklistCalced,
            ref double esvFromMECalced,
            ref double esvFromWCCalced
            )

        {
            // Every earlier sum is looked up before any value changes, with an empty remittee, so
            // none of these sums is narrowed by remittee.
            double sumNachProfsTax = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu,"762",string.Empty);
            double sumNachpNTax = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu,"681",string.Empty);
            double sumNachaOTax = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "381",string.Empty);
            double sumNachEsv = 0;
            double sumNachEsvGE = 0;
            double sumNachESVFL = 0;
            System.DateTime dateIsConst;

            // ESV codes pair with outputs as follows: 300 with sicklist, 315 with GE and 320 with
            // FL. Below, 310 pairs with ME and 305 with WC.
            sumNachEsv = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu,"300", string.Empty);
            sumNachEsvGE = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu,"315", string.Empty);
            sumNachESVFL = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "320",string.Empty);

            double sumNachEsvME = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "310",string.Empty);
            double sumNachEsvWC = getCalcedSumFromJournalCalcedLastMonthForTypeTax(dateu, "305", string.Empty);

            // The current amount minus what JOURNALNAK already holds, with no floor. For example,
            // 250 − 200 gives 50, while 150 − 200 gives −50.
            profsCalced = MyFormatFunctions.roundForBuh(profsCalced - sumNachProfsTax,2);
            pnCalced = MyFormatFunctions.roundForBuh(pnCalced - sumNachpNTax,2);

            // Uses the same condition under which calcTaxForCurMonth sets atoCalced to 0. In that
            // case no correction is applied here.
            if (getTypeCalcWTaxDateuForMonth(DATERDT) != "YES")
            {
                atoCalced = MyFormatFunctions.roundForBuh(atoCalced - sumNachaOTax,2);
            }
            // On or after the date parsed here, and when the flag method returns false, all five
            // ESV results are zeroed instead of corrected. Otherwise each has its JOURNALNAK sum
            // subtracted and is rounded to two places.
            System.DateTime.TryParse("01.01.2016", out dateIsConst);
            if (dateu >= dateIsConst && !getIsCalcEsv2015After2016())
            {
                esvFromSicklistCalced = 0;
                esvFromFLWithoutSicklistCalced = 0;
                esvFromGEWithoutSicklistCalced = 0;
                esvFromMECalced = 0;
                esvFromWCCalced = 0;
            }
            else
            {
                esvFromSicklistCalced = MyFormatFunctions.roundForBuh(esvFromSicklistCalced - sumNachEsv, 2);
                esvFromFLWithoutSicklistCalced = MyFormatFunctions.roundForBuh(esvFromFLWithoutSicklistCalced - sumNachESVFL, 2);
                esvFromGEWithoutSicklistCalced = MyFormatFunctions.roundForBuh(esvFromGEWithoutSicklistCalced - sumNachEsvGE, 2);
                esvFromMECalced = MyFormatFunctions.roundForBuh(esvFromMECalced - sumNachEsvME, 2);
                esvFromWCCalced = MyFormatFunctions.roundForBuh(esvFromWCCalced - sumNachEsvWC, 2);
            }
        }

        /// <summary>
        /// переделывает сумму для начисления с учетом раниее начисленного НФЗП в прошлых месяцах из этого года
        /// </summary>
        /// <param name="dateu">дата начисления</param>
        /// <param name="profsCalcedCh">профсоюз за данный месяц</param>
        /// <param name="esvFromSicklistCalcedCh">есв с л\счета за данный месяц</param>
        /// <param name="esvFromWithoutSicklistCalcedCh">есв ф.л за данный месяц</param>
        public void correctCurNFZPFromPrevMonths(
            ref DateTime dateu,
            ref double profsCalcedCh,
            ref double esvFromSicklistCalcedCh,
            ref double esvFromWithoutSicklistCalcedCh,
            ref double esvFromDisabledWithoutSicklistCalcedCh,
            ref double esvFromMECalcedCh,
            ref double esvFromWCCalcedCh
            )

        {
            // NFZP types map as follows: 5 to profs, 6 to the without-sicklist result, 7 to the
            // sicklist result, 8 to disabled, 9 to WC and 10 to ME.
            double sumNachProfsTax = getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(dateu,"5");
            double sumNachFlTax = getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(dateu,"6");
            double sumNachWTTax = getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(dateu, "9");
            double sumNachGeTax = getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(dateu, "7");
            double sumNachdgeTax = getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(dateu,"8");
            double sumNachTkTax = getCalcedSumFromJournalCalcedLastMonthForTypeNFZP(dateu,"10");

            // Profs is rounded to eight places. The ESV results are rounded to two places, with an
            // extra false argument to roundForBuh.
            profsCalcedCh = MyFormatFunctions.roundForBuh(profsCalcedCh - sumNachProfsTax, 8);
            esvFromWithoutSicklistCalcedCh = MyFormatFunctions.roundForBuh(esvFromWithoutSicklistCalcedCh - sumNachFlTax, 2, false);
            esvFromSicklistCalcedCh = MyFormatFunctions.roundForBuh(esvFromSicklistCalcedCh - sumNachGeTax, 2, false);
            esvFromDisabledWithoutSicklistCalcedCh = MyFormatFunctions.roundForBuh(esvFromDisabledWithoutSicklistCalcedCh - sumNachdgeTax, 2, false);
            esvFromMECalcedCh = MyFormatFunctions.roundForBuh(esvFromMECalcedCh - sumNachTkTax, 2, false);
            esvFromWCCalcedCh = MyFormatFunctions.roundForBuh(esvFromWCCalcedCh - sumNachWTTax, 2, false);

        }

        /// <summary>
        /// получаем месяца для которых необходимо вести расчет налога
        /// </summary>
        /// <param name="typeCalcTaxForNameFieldFromMonth">параметр типа выбора месяца</param>
        /// <returns></returns>
        public DataRow[] getMonthForCalcTax(string typeCalcTaxForNameFieldFromMonth, ref DataSet ds)
        {
            // The caller's column name goes into the call as given. Select() with no filter
            // returns every row of the table that SelectDistinct builds for this employee.
            return SelectDistinct("JOURNALCALCZP",
                ds.Tables["JOURNALCALCZP"], typeCalcTaxForNameFieldFromMonth,
                "ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR).Select();
        }
        /// <summary>
        /// получает начисленные ну для расчета налога
        /// </summary>
        /// <param name="month">месяц</param>
        /// <param name="typeCalcTaxForNameFieldFromMonth">параметр типа выбора месяца</param>
        /// <returns></returns>
        public DataRow[] getCalcedNUForCalcTax(string month, string typeCalcTaxForNameFieldFromMonth, ref DataSet ds)
        {
            // The field name is inserted into the filter unquoted and the month as quoted text, so
            // the field must be a column of JOURNALCALCZP.
            return SelectDistinct("JOURNALCALCZP",
                ds.Tables["JOURNALCALCZP"], "ID_SNU",
                "ID_SOTRUDNIK = "
                + ID_SOTRUDNIKSTR + " and " + typeCalcTaxForNameFieldFromMonth + " = '" + month + "'").Select();
        }
        /// <summary>
        /// получаем тип дохода для расчета налога
        /// </summary>
        /// <param name="NameFieldForTypeDohod">поле типа дохода</param>
        /// <returns></returns>
        public DataRow[] getTypeDohodForCalcTax(string NameFieldForTypeDohod, ref DataSet ds)
        {
            // Follows the same pattern as getMonthForCalcTax, with the income-type column name
            // supplied by the caller.
            return SelectDistinct("JOURNALCALCZP",
                ds.Tables["JOURNALCALCZP"], NameFieldForTypeDohod,
                "ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR).Select();
        }

        /// <summary>
        /// Returns the rows of the table SelectDistinct builds on ID_SOURS for this employee from
        /// the caller's JOURNALCALCZP.
        /// </summary>
        public DataRow[] getSourcesFromCalced(ref DataSet ds)
        {
            return SelectDistinct("JOURNALCALCZP",
                ds.Tables["JOURNALCALCZP"], "ID_SOURS",
                "ID_SOTRUDNIK = " + ID_SOTRUDNIKSTR).Select();
        }


        /// <summary>
        /// рассчитывает условия для выборки для снюдаты в запросах в бд
        /// </summary>
        /// <param name="id_snu">ид_снудата</param>
        /// <param name="dateu">дата начислении</param>
        /// <param name="id_remittee">ид получателя</param>
        /// <returns></returns>
        public string getStrForSelectFromCodesnu(string id_snu, DateTime dateu,string id_remittee, string id_source = "")
        {
            // Example with id_snu "12", employee "34" and empty remittee and source: "DATEU =
            // '<short date>' and ID_SOTRUDNIK = 34 and ID_SNU = 12".
            string conditionForSelect = "";
            string addEmployedMsgToCondition = string.Empty;
            // A source clause with surrounding spaces is appended only for a non-empty id_source.
            if (!string.IsNullOrEmpty(id_source))
                addEmployedMsgToCondition = " and ID_SOURS = " + id_source + " ";
            // Only an exactly empty remittee string skips the ID_REMITTEE condition.
            if (id_remittee == string.Empty)
            {

                conditionForSelect = "DATEU" + " = '" + dateu.ToShortDateString()
                    + "' and " + "ID_SOTRUDNIK" + " = " + ID_SOTRUDNIKSTR
                    + " and " + "ID_SNU" + " = " + id_snu + addEmployedMsgToCondition;
            }
            else
            {
                conditionForSelect = "DATEU" + " = '" + dateu.ToShortDateString()
                    + "' and " + "ID_SOTRUDNIK" + " = " + ID_SOTRUDNIKSTR
                    + " and " + "ID_SNU" + " = " + id_snu + " and " + "ID_REMITTEE" + " = " + id_remittee
                    + addEmployedMsgToCondition;
            }
            return conditionForSelect;
        }

        /// <summary>
        /// вычисляет все данные по налога на текущий месяц и автоматом вставляет в журнал
        /// </summary>
        /// <param name="nTypePentax">вид исчисления подох.налога </param>
        /// <param name="nTypeEsvtax">вид исчичсления ЕСВ</param>
        /// <param name="dateu">дата начисления</param>
        /// <param name="dohodForProfs">сумма дохода для вычисления профсоюза</param>
        /// <param name="dohodForPntax">сумма дохода для вычисления подоходного налога (основной)</param>
        /// <param name="dohodForAtotax">сумма дохода для вычисления бюджета по страхованию от несчастных случаев</param>
        /// <param name="dohodForSoclgota">сумма дохода для вычисления подоходного налога (соц вычеты)</param>
        /// <param name="dohodSiscklistForEsv">сумма дохода для вычисления єсв с больнічних</param>
        /// <param name="dohodFLWithoutSicklistForEsv">сумма дохода для вычисления єсв для фоп</param>
        /// <param name="dohodGEWithoutSicklistForEsv">сумма дохода для вычисления єсв для генерального директора(всеравно на больнич не влияет)</param>
        /// <param name="dohodDisabledWithoutSicklistForEsv">сумма дохода для вычисления єсв для получателей пенсии по инвалидности(всеравно на больнич не влияет)</param>
        /// <param name="dohodFromWCForEsv">сумма дохода для вычисления єсв для інвалідів военного збору(всеравно на больнич не влияет)</param>
        /// <param name="dohodFromMEForEsv">сумма дохода для вычисления׃єсв для мед и соц страхнаемых лиц и инвалідів (всеравно на больнич не влияет)</param>
        /// <param name="profsCalced">профсоюз к оплате после расчета</param>
        /// <param name="pnCalced">подоходный к оплате после расчета</param>
        /// <param name="atoCalced">удой к оплате после расчета</param>
        public void calcTaxForCurMonth(string nTypePentax, string nTypeEsvtax, 
            DateTime dateu, double dohodForProfs, double dohodForPntax,
            double dohodForAtotax, double dohodForSoclgota,
            double dohodSiscklistForEsv,double dohodFLWithoutSicklistForEsv,double dohodGEWithoutSicklistForEsv,
            double dohodDisabledWithoutSicklistForEsv, double dohodFromWCForEsv, double dohodFromMEForEsv,
            double otherSoctax, List<DoubleSumForSource> dohodFromTypeDohodForPnTax,
            out double profsCalced, out double pnCalced, out double atoCalced, 
            out double esvFromSicklistCalced,out double esvFromFLWithoutSicklistCalced, out double esvFromGEWithoutSicklistCalced,out double  esvFromMECalced, out  double  esvFromWCCalced,
            out List<DoubleSumForSource> pnCalcedFromTypeDohod
            )
        {


            // ESV must be computed before PN, because calcPnTax takes the rounded ESV total as an
            // input. calcEsvtax also fills the five ESV outputs.
            profsCalced = MyFormatFunctions.roundForBuh(calcProftax(dohodForProfs, dateu),2);
            double esvCalced = MyFormatFunctions.roundForBuh(calcEsvtax(ID_SOTRUDNIKSTR, dateu, nTypeEsvtax, nTypePentax, dohodSiscklistForEsv, dohodFLWithoutSicklistForEsv, dohodGEWithoutSicklistForEsv, dohodDisabledWithoutSicklistForEsv, dohodFromWCForEsv, dohodFromMEForEsv, out esvFromSicklistCalced, out esvFromFLWithoutSicklistCalced, out esvFromGEWithoutSicklistCalced, out esvFromMECalced, out esvFromWCCalced), 2);
            pnCalced = MyFormatFunctions.roundForBuh(calcPnTax(ID_SOTRUDNIKSTR, dateu, dohodForPntax, dohodForSoclgota, nTypeEsvtax, esvCalced, otherSoctax, dohodFromTypeDohodForPnTax, out pnCalcedFromTypeDohod), 2);
            // ATO is 0 when the month check returns "YES". Otherwise int.Parse requires
            // nTypeEsvtax to be an integer string, or it throws.
            if (getTypeCalcWTaxDateuForMonth(DATERDT) != "YES")
            {
                atoCalced = MyFormatFunctions.roundForBuh(calcAtoTax(ID_SOTRUDNIKSTR, dateu, dohodForAtotax, int.Parse(nTypeEsvtax)), 2);
            }
            else
            {
                atoCalced = 0;
            }
        }

        /// <summary>
        /// вычисляет данные по начислению нфзп в текущем месяце
        /// </summary>
        /// <param name="id_TypeAssurance">тип страхования(от несчастных или нет)</param>
        /// <param name="dateu">за какой месяц считать</param>
        /// <param name="dohodForProfsCh">доход для вычисления для профсоюза</param>
        /// <param name="dohodSiscklistForEsv">доход для вычисления єсв для больничных</param>
        /// <param name="dohodFLWithoutSicklistForEsv">доход для вычисления єсв для ипша</param>
        /// <param name="dohodGEWithoutSicklistForEsv">доход для вычисления єсв для генеральних директоров и тд</param>
        /// <param name="dohodDisabledWithoutSicklistForEsv">доход для вычисления єсв для получателей пенсии по инвалидности</param>
        /// <param name="dohodFromWCForEsv">доход для вычисления ״ єсв для военного збору</param>
        /// <param name="dohodFromMEForEsv">доход для вычисления єсв для мед и соц страхнаемых лиц и инвалідів</param>
        /// <param name="profsCalcedCh">профсоюз после расчета</param>
        /// <param name="esvFromSicklistCalcedCh">есв с л\с после расчета</param>
        /// <param name="esvFromWithoutSicklistCalcedCh">есв ф.л, ген дир после расчета</param>
        public void calcNFZPForCurMonth(string id_TypeAssurance, DateTime dateu, double dohodForProfsCh,
            double dohodSiscklistForEsv, double dohodFLWithoutSicklistForEsv, double dohodGEWithoutSicklistForEsv,
            double dohodDisabledWithoutSicklistForEsv, double dohodFromWCForEsv, double dohodFromMEForEsv,
            out double profsCalcedCh, out double esvFromSicklistCalcedCh, out double esvFromWithoutSicklistCalcedCh,
            out double esvFromDisabledWithoutSicklistCalcedCh,out double esvFromMECalcedCh, out double esvFromWCCalcedCh
            )
        {
            // Profs uses NFZP type "5" and ESV uses "6", the same types
            // correctCurNFZPFromPrevMonths reads for profs and the without-sicklist result. The
            // per-category outputs come from calcChFromEsv.
            profsCalcedCh = MyFormatFunctions.roundForBuh(calcChFromTypeNFZP(dohodForProfsCh, dateu,
                id_TypeAssurance, "5"),2);
            double esvCalcedCh = MyFormatFunctions.roundForBuh(
                calcChFromEsv(id_TypeAssurance, "6",
                    dateu, dohodSiscklistForEsv, dohodFLWithoutSicklistForEsv, dohodGEWithoutSicklistForEsv,
                    dohodDisabledWithoutSicklistForEsv, dohodFromWCForEsv, dohodFromMEForEsv, out esvFromSicklistCalcedCh,
                    out esvFromWithoutSicklistCalcedCh, out esvFromDisabledWithoutSicklistCalcedCh,
                    out esvFromMECalcedCh, out esvFromWCCalcedCh), 2);
        }


    }
}
