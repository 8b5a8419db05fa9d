/*
 * Builds a per-employee income summary for a report from the journalnak table, driven by a filter
 * model that supplies the period, a department or an employee, and optional sums for earlier
 * months. initDataSet runs two SQL texts over one Firebird connection: a grouped sum of journal
 * amounts per group type and employee, and a distinct employee list that is used only when a
 * department is given. createData folds one employee's grouped rows, plus any earlier-month sums
 * from the filter, into a single row of the REPTABLE1 table that MakeTable defines. The PROPS
 * table is copied in unchanged, and a one-row DATEINFO table carries the period bounds for the
 * report header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.Rtf;
using PerpetuumSoft.Reporting.Export.ExcelXml;
using PerpetuumSoft.Reporting.View;
using PerpetuumSoft.Reporting.DataProviders;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.SimpleReport;
using FirebirdSql.Data.FirebirdClient;


namespace Talnovio.WC.Report.SpravkaForDeclaraciya2
{
    /// <summary>
    /// Report class that replaces the base data loading with a computed REPTABLE1 table and the
    /// PROPS and DATEINFO tables.
    /// </summary>
    public class WageTotalReport : DefaultSimpleReportForOneTable
    {
        public WageTotalReport(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager
            , string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        { 
        }
        /// <summary>
        /// Runs the full build and returns the same DataSet. If initDataSet returns early because
        /// the filter or a date bound is missing, the DataSet comes back without new tables.
        /// </summary>
        public DataSet getFilledDataSet()
        {
            this.initDataSet();
            return this.DataSet;
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null value becomes an empty string, and the caller adds the
        /// surrounding quotes.
        /// </summary>
        private static string toSqlLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        /// <summary>
        /// Lets through only text that parses as a long, for example "42" gives 42. Empty or
        /// non-numeric text gives NULL, and a comparison such as id=NULL matches no row in SQL, so
        /// the query then returns nothing.
        /// </summary>
        private static string toSqlNumber(string value)
        {
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "NULL";
        }
        /// <summary>
        /// Builds the main query, which sums journal amounts per accrual code and group type for
        /// one employee or for a whole department within the period.
        /// </summary>
        private StringBuilder createSqlText(FilterModel filterModel)
        {
            string id_departmants = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            
            StringBuilder sbSQLText = new StringBuilder();

            sbSQLText.Append("select sum(j.s) as sum_total, j.codesnu, tnu.ntypegroupsnu, ");
            sbSQLText.Append(" j.id_sotrudnik, s.repfio, s.idcode, tesv.ntypeesv, ");

            // The period bounds are echoed as constant columns so that createData can read them
            // back from every result row.
            sbSQLText.Append("'" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + "' as BDATE, ");
            sbSQLText.Append("'" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + "' as EDATE ");

            sbSQLText.Append(" from journalnak j ");
            sbSQLText.Append(" left join snu nu on nu.id_snu=j.id_snu ");
            sbSQLText.Append(" left join typegroupsnu tnu on tnu.id_typegroupsnu=nu.groupsnu ");
            sbSQLText.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            sbSQLText.Append(" left join typeesv tesv on tesv.id_typeesv=s.id_typeesv ");
            // With no department, only the filter's employee is selected. With a department, every
            // employee whose record carries that department is selected.
            if (string.IsNullOrEmpty( id_departmants))
            {
                sbSQLText.Append(" where j.id_snu>0 and j.id_sotrudnik=" + toSqlNumber(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()));
            }
            else
            {
                sbSQLText.Append(" where j.id_snu>0 and s.ID_DEPARTMANTS=" + toSqlNumber(id_departmants));
            }
            // Both bounds are inclusive, and the quoted texts are compared with the date column by
            // the database.
            sbSQLText.Append(" and j.dater>='" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + "' ");
            sbSQLText.Append(" and j.dater<='" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + "' ");

            // Every non-summed column is grouped, so each result row is one accrual code for one
            // employee. Rows without a matching group type still appear, with a null group type.
            sbSQLText.Append(" group by j.codesnu, tnu.ntypegroupsnu, j.id_sotrudnik,  s.repfio, s.idcode, tesv.ntypeesv " +
                            "    order by j.codesnu  ");
            return sbSQLText;
        }
        /// <summary>
        /// Builds the query that lists the distinct employees with journal entries in the period.
        /// initDataSet uses it only in department mode to decide which employees get a row.
        /// </summary>
        private StringBuilder createSqlTextForListSotr(FilterModel filterModel)
        {
            string id_departmants = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            
            StringBuilder sbSQLText = new StringBuilder();
            sbSQLText.Append("select distinct ");                      
            sbSQLText.Append(" j.id_sotrudnik, s.repfio, s.idcode, tesv.ntypeesv, ");

            sbSQLText.Append("'" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + "' as BDATE, ");
            sbSQLText.Append("'" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + "' as EDATE ");

            sbSQLText.Append(" from journalnak j ");
            sbSQLText.Append(" left join snu nu on nu.id_snu=j.id_snu ");
            sbSQLText.Append(" left join typegroupsnu tnu on tnu.id_typegroupsnu=nu.groupsnu ");
            sbSQLText.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            sbSQLText.Append(" left join typeesv tesv on tesv.id_typeesv=s.id_typeesv ");

            if (string.IsNullOrEmpty(id_departmants))
            {
                sbSQLText.Append(" where j.id_snu>0 and j.id_sotrudnik=" + toSqlNumber(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()));
            }
            else
            {
                sbSQLText.Append(" where j.id_snu>0 and s.ID_DEPARTMANTS=" + toSqlNumber(id_departmants));

                //пользователь работает в разрезе отдела все пользователи отдела
                //если пользователь вернулся из контекстного отчета по выбранному сотруднику
                if (!string.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel)))
                {
                    // Narrows the department list to a single employee while keeping the
                    // department condition as well.
                    sbSQLText.Append(" and j.id_sotrudnik=" + toSqlNumber(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()));
                }
            }

            sbSQLText.Append(" and j.dater>='" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + "' ");
            sbSQLText.Append(" and j.dater<='" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + "' ");
            return sbSQLText;
        }

        /// <summary>
        /// Fills the report DataSet. It does nothing when there is no filter or when either period
        /// bound is empty, because every query needs both dates.
        /// </summary>
        protected override void initDataSet()
        {
            if (fdm == null)
                return;
            if (string.IsNullOrEmpty( FilterModel.getConstrainFromFilterModel("BEGDATE", fdm).ToString()) || string.IsNullOrEmpty( FilterModel.getConstrainFromFilterModel("ENDDATE", fdm).ToString()))
                return;


            StringBuilder sbSQLText = this.createSqlText(fdm);

            ArrayList al = new ArrayList();
            FbConnection connThere = managerConnection.getNewConnection(ref al);
            FbDataAdapter adpt = new FbDataAdapter(sbSQLText.ToString(), connThere);

            // Both adapters share one connection, so the connection is opened and disposed only
            // once.
            StringBuilder sbSQLText2 = this.createSqlTextForListSotr(fdm);
            FbDataAdapter adpt1 = new FbDataAdapter(sbSQLText2.ToString(), connThere);
            try
            {
                // Because the connection is opened explicitly, each Fill call uses it and leaves
                // it open, instead of opening and closing it itself.
                connThere.Open();
                // Tables from an earlier run are removed so that a second run neither fails on
                // REPTABLE1 nor appends to PROPS.
                foreach (string tableName in new string[] { "REPTABLE1", "PROPS" })
                {
                    if (this.DataSet.Tables.Contains(tableName)) this.DataSet.Tables.Remove(tableName);
                }
                DataTable dtTemp = MakeTable();
                                
                DataSet ds = new DataSet();
                // The raw grouped rows go into a local DataSet as VIBORKA. Only the computed
                // REPTABLE1 reaches the report DataSet.
                adpt.Fill(ds, "VIBORKA");

                adpt = new FbDataAdapter("select * from PROPS", connThere);
                // PROPS is copied without filtering into the report DataSet.
                adpt.Fill(this.DataSet, "PROPS");
                

                // In department mode, one summary row is produced for each listed employee.
                // Otherwise exactly one row is produced, for the filter's employee.
                if (!string.IsNullOrEmpty( FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", fdm)))
                {
                    adpt1.Fill(ds, "LISTSOTR");
                    foreach (DataRow dr in ds.Tables["LISTSOTR"].Rows)
                    {
                        createData(ds, ref dtTemp, dr["ID_SOTRUDNIK"].ToString());
                    }
                }
                else
                {
                    createData(ds, ref dtTemp, FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", fdm));
                }
                
                // REPTABLE1 is added only after all of its rows exist. If an exception occurs
                // before this point, the table is never added.
                this.DataSet.Tables.Add(dtTemp);

                // The DATEINFO structure has to exist before addDateInformation, which looks the
                // table up by name and adds a row to it.
                createStructureTableForHeaderInfo(this.DataSet);
                
                this.addDateInformation(this.DataSet, fdm);
               
                
            }
            catch (Exception exp)
            {
                // Any failure during loading is shown to the user and then swallowed, so callers
                // still receive whatever part of the DataSet had been built by then.
                MessageBox.Show(exp.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                // Runs on both success and failure, so the connection is released whether or not
                // the loading completed.
                connThere.Dispose();
            }

            
        }
        /// <summary>
        /// Adds one summary row to dt for the given employee by totalling that employee's VIBORKA
        /// rows into buckets chosen by group type, then adding any earlier-month sums taken from
        /// the filter.
        /// </summary>
        private void createData(DataSet ds, ref DataTable dt,string id_sotrudnik)
        {

            DataSet dsTemp = new DataSet();
            // The id is placed directly into a DataTable filter expression, so the result depends
            // on it being numeric text.
            DataRow[] drs = ds.Tables["VIBORKA"].Select("ID_SOTRUDNIK=" + id_sotrudnik);
            
            double dohod = 0;
            double premiya = 0;

            double esv = 0;
            double kompnal = 0;

            double pn = 0;
            double dohodnalog = 0;

            string id_sotrudnikTemp = id_sotrudnik;
            string fio = string.Empty;
            string inn = string.Empty;
            string type_esv = string.Empty;
            string name_org = string.Empty;
            // These starting values remain in place when the employee has no rows: the name, INN
            // and ESV type stay empty, and both dates stay at the current time.
            DateTime bdate = DateTime.Now, edate = DateTime.Now;

            foreach (DataRow dr in drs)
            {
                string groupsnu = dr["NTYPEGROUPSNU"].ToString();

                int intgroupsnu = 0;
                // A group type that is missing or not numeric parses to 0, and 0 falls into no
                // bucket, so that amount is ignored.
                int.TryParse(groupsnu, out intgroupsnu);

                double sum_total = 0;
                double.TryParse(dr["SUM_TOTAL"].ToString(), out sum_total);

                //рассчитываем доход и подоходный налог
                if ((intgroupsnu > 0 && intgroupsnu < 100) || intgroupsnu == 108)
                {
                    // Codes 1 to 99 and code 108 count as income, so code 5 is also added to
                    // premiya and code 108 to kompnal. For example, rows 1:1000, 5:200, 106:220
                    // and 101:180 give dohod 1200, premiya 200, esv 220 and pn 180.
                    dohod += sum_total;
                }
                if (intgroupsnu == 5)
                {
                    premiya += sum_total;
                }
                if (intgroupsnu == 106)
                {
                    esv += sum_total;
                }
                if (intgroupsnu == 108)
                {
                    kompnal += sum_total;
                }
                if (intgroupsnu == 101)
                {
                    pn += sum_total;
                }

                // These fields are overwritten on each row, so the last row wins. The query groups
                // by them, which makes them equal across one employee's rows.
                id_sotrudnikTemp = dr["ID_SOTRUDNIK"].ToString();
                fio = dr["REPFIO"].ToString();
                inn = dr["IDCODE"].ToString();
                type_esv = dr["NTYPEESV"].ToString();


                // When parsing fails, TryParse sets the date to DateTime.MinValue, replacing the
                // default current time.
                DateTime.TryParse(dr["BDATE"].ToString(), out bdate);
                DateTime.TryParse(dr["EDATE"].ToString(), out edate);
            }

            //добавляем информацию о доходе за прошлые месяцы
            if (!string.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("COUNTMONTHSBEFORE", fdm).ToString()))
            {
                // For a count of n, the keys SUMNUCH1 through SUMNUCHn (and the matching SUMUDER,
                // SUMMATPOM and SUMOTHER keys) are read. A count that is not numeric parses to 0,
                // so nothing is added.
                string strCountMonthsBefore=FilterModel.getConstrainFromFilterModel("COUNTMONTHSBEFORE", fdm).ToString();
                int intCountMonthsBefore=0;
                int.TryParse(strCountMonthsBefore,out intCountMonthsBefore);
                for (int i = 0; i < intCountMonthsBefore; i++)
                {
                    string strsumnuch = FilterModel.getConstrainFromFilterModel("SUMNUCH"+(i+1).ToString(), fdm).ToString();
                    string strsumuder = FilterModel.getConstrainFromFilterModel("SUMUDER" + (i + 1).ToString(), fdm).ToString();
                    string strsumalim = FilterModel.getConstrainFromFilterModel("SUMALIM" + (i + 1).ToString(), fdm).ToString();
                    string strsumother = FilterModel.getConstrainFromFilterModel("SUMOTHER" + (i + 1).ToString(), fdm).ToString();
                    string strsummatpom = FilterModel.getConstrainFromFilterModel("SUMMATPOM" + (i + 1).ToString(), fdm).ToString();

                    

                    double sumnuch = 0;
                    double sumuder = 0;

                    double sumalim = 0;
                    double sumother = 0;

                    double summatpom = 0;

                    double.TryParse(strsumnuch, out sumnuch);
                    double.TryParse(strsumuder, out sumuder);

                    double.TryParse(strsumalim, out sumalim);
                    double.TryParse(strsumother, out sumother);

                    double.TryParse(strsummatpom, out summatpom);

                    // Each earlier month adds to the same buckets as the journal rows: SUMNUCH to
                    // income, SUMMATPOM to premiya, SUMUDER to esv and SUMOTHER to kompnal. Any
                    // text that fails to parse adds 0.
                    dohod += sumnuch;
                    premiya += summatpom;

                    esv += sumuder;
                    kompnal += sumother;
                }
            }

            DataRow drNewRow = dt.NewRow();

            // The taxable base depends on the ESV type. Type 3 subtracts kompnal and types 1, 2
            // and 4 subtract esv, while any other type leaves it at 0. For example, dohod 1200
            // with esv 220 and type 1 gives 980.
            if (type_esv == "3")
            {
                dohodnalog = dohod - kompnal;
            }
            else if (type_esv == "1" || type_esv == "2" || type_esv == "4")
            {
                dohodnalog = dohod - esv;
            }

            // The id is stored as text into an Int32 column, which relies on the DataRow
            // converting the value when it is assigned.
            drNewRow["ID_SOTRUDNIK"] = id_sotrudnikTemp;
            drNewRow["FIO"] = fio;
            drNewRow["DOHOD"] = dohod;
            drNewRow["DOHODNALOG"] = dohodnalog;
            drNewRow["PN"] = pn;
            drNewRow["PREMIYA"] = premiya;

            drNewRow["ESV"] = esv;
            drNewRow["KOMPNAL"] = kompnal;

            drNewRow["INN"] = inn;

            // The dates are written as short date strings in the current culture, so their exact
            // format depends on the machine.
            drNewRow["BDATE"] = bdate.ToShortDateString();
            drNewRow["EDATE"] = edate.ToShortDateString();

            // The organisation name comes from the filter key NAMEODRG, and every row gets the
            // same value.
            drNewRow["NAMEORGFORSPRAVKA"] = FilterModel.getConstrainFromFilterModel("NAMEODRG", fdm).ToString();
            dt.Rows.Add(drNewRow);
        }
        
        /// <summary>
        /// Defines the empty REPTABLE1 schema that createData fills. Its column names must match
        /// the names the report layout and createData use.
        /// </summary>
        private DataTable MakeTable()
        {
            DataTable dt = new DataTable("REPTABLE1");

            DataColumn column;
            //1                    
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "ID_SOTRUDNIK";
            // AutoIncrement only applies when no value is given; createData always sets it.
            column.AutoIncrement = true;
            dt.Columns.Add(column);
            //2
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "FIO";
            column.DefaultValue = "";
            dt.Columns.Add(column);
            //3
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "INN";
            column.DefaultValue = "";
            dt.Columns.Add(column);
            //4
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "BDATE";
            column.DefaultValue = "";
            dt.Columns.Add(column);
            //5
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "EDATE";
            column.DefaultValue = "";
            dt.Columns.Add(column);

            //6 доход
            column = new DataColumn();
            // The numeric columns have no default value, so any column that createData does not
            // set stays DBNull.
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "DOHOD";
            dt.Columns.Add(column);
            //7 доходный налог
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "DOHODNALOG";
            dt.Columns.Add(column);
            //8
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "PN";
            dt.Columns.Add(column);
            //9
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "PREMIYA";
            dt.Columns.Add(column);
            //10
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "ESV";
            dt.Columns.Add(column);
            //11
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "TYPEESV";
            dt.Columns.Add(column);

            //12
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "NAMEORGFORSPRAVKA";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "KOMPNAL";
            dt.Columns.Add(column);


            return dt;
        }

        /// <summary>
        /// Adds the single header row of DATEINFO, using the period bounds as the raw filter texts.
        /// The table must already have been created by createStructureTableForHeaderInfo.
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            string BEGDATE = FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel);
            string ENDDATE = FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel);
            
            DataRow drHeaderInfo = DataSet.Tables["DATEINFO"].NewRow();
            drHeaderInfo["BEGDATE"] = BEGDATE;
            drHeaderInfo["ENDDATE"] = ENDDATE;
            DataSet.Tables["DATEINFO"].Rows.Add(drHeaderInfo);
            // AcceptChanges marks the new row as unchanged, so it does not show up as a pending
            // insert.
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        /// <summary>
        /// Declares the DATEINFO table with two DATE columns, BEGDATE and ENDDATE, and has
        /// DataSetStructManager create it in the given DataSet.
        /// </summary>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            string tableName = "DATEINFO";
            List<ColumnBaseInfo> columns = new List<ColumnBaseInfo>();

            string columnName = "BEGDATE";
            string columnType = "DATE";
            string columnSize = "0";
            ColumnBaseInfo columnInfo = new ColumnBaseInfo(columnName, columnType, int.Parse(columnSize), false);
            columns.Add(columnInfo);

            columnName = "ENDDATE";
            columnType = "DATE";
            columnSize = "0";
            columnInfo = new ColumnBaseInfo(columnName, columnType, int.Parse(columnSize), false);
            columns.Add(columnInfo);

            DataSetStructManager.createStructureForTableInDataSet(ref ds, tableName, columns, true);
        }
    }
}
