/*
 * Builds a per-payment-date summary of accrued and withheld amounts, either for one employee or
 * for every employee of a department, and fills the report's DataSet with it. initDataSet opens
 * one Firebird connection and runs two queries on it. The main select yields zero-filled rows, one
 * per employee and payment date, and for INPUT or CALC one extra row carrying ready sums. The
 * second query groups journal sums by code, group, employee and date into a separate VIBORKA
 * table. correctData then walks the main rows and uses calcForDateu to sum the matching VIBORKA
 * rows into the sum columns by group number, adding hand-entered filter amounts to the first row
 * only. A DATEINFO table with the period and a PROPS table are added last. All steps read the same
 * filter model, and nothing is loaded unless both BEGDATE and ENDDATE are set.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;


using Talnovio.DataModels;
using Talnovio.SimpleReport;
using Talnovio.ManagerConnection;


using System.Windows.Forms;
using System.Data;

using FirebirdSql.Data.FirebirdClient;
using System.Text;
using PerpetuumSoft.Reporting.Components;


#endregion

namespace Talnovio.WC.Report.JournalNakInfo
{
    /// <summary>
    /// DefaultSimpleReportForOneTable для сводной информации по начисленным выплатам
    /// </summary>
    public class NakInfoReportDateU:DefaultSimpleReportForOneTable
    {

        #region Конструкторы

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="manConnection">Менеджер соединений</param>
        /// <param name="fdm">Модель фильтра</param>
        /// <param name="repName">Имя конфигурационного файла с отчетом</param>
        /// <param name="reportManager">ReportManager</param>
        /// <param name="nameDataSource">Имя источника данных в резервном наборе для </param>
        /// <param name="dataSource">Объект-источник данных(резервный для редактора)</param>
        /// <param name="ownerForm">Родительская форма</param>
        public NakInfoReportDateU(ManagerConnectionSystem manConnection, FilterModel fdm,
            string repName, ReportManager reportManager, string nameDataSource, object dataSource,
                Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        #endregion //Конструкторы

        #region forReport

        /// <summary>
        /// метод для получения заполненного Баллансового накопительного набора
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet getFilledDataSet()
        {
          
            // initDataSet fills the inherited DataSet in place. When the filter model is missing
            // or lacks a date, it returns early and the same DataSet comes back unchanged.
            initDataSet();
            return DataSet;
        }
        #endregion //forReport

        #region private methods

        /// <summary>
        /// Экранирует значение для строкового литерала SQL
        /// </summary>
        /// <param name="value">Значение</param>
        /// <returns></returns>
        private static string toSqlString(string value)
        {
            // Doubling each single quote keeps the value inside the quoted SQL literal, so O'Neil
            // becomes O''Neil. Null gives an empty string, so the literal becomes ''.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Возвращает значение как числовой литерал SQL или NULL, если это не число
        /// </summary>
        /// <param name="value">Значение</param>
        /// <returns></returns>
        private static string toSqlNumber(string value)
        {
            double number;
            // The invariant culture accepts only a dot as decimal separator, so "12.5" passes and
            // "12,5" fails; this is why callers replace commas first. The parsed number is
            // discarded and the original text is returned.
            if (value != null && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                // Trimming is needed because NumberStyles.Float lets surrounding blanks pass the
                // parse, and the text is put into the SQL as it stands.
                return value.Trim();
            }
            // Null, empty or non-numeric input becomes the SQL keyword NULL, so "= NULL" matches
            // no rows and the statement text still stays well formed.
            return "NULL";
        }

        /// <summary>
        /// 1 - Получаем SQL-текст
        /// </summary>
        /// <param name="filterModel">Модель фильтра</param>
        /// <returns></returns>
        private StringBuilder createSqlText(FilterModel filterModel)
        {
            // Whether a department is set decides the WHERE clause below: every employee of that
            // department, or the single employee from ID_SOTRUDNIK.
            string id_department = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
          
            StringBuilder sqlText = new StringBuilder();
            // Sums per code, group, employee and payment date. The period bounds are echoed as
            // constant columns BDATE and EDATE, so every VIBORKA row carries them.
            sqlText.Append("select sum(j.s) as sum_total, j.codesnu, tnu.ntypegroupsnu, ");
            sqlText.Append(" j.id_sotrudnik, s.repfio, s.idcode,j.dateu as dater, ");
            sqlText.Append("'" + toSqlString(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + "' as BDATE, ");
            sqlText.Append("'" + toSqlString(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + "' as EDATE ");
            sqlText.Append(" from journalnak j ");
            sqlText.Append(" left join snu nu on nu.id_snu=j.id_snu ");
            sqlText.Append(" left join typegroupsnu tnu on tnu.id_typegroupsnu=nu.groupsnu ");
            sqlText.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            //условие для выбора подразделения
            if (string.IsNullOrEmpty(id_department))
            {
                // Only the chosen employee's journal rows are taken, and j.id_snu>0 drops rows
                // without a payment code.
                sqlText.Append(" where j.id_snu>0 and j.id_sotrudnik=" + toSqlNumber(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()));
            }
            else
            {
                // In department mode the filter goes through the joined employee row, so journal
                // rows whose employee is not found are left out.
                sqlText.Append(" where j.id_snu>0 and s.ID_DEPARTMANTS=" + toSqlNumber(id_department));  
            }//end of if
            // Both period bounds are inclusive and use the same BEGDATE and ENDDATE text that was
            // echoed into BDATE and EDATE.
            sqlText.Append(" and j.dateu>='" + toSqlString(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + "' ");
            sqlText.Append(" and j.dateu<='" + toSqlString(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + "' ");

            // The grouping lists every non-aggregated column except the two constant date columns,
            // so each result row is one code of one employee on one date.
            sqlText.Append(" group by j.codesnu, tnu.ntypegroupsnu, j.id_sotrudnik,  s.repfio, s.idcode,j.dateu  ");
            sqlText.Append(" order by s.repfio  ");
            

            return sqlText;
        }

        /// <summary>
        /// 3 - Заполняем DataSet
        /// </summary>
        protected override void initDataSet()
        {
            // Without a filter model there are no dates or ids to build the queries from.
            if (fdm == null)
            {
                return;
            }

            // Both dates are needed, because every query puts them in as literal period bounds.
            if (string.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("BEGDATE", fdm).ToString()) ||
                string.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("ENDDATE", fdm).ToString()))
            {
                return;
            }
            // The sum query is built first, but it is filled only after the main select, because
            // correctData needs both tables.
            StringBuilder inputQuery = createSqlText(fdm);
            ArrayList errorsList = new ArrayList();
            // The connection is created here and belongs to this method; the finally block closes
            // and disposes it.
            FbConnection cn = managerConnection.getNewConnection(ref errorsList);
            FbDataAdapter adapter = new FbDataAdapter(inputQuery.ToString(), cn);
            StringBuilder sqlText = createSqlTextForMainSelect(fdm);
            // Both adapters share connection cn, which is opened once below, so the fills run on
            // the same open connection.
            FbDataAdapter adapter2 = new FbDataAdapter(sqlText.ToString(), cn);
            // The department value is only referenced by the main select in department mode; in
            // employee mode the SQL has no such parameter name.
            adapter2.SelectCommand.Parameters.AddWithValue("@ID_DEPARTMANTS", FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", fdm));
            try
            {
                cn.Open();
                // Tables from an earlier run are removed so that Fill does not append to them.
                foreach (string tableName in new string[] { "REPTABLE1", "PROPS" })
                {
                    if (DataSet.Tables.Contains(tableName)) DataSet.Tables.Remove(tableName);
                }
               //основной запрос
                adapter2.Fill(DataSet, "REPTABLE1");
                // dt refers to the table inside DataSet, so the edits made by correctData show up
                // in the report data directly.
                DataTable dt = DataSet.Tables["REPTABLE1"];
                // запрос выборки начислений и удержаний
                DataSet ds = new DataSet();
                // VIBORKA goes into its own local DataSet, so it is used only for the calculation
                // and is not handed to the report.
                adapter.Fill(ds, "VIBORKA");
                // The employee id from the filter selects the VIBORKA rows; in department mode it
                // is empty and each row's own employee is taken.
                correctData(fdm, ds, ref dt, FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", fdm));
                // REPTABLE1 was filled just above, so this branch only adds dt if the table is
                // missing.
                if (!DataSet.Tables.Contains("REPTABLE1"))
                {
                    DataSet.Tables.Add(dt);
                }
                //сводную информацию
                createStructureTableForHeaderInfo(DataSet);
                //информацию о данных в отчете
                addDateInformation(DataSet, fdm);
                //свойства  
                FbDataAdapter adapter3 = new FbDataAdapter("select * from PROPS", cn);
                // All PROPS rows are loaded into the report DataSet on the same open connection.
                adapter3.Fill(DataSet, "PROPS");
            }
            catch (Exception err)
            {
                // Any failure, from connecting, filling or building the tables, is shown with its
                // full exception text and is not rethrown. DataSet may then hold only the tables
                // filled before the error.
                MessageBox.Show(err.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                // Runs after both success and failure, so the connection never outlives this call.
                cn.Close();
                cn.Dispose();
            }

        }
        /// <summary>
        /// метод для корректировки данных по производным кодам в отчете для каждой строки все вычисляется
        /// </summary>
        /// <param name="filterModel">условия выбоки</param>
        /// <param name="ds">набор данных из бд</param>
        private void correctData(FilterModel filterModel, DataSet ds, ref DataTable dt, string id_sotrudnik)
        {
            // SUMSTATE selects the mode; INPUT and CALC are the two values that add the extra row
            // in the main select.
            string typesprav = FilterModel.getConstrainFromFilterModel("SUMSTATE", filterModel).ToString();
            int count=dt.Rows.Count;
            // For INPUT and CALC the main select appends one extra row, and the query orders by
            // date, so that row is normally last. It already holds its own sums and is left out of
            // the recalculation, otherwise its values would be overwritten by journal totals.
            // In department mode the extra row is not built, so no row is left out.
            if ((typesprav == "INPUT" || typesprav == "CALC") && !string.IsNullOrEmpty(id_sotrudnik))
            {
                // With 4 rows in INPUT mode for one employee, rows 0 to 2 are recalculated and row
                // 3 keeps the sums from the query.
                count = dt.Rows.Count - 1;
            }
            else
            { count = dt.Rows.Count; }
            for (int i = 0; i < count; i++)
           {
               // DATER and VIBORKA's dater both come from journalnak.dateu, so their text forms
               // match in the Select filter.
               string dateu=dt.Rows[i]["DATER"].ToString();
               double SumNACH=0;
               double SumUder=0;
               double SumPodoh=0;
               double SumMatPom=0;
               double SumAlim=0;
               double SumKompNal=0;
               double EmId=0;
               string id_sotrudnik_tr="";
               string FIO_tr="";
               string INN_tr="";
               // In department mode each row uses its own employee id, otherwise the filter's id.
               // Only row 0 of the whole table gets the hand-entered amounts, not the first row of
               // each employee.
               calcForDateu(ds, string.IsNullOrEmpty(id_sotrudnik) ? dt.Rows[i]["ID_SOTRUDNIK"].ToString() : id_sotrudnik, dateu, i == 0, out SumNACH, 
                   out SumUder, out SumPodoh, out SumMatPom, out
                   SumAlim, out EmId, out SumKompNal,out id_sotrudnik_tr,
                   out FIO_tr, out INN_tr);
               DataRow dr = dt.Rows[i];
               // The id is replaced only when VIBORKA had a match, but FIO below is always
               // written, so an unmatched row gets an empty FIO.
               if (!string.IsNullOrEmpty(id_sotrudnik_tr))
               {
                   dr["ID_SOTRUDNIK"] = id_sotrudnik_tr;
               }
               dr["FIO"] = FIO_tr;
               // Each sum column is overwritten, not added to, so the zeros from the main select
               // are replaced by the VIBORKA totals.
               dr["SumNACH"] = SumNACH;
               dr["SumUder"] = SumUder;
               dr["SumPodoh"] = SumPodoh;
               dr["SumUderAlim"] = SumAlim;
               dr["SumKompNaloga"] = SumKompNal;
               dr["SumMatPom"] = SumMatPom;
           }
            // Marks all edits as accepted, so the table is handed on with no pending row changes.
            dt.AcceptChanges();
            }
        /// <summary>
        /// тест
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dateu"></param>
        /// <param name="SumNuch"></param>
        /// <param name="SumUder"></param>
        /// <param name="SumPodoh"></param>
        /// <param name="SumMatPom"></param>
        /// <param name="SumAlim"></param>
        /// <param name="Esv"></param>
        /// <param name="kompnalog"></param>
        /// <param name="id_sotr"></param>
        /// <param name="fio_sotr"></param>
        /// <param name="inn"></param>
        private void calcForDateu(DataSet ds, string id_sotrudnik, string dateu, bool withMonthsBefore, out double SumNuch, out double SumUder,
                                out double SumPodoh, out double SumMatPom, out double SumAlim, out double Esv,
                                out double kompnalog, out string id_sotr, out string fio_sotr, out string inn)
                                  
        {
            
            // VIBORKA must already be filled by initDataSet, because this lookup assumes the table
            // exists.
            DataTable dtVib=ds.Tables["VIBORKA"];
            // Builds a filter expression such as ID_SOTRUDNIK=15 and dater='…', with the employee
            // id unquoted as a number and the date text quoted.
            DataRow[] drSelect = dtVib.Select("ID_SOTRUDNIK="+id_sotrudnik+" and dater='"+dateu+"'");
           
            
            SumNuch=0;
            SumMatPom =0;
            Esv=0;
            kompnalog =0;
            SumAlim =0;
            SumUder =0;
            SumPodoh =0;
            id_sotr ="";
            fio_sotr ="";
            inn="";
            DateTime bt = DateTime.Now;
            DateTime et=DateTime.Now;
            // When nothing matches, all sums stay 0 and the id, name and code stay empty. The row
            // then keeps its own ID_SOTRUDNIK.
            foreach(DataRow dr in drSelect )
            {
                string NTYPEGROUPSNU = dr["NTYPEGROUPSNU"].ToString();
                int TYPEGROUPSNU = 0;
                // Text that does not parse leaves the group at 0. Such a row is in no named group,
                // but it still counts toward SumUder when its code is 2000 or less.
                int.TryParse(NTYPEGROUPSNU, out TYPEGROUPSNU) ;
                string CODESNU = dr["CODESNU"].ToString();
                int CODESNUint = 0;
                int.TryParse(CODESNU, out CODESNUint);
                double SUM_TOTAL = 0;
                double.TryParse( dr["SUM_TOTAL"].ToString(), out SUM_TOTAL);
                // The groups overlap. A group 5 row adds to both SumNuch and SumMatPom, and a
                // group 108 row adds to both SumNuch and kompnalog.
                if ((TYPEGROUPSNU > 0 && TYPEGROUPSNU < 100) || (TYPEGROUPSNU == 108)) { SumNuch += SUM_TOTAL; }
                if (TYPEGROUPSNU == 5) { SumMatPom += SUM_TOTAL; }
                if (TYPEGROUPSNU == 106) { Esv += SUM_TOTAL; }
                if (TYPEGROUPSNU == 108) { kompnalog += SUM_TOTAL; }
                if (TYPEGROUPSNU == 107) { SumAlim += SUM_TOTAL; }
                // SumUder takes each row with a code of 2000 or less that is not in group 111 or
                // 112. A row with code 150 and group 3 therefore adds to SumNuch and to SumUder.
                if (!((CODESNUint > 2000 )||(TYPEGROUPSNU == 111 || TYPEGROUPSNU == 112))) { SumUder += SUM_TOTAL; }
                if (TYPEGROUPSNU == 101) { SumPodoh += SUM_TOTAL; }
                // All matched rows share one employee id because of the filter, so the values from
                // the last row equal those of any other matched row.
                id_sotr = dr["ID_SOTRUDNIK"].ToString() ;
                fio_sotr = dr["REPFIO"].ToString() ;
                inn = dr["IDCODE"].ToString() ;
                // When the text does not parse, TryParse sets bt and et to DateTime.MinValue.
                DateTime.TryParse(dr["BDATE"].ToString(), out  bt);
                DateTime.TryParse(dr["EDATE"].ToString(), out et);
            }
            // Hand-entered amounts are added on top of the database totals of the first payment
            // date only, so the report counts them once. With COUNTMONTHSBEFORE "2" and
            // SUMNUCH1 = 100, SUMNUCH2 = 50, the first date's SumNuch grows by 150.
            if (withMonthsBefore && !string.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("COUNTMONTHSBEFORE", fdm).ToString()))
            {
                // A count that does not parse gives 0, so no hand-entered amounts are added.
                string countmonthes = FilterModel.getConstrainFromFilterModel("COUNTMONTHSBEFORE", fdm).ToString();
                int count = 0;
                int.TryParse(countmonthes, out count);
                for (int i = 0; i < count; i++ )
                {
                   // Keys are numbered from 1, so a count of 3 reads SUMNUCH1 to SUMNUCH3 and the
                   // same for the other four prefixes.
                   string SUMNUCH=FilterModel.getConstrainFromFilterModel("SUMNUCH"+ (i+1).ToString(),fdm).ToString();
                   string SUMUDER = FilterModel.getConstrainFromFilterModel("SUMUDER" + (i + 1).ToString(), fdm).ToString();
                   string SUMALIM = FilterModel.getConstrainFromFilterModel("SUMALIM" + (i + 1).ToString(), fdm).ToString();
                   string SUMOTHER = FilterModel.getConstrainFromFilterModel("SUMOTHER" + (i + 1).ToString(), fdm).ToString();
                   string SUMMATPOM = FilterModel.getConstrainFromFilterModel("SUMMATPOM" + (i + 1).ToString(), fdm).ToString();
                   double SUMNUCHdouble = 0;
                   double SUMUDERdouble=0;
                   double SUMALIMdouble=0;
                   double SUMOTHERdouble=0;
                   double SUMMATPOMdouble=0;
                   // These parses use the current culture, unlike toSqlNumber. An empty or
                   // non-numeric value adds 0.
                   double.TryParse(SUMNUCH, out SUMNUCHdouble);
                   double.TryParse(SUMUDER, out SUMUDERdouble);
                   double.TryParse(SUMALIM, out SUMALIMdouble);
                   double.TryParse(SUMOTHER, out SUMOTHERdouble);
                   double.TryParse(SUMMATPOM, out SUMMATPOMdouble);
                   SumNuch+=SUMNUCHdouble;
                   SumMatPom += SUMMATPOMdouble;
                   SumUder +=SUMUDERdouble;
                   // The SUMOTHER amounts are added to kompnalog, the same total that group 108
                   // feeds.
                   kompnalog += SUMOTHERdouble;
                   SumAlim +=SUMALIMdouble;
                    }
                
            }
        }
        /// <summary>
        /// визуализируемой части отчета
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private static StringBuilder createSqlTextForMainSelect(FilterModel filterModel)
        {
            string TypeREp = FilterModel.getConstrainFromFilterModel("TYPEREP", filterModel).ToString();
            string typesprav = FilterModel.getConstrainFromFilterModel("SUMSTATE", filterModel).ToString();
            // Commas are turned into dots before the invariant parse, so "1250,50" becomes
            // 1250.50; an empty or non-numeric value becomes NULL in the cast below.
            string SUMNUCH = toSqlNumber(FilterModel.getConstrainFromFilterModel("SUMNUCH", filterModel).ToString().Replace(",", "."));
            string SUMUDER = toSqlNumber(FilterModel.getConstrainFromFilterModel("SUMUDER", filterModel).ToString().Replace(",", "."));
            string SUMALIM = toSqlNumber(FilterModel.getConstrainFromFilterModel("SUMALIM", filterModel).ToString().Replace(",", "."));
            string SUMOTHER = toSqlNumber(FilterModel.getConstrainFromFilterModel("SUMOTHER", filterModel).ToString().Replace(",", "."));
            string SUMMATPOM = toSqlNumber(FilterModel.getConstrainFromFilterModel("SUMMATPOM", filterModel).ToString().Replace(",", "."));
            StringBuilder sqlText = new StringBuilder();
            // distinct gives one row per employee and payment date. The zero sum columns are
            // placeholders for correctData, and sotr.* brings the ID_SOTRUDNIK that correctData
            // reads.
            sqlText.Append("select distinct  jnak.dateu as dater,po.namepositions,");
            sqlText.Append(" (cast (0.00 as double precision)) as SumNACH, ");
            sqlText.Append(" (cast (0 as double precision)) as SumUder, ");
            sqlText.Append(" (cast (0 as double precision)) as SumPodoh, ");
            sqlText.Append(" ( cast (0 as double precision)) as SumUderAlim, ");
            sqlText.Append(" (cast (0 as double precision)) as SumKompNaloga, ");
            sqlText.Append(" (cast (0 as double precision)) as SumMatPom, ");
            sqlText.Append(" (cast (0 as double precision))as naRuki, ");
            sqlText.Append("sotr.* ");
            sqlText.Append("from journalnak jnak left join sotrudnik sotr on jnak.id_sotrudnik=sotr.id_sotrudnik "+
                " left join positions po on po.id_positions=sotr.id_positions ");
            sqlText.Append("where ");
            // Like the first query: one employee, or every employee of the chosen department. A
            // non-numeric id becomes NULL, and the comparison then matches no rows.
            if (string.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel)))
            {
                sqlText.Append("sotr.id_sotrudnik=" + toSqlNumber(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()));
            }
            else
            {
                // The department id is passed as a named parameter, which initDataSet adds to the
                // adapter's command.
                sqlText.Append("sotr.id_departmants=@ID_DEPARTMANTS");
            }
            sqlText.Append(" and jnak.dateu>='"
               + toSqlString(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) +
                    "' and jnak.dateu<='" +
                toSqlString(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + "' ");

            // Both union branches filter only on ID_SOTRUDNIK. With an empty id, toSqlNumber gives
            // NULL and the branch returns no rows, which is why correctData leaves no row out in
            // department mode.
            bool findFullCalc = (typesprav == "INPUT" || typesprav == "CALC");
            if (findFullCalc)
            {
                sqlText.Append(" union all ");
                if (typesprav == "INPUT")
                {
                    // The INPUT row uses ENDDATE as its date, but it is selected from the journal
                    // rows of the period. If the employee has no journal entry in the period, no
                    // extra row is produced.
                    sqlText.Append(" select distinct  (cast ('" + toSqlString(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) +
                        "' as date)) as dater,po.namepositions, ");
                    // Each hand-entered total is cast to double precision; a NULL from toSqlNumber
                    // stays NULL in the row.
                    sqlText.Append(" (cast (" + SUMNUCH + " as double precision)) as SumNACH, ");
                    sqlText.Append(" (cast (" + SUMUDER + " as double precision)) as SumUder, ");
                    sqlText.Append(" (cast (" + SUMUDER + " as double precision)) as SumPodoh, ");
                    sqlText.Append(" ( cast (" + SUMALIM + " as double precision)) as SumUderAlim, ");
                    sqlText.Append(" (cast (" + SUMOTHER + " as double precision)) as SumKompNaloga, ");
                    sqlText.Append(" (cast (" + SUMMATPOM + " as double precision)) as SumMatPom, ");
                    sqlText.Append(" (cast (0 as double precision))as naRuki, ");
                    sqlText.Append(" sotr.* ");
                    sqlText.Append(" from journalnak jnak left join sotrudnik sotr on jnak.id_sotrudnik=sotr.id_sotrudnik " +
                                   " left join positions po on po.id_positions=sotr.id_positions ");
                    sqlText.Append(" where sotr.id_sotrudnik=" + toSqlNumber(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()));
                    sqlText.Append(" and  jnak.dateu>='" + toSqlString(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + "' ");
                    sqlText.Append(" and  jnak.dateu<='" + toSqlString(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + "' ");
                }
                else
                {
                    // In CALC mode each sum column is a correlated subquery over the employee's
                    // journalcalczp rows, split by code and group. coalesce turns an empty sum
                    // into 0 for every column except SumNACH and SumUder, which stay NULL when
                    // nothing matches.
                    sqlText.Append(" select distinct  jnak.dateu as dater,po.namepositions, " +
                        " (select  sum(jnakProc.s) from journalcalczp jnakProc where jnakProc.codesnu>2000 and jnakProc.id_sotrudnik=sotr.id_sotrudnik) as SumNACH, " +
                                   " (select  sum(jnakProc.s) from journalcalczp jnakProc where jnakProc.codesnu<2000 and jnakProc.codesnu not in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) and jnakProc.id_sotrudnik=sotr.id_sotrudnik) as SumUder, " +
                           " coalesce( (select  sum(jnakProc.s) from journalcalczp jnakProc " +
                                                                               " where ((jnakProc.codesnu in (select snu.codesnu from snu where snu.groupsnu " +
                                                                               " in (select typegroupsnu.id_typegroupsnu from typegroupsnu " +
                                                                               " where typegroupsnu.ntypegroupsnu=101))))" +
                                                                                  "and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumPodoh, "+
                        " coalesce( (select  sum(jnakProc.s) from journalcalczp jnakProc " +
                                                                                " where (jnakProc.codesnu in(769,770)or (jnakProc.codesnu in (select snu.codesnu from snu where snu.groupsnu " +
                                                                               " in (select typegroupsnu.id_typegroupsnu from typegroupsnu " +
                                                                               " where typegroupsnu.ntypegroupsnu=107))))" +
                                                                                  "and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumUderAlim, " +
                        "coalesce( (select  sum(jnakProc.s) from journalcalczp jnakProc " +
                                                                                " where ((jnakProc.codesnu in (select snu.codesnu from snu where snu.groupsnu " +
                                                                               " in (select typegroupsnu.id_typegroupsnu from typegroupsnu " +
                                                                               " where typegroupsnu.ntypegroupsnu=108))))" +
                                                                                  "and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumKompNaloga, "+
                    "coalesce( (select  sum(jnakProc.s) from journalcalczp jnakProc " +
                                                                                " where ((jnakProc.codesnu in (select snu.codesnu from snu where snu.groupsnu " +
                                                                               " in (select typegroupsnu.id_typegroupsnu from typegroupsnu " +
                                                                               " where typegroupsnu.ntypegroupsnu=5))))" +
                                                                                  "and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumMatPom, " +
                        " (cast (0 as double precision))as naRuki, ");
                    sqlText.Append(" sotr.* ");
                    sqlText.Append(" from journalcalczp jnak left join sotrudnik sotr on jnak.id_sotrudnik=sotr.id_sotrudnik "+
                       " left join positions po on po.id_positions=sotr.id_positions ");
                    // This branch has no period condition, so its rows come from all of the
                    // employee's journalcalczp entries.
                    sqlText.Append(" where sotr.id_sotrudnik=" + toSqlNumber(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()));
                }
            }

            // Ordinal 1 refers to dater and orders the whole union, which is how the extra row's
            // place is fixed.
            sqlText.Append(" order by 1 ");
            return sqlText;
        }
        /// <summary>
        /// 3.2 - Cоздаем структуру таблиц DataSet
        /// </summary>
        private DataTable MakeTable()
        {
            // ID_SOTRUDNIK is an auto-increment integer, and the string columns default to empty
            // text. The double columns have no default, so new rows hold DBNull there.
            DataTable dt = new DataTable("REPTABLE1");
            
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "ID_SOTRUDNIK";
            column.AutoIncrement = true;
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "FIO";
            column.DefaultValue = "";
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "INN";
            column.DefaultValue = "";
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "BDATE";
            column.DefaultValue = "";
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "EDATE";
            column.DefaultValue = "";
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "DOHOD";
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "PREMIYA";
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "ESV";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "KOMPNAL";
            dt.Columns.Add(column);

            return dt;
        }
        /// <summary>
        /// 3.3 - Cоздаем строку бля таблицы DateInfo - данные по выбранным датам.
        /// </summary>
        /// <param name="DataSet"></param>
        /// <param name="filterModel"></param>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            // DATEINFO is created by createStructureTableForHeaderInfo, which initDataSet calls
            // just before this method. Called first, Tables["DATEINFO"] would not exist.
            string constrainBeginDate = FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel);
            string constrainEndDate = FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel);
            DataRow dr = DataSet.Tables["DATEINFO"].NewRow();
            dr["BEGDATE"] = constrainBeginDate;
            dr["ENDDATE"] = constrainEndDate;
            DataSet.Tables["DATEINFO"].Rows.Add(dr);
            // Accepting the single added row leaves DATEINFO with no pending changes, the same as
            // REPTABLE1.
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        /// <summary>
        /// 3.4 - Cоздаем структуру таблицы для добавления сводной информации
        /// </summary>
        /// <param name="ds"></param>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {

            string TableName = "DATEINFO";
            List<ColumnBaseInfo> columns = new List<ColumnBaseInfo>();
            // Both period columns are declared with type name "DATE"; the remaining arguments are
            // passed to ColumnBaseInfo as they stand.
            columns.Add(new ColumnBaseInfo("BEGDATE", "DATE", 0, false));
            columns.Add(new ColumnBaseInfo("ENDDATE", "DATE", 0, false));
            // The table is built from the column list through DataSetStructManager and attached to
            // ds, which addDateInformation then fills.
            DataSetStructManager.createStructureForTableInDataSet(ref ds, TableName, columns, true);
        }

        #endregion  //private methods
    }
}
