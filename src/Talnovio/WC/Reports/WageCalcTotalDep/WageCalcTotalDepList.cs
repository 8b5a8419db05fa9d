/*
 * Builds and runs the queries behind a payroll report that totals the journal by department. Both
 * main queries share one FROM and WHERE, built from the form's constraints, so SNUDEP only holds
 * departments that also appear in DEPARTMANTS. Every filter clause that adds a placeholder has a
 * matching value added in addQueryParameters, which looks for each placeholder in the command
 * text. initDataSet fills DEPARTMANTS, SNUDEP and PROPS over one connection, links the first two,
 * then builds DATEINFO and adds its single row, in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using PerpetuumSoft.Reporting.Components;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Reports.WageCalcTotalDep
{
    /// <summary>
    /// Totals of the payroll journal by department: DEPARTMANTS lists the departments found in the
    /// journal with their employee count, SNUDEP holds the sum of every accrual and deduction code
    /// in each department. The journal is journalcalczp for the current run, or getjournalnak for
    /// the month of CALCDATE when ISPREDPERIODCALC is YES.
    /// </summary>
    public class WageCalcTotalDepList : DefaultSimpleReportForOneTable
    {
        public WageCalcTotalDepList(ManagerConnectionSystem manConnection, FilterModel fdm, string repName,
            ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        /// <summary>
        /// Runs only after the form has bound its controls (ISCREATEOPERATION is then NO); the
        /// constructor call, made with ISCREATEOPERATION YES, loads nothing.
        /// </summary>
        protected override void initDataSet()
        {
            // With no filter model, or with ISCREATEOPERATION missing or empty, the DataSet is
            // left untouched. Any value containing YES also skips loading, because the test is a
            // substring match.
            if (fdm != null)
            {
                string isCreateAction = FilterModel.getConstrainFromFilterModel("ISCREATEOPERATION", fdm);
                if (!string.IsNullOrEmpty(isCreateAction) && !isCreateAction.Contains("YES"))
                {
                    ArrayList messages = new ArrayList();
                    // One connection serves all three fills, and the finally block always closes
                    // it, whether the fills succeed or fail.
                    FbConnection connect = managerConnection.getNewConnection(ref messages);

                    // Each adapter gets its own command, so the same parameters are added twice:
                    // once for each copy of the shared WHERE clause.
                    FbDataAdapter adapterDeps = new FbDataAdapter(createSqlTextForDepartmants(fdm).ToString(), connect);
                    addQueryParameters(adapterDeps.SelectCommand, fdm);
                    FbDataAdapter adapterSnu = new FbDataAdapter(createSqlTextForSnuDep(fdm).ToString(), connect);
                    addQueryParameters(adapterSnu.SelectCommand, fdm);
                    try
                    {
                        // Opening the connection before the fills keeps it open across all of
                        // them. If a later fill throws, the tables filled before it stay in the
                        // DataSet.
                        connect.Open();
                        adapterDeps.Fill(DataSet, "DEPARTMANTS");
                        adapterSnu.Fill(DataSet, "SNUDEP");

                        // The relation passes false for createConstraints, so no foreign key is
                        // enforced. Departments whose id is null, from employees with no matching
                        // department row, can still appear in both tables.
                        DataRelation relation = new DataRelation("DEPSNU",
                            DataSet.Tables["DEPARTMANTS"].Columns["ID_DEPARTMANTS"],
                            DataSet.Tables["SNUDEP"].Columns["ID_DEPARTMANTS"], false);
                        // Adding a relation whose name is already in the collection would throw,
                        // so a repeated load on the same DataSet keeps the existing DEPSNU
                        // relation.
                        if (!DataSet.Relations.Contains("DEPSNU"))
                            DataSet.Relations.Add(relation);

                        FbDataAdapter propsAdapter = new FbDataAdapter("select * from PROPS", connect);
                        propsAdapter.Fill(DataSet, "PROPS");

                        // DATEINFO has to be created first, because addDateInformation writes into
                        // it.
                        createStructureTableForHeaderInfo(DataSet);
                        addDateInformation(DataSet, fdm);
                    }
                    catch (Exception ex)
                    {
                        // Errors are only shown to the user and are not rethrown, so the report
                        // can still open with partly filled tables.
                        MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
                    }
                    finally
                    {
                        connect.Close();
                    }
                }
            }
        }

        /// <summary>
        /// One row per department. count(distinct) counts an employee once, however many journal
        /// lines they have there.
        /// </summary>
        private StringBuilder createSqlTextForDepartmants(FilterModel filterModel)
        {
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select dep.id_departmants, dep.codedep, dep.namedep, count(distinct j.id_sotrudnik) as COUNTSOTR from ");
            appendFromAndWhere(filterModel, sqlText);
            sqlText.Append(" group by dep.id_departmants, dep.codedep, dep.namedep ");
            sqlText.Append(" order by dep.codedep ");
            return sqlText;
        }

        /// <summary>
        /// One row per department and code. The ordering by department id and then code lists the
        /// child rows of each DEPSNU parent together, with codes in ascending order.
        /// </summary>
        private StringBuilder createSqlTextForSnuDep(FilterModel filterModel)
        {
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select dep.id_departmants, j.codesnu, sn.namesnu, sum(j.s) as VALUESNU, ");
            sqlText.Append(" sum(j.workdays) as SNUWORKDAYS, count(distinct j.id_sotrudnik) as COUNTSOTRINSNU from ");
            appendFromAndWhere(filterModel, sqlText);
            sqlText.Append(" group by dep.id_departmants, j.codesnu, sn.namesnu ");
            sqlText.Append(" order by dep.id_departmants, j.codesnu ");
            return sqlText;
        }

        /// <summary>
        /// Journal source, joins and every constraint the form sends. Codes above 2000 are
        /// accruals, the others deductions; rows without a code (id_snu -1) are left out.
        /// </summary>
        private static void appendFromAndWhere(FilterModel filterModel, StringBuilder sqlText)
        {
            // The journal is always aliased j, which every later clause depends on.
            appendMainTableName(filterModel, sqlText, "j");
            // The joins are left joins, so journal rows whose employee, department, code or source
            // has no match are kept. Their joined columns are null.
            sqlText.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=s.id_departmants ");
            sqlText.Append(" left join snu sn on sn.id_snu=j.id_snu ");
            sqlText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=j.id_sours ");
            sqlText.Append(" where j.id_snu<>-1 ");
            // Each add step appends its own leading " and ", so the clauses can be reordered.
            // Every one of them narrows the base condition on id_snu.
            addAndDepartmantIdConstrain(filterModel, sqlText);
            addAndDepartmantCodeListConstrain(filterModel, sqlText);
            addAndSourceFinanceConstrain(filterModel, sqlText);
            addAndPenTaxConstrain(filterModel, sqlText);
            // The same helper also supplies the @typeEsvId value, so the clause and its parameter
            // appear together or not at all.
            if (!string.IsNullOrEmpty(getTypeEsvConstrain(filterModel)))
            {
                sqlText.Append(" and s.id_typeesv=@typeEsvId ");
            }
            addOnlyNotPaydConstrain(filterModel, sqlText);
        }

        private static void appendMainTableName(FilterModel filterModel, StringBuilder sqlText, string mainTableSecondName)
        {
            string isPredPeriod = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            if (!string.IsNullOrEmpty(isPredPeriod) && isPredPeriod.Contains("YES"))
            {
                sqlText.Append("getjournalnak(@calcDate) " + mainTableSecondName + " ");
            }
            else
            {
                sqlText.Append("journalcalczp " + mainTableSecondName + " ");
            }
        }

        private static void addQueryParameters(FbCommand command, FilterModel filterModel)
        {
            // Each parameter is added only when its name occurs in the SQL. Filters that appended
            // nothing add no values. Examples are the "-1" pension-tax branch and a constraint
            // switched off.
            if (command.CommandText.Contains("@calcDate"))
            {
                // getjournalnak takes the first day of the month of CALCDATE.
                DateTime calcDate;
                // If CALCDATE does not parse, TryParse leaves calcDate at DateTime.MinValue, so
                // the procedure receives the first day of year 1.
                DateTime.TryParse(FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel), out calcDate);
                command.Parameters.AddWithValue("@calcDate", new DateTime(calcDate.Year, calcDate.Month, 1));
            }
            if (command.CommandText.Contains("@typeEsvId"))
                command.Parameters.AddWithValue("@typeEsvId", getTypeEsvConstrain(filterModel));
            if (command.CommandText.Contains("@depId"))
                command.Parameters.AddWithValue("@depId", FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel));
            if (command.CommandText.Contains("@sourceId"))
                command.Parameters.AddWithValue("@sourceId", FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel));
            if (command.CommandText.Contains("@pentaxId"))
                command.Parameters.AddWithValue("@pentaxId", FilterModel.getConstrainFromFilterModel("ID_PENTAX", filterModel));
            // The code lists are rebuilt here with the same helpers that wrote the IN clauses, so
            // values and placeholders match one to one.
            addListParameters(command, "@depCode", getDepartmantCodeList(filterModel));
            addListParameters(command, "@sourceCode", getSourceFinanceCodeList(filterModel));
        }

        private static void addListParameters(FbCommand command, string prefix, List<string> values)
        {
            for (int i = 0; i < values.Count; i++)
            {
                // The name must be followed by a space or a comma. Otherwise a name such as
                // @depCode1 would also match inside @depCode10. joinParameterNames always writes a
                // trailing space after each name.
                if (command.CommandText.Contains(prefix + i.ToString() + " ") || command.CommandText.Contains(prefix + i.ToString() + ","))
                    command.Parameters.AddWithValue(prefix + i.ToString(), values[i]);
            }
        }

        private static void addAndDepartmantIdConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            string isAllDep = FilterModel.getConstrainFromFilterModel("ISALLSOTRALLDEPCALC", filterModel);
            string isOneDep = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string idDep = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            // ISALLSOTRALLDEPCALC YES overrides the single-department choice. The filter needs
            // ISONEDEPARTMANT YES and a non-empty ID_DEPARTMANTS.
            if ((string.IsNullOrEmpty(isAllDep) || !isAllDep.Contains("YES"))
                && !string.IsNullOrEmpty(isOneDep) && isOneDep.Contains("YES") && !string.IsNullOrEmpty(idDep))
            {
                sqlText.Append(" and dep.id_departmants=@depId ");
            }
        }

        private static void addAndDepartmantCodeListConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            List<string> codes = getDepartmantCodeList(filterModel);
            if (codes.Count > 0)
            {
                // This applies on top of the single-department clause, so both can narrow the
                // result together.
                sqlText.Append(" and dep.codedep in (" + joinParameterNames("@depCode", codes.Count) + ") ");
            }
        }

        /// <summary>
        /// One source picked (ISONESFIN YES) or a list of source codes in ID_SOURCEFINANCELIST;
        /// "EMPTY" or an empty list means every source.
        /// </summary>
        private static void addAndSourceFinanceConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            string isOneSFin = FilterModel.getConstrainFromFilterModel("ISONESFIN", filterModel);
            string idSFin = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel);
            // The single source and the code list are independent, and when both are set both
            // clauses are applied.
            if (!string.IsNullOrEmpty(isOneSFin) && isOneSFin.Contains("YES") && !string.IsNullOrEmpty(idSFin))
            {
                sqlText.Append(" and j.id_sours=@sourceId ");
            }
            List<string> codes = getSourceFinanceCodeList(filterModel);
            if (codes.Count > 0)
            {
                sqlText.Append(" and sfin.codesource in (" + joinParameterNames("@sourceCode", codes.Count) + ") ");
            }
        }

        /// <summary>
        /// ID_PENTAX "2" keeps the employees with pension-tax type 2, "-1" keeps all the others.
        /// </summary>
        private static void addAndPenTaxConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            string isUsePenTax = FilterModel.getConstrainFromFilterModel("ISUSEPENTAX", filterModel);
            string idPenTax = FilterModel.getConstrainFromFilterModel("ID_PENTAX", filterModel);
            if (!string.IsNullOrEmpty(isUsePenTax) && isUsePenTax.Contains("YES") && !string.IsNullOrEmpty(idPenTax))
            {
                // For "-1" nothing is bound, because the clause has no placeholder. Employees with
                // a null id_pentax are kept here.
                if (idPenTax == "-1")
                {
                    sqlText.Append(" and (s.id_pentax is null or s.id_pentax<>2) ");
                }
                else
                {
                    sqlText.Append(" and s.id_pentax=@pentaxId ");
                }
            }
        }

        /// <summary>
        /// Leaves out the payment codes (type groups 111 and 112) when only unpaid sums are asked.
        /// </summary>
        private static void addOnlyNotPaydConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            string isOnlyNotPayd = FilterModel.getConstrainFromFilterModel("ISONLYNOTPAYD", filterModel);
            if (!string.IsNullOrEmpty(isOnlyNotPayd) && isOnlyNotPayd.Contains("YES"))
            {
                // The subquery goes from type group numbers to group ids and then to codes, so any
                // code in a group numbered 111 or 112 is excluded.
                sqlText.Append(" and j.codesnu not in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) ");
            }
        }

        private static string getTypeEsvConstrain(FilterModel filterModel)
        {
            // ID_TYPEESV counts only when ISUSETYPEESV contains YES. Otherwise the empty result
            // switches the clause off.
            string typeEsvId = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            string typeUseEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            if (string.IsNullOrEmpty(typeUseEsv) || !typeUseEsv.Contains("YES"))
            {
                typeEsvId = string.Empty;
            }
            return typeEsvId;
        }

        private static List<string> getDepartmantCodeList(FilterModel filterModel)
        {
            string isDepList = FilterModel.getConstrainFromFilterModel("ISDEPARTMANTSLIST", filterModel);
            // The code list is ignored unless ISDEPARTMANTSLIST contains YES, even when
            // CODEDEPLIST has values.
            if (string.IsNullOrEmpty(isDepList) || !isDepList.Contains("YES"))
                return new List<string>();
            return splitCodeList(FilterModel.getConstrainFromFilterModel("CODEDEPLIST", filterModel));
        }

        private static List<string> getSourceFinanceCodeList(FilterModel filterModel)
        {
            string codeList = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCELIST", filterModel);
            if (string.IsNullOrEmpty(codeList) || codeList == "EMPTY")
                return new List<string>();
            return splitCodeList(codeList);
        }

        /// <summary>
        /// "1, 2,,3" gives "1", "2", "3".
        /// </summary>
        private static List<string> splitCodeList(string codeList)
        {
            List<string> result = new List<string>();
            if (string.IsNullOrEmpty(codeList))
                return result;
            foreach (string code in codeList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // RemoveEmptyEntries keeps entries made only of spaces, such as the " " in "1,
                // ,2". The trim test drops them.
                if (code.Trim().Length > 0)
                    result.Add(code.Trim());
            }
            return result;
        }

        private static string joinParameterNames(string prefix, int count)
        {
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                if (i > 0) names.Append(", ");
                names.Append(prefix + i.ToString() + " ");
            }
            return names.ToString();
        }

        private static void addDateInformation(DataSet ds, FilterModel filterModel)
        {
            string calcDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            // DATEINFO gets exactly one row, with both bounds set to the CALCDATE text as
            // received.
            DataRow dr = ds.Tables["DATEINFO"].NewRow();
            dr["BEGDATE"] = calcDate;
            dr["ENDDATE"] = calcDate;
            ds.Tables["DATEINFO"].Rows.Add(dr);
            // AcceptChanges leaves the new row in the Unchanged state.
            ds.Tables["DATEINFO"].AcceptChanges();
        }

        /// <summary>
        /// The last argument, true, is passed on to DataSetStructManager unchanged. Column names
        /// here must match those used by addDateInformation.
        /// </summary>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            List<ColumnBaseInfo> listColumnsInfo = new List<ColumnBaseInfo>();
            listColumnsInfo.Add(new ColumnBaseInfo("BEGDATE", "DATE", 0, false));
            listColumnsInfo.Add(new ColumnBaseInfo("ENDDATE", "DATE", 0, false));
            DataSetStructManager.createStructureForTableInDataSet(ref ds, "DATEINFO", listColumnsInfo, true);
        }
    }
}
