/*
 * Builds the data set for a payments report over a period: a list of dates (DATES), detail rows
 * per date (REPTABLE1), period totals (RESULTS) and a one-row header table (DATEINFO). A filter
 * flag chooses whether rows come from posted cash documents or from the employees' one-off
 * records, and that choice picks a matching trio of date, detail and total query builders. Each
 * builder puts the period bounds into its WHERE clause, then appends the shared code-list
 * conditions before GROUP BY and ORDER BY. initDataSet runs the queries over one connection, links
 * DATES to REPTABLE1 by pldate, then builds and fills the header table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Components;
using System.Windows.Forms;
using Talnovio.ManagerAutorisation;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using DateTextBox;
using System.Collections;

namespace Talnovio.WC.Reports.PaydSums
{

    /// <summary>
    /// Report over one main table; the filter model (fdm), the connection manager and the DataSet
    /// being filled all come from the base class.
    /// </summary>
    public class ReportSPaydSumsEx : DefaultSimpleReportForOneTable
    {
        /// <summary>
        /// Hands every argument unchanged to the base constructor; the report keeps no state of its
        /// own beyond what the base holds.
        /// </summary>
        public ReportSPaydSumsEx(ManagerConnectionSystem manConnection, FilterModel fdm, string repName,
            ReportManager reportManager, string nameDataSource,
            object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {

        }

        #region Инициализации


        /// <summary>
        /// Fills the inherited DataSet. It does nothing when fdm is null or when the
        /// create-operation check fails. Otherwise the order matters: DATES and REPTABLE1 must both
        /// exist before the PAYS relation is made, and DATEINFO must be created before
        /// addDateInformation writes its row.
        /// </summary>
        protected override void initDataSet()
        {
            if (fdm != null)
            {
                //построим запрос

                string isCreateAction = FilterModel.getConstrainFromFilterModel("ISCREATEOPERATION", fdm);

                // Passes only for a non-empty value without "YES", so a missing ISCREATEOPERATION
                // value skips the whole fill.
                if (checkCreateActionStatus(isCreateAction))
                {
                    //забрали подключения                    
                    ArrayList tryedConnectionsType = new ArrayList();

                    StringBuilder sqlTextForDatesList;
                    StringBuilder sqlTextForGetReptable1;

                    // ISCASHDOC holding "YES" selects the cash-document queries; an empty or other
                    // value selects the one-off record queries. The same test is repeated for the
                    // totals query and in addDateInformation, so all parts of the report come from
                    // one source.
                    string isCashDoc = FilterModel.getConstrainFromFilterModel("ISCASHDOC", fdm);
                    if (checkCashDocStatus(isCashDoc))
                    {
                        sqlTextForDatesList = createSqlTextForDatesListFromCashDoc(fdm, true);
                        sqlTextForGetReptable1 = createSqlTextForGetReptable1FromCashDoc(fdm);
                    }
                    else
                    {
                        sqlTextForDatesList = createSqlTextForDatesListFromOnceCh(fdm, true);
                        sqlTextForGetReptable1 = createSqlTextForGetReptable1FromOnceCh(fdm);
                    }

                    // One connection serves every adapter below; it is opened once inside the try
                    // and disposed in the finally whether filling succeeds or not.
                    FbConnection fbconnection = managerConnection.getNewConnection(ref tryedConnectionsType);
                    // The adapters only hold the query text at this point; nothing runs until Fill
                    // is called on the opened connection.
                    FbDataAdapter fbDataAdapterDatesForSimpleReport = new FbDataAdapter(sqlTextForDatesList.ToString(), fbconnection);
                    FbDataAdapter fbDataAdapterForSimpleReport = new FbDataAdapter(sqlTextForGetReptable1.ToString(), fbconnection);

                    StringBuilder sqlTextForGetCaptions = new StringBuilder() ;
                    FbDataAdapter fbDataAdapterForSimpleReportCaptionsInfo = new FbDataAdapter(sqlTextForGetCaptions.ToString(), fbconnection);
                    
                    // The totals come from the same source as the detail rows above them.
                    StringBuilder sqlTextForResults = checkCashDocStatus(isCashDoc)
                        ? createSqlTextForGetCommonResumFromCashDoc(fdm)
                        : createSqlTextForGetCommonResumFromOnceCh(fdm);
                    FbDataAdapter fbDataAdapterForResults = new FbDataAdapter(sqlTextForResults.ToString(), fbconnection);
                    // Only the one-off totals text refers to @BEGPERIOD and @ENDPERIOD; the raw
                    // filter strings are bound here rather than quoted into the text, so the
                    // database converts them to dates.
                    fbDataAdapterForResults.SelectCommand.Parameters.AddWithValue("@BEGPERIOD", FilterModel.getConstrainFromFilterModel("BEGPERIOD", fdm));
                    fbDataAdapterForResults.SelectCommand.Parameters.AddWithValue("@ENDPERIOD", FilterModel.getConstrainFromFilterModel("ENDPERIOD", fdm));

                    try
                    {
                        //соединились
                        fbconnection.Open();

                        //заполнили датасет точками
                        fbDataAdapterDatesForSimpleReport.Fill(DataSet, "DATES");

                        // Detail rows go into their own table after DATES, so both tables exist
                        // when the relation is built next.
                        fbDataAdapterForSimpleReport.Fill(DataSet, "REPTABLE1");

                        //прописываем связь между датой таблицей DATES= точения и REPTABLE1=Основная таблица данных
                        DataRelation masterRelation = new DataRelation("PAYS", DataSet.Tables["DATES"].Columns["pldate"], DataSet.Tables["REPTABLE1"].Columns["pldate"], false);

                        // A relation name may appear only once in a DataSet, so a second fill of
                        // the same set reuses the PAYS relation already there instead of adding a
                        // duplicate. The relation is built with createConstraints false, so no
                        // unique or foreign-key constraint is added to the two tables.
                        if (!DataSet.Relations.Contains("PAYS"))
                            DataSet.Relations.Add(masterRelation);

                        //заполняем таблицу суммарных итоговых вычислений
                        fbDataAdapterForResults.Fill(DataSet, "RESULTS");

                        //заполняем сгенерированной структурой таблицу надписей
                        createStructureTableForHeaderInfo(DataSet);

                        //заполнили топ надпись
                        addDateInformation(DataSet, fdm);

                    }
                    catch (Exception exc)
                    {
                        // Shows the full exception text, stack trace included, to the user.
                        MessageBox.Show(exc.ToString(), "error в доступе к базе данных");
                        tst();
                    }
                    finally
                    {
                        // Disposing closes the connection on both the success and the failure
                        // path.
                        fbconnection.Dispose();
                    }
                }
                
            }
           
        }

        #region проверки

        /// <summary>
        /// проверка на основании проведенных платежей или числой из налоговой части сотрудника
        /// </summary>
        /// <param name="isCashDoc"></param>
        /// <returns></returns>
        private bool checkCashDocStatus(string isCashDoc)
        {            
            // True only for a non-null value that contains "YES" anywhere, e.g. "YES" gives true
            // while null, "" or "NO" give false.
            return !string.IsNullOrEmpty(isCashDoc) && isCashDoc.Contains("YES"); 
        }
        #endregion

        #region формирование sql текстов на числой части
        /// <summary>
        /// данные по разовой части сотрудника
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetReptable1FromOnceCh(FilterModel filterModel)
        {

            string begDate = "'01.12.2011'";
            string endDate = "'31.12.2011'";        

            // Both bounds come from the filter and are quoted by toSqlLiteral; a missing value
            // becomes an empty literal '' in the query text.
            begDate = toSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel));
            endDate = toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel));

            
            //сформировали текст запроса    
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(" select ");
            sqlText.Append(" sfin.codesource, ");
            // Scalar subselect: the employee's type name is read from a stored procedure keyed by
            // id_pentax, once per result row.
            sqlText.Append(" (select NAME_TYPE from  GET_NAME_TYPEPENTAX_FOR_REPORT(sotr.id_pentax)) as typesotr, ");
            sqlText.Append(" dep.namedep, ");
            // Aliased as pldate so it matches the DATES column that the PAYS relation links on.
            sqlText.Append(" onc.registrdate as pldate, ");
            sqlText.Append(" cd.ncashdoc, ");
            // Label built from the code and the document type name, with '-' when there is no
            // type, e.g. code 5 with no type gives "5 -".
            sqlText.Append(" cast(sn.codesnu as varchar(10))||' '||coalesce(tcd.nametypecashdoc,'-') as nametypepay, ");
            // One sum per group, i.e. per source, employee type, department, date, document, code
            // and document type.
            sqlText.Append(" sum(onc.sumavalue) as sumval ");
            sqlText.Append(" from ");
            sqlText.Append(" sotrudnik sotr ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=sotr.id_sourcefinance ");
            sqlText.Append(" left join oncech onc  on sotr.id_sotrudnik=onc.id_sotrudnik ");
            sqlText.Append(" left join cashdoc cd on onc.id_doc=cd.id_cashdoc ");
            sqlText.Append(" left join snu sn on sn.id_snu=onc.id_snu ");
            sqlText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            sqlText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            
            // Keeps only one-off records tied to a document; rows where the left join found no
            // one-off record also drop out here, since their id_doc is null.
            sqlText.Append(" where onc.id_doc is not null ");
            // Both period bounds are inclusive.
            sqlText.Append(" and (onc.registrdate>=" + begDate + " and onc.registrdate<=" + endDate + ") ");
                                                                                                                                                   
            //опрерация установки констрейнов и необходимости добавления and к запросу
            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            //добавили сортировку
            sqlText.Append(" group by sfin.codesource,sotr.id_pentax,dep.namedep,onc.registrdate,cd.ncashdoc,sn.codesnu,tcd.nametypecashdoc ");
            // Rows come out ordered by date first, which the report's grouping under each date
            // follows.
            sqlText.Append(" order by onc.registrdate,dep.namedep,sfin.codesource,tcd.nametypecashdoc,cd.ncashdoc,sn.codesnu ");

            return sqlText;
        }

        /// <summary>
        /// список дат за которые могут появиться операции
        /// чтобы не делать операцию агрегации на сервере
        /// тем самым не выкидывать пустые данные
        /// отчет всегда будет с данными за проведенный период 
        /// нет операций данных по отчетному периоду-то пустой бланк
        /// </summary>
        /// <returns></returns>
        private StringBuilder createSqlTextForDatesListFromOnceCh(FilterModel filterModel, bool ignoreGroup)
        {

            string begDate = "'01.12.2011'";
            string endDate = "'31.12.2011'";

            // Same period bounds as the detail query, so each date that has detail rows also
            // appears in this list.
            begDate = toSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel));
            endDate = toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel));
            
            StringBuilder sqlText = new StringBuilder();

            // DISTINCT collapses the several groups produced below into one row per date.
            sqlText.Append(" select  distinct ");
            sqlText.Append(" onc.registrdate as pldate ");

            sqlText.Append(" from ");
            sqlText.Append(" sotrudnik sotr ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=sotr.id_sourcefinance ");

            sqlText.Append(" left join oncech onc  on sotr.id_sotrudnik=onc.id_sotrudnik ");            
            sqlText.Append(" left join snu sn on sn.id_snu=onc.id_snu ");
            
            sqlText.Append(" left join cashdoc cd on onc.id_doc=cd.id_cashdoc ");
            
            sqlText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            sqlText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");

            // Same conditions as the detail query from one-off records, so the date list and the
            // detail rows cover the same records.
            sqlText.Append(" where onc.id_doc is not null ");
            sqlText.Append(" and (onc.registrdate>=" + begDate + " and onc.registrdate<=" + endDate + ") ");

            // Same code-list conditions as the detail query; without them DATES could hold dates
            // that have no detail rows.
            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            // Groups by more columns than are selected; each group still yields only its date, and
            // DISTINCT then keeps one row per date.
            sqlText.Append(" group by sfin.codesource,sotr.id_pentax,dep.namedep,onc.registrdate,cd.ncashdoc,tp.nametypepay ");
            sqlText.Append(" order by onc.registrdate,tp.nametypepay,cd.ncashdoc ");


            return sqlText;
        }
        /// <summary>
        /// Date list for the cash-document report: payment dates of the documents that the matching
        /// detail query selects, under identical joins, conditions and code-list filters.
        /// </summary>
        private StringBuilder createSqlTextForDatesListFromCashDoc(FilterModel filterModel, bool ignoreGroup)
        {

            string begDate = "'01.12.2011'";
            string endDate = "'31.12.2011'";

            begDate = toSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel));
            endDate = toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel));

            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(" select distinct ");            
            // Aliased as pldate so the PAYS relation can link on it.
            sqlText.Append(" cd.datepay as pldate ");

            sqlText.Append(" from ");
            sqlText.Append(" cashdoc cd ");

            sqlText.Append(" left join snu sn on sn.id_snu=cd.id_snu ");
            sqlText.Append(" left join cashdocdet cddet on cddet.id_cashdoc=cd.id_cashdoc ");
            sqlText.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=cddet.id_sotrudnik ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=sotr.id_sourcefinance ");

            sqlText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            sqlText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");

            // Only documents whose recindication is '1' are counted, in this list as in the
            // matching detail and totals queries.
            sqlText.Append(" where cd.recindication is not null and cd.recindication='1' ");
            // Inclusive range on the payment date, not the record date used by the one-off
            // queries.
            sqlText.Append(" and (cd.datepay>=" + begDate + " and cd.datepay<=" + endDate + ") ");

            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            sqlText.Append(" group by sfin.codesource,sotr.id_pentax,dep.namedep,cd.datepay,cd.ncashdoc,tp.nametypepay ");
            sqlText.Append(" order by cd.datepay,tp.nametypepay,cd.ncashdoc ");

            return sqlText;
        }


        /// <summary>
        /// Detail rows from cash documents: each document's detail lines are joined to their
        /// employees and summed per source, employee type, department, date, document, code and
        /// document type.
        /// </summary>
        private StringBuilder createSqlTextForGetReptable1FromCashDoc(FilterModel filterModel)
        {

            string begDate = "'01.12.2011'";
            string endDate = "'31.12.2011'";
            
            begDate = toSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel));
            endDate = toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel));

            //сформировали текст запроса    
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(" select ");
            sqlText.Append(" sfin.codesource, ");
            sqlText.Append(" (select NAME_TYPE from  GET_NAME_TYPEPENTAX_FOR_REPORT(sotr.id_pentax)) as typesotr, ");
            sqlText.Append(" dep.namedep, ");
            sqlText.Append(" cd.datepay as pldate, ");
            sqlText.Append(" cd.ncashdoc, ");
            sqlText.Append(" cast(sn.codesnu as varchar(10))||' '||coalesce(tcd.nametypecashdoc,'-') as nametypepay, ");
            // Amounts come from the document's detail lines; a document without any line gets a
            // null sum through the left join.
            sqlText.Append(" sum(cddet.amount) as sumval ");
            sqlText.Append(" from ");

            sqlText.Append(" cashdoc cd ");

            sqlText.Append(" left join snu sn on sn.id_snu=cd.id_snu ");
            sqlText.Append(" left join cashdocdet cddet on cddet.id_cashdoc=cd.id_cashdoc ");
            sqlText.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=cddet.id_sotrudnik ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=sotr.id_sourcefinance ");

            sqlText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            sqlText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            
            sqlText.Append(" where cd.recindication is not null and cd.recindication='1' ");
            sqlText.Append(" and (cd.datepay>=" + begDate + " and cd.datepay<=" + endDate + ") ");
                                                                                                                                                   
            //опрерация установки констрейнов и необходимости добавления and к запросу
            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            //добавили сортировку
            sqlText.Append(" group by sfin.codesource,sotr.id_pentax,dep.namedep,cd.datepay,cd.ncashdoc,sn.codesnu,tcd.nametypecashdoc ");
            // Positional order: pldate, namedep, codesource, ncashdoc.
            sqlText.Append(" order by 4,3,1,5 ");

            return sqlText;
        }
        #endregion

        /// <summary>
        /// обшие результаты на конец отчета
        /// группируем только учреждений все данные подбиваются во вьюхах
        /// </summary>
        /// <returns></returns>
        public static StringBuilder createSqlTextForGetCommonResumFromCashDoc(FilterModel filterModel)
        {
            //пока берем работает с диапазоном начала периода и конца
            string begDate = "'01.12.2011'";
            string endDate = "'31.12.2011'";
            
            // Bounds are quoted into the text as literals; this totals query gets no parameter
            // markers.
            begDate = toSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel));
            endDate = toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel));
           
            //сформировали текст запроса    
            StringBuilder sqlText = new StringBuilder();

            // Groups only by source, employee type, code and document type, with no date or
            // department, so each row is a total for the whole period.
            sqlText.Append(" select ");
            sqlText.Append(" sfin.codesource, ");
            sqlText.Append(" (select NAME_TYPE from  GET_NAME_TYPEPENTAX_FOR_REPORT(sotr.id_pentax)) as typesotr, ");

            sqlText.Append(" cast(sn.codesnu as varchar(5))||' '||coalesce(tcd.nametypecashdoc,'-') as nametypepay, ");
            // Source code and employee type joined into one label, with '-' when the procedure
            // returns no name.
            sqlText.Append(" cast(sfin.codesource as varchar(10))||' '||coalesce((select NAME_TYPE from  GET_NAME_TYPEPENTAX_FOR_REPORT(sotr.id_pentax)),'-') as sfintypepay, ");
            
            sqlText.Append(" sn.codesnu, ");
            sqlText.Append(" 1 as workcodetypepay, ");

            sqlText.Append(" sum(cddet.amount) as sumval ");
            sqlText.Append(" from ");
            sqlText.Append(" cashdoc cd ");
            
            sqlText.Append(" left join snu sn on sn.id_snu=cd.id_snu ");
            sqlText.Append(" left join cashdocdet cddet on cddet.id_cashdoc=cd.id_cashdoc ");
            sqlText.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=cddet.id_sotrudnik ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=sotr.id_sourcefinance ");

            sqlText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            sqlText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            sqlText.Append(" where cd.recindication is not null and cd.recindication='1' ");
            sqlText.Append(" and (cd.datepay>=" + begDate + " and cd.datepay<=" + endDate + ") ");
                                                                                                                                                   
            //опрерация установки констрейнов и необходимости добавления and к запросу
            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            //добавили сортировку
            sqlText.Append(" group by sfin.codesource,sotr.id_pentax,sn.codesnu,tcd.nametypecashdoc ");
            // Orders by the first four selected columns: codesource, typesotr, nametypepay,
            // sfintypepay.
            sqlText.Append(" order by 1,2,3,4 ");

            return sqlText;
        }

        /// <summary>
        /// The same totals from the employees' one-off records, for the report built on them. The
        /// period goes in as the parameters @BEGPERIOD and @ENDPERIOD.
        /// </summary>
        private static StringBuilder createSqlTextForGetCommonResumFromOnceCh(FilterModel filterModel)
        {
            // Unlike the cash-document totals, this query has no department join, since it selects
            // no department column.
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(" select ");
            sqlText.Append(" sfin.codesource, ");
            sqlText.Append(" (select NAME_TYPE from  GET_NAME_TYPEPENTAX_FOR_REPORT(sotr.id_pentax)) as typesotr, ");
            sqlText.Append(" cast(sn.codesnu as varchar(5))||' '||coalesce(tcd.nametypecashdoc,'-') as nametypepay, ");
            sqlText.Append(" cast(sfin.codesource as varchar(10))||' '||coalesce((select NAME_TYPE from  GET_NAME_TYPEPENTAX_FOR_REPORT(sotr.id_pentax)),'-') as sfintypepay, ");
            sqlText.Append(" sn.codesnu, ");
            sqlText.Append(" 1 as workcodetypepay, ");
            sqlText.Append(" sum(onc.sumavalue) as sumval ");
            sqlText.Append(" from ");
            sqlText.Append(" sotrudnik sotr ");
            sqlText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=sotr.id_sourcefinance ");
            sqlText.Append(" left join oncech onc  on sotr.id_sotrudnik=onc.id_sotrudnik ");
            sqlText.Append(" left join cashdoc cd on onc.id_doc=cd.id_cashdoc ");
            sqlText.Append(" left join snu sn on sn.id_snu=onc.id_snu ");
            sqlText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            sqlText.Append(" where onc.id_doc is not null ");
            // The markers are filled by the parameters added in initDataSet; any other caller must
            // bind both before running the text.
            sqlText.Append(" and (onc.registrdate>=@BEGPERIOD and onc.registrdate<=@ENDPERIOD) ");

            // Every builder joins snu under the alias sn, which the code-list conditions refer to.
            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            // No date in the grouping, so the sums span the whole period, matching the
            // cash-document totals.
            sqlText.Append(" group by sfin.codesource,sotr.id_pentax,sn.codesnu,tcd.nametypecashdoc ");
            sqlText.Append(" order by 1,2,3,4 ");

            return sqlText;
        }


        /// <summary>
        /// Writes the single header row. It needs DATEINFO to exist already: if the table is absent
        /// the indexer returns null and NewRow fails.
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            

            string isCalcDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            string begDate = FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel);
            string endDate = FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel);
                        
            DataRow dtRow = DataSet.Tables["DATEINFO"].NewRow();

            // If either period bound is empty, both header dates show CALCDATE; e.g. an empty
            // BEGPERIOD with ENDPERIOD set still puts CALCDATE into both columns.
            if (string.IsNullOrEmpty(begDate) || string.IsNullOrEmpty(endDate))
            {
                dtRow["BEGDATE"] = isCalcDate;
                dtRow["ENDDATE"] = isCalcDate;
            }
            else
            {
                dtRow["BEGDATE"] = begDate;
                dtRow["ENDDATE"] = endDate;
            }


            // Reads ISCASHDOC from the fdm field rather than from the parameter; initDataSet
            // passes fdm, so both name the same object there.
            string isCashDoc = FilterModel.getConstrainFromFilterModel("ISCASHDOC", fdm);
            if (checkCashDocStatus(isCashDoc))
            {
                // Fixed caption text chosen by the same ISCASHDOC test as the queries.
                dtRow["REPINFO"] = "на основании проведенных платежей.";
            }
            else
            {
                dtRow["REPINFO"] = "на основании данных в разовой части сотрудника.";
            }

            DataSet.Tables["DATEINFO"].Rows.Add(dtRow);

            // Marks the new row unchanged, so the table reports no pending changes.
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }


        #region служебные методы
        /// <summary>
        /// Defines DATEINFO as two DATE columns for the period bounds and a VARCHAR(100) column for
        /// the caption, then adds that table to the given data set.
        /// </summary>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            string tableNameForCreating = "DATEINFO";
            List<ColumnBaseInfo> columnsForCreating = new List<ColumnBaseInfo>();

            ColumnBaseInfo cbi;
            //начало периода
            cbi = new ColumnBaseInfo("BEGDATE", "DATE", int.Parse("0"), false);
            columnsForCreating.Add(cbi);

            //конец периода
            cbi = new ColumnBaseInfo("ENDDATE", "DATE", int.Parse("0"), false);
            columnsForCreating.Add(cbi);

            //состав информации для отчета
            cbi = new ColumnBaseInfo("REPINFO", "VARCHAR", int.Parse("100"), false);
            columnsForCreating.Add(cbi);
            
            DataSetStructManager.createStructureForTableInDataSet(ref ds, tableNameForCreating, columnsForCreating, true);
        }

        /// <summary>
        /// строковый литерал для текста запроса с экранированием кавычек
        /// </summary>
        private static string toSqlLiteral(string value)
        {
            // Null becomes an empty literal, and each single quote is doubled, e.g. ab'c gives
            // 'ab''c'.
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
        #endregion













        /// <summary>
        /// добавляем необходимость установки дополнительных констрейнов к запросу
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="sqlText"></param>
        private static void addSnuConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            //получили данные о выбранном периоде
            string isPredPeriodCalc = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            string calcDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);



            //таким образом будем отслеживать со статусом единичку true значит
            if ((!string.IsNullOrEmpty(isPredPeriodCalc) && (isPredPeriodCalc.Contains("YES")))
                    && (!string.IsNullOrEmpty(calcDate)))
            {
                //отчет за выбранный период отобразить
                //то обязательлно, то не добавляем к непроведенным платежам
                //ОЗ10

                //дополнительная операция заключается в определении значения стоит чекед у чекбокса
                string isOnlyNotPayd = FilterModel.getConstrainFromFilterModel("ISONLYNOTPAYD", filterModel);
                

                if (!string.IsNullOrEmpty(isOnlyNotPayd))
                {
                    //говорит встроенная операция о том, что эти компоненты выборки нужно не включать в число компонент выбираемых из таблицы!!!
                    if (isOnlyNotPayd.Contains("YES"))
                    {
                        sqlText.Append(" and (");
                        sqlText.Append(" jczp.codesnu not in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) ");
                        sqlText.Append(" )");
                    }
                                        

                }
            }

        }

        #region валидация статуса создания
        /// <summary>
        /// значение колонки  ISCREATEOPERATION.Значения колонки равно неявному или не явному задаут значения 
        /// 
        /// </summary>
        /// <param name="isCreateAction"></param>
        /// <returns></returns>
        private static bool checkCreateActionStatus(string isCreateAction)
        {
            // True only for a non-empty value without "YES": "NO" gives true, "YES" gives false,
            // and null or "" give false.
            return !string.IsNullOrEmpty(isCreateAction) && !isCreateAction.Contains("YES");
        }
        #endregion

        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region Условия отбора

        #region основные методы условий отбора внесением констрейнов
        /// <summary>
        /// Shared by every query builder; it runs after the period condition and before GROUP BY,
        /// and each clause it adds starts with " and (" because the WHERE clause already holds a
        /// condition.
        /// </summary>
        private static void addConstrainToWhereExpression(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            //CODECASHLIST,ISCASHLIST
            addAndCashsCodeListConstrain(ref filterModel, ref sqlText);
        }
        #endregion
        #region вспомогательные методы добавления констрейнов
        
        //CODECASHLIST,ISCASHLIST
        private static void addAndCashsCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // The cash-code list applies only when both its flag and its list are non-empty.
            string isCashsList = FilterModel.getConstrainFromFilterModel("ISCASHLIST", filterModel);
            string cashsCodeList = FilterModel.getConstrainFromFilterModel("CODECASHLIST", filterModel);
            if (!(string.IsNullOrEmpty(isCashsList) || string.IsNullOrEmpty(cashsCodeList)))
            {
                //do action
                doAction(sqlText, isCashsList, cashsCodeList);
            }

            //CODEBANKLIST,ISBANKLIST
            string isBankList = FilterModel.getConstrainFromFilterModel("ISBANKLIST", filterModel);
            // The bank-code list is checked separately; when both lists apply, two IN clauses on
            // sn.CODESNU are ANDed, so a row must match both lists.
            string bankCodeList = FilterModel.getConstrainFromFilterModel("CODEBANKLIST", filterModel);
            if(!(string.IsNullOrEmpty(isBankList)||string.IsNullOrEmpty(bankCodeList)))
            {            
                doAction(sqlText, isBankList,bankCodeList);
            }
        }




        private static void doAction(StringBuilder sqlText, string isCashsList, string cashsCodeList)
        {
            // Splits on commas and drops empty entries, e.g. "7,,9" gives 7 and 9; spaces are
            // kept, so "7, 9" yields ' 9'.
            string[] tmparr = cashsCodeList.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Nothing is appended unless the flag contains "YES" and at least one code remains; a
            // list of only commas adds no clause.
            if (isCashsList.Contains("YES") && (tmparr.Length > 0))
            {
                sqlText.Append(" and (");
                // Each code is quoted separately and joined by commas, e.g. codes 7 and 9 produce
                // " and ( sn.CODESNU in ('7','9') )".
                StringBuilder sb = new StringBuilder(toSqlLiteral(tmparr[0]));
                for (int i = 1; i < tmparr.Length; i++)
                {
                    sb.Append(",");
                    sb.Append(toSqlLiteral(tmparr[i]));
                }
                sqlText.Append(" sn.CODESNU in (" + sb.ToString() + ")");
                sqlText.Append(" )");
            }
        }





        private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string isOneDepartmant = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string idDepartmants = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            if (!(string.IsNullOrEmpty(isOneDepartmant) || string.IsNullOrEmpty(idDepartmants)))
            {
                if (isOneDepartmant.Contains("YES"))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" dep.id_departmants = " + toSqlLiteral(idDepartmants));
                    sqlText.Append(" )");
                }
            }
        }
        #endregion
        #endregion
    }
}
