/*
 * Builds the data for the ESV upper-limit report. One Firebird query lists, per employee and
 * accrual date, earnings on SNU codes above 2000 with esvtaxcalc = 1 that reach the entered limit.
 * Each row is then rechecked against the MAXZP rate valid on its own date. Rows under that rate
 * are removed; the rest get maxzp and delta, and their excess is split into prevdelta and curdelta
 * using a second per-row query. A DATEINFO table holding the calc date is added for the report
 * header.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;
using Talnovio.DataModels;
using Talnovio.SimpleReport;
using FirebirdSql.Data.FirebirdClient;
using System.Collections;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Reports.ESVUpperMax
{
    public class EsvUpperReport : DefaultSimpleReportForOneTable
    {
        public EsvUpperReport(ManagerConnectionSystem manConnection,
                           FilterModel fdm, string repName,
                           ReportManager reportManager, string nameDataSource,
                            object dataSource,
                            Form ownerForm) :
            base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }


        /// <summary>
        /// Runs the same fill used for report creation and returns the DataSet. It stays untouched
        /// when initDataSet returns early.
        /// </summary>
        public DataSet getFilledDataSet()
        {
            this.initDataSet();
            return this.DataSet;
        }


        private StringBuilder createSqlText(FilterModel filterModel)
        {
            string maxValue = "cast(@MAXVAL as double precision)";
            string calcDate = "@BEGDATE";

            StringBuilder stb = new StringBuilder();

            // First branch: journalcalczp rows dated @BEGDATE, summed per employee and date. Delta
            // and curdelta both start as the sum minus the limit, while maxzp and prevdelta are
            // 0.00 placeholders that initDataSet overwrites.
            stb.Append("select  sotr.id_sotrudnik,sotr.fio, jczp1.dateu,sotr.tabnumber,kat.namekategory,dep.codedep, sum(coalesce( jczp1.s,0)) as sum_s , ");
            stb.Append(" (sum(coalesce( jczp1.s,0)) - " + maxValue + ") as delta, ");
            stb.Append(" (0.00) as maxzp, ");
            stb.Append(" (0.00) as prevdelta, ");
            stb.Append(" (sum(coalesce( jczp1.s,0)) - " + maxValue + ") as curdelta ");
            stb.Append(" from ");
            stb.Append(" journalcalczp  jczp1 ");
            stb.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=jczp1.id_sotrudnik ");
            stb.Append(" left join kategory kat on kat.id_kategory=sotr.id_kategory ");
            stb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            stb.Append(" left join snu sn on sn.id_snu = jczp1.id_snu and sn.codesnu > 2000  and sn.esvtaxcalc =1 ");
            stb.Append(" where ");
            stb.Append(" jczp1.dateu="+calcDate+" and sn.codesnu > 2000  and sn.esvtaxcalc =1 ");
            stb.Append(" group by sotr.id_sotrudnik,sotr.fio,jczp1.dateu,sotr.tabnumber,kat.namekategory,dep.codedep ");
            // Keeps only groups whose sum reaches the limit. For example, a sum of 16000 with a
            // limit of 14775 is kept with delta 1225.
            stb.Append(" having sum(coalesce (jczp1.s,0))>=" + maxValue + " ");
            // Second branch: journalnak rows for employees who also have qualifying journalcalczp
            // rows on a date other than @BEGDATE, grouped per employee and journalnak date.
            stb.Append(" union all ");
            stb.Append(" select ");
            stb.Append(" sotr.id_sotrudnik,sotr.fio, ");
            stb.Append(" jczp2.dateu,sotr.tabnumber,kat.namekategory,dep.codedep, ");
            // sum_s adds the journalnak total to the employee's journalcalczp total on the same
            // date. The same correlated subquery is repeated for delta, curdelta and the HAVING
            // tests.
            stb.Append(" (sum(jczp2.s)   + (select ");
            stb.Append(" sum(jczp1.s) ");
            stb.Append(" from ");
            stb.Append(" journalcalczp jczp1 ");
            stb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            stb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.esvtaxcalc=1 ");
            stb.Append(" where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.esvtaxcalc=1 ");
            stb.Append(" ) ");
            stb.Append(" )as sum_s, ");
            stb.Append(" ((  (sum(jczp2.s) - " + maxValue + " + (select ");
            stb.Append("  sum(jczp1.s) ");
            stb.Append(" from ");
            stb.Append(" journalcalczp jczp1 ");
            stb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            stb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.esvtaxcalc=1 ");
            stb.Append(" where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.esvtaxcalc=1 ");
            stb.Append(" ) ");
            stb.Append(" ))) as delta, ");
            stb.Append(" (0.00) as maxzp, ");
            stb.Append(" (0.00) as prevdelta, ");
            // Here curdelta is just the journalcalczp sum for that employee and date; initDataSet
            // recomputes it later.
            stb.Append(" (select  sum(jczp1.s)  from  journalcalczp jczp1  left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.esvtaxcalc=1 where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.esvtaxcalc =1 ) as curdelta ");
            stb.Append(" from ");
            stb.Append(" journalnak  jczp2 ");
            stb.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=jczp2.id_sotrudnik ");
            stb.Append(" left join kategory kat on kat.id_kategory=sotr.id_kategory ");
            stb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            stb.Append(" left join snu sn on sn.id_snu = jczp2.id_snu and sn.codesnu > 2000  and sn.esvtaxcalc=1 ");
            stb.Append(" where ");
            stb.Append(" jczp2.id_sotrudnik in ( ");
            stb.Append(" select ");
            stb.Append(" sotr1.id_sotrudnik ");
            stb.Append(" from ");
            stb.Append(" journalcalczp jczp1 ");
            stb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            stb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.esvtaxcalc=1 ");
            stb.Append(" where ");
            stb.Append(" jczp1.dateu<>" + calcDate + " and sn1.codesnu > 2000  and sn1.esvtaxcalc=1 ");
            stb.Append(" ) and sn.codesnu > 2000  and sn.esvtaxcalc=1 ");
            stb.Append(" group by sotr.id_sotrudnik,sotr.fio,jczp2.dateu,sotr.tabnumber,kat.namekategory,dep.codedep ");
            // A group is kept only if the employee has nonzero journalcalczp amounts on that date
            // (the sum of absolute values is above zero) and the combined total reaches the limit.
            stb.Append(" having ((select ");
            stb.Append(" sum(abs(jczp1.s)) ");
            stb.Append(" from ");
            stb.Append(" journalcalczp jczp1 ");
            stb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            stb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.esvtaxcalc=1 ");
            stb.Append(" where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.esvtaxcalc=1 ");
            stb.Append(" )>0) ");
            stb.Append(" and ((sum(jczp2.s)   + (select ");
            stb.Append(" sum(jczp1.s) ");
            stb.Append(" from ");
            stb.Append(" journalcalczp jczp1 ");
            stb.Append(" left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik ");
            stb.Append(" left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.esvtaxcalc=1 ");
            stb.Append(" where jczp1.id_sotrudnik=sotr.id_sotrudnik  and jczp1.dateu=jczp2.dateu and sn1.codesnu > 2000  and sn1.esvtaxcalc=1 ");
            stb.Append(" ) ");
            stb.Append(" )>=" + maxValue + ") ");
            // Sorts by column 6 (codedep) ascending, then by column 3 (dateu) descending.
            stb.Append(" order by 6,3 desc ");
            

            return stb;
        }



        /// <summary>
        /// Fills REPTABLE1, then rechecks each row against the MAXZP rate valid on that row's date
        /// rather than the single entered limit. Does nothing when the filter is null or when
        /// MAXVAL or BEGDATE is empty.
        /// </summary>
        protected override void initDataSet()
        {
            if (fdm == null) return;
            if (string.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("MAXVAL", fdm).ToString()) ||
                string.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("BEGDATE", fdm).ToString())) return;

            StringBuilder stb = createSqlText(fdm);
            ArrayList paramList = new ArrayList();

            FbConnection fbConnection = managerConnection.getNewConnection(ref paramList);
            FbDataAdapter dataAd = new FbDataAdapter(stb.ToString(), fbConnection);
            // Both filter values are bound as strings; the SQL casts MAXVAL to double precision
            // itself.
            dataAd.SelectCommand.Parameters.Add(new FbParameter("@BEGDATE", FilterModel.getConstrainFromFilterModel("BEGDATE", fdm).ToString()));
            dataAd.SelectCommand.Parameters.Add(new FbParameter("@MAXVAL", FilterModel.getConstrainFromFilterModel("MAXVAL", fdm).ToString()));
            try
            {
                fbConnection.Open();
                dataAd.Fill(this.DataSet, "REPTABLE1");

                // The owning form must be a ForOneTableViewFilterBaseForm, whose MAXZP data model
                // supplies the rate table. A failed cast ends up in the catch below.
                ForOneTableViewFilterBaseForm f = (ForOneTableViewFilterBaseForm)form;
                DataModel maxZpModel = f.OpenSelectFunctions.getDataModelForTable("MAXZP");

                // проставить максзп и расчитать превышение
                List<DataRow> deleteRow = new List<DataRow>();
                string calcDate= FilterModel.getConstrainFromFilterModel("BEGDATE", fdm).ToString();
                   
                // Rows with no MAXZP range covering their date are left as the query produced
                // them, so maxzp stays 0.00.
                foreach (DataRow drw in this.DataSet.Tables["REPTABLE1"].Rows)
                {
                     string strDate = ((DateTime)drw["dateu"]).ToShortDateString();

                    DataRow[] maxZps = maxZpModel.getDataSource().Tables["MAXZP"].Select("((BDATE<='" + strDate + "') and ((EDATE>='" + strDate + "')))");
                    if (maxZps.Length > 0)
                    {
                        double suma;
                        double.TryParse(drw["sum_s"].ToString(), out suma);
                        double maxZp;
                        double.TryParse(maxZps[0]["STAVKA"].ToString(), out maxZp);
                        // An excess below one hundredth counts as none, and the row is queued for
                        // removal. For example, suma 14775.004 with maxZp 14775 is dropped.
                        if (suma - maxZp >= 0.01)
                        {
                            drw["delta"] = suma - maxZp;
                            string sotrName = drw["fio"].ToString();
                            string groupbyFieldName = "curdelta";
                            // Fetches the employee's journalcalczp total on this row's date. With
                            // no matching rows the SUM is null, the returned text is empty, and
                            // preDelta parses to 0.
                            string sql = "select  sum(jczp1.s) as curdelta  from  journalcalczp jczp1  left join sotrudnik sotr1 on sotr1.id_sotrudnik=jczp1.id_sotrudnik left join snu sn1 on sn1.id_snu = jczp1.id_snu and sn1.codesnu > 2000  and sn1.esvtaxcalc=1 where jczp1.id_sotrudnik=@ID_SOTRUDNIK  and jczp1.dateu=@DATEU and sn1.codesnu > 2000  and sn1.esvtaxcalc =1  ";
                            string predDeltaVal = this.getValueFromExecuteSQL(groupbyFieldName, sql,
                                new FbParameter("@ID_SOTRUDNIK", drw["id_sotrudnik"]),
                                new FbParameter("@DATEU", strDate));
                            double preDelta;
                            double.TryParse(predDeltaVal, out preDelta);
                            // A nonzero journalcalczp total on a date other than the calc date
                            // moves the excess out of curdelta and into prevdelta. Rows dated the
                            // calc date, or with a zero total, keep the whole excess in curdelta.
                            // The two dates are compared as short date strings.
                            if (Math.Abs(preDelta) > 0.001 && strDate!=calcDate)
                            {
                                drw["curdelta"] = 0;

                                // For positive totals, prevdelta is the total capped at the
                                // excess. With suma 20000 and maxZp 15000, a total of 3000 stays
                                // 3000, while 6000 gives 6000 + (5000 - 6000) = 5000.
                                if (preDelta > 0)
                                {
                                    if (suma - preDelta - maxZp >= 0.01)
                                    {
                                        drw["prevdelta"] = preDelta;
                                    }
                                    else { drw["prevdelta"] = preDelta + (suma - maxZp - preDelta); }
                                }
                                else
                                {
                                    // Negative totals mirror this, with the cap at minus the
                                    // excess. A total of -2000 stays -2000, while -7000 gives
                                    // -7000 - (5000 - 7000) = -5000.
                                    if (suma + preDelta - maxZp >= 0.01)
                                    {
                                        drw["prevdelta"] = preDelta;
                                    }
                                    else { drw["prevdelta"] = (preDelta) - (suma - maxZp + preDelta); }
                                }

                            }
                            else { drw["curdelta"] = (suma - maxZp); }

                            drw["maxzp"] = maxZp;

                            // Commits this row's edits so the new values become its current,
                            // unchanged version.
                            drw.AcceptChanges();
                        }
                        //ситуации когда не проходит расчет за пределами 
                        else
                        {
                            // Removal is deferred because deleting from Rows while the foreach
                            // enumerates it would throw.
                            deleteRow.Add(drw);
                        }
                    }

                }

                //удаление не подошедших строк
                foreach(DataRow drw in deleteRow)
                {
                    this.DataSet.Tables["REPTABLE1"].Rows.Remove(drw);
                }
                this.DataSet.Tables["REPTABLE1"].AcceptChanges();

               
                // The header table is created only after REPTABLE1 is final, and
                // addDateInformation needs it to exist.
                createStructureTableForHeaderInfo(this.DataSet);
                addDateInformation(this.DataSet, fdm);

                

            }
            catch (Exception ex)
            {
                // Any failure, from the SQL to the cast, is shown to the user and swallowed,
                // leaving whatever REPTABLE1 already holds.
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
            }
            finally { fbConnection.Close(); }
        }

        /// <summary>
        /// Runs a query on its own new connection and returns the named column as text from the
        /// last row read. Returns an empty string when there are no rows or when the query fails;
        /// query errors are shown in a message box.
        /// </summary>
        private string getValueFromExecuteSQL(string fieldName,string sqltext, params FbParameter[] parameters)
        {
            string value = string.Empty;

            StringBuilder sqlText = new StringBuilder(sqltext);
            FbCommand fbCom = new FbCommand();
            ArrayList paramList = null;
            FbConnection fbConnection = managerConnection.getNewConnection(ref paramList);

            fbConnection.Open();
            fbCom.Connection = fbConnection;
            fbCom.Transaction = fbCom.Connection.BeginTransaction();
            fbCom.CommandText = sqlText.ToString();
            foreach (FbParameter parameter in parameters)
            {
                fbCom.Parameters.Add(parameter);
            }
            FbDataReader readRes = null;

            try
            {
                readRes = fbCom.ExecuteReader();

                while (readRes.Read())
                {
                    value = readRes[fieldName].ToString();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
            }
            finally { fbConnection.Close(); }

            return value;
        }

        /// <summary>
        /// Adds one DATEINFO row holding the BEGDATE filter value for the report header, leaving
        /// ENDDATE empty. createStructureTableForHeaderInfo must have run first.
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            string begDate = FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel);
            string endDate = FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel);

            DataRow drw = DataSet.Tables["DATEINFO"].NewRow();
            drw["BEGDATE"] = begDate;

            DataSet.Tables["DATEINFO"].Rows.Add(drw);
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }


        /// <summary>
        /// Defines the DATEINFO table with BEGDATE and ENDDATE date columns through
        /// DataSetStructManager.
        /// </summary>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            string tableName = "DATEINFO";
            List<ColumnBaseInfo> columns = new List<ColumnBaseInfo>();
            ColumnBaseInfo col = new ColumnBaseInfo("BEGDATE", "DATE", int.Parse("0"), false);
            columns.Add(col);
            col = new ColumnBaseInfo("ENDDATE", "DATE", int.Parse("0"), false);
            columns.Add(col);
           
            DataSetStructManager.createStructureForTableInDataSet(ref ds, tableName, columns, true);

        }




    }
}
