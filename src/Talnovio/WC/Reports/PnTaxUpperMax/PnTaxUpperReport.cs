/*
 * Builds and runs two Firebird queries that list employee amounts reaching a threshold, and loads
 * the results into the report's DataSet. initDataSet is the entry point. It reads the BEGDATE and
 * MAXVAL constraints from the filter model, builds the detail SQL with createSqlText and the
 * totals SQL with createSqlTextForTotalSums, and binds the same two parameters to both adapters.
 * It then fills REPTABLE1 and ITOGO over one connection. Last, it adds a one-row DATEINFO table
 * holding the chosen date; createStructureTableForHeaderInfo must create that table before
 * addDateInformation writes to it. getFilledDataSet runs the same load for callers that want the
 * DataSet itself.
 */
using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Components;
using FirebirdSql.Data.FirebirdClient;
using System.Text;
using System.Collections;
using System.Data;
using System.Collections.Generic;


namespace Talnovio.WC.Reports.PnTaxUpperMax
{
    public class PnTaxUpperReport : DefaultSimpleReportForOneTable
    {

        public PnTaxUpperReport(ManagerConnection.ManagerConnectionSystem manConnection, FilterModel fdm, String repName, ReportManager reportManager,
           String nameDataSource, Object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }


        /// <summary>
        /// Runs the full load and returns the inherited DataSet. If initDataSet returns early
        /// because the filter is missing or incomplete, the DataSet comes back unchanged.
        /// </summary>
        public DataSet getFilledDataSet()
        {
            initDataSet();
            return DataSet;
        }

        StringBuilder createSqlText(FilterModel filterModel)
        {
            // The threshold is cast because the database cannot tell the type of a parameter that
            // is subtracted in the select list ("Data type unknown").
            String value = "cast(@MAXVAL as double precision)";
            // The same parameter names are reused throughout the text; addFilterParameters binds
            // them.
            String begDate = "@BEGDATE";
            StringBuilder sb = new StringBuilder();

            // nametypepay joins the department code (cast to varchar(10)) and the category name
            // with a space, using '-' when the category is missing; for example, code 12 with no
            // category gives '12 -'. coalesce makes null amounts count as zero.
            sb.Append("select  sotr.id_sotrudnik,sotr.fio, jczp1.dateu,sotr.tabnumber,kat.namekategory,dep.codedep, cast(dep.codedep as varchar(10))||' '||coalesce(kat.namekategory,'-') as nametypepay, sum(coalesce( jczp1.s,0)) as sum_s , ");
            // In this branch delta and curdelta are both the employee total minus the threshold.
            // For example, rows of 5000 and 6000 with @MAXVAL 9410 give sum_s 11000, delta 1590
            // and curdelta 1590.
            sb.Append(" (sum(coalesce( jczp1.s,0)) - " + value + ") as delta, ");
            sb.Append(" (sum(coalesce( jczp1.s,0)) - " + value + ") as curdelta ");
            sb.Append(" from ");
            sb.Append(" journalcalczp  jczp1 ");
            sb.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=jczp1.id_sotrudnik ");
            sb.Append(" left join kategory kat on kat.id_kategory=sotr.id_kategory ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            // The join conditions are repeated in the where clause, so rows with no matching snu
            // are dropped and this left join acts as an inner join.
            sb.Append(" left join snu sn on sn.id_snu = jczp1.id_snu and sn.codesnu > 2000  and sn.pntaxcalc =1 ");
            sb.Append(" where ");
            sb.Append(" jczp1.dateu=" + begDate + " and sn.codesnu > 2000  and sn.pntaxcalc =1");
            sb.Append(" group by sotr.id_sotrudnik,sotr.fio,jczp1.dateu,sotr.tabnumber,kat.namekategory,dep.codedep ");
            // Groups below the threshold are dropped. A total exactly equal to @MAXVAL is kept
            // because the test is >=.
            sb.Append(" having sum(coalesce (jczp1.s,0))>=" + value + " ");
            // union all keeps duplicates, so one employee can appear once from the first branch
            // and again for each journalnak date the second branch finds.
            sb.Append(" union all ");
            sb.Append(" select ");
            sb.Append(" sotr.id_sotrudnik,sotr.fio, ");
            sb.Append(" jczp2.dateu,sotr.tabnumber,kat.namekategory,dep.codedep,cast(dep.codedep as varchar(10))||' '||coalesce(kat.namekategory,'-') as nametypepay, ");
            // sum_s here is the employee's journalnak total for the date plus the correlated sum
            // of that employee's qualifying journalcalczp rows on the same date. For example, 3000
            // in journalnak and 7000 in journalcalczp give 10000.
            sb.Append(" (sum(jczp2.s)   + (select ");
            sb.Append(" sum(jczp1.s) ");
            sb.Append(" from ");
            sb.Append(" journalcalczp jczp1 ");
            sb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            sb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.pntaxcalc=1 ");
            sb.Append(" where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.pntaxcalc =1");
            sb.Append(" ) ");
            sb.Append(" )as sum_s, ");
            // delta is the same combined total minus the threshold; with the figures above and
            // @MAXVAL 9410 it is 590.
            sb.Append(" ((  (sum(jczp2.s) - " + value + " + (select ");
            sb.Append("  sum(jczp1.s) ");
            sb.Append(" from ");
            sb.Append(" journalcalczp jczp1 ");
            sb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            sb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.pntaxcalc=1 ");
            sb.Append(" where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.pntaxcalc =1");
            sb.Append(" ) ");
            sb.Append(" ))) as delta, ");
            // In this branch curdelta is only the journalcalczp part for that employee and date
            // (7000 in the example), not a difference.
            sb.Append(" (select  sum(jczp1.s)  from  journalcalczp jczp1  left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.pntaxcalc=1 where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.pntaxcalc =1 ) as curdelta ");
            sb.Append(" from ");
            // This branch reads journalnak and is not limited to @BEGDATE; its dates come from the
            // journalnak rows themselves.
            sb.Append(" journalnak  jczp2 ");
            sb.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=jczp2.id_sotrudnik ");
            sb.Append(" left join kategory kat on kat.id_kategory=sotr.id_kategory ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sb.Append(" left join snu sn on sn.id_snu = jczp2.id_snu and sn.codesnu > 2000  and sn.pntaxcalc=1 ");
            sb.Append(" where ");
            // Limits the branch to employees who have at least one journalcalczp row dated other
            // than @BEGDATE. The snu conditions here sit only in the join, not in the where
            // clause, so they do not narrow which rows count.
            sb.Append(" jczp2.id_sotrudnik in ( ");
            sb.Append(" select ");
            sb.Append(" sotr1.id_sotrudnik ");
            sb.Append(" from ");
            sb.Append(" journalcalczp jczp1 ");
            sb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            sb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.pntaxcalc=1 ");
            sb.Append(" where ");
            sb.Append(" jczp1.dateu<>" + begDate + " ");
            sb.Append(" ) and sn.codesnu > 2000  and sn.pntaxcalc =1");
            sb.Append(" group by sotr.id_sotrudnik,sotr.fio,jczp2.dateu,sotr.tabnumber,kat.namekategory,dep.codedep ");
            // A positive sum of absolute values needs at least one non-zero qualifying
            // journalcalczp row for the employee and date. That also means the correlated sums
            // used in sum_s and delta are not null for the groups kept.
            sb.Append(" having ((select ");
            sb.Append(" sum(abs(jczp1.s)) ");
            sb.Append(" from ");
            sb.Append(" journalcalczp jczp1 ");
            sb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            sb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.pntaxcalc=1 ");
            sb.Append(" where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.pntaxcalc =1");
            sb.Append(" )>0) ");
            // The combined total that sum_s shows must reach the threshold. With 3000 + 7000
            // against 9410 the group is kept; with 3000 + 6000 it is dropped.
            sb.Append(" and ((sum(jczp2.s)   + (select ");
            sb.Append(" sum(jczp1.s) ");
            sb.Append(" from ");
            sb.Append(" journalcalczp jczp1 ");
            sb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            sb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.pntaxcalc=1 ");
            sb.Append(" where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.pntaxcalc =1");
            sb.Append(" ) ");
            sb.Append(" )>=" + value + ") ");
            // Orders by column position: category name, then department code, then date.
            sb.Append(" order by 5,6,3 ");
            return sb;
        }

        /// <summary>
        /// Same selection as createSqlText but grouped by date and category, so the threshold
        /// applies to each category total rather than to each employee. The journalnak branch is
        /// also grouped by employee, because its correlated sums are per employee.
        /// </summary>
        StringBuilder createSqlTextForTotalSums(FilterModel filterModel)
        {
            String value = "cast(@MAXVAL as double precision)";
            String begDate = "@BEGDATE";
            StringBuilder sb = new StringBuilder();


            // The first branch gives five columns per date and category: the category total of
            // qualifying journalcalczp rows on @BEGDATE, plus that total minus the threshold as
            // both delta and curdelta. Employees with no category are grouped together under a
            // null name.
            sb.Append("select  jczp1.dateu,kat.namekategory, sum(coalesce( jczp1.s,0)) as sum_s , ");
            sb.Append(" (sum(coalesce( jczp1.s,0)) - " + value + ") as delta, ");
            sb.Append(" (sum(coalesce( jczp1.s,0)) - " + value + ") as curdelta ");
            sb.Append(" from ");
            sb.Append(" journalcalczp  jczp1 ");
            sb.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=jczp1.id_sotrudnik ");
            sb.Append(" left join kategory kat on kat.id_kategory=sotr.id_kategory ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sb.Append(" left join snu sn on sn.id_snu = jczp1.id_snu and sn.codesnu > 2000  and sn.pntaxcalc =1 ");
            sb.Append(" where ");
            sb.Append(" jczp1.dateu=" + begDate + " and sn.codesnu > 2000  and sn.pntaxcalc =1");
            sb.Append(" group by jczp1.dateu,kat.namekategory ");
            sb.Append(" having sum(coalesce (jczp1.s,0))>=" + value + " ");
            sb.Append(" union all ");

            sb.Append(" select ");
            // The second branch gives the same five columns, with sum_s, delta and curdelta
            // computed exactly as in the second branch of createSqlText.
            sb.Append(" jczp2.dateu,kat.namekategory, ");
            sb.Append(" (sum(jczp2.s)   + (select ");
            sb.Append(" sum(jczp1.s) ");
            sb.Append(" from ");
            sb.Append(" journalcalczp jczp1 ");
            sb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            sb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.pntaxcalc=1 ");
            sb.Append(" where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.pntaxcalc =1");
            sb.Append(" ) ");
            sb.Append(" )as sum_s, ");
            sb.Append(" ((  (sum(jczp2.s) - " + value + " + (select ");
            sb.Append("  sum(jczp1.s) ");
            sb.Append(" from ");
            sb.Append(" journalcalczp jczp1 ");
            sb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            sb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.pntaxcalc=1 ");
            sb.Append(" where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.pntaxcalc =1");
            sb.Append(" ) ");
            sb.Append(" ))) as delta, ");
            sb.Append(" (select  sum(jczp1.s)  from  journalcalczp jczp1  left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.pntaxcalc=1 where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.pntaxcalc =1 ) as curdelta ");
            sb.Append(" from ");
            sb.Append(" journalnak  jczp2 ");
            sb.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=jczp2.id_sotrudnik ");
            sb.Append(" left join kategory kat on kat.id_kategory=sotr.id_kategory ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sb.Append(" left join snu sn on sn.id_snu = jczp2.id_snu and sn.codesnu > 2000  and sn.pntaxcalc=1 ");
            sb.Append(" where ");
            sb.Append(" jczp2.id_sotrudnik in ( ");
            sb.Append(" select ");
            sb.Append(" sotr1.id_sotrudnik ");
            sb.Append(" from ");
            sb.Append(" journalcalczp jczp1 ");
            sb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            sb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.pntaxcalc=1 ");
            sb.Append(" where ");
            sb.Append(" jczp1.dateu<>" + begDate + " ");
            sb.Append(" ) and sn.codesnu > 2000  and sn.pntaxcalc =1");
            // sotr.id_sotrudnik is grouped but not selected, so two employees of one category on
            // one date produce two rows with identical date and category.
            sb.Append(" group by jczp2.dateu,kat.namekategory,sotr.id_sotrudnik ");
            sb.Append(" having ((select ");
            sb.Append(" sum(abs(jczp1.s)) ");
            sb.Append(" from ");
            sb.Append(" journalcalczp jczp1 ");
            sb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            sb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.pntaxcalc=1 ");
            sb.Append(" where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.pntaxcalc =1");
            sb.Append(" )>0) ");
            sb.Append(" and ((sum(jczp2.s)   + (select ");
            sb.Append(" sum(jczp1.s) ");
            sb.Append(" from ");
            sb.Append(" journalcalczp jczp1 ");
            sb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            sb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.pntaxcalc=1 ");
            sb.Append(" where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.pntaxcalc =1");
            sb.Append(" ) ");
            sb.Append(" )>=" + value + ") ");
            // Sorts by category name only, so rows of one category are adjacent but their order
            // within the category is not fixed.
            sb.Append(" order by 2 ");;
          

            return sb;
        }

        /// <summary>
        /// Binds MAXVAL and BEGDATE from the filter model to one adapter's select command as text.
        /// It is called once per adapter because each command holds its own parameter collection.
        /// </summary>
        private static void addFilterParameters(FbDataAdapter da, FilterModel filterModel)
        {
            da.SelectCommand.Parameters.AddWithValue("@MAXVAL", FilterModel.getConstrainFromFilterModel("MAXVAL", filterModel).ToString());
            da.SelectCommand.Parameters.AddWithValue("@BEGDATE", FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString());
        }

       /// <summary>
       /// Loads REPTABLE1, ITOGO and DATEINFO for the current filter. Both constraints must be
       /// non-empty. It opens its own connection from managerConnection and shows any failure in a
       /// message box instead of rethrowing, so callers get no exception and may find the tables
       /// partly filled.
       /// </summary>
       protected override void initDataSet()
        {
            // With no filter model, or with either constraint empty, nothing is queried and the
            // DataSet keeps what it held before. An empty threshold text from the form ends here.
            if (fdm == null) return;
            if (String.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("MAXVAL", fdm).ToString()) ||
       String.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("BEGDATE", fdm).ToString())
                ) return;

            StringBuilder sb = createSqlText(fdm);
            StringBuilder sbTotal = createSqlTextForTotalSums(fdm);
            ArrayList errorInfo = new ArrayList();
            FbConnection con = managerConnection.getNewConnection(ref errorInfo);
            // Both adapters share one connection, which is opened once below and closed in
            // finally.
            FbDataAdapter da = new FbDataAdapter(sb.ToString(), con);
            FbDataAdapter daItogo = new FbDataAdapter(sbTotal.ToString(), con);
            addFilterParameters(da, fdm);
            addFilterParameters(daItogo, fdm);


            try
            {
                con.Open();
                // Fill adds rows to an existing table, so each table is cleared first; otherwise
                // rows from an earlier run would stay alongside the new ones.
                if (this.DataSet.Tables.Contains("REPTABLE1")) this.DataSet.Tables["REPTABLE1"].Clear();
                if (this.DataSet.Tables.Contains("ITOGO")) this.DataSet.Tables["ITOGO"].Clear();
                // Column names in both tables come from the SQL aliases. If the second Fill fails,
                // REPTABLE1 stays filled.
                da.Fill(this.DataSet, "REPTABLE1");
                daItogo.Fill(this.DataSet, "ITOGO");
                // DATEINFO must be set up here, before addDateInformation looks it up by name.
                createStructureTableForHeaderInfo(this.DataSet);
                addDateInformation(this.DataSet, fdm);
            }

            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is shown to the user.
                MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                // Adapters are disposed and the connection closed whether or not the load
                // succeeded; the null check covers getNewConnection returning no connection.
                da.Dispose();
                daItogo.Dispose();
                if (con != null) con.Close();
            }

        }


        /// <summary>
        /// Заполнение дополнительной таблицы информацией об отчетном периоде
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            // This is the same text bound as @BEGDATE, so the header shows the date the queries'
            // first branches used.
            String begDate = FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel);

            // заполнение таблицы информацией

            DataRow filterInfoRow = DataSet.Tables["DATEINFO"].NewRow();
            // ENDDATE is not set, so it stays DBNull in the added row.
            filterInfoRow["BEGDATE"] = begDate;

            DataSet.Tables["DATEINFO"].Rows.Add(filterInfoRow);
            // AcceptChanges marks the new row as unchanged rather than added.
            DataSet.Tables["DATEINFO"].AcceptChanges();

        }

        /// <summary>
        /// Создание структуры для дополнительной таблицы с информацией об отчетном периоде
        /// </summary>
        static void createStructureTableForHeaderInfo(DataSet ds)
        {
            string TableName = "DATEINFO";

            // Describes DATEINFO with two DATE columns, BEGDATE and ENDDATE, for
            // DataSetStructManager, which receives the DataSet by ref.
            List<ColumnBaseInfo> select_fields_info = new List<ColumnBaseInfo>();
            select_fields_info.Add(new ColumnBaseInfo("BEGDATE", "DATE", int.Parse("0"), false));
            select_fields_info.Add(new ColumnBaseInfo("ENDDATE", "DATE", int.Parse("0"), false));

            DataSetStructManager.createStructureForTableInDataSet(ref ds, TableName, select_fields_info, true);

        }

    }
}
