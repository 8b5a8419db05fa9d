/*
 * Builds the data for a wage statement report by running several Firebird queries and filling
 * named tables in the inherited DataSet. initDataSet composes each SQL text from the filter model,
 * fills the tables on one shared connection, links them with DataRelations, and then adds a
 * one-row DATEINFO table. Every query builder except the saldo one starts its FROM clause with
 * createMainTableName, which supplies the journal source and the joins. Those builders then append
 * filters through addConstrainToWhereExpression. Most filters are switched on by a constraint
 * whose text contains "YES", and numeric values reach the SQL text through toSqlNumber.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;

using FirebirdSql.Data.FirebirdClient;

///ведомость 
namespace Talnovio.WC.Reports.WageCalcLists
{
    ///отчет списка сотрудников с заработной платой
    public class ReportSotrudnikWageList : DefaultSimpleReportForOneTable
    {
        
        #region Конструкторы
        
        ///Конструктор класса
        /// <param name="manConnection"> менеджер соединений</param>         
        /// <param name="fdm"> модель фильтра</param>
        /// <param name="repName"> имя отчета</param>
        /// <param name="reportManager"> менеджер отчетов</param>
        /// <param name="nameDataSource"> имя источника данных</param>       
        /// <param name="dataSource"> источник данных</param>
        /// <param name="ownerForm"> форма-владелец отчета</param>
        public ReportSotrudnikWageList(ManagerConnectionSystem manConnection,
                                                        FilterModel fdm,
                                                        string repName,
                                                        PerpetuumSoft.Reporting.Components.ReportManager reportManager,
                                                        string nameDataSource,
                                                        object dataSource,
                                                        Form ownerForm)
            : base(manConnection,
                         fdm,
                         repName,
                         reportManager,
                         nameDataSource,
                         dataSource,
                         ownerForm)
        {
        }
     
        #endregion

        #region protected
        
        #region protected override void initDataSet()
        ///инициализация DataSet
        protected override void initDataSet()
        {
            // With no filter model nothing is loaded and the DataSet is left as it is; every query
            // below depends on fdm's constraints.
            if (fdm != null)
            {
                // All SQL texts and adapters are built before the connection is opened, so an
                // exception thrown while a text is composed escapes this method and is not caught
                // by the catch below.
                StringBuilder mainSqlText = createSqlTextForMainTaibleInReport(fdm);

                // The list is passed by reference to getNewConnection, and this method does not
                // read it afterwards.
                System.Collections.ArrayList localArrayList = new System.Collections.ArrayList();
                FbConnection tempConnet = managerConnection.getNewConnection(ref localArrayList);
                // Every adapter below shares tempConnet, so the single Open inside the try serves
                // all the Fill calls.
                FbDataAdapter da = new FbDataAdapter(mainSqlText.ToString(), tempConnet);

                StringBuilder snuGroup1TableSqlText = createSqlTextForGetNuch(fdm);
                FbDataAdapter snuGroup1TableDa = new FbDataAdapter(snuGroup1TableSqlText.ToString(), tempConnet);

                StringBuilder snuGroup2TableSqlText = createSqlTextForGetUder(fdm);
                FbDataAdapter snuGroup2TableDa = new FbDataAdapter(snuGroup2TableSqlText.ToString(), tempConnet);

                StringBuilder snuTotalSum1TableSqlText = createSqlTextForGetTotalSumNuch(fdm);
                FbDataAdapter snuTotalSum1TableDa = new FbDataAdapter(snuTotalSum1TableSqlText.ToString(), tempConnet);

                StringBuilder snuTotalSum2TableSqlText = createSqlTextForGetTotalSumUder(fdm);
                FbDataAdapter snuTotalSum2TableDa = new FbDataAdapter(snuTotalSum2TableSqlText.ToString(), tempConnet);

                StringBuilder snusaldoTableSqlText = createSqlTextForGetTotalSaldo(fdm);
                FbDataAdapter snusaldoTableDa = new FbDataAdapter(snusaldoTableSqlText.ToString(), tempConnet);

                StringBuilder depsfinTableSqlText = createSqlTextForGetDepartmantsListForSourceFin(fdm);
                FbDataAdapter depsfinTableDa = new FbDataAdapter(depsfinTableSqlText.ToString(), tempConnet);

                StringBuilder sfinTableSqlText = createSqlTextForGetSourceFinanceList(fdm);
                FbDataAdapter sfinTableDa = new FbDataAdapter(sfinTableSqlText.ToString(), tempConnet);

                StringBuilder depsTableSqlText = createSqlTextForGetDepartmantsList(fdm);
                FbDataAdapter depsTableDa = new FbDataAdapter(depsTableSqlText.ToString(), tempConnet);

                try
                {
                    ///открываем соединение
                    tempConnet.Open();

                    ///загружаем таблицу свойств
                    FbDataAdapter propsTableDa = new FbDataAdapter("select * from PROPS", tempConnet);
                    // PROPS is filled whatever the flags, so it is present even when both flag
                    // branches below are skipped.
                    propsTableDa.Fill(DataSet, "PROPS");

                    // The totals tables are loaded unless ISWITHOUTRESUME contains "YES". A
                    // missing or empty constraint counts as "not set", so totals are loaded by
                    // default.
                    string isWithoutResume = FilterModel.getConstrainFromFilterModel("ISWITHOUTRESUME", fdm);
                    if (string.IsNullOrEmpty(isWithoutResume) || !isWithoutResume.Contains("YES"))
                    {
                        // Totals come as three tables: grouped sums for codesnu above 2000,
                        // grouped sums for codesnu below 2000, and one saldo figure. A code equal
                        // to 2000 falls into neither sum table.
                        snuTotalSum1TableDa.Fill(DataSet, "TOTALSUMNUCH");
                        snuTotalSum2TableDa.Fill(DataSet, "TOTALSUMUDER");
                        snusaldoTableDa.Fill(DataSet, "TOTALSUMSALDO");
                    }
                    // The detail tables are skipped when ISONLYRESUME contains "YES". If both
                    // ISWITHOUTRESUME and ISONLYRESUME contain "YES", only PROPS and DATEINFO end
                    // up filled.
                    string isOnlyResume = FilterModel.getConstrainFromFilterModel("ISONLYRESUME", fdm);
                    if (string.IsNullOrEmpty(isOnlyResume) || !isOnlyResume.Contains("YES"))
                    {
                        ///загружаем таблицу начислений
                        da.Fill(DataSet, "REPTABLE");
                        // REPTABLE2 and REPTABLE3 hold one row per journal row, for codes above
                        // and below 2000 respectively, and become child tables of REPTABLE through
                        // ID_SOTRUDNIK.
                        snuGroup1TableDa.Fill(DataSet, "REPTABLE2");
                        snuGroup2TableDa.Fill(DataSet, "REPTABLE3");
                        // These fills must come before the relations below, because the relations
                        // look up the tables and columns by name and need them to exist.
                        depsfinTableDa.Fill(DataSet, "DEPARTMANTS_FOR_SFIN");
                        sfinTableDa.Fill(DataSet, "SOURCEFINANCE");
                       
                        // DEPARTMANTS is built with the same FROM and WHERE as REPTABLE, so it
                        // holds exactly the departments that appear in the main table.
                        depsTableDa.Fill(DataSet, "DEPARTMANTS");

                        // A DataRelation added with default settings puts a unique constraint on
                        // the parent column and a foreign key constraint on the child column. A
                        // repeated parent key, or a child key missing from the parent, therefore
                        // makes Add throw, and control goes to the catch.
                        DataRelation rsfin = new DataRelation("SFIN",
                                        DataSet.Tables["SOURCEFINANCE"].Columns["ID_SOURCEFINANCE"],
                                        DataSet.Tables["DEPARTMANTS_FOR_SFIN"].Columns["ID_SOURCEFINANCE"]);
                        // The name check keeps a second call from adding a relation of the same
                        // name, which would throw.
                        if (!DataSet.Relations.Contains("SFIN")) DataSet.Relations.Add(rsfin);

                        // Parent rows are departments and children are employee rows. An employee
                        // with a null ID_DEPARTMANTS does not break the foreign key, because null
                        // child values are not checked.
                        DataRelation rdep = new DataRelation("DEP",
                                      DataSet.Tables["DEPARTMANTS"].Columns["ID_DEPARTMANTS"],
                                      DataSet.Tables["REPTABLE"].Columns["ID_DEPARTMANTS"]);
                        if (!DataSet.Relations.Contains("DEP")) DataSet.Relations.Add(rdep);


                        // REPTABLE is the parent here, so each ID_SOTRUDNIK must appear only once
                        // in it. REPTABLE is a DISTINCT over many columns, so two rows for one
                        // employee that differ in another column would make Add throw.
                        DataRelation rnach = new DataRelation("NACH",
                                                DataSet.Tables["REPTABLE"].Columns["ID_SOTRUDNIK"],
                                                DataSet.Tables["REPTABLE2"].Columns["ID_SOTRUDNIK"]);
                        if (!DataSet.Relations.Contains("NACH")) DataSet.Relations.Add(rnach);

                        DataRelation rudr = new DataRelation("UDR",
                                                DataSet.Tables["REPTABLE"].Columns["ID_SOTRUDNIK"],
                                                DataSet.Tables["REPTABLE3"].Columns["ID_SOTRUDNIK"]);
                        if (!DataSet.Relations.Contains("UDR")) DataSet.Relations.Add(rudr);
                    }
                   
                    // The DATEINFO columns must exist before addDateInformation calls NewRow on
                    // that table, so this order is required.
                    createStructureTableForHeaderInfo(DataSet);
                    addDateInformation(DataSet, fdm);

                }
                catch (Exception error)
                {
                    // The full exception text, stack trace included, is shown to the user; tst is
                    // then called.
                    MessageBox.Show(error.ToString(), "error в доступе к базе данных");
                    tst();
                }
            }

        }
        #endregion

        /// <summary>
        /// Writes the single DATEINFO row. DATEREP takes the CALCDATE constraint text unchanged,
        /// and PAGESIZE takes PAGEHSIZE when it parses as an int.
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            // Holds the result of TryParse; the -1 initial value is never written to the row.
            int pageSizeValue = -1;
            string pageSize = FilterModel.getConstrainFromFilterModel("PAGEHSIZE", filterModel);

            string cdate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);

            DataRow row = DataSet.Tables["DATEINFO"].NewRow();
            row["DATEREP"] = cdate;
            // For example, "40" stores 40, while an empty, missing or non-numeric value such as
            // "a1" stores the default 1500.
            if ((!string.IsNullOrEmpty(pageSize)) && int.TryParse(pageSize, out pageSizeValue))
            {
                row["PAGESIZE"] = pageSizeValue;
            }
            else row["PAGESIZE"] = 1500;
            DataSet.Tables["DATEINFO"].Rows.Add(row);
            // AcceptChanges marks the new row as Unchanged rather than Added.
            DataSet.Tables["DATEINFO"].AcceptChanges();

        }


        #region private static void createStructureTableForHeaderInfo(DataSet ds)
       /// <summary>
       /// Defines DATEINFO with a DATE column DATEREP and an Int column PAGESIZE, both given size 0
       /// and the flag false. DataSetStructManager then creates the table in ds from this list.
       /// </summary>
       private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            string tableName = "DATEINFO";
            List<ColumnBaseInfo> listOfTableColumnBaseInfo = new List<ColumnBaseInfo>();
            
            string nameColumn= "DATEREP";
            string typeColumn = "DATE";
            string sizeForType = "0";
            // The size is kept as a string and parsed with int.Parse, so "0" becomes 0.
            ColumnBaseInfo column = new ColumnBaseInfo(nameColumn, typeColumn, int.Parse(sizeForType), false);
            listOfTableColumnBaseInfo.Add(column);

            nameColumn = "PAGESIZE";
            typeColumn = "Int";
            sizeForType = "0";
            column = new ColumnBaseInfo(nameColumn, typeColumn, int.Parse(sizeForType), false);
            listOfTableColumnBaseInfo.Add(column);

            DataSetStructManager.createStructureForTableInDataSet(ref ds,
                                                           tableName,
                                                           listOfTableColumnBaseInfo,
                                                           true);
            
        }
       #endregion

        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the trimmed text when it parses as a long, and the SQL word null otherwise. For
        /// example, " 12 " gives "12", while "x" or a value too large for a long gives "null". A
        /// filter such as "dep.id_departmants = null" then matches no rows, because a comparison
        /// with SQL null is never true.
        /// </summary>
        private static string toSqlNumber(string value)
        {
            long number;
            if (value != null && long.TryParse(value.Trim(), out number)) return value.Trim();
            return "null";
        }

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a quoted SQL literal: a'b becomes
        /// a''b. A null input becomes an empty string, which turns into ''.
        /// </summary>
        private static string toSqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }


        /// <summary>
        /// Lists the distinct source-finance ids found in the same filtered journal rows as the
        /// main table. Rows with no source finance are reported as 0.
        /// </summary>
        private StringBuilder createSqlTextForGetSourceFinanceList(FilterModel filterModel)
        {
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select distinct ");
            // The coalesce to 0 is repeated in the DEPARTMANTS_FOR_SFIN query, so rows without a
            // source finance still match on the SFIN relation, as 0 to 0.
            sqlText.Append("coalesce( sfin.ID_SOURCEFINANCE,0) as ID_SOURCEFINANCE ");
            sqlText.Append("from ");
            createMainTableName(ref filterModel, ref sqlText, "jc");

            sqlText.Append(" where jc.codesnu is not null ");
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            return sqlText;
        }

        /// <summary>
        /// Pairs every department row with its source-finance id, using the same journal, joins and
        /// filters. The result is the child side of the SFIN relation.
        /// </summary>
        private StringBuilder createSqlTextForGetDepartmantsListForSourceFin(FilterModel filterModel)
        {
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select distinct ");
            sqlText.Append("coalesce(sfin.ID_SOURCEFINANCE,0) as ID_SOURCEFINANCE,dep.* ");
            sqlText.Append("from ");
            createMainTableName(ref filterModel, ref sqlText, "jc");

            sqlText.Append(" where jc.codesnu is not null ");
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            return sqlText;
        }

        /// <summary>
        /// Lists the distinct department rows behind the filtered journal, and is the parent side
        /// of the DEP relation.
        /// </summary>
        private StringBuilder createSqlTextForGetDepartmantsList(FilterModel filterModel)
        {
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select distinct ");
            sqlText.Append("dep.* ");
            sqlText.Append("from ");
            createMainTableName(ref filterModel, ref sqlText, "jc");

            sqlText.Append(" where jc.codesnu is not null ");
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            
            return sqlText;
        }

        /// <summary>
        /// Builds a one-column query that calls a saldo procedure. It picks one of four forms from
        /// the department filter and the source-finance filter, and no other filter from the model
        /// is applied. The scalar subquery is repeated for each row of curdatecalczp, so the result
        /// has as many rows as that table.
        /// </summary>
        private StringBuilder createSqlTextForGetTotalSaldo(FilterModel filterModel)
        {
            StringBuilder sqlText = new StringBuilder();

            string departmantIdConstrain = getDepartmantIdConstrain(ref filterModel);
            if (string.IsNullOrEmpty(departmantIdConstrain))
            {
                string sfinIdConstrain = getSFinIdConstrain(ref filterModel);
                if (string.IsNullOrEmpty(sfinIdConstrain))
                {
                    // Neither filter is set: GET_SOTR_SALDO is called with null.
                    sqlText.Append("select (select sumsaldo from GET_SOTR_SALDO(null)) as sumsaldo from curdatecalczp jc");
                }
                else
                {
                    // Only a source finance is set: GET_SOTR_SALDO_EX receives null for the
                    // department and the id for the source finance.
                    sqlText.Append("select (select sumsaldo from GET_SOTR_SALDO_EX(null," + sfinIdConstrain + ")) as sumsaldo from curdatecalczp jc");
                }
            }
            else
            {
                string sfinIdConstrain = getSFinIdConstrain(ref filterModel);
                if (string.IsNullOrEmpty(sfinIdConstrain))
                {
                    // Only a department is set. With ISONEDEPARTMANT "YES" and ID_DEPARTMANTS "7",
                    // the text reads "select (select sumsaldo from GET_SOTR_SALDO(7)) as sumsaldo
                    // from curdatecalczp jc".
                    sqlText.Append("select (select sumsaldo from GET_SOTR_SALDO(" + departmantIdConstrain + ")) as sumsaldo from curdatecalczp jc");
                }
                else
                {
                    // Both filters are set: the department id and the source-finance id are passed
                    // in that order.
                    sqlText.Append("select (select sumsaldo from GET_SOTR_SALDO_EX("
                            + departmantIdConstrain + ","
                            + sfinIdConstrain + ")) as sumsaldo from curdatecalczp jc");
                }
            }
            return sqlText;
        }

        /// <summary>
        /// Builds grouped totals for codes below 2000. The clauses are added in order: the shared
        /// select, the where, the not-paid exclusion, the filters, then group by and order by. The
        /// flags are read from the field fdm; initDataSet passes that same object as filterModel.
        /// </summary>
        private StringBuilder createSqlTextForGetTotalSumUder(FilterModel filterModel)
        {
            StringBuilder sqlText = createSqlTextForGetTotalSumSnu();

            string ispredperiod = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALCU", fdm);
            string ispredperiodDate = FilterModel.getConstrainFromFilterModel("CALCDATEU", fdm);

            // ISPREDPERIODCALCU decides the jczp.dateu condition here and also the extra
            // jczp.dateu column in createSqlTextForGetTotalSumSnu. Because both read the same
            // flag, the select list and the group by agree.
            if (string.IsNullOrEmpty(ispredperiod) || (!ispredperiod.Contains("YES")))
            {
                sqlText.Append("where jczp.codesnu < 2000 ");
            }
            else sqlText.Append("where jczp.codesnu < 2000 and jczp.dateu='" + toSqlText(ispredperiodDate) + "'");
            // Only the queries for codes below 2000 get this exclusion; the queries for codes
            // above 2000 do not call it.
            addSnuConstrain(filterModel, sqlText);
            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            if (string.IsNullOrEmpty(ispredperiod) || (!ispredperiod.Contains("YES")))
            {
                sqlText.Append("group by jczp.id_snu,jczp.codesnu,s.namesnu ");
            }
            else sqlText.Append("group by jczp.dateu,jczp.id_snu,jczp.codesnu,s.namesnu ");

            sqlText.Append("order by jczp.codesnu ");

            return sqlText;
        }

        /// <summary>
        /// Same structure as createSqlTextForGetTotalSumUder, but for codes above 2000 and without
        /// the addSnuConstrain exclusion.
        /// </summary>
        private StringBuilder createSqlTextForGetTotalSumNuch(FilterModel filterModel)
        {
            StringBuilder sqlText = createSqlTextForGetTotalSumSnu();

            string ispredperiod = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALCU", fdm);
            string ispredperiodDate = FilterModel.getConstrainFromFilterModel("CALCDATEU", fdm);

            if (string.IsNullOrEmpty(ispredperiod) || (!ispredperiod.Contains("YES")))
            {
                sqlText.Append("where jczp.codesnu > 2000 ");
            }
            else sqlText.Append("where jczp.codesnu > 2000 and jczp.dateu='" + toSqlText(ispredperiodDate) + "'");
            addConstrainToWhereExpression(ref filterModel, ref sqlText);

            if (string.IsNullOrEmpty(ispredperiod) || (!ispredperiod.Contains("YES")))
            {
                sqlText.Append("group by jczp.id_snu,jczp.codesnu,s.namesnu ");
            }
            else sqlText.Append("group by jczp.dateu,jczp.id_snu,jczp.codesnu,s.namesnu ");

            sqlText.Append("order by jczp.codesnu ");

            return sqlText;
        }

        /// <summary>
        /// Shared select list and FROM clause for the grouped totals. The journal alias is jczp,
        /// and s is joined so that the code name can be output.
        /// </summary>
        private StringBuilder createSqlTextForGetTotalSumSnu()
        {
            StringBuilder sqlText = new StringBuilder();
            string ispredperiod = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALCU", fdm);
            string ispredperiodDate = FilterModel.getConstrainFromFilterModel("CALCDATEU", fdm);
            // The leading dateu column appears only when ISPREDPERIODCALCU contains "YES", which
            // matches the group by chosen by the callers.
            if (!string.IsNullOrEmpty(ispredperiod) && ispredperiod.Contains("YES"))
            {
                sqlText.Append("select jczp.dateu,");
            }
            else sqlText.Append("select  ");

            sqlText.Append("jczp.id_snu, ");
            // The output codesnu comes from getcodesnu for each id_snu, while the where and group
            // by clauses use the journal's own jczp.codesnu column.
            sqlText.Append("(select pgetcode.codesnu from getcodesnu(jczp.id_snu) pgetcode)as codesnu, ");
            sqlText.Append("s.namesnu, ");
            // Each value is wrapped in coalesce before summing, so null amounts, days or hours
            // count as 0.
            sqlText.Append("sum( coalesce(jczp.s,0)) as SUMSNU, ");
            sqlText.Append("sum( coalesce(jczp.WORKDAYS,0)) as SNUWORKDAYS, ");
            sqlText.Append("sum( coalesce(jczp.WORKHOURS,0)) as SNUWORKHOURS ");
            sqlText.Append("from ");
            // The main journal source is chosen from the ISPREDPERIODCALC and CALCDATE
            // constraints. Those are different keys from ISPREDPERIODCALCU and CALCDATEU, which
            // are read above.
            createMainTableName(ref fdm, ref sqlText, "jczp");
            sqlText.Append("left join snu s on s.id_snu=jczp.id_snu ");
            return sqlText;
        }

        /// <summary>
        /// Excludes from a code-below-2000 query the codes that belong to the snu groups picked by
        /// the nested subquery. This happens only when ISPREDPERIODCALC contains "YES", CALCDATE is
        /// not empty, and ISONLYNOTPAYD contains "YES".
        /// </summary>
        private static void addSnuConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            string ispredperiod = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            string ispredperiodDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);

            if (!string.IsNullOrEmpty(ispredperiod) && ispredperiod.Contains("YES") && !string.IsNullOrEmpty(ispredperiodDate))
            {
            string isonlynotpayd = FilterModel.getConstrainFromFilterModel("ISONLYNOTPAYD", filterModel);
            if (!string.IsNullOrEmpty(isonlynotpayd))
            {
                if (isonlynotpayd.Contains("YES"))
                {
                    // The clause starts with " and", so the caller must already have written a
                    // WHERE.
                    sqlText.Append(" and (");
                    sqlText.Append(" jczp.codesnu not in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) ");
                    sqlText.Append(" )");
                }
            }
            }
        }

        /// <summary>
        /// Detail query for codes below 2000, with one row per journal row and no grouping. It is
        /// filtered like the totals and ordered by code and then date.
        /// </summary>
        private StringBuilder createSqlTextForGetUder(FilterModel filterModel)
       {
            StringBuilder sqlText = createSqlTextForGetSNu();
            string ispredperiod = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALCU", fdm);
            string ispredperiodDate = FilterModel.getConstrainFromFilterModel("CALCDATEU", fdm);
            if (string.IsNullOrEmpty(ispredperiod) || (!ispredperiod.Contains("YES")))
            {
                sqlText.Append("where jczp.codesnu < 2000 ");
            }
            else sqlText.Append("where jczp.codesnu < 2000 and jczp.dateu='" + toSqlText(ispredperiodDate) + "'");
            addSnuConstrain(filterModel, sqlText);
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            sqlText.Append("order by jczp.codesnu,jczp.dateu ");
            return sqlText;
        }

        /// <summary>
        /// Detail query for codes above 2000, with the same shape as createSqlTextForGetUder but
        /// without the not-paid exclusion.
        /// </summary>
        private StringBuilder createSqlTextForGetNuch(FilterModel filterModel)
        {
            StringBuilder sqlText = createSqlTextForGetSNu();
            string ispredperiod = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALCU", fdm);
            string ispredperiodDate = FilterModel.getConstrainFromFilterModel("CALCDATEU", fdm);
            if (string.IsNullOrEmpty(ispredperiod) || (!ispredperiod.Contains("YES")))
            {
                sqlText.Append("where jczp.codesnu > 2000 ");
            }
            else sqlText.Append("where jczp.codesnu > 2000 and jczp.dateu='" + toSqlText(ispredperiodDate) + "'");
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            sqlText.Append("order by jczp.codesnu,jczp.dateu ");
            return sqlText;
        }

        /// <summary>
        /// Shared select list for the detail rows. id_sotrudnik is included because it is the child
        /// key of the NACH and UDR relations, and the journal amount s is output as valuesnu.
        /// </summary>
        private StringBuilder createSqlTextForGetSNu()
        {
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append("select  ");
            sqlText.Append("jczp.id_sotrudnik,jczp.id_snu, jczp.PROCENTVALUE,jczp.WORKDAYS,jczp.WORKHOURS, jczp.id_remittee,");
            sqlText.Append("(select pgetcode.codesnu from getcodesnu(jczp.id_snu) pgetcode)as codesnu, ");
            sqlText.Append("(jczp.s)as valuesnu, ");
            sqlText.Append("s.namesnu,jczp.dateu ");
            sqlText.Append("from ");
            createMainTableName(ref fdm, ref sqlText, "jczp");
            sqlText.Append("left join snu s on s.id_snu=jczp.id_snu ");
            return sqlText;
        }

       
        
        /// <summary>
        /// Builds REPTABLE with one DISTINCT row per employee and attribute combination. It
        /// includes attendance figures, department data, the journal date and a per-employee saldo.
        /// </summary>
        private StringBuilder createSqlTextForMainTaibleInReport(FilterModel filterModel)
        {
            // The per-employee saldo uses ID_SOURCEFINANCE directly, without checking
            // USESOURCEFINANCE. Any value other than empty or "-1" selects getsimplesaldo_ex.
            string sfinid = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", fdm);

            string notusetbl = FilterModel.getConstrainFromFilterModel("NOTUSETBL", fdm);
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select distinct ");
            sqlText.Append("sotr.id_sotrudnik,sotr.tabnumber,sotr.idcode,sotr.fio,p.namepositions, kat.namekategory, rnk.namerank , ");
            // When NOTUSETBL contains "YES", the four attendance columns are constant zeros, so
            // the column set stays the same either way.
            if (notusetbl.Contains("YES"))
            {
                //не используем модуль "Табель"
                sqlText.Append(" 0 as workdays,0 as workhours,0 as vacationdays, 0 as hospitaldays, ");
            }
            else
            {
                //используем модуль "Табель"
                sqlText.Append("  coalesce((select t.workdays from  tabel t where  t.id_sotrudnik=sotr.id_sotrudnik  and t.dategraph=jc.dater and t.id_tabel in (select min(tabel.id_tabel) from tabel where tabel.id_sotrudnik =sotr.id_sotrudnik and tabel.dategraph=jc.dater)),0) as workdays, ");
                // Each attendance subquery reads the tabel row with the smallest id_tabel for that
                // employee and jc.dater. Several tabel rows for one date therefore still give a
                // single value, and no row gives 0.
                sqlText.Append("  coalesce((select t.workhours from  tabel t where t.id_sotrudnik=sotr.id_sotrudnik  and t.dategraph=jc.dater and t.id_tabel in (select min(tabel.id_tabel) from tabel where tabel.id_sotrudnik =sotr.id_sotrudnik and tabel.dategraph=jc.dater)),0) as workhours, ");
                sqlText.Append("  coalesce((select t.vacationdays from  tabel t where t.id_sotrudnik=sotr.id_sotrudnik  and t.dategraph=jc.dater and t.id_tabel in (select min(tabel.id_tabel) from tabel where tabel.id_sotrudnik =sotr.id_sotrudnik and tabel.dategraph=jc.dater)),0) as vacationdays, ");
                sqlText.Append("  coalesce((select t.hospitaldays from  tabel t where t.id_sotrudnik=sotr.id_sotrudnik  and t.dategraph=jc.dater and t.id_tabel in (select min(tabel.id_tabel) from tabel where tabel.id_sotrudnik =sotr.id_sotrudnik and tabel.dategraph=jc.dater)),0) as hospitaldays, ");
            }
            sqlText.Append("dep.ID_DEPARTMANTS,dep.codedep,dep.namedep,jc.dater, ");
            if (string.IsNullOrEmpty(sfinid) || sfinid == "-1")
                sqlText.Append("coalesce((select sumsaldo from getsimplesaldo(sotr.id_sotrudnik,jc.dater)),0)as sumsaldo ");
            else
                sqlText.Append("coalesce((select sumsaldo from getsimplesaldo_ex(sotr.id_sotrudnik,jc.dater," + toSqlNumber(sfinid) + ")),0)as sumsaldo ");
            sqlText.Append("from ");
            // The journal alias is jc, which the dater column and the saldo subqueries above rely
            // on.
            createMainTableName(ref filterModel, ref sqlText, "jc");
            sqlText.Append(" where jc.codesnu is not null ");
            addConstrainToWhereExpression(ref filterModel, ref sqlText);
            string isFioOrder = FilterModel.getConstrainFromFilterModel("ISFIOORDER", filterModel);
            // A missing or empty ISFIOORDER sorts by department code, table number, category code
            // and rank. Any non-empty value, not only "YES", sorts by department code and repfio.
            if (string.IsNullOrEmpty(isFioOrder))
            {
                sqlText.Append(" order by dep.codedep, sotr.tabnumber, kat.codekategory,rnk.nrank ");
            }
            else
            {
                sqlText.Append(" order by dep.codedep, sotr.repfio");
            }
            return sqlText;
        }

        /// <summary>
        /// Appends the filters in a fixed order: department id, source finance, department code
        /// list, employee id, table number list, category. Each filter adds " and (...)", so the
        /// text must already contain a WHERE. The joins from createMainTableName must also be
        /// present, because the clauses use the dep, sfin and sotr aliases.
        /// </summary>
        private void addConstrainToWhereExpression(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            addAndDepartmantIdConstrain(ref filterModel, ref sqlText);
            addAndSfinIdConstrain(ref filterModel, ref sqlText);
            addAndDepartmantCodeListConstrain(ref filterModel, ref sqlText);
            addAndSotrudnikIdConstrain(ref filterModel, ref sqlText);
            addAndSotrudnikCodeListConstrain(ref filterModel, ref sqlText);
            addAndKategorySotrudnikIdConstrain(ref filterModel, ref sqlText);
        }

        /// <summary>
        /// Limits the rows to one employee category when ISONEKATSOTRUDNIK contains "YES" and
        /// ID_KATEGORY is set.
        /// </summary>
        private void addAndKategorySotrudnikIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            ///Список одной категории сотрудников
            ///" ISONEKATSOTRUDNIK;ID_KATEGORY;0"
            string isonekat = FilterModel.getConstrainFromFilterModel("ISONEKATSOTRUDNIK", filterModel);
            string idKategory = FilterModel.getConstrainFromFilterModel("ID_KATEGORY", filterModel);
            if ((!string.IsNullOrEmpty(isonekat)) && (!string.IsNullOrEmpty(idKategory)))
            {
                if (isonekat.Contains("YES"))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" sotr.id_kategory = " + toSqlNumber(idKategory));
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Limits the rows to a single employee when ISONESOTRUDNIK contains "YES" and ID_SOTRUDNIK
        /// is set.
        /// </summary>
        private static void addAndSotrudnikIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            ///Список одного работника
            ///" ISONESOTRUDNIK;ID_SOTRUDNIK;"
            string isonesotrudnik = FilterModel.getConstrainFromFilterModel("ISONESOTRUDNIK", filterModel);
            string idSotrudnik = FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel);
            if ((!string.IsNullOrEmpty(isonesotrudnik)) && (!string.IsNullOrEmpty(idSotrudnik)))
            {
                if (isonesotrudnik.Contains("YES"))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" sotr.ID_SOTRUDNIK = " + toSqlNumber(idSotrudnik));
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Turns the comma-separated TABNUMLIST into an IN list when ISSOTRUDNIKLIST contains
        /// "YES".
        /// </summary>
        private static void addAndSotrudnikCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            ///Условие на список табельных номеров
            ///" TABNUMLIST;ISSOTRUDNIKLIST;YES"
            string issotrudniklist = FilterModel.getConstrainFromFilterModel("ISSOTRUDNIKLIST", filterModel);
            string tabnumberlist = FilterModel.getConstrainFromFilterModel("TABNUMLIST", filterModel);
            if ((!string.IsNullOrEmpty(issotrudniklist)) && (!string.IsNullOrEmpty(tabnumberlist)))
            {
                // Empty pieces are dropped, but pieces made only of blanks are kept. For example,
                // "12, 15,,x" gives "12", " 15" and "x", which become "sotr.tabnumber in
                // (12,15,null)".
                string[] tempArr = tabnumberlist.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                if ((issotrudniklist.Contains("YES")) && (tempArr.Length > 0))
                {
                    sqlText.Append(" and (");
                    StringBuilder snp = new StringBuilder(toSqlNumber(tempArr[0]));
                    for (int i = 1; i < tempArr.Length; i++)
                    {
                        snp.Append(",");
                        snp.Append(toSqlNumber(tempArr[i]));
                    }
                    sqlText.Append(" sotr.tabnumber in (" + snp.ToString() + ")");
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Turns the comma-separated CODEDEPLIST into "dep.codedep in (...)" when ISDEPARTMANTSLIST
        /// contains "YES". The items are split and converted the same way as the table numbers.
        /// </summary>
        private static void addAndDepartmantCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            ///Условие на список  кодов отделений
            ///" CODEDEPLIST; ISDEPARTMANTSLIST;YES"
            string isdepartmantslist = FilterModel.getConstrainFromFilterModel("ISDEPARTMANTSLIST", filterModel);
            string codedeplist = FilterModel.getConstrainFromFilterModel("CODEDEPLIST", filterModel);
            if ((!string.IsNullOrEmpty(isdepartmantslist)) && (!string.IsNullOrEmpty(codedeplist)))
            {
                string[] tempArr = codedeplist.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                if ((isdepartmantslist.Contains("YES")) && (tempArr.Length > 0))
                {
                    sqlText.Append(" and (");
                    StringBuilder snp = new StringBuilder(toSqlNumber(tempArr[0]));
                    for (int i = 1; i < tempArr.Length; i++)
                    {
                        snp.Append(",");
                        snp.Append(toSqlNumber(tempArr[i]));
                    }
                    sqlText.Append(" dep.codedep in (" + snp.ToString() + ")");
                    sqlText.Append(" )");
                }
            }

        }

        /// <summary>
        /// Limits the rows to one department id when ISONEDEPARTMANT contains "YES" and
        /// ID_DEPARTMANTS is set.
        /// </summary>
        private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            ///Условия на  коды отделений
            //" ISONEDEPARTMANT;ID_DEPARTMANTS;0"
            string isone = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string iddep = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);

            if ((!string.IsNullOrEmpty(isone)) && (!string.IsNullOrEmpty(iddep)))
            {
                if ((isone.Contains("YES")))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" dep.id_departmants = " + toSqlNumber(iddep));
                    sqlText.Append(" )");
                }

            }
        }

        /// <summary>
        /// Applies the same test as addAndDepartmantIdConstrain but returns the converted id for
        /// use as a procedure argument. It returns an empty string when the filter is off, and
        /// "null" when the id is not numeric.
        /// </summary>
        private static string getDepartmantIdConstrain(ref FilterModel filterModel)
        {
            ///Условия на  коды отделений
            //" ISONEDEPARTMANT;ID_DEPARTMANTS;0"
            string isone = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string iddep = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);

            if ((!string.IsNullOrEmpty(isone)) && (!string.IsNullOrEmpty(iddep)))
            {
                if ((isone.Contains("YES")))
                {
                    return toSqlNumber(iddep);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the source-finance id for the saldo procedures when USESOURCEFINANCE contains
        /// "YES" and an id is given. Otherwise it returns an empty string, which
        /// createSqlTextForGetTotalSaldo reads as "no filter".
        /// </summary>
        private static string getSFinIdConstrain(ref FilterModel filterModel)
        {
            string usSFin = FilterModel.getConstrainFromFilterModel("USESOURCEFINANCE", filterModel);
            string sfinId = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel);
            if ((!string.IsNullOrEmpty(usSFin)) && (!string.IsNullOrEmpty(sfinId)))
            {
                if ((usSFin.Contains("YES")))
                {
                    return toSqlNumber(sfinId);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds the source-finance filter on the joined sfin row, under the same conditions as
        /// getSFinIdConstrain.
        /// </summary>
        private static void addAndSfinIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            ///Условия на  коды источников финансирования
            ///" ID_SOURCEFINANCE;YES"
            string usSFin = FilterModel.getConstrainFromFilterModel("USESOURCEFINANCE", filterModel);
            string sfinId = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel);
            if ((!string.IsNullOrEmpty(usSFin)) && (!string.IsNullOrEmpty(sfinId)))
            {
                if ((usSFin.Contains("YES")))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" sfin.ID_SOURCEFINANCE = " + toSqlNumber(sfinId));
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Writes the FROM source under the given alias, followed by six left joins. Because the
        /// joins are left joins, journal rows without a matching employee, department, position,
        /// source finance, category or rank are kept, with nulls in those columns.
        /// </summary>
        private static void createMainTableName(ref FilterModel filterModel, ref StringBuilder sqlText, string mainTableSecondName)
        {
            ///Журнал для предыдущего периода в качестве основной таблицы
            ///" ISPREDPERIODCALC;CALCDATE",
            string ispredperiod = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            string ispredperiodDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            // With ISPREDPERIODCALC set to "YES", the journal comes from the getjournalnak
            // procedure for the first day of the month of CALCDATE, instead of from journalcalczp.
            if ((!string.IsNullOrEmpty(ispredperiod)) && (ispredperiod.Contains("YES")))
            {
                DateTime tempUderNachDate;
                // A failed parse leaves DateTime.MinValue, so month 1 of year 1 is used. Parsing
                // follows the current culture's date format.
                DateTime.TryParse(ispredperiodDate, out tempUderNachDate);
                // The result is "01." followed by the month, a dot and the year. The month is not
                // padded, so month 3 is written as "3".
                ispredperiodDate = "01." + tempUderNachDate.Month.ToString() + "." + tempUderNachDate.Year.ToString();
                sqlText.Append("getjournalnak('" + ispredperiodDate + "') " + mainTableSecondName + " ");
            }
            else
            {
                sqlText.Append("journalcalczp  " + mainTableSecondName + " ");
            }
            sqlText.Append("left join sotrudnik sotr on " + mainTableSecondName + ".id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append("left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append("left join positions p on p.id_positions=sotr.id_positions ");
            // Source finance joins through the main alias's ID_SOURS column rather than through
            // the employee, so the source finance is taken per journal row.
            sqlText.Append("left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=" + mainTableSecondName + ".ID_SOURS ");
            sqlText.Append("left join kategory kat on kat.id_kategory=sotr.id_kategory ");
            sqlText.Append("left join rank rnk on rnk.id_rank=sotr.id_rank ");
        }

        #endregion
    }
}
