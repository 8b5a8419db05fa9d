/*
 * Loads one employee's wage totals per date for a period into table REPTABLE1, then adds a
 * DATEINFO table holding the period bounds. initDataSet reads the filter, has createSqlText
 * assemble the Firebird SQL, fills the table, can prepend hand-entered rows for earlier months,
 * and then builds and fills DATEINFO. The TYPEREP constraint decides which sum columns the query
 * returns. SUMSTATE decides whether a further row, built from entered figures or from
 * journalcalczp, is appended through union all. getFilledDataSet runs all of this and returns the
 * shared DataSet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Talnovio.SimpleReport;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using PerpetuumSoft.Reporting.Components;
using System.Windows.Forms;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using System.Collections;

namespace Talnovio.WC.Report.JournalNakInfo
{
    public class WageTotalReport : DefaultSimpleReportForOneTable
    {
        public WageTotalReport(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
            
        }

        /// <summary>
        /// Returns the DataSet property whether or not initDataSet filled it: after an early return
        /// or a caught error, it holds whatever was there before or was loaded partway.
        /// </summary>
        public DataSet getFilledDataSet()
        {
            initDataSet();
            return DataSet;
        }

        /// <summary>
        /// Wraps a value in single quotes and doubles any quote inside, so O'Neil becomes
        /// 'O''Neil'. Null becomes ''.
        /// </summary>
        private static string toSqlLiteral(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Builds the SQL in up to two halves joined by union all, ordered by date. Both halves
        /// test TYPEREP with the same conditions, so they always return the same list of columns,
        /// which the union requires.
        /// </summary>
        StringBuilder createSqlText(FilterModel filterModel)
        {
            // TYPEREP "2" or "3" adds SumUder, "4" adds SumUderAlim, SumKompNaloga and SumMatPom,
            // "5" adds all four, and any other value returns only SumNACH.
            string typerep= FilterModel.getConstrainFromFilterModel("TYPEREP", filterModel).ToString();
            string sumstate = FilterModel.getConstrainFromFilterModel("SUMSTATE", filterModel).ToString();
            // Commas become points so the value can be cast to a number in SQL, for example
            // "1234,56" becomes '1234.56' and is then cast as double precision.
            string calcsumNach = FilterModel.getConstrainFromFilterModel("SUMNUCH", filterModel).ToString().Replace(",", ".");
            string calcSumUder = FilterModel.getConstrainFromFilterModel("SUMUDER", filterModel).ToString().Replace(",", ".");
            string calcsumAlim = FilterModel.getConstrainFromFilterModel("SUMALIM", filterModel).ToString().Replace(",", ".");
            string calcsumOther = FilterModel.getConstrainFromFilterModel("SUMOTHER", filterModel).ToString().Replace(",", ".");
            string calcsummatpom = FilterModel.getConstrainFromFilterModel("SUMMATPOM", filterModel).ToString().Replace(",", ".");
            
       

            StringBuilder sqlText = new StringBuilder();

            // Distinct collapses the several journal rows of one date into one row, because the
            // selected columns are the same for each of them.
            sqlText.Append(" select distinct ");
            sqlText.Append(" jnak.dater,po.namepositions,");
            // Sums, for the row's date, the amounts with codes above 2000. Nothing is coalesced
            // here, so if no code matches the result is null, not 0. A code of exactly 2000 counts
            // neither here nor in SumUder.
            sqlText.Append("(select ");
            sqlText.Append(" sum(jnakProc.s) ");
            sqlText.Append(" from getjournalnak(jnak.dater) jnakProc ");
            sqlText.Append(" where jnakProc.codesnu>2000 and jnakProc.id_sotrudnik=sotr.id_sotrudnik) as SumNACH, ");
            if (typerep=="2" || typerep =="3" || typerep=="5")
            {
                // Sums the codes below 2000, leaving out the codes whose group has type 111 or
                // 112.
                sqlText.Append("(select ");
                sqlText.Append(" sum(jnakProc.s) ");
                sqlText.Append(" from getjournalnak(jnak.dater) jnakProc ");
                sqlText.Append(" where jnakProc.codesnu<2000 and jnakProc.codesnu not in");
                sqlText.Append(" (select snu.codesnu from snu where snu.groupsnu in ");
                sqlText.Append(" (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) and jnakProc.id_sotrudnik=sotr.id_sotrudnik) as SumUder, ");
            }
            if (typerep=="4" || typerep=="5")
            {
                // Unlike SumNACH and SumUder, these three sums are wrapped in coalesce, so they
                // read 0 when no code matches.
                sqlText.Append("coalesce( ");
                sqlText.Append("(select ");
                sqlText.Append(" sum(jnakProc.s) ");
                sqlText.Append(" from getjournalnak(jnak.dater) jnakProc ");
                sqlText.Append(" where (");
                sqlText.Append("jnakProc.codesnu in");
                sqlText.Append("(769,770)");
                sqlText.Append("or (jnakProc.codesnu in ");
                sqlText.Append(" (select snu.codesnu from snu where snu.groupsnu in ");
                sqlText.Append(" (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu=107)))");
                sqlText.Append(")and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumUderAlim, ");

                sqlText.Append("coalesce( (select ");
                sqlText.Append(" sum(jnakProc.s) ");
                sqlText.Append(" from getjournalnak(jnak.dater) jnakProc ");
                sqlText.Append(" where ");
                sqlText.Append("((jnakProc.codesnu in ");
                sqlText.Append(" (select snu.codesnu from snu where snu.groupsnu in ");
                sqlText.Append(" (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu=108))))");
                sqlText.Append("and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumKompNaloga, ");

                sqlText.Append("coalesce( (select ");
                sqlText.Append(" sum(jnakProc.s) ");
                sqlText.Append(" from getjournalnak(jnak.dater) jnakProc ");
                sqlText.Append(" where ");
                sqlText.Append("((jnakProc.codesnu in ");
                sqlText.Append(" (select snu.codesnu from snu where snu.groupsnu in ");
                sqlText.Append(" (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu=5))))");
                sqlText.Append("and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumMatPom, ");
            }

            // Returns a constant zero column in both union halves, so the column is always present
            // in the result.
            sqlText.Append(" cast (0 as double precision)as naRuki, ");
            sqlText.Append(" sotr.* ");
            // Left joins, but the where clause on sotr.id_sotrudnik drops any journal row that has
            // no matching employee.
            sqlText.Append("from journalnak jnak left join sotrudnik sotr on jnak.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append("    left join positions po on po.id_positions=sotr.id_positions ");
            sqlText.Append("where ");
            sqlText.Append("sotr.id_sotrudnik=" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()));
            // The bounds are inclusive. The dates are passed as quoted text, so Firebird has to
            // convert them, which means the date format depends on how the filter stores them.
            sqlText.Append("and jnak.dater>=" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + " and jnak.dater<=" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + " ");

            
            // For any SUMSTATE other than INPUT or CALC, the query has only the journal half.
            if (sumstate=="INPUT" || sumstate=="CALC")
            {
                sqlText.Append(" union all ");
                if (sumstate=="INPUT")
                { 
                // The appended row is dated ENDDATE, so with order by 1 it sorts after or
                // alongside the last journal date.
                sqlText.Append(" select distinct  (cast (" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + " as date)) as dater,po.namepositions, ");
                // Takes the figures typed into the filter, not values from the database.
                sqlText.Append(" (cast (" + toSqlLiteral(calcsumNach) + " as double precision)) as SumNACH, ");
                if (typerep == "2" || typerep == "3" || typerep == "5")
                {
                    sqlText.Append(" (cast (" + toSqlLiteral(calcSumUder) + " as double precision)) as SumUder, ");
                }
                if (typerep == "4" || typerep == "5")
                {
                    sqlText.Append(" ( cast (" + toSqlLiteral(calcsumAlim) + " as double precision)) as SumUderAlim, ");
                    sqlText.Append(" (cast (" + toSqlLiteral(calcsumOther) + " as double precision)) as SumKompNaloga, ");
                    sqlText.Append(" (cast (" + toSqlLiteral(calcsummatpom) + " as double precision)) as SumMatPom, ");
                }
                sqlText.Append(" cast (0 as double precision)as naRuki, ");
                sqlText.Append(" sotr.* ");
                sqlText.Append(" from journalnak jnak left join sotrudnik sotr on jnak.id_sotrudnik=sotr.id_sotrudnik ");
                sqlText.Append(" left join positions po on po.id_positions=sotr.id_positions ");

                
                sqlText.Append(" where sotr.id_sotrudnik=" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()));

                // Joining on the journal entries of the period; distinct collapses them to one row,
                // and with no journal entry in the period the INPUT row does not appear.
                sqlText.Append(" and  jnak.dater>=" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + " and jnak.dater<=" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + " ");
                }
                else
                {

                    // The CALC half sums the rows of journalcalczp for the employee and has no
                    // date filter. Distinct again turns the joined rows into a single row.
                    sqlText.Append(" select distinct  (cast (" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + " as date)) as dater,po.namepositions, ");
                    sqlText.Append(" (select ");
                    sqlText.Append(" sum(jnakProc.s) ");
                    sqlText.Append(" from journalcalczp jnakProc ");
                    sqlText.Append(" where jnakProc.codesnu>2000 and jnakProc.id_sotrudnik=sotr.id_sotrudnik) as SumNACH, ");
                    if (typerep == "2" || typerep == "3" || typerep == "5")
                    {
                        sqlText.Append(" (select ");
                        sqlText.Append(" sum(jnakProc.s) ");
                        sqlText.Append(" from journalcalczp jnakProc ");
                        sqlText.Append(" where jnakProc.codesnu<2000 and jnakProc.codesnu not in ");
                        sqlText.Append(" (select snu.codesnu from snu where snu.groupsnu in ");
                        sqlText.Append(" (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) )  and jnakProc.id_sotrudnik=sotr.id_sotrudnik) as SumUder, ");
                    }
                    if (typerep == "4" || typerep == "5")
                    {
                        sqlText.Append(" coalesce( ");
                        sqlText.Append("(select ");
                        sqlText.Append(" sum(jnakProc.s) ");
                        sqlText.Append(" from journalcalczp jnakProc ");
                        sqlText.Append(" where (");
                        sqlText.Append("jnakProc.codesnu in ");
                        sqlText.Append("(769,770)");
                        sqlText.Append("or (jnakProc.codesnu in ");
                        sqlText.Append(" (select snu.codesnu from snu where snu.groupsnu in ");
                        sqlText.Append(" (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu=107)))");
                        sqlText.Append(")and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumUderAlim, ");

                        sqlText.Append(" coalesce( (select ");
                        sqlText.Append(" sum(jnakProc.s) ");
                        sqlText.Append(" from journalcalczp jnakProc ");
                        sqlText.Append(" where ");
                        sqlText.Append("((jnakProc.codesnu in ");
                        sqlText.Append(" (select snu.codesnu from snu where snu.groupsnu in ");
                        sqlText.Append(" (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu=108))))");
                        sqlText.Append("and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumKompNaloga, ");

                        sqlText.Append(" coalesce( (select ");
                        sqlText.Append(" sum(jnakProc.s) ");
                        sqlText.Append(" from journalcalczp jnakProc ");
                        sqlText.Append(" where ");
                        sqlText.Append("((jnakProc.codesnu in ");
                        sqlText.Append(" (select snu.codesnu from snu where snu.groupsnu in ");
                        sqlText.Append(" (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu=5))))");
                        sqlText.Append("and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumMatPom, ");
                    }
                    sqlText.Append(" cast (0 as double precision)as naRuki, ");
                    sqlText.Append(" sotr.* ");
                    // With no journalcalczp row for the employee, this half returns no row at all.
                    sqlText.Append(" from journalcalczp jnak left join sotrudnik sotr on jnak.id_sotrudnik=sotr.id_sotrudnik ");
                    sqlText.Append(" left join positions po on po.id_positions=sotr.id_positions ");
                    
                    
                    sqlText.Append(" where sotr.id_sotrudnik=" + toSqlLiteral(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()));

                }
            }
            // Sorts by the first column (dater) over both halves. Because of union all, a journal
            // row and an appended row with the same date both stay in the result.
            sqlText.Append(" order by 1 ");
            return sqlText;
        }


        /// <summary>
        /// Has no effect if there is no filter, or if the employee, start date or end date is
        /// empty. In that case the DataSet is left as it was.
        /// </summary>
        protected override void initDataSet()
        {
            if (fdm == null) return;
            if (string.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", fdm).ToString()) || string.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("BEGDATE", fdm).ToString()) || string.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("ENDDATE", fdm).ToString())) return;
            StringBuilder sqlText = createSqlText(fdm);
            ArrayList listFbCommand = new ArrayList();
            // Every run gets a new connection, which the finally block disposes.
            FbConnection fbConnect = managerConnection.getNewConnection(ref listFbCommand);
            FbDataAdapter fbAdapter = new FbDataAdapter(sqlText.ToString(), fbConnect);
            try
            {
                fbConnect.Open();
                // Rows from an earlier run are removed so that Fill does not append to them.
                if (DataSet.Tables.Contains("REPTABLE1")) DataSet.Tables["REPTABLE1"].Clear();
                // Fill creates REPTABLE1 on the first run. Its columns then follow the TYPEREP
                // choice of that query.
                fbAdapter.Fill(DataSet, "REPTABLE1");
               
                // If COUNTMONTHSBEFORE is set, that many hand-entered rows are put above the
                // fetched rows. If it cannot be parsed as a number, or is 0 or negative, no row is
                // added.
                if (!string.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("COUNTMONTHSBEFORE", fdm).ToString()))
                {
                    string cntMonth = FilterModel.getConstrainFromFilterModel("COUNTMONTHSBEFORE", fdm).ToString();
                    int count = 0;
                    int.TryParse(cntMonth,out count);
                    for (int i = 0; i < count; i++)
                    {
                        // The keys are numbered from 1, so month i uses SUMNUCH1, SUMUDER1 and so
                        // on up to SUMNUCH{count}.
                        string sumNach = FilterModel.getConstrainFromFilterModel("SUMNUCH" + (i+1).ToString(), fdm).ToString();
                        string sumUder = FilterModel.getConstrainFromFilterModel("SUMUDER" + (i+1).ToString(), fdm).ToString();
                        string sumAlim = FilterModel.getConstrainFromFilterModel("SUMALIM" + (i + 1).ToString(), fdm).ToString();
                        string sumOther = FilterModel.getConstrainFromFilterModel("SUMOTHER" + (i + 1).ToString(), fdm).ToString();
                        string sumMatPom = FilterModel.getConstrainFromFilterModel("SUMMATPOM" + (i + 1).ToString(), fdm).ToString();
                       
                        DataRow dr = DataSet.Tables["REPTABLE1"].NewRow();
                        // The employee fields are copied from the current first row, so this needs
                        // at least one fetched row. If the query returned none, indexing throws
                        // and the catch below reports it.
                        dr["FIO"] = DataSet.Tables["REPTABLE1"].Rows[0]["FIO"];
                        dr["NAMEPOSITIONS"] = DataSet.Tables["REPTABLE1"].Rows[0]["NAMEPOSITIONS"];
                        dr["IDCODE"] = DataSet.Tables["REPTABLE1"].Rows[0]["IDCODE"];
                        dr["BEGWORKDATE"] = DataSet.Tables["REPTABLE1"].Rows[0]["BEGWORKDATE"];
                        // Every prepended row gets the same fixed DATER text.
                        dr["DATER"] = "01.01.1900";
                        dr["SumNACH"] = sumNach;
                        // These columns exist only for some TYPEREP values, so each is set only if
                        // the fetched table has it.
                        if (DataSet.Tables["REPTABLE1"].Columns.Contains("SumUder")) dr["SumUder"] = sumUder;
                        if (DataSet.Tables["REPTABLE1"].Columns.Contains("SumUderAlim")) dr["SumUderAlim"] = sumAlim;
                        if (DataSet.Tables["REPTABLE1"].Columns.Contains("SumKompNaloga")) dr["SumKompNaloga"] = sumOther;
                        if (DataSet.Tables["REPTABLE1"].Columns.Contains("SumMatPom")) dr["SumMatPom"] = sumMatPom;
                        // Each new row goes to index 0. With count 2, the SUMNUCH1 row goes in
                        // first and the SUMNUCH2 row is then put above it, so the order is month
                        // 2, month 1, then the query rows. From the second row on, the employee
                        // fields are copied from the prepended row, which holds the same values.
                        DataSet.Tables["REPTABLE1"].Rows.InsertAt(dr, 0);
                        // Marks the added rows as unchanged, so the DataSet holds no pending
                        // inserts.
                        DataSet.Tables["REPTABLE1"].AcceptChanges();
                    }
                }
                // DATEINFO is built and filled only after REPTABLE1 is loaded. If the load throws,
                // neither step runs.
                createStructureTableForHeaderInfo(DataSet);
                addDateInformation(DataSet, fdm);
            }
            catch (Exception ex)
            {
                // Any error is shown with the full exception text and then swallowed, so callers
                // get a normal return whatever the outcome.
                MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                fbConnect.Dispose();
            }
        }

        /// <summary>
        /// Adds one DATEINFO row with the filter's start and end dates. It needs the DATEINFO table
        /// to exist first, so it must run after createStructureTableForHeaderInfo.
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            string begDate = FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel);
            string endDate = FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel);
            DataRow dr = DataSet.Tables["DATEINFO"].NewRow();
            dr["BEGDATE"] = begDate;
            dr["ENDDATE"] = endDate;
            DataSet.Tables["DATEINFO"].Rows.Add(dr);
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        /// <summary>
        /// Describes DATEINFO as two DATE columns, BEGDATE and ENDDATE, each with width 0, and has
        /// DataSetStructManager create that table in the given DataSet.
        /// </summary>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            string tableName = "DATEINFO";
            List<ColumnBaseInfo> allColumn = new List<ColumnBaseInfo>();
            string nameColumn = "BEGDATE";
            string typeDate = "DATE";
            string widthColumn = "0";
            ColumnBaseInfo cbi = new ColumnBaseInfo(nameColumn, typeDate, Int32.Parse(widthColumn), false);
            allColumn.Add(cbi);
            nameColumn = "ENDDATE";
            typeDate = "DATE";
            widthColumn = "0";
            cbi = new ColumnBaseInfo(nameColumn, typeDate, Int32.Parse(widthColumn), false);
            allColumn.Add(cbi);
            DataSetStructManager.createStructureForTableInDataSet(ref ds, tableName, allColumn, true);

        }
    }
}
