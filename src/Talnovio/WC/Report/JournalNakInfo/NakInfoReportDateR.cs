/*
 * Builds the data set for a per-date accruals report over journalnak, either for one employee or
 * for every employee of a department, over a BEGDATE–ENDDATE period read from the filter model.
 * initDataSet runs two queries on one connection. The main query fills REPTABLE1 with one row per
 * employee and date, with its sum columns set to zero. A grouped query fills a separate VIBORKA
 * table with totals per code and group. correctData then walks REPTABLE1 and, through
 * calcForDater, sorts the VIBORKA totals for the same employee and date into those sum columns,
 * after which a DATEINFO table holding the period and a PROPS table are added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Components;
using FirebirdSql.Data.FirebirdClient;


namespace Talnovio.WC.Report.JournalNakInfo
{
    /// <summary>
    /// Report source whose DataSet is rebuilt on each initDataSet call; the inherited fdm,
    /// managerConnection and DataSet members carry the filter, the connection factory and the
    /// result between the methods here.
    /// </summary>
    public class NakInfoReportDateR : DefaultSimpleReportForOneTable
    {
        /// <summary>
        /// Hands every argument to the base class unchanged and sets no state of its own.
        /// </summary>
        public NakInfoReportDateR(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager, string nameDataSource, object dataSource, System.Windows.Forms.Form ownerForm)            
        :base(manConnection,fdm,repName,reportManager,nameDataSource,dataSource,ownerForm) 
        {
            
        }
        #region Re[orts



        /// <summary>
        /// Returns the DataSet after initDataSet has run; when the filter is missing or either date
        /// is empty, initDataSet does nothing and the DataSet comes back as it was.
        /// </summary>
        public DataSet getFilledDataSet()
        {
            this.initDataSet();
            return DataSet;
        }

        
        StringBuilder createSqlText(FilterModel filterModel)
        {
            // This value picks the scope: an empty department constraint gives a single-employee
            // query, any other value a department query.
            string sqlWhereString = DataModels.FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);

            StringBuilder sb = new StringBuilder();
            // Sums of j.s are grouped per code, group number, employee and date, so one VIBORKA
            // row holds the total of one code on one date; BDATE and EDATE echo the period
            // parameters into every row.
            sb.Append("select sum(j.s) as sum_total, j.codesnu, tnu.ntypegroupsnu, ");
            sb.Append(" j.id_sotrudnik, s.repfio, s.idcode,j.dater, ");
            sb.Append("cast(@BEGDATE as varchar(64)) as BDATE, ");
            sb.Append("cast(@ENDDATE as varchar(64)) as EDATE ");
            sb.Append(" from journalnak j ");
            sb.Append(" left join snu nu on nu.id_snu=j.id_snu ");
            sb.Append(" left join typegroupsnu tnu on tnu.id_typegroupsnu=nu.groupsnu ");
            sb.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            if (string.IsNullOrEmpty(sqlWhereString))
            {
                sb.Append(" where j.id_snu>0 and j.id_sotrudnik=@ID_SOTRUDNIK");               
            }
            else
            {
                sb.Append(" where j.id_snu>0 and s.ID_DEPARTMANTS=@ID_DEPARTMANTS");               
            }            
            // Both bounds are inclusive and compare dater with the parameters cast to varchar, the
            // same way the main select does, so both queries cover the same period.
            sb.Append(" and j.dater>=cast(@BEGDATE as varchar(64)) ");
            sb.Append(" and j.dater<=cast(@ENDDATE as varchar(64)) ");

            sb.Append(" group by j.codesnu, tnu.ntypegroupsnu, j.id_sotrudnik,  s.repfio, s.idcode,j.dater  ");
            sb.Append(" order by s.repfio  ");
            return sb;
        }

        protected override void initDataSet()
        {
            // Without a filter, or with either bound of the period empty, nothing is queried and
            // the DataSet keeps whatever tables it already had.
            if (this.fdm == null) return;
            if (string.IsNullOrEmpty(DataModels.FilterModel.getConstrainFromFilterModel("BEGDATE", this.fdm).ToString()) == true ||
                string.IsNullOrEmpty(DataModels.FilterModel.getConstrainFromFilterModel("ENDDATE", this.fdm).ToString()) == true )
            {
                return;
            }

            // Both commands share one connection and take their parameters from the same filter,
            // so the grouped totals and the main rows are read for the same employee or department
            // and period.
            StringBuilder sb = createSqlText(fdm);           
            ArrayList listResultCell = new ArrayList();
            FbConnection currentConnection = managerConnection.getNewConnection(ref listResultCell);
            FbDataAdapter adapterVibor = new FbDataAdapter(sb.ToString(), currentConnection);
            addFilterParameters(adapterVibor.SelectCommand, this.fdm);
            StringBuilder sbForTable1 = createSqlTextForMainSelect(this.fdm);
            FbDataAdapter adapterTable1 = new FbDataAdapter(sbForTable1.ToString(), currentConnection);
            addFilterParameters(adapterTable1.SelectCommand, this.fdm);

            try
            {
                // Opened once here; both Fill calls and the PROPS query reuse it, and the finally
                // block closes and disposes it even when a query throws.
                currentConnection.Open();
                // Tables from an earlier run are removed so that Fill does not append to them.
                foreach (string tableName in new string[] { "REPTABLE1", "PROPS" })
                {
                    if (DataSet.Tables.Contains(tableName)) DataSet.Tables.Remove(tableName);
                }
                // REPTABLE1 gets the zeroed sum columns; for one employee in INPUT or CALC mode it
                // also gets the union row that already carries its sums.
                adapterTable1.Fill(this.DataSet, "REPTABLE1");
                DataTable dt = DataSet.Tables["REPTABLE1"];
                
                DataSet ds = new DataSet();
                // The grouped totals go into a separate DataSet, so VIBORKA serves only as a
                // lookup for correctData and is never part of the report data.
                adapterVibor.Fill(ds, "VIBORKA");
                // The filter's employee id is passed on; when it is empty, as in department mode,
                // each row's own ID_SOTRUDNIK is used for the lookup instead.
                correctData(fdm,ds, ref dt, DataModels.FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", fdm));
                // dt was taken from DataSet.Tables, so it is normally present already; the check
                // adds it only when absent, since adding a table the set already holds would
                // throw.
                if (DataSet.Tables.Contains("REPTABLE1") == false)
                {
                    DataSet.Tables.Add(dt);
                }
                // DATEINFO must have its columns before addDateInformation writes its single row
                // into it.
                createStructureTableForHeaderInfo(DataSet);
                addDateInformation(DataSet, this.fdm);
                
                // PROPS is read whole, with no filter parameters.
                FbDataAdapter adapterProp = new FbDataAdapter("select * from PROPS", currentConnection);
                adapterProp.Fill(DataSet, "PROPS");
                
            }
            catch (Exception ex)
            {
                // Any exception in the try block is shown in a message box and not rethrown, so
                // callers get whatever tables were filled before it.
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                currentConnection.Close();
                currentConnection.Dispose();
            }
        }

        private static void addFilterParameters(FbCommand command, FilterModel filterModel)
        {
            foreach (string name in new string[] { "ID_SOTRUDNIK", "ID_DEPARTMANTS", "BEGDATE", "ENDDATE" })
            {
                string value = DataModels.FilterModel.getConstrainFromFilterModel(name, filterModel).ToString();
                // An empty id (no employee in department mode) goes as NULL, which matches no row.
                if (command.CommandText.Contains("@" + name))
                    command.Parameters.AddWithValue("@" + name, value == "" ? (object)DBNull.Value : value);
            }
            // Sums typed with a decimal comma, such as 1234,56, are sent as 1234.56 so the SQL
            // cast to double precision can read them.
            foreach (string name in new string[] { "SUMNUCH", "SUMUDER", "SUMALIM", "SUMOTHER", "SUMMATPOM" })
            {
                if (command.CommandText.Contains("@" + name))
                    command.Parameters.AddWithValue("@" + name, DataModels.FilterModel.getConstrainFromFilterModel(name, filterModel).ToString().Replace(",", "."));
            }
        }
        /// <summary>
        /// Overwrites the zero sum columns of each REPTABLE1 row with VIBORKA totals for that row's
        /// employee and date, then calls AcceptChanges so all rows are marked unchanged.
        /// </summary>
        private void correctData(FilterModel filterModel,DataSet ds, ref DataTable dt,string id_sotrudnik)
        {
            string sumState = Talnovio.DataModels.FilterModel.getConstrainFromFilterModel("SUMSTATE", filterModel).ToString();
            int rowsCount = dt.Rows.Count;
            // In department mode the extra row is not built, so no row is left out.
            if ((sumState == "INPUT" ||
                sumState == "CALC") && !string.IsNullOrEmpty(id_sotrudnik)) 
            {
                // For one employee in INPUT or CALC mode the last row is skipped, so it keeps the
                // sums its query branch already supplied.
                rowsCount = dt.Rows.Count-1;
            }
            else
            {
                rowsCount = dt.Rows.Count;
            }
            for (int i = 0; i < rowsCount; i++)
            {
                string dater = dt.Rows[i]["DATER"].ToString();
                double SumNuch;
                double SumUder;
                double SumPodoh;
                double SumMatPom;
                double SumAlim;
                double Esv;
                double Kompnalog;
                string sotrId, sotrfio, sotrInn;
                // The lookup id comes from the filter when one employee is chosen and from the row
                // otherwise; i == 0 marks the row that also receives the earlier-month sums.
                calcForDater(ds, string.IsNullOrEmpty(id_sotrudnik) ? dt.Rows[i]["ID_SOTRUDNIK"].ToString() : id_sotrudnik, dater, i == 0, out SumNuch, out SumUder, out SumPodoh, out SumMatPom, out SumAlim, out Esv, out Kompnalog, out sotrId, out sotrfio, out sotrInn);
                DataRow currentRow = dt.Rows[i];
                // When VIBORKA has no match for the row, sotrId stays empty and the row keeps its
                // own id, while FIO becomes empty and the sums become zero.
                if (!string.IsNullOrEmpty(sotrId))
                {
                    currentRow["ID_SOTRUDNIK"] = sotrId;
                }
                currentRow["FIO"] = sotrfio;
                currentRow["SumNACH"] = SumNuch;
                currentRow["SumUder"] = SumUder;
                currentRow["SumPodoh"] = SumPodoh;
                currentRow["SumUderAlim"] = SumAlim;
                currentRow["SumKompNaloga"] = Kompnalog;
                currentRow["SumMatPom"] = SumMatPom;

            }
            dt.AcceptChanges();
        }
        /// <summary>
        /// Adds up the VIBORKA rows of one employee on one date into the out sums by group number
        /// and code; one row can count toward several sums at once.
        /// </summary>
        private void calcForDater(DataSet ds, string id_sotrudnik, string dater, bool withMonthsBefore, out double SumNuch, out double SumUder, out double SumPodoh, out double SumMatPom, out double SumAlim, out double Esv, out double kompnalog,out string id_sotr,out string fio_sotr,out string inn)
        {
            DataTable dt = ds.Tables["VIBORKA"];
            DataRow[] rows = dt.Select("ID_SOTRUDNIK=" + id_sotrudnik + " and dater='" + dater + "'");
            // Every output starts at zero or empty, so a date with no matching VIBORKA rows yields
            // zeros and an empty name.
            SumNuch = 0;
            SumMatPom = 0;
            Esv = 0;
            kompnalog = 0;
            SumAlim = 0;
            SumUder = 0;
            SumPodoh = 0;
            id_sotr = string.Empty;
            fio_sotr = string.Empty;
            inn = string.Empty;
            DateTime bDateInfo=DateTime.Now;
            DateTime EDateInfo=DateTime.Now;
            foreach (DataRow dRow in rows)
            {
                string typegroupstr = dRow["NTYPEGROUPSNU"].ToString();
                int typegroupint = 0;
                int typesnuint = 0;
                // A non-numeric group or code parses to 0: group 0 falls into none of the group
                // sums, while code 0 still passes the code <= 2000 test below.
                int.TryParse(typegroupstr, out typegroupint);
                string codesnustr = dRow["CODESNU"].ToString();
                int.TryParse(codesnustr, out typesnuint);
                double sum = 0;
                double.TryParse(dRow["SUM_TOTAL"].ToString(), out sum);
                // Example: a row with group 5, code 2100 and sum 300 adds 300 to SumNuch and 300
                // to SumMatPom but nothing to SumUder; a row with group 108 adds to both SumNuch
                // and kompnalog.
                if ((typegroupint > 0 && typegroupint < 100)  || typegroupint == 108)
                {
                    SumNuch += sum;
                }
                if (typegroupint == 5)
                {
                    SumMatPom += sum;
                }
                if (typegroupint == 106)
                {
                    Esv += sum;
                }
                if (typegroupint == 108)
                {
                    kompnalog += sum;
                }
                if (typegroupint == 107)
                {
                    SumAlim += sum;
                }
                // This test checks the code, not the group: a row with code 1500 in group 101 and
                // sum 50 adds 50 here and 50 to SumPodoh, while groups 111 and 112 are left out
                // whatever their code.
                if (typesnuint <= 2000 && typegroupint != 111 && typegroupint != 112)
                {
                    SumUder += sum;
                }
                if (typegroupint == 101)
                {
                    SumPodoh += sum;
                }
                // These are overwritten on each pass, so the last matching row's values are
                // returned; all rows here share one employee id, so their name and code agree.
                id_sotr = dRow["ID_SOTRUDNIK"].ToString();
                fio_sotr = dRow["REPFIO"].ToString();
                inn = dRow["IDCODE"].ToString();
                
                DateTime.TryParse(dRow["BDATE"].ToString(), out bDateInfo);
                DateTime.TryParse(dRow["EDATE"].ToString(), out EDateInfo);
            }
            // Sums from earlier months are keyed SUMNUCH1, SUMNUCH2 and so on; COUNTMONTHSBEFORE
            // of 2 reads suffixes 1 and 2, and a non-numeric count gives zero and adds nothing.
            // They are added to the first row only, so the report counts them once.
            if (withMonthsBefore && string.IsNullOrEmpty(DataModels.FilterModel.getConstrainFromFilterModel("COUNTMONTHSBEFORE", fdm).ToString()) ==false)
            {
                string countMonthBefore = FilterModel.getConstrainFromFilterModel("COUNTMONTHSBEFORE", fdm).ToString();
                int countMonthBeforeint = 0;
                int.TryParse(countMonthBefore, out countMonthBeforeint);
                for (int i = 0; i < countMonthBeforeint; i++)
                {
                    // SUMOTHERn is added to kompnalog, and any entry that does not parse as a
                    // number adds 0.
                    string sumNuchState = FilterModel.getConstrainFromFilterModel("SUMNUCH"+(i+1).ToString(), fdm).ToString();
                    string sumUderState = FilterModel.getConstrainFromFilterModel("SUMUDER"+(i+1).ToString(), fdm).ToString();
                    string sumAlimState = FilterModel.getConstrainFromFilterModel("SUMALIM"+(i+1).ToString(), fdm).ToString();
                    string sumEsvState = FilterModel.getConstrainFromFilterModel("SUMOTHER"+(i+1).ToString(), fdm).ToString();
                    string sumMatPom = FilterModel.getConstrainFromFilterModel("SUMMATPOM"+(i+1).ToString(), fdm).ToString();
                    double doubleSumNuchState;
                    double doubleSumUderState;
                    double doubleSumAlimState;
                    double doubleSumEsvState;
                    double doubleSumMatPom;
                    double.TryParse(sumNuchState, out doubleSumNuchState);
                    double.TryParse(sumUderState, out doubleSumUderState); 
                    double.TryParse(sumAlimState, out doubleSumAlimState);
                    double.TryParse(sumEsvState, out doubleSumEsvState);
                    double.TryParse(sumMatPom, out doubleSumMatPom);
                    SumNuch += doubleSumNuchState;
                    SumMatPom += doubleSumMatPom;
                    SumUder += doubleSumUderState;
                    kompnalog += doubleSumEsvState;
                    SumAlim += doubleSumAlimState;
                }
            }            
        }
        /// <summary>
        /// создает текст запроса для основной таблицы
        /// первый ряд - на основе того какие начисления ввели на данный момент
        /// второй ряд, анализируя в какую группу входят snu узнаем о том,какие значения следует суммировать, 
        /// то есть резписываем ту же самую выборку но перемещаем столбцы так, чтобы
        /// </summary>
        static StringBuilder createSqlTextForMainSelect(FilterModel filterModel)
        {
            
            string nameTable = Talnovio.DataModels.FilterModel.getConstrainFromFilterModel("TYPEREP", filterModel).ToString();
            string sumState = Talnovio.DataModels.FilterModel.getConstrainFromFilterModel("SUMSTATE", filterModel).ToString();
            StringBuilder sb = new StringBuilder();
            // The first branch gives one distinct row per employee and journalnak date with every
            // sum column zeroed for correctData to fill; sotr.* brings in the employee columns,
            // FIO among them.
            sb.Append("select distinct  jnak.dater,po.namepositions,");
            sb.Append(" (cast (0.00 as double precision)) as SumNACH, ");
            sb.Append(" (cast (0 as double precision)) as SumUder, ");
            sb.Append(" (cast (0 as double precision)) as SumPodoh, ");
            sb.Append(" ( cast (0 as double precision)) as SumUderAlim, ");
            sb.Append(" (cast (0 as double precision)) as SumKompNaloga, ");
            sb.Append(" (cast (0 as double precision)) as SumMatPom, ");
            sb.Append(" (cast (0 as double precision))as naRuki, ");
            sb.Append("sotr.* ");
            sb.Append("from journalnak jnak left join sotrudnik sotr on jnak.id_sotrudnik=sotr.id_sotrudnik "+
                     "    left join positions po on po.id_positions=sotr.id_positions "
                    );
            sb.Append("where ");
            // Like the grouped query: one employee, or every employee of the chosen department.
            if (string.IsNullOrEmpty(DataModels.FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel)))
            {
                sb.Append("sotr.id_sotrudnik=@ID_SOTRUDNIK ");
            }
            else
            {
                sb.Append("sotr.id_departmants=@ID_DEPARTMANTS ");
            }
            sb.Append("and jnak.dater>=cast(@BEGDATE as varchar(64))" +
                          " and jnak.dater<=cast(@ENDDATE as varchar(64)) "
                );
            // In INPUT and CALC modes a second branch is appended whose sums come from the filter
            // or from journalcalczp rather than from journalnak groups; it keeps the same column
            // list so union all can stack it.
            if (sumState == "INPUT" || sumState == "CALC")
            {
                sb.Append(" union all ");
                if (sumState == "INPUT")
                {
                    // Dated ENDDATE, the INPUT row sorts at the end of the period under order by
                    // 1; its sums are the filter values bound by addFilterParameters.
                    sb.Append(" select distinct  (cast (cast(@ENDDATE as varchar(64)) as date)) as dater,po.namepositions, ");
                    sb.Append(" (cast (cast(@SUMNUCH as varchar(64)) as double precision)) as SumNACH, ");
                    sb.Append(" (cast (cast(@SUMUDER as varchar(64)) as double precision)) as SumUder, ");
                    sb.Append(" (cast (cast(@SUMUDER as varchar(64)) as double precision)) as SumPodoh, ");
                    sb.Append(" ( cast (cast(@SUMALIM as varchar(64)) as double precision)) as SumUderAlim, ");
                    sb.Append(" (cast (cast(@SUMOTHER as varchar(64)) as double precision)) as SumKompNaloga, ");
                    sb.Append(" (cast (cast(@SUMMATPOM as varchar(64)) as double precision)) as SumMatPom, ");
                    sb.Append(" (cast (0 as double precision))as naRuki, ");
                    sb.Append(" sotr.* ");
                    sb.Append(" from journalnak jnak left join sotrudnik sotr on jnak.id_sotrudnik=sotr.id_sotrudnik ");
                    sb.Append(" left join positions po on po.id_positions=sotr.id_positions ");
                    sb.Append(" where sotr.id_sotrudnik=@ID_SOTRUDNIK");
                    // Tying this branch to rows inside the period makes it produce one row
                    // whenever the employee has any entry in the period.
                    sb.Append(" and  jnak.dater>=cast(@BEGDATE as varchar(64)) and jnak.dater<=cast(@ENDDATE as varchar(64)) ");
                }else
                {
                    // The CALC sums are correlated subqueries over all journalcalczp rows of the
                    // employee, with no date bound, repeated on each distinct journalcalczp date
                    // for that employee.
                    sb.Append(" select distinct  jnak.dater,po.namepositions, ");
                    sb.Append(" (select  sum(jnakProc.s) from journalcalczp jnakProc where jnakProc.codesnu>2000 and jnakProc.id_sotrudnik=sotr.id_sotrudnik) as SumNACH, ");
                    sb.Append(" (select  sum(jnakProc.s) from journalcalczp jnakProc where jnakProc.codesnu<2000 and jnakProc.codesnu not in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) and jnakProc.id_sotrudnik=sotr.id_sotrudnik) as SumUder, ");
                    sb.Append(" coalesce( (select  sum(jnakProc.s) from journalcalczp jnakProc  where ((jnakProc.codesnu in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu=101))))and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumPodoh, ");
                    sb.Append(" coalesce( (select  sum(jnakProc.s) from journalcalczp jnakProc  where (jnakProc.codesnu in(769,770)or (jnakProc.codesnu in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu=107))))and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumUderAlim, ");
                    sb.Append(" coalesce( (select  sum(jnakProc.s) from journalcalczp jnakProc  where ((jnakProc.codesnu in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu=108))))and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumKompNaloga, ");
                    sb.Append("coalesce( (select  sum(jnakProc.s) from journalcalczp jnakProc  where ((jnakProc.codesnu in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu=5))))and jnakProc.id_sotrudnik=sotr.id_sotrudnik),0) as SumMatPom, ");
                    sb.Append(" (cast (0 as double precision))as naRuki, ");
                    sb.Append(" sotr.* ");
                    sb.Append(" from journalcalczp jnak left join sotrudnik sotr on jnak.id_sotrudnik=sotr.id_sotrudnik ");
                    sb.Append(" left join positions po on po.id_positions=sotr.id_positions ");
                    sb.Append(" where sotr.id_sotrudnik=@ID_SOTRUDNIK");
                }
            }
            // order by 1 sorts the combined rows by dater, the first column in both branches.
            sb.Append(" order by 1 ");
            return sb;
        }

        /// <summary>
        /// добавить информацио о датах в подготовленный DataSet
        /// </summary>
        void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            // Copies the period bounds from the filter into a single DATEINFO row for the report
            // header, then accepts it so it is marked unchanged.
            string BegDate = Talnovio.DataModels.FilterModel.getConstrainFromFilterModel("BEGDATE", filterModel);
            string EndDate = Talnovio.DataModels.FilterModel.getConstrainFromFilterModel("ENDDATE", filterModel);
            DataRow row = DataSet.Tables["DATEINFO"].NewRow();          
            row["BEGDATE"]=BegDate;
            row["ENDDATE"]= EndDate;
            DataSet.Tables["DATEINFO"].Rows.Add(row);
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        static void createStructureTableForHeaderInfo(DataSet ds)
        {
            // Declares DATEINFO with BEGDATE and ENDDATE columns of type DATE and has
            // DataSetStructManager create it in the DataSet passed by reference.
            string nameTable = "DATEINFO";

            List<ColumnBaseInfo> structColumn = new List<ColumnBaseInfo>();
            structColumn.Add(new ColumnBaseInfo("BEGDATE", "DATE", int.Parse("0"), false));
            structColumn.Add(new ColumnBaseInfo("ENDDATE", "DATE", int.Parse("0"), false));
            
            DataSetStructManager.createStructureForTableInDataSet(ref ds, nameTable, structColumn, true);
        }

    }
}
#endregion
