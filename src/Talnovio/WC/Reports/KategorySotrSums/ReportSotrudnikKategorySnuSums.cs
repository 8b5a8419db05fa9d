/*
 * Builds the data set for a report that sums journal amounts by employee category and by snu.
 * initDataSet asks the filter-model helpers for two SQL texts and binds their parameters. It then
 * fills a parent table KATEGORY and a child table SNUKATEGORY over one connection and links them
 * on id_kategory. After that it loads the whole PROPS table and a one-row DATEINFO table. Filter
 * flags choose the journal source (a table, or the getjournalnak call for a month), whether
 * employee counts and work time are added, and whether the finance-source and typeesv filters are
 * applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PerpetuumSoft.Reporting.Components;
using Talnovio.SimpleReport;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace Talnovio.WC.Reports.KategorySotrSums
{
    /// <summary>
    /// Report over one data set whose tables are filled by the initDataSet override below;
    /// everything else in the class is private helpers for that override.
    /// </summary>
    public class ReportSotrudnikKategorySnuSums :
        DefaultSimpleReportForOneTable
    {
        public ReportSotrudnikKategorySnuSums(Talnovio.ManagerConnection.ManagerConnectionSystem manConnection, FilterModel fdm, string repName, PerpetuumSoft.Reporting.Components.ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        /// <summary>
        /// Does nothing when no filter model was given, so the data set stays as the base class
        /// left it.
        /// </summary>
        protected override void initDataSet()
        {
            if (this.fdm != null)
            {
                //конструируем текст запроса-----------------------
                System.Collections.ArrayList recFields = new System.Collections.ArrayList();
                // One connection is shared by both adapters and the PROPS adapter, so every query
                // runs on the same open connection inside the try block.
                FbConnection cn = this.managerConnection.getNewConnection(ref recFields);

                // The category list and the detail list are built from the same journal source and
                // the same typeesv rule, so their id_kategory values line up for the relation
                // below.
                StringBuilder topSelectText = createSqlTextForGetKategoryList(fdm);
                FbDataAdapter topSelect = new FbDataAdapter(topSelectText.ToString(), cn);
                // Parameters are bound only after the SQL text exists, because addQueryParameters
                // decides what to add by searching that text.
                addQueryParameters(topSelect, fdm);

                // Only a value containing "YES" picks the richer query with employee count, work
                // days, work hours and finance source name; null, empty or any other value falls
                // back to the plain sum per category and snu.
                string isCountDistinctSotrudnikId = FilterModel.getConstrainFromFilterModel("ISCOUNTSOTRINSNU", fdm);
                StringBuilder bottomSelectText;
                if (!string.IsNullOrEmpty(isCountDistinctSotrudnikId) && isCountDistinctSotrudnikId.Contains("YES"))
                {
                    bottomSelectText = createSqlTextForGetSNUKategoryListWithCountSotr(fdm);
                }
                else
                {
                    bottomSelectText = createSqlTextForGetSNUKategoryList(fdm);
                }
                

                FbDataAdapter bottomSelect = new FbDataAdapter(bottomSelectText.ToString(), cn);
                addQueryParameters(bottomSelect, fdm);



                //конец конструрования текста запроса-------------
                try
                {//открываем соединение и читаем данные

                    cn.Open();
                    // The table names KATEGORY and SNUKATEGORY are used again by the relation just
                    // below, so they must be changed together.
                    topSelect.Fill(this.DataSet, "KATEGORY");
                    bottomSelect.Fill(this.DataSet, "SNUKATEGORY");
                    // Parent rows come from KATEGORY and child rows from SNUKATEGORY, both keyed
                    // on id_kategory. The category query groups by id_kategory, so each category
                    // appears once on the parent side.
                    DataRelation relation = new DataRelation("SNUKAT", this.DataSet.Tables["KATEGORY"].Columns["id_kategory"], this.DataSet.Tables["SNUKATEGORY"].Columns["id_kategory"]);
                    // The relation is only added when the data set does not already have one named
                    // SNUKAT, so filling the same data set twice does not add a second relation
                    // with that name.
                    if (!this.DataSet.Relations.Contains("SNUKAT"))
                        this.DataSet.Relations.Add(relation);
                    using (FbDataAdapter propsAdapter = new FbDataAdapter("select * from PROPS", cn))
                        propsAdapter.Fill(this.DataSet, "PROPS");

                    // Must run before addDateInformation, which writes rows into the DATEINFO
                    // table that this call defines.
                    createStructureTableForHeaderInfo(DataSet);
                    addDateInformation(DataSet, this.fdm);
                }
                catch (Exception ex)
                {//в случае возникновения исключений отображаем информацию о нем
                    MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
                    tst();
                }
                finally
                {
                    topSelect.Dispose();
                    bottomSelect.Dispose();
                    cn.Dispose();
                }
            }
        }

        private static void addQueryParameters(FbDataAdapter adapter, FilterModel filterModel)
        {
            FbCommand command = adapter.SelectCommand;
            if (command.CommandText.Contains("@typeEsvId"))
                command.Parameters.AddWithValue("@typeEsvId", getTypeEsvConstrain(ref filterModel));
            if (command.CommandText.Contains("@sourceId"))
                command.Parameters.AddWithValue("@sourceId", FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel));
        }

        /// <summary>
        /// Writes a single row into DATEINFO holding the filter's CALCDATE text, which the report
        /// reads as its header data.
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            string date1 = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            string date2 = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            DataRow newRow = DataSet.Tables["DATEINFO"].NewRow();
            newRow["BEGDATE"] = date1;
            newRow["ENDDATE"] = date2;
            DataSet.Tables["DATEINFO"].Rows.Add(newRow);
            // Marks the new row as unchanged, so the data set reports no pending changes for
            // DATEINFO.
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        /// <summary>
        /// Defines DATEINFO with two DATE columns, BEGDATE and ENDDATE, through the shared
        /// structure manager; the table is passed by ref together with the data set.
        /// </summary>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            string nameTable = "DATEINFO";
            List<ColumnBaseInfo> listColumnsInfo = new List<ColumnBaseInfo>();
           
            listColumnsInfo.Add(new ColumnBaseInfo("BEGDATE", "DATE",int.Parse( "0"), false));
            listColumnsInfo.Add(new ColumnBaseInfo("ENDDATE", "DATE", int.Parse("0"), false));
            
            DataSetStructManager.createStructureForTableInDataSet(ref ds, nameTable, listColumnsInfo, true);
        }

        /// <summary>
        /// Groups the journal by category, snu and finance source name, and adds the count of
        /// distinct employees and the summed work days and hours to each group. Four WHERE variants
        /// cover the on/off combinations of the finance-source filter (ISONESFIN) and the typeesv
        /// filter.
        /// </summary>
        private StringBuilder createSqlTextForGetSNUKategoryListWithCountSotr(FilterModel filterModel)
        {
            string isOnesFin = FilterModel.getConstrainFromFilterModel("ISONESFIN", filterModel);
            string sourceId = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel);
            string typeEsvId = getTypeEsvConstrain(ref filterModel);
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select sum(j.s) as VALUESNU, count( distinct j.id_sotrudnik) as COUNTSOTRINSNU,  sum(j.WORKDAYS) as SNUWORKDAYS, sum(j.WORKHOURS) as SNUWORKHOURS ,k.id_kategory, k.namekategory, j.id_snu,sn.codesnu, sn.namesnu,sfin.namesource from ");
            // Appends the journal source with alias j; the join text that follows relies on that
            // alias and on the trailing space.
            createMainTableName(ref filterModel, ref sqlText, "j");
            if (!string.IsNullOrEmpty(isOnesFin) && isOnesFin.Contains("YES"))
            {
                if (string.IsNullOrEmpty(typeEsvId))
                {
                    // Every variant keeps only rows with id_snu not equal to -1 and codesnu above
                    // 2000; the variants differ only in the extra source and typeesv conditions.
                    sqlText.Append(@"left join sotrudnik s on j.id_sotrudnik=s.id_sotrudnik left join kategory k on s.id_kategory=k.id_kategory left join snu sn on j.id_snu=sn.id_snu left join  sourcefinance sfin on sfin.id_sourcefinance = j.id_sours where j.id_snu<>-1 and j.codesnu>2000 and j.id_sours=@sourceId  group by k.id_kategory, k.namekategory,j.id_snu,sn.codesnu, sn.namesnu,sfin.namesource order by sfin.namesource,k.id_kategory, j.id_snu");
                }
                else
                {
                    sqlText.Append(@"left join sotrudnik s on j.id_sotrudnik=s.id_sotrudnik left join kategory k on s.id_kategory=k.id_kategory left join snu sn on j.id_snu=sn.id_snu left join  sourcefinance sfin on sfin.id_sourcefinance = j.id_sours where j.id_snu<>-1 and j.codesnu>2000 and j.id_sours=@sourceId and s.id_typeesv=@typeEsvId group by k.id_kategory, k.namekategory,j.id_snu,sn.codesnu, sn.namesnu,sfin.namesource order by sfin.namesource,k.id_kategory, j.id_snu");
                }
            }
            else
            {
                if (string.IsNullOrEmpty(typeEsvId))
                {
                    sqlText.Append(@"left join sotrudnik s on j.id_sotrudnik=s.id_sotrudnik left join kategory k on s.id_kategory=k.id_kategory left join snu sn on j.id_snu=sn.id_snu left join  sourcefinance sfin on sfin.id_sourcefinance = j.id_sours where j.id_snu<>-1 and j.codesnu>2000 group by k.id_kategory, k.namekategory,j.id_snu,sn.codesnu, sn.namesnu,sfin.namesource order by sfin.namesource,k.id_kategory, j.id_snu");
                }
                else
                {
                    sqlText.Append(@"left join sotrudnik s on j.id_sotrudnik=s.id_sotrudnik left join kategory k on s.id_kategory=k.id_kategory left join snu sn on j.id_snu=sn.id_snu left join  sourcefinance sfin on sfin.id_sourcefinance = j.id_sours where j.id_snu<>-1 and j.codesnu>2000 and s.id_typeesv=@typeEsvId group by k.id_kategory, k.namekategory,j.id_snu,sn.codesnu, sn.namesnu,sfin.namesource order by sfin.namesource,k.id_kategory, j.id_snu");
                }
            }
            
                // Ordering by source name first keeps the rows of one finance source together
                // before category and snu.
                return sqlText;
        }

        /// <summary>
        /// Chooses the FROM source for all three queries. With ISPREDPERIODCALC containing "YES",
        /// the CALCDATE text is parsed with the current culture, turned into the first day of its
        /// month, and passed to getjournalnak. Any other value uses the journalcalczp table.
        /// </summary>
        private static void createMainTableName(ref FilterModel filterModel, ref StringBuilder sqlText, string mainTableSecondName)
        {
            string isPredPeriod = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            string date = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            if (!(string.IsNullOrEmpty(isPredPeriod)) && isPredPeriod.Contains("YES"))
            {
                DateTime calcDate;
                // If parsing fails, calcDate keeps DateTime's default value, so the text built
                // below uses month 1 and year 1.
                DateTime.TryParse(date, out calcDate);
                // Month and year are written without zero padding, so a March calc date gives
                // "01.3." followed by the year.
                date = "01." + calcDate.Month.ToString() + "." + calcDate.Year.ToString();

                sqlText.Append("getjournalnak('" + date + "') " + mainTableSecondName + " ");

            }
            else
            {
                sqlText.Append("journalcalczp  " + mainTableSecondName + " ");
            }
        }

        private static void addSnuConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            string isPredPeriod = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            string date = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);

            if ((!(string.IsNullOrEmpty(isPredPeriod)) && isPredPeriod.Contains("YES"))
                && !string.IsNullOrEmpty(date))
            {
                string isOnlyNotPayd = FilterModel.getConstrainFromFilterModel("ISONLYNOTPAYD", filterModel);
                if (!string.IsNullOrEmpty(isOnlyNotPayd))
                {
                    if (isOnlyNotPayd.Contains("YES"))
                    {
                        sqlText.Append(" and (");
                        sqlText.Append(" jczp.codesnu not in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) ");
                        sqlText.Append(" )");
                    }
                }
            }
        }

        /// <summary>
        /// Plain variant of the detail query: one summed VALUESNU per category and snu, with the
        /// optional typeesv filter and no employee count, work time or finance source.
        /// </summary>
        private StringBuilder createSqlTextForGetSNUKategoryList(FilterModel filterModel)
        {
            string typeEsvId = getTypeEsvConstrain(ref filterModel);

            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select sum(j.s) as VALUESNU,  k.id_kategory, k.namekategory, j.id_snu,sn.codesnu, sn.namesnu from ");
            createMainTableName(ref filterModel, ref sqlText, "j");
            if (string.IsNullOrEmpty(typeEsvId))
            {
                sqlText.Append(@"left join sotrudnik s on j.id_sotrudnik=s.id_sotrudnik left join kategory k on s.id_kategory=k.id_kategory left join snu sn on j.id_snu=sn.id_snu where j.id_snu<>-1 and j.codesnu>2000 group by k.id_kategory, k.namekategory,j.id_snu,sn.codesnu, sn.namesnu order by k.id_kategory, j.id_snu");
            }
            else
            {
                sqlText.Append(@"left join sotrudnik s on j.id_sotrudnik=s.id_sotrudnik left join kategory k on s.id_kategory=k.id_kategory left join snu sn on j.id_snu=sn.id_snu where j.id_snu<>-1 and j.codesnu>2000 and s.id_typeesv=@typeEsvId group by k.id_kategory, k.namekategory,j.id_snu,sn.codesnu, sn.namesnu order by k.id_kategory, j.id_snu");
            }
            return sqlText;
        }
        /// <summary>
        /// Parent query for the relation. It lists each category with its code, name and distinct
        /// employee count, using the same journal source and filters as the detail query.
        /// </summary>
        private StringBuilder createSqlTextForGetKategoryList(FilterModel filterModel)
        {
          string typeEsvId=getTypeEsvConstrain(ref filterModel);

             StringBuilder sqlText = new StringBuilder();
             sqlText.Append(@"select distinct k.id_kategory,k.codekategory,k.namekategory, count( distinct s.id_sotrudnik) from ");
             createMainTableName(ref filterModel, ref sqlText, "j");
             if(string.IsNullOrEmpty(typeEsvId))
             {
              sqlText.Append(@"left join sotrudnik s on j.id_sotrudnik=s.id_sotrudnik left join kategory k on s.id_kategory=k.id_kategory left join snu sn on j.id_snu=sn.id_snu where j.id_snu<>-1 and j.codesnu>2000 group by k.id_kategory,k.codekategory,k.namekategory  order by k.id_kategory,k.codekategory,k.namekategory");
             }
             else
             {
                 sqlText.Append(@"left join sotrudnik s on j.id_sotrudnik=s.id_sotrudnik left join kategory k on s.id_kategory=k.id_kategory left join snu sn on j.id_snu=sn.id_snu where j.id_snu<>-1 and j.codesnu>2000  and s.id_typeesv=@typeEsvId  group by k.id_kategory,k.codekategory,k.namekategory  order by k.id_kategory,k.codekategory,k.namekategory");
             }
                return sqlText;
        }

        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string isOneDepartm = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string departmantId = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);

            if (!(string.IsNullOrEmpty(isOneDepartm) || string.IsNullOrEmpty(departmantId)))
            {
                long parsedDepartmantId;
                if (isOneDepartm.Contains("YES") && long.TryParse(departmantId, out parsedDepartmantId))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" dep.id_departmants = " + parsedDepartmantId.ToString());
                    sqlText.Append(" )");
                }
            }
        }

        private static string getDepartmantIdConstrain(ref FilterModel filterModel)
        {
            string isOneDepartm = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string departmantId = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);

            if (!(string.IsNullOrEmpty(isOneDepartm) || string.IsNullOrEmpty(departmantId)))
            {
                if (isOneDepartm.Contains("YES"))
                {
                    return departmantId;
                }
            }

            return string.Empty;
        }

        private static string getTypeEsvConstrain(ref FilterModel filterModel)
        {
            string typeEsvId = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            string typeUseEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);

            if (typeUseEsv.Contains("NO"))
            {
                typeEsvId = string.Empty;
            }

            return typeEsvId;
        }
    }
}
