/*
 * Builds a one-year payroll summary from a Firebird database, with per-employee rows and
 * organization-wide rows that each carry twelve month columns, m01 to m12. initDataSet fills named
 * tables in the shared DataSet: employees, their item rows split by item code above or below 2000,
 * one organization row, and the organization's item rows. It then replaces the zero month values
 * with sums from JOURNALNAK, matched by DATER when the ISDATER filter value is "1" and by DATEU
 * otherwise. Organization item rows are totalled from the corrected employee rows and related to
 * the organization row. A progress bar advances once per processed item row and can cancel the
 * work.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Globalization;

using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.SimpleReport;
using Talnovio.ManagerAutorisation;

using Talnovio.OneTableViewBaseForms;

using FirebirdSql.Data.FirebirdClient;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting;
using Talnovio.ProgressBar;

namespace Talnovio.WC.Reports.WageCalcLists
{
    /// <summary>
    /// Report data source for a single-table report form. The base class supplies fdm, DataSet,
    /// managerConnection and form; this class fills DataSet in its initDataSet override, using the
    /// year and progress bar given to the constructor.
    /// </summary>
    public class WageListYearForOrg : DefaultSimpleReportForOneTable
    {
        /// <summary>
        /// Receives a step event for every item row processed in initDataSet. It is called without
        /// a null check, so a bar must be passed to the constructor.
        /// </summary>
        private ProgressBar.ProgressBar pb;
        /// <summary>
        /// Report year as text, e.g. "2021". The SQL builders pass it through getYearText, which
        /// throws FormatException for non-integer text, while initDataSet and correctNuch paste it
        /// unchanged into date strings such as "01.01." + Year.
        /// </summary>
        public string Year;
        /// <summary>
        /// Only stores the year and the progress bar and forwards the rest to the base constructor;
        /// no data is read until initDataSet runs.
        /// </summary>
        public WageListYearForOrg(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm, string year, ProgressBar.ProgressBar curProgressBar)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
            Year = year;
            pb = curProgressBar;
        }
        #region DefaultSimpleReportForOneTable Members

        /// <summary>
        /// Loads and computes every report table into DataSet and does nothing when fdm is null.
        /// Item rows must be loaded before the month loops run. The employee loops must run before
        /// the organization loops, because organization totals are summed from the corrected
        /// employee rows. On cancel it returns early and leaves the DataSet partly corrected.
        /// </summary>
        protected override void initDataSet()
        {
            if (fdm != null)
            {
                // "1" selects DATER as the date column for both the SQL period and the monthly
                // journal match. Any other value, including empty, selects DATEU.
                string constr = FilterModel.getConstrainFromFilterModel("ISDATER", fdm);
                StringBuilder sqlTextSotrDataset = createSqlTextForMainTaibleInReportForSotr(fdm,Year);

                ArrayList params1 = new ArrayList();
                // The three employee adapters keep this first connection even though cn is
                // reassigned below. DbDataAdapter.Fill opens a closed connection itself and closes
                // it afterwards, so these fills run without an explicit Open.
                FbConnection cn = this.managerConnection.getNewConnection(ref params1);

                FbDataAdapter daSotr = new FbDataAdapter(sqlTextSotrDataset.ToString(), cn);
                StringBuilder sqlTextNuchSotrDataset = createSqlTextForGetNuchForSotr(fdm);
                FbDataAdapter daNuchSotr = new FbDataAdapter(sqlTextNuchSotrDataset.ToString(), cn);

                StringBuilder sqlTextUderSotrDataset = createSqlTextForGetUderForSotr(fdm);
                FbDataAdapter daUderSotr = new FbDataAdapter(sqlTextUderSotrDataset.ToString(), cn);

                StringBuilder sqlTextOrgDataset = createSqlTextForMainTaibleInReportForOrg(fdm,Year);

                // A second connection serves PROPS and the organization adapters; it is the one
                // opened below and closed in finally.
                params1 = new ArrayList();
                cn = this.managerConnection.getNewConnection(ref params1);

                FbDataAdapter daOrg = new FbDataAdapter(sqlTextOrgDataset.ToString(), cn);
                StringBuilder sqlTextNuchOrgDataset = createSqlTextForGetNuchForOrg(fdm);
                FbDataAdapter daNuchOrg = new FbDataAdapter(sqlTextNuchOrgDataset.ToString(), cn);

                StringBuilder sqlTextUderOrgDataset = createSqlTextForGetUderForOrg(fdm);
                FbDataAdapter daUderOrg = new FbDataAdapter(sqlTextUderOrgDataset.ToString(), cn);

                try
                {
                    cn.Open();

                    FbDataAdapter daProps = new FbDataAdapter("select * from PROPS", cn);
                    daProps.Fill(DataSet, "PROPS");
                    
                    // The code below looks up these same table names: PODRS, NUCHP and UDRP for
                    // the organization, SOTRS, NUCH and UDR for employees. All six are filled
                    // before any month column is changed.
                    daOrg.Fill(DataSet, "PODRS");
                    daNuchOrg.Fill(DataSet, "NUCHP");
                    daUderOrg.Fill(DataSet, "UDRP");

                    daSotr.Fill(DataSet, "SOTRS");
                    daNuchSotr.Fill(DataSet, "NUCH");
                    daUderSotr.Fill(DataSet, "UDR");


                    // Employee whose journal is currently held in dsNak. The item queries are
                    // ordered by employee, so consecutive rows of one employee reuse the same
                    // journal instead of querying again. The value carries over from the first
                    // loop into the second, so if the last NUCH employee is also the first UDR
                    // employee, that journal is reused.
                    string curIdSotr = string.Empty;

                    DataSet dsNak = new DataSet();
                    int progressCounter = 0;
                    Object sender = System.Threading.Thread.CurrentThread;
                    // The progress total is one step per row in the four item tables; e.g. 40 + 30
                    // + 8 + 6 rows give 84 steps. SOTRS and PODRS rows are not counted because
                    // they are never iterated.
                    int maxForEventSoFar = DataSet.Tables["NUCH"].Rows.Count + DataSet.Tables["UDR"].Rows.Count +
                        DataSet.Tables["NUCHP"].Rows.Count + DataSet.Tables["UDRP"].Rows.Count;

                    // The same args object goes to every step, so a Cancel set on it during a step
                    // is seen by the check right after that step.
                    ShowProgressArgs e = new ShowProgressArgs(maxForEventSoFar, 0);

                    if (constr == "1")
                    {
                        foreach (DataRow row in DataSet.Tables["NUCH"].Rows)
                        {
                            string id_sotr_str = row["ID_SOTRUDNIK"].ToString();
                            string caption = "Нарахування ";
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);
                            // Returning here skips the relation setup below; finally still closes
                            // the second connection.
                            if (e.Cancel) return;

                            if (curIdSotr != id_sotr_str)
                            {
                                curIdSotr = id_sotr_str;
                                // The journal covers the whole report year; correctNuch then
                                // splits it by month.
                                dsNak = getNakFromIdSotrPeriod(curIdSotr, "01.01." + Year, "31.12." + Year);
                            }
                            // Overwrites all twelve month columns of this row with journal sums.
                            correctNuch(row, dsNak);

                        }

                        foreach (DataRow row in DataSet.Tables["UDR"].Rows)
                        {
                            string id_sotr_str = row["ID_SOTRUDNIK"].ToString();
                            string caption = "Утримання ";
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);
                            if (e.Cancel) return;
                            if (curIdSotr != id_sotr_str)
                            {
                                curIdSotr = id_sotr_str;
                                dsNak = getNakFromIdSotrPeriod(curIdSotr, "01.01." + Year, "31.12." + Year);
                            }
                            correctNuch(row, dsNak);
                        }



                        // Each organization row holds one pay item. Its months become the sum of
                        // that item's month columns over all employee rows in NUCH; e.g. two
                        // employees with m03 of 100 and 50 give m03 = 150. The empty employee id
                        // makes the progress caption carry no name.
                        foreach (DataRow row in DataSet.Tables["NUCHP"].Rows)
                        {
                            string id_sotr_str = string.Empty;
                            string caption = "Коригування НУ " + row["codesnu"].ToString();
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);
                            if (e.Cancel) return;
                            // id_snu is pasted into the filter expression, so it must be a
                            // non-empty number for Select to parse it.
                            DataRow[] seldRows = DataSet.Tables["NUCH"].Select("ID_SNU=" + row["id_snu"].ToString());
                            for (int i = 1; i <= 12; i++)
                            {
                                double Sumc = 0.0;
                                foreach (DataRow finrow in seldRows)
                                {
                                    double valc = 0.0;
                                    // Month values that fail to parse count as zero; parsing
                                    // follows the current culture.
                                    double.TryParse(finrow["m" + i.ToString("00")].ToString(), out valc);
                                    Sumc += valc;
                                }
                                row["m" + i.ToString("00")] = Sumc;
                            }
                            // Sets the rewritten row's RowState back to Unchanged.
                            row.AcceptChanges();
                        }

                        foreach (DataRow row in DataSet.Tables["UDRP"].Rows)
                        {
                            string id_sotr_str = string.Empty;
                            string caption = "Коригування НУ " + row["codesnu"].ToString();
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);
                            if (e.Cancel) return;
                            DataRow[] seldRows = DataSet.Tables["UDR"].Select("ID_SNU=" + row["id_snu"].ToString());
                            for (int i = 1; i <= 12; i++)
                            {
                                double Sumc = 0.0;
                                foreach (DataRow finrow in seldRows)
                                {
                                    double valc = 0.0;
                                    double.TryParse(finrow["m" + i.ToString("00")].ToString(), out valc);
                                    Sumc += valc;
                                }
                                row["m" + i.ToString("00")] = Sumc;
                            }
                            row.AcceptChanges();
                        }

                        // Links the organization row to its item rows through ID_DEPARTMANTS,
                        // which both organization queries set to the constant 1. The false
                        // argument creates no constraints, so unmatched keys raise no error. The
                        // Contains check stops a repeated call on the same DataSet from adding a
                        // relation with a duplicate name, which would throw.
                        DataRelation relNuchSP = new DataRelation("NUCHSP", DataSet.Tables["PODRS"].Columns["ID_DEPARTMANTS"], DataSet.Tables["NUCHP"].Columns["ID_DEPARTMANTS"], false);
                        if (!DataSet.Relations.Contains("NUCHSP"))
                            DataSet.Relations.Add(relNuchSP);
                        DataRelation relUderSP = new DataRelation("UDRSP", DataSet.Tables["PODRS"].Columns["ID_DEPARTMANTS"], DataSet.Tables["UDRP"].Columns["ID_DEPARTMANTS"], false);
                        if (!DataSet.Relations.Contains("UDRSP"))
                            DataSet.Relations.Add(relUderSP);
                    }
                    else
                    {
                        // Same steps as the branch above, except the journal is loaded and matched
                        // by DATEU instead of DATER.
                        foreach (DataRow row in DataSet.Tables["NUCH"].Rows)
                        {
                            string id_sotr_str = row["ID_SOTRUDNIK"].ToString();
                            string caption = "Нарахування ";
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);
                            if (e.Cancel) return;

                            if (curIdSotr != id_sotr_str)
                            {
                                curIdSotr = id_sotr_str;
                                dsNak = getNakFromIdSotrPeriodForDateU(curIdSotr, "01.01." + Year, "31.12." + Year);
                            }

                            correctNuchForDateU(row, dsNak);
                        }

                        foreach (DataRow row in DataSet.Tables["UDR"].Rows)
                        {
                            string id_sotr_str = row["ID_SOTRUDNIK"].ToString();
                            string caption = "Утримання ";
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);
                            if (e.Cancel) return;

                            if (curIdSotr != id_sotr_str)
                            {
                                curIdSotr = id_sotr_str;
                                dsNak = getNakFromIdSotrPeriodForDateU(curIdSotr, "01.01." + Year, "31.12." + Year);
                            }
                            correctNuchForDateU(row, dsNak);
                        }

                        foreach (DataRow row in DataSet.Tables["NUCHP"].Rows)
                        {
                            string id_sotr_str = string.Empty;
                            string caption = "Коригування НУ " + row["codesnu"].ToString();
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);
                            if (e.Cancel) return;
                            DataRow[] seldRows = DataSet.Tables["NUCH"].Select("ID_SNU=" + row["id_snu"].ToString());
                            for (int i = 1; i <= 12; i++)
                            {
                                double Sumc = 0.0;
                                foreach (DataRow finrow in seldRows)
                                {
                                    double valc = 0.0;
                                    double.TryParse(finrow["m" + i.ToString("00")].ToString(), out valc);
                                    Sumc += valc;
                                }
                                row["m" + i.ToString("00")] = Sumc;
                            }
                            row.AcceptChanges();
                        }

                        foreach (DataRow row in DataSet.Tables["UDRP"].Rows)
                        {
                            string id_sotr_str = string.Empty;
                            string caption = "Коригування НУ " + row["codesnu"].ToString();
                            progressCounter = makeProgressBarStepAndCaption(progressCounter, sender, e, id_sotr_str, caption);
                            if (e.Cancel) return;
                            DataRow[] seldRows = DataSet.Tables["UDR"].Select("ID_SNU=" + row["id_snu"].ToString());
                            for (int i = 1; i <= 12; i++)
                            {
                                double Sumc = 0.0;
                                foreach (DataRow finrow in seldRows)
                                {
                                    double valc = 0.0;
                                    double.TryParse(finrow["m" + i.ToString("00")].ToString(), out valc);
                                    Sumc += valc;
                                }
                                row["m" + i.ToString("00")] = Sumc;
                            }
                            row.AcceptChanges();
                        }

                        DataRelation relNuchSP = new DataRelation("NUCHSP", DataSet.Tables["PODRS"].Columns["ID_DEPARTMANTS"], DataSet.Tables["NUCHP"].Columns["ID_DEPARTMANTS"], false);
                        if (!DataSet.Relations.Contains("NUCHSP"))
                            DataSet.Relations.Add(relNuchSP);
                        DataRelation relUderSP = new DataRelation("UDRSP", DataSet.Tables["PODRS"].Columns["ID_DEPARTMANTS"], DataSet.Tables["UDRP"].Columns["ID_DEPARTMANTS"], false);
                        if (!DataSet.Relations.Contains("UDRSP"))
                            DataSet.Relations.Add(relUderSP);
                    }


                }
                catch (Exception ex)
                {
                    // The error text is shown, then tst throws, so the caller still gets an
                    // exception after finally closes the connection.
                    MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
                    tst();
                }
                finally
                {
                    cn.Close();
                }
            }
        }

        /// <summary>
        /// Advances the progress bar one step and returns the new counter, which the caller must
        /// store for the next call; e.g. counter 4 becomes 5, and EventsSoFar is set to 5. With a
        /// non-empty employee id, that employee's FIO from SOTRS is added to the caption. The id
        /// must exist in SOTRS, because the first match is read without a check.
        /// </summary>
        private int makeProgressBarStepAndCaption(int progressCounter, object sender, ShowProgressArgs e, string id_sotr_str, string caption)
        {
            string fio_sotr = string.Empty;
            if (!string.IsNullOrEmpty(id_sotr_str))
            {
                DataRow[] rowsS = DataSet.Tables["SOTRS"].Select("ID_SOTRUDNIK=" + id_sotr_str);
                fio_sotr = rowsS[0]["FIO"].ToString();
            }
            progressCounter++;
            e.EventsSoFar = progressCounter;
            e.Caption = caption + fio_sotr;
            pb.ShowProgress(sender, e);
            return progressCounter;
        }

        /// <summary>
        /// Loads JOURNALNAK rows for one employee with DATER between the two dates, through the
        /// form's select functions, and returns the resulting DataSet. The form field must be a
        /// ForOneTableViewFilterBaseForm, or the cast throws InvalidCastException.
        /// </summary>
        private DataSet getNakFromIdSotrPeriod(string id_sotr, string dateBegin, string dateEnd)
        {
            ForOneTableViewFilterBaseForm cur_view = (ForOneTableViewFilterBaseForm)form;

            // The empty model is needed only to create a filter model with the table's fields; the
            // filtered model replaces it below.
            DataModel jrnl = cur_view.OpenSelectFunctions.getEmptyDataModelForTable("JOURNALNAK");
            FilterModel newfdm = jrnl.getSqlTxts().createEmptyFilterModel();
            newfdm["ID_SOTRUDNIK"].ALiaseTableName = "JOURNALNAK";
            newfdm["ID_SOTRUDNIK"].Value = id_sotr;
            newfdm["ID_SOTRUDNIK"].SqlOperation = SqlOperations.EQUAL;
            newfdm["DATER"].ALiaseTableName = "JOURNALNAK";
            // LessValue takes the start date and GreaterValue the end date for BETWEEN.
            newfdm["DATER"].LessValue = dateBegin;
            newfdm["DATER"].GreaterValue = dateEnd;
            newfdm["DATER"].SqlOperation = SqlOperations.BETWEEN;
            jrnl = cur_view.OpenSelectFunctions.getDataModelWithFilterModelForTable("JOURNALNAK", ref newfdm);
            return jrnl.getDataSource();
        }

        /// <summary>
        /// Same as getNakFromIdSotrPeriod, but the period filter is on DATEU, matching the DATEU
        /// branch of initDataSet.
        /// </summary>
        private DataSet getNakFromIdSotrPeriodForDateU(string id_sotr, string dateBegin, string dateEnd)
        {
            ForOneTableViewFilterBaseForm cur_view = (ForOneTableViewFilterBaseForm)form;

            DataModel jrnl = cur_view.OpenSelectFunctions.getEmptyDataModelForTable("JOURNALNAK");
            FilterModel newfdm = jrnl.getSqlTxts().createEmptyFilterModel();
            newfdm["ID_SOTRUDNIK"].ALiaseTableName = "JOURNALNAK";
            newfdm["ID_SOTRUDNIK"].Value = id_sotr;
            newfdm["ID_SOTRUDNIK"].SqlOperation = SqlOperations.EQUAL;
            newfdm["DATEU"].ALiaseTableName = "JOURNALNAK";
            newfdm["DATEU"].LessValue = dateBegin;
            newfdm["DATEU"].GreaterValue = dateEnd;
            newfdm["DATEU"].SqlOperation = SqlOperations.BETWEEN;
            jrnl = cur_view.OpenSelectFunctions.getDataModelWithFilterModelForTable("JOURNALNAK", ref newfdm);
            return jrnl.getDataSource();
        }

        /// <summary>
        /// Rewrites m01 to m12 of one employee item row. For month j it sums S over journal rows
        /// with the same item and employee whose DATER equals the first day of that month. For Year
        /// "2021" and j = 3 the compared value is '01.03.2021', so only rows dated exactly on the
        /// first of the month count. A month with no match gets 0.
        /// </summary>
        private void correctNuch(DataRow row, DataSet ds)
        {
            for (int j = 1; j <= 12; j++)
            {
                string curDate = "'01." + j.ToString("00") + "." + Year + "'";
                double Sum = 0.0;
                DataRow[] rows1 = ds.Tables["JOURNALNAK"].Select("ID_SNU=" + row["id_snu"].ToString() + " and ID_SOTRUDNIK=" + row["id_sotrudnik"].ToString() + " and DATER=" + curDate);
                foreach (DataRow dr in rows1)
                {
                    double val = 0.0;
                    // S values that fail to parse add zero to the month sum.
                    double.TryParse(dr["S"].ToString(), out val);
                    Sum += val;
                }
                row["m" + j.ToString("00")] = Sum;
            }
            row.AcceptChanges();
        }

        /// <summary>
        /// Same month split as correctNuch, but matched on DATEU; it is paired with journals loaded
        /// by getNakFromIdSotrPeriodForDateU.
        /// </summary>
        private void correctNuchForDateU(DataRow row, DataSet ds)
        {
            for (int j = 1; j <= 12; j++)
            {
                string curDate = "'01." + j.ToString("00") + "." + Year + "'";
                double Sum = 0.0;
                DataRow[] rows1 = ds.Tables["JOURNALNAK"].Select("ID_SNU=" + row["id_snu"].ToString() + " and ID_SOTRUDNIK=" + row["id_sotrudnik"].ToString() + " and DATEU=" + curDate);
                foreach (DataRow dr in rows1)
                {
                    double val = 0.0;
                    double.TryParse(dr["S"].ToString(), out val);
                    Sum += val;
                }
                row["m" + j.ToString("00")] = Sum;
            }
            row.AcceptChanges();
        }

        /// <summary>
        /// Runs one SQL text on a new connection inside a transaction. It returns fieldName from
        /// the last row read, or an empty string when there are no rows or the query fails. Query
        /// errors are shown in a message box instead of thrown; errors from opening the connection
        /// are not caught.
        /// </summary>
        private string getValueFromExecuteSQL(string fieldName, string sqltext)
        {
            string temValue = string.Empty;
            StringBuilder sqlText = new StringBuilder(sqltext);
            FbCommand cm = new FbCommand();
            ArrayList parameters = null;
            FbConnection conn = managerConnection.getNewConnection(ref parameters);
            conn.Open();
            cm.Connection = conn;
            cm.Transaction = cm.Connection.BeginTransaction();
            cm.CommandText = sqlText.ToString();
            FbDataReader r = null;
            try
            {
                r = cm.ExecuteReader();
                // Every row overwrites temValue, so only the last row's value survives.
                while (r.Read())
                {
                    temValue = r[fieldName].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                conn.Close();
            }
            return temValue;
        }

        /// <summary>
        /// Always throws; initDataSet calls it after showing a database error so that the failure
        /// reaches its caller.
        /// </summary>
        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }



        /// <summary>
        /// Builds a query of item id, item code from the getcodesnu procedure, item name and summed
        /// amounts, with coalesce turning null amounts into 0. The text ends after the joins, so
        /// whoever uses it must append any where and group by clause.
        /// </summary>
        private StringBuilder createSqlTextForGetTotalSumSnu()
        {
            StringBuilder sqlText = new StringBuilder();
           
            sqlText.Append("select  ");
            sqlText.Append("jczp.id_snu, ");
            sqlText.Append("(select pgetcode.codesnu from getcodesnu(jczp.id_snu) pgetcode)as codesnu, ");
            sqlText.Append("s.namesnu, ");
            sqlText.Append("sum( coalesce(jczp.s,0)) as SUMSNU ");
            sqlText.Append("from ");
            // Reads the fdm field rather than a parameter; the joins it appends refer to the alias
            // sotr.
            createMainTableName(ref fdm, ref sqlText, "jczp");
            sqlText.Append("left join snu s on s.id_snu=jczp.id_snu ");
            return sqlText;
        }

        /// <summary>
        /// Employee item rows with codes below 2000, grouped by employee and item. They are ordered
        /// by employee, so initDataSet can reuse each employee's journal, and by descending item
        /// code within each employee.
        /// </summary>
        private StringBuilder createSqlTextForGetUderForSotr(FilterModel filterModel)
        {
            StringBuilder sqlText = createSqlTextForGetSNuForSotr(filterModel);
            sqlText.Append(" and  jczp.codesnu < 2000 ");
            sqlText.Append(" group by jczp.id_sotrudnik,jczp.id_snu,s.codesnu, s.namesnu");
            sqlText.Append(" order by jczp.id_sotrudnik asc, s.codesnu desc");
            return sqlText;
        }

        /// <summary>
        /// Organization item rows with codes below 2000, grouped by the constant department 1 and
        /// the item. Each item appears once with zero months, for initDataSet to total.
        /// </summary>
        private StringBuilder createSqlTextForGetUderForOrg(FilterModel filterModel)
        {
            StringBuilder sqlText = createSqlTextForGetSNuForOrg(filterModel);
            sqlText.Append(" and  jczp.codesnu < 2000 ");
            sqlText.Append(" group by sotr.ID_DEPARTMANTS, jczp.id_snu,s.codesnu, s.namesnu");
            sqlText.Append(" order by sotr.ID_DEPARTMANTS, s.codesnu desc");
            return sqlText;
        }

        /// <summary>
        /// Appends an exclusion of items whose group has ntypegroupsnu 111 or 112. It does so only
        /// when ISPREDPERIODCALC contains "YES", CALCDATE is non-empty and ISONLYNOTPAYD contains
        /// "YES"; otherwise it appends nothing. The text starts with " and", so it must follow an
        /// existing where clause.
        /// </summary>
        private static void addSnuConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            string constr1 = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            string constr4 = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);

            if (!string.IsNullOrEmpty(constr1) && constr1.Contains("YES") && !string.IsNullOrEmpty(constr4))
            {
                string constr3 = FilterModel.getConstrainFromFilterModel("ISONLYNOTPAYD", filterModel);
                if (!string.IsNullOrEmpty(constr3))
                {
                    if (constr3.Contains("YES"))
                    {
                        sqlText.Append(" and (");
                        sqlText.Append(" jczp.codesnu not in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) ");
                        sqlText.Append(" )");
                    }
                }
            }
        }

        /// <summary>
        /// Employee item rows with codes above 2000, ordered by employee and then by ascending
        /// code. A code of exactly 2000 falls in neither this query nor the one for codes below
        /// 2000.
        /// </summary>
        private StringBuilder createSqlTextForGetNuchForSotr(FilterModel filterModel)
        {
            StringBuilder sqlText = createSqlTextForGetSNuForSotr(filterModel);
            sqlText.Append(" and  jczp.codesnu > 2000 ");
            sqlText.Append(" group by jczp.id_sotrudnik,jczp.id_snu,s.codesnu, s.namesnu");
            sqlText.Append(" order by jczp.id_sotrudnik asc, s.codesnu");
            return sqlText;
        }

        /// <summary>
        /// Organization item rows with codes above 2000, one per item under the constant department
        /// 1, ordered by ascending code.
        /// </summary>
        private StringBuilder createSqlTextForGetNuchForOrg(FilterModel filterModel)
        {
            StringBuilder sqlText = createSqlTextForGetSNuForOrg(filterModel);
            sqlText.Append(" and  jczp.codesnu > 2000 ");
            sqlText.Append(" group by sotr.ID_DEPARTMANTS, jczp.id_snu,s.codesnu, s.namesnu");
            sqlText.Append(" order by sotr.ID_DEPARTMANTS, s.codesnu");
            return sqlText;
        }

        /// <summary>
        /// Normalizes the year text through an invariant-culture integer parse, so only an
        /// integer's text reaches the SQL; e.g. " +2021 " becomes "2021", and "20x1" throws
        /// FormatException.
        /// </summary>
        private static string getYearText(string year)
        {
            return int.Parse(year, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Base query for employee item rows: distinct employee and item pairs from the journal,
        /// with twelve month columns fixed at 0.00 for initDataSet to overwrite. The date column is
        /// DATER when ISDATER is "1" and DATEU otherwise. s.id_snu&gt;0 drops journal rows with no
        /// matching item, because the left join leaves them null. The text ends inside the where
        /// clause, so callers append " and ..." conditions and a group by.
        /// </summary>
        private StringBuilder createSqlTextForGetSNuForSotr(FilterModel filterModel)
        {
            string constr = FilterModel.getConstrainFromFilterModel("ISDATER", filterModel);
            string yearText = getYearText(Year);
            string BegDate = "01.01." + yearText;
            string EndDate = "31.12." + yearText;
            BegDate = "'" + BegDate + "'";
            EndDate = "'" + EndDate + "'";
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select distinct jczp.id_sotrudnik,jczp.id_snu,s.codesnu, s.namesnu, ");
            sqlText.Append(" (0.00) as m01, ");
            sqlText.Append(" (0.00) as m02, ");
            sqlText.Append(" (0.00) as m03, ");
            sqlText.Append(" (0.00) as m04, ");
            sqlText.Append(" (0.00) as m05, ");
            sqlText.Append(" (0.00) as m06, ");
            sqlText.Append(" (0.00) as m07, ");
            sqlText.Append(" (0.00) as m08, ");
            sqlText.Append(" (0.00) as m09, ");
            sqlText.Append(" (0.00) as m10, ");
            sqlText.Append(" (0.00) as m11, ");
            sqlText.Append(" (0.00) as m12 ");
            sqlText.Append(" from journalnak jczp left join sotrudnik sotr on sotr.id_sotrudnik=jczp.id_sotrudnik left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            if (constr == "1")
            {
                // For Year "2021" this appends where (jczp.dater>='01.01.2021') and
                // (jczp.dater<='31.12.2021'), an inclusive full-year range.
                sqlText.Append(" where (jczp.dater>=" + BegDate + ") and (jczp.dater<=" + EndDate + ") and s.id_snu>0 ");
            }
            else
            {
                sqlText.Append(" where (jczp.dateu>=" + BegDate + ") and (jczp.dateu<=" + EndDate + ") and s.id_snu>0 ");
            }
            return sqlText;
        }

        /// <summary>
        /// Same as the employee base query, but it selects the constant 1 instead of the employee
        /// id, so rows of all employees collapse into one row per item for the whole organization.
        /// </summary>
        private StringBuilder createSqlTextForGetSNuForOrg(FilterModel filterModel)
        {
            string constr = FilterModel.getConstrainFromFilterModel("ISDATER", filterModel);
            string yearText = getYearText(Year);
            string BegDate = "01.01." + yearText;
            string EndDate = "31.12." + yearText;
            BegDate = "'" + BegDate + "'";
            EndDate = "'" + EndDate + "'";
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select distinct 1 as ID_DEPARTMANTS, jczp.id_snu,s.codesnu, s.namesnu, ");
            sqlText.Append(" (0.00) as m01, ");
            sqlText.Append(" (0.00) as m02, ");
            sqlText.Append(" (0.00) as m03, ");
            sqlText.Append(" (0.00) as m04, ");
            sqlText.Append(" (0.00) as m05, ");
            sqlText.Append(" (0.00) as m06, ");
            sqlText.Append(" (0.00) as m07, ");
            sqlText.Append(" (0.00) as m08, ");
            sqlText.Append(" (0.00) as m09, ");
            sqlText.Append(" (0.00) as m10, ");
            sqlText.Append(" (0.00) as m11, ");
            sqlText.Append(" (0.00) as m12 ");
            sqlText.Append(" from journalnak jczp left join sotrudnik sotr on sotr.id_sotrudnik=jczp.id_sotrudnik left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            if (constr == "1")
            {
                sqlText.Append(" where (jczp.dater>=" + BegDate + ") and (jczp.dater<=" + EndDate + ") and s.id_snu>0 ");
            }
            else
            {
                sqlText.Append(" where (jczp.dateu>=" + BegDate + ") and (jczp.dateu<=" + EndDate + ") and s.id_snu>0 ");
            }
            return sqlText;
        }

        /// <summary>
        /// One row per employee with tab number, code, name, position, category, rank, work dates,
        /// department, and the report period as text literals '01.01.YYYY' and '31.12.YYYY'. No
        /// where clause is appended, so the rows are not limited to employees with journal entries
        /// in the year. Both orderings start with department code; an empty ISFIOORDER then sorts
        /// by tab number, category and rank, and any other value by name.
        /// </summary>
        private StringBuilder createSqlTextForMainTaibleInReportForSotr(FilterModel filterModel, string Year)
        {
            string constr = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", fdm);
            
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select distinct ");
            sqlText.Append(" sotr.id_sotrudnik,sotr.tabnumber,sotr.idcode,sotr.fio,p.namepositions, kat.namekategory, rnk.namerank , sotr.BEGWORKDATE, sotr.ENDWORKDATE, ");
            string yearText = getYearText(Year);
            sqlText.Append(" " + "'01.01." + yearText + "' as begindateperiod, " + "'31.12." + yearText + "' as enddateperiod, ");
            sqlText.Append(" dep.ID_DEPARTMANTS,dep.codedep,dep.namedep ");
            sqlText.Append(" from sotrudnik sotr ");
            createMainTableName(ref filterModel, ref sqlText, "jc");
            string constr1 = FilterModel.getConstrainFromFilterModel("ISFIOORDER", filterModel);
            if(string.IsNullOrEmpty(constr1))
            {
                sqlText.Append(" order by dep.codedep, sotr.tabnumber, kat.codekategory,rnk.nrank ");
            }
            else
            {
                sqlText.Append(" order by dep.codedep, sotr.fio");
            }
            return sqlText;
        }

        /// <summary>
        /// A single organization row: the period literals plus the constant 1 as department id,
        /// code and name. Distinct reduces the per-employee join rows to one row, or to none when
        /// the employee table is empty. This constant 1 is the key the relations in initDataSet use
        /// to attach the organization item rows.
        /// </summary>
        private StringBuilder createSqlTextForMainTaibleInReportForOrg(FilterModel filterModel, string Year)
        {
            string constr = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", fdm);            
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select distinct ");
            string yearText = getYearText(Year);
            sqlText.Append(" " + "'01.01." + yearText + "' as begindateperiod, " + "'31.12." + yearText + "' as enddateperiod, ");
            sqlText.Append(" 1 as ID_DEPARTMANTS, 1 as codedep,1 as namedep ");
            sqlText.Append(" from sotrudnik sotr ");
            createMainTableName(ref filterModel, ref sqlText, "jc");
            string constr1 = FilterModel.getConstrainFromFilterModel("ISFIOORDER", filterModel);
            if (string.IsNullOrEmpty(constr1))
            {
                sqlText.Append(" order by dep.codedep ");
            }
            else
            {
                sqlText.Append(" order by dep.codedep");
            }
            return sqlText;
        }

        /// <summary>
        /// Appends the employee id, department id, department code list, tab number list and
        /// category conditions, in that order. typeWhere 0 makes the two id conditions start with
        /// "(" instead of " and (", so they can serve as a first condition; the list and category
        /// conditions always start with " and".
        /// </summary>
        private void addConstrainToWhereExpression(ref FilterModel filterModel, ref StringBuilder sqlText, int typeWhere)
        {
            addAndSotrudnikIdConstrain(ref filterModel, ref sqlText, typeWhere);
            addAndDepartmantIdConstrain(ref filterModel, ref sqlText, typeWhere);
            addAndDepartmantCodeListConstrain(ref filterModel, ref sqlText);
            addAndSotrudnikCodeListConstrain(ref filterModel, ref sqlText);
            addAndKategorySotrudnikIdConstrain(ref filterModel, ref sqlText);
        }

        /// <summary>
        /// Adds sotr.id_kategory = the filter's ID_KATEGORY only when ISONEKATSOTRUDNIK contains
        /// "YES" and the id is non-empty. The id text goes into the SQL as given.
        /// </summary>
        private void addAndKategorySotrudnikIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string constr = FilterModel.getConstrainFromFilterModel("ISONEKATSOTRUDNIK", filterModel);
            string ID_KATEGORY = FilterModel.getConstrainFromFilterModel("ID_KATEGORY", filterModel);
            if (!string.IsNullOrEmpty(constr) && !string.IsNullOrEmpty(ID_KATEGORY))
            {
                if (constr.Contains("YES"))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" sotr.id_kategory = " + ID_KATEGORY);
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Adds sotr.ID_SOTRUDNIK = the filter's id when ISONESOTRUDNIK contains "YES" and the id
        /// is non-empty; typeWhere 0 leaves out the leading and.
        /// </summary>
        private static void addAndSotrudnikIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText, int typeWhere)
        {
            string constr1 = FilterModel.getConstrainFromFilterModel("ISONESOTRUDNIK", filterModel);
            string ID_SOTRUDNIK = FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel);
            if (!string.IsNullOrEmpty(constr1) && !string.IsNullOrEmpty(ID_SOTRUDNIK))
            {
                if (constr1.Contains("YES"))
                {
                    if (typeWhere == 0)
                    {
                        sqlText.Append(" (");
                        sqlText.Append(" sotr.ID_SOTRUDNIK = " + ID_SOTRUDNIK);
                        sqlText.Append(" )");
                    }
                    else
                    {
                        sqlText.Append(" and (");
                        sqlText.Append(" sotr.ID_SOTRUDNIK = " + ID_SOTRUDNIK);
                        sqlText.Append(" )");
                    }
                }
            }
        }

        /// <summary>
        /// Adds a tab number list when ISSOTRUDNIKLIST contains "YES". TABNUMLIST is split on
        /// commas, empty parts are dropped, and the rest is rejoined; e.g. "12,,15," gives
        /// sotr.tabnumber in (12,15). A list of only commas splits to nothing and adds no
        /// condition.
        /// </summary>
        private static void addAndSotrudnikCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string constr1 = FilterModel.getConstrainFromFilterModel("ISSOTRUDNIKLIST", filterModel);
            string constr2 = FilterModel.getConstrainFromFilterModel("TABNUMLIST", filterModel);
            if (!string.IsNullOrEmpty(constr1) && !string.IsNullOrEmpty(constr2))
            {
                string[] parames = constr2.Split(new string[1] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (constr1.Contains("YES") && parames.Length > 0)
                {
                    sqlText.Append(" and (");
                    StringBuilder strconstr = new StringBuilder(parames[0]);
                    for (int i = 1; i < parames.Length; i++)
                    {
                        strconstr.Append(",");
                        strconstr.Append(parames[i]);
                    }
                    sqlText.Append(" sotr.tabnumber in (" + strconstr.ToString() + ")");
                    sqlText.Append(" )");
                }
            }
        }
        /// <summary>
        /// Same as the tab number list, but uses ISDEPARTMANTSLIST and CODEDEPLIST and matches
        /// dep.codedep.
        /// </summary>
        private static void addAndDepartmantCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string constr1 = FilterModel.getConstrainFromFilterModel("ISDEPARTMANTSLIST", filterModel);
            string constr2 = FilterModel.getConstrainFromFilterModel("CODEDEPLIST", filterModel);
            if (!string.IsNullOrEmpty(constr1) && !string.IsNullOrEmpty(constr2))
            {
                string[] parames = constr2.Split(new string[1] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (constr1.Contains("YES") && parames.Length > 0)
                {
                    sqlText.Append(" and (");
                    StringBuilder strconstr = new StringBuilder(parames[0]);
                    for (int i = 1; i < parames.Length; i++)
                    {
                        strconstr.Append(",");
                        strconstr.Append(parames[i]);
                    }
                    sqlText.Append(" dep.codedep in (" + strconstr.ToString() + ")");
                    sqlText.Append(" )");
                }
            }
        }
        /// <summary>
        /// Adds dep.id_departmants = the filter's id when ISONEDEPARTMANT contains "YES" and the id
        /// is non-empty; typeWhere 0 leaves out the leading and.
        /// </summary>
        private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText, int typeWhere)
        {
            string constr1 = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string ID_DEPARTMANTS = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            if (!string.IsNullOrEmpty(constr1) && !string.IsNullOrEmpty(ID_DEPARTMANTS))
            {
                if (constr1.Contains("YES"))
                {
                    if (typeWhere == 0)
                    {
                        sqlText.Append(" (");
                        sqlText.Append(" dep.id_departmants = " + ID_DEPARTMANTS);
                        sqlText.Append(" )");
                    }
                    else
                    {
                        sqlText.Append(" and (");
                        sqlText.Append(" dep.id_departmants = " + ID_DEPARTMANTS);
                        sqlText.Append(" )");
                    }
                }
            }
        }

        /// <summary>
        /// Returns the department id only when ISONEDEPARTMANT contains "YES" and the id is
        /// non-empty, and an empty string otherwise, so callers test for empty to skip the
        /// condition.
        /// </summary>
        private static string getDepartmantIdConstrain(ref FilterModel filterModel)
        {
            string constr1 = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string ID_DEPARTMANTS = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            if (!string.IsNullOrEmpty(constr1) && !string.IsNullOrEmpty(ID_DEPARTMANTS))
            {
                if (constr1.Contains("YES"))
                {
                    return ID_DEPARTMANTS;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns ID_SOURCEFINANCE when USESOURCEFINANCE contains "YES" and the id is non-empty,
        /// and an empty string otherwise.
        /// </summary>
        private static string getSFinIdConstrain(ref FilterModel filterModel)
        {
            string constr1 = FilterModel.getConstrainFromFilterModel("USESOURCEFINANCE", filterModel);
            string ID_SOURCEFINANCE = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel);
            if (!string.IsNullOrEmpty(constr1) && !string.IsNullOrEmpty(ID_SOURCEFINANCE))
            {
                if (constr1.Contains("YES"))
                {
                    return ID_SOURCEFINANCE;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds sfin.ID_SOURCEFINANCE = the filter's id under the same USESOURCEFINANCE rule. The
        /// condition names the alias sfin, so the query it is appended to must define that alias.
        /// </summary>
        private static void addAndSfinIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {

            string constr = FilterModel.getConstrainFromFilterModel("USESOURCEFINANCE", filterModel);
            string ID_SOURCEFINANCE = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel);
            if (!string.IsNullOrEmpty(constr) && !string.IsNullOrEmpty(ID_SOURCEFINANCE))
            {
                if (constr.Contains("YES"))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" sfin.ID_SOURCEFINANCE = " + ID_SOURCEFINANCE);
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Appends left joins from the alias sotr to departments, positions, category and rank, so
        /// the preceding text must end with a from clause that names sotr.
        /// </summary>
        private static void createMainTableName(
            ref FilterModel filterModel, ref StringBuilder sqlText, string mainTableSecondName)
        {
            sqlText.Append("left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append("left join positions p on p.id_positions=sotr.id_positions ");
            sqlText.Append("left join kategory kat on kat.id_kategory=sotr.id_kategory ");
            sqlText.Append("left join rank rnk on rnk.id_rank=sotr.id_rank ");
        }
       
        #endregion
    }
}
