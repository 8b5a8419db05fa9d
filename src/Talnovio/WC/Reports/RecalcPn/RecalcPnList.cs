/*
 * Loads the data for a report listing employees found in the recalcpn table, ordered by department
 * code and tabnumber. initDataSet builds two Firebird SQL queries from the filter model and the
 * Year field. The main query joins recalcpn, sotrudnik and departmants into REPTABLE, and a
 * distinct employee-to-department query fills DEPARTMANTS; the two tables are then linked by the
 * NACH relation on ID_SOTRUDNIK. Filter keys come in flag/value pairs read through
 * FilterModel.getConstrainFromFilterModel. Each add...Constrain helper appends an " and (...)"
 * clause only when its flag contains YES and its value is usable, so every query must already hold
 * a WHERE before the helpers run.
 */
namespace Talnovio.WC.Reports.RecalcPn
{
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;
    using Talnovio.SimpleReport;
    using PerpetuumSoft.Reporting.Components;
    using FirebirdSql.Data.FirebirdClient;
    using PerpetuumSoft.Reporting.DOM;
    using System.Collections;

    /// <summary>
    /// Список работников сделанных в перечете ПН.
    /// </summary>
    public class RecalcPnList : DefaultSimpleReportForOneTable
    {

        /// <summary>
        /// Read only when the main query is built. If it parses as an integer, rows are limited to
        /// that rcpn.Y; otherwise no year limit applies. It must be set before initDataSet runs.
        /// </summary>
        public string Year;

        public RecalcPnList(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm) :
            base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        /// <summary>
        /// Does nothing when fdm is null. Otherwise both queries run on one connection, the results
        /// land in REPTABLE and DEPARTMANTS of this.DataSet, and the NACH relation ties each
        /// department row to its employees' report rows.
        /// </summary>
        protected override void initDataSet()
        {
            if (this.fdm != null)
            {
                StringBuilder sqlText = this.createSqlTextForMainTaibleInReport(this.fdm);
                ArrayList tr = new ArrayList();
                // Both adapters share this connection. It is opened inside the try so an open
                // failure reaches the catch, and it is disposed in finally on every path.
                FbConnection feConnection = this.managerConnection.getNewConnection(ref tr);
                FbDataAdapter fda = new FbDataAdapter(sqlText.ToString(), feConnection);
                StringBuilder sqlTextDepartmants = this.createSqlTextForGetDepartmantsList(this.fdm);
                FbDataAdapter fdaDepartmants = new FbDataAdapter(sqlTextDepartmants.ToString(), feConnection);
                try
                {

                    feConnection.Open();
                    fda.Fill(this.DataSet, "REPTABLE");
                    // DEPARTMANTS is filled after REPTABLE, and the relation is built only once
                    // both tables exist, since it looks up a column in each.
                    fdaDepartmants.Fill(this.DataSet, "DEPARTMANTS");
                    // The relation expects each ID_SOTRUDNIK to be unique in
                    // DEPARTMANTS, which the distinct department query gives as long as one
                    // employee maps to one department.
                    System.Data.DataRelation dr = new System.Data.DataRelation("NACH",
                                                               this.DataSet.Tables["DEPARTMANTS"].Columns["ID_SOTRUDNIK"],
                                                               this.DataSet.Tables["REPTABLE"].Columns["ID_SOTRUDNIK"], false);
                    // The name check lets initDataSet run again on the same DataSet, because
                    // adding a second relation named NACH would throw. The false argument above
                    // means no unique or foreign-key constraints are created for the relation.
                    if (!this.DataSet.Relations.Contains("NACH")) this.DataSet.Relations.Add(dr);

                }
                catch (System.Exception e)
                {
                    // The full exception text is shown to the user first. tst then throws a new
                    // exception, so the failure still leaves initDataSet after finally has
                    // disposed the connection.
                    MessageBox.Show(e.ToString(), "error в доступе к базе данных");
                    this.tst();
                }
                finally
                {
                    feConnection.Dispose();
                }
            }
        }

        private void tst()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Формирование текста sql запроса для получения списка подразделений.
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetDepartmantsList(FilterModel filterModel)
        {
            StringBuilder sql = new StringBuilder();
            // Lists each employee that has recalcpn rows together with all columns of that
            // employee's department; distinct removes the repeats produced when an employee has
            // several recalcpn rows.
            sql.Append(" select distinct sotr.id_sotrudnik, dep.* from recalcpn rcpn ");
            sql.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=rcpn.id_sotrudnik   ");
            sql.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants   ");
            // Drops rows with no department, and opens the WHERE that the appended " and (...)"
            // constraints need.
            sql.Append(" where dep.id_departmants is not null  ");
            // Only the department filters apply here, not the employee ones, so DEPARTMANTS can
            // hold employees whose rows were filtered out of REPTABLE.
            addAndDepartmantIdConstrain(ref filterModel, ref sql);
            addAndDepartmantCodeListConstrain(ref filterModel, ref sql);
            sql.Append(" order by dep.codedep");
            return sql;
        }

        /// <summary>
        /// Формирование текста sql запроса
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForMainTaibleInReport(FilterModel filterModel)
        {
            string ID_SOURCEFINANCE = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", this.fdm);
            StringBuilder sql = new StringBuilder();
            sql.Append("select distinct ");
            sql.Append("sotr.*, ");
            sql.Append("dep.*, ");
            sql.Append("rcpn.* ");
            sql.Append("from recalcpn rcpn left join sotrudnik sotr on sotr.id_sotrudnik=rcpn.id_sotrudnik ");
            sql.Append("left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            int year;
            // Either branch starts the WHERE. Year " 12 " parses, since surrounding spaces are
            // allowed, and gives " where rcpn.Y=12 ". A null, empty or "abc" value falls back to
            // keeping only rows joined to an employee. Because the value is parsed to int, only
            // digits and a sign reach the SQL.
            if (int.TryParse(this.Year, out year))
            {
                sql.Append(" where rcpn.Y=" + year + " ");
            }
            else
            {
                sql.Append(" where sotr.id_sotrudnik is not null ");
            }
            // Department filters are added before employee filters. Each one only appends an AND
            // clause, so the order changes the text but not which rows match.
            this.addConstrainToWhereExpression(ref filterModel, ref sql);
            // Sorts by department code, then by tabnumber within each department.
            sql.Append(" order by dep.codedep, sotr.tabnumber ");
            return sql;
        }

        /// <summary>
        /// Добавление ограничений для отчета.
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="sqlText"></param>
        private void addConstrainToWhereExpression(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // ограничения для подразделений.
            addAndDepartmantIdConstrain(ref filterModel, ref sqlText);
            addAndDepartmantCodeListConstrain(ref filterModel, ref sqlText);
            // ограничения для сотрудников
            addAndSotrudnikIdConstrain(ref filterModel, ref sqlText);
            addAndSotrudnikCodeListConstrain(ref filterModel, ref sqlText);
        }

        /// <summary>
        /// Добавление ограничения для данных о сотруднике.
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="sqlText"></param>
        private static void addAndSotrudnikIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // Both keys must be present and non-empty; if either is missing, the query is left
            // unchanged.
            string isOneSotr = FilterModel.getConstrainFromFilterModel("ISONESOTRUDNIK", filterModel);
            string idOneSotr = FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel);
            if (!string.IsNullOrEmpty(isOneSotr) && !string.IsNullOrEmpty(idOneSotr))
            {
                long idSotr;
                // The flag test is a case-sensitive substring match, so "YES" passes but "yes"
                // does not. An id that is not a whole number is skipped with no message, and the
                // parsed long is what gets written into the SQL.
                if (isOneSotr.Contains("YES") && long.TryParse(idOneSotr, out idSotr))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" sotr.ID_SOTRUDNIK = " + idSotr);
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Добавление ограничения для списка табельных номеров.
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="sqlText"></param>
        private static void addAndSotrudnikCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string isSotrudnikList = FilterModel.getConstrainFromFilterModel("ISSOTRUDNIKLIST", filterModel);
            string codeSotrudnikList = FilterModel.getConstrainFromFilterModel("TABNUMLIST", filterModel);
            if (!string.IsNullOrEmpty(isSotrudnikList) && !string.IsNullOrEmpty(codeSotrudnikList))
            {
                // Splits on commas with empty pieces dropped: "12, 15,,A7" gives "12", " 15" and
                // "A7", which become " and ( sotr.tabnumber in (12,15,'A7') )". A blank piece such
                // as " " survives the split and becomes ''.
                string[] codeSotrudnikListArray = codeSotrudnikList.Split(new string[] { ",", }, System.StringSplitOptions.RemoveEmptyEntries);
                // The length check keeps a value made only of commas from producing an empty IN
                // list.
                if (isSotrudnikList.Contains("YES") && codeSotrudnikListArray.Length > 0)
                {
                    sqlText.Append(" and (");
                    // Seeding with the first item lets the loop put a comma before each later
                    // item, so no trailing comma appears.
                    StringBuilder sb = new StringBuilder(toSqlListItem(codeSotrudnikListArray[0]));
                    for (int i = 1; i < codeSotrudnikListArray.Length; i++)
                    {
                        sb.Append(",");
                        sb.Append(toSqlListItem(codeSotrudnikListArray[i]));
                    }
                    sqlText.Append(" sotr.tabnumber in (" + sb.ToString() + ")");
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Добавление ограничения для списка кодов подразделений.
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="sqlText"></param>
        private static void addAndDepartmantCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // Works like the tabnumber list helper, but reads ISDEPARTMANTSLIST and CODEDEPLIST
            // and matches against dep.codedep.
            string isDepartmantsList = FilterModel.getConstrainFromFilterModel("ISDEPARTMANTSLIST", filterModel);
            string codeDepartmantsList = FilterModel.getConstrainFromFilterModel("CODEDEPLIST", filterModel);
            if (!string.IsNullOrEmpty(isDepartmantsList) && !string.IsNullOrEmpty(codeDepartmantsList))
            {
                string[] codeDepartmantsListArray = codeDepartmantsList.Split(new string[] { ",", }, System.StringSplitOptions.RemoveEmptyEntries);
                if (isDepartmantsList.Contains("YES") && codeDepartmantsListArray.Length > 0)
                {
                    sqlText.Append(" and (");
                    StringBuilder sb = new StringBuilder(toSqlListItem(codeDepartmantsListArray[0]));
                    for (int i = 1; i < codeDepartmantsListArray.Length; i++)
                    {
                        sb.Append(",");
                        sb.Append(toSqlListItem(codeDepartmantsListArray[i]));
                    }
                    sqlText.Append(" dep.codedep in (" + sb.ToString() + ")");
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Преобразование элемента списка в литерал sql.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static string toSqlListItem(string item)
        {
            // Each item becomes either a bare number or a quoted string literal, after its
            // surrounding spaces are trimmed.
            string value = item.Trim();
            long number;
            // Integers are parsed with the invariant culture and written back in canonical form,
            // so " 007" becomes 7 and "+5" becomes 5. Leading zeros are lost, and the column is
            // then compared with a number.
            if (long.TryParse(value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            // An item already wrapped in single quotes is unwrapped and its doubled quotes undone,
            // so it is not quoted twice: 'a''b' becomes a'b. The length test keeps a lone quote
            // from counting as a wrapped pair.
            if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
            {
                value = value.Substring(1, value.Length - 2).Replace("''", "'");
            }
            // Every quote is doubled before wrapping, so a'b comes out as 'a''b'. An empty item
            // gives ''.
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Добавление ограничения для данных о подразделении.
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="sqlText"></param>
        private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // Adds " and ( dep.id_departmants = N )" under the same rules as the employee id
            // filter: both keys non-empty, the flag containing YES, and the id parsing as a long.
            string isOneDepartment = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string idOneDepartment = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            if (!string.IsNullOrEmpty(isOneDepartment) && !string.IsNullOrEmpty(idOneDepartment))
            {
                long idDepartment;
                if (isOneDepartment.Contains("YES") && long.TryParse(idOneDepartment, out idDepartment))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" dep.id_departmants = " + idDepartment);
                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Получение выбранного подразделения.
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private static string getDepartmantIdConstrain(ref FilterModel filterModel)
        {
            // Reads the same two keys as addAndDepartmantIdConstrain, but returns the id text as
            // stored, without parsing it.
            string isOneDepartment = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string idOneDepartment = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            if (!string.IsNullOrEmpty(isOneDepartment) && !string.IsNullOrEmpty(idOneDepartment))
            {
                if (isOneDepartment.Contains("YES"))
                {
                    return idOneDepartment;
                }
            }
            // Returns an empty string when either key is empty or the flag lacks YES.
            return string.Empty;

        }
    }
}
