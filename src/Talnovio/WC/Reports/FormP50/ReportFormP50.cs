/*
 * Builds a tabular report with one row per employee and one money column per SNU code, reading
 * from a Firebird database and laying the result out as a PerpetuumSoft Reporting template.
 * initDataSet first calls createListSNU, which splits the SNU codes found in journalcalczp into
 * listNach and listUderj around WageCalculatorSqlTxts.getNachFirstCode(). It then runs the SELECT
 * from createDynamicSql, which emits one sumsnu<code> column per listed code, and may filter or
 * sort the rows into the FORMP50 table. createDocument reads the same lists: formatInfoForPages
 * cuts them into per-page slices, and createDataBand draws header, detail and footer bands whose
 * bindings use the SQL column aliases. Every option is a string in the FilterModel fdm, and the
 * lists and layout fields such as linePos, the widths and the fonts are instance state shared by
 * these steps.
 */
namespace Talnovio.WC.Reports.FormP50
{
    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;
    using Talnovio.SimpleReport;
    using Talnovio.SystemFunctions;
    using Talnovio.WageCalculator;
    using FirebirdSql.Data.FirebirdClient;
    using PerpetuumSoft.Framework.Drawing;
    using PerpetuumSoft.Framework.Text;
    using PerpetuumSoft.Reporting.Components;
    using PerpetuumSoft.Reporting.DOM;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;
    using TextBox = PerpetuumSoft.Reporting.DOM.TextBox;

    /// <summary>
    /// Overrides initDataSet, setReportDocTemplateVariable and createDocument of
    /// DefaultSimpleReportWithDynamicHeader. The loaded data and the built template are linked only
    /// by the table name FORMP50 and by column aliases. Renaming an alias in createDynamicSql
    /// therefore also means renaming it in createDataBand's bindings and in the SNU filter of
    /// initDataSet.
    /// </summary>
    public class ReportFormP50 : DefaultSimpleReportWithDynamicHeader
    {
        /// <summary>
        /// Filter options for the whole report. Every setting (flags, ids, money bounds, signature
        /// names, fonts, page size) is read from it by key through
        /// FilterModel.getConstrainFromFilterModel. When it is null, initDataSet loads nothing.
        /// </summary>
        protected FilterModel fdm;
        /// <summary>
        /// SNU codes whose codesnu is above WageCalculatorSqlTxts.getNachFirstCode(), in codesnu
        /// order. createListSNU fills it, and createDynamicSql, formatInfoForPages and
        /// createDocument read it afterwards, so it stays null until initDataSet has run with a
        /// non-null fdm.
        /// </summary>
        protected List<CodeSNU> listNach;
        /// <summary>
        /// SNU codes whose codesnu is below getNachFirstCode(), with the same lifecycle as
        /// listNach. In both the SQL and the report layout, its columns come after all listNach
        /// columns.
        /// </summary>
        protected List<CodeSNU> listUderj;

        /// <summary>
        /// Stores fdm for later steps and hands the connection manager, report name, data source
        /// and owner form to the base class. No query runs here.
        /// </summary>
        public ReportFormP50(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, 
            ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm) : 
                base(manConnection, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
            this.fdm = fdm;
        }

        /// <summary>
        /// Loads the report data over two connections. createListSNU reads the SNU code lists
        /// first, then the SELECT built by createDynamicSql, which needs those lists for its
        /// per-code columns, fills base.DataSet. On success the rows end up in a table named
        /// FORMP50, either filled directly or copied and filtered out of FORMP51. An exception
        /// while opening or filling is shown in a message box and not rethrown.
        /// </summary>
        protected override void initDataSet()
        {
            if (this.fdm != null)
            {
                // Must come before createDynamicSql, which reads the listNach and listUderj fields
                // assigned here. This call sits before the try, so an exception it raises leaves
                // initDataSet instead of reaching the message box below.
                this.createListSNU(ref this.listNach, ref this.listUderj);
                ArrayList errConnect = new ArrayList();
                FbConnection connect = this.managerConnection.getNewConnection(ref errConnect);
                // The SQL text is built at this point, before the connection opens, so the set of
                // per-code columns is fixed here. The adapter runs the query on Fill.
                FbDataAdapter adapter = new FbDataAdapter(this.createDynamicSql(), connect);
                try
                {
                    connect.Open();
                    // These three options decide whether the rows need filtering or sorting on the
                    // client. They are tested with Contains, so any value that includes YES, NO or
                    // 1 counts, not only an exact match.
                    string USESEX = FilterModel.getConstrainFromFilterModel("USESEX", this.fdm);
                    string USESNU = FilterModel.getConstrainFromFilterModel("USESNU", this.fdm);
                    string ISFIOORDER = FilterModel.getConstrainFromFilterModel("ISFIOORDER", this.fdm);
                    // Client-side work is needed when sex filtering, SNU-amount filtering or name
                    // ordering is requested. Otherwise the SQL result goes straight into FORMP50
                    // in the order set by the SQL's ORDER BY.
                    if ((USESEX.Contains("YES") || USESNU.Contains("YES")) || ISFIOORDER.Contains("YES"))
                    {
                        // The rows are filled under a staging name so that
                        // cloneAndSortTableInDataSet can copy the selected ones into FORMP50.
                        // FORMP51 stays in the data set next to the copy.
                        adapter.Fill(base.DataSet, "FORMP51");
                        DataSet ds = base.DataSet;
                        // Ordering without filters: ISFIOORDER is non-empty while both filters say
                        // NO, so every row is copied, sorted by FIO.
                        if ((!string.IsNullOrEmpty(ISFIOORDER) && USESEX.Contains("NO")) && USESNU.Contains("NO"))
                        {
                            // ID_SOTRUDNIK>=-1 is used as the row filter here and in the final
                            // fallback, keeping rows whose ID_SOTRUDNIK is -1 or greater.
                            cloneAndSortTableInDataSet(ref ds, "FORMP51", "FORMP50", "ID_SOTRUDNIK>=-1", "FIO ASC");
                        }
                        else if ((ISFIOORDER.Contains("1") && USESEX.Contains("YES")) && USESNU.Contains("NO"))
                        {
                            // Sex filter with FIO order. ID_SEX is appended unquoted into the
                            // DataTable expression, so it has to be a value the SEX column
                            // compares with; for example, ID_SEX 2 gives SEX=2.
                            string strSex = FilterModel.getConstrainFromFilterModel("ID_SEX", this.fdm);
                            cloneAndSortTableInDataSet(ref ds, "FORMP51", "FORMP50", "SEX=" + strSex, "FIO ASC");
                        }
                        else if ((USESEX.Contains("YES") && USESNU.Contains("NO")) && !ISFIOORDER.Contains("1"))
                        {
                            // Sex filter without ordering. The empty sortOrder makes
                            // cloneAndSortTableInDataSet call Select without a sort argument.
                            string strSex = FilterModel.getConstrainFromFilterModel("ID_SEX", this.fdm);
                            cloneAndSortTableInDataSet(ref ds, "FORMP51", "FORMP50", "SEX=" + strSex, "");
                        }
                        else if ((ISFIOORDER.Contains("1") && USESEX.Contains("YES")) && USESNU.Contains("YES"))
                        {
                            // Sex filter plus a money range on one SNU column, sorted by FIO. This
                            // branch and the three that follow build the range part in the same
                            // way.
                            string strSex = FilterModel.getConstrainFromFilterModel("ID_SEX", this.fdm);
                            string code_snu = FilterModel.getConstrainFromFilterModel("CODE_SNU", this.fdm);
                            // CODE_SNU either names a total column such as Nachsum, which is used
                            // as given, or is an SNU code that gets the prefix matching the alias
                            // from createDynamicSql. For example, code 101 becomes SUMSNU101, the
                            // column aliased sumsnu101 in the SQL.
                            if (!code_snu.Contains("Nachsum"))
                            {
                                code_snu = "SUMSNU" + code_snu;
                            }
                            // Commas become dots because DataTable expressions read numeric
                            // literals with a dot; a bound entered as 100,50 is written as 100.50.
                            string beg_money = FilterModel.getConstrainFromFilterModel("BEG_MONEY", this.fdm).Replace(",", ".");
                            string end_money = FilterModel.getConstrainFromFilterModel("END_MONEY", this.fdm).Replace(",", ".");
                            // Example: ID_SEX 1, CODE_SNU 101 and bounds 0 and 5000,5 give SEX=1
                            // AND (SUMSNU101>=0 AND SUMSNU101<=5000.5). Both bounds are inclusive.
                            // An empty bound leaves an incomplete expression that Select rejects
                            // with an exception, which ends in the catch below.
                            string constrain = "SEX=" + strSex + " AND (" + code_snu + ">=" + beg_money + " AND " + code_snu + "<=" + end_money + ")";
                            cloneAndSortTableInDataSet(ref ds, "FORMP51", "FORMP50", constrain, "FIO ASC");
                        }
                        else if ((ISFIOORDER.Contains("1") && USESEX.Contains("NO")) && USESNU.Contains("YES"))
                        {
                            // Money range only, sorted by FIO. Code and bound handling match the
                            // branch above, but the expression has no SEX term.
                            string strSex = FilterModel.getConstrainFromFilterModel("ID_SEX", this.fdm);
                            string code_snu = FilterModel.getConstrainFromFilterModel("CODE_SNU", this.fdm);
                            if (!code_snu.Contains("Nachsum"))
                            {
                                code_snu = "SUMSNU" + code_snu;
                            }
                            string beg_money = FilterModel.getConstrainFromFilterModel("BEG_MONEY", this.fdm).Replace(",", ".");
                            string end_money = FilterModel.getConstrainFromFilterModel("END_MONEY", this.fdm).Replace(",", ".");
                            string constrain = code_snu + ">=" + beg_money + " AND " + code_snu + "<=" + end_money;
                            cloneAndSortTableInDataSet(ref ds, "FORMP51", "FORMP50", constrain, "FIO ASC");
                        }
                        else if ((USESEX.Contains("NO") && USESNU.Contains("YES")) && !ISFIOORDER.Contains("1"))
                        {
                            // Money range only, reached when ISFIOORDER contains no 1. The copy is
                            // sorted by FIO ASC, as in the branch above.
                            string strSex = FilterModel.getConstrainFromFilterModel("ID_SEX", this.fdm);
                            string code_snu = FilterModel.getConstrainFromFilterModel("CODE_SNU", this.fdm);
                            if (!code_snu.Contains("Nachsum"))
                            {
                                code_snu = "SUMSNU" + code_snu;
                            }
                            string beg_money = FilterModel.getConstrainFromFilterModel("BEG_MONEY", this.fdm).Replace(",", ".");
                            string end_money = FilterModel.getConstrainFromFilterModel("END_MONEY", this.fdm).Replace(",", ".");
                            string constrain = code_snu + ">=" + beg_money + " AND " + code_snu + "<=" + end_money;
                            cloneAndSortTableInDataSet(ref ds, "FORMP51", "FORMP50", constrain, "FIO ASC");
                        }
                        else if ((USESEX.Contains("YES") && USESNU.Contains("YES")) && !ISFIOORDER.Contains("1"))
                        {
                            // Sex and money range, reached when ISFIOORDER contains no 1. It
                            // builds the same expression and FIO ASC sort as the ordered
                            // sex-and-range branch.
                            string strSex = FilterModel.getConstrainFromFilterModel("ID_SEX", this.fdm);
                            string code_snu = FilterModel.getConstrainFromFilterModel("CODE_SNU", this.fdm);
                            if (!code_snu.Contains("Nachsum"))
                            {
                                code_snu = "SUMSNU" + code_snu;
                            }
                            string beg_money = FilterModel.getConstrainFromFilterModel("BEG_MONEY", this.fdm).Replace(",", ".");
                            string end_money = FilterModel.getConstrainFromFilterModel("END_MONEY", this.fdm).Replace(",", ".");
                            string constrain = "SEX=" + strSex + " AND (" + code_snu + ">=" + beg_money + " AND " + code_snu + "<=" + end_money + ")";
                            cloneAndSortTableInDataSet(ref ds, "FORMP51", "FORMP50", constrain, "FIO ASC");
                        }
                        else
                        {
                            // Fallback for flag combinations that none of the branches above
                            // match. Every row is copied without a sort, so FORMP50 still exists
                            // after a successful fill.
                            cloneAndSortTableInDataSet(ref ds, "FORMP51", "FORMP50", "ID_SOTRUDNIK>=-1", string.Empty);
                        }
                    }
                    else
                    {
                        // No client-side step is needed, and the SQL's ORDER BY alone sets the row
                        // order.
                        adapter.Fill(base.DataSet, "FORMP50");
                    }
                }
                catch (Exception e)
                {
                    // Shows the full exception text to the user. Nothing is rethrown, so the
                    // caller continues with whatever tables were filled before the failure.
                    MessageBox.Show(e.ToString(), "error в доступе к базе данных");
                }
                finally
                {
                    // Runs after both success and failure, closing the connection opened above.
                    connect.Close();
                }
            }
        }

        /// <summary>
        /// Copies the rows of sourceTableName that match expressQuery into a new table named
        /// destTableName with the same schema, in sortOrder when one is given. The source table is
        /// left as it is. destTableName must not already be in ds, because DataTableCollection.Add
        /// rejects a duplicate table name.
        /// </summary>
        public static void cloneAndSortTableInDataSet(ref DataSet ds, string sourceTableName, string destTableName, string expressQuery, string sortOrder)
        {
            DataRow[] foundRows;
            // An empty sortOrder uses the one-argument Select overload, which takes no explicit
            // sort.
            if (!string.IsNullOrEmpty(sortOrder))
            {
                foundRows = ds.Tables[sourceTableName].Select(expressQuery, sortOrder);
            }
            else
            {
                foundRows = ds.Tables[sourceTableName].Select(expressQuery);
            }
            // Clone copies the columns and constraints but no rows, so the copy starts empty with
            // the same column names the report bindings expect.
            DataTable t = ds.Tables[sourceTableName].Clone();
            for (int i = 0; i < foundRows.Length; i++)
            {
                DataRow newRow = t.NewRow();
                foreach (DataColumn dc in t.Columns)
                {
                    // Values are copied by column name into a fresh row of the clone. A DataRow
                    // that belongs to one table cannot be added to another, so new rows have to be
                    // created.
                    newRow[dc.ColumnName] = foundRows[i][dc.ColumnName];
                }
                t.Rows.Add(newRow);
            }
            // Marks the copied rows as Unchanged, so the new table carries no pending additions.
            t.AcceptChanges();
            // The clone is renamed before Add because it still carries the source's name. Adding
            // it under that name would clash with the source table already in ds.
            t.TableName = destTableName;
            ds.Tables.Add(t);
        }

        /// <summary>
        /// Turns a filter value into a plain integer string for SQL concatenation, or into an empty
        /// string when it is not an integer. NumberStyles.Integer allows surrounding whitespace and
        /// a leading sign, so " 42 " gives 42, "007" gives 7 and -3 stays -3. "12a", or a value
        /// outside the long range, gives an empty string. Callers treat that empty result as "no id
        /// given" and skip the related SQL condition.
        /// </summary>
        private static string sqlIdOrEmpty(string value)
        {
            long id;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                return id.ToString(CultureInfo.InvariantCulture);
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds the main SELECT in this order: fixed employee columns, four day/hour columns,
        /// saldo, one column per listNach code and then per listUderj code, and finally three
        /// totals. Source-finance mode applies when ID_SOURCEFINANCE parses as an integer and
        /// USESOURCEFINANCE does not contain NO. In that mode, the saldo, per-code and total calls
        /// pass the id to the _ex procedures. The aliases produced here become the DataTable column
        /// names that createDataBand binds to.
        /// </summary>
        protected virtual string createDynamicSql()
        {
            string USESOURCEFINANCE = FilterModel.getConstrainFromFilterModel("USESOURCEFINANCE", this.fdm);
            // Normalized through sqlIdOrEmpty because the value is pasted into the SQL text in
            // several places below.
            string ID_SOURCEFINANCE = sqlIdOrEmpty(FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", this.fdm));
            string USETBLALWS = FilterModel.getConstrainFromFilterModel("USETBLALWS", this.fdm);
            StringBuilder sqltxt = new StringBuilder();
            // Every column fragment ends with a comma and a space, and only the last total column
            // omits it, so any new column has to go before the totals.
            sqltxt.Append("select distinct dep.id_departmants,dep.codedep, jzp.id_sotrudnik, sotr.tabnumber,sotr.fio,sotr.IDCODE,sotr.SEX, kat.namekategory, rnk.namerank , ");
            // Adds workdays, workhours, vacationdays and hospitaldays, each ending with a comma,
            // right after the fixed columns.
            AddDaysHoursInfo(USETBLALWS, USESOURCEFINANCE, ID_SOURCEFINANCE, sqltxt);
            // The same source-finance test as in the later blocks, written negated; the true
            // branch here is the source-finance one.
            if (!(string.IsNullOrEmpty(ID_SOURCEFINANCE) || USESOURCEFINANCE.Contains("NO")))
            {
                sqltxt.Append("coalesce((select sumsaldo from getsimplesaldo_ex(sotr.id_sotrudnik,jzp.dater," + ID_SOURCEFINANCE + ")),0)as sumsaldo, ");
            }
            else
            {
                sqltxt.Append("coalesce((select sumsaldo from getsimplesaldo(sotr.id_sotrudnik,jzp.dater)),0)as sumsaldo, ");
            }
            StringBuilder sbSubSelect = new StringBuilder();
            // Outside source-finance mode, per-code sums come from getsumsnu(employee, id_snu).
            // The alias is sumsnu plus the code: code 101 gives sumsnu101, which createDataBand
            // binds to and which initDataSet's money filter names as SUMSNU101.
            if (string.IsNullOrEmpty(ID_SOURCEFINANCE) || USESOURCEFINANCE.Contains("NO"))
            {
                for (int i = 0; i < this.listNach.Count; i++)
                {
                    sbSubSelect.Length = 0;
                    sbSubSelect.Append("(select ss.sumsnu from getsumsnu(jzp.id_sotrudnik," + this.listNach[i].idSnu + ") ss)");
                    sqltxt.Append(sbSubSelect + "as sumsnu" + this.listNach[i].codeSnu + ", ");
                }
                for (int j = 0; j < this.listUderj.Count; j++)
                {
                    sbSubSelect.Length = 0;
                    sbSubSelect.Append("(select ss.sumsnu from getsumsnu(jzp.id_sotrudnik," + this.listUderj[j].idSnu + ") ss)");
                    sqltxt.Append(sbSubSelect + "as sumsnu" + this.listUderj[j].codeSnu + ", ");
                }
            }
            else
            {
                // Source-finance mode: getsumsnu_ex receives the id as a third argument, so each
                // per-code sum covers only that source.
                for (int i = 0; i < this.listNach.Count; i++)
                {
                    sbSubSelect.Length = 0;
                    sbSubSelect.Append("(select ss.sumsnu from getsumsnu_ex(jzp.id_sotrudnik," + this.listNach[i].idSnu + "," + ID_SOURCEFINANCE + ") ss)");
                    sqltxt.Append(sbSubSelect + "as sumsnu" + this.listNach[i].codeSnu + ", ");
                }
                for (int j = 0; j < this.listUderj.Count; j++)
                {
                    sbSubSelect.Length = 0;
                    sbSubSelect.Append("(select ss.sumsnu from getsumsnu_ex(jzp.id_sotrudnik," + this.listUderj[j].idSnu + "," + ID_SOURCEFINANCE + ") ss)");
                    sqltxt.Append(sbSubSelect + "as sumsnu" + this.listUderj[j].codeSnu + ", ");
                }
            }
            // Nachsum and Uderjsum come from the get_jcalc_sum_nuch_udr_diff join. Sotrsum is that
            // join's sum_diff plus the saldo. Each coalesce turns a null into 0, so an employee
            // with no joined row shows 0 rather than null. For example, sum_diff 1200 and saldo
            // -50 give Sotrsum 1150.
            if (string.IsNullOrEmpty(ID_SOURCEFINANCE) || USESOURCEFINANCE.Contains("NO"))
            {
                sqltxt.Append(" coalesce(proc_sumsnu.sum_nuch,0) as Nachsum, coalesce(proc_sumsnu.sum_udr,0) as Uderjsum, (coalesce(proc_sumsnu.sum_diff,0) + (coalesce((select sumsaldo from getsimplesaldo(sotr.id_sotrudnik,jzp.dater)),0)) )as Sotrsum ");
            }
            else
            {
                sqltxt.Append("  coalesce(proc_sumsnu.sum_nuch,0) as Nachsum,  coalesce(proc_sumsnu.sum_udr,0) as Uderjsum, ( coalesce(proc_sumsnu.sum_diff,0) + (coalesce((select sumsaldo from getsimplesaldo_ex(sotr.id_sotrudnik,jzp.dater," + ID_SOURCEFINANCE + ")),0)) )as Sotrsum ");
            }
            // The query is driven by sotrudnik, with journal, department and saldo rows
            // left-joined, so the joins by themselves do not drop employees who have no journal
            // rows.
            sqltxt.Append(" from sotrudnik sotr left join journalcalczp jzp on sotr.id_sotrudnik = jzp.id_sotrudnik ");
            sqltxt.Append(" left join departmants dep on dep.id_departmants = sotr.id_departmants ");
            // sld2 is joined only so the saldo form of the source-finance WHERE term can match
            // saldo rows. Its columns are not selected, so DISTINCT collapses the identical rows
            // that several matching saldo rows produce.
            sqltxt.Append(" left join saldo sld2 on sld2.id_sotrudnik=jzp.id_sotrudnik ");
            if (string.IsNullOrEmpty(ID_SOURCEFINANCE) || USESOURCEFINANCE.Contains("NO"))
            {
                // Outside source-finance mode, the procedure receives null instead of a source id.
                sqltxt.Append(" left join get_jcalc_sum_nuch_udr_diff(jzp.id_sotrudnik,null) proc_sumsnu on proc_sumsnu.Id_sotrudnik=jzp.id_sotrudnik ");
            }
            else
            {
                sqltxt.Append(" left join get_jcalc_sum_nuch_udr_diff(jzp.id_sotrudnik," + ID_SOURCEFINANCE + ") proc_sumsnu on proc_sumsnu.Id_sotrudnik=jzp.id_sotrudnik ");
            }
            sqltxt.Append("left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jzp.ID_SOURS ");
            sqltxt.Append("left join kategory kat on kat.id_kategory=sotr.id_kategory ");
            sqltxt.Append("left join rank rnk on rnk.id_rank=sotr.id_rank ");
            // Keeps employees that have a department and whose RECINDICATION is null or '0'. Every
            // filter appended next begins with " and (", so each relies on this WHERE already
            // being open.
            sqltxt.Append(" where dep.id_departmants is not null and (sotr.RECINDICATION is null or (sotr.RECINDICATION is not null and sotr.RECINDICATION='0'))");
            // useSaldoInfo true works here because this query defines sld2 and jzp, which the
            // saldo form of the source-finance filter refers to.
            addConstrainToWhereExpression(ref this.fdm, ref sqltxt, true);
            string ISFIOORDER = FilterModel.getConstrainFromFilterModel("ISFIOORDER", this.fdm);
            // An empty ISFIOORDER keeps the department and tab-number order. Any non-empty value
            // switches to FIO order, and initDataSet may then re-sort on the client.
            if (string.IsNullOrEmpty(ISFIOORDER))
            {
                sqltxt.Append(" order by dep.codedep, sotr.tabnumber,sotr.fio, kat.codekategory,rnk.nrank ");
            }
            else
            {
                sqltxt.Append(" order by sotr.fio asc");
            }
            return sqltxt.ToString();
        }

        /// <summary>
        /// Appends the four day/hour columns, each ending with ", ", in one of three modes. With a
        /// source id and a flag without NO, it sums journalcalczp rows for that source. Otherwise
        /// an empty or YES USETBLALWS reads the tabel row, and any other value sums journalcalczp
        /// rows over all sources. In both journal modes, vacationdays and hospitaldays sum the
        /// workdays column over their own SNU groups. createDynamicSql passes id_sfin already
        /// normalized by sqlIdOrEmpty.
        /// </summary>
        protected static void AddDaysHoursInfo(string USETBLALWS, string isUseSFin, string id_sfin, StringBuilder sqltxt)
        {
            // The same source-finance test as in createDynamicSql, so both choose the same mode
            // for a given filter.
            if (string.IsNullOrEmpty(id_sfin) || isUseSFin.Contains("NO"))
            {
                // Tabel mode: an employee can have several tabel rows for the journal date
                // jzp.dater, so each subquery takes the row with the smallest id_tabel. coalesce
                // gives 0 when no row exists.
                if (string.IsNullOrEmpty(USETBLALWS) || USETBLALWS.Contains("YES"))
                {
                    sqltxt.Append("  coalesce((select t.workdays from  tabel t where  t.id_sotrudnik=sotr.id_sotrudnik  and t.dategraph=jzp.dater and t.id_tabel in (select min(tabel.id_tabel) from tabel where tabel.id_sotrudnik =sotr.id_sotrudnik and tabel.dategraph=jzp.dater)),0) as workdays, ");
                    sqltxt.Append("  coalesce((select t.workhours from  tabel t where t.id_sotrudnik=sotr.id_sotrudnik  and t.dategraph=jzp.dater and t.id_tabel in (select min(tabel.id_tabel) from tabel where tabel.id_sotrudnik =sotr.id_sotrudnik and tabel.dategraph=jzp.dater)),0) as workhours, ");
                    sqltxt.Append("  coalesce((select t.vacationdays from  tabel t where t.id_sotrudnik=sotr.id_sotrudnik  and t.dategraph=jzp.dater and t.id_tabel in (select min(tabel.id_tabel) from tabel where tabel.id_sotrudnik =sotr.id_sotrudnik and tabel.dategraph=jzp.dater)),0) as vacationdays, ");
                    sqltxt.Append("  coalesce((select t.hospitaldays from  tabel t where t.id_sotrudnik=sotr.id_sotrudnik  and t.dategraph=jzp.dater and t.id_tabel in (select min(tabel.id_tabel) from tabel where tabel.id_sotrudnik =sotr.id_sotrudnik and tabel.dategraph=jzp.dater)),0) as hospitaldays, ");
                }
                else
                {
                    // Journal mode without a source. The SNU groups are selected through
                    // typegroupsnu.ntypegroupsnu. Here the days and hours columns include group 9
                    // as well as group 1, while the vacation and hospital lists match the
                    // source-finance branch.
                    sqltxt.Append("  coalesce((select  sum(jzp1.workdays) from journalcalczp  jzp1 where jzp1.id_sotrudnik=jzp.id_sotrudnik  and jzp1.id_snu in (select snu.id_snu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in(1,9) ))),0) as workdays, ");
                    sqltxt.Append("  coalesce((select  sum(jzp1.workhours) from journalcalczp  jzp1 where jzp1.id_sotrudnik=jzp.id_sotrudnik  and jzp1.id_snu in (select snu.id_snu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in(1,9) ))),0) as workhours, ");
                    sqltxt.Append("  coalesce((select  sum(jzp1.workdays) from journalcalczp  jzp1 where jzp1.id_sotrudnik=jzp.id_sotrudnik  and jzp1.id_snu in (select snu.id_snu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in(3) ))),0) as vacationdays, ");
                    sqltxt.Append("  coalesce((select  sum(jzp1.workdays) from journalcalczp  jzp1 where jzp1.id_sotrudnik=jzp.id_sotrudnik  and jzp1.id_snu in (select snu.id_snu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in(71,72) ))),0) as hospitaldays, ");
                }
            }
            else
            {
                // Source-finance journal mode: every sum adds jzp1.id_sours = id_sfin, and the
                // days and hours columns take group 1 only.
                sqltxt.Append("  coalesce((select  sum(jzp1.workdays) from journalcalczp  jzp1 where jzp1.id_sotrudnik=jzp.id_sotrudnik  and jzp1.id_snu in (select snu.id_snu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in(1) ))and jzp1.id_sours=" + id_sfin + "),0) as workdays, ");
                sqltxt.Append("  coalesce((select  sum(jzp1.workhours) from journalcalczp  jzp1 where jzp1.id_sotrudnik=jzp.id_sotrudnik  and jzp1.id_snu in (select snu.id_snu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in(1) ))and jzp1.id_sours=" + id_sfin + "),0) as workhours, ");
                sqltxt.Append("  coalesce((select  sum(jzp1.workdays) from journalcalczp  jzp1 where jzp1.id_sotrudnik=jzp.id_sotrudnik  and jzp1.id_snu in (select snu.id_snu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in(3) ))and jzp1.id_sours=" + id_sfin + "),0) as vacationdays, ");
                sqltxt.Append("  coalesce((select  sum(jzp1.workdays) from journalcalczp  jzp1 where jzp1.id_sotrudnik=jzp.id_sotrudnik  and jzp1.id_snu in (select snu.id_snu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in(71,72) ))and jzp1.id_sours=" + id_sfin + "),0) as hospitaldays, ");
            }
        }

        /// <summary>
        /// Appends up to three optional " and (...)" terms in a fixed order: department, source
        /// finance, category. The terms reference the aliases dep, sfin and kat, and with
        /// useSaldoInfo also sld2 and jzp. The query being extended must therefore define those
        /// aliases and already contain a WHERE.
        /// </summary>
        protected void addConstrainToWhereExpression(ref FilterModel filterModel, ref StringBuilder sqlText, bool useSaldoInfo)
        {
            addAndDepartmantIdConstrain(ref filterModel, ref sqlText);
            addAndSfinIdConstrain(ref filterModel, ref sqlText, useSaldoInfo);
            this.addAndCategoryIdConstrain(ref filterModel, ref sqlText);
        }

        /// <summary>
        /// Adds kat.id_kategory = id only when ISONEKATEGORY is non-empty and contains YES and
        /// ID_KATEGORY is an integer. For example, YES with 7 appends " and ( kat.id_kategory = 7
        /// )", while YES with an empty or non-numeric id appends nothing.
        /// </summary>
        private void addAndCategoryIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string ISONEKATEGORYKATEGORY = FilterModel.getConstrainFromFilterModel("ISONEKATEGORY", filterModel);
            string ID_KATEGORY = sqlIdOrEmpty(FilterModel.getConstrainFromFilterModel("ID_KATEGORY", filterModel));
            if (!(string.IsNullOrEmpty(ISONEKATEGORYKATEGORY) || string.IsNullOrEmpty(ID_KATEGORY)))
            {
                if (ISONEKATEGORYKATEGORY.Contains("YES"))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" kat.id_kategory = " + ID_KATEGORY);
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Adds the source-finance term only when USESOURCEFINANCE is non-empty and contains YES
        /// and ID_SOURCEFINANCE parses as an integer; otherwise every source stays in.
        /// </summary>
        private static void addAndSfinIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText, bool useSaldoInfo)
        {
            string USESOURCEFINANCE = FilterModel.getConstrainFromFilterModel("USESOURCEFINANCE", filterModel);
            string ID_SOURCEFINANCE = sqlIdOrEmpty(FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel));
            if (!(string.IsNullOrEmpty(USESOURCEFINANCE) || string.IsNullOrEmpty(ID_SOURCEFINANCE)))
            {
                if (USESOURCEFINANCE.Contains("YES"))
                {
                    sqlText.Append(" and (");
                    // With saldo info, a row also passes when its sld2 saldo row has the source
                    // and that saldo's date equals the journal date jzp.dater. createListSNU
                    // passes false because its query has neither sld2 nor jzp.
                    if (useSaldoInfo)
                    {
                        sqlText.Append("((sfin.ID_SOURCEFINANCE = " + ID_SOURCEFINANCE + ") or (sld2.id_sourcefinance=" + ID_SOURCEFINANCE + " and sld2.ondatesaldo=jzp.dater))");
                    }
                    else
                    {
                        sqlText.Append(" sfin.ID_SOURCEFINANCE = " + ID_SOURCEFINANCE);
                    }
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Adds dep.id_departmants = id only when ISONEDEPARTMANT contains YES and ID_DEPARTMANTS
        /// parses as an integer; otherwise every department stays in.
        /// </summary>
        private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string ISONEDEPARTMANT = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string ID_DEPARTMANTS = sqlIdOrEmpty(FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel));
            if (!(string.IsNullOrEmpty(ISONEDEPARTMANT) || string.IsNullOrEmpty(ID_DEPARTMANTS)))
            {
                if (ISONEDEPARTMANT.Contains("YES"))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" dep.id_departmants = " + ID_DEPARTMANTS);
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Fills listNach and listUderj by running one code query twice: first with codesnu above
        /// WageCalculatorSqlTxts.getNachFirstCode(), then below it, each ordered by codesnu. A code
        /// equal to that value lands in neither list. The query lists the distinct SNU ids in
        /// journalcalczp under the report's department, source and category filters, so only codes
        /// that occur for the filtered employees get columns. The results are assigned to the
        /// fields directly.
        /// </summary>
        private void createListSNU(ref List<CodeSNU> listNach, ref List<CodeSNU> listUderj)
        {
            CodeSNU foundCodeSnu;
            // codesnu comes from the getcodesnu procedure and namesnu from the snu table. These
            // strings become CodeSNU.codeSnu and nameSnu, and later column aliases, control names
            // and header captions.
            StringBuilder sqlTxtBegCode = new StringBuilder("select distinct jczp.id_snu,(select pgetcode.codesnu from getcodesnu(jczp.id_snu) pgetcode)as codesnu, (select snu.namesnu from snu where snu.id_snu=jczp.ID_SNU) as namesnu ");
            sqlTxtBegCode.Append("from journalcalczp jczp ");
            sqlTxtBegCode.Append("left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sqlTxtBegCode.Append("left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sqlTxtBegCode.Append("left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlTxtBegCode.Append("left join kategory kat on kat.id_kategory=sotr.id_kategory ");
            // The first pass collects codes above getNachFirstCode() for listNach. The filters are
            // appended with useSaldoInfo false because this query names the journal jczp and has
            // no sld2.
            StringBuilder sqlTxtMidle = new StringBuilder(" where codesnu > " + WageCalculatorSqlTxts.getNachFirstCode());
            this.addConstrainToWhereExpression(ref this.fdm, ref sqlTxtMidle, false);
            StringBuilder sqlTxtEnd = new StringBuilder(" order by codesnu");

            FbCommand cmd = new FbCommand();
            ArrayList errConnect = null;
            FbConnection conn = this.managerConnection.getNewConnection(ref errConnect);
            // Open is outside the try below, so a connection failure propagates out of
            // createListSNU and initDataSet instead of reaching the message box.
            conn.Open();
            cmd.Connection = conn;
            cmd.Transaction = cmd.Connection.BeginTransaction();
            cmd.CommandText = sqlTxtBegCode.ToString() + sqlTxtMidle.ToString() + sqlTxtEnd.ToString();
            // A new list is created before reading, so a query failure caught below leaves
            // listNach empty or partly filled rather than null, and createDynamicSql then emits
            // fewer per-code columns.
            this.listNach = new List<CodeSNU>();

            FbDataReader reader = null;
            try
            {
                // Each row becomes a CodeSNU holding id, code and name as strings. idSnu is later
                // pasted into the getsumsnu calls.
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    foundCodeSnu = new CodeSNU
                    {
                        idSnu = reader["id_snu"].ToString(),
                        codeSnu = reader["codesnu"].ToString(),
                        nameSnu = reader["namesnu"].ToString()
                    };
                    this.listNach.Add(foundCodeSnu);
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                conn.Close();
            }

            // The WHERE builder is reused for the second pass: it is cleared and then rebuilt with
            // the opposite comparison and the same filters.
            sqlTxtMidle.Length = 0;
            sqlTxtMidle.Append("where codesnu < " + WageCalculatorSqlTxts.getNachFirstCode());
            this.addConstrainToWhereExpression(ref this.fdm, ref sqlTxtMidle, false);
            cmd = new FbCommand();
            conn = this.managerConnection.getNewConnection(ref errConnect);
            conn.Open();
            cmd.Connection = conn;
            cmd.Transaction = cmd.Connection.BeginTransaction();
            cmd.CommandText = sqlTxtBegCode.ToString() + sqlTxtMidle.ToString() + sqlTxtEnd.ToString();
            // Same empty-on-failure behaviour as listNach.
            this.listUderj = new List<CodeSNU>();
            reader = null;

            try
            {
                reader = cmd.ExecuteReader();
                while(reader.Read())
                {
                    foundCodeSnu = new CodeSNU
                    {
                        idSnu = reader["id_snu"].ToString(),
                        codeSnu = reader["codesnu"].ToString(),
                        nameSnu = reader["namesnu"].ToString()
                    };
                    this.listUderj.Add(foundCodeSnu);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// Sets the page and layout values that createDocument and createDataBand read, in
        /// centimetres: the paper choice, column widths derived from simpleStep, fonts and borders.
        /// Defaults are set first, and FONTSIZE small, medium or big then overrides some of them.
        /// textBoxHeight is assigned only inside those three branches.
        /// </summary>
        protected override void setReportDocTemplateVariable()
        {
            string pageFormat = FilterModel.getConstrainFromFilterModel("PAGESIZE", this.fdm);
            // Only the exact value A4ALBM selects landscape; anything else, including empty, gives
            // portrait. createPage maps these values to paper for pages other than page0.
            if (pageFormat == "A4ALBM")
            {
                pageSizeParam = PageParam.A4_LANDSCAPE;
            }
            else
            {
                pageSizeParam = PageParam.A4_PORTRAIT;
            }
            // wideStr is the width in centimetres of every band, header and footer.
            wideStr = 29.7f;
            begPos = 0f;
            linePos = begPos;
            fontTextSize = 5f;
            simpleStep = 0.5f;
            // With simpleStep 0.5, the widths come out as witdth 1.0, simpleWidth 1.5 and
            // doubleWidth 2.0. Money columns are simpleWidth - simpleStep wide, so 1.0 cm by
            // default.
            witdth = 2f * simpleStep;
            simpleWidth = 3f * simpleStep;
            doubleWidth = 2f * witdth;
            fontHeaderSize = 6f;
            fontHeaderName = "Arial";
            fontHeader = new Font(fontHeaderName, fontHeaderSize, FontStyle.Bold);
            string fontSize = FilterModel.getConstrainFromFilterModel("FONTSIZE", this.fdm);
            if (fontSize == "small")
            {
                fontTextSize = 5f;
                simpleStep = 0.5f;
                textBoxHeight = 0.5f;
                begPos = 0.5f;
            }
            else if (fontSize == "medium")
            {
                // medium lowers simpleStep after the widths were derived from 0.5, so only the
                // money columns change: 1.5 - 0.45 = 1.05 cm.
                begPos = 0.5f;
                fontTextSize = 6f;
                simpleStep = 0.45f;
                textBoxHeight = 0.5f;
            }
            else if (fontSize == "big")
            {
                // big re-derives the widths from 0.425: witdth 0.85, simpleWidth 1.7 (four steps
                // instead of three) and doubleWidth 1.7, so a money column is 1.7 - 0.425 = 1.275
                // cm.
                begPos = 0.75f;
                fontHeaderSize = 9f;
                fontTextSize = 8f;
                simpleStep = 0.425f;
                textBoxHeight = 0.5f;
                linePos = begPos;
                witdth = 2f * simpleStep;
                simpleWidth = 4f * simpleStep;
                doubleWidth = 2f * witdth;
            }
            fontTextName = "Arial";
            // fontText is built after the FONTSIZE branch, so it takes the 5, 6 or 8 point size
            // chosen there.
            fontText = new Font(fontTextName, fontTextSize);
            // Header and body cells get the same solid black border on all four sides, and
            // createDataBand assigns these shared objects to each cell.
            borderHeader = new Border(new BorderLine(LineStyle.Solid, Color.Black, 1.0), new BorderLine(LineStyle.Solid, Color.Black, 1.0), new BorderLine(LineStyle.Solid, Color.Black, 1.0), new BorderLine(LineStyle.Solid, Color.Black, 1.0));
            borderText = new Border(new BorderLine(LineStyle.Solid, Color.Black, 1.0), new BorderLine(LineStyle.Solid, Color.Black, 1.0), new BorderLine(LineStyle.Solid, Color.Black, 1.0), new BorderLine(LineStyle.Solid, Color.Black, 1.0));
        }

        /// <summary>
        /// Builds the report template. Four options become booleans, and the FIO width is chosen by
        /// font size. Then either one page holding every column is made for Excel export, or
        /// formatInfoForPages splits the SNU columns into pages, with the listUderj-total and
        /// Sotrsum columns on the last page only.
        /// </summary>
        protected override void createDocument(out Document doc)
        {
            Page page;
            PageHeader pageHeader;
            bool showNulls = false;
            string SHOWNULLS = FilterModel.getConstrainFromFilterModel("SHOWNULLS", this.fdm);
            // Each flag is true only when its value is non-empty and contains YES, so an absent
            // key leaves it false.
            if (!(string.IsNullOrEmpty(SHOWNULLS) || !SHOWNULLS.Contains("YES")))
            {
                showNulls = true;
            }
            bool showUtv = false;
            string SHOWUTV = FilterModel.getConstrainFromFilterModel("SHOWUTV", this.fdm);
            if (!(string.IsNullOrEmpty(SHOWUTV) || !SHOWUTV.Contains("YES")))
            {
                showUtv = true;
            }
            bool showInnTime = false;
            string USEINNTIME = FilterModel.getConstrainFromFilterModel("USEINNTIME", this.fdm);
            if (!(string.IsNullOrEmpty(USEINNTIME) || !USEINNTIME.Contains("YES")))
            {
                showInnTime = true;
            }
            bool exportToExcel = false;
            string EXPORTEXCEL = FilterModel.getConstrainFromFilterModel("EXPORTEXCEL", this.fdm);
            if (!(string.IsNullOrEmpty(EXPORTEXCEL) || !EXPORTEXCEL.Contains("YES")))
            {
                exportToExcel = true;
            }
            // Column captions are two text rows high.
            float HeadersBoxHeight = this.textBoxHeight * 2f;
            // FIO width from the layout values: small and medium give 1.0 + 2 × 2.0 - 0.6 = 4.4
            // cm, and big gives 0.85 + 2 × 1.7 + 1.5 = 5.75 cm. Any other FONTSIZE keeps the first
            // formula with the default widths.
            float fioWidth = (this.witdth + (2f * this.doubleWidth)) - 0.6f;
            string fontSize = FilterModel.getConstrainFromFilterModel("FONTSIZE", this.fdm);
            if ((fontSize == "small") || (fontSize == "medium"))
            {
                fioWidth = (this.witdth + (2f * this.doubleWidth)) - 0.6f;
            }
            else if (fontSize == "big")
            {
                fioWidth = (this.witdth + (2f * this.doubleWidth)) + 1.5f;
            }
            // Besides the two fonts, this re-reads FONTSIZE into fontSize, which then drives the
            // page split and the INN width.
            this.setFontsParam(out Font resumFont, out Font spesFont, out fontSize);
            doc = createDocument();
            TextBox textBox = null;
            // Excel export: a single page0 carries every listNach and listUderj column plus the
            // totals, and no splitting is done.
            if (exportToExcel)
            {
                page = createPage(doc, "page0", exportToExcel);
                pageHeader = this.createPagesHeader(page);
                textBox = this.createReportTitleForEarchPeage(pageHeader, textBox, exportToExcel, showUtv);
                createDataBand(showUtv, showNulls, showInnTime, HeadersBoxHeight, fioWidth, resumFont, spesFont, fontSize, page, this.listNach, this.listUderj, true);
            }
            else
            {
                // Paper output: each entry holds the listNach and listUderj slices for one page.
                // Every entry except the last is drawn without the listUderj-total and Sotrsum
                // columns.
                ListsCodeSnu[] codesForPage = this.formatInfoForPages(showInnTime, fontSize);
                for (int i = 0; i < (codesForPage.Length - 1); i++)
                {
                    page = createPage(doc, "page" + i.ToString(), exportToExcel);
                    pageHeader = this.createPagesHeader(page);
                    textBox = this.createReportTitleForEarchPeage(pageHeader, textBox, exportToExcel, showUtv);
                    createDataBand(showUtv, showNulls, showInnTime, HeadersBoxHeight, fioWidth, resumFont, spesFont, fontSize, page, codesForPage[i].listNach, codesForPage[i].listUderj, false);
                }
                // The last page is named from the entry count, not the loop index: three entries
                // give page0, page1 and page3, and a single entry gives only page1. Only a page
                // named page0 gets the first-page paper settings in createPage and the SHOWUTV
                // heading lines in createDataBand.
                page = createPage(doc, "page" + codesForPage.Length.ToString(), exportToExcel);
                pageHeader = this.createPagesHeader(page);
                textBox = this.createReportTitleForEarchPeage(pageHeader, textBox, exportToExcel, showUtv);
                createDataBand(showUtv, showNulls, showInnTime, HeadersBoxHeight, fioWidth, resumFont, spesFont, fontSize, page, codesForPage[codesForPage.Length - 1].listNach, codesForPage[codesForPage.Length - 1].listUderj, true);
            }
        }

        /// <summary>
        /// Splits listNach and listUderj into per-page slices. A page holds 20 columns, 4 fewer
        /// with INN/time columns and 1 fewer for the big font, so INN plus big gives 15. listNach
        /// is cut into full pages plus a remainder. listUderj first fills the free space after the
        /// last listNach slice and then forms further slices, and createResultLists pairs the
        /// slices into page entries.
        /// </summary>
        private ListsCodeSnu[] formatInfoForPages(bool showInnTime, string fontSize)
        {
            int etalonCountColumns = 20;
            if (showInnTime)
            {
                etalonCountColumns -= 4;
            }
            if (fontSize == "big")
            {
                etalonCountColumns--;
            }
            // Example with 45 listNach codes at 20 per page: 45 / 20 + 1 = 3 slices of 20, 20 and
            // 5. With 40 codes, the third slice is empty.
            int countPage = (this.listNach.Count / etalonCountColumns) + 1;
            if (countPage == 1)
            {
                // When there are fewer codes than a page holds, one slice takes all of them.
                etalonCountColumns = this.listNach.Count;
            }
            List<CodeSNU>[] listsNuchSnu = new List<CodeSNU>[countPage];
            int countColumns = etalonCountColumns;
            // countColumns comes back as the size of the last listNach slice, 5 in the 45-code
            // example.
            this.oddCountOfColumnAction(this.listNach, etalonCountColumns, ref listsNuchSnu, 0, ref countColumns);


            etalonCountColumns = 20;
            if (showInnTime)
            {
                etalonCountColumns -= 4;
            }
            if (fontSize == "big")
            {
                etalonCountColumns--;
            }
            // The listUderj slice count treats the last listNach slice as already used: 12 codes
            // after a 5-column slice give (12 + 5) / 20 + 1 = 1.
            countPage = (this.listUderj.Count + countColumns) / etalonCountColumns + 1;
            List<CodeSNU>[] listsUderSnu = new List<CodeSNU>[countPage];
            etalonCountColumns = 20;
            if (showInnTime)
            {
                etalonCountColumns -= 4;
            }
            if (fontSize == "big")
            {
                etalonCountColumns--;
            }

            // Free columns on the last listNach page: 20 - 5 = 15 in the example.
            int positionFreeCountColumns = etalonCountColumns - listsNuchSnu[listsNuchSnu.Length - 1].Count;
            int sourceLength = this.listUderj.Count;
            bool PageNuchSnuHasUder = false;
            // All of listUderj fits on the last listNach page. The array gets an extra slot, and
            // slot 1 receives every listUderj code. Slot 0 gets them as well when the free space
            // exceeds the count, and stays empty when the two are equal. Any later slot stays
            // empty.
            if (positionFreeCountColumns > 0 && positionFreeCountColumns >= sourceLength)
            {
                PageNuchSnuHasUder = true;
                listsUderSnu = new List<CodeSNU>[countPage + 1];
                // begPos is never positive in this branch because the free space is at least the
                // count, so the copy always takes the whole list from index 0. For example, 12
                // codes with 15 free give begPos -3, which is reset to start 0 and length 12.
                int begPos = this.listUderj.Count - positionFreeCountColumns;
                int copyStart = begPos;
                int copyLength = this.listUderj.Count - begPos;
                int destStart = 1;
                if (begPos <= 0)
                {
                    begPos = this.listUderj.Count;
                    copyStart = 0;
                    copyLength = this.listUderj.Count;
                }
                CodeSNU[] arrForList = new CodeSNU[copyLength];
                this.listUderj.CopyTo(copyStart, arrForList, 0, copyLength);
                List<CodeSNU> remainingList = new List<CodeSNU>();
                remainingList.AddRange(arrForList);
                // With startPosition 1, the splitter leaves slot 0 for the assignment below.
                this.oddCountOfColumnAction(remainingList, sourceLength, ref listsUderSnu, destStart, ref countColumns);
                // When there is strictly more room than codes, slot 0 also receives every
                // listUderj code. This is the slice createResultLists places on the last listNach
                // page.
                if ((positionFreeCountColumns - this.listUderj.Count) > 0)
                {
                    copyLength = this.listUderj.Count;
                    arrForList = new CodeSNU[copyLength];
                    this.listUderj.CopyTo(0, arrForList, 0, copyLength);
                    listsUderSnu[0] = new List<CodeSNU>();
                    listsUderSnu[0].AddRange(arrForList);
                }
                else
                {
                    listsUderSnu[0] = new List<CodeSNU>();
                }
            }
            else
            {
                // listUderj does not fit, so it is cut into slices of the free column count, and
                // the first slice goes onto the last listNach page. Example with 30 codes and 15
                // free: (30 + 5) / 20 + 1 = 2 slices of 15 each.
                PageNuchSnuHasUder = false;
                countColumns = positionFreeCountColumns;
                this.oddCountOfColumnAction(this.listUderj, countColumns, ref listsUderSnu, 0, ref countColumns);
            }
            // The base page width 20 is passed again, and createResultLists reduces it by the same
            // INN and big-font rules.
            return this.createResultLists(showInnTime, fontSize, 20, ref countPage, listsNuchSnu, listsUderSnu, PageNuchSnuHasUder);
        }

        /// <summary>
        /// Turns the slice arrays into page entries; countPage is written back through ref. The
        /// page count is (listNach + listUderj) / width + 1, so 45 + 12 codes at 20 per page give 3
        /// pages. listNach slices fill pages in order, moving on only after a full slice. Each
        /// listUderj slice then goes onto the current page if its listUderj is empty, or else onto
        /// a new page.
        /// </summary>
        private ListsCodeSnu[] createResultLists(bool showInnTime, string fontSize, int etalonCountColumns, ref int countPage, List<CodeSNU>[] listsNuchSnu, List<CodeSNU>[] listsUderSnu, bool PageNuchSnuHasUder)
        {
            int pos;
            int uderPos;
            int i;
            if (showInnTime)
            {
                etalonCountColumns -= 4;
            }
            if (fontSize == "big")
            {
                etalonCountColumns--;
            }
            countPage = (this.listNach.Count + this.listUderj.Count) / etalonCountColumns + 1;
            ListsCodeSnu[] codeForPages = new ListsCodeSnu[countPage];
            // Everything fits on one page and listUderj was placed beside listNach, so the helper
            // pairs listNach slice 0 with listUderj slice 0.
            if (PageNuchSnuHasUder && (countPage == 1))
            {
                pos = 0;
                uderPos = 0;
                for (i = 0; i < codeForPages.Length; i++)
                {
                    codeForPages[i] = new ListsCodeSnu();
                    PageNachSnuHasUderAlgoritm(listsNuchSnu, listsUderSnu, etalonCountColumns, codeForPages, ref pos, ref uderPos, i);
                }
                return codeForPages;
            }
            int post1 = 0;
            // Multi-page path, with 45 listNach and 12 listUderj codes at 20 per page: pages 0 and
            // 1 get the full slices, and page 2 gets the 5-code slice plus listUderj slice 0 with
            // all 12, for 17 columns.
            if (codeForPages.Length > 1)
            {
                for (i = 0; i < listsNuchSnu.Length; i++)
                {
                    codeForPages[post1] = new ListsCodeSnu();
                    codeForPages[post1].listNach = listsNuchSnu[i];
                    codeForPages[post1].listUderj = new List<CodeSNU>();
                    // Only a full slice moves on to the next page, so a short last slice leaves
                    // its page open for listUderj columns.
                    if (listsNuchSnu[i].Count == etalonCountColumns)
                    {
                        post1++;
                    }
                }
                // With 30 listUderj codes in slices of 15, slice 0 joins the 5-code listNach page
                // and slice 1 fills page 3 alone with an empty listNach, giving four pages.
                for (i = 0; i < listsUderSnu.Length; i++)
                {
                    // A page that no listNach slice reached gets an empty listNach list, so
                    // createDataBand can read its Count.
                    if (codeForPages[post1] == null)
                    {
                        codeForPages[post1] = new ListsCodeSnu();
                        codeForPages[post1].listNach = new List<CodeSNU>();
                        codeForPages[post1].listUderj = listsUderSnu[i];
                    }
                    else
                    {
                        if (codeForPages[post1].listNach == null)
                        {
                            codeForPages[post1].listNach = new List<CodeSNU>();
                        }
                        // A page that already has listUderj columns is left unchanged. Once the
                        // index stops at the last page, further slices, such as the copy in slot
                        // 1, are therefore not placed there again.
                        if ((codeForPages[post1].listUderj == null) || (codeForPages[post1].listUderj.Count == 0))
                        {
                            codeForPages[post1].listUderj = listsUderSnu[i];
                        }
                    }
                    // The index stops at the last page, so surplus slices never index past the
                    // array.
                    if (post1 < (codeForPages.Length - 1))
                    {
                        post1++;
                    }
                }
                return codeForPages;
            }
            // Single-page fallback when the helper path was not taken: slice 0 of each list.
            codeForPages[post1] = new ListsCodeSnu();
            codeForPages[post1].listNach = listsNuchSnu[0];
            codeForPages[post1].listUderj = listsUderSnu[0];
            return codeForPages;
        }

        /// <summary>
        /// Fills page entry i from the slice positions nuchPos and uderPos, then advances them. If
        /// a listNach slice exists at nuchPos and fits the page width, it is paired with the
        /// listUderj slice at uderPos. A wider listNach slice gets an empty listUderj. Once past
        /// the listNach slices, the page takes the next listUderj slice alone. nuchPos advances on
        /// every call, uderPos only when a listUderj slice is used.
        /// </summary>
        private static void PageNachSnuHasUderAlgoritm(List<CodeSNU>[] listsNuchSnu, List<CodeSNU>[] listsUderSnu, int counColumnsOnPage, ListsCodeSnu[] codes, ref int nuchPos, ref int uderPos, int i)
        {
            if ((nuchPos < listsNuchSnu.Length) && (listsNuchSnu[nuchPos] != null))
            {
                if (listsNuchSnu[nuchPos].Count <= counColumnsOnPage)
                {
                    codes[i].listNach = listsNuchSnu[nuchPos];
                    codes[i].listUderj = listsUderSnu[uderPos];
                    uderPos++;
                }
                else
                {
                    codes[i].listNach = listsNuchSnu[nuchPos];
                    codes[i].listUderj = new List<CodeSNU>();
                }
            }
            else if (listsUderSnu[uderPos] != null)
            {
                codes[i].listNach = new List<CodeSNU>();
                codes[i].listUderj = listsUderSnu[uderPos];
                uderPos++;
            }
            nuchPos++;
        }

        /// <summary>
        /// Cuts sourcelist into the slots of listsSnu from startPosition on. Each slot except the
        /// last gets min(counColumnsOnPage, sourcelist.Count) items, the last slot gets everything
        /// left, and countColumns returns the size of that last slot. For example, 45 items at
        /// width 20 in three slots give 20, 20 and 5, with countColumns 5. The earlier slots must
        /// fit within the list, which the callers' slot counts of count / width + 1 ensure.
        /// </summary>
        private void oddCountOfColumnAction(List<CodeSNU> sourcelist, int counColumnsOnPage, ref List<CodeSNU>[] listsSnu, int startPosition, ref int countColumns)
        {
            int sourcePos1 = 0;
            if (listsSnu.Length > 1)
            {
                for (int j = startPosition; j < (listsSnu.Length - 1); j++)
                {
                    countColumns = (counColumnsOnPage < sourcelist.Count) ? counColumnsOnPage : sourcelist.Count;
                    CodeSNU[] arrForList1 = new CodeSNU[countColumns];
                    sourcelist.CopyTo(sourcePos1, arrForList1, 0, countColumns);
                    listsSnu[j] = new List<CodeSNU>();
                    listsSnu[j].AddRange(arrForList1);
                    sourcePos1 += countColumns;
                }
                // The remainder is everything after sourcePos1 and may be zero items; 40 items at
                // width 20 leave an empty third slot.
                countColumns = (sourcelist.Count - 1) - sourcePos1 + 1;
                CodeSNU[] arrForListRemind = new CodeSNU[countColumns];
                sourcelist.CopyTo(sourcePos1, arrForListRemind, 0, countColumns);
                listsSnu[listsSnu.Length - 1] = new List<CodeSNU>();
                listsSnu[listsSnu.Length - 1].AddRange(arrForListRemind);
            }
            else
            {
                // With a single slot, at most counColumnsOnPage items are taken, so a longer list
                // is cut at that width.
                countColumns = (counColumnsOnPage < sourcelist.Count) ? counColumnsOnPage : sourcelist.Count;
                CodeSNU[] arrForList = new CodeSNU[countColumns];
                sourcelist.CopyTo(sourcePos1, arrForList, 0, countColumns);
                listsSnu[listsSnu.Length - 1] = new List<CodeSNU>();
                listsSnu[listsSnu.Length - 1].AddRange(arrForList);
            }
        }

        /// <summary>
        /// Adds a data band bound to FORMP50 with a caption header, a detail row of bound values, a
        /// footer of column sums and two signature footers. Cells are placed left to right by
        /// advancing the shared linePos, and the detail row repeats the header's order and widths
        /// so the columns line up. The order is №, tab number, then (with listNach codes) optional
        /// INN, FIO, optional day/hour columns, saldo, codes and their total, then listUderj codes,
        /// then with showResum the listUderj total and Sotrsum.
        /// </summary>
        private void createDataBand(bool showUtv, bool showNulls, bool showInnTime, float headrsTextBoxHeight, float fioWidth, Font resumFont, Font spesFont,
            string fontSize, Page page, List<CodeSNU> listNach, List<CodeSNU> listUderj, bool showResum)
        {
            Font fontNew = new Font("Arial", 5f);
            DataBand dataBand = new DataBand();
            // Band, header, detail, footer and aggregate names carry page.Name as a prefix, which
            // keeps them distinct across pages in one document and lets each footer's Sum call
            // find its own page's aggregate.
            dataBand.Name = page.Name + "dataBand1";
            page.Controls.Add(dataBand);
            dataBand.Location = new Vector(0.0, 2.5).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            dataBand.Size = new Vector((double)wideStr, 2.5).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            // The band reads the FORMP50 table that initDataSet creates.
            dataBand.DataSource = "DATASETFORFORMP50.FORMP50";
            dataBand.ColumnsCount = 1;
            dataBand.ColumnsGap = Unit.Convert((double)this.textBoxHeight, Unit.Centimeter, Unit.InternalUnit);
            Header header1 = new Header();
            header1.Name = page.Name + "header1";
            dataBand.Controls.Add(header1);
            header1.Location = new Vector(0.0, 0.5).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            // Only on page0 with SHOWUTV is the header three text rows taller, to hold the heading
            // lines added below.
            header1.Size = showUtv && (page.Name == "page0") ? new Vector((double)this.wideStr, 3f * this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit) : new Vector((double)this.wideStr, (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            header1.RepeatEveryColumn = true;
            header1.CanGrow = true;
            header1.CanShrink = true;
            this.linePos = this.begPos;
            // Three heading lines for page0. The first and third have no text. The second shows
            // the EDRPOU filter value after its caption, or, when the value is empty, a caption
            // with an underscore gap.
            if (showUtv && (page.Name == "page0"))
            {
                TextBox textBox3 = new TextBox();
                textBox3.Name = "reportHeaderTxtBox1";
                textBox3.TextAlign = ContentAlignment.MiddleLeft;
                textBox3.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox3.Size = new Vector(this.wideStr - 2.5f, this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                header1.Controls.Add(textBox3);
                textBox3 = new TextBox();
                textBox3.Name = "reportHeaderTxtBox2";
                string textStrEdrpou = FilterModel.getConstrainFromFilterModel("EDRPOU", this.fdm);
                if (!string.IsNullOrEmpty(textStrEdrpou))
                {
                    textBox3.Text = "Ідентифікаційний код за ЄДРПОУ : " + textStrEdrpou;
                }
                else
                {
                    textBox3.Text = "Ідентифікаційний код за ЄДРПОУ ___________  Код за ДКУД 0305002 ";
                }
                textBox3.TextAlign = ContentAlignment.MiddleLeft;
                textBox3.Location = new Vector(this.linePos, 1f * this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox3.Size = new Vector(this.wideStr - 2.5f, this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                header1.Controls.Add(textBox3);
                // This report script hides the second heading line from page 2 on, so it appears
                // only on the first printed page.
                header1.GenerateScript = "if(PageNumber>1)reportHeaderTxtBox2.Visible=false;";
                textBox3 = new TextBox();
                textBox3.Name = "reportHeaderTxtBox3";
                textBox3.TextAlign = ContentAlignment.MiddleLeft;
                textBox3.Location = new Vector(this.linePos, 2f * this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox3.Size = new Vector(this.wideStr - 2.5f, this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                header1.Controls.Add(textBox3);
            }
            // Captions start three text rows down on every page, whether or not the heading lines
            // were added, and CanGrow lets the header stretch to hold them.
            float headerPositionY = 3f * this.textBoxHeight;
            TextBox textBox = new TextBox();
            textBox.Name = page.Name + "RowNumTxtBox";
            textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox.Size = new Vector((double)((this.simpleWidth * 0.75f) - 0.5f), (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox.Text = "№";
            textBox.TextAlign = ContentAlignment.MiddleCenter;
            textBox.Font = new FontDescriptor(this.fontHeader);
            Border borderForHeader = this.borderHeader;
            textBox.Border = borderForHeader;
            header1.Controls.Add(textBox);
            // The № column is simpleWidth × 0.75 - 0.5 wide, which is 1.5 × 0.75 - 0.5 = 0.625 cm
            // with the small font.
            this.linePos += (this.simpleWidth * 0.75f) - 0.5f;
            textBox = new TextBox();
            textBox.Name = page.Name + "TabNumTxtBox";
            textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox.Size = new Vector((double)(this.simpleWidth - 0.5f), (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox.Text = "Таб.№";
            textBox.TextAlign = ContentAlignment.MiddleCenter;
            textBox.Font = new FontDescriptor(this.fontHeader);
            header1.Controls.Add(textBox);
            borderForHeader = this.borderHeader;
            textBox.Border = borderForHeader;
            this.linePos += this.simpleWidth - 0.5f;
            // Without listNach codes, the page has no INN, FIO, day/hour or saldo columns: only №
            // and tab number come before the listUderj columns.
            if (listNach.Count > 0)
            {
                Border headTextBorder = this.borderHeader;
                if (showInnTime)
                {
                    float INNWidth;
                    // INN width: big gives 5.75 / 2 - 1 = 1.875 cm, and otherwise 4.4 / 3 ≈ 1.47
                    // cm.
                    if (fontSize == "big")
                    {
                        INNWidth = (fioWidth / 2f) - 1f;
                    }
                    else
                    {
                        INNWidth = fioWidth / 3f;
                    }
                    textBox = new TextBox();
                    textBox.Name = page.Name + "KategoryRankTxtBox";
                    header1.Controls.Add(textBox);
                    textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Size = new Vector((double)INNWidth, (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Text = "ІНН";
                    textBox.TextAlign = ContentAlignment.MiddleCenter;
                    textBox.Font = new FontDescriptor(spesFont);
                    textBox.Border = headTextBorder;
                    this.linePos += INNWidth;
                }
                textBox = new TextBox();
                textBox.Name = page.Name + "FIOTxtBox";
                header1.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)fioWidth, (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Text = "П.І.Б. співробтника";
                textBox.TextAlign = ContentAlignment.MiddleCenter;
                textBox.Font = new FontDescriptor(this.fontHeader);
                Border headerTextBorder1 = this.borderHeader;
                textBox.Border = headerTextBorder1;
                this.linePos += fioWidth;
                if (showInnTime)
                {
                    textBox = new TextBox();
                    textBox.Name = page.Name + "WH1";
                    header1.Controls.Add(textBox);
                    textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    // The four day/hour columns take 1/12, 1/10, 1/12 and 1/12 of the FIO width;
                    // with 4.4 cm that is about 0.37, 0.44, 0.37 and 0.37 cm.
                    textBox.Size = new Vector((double)(fioWidth / 12f), (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Text = "відпр. дні";
                    textBox.TextAlign = ContentAlignment.MiddleCenter;
                    textBox.Font = new FontDescriptor(fontNew);
                    textBox.Border = headTextBorder;
                    this.linePos += fioWidth / 12f;
                    // Angle 270 rotates the caption inside the narrow column.
                    textBox.Angle = 270;
                    textBox = new TextBox();
                    textBox.Name = page.Name + "WH2";
                    header1.Controls.Add(textBox);
                    textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Size = new Vector((double)(fioWidth / 10f), (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Text = "відпр. години";
                    textBox.TextAlign = ContentAlignment.MiddleCenter;
                    textBox.Font = new FontDescriptor(fontNew);
                    textBox.Border = headTextBorder;
                    this.linePos += fioWidth / 10f;
                    textBox.Angle = 270;
                    textBox = new TextBox();
                    textBox.Name = page.Name + "WH3";
                    header1.Controls.Add(textBox);
                    textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Size = new Vector((double)(fioWidth / 12f), (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Text = "відпуска";
                    textBox.TextAlign = ContentAlignment.MiddleCenter;
                    textBox.Font = new FontDescriptor(fontNew);
                    textBox.Border = headTextBorder;
                    this.linePos += fioWidth / 12f;
                    textBox.Angle = 270;
                    textBox = new TextBox();
                    textBox.Name = page.Name + "WH4";
                    header1.Controls.Add(textBox);
                    textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Size = new Vector((double)(fioWidth / 12f), (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Text = "лікарняний";
                    textBox.TextAlign = ContentAlignment.MiddleCenter;
                    textBox.Font = new FontDescriptor(fontNew);
                    textBox.Border = headTextBorder;
                    this.linePos += fioWidth / 12f;
                    textBox.Angle = 270;
                }
                textBox = new TextBox();
                textBox.Name = page.Name + "sumsldTxtBox";
                header1.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Text = "сальдо";
                textBox.TextAlign = ContentAlignment.MiddleCenter;
                textBox.Font = new FontDescriptor(this.fontHeader);
                headTextBorder = this.borderHeader;
                textBox.Border = headTextBorder;
                this.linePos += this.simpleWidth - this.simpleStep;
                // One caption per listNach code, showing the code and name on two lines. The
                // detail and footer loops below walk the same list in the same order, so each
                // caption stays above its values.
                for (int j = 0; j < listNach.Count; j++)
                {
                    textBox = new TextBox();
                    textBox.Name = page.Name + "codeSnuTxtBox" + listNach[j].codeSnu;
                    header1.Controls.Add(textBox);
                    textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Text = listNach[j].codeSnu + "\r\n" + listNach[j].nameSnu;
                    textBox.TextAlign = ContentAlignment.MiddleCenter;
                    textBox.Font = new FontDescriptor(this.fontHeader);
                    Border headerTextBorder2 = this.borderHeader;
                    textBox.Border = headerTextBorder2;
                    this.linePos += this.simpleWidth - this.simpleStep;
                }
                if (listNach.Count > 0)
                {
                    textBox = new TextBox();
                    textBox.Name = page.Name + "TotalSumNach";
                    header1.Controls.Add(textBox);
                    textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Text = "Всього\r\nнарах.";
                    textBox.TextAlign = ContentAlignment.MiddleCenter;
                    textBox.Font = new FontDescriptor(this.fontHeader);
                    Border borderTextBotForTotalCount = this.borderHeader;
                    textBox.Border = borderTextBotForTotalCount;
                    this.linePos += this.simpleWidth - this.simpleStep;
                }
            }
            for (int j = 0; j < listUderj.Count; j++)
            {
                textBox = new TextBox();
                textBox.Name = page.Name + "codeSnuTxtBox" + listUderj[j].codeSnu;
                header1.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Text = listUderj[j].codeSnu + "\r\n" + listUderj[j].nameSnu;
                textBox.TextAlign = ContentAlignment.MiddleCenter;
                textBox.Font = new FontDescriptor(this.fontHeader);
                Border headerTextBorder3 = this.borderHeader;
                textBox.Border = headerTextBorder3;
                this.linePos += this.simpleWidth - this.simpleStep;
            }
            // Only the last page of a paper report, or the single Excel page, shows the listUderj
            // total and Sotrsum columns.
            if (showResum)
            {
                textBox = new TextBox();
                textBox.Name = page.Name + "TotalSumUderj";
                header1.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Text = "Всього\r\nутр.";
                textBox.TextAlign = ContentAlignment.MiddleCenter;
                textBox.Font = new FontDescriptor(this.fontHeader);
                Border headerTextBorder4 = this.borderHeader;
                textBox.Border = headerTextBorder4;
                this.linePos += this.simpleWidth - this.simpleStep;
                textBox = new TextBox();
                textBox.Name = page.Name + "TotalSumSotr";
                header1.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, headerPositionY).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)headrsTextBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Text = "До видачі";
                textBox.TextAlign = ContentAlignment.MiddleCenter;
                textBox.Font = new FontDescriptor(this.fontHeader);
                Border headerTextBorder5 = this.borderHeader;
                textBox.Border = headerTextBorder5;
            }
            // linePos returns to the left margin so the detail cells repeat the header positions.
            this.linePos = this.begPos;
            Detail detail2 = new Detail();
            detail2.Name = page.Name + "detail1";
            dataBand.Controls.Add(detail2);
            // Detail rows are one text row high and neither grow nor shrink, so every employee row
            // has the same height.
            detail2.Location = new Vector(0.0, (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            detail2.Size = new Vector((double)this.wideStr, (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            detail2.CanShrink = detail2.CanGrow = false;
            textBox = new TextBox();
            textBox.Name = page.Name + "textBoxrn3";
            detail2.Controls.Add(textBox);
            textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox.Size = new Vector((double)((this.simpleWidth * 0.75f) - 0.5f), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            // The band's LineNumber gives the running row number in the № column.
            textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + ".LineNumber.ToString()"));
            Border boarderTxtBodyBorder = this.borderText;
            textBox.Border = boarderTxtBodyBorder;
            textBox.TextAlign = ContentAlignment.MiddleCenter;
            textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
            textBox.Font = new FontDescriptor(this.fontText);
            this.linePos += (this.simpleWidth * 0.75f) - 0.5f;
            textBox = new TextBox();
            textBox.Name = page.Name + "textBox3";
            detail2.Controls.Add(textBox);
            textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox.Size = new Vector((double)(this.simpleWidth - 0.5f), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            // Bindings read row values by field name, here TABNUMBER from sotr.tabnumber. IDCODE,
            // FIO, the day/hour aliases and the sum aliases are bound the same way below.
            textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + "[\"TABNUMBER\"]"));
            boarderTxtBodyBorder = this.borderText;
            textBox.Border = boarderTxtBodyBorder;
            textBox.TextAlign = ContentAlignment.MiddleCenter;
            textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
            textBox.Font = new FontDescriptor(this.fontText);
            this.linePos += this.simpleWidth - 0.5f;
            // Uses the same listNach condition and INN width rule as the header, so the detail
            // cells sit under their captions.
            if (listNach.Count > 0)
            {
                if (showInnTime)
                {
                    float INNWidth;
                    if (fontSize == "big")
                    {
                        INNWidth = (fioWidth / 2f) - 1f;
                    }
                    else
                    {
                        INNWidth = fioWidth / 3f;
                    }
                    textBox = new TextBox();
                    textBox.Name = page.Name + "textBoxkatrank";
                    detail2.Controls.Add(textBox);
                    textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Size = new Vector((double)INNWidth, (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + "[\"IDCODE\"]"));
                    boarderTxtBodyBorder = this.borderText;
                    textBox.Border = boarderTxtBodyBorder;
                    textBox.TextAlign = ContentAlignment.TopLeft;
                    textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                    textBox.Font = new FontDescriptor(this.fontText);
                    this.linePos += INNWidth;
                }
                textBox = new TextBox();
                textBox.Name = page.Name + "textBox4";
                detail2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)fioWidth, (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + "[\"FIO\"]"));
                boarderTxtBodyBorder = this.borderText;
                textBox.Border = boarderTxtBodyBorder;
                textBox.TextAlign = ContentAlignment.TopLeft;
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                textBox.Font = new FontDescriptor(spesFont);
            }
            // footer2 holds the sums. Its cells take the same linePos as the detail cells they
            // total, so it is filled while the detail row is laid out and added to the band
            // afterwards.
            Footer footer2 = new Footer();
            footer2.Name = page.Name + "footer1";
            textBox = new TextBox();
            textBox.Name = page.Name + "textBoxResumtext";
            footer2.Controls.Add(textBox);
            // This blank cell is placed before linePos moves past the FIO column, so it lines up
            // under FIO.
            textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox.Size = new Vector((double)fioWidth, (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox.Text = string.Empty;
            textBox.TextAlign = ContentAlignment.MiddleRight;
            textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
            textBox.Font = new FontDescriptor(resumFont);
            if (listNach.Count > 0)
            {
                // The FIO advance happens only here, so the footer cell above could share the FIO
                // position.
                this.linePos += fioWidth;
                if (showInnTime)
                {
                    textBox = new TextBox();
                    textBox.Name = page.Name + "WH1Value";
                    detail2.Controls.Add(textBox);
                    textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Size = new Vector((double)(fioWidth / 12f), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + "[\"workdays\"]"));
                    boarderTxtBodyBorder = this.borderText;
                    textBox.Border = boarderTxtBodyBorder;
                    textBox.TextAlign = ContentAlignment.TopLeft;
                    textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                    textBox.Font = new FontDescriptor(fontNew);
                    this.linePos += fioWidth / 12f;
                    textBox = new TextBox();
                    textBox.Name = page.Name + "WH2Value";
                    detail2.Controls.Add(textBox);
                    textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Size = new Vector((double)(fioWidth / 10f), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + "[\"workhours\"]"));
                    boarderTxtBodyBorder = this.borderText;
                    textBox.Border = boarderTxtBodyBorder;
                    textBox.TextAlign = ContentAlignment.TopLeft;
                    textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                    textBox.Font = new FontDescriptor(fontNew);
                    this.linePos += fioWidth / 10f;
                    textBox = new TextBox();
                    textBox.Name = page.Name + "WH3Value";
                    detail2.Controls.Add(textBox);
                    textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Size = new Vector((double)(fioWidth / 12f), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + "[\"vacationdays\"]"));
                    boarderTxtBodyBorder = this.borderText;
                    textBox.Border = boarderTxtBodyBorder;
                    textBox.TextAlign = ContentAlignment.TopLeft;
                    textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                    textBox.Font = new FontDescriptor(fontNew);
                    this.linePos += fioWidth / 12f;
                    textBox = new TextBox();
                    textBox.Name = page.Name + "WH4Value";
                    detail2.Controls.Add(textBox);
                    textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.Size = new Vector((double)(fioWidth / 12f), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                    textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + "[\"hospitaldays\"]"));
                    boarderTxtBodyBorder = this.borderText;
                    textBox.Border = boarderTxtBodyBorder;
                    textBox.TextAlign = ContentAlignment.TopLeft;
                    textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                    textBox.Font = new FontDescriptor(fontNew);
                    this.linePos += fioWidth / 12f;
                }
                textBox = new TextBox();
                textBox.Name = page.Name + "textBoxsumsld";
                detail2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                // With SHOWNULLS off, a zero saldo prints as a blank (see
                // createDoubleNullDependedValue).
                createDoubleNullDependedValue(textBox, dataBand.Name + "[\"sumsaldo\"]", showNulls);
                boarderTxtBodyBorder = this.borderText;
                textBox.Border = boarderTxtBodyBorder;
                textBox.TextAlign = ContentAlignment.MiddleRight;
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                textBox.Font = new FontDescriptor(this.fontText);
                // Aggregates are registered on the band by name and read in the footer through
                // Sum(name); on page0 this one is page0TSsumsaldo.
                Aggregate tsSaldoResum = new Aggregate();
                tsSaldoResum.Name = page.Name + "TSsumsaldo";
                tsSaldoResum.Expression = dataBand.Name + "[\"sumsaldo\"]";
                dataBand.Aggregates.Add(tsSaldoResum);
                textBox = new TextBox();
                textBox.Name = page.Name + "sumBoxsumsaldo";
                footer2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                // The footer saldo sum goes through the same zero-blanking rule, whereas the code
                // and total sums always bind with number formatting.
                createDoubleNullDependedValue(textBox, dataBand.Name + ".Sum(\"" + page.Name + "TSsumsaldo\")", showNulls);
                textBox.TextAlign = ContentAlignment.MiddleRight;
                textBox.Font = new FontDescriptor(resumFont);
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                this.linePos += this.simpleWidth - this.simpleStep;
            }
            dataBand.Controls.Add(footer2);
            // The sum footer sits 3 × simpleStep below the band top, 1.5 cm with the small font,
            // and is one text row high; the signature footers use the same values.
            footer2.Location = new Vector(0.0, (double)(3f * this.simpleStep)).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            footer2.Size = new Vector((double)this.wideStr, (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            footer2.CanShrink = footer2.CanGrow = false;
            // For each listNach code, this adds a detail cell bound to sumsnu<code>, an aggregate
            // named page.Name + TS + code, and a footer cell summing it. For example, code 101 on
            // page1 gives column sumsnu101, aggregate page1TS101 and footer box page1sumBox101.
            for (int j = 0; j < listNach.Count; j++)
            {
                textBox = new TextBox();
                textBox.Name = page.Name + "textBox" + listNach[j].codeSnu;
                detail2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                createDoubleNullDependedValue(textBox, dataBand.Name + "[\"sumsnu" + listNach[j].codeSnu + "\"]", showNulls);
                boarderTxtBodyBorder = this.borderText;
                textBox.Border = boarderTxtBodyBorder;
                textBox.TextAlign = ContentAlignment.MiddleRight;
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                textBox.Font = new FontDescriptor(this.fontText);
                Aggregate tempAgregate = new Aggregate();
                tempAgregate.Name = page.Name + "TS" + listNach[j].codeSnu;
                tempAgregate.Expression = dataBand.Name + "[\"sumsnu" + listNach[j].codeSnu + "\"]";
                dataBand.Aggregates.Add(tempAgregate);
                textBox = new TextBox();
                textBox.Name = page.Name + "sumBox" + listNach[j].codeSnu;
                footer2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                // Footer sums always show two decimals with a comma separator, zeros included,
                // whatever SHOWNULLS says.
                textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + ".Sum(\"" + page.Name + "TS" + listNach[j].codeSnu + "\")"));
                textBox.TextFormat = new TextFormat();
                textBox.TextFormat.FormatStyle = TextFormatStyle.Number;
                textBox.TextFormat.DecimalSeparator = ",";
                textBox.TextFormat.UseCultureSettings = false;
                textBox.TextFormat.NumberNegativePattern = 1;
                textBox.TextFormat.DecimalPlaces = 2;
                textBox.TextAlign = ContentAlignment.MiddleRight;
                textBox.Font = new FontDescriptor(resumFont);
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                this.linePos += this.simpleWidth - this.simpleStep;
            }
            // Adds the Nachsum column and its sum box, named page.Name + sumNach. On page0 that
            // box is page0sumNach, which the Excel title script reads.
            if (listNach.Count > 0)
            {
                textBox = new TextBox();
                textBox.Name = page.Name + "totalNachBox";
                detail2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + "[\"Nachsum\"]"));
                textBox.TextFormat = new TextFormat();
                textBox.TextFormat.DecimalSeparator = ",";
                textBox.TextFormat.UseCultureSettings = false;
                textBox.TextFormat.NumberNegativePattern = 1;
                textBox.TextFormat.FormatStyle = TextFormatStyle.Number;
                textBox.TextFormat.DecimalPlaces = 2;
                boarderTxtBodyBorder = this.borderText;
                textBox.Border = boarderTxtBodyBorder;
                textBox.TextAlign = ContentAlignment.MiddleRight;
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                textBox.Font = new FontDescriptor(this.fontText);
                Aggregate tsSaldoNach = new Aggregate();
                tsSaldoNach.Name = page.Name + "TSNach";
                tsSaldoNach.Expression = dataBand.Name + "[\"Nachsum\"]";
                dataBand.Aggregates.Add(tsSaldoNach);
                textBox = new TextBox();
                textBox.Name = page.Name + "sumNach";
                footer2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + ".Sum(\"" + page.Name + "TSNach\")"));
                textBox.TextFormat = new TextFormat();
                textBox.TextFormat.DecimalSeparator = ",";
                textBox.TextFormat.UseCultureSettings = false;
                textBox.TextFormat.NumberNegativePattern = 1;
                textBox.TextFormat.FormatStyle = TextFormatStyle.Number;
                textBox.TextFormat.DecimalPlaces = 2;
                textBox.TextAlign = ContentAlignment.MiddleRight;
                textBox.Font = new FontDescriptor(resumFont);
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                this.linePos += this.simpleWidth - this.simpleStep;
            }
            // Each listUderj code follows the same pattern as the listNach loop. These cells come
            // right after the Nachsum column, or after tab number when the page has no listNach
            // codes.
            for (int j = 0; j < listUderj.Count; j++)
            {
                textBox = new TextBox();
                textBox.Name = page.Name + "textBox" + listUderj[j].codeSnu;
                detail2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                createDoubleNullDependedValue(textBox, dataBand.Name + "[\"sumsnu" + listUderj[j].codeSnu + "\"]", showNulls);
                boarderTxtBodyBorder = this.borderText;
                textBox.Border = boarderTxtBodyBorder;
                textBox.TextAlign = ContentAlignment.MiddleRight;
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                textBox.Font = new FontDescriptor(this.fontText);
                Aggregate tempAgregate = new Aggregate();
                tempAgregate.Name = page.Name + "TS" + listUderj[j].codeSnu;
                tempAgregate.Expression = dataBand.Name + "[\"sumsnu" + listUderj[j].codeSnu + "\"]";
                dataBand.Aggregates.Add(tempAgregate);
                textBox = new TextBox();
                textBox.Name = page.Name + "sumBox" + listUderj[j].codeSnu;
                footer2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + ".Sum(\"" + page.Name + "TS" + listUderj[j].codeSnu + "\")"));
                textBox.TextFormat = new TextFormat();
                textBox.TextFormat.FormatStyle = TextFormatStyle.Number;
                textBox.TextFormat.DecimalSeparator = ",";
                textBox.TextFormat.UseCultureSettings = false;
                textBox.TextFormat.NumberNegativePattern = 1;
                textBox.TextFormat.DecimalPlaces = 2;
                textBox.TextAlign = ContentAlignment.MiddleRight;
                textBox.Font = new FontDescriptor(resumFont);
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                this.linePos += this.simpleWidth - this.simpleStep;
            }
            // The Uderjsum and Sotrsum cells and their sums are added only where showResum is set.
            if (showResum)
            {
                textBox = new TextBox();
                textBox.Name = page.Name + "totalUderjBox";
                detail2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + "[\"Uderjsum\"]"));
                textBox.TextFormat = new TextFormat();
                textBox.TextFormat.DecimalSeparator = ",";
                textBox.TextFormat.FormatStyle = TextFormatStyle.Number;
                textBox.TextFormat.UseCultureSettings = false;
                textBox.TextFormat.NumberNegativePattern = 1;
                textBox.TextFormat.DecimalPlaces = 2;
                boarderTxtBodyBorder = this.borderText;
                textBox.Border = boarderTxtBodyBorder;
                textBox.TextAlign = ContentAlignment.MiddleRight;
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                textBox.Font = new FontDescriptor(this.fontText);
                Aggregate tsUderj = new Aggregate();
                tsUderj.Name = page.Name + "TSUderj";
                tsUderj.Expression = dataBand.Name + "[\"Uderjsum\"]";
                dataBand.Aggregates.Add(tsUderj);
                textBox = new TextBox();
                textBox.Name = page.Name + "sumUderj";
                footer2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + ".Sum(\"" + page.Name + "TSUderj\")"));
                textBox.TextFormat = new TextFormat();
                textBox.TextFormat.DecimalSeparator = ",";
                textBox.TextFormat.FormatStyle = TextFormatStyle.Number;
                textBox.TextFormat.UseCultureSettings = false;
                textBox.TextFormat.NumberNegativePattern = 1;
                textBox.TextFormat.DecimalPlaces = 2;
                textBox.TextAlign = ContentAlignment.MiddleRight;
                textBox.Font = new FontDescriptor(resumFont);
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                this.linePos += this.simpleWidth - this.simpleStep;
                textBox = new TextBox();
                textBox.Name = page.Name + "onSotrBox";
                detail2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                // Sotrsum is the SQL's sum_diff plus saldo, shown in the column captioned До
                // видачі.
                textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + "[\"Sotrsum\"]"));
                textBox.TextFormat = new TextFormat();
                textBox.TextFormat.FormatStyle = TextFormatStyle.Number;
                textBox.TextFormat.DecimalSeparator = ",";
                textBox.TextFormat.UseCultureSettings = false;
                textBox.TextFormat.NumberNegativePattern = 1;
                textBox.TextFormat.DecimalPlaces = 2;
                textBox.TextFormat = new TextFormat();
                textBox.TextFormat.DecimalSeparator = ",";
                textBox.TextFormat.FormatStyle = TextFormatStyle.Number;
                textBox.TextFormat.UseCultureSettings = false;
                textBox.TextFormat.NumberNegativePattern = 1;
                textBox.TextFormat.DecimalPlaces = 2;
                boarderTxtBodyBorder = this.borderText;
                textBox.Border = boarderTxtBodyBorder;
                textBox.TextAlign = ContentAlignment.MiddleRight;
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
                textBox.Font = new FontDescriptor(this.fontText);
                Aggregate tsSotrsum = new Aggregate();
                tsSotrsum.Name = page.Name + "TSSotrsum";
                tsSotrsum.Expression = dataBand.Name + "[\"Sotrsum\"]";
                dataBand.Aggregates.Add(tsSotrsum);
                textBox = new TextBox();
                textBox.Name = page.Name + "sumSotr";
                footer2.Controls.Add(textBox);
                textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.Size = new Vector((double)(this.simpleWidth - this.simpleStep), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
                textBox.DataBindings.Add(new ReportDataBinding("Value", dataBand.Name + ".Sum(\"" + page.Name + "TSSotrsum\")"));
                textBox.TextFormat = new TextFormat();
                textBox.TextFormat.FormatStyle = TextFormatStyle.Number;
                textBox.TextFormat.DecimalSeparator = ",";
                textBox.TextFormat.UseCultureSettings = false;
                textBox.TextFormat.NumberNegativePattern = 1;
                textBox.TextFormat.DecimalPlaces = 2;
                textBox.TextAlign = ContentAlignment.MiddleRight;
                textBox.Font = new FontDescriptor(resumFont);
                textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
            }
            // Values for the two signature footers, whose layout REPVERSION chooses.
            string REPVERSION = FilterModel.getConstrainFromFilterModel("REPVERSION", this.fdm);
            string DOLGNOSTSEK = FilterModel.getConstrainFromFilterModel("DOLGNOSTSEK", this.fdm);
            string NAMESEK = FilterModel.getConstrainFromFilterModel("NAMESEK", this.fdm);
            string DOLGNOSTD = FilterModel.getConstrainFromFilterModel("DOLGNOSTD", this.fdm);
            string NAMED = FilterModel.getConstrainFromFilterModel("NAMED", this.fdm);
            string DOLGNOSTB = FilterModel.getConstrainFromFilterModel("DOLGNOSTB", this.fdm);
            string NAMEB = FilterModel.getConstrainFromFilterModel("NAMEB", this.fdm);
            Footer footer = new Footer();
            footer.Name = page.Name + "footer2";
            textBox = new TextBox();
            textBox.Name = page.Name + "textBoxExecuter";
            footer.Controls.Add(textBox);
            // Signature lines start one FIO width in from the left margin and span three FIO
            // widths.
            textBox.Location = new Vector((double)(this.begPos + fioWidth), 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox.Size = new Vector((double)(3f * fioWidth), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            // REPVERSION is tested with Contains in the order def, 01, 02, 03, 04, so the first
            // matching marker wins, and an empty or unmatched value leaves the line without text.
            // def prints the caption with DOLGNOSTSEK and NAMESEK, 01 prints the caption with
            // NAMESEK, 02 prints the SEK pair without a caption, 03 prints the DOLGNOSTB/NAMEB
            // pair, and 04 prints blank lines.
            if ((!string.IsNullOrEmpty(REPVERSION)) && (REPVERSION.Contains("def")))
            {
                // The name pair is printed only when both values are non-empty; otherwise a fixed
                // underscore placeholder is used.
                if (!(string.IsNullOrEmpty(NAMESEK) || string.IsNullOrEmpty(DOLGNOSTSEK)))
                {
                    textBox.Text = "Відомість склав :" + DOLGNOSTSEK + " _______________" + NAMESEK;
                }
                else
                {
                    textBox.Text = "Відомість склав : _______________ _______________";
                }
            }
            else if ((!string.IsNullOrEmpty(REPVERSION)) && (REPVERSION.Contains("01")))
            {
                if (!(string.IsNullOrEmpty(NAMESEK) || string.IsNullOrEmpty(DOLGNOSTSEK)))
                {
                    textBox.Text = "Відомість склав : _______________" + NAMESEK;
                }
                else
                {
                    textBox.Text = "Відомість склав : _______________ _______________";
                }
            }
            else if ((!string.IsNullOrEmpty(REPVERSION)) && (REPVERSION.Contains("02")))
            {
                if (!(string.IsNullOrEmpty(NAMESEK) || string.IsNullOrEmpty(DOLGNOSTSEK)))
                {
                    textBox.Text = DOLGNOSTSEK + " _______________" + NAMESEK;
                }
                else
                {
                    textBox.Text = "_____________ _______________ _______________";
                }
            }
            else if ((!string.IsNullOrEmpty(REPVERSION)) && (REPVERSION.Contains("03")))
            {
                if (!(string.IsNullOrEmpty(NAMEB) || string.IsNullOrEmpty(DOLGNOSTB)))
                {
                    textBox.Text = DOLGNOSTB + " _______________" + NAMEB;
                }
                else
                {
                    textBox.Text = "_____________ _______________ _______________";
                }
            }
            else if ((!string.IsNullOrEmpty(REPVERSION)) && (REPVERSION.Contains("04")))
            {
                textBox.Text = "_______________ _______________ _______________";
            }
            textBox.TextAlign = ContentAlignment.MiddleLeft;
            textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
            textBox.Font = new FontDescriptor(resumFont);
            dataBand.Controls.Add(footer);
            footer.Location = new Vector(0.0, (double)(3f * this.simpleStep)).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            footer.Size = new Vector((double)this.wideStr, (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            footer2.CanShrink = footer.CanGrow = false;
            Footer footer3 = new Footer();
            footer3.Name = page.Name + "footer3";
            textBox = new TextBox();
            textBox.Name = page.Name + "textBoxDirector";
            footer3.Controls.Add(textBox);
            textBox.Location = new Vector((double)(this.begPos + fioWidth), 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox.Size = new Vector((double)(3f * fioWidth), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            // Second signature line, in the same REPVERSION order: def uses DOLGNOSTD and NAMED
            // with the caption, 01 uses NAMEB with the caption, 02 uses the B pair, 03 uses the D
            // pair, and 04 prints blanks. Each falls back to underscores when a needed value is
            // empty.
            if ((!string.IsNullOrEmpty(REPVERSION)) && (REPVERSION.Contains("def")))
            {
                if (!(string.IsNullOrEmpty(NAMED) || string.IsNullOrEmpty(DOLGNOSTD)))
                {
                    textBox.Text = "Відомість перевірив :" + DOLGNOSTD + " _______________" + NAMED;
                }
                else
                {
                    textBox.Text = "Відомість перевірив : _______________ _______________";
                }
            }
            else if ((!string.IsNullOrEmpty(REPVERSION)) && (REPVERSION.Contains("01")))
            {
                if (!(string.IsNullOrEmpty(NAMEB) || string.IsNullOrEmpty(DOLGNOSTB)))
                {
                    textBox.Text = "Відомість перевірив : _______________" + NAMEB;
                }
                else
                {
                    textBox.Text = "Відомість перевірив : _______________ _______________";
                }
            }
            else if ((!string.IsNullOrEmpty(REPVERSION)) && (REPVERSION.Contains("02")))
            {
                if (!(string.IsNullOrEmpty(NAMEB) || string.IsNullOrEmpty(DOLGNOSTB)))
                {
                    textBox.Text = DOLGNOSTB + " _______________" + NAMEB;
                }
                else
                {
                    textBox.Text = "_______________ _______________ _______________";
                }
            }
            else if ((!string.IsNullOrEmpty(REPVERSION)) && (REPVERSION.Contains("03")))
            {
                if (!(string.IsNullOrEmpty(NAMED) || string.IsNullOrEmpty(DOLGNOSTD)))
                {
                    textBox.Text = DOLGNOSTD + " _______________" + NAMED;
                }
                else
                {
                    textBox.Text = "_______________ _______________ _______________";
                }
            }
            else if ((!string.IsNullOrEmpty(REPVERSION)) && (REPVERSION.Contains("04")))
            {
                textBox.Text = "_______________ _______________ _______________";
            }
            textBox.TextAlign = ContentAlignment.MiddleLeft;
            textBox.GrowToBottom = textBox.CanShrink = textBox.CanGrow = false;
            textBox.Font = new FontDescriptor(resumFont);
            // Both signature footers are added to the band after the sums footer, and all three
            // share the same location and size values.
            dataBand.Controls.Add(footer3);
            footer3.Location = new Vector(0.0, (double)(3f * this.simpleStep)).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            footer3.Size = new Vector((double)this.wideStr, (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            footer2.CanShrink = footer3.CanGrow = false;
        }

        /// <summary>
        /// Creates the title box in the page header, with text from createHeaderText, and returns
        /// it. The textBox argument is replaced by a new box.
        /// </summary>
        private TextBox createReportTitleForEarchPeage(PageHeader pageHeader, TextBox textBox, bool exportToExcel, bool showUtv)
        {
            this.linePos = this.begPos;
            textBox = new TextBox();
            textBox.Name = "reportHeaderTxtBox";
            pageHeader.Controls.Add(textBox);
            this.createHeaderText(textBox, exportToExcel, showUtv);
            textBox.TextAlign = ContentAlignment.MiddleLeft;
            textBox.Location = new Vector(this.linePos, 0.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox.Size = new Vector((double)(this.wideStr - 2.5f), (double)this.textBoxHeight).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            return textBox;
        }

        /// <summary>
        /// A header strip 1 cm high, starting 1 cm from the page top; the data band starts below it
        /// at 2.5 cm.
        /// </summary>
        private PageHeader createPagesHeader(Page page)
        {
            PageHeader pageHeader = new PageHeader();
            pageHeader.Name = "pageHeader1";
            pageHeader.Location = new Vector(0.0, 1.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            pageHeader.Size = new Vector((double)this.wideStr, 1.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            page.Controls.Add(pageHeader);
            return pageHeader;
        }

        /// <summary>
        /// Chooses the paper by page name and pageSizeParam. page0 gets a custom landscape page for
        /// Excel export, which also turns on DoublePass for the whole document, and A4 landscape
        /// otherwise. Other pages follow pageSizeParam: A4_PORTRAIT gives A3 landscape,
        /// A4_LANDSCAPE gives A4 landscape with set margins, and A3_PORTRAIT gives A4 portrait. Any
        /// other value leaves the page's defaults.
        /// </summary>
        private Page createPage(Document doc, string pageName, bool exportToExcel)
        {
            Page page = new Page();
            page.Name = pageName;
            if (pageName.Contains("page0"))
            {
                if (exportToExcel)
                {
                    page.PaperKind = PaperKind.Custom;
                    page.Orientation = PageOrientation.Landscape;
                    doc.DoublePass = true;
                }
                else
                {
                    page.PaperKind = PaperKind.A4;
                    page.Orientation = PageOrientation.Landscape;
                }
            }
            else if (this.pageSizeParam == PageParam.A4_PORTRAIT)
            {
                page.PaperKind = PaperKind.A3;
                page.Orientation = PageOrientation.Landscape;
            }
            else if (this.pageSizeParam == PageParam.A4_LANDSCAPE)
            {
                page.PaperKind = PaperKind.A4;
                page.Orientation = PageOrientation.Landscape;
                page.Margins = new Margins(200.0, 50.0, 200.0, 200.0);
            }
            else if (this.pageSizeParam == PageParam.A3_PORTRAIT)
            {
                page.PaperKind = PaperKind.A4;
                page.Orientation = PageOrientation.Portrait;
            }
            doc.Pages.Add(page);
            return page;
        }

        /// <summary>
        /// Picks spesFont, used for FIO and the INN caption, and resumFont, used for footer sums
        /// and signatures, by FONTSIZE: 8/7 points for big, 7/6 for medium and 6/5 for anything
        /// else. It also returns FONTSIZE itself through fontSize.
        /// </summary>
        private void setFontsParam(out Font resumFont, out Font spesFont, out string fontSize)
        {
            fontSize = FilterModel.getConstrainFromFilterModel("FONTSIZE", this.fdm);
            if (fontSize == "big")
            {
                spesFont = new Font("Arial", 8f);
                resumFont = new Font("Arial", 7f);
            }
            else if (fontSize == "medium")
            {
                spesFont = new Font("Arial", 7f);
                resumFont = new Font("Arial", 6f);
            }
            else
            {
                spesFont = new Font("Arial", 6f);
                resumFont = new Font("Arial", 5f);
            }
        }

        /// <summary>
        /// Creates the empty template document with C# as its script language, the language in
        /// which the GenerateScript snippets of this class are written.
        /// </summary>
        private static Document createDocument()
        {
            Document doc = new Document();
            doc.Name = "doc1";
            doc.IsTemplate = true;
            doc.ScriptLanguage = ScriptLanguage.CSharp;
            return doc;
        }

        /// <summary>
        /// Fills a numeric cell in one of two ways. With showNull, the value is bound and formatted
        /// with two decimals and a comma. Without it, a script casts the value to double, formats
        /// it with 0.00 and writes a space when that gives 0,00. Zeros are blanked only where the
        /// running culture's decimal separator is a comma. textBox.Name must be set before the
        /// call, since the script addresses the box by that name.
        /// </summary>
        private static void createDoubleNullDependedValue(TextBox textBox, string strigForValueProperie, bool showNull)
        {
            if (showNull)
            {
                textBox.DataBindings.Add(new ReportDataBinding("Value", strigForValueProperie));
                textBox.TextFormat = new TextFormat();
                textBox.TextFormat.UseCultureSettings = false;
                textBox.TextFormat.DecimalSeparator = ",";
                textBox.TextFormat.NumberNegativePattern = 1;
                textBox.TextFormat.FormatStyle = TextFormatStyle.Number;
                textBox.TextFormat.DecimalPlaces = 2;
            }
            else
            {
                textBox.GenerateScript = textBox.Name + ".Text=(  ((double)(" + strigForValueProperie + ")).ToString(\"0.00\")==\"0,00\")?\" \":((double)(" + strigForValueProperie + ")).ToString(\"0.00\");";
                textBox.TextFormat = new TextFormat();
                textBox.TextFormat.FormatStyle = TextFormatStyle.None;
            }
        }

        /// <summary>
        /// Composes the title. In Excel mode an approval block with DOLGNOSTD and NAMED comes
        /// first. Then comes the title phrase, followed by each non-empty item in order: NAMEORG,
        /// NAMEDEP, NAMESFIN, and the month and year of REPDATE.
        /// </summary>
        private void createHeaderText(TextBox textBox, bool exportToExcel, bool showUtv)
        {
            string DolgnostD = FilterModel.getConstrainFromFilterModel("DOLGNOSTD", this.fdm);
            string NAMED = FilterModel.getConstrainFromFilterModel("NAMED", this.fdm);
            string NameDep = FilterModel.getConstrainFromFilterModel("NAMEDEP", this.fdm);
            string NameSfin = FilterModel.getConstrainFromFilterModel("NAMESFIN", this.fdm);
            string RepDate = FilterModel.getConstrainFromFilterModel("REPDATE", this.fdm);
            string NAMEORG = FilterModel.getConstrainFromFilterModel("NAMEORG", this.fdm);
            if (exportToExcel)
            {
                textBox.Text = "ЗАТВЕРДЖУЮ\r\n";
                textBox.Text += DolgnostD + " _______________ " + NAMED + "\r\n";
                textBox.Text += "Розрахункова відомість\r\n";
            }
            textBox.Text += "Розрахункова відомість ";
            if (!string.IsNullOrEmpty(NAMEORG))
            {
                textBox.Text = textBox.Text + " " + NAMEORG + " ";
            }
            if (!string.IsNullOrEmpty(NameDep))
            {
                textBox.Text = textBox.Text + " підр.: " + NameDep + " ";
            }
            if (!string.IsNullOrEmpty(NameSfin))
            {
                textBox.Text = textBox.Text + " іст.фін. " + NameSfin + " ";
            }
            if (!string.IsNullOrEmpty(RepDate))
            {
                // REPDATE is parsed with the current culture, and a date that does not parse is
                // left out without notice. The month name comes from DateFunctions.createNameMonth
                // with the parsed month.
                if (DateTime.TryParse(RepDate, out DateTime dateTime))
                {
                    textBox.Text = textBox.Text + " за " + DateFunctions.createNameMonth(dateTime.Month, 1) + " " + dateTime.Year.ToString() + " р.";
                }
            }
            if (exportToExcel)
            {
                textBox.Text = textBox.Text + "\r\nЗагальна сума за відомістю складає ";
                // In Excel mode, a script appends the text of the page0sumNach footer box plus "
                // грн.", or nothing when that text is empty. The box exists only when page0 has
                // listNach columns, which in Excel mode means listNach is non-empty.
                textBox.GenerateScript = textBox.Name + ".Text+=(String.IsNullOrEmpty(page0sumNach.Text))?\"\":page0sumNach.Text+\" грн.\";";
                textBox.CanGrow = textBox.CanShrink = true;
            }
            textBox.CanGrow = textBox.CanShrink = true;
        }

        /// <summary>
        /// One SNU code as read by createListSNU, held as strings. idSnu goes into the getsumsnu
        /// calls, codeSnu into column aliases, control and aggregate names and captions, and
        /// nameSnu into captions only.
        /// </summary>
        public class CodeSNU
        {
            public string nameSnu;
            public string codeSnu;
            public string idSnu;
        }

        /// <summary>
        /// The listNach and listUderj slices shown on one report page, as produced by
        /// createResultLists.
        /// </summary>
        public class ListsCodeSnu
        {
            public List<ReportFormP50.CodeSNU> listNach;
            public List<ReportFormP50.CodeSNU> listUderj;
        }
    }
}
