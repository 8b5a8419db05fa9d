/*
 * Builds a salary-balance report for one calculation date from Firebird data and wraps it in a
 * DataSet for PerpetuumSoft reporting. initDataSet reads the filter, picks a detailed or a
 * per-source query, and fills REPTABLE1 with it. It also fills RESUMS from a grouped summary query
 * that always runs. It then builds and fills a one-row DATEINFO table. All three queries derive
 * the same balance date through createDateForSaldo, so they always cover the same balance period.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using System;
using Talnovio.SimpleReport;
using System.Text;
using System.Data;
using PerpetuumSoft.Reporting.Export;
using System.Collections;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerCoordination;

namespace Talnovio.Report.SaldoSums
{
    /// <summary>
    /// Report over the saldo table that uses the connection, filter model and DataSet supplied
    /// through the base class.
    /// </summary>
    public class ReportSaldoSums : DefaultSimpleReportForOneTable
    {
		public ReportSaldoSums(ManagerConnectionSystem manConnection, FilterModel fdm ,string repName , PerpetuumSoft.Reporting.Components.ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            :base(manConnection, fdm, repName, reportManager,nameDataSource,dataSource,  ownerForm)
        { 
        }


        /// <summary>
        /// сформирован и получен dataset с реальными данными, для дальнейшей сборки
        /// </summary>
        /// <returns></returns>
        public DataSet getFilledDataSet()
        {
            // initDataSet reruns every query against the same DataSet on each call, and stops at
            // once when the filter model is null.
            this.initDataSet();
            return DataSet;
        }


        /// <summary>
        /// The detailed query yields one row per finance source, tax type, department and pay type.
        /// It is ordered in the same sequence, so related rows sit together in REPTABLE1. The
        /// filterModel argument is not read; the date comes from fdm.
        /// </summary>
        private StringBuilder createSqlTextForAllInfo(FilterModel filterModel)
        {
            // The date is inserted as a quoted literal that must match the string form the saldo
            // rows carry in ondatesaldo.
            String dateForSaldo; createDateForSaldo(out dateForSaldo);

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" select distinct ");
            sbSql.Append(" sum(s.sumkre) as sumval, ");
            sbSql.Append(" tp.nametypepay, ");
            sbSql.Append(" dep.namedep, ");
            sbSql.Append(" sf.namesource, ");
            // GET_NAME_TYPEPENTAX_FOR_REPORT is used as a selectable procedure, called once per
            // row with the employee's tax-type id.
            sbSql.Append(" (select NAME_TYPE from  GET_NAME_TYPEPENTAX_FOR_REPORT(sotr.id_pentax)) as typesotr ");

           
           // The left joins keep saldo rows that have no matching employee, department, pay type
           // or source. Those rows are grouped under null names.
           sbSql.Append(" from saldo s ");
           sbSql.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=s.id_sotrudnik");
           sbSql.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
           sbSql.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
           sbSql.Append(" left join sourcefinance sf on sf.id_sourcefinance=sotr.id_sourcefinance ");
           sbSql.Append(" left join pentax p on p.id_pentax=sotr.id_pentax ");
           sbSql.Append(" where s.sumkre is not null and s.ondatesaldo  =  '" + dateForSaldo + "'");

           

          sbSql.Append(" group by sf.namesource,sotr.id_pentax,dep.namedep, tp.nametypepay");
          // The threshold keeps only groups whose total credit is positive. A group totalling zero
          // or a negative amount is dropped.
          sbSql.Append(" having sum(s.sumkre)>0.0001 ");
          sbSql.Append(" order by sf.namesource,sotr.id_pentax,dep.namedep, tp.nametypepay");
          return sbSql;
        }

        /// <summary>
        /// формирует текст запроса для получения резюма
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForOnlyResum(FilterModel filterModel)
        {

            // The summary query returns one row per finance-source name with its credit total.
            String dateForSaldo; 
            createDateForSaldo(out dateForSaldo);

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" select ");
            sbSql.Append(" coalesce( sum(s.sumkre),0) as sumval, ");

            sbSql.Append(" sf.namesource ");

            sbSql.Append(" from saldo s ");
            sbSql.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=s.id_sotrudnik ");
            sbSql.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            sbSql.Append(" left join sourcefinance sf on sf.id_sourcefinance=sotr.id_sourcefinance ");
            sbSql.Append(" where s.sumkre is not null and s.ondatesaldo  =  '" + dateForSaldo + "'");


            sbSql.Append(" group by sf.namesource ");
            sbSql.Append(" having sum(s.sumkre)>0.0001 ");


            return sbSql;
        }

        
        /// <summary>
        /// формирует текст запроса для получения резюма
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForOnlyCommonResum(FilterModel filterModel)
        {

            String dateForSaldo;
            createDateForSaldo(out dateForSaldo);
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" select ");
            sbSql.Append(" coalesce( sum(s.sumkre),0) as sumval, ");
            sbSql.Append(" tp.nametypepay, ");
            // A missing type name becomes '-' before it is joined with the tax name. Because ||
            // yields null when any part is null, an unmatched PENTAX row still makes typesotr
            // null.
            sbSql.Append(" coalesce((select NAME_TYPE from  GET_NAME_TYPEPENTAX_FOR_REPORT(sotr.id_pentax)),'-')||' '||cast(pn.NAMEPENTAX as varchar(30)) as typesotr, ");
            // typesource joins the source and pay-type names into one key, and it is null when
            // either name is null.
            sbSql.Append(" sf.namesource||tp.nametypepay as typesource, ");
            sbSql.Append(" sf.namesource ");

            sbSql.Append(" from saldo s ");
            sbSql.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=s.id_sotrudnik ");
            sbSql.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            sbSql.Append(" left join sourcefinance sf on sf.id_sourcefinance=sotr.id_sourcefinance ");
            sbSql.Append(" left join PENTAX pn on sotr.id_pentax=pn.id_pentax ");
            sbSql.Append(" where s.sumkre is not null and s.ondatesaldo  =  '" + dateForSaldo + "'");


            // Grouping by id_pentax as well as NAMEPENTAX keeps two tax types that share a name as
            // separate rows.
            sbSql.Append(" group by tp.nametypepay, sf.namesource, sotr.id_pentax,pn.NAMEPENTAX");
           
            sbSql.Append(" having sum(s.sumkre)>0.0001 ");


            return sbSql;
        }
        
        
        
        /// <summary>
        /// формирует переменную по фильтру -дата расчета
        /// </summary>
        /// <param name="dateForSaldo"></param>
        private void createDateForSaldo(out string dateForSaldo)
        {
            //из вида - отчета берем дату расчета
            String constrainDateDoc = FilterModel.getConstrainFromFilterModel("CALCDATE", fdm);
           
            // If CALCDATE is empty or cannot be parsed, TryParse leaves dt at DateTime.MinValue,
            // and the month arithmetic below runs from there.
            dateForSaldo = constrainDateDoc;
            DateTime dt;DateTime.TryParse(constrainDateDoc, out dt);
            // Balances are dated on the first day of the month after the calculation date.
            // December rolls over to January of the next year through AddMonths.
            DateTime addDate = dt.AddMonths(1);
            //строим дату как в сальдо
            String tempDateForSaldo;
            // The month is zero-padded to two digits. A calculation in month 9 gives
            // "01.10.<year>", and month 3 gives "01.04.<year>".
            if (addDate.Month < 10 ) tempDateForSaldo = "01.0"+addDate.Month.ToString()+"."+addDate.Year.ToString();
            else                    tempDateForSaldo = "01." + addDate.Month.ToString() + "." + addDate.Year.ToString();

            dateForSaldo = tempDateForSaldo;
        }



        
        /// <summary>
        /// Appends an IN filter on sfin.CODESOURCE to sqlText. It does so only when isSFinList
        /// contains "NO", the code list has at least one entry, and the list does not contain
        /// "EMPTY".
        /// </summary>
        private  static void addAndSFinCodeListConstrain(string isSFinList, string sfinCodeList, ref StringBuilder sqlText)
        {
            if (!string.IsNullOrEmpty(isSFinList) && !string.IsNullOrEmpty(sfinCodeList))
            {
                // RemoveEmptyEntries drops blank items, so "3,,5" becomes ["3","5"], and the
                // result is " and ( sfin.CODESOURCE in (3,5) )".
                String[] arraySFinList = sfinCodeList.Split(new String[1] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if ((isSFinList.Contains("NO") && arraySFinList.Length > 0) && !sfinCodeList.Contains("EMPTY"))
                {
                    sqlText.Append(" and (");
                    StringBuilder sbSFinCodeList = new StringBuilder(arraySFinList[0]);
                    for (int i = 1; i < arraySFinList.Length; i++)
                    {
                        sbSFinCodeList.Append(",");
                        sbSFinCodeList.Append(arraySFinList[i]);
                    }
                    sqlText.Append(" sfin.CODESOURCE in (" + sbSFinCodeList.ToString() + ")");

                    sqlText.Append(" )");
                }

            }

        }
        
        
		/// <summary>
        /// метод DataSet
        /// Инициализация и создание структуры DataSet (ReportDataSet) для формирование итогового отчета.
        /// </summary>
		protected override void initDataSet()
		{
			if (fdm == null) return;
            StringBuilder sqlText;
            // ISFULLINFO picks the shape of REPTABLE1. It must contain "YES" to get the detailed
            // breakdown; otherwise REPTABLE1 gets the per-source summary.
            String isFullInfo = FilterModel.getConstrainFromFilterModel("ISFULLINFO", fdm);
          //строим все запросы
            if (checkCashDocStatus(isFullInfo))
            {
                sqlText = createSqlTextForAllInfo(fdm);
            }
            else
            {
                sqlText = createSqlTextForOnlyResum(fdm);
            }


            ArrayList alConn = new ArrayList();
            // Both adapters share this one connection, so it is opened once for both Fill calls
            // and disposed in the finally block.
            FbConnection fbConn = managerConnection.getNewConnection(ref alConn);


            FbDataAdapter da = new FbDataAdapter(sqlText.ToString(), fbConn);
            //достаем общие резюме
            StringBuilder sbSqlTextResum = createSqlTextForOnlyCommonResum(fdm);
            FbDataAdapter daResum = new FbDataAdapter(sbSqlTextResum.ToString(), fbConn);
            

            try
            {
                fbConn.Open();
                // The table names REPTABLE1 and RESUMS are the names that the report layout binds
                // to.
                da.Fill(DataSet, "REPTABLE1");
                daResum.Fill(DataSet, "RESUMS");

                // The DATEINFO structure must be created before addDateInformation, because that
                // method indexes Tables["DATEINFO"] directly.
                createStructureTableForHeaderInfo(DataSet);
                addDateInformation(DataSet, fdm);
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and swallowed, so the DataSet may hold only the
                // tables filled before the error.
                MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                da.Dispose();
                daResum.Dispose();
                if (fbConn != null) fbConn.Dispose();
            }
        }


        /// <summary>
        /// показывает печатать ли детальные данные по кассовым документам
        /// </summary>
        /// <param name="isFullInfo"></param>
        private bool checkCashDocStatus(String isFullInfo)
        {
		   // The result is true only for a non-empty value containing "YES" anywhere in it, so
		   // "YES" and "NOYES" both count.
		   bool isFullInfoOut = true;

            //проверяем фильтр
            if (!string.IsNullOrEmpty(isFullInfo) && isFullInfo.Contains("YES")) isFullInfoOut = true;
            else                                                                 isFullInfoOut = false;
            return isFullInfoOut;
        }
        /// <summary>
        /// заполняет информацию для отчета по дате отчета, периода отчета и типу бух отчета и виду документов по которому сделан отчет
        /// </summary>
        /// <param name="DataSet"></param>
        /// <param name="filterModel"></param>
        private void addDateInformation(DataSet DataSet,FilterModel filterModel)
        {
            //выбираем вид отчета и вид документов по которому формируется отчет
            String calculationDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            String BegPeriod = FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel);
            String EndPeriod = FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel);

            DataRow dr = DataSet.Tables["DATEINFO"].NewRow();
            // If either period bound is missing, both BEGDATE and ENDDATE fall back to the single
            // calculation date.
            if (string.IsNullOrEmpty(BegPeriod) || string.IsNullOrEmpty(EndPeriod))
            {
                dr["BEGDATE"] = calculationDate;
                dr["ENDDATE"] = calculationDate;
            }
            else
            {
                dr["BEGDATE"] = BegPeriod;
                dr["ENDDATE"] = EndPeriod;
            }

            String isCashDoc = FilterModel.getConstrainFromFilterModel("ISCASHDOC", fdm);
            
            dr["REPINFO"] = "на основании сальдо.";
            // REPDATE holds today's date as a short date string in the current culture, not the
            // calculation date.
            dr["REPDATE"] = DateTime.Today.ToShortDateString();
            DataSet.Tables["DATEINFO"].Rows.Add(dr);
            // AcceptChanges marks the added row as unchanged.
            DataSet.Tables["DATEINFO"].AcceptChanges();
            
        }

        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            String nameTable = "DATEINFO";
            List<ColumnBaseInfo> tableStructure = new List<ColumnBaseInfo>();
            // Each ColumnBaseInfo gives a column name, a database-style type name and a size. The
            // size is 0 for the three dates and 100 for REPINFO.
            tableStructure.Add(new ColumnBaseInfo("BEGDATE", "DATE", int.Parse("0"), false));
            tableStructure.Add(new ColumnBaseInfo("ENDDATE", "DATE", int.Parse("0"), false));
            tableStructure.Add(new ColumnBaseInfo("REPDATE", "DATE", int.Parse("0"), false));
            tableStructure.Add(new ColumnBaseInfo("REPINFO", "VARCHAR", int.Parse("100"), false));

            DataSetStructManager.createStructureForTableInDataSet(ref ds, nameTable, tableStructure, true);
        }
        
    }
    

}
