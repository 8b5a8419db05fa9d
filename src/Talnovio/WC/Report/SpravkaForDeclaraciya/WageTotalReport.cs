/*
 * Builds the data set for a per-employee wage total report over a date range taken from a filter
 * model. initDataSet runs two Firebird queries over the accrual journal: one sums amounts per
 * employee and accrual group, the other lists the employees to report. createData then folds each
 * employee's group sums into four totals and adds one row to the REPTABLE1 table that MakeTable
 * builds. A DATEINFO header table with the period and department name, and a PROPS table read from
 * the database, are added after it. The filter must carry BEGDATE and ENDDATE, and ID_DEPARTMANTS,
 * when set, switches from a single-employee report to a department-wide one.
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

namespace Talnovio.WC.Report.SpravkaForDeclaraciya
{
	public class WageTotalReport : DefaultSimpleReportForOneTable
	{
		public WageTotalReport(Talnovio.ManagerConnection.ManagerConnectionSystem manConnection, Talnovio.DataModels.FilterModel fdm, String repName, ReportManager reportManager, String nameDataSource, Object dataSource, System.Windows.Forms.Form ownerForm)
			: base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
		{
		}

		/// <summary>
		/// Runs initDataSet and returns the inherited DataSet; if initDataSet returns early on a
		/// missing filter or period, the set is returned as it already was.
		/// </summary>
		public DataSet getFilledDataSet()
		{
			initDataSet();
			return DataSet;
		}

		/// <summary>
		/// Doubles each single quote so the value can sit between quotes in the SQL text, e.g.
		/// O'Neil becomes O''Neil.
		/// </summary>
		private static string sqlLiteral(string value)
		{
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Returns one row per employee and accrual group code with the summed amount, plus the
		/// period bounds echoed back as text columns BDATE and EDATE so every row carries them.
		/// </summary>
		private StringBuilder createSqlText(FilterModel filterModel)
		{
			string id_Departmants = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);

			StringBuilder sb = new StringBuilder();

			sb.Append("select sum(j.s) as sum_total, j.codesnu, tnu.ntypegroupsnu, ");
			sb.Append(" j.id_sotrudnik, s.repfio, s.idcode, ");
			// данные для отчета
			sb.Append("'" + sqlLiteral(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + "' as BDATE, ");
			sb.Append("'" + sqlLiteral(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + "' as EDATE ");
			sb.Append(" from journalnak j ");
			sb.Append(" left join snu nu on nu.id_snu=j.id_snu ");
			sb.Append(" left join typegroupsnu tnu on tnu.id_typegroupsnu=nu.groupsnu ");
			sb.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");

			// With no department the query is limited to the one employee id from the filter; with
			// a department it takes all of that department's employees and ignores any employee
			// id.
			if (String.IsNullOrEmpty(id_Departmants))
			{
            	sb.Append(" where j.id_snu>0 and j.id_sotrudnik='" + sqlLiteral(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()) + "'");
			}
			else
				sb.Append(" where j.id_snu>0 and s.ID_DEPARTMANTS='" + sqlLiteral(id_Departmants) + "'");

			// Both bounds are inclusive and compared against the filter's text as given.
			sb.Append(" and j.dater>='" + sqlLiteral(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + "' ");
            sb.Append(" and j.dater<='" + sqlLiteral(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + "' ");

			sb.Append(" group by j.codesnu, tnu.ntypegroupsnu, j.id_sotrudnik,  s.repfio, s.idcode  ");
			sb.Append(" order by s.repfio  ");

			return sb;
		}

		/// <summary>
		/// Lists each distinct employee that has journal rows in the period; createData is called
		/// once per row here, so this list decides which employees get a report row.
		/// </summary>
		private StringBuilder createSqlTextForListSotr(FilterModel filterModel)
		{
			string id_Departmants = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);

			StringBuilder sb = new StringBuilder();

			sb.Append("select distinct ");
			sb.Append(" j.id_sotrudnik, s.repfio, s.idcode, ");
			// данные для отчета
			sb.Append("'" + sqlLiteral(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + "' as BDATE, ");
			sb.Append("'" + sqlLiteral(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + "' as EDATE ");
			sb.Append(" from journalnak j ");
			sb.Append(" left join snu nu on nu.id_snu=j.id_snu ");
			sb.Append(" left join typegroupsnu tnu on tnu.id_typegroupsnu=nu.groupsnu ");
			sb.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");

			if (String.IsNullOrEmpty(id_Departmants))
			{
				sb.Append(" where j.id_snu>0 and j.id_sotrudnik='" + sqlLiteral(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()) + "'");
			}
			else
			{
				sb.Append(" where j.id_snu>0 and s.ID_DEPARTMANTS='" + sqlLiteral(id_Departmants) + "'");

				// Unlike createSqlText, a department report can be narrowed further to one
				// employee, so VIBORKA may hold more employees than this list.
				if (!String.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel)))
				{
					sb.Append(" and j.id_sotrudnik='" + sqlLiteral(FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel).ToString()) + "'");
				}
			}

			sb.Append(" and j.dater>='" + sqlLiteral(FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel).ToString()) + "' ");
			sb.Append(" and j.dater<='" + sqlLiteral(FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel).ToString()) + "' ");
			sb.Append(" order by s.repfio  ");

			return sb;
		}

	    protected override void initDataSet()
	    {
			// Without a filter or with either period bound empty nothing is queried and the
			// DataSet is left unchanged.
			if (fdm == null) return;
            if (String.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("BEGDATE", fdm).ToString())
                || String.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("ENDDATE", fdm).ToString()))
            {
                return;
            }

			// создание запросов
			StringBuilder strSql = createSqlText(fdm);

			// подключение к базе данных
			ArrayList listError = new ArrayList();
			// The connection is opened only inside the try block so that the finally block always
			// disposes it, even when opening fails.
			FbConnection cnn = managerConnection.getNewConnection(ref listError);

			FbDataAdapter dataAdapter = new FbDataAdapter(strSql.ToString(), cnn);

			StringBuilder strSqlForListSotr = createSqlTextForListSotr(fdm);
			FbDataAdapter dataAdapterForListSotr = new FbDataAdapter(strSqlForListSotr.ToString(), cnn);

			// создание наборов данных и заполнение информацией
			try
			{
				// открытие соединения с поставщиком данных
				cnn.Open();

				// Tables from an earlier run are removed so that a second run neither fails on
				// REPTABLE1 nor appends to PROPS.
				foreach (string tableName in new string[] { "REPTABLE1", "PROPS" })
				{
					if (this.DataSet.Tables.Contains(tableName)) this.DataSet.Tables.Remove(tableName);
				}

				// создание таблицы с данными
				DataTable dt = MakeTable();

				// заполнение данными
				DataSet tmpDs = new DataSet();
                // VIBORKA holds the per-group sums that createData reads for every employee.
                dataAdapter.Fill(tmpDs, "VIBORKA");

				// когда определяется > одного сотрудника 
                if (!String.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", fdm)))
                {
					// LISTSOTR is filled only for a department report; for a single employee the
					// filter's id is used directly.
					dataAdapterForListSotr.Fill(tmpDs, "LISTSOTR");

					foreach (DataRow dr in tmpDs.Tables["LISTSOTR"].Rows)
					{
						createData(tmpDs, ref dt, dr["ID_SOTRUDNIK"].ToString());
					}
					
                }
                else
                    createData(tmpDs, ref dt, FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", fdm)); 
				   

				// добавление таблицы в набор
				DataSet.Tables.Add(dt);

				// добавление информации о заголовке
				createStructureTableForHeaderInfo(this.DataSet);
				// Must follow createStructureTableForHeaderInfo, which creates the DATEINFO table
				// this call adds its row to.
				addDateInformation(this.DataSet, fdm);

				// PROPS is loaded straight from the database table of that name; the earlier
				// removal keeps repeated runs from appending duplicate rows.
				FbDataAdapter daTemp = new FbDataAdapter("select * from PROPS", cnn);
				daTemp.Fill(this.DataSet, "PROPS");
			}
			// даже если возникнет ошибка, необходимо этот случай обработать
			catch (System.Exception ex)
			{
				// Any failure is only shown to the user, so the DataSet may be left partly built,
				// for example with REPTABLE1 but without PROPS.
				MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
			}
			finally
			{
				cnn.Dispose();
			}
	    }
 
		/// <summary>
		/// Adds exactly one row to dt for the employee, even when VIBORKA has no rows for that id.
		/// </summary>
		private void createData(DataSet ds, ref DataTable dt, string id_sotrudnik)
		{
			DataSet tmpDs = new DataSet();
			
			// The id is placed unquoted in the filter expression, so it is compared as a number
			// against the ID_SOTRUDNIK column.
			DataRow[] drs = ds.Tables["VIBORKA"].Select("ID_SOTRUDNIK="+id_sotrudnik);

			DataRow dr;

			Double SUMNUCH = 0;
			Double SUMUDER = 0;
			Double SUMALIM = 0;
			Double SUMOTHER = 0;

			string ID_SOTRUDNIK = id_sotrudnik;
			string REPFIO = string.Empty;
			string IDCODE = string.Empty;

			string NTYPEGROUPSNU= String.Empty;
			Int32 NUM_NTYPEGROUPSNU = 0;

			Double SUMMA = 0;

			// These defaults survive only when no rows match; a row whose date text fails to parse
			// sets the value to DateTime.MinValue, because TryParse does that on failure.
			DateTime BDATE = DateTime.Now;
			DateTime EDATE = DateTime.Now;


			for (int i = 0; i < drs.Length; i++)
			{
				dr = drs[i];
				NTYPEGROUPSNU = dr["NTYPEGROUPSNU"].ToString();

				NUM_NTYPEGROUPSNU = 0;
				// A group that is empty or not a number parses as 0 and so adds to none of the
				// totals.
				int.TryParse(NTYPEGROUPSNU, out NUM_NTYPEGROUPSNU);

				SUMMA = 0;
				Double.TryParse(dr["SUM_TOTAL"].ToString(), out SUMMA);

				// && binds tighter than ||, so this is (1..99) or 108. Group 5 with 100 adds 100
				// to both SUMNUCH and SUMUDER, and group 108 with 50 adds 50 to both SUMNUCH and
				// SUMOTHER.
				if (NUM_NTYPEGROUPSNU > 0 && NUM_NTYPEGROUPSNU < 100 || NUM_NTYPEGROUPSNU == 108) SUMNUCH += SUMMA;

				if (NUM_NTYPEGROUPSNU == 5) SUMUDER += SUMMA;

				if (NUM_NTYPEGROUPSNU == 106) SUMALIM += SUMMA;

				if (NUM_NTYPEGROUPSNU == 108) SUMOTHER += SUMMA;

				// Identity fields are overwritten on every row, so the last matching row supplies
				// them.
				ID_SOTRUDNIK = dr["ID_SOTRUDNIK"].ToString();
				REPFIO = dr["REPFIO"].ToString();
				IDCODE = dr["IDCODE"].ToString();
				DateTime.TryParse(dr["BDATE"].ToString(), out BDATE);
				DateTime.TryParse(dr["EDATE"].ToString(), out EDATE);
			}

			if (!String.IsNullOrEmpty(FilterModel.getConstrainFromFilterModel("COUNTMONTHSBEFORE", fdm).ToString()))
			{				
				string COUNTMONTHSBEFORE = FilterModel.getConstrainFromFilterModel("COUNTMONTHSBEFORE", fdm).ToString();
				int COUNT = 0;
				// An unparsable or non-positive count leaves COUNT at 0 or below, and the loop
				// below then adds nothing.
				int.TryParse(COUNTMONTHSBEFORE, out COUNT);

				String tmpS;;

				Double tmpSumNuch;
				Double tmpSumUder;
				Double tmpSumAlim;
				Double tmpSumOther;
				Double tmpSumMatPom;

				for (int i = 0; i < COUNT; i++)
					{
						// Filter keys are numbered from 1, so COUNT 3 reads SUMNUCH1 to SUMNUCH3;
						// a missing or unparsable value parses as 0 and adds nothing.
						tmpS = FilterModel.getConstrainFromFilterModel("SUMNUCH"+(i+1), fdm).ToString();
                        Double.TryParse(tmpS, out tmpSumNuch);
						SUMNUCH += tmpSumNuch;

						tmpS = FilterModel.getConstrainFromFilterModel("SUMUDER" + (i + 1), fdm).ToString();
						Double.TryParse(tmpS, out tmpSumUder);
						SUMALIM += tmpSumUder;

						tmpS = FilterModel.getConstrainFromFilterModel("SUMALIM" + (i + 1), fdm).ToString();
						Double.TryParse(tmpS, out tmpSumAlim);

						tmpS = FilterModel.getConstrainFromFilterModel("SUMOTHER" + (i + 1), fdm).ToString();
						Double.TryParse(tmpS, out tmpSumOther);
						SUMOTHER += tmpSumOther;

						tmpS = FilterModel.getConstrainFromFilterModel("SUMMATPOM" + (i + 1), fdm).ToString();
						Double.TryParse(tmpS, out tmpSumMatPom);
						SUMUDER += tmpSumMatPom;
					}
				
			}

			// ID_SOTRUDNIK is an Int32 column, so the id string is converted on assignment, and
			// the explicit value is used in place of the auto-increment one.
			DataRow newrow = dt.NewRow();

			newrow["ID_SOTRUDNIK"] = ID_SOTRUDNIK;
			newrow["FIO"] = REPFIO;

			newrow["DOHOD"] = SUMNUCH;
			newrow["PREMIYA"] = SUMUDER;
			newrow["ESV"] = SUMALIM;
			newrow["KOMPNAL"] = SUMOTHER;
			newrow["INN"] = IDCODE;
			// Dates are stored as short date text in the current culture, matching the string
			// columns MakeTable declares.
			newrow["BDATE"] = BDATE.ToShortDateString();
			newrow["EDATE"] = EDATE.ToShortDateString();

			dt.Rows.Add(newrow);
		}

		/// <summary>
		/// String columns default to an empty string; the four Double columns have no default, but
		/// createData sets all of them.
		/// </summary>
		private DataTable MakeTable()
		{
			DataTable dt = new DataTable("REPTABLE1");

			DataColumn dcl = new DataColumn();
			dcl.DataType = Type.GetType("System.Int32");
			dcl.ColumnName = "ID_SOTRUDNIK";
			dcl.AutoIncrement = true;
			dt.Columns.Add(dcl);

			dcl = new DataColumn();
			dcl.DataType = Type.GetType("System.String");
			dcl.ColumnName = "FIO";
			dcl.DefaultValue = "";
			dt.Columns.Add(dcl);

			dcl = new DataColumn();
			dcl.DataType = Type.GetType("System.String");
			dcl.ColumnName = "INN";
			dcl.DefaultValue = "";
			dt.Columns.Add(dcl);

			dcl = new DataColumn();
			dcl.DataType = Type.GetType("System.String");
			dcl.ColumnName = "BDATE";
			dcl.DefaultValue = "";
			dt.Columns.Add(dcl);

			dcl = new DataColumn();
			dcl.DataType = Type.GetType("System.String");
			dcl.ColumnName = "EDATE";
			dcl.DefaultValue = "";
			dt.Columns.Add(dcl);

			dcl = new DataColumn();
			dcl.DataType = Type.GetType("System.Double");
			dcl.ColumnName = "DOHOD";
			dt.Columns.Add(dcl);

			dcl = new DataColumn();
			dcl.DataType = Type.GetType("System.Double");
			dcl.ColumnName = "PREMIYA";
			dt.Columns.Add(dcl);

			dcl = new DataColumn();
			dcl.DataType = Type.GetType("System.Double");
			dcl.ColumnName = "ESV";
			dt.Columns.Add(dcl);


			dcl = new DataColumn();
			dcl.DataType = Type.GetType("System.Double");
			dcl.ColumnName = "KOMPNAL";
			dt.Columns.Add(dcl);

			return dt;
		}

        /// <summary>
        /// Writes the raw filter strings into the single DATEINFO row; the DATE-typed columns
        /// convert the period text on assignment.
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            string dateStart = FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel);
            string dateEnd = FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel);
            string namedep = FilterModel.getConstrainFromFilterModel("NAMEDEP", filterModel);

            

            DataRow dr = DataSet.Tables["DATEINFO"].NewRow();
            dr["BEGDATE"] = dateStart;
            dr["ENDDATE"] = dateEnd;
            dr["NAMEDEP"] = namedep;

            DataSet.Tables["DATEINFO"].Rows.Add(dr);
            // Marks the added row as unchanged so the table holds no pending changes.
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        /// <summary>
        /// Describes the three DATEINFO columns, the two period dates and a department name of up
        /// to 300 characters, and hands them to DataSetStructManager, which creates the table in
        /// ds.
        /// </summary>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            string tableName = "DATEINFO";
            List<ColumnBaseInfo> li = new List<ColumnBaseInfo>();

            string name = "BEGDATE";
            string type = "DATE";
            string size = "0";
            ColumnBaseInfo columnBaseInfo = new ColumnBaseInfo(name, type, int.Parse(size), false);
            li.Add(columnBaseInfo);

            name = "ENDDATE";
            type = "DATE";
            size = "0";
            columnBaseInfo = new ColumnBaseInfo(name, type, int.Parse(size), false);
            li.Add(columnBaseInfo);

            name = "NAMEDEP";
            type = "VARCHAR";
            size = "300";
            columnBaseInfo = new ColumnBaseInfo(name, type, int.Parse(size), false);
            li.Add(columnBaseInfo);


            DataSetStructManager.createStructureForTableInDataSet(ref ds, tableName, li, true);
        }

    }
}
