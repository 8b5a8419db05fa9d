/*
 * Builds the data set behind a wage-totals report. It has three tables: departments, one row per
 * employee with a percent or sum value from constantch for the selected id_snu and period, and a
 * one-row table holding the report's date range. getFilledDataSet runs initDataSet, which first
 * clears rows left from an earlier run. It then fills DEPARTMANTS, fills REPTABLE1 from SQL that
 * createSqlText assembles from the filter values and typeSotr, and links the two tables through
 * the relation DEP. Last, it creates DATEINFO and adds the dates. DEPARTMANTS must be filled
 * before REPTABLE1, because the relation is built from columns of both tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Talnovio.SimpleReport;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using System.Data;
using PerpetuumSoft.Reporting.Components;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Common;
using System.Windows.Forms;


namespace Talnovio.WC.Reports.GetInfoForNuFromConstantch
{
    public class WageTotalReport : DefaultSimpleReportForOneTable
    {
        /// <summary>
        /// Employee selection passed to createSqlText: 1 takes all employees, 2 only id_pentax=2, 3
        /// only id_pentax below 2.
        /// </summary>
        private int typeSotr;

        public WageTotalReport(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager,
            string nameDataSource, Object dataSource, Form ownerForm, int TypeSotr)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
            typeSotr = TypeSotr;
        }

        /// <summary>
        /// Rebuilds all three tables through initDataSet and returns the same DataSet instance the
        /// base class holds.
        /// </summary>
        public DataSet getFilledDataSet()
        {
            initDataSet();
            return this.DataSet;
        }

        private StringBuilder createSqlText(FilterModel filterModel, int typeSort)
        {
            // Single quotes inside the filter value are doubled so that the value stays inside the
            // SQL string literal it is wrapped in.
            string BEGDATE = "'" + FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString().Replace("'", "''") + "'";
            string ENDDATE = "'" + FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString().Replace("'", "''") + "'";
            string ID_SNU = FilterModel.getConstrainFromFilterModel("ID_SNU", filterModel).ToString();
            long idSnu;
            // A value that does not parse as a long becomes the SQL keyword NULL. In SQL,
            // c.id_snu=NULL is never true, so no constantch row matches.
            if (!long.TryParse(ID_SNU, out idSnu))
            {
                ID_SNU = "NULL";
            }
            string IS_PROCENT_OR_SUMA = FilterModel.getConstrainFromFilterModel("IS_PROCENT_OR_SUMA", filterModel).ToString();
            int iisProcent=0;
            // TryParse leaves 0 on failure, so a missing or non-numeric flag means "show
            // procentvalue". Any nonzero number selects SUMAVALUE.
            int.TryParse(IS_PROCENT_OR_SUMA,out iisProcent);

            string IS_NOT_NULL_SUMA = FilterModel.getConstrainFromFilterModel("IS_NOT_NULL_SUMA", filterModel).ToString();
            int iisNotZeroSuma = 0;
            int.TryParse(IS_NOT_NULL_SUMA,out iisNotZeroSuma);

            StringBuilder sqlText = new StringBuilder();
            // The three typeSort branches build the same query and differ only in the id_pentax
            // condition. Any other value returns an empty builder.
            if (typeSort == 1)
            {
                // With the flag at 0, employees with no matching constantch record are also
                // listed, each with value 0. A flag of 2 or more both skips this part and skips
                // the nonzero filter further down.
                if (iisNotZeroSuma==0)
                {
                    // The zero is cast to DOUBLE PRECISION so this column's type agrees with
                    // procentvalue or SUMAVALUE in the second half of the UNION ALL.
                    sqlText.Append("  select dd.id_departmants, dd.namedep, pp.namepositions, ss.tabnumber, ss.REPFIO as FIO,cast(0 as DOUBLE PRECISION) as procentvalue  from sotrudnik ss ");
                    sqlText.Append(" left join departmants dd on dd.id_departmants=ss.id_departmants ");
                    sqlText.Append(" left join positions pp on pp.id_positions=ss.id_positions ");
                    sqlText.Append(" where ss.id_sotrudnik not in ");
                    sqlText.Append("   ( select s.id_sotrudnik ");
                    sqlText.Append(" from sotrudnik s ");
                    sqlText.Append(" left join constantch c  on s.id_sotrudnik=c.id_sotrudnik ");
                    sqlText.Append(" left join departmants d on s.id_departmants=d.id_departmants ");
                    // This keeps records whose period overlaps the range. Take a range from BEG to
                    // END: a record starting before END and ending after BEG qualifies, but one
                    // that ended before BEG does not.
                    sqlText.Append(" where ((c.id_snu=" + ID_SNU + ") and ( ( (c.begindate<=" + BEGDATE + ") or (c.begindate<=" + ENDDATE + ")) and (c.enddate>=" + BEGDATE + "))) ) ");
                    // This condition is outside the subquery and applies to the outer employee ss.
                    // Only records with recindication null or '0' are listed.
                    sqlText.Append(" and (ss.recindication is null or ss.recindication='0')        ");


                    // The unmatched employees come first, and the following select adds the
                    // employees that do have a matching record.
                    sqlText.Append("  union all ");
                }
                sqlText.Append(" select d.id_departmants, d.namedep, pp.namepositions, s.tabnumber, s.REPFIO as FIO, ");
                // Whichever column is chosen, it is exposed under the name procentvalue, so the
                // report layout reads one column name.
                if (iisProcent==0)
                {
                    sqlText.Append(" c.procentvalue ");
                }
                else
                {
                    sqlText.Append(" c.SUMAVALUE as  procentvalue ");
                }
                sqlText.Append(" from constantch c ");
                sqlText.Append(" left join sotrudnik s  on s.id_sotrudnik=c.id_sotrudnik ");
                sqlText.Append(" left join departmants d on s.id_departmants=d.id_departmants ");
                sqlText.Append(" left join positions pp on pp.id_positions=s.id_positions ");
                sqlText.Append(" where ((c.id_snu=" + ID_SNU + ") and ( ( (c.begindate<=" + BEGDATE + ") or (c.begindate<=" + ENDDATE + ")) and (c.enddate>=" + BEGDATE + "))) ");
                // The left join from constantch can leave employee columns null when the record
                // has no employee, so such rows are excluded.
                sqlText.Append("and (s.recindication is null or s.recindication='0')  and s.id_sotrudnik is not null ");
                // When the nonzero flag is 1, zero values are dropped in whichever column is being
                // shown.
                if (iisNotZeroSuma==1 && iisProcent==1)
                {
                   sqlText.Append(" and c.SUMAVALUE<>0 ");  
                }
                else if (iisNotZeroSuma==1 && iisProcent==0)
                {
                    sqlText.Append(" and c.procentvalue<>0 ");
                }
                // Sorts by column position: the department name, then FIO.
                sqlText.Append(" order by 2, 5 ");
            }

            if (typeSort == 2)
            {
                if (iisNotZeroSuma==0)
                {
                    sqlText.Append("  select dd.id_departmants, dd.namedep, pp.namepositions, ss.tabnumber, ss.REPFIO as FIO,cast(0 as DOUBLE PRECISION) as procentvalue  from sotrudnik ss ");
                    sqlText.Append(" left join departmants dd on dd.id_departmants=ss.id_departmants ");
                    sqlText.Append(" left join positions pp on pp.id_positions=ss.id_positions ");
                    sqlText.Append(" where ss.id_sotrudnik not in ");
                    sqlText.Append("   ( select s.id_sotrudnik ");
                    sqlText.Append(" from sotrudnik s ");
                    sqlText.Append(" left join constantch c  on s.id_sotrudnik=c.id_sotrudnik ");
                    sqlText.Append(" left join departmants d on s.id_departmants=d.id_departmants ");
                    sqlText.Append(" where ((c.id_snu=" + ID_SNU + ") and ( ( (c.begindate<=" + BEGDATE + ") or (c.begindate<=" + ENDDATE + ")) and (c.enddate>=" + BEGDATE + "))) ) ");
                    // The unmatched half is restricted to id_pentax=2 as well, so both halves of
                    // the union cover the same group of employees.
                    sqlText.Append(" and ss.id_pentax=2 and (ss.recindication is null or ss.recindication='0') ");


                    sqlText.Append("  union all ");
                }
                sqlText.Append(" select d.id_departmants, d.namedep, pp.namepositions, s.tabnumber, s.REPFIO as FIO, ");
                if (iisProcent == 0)
                {
                    sqlText.Append(" c.procentvalue ");
                }
                else
                {
                    sqlText.Append(" c.SUMAVALUE as  procentvalue ");
                }
                sqlText.Append(" from constantch c ");
                sqlText.Append(" left join sotrudnik s  on s.id_sotrudnik=c.id_sotrudnik ");
                sqlText.Append(" left join departmants d on s.id_departmants=d.id_departmants ");
                sqlText.Append(" left join positions pp on pp.id_positions=s.id_positions ");
                sqlText.Append(" where ((c.id_snu=" + ID_SNU + ") and ( ( (c.begindate<=" + BEGDATE + ") or (c.begindate<=" + ENDDATE + ")) and (c.enddate>=" + BEGDATE + "))) ");
                // The same id_pentax=2 restriction applies to employees who have a matching
                // record.
                sqlText.Append(" and s.id_pentax=2 ");
                sqlText.Append("and (s.recindication is null or s.recindication='0')  and s.id_sotrudnik is not null ");
                if (iisNotZeroSuma == 1 && iisProcent == 1)
                {
                    sqlText.Append(" and c.SUMAVALUE<>0 ");
                }
                else if (iisNotZeroSuma == 1 && iisProcent == 0)
                {
                    sqlText.Append(" and c.procentvalue<>0 ");
                }
                sqlText.Append(" order by 2, 5 ");
            }

            if (typeSort == 3)
            {
                if (iisNotZeroSuma == 0)
                {
                    sqlText.Append("  select dd.id_departmants, dd.namedep, pp.namepositions, ss.tabnumber, ss.REPFIO as FIO,cast(0 as DOUBLE PRECISION) as procentvalue  from sotrudnik ss ");
                    sqlText.Append(" left join departmants dd on dd.id_departmants=ss.id_departmants ");
                    sqlText.Append(" left join positions pp on pp.id_positions=ss.id_positions ");
                    sqlText.Append(" where ss.id_sotrudnik not in ");
                    sqlText.Append("   ( select s.id_sotrudnik ");
                    sqlText.Append(" from sotrudnik s ");
                    sqlText.Append(" left join constantch c  on s.id_sotrudnik=c.id_sotrudnik ");
                    sqlText.Append(" left join departmants d on s.id_departmants=d.id_departmants ");
                    sqlText.Append(" where ((c.id_snu=" + ID_SNU + ") and ( ( (c.begindate<=" + BEGDATE + ") or (c.begindate<=" + ENDDATE + ")) and (c.enddate>=" + BEGDATE + "))) ) ");
                    // Branch 3 is the complement group of branch 2, covering id_pentax values
                    // below 2.
                    sqlText.Append(" and ss.id_pentax<2  and (ss.recindication is null or ss.recindication='0') ");


                    sqlText.Append("  union all ");
                }
                sqlText.Append(" select d.id_departmants, d.namedep, pp.namepositions, s.tabnumber, s.REPFIO as FIO, ");
                if (iisProcent == 0)
                {
                    sqlText.Append(" c.procentvalue ");
                }
                else
                {
                    sqlText.Append(" c.SUMAVALUE as  procentvalue ");
                }
                sqlText.Append(" from constantch c ");
                sqlText.Append(" left join sotrudnik s  on s.id_sotrudnik=c.id_sotrudnik ");
                sqlText.Append(" left join departmants d on s.id_departmants=d.id_departmants ");
                sqlText.Append(" left join positions pp on pp.id_positions=s.id_positions ");
                sqlText.Append(" where ((c.id_snu=" + ID_SNU + ") and ( ( (c.begindate<=" + BEGDATE + ") or (c.begindate<=" + ENDDATE + ")) and (c.enddate>=" + BEGDATE + "))) ");
                // The parentheses do not change the meaning here; only employees with id_pentax
                // below 2 are kept.
                sqlText.Append(" and (s.id_pentax<2) ");
                sqlText.Append("and (s.recindication is null or s.recindication='0')  and s.id_sotrudnik is not null ");
                if (iisNotZeroSuma == 1 && iisProcent == 1)
                {
                    sqlText.Append(" and c.SUMAVALUE<>0 ");
                }
                else if (iisNotZeroSuma == 1 && iisProcent == 0)
                {
                    sqlText.Append(" and c.procentvalue<>0 ");
                }
                sqlText.Append(" order by 2, 5 ");
            }
            // The builder is returned unconverted, and initDataSet calls ToString on it when
            // creating the adapter.
            return sqlText;
        }

        /// <summary>
        /// With no filter model this returns without touching the tables. Each query opens its own
        /// connection, which is disposed in finally. Errors are shown in a message box and not
        /// rethrown, so a failed step can leave the data set partly filled.
        /// </summary>
        protected override void initDataSet()
        {
            if (fdm == null) return;

            // Rows from an earlier run are removed so that Fill does not append to them.
            foreach (string tableName in new string[] { "DEPARTMANTS", "REPTABLE1", "DATEINFO" })
            {
                if (this.DataSet.Tables.Contains(tableName))
                {
                    this.DataSet.Tables[tableName].Clear();
                }
            }

            // Departments are loaded first because the DEP relation below needs
            // DEPARTMANTS.ID_DEPARTMANTS to exist.
            StringBuilder createSqlMSSForDep = createSqlTextForDep();
            
            ArrayList countDB3 = new ArrayList();
            FbConnection connectFbDep = managerConnection.getNewConnection(ref countDB3);
            FbDataAdapter fbDepDataAdapterForDep = new FbDataAdapter(createSqlMSSForDep.ToString(), connectFbDep);
            try
            {
                connectFbDep.Open();
                fbDepDataAdapterForDep.Fill(this.DataSet, "DEPARTMANTS");
            }
            catch (Exception mes)
            {
                // After this failure the second query still runs, and building the relation then
                // fails if DEPARTMANTS was never created.
                MessageBox.Show(mes.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                connectFbDep.Dispose();
            }

            // The SQL is built from the current filter model each time, so a changed filter takes
            // effect on the next run.
            StringBuilder createSqlMSSB = createSqlText(fdm,typeSotr);
            
            ArrayList countDB = new ArrayList();
            FbConnection connectFb = managerConnection.getNewConnection(ref countDB);
            FbDataAdapter fbDepDataAdapter = new FbDataAdapter(createSqlMSSB.ToString(), connectFb);
            try
            {
                connectFb.Open();
                fbDepDataAdapter.Fill(this.DataSet, "REPTABLE1");
                DataRelation dr;
                // The final false creates no foreign-key constraint, so report rows whose
                // department is missing from DEPARTMANTS are still accepted.
                dr = new DataRelation("DEP", DataSet.Tables["DEPARTMANTS"].Columns["ID_DEPARTMANTS"],
                                      DataSet.Tables["REPTABLE1"].Columns["ID_DEPARTMANTS"], false);
                // The relation persists in the DataSet across runs, so it is added only the first
                // time.
                if (!DataSet.Relations.Contains("DEP"))
                {
                    DataSet.Relations.Add(dr);
                }
                // The DATEINFO columns are defined before addDateInformation writes into them.
                // This runs only if the report query and the relation succeeded.
                createStructureTableForHeaderInfo(this.DataSet);
                addDateInformation(this.DataSet, fdm);
            }
            catch (Exception mes)
            {
                MessageBox.Show(mes.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                connectFb.Dispose();
            }
        }

        /// <summary>
        /// Lists the distinct departments that have at least one employee. Because of the left
        /// join, an employee with no matching department contributes a row of nulls. There is no
        /// recindication or id_pentax filter here, unlike the report query.
        /// </summary>
        private StringBuilder createSqlTextForDep()
        {
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append(" select distinct d.* ");
            sqlText.Append(" from sotrudnik sotr left join DEPARTMANTS d on d.id_departmants=sotr.id_departmants");
            return sqlText;
        }

        /// <summary>
        /// Adds the single row of DATEINFO from the raw filter strings. The earlier Clear keeps it
        /// to one row per run.
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            string BEGINDATE = FilterModel.getConstrainFromFilterModel("BEGDATE",filterModel);
            string ENDDATE = FilterModel.getConstrainFromFilterModel("ENDDATE",filterModel);
            DataRow rowHeader = DataSet.Tables["DATEINFO"].NewRow();
            rowHeader["BEGDATE"] = BEGINDATE;
            rowHeader["ENDDATE"] = ENDDATE;
            DataSet.Tables["DATEINFO"].Rows.Add(rowHeader);
            // AcceptChanges marks the new row as Unchanged rather than Added.
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        /// <summary>
        /// Describes DATEINFO as two DATE columns, BEGDATE and ENDDATE. DataSetStructManager then
        /// creates that structure in the data set passed by ref.
        /// </summary>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            string tblName = "DATEINFO";
            List<ColumnBaseInfo> listColInfo = new List<ColumnBaseInfo>();
            string colName = "BEGDATE";
            string typeCol = "DATE";
            string currentSizeCol = 0.ToString();
            // The size is given as text and parsed back, so "0" yields the integer 0.
            ColumnBaseInfo colInfo = new ColumnBaseInfo(colName, typeCol, int.Parse(currentSizeCol), false);
            listColInfo.Add(colInfo);
            colName = "ENDDATE";
            typeCol = "DATE";
            currentSizeCol = 0.ToString();
            colInfo = new ColumnBaseInfo(colName, typeCol, int.Parse(currentSizeCol), false);
            listColInfo.Add(colInfo);
            DataSetStructManager.createStructureForTableInDataSet(ref ds, tblName, listColInfo);
        }
    }
}
