/*
 * Loads the data for a report grouped by department and source of finance into the inherited
 * DataSet. The rows come from journalcalczp, or from the getjournalnak procedure, and are split by
 * codesnu ranges and grouping flags. initDataSet first checks the filter model, then builds eleven
 * SQL texts from it and fills them as named tables over one connection. It then adds the DATEINFO
 * header and PROPS tables and links DEPARTMANTS, SFIN, HOP and HASSFIN with DataRelations so the
 * report can nest them. Every generator takes its FROM source from createMainTableName and its
 * department filters from addConstrainToWhereExpression. The aggregating ones also read
 * USESHOTHOZOPNAME to choose between grouping by operation only or by operation plus snu. A flag
 * counts as set when its text contains "YES".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talnovio.SimpleReport;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using System.Data;
using System.Windows.Forms;
using Talnovio.DataModels;
using PerpetuumSoft.Reporting.Components;
using FirebirdSql.Data.FirebirdClient;
using System.Collections;
using PerpetuumSoft.Reporting.DataSources;


namespace Talnovio.WC.Reports.SourceFinMO5
{
    /// <summary>
    /// класс формирования отчета из Журнала Начислено для Источников финансирования с разбивкой по подразделениям
    /// </summary>
    public class ReportSourceFinMO5Dep : DefaultSimpleReportForOneTable
    {
        /// <summary>
        /// Keeps no state of its own: every argument goes to DefaultSimpleReportForOneTable, and
        /// initDataSet later uses the inherited fdm, managerConnection and DataSet.
        /// </summary>
        public ReportSourceFinMO5Dep(ManagerConnectionSystem manConnection, FilterModel fdm, 
                                string repName, ReportManager reportManager, 
                                string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager,
                                nameDataSource, dataSource, ownerForm)
        {
        
        }

        /// <summary>
        /// Fills the inherited DataSet in three phases: it builds every adapter from the filter,
        /// fills all tables over one opened connection, and only then wires relations and header
        /// tables, because the relations look up columns in tables that must already exist.
        /// </summary>
        protected override void initDataSet()
        {
        // With no filter model nothing is queried and the DataSet is left as it was, so the report
        // gets whatever tables it already had.
        if (fdm != null)
        {
            //Является ли создаваемый отчет первым в группе близнецов
            string isCreateAction = FilterModel.getConstrainFromFilterModel("ISCREATEOPERATION", fdm);
            // Queries run only when ISCREATEOPERATION is present and lacks "YES"; a missing, empty
            // or "YES" value skips the whole load.
            if (checkCreateActionStatus(isCreateAction))
            {
                // The journal query result is stored as HASSFIN, the innermost table of the
                // relation chain. Its key columns (department, operation, source) must match those
                // of HOP for the third relation to pair rows.
                StringBuilder sqlTextForJournalCalcInfo = createSqlTextForJournalCalcInfo(fdm, true);
                ArrayList pfList = new ArrayList();
                // One connection serves all twelve adapters, including PROPS. It is opened once
                // inside the try block and disposed in the finally block, so no adapter may be
                // used after initDataSet returns.
                FbConnection SqlConnection = managerConnection.getNewConnection(ref pfList);
                // Building an adapter needs no open connection; the SQL text is only sent to the
                // server when Fill runs inside the try block.
                FbDataAdapter adapterForJournalInfo = new FbDataAdapter(sqlTextForJournalCalcInfo.ToString(), SqlConnection);
                #region модификации запросов SFIN

                // SFIN holds one row per distinct department and source pair. This is why the
                // relation from SFIN to HOP is keyed on both columns and not on the source id
                // alone.
                StringBuilder sqlTextForGetSFin = createSqlTextForGetSFin(fdm);
                FbDataAdapter adapterSFin = new FbDataAdapter(sqlTextForGetSFin.ToString(), SqlConnection);
                                
                // Accrual totals per department, source, KEKV and operation, limited to codesnu
                // above 2000; filled as NUCHSNU.
                StringBuilder sqlTextForGetTotalNuchSFin = createSqlTextForGetTotalNuchSFin(fdm);
                FbDataAdapter adapterTotalNuchForSFin = new FbDataAdapter(sqlTextForGetTotalNuchSFin.ToString(), SqlConnection);                
                                
                // Deduction totals per department and source, limited to codesnu below 2000;
                // filled as UDRSNU.
                StringBuilder sqlTextForGetTotalUdrSFin = createSqlTextForGetTotalUdrSFin(fdm);
                FbDataAdapter adapterTotalUdrForSFin = new FbDataAdapter(sqlTextForGetTotalUdrSFin.ToString(), SqlConnection);
                                
                // Totals for rows whose id_snu is -1, kept per department and source; filled as
                // FONDSNU.
                StringBuilder sqlTextForGetTotalNuchFondSFond = createSqlTextForGetTotalNuchFondSFond(fdm);
                FbDataAdapter adapterTotalNuchFondSFond = new FbDataAdapter(sqlTextForGetTotalNuchFondSFond.ToString(), SqlConnection);

                // The four department-level queries from here on leave sfin.id_sourcefinance out
                // of select and group by, so their sums cover all sources of a department
                // together.
                StringBuilder sqlTextForGetTotalSums = createSqlTextForGetTotalSums(fdm);
                FbDataAdapter adapterTotal = new FbDataAdapter(sqlTextForGetTotalSums.ToString(), SqlConnection);

                StringBuilder sqlTextForGetTotalNuch = createSqlTextForGetTotalNuch(fdm);
                FbDataAdapter adapterTotalNuch = new FbDataAdapter(sqlTextForGetTotalNuch.ToString(), SqlConnection);

                StringBuilder sqlTextForGetTotalUdr = createSqlTextForGetTotalUdr(fdm);
                FbDataAdapter adapterTotalUdr = new FbDataAdapter(sqlTextForGetTotalUdr.ToString(), SqlConnection);

                StringBuilder sqlTextForGetTotalNuchFond = createSqlTextForGetTotalNuchFond(fdm);
                FbDataAdapter adapterTotalNuchFond = new FbDataAdapter(sqlTextForGetTotalNuchFond.ToString(), SqlConnection);

                // HOP lists the distinct department, source and operation triples, the middle
                // level between SFIN and HASSFIN.
                StringBuilder sqlTextForGetHosOperations = createSqlTextForGetHosOperations(fdm);
                FbDataAdapter addapterForHozOperations = new FbDataAdapter(sqlTextForGetHosOperations.ToString(), SqlConnection);

                StringBuilder sqlTextForGetDepartmantsList = createSqlTextForGetDepartmantsList(fdm);
                FbDataAdapter adapterForDepartmants = new FbDataAdapter(sqlTextForGetDepartmantsList.ToString(), SqlConnection);
                #endregion
                try
                {
                    // Opening the connection explicitly keeps it open across all Fill calls; a
                    // closed connection would be opened and closed again by each
                    // DbDataAdapter.Fill.
                    SqlConnection.Open();                 
                    #region fill in DataSet
                    // Each Fill creates its named table on first use. The relation code below
                    // needs SFIN, HASSFIN, HOP and DEPARTMANTS to exist, so all Fill calls must
                    // come before it.
                    adapterSFin.Fill(DataSet, "SFIN");
                    adapterForJournalInfo.Fill(DataSet, "HASSFIN");

                    adapterTotalNuchForSFin.Fill(DataSet, "NUCHSNU");

                    adapterTotalUdrForSFin.Fill(DataSet, "UDRSNU");

                    adapterTotalNuchFondSFond.Fill(DataSet, "FONDSNU");

                    adapterTotal.Fill(DataSet, "TOTALSNU");

                    adapterTotalNuch.Fill(DataSet, "TOTALNUCHSNU");

                    adapterTotalUdr.Fill(DataSet, "TOTALUDRSNU");

                    adapterTotalNuchFond.Fill(DataSet, "TOTALNUCHFOND");

                    addapterForHozOperations.Fill(DataSet, "HOP");
                    //Выбираем подразделения
                    adapterForDepartmants.Fill(DataSet, "DEPARTMANTS");
                    #endregion
                    #region Задаем DataRelation
                    //создать связь между таблицами
                    DataRelation relationDepartmantsAndSFin = new DataRelation("SFIN",
                         DataSet.Tables["DEPARTMANTS"].Columns["ID_DEPARTMANTS"],
                         DataSet.Tables["SFIN"].Columns["ID_DEPARTMANTS"],
                         false);                   

                    // DataRelationCollection.Add throws when the name is already taken. The name
                    // check lets initDataSet run again on a DataSet that already holds these
                    // relations. The relation is named after its child table, as are the other
                    // two.
                    if (!DataSet.Relations.Contains("SFIN")) DataSet.Relations.Add(relationDepartmantsAndSFin);

                    // Parent key for the SFIN to HOP link: department and source together, since
                    // the same source id appears once for each department that uses it.
                    DataColumn[] mainKeys= new DataColumn[2];
                    mainKeys[0] = DataSet.Tables["SFIN"].Columns["ID_DEPARTMANTS"];
                    mainKeys[1] = DataSet.Tables["SFIN"].Columns["id_sourcefinance"];
                    

                    // Child columns must follow the parent column order exactly: department first,
                    // then source.
                    DataColumn[] childKeys = new DataColumn[2];
                    childKeys[0] = DataSet.Tables["HOP"].Columns["ID_DEPARTMANTS"];
                    childKeys[1] = DataSet.Tables["HOP"].Columns["id_sourcefinance"];
                    
                    // With createConstraints set to false, no unique constraint is put on the
                    // parent columns and no foreign key on the child. Duplicate parent keys, or
                    // HOP rows with no SFIN match such as rows with a null department, do not
                    // throw.
                    DataRelation relationSFinAndHop = new DataRelation("HOP",
                       mainKeys, 
                       childKeys,
                       false);

                    if (!DataSet.Relations.Contains("HOP")) DataSet.Relations.Add(relationSFinAndHop);

                    // The arrays are reused for the third link, which adds the operation id as a
                    // middle key column. Parent and child lists again share the order: department,
                    // operation, source.
                    mainKeys = new DataColumn[3];
                    mainKeys[0] = DataSet.Tables["HOP"].Columns["ID_DEPARTMANTS"];
                    mainKeys[1] = DataSet.Tables["HOP"].Columns["id_hosoperations"];
                    mainKeys[2] = DataSet.Tables["HOP"].Columns["id_sourcefinance"];
;

                    childKeys = new DataColumn[3];
                    childKeys[0] = DataSet.Tables["HASSFIN"].Columns["ID_DEPARTMANTS"];
                    childKeys[1] = DataSet.Tables["HASSFIN"].Columns["id_hosoperations"];
                    childKeys[2] = DataSet.Tables["HASSFIN"].Columns["id_sourcefinance"];
                    

                    // Links each HOP triple to its aggregated journal rows in HASSFIN. With the
                    // short-name flag off, several HASSFIN rows (one per snu) can hang under one
                    // triple.
                    DataRelation relationHozoperationsAndMainTable = new DataRelation("HASSFIN",
                       mainKeys, 
                       childKeys,
                       false);

                    if (!DataSet.Relations.Contains("HASSFIN")) DataSet.Relations.Add(relationHozoperationsAndMainTable);
                    #endregion
                    //Формирование таблицы с шапкой
                    createStructureTableForHeaderInfo(DataSet);
                    // Must run after createStructureTableForHeaderInfo, because it reads
                    // Tables["DATEINFO"]; with the order swapped that lookup would return null and
                    // the row add would throw.
                    addDateInformation(DataSet, fdm);

                    // PROPS is read whole and takes part in no relation; it is filled last over
                    // the same open connection.
                    FbDataAdapter adapterProps = new FbDataAdapter("select * from PROPS", SqlConnection);
                    adapterProps.Fill(DataSet, "PROPS");
                }
                //Т.к. базу создаем после того, как пользователь ознакомился с условиями и подтвердил отчет -> нет проверки на существование журнала в базе
                //Отсюда ошибка в случае отсутствия таблицы
                /*1)без этого условия получался бы неперехваченный firebird -exception если в запросы пользоватаеля был бы вписан некорректный код
                 * 2)Журнал перебирается при помощи входного параметра filterModel*/
                catch (Exception Exc)
                {
                    // Shows the full exception text, then tst throws a new generic Exception. The
                    // caller therefore sees a failure after the message box, while the finally
                    // block still disposes the connection.
                    MessageBox.Show(Exc.ToString(), "error в доступе к базе данных");
                    tst();
                }
                finally
                {
                    // Runs on success and failure alike, so the connection obtained from
                    // managerConnection is released even when a Fill throws.
                    SqlConnection.Dispose();
                }               
             }
         }
        }

        /// <summary>
        /// Lists each department that has journal rows once; its sources come from SFIN through the
        /// relation by department id. It is ordered by department code, which is the order the
        /// report groups by department.
        /// </summary>
        private StringBuilder createSqlTextForGetDepartmantsList(FilterModel filterModel)
        { 
           // Only rows with a non-null id_snu are counted, the same filter used by SFIN and HOP,
           // so every department listed has at least one journal row with an snu id.
           StringBuilder result = new StringBuilder();
           result.Append("select distinct dep.id_departmants,dep.codedep,dep.namedep ");
           result.Append("from ");
           // The journal source gets the alias jczp, which all joins and filters below rely on.
           createMainTableName(ref filterModel, ref result, "jczp");
                      // Left joins keep journal rows whose employee or department is missing; such
                      // rows produce a department with null id and code.
                      result.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
           result.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
           result.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
           result.Append("where jczp.id_snu is not null ");
           // Department filters are appended after the where clause has started, since each one
           // begins with " and (".
           addConstrainToWhereExpression(ref filterModel, ref result);
           // The department id is a second sort key, which gives a fixed order when two
           // departments share a codedep.
           result.Append(" order by dep.codedep,dep.id_departmants ");
           return result;
        }

        /// <summary>
        /// добавление даты формирования схемы в таблицу с информацией по шапке отчета
        /// </summary>
        /// <param name="DataSet">DataSet из которого формируем отчет</param>
        /// <param name="filterModel">фильтр</param>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            // The CALCDATE text is stored unchanged in DATEREP as the single row of the header
            // table.
            string dateReport = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            DataRow newRow = DataSet.Tables["DATEINFO"].NewRow();
            newRow["DATEREP"] = dateReport;
            DataSet.Tables["DATEINFO"].Rows.Add(newRow);
            // AcceptChanges marks the new header row as Unchanged, so the table carries no pending
            // additions.
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        //Инициализация таблицы смешанным у шапкой для отчета
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            // Header table with the single column DATEREP; the report reads the report date from
            // here.
            string nameTable = "DATEINFO";
            List<ColumnBaseInfo> listColumns = new List<ColumnBaseInfo>();
            // int.Parse("0") simply yields 0 for this constructor argument.
            ColumnBaseInfo newColumn = new ColumnBaseInfo("DATEREP", "DATE", int.Parse("0"), false);
            listColumns.Add(newColumn);          
            // The structure manager creates DATEINFO in ds from the column list;
            // addDateInformation depends on this table existing.
            DataSetStructManager.createStructureForTableInDataSet(ref ds, nameTable, listColumns, true);
        }

        /// <summary>
        /// вставка основной таблицы в секцию FROM в зависимости от запроса(modelScheme)
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <param name="sqlText">строка sql-запроса</param>
        /// <param name="mainTableSecondName">псевдоним основной таблицы</param>
        private static void createMainTableName(ref FilterModel filterModel, ref StringBuilder sqlText, string mainTableSecondName)
        {
            // Chooses between two FROM sources by flag: getjournalnak when ISPREDPERIODCALC
            // contains "YES", otherwise the journalcalczp table. Both are aliased with
            // mainTableSecondName.
            string isCreatePredPeriodCalculation = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            string calcDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            if ((!string.IsNullOrEmpty(isCreatePredPeriodCalculation)) && (isCreatePredPeriodCalculation.Contains("YES")))
            {
                DateTime calcDateTemp;
                // The TryParse result is ignored. Unparsable or missing text leaves
                // DateTime.MinValue, which makes the argument "01.1.1".
                DateTime.TryParse(calcDate, out calcDateTemp);
                // Moves the date to the first day of its month without zero padding. A CALCDATE in
                // month 3 of year Y gives "01.3.Y", because Month.ToString() gives "3".
                calcDate = "01." + calcDateTemp.Month.ToString() + "." + calcDateTemp.Year.ToString();
                // The procedure call is written straight into FROM, with the date as a quoted
                // literal argument.
                sqlText.Append("getjournalnak('" + calcDate + "') " + mainTableSecondName + " ");
            }
            else
            {
                // Default source when the flag is absent, empty or lacks "YES".
                sqlText.Append("journalcalczp  " + mainTableSecondName + " ");
            }
        }

        /// <summary>
        /// добавляем ограничение по СНУ, если не выставлен ограничитель только по неначислявшимся
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <param name="sqlText">строка sql-запроса</param>
        private static void addSnuConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            // Adds a filter only when three conditions all hold: the getjournalnak source is in
            // use (ISPREDPERIODCALC with "YES"), CALCDATE is non-empty, and ISONLYNOTPAYD contains
            // "YES". In every other case the query is left as it was.
            string isCreatePredPeriodCalculation = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            string calcDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            if (((!string.IsNullOrEmpty(isCreatePredPeriodCalculation)) && (isCreatePredPeriodCalculation.Contains("YES"))) && (!string.IsNullOrEmpty(calcDate)))
            {
                //отчет строиться по датам, устанавливаем возможность не группировать начисления по СНУ
                string isOnlyNotPaydSnu = FilterModel.getConstrainFromFilterModel("ISONLYNOTPAYD", filterModel);
                if (!string.IsNullOrEmpty(isOnlyNotPaydSnu))
                {
                    // Both callers place this after their "codesnu < 2000" condition, so the extra
                    // " and (...)" narrows the deduction rows only.
                    if (isOnlyNotPaydSnu.Contains("YES"))//по журналу начислений исключаем строки с СНУ = 2002(ФСС б/л) и 2003(ФСС несчастный случай) 
                    {
                        sqlText.Append(" and (");
                        // Drops every codesnu whose snu row belongs to a typegroupsnu with
                        // ntypegroupsnu 111 or 112. This is done through nested subqueries rather
                        // than joins, so the main row count is unaffected.
                        sqlText.Append(" jczp.codesnu not in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) ");
                        sqlText.Append(" )");
                    }
                }
            }
        }

        /// <summary>
        /// Возвращает sql-запрос текста, содержащего запрос для получения общих начислений по СФин
        /// Запрос модифицирован исходя из условий фильтрации и необходимых группировок
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <returns>sqlText sql-запроса</returns>
        private StringBuilder createSqlTextForGetTotalNuchSFin(FilterModel filterModel)
        {
            // Source-level total for codesnu above 2000. The select, group by and order by change
            // together with USESHOTHOZOPNAME, so the three clauses stay consistent.
            StringBuilder result = new StringBuilder();

            string isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);
            // Short-name mode leaves jczp.id_snu out of the select. Without it, group by could not
            // drop it and rows would not merge across snu codes.
            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            { result.Append("select distinct dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv, "); }
            else
            { result.Append("select distinct dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, "); }
            // Adds NAMEOP with its trailing comma; the next Append continues the column list with
            // hop.ID_HOSOPERATIONS.
            result.Append(getHozoperationName(filterModel));
            result.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum( jczp.s) as Nachsum ");
            result.Append("from ");
            createMainTableName(ref filterModel, ref result, "jczp");
            result.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            // The snu join with alias s is needed both for s.namesnu in NAMEOP and for s.id_kekv
            // when KEKV is taken from snu.
            result.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            result.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            result.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            result.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            // The KEKV join uses alias s, so it must come after the snu join above.
            result.Append(getJoinKekvString(filterModel));
            // Rows with codesnu of exactly 2000 meet neither this condition nor the "< 2000" one
            // used for deductions, so they are counted in neither of the two.
            result.Append(" where jczp.codesnu > 2000 ");//выделяем начисления
            addConstrainToWhereExpression(ref filterModel, ref result);
            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            {
                // Short mode: one row per department, source, KEKV and operation, with Nachsum
                // added up over all snu codes of that operation.
                result.Append(" group by dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by dep.id_departmants,dep.codedep,sfin.id_sourcefinance,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            else
            {
                // Full mode adds jczp.id_snu, jczp.codesnu and s.namesnu to group by, because
                // NAMEOP uses s.namesnu and order by uses codesnu. Firebird rejects non-aggregated
                // columns that are missing from group by.
                result.Append(" group by dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                // Full mode sorts by snu code first, so rows for different departments and sources
                // are mixed in this order.
                result.Append(" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            return result;
        }

        /// <summary>
        /// Возвращает часть sql-запроса, отвечающую за присоединение таблицы КВК в зависимости от выбранного способа группировки КВК
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <returns>строка с sql-запросом</returns>
        private static string getJoinKekvString(FilterModel filterModel)
        {
            // Chooses where KEKV comes from: the snu row (s.id_kekv) when USEKEKVSNU contains
            // "YES", otherwise the journal row itself (jczp.id_kekv). The same operation can
            // therefore land under different KEKV codes depending on the flag.
            string isUseKekvSnu = FilterModel.getConstrainFromFilterModel("USEKEKVSNU", filterModel);
            if ((!string.IsNullOrEmpty(isUseKekvSnu)) && (isUseKekvSnu.Contains("YES")))
            {
                //используем КВК из СНУ
                return " left join kekv kvk on kvk.id_kekv=s.id_kekv ";
            }
            else
            {
                //используем КВК из начислений
                return " left join kekv kvk on kvk.id_kekv=jczp.id_kekv ";
            }
        }

        /// <summary>
        /// Возвращает часть sql-запроса в зависимости от того, какой идентификатор хозяйственной операции нужно выбирать: сокращенной операции
        /// или сокращенной + название сну
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <returns>часть строки sql-запроса</returns>
        private static string getHozoperationName(FilterModel filterModel)
        {
            // Returns the NAMEOP expression. Coalesce turns a missing operation or snu name into
            // an empty string, since concatenating NULL with || gives NULL in SQL.
            string isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);
            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            { return " (coalesce(hop.namehosoperations,'')) as NAMEOP, "; }
            else
            { return " (coalesce(hop.namehosoperations,'')||' '||coalesce(s.namesnu,'')) as NAMEOP, "; }
        }

        /// <summary>
        /// Возвращает sql-запрос текста, содержащего запрос для получения общих удержаний
        /// Запрос модифицирован исходя из условий фильтрации и необходимых группировок
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <returns>sqlText sql-запроса</returns>
        private StringBuilder createSqlTextForGetTotalUdrSFin(FilterModel filterModel)
        {
            // Same shape as the accrual query, but limited to codesnu below 2000 and optionally
            // narrowed by addSnuConstrain; filled as UDRSNU.
            StringBuilder result = new StringBuilder();

            string isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);
            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            { result.Append("select distinct dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv, "); }
            else
            { result.Append("select distinct dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, "); }
            result.Append(getHozoperationName(filterModel));
            result.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum( jczp.s) as Nachsum ");
            result.Append("from ");
            createMainTableName(ref filterModel, ref result, "jczp");
            result.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            result.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            result.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            result.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            result.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            result.Append(getJoinKekvString(filterModel));
            result.Append(" where jczp.codesnu < 2000 ");//выделяем удержания
            // Must come after the where clause starts and before the department filters and group
            // by, because it only appends an " and (...)" condition.
            addSnuConstrain(filterModel, result);
            addConstrainToWhereExpression(ref filterModel, ref result);
            // Reading the flag again yields the same value as before; the select and group by
            // branches both depend on it.
            isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);

            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            {
                result.Append(" group by dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                // In short mode the order starts with department and source, which matches the
                // nesting of the report.
                result.Append(" order by dep.id_departmants,dep.codedep,sfin.id_sourcefinance,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            else
            {
                result.Append(" group by dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            return result;
        }

        /// <summary>
        /// Возвращает sql-запрос текста, содержащего запрос для получения общих начислений по фонду
        /// Запрос модифицирован исходя из условий фильтрации и необходимых группировок
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <returns>sqlText sql-запроса</returns>
        private StringBuilder createSqlTextForGetTotalNuchFondSFond(FilterModel filterModel)
        {
            // Sums only rows whose id_snu is -1; filled as FONDSNU.
            StringBuilder result = new StringBuilder();

            string isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);
            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            { result.Append("select distinct dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv, "); }
            else
            { result.Append("select distinct dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, "); }
            result.Append(getHozoperationName(filterModel));
            result.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum( jczp.s) as Nachsum ");
            result.Append("from ");
            createMainTableName(ref filterModel, ref result, "jczp");
            result.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            // The snu join is kept for the shared NAMEOP and KEKV expressions. If no snu row
            // matches id -1, s.namesnu is null and NAMEOP falls back to the operation name plus a
            // space.
            result.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            result.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            result.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            result.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            result.Append(getJoinKekvString(filterModel));
            // A fixed id_snu value of -1 picks these rows. They are not split by codesnu ranges,
            // so they can overlap the codesnu-based totals if their codesnu is above or below
            // 2000.
            result.Append(" where jczp.id_snu = -1 ");//выделяем начисления не связанные со снуиить
            addConstrainToWhereExpression(ref filterModel, ref result);
            isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);

            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            {
                result.Append(" group by dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by dep.id_departmants,dep.codedep,sfin.id_sourcefinance,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            else
            {
                result.Append(" group by dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            return result;
        }

        /// <summary>
        /// Возвращает sql-запрос текста, содержащего запрос для получения общих начислений 
        /// Запрос модифицирован исходя из условий фильтрации и необходимых группировок
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <returns>sqlText sql-запроса</returns>
        private StringBuilder createSqlTextForGetTotalNuch(FilterModel filterModel)
        {
            // Department-level accrual total: the same filter as NUCHSNU but without the source
            // column, so one sum covers all sources of a department; filled as TOTALNUCHSNU.
            StringBuilder result = new StringBuilder();

            string isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);
            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            { result.Append("select distinct dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv, "); }
            else
            { result.Append("select distinct dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv,jczp.id_snu, "); }
            result.Append(getHozoperationName(filterModel));
            result.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum( jczp.s) as Nachsum ");
            result.Append("from ");
            createMainTableName(ref filterModel, ref result, "jczp");
            result.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            result.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            result.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            // The source join stays even though no sfin column is selected. As a left join it does
            // not change which rows are counted.
            result.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            result.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            result.Append(getJoinKekvString(filterModel));
            result.Append(" where jczp.codesnu > 2000 ");//выделяем начисления
            addConstrainToWhereExpression(ref filterModel, ref result);
            isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);

            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            {
                // The group by lacks sfin.id_sourcefinance, so rows for the same department, KEKV
                // and operation merge across sources.
                result.Append(" group by dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by dep.id_departmants,dep.codedep,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            else
            {
                result.Append(" group by dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            return result;
        }

        /// <summary>
        /// Возвращает sql-запрос текста, содержащего запрос для получения общих удержаний
        /// Запрос модифицирован исходя из условий фильтрации и необходимых группировок
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <returns>sqlText sql-запроса</returns>
        private StringBuilder createSqlTextForGetTotalUdr(FilterModel filterModel)
        {
            // Department-level deduction total over codesnu below 2000, with the same optional
            // addSnuConstrain narrowing as UDRSNU; filled as TOTALUDRSNU.
            StringBuilder result = new StringBuilder();

            string isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);
            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            { result.Append("select distinct dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv, "); }
            else
            { result.Append("select distinct dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv,jczp.id_snu, "); }
            result.Append(getHozoperationName(filterModel));
            result.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum( jczp.s) as Nachsum ");
            result.Append("from ");
            createMainTableName(ref filterModel, ref result, "jczp");
            result.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            result.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            result.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            result.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            result.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            result.Append(getJoinKekvString(filterModel));
            result.Append(" where jczp.codesnu < 2000 ");//выделяем удержания
            // Placed before the department filters, as in createSqlTextForGetTotalUdrSFin, so both
            // deduction totals apply the same row selection.
            addSnuConstrain(filterModel, result);
            addConstrainToWhereExpression(ref filterModel, ref result);
            isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);

            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            {
                result.Append(" group by dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by dep.id_departmants,dep.codedep,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            else
            {
                result.Append(" group by dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            return result;
        }

        /// <summary>
        /// Возвращает sql-запрос текста, содержащего запрос для получения общих начислений по фонду
        /// Запрос модифицирован исходя из условий фильтрации и необходимых группировок
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <returns>sqlText sql-запроса</returns>
        private StringBuilder createSqlTextForGetTotalNuchFond(FilterModel filterModel)
        {
            // Department-level total for id_snu = -1 rows across all sources; filled as
            // TOTALNUCHFOND.
            StringBuilder result = new StringBuilder();

            string isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);
            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            { result.Append("select distinct dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv, "); }
            else
            { result.Append("select distinct dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv,jczp.id_snu, "); }
            result.Append(getHozoperationName(filterModel));
            result.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum( jczp.s) as Nachsum ");
            result.Append("from ");
            createMainTableName(ref filterModel, ref result, "jczp");
            result.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            result.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            result.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            result.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            result.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            result.Append(getJoinKekvString(filterModel));
            result.Append(" where jczp.id_snu = -1 ");//выделяем начисления не связанные со снуиить
            addConstrainToWhereExpression(ref filterModel, ref result);
            isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);

            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            {
                result.Append(" group by dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by dep.id_departmants,dep.codedep,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            else
            {
                result.Append(" group by dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            return result;
        }

        /// <summary>
        /// Возвращает sql-запрос текста, содержащего запрос для получения итога
        /// Запрос модифицирован исходя из условий фильтрации и необходимых группировок
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <returns>sqlText sql-запроса</returns>
        private StringBuilder createSqlTextForGetTotalSums(FilterModel filterModel)
        {
            // Grand total per department over every row with an snu id, accruals and deductions
            // together. Nachsum is a plain sum of jczp.s, so deduction amounts are added with
            // their stored sign.
            StringBuilder result = new StringBuilder();

            string isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);
            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            { result.Append("select distinct dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv, "); }
            else
            { result.Append("select distinct dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv,jczp.id_snu, "); }
            result.Append(getHozoperationName(filterModel));
            result.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum(jczp.s) as Nachsum ");
            result.Append("from ");
            createMainTableName(ref filterModel, ref result, "jczp");
            result.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            result.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            result.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            result.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            result.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            result.Append(getJoinKekvString(filterModel));
            // Includes the id_snu = -1 rows and any codesnu of 2000, which the range-limited
            // queries leave out.
            result.Append(" where jczp.id_snu is not null ");//общие начисления и удержания
            addConstrainToWhereExpression(ref filterModel, ref result);
            isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);

            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            {
                result.Append(" group by dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by dep.id_departmants,dep.codedep,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            else
            {
                result.Append(" group by dep.id_departmants,dep.codedep,kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            return result;
        }

        /// <summary>
        /// Проверка на то, является ли данный отчет первым создаваемым в группе объединенных отчетов
        /// </summary>
        /// <param name="isCreateAction">Строка с группой создаваемых отчетов</param>
        /// <returns>true - отчет первый в группе false- последующий</returns>
        private static bool checkCreateActionStatus(string isCreateAction)
        {
            // The starting true is always overwritten. The result is true only for non-empty text
            // without "YES": null gives false, "NO" gives true, and "YES" gives false.
            bool res = true;
            res = (!string.IsNullOrEmpty(isCreateAction)) && (!isCreateAction.Contains("YES"));
            return res;
        }

        /// <summary>
        /// Called only from the catch block of initDataSet; it always throws, so an error reported
        /// in the message box still ends initDataSet with an exception.
        /// </summary>
        void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Создание sql запроса для получения источников финансирования
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <returns>sqlText sql-запроса</returns>
        public static StringBuilder createSqlTextForGetSFin(FilterModel filterModel)
        {
            // Public and static, so it depends on the filter alone and not on instance state. It
            // selects no amounts, only the distinct department and source pairs that parent the
            // HOP rows.
            StringBuilder result = new StringBuilder();
            result.Append("select distinct dep.id_departmants,dep.codedep,");
            result.Append(" sfin.id_sourcefinance, sfin.codesource,sfin.namesource ");
            result.Append("from ");
            createMainTableName(ref filterModel, ref result, "jczp");
            result.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            result.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            result.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            // Uses the same id_snu filter as HOP and HASSFIN, so every child row's department and
            // source pair has a matching SFIN row, unless a filter differs.
            result.Append("where jczp.id_snu is not null ");
            addConstrainToWhereExpression(ref filterModel, ref result);
            // Sources are sorted by code and then name within each department, which is the order
            // they appear under a department.
            result.Append(" order by dep.id_departmants,dep.codedep,sfin.codesource,sfin.namesource ");
            return result;
        }

        /// <summary>
        ///  Генерация запроса под получение общей информации по журналу(и начислениям и удержаниям)
        /// Запрос модифицирован исходя из условий фильтрации и необходимых группировок
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <returns>sqlText sql-запроса</returns>
        public static StringBuilder createSqlTextForJournalCalcInfo(FilterModel filterModel, bool hasSFin)
        {
            // Builds the HASSFIN rows, with the same row filter and grouping as the grand total
            // but with source kept. initDataSet passes true for hasSFin; the text built here does
            // not depend on that argument.
            StringBuilder result = new StringBuilder();
            string isUseShotHozopName = FilterModel.getConstrainFromFilterModel("USESHOTHOZOPNAME", filterModel);
            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            { result.Append("select distinct dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv, "); }
            else
            { result.Append("select distinct dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, "); }
            result.Append(getHozoperationName(filterModel));
            result.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum(jczp.s) as Nachsum ");
            result.Append("from ");
            createMainTableName(ref filterModel, ref result, "jczp");
            result.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            result.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            result.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            result.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            result.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.id_hozoper ");
            result.Append(getJoinKekvString(filterModel));
            // All rows with an snu id are kept, so HASSFIN holds both the codesnu-above-2000 and
            // below-2000 rows under each operation.
            result.Append(" where jczp.id_snu is not null ");//общие начисления и удержания
            addConstrainToWhereExpression(ref filterModel, ref result);

            if ((!string.IsNullOrEmpty(isUseShotHozopName)) && (isUseShotHozopName.Contains("YES")))//используем сокращенное название операции и не уточняем по СНУ
            {
                result.Append(" group by dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by dep.id_departmants,dep.codedep,sfin.id_sourcefinance,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            else
            {
                // In full mode each HOP triple can have several children here, one per snu code,
                // each with its own NAMEOP.
                result.Append(" group by dep.id_departmants,dep.codedep,sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, jczp.codesnu, s.namesnu,hop.namehosoperations,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
                result.Append(" order by jczp.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            }
            return result;
        }

        /// <summary>
        /// Генерация sql-запроса под получение хоз. операций
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <returns>sqlText sql-запроса</returns>
        private StringBuilder createSqlTextForGetHosOperations(FilterModel filterModel)
        {
            // Returns only the key triple (department, source, operation) with no sums. These keys
            // serve as the parent columns of the HOP to HASSFIN relation and the child columns of
            // SFIN to HOP.
            StringBuilder result = new StringBuilder();

            result.Append("select distinct dep.id_departmants,dep.codedep,sfin.id_sourcefinance, ");
            result.Append(" hop.ID_HOSOPERATIONS ");
            result.Append("from ");
            createMainTableName(ref filterModel, ref result, "jczp");
            result.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            // The snu join is not needed by the select, but getJoinKekvString may refer to alias
            // s, so it has to stay ahead of that join.
            result.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            result.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            result.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            result.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.ID_HOZOPER ");
            result.Append(getJoinKekvString(filterModel));
            result.Append(" where jczp.id_snu is not null ");
            addConstrainToWhereExpression(ref filterModel, ref result);
            // Sorts by balance account columns (bsd, bsdsub, bsk, bsksub) within each department,
            // so the operations of a department follow account order rather than id order.
            result.Append(" order by dep.id_departmants,dep.codedep,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");

            return result;
        }

        /// <summary>
        /// Добавление ограничения по условию(и) по where предложению, т.е. генерация последней части запроса
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <param name="sqlText">строка sql-запроса</param>
        private static void addConstrainToWhereExpression(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // Both filters append " and (...)", so callers must already have written a where
            // clause; each of the eleven generators writes one before calling this. The id filter
            // comes first, then the code list.
            addAndDepartmantIdConstrain(ref filterModel, ref sqlText);
            addAndDepartmantCodeListConstrain(ref filterModel, ref sqlText);
        }

        /// <summary>
        /// Добавление ограничения на выборку подразделений
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <param name="sqlText">строка sql-запроса</param>
        private static void addAndDepartmantCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // The code list applies only when ISDEPARTMANTSLIST contains "YES" and CODEDEPLIST is
            // non-empty.
            string isDepList = FilterModel.getConstrainFromFilterModel("ISDEPARTMANTSLIST", filterModel);
            string depListInfo = FilterModel.getConstrainFromFilterModel("CODEDEPLIST", filterModel);
            if ((!string.IsNullOrEmpty(isDepList)) && (!string.IsNullOrEmpty(depListInfo)))
            {
                // RemoveEmptyEntries drops empty pieces but keeps whitespace-only ones. "01,
                // 02,,03" gives "01", " 02" and "03", while a piece of just a space later becomes
                // ''.
                string[] depListCodeInfoArray = depListInfo.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if ((isDepList.Contains("YES")) && (depListCodeInfoArray.Length > 0))
                {
                    sqlText.Append(" and (");
                    // The first code starts the list without a comma, and each later code is
                    // preceded by one. Three codes give '01','02','03'.
                    StringBuilder depList = new StringBuilder(quoteSqlLiteral(depListCodeInfoArray[0]));
                    for (int i = 1; i < depListCodeInfoArray.Length; i++)
                    {
                        depList.Append(",");
                        depList.Append(quoteSqlLiteral(depListCodeInfoArray[i]));
                    }
                    // Rows whose department is null fail the IN test, so the left-joined rows
                    // without a department drop out once this filter applies.
                    sqlText.Append(" dep.codedep in (" + depList.ToString() + ")");
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Добавление ограничения на выборку только одного подразделения, если пользователь не вип
        /// </summary>
        /// <param name="filterModel">фильтр</param>
        /// <param name="sqlText">строка sql-запроса</param>
        private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // Restricts to one department when ISONEDEPARTMANT contains "YES" and ID_DEPARTMANTS
            // is non-empty; otherwise no condition is added.
            string isOneDephant = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string dephantId = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            if ((!string.IsNullOrEmpty(isOneDephant)) && (!string.IsNullOrEmpty(dephantId)))
            {
                if (isOneDephant.Contains("YES"))
                {
                    sqlText.Append(" and (");
                    // The id is sent as a quoted string literal, so Firebird compares
                    // dep.id_departmants with that text; for example, 7 becomes '7'.
                    sqlText.Append(" dep.id_departmants = " + quoteSqlLiteral(dephantId));
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Оформление значения как строкового литерала sql
        /// </summary>
        /// <param name="value">значение</param>
        /// <returns>литерал для sql-запроса</returns>
        private static string quoteSqlLiteral(string value)
        {
            // Trims the value and doubles each single quote, so O'K becomes 'O''K'. A null value
            // would throw here; both callers pass only non-empty values.
            return "'" + value.Trim().Replace("'", "''") + "'";
        }
    }
}
