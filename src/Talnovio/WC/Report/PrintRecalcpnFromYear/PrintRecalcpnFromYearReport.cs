/*
 * Builds the data for the report: a DEPARTMANTS table, a REPTABLE1 table of constantch values per
 * sotrudnik row, and a one-row DATEINFO table with the period. initDataSet runs two Firebird
 * queries on separate new connections, links the two tables by ID_DEPARTMANTS and adds the date
 * row. createSqlText assembles the main query from the filter flags and the typeSotr given to the
 * constructor, while addSqlParameters binds the date, ID_SNU and department values that the query
 * text refers to by name. Errors in either query are shown in a message box instead of being
 * thrown.
 */
using Talnovio.SimpleReport;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using PerpetuumSoft.Reporting.Components;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Text;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Report.PrintRecalcpnFromYear
{
	public class PrintRecalcpnFromYearReport : DefaultSimpleReportForOneTable
	{
		
		
		/// <summary>
		/// Chooses the branch in createSqlText: 1 adds no id_pentax condition, 2 keeps id_pentax=2,
		/// 3 keeps id_pentax&lt;2; any other value leaves the query text empty.
		/// </summary>
		private int typeSotr;
		
		
		public PrintRecalcpnFromYearReport(ManagerConnectionSystem manConnection,
		                                   FilterModel fdm,
		                                   string repName,
		                                   ReportManager reportManager,
		                                   string nameDataSource,
		                                   object dataSource,
		                                   Form ownerForm,
		                                   int TypeSotr)
		                                    : base (manConnection,
		                                            fdm,
		                                            repName,
		                                            reportManager,
		                                            nameDataSource,
		                                            dataSource,
		                                            ownerForm)
		{			

			this.typeSotr = TypeSotr;
		}
		
		/// <summary>
		/// Runs initDataSet, which queries the database, then returns the inherited DataSet.
		/// </summary>
		public DataSet getFilledDataSet()
		{
			this.initDataSet();
			
			return DataSet;
			
		}
		
		private StringBuilder createSqlText(FilterModel filterModel, int typeSort)
		{
			string begdate;
			string enddate;
			
			string snu;
			string typecalc;
			string typearch;
			
	
			// Dates and ID_SNU go into the text as parameter names; their values are bound in
			// addSqlParameters.
			begdate = "@BEGDATE";

			enddate = "@ENDDATE";
			
			snu = "@ID_SNU";

			// Both flags are read as text and parsed; text that is not a number leaves the flag at
			// 0.
			typecalc = FilterModel.getConstrainFromFilterModel("IS_PROCENT_OR_SUMA", filterModel).ToString();
			
			int typecalcint = 0;
			
			int.TryParse(typecalc, out typecalcint);

			typearch = FilterModel.getConstrainFromFilterModel("IS_NOT_NULL_SUMA", filterModel).ToString();
			
			int typearh = 0;
			
			int.TryParse(typearch, out typearh);
			
			// The department box: "*" (its default) or nothing lists every department, a code
			// lists only the department with that code.
			string codedep = FilterModel.getConstrainFromFilterModel("CODEDEP", filterModel);
			bool allDeps = string.IsNullOrEmpty(codedep) || codedep == "*";
			// depss goes into the zero-value part, whose department alias is dd; deps goes into
			// the constantch part, whose alias is d.
			string depss = allDeps ? "" : " and dd.codedep=@CODEDEP ";
			string deps = allDeps ? "" : " and d.codedep=@CODEDEP ";

			

			StringBuilder sql = new StringBuilder();
			
				// With typearh 0 the query is a union: first sotrudnik rows with no constantch
				// record for ID_SNU overlapping the period, listed with value 0, then the matching
				// constantch rows.
				if(typeSort==1)
				{
					if(typearh==0)
					{
						sql.Append("  select dd.id_departmants, dd.namedep, ss.tabnumber, ss.fio,cast(0 as DOUBLE PRECISION) as procentvalue  from sotrudnik ss ");
						sql.Append(" left join departmants dd on dd.id_departmants=ss.id_departmants ");
						sql.Append(" where ss.id_sotrudnik not in ");
						sql.Append("   ( select s.id_sotrudnik ");
						sql.Append(" from sotrudnik s ");
						sql.Append(" left join constantch c  on s.id_sotrudnik=c.id_sotrudnik ");
						sql.Append(" left join departmants d on s.id_departmants=d.id_departmants ");
						sql.Append(" where ((c.id_snu=" + snu + ") and ");
						// When the begin date is not after the end date, as the form produces,
						// this keeps records starting on or before the end date and ending on or
						// after the begin date; with 01.01.2024 to 31.01.2024, a record from
						// 15.01.2024 to 15.03.2024 is kept.
						sql.Append(" ( ( (c.begindate<=" + begdate + ") or (c.begindate<=" + enddate + ")) and (c.enddate>=" + begdate + "))) ");
						sql.Append(" ) ");
						// Only rows whose recindication is null or '0' are listed, in both parts
						// of the union.
						sql.Append(" and (ss.recindication is null or ss.recindication='0')        " + depss);
						sql.Append("  union all ");
					}
				 sql.Append(" select d.id_departmants, d.namedep, s.tabnumber, s.fio, ");
				 // IS_PROCENT_OR_SUMA 0 reads procentvalue; any other value reads SUMAVALUE under
				 // the same column name, so the layout sees one column either way.
				 if(typecalcint==0)
				 {
				 	sql.Append(" c.procentvalue ");
				 }
				 else
				 {
				 	sql.Append(" c.SUMAVALUE as  procentvalue ");
				 }                         
                 sql.Append(" from constantch c ");
                 sql.Append(" left join sotrudnik s  on s.id_sotrudnik=c.id_sotrudnik ");
                 sql.Append(" left join departmants d on s.id_departmants=d.id_departmants ");
                 sql.Append(" where ((c.id_snu=" + snu + ") and ");
				 sql.Append(" ( ( (c.begindate<=" + begdate + ") or (c.begindate<=" + enddate + ")) and (c.enddate>=" + begdate + "))) ");				
				 sql.Append("and (s.recindication is null or s.recindication='0')  and s.id_sotrudnik is not null " + deps);
				 // With IS_NOT_NULL_SUMA 1 and IS_PROCENT_OR_SUMA 0 or 1, rows whose selected
				 // value is 0 are dropped; the zero-value part is already left out for that flag.
				 if((typearh==1)&&(typecalcint==1))
				 {
				 	sql.Append(" and c.SUMAVALUE<>0 ");
				 }
				 else
				 {
				 	if((typearh==1)&&(typecalcint==0))
				 	{
				 		sql.Append(" and c.procentvalue<>0 ");
				 	}
				 }
				 // Ordering by column positions 2 and 3 sorts the whole union by namedep, then
				 // tabnumber.
				 sql.Append(" order by 2, 3 ");
				}
				


				// Same query as for 1, with id_pentax=2 added to both parts.
				if(typeSort==2)
				{
					if(typearh==0)
					{
						sql.Append("  select dd.id_departmants, dd.namedep, ss.tabnumber, ss.fio,cast(0 as DOUBLE PRECISION) as procentvalue  from sotrudnik ss ");
						sql.Append(" left join departmants dd on dd.id_departmants=ss.id_departmants ");
						sql.Append(" where ss.id_sotrudnik not in ");
						sql.Append("   ( select s.id_sotrudnik ");
						sql.Append(" from sotrudnik s ");
						sql.Append(" left join constantch c  on s.id_sotrudnik=c.id_sotrudnik ");
						sql.Append(" left join departmants d on s.id_departmants=d.id_departmants ");
						sql.Append(" where ((c.id_snu=" + snu + ") and ");
						sql.Append(" ( ( (c.begindate<=" + begdate + ") or (c.begindate<=" + enddate + ")) and (c.enddate>=" + begdate + "))) ");
						sql.Append(" ) ");
						sql.Append(" and ss.id_pentax=2 and (ss.recindication is null or ss.recindication='0') " + depss);
						sql.Append("  union all ");
					}
				sql.Append(" select d.id_departmants, d.namedep, s.tabnumber, s.fio, ");
				 if(typecalcint==0)
				 {
				 	sql.Append(" c.procentvalue ");
				 }
				 else
				 {
				 	sql.Append(" c.SUMAVALUE as  procentvalue ");
				 }                         
                 sql.Append(" from constantch c ");
                 sql.Append(" left join sotrudnik s  on s.id_sotrudnik=c.id_sotrudnik ");
                 sql.Append(" left join departmants d on s.id_departmants=d.id_departmants ");
                 sql.Append(" where ((c.id_snu=" + snu + ") and ");
				 sql.Append(" ( ( (c.begindate<=" + begdate + ") or (c.begindate<=" + enddate + ")) and (c.enddate>=" + begdate + "))) ");				
				 sql.Append(" and s.id_pentax=2 ");
				 sql.Append("and (s.recindication is null or s.recindication='0')  and s.id_sotrudnik is not null " + deps);
				 if((typearh==1)&&(typecalcint==1))
				 {
				 	sql.Append(" and c.SUMAVALUE<>0 ");
				 }
				 else
				 {
				 	if((typearh==1)&&(typecalcint==0))
				 	{
				 		sql.Append(" and c.procentvalue<>0 ");
				 	}
				 }
				 sql.Append(" order by 2, 3 ");
					
				}
				
				
					// Same query as for 1, with id_pentax<2 added to both parts.
					if(typeSort==3)
				{
						if(typearh==0)
						{
							sql.Append("  select dd.id_departmants, dd.namedep, ss.tabnumber, ss.fio,cast(0 as DOUBLE PRECISION) as procentvalue  from sotrudnik ss ");
							sql.Append(" left join departmants dd on dd.id_departmants=ss.id_departmants ");
							sql.Append(" where ss.id_sotrudnik not in ");
							sql.Append("   ( select s.id_sotrudnik ");
							sql.Append(" from sotrudnik s ");
							sql.Append(" left join constantch c  on s.id_sotrudnik=c.id_sotrudnik ");
							sql.Append(" left join departmants d on s.id_departmants=d.id_departmants ");
							sql.Append(" where ((c.id_snu=" + snu + ") and ");
							sql.Append(" ( ( (c.begindate<=" + begdate + ") or (c.begindate<=" + enddate + ")) and (c.enddate>=" + begdate + "))) ");
							sql.Append(" ) ");		
							sql.Append(" and ss.id_pentax<2  and (ss.recindication is null or ss.recindication='0') " + depss);
							sql.Append("  union all ");
						}
					sql.Append(" select d.id_departmants, d.namedep, s.tabnumber, s.fio, ");
				 if(typecalcint==0)
				 {
				 	sql.Append(" c.procentvalue ");
				 }
				 else
				 {
				 	sql.Append(" c.SUMAVALUE as  procentvalue ");
				 }                         
                 sql.Append(" from constantch c ");
                 sql.Append(" left join sotrudnik s  on s.id_sotrudnik=c.id_sotrudnik ");
                 sql.Append(" left join departmants d on s.id_departmants=d.id_departmants ");
                 sql.Append(" where ((c.id_snu=" + snu + ") and ");
				 sql.Append(" ( ( (c.begindate<=" + begdate + ") or (c.begindate<=" + enddate + ")) and (c.enddate>=" + begdate + "))) ");				
				 sql.Append(" and (s.id_pentax<2) ");
				 sql.Append("and (s.recindication is null or s.recindication='0')  and s.id_sotrudnik is not null " + deps);
				 if((typearh==1)&&(typecalcint==1))
				 {
				 	sql.Append(" and c.SUMAVALUE<>0 ");
				 }
				 else
				 {
				 	if((typearh==1)&&(typecalcint==0))
				 	{
				 		sql.Append(" and c.procentvalue<>0 ");
				 	}
				 }
				 sql.Append(" order by 2, 3 ");
						
				}


			
			
			return sql;
			
		}
		
		private void addSqlParameters(FbCommand command, FilterModel filterModel)
		{
			// All four values are passed as strings from the filter, so the dates travel as
			// short-date text.
			command.Parameters.Add("@BEGDATE", FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString());
			command.Parameters.Add("@ENDDATE", FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString());
			command.Parameters.Add("@ID_SNU", FilterModel.getConstrainFromFilterModel("ID_SNU", filterModel).ToString());
			// @CODEDEP is bound even when the query text omits it, that is for "*" or an empty
			// code.
			command.Parameters.Add("@CODEDEP", FilterModel.getConstrainFromFilterModel("CODEDEP", filterModel));
		}
		
		
		protected override void initDataSet()
		{				
			// Without a filter model no query runs and the DataSet is left as it is.
			if(fdm==null)
				return;			
				
			
			// Departments are loaded first because the relation below needs the DEPARTMANTS table
			// to exist.
			StringBuilder sqlDep = createSqlTextForDep();
			
			ArrayList errs_1 = new ArrayList();
			
			// Each query gets its own new connection, closed in its finally block.
			FbConnection connDep = managerConnection.getNewConnection(ref errs_1);
			
			FbDataAdapter daDep = new FbDataAdapter(sqlDep.ToString(), connDep);
			
			try
			{
				connDep.Open();
				
				daDep.Fill(DataSet, "DEPARTMANTS");
				
				
			}
			catch(Exception exc)
			{
				// A failure is only reported; the main query below still runs, and building the
				// relation then fails and is reported as well.
				MessageBox.Show(exc.ToString(), 
				                "error в доступе к базе данных");
			}
			finally
			{
				connDep.Close();
			}
			
			
			
			
			StringBuilder sql = createSqlText(fdm, typeSotr);
			
			ArrayList errs = new ArrayList();
			
			FbConnection conn = managerConnection.getNewConnection(ref errs);
			
			FbDataAdapter da = new FbDataAdapter(sql.ToString(), conn);
			
			addSqlParameters(da.SelectCommand, fdm);
			
			try
			{
				conn.Open();
				
				da.Fill(DataSet, "REPTABLE1");
				
				// Constraint creation is off, so REPTABLE1 rows need no matching DEPARTMANTS row.
				DataRelation dr = new DataRelation("DEP", DataSet.Tables["DEPARTMANTS"].Columns["ID_DEPARTMANTS"],
				                                  DataSet.Tables["REPTABLE1"].Columns["ID_DEPARTMANTS"], false);
				
				// The check keeps a repeated call on the same DataSet from adding a second
				// relation of the same name.
				if(!DataSet.Relations.Contains("DEP"))
				{
					DataSet.Relations.Add(dr);
				}
				
				
				
				
				// The DATEINFO table must exist before addDateInformation writes its row.
				createStructureTableForHeaderInfo(DataSet);
				addDateInformation(DataSet, fdm);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.ToString(), 
				                "error в доступе к базе данных");
			}
			finally
			{
				conn.Close();
			}
		}
		
		private StringBuilder createSqlTextForDep()
		{
			StringBuilder sql = new StringBuilder();
			
			// Lists each distinct department that some sotrudnik row points to, with all its
			// columns; the left join can also give one all-null row for sotrudnik rows without a
			// department.
			sql.Append(" select distinct d.* ");
			sql.Append(" from sotrudnik sotr left join DEPARTMANTS d on d.id_departmants=sotr.id_departmants");
			
			return sql;
		}

        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            // The filter's short-date strings go into the DATE columns of DATEINFO, and
            // AcceptChanges marks the single new row as unchanged.
            String begDate = FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel);
            String endDate = FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel);

            DataRow dataInfoRow = DataSet.Tables["DATEINFO"].NewRow();

            dataInfoRow["BEGDATE"] = begDate;
            dataInfoRow["ENDDATE"]   = endDate;
            
            DataSet.Tables["DATEINFO"].Rows.Add(dataInfoRow);
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            // DATEINFO gets two DATE columns, BEGDATE and ENDDATE, which addDateInformation fills.
            string tableName = "DATEINFO";
            List<ColumnBaseInfo> columnsStrTable = new List<ColumnBaseInfo>();

            string columnName = "BEGDATE";
            string type = "DATE";
            string size = "0";

            ColumnBaseInfo infoColumn = new ColumnBaseInfo(columnName, type, int.Parse(size), false);
            columnsStrTable.Add(infoColumn);

            columnName = "ENDDATE";
            type = "DATE";
            size = "0";

            infoColumn = new ColumnBaseInfo(columnName, type, int.Parse(size), false);
            columnsStrTable.Add(infoColumn);

            DataSetStructManager.createStructureForTableInDataSet(ref ds, tableName, columnsStrTable, true);
        }
	}
}
