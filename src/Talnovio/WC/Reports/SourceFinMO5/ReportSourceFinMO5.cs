/*
 * Builds the data set for a report of journal sums broken down by funding source, by running
 * Firebird queries and loading the results into named tables of the report's DataSet. initDataSet
 * is the entry point. It reads flags from the FilterModel and gets query text from the builder
 * methods. It fills ten tables over one shared connection and links them with DataRelations, then
 * adds a one-row DATEINFO table and the PROPS table. Most builders share one shape: a select list,
 * a FROM source picked by createMainTableName, left joins keyed on the jczp alias, a category
 * condition on the journal row, and department clauses appended by addConstrainToWhereExpression.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using Talnovio.SimpleReport;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.DataModels;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export;

using System.Text;

namespace Talnovio.WC.Reports.SourceFinMO5
{
    /// <summary>
    /// Отчет "Источник финансирования(МО-5)"
    /// </summary>
    public class ReportSourceFinMO5 : DefaultSimpleReportForOneTable
    {
        #region .ctor

        /// <summary>
        /// Passes every argument unchanged to the base report and adds no state of its own; the
        /// data comes from the initDataSet override.
        /// </summary>
        public ReportSourceFinMO5(
            ManagerConnectionSystem manConnection
            , FilterModel fdm
            , string repName
            , ReportManager reportManager
            , string nameDataSource
            , Object dataSource
            , Form ownerForm
            )
            : base(manConnection,fdm,repName,reportManager,nameDataSource,dataSource,ownerForm)
        {
        }

        #endregion .ctor

        #region DefaultSimpleReportForOneTable Members

        /// <summary>
        /// Устанавливает источник данных
        /// </summary>
        protected override void initDataSet()
        {
            // Without a filter model nothing is queried and the DataSet keeps whatever it already
            // holds, since every builder below reads its conditions from fdm.
            if (fdm == null)
            {
                return;
            }

            string isCreateAction = FilterModel.getConstrainFromFilterModel("ISCREATEOPERATION", fdm);

            // Data is loaded only when ISCREATEOPERATION is non-empty and does not contain "YES";
            // a null or empty flag skips the whole load silently.
            if (checkCreateActionStatus(isCreateAction))
            {
                // HASSFIN sums every journal row that has an id_snu, grouped per funding source,
                // kekv, snu and operation, with no accrual/deduction split.
                StringBuilder sqlTextHasSFinForSummase = createSqlTextForJournalCalcInfo(fdm,true);

                ArrayList errors = new ArrayList();
                // All adapters below share this one connection. It is opened once inside the try,
                // so each Fill reuses the open connection instead of opening and closing it per
                // call, as DbDataAdapter.Fill does with a closed connection.
                FbConnection conn = managerConnection.getNewConnection(ref errors);

                FbDataAdapter adapterForHasSFinInfoForSummase = new FbDataAdapter(sqlTextHasSFinForSummase.ToString(), conn);

                StringBuilder sqlForSourceFinance = createSqlTextForGetSFin(fdm);
                FbDataAdapter adapterForSourceFinance = new FbDataAdapter(sqlForSourceFinance.ToString(), conn);

                // The three per-source queries (NUCHSNU, UDRSNU, FONDSNU) keep
                // sfin.id_sourcefinance in their select and group by, so their rows can hang under
                // SFIN rows. The TOTAL queries below omit it and sum across all sources.
                StringBuilder sqlForTotalNuchInSourceFinance = createSqlTextForGetTotalNuchSFin(fdm);
                FbDataAdapter adapterForTotalPayForSourceFinance = new FbDataAdapter(sqlForTotalNuchInSourceFinance.ToString(), conn);

                StringBuilder sqlForTotalUdrInSourceFinance = createSqlTextForGetTotalUdrSFin(fdm);
                FbDataAdapter adapterForTotalUdrForSourceFinance = new FbDataAdapter(sqlForTotalUdrInSourceFinance.ToString(), conn);

                StringBuilder sqlForTotalNuchForFondInSourceFinance = createSqlTextForGetTotalNuchFondSFond(fdm);
                FbDataAdapter adapterForTotalNuchForFondForSourceFinance = new FbDataAdapter(sqlForTotalNuchForFondInSourceFinance.ToString(), conn);

                StringBuilder sqlForTotalInfo = createSqlTextForGetTotalSums(fdm);
                FbDataAdapter adapterForTotalInfo = new FbDataAdapter(sqlForTotalInfo.ToString(), conn);

                StringBuilder sqlForTotalNuch = createSqlTextForGetTotalNuch(fdm);
                FbDataAdapter adapterForTotalNuch = new FbDataAdapter(sqlForTotalNuch.ToString(), conn);

                StringBuilder sqlForTotalUdr = createSqlTextForGetTotalUdr(fdm);
                FbDataAdapter adapterForTotalUdr = new FbDataAdapter(sqlForTotalUdr.ToString(), conn);

                StringBuilder sqlForTotalNuchForFond = createSqlTextForGetTotalNuchFond(fdm);
                FbDataAdapter adapterForTotalNuchForFond = new FbDataAdapter(sqlForTotalNuchForFond.ToString(), conn);

                // HOP holds distinct (source, operation) pairs and is the middle level between
                // SFIN and HASSFIN in the relations built below.
                StringBuilder sqlForHosOperationsInfo = createSqlTextForGetHosOperations(fdm);
                FbDataAdapter adapterForHosOperationsInfo = new FbDataAdapter(sqlForHosOperationsInfo.ToString(), conn);

                try
                {
                    //Открытие соединения с БД
                    conn.Open();

                    // заполнение источника данных для создания формы отчета
                    adapterForSourceFinance.Fill(DataSet, "SFIN");
                    // The relation code below looks tables up by these exact names, so a renamed
                    // table must be renamed there too.
                    adapterForHasSFinInfoForSummase.Fill(DataSet, "HASSFIN");
                    adapterForTotalPayForSourceFinance.Fill(DataSet, "NUCHSNU");
                    adapterForTotalUdrForSourceFinance.Fill(DataSet, "UDRSNU");
                    adapterForTotalNuchForFondForSourceFinance.Fill(DataSet, "FONDSNU");
                    adapterForTotalInfo.Fill(DataSet, "TOTALSNU");
                    adapterForTotalNuch.Fill(DataSet, "TOTALNUCHSNU");
                    adapterForTotalUdr.Fill(DataSet, "TOTALUDRSNU");
                    adapterForTotalNuchForFond.Fill(DataSet, "TOTALNUCHFOND");
                    adapterForHosOperationsInfo.Fill(DataSet, "HOP");

                    // создание связок
                    DataRelation relHosSFin = new DataRelation("HOP",
                        DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                        DataSet.Tables["HOP"].Columns["id_sourcefinance"],
                        false);
                    // Relations are built only after every table is filled, because they need the
                    // filled columns. They are created with createConstraints false, so no unique
                    // or foreign-key constraint is added, and null source ids or child rows
                    // without a parent don't throw. The Contains guard skips a relation whose name
                    // is already present, for example when initDataSet runs again on the same
                    // DataSet, where adding it again would throw on the duplicate name.
                    if (!DataSet.Relations.Contains("HOP")) DataSet.Relations.Add(relHosSFin);


                    // HASSFIN hangs under HOP by the pair (operation id, source id). A HOP row
                    // with source 5 and operation 9 therefore reaches only the HASSFIN rows that
                    // carry id_sourcefinance 5 and id_hosoperations 9.
                    DataColumn[] parentColumns = new DataColumn[2];
                    // Lower-case column names find Firebird's upper-case result columns because
                    // DataColumnCollection falls back to a case-insensitive match when no exact
                    // match exists.
                    parentColumns[0] = DataSet.Tables["HOP"].Columns["id_hosoperations"];
                    parentColumns[1] = DataSet.Tables["HOP"].Columns["id_sourcefinance"];

                    DataColumn[] childColumns = new DataColumn[2];
                    childColumns[0] = DataSet.Tables["HASSFIN"].Columns["id_hosoperations"];
                    childColumns[1] = DataSet.Tables["HASSFIN"].Columns["id_sourcefinance"];

                    DataRelation relhasSFin = new DataRelation("HASSFIN", parentColumns, childColumns, false);
                    if (!DataSet.Relations.Contains("HASSFIN")) DataSet.Relations.Add(relhasSFin);

                    // NUCHSNU, UDRSNU and FONDSNU each hang directly under SFIN by source id
                    // alone, so the report can list accruals, deductions and fund sums per source.
                    DataRelation relNuchSFin = new DataRelation("NUCHSNU",
                        DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                        DataSet.Tables["NUCHSNU"].Columns["id_sourcefinance"],
                        false);
                    if (!DataSet.Relations.Contains("NUCHSNU")) DataSet.Relations.Add(relNuchSFin);

                    DataRelation relUdrSFin = new DataRelation("UDRSNU",
                        DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                        DataSet.Tables["UDRSNU"].Columns["id_sourcefinance"],
                        false);
                    if (!DataSet.Relations.Contains("UDRSNU")) DataSet.Relations.Add(relUdrSFin);

                    DataRelation relFondSFin = new DataRelation("FONDSNU",
                        DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                        DataSet.Tables["FONDSNU"].Columns["id_sourcefinance"],
                        false);
                    if (!DataSet.Relations.Contains("FONDSNU")) DataSet.Relations.Add(relFondSFin);

                    // создание структуры для заполнения информацией об отчетном периоде
                    createStructureTableForHeaderInfo(DataSet);
                    // добавление информации о отчетном периоде в источник данных
                    addDateInformation(DataSet, fdm);


                    // PROPS is read last, as every column and row of that table, after DATEINFO
                    // has been built and filled.
                    FbDataAdapter adapterForPropsInfo = new FbDataAdapter("select * from PROPS", conn);
                    adapterForPropsInfo.Fill(DataSet, "PROPS");
                }
                catch (Exception ex)
                {
                    // Any failure while opening, filling or linking ends up here, and the message
                    // shows the full exception text. Tables filled before the failure stay in the
                    // DataSet.
                    MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
                    tst();
                }
                finally
                {
                    // The shared connection is disposed whether or not the load succeeded. The
                    // filled tables stay usable because a DataSet is disconnected from its source.
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Добавление информации об отчетном периоде в источник данных
        /// </summary>
        private void addDateInformation(
            DataSet DataSet
            ,FilterModel filterModel)
        {
            // CALCDATE goes into DATEREP as the raw filter string, without being parsed here.
            string dateRep = 
                FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);

            // DATEINFO must already exist; initDataSet calls createStructureTableForHeaderInfo
            // right before this method.
            DataRow newRow = DataSet.Tables["DATEINFO"].NewRow();
            newRow["DATEREP"] = dateRep;

            DataSet.Tables["DATEINFO"].Rows.Add(newRow);

            // AcceptChanges marks the single new row as Unchanged. Each call adds one more row.
            DataSet.Tables["DATEINFO"].AcceptChanges();

        }

        /// <summary>
        /// Создет таблицу для отображения информации об отчетном периоде
        /// </summary>
        private static void createStructureTableForHeaderInfo(
            DataSet ds)
        {
            string tableName = "DATEINFO";
            List<ColumnBaseInfo> listColumnInfo = new List<ColumnBaseInfo>();
            // DATEINFO gets one column, DATEREP; int.Parse("0") simply yields 0 for the third
            // ColumnBaseInfo argument.
            listColumnInfo.Add(new ColumnBaseInfo("DATEREP", "DATE", int.Parse("0"), false));


            DataSetStructManager.createStructureForTableInDataSet(
                ref ds
                , tableName
                , listColumnInfo
                , true);
        }

        /// <summary>
        /// Writes the FROM source under the given alias; every caller passes "jczp", which all
        /// joins and conditions refer to.
        /// </summary>
        private static void createMainTableName(
            ref FilterModel filterModel
            , ref StringBuilder sqlText
            , string mainTableSecondName)
        {
            string isPredPeriod = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            string calcDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);

            // The double negation reduces to: ISPREDPERIODCALC is non-empty and contains "YES".
            if (!(string.IsNullOrEmpty(isPredPeriod) || !isPredPeriod.Contains("YES")))
            {
                DateTime parsedCalcDate;
                DateTime.TryParse(calcDate, out parsedCalcDate);

                // Only month and year of CALCDATE are kept, and the day is always 01; the month is
                // not zero-padded, so month 3 gives "01.3.<year>". TryParse uses the current
                // culture.
                calcDate = @"01." + parsedCalcDate.Month.ToString() + @"." + parsedCalcDate.Year.ToString();

                // In this case the source is the getjournalnak procedure, called with that date
                // and given the same alias, so the joins written after it still resolve.
                sqlText.Append(@"getjournalnak('" + calcDate + @"') " + mainTableSecondName + @" ");
            }
            else
            {
                // Otherwise the journalcalczp table is read directly under the same alias.
                sqlText.Append(@"journalcalczp  " + mainTableSecondName + @" ");
            }
        }

        private static void addSnuConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            string isPredPeriod = 
                FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            string calcDate = 
                FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);

            // The extra exclusion applies only for a ISPREDPERIODCALC flag containing "YES" with a
            // non-empty CALCDATE, and then only if ISONLYNOTPAYD also contains "YES".
            if ((!string.IsNullOrEmpty(isPredPeriod) && isPredPeriod.Contains("YES")) && !string.IsNullOrEmpty(calcDate))
            {
                string isOnlyNotPayd = FilterModel.getConstrainFromFilterModel("ISONLYNOTPAYD", filterModel);

                if (!string.IsNullOrEmpty(isOnlyNotPayd))
                {
                    if (isOnlyNotPayd.Contains("YES"))
                    {
                        // The text starts with " and" because the two deduction builders that call
                        // this always append it after their WHERE condition.
                        sqlText.Append(@" and (");
                        // Drops journal rows whose codesnu belongs to an snu whose group has
                        // ntypegroupsnu 111 or 112.
                        sqlText.Append(
                            @" jczp.codesnu not in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) ");
                        sqlText.Append(@" )");
                    }
                }
            }
        }
        /// <summary>
        /// Текст запроса для получения информации о начисленных суммах в разрезе исочников финансирования
        /// </summary>
        private StringBuilder createSqlTextForGetTotalNuchSFin(FilterModel filterModel)
        {
            // Accrual query per funding source: sums jczp.s for rows with codesnu above 2000.
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(@"select distinct sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            // getHozoperationName returns a column expression that ends in a comma, so it has to
            // sit between the leading columns and hop.ID_HOSOPERATIONS.
            sqlText.Append(getHozoperationName(filterModel));
            sqlText.Append(@" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum( jczp.s) as Nachsum ");
            sqlText.Append(@"from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(@" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(@" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(@" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(@" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            // The kekv join comes after the snu join because one of its variants refers to
            // s.id_kekv.
            sqlText.Append(getJoinKekvString(filterModel));
            // Суммы нач, только по учреждению
            sqlText.Append(@" where jczp.codesnu > 2000 ");

            // Department clauses start with " and", so they must be appended after the WHERE
            // condition above.
            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            // codesnu, namesnu and namehosoperations are in the GROUP BY because NAMEOP is built
            // from the two names and ORDER BY uses codesnu. Firebird requires every non-aggregated
            // column of the select and ORDER BY to be grouped.
            sqlText.Append(@" group by sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sqlText.Append(@" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sqlText;
        }

        private static string getJoinKekvString(FilterModel filterModel)
        {
            string useKekvByOrDSNU = FilterModel.getConstrainFromFilterModel("USEKEKVSNU", filterModel);

            // When USEKEKVSNU contains "YES", kekv comes from the snu record's own id_kekv;
            // otherwise it comes from the journal row's id_kekv.
            if (!(string.IsNullOrEmpty(useKekvByOrDSNU) ||
                !useKekvByOrDSNU.Contains("YES")))
            {
                return @" left join kekv kvk on kvk.id_kekv=s.id_kekv ";
            }
            else
            {
                return @" left join kekv kvk on kvk.id_kekv=jczp.id_kekv ";
            }
        }

        private static string getHozoperationName(FilterModel filterModel)
        {
            string useShortNameExpressionForHO = 
                FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);

            // When USESHOTHOZOPNAME contains "YES", NAMEOP is only the operation name. Otherwise
            // it is the operation name, a space and the snu name, with each part wrapped in
            // coalesce so that a null on one side does not null the whole result. A null operation
            // name with snu name "X" gives " X".
            if (!(string.IsNullOrEmpty(useShortNameExpressionForHO) ||
                !useShortNameExpressionForHO.Contains("YES")))
            {
                return @" (coalesce(hop.namehosoperations,'')) as NAMEOP, ";
            }
            else
            {
                return 
                    @" (coalesce(hop.namehosoperations,'')||' '||coalesce(s.namesnu,'')) as NAMEOP, ";
            }
        }

        /// <summary>
        /// Текст запроса для получения информации о удержанных суммах в разрезе источников финансирования
        /// </summary>
        private StringBuilder createSqlTextForGetTotalUdrSFin(FilterModel filterModel)
        {
            // Deduction query per funding source: rows with codesnu below 2000. A codesnu of
            // exactly 2000 falls in neither this query nor the accrual ones.
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(@"select distinct sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sqlText.Append(getHozoperationName(filterModel));
            sqlText.Append(@" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum( jczp.s) as Nachsum ");
            sqlText.Append(@"from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(@" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(@" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(@" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(@" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            sqlText.Append(getJoinKekvString(filterModel));
            // только удержание и только по учреждению
            sqlText.Append(@" where jczp.codesnu < 2000 ");

            // Adds the optional exclusion for the prior-period case before the department clauses;
            // all of them are joined with AND.
            addSnuConstrain(filterModel, sqlText);
            
            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            sqlText.Append(@" group by sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sqlText.Append(@" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sqlText;
        }

        /// <summary>
        /// Текст запроса для получения информации о суммах фонда в разрезе источников финансирования
        /// </summary>
        private StringBuilder createSqlTextForGetTotalNuchFondSFond(FilterModel filterModel)
        {
            // Fund query per funding source: only journal rows whose id_snu is -1.
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(@"select distinct sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sqlText.Append(getHozoperationName(filterModel));
            sqlText.Append(@" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum( jczp.s) as Nachsum ");
            sqlText.Append(@"from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(@" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(@" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(@" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(@" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            sqlText.Append(getJoinKekvString(filterModel));
            // Фонд
            sqlText.Append(@" where jczp.id_snu = -1 ");

            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            sqlText.Append(@" group by sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sqlText.Append(@" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sqlText;
        }

        /// <summary>
        /// Текст запроса для получения информации о всех начислениях суммах 
        /// </summary>
        private StringBuilder createSqlTextForGetTotalNuch(FilterModel filterModel)
        {
            // Same accrual filter as the per-source version, but without sfin in the select and
            // group by, so sums run across all sources per kekv, snu and operation.
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(@"select distinct kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sqlText.Append(getHozoperationName(filterModel));
            sqlText.Append(@" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum( jczp.s) as Nachsum ");
            sqlText.Append(@"from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(@" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(@" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(@" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(@" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            sqlText.Append(getJoinKekvString(filterModel));
            // Суммы нач, только по учреждению
            sqlText.Append(@" where jczp.codesnu > 2000 ");

            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            sqlText.Append(@" group by kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sqlText.Append(@" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sqlText;
        }
        /// <summary>
        /// Текст запроса для получения информации о всех удержанных суммах 
        /// </summary>
        private StringBuilder createSqlTextForGetTotalUdr(FilterModel filterModel)
        {
            // Deduction totals across all sources; it uses the same codesnu < 2000 filter and the
            // same optional exclusion as the per-source version.
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(@"select distinct kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sqlText.Append(getHozoperationName(filterModel));
            sqlText.Append(@" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum( jczp.s) as Nachsum ");
            sqlText.Append(@"from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(@" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(@" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(@" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(@" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            sqlText.Append(getJoinKekvString(filterModel));
            // только удержание и только по учреждению
            sqlText.Append(@" where jczp.codesnu < 2000 ");

            addSnuConstrain(filterModel, sqlText);

            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            sqlText.Append(@" group by kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sqlText.Append(@" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sqlText;
        }
        /// <summary>
        /// Текст запроса для получения информации о всех суммах фонда
        /// </summary>
        private StringBuilder createSqlTextForGetTotalNuchFond(FilterModel filterModel)
        {
            // Fund totals across all sources, taken from the id_snu = -1 rows.
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(@"select distinct kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sqlText.Append(getHozoperationName(filterModel));
            sqlText.Append(@" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum( jczp.s) as Nachsum ");
            sqlText.Append(@"from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(@" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(@" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(@" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(@" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            sqlText.Append(getJoinKekvString(filterModel));
            // ФОНД
            sqlText.Append(@" where jczp.id_snu = -1 ");

            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            sqlText.Append(@" group by kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sqlText.Append(@" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sqlText;
        }
        /// <summary>
        /// Текст запроса для получения информации о всех суммах
        /// </summary>
        private StringBuilder createSqlTextForGetTotalSums(FilterModel filterModel)
        {
            // Grand totals across all sources and all categories: every row with an id_snu, per
            // kekv, snu and operation.
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(@"select distinct kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sqlText.Append(getHozoperationName(filterModel));
            sqlText.Append(@" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum(jczp.s) as Nachsum ");
            sqlText.Append(@"from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(@" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(@" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(@" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(@" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            sqlText.Append(getJoinKekvString(filterModel));
            sqlText.Append(@" where jczp.id_snu is not null ");

            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            sqlText.Append(@" group by kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sqlText.Append(@" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sqlText;
        }

        /// <summary>
        /// Проверка статуса действия - получение данных для формирования отчета
        /// разрешено, если признак задан и не содержит "YES" - == true
        /// </summary>
        private static bool checkCreateActionStatus(string isCreateAction)
        {
            // A null or empty flag gives false, "NO" gives true, and any text containing "YES"
            // gives false; Contains is case-sensitive, so "yes" counts as not containing it.
            bool isBlgCheck = true;
            isBlgCheck = !string.IsNullOrEmpty(isCreateAction)
                && !isCreateAction.Contains("YES");

            return isBlgCheck;

        }

        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Lists each distinct funding source (id, code, name) that occurs on journal rows passing
        /// the filters; these rows are the top parents in the relations.
        /// </summary>
        public static StringBuilder createSqlTextForGetSFin(FilterModel filterModel)
        {
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(@"select distinct ");
            sqlText.Append(@" sfin.id_sourcefinance, sfin.codesource,sfin.namesource ");
            sqlText.Append(@"from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            // Only the employee and department joins are needed besides the source join, because
            // the department clauses filter on dep columns.
            sqlText.Append(@" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");

            sqlText.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(@" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(@"where jczp.id_snu is not null ");

            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            // SFIN rows come out ordered by source code, then name.
            sqlText.Append(@" order by sfin.codesource,sfin.namesource ");
            return sqlText;
        }

        public static StringBuilder createSqlTextForJournalCalcInfo(
            FilterModel filterModel
            , bool hasSFin)
        {
            StringBuilder sqlText = new StringBuilder();
            
            // Uses the same select, joins and grouping as the per-source queries, but with no
            // category condition, so all journal rows with an id_snu are summed.
            sqlText.Append(@"select distinct sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sqlText.Append(getHozoperationName(filterModel));
            sqlText.Append(@" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum(jczp.s) as Nachsum ");
            sqlText.Append(@"from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");
            sqlText.Append(@" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append(@" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            
            sqlText.Append(@" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(@" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            sqlText.Append(getJoinKekvString(filterModel));
            sqlText.Append(@" where jczp.id_snu is not null ");

            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            sqlText.Append(@" group by sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sqlText.Append(@" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sqlText;
        }

        /// <summary>
        /// Returns distinct (source, operation) pairs from the filtered journal rows, with no
        /// aggregate and so no GROUP BY.
        /// </summary>
        private StringBuilder createSqlTextForGetHosOperations(FilterModel filterModel)
        {
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(@"select distinct sfin.id_sourcefinance, ");
            sqlText.Append(@" hop.ID_HOSOPERATIONS ");
            sqlText.Append(@"from ");
            createMainTableName(ref filterModel, ref sqlText, "jczp");

            sqlText.Append(@" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");

            sqlText.Append(@" left join snu s on s.id_snu=jczp.id_snu ");
            sqlText.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(@" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlText.Append(@" left join hosoperations hop on hop.id_hosoperations=jczp.ID_HOZOPER ");
            sqlText.Append(getJoinKekvString(filterModel));
            sqlText.Append(@" where jczp.id_snu is not null ");


            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            // HOP rows are ordered by the operation's bsd/bsk columns; a row with a null operation
            // comes from the left join with no match.
            sqlText.Append(@" order by hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sqlText;

        }

        /// <summary>
        /// The department-id clause is appended first, then the department-code list; both can
        /// apply at once and are combined with AND. The caller must already have written a WHERE
        /// condition.
        /// </summary>
        private static void addConstrainToWhereExpression(
            ref FilterModel filterModel
            ,ref StringBuilder sqlText)
        {
            addAndDepartmantIdConstrain(ref filterModel, ref sqlText);
            addAndDepartmantCodeListConstrain(ref filterModel, ref sqlText);
        }

        private static void addAndDepartmantCodeListConstrain(
            ref FilterModel filterModel
            , ref StringBuilder sqlText)
        {
            string isOneDepartmant =
                FilterModel.getConstrainFromFilterModel("ISDEPARTMANTSLIST", filterModel);
            string codedepList =
                FilterModel.getConstrainFromFilterModel("CODEDEPLIST", filterModel);

            if ((!string.IsNullOrEmpty(isOneDepartmant)) &&
                (!string.IsNullOrEmpty(codedepList)))
            {
                // CODEDEPLIST is split on commas with empty pieces dropped. Each piece is trimmed
                // and kept only if it parses as a long, then rewritten from the parsed number.
                // "12, 7,,abc" becomes the list 12,7.
                string[] delimeterArray = new string[] { "," };
                string[] rawDepList =
                    codedepList.Split(delimeterArray, StringSplitOptions.RemoveEmptyEntries);

                List<string> validCodes = new List<string>();
                foreach (string code in rawDepList)
                {
                    long parsedCode;
                    if (long.TryParse(code.Trim(), out parsedCode))
                    {
                        validCodes.Add(parsedCode.ToString());
                    }
                }
                string[] depList = validCodes.ToArray();

                // The clause is added only if ISDEPARTMANTSLIST contains "YES" and at least one
                // code survived parsing. If none did, there is no department-code filter.
                if ((isOneDepartmant.Contains("YES")) && (depList.Length > 0))
                {
                    sqlText.Append(@" and (");

                    // The codes are joined with commas, giving " and ( dep.codedep in (12,7) )"
                    // for the example above.
                    StringBuilder depLst = new StringBuilder(depList[0]);
                    for (int i = 1; i < depList.Length; i++)
                    {
                        depLst.Append(@",");
                        depLst.Append(depList[i]);
                    }

                    sqlText.Append(@" dep.codedep in (" + depLst.ToString() + @")");

                    sqlText.Append(@" )");
                }
            }
        }

        private static void addAndDepartmantIdConstrain(
            ref FilterModel filterModel
            , ref StringBuilder sqlText)
        {
            string isOneDepartmant =
                FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string idDep =
                FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);

            if ((!string.IsNullOrEmpty(isOneDepartmant)) &&
                (!string.IsNullOrEmpty(idDep)))
            {
                long parsedIdDep;
                // The clause is added only if ISONEDEPARTMANT contains "YES" and ID_DEPARTMANTS
                // parses as a long. The parsed number, not the raw string, is written into the
                // SQL, so " 42 " gives "dep.id_departmants = 42".
                if (isOneDepartmant.Contains("YES") && long.TryParse(idDep.Trim(), out parsedIdDep))
                {
                    sqlText.Append(@" and (");
                    sqlText.Append(@" dep.id_departmants = " + parsedIdDep.ToString());
                    sqlText.Append(@" )");
                }

            }
        }

        #endregion
    }
}
