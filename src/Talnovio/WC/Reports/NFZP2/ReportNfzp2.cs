using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Talnovio.DataModels;
using PerpetuumSoft.Reporting.Components;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Common;
using System.Text;

namespace Talnovio.WC.Reports.NFZP2
{
    /// <summary>
    /// Report form for the minimum-wage top-up; initDataSet fills the DataSet tables SFIN, HASSFIN,
    /// DEP, LISTSOTR, INV* and MINZP, builds the result table INV and the DATEINFO header table.
    /// </summary>
    public class ReportNfzp2 : DefaultSimpleReportForOneTable
    {
        #region Конструкторы
        /// <summary>
        /// Hands every argument to the base report class unchanged and keeps no fields of its own.
        /// The members used later (fdm, managerConnection, DataSet) are not declared in this class,
        /// so they come from the base.
        /// </summary>
        public ReportNfzp2(Talnovio.ManagerConnection.ManagerConnectionSystem manConnection,
            Talnovio.DataModels.FilterModel fdm, string repName, ReportManager reportManager,
            string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
            // Конструктор
        }
        #endregion
        #region Методы

        /// <summary>
        /// Инициализация источника даных
        /// не соответствует соглашениям - имя_класса + имя_суфикса
        /// </summary>
        protected override void initDataSet()
        {
            #region Получение данных с сервера

            // Проверка на заполнение полей фильтра
            if (fdm != null)
            {
                #region Запросы
                // Data is loaded only when ISCREATEOPERATION is non-empty and lacks "YES"; an
                // absent value leaves the DataSet unfilled.
                string isCreateAction = FilterModel.getConstrainFromFilterModel("ISCREATEOPERATION", fdm);
                // When this check returns false nothing below runs: no connection is requested, no
                // query text is built and no table is filled or added.
                if (checkCreateActionStatus(isCreateAction))
                {
                    // Passed by reference to getNewConnection, which can therefore add entries to
                    // the list or replace it.
                    ArrayList errorConnectionList = new ArrayList();
                    // The connection is only obtained here. It is opened inside the try further
                    // down, after all eleven query texts are built, so building the SQL never
                    // touches the server.
                    FbConnection conn = managerConnection.getNewConnection(ref errorConnectionList);
                    // Read once here to choose the builder family. createMainTableName reads the
                    // same key again inside each builder, so both choices agree as long as fdm is
                    // not changed in between.
                    string isPredPeriodCalc = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", fdm);
                    // There are eleven builders, one per adapter below. Each is assigned in both
                    // branches of the next if, which C# definite assignment needs before ToString
                    // is called on them.
                    StringBuilder sqlTextHeaderJournalNak;
                    StringBuilder sqlTextSFinJournalNak;
                    StringBuilder sqlTextDepJournalNak;
                    StringBuilder sqlTextSotrJournalNak;
                    StringBuilder sqlTextFzp1JournalNak;
                    StringBuilder sqlTextNfzp1JournalNak;
                    StringBuilder sqlTextFzp2JournalNak;
                    StringBuilder sqlTextNfzp2JournalNak;
                    StringBuilder sqlTextMinZPJournalNak;
                    StringBuilder sqlTextInvUderJournalNak20;
                    StringBuilder sqlTextInvUderJournalNak30;

                    // With ISPREDPERIODCALC set to "YES" the queries read from getjournalnak over
                    // the CALCDATERBEG..CALCDATEREND range; otherwise they read journalcalczp,
                    // split by the ISUSE2015/ISUSE2016 flags.
                    if (checkISPREDPERIODCALCstatus(isPredPeriodCalc))
                    {
                        // In this branch HASSFIN comes from per-employee stored-procedure calls,
                        // one column per payer type 5..10 and per kind of sum, evaluated against
                        // the getjournalnak source.
                        sqlTextHeaderJournalNak = createSqlTextForJournalNakInfo(fdm, true);
                        // SFIN and DEP both keep rows with jczp.id_snu not null in the same date
                        // range and apply the same department filters. That is what lets every DEP
                        // source find its parent in SFIN when the DEP relation is added.
                        sqlTextSFinJournalNak = createSqlTextForGetSFinForJournalNakInfo(fdm);
                        sqlTextDepJournalNak = createSqlTextForGetDepListForJournalNakInfo(fdm);
                        // The LISTSOTR rows decide which employees get an INV row. The FZP, NFZP
                        // and deduction queries only supply sums and add no employees of their
                        // own.
                        sqlTextSotrJournalNak = createSqlTextForGetSotrListForJournalNakInfo(fdm);
                        // FZP1, NFZP1, FZP2 and NFZP2 each return one row per employee, deduction
                        // id, source and department. createData later folds those rows into a
                        // single number per employee.
                        sqlTextFzp1JournalNak = createSqlTextForGetFzp1ForJournalNakInfo(fdm);
                        sqlTextNfzp1JournalNak = createSqlTextForGetNfzp1ForJournalNakInfo(fdm);
                        sqlTextFzp2JournalNak = createSqlTextForGetFzp2ForJournalNakInfo(fdm);
                        sqlTextNfzp2JournalNak = createSqlTextForGetNfzp2ForJournalNakInfo(fdm);
                        // The MINZP query has one builder for both branches; it picks its own
                        // source table through createMainTableName.
                        sqlTextMinZPJournalNak = createSqlTextForGetListMInZP(fdm);
                        // "320" and "300" are passed as s.codesnu; their sums land in INVUDER and
                        // INVUDERSL and then in the UDER and UDERSL columns.
                        sqlTextInvUderJournalNak20 = createSqlTextForGetInvUderForJournalNakInfo(fdm, "320");
                        // Each call returns its own StringBuilder, so the "320" and "300" texts
                        // are independent and the order of the two calls does not matter.
                        sqlTextInvUderJournalNak30 = createSqlTextForGetInvUderForJournalNakInfo(fdm, "300");
                    }
                    else
                    {
                        // In the journalcalczp family HASSFIN is built by
                        // createSqlTextForJournalCalcInfo. Its procedures take no dates, so the
                        // period there comes only from the ISUSE2015/ISUSE2016 flags.
                        sqlTextHeaderJournalNak = createSqlTextForJournalCalcInfo(fdm, true);
                        // The builders in this branch ignore CALCDATERBEG and CALCDATEREND. Their
                        // row range is one of three: all rows, rows up to the fixed cut-off, or
                        // rows after it.
                        sqlTextSFinJournalNak = createSqlTextForGetSFin(fdm);
                        sqlTextDepJournalNak = createSqlTextForGetDepList(fdm);
                        sqlTextSotrJournalNak = createSqlTextForGetSotrList(fdm);
                        sqlTextFzp1JournalNak = createSqlTextForGetFzp1(fdm);
                        sqlTextNfzp1JournalNak = createSqlTextForGetNfzp1(fdm);
                        sqlTextFzp2JournalNak = createSqlTextForGetFzp2(fdm);
                        sqlTextNfzp2JournalNak = createSqlTextForGetNfzp2(fdm);
                        // Unlike its neighbours in this branch, this builder still goes through
                        // createMainTableName. Here that yields journalcalczp with no date bound
                        // on the main rows, because the MINZP query has no dateu condition on
                        // jczp.
                        sqlTextMinZPJournalNak = createSqlTextForGetListMInZP(fdm);
                        // Uses the same two codes as the other branch, so INVUDER and INVUDERSL
                        // hold the same kind of sums whichever family was chosen.
                        sqlTextInvUderJournalNak20 = createSqlTextForGetInvUder(fdm, "320");
                        sqlTextInvUderJournalNak30 = createSqlTextForGetInvUder(fdm, "300");
                    }
                    #region Инициализация переменных
                    // All adapters share one connection, which is opened once below and closed
                    // once loading ends.
                    FbDataAdapter daHasSFin = new FbDataAdapter(sqlTextHeaderJournalNak.ToString(), conn);
                    // Each adapter stores its SQL text as the select command bound to the shared
                    // connection. Nothing is executed until Fill is called inside the try.
                    FbDataAdapter daSFin = new FbDataAdapter(sqlTextSFinJournalNak.ToString(), conn);
                    FbDataAdapter daDep = new FbDataAdapter(sqlTextDepJournalNak.ToString(), conn);
                    FbDataAdapter daSotr = new FbDataAdapter(sqlTextSotrJournalNak.ToString(), conn);
                    FbDataAdapter daFzp1 = new FbDataAdapter(sqlTextFzp1JournalNak.ToString(), conn);
                    FbDataAdapter daNfzp1 = new FbDataAdapter(sqlTextNfzp1JournalNak.ToString(), conn);
                    FbDataAdapter daFzp2 = new FbDataAdapter(sqlTextFzp2JournalNak.ToString(), conn);
                    FbDataAdapter daNfzp2 = new FbDataAdapter(sqlTextNfzp2JournalNak.ToString(), conn);
                    FbDataAdapter daMinZP = new FbDataAdapter(sqlTextMinZPJournalNak.ToString(), conn);
                    FbDataAdapter daInvUder = new FbDataAdapter(sqlTextInvUderJournalNak20.ToString(), conn);
                    FbDataAdapter daInvUderSL = new FbDataAdapter(sqlTextInvUderJournalNak30.ToString(), conn);
                    #endregion
                    #endregion
                    #region Заполнение данных
                    // Everything from opening the connection to writing the DATEINFO row sits in
                    // one try. Any error skips the remaining steps, and the DataSet keeps whatever
                    // tables were filled before the failing step.
                    try
                    {
                        // The connection is opened once before all the Fills. A DbDataAdapter that
                        // finds its connection already open leaves it open, so it is not reopened
                        // and closed for each of the eleven queries.
                        conn.Open();

                        // SFIN must hold every id_sourcefinance found in DEP, because the "DEP"
                        // relation below is created with constraints and fails on an orphan DEP
                        // row.
                        daSFin.Fill(DataSet, "SFIN");
                        // HASSFIN is filled before DEP. This is harmless because the HASSFIN
                        // relation is added only after every Fill has finished.
                        daHasSFin.Fill(DataSet, "HASSFIN");
                        // DEP rows carry the pair (id_sotrudnik, id_sourcefinance), which is the
                        // parent key of the HASSFIN relation. They also carry id_sourcefinance as
                        // the child key of the DEP relation.
                        daDep.Fill(DataSet, "DEP");
                        // LISTSOTR drives the loop below. Its FZP1..NFZP2 columns are constant
                        // zeros from the query, and createData does not read them.
                        daSotr.Fill(DataSet, "LISTSOTR");
                        // The six INV* table names used in these Fills must match the names
                        // createData looks up. createData reads id_sotrudnik and Nachsum from each
                        // table by those names.
                        daFzp1.Fill(DataSet, "INVFZP1");
                        daInvUder.Fill(DataSet, "INVUDER");
                        daInvUderSL.Fill(DataSet, "INVUDERSL");
                        daNfzp1.Fill(DataSet, "INVNFZP1");
                        daFzp2.Fill(DataSet, "INVFZP2");
                        daNfzp2.Fill(DataSet, "INVNFZP2");
                        // MINZP is filled last and createData does not read it. It holds employees
                        // whose combined pay total is below the filter's MINZP value.
                        daMinZP.Fill(DataSet, "MINZP");

                        // Each LISTSOTR row gets one INV row, in the LISTSOTR order (department
                        // code, then personnel number).
                        DataTable dtNewTable = MakeTable();
                        // Iteration follows the LISTSOTR row order, so INV rows come out sorted by
                        // department code and then personnel number, as the list query ordered
                        // them.
                        foreach (DataRow curRow in DataSet.Tables["LISTSOTR"].Rows)
                        {
                            // dtNewTable is passed by ref, but createData only adds rows to it, so
                            // the same table object collects every employee's row.
                            createData(DataSet, ref dtNewTable, curRow);
                        }
                        // Adding a second "INV" table to the same DataSet throws, so this method
                        // expects a DataSet without one.
                        DataSet.Tables.Add(dtNewTable);

                        // The relation name is checked before adding, so re-running against the
                        // same DataSet does not add it twice.
                        DataRelation relSFin = new DataRelation("DEP",
                            DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                            DataSet.Tables["DEP"].Columns["id_sourcefinance"],
                            true);
                        // With createConstraints true, the relation adds a unique constraint on
                        // SFIN.id_sourcefinance and a foreign key on DEP. A duplicate source in
                        // SFIN, or a DEP source missing from SFIN, makes Add throw into the catch
                        // below.
                        if (!DataSet.Relations.Contains("DEP"))
                            DataSet.Relations.Add(relSFin);

                        // The two column arrays must have the same length and matching column
                        // types, or the DataRelation constructor throws. Both list the employee
                        // first and the source second.
                        DataColumn[] poleParentRel = new DataColumn[2];
                        poleParentRel[0] = DataSet.Tables["DEP"].Columns["id_sotrudnik"];
                        poleParentRel[1] = DataSet.Tables["DEP"].Columns["id_sourcefinance"];

                        // These columns come from HASSFIN, so each DEP row leads to the HASSFIN
                        // rows with the same employee and source.
                        DataColumn[] poleChildRel = new DataColumn[2];
                        poleChildRel[0] = DataSet.Tables["HASSFIN"].Columns["id_sotrudnik"];
                        poleChildRel[1] = DataSet.Tables["HASSFIN"].Columns["id_sourcefinance"];

                        // The last argument is false, so HASSFIN rows need no matching DEP row;
                        // the pair (id_sotrudnik, id_sourcefinance) only links them for the form.
                        DataRelation relHasSFin = new DataRelation("HASSFIN", poleParentRel, poleChildRel, false);
                        // Checked by name like the DEP relation: if a HASSFIN relation already
                        // exists it is kept, and the one just built is dropped.
                        if (!DataSet.Relations.Contains("HASSFIN"))
                            DataSet.Relations.Add(relHasSFin);
                        // DATEINFO has to exist before addDateInformation writes its single row.
                        createStructureTableForHeaderInfo(DataSet);
                        // Called last inside the try, so DATEINFO gets its row only when every
                        // Fill and relation step before it succeeded.
                        addDateInformation(DataSet, fdm);
                    }
                    catch (Exception e)
                    {
                        // Any failure above, including SQL, relation and cast errors, ends up here
                        // with the full exception text shown to the user.
                        System.Windows.Forms.MessageBox.Show(e.ToString(), "error в доступе к базе данных");
                        // tst throws on every call, so after the message box the failure leaves
                        // initDataSet as a new Exception. The finally block still runs first and
                        // disposes the connection.
                        tst();
                    }
                    finally
                    {
                        // Disposing the connection also closes it. This runs on success, after a
                        // caught failure, and while the exception from tst propagates.
                        conn.Dispose();
                    }
                    #endregion
                }
            }
            #endregion

        }
        #region Методы создания заготовки для информации отчета для таблицы jurnalnak
        /// <summary>
        /// Суммы удержаний с указанным кодом за период
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="codeuder"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetInvUderForJournalNakInfo(FilterModel filterModel, string codeuder)
        {
            // Sums deductions with the given s.codesnu per employee, deduction, source and
            // department, for the months in the filter period, read from getjournalnak or
            // journalcalczp.
            StringBuilder sqlText = new StringBuilder();
            // All three values come from MakeDatePeriod. Only the two range ends appear in this
            // query.
            string calcDate;
            string CALCDATERBEG;
            string CALCDATEREND;
            // The range runs from the first day of CALCDATERBEG's month to the exact CALCDATEREND
            // day. Both ends are included through >= and <=.
            MakeDatePeriod(filterModel, out calcDate, out CALCDATERBEG, out CALCDATEREND);
            // The group key has four columns, so one employee can get several Nachsum rows: one
            // per deduction id, source and department.
            sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
            sqlText.Append("from ");
            // The FROM source is emitted here, either getjournalnak(...) or journalcalczp, always
            // with the alias jczp. Every join and condition below refers to it through that alias.
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            // These lookup joins exist only for the WHERE tests on group, ESV type and insurance
            // code. None of their columns are selected.
            sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
            sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
            sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
            sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
            // codeuder goes into the SQL text as is; callers here pass only the literals "320" and
            // "300".
            sqlText.Append(" where jczp.id_typenfzp is null and jczp.dateu>='" + CALCDATERBEG + "' and jczp.dateu<='" + CALCDATEREND + "' and s.codesnu = " + codeuder);
            // The tests on left-joined tables sit in WHERE, so a row whose lookup finds no match
            // has NULL there and is dropped. For s, tgr, tes and tas the left joins therefore act
            // like inner joins.
            sqlText.Append(" and s.esvcherge=1 ");
            // Group range 1..70 is the same range used by the FZP1 and employee-list queries, so
            // these deductions line up with those employees.
            sqlText.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
            sqlText.Append(" and tes.ntypeesv in (1,2) ");
            sqlText.Append(" and tas.codetypeassurance=2 ");
            // Department filters come after the fixed conditions and before the optional ESV type
            // test. Every appended piece starts with " and", so the order of these appends never
            // breaks the WHERE clause.
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            // ISUSETYPEESV and ID_TYPEESV are read from the filter model rather than passed in,
            // which is why every sum builder repeats the same two lookups.
            string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            // The type filter is added only when ISUSETYPEESV contains "YES", ID_TYPEESV is not
            // "-1" and it passes isSqlNumber.
            if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                {
                    // Example: ISUSETYPEESV "YES" with ID_TYPEESV "4" appends " and
                    // sotr.id_typeesv=4 ". With ID_TYPEESV "-1" or "4x" nothing is appended.
                    sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                }
            // Grouping by id_snu gives several rows per employee; createData adds them all up per
            // employee.
            sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
            // The ORDER BY does not affect createData's sums. It only fixes the row order inside
            // the filled table.
            sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
            // The caller owns the returned builder and only calls ToString on it when creating the
            // adapter.
            return sqlText;
        }
        /// <summary>
        /// Сумма взносов по НФЗП превышающих МРОТ
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetNfzp2ForJournalNakInfo(FilterModel filterModel)
        {
            // Amounts with id_typenfzp = 7 over the period; no group, ESV or insurance filter is
            // applied here, unlike the FZP queries.
            StringBuilder sqlText = new StringBuilder();

            // Same date handling as the other getjournalnak builders, so NFZP2 covers exactly the
            // same days as FZP1 and the deductions.
            string calcDate;
            string CALCDATERBEG;
            string CALCDATEREND;
            MakeDatePeriod(filterModel, out calcDate, out CALCDATERBEG, out CALCDATEREND);
            // The select list has the same four-column key as the other INV* queries, so
            // createData can read id_sotrudnik and Nachsum from each table in the same way.
            sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.ID_SOURCEFINANCE,dep.id_departmants,sum( jczp.s) as Nachsum ");
            sqlText.Append("from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            // Dates are the strings built by MakeDatePeriod, e.g. '01.3.2016' and '31.3.2016',
            // compared by Firebird as dates.
            sqlText.Append(" where jczp.id_typenfzp=7 and jczp.dateu>='" + CALCDATERBEG + "' and jczp.dateu<='" + CALCDATEREND + "'");
            // This query has no typeesv join, but the optional ESV type test below still works
            // because it compares sotr.id_typeesv directly.
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                {
                    sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                }
            // Grouping keeps s.id_snu even though it is not filtered on. Rows whose snu join found
            // nothing fall into one group with a NULL id.
            sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants ");
            sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
            return sqlText;
        }
        /// <summary>
        /// Сумма взносов по ФЗП не превышающих МРОТ
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetFzp2ForJournalNakInfo(FilterModel filterModel)
        {
            // Same filters as the FZP1 query except the deduction group, which here is 71, 72 or
            // 73 instead of 1..70.
            StringBuilder sqlText = new StringBuilder();
            string calcDate;
            string CALCDATERBEG;
            string CALCDATEREND;
            MakeDatePeriod(filterModel, out calcDate, out CALCDATERBEG, out CALCDATEREND);
            // The select list is the same as in FZP1. Only the group condition below decides
            // whether a row belongs here or there.
            sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
            sqlText.Append("from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
            sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
            sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
            sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
            // Only s.codesnu above 2000 is taken; the MINZP query counts codes below 2000 as UDER.
            sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 and jczp.dateu>='" + CALCDATERBEG + "' and jczp.dateu<='" + CALCDATEREND + "'");
            sqlText.Append(" and s.esvcherge=1 ");
            // Groups 71, 72 and 73 do not overlap FZP1's 1..70, so one deduction row never counts
            // in both FZP1 and FZP2. A row in any other group counts in neither.
            sqlText.Append(" and tgr.ntypegroupsnu in(71,72,73) ");
            sqlText.Append(" and tes.ntypeesv in (1,2) ");
            sqlText.Append(" and tas.codetypeassurance=2 ");
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                {
                    sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                }
            // The grouping matches the FZP1 query, so both tables produce rows with the same key
            // shape.
            sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
            sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
            return sqlText;
        }
        /// <summary>
        /// Зарплата по НФЗП не повышающая МРОТ
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetNfzp1ForJournalNakInfo(FilterModel filterModel)
        {
            // Amounts with id_typenfzp = 8 over the period; it pairs with the id_typenfzp = 7
            // query that fills NFZP2.
            StringBuilder sqlText = new StringBuilder();
            string calcDate;
            string CALCDATERBEG;
            string CALCDATEREND;
            MakeDatePeriod(filterModel, out calcDate, out CALCDATERBEG, out CALCDATEREND);
            // Same key columns as the NFZP2 query, so the two id_typenfzp tables are read the same
            // way by createData.
            sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.ID_SOURCEFINANCE,dep.id_departmants,sum( jczp.s) as Nachsum ");
            sqlText.Append("from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            // There is no s.codesnu bound here, so every row with id_typenfzp 8 in the range
            // counts, including rows whose snu join finds nothing.
            sqlText.Append(" where jczp.id_typenfzp=8 and jczp.dateu>='" + CALCDATERBEG + "' and jczp.dateu<='" + CALCDATEREND + "'");
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                {
                    // The ESV type filter applies to NFZP1 as it does to the FZP queries, so all
                    // the sums for one employee follow the same type setting.
                    sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                }
            sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants ");
            sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
            return sqlText;
        }
        /// <summary>
        /// Зарплата по ФЗП не повышающая МРОТ 
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetFzp1ForJournalNakInfo(FilterModel filterModel)
        {
            // Base salary rows for FZP1: codes above 2000, ESV-charged, group 1..70, ESV type 1 or
            // 2, insurance code 2.
            StringBuilder sqlText = new StringBuilder();
            string calcDate;
            string CALCDATERBEG;
            string CALCDATEREND;
            MakeDatePeriod(filterModel, out calcDate, out CALCDATERBEG, out CALCDATEREND);
            // The base pay query; its conditions are repeated in the employee list query, so
            // listed employees and FZP1 sums come from the same rows.
            sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
            sqlText.Append("from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
            sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
            sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
            sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
            // Three conditions select base pay rows: no id_typenfzp, a code above 2000, and a date
            // inside the range. The lines after it narrow by ESV charge, group, ESV type and
            // insurance.
            sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 and jczp.dateu>='" + CALCDATERBEG + "' and jczp.dateu<='" + CALCDATEREND + "'");
            sqlText.Append(" and s.esvcherge=1 ");
            sqlText.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
            sqlText.Append(" and tes.ntypeesv in (1,2) ");
            sqlText.Append(" and tas.codetypeassurance=2 ");
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                {
                    sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                }
            // The grouping includes the source and the department, so an employee paid from two
            // sources gets two FZP1 rows, and createData adds both.
            sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
            sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
            return sqlText;
        }
        /// <summary>
        /// Список сотрудников
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetSotrListForJournalNakInfo(FilterModel filterModel)
        {
            // The employee list uses the FZP1 filters, so only employees with at least one such
            // row appear on the report.
            StringBuilder sqlText = new StringBuilder();
            string calcDate;
            string CALCDATERBEG;
            string CALCDATEREND;
            // The same MakeDatePeriod range as the sum queries is used here, so an employee is
            // listed only when FZP1-type rows exist for them in that range.
            MakeDatePeriod(filterModel, out calcDate, out CALCDATERBEG, out CALCDATEREND);
            // distinct is taken over the whole row including id_departmants, so an employee
            // appears once per department.
            sqlText.Append("select distinct ");
            // The zero columns only give the table its shape; the INV table built in createData
            // holds the real sums.
            sqlText.Append(" sotr.id_sotrudnik ,sotr.fio, sotr.tabnumber,dep.id_departmants,0.0 as FZP1 , 0.0 as NFZP1,0.0 as FZP2 , 0.0 as NFZP2 ");
            sqlText.Append("from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
            sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
            sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
            sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
            sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 and jczp.dateu>='" + CALCDATERBEG + "' and jczp.dateu<='" + CALCDATEREND + "'");
            sqlText.Append(" and s.esvcherge=1 ");
            sqlText.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
            sqlText.Append(" and tes.ntypeesv in (1,2) ");
            sqlText.Append(" and tas.codetypeassurance=2 ");
            // This list gets no ESV type filter, while the sum queries do. With ISUSETYPEESV set,
            // an employee of another type is still listed, with zero sums from the filtered
            // tables.
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            // The sort is by department code, then personnel number. This is the order
            // createData's output rows take.
            sqlText.Append(" order by dep.codedep,sotr.tabnumber ");
            return sqlText;
        }
        /// <summary>
        /// Список Фонд зар платы
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetDepListForJournalNakInfo(FilterModel filterModel)
        {
            // Pairs each funding source with each employee and department seen in the period; the
            // DEP relation hangs these rows under SFIN.
            StringBuilder sqlText = new StringBuilder();
            string calcDate;
            string CALCDATERBEG;
            string CALCDATEREND;
            MakeDatePeriod(filterModel, out calcDate, out CALCDATERBEG, out CALCDATEREND);
            // Distinct over source, employee and department fields gives one row per employee for
            // each funding source that paid them in the range.
            sqlText.Append("select distinct sfin.id_sourcefinance,jczp.id_sotrudnik,dep.id_departmants,dep.codedep,dep.namedep ");
            sqlText.Append("from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            // id_snu not null is the only content filter, so pay, deduction and NFZP rows all
            // count. DEP can therefore list employees that LISTSOTR leaves out.
            sqlText.Append(" where jczp.id_snu is not null and jczp.dateu>='" + CALCDATERBEG + "' and jczp.dateu<='" + CALCDATEREND + "'");
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            // The order follows the source code first, matching the SFIN order, so the rows under
            // each parent come out grouped by department code.
            sqlText.Append(" order by sfin.codesource,dep.codedep ");
            return sqlText;
        }
        /// <summary>
        /// Список источников финансирования
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetSFinForJournalNakInfo(FilterModel filterModel)
        {
            // Funding sources present in the period; this is the parent side of the "DEP"
            // relation.
            StringBuilder sqlText = new StringBuilder();
            string calcDate;
            string CALCDATERBEG;
            string CALCDATEREND;
            MakeDatePeriod(filterModel, out calcDate, out CALCDATERBEG, out CALCDATEREND);
            sqlText.Append("select distinct ");
            // Only the source's id, code and name are selected, so distinct yields one row per
            // source. The unique constraint of the DEP relation relies on that.
            sqlText.Append(" sfin.id_sourcefinance, sfin.codesource,sfin.namesource ");
            sqlText.Append("from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            // Rows without id_snu are left out here and in the DEP list, so both lists are drawn
            // from the same rows.
            sqlText.Append("where jczp.id_snu is not null and jczp.dateu>='" + CALCDATERBEG + "' and jczp.dateu<='" + CALCDATEREND + "'");
            // SFIN gets the same department filters as DEP. If they differed, DEP could hold a
            // source that SFIN lacks and the relation would fail.
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            sqlText.Append(" order by sfin.codesource,sfin.namesource ");
            return sqlText;
        }
        /// <summary>
        /// Функция создает подстановочную таблицу для выборки в формировании отчета.
        /// Таблица может быть жураналвычислений(если выполнялся расчет месяца) либо журнал начислений
        /// если данные берутся с начислений
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="sqlText"></param>
        /// <param name="mainTableSecondName"></param>
        private static void createMainTableName(ref FilterModel filterModel, ref StringBuilder sqlText, string mainTableSecondName)
        {
            // Emits the FROM source with the given alias: getjournalnak('01.m.yyyy') when
            // ISPREDPERIODCALC contains "YES", journalcalczp otherwise.
            string isPredPeriodCalc = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            // getjournalnak is called with CALCDATE's month, while the WHERE clauses of the
            // callers use CALCDATERBEG..CALCDATEREND. The two dates come from different filter
            // keys.
            string calcDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            
            // This reads as: the value is present and contains "YES". It repeats the test of
            // checkISPREDPERIODCALCstatus inline, since that is an instance method and cannot be
            // called from this static one without an instance.
            if (!(string.IsNullOrEmpty(isPredPeriodCalc) || !isPredPeriodCalc.Contains("YES")))
            {
                DateTime dtTmp;
                // A CALCDATE that does not parse leaves dtTmp at DateTime.MinValue, giving
                // "01.1.1".
                DateTime.TryParse(calcDate, out dtTmp);
                // Only month and year are kept, e.g. "17.03.2016" becomes "01.3.2016", without a
                // leading zero on the month.
                calcDate = "01." + dtTmp.Month.ToString() + "." + dtTmp.Year.ToString();
                // The date is a quoted literal inside the call, for example
                // getjournalnak('01.3.yyyy') jczp, with the alias after a space.
                sqlText.Append("getjournalnak('" + calcDate + "') " + mainTableSecondName + " ");
            }
            else
            {
                // journalcalczp takes no date here. Any date bound comes from the WHERE text the
                // caller appends afterwards.
                sqlText.Append("journalcalczp  " + mainTableSecondName + " ");
            }
        }
        /// <summary>
        /// Создать запрос на выборку истпользуя схату начислений
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForJournalNakInfo(FilterModel filterModel, bool p)
        {
            // Per-employee totals by payer type 5..10 for the period; every column falls back to 0
            // through coalesce when its procedure yields no row.
            StringBuilder sqlText = new StringBuilder();

            string calcDate;
            string CALCDATERBEG;
            string CALCDATEREND;
            // calcDate and both range ends are passed as text to every procedure, so all columns
            // cover the same period.
            MakeDatePeriod(filterModel, out calcDate, out CALCDATERBEG, out CALCDATEREND);
            // Distinct applies to the whole select list, procedure columns included. Those columns
            // depend only on source, department and employee, so the many jczp rows per triple
            // collapse to one row. ID_TEMA and CODETEMA are the constant 1 on every row.
            sqlText.Append(" select distinct  (coalesce(sfin.codesource,'')||' '||coalesce(sotr.id_tema,'')) as NAMEOP, 1 as ID_TEMA, 1 AS CODETEMA,  ");
            // codedep and namedep here hold the personnel number and the full name. They reuse the
            // department column names, so the form reads employee rows through the same fields.
            sqlText.Append("  sfin.id_sourcefinance,dep.id_departmants,sotr.id_sotrudnik ,sotr.tabnumber as codedep,sotr.fio as namedep, sotr.idcode, ");
            //ЗП по ФЗП - 1 - ТП 5
            sqlText.Append(" coalesce( (select summa from gN_SUM_PROFTAX(sfin.id_sourcefinance,dep.id_departmants,5,jczp.id_sotrudnik,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as FZP_TP5, ");
            // ЗП повыш МРОТ по ФЗП - 2 - ТП 5
            sqlText.Append(" coalesce( (select summa from GN_SUM_PROFTAX_UDER(sfin.id_sourcefinance,dep.id_departmants,5,762,jczp.id_sotrudnik,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as UDER_TP5, ");
            // ЗП повыш МРОТ по НФЗП - 3 - ТП 5
            sqlText.Append(" coalesce( (select summa from gN_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,5,jczp.id_sotrudnik,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as NFZP_TP5, ");
            // ЗП по ФЗП - 1 - ТП 6 
            sqlText.Append(" coalesce( (select summa from gN_SUM_ESV_FIZ_GOS_NOT_SICK(sfin.id_sourcefinance,dep.id_departmants,6,jczp.id_sotrudnik,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as FZP_TP6, ");
            // ЗП повыш МРОТ по ФЗП -2 - ТП 6
            sqlText.Append(" coalesce( (select summa from GN_SUM_ESV_FIZ_GOS_NT_SICK_UDR(sfin.id_sourcefinance,dep.id_departmants,6,320,jczp.id_sotrudnik,'"
                             + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as UDER_TP6, ");
            // ЗП повыш МРОТ по НФЗП - 3 - ТП 6
            sqlText.Append(" coalesce( (select summa from gN_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,6,jczp.id_sotrudnik,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as NFZP_TP6 , ");
            // ЗП по ФЗП - 1 - ТП 7 
            sqlText.Append(" coalesce( (select summa from gN_SUM_ESV_SICK(sfin.id_sourcefinance,dep.id_departmants,7,jczp.ID_SOTRUDNIK,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as FZP_TP7, ");
            // ЗП повыш МРОТ по ФЗП -2 - ТП 7
            sqlText.Append(" coalesce( (select summa from GN_SUM_ESV_SICK_UDER(sfin.id_sourcefinance,dep.id_departmants,7,300,jczp.ID_SOTRUDNIK,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as UDER_TP7, ");
            //ЗП повыш МРОТ по НФЗП - 3 - ТП 7
            sqlText.Append(" coalesce( (select summa from gN_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,7,jczp.id_sotrudnik,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as NFZP_TP7, ");
            // ЗП по ФЗП - 1 - ТП 8 
            sqlText.Append(" coalesce( (select summa from gN_SUM_FZP_INVALID_NOT_SICK(sfin.id_sourcefinance,dep.id_departmants,8,jczp.id_sotrudnik,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as FZP_TP8, ");
            // ЗП повыш МРОТ по ФЗП -2 - ТП 8
            sqlText.Append(" coalesce( (select summa from GN_SUM_FZP_INVALID_NT_SICK_UDR(sfin.id_sourcefinance,dep.id_departmants,8,320,jczp.id_sotrudnik,'"
                             + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as UDER_TP8, ");
            // ЗП повыш МРОТ по НФЗП - 3 - ТП 8
            sqlText.Append(" coalesce( (select summa from gN_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,8,jczp.ID_SOTRUDNIK,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as NFZP_TP8, ");
            // ЗП по ФЗП - 1 - ТП 9 
            sqlText.Append(" coalesce( (select summa from gN_SUM_ESV_CPH(sfin.id_sourcefinance,dep.id_departmants,9,jczp.id_sotrudnik,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as FZP_TP9, ");
            // ЗП повыш МРОТ по ФЗП -2 - ТП 9
            sqlText.Append(" coalesce( (select summa from GN_SUM_ESV_CPH_UDER(sfin.id_sourcefinance,dep.id_departmants,9,305,jczp.id_sotrudnik,'"
                             + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as UDER_TP9, ");
            // ЗП повыш МРОТ по НФЗП - 3 - ТП 9
            sqlText.Append(" coalesce( (select summa from gN_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,9,jczp.id_sotrudnik,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as NFZP_TP9, ");
            // ЗП по ФЗП - 1 - ТП 10 
            sqlText.Append(" coalesce( (select summa from gN_SUM_VOEN_ATT(sfin.id_sourcefinance,dep.id_departmants,10,jczp.id_sotrudnik,'"
                            + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as FZP_TP10, ");
            // ЗП повыш МРОТ по ФЗП -2 - ТП 10
            sqlText.Append(" coalesce( (select summa from GN_SUM_VOEN_ATT_UDER(sfin.id_sourcefinance,dep.id_departmants,10,310,jczp.id_sotrudnik,'"
                             + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as UDER_TP10, ");
            // ЗП повыш МРОТ по НФЗП - 3 - ТП 10
            sqlText.Append(" coalesce( (select summa from gN_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,10,jczp.id_sotrudnik,'"
                             + calcDate + "','" + CALCDATERBEG + "','" + CALCDATEREND + "')),0) as NFZP_TP10 ");
            // The alias "jczp" must match the column references built above.
            sqlText.Append("from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            // The sotr join feeds both the department join and the NAMEOP text, so a jczp row
            // without a matching employee gets an empty id_tema part in NAMEOP.
            sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            // There is no dateu condition here. The rows come from getjournalnak for CALCDATE's
            // month, and each procedure receives the range as its own arguments.
            sqlText.Append(" where jczp.id_snu is not null ");
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            // The ordering follows source, department, then employee, which is how the form groups
            // HASSFIN rows.
            sqlText.Append("  order by sfin.id_sourcefinance,dep.id_departmants,dep.codedep,dep.namedep,sotr.id_sotrudnik ");
            // The same text is returned whether or not department filters were appended, since
            // addConstrainToWhereExpression may add nothing.
            return sqlText;
        }
        /// <summary>
        /// Функция создает заготовку таблицы для формирования периода выборки
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="calcDate"></param>
        /// <param name="CALCDATERBEG"></param>
        /// <param name="CALCDATEREND"></param>
        private static void MakeDatePeriod(FilterModel filterModel, out string calcDate, out string CALCDATERBEG, out string CALCDATEREND)
        {
            // Normalises the filter dates: calcDate and the range start become the 1st of their
            // month, the range end keeps its day.
            calcDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            // DateTime.TryParse uses the current culture, so whether the input is read as
            // day.month or month.day depends on the machine's settings.
            DateTime dtTmp;
            // Each unparsable input turns into DateTime.MinValue, e.g. "01.1.1", and is still put
            // into the SQL.
            DateTime.TryParse(calcDate, out dtTmp);
            // The day is dropped and the month is written without a leading zero, for example
            // "01.11.yyyy" for November.
            calcDate = "01." + dtTmp.Month.ToString() + "." + dtTmp.Year.ToString();
            CALCDATERBEG = FilterModel.getConstrainFromFilterModel("CALCDATERBEG", filterModel);
            // dtTmp is reused for each of the three inputs. Each TryParse overwrites it, with
            // DateTime.MinValue when parsing fails, so no value carries over from the previous
            // input.
            DateTime.TryParse(CALCDATERBEG, out dtTmp);
            CALCDATERBEG = "01." + dtTmp.Month.ToString() + "." + dtTmp.Year.ToString();
            CALCDATEREND = FilterModel.getConstrainFromFilterModel("CALCDATEREND", filterModel);
            // The range end keeps its own day, so the range can end mid-month while it always
            // starts on the 1st.
            DateTime.TryParse(CALCDATEREND, out dtTmp);
            // Example: CALCDATERBEG "15.02.2016" gives "01.2.2016"; CALCDATEREND "29.02.2016"
            // gives "29.2.2016".
            CALCDATEREND = dtTmp.Day.ToString() + "." + dtTmp.Month.ToString() + "." + dtTmp.Year.ToString();
        }
        /// <summary>
        /// Проверка установки признака расчета
        /// Если признак установлен(YES) другой расчет предыдущих данных то показывает расчет сформированный последним расчетом.
        /// </summary>
        /// <param name="ISPREDPERIODCALC"></param>
        private bool checkISPREDPERIODCALCstatus(string ISPREDPERIODCALC)
        {
            // Returns true only for a non-empty value containing "YES".
            bool result = false;
            // Contains is ordinal and case-sensitive and matches anywhere, so "yes" gives false
            // and "NOYES" gives true.
            result = !string.IsNullOrEmpty(ISPREDPERIODCALC) && ISPREDPERIODCALC.Contains("YES");
            return result;
        }
        #endregion
        #region Методы создания заготовки для информации отчета для таблицы jurnalcalczp
        /// <summary>
        /// journalcalczp variant of the deduction query; the 2015/2016 flags choose between all
        /// rows, rows up to 31.12.2015, and rows after it.
        /// </summary>
        private StringBuilder createSqlTextForGetInvUder(FilterModel filterModel, string codeuder)
        {
            // Both flags are read before any text is built. Unlike the getjournalnak builders, no
            // filter dates are used in this method.
            string isUse2015 = FilterModel.getConstrainFromFilterModel("ISUSE2015", filterModel);
            string isUse2016 = FilterModel.getConstrainFromFilterModel("ISUSE2016", filterModel);
            StringBuilder sqlText = new StringBuilder();
            // Only when both flags are non-empty and contain "NO" is no date bound used.
            if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("NO") && !string.IsNullOrEmpty(isUse2016) && isUse2016.Contains("NO"))
            {
                // The same select list as the getjournalnak deduction query, so INVUDER has one
                // shape in both families.
                sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
                sqlText.Append(" from journalcalczp  jczp ");
                sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
                sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
                sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
                sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
                // There is no date condition in this branch. Every journalcalczp row with this
                // code that passes the filters is summed.
                sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu = " + codeuder);
                sqlText.Append(" and s.esvcherge=1 ");
                sqlText.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
                sqlText.Append(" and tes.ntypeesv in (1,2) ");
                sqlText.Append(" and tas.codetypeassurance=2 ");
                // Department filters are appended in each branch separately, after that branch's
                // own conditions.
                addConstrainToWhereExpression(ref filterModel, ref sqlText);
                string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                    if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                    {
                        sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                    }
                sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
                sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
            }
            else
            {
                // Any other combination falls here: ISUSE2015 containing "YES" wins, and
                // everything else means rows after 31.12.2015.
                if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("YES"))
                {
                    sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
                    sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
                    sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
                    sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
                    // The cut-off is a fixed literal in the SQL, not a filter value. It is
                    // inclusive in this branch.
                    sqlText.Append(" where jczp.id_typenfzp is null and jczp.dateu<='31.12.2015' and s.codesnu = " + codeuder);
                    sqlText.Append(" and s.esvcherge=1 ");
                    sqlText.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
                    sqlText.Append(" and tes.ntypeesv in (1,2) ");
                    sqlText.Append(" and tas.codetypeassurance=2 ");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                    string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                    if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                        if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                        {
                            sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                        }
                    sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
                    sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");

                }
                else
                {
                    // This branch also runs when both flags are null or empty, because neither
                    // earlier test passes then. ISUSE2016 is never tested on its own; it only
                    // matters in the case where both flags contain "NO".
                    sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
                    sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
                    sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
                    sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
                    // The strict > puts a row dated on the cut-off day in the branch above only.
                    sqlText.Append(" where jczp.id_typenfzp is null and jczp.dateu>'31.12.2015' and s.codesnu = " + codeuder);
                    sqlText.Append(" and s.esvcherge=1 ");
                    sqlText.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
                    sqlText.Append(" and tes.ntypeesv in (1,2) ");
                    sqlText.Append(" and tas.codetypeassurance=2 ");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                    string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                    if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                        if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                        {
                            sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                        }
                    sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
                    sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");

                }
            }
            // One of the three branches always appends a full statement, so the returned text is
            // never empty.
            return sqlText;
        }
        /// <summary>
        /// Создать запрос для выборки минЗП и сумм сотрудников у которых площадь зарплат+удержаний < указанной суммы
        /// </summary>
        /// <param name="filterModel"></param>
        private StringBuilder createSqlTextForGetListMInZP(FilterModel filterModel)
        {
            // This reads MINZP from the fdm field, not from the parameter; a value failing
            // isSqlNumber becomes "0".
            string sumMinZP = FilterModel.getConstrainFromFilterModel("MINZP", fdm);
            // isSqlNumber also accepts forms such as "-5" or "7.", and these go into the HAVING
            // clause as they are.
            if (!isSqlNumber(sumMinZP))
                sumMinZP = "0";
            // CALCDATE is used raw here, not through MakeDatePeriod, so journalnak rows match only
            // when dateu equals the CALCDATE text as Firebird converts it.
            string calcDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            // Quotes are doubled because calcDate is put inside SQL string literals below.
            if (calcDate != null)
                calcDate = calcDate.Replace("'", "''");
            // The text is assembled in a fixed order: select list, correlated subqueries, FROM
            // with joins, WHERE, GROUP BY, HAVING and ORDER BY.
            StringBuilder sqlText = new StringBuilder();
            // jnak holds one journalnak total per employee, so sum(distinct jnak.s) takes that
            // total once per group.
            sqlText.Append("select sotr.id_sotrudnik,sotr.tabnumber,sotr.fio, (coalesce(sum( jczp.s ),0) + coalesce( sum( distinct jnak.s ),0) ) as Nachsum , ");
            // NFZP adds journalcalczp rows with any id_typenfzp to journalnak rows dated calcDate.
            sqlText.Append(" ( coalesce((select sum( jczp.s )" + " from journalcalczp  jczp "
                            + " where jczp.id_typenfzp is not null and jczp.id_sotrudnik = sotr.id_sotrudnik),0)  + coalesce((select sum( jn1.s ) from journalnak  jn1  where jn1.id_typenfzp is not null and jn1.id_sotrudnik = sotr.id_sotrudnik and jn1.dateu='" + calcDate + "'),0)  ) as NFZP, ");
            // UDER takes codes below 2000 from both journals, the counterpart of the codes above
            // 2000 used for pay.
            sqlText.Append(" ( coalesce((select sum( jczp2.s )" + " from journalcalczp  jczp2 "
                    + " where jczp2.id_typenfzp is null and jczp2.codesnu < 2000 and jczp2.id_sotrudnik = sotr.id_sotrudnik),0)   + coalesce((select sum( jn2.s ) from journalnak  jn2  where jn2.id_typenfzp is null and jn2.codesnu < 2000 and jn2.id_sotrudnik = sotr.id_sotrudnik and jn2.dateu='" + calcDate + "'),0) ) as UDER ");
            sqlText.Append("from ");
            // With ISPREDPERIODCALC containing "YES" the main source is getjournalnak for
            // CALCDATE's month; otherwise it is all of journalcalczp. The jnak join follows in
            // both cases.
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            // The derived table is grouped by employee, so it adds at most one jnak row to each
            // jczp row and does not multiply the jczp sum.
            sqlText.Append(" left join (select jn.id_sotrudnik, sum(jn.s) as s from journalnak jn where jn.dateu= '" + calcDate + "' and jn.id_typenfzp is null and jn.codesnu > 2000 group by jn.id_sotrudnik) jnak on jnak.id_sotrudnik=jczp.id_sotrudnik");
            // The employment-date conditions sit in the join, so an employee outside those dates
            // yields NULL sotr columns. The tw.CODETYPEWORKSOTRUDNIK = 0 test in WHERE then drops
            // those rows.
            sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik and (sotr.ENDWORKDATE is null or sotr.ENDWORKDATE>='" + calcDate + "') and sotr.BEGWORKDATE <'" + calcDate + "'");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(" left join departmants dep on dep.id_departmants = sotr.id_departmants ");
            sqlText.Append(" left join TYPEWORKSOTRUDNIK tw on tw.ID_TYPEWORKSOTRUDNIK = sotr.SOTRUDNIK_TYPE ");
            // Only employees whose work type has code 0 are listed.
            sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 and tw.CODETYPEWORKSOTRUDNIK = 0 ");
            // The department filters work through dep, which here is joined off the
            // date-restricted sotr join.
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                {
                    sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                }
            // Grouping only by employee columns gives one row per employee. NFZP and UDER are
            // correlated on sotr.id_sotrudnik, so they are the same within each group.
            sqlText.Append("  group by sotr.id_sotrudnik,sotr.tabnumber,sotr.fio ");
            // Employees stay in the list only when their pay total is below MINZP, e.g. 5000 +
            // 1200 = 6200 passes a MINZP of 7500 and fails 6000.
            sqlText.Append("  having   (coalesce( sum( jczp.s),0) + coalesce( sum( distinct jnak.s ),0)) < " + sumMinZP);
            // The rows are ordered by employee id here, not by department as in LISTSOTR.
            sqlText.Append("   order by sotr.id_sotrudnik,sotr.tabnumber,sotr.fio ");
            return sqlText;
        }
        /// <summary>
        /// Создания таблицы для хранения информации отчета
        /// </summary>
        /// <returns></returns>
        private System.Data.DataTable MakeTable()
        {
            // Result table "INV" with one row per listed employee and the six summed amounts.
            System.Data.DataTable myTable = new System.Data.DataTable("INV"); // Cоздаем таблицу
            //Создаем колонки 
            System.Data.DataColumn myColumn = new System.Data.DataColumn();
            // колонка - ID_SOTRUDNIK
            myColumn.DataType = Type.GetType("System.Int32");
            // createData writes every value of this column itself, so the report's ids are the
            // database employee ids.
            myColumn.ColumnName = "ID_SOTRUDNIK"; // Label - Надпись колонки
            // AutoIncrement only applies if no value is set; createData always writes ID_SOTRUDNIK
            // itself.
            myColumn.AutoIncrement = true;
            // createData sets columns by name, so the order in which they are added here only
            // affects index-based reads.
            myTable.Columns.Add(myColumn);
            System.Data.DataColumn myColumn9 = new System.Data.DataColumn();
            // колонка - FIO
            myColumn9.DataType = Type.GetType("System.String");
            myColumn9.ColumnName = "FIO";
            // FIO and TABNUMBER default to empty text. createData always overwrites them with the
            // ToString of the LISTSOTR values, which is "" for DBNull.
            myColumn9.DefaultValue = "";
            myTable.Columns.Add(myColumn9);
            System.Data.DataColumn myColumn8 = new System.Data.DataColumn();
            // колонка - tabnumber
            myColumn8.DataType = Type.GetType("System.String");
            myColumn8.ColumnName = "TABNUMBER";
            myColumn8.DefaultValue = "";
            myTable.Columns.Add(myColumn8);
            System.Data.DataColumn myColumn12 = new System.Data.DataColumn();
            // колонка - FZP1
            myColumn12.DataType = Type.GetType("System.Double");
            myColumn12.ColumnName = "FZP1";
            // The amount columns have no default, so a row left without a value would hold DBNull;
            // createData always sets them.
            myTable.Columns.Add(myColumn12);
            System.Data.DataColumn myColumn13 = new System.Data.DataColumn();
            // колонка - NFZP1
            myColumn13.DataType = Type.GetType("System.Double");
            myColumn13.ColumnName = "NFZP1";
            myTable.Columns.Add(myColumn13);
            System.Data.DataColumn myColumn17 = new System.Data.DataColumn();
            // колонка - UDER
            myColumn17.DataType = Type.GetType("System.Double");
            myColumn17.ColumnName = "UDER";
            myTable.Columns.Add(myColumn17);
            System.Data.DataColumn myColumn19 = new System.Data.DataColumn();
            // колонка - UDERSL
            myColumn19.DataType = Type.GetType("System.Double");
            myColumn19.ColumnName = "UDERSL";
            myTable.Columns.Add(myColumn19);
            System.Data.DataColumn myColumn14 = new System.Data.DataColumn();
            // колонка - FZP2
            myColumn14.DataType = Type.GetType("System.Double");
            myColumn14.ColumnName = "FZP2";
            myTable.Columns.Add(myColumn14);
            System.Data.DataColumn myColumn15 = new System.Data.DataColumn();
            // колонка - NFZP2
            myColumn15.DataType = Type.GetType("System.Double");
            myColumn15.ColumnName = "NFZP2";
            myTable.Columns.Add(myColumn15);
            // The table is returned detached. initDataSet adds it to the DataSet only after all
            // rows are in.
            return myTable;
        }
        /// <summary>
        /// Заполнение данными таблицы с информацией выходного отчета
        /// </summary>
        /// <param name="dsSource"></param>
        /// <param name="dtResult"></param>
        /// <param name="curRow"></param>
        private void createData(DataSet dsSource, ref DataTable dtResult, DataRow curRow)
        {
            // Fills one INV row for curRow's employee by adding up every matching row in the six
            // INV* tables.
            DataRow curNewRow = dtResult.NewRow();
            // Every key is the ToString of the id value, so rows match as text: an Int32 5 and an
            // Int64 5 from different tables both become "5".
            string curId_Sotrudnik = curRow["ID_SOTRUDNIK"].ToString();
            string curFio = curRow["FIO"].ToString();
            string curTabNumber = curRow["TABNUMBER"].ToString();
            // Each dictionary starts with the current employee at 0.0, so the final lookups
            // succeed even when an employee has no rows.
            Dictionary<string, double> curFzp1 = new Dictionary<string, double>();
            // Each dictionary is local to this call, so sums never carry over from one employee to
            // the next.
            curFzp1.Add(curId_Sotrudnik, 0.0);
            Dictionary<string, double> curUder = new Dictionary<string, double>();
            curUder.Add(curId_Sotrudnik, 0.0);
            Dictionary<string, double> curUderSL = new Dictionary<string, double>();
            curUderSL.Add(curId_Sotrudnik, 0.0);
            Dictionary<string, double> curNfzp1 = new Dictionary<string, double>();
            curNfzp1.Add(curId_Sotrudnik, 0.0);
            Dictionary<string, double> curFzp2 = new Dictionary<string, double>();
            curFzp2.Add(curId_Sotrudnik, 0.0);
            Dictionary<string, double> curNfzp2 = new Dictionary<string, double>();
            curNfzp2.Add(curId_Sotrudnik, 0.0);

            // Every call rescans whole tables, so the work grows with employees times rows.
            foreach (DataRow row in dsSource.Tables["INVFZP1"].Rows)
            {
                // Rows of other employees are also added to the dictionary, but only the current
                // employee's entry is read at the end.
                if (!(curFzp1.ContainsKey(row["id_sotrudnik"].ToString())))
                {
                    curFzp1.Add(row["id_sotrudnik"].ToString(), 0.0);
                }
                // The unboxing cast needs Nachsum to come back as double; a NULL sum or another
                // numeric type throws InvalidCastException.
                curFzp1[row["id_sotrudnik"].ToString()] += (double)row["Nachsum"];
            }
            foreach (DataRow row in dsSource.Tables["INVUDER"].Rows)
            {
                if (!(curUder.ContainsKey(row["id_sotrudnik"].ToString())))
                {
                    curUder.Add(row["id_sotrudnik"].ToString(), 0.0);
                }
                // INVUDER holds the sums for code "320" and feeds the UDER column.
                curUder[row["id_sotrudnik"].ToString()] += (double)row["Nachsum"];
            }
            foreach (DataRow row in dsSource.Tables["INVUDERSL"].Rows)
            {
                if (!(curUderSL.ContainsKey(row["id_sotrudnik"].ToString())))
                {
                    curUderSL.Add(row["id_sotrudnik"].ToString(), 0.0);
                }
                // INVUDERSL holds the sums for code "300" and feeds the UDERSL column.
                curUderSL[row["id_sotrudnik"].ToString()] += (double)row["Nachsum"];
            }
            foreach (DataRow row in dsSource.Tables["INVNFZP1"].Rows)
            {
                if (!(curNfzp1.ContainsKey(row["id_sotrudnik"].ToString())))
                {
                    curNfzp1.Add(row["id_sotrudnik"].ToString(), 0.0);
                }
                // NFZP1 collects the id_typenfzp 8 rows, with one addition per row of the table
                // that belongs to this employee.
                curNfzp1[row["id_sotrudnik"].ToString()] += (double)row["Nachsum"];
            }
            foreach (DataRow row in dsSource.Tables["INVFZP2"].Rows)
            {
                if (!(curFzp2.ContainsKey(row["id_sotrudnik"].ToString())))
                {
                    curFzp2.Add(row["id_sotrudnik"].ToString(), 0.0);
                }
                // Example: INVFZP2 rows for employee 5 of 100.0 and 40.5, plus a row of 7.0 for
                // employee 9, give employee 5 an FZP2 of 140.5.
                curFzp2[row["id_sotrudnik"].ToString()] += (double)row["Nachsum"];
            }
            foreach (DataRow row in dsSource.Tables["INVNFZP2"].Rows)
            {
                if (!(curNfzp2.ContainsKey(row["id_sotrudnik"].ToString())))
                {
                    curNfzp2.Add(row["id_sotrudnik"].ToString(), 0.0);
                }
                // NFZP2 collects the id_typenfzp 7 rows, the last of the six sums.
                curNfzp2[row["id_sotrudnik"].ToString()] += (double)row["Nachsum"];
            }
            // ID_SOTRUDNIK is written as text into an Int32 column and converted by the DataTable
            // on assignment.
            curNewRow["ID_SOTRUDNIK"] = curId_Sotrudnik;
            curNewRow["FIO"] = curFio;
            curNewRow["TABNUMBER"] = curTabNumber;
            curNewRow["FZP1"] = curFzp1[curId_Sotrudnik];
            curNewRow["UDER"] = curUder[curId_Sotrudnik];
            curNewRow["UDERSL"] = curUderSL[curId_Sotrudnik];
            curNewRow["NFZP1"] = curNfzp1[curId_Sotrudnik];
            curNewRow["FZP2"] = curFzp2[curId_Sotrudnik];
            curNewRow["NFZP2"] = curNfzp2[curId_Sotrudnik];
            // One row is added per call, so a LISTSOTR with N rows gives N INV rows, even if an id
            // appears twice.
            dtResult.Rows.Add(curNewRow);
        }
        /// <summary>
        ///  Итоговая информация по расчету начислений на ФОТ (простые) по полю FZP1
        ///  - Зарплата по ФЗП
        /// </summary>
        /// <param name="filterModel"></param>
        private StringBuilder createSqlTextForGetFzp1(FilterModel filterModel)
        {
            // Reads the two period flags that select one of three date ranges on journalcalczp.
            string isUse2015 = FilterModel.getConstrainFromFilterModel("ISUSE2015", filterModel);
            // Both period flags are read here. Which of the three branches runs decides whether
            // journalcalczp rows are bounded by the fixed cut-off.
            string isUse2016 = FilterModel.getConstrainFromFilterModel("ISUSE2016", filterModel);
            StringBuilder sqlText = new StringBuilder();
            // Both flags must be non-empty and contain "NO" for the unbounded branch. A single
            // "NO" falls through to the cut-off tests.
            if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("NO") && !string.IsNullOrEmpty(isUse2016) && isUse2016.Contains("NO"))
            {
                // The select list is identical in all three branches; only the WHERE date
                // condition differs.
                sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
                sqlText.Append(" from journalcalczp  jczp ");
                sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
                sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
                sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
                sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
                // No date bound in this branch: all journalcalczp rows that pass the filters are
                // summed.
                sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 ");
                sqlText.Append(" and s.esvcherge=1 ");
                sqlText.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
                sqlText.Append(" and tes.ntypeesv in (1,2) ");
                sqlText.Append(" and tas.codetypeassurance=2 ");
                addConstrainToWhereExpression(ref filterModel, ref sqlText);
                string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                    if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                    {
                        sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                    }
                sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
                sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
            }
            else
            {
                // Reached when at least one flag lacks "NO". ISUSE2015 containing "YES" selects
                // the rows up to the cut-off.
                if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("YES"))
                {
                    sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
                    sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
                    sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
                    sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
                    // The cut-off '31.12.2015' is inclusive here and exclusive in the branch
                    // below, so the two ranges do not overlap.
                    sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 and jczp.dateu<='31.12.2015'");
                    sqlText.Append(" and s.esvcherge=1 ");
                    sqlText.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
                    sqlText.Append(" and tes.ntypeesv in (1,2) ");
                    sqlText.Append(" and tas.codetypeassurance=2 ");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                    string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                    if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                        if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                        {
                            sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                        }
                    // The grouping and ordering match the getjournalnak FZP1 query, so INVFZP1 has
                    // one shape in both families.
                    sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
                    sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
                }
                else
                {
                    sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
                    sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
                    sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
                    sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
                    // This branch also covers null or empty flags, so a filter model without
                    // either flag gets only the rows after the cut-off.
                    sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 and jczp.dateu>'31.12.2015'");
                    sqlText.Append(" and s.esvcherge=1 ");
                    sqlText.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
                    sqlText.Append(" and tes.ntypeesv in (1,2) ");
                    sqlText.Append(" and tas.codetypeassurance=2 ");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                    string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                    if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                        if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                        {
                            sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                        }
                    sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
                    sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");

                }
            }
            // Exactly one branch appends, so the text holds a single statement.
            return sqlText;
        }
        /// <summary>
        ///  Итоговая информация по расчету начислений на ФОТ (простые) по полю NFZP1
        ///  - Зарплата по НФЗП
        /// </summary>
        /// <param name="filterModel"></param>
        private StringBuilder createSqlTextForGetNfzp1(FilterModel filterModel)
        {
            string isUse2015 = FilterModel.getConstrainFromFilterModel("ISUSE2015", filterModel);
            string isUse2016 = FilterModel.getConstrainFromFilterModel("ISUSE2016", filterModel);
            StringBuilder sqlText = new StringBuilder();
            if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("NO") && !string.IsNullOrEmpty(isUse2016) && isUse2016.Contains("NO"))
            {
                // Same key columns as the other INV* queries. There are no group, ESV charge or
                // insurance joins in this query.
                sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.ID_SOURCEFINANCE,dep.id_departmants,sum( jczp.s) as Nachsum ");
                sqlText.Append(" from journalcalczp  jczp ");
                sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                // Amounts with id_typenfzp = 8 from journalcalczp, with only department and type
                // filters.
                sqlText.Append(" where jczp.id_typenfzp=8 ");
                addConstrainToWhereExpression(ref filterModel, ref sqlText);
                string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                    if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                    {
                        sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                    }
                // The ESV type test compares sotr.id_typeesv directly, so it works without the
                // typeesv join.
                sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants ");
                sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
            }
            else
            {
                if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("YES"))
                {
                    sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.ID_SOURCEFINANCE,dep.id_departmants,sum( jczp.s) as Nachsum ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    // The same id_typenfzp 8 test with the inclusive cut-off. No code, group or
                    // ESV charge condition applies.
                    sqlText.Append(" where jczp.id_typenfzp=8 and jczp.dateu<='31.12.2015'");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                    string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                    if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                        if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                        {
                            sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                        }
                    sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants ");
                    sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
                }
                else
                {
                    sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.ID_SOURCEFINANCE,dep.id_departmants,sum( jczp.s) as Nachsum ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    // The strict > mirrors the FZP1 builder, so NFZP1 splits its rows at the same
                    // point.
                    sqlText.Append(" where jczp.id_typenfzp=8 and jczp.dateu>'31.12.2015'");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                    string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                    if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                        if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                        {
                            sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                        }
                    sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants ");
                    sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
                }
            }
            // The returned text follows the same branch choice as FZP1 for the same flags.
            return sqlText;
        }
        /// <summary>
        ///  Итоговая информация по расчету начислений на ФОТ (простые) по полю FZP2
        ///  - зарплата по ФЗП повышающая МРОТ
        /// </summary>
        /// <param name="filterModel"></param>
        private StringBuilder createSqlTextForGetFzp2(FilterModel filterModel)
        {
            string isUse2015 = FilterModel.getConstrainFromFilterModel("ISUSE2015", filterModel);
            string isUse2016 = FilterModel.getConstrainFromFilterModel("ISUSE2016", filterModel);
            StringBuilder sqlText = new StringBuilder();
            // The same three-way flag test as FZP1, so FZP1 and FZP2 always cover the same rows in
            // time.
            if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("NO") && !string.IsNullOrEmpty(isUse2016) && isUse2016.Contains("NO"))
            {
                sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
                sqlText.Append(" from journalcalczp  jczp ");
                sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
                sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
                sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
                sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
                // Same as the FZP1 query except the deduction group 71, 72 or 73.
                sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 ");
                sqlText.Append(" and s.esvcherge=1 ");
                // Group codes outside 1..73 are in neither FZP1 nor FZP2, so such deductions
                // appear in no INV column.
                sqlText.Append(" and tgr.ntypegroupsnu in(71,72,73) ");
                sqlText.Append(" and tes.ntypeesv in (1,2) ");
                sqlText.Append(" and tas.codetypeassurance=2 ");
                addConstrainToWhereExpression(ref filterModel, ref sqlText);
                string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                    if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                    {
                        sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                    }
                sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
                sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
            }
            else
            {
                if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("YES"))
                {
                    sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
                    sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
                    sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
                    sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
                    // The inclusive cut-off in the FZP2 query, paired with the strict one below.
                    sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 and jczp.dateu<='31.12.2015'");
                    sqlText.Append(" and s.esvcherge=1 ");
                    sqlText.Append(" and tgr.ntypegroupsnu in(71,72,73) ");
                    sqlText.Append(" and tes.ntypeesv in (1,2) ");
                    sqlText.Append(" and tas.codetypeassurance=2 ");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                    string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                    if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                        if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                        {
                            sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                        }
                    sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
                    sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
                }
                else
                {
                    sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
                    sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
                    sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
                    sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
                    // Rows after the cut-off; with empty flags this is the branch taken.
                    sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 and jczp.dateu>'31.12.2015'");
                    sqlText.Append(" and s.esvcherge=1 ");
                    sqlText.Append(" and tgr.ntypegroupsnu in(71,72,73) ");
                    sqlText.Append(" and tes.ntypeesv in (1,2) ");
                    sqlText.Append(" and tas.codetypeassurance=2 ");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                    string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                    if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                        if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                        {
                            sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                        }
                    sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
                    sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
                }
            }
            // createData reads this table as INVFZP2 and writes the employee total into FZP2.
            return sqlText;
        }
        /// <summary>
        /// Итоговая информация по расчету начислений на ФОТ (простые) по полю NFZP2
        /// - Сумма взносов по НФЗП превышающих МРОТ
        /// </summary>
        /// <param name="filterModel"></param>
        private StringBuilder createSqlTextForGetNfzp2(FilterModel filterModel)
        {
            string isUse2015 = FilterModel.getConstrainFromFilterModel("ISUSE2015", filterModel);
            string isUse2016 = FilterModel.getConstrainFromFilterModel("ISUSE2016", filterModel);
            StringBuilder sqlText = new StringBuilder();
            if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("NO") && !string.IsNullOrEmpty(isUse2016) && isUse2016.Contains("NO"))
            {
                sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.ID_SOURCEFINANCE,dep.id_departmants,sum( jczp.s) as Nachsum ");
                sqlText.Append(" from journalcalczp  jczp ");
                sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                // Amounts with id_typenfzp = 7; summed per employee into NFZP2.
                sqlText.Append(" where jczp.id_typenfzp=7 ");
                addConstrainToWhereExpression(ref filterModel, ref sqlText);
                string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                    if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                    {
                        sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                    }
                sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants ");
                sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
            }
            else
            {
                if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("YES"))
                {
                    sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.ID_SOURCEFINANCE,dep.id_departmants,sum( jczp.s) as Nachsum ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    // Same split point as the NFZP1 query, so NFZP1 and NFZP2 cover the same rows
                    // in time.
                    sqlText.Append(" where jczp.id_typenfzp=7 and jczp.dateu<='31.12.2015'");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                    string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                    if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                        if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                        {
                            sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                        }
                    sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants ");
                    sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
                }
                else
                {
                    sqlText.Append("select sotr.id_sotrudnik,s.id_snu,sfin.ID_SOURCEFINANCE,dep.id_departmants,sum( jczp.s) as Nachsum ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    // Rows after the cut-off with id_typenfzp 7; the ESV type test below still
                    // applies.
                    sqlText.Append(" where jczp.id_typenfzp=7 and jczp.dateu>'31.12.2015'");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    string isSetTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
                    string typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
                    if (!(string.IsNullOrEmpty(isSetTypeEsv) || string.IsNullOrEmpty(typeEsv)))
                        if (isSetTypeEsv.Contains("YES") && typeEsv != "-1" && isSqlNumber(typeEsv))
                        {
                            sqlText.Append(" and sotr.id_typeesv=" + typeEsv + " ");
                        }
                    sqlText.Append(" group by sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants ");
                    sqlText.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");
                }
            }
            return sqlText;
        }
        /// <summary>
        ///  Создать запрос на выборку списка сотрудников по расчету начислений на ФОТ (простые)
        /// </summary>
        /// <param name="filterModel"></param>
        private StringBuilder createSqlTextForGetSotrList(FilterModel filterModel)
        {
            string isUse2015 = FilterModel.getConstrainFromFilterModel("ISUSE2015", filterModel);
            string isUse2016 = FilterModel.getConstrainFromFilterModel("ISUSE2016", filterModel);
            StringBuilder sqlText = new StringBuilder();
            // Employee list for journalcalczp, using the same filters as the FZP1 query for the
            // chosen period.
            if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("NO") && !string.IsNullOrEmpty(isUse2016) && isUse2016.Contains("NO"))
            {
                sqlText.Append("select distinct ");
                // The fixed 0.0 columns give LISTSOTR the same shape as in the getjournalnak
                // branch, while createData reads only the id, name and personnel number.
                sqlText.Append(" sotr.id_sotrudnik ,sotr.fio, sotr.tabnumber,dep.id_departmants,0.0 as FZP1 , 0.0 as NFZP1,0.0 as FZP2 , 0.0 as NFZP2 ");
                sqlText.Append(" from journalcalczp  jczp ");
                sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
                sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
                sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
                sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
                sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 ");
                sqlText.Append(" and s.esvcherge=1 ");
                sqlText.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
                sqlText.Append(" and tes.ntypeesv in (1,2) ");
                sqlText.Append(" and tas.codetypeassurance=2 ");
                // As in the getjournalnak list, the ESV type is not tested here, so a listed
                // employee of another type gets zero sums.
                addConstrainToWhereExpression(ref filterModel, ref sqlText);
                sqlText.Append(" order by dep.codedep,sotr.tabnumber ");
            }
            else
            {
                if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("YES"))
                {
                    sqlText.Append("select distinct ");
                    sqlText.Append(" sotr.id_sotrudnik ,sotr.fio, sotr.tabnumber,dep.id_departmants,0.0 as FZP1 , 0.0 as NFZP1,0.0 as FZP2 , 0.0 as NFZP2 ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
                    sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
                    sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
                    sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
                    // The employee list follows the same cut-off as the sum queries of this
                    // branch, so listed employees have FZP1-type rows in the chosen period.
                    sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 and jczp.dateu<='31.12.2015'");
                    sqlText.Append(" and s.esvcherge=1 ");
                    sqlText.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
                    sqlText.Append(" and tes.ntypeesv in (1,2) ");
                    sqlText.Append(" and tas.codetypeassurance=2 ");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    sqlText.Append(" order by dep.codedep,sotr.tabnumber ");
                }
                else
                {
                    sqlText.Append("select distinct ");
                    sqlText.Append(" sotr.id_sotrudnik ,sotr.fio, sotr.tabnumber,dep.id_departmants,0.0 as FZP1 , 0.0 as NFZP1,0.0 as FZP2 , 0.0 as NFZP2 ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    sqlText.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
                    sqlText.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
                    sqlText.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
                    sqlText.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
                    sqlText.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 and jczp.dateu>'31.12.2015'");
                    sqlText.Append(" and s.esvcherge=1 ");
                    sqlText.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
                    sqlText.Append(" and tes.ntypeesv in (1,2) ");
                    sqlText.Append(" and tas.codetypeassurance=2 ");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    sqlText.Append(" order by dep.codedep,sotr.tabnumber ");
                }
            }
            // The returned list is ordered by department code and personnel number, which is the
            // order of the INV rows.
            return sqlText;
        }
        #endregion
        /// <summary>
        /// Добавление информации по дате выполнения формирования отчета.
        /// </summary>
        /// <param name="DataSet"></param>
        /// <param name="filterModel"></param>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            // CALCDATE and MINZP are read from the filterModel argument; initDataSet passes fdm
            // here.
            string calcDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            string sumMinZP = FilterModel.getConstrainFromFilterModel("MINZP", filterModel);
            // DATEINFO gets one row with the raw CALCDATE and MINZP text, not the values
            // normalised elsewhere.
            DataRow curRow = DataSet.Tables["DATEINFO"].NewRow();
            // The column names DATEREP and MINZP must match the ones created in
            // createStructureTableForHeaderInfo, since NewRow builds the row from that table's
            // schema.
            curRow["DATEREP"] = calcDate;
            curRow["MINZP"] = sumMinZP;
            // NewRow alone does not attach the row; it joins DATEINFO only here.
            DataSet.Tables["DATEINFO"].Rows.Add(curRow);
            // AcceptChanges marks the row as unchanged so it is not reported as a pending insert.
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }
        /// <summary>
        /// Создание структуры таблицы для заполнения дополнительной информацией на печатную форму
        /// </summary>
        /// <param name="ds"></param>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            // The table name must match the one addDateInformation writes to, or its lookup
            // returns null.
            string nameTable = "DATEINFO";
            List<ColumnBaseInfo> cbi = new List<ColumnBaseInfo>();
            string columnName = "DATEREP";
            // Type names are passed as text, "DATE" and "STRING", and are interpreted by
            // ColumnBaseInfo and DataSetStructManager.
            string dataType = "DATE";
            string len = "0";
            // A length of 0 is passed for both the DATE and the STRING column.
            ColumnBaseInfo curColumn = new ColumnBaseInfo(columnName, dataType, int.Parse(len), false);
            cbi.Add(curColumn);
            columnName = "MINZP";
            dataType = "STRING";
            len = "0";
            curColumn = new ColumnBaseInfo(columnName, dataType, int.Parse(len), false);
            cbi.Add(curColumn);
            // ds is passed by reference to the structure manager. Since this method receives ds by
            // value, a replacement made there would not reach initDataSet's DataSet.
            DataSetStructManager.createStructureForTableInDataSet(ref ds, nameTable, cbi, true);
        }
        /// <summary>
        /// Проверка допустимости формирования отчета, основано на признаке формирования создания данных ISCREATE
        /// </summary>
        /// <param name="isCreateAction"></param>
        /// <returns></returns>
        private static bool checkCreateActionStatus(string isCreateAction)
        {
            // The result is true only for a non-empty value that does not contain "YES"; null or
            // empty gives false.
            bool result = true;
            // Example: "NO" gives true, while "YES", "NOYES" and null give false.
            if (!string.IsNullOrEmpty(isCreateAction) && !isCreateAction.Contains("YES"))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Описан старый новый метод.
        /// </summary>
        private void tst()
        {
            // Throws on every call. initDataSet calls it from its catch block after showing the
            // error text.
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        #region новые методы
        /// <summary>
        /// Создать запрос на выборку списка источников финансирования
        /// </summary>
        /// <param name="filterModel"></param>
        public static StringBuilder createSqlTextForGetSFin(FilterModel filterModel)
        {
            // The builder is created before the flags are read; every branch appends to it.
            StringBuilder sqlText = new StringBuilder();
            string isUse2015 = FilterModel.getConstrainFromFilterModel("ISUSE2015", filterModel);
            string isUse2016 = FilterModel.getConstrainFromFilterModel("ISUSE2016", filterModel);
            // Funding sources for journalcalczp; the branches differ only in the date bound.
            if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("NO") && !string.IsNullOrEmpty(isUse2016) && isUse2016.Contains("NO"))
            {
                sqlText.Append("select distinct ");
                sqlText.Append(" sfin.id_sourcefinance, sfin.codesource,sfin.namesource ");
                sqlText.Append(" from journalcalczp  jczp ");
                sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                // "where" has no leading space, but the last join text ends with one, so the
                // statement stays valid.
                sqlText.Append("where jczp.id_snu is not null ");
                addConstrainToWhereExpression(ref filterModel, ref sqlText);
                sqlText.Append(" order by sfin.codesource,sfin.namesource ");
            }
            else
            {
                if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("YES"))
                {
                    sqlText.Append("select distinct ");
                    sqlText.Append(" sfin.id_sourcefinance, sfin.codesource,sfin.namesource ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    // The inclusive cut-off, as in the other journalcalczp builders, keeps SFIN in
                    // step with DEP for the same flags.
                    sqlText.Append("where jczp.id_snu is not null and jczp.dateu<='31.12.2015'");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    sqlText.Append(" order by sfin.codesource,sfin.namesource ");
                }
                else
                {
                    sqlText.Append("select distinct ");
                    sqlText.Append(" sfin.id_sourcefinance, sfin.codesource,sfin.namesource ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    // The strict cut-off; with null or empty flags this branch is taken.
                    sqlText.Append("where jczp.id_snu is not null and jczp.dateu>'31.12.2015'");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    sqlText.Append(" order by sfin.codesource,sfin.namesource ");
                }
            }
            return sqlText;
        }
        /// <summary>
        /// По условия формирования запроса осуществляется выбор между использованием таблиц с начислением
        /// и удержанием для создания заготовки отчета
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="hasSFin"></param>
        /// <returns></returns>
        public static StringBuilder createSqlTextForJournalCalcInfo(FilterModel filterModel, bool hasSFin)
        {
            StringBuilder sqlText = new StringBuilder();
            // These two values are read here; the ESV type filter is not appended in any branch of
            // this method.
            string isUSETypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string id_TypeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            string isUse2015 = FilterModel.getConstrainFromFilterModel("ISUSE2015", filterModel);
            string isUse2016 = FilterModel.getConstrainFromFilterModel("ISUSE2016", filterModel);
            // Each period branch calls its own set of procedures: no suffix for all rows, suffix 2
            // for up to 31.12.2015, suffix 3 for after it.
            if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("NO") && !string.IsNullOrEmpty(isUse2016) && isUse2016.Contains("NO"))
            {
                // NAMEOP joins the source code and the employee's id_tema with a space; coalesce
                // keeps the text non-null when either is missing.
                sqlText.Append(" select distinct  (coalesce(sfin.codesource,'')||' '||coalesce(sotr.id_tema,'')) as NAMEOP, 1 as ID_TEMA, 1 AS CODETEMA,  ");
                // sotr.tabnumber and sotr.fio come out as codedep and namedep, matching the
                // getjournalnak variant, so HASSFIN has one shape in both families.
                sqlText.Append("  sfin.id_sourcefinance,dep.id_departmants,sotr.id_sotrudnik ,sotr.tabnumber as codedep,sotr.fio as namedep, sotr.idcode, ");
                //ЗП по ФЗП - 1 - ТП 5
                sqlText.Append(" coalesce( (select summa from g_SUM_PROFTAX(sfin.id_sourcefinance,dep.id_departmants,5,jczp.id_sotrudnik)),0) as FZP_TP5, ");
                // ЗП повыш МРОТ по ФЗП - 2 - ТП 5
                sqlText.Append(" coalesce( (select summa from G_SUM_PROFTAX_UDER(sfin.id_sourcefinance,dep.id_departmants,5,762,jczp.id_sotrudnik)),0) as UDER_TP5, ");
                // ЗП повыш МРОТ по НФЗП - 3 - ТП 5
                sqlText.Append(" coalesce( (select summa from g_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,5,jczp.id_sotrudnik)),0) as NFZP_TP5, ");
                // ЗП по ФЗП - 1 - ТП 6 
                sqlText.Append(" coalesce( (select summa from g_SUM_ESV_FIZ_GOS_NOT_SICK(sfin.id_sourcefinance,dep.id_departmants,6,jczp.id_sotrudnik)),0) as FZP_TP6, ");
                // ЗП повыш МРОТ по ФЗП -2 - ТП 6
                sqlText.Append(" coalesce( (select summa from G_SUM_ESV_FIZ_GOS_NT_SICK_UDR(sfin.id_sourcefinance,dep.id_departmants,6,320,jczp.id_sotrudnik)),0) as UDER_TP6, ");
                // ЗП повыш МРОТ по НФЗП - 3 - ТП 6
                sqlText.Append(" coalesce( (select summa from g_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,6,jczp.id_sotrudnik)),0) as NFZP_TP6 , ");
                // ЗП по ФЗП - 1 - ТП 7 
                sqlText.Append(" coalesce( (select summa from g_SUM_ESV_SICK(sfin.id_sourcefinance,dep.id_departmants,7,jczp.ID_SOTRUDNIK)),0) as FZP_TP7, ");
                // ЗП повыш МРОТ по ФЗП -2 - ТП 7
                sqlText.Append(" coalesce( (select summa from G_SUM_ESV_SICK_UDER(sfin.id_sourcefinance,dep.id_departmants,7,300,jczp.ID_SOTRUDNIK)),0) as UDER_TP7, ");
                //ЗП повыш МРОТ по НФЗП - 3 - ТП 7
                sqlText.Append(" coalesce( (select summa from g_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,7,jczp.id_sotrudnik)),0) as NFZP_TP7, ");
                // ЗП по ФЗП - 1 - ТП 8 
                sqlText.Append(" coalesce( (select summa from g_SUM_FZP_INVALID_NOT_SICK(sfin.id_sourcefinance,dep.id_departmants,8,jczp.id_sotrudnik)),0) as FZP_TP8, ");
                // ЗП повыш МРОТ по ФЗП -2 - ТП 8
                sqlText.Append(" coalesce( (select summa from G_SUM_FZP_INVALID_NT_SICK_UDR(sfin.id_sourcefinance,dep.id_departmants,8,320,jczp.id_sotrudnik)),0) as UDER_TP8, ");
                // ЗП повыш МРОТ по НФЗП - 3 - ТП 8
                sqlText.Append(" coalesce( (select summa from g_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,8,jczp.ID_SOTRUDNIK)),0) as NFZP_TP8, ");
                // ЗП по ФЗП - 1 - ТП 9 
                sqlText.Append(" coalesce( (select summa from g_SUM_ESV_CPH(sfin.id_sourcefinance,dep.id_departmants,9,jczp.id_sotrudnik)),0) as FZP_TP9, ");
                // ЗП повыш МРОТ по ФЗП -2 - ТП 9
                sqlText.Append(" coalesce( (select summa from G_SUM_ESV_CPH_UDER(sfin.id_sourcefinance,dep.id_departmants,9,305,jczp.id_sotrudnik)),0) as UDER_TP9, ");
                // ЗП повыш МРОТ по НФЗП - 3 - ТП 9
                sqlText.Append(" coalesce( (select summa from g_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,9,jczp.id_sotrudnik)),0) as NFZP_TP9, ");
                // ЗП по ФЗП - 1 - ТП 10 
                sqlText.Append(" coalesce( (select summa from g_SUM_VOEN_ATT(sfin.id_sourcefinance,dep.id_departmants,10,jczp.id_sotrudnik)),0) as FZP_TP10, ");
                // ЗП повыш МРОТ по ФЗП -2 - ТП 10
                sqlText.Append(" coalesce( (select summa from G_SUM_VOEN_ATT_UDER(sfin.id_sourcefinance,dep.id_departmants,10,310,jczp.id_sotrudnik)),0) as UDER_TP10, ");
                // ЗП повыш МРОТ по НФЗП - 3 - ТП 10
                sqlText.Append(" coalesce( (select summa from g_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,10,jczp.id_sotrudnik)),0) as NFZP_TP10 ");
                // The main source is always journalcalczp here; createMainTableName is not used by
                // this method.
                sqlText.Append(" from journalcalczp  jczp ");
                sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                // There is no date bound on the main rows in this branch. Each procedure receives
                // only the source, department, payer type, an optional code and the employee.
                sqlText.Append(" where jczp.id_snu is not null ");
                addConstrainToWhereExpression(ref filterModel, ref sqlText);
                sqlText.Append("  order by sfin.id_sourcefinance,dep.id_departmants,dep.codedep,dep.namedep,sotr.id_sotrudnik ");
            }
            else
            {
                // The deduction codes passed to the *_UDER procedures (762, 320, 300, 305, 310)
                // are the same in all three branches.
                if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("YES"))
                {
                    sqlText.Append(" select distinct  (coalesce(sfin.codesource,'')||' '||coalesce(sotr.id_tema,'')) as NAMEOP, 1 as ID_TEMA, 1 AS CODETEMA,  ");
                    sqlText.Append("  sfin.id_sourcefinance,dep.id_departmants,sotr.id_sotrudnik ,sotr.tabnumber as codedep,sotr.fio as namedep, sotr.idcode, ");
                    //ЗП по ФЗП - 1 - ТП 5
                    sqlText.Append(" coalesce( (select summa from g_SUM_PROFTAX2(sfin.id_sourcefinance,dep.id_departmants,5,jczp.id_sotrudnik)),0) as FZP_TP5, ");
                    // ЗП повыш МРОТ по ФЗП - 2 - ТП 5
                    sqlText.Append(" coalesce( (select summa from G_SUM_PROFTAX_UDER2(sfin.id_sourcefinance,dep.id_departmants,5,762,jczp.id_sotrudnik)),0) as UDER_TP5, ");
                    // ЗП повыш МРОТ по НФЗП - 3 - ТП 5
                    sqlText.Append(" coalesce( (select summa from g_sum_nfzp2(sfin.id_sourcefinance,dep.id_departmants,5,jczp.id_sotrudnik)),0) as NFZP_TP5, ");
                    // ЗП по ФЗП - 1 - ТП 6 
                    sqlText.Append(" coalesce( (select summa from g_SUM_ESV_FIZ_GOS_NOT_SICK2(sfin.id_sourcefinance,dep.id_departmants,6,jczp.id_sotrudnik)),0) as FZP_TP6, ");
                    // ЗП повыш МРОТ по ФЗП -2 - ТП 6
                    sqlText.Append(" coalesce( (select summa from G_SUM_ESV_FIZ_GOS_NT_SICK_UDR2(sfin.id_sourcefinance,dep.id_departmants,6,320,jczp.id_sotrudnik)),0) as UDER_TP6, ");
                    // ЗП повыш МРОТ по НФЗП - 3 - ТП 6
                    sqlText.Append(" coalesce( (select summa from g_sum_nfzp2(sfin.id_sourcefinance,dep.id_departmants,6,jczp.id_sotrudnik)),0) as NFZP_TP6 , ");
                    // ЗП по ФЗП - 1 - ТП 7 
                    sqlText.Append(" coalesce( (select summa from g_SUM_ESV_SICK2(sfin.id_sourcefinance,dep.id_departmants,7,jczp.ID_SOTRUDNIK)),0) as FZP_TP7, ");
                    // ЗП повыш МРОТ по ФЗП -2 - ТП 7
                    sqlText.Append(" coalesce( (select summa from G_SUM_ESV_SICK_UDER2(sfin.id_sourcefinance,dep.id_departmants,7,300,jczp.ID_SOTRUDNIK)),0) as UDER_TP7, ");
                    //ЗП повыш МРОТ по НФЗП - 3 - ТП 7
                    sqlText.Append(" coalesce( (select summa from g_sum_nfzp2(sfin.id_sourcefinance,dep.id_departmants,7,jczp.id_sotrudnik)),0) as NFZP_TP7, ");
                    // ЗП по ФЗП - 1 - ТП 8 
                    sqlText.Append(" coalesce( (select summa from g_SUM_FZP_INVALID_NOT_SICK2(sfin.id_sourcefinance,dep.id_departmants,8,jczp.id_sotrudnik)),0) as FZP_TP8, ");
                    // ЗП повыш МРОТ по ФЗП -2 - ТП 8
                    sqlText.Append(" coalesce( (select summa from G_SUM_FZP_INVALID_NT_SICK_UDR2(sfin.id_sourcefinance,dep.id_departmants,8,320,jczp.id_sotrudnik)),0) as UDER_TP8, ");
                    // ЗП повыш МРОТ по НФЗП - 3 - ТП 8
                    sqlText.Append(" coalesce( (select summa from g_sum_nfzp2(sfin.id_sourcefinance,dep.id_departmants,8,jczp.ID_SOTRUDNIK)),0) as NFZP_TP8, ");
                    // ЗП по ФЗП - 1 - ТП 9 
                    sqlText.Append(" coalesce( (select summa from g_SUM_ESV_CPH2(sfin.id_sourcefinance,dep.id_departmants,9,jczp.id_sotrudnik)),0) as FZP_TP9, ");
                    // ЗП повыш МРОТ по ФЗП -2 - ТП 9
                    sqlText.Append(" coalesce( (select summa from G_SUM_ESV_CPH_UDER2(sfin.id_sourcefinance,dep.id_departmants,9,305,jczp.id_sotrudnik)),0) as UDER_TP9, ");
                    // ЗП повыш МРОТ по НФЗП - 3 - ТП 9
                    sqlText.Append(" coalesce( (select summa from g_sum_nfzp2(sfin.id_sourcefinance,dep.id_departmants,9,jczp.id_sotrudnik)),0) as NFZP_TP9, ");
                    // ЗП по ФЗП - 1 - ТП 10 
                    sqlText.Append(" coalesce( (select summa from g_SUM_VOEN_ATT2(sfin.id_sourcefinance,dep.id_departmants,10,jczp.id_sotrudnik)),0) as FZP_TP10, ");
                    // ЗП повыш МРОТ по ФЗП -2 - ТП 10
                    sqlText.Append(" coalesce( (select summa from G_SUM_VOEN_ATT_UDER2(sfin.id_sourcefinance,dep.id_departmants,10,310,jczp.id_sotrudnik)),0) as UDER_TP10, ");
                    // ЗП повыш МРОТ по НФЗП - 3 - ТП 10
                    sqlText.Append(" coalesce( (select summa from g_sum_nfzp2(sfin.id_sourcefinance,dep.id_departmants,10,jczp.id_sotrudnik)),0) as NFZP_TP10 ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    // The cut-off limits which journalcalczp rows produce HASSFIN rows. The
                    // suffixed procedures receive no date argument.
                    sqlText.Append(" where jczp.id_snu is not null and jczp.dateu<='31.12.2015'");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    sqlText.Append("  order by sfin.id_sourcefinance,dep.id_departmants,dep.codedep,dep.namedep,sotr.id_sotrudnik ");
                }
                else
                {
                    sqlText.Append(" select distinct  (coalesce(sfin.codesource,'')||' '||coalesce(sotr.id_tema,'')) as NAMEOP, 1 as ID_TEMA, 1 AS CODETEMA,  ");
                    sqlText.Append("  sfin.id_sourcefinance,dep.id_departmants,sotr.id_sotrudnik ,sotr.tabnumber as codedep,sotr.fio as namedep, sotr.idcode, ");
                    //ЗП по ФЗП - 1 - ТП 5
                    sqlText.Append(" coalesce( (select summa from g_SUM_PROFTAX3(sfin.id_sourcefinance,dep.id_departmants,5,jczp.id_sotrudnik)),0) as FZP_TP5, ");
                    // ЗП повыш МРОТ по ФЗП - 2 - ТП 5
                    sqlText.Append(" coalesce( (select summa from G_SUM_PROFTAX_UDER3(sfin.id_sourcefinance,dep.id_departmants,5,762,jczp.id_sotrudnik)),0) as UDER_TP5, ");
                    // ЗП повыш МРОТ по НФЗП - 3 - ТП 5
                    sqlText.Append(" coalesce( (select summa from g_sum_nfzp3(sfin.id_sourcefinance,dep.id_departmants,5,jczp.id_sotrudnik)),0) as NFZP_TP5, ");
                    // ЗП по ФЗП - 1 - ТП 6 
                    sqlText.Append(" coalesce( (select summa from g_SUM_ESV_FIZ_GOS_NOT_SICK3(sfin.id_sourcefinance,dep.id_departmants,6,jczp.id_sotrudnik)),0) as FZP_TP6, ");
                    // ЗП повыш МРОТ по ФЗП -2 - ТП 6
                    sqlText.Append(" coalesce( (select summa from G_SUM_ESV_FIZ_GOS_NT_SICK_UDR3(sfin.id_sourcefinance,dep.id_departmants,6,320,jczp.id_sotrudnik)),0) as UDER_TP6, ");
                    // ЗП повыш МРОТ по НФЗП - 3 - ТП 6
                    sqlText.Append(" coalesce( (select summa from g_sum_nfzp3(sfin.id_sourcefinance,dep.id_departmants,6,jczp.id_sotrudnik)),0) as NFZP_TP6 , ");
                    // ЗП по ФЗП - 1 - ТП 7 
                    sqlText.Append(" coalesce( (select summa from g_SUM_ESV_SICK3(sfin.id_sourcefinance,dep.id_departmants,7,jczp.ID_SOTRUDNIK)),0) as FZP_TP7, ");
                    // ЗП повыш МРОТ по ФЗП -2 - ТП 7
                    sqlText.Append(" coalesce( (select summa from G_SUM_ESV_SICK_UDER3(sfin.id_sourcefinance,dep.id_departmants,7,300,jczp.ID_SOTRUDNIK)),0) as UDER_TP7, ");
                    //ЗП повыш МРОТ по НФЗП - 3 - ТП 7
                    sqlText.Append(" coalesce( (select summa from g_sum_nfzp3(sfin.id_sourcefinance,dep.id_departmants,7,jczp.id_sotrudnik)),0) as NFZP_TP7, ");
                    // ЗП по ФЗП - 1 - ТП 8 
                    sqlText.Append(" coalesce( (select summa from g_SUM_FZP_INVALID_NOT_SICK3(sfin.id_sourcefinance,dep.id_departmants,8,jczp.id_sotrudnik)),0) as FZP_TP8, ");
                    // ЗП повыш МРОТ по ФЗП -2 - ТП 8
                    sqlText.Append(" coalesce( (select summa from G_SUM_FZP_INVALID_NT_SICK_UDR3(sfin.id_sourcefinance,dep.id_departmants,8,320,jczp.id_sotrudnik)),0) as UDER_TP8, ");
                    // ЗП повыш МРОТ по НФЗП - 3 - ТП 8
                    sqlText.Append(" coalesce( (select summa from g_sum_nfzp3(sfin.id_sourcefinance,dep.id_departmants,8,jczp.ID_SOTRUDNIK)),0) as NFZP_TP8, ");
                    // ЗП по ФЗП - 1 - ТП 9 
                    sqlText.Append(" coalesce( (select summa from g_SUM_ESV_CPH3(sfin.id_sourcefinance,dep.id_departmants,9,jczp.id_sotrudnik)),0) as FZP_TP9, ");
                    // ЗП повыш МРОТ по ФЗП -2 - ТП 9
                    sqlText.Append(" coalesce( (select summa from G_SUM_ESV_CPH_UDER3(sfin.id_sourcefinance,dep.id_departmants,9,305,jczp.id_sotrudnik)),0) as UDER_TP9, ");
                    // ЗП повыш МРОТ по НФЗП - 3 - ТП 9
                    sqlText.Append(" coalesce( (select summa from g_sum_nfzp3(sfin.id_sourcefinance,dep.id_departmants,9,jczp.id_sotrudnik)),0) as NFZP_TP9, ");
                    // ЗП по ФЗП - 1 - ТП 10 
                    sqlText.Append(" coalesce( (select summa from g_SUM_VOEN_ATT3(sfin.id_sourcefinance,dep.id_departmants,10,jczp.id_sotrudnik)),0) as FZP_TP10, ");
                    // ЗП повыш МРОТ по ФЗП -2 - ТП 10
                    sqlText.Append(" coalesce( (select summa from G_SUM_VOEN_ATT_UDER3(sfin.id_sourcefinance,dep.id_departmants,10,310,jczp.id_sotrudnik)),0) as UDER_TP10, ");
                    // ЗП повыш МРОТ по НФЗП - 3 - ТП 10
                    sqlText.Append(" coalesce( (select summa from g_sum_nfzp3(sfin.id_sourcefinance,dep.id_departmants,10,jczp.id_sotrudnik)),0) as NFZP_TP10 ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    // Rows after the cut-off; with null or empty flags this is the branch taken.
                    sqlText.Append(" where jczp.id_snu is not null and jczp.dateu>'31.12.2015'");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    sqlText.Append("  order by sfin.id_sourcefinance,dep.id_departmants,dep.codedep,dep.namedep,sotr.id_sotrudnik ");
                }
            }
            return sqlText;
        }
        /// <summary>
        /// Создать запрос на выборку списка Фонд зар платы
        /// </summary>
        /// <param name="filterModel"></param>
        private StringBuilder createSqlTextForGetDepList(FilterModel filterModel)
        {
            // Source, employee and department triples for journalcalczp, ordered by source code
            // and department code.
            StringBuilder sqlText = new StringBuilder();
            string isUse2015 = FilterModel.getConstrainFromFilterModel("ISUSE2015", filterModel);
            string isUse2016 = FilterModel.getConstrainFromFilterModel("ISUSE2016", filterModel);
            if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("NO") && !string.IsNullOrEmpty(isUse2016) && isUse2016.Contains("NO"))
            {
                // Same select list and order as the getjournalnak DEP list, so the DEP and HASSFIN
                // relations behave the same in both families.
                sqlText.Append("select distinct sfin.id_sourcefinance,jczp.id_sotrudnik,dep.id_departmants,dep.codedep,dep.namedep ");
                sqlText.Append(" from journalcalczp  jczp ");
                sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                // Only id_snu not null limits the rows, as in the SFIN query of the same branch,
                // so the two lists agree.
                sqlText.Append(" where jczp.id_snu is not null ");
                addConstrainToWhereExpression(ref filterModel, ref sqlText);
                sqlText.Append(" order by sfin.codesource,dep.codedep ");
            }
            else
            {
                if (!string.IsNullOrEmpty(isUse2015) && isUse2015.Contains("YES"))
                {
                    sqlText.Append("select distinct sfin.id_sourcefinance,jczp.id_sotrudnik,dep.id_departmants,dep.codedep,dep.namedep ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    sqlText.Append(" where jczp.id_snu is not null and jczp.dateu<='31.12.2015'");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    sqlText.Append(" order by sfin.codesource,dep.codedep ");
                }
                else
                {
                    sqlText.Append("select distinct sfin.id_sourcefinance,jczp.id_sotrudnik,dep.id_departmants,dep.codedep,dep.namedep ");
                    sqlText.Append(" from journalcalczp  jczp ");
                    sqlText.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
                    sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
                    sqlText.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
                    sqlText.Append(" where jczp.id_snu is not null and jczp.dateu>'31.12.2015'");
                    addConstrainToWhereExpression(ref filterModel, ref sqlText);
                    sqlText.Append(" order by sfin.codesource,dep.codedep ");
                }
            }
            return sqlText;
        }
        /// <summary>
        /// Добавляет к основному выражению условия формирования выборки в следующем порядке:
        /// 1 выборка одного подразделения
        /// 2 выборка списка
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="sqlText"></param>
        private static void addConstrainToWhereExpression(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // Both filters are appended after an existing WHERE, each as " and (...)"; either or
            // both may be added.
            addAndDepartmantIdConstrain(ref filterModel, ref sqlText);
            // The id filter is appended first. When both are set the text reads " and (
            // dep.id_departmants = 12 ) and ( dep.codedep in (3,7) )", and a row must meet both.
            addAndDepartmantCodeListConstrain(ref filterModel, ref sqlText);
        }
        /// <summary>
        ///  Добавление в where-выражение sql-запроса списока кодов подразделений
        /// </summary>
        /// <param name="filterModel">модель фильтра</param>
        /// <param name="sqlText">where-выражение sql-запроса</param>
        private static void addAndDepartmantCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // Both values are read on every call; this method keeps no cache of them.
            string isExistsCodeDepList = FilterModel.getConstrainFromFilterModel("ISDEPARTMANTSLIST", filterModel);
            string codeDepList = FilterModel.getConstrainFromFilterModel("CODEDEPLIST", filterModel);
            // Nothing is added unless both ISDEPARTMANTSLIST and CODEDEPLIST are non-empty.
            if (!(string.IsNullOrEmpty(isExistsCodeDepList) || string.IsNullOrEmpty(codeDepList)))
            {
                // Empty entries are dropped, e.g. "3,,7" gives {"3","7"} and the filter
                // "dep.codedep in (3,7)".
                string[] codeDepArr = codeDepList.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                // One entry that fails isSqlNumber, such as " 5a", drops the whole list filter
                // rather than part of it.
                if (isExistsCodeDepList.Contains("YES") && codeDepArr.Length > 0 && Array.TrueForAll(codeDepArr, isSqlNumber))
                {
                    // Each entry is inserted as it came from Split, including spaces that
                    // isSqlNumber trimmed only for its own check. A space inside the IN list does
                    // not change the SQL.
                    sqlText.Append(" and (");
                    // The builder starts with the first entry and the loop adds "," plus the next
                    // entry, so n entries give n-1 commas.
                    StringBuilder result = new StringBuilder(codeDepArr[0]);
                    for (int i = 1; i < codeDepArr.Length; i++)
                    {
                        result.Append(",");
                        result.Append(codeDepArr[i]);
                    }
                    // The IN list is wrapped in its own parentheses, so it joins the WHERE clause
                    // as a single condition.
                    sqlText.Append(" dep.codedep in (" + result.ToString() + ")");
                    sqlText.Append(" )");
                }

            }
        }
        /// <summary>
        /// Добавление в where-выражение sql-запроса id_departmant подразделения 
        /// </summary>
        /// <param name="filterModel">модель фильтра</param>
        /// <param name="sqlText">where-выражение sql-запроса</param>
        private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // The flag and the id are separate keys, and both must be set for any filter to be
            // added.
            string isExistsIdDep = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string idDep = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            // An empty ID_DEPARTMANTS adds nothing, even when ISONEDEPARTMANT says "YES".
            if (!(string.IsNullOrEmpty(isExistsIdDep) || string.IsNullOrEmpty(idDep)))
            {
                // The id goes into the SQL only after it passes isSqlNumber.
                if (isExistsIdDep.Contains("YES") && isSqlNumber(idDep))
                {
                    sqlText.Append(" and (");
                    // The id text is inserted as given, so values such as "-3" or "3." that pass
                    // isSqlNumber go into the SQL unchanged.
                    sqlText.Append(" dep.id_departmants = " + idDep);
                    sqlText.Append(" )");
                }
            }
        }
        /// <summary>
        /// Проверка, что значение является числом и может быть подставлено в текст запроса
        /// </summary>
        /// <param name="value">проверяемое значение</param>
        /// <returns></returns>
        private static bool isSqlNumber(string value)
        {
            // True for an optional leading minus, digits and at most one point, after trimming,
            // e.g. "-12.5" or "7.".
            if (string.IsNullOrEmpty(value))
                return false;
            // Trim removes only leading and trailing whitespace, so inner spaces such as "1 2"
            // reach the loop and fail there.
            string trimmed = value.Trim();
            // A lone "-" or "." has no digit and returns false; "1.2.3" fails on the second point.
            int start = trimmed.StartsWith("-") ? 1 : 0;
            bool hasDigit = false;
            bool hasPoint = false;
            // Each character after the optional sign must be a digit or the first point; a second
            // '-' fails.
            for (int i = start; i < trimmed.Length; i++)
            {
                char ch = trimmed[i];
                if (ch >= '0' && ch <= '9')
                    hasDigit = true;
                else if (ch == '.' && !hasPoint)
                    hasPoint = true;
                else
                    return false;
            }
            // Example: "  42 " trims to "42" and returns true, and "-.5" also returns true, since
            // it has a digit.
            return hasDigit;
        }
        #endregion
    }
}
