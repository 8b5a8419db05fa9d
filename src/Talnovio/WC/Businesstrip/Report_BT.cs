/*
 * Produces the business-trip report data, consisting of an empty filter model subclass and a
 * report class that fills the base report's DataSet from Firebird. initDataSet runs only when a
 * filter model is set. It loads REPTABLE1, which holds calculation rows joined to the trip,
 * employee and department, then REPTABLE3 with the trip row, then PROPS, and finally calls
 * ConfigBT to build REPTABLE2. Each business-trip query is limited to the filter's ID_BUSINESSTRIP
 * constraint. ConfigBT spreads the six numbered month column groups of the trip row into up to six
 * REPTABLE2 rows.
 */
namespace Talnovio.WC.Businesstrip
{
    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;
    using Talnovio.SimpleReport;
    using FirebirdSql.Data.FirebirdClient;
    using PerpetuumSoft.Reporting.Components;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    
    public class ReportBTFilterModel : DefaultFilterModel
    {
        public ReportBTFilterModel()
        {
        }
    }
    
    public class BTReport : DefaultSimpleReportForOneTable
    {
        public BTReport(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }
        
        /// <summary>
        /// Turns the ID_BUSINESSTRIP filter constraint into text for the where clauses. Only values
        /// that parse as long pass through: "42" gives "42", while "abc" or an empty value gives
        /// NULL, and "ID_BUSINESSTRIP=NULL" matches no rows under SQL comparison rules.
        /// </summary>
        private static string getIdBusinesstripForSql(FilterModel filterModel)
        {
            long idBusinesstrip;
            if (long.TryParse(FilterModel.getConstrainFromFilterModel("ID_BUSINESSTRIP", filterModel).ToString(), out idBusinesstrip))
                return idBusinesstrip.ToString();
            return "NULL";
        }
        
        /// <summary>
        /// The joins start from BUSINESSTRIPCALC, but the where clause tests the joined sl table,
        /// so calculation rows without a matching trip are excluded.
        /// </summary>
        private StringBuilder createSqlTextForFirstPart(FilterModel filterModel)
        {
            StringBuilder stringBuilder;
            stringBuilder = new StringBuilder();
            stringBuilder.Append("select slc.*, d.codedep, sotr.tabnumber, sotr.fio, sotr.IDCODE,sl.BEGINDATEBT, ");
            stringBuilder.Append("sl.ENDDATEBT,  ");
            stringBuilder.Append("sl.id_sotrudnik, sl.SUMMEDIUM , sl.SUMMEDIUM2, sl.SUMMEDIUMCALC, sl.INFOCALCL,  ");
            stringBuilder.Append(" sl.MONTHZPCALC, sl.SUMZPCALC, sl.COUNTDAYSZPCALC, sl.NNAKAZ, sl.DATENAKAZ, ");
            stringBuilder.Append(" sotr.id_departmants ");
            stringBuilder.Append("from BUSINESSTRIPCALC slc ");
            stringBuilder.Append("left join BUSINESSTRIP sl on sl.ID_BUSINESSTRIP=slc.ID_BUSINESSTRIP ");
            stringBuilder.Append("left join SOTRUDNIK sotr on sl.id_sotrudnik=sotr.id_sotrudnik ");
            stringBuilder.Append("left join DEPARTMANTS d on sotr.id_departmants=d.id_departmants ");
            stringBuilder.Append(" where sl.ID_BUSINESSTRIP=" + getIdBusinesstripForSql(filterModel));
            return stringBuilder;
        }
        
        /// <summary>
        /// This query returns the trip row whose numbered month columns ConfigBT reads through a
        /// data reader.
        /// </summary>
        private StringBuilder createSqlTextForSecondPart(FilterModel filterModel)
        {
            StringBuilder stringBuilder;
            stringBuilder = new StringBuilder();
            stringBuilder.Append("select s.* from BUSINESSTRIP s");
            stringBuilder.Append(" where s.ID_BUSINESSTRIP=" + getIdBusinesstripForSql(filterModel));
            return stringBuilder;
        }
        
        /// <summary>
        /// This is the same trip query as the second part, apart from a trailing space, and its
        /// result fills REPTABLE3.
        /// </summary>
        private StringBuilder createSqlTextForEndPart(FilterModel filterModel)
        {
            StringBuilder stringBuilder;
            stringBuilder = new StringBuilder();
            stringBuilder.Append("select s.* ");
            stringBuilder.Append(" from BUSINESSTRIP s");
            stringBuilder.Append(" where s.ID_BUSINESSTRIP=" + getIdBusinesstripForSql(filterModel) + " ");
            return stringBuilder;
        }
        
        protected override void initDataSet()
        {
            // Without a filter model, DataSet is left untouched.
            if ((fdm == null))
             return;
            StringBuilder select1 = createSqlTextForFirstPart(fdm);
            ArrayList errList = new ArrayList();
            
            FbConnection fbcConnect = managerConnection.getNewConnection(ref errList);
            FbDataAdapter da = new FbDataAdapter(select1.ToString(), fbcConnect);
            
            StringBuilder select3 = createSqlTextForEndPart(fdm);
            FbDataAdapter da3 = new FbDataAdapter(select3.ToString(), fbcConnect);



            // Fill creates REPTABLE1 and REPTABLE3 in DataSet under these names when they are
            // absent.
            da.Fill(DataSet, "REPTABLE1");
            
            da3.Fill(DataSet, "REPTABLE3");


            FbDataAdapter da2 = new FbDataAdapter("select * from PROPS", fbcConnect);

            da2.Fill(DataSet, "PROPS");
            // ConfigBT runs after the other three tables are filled, and the list it returns
            // replaces errList.
            errList = ConfigBT(errList, fbcConnect);
        }
        
        /// <summary>
        /// Reads the trip row through a second connection, defines REPTABLE2 with ten columns, and
        /// for each reader row whose id matches the filter adds one row per filled month slot, 1 to
        /// 6.
        /// </summary>
        private ArrayList ConfigBT(ArrayList errList, FbConnection fbcConnect)
        {
            FbConnection connect = managerConnection.getNewConnection(ref errList);
            DataSet ds = DataSet;
            StringBuilder selectLines = createSqlTextForSecondPart(fdm);

            ParamValues ptv = new ParamValues();

            FbDataReader fbdr = null;
            // The reader runs on the second connection with an empty ParamValues; if fbdr stays
            // null, the read loop below is skipped.
            DataModel.configReaderForSelect(connect, selectLines.ToString(), ref ptv, out fbdr);


            try
            {
                // fbcConnect is the connection passed in from initDataSet, and the finally block
                // closes it again.
                fbcConnect.Open();
                String tableName = "REPTABLE2";

                List<ColumnBaseInfo> columnNames = new List<ColumnBaseInfo>();
                String columnName = "MONTHBT";
                ColumnBaseInfo cbiMonthBT = new ColumnBaseInfo(columnName, "VARCHAR", 30, false);
                columnNames.Add(cbiMonthBT);

                columnName = "WORKDAYS";
                ColumnBaseInfo cbiWorkdays = new ColumnBaseInfo(columnName, "INTEGER", 0, false);
                columnNames.Add(cbiWorkdays);

                columnName = "SUMBT";
                ColumnBaseInfo cbiSumBT = new ColumnBaseInfo(columnName, "DOUBLE", 0, false);
                columnNames.Add(cbiSumBT);

                columnName = "ProcentBT";
                // ProcentBT is the only one of the ten columns created with true as the last flag.
                ColumnBaseInfo cbiProcentSick = new ColumnBaseInfo(columnName, "DOUBLE", 0, true);
                columnNames.Add(cbiProcentSick);

                columnName = "SumMaxTarifStavkaForDay";
                ColumnBaseInfo cbiSumMaxTarifStavkaForDay = new ColumnBaseInfo(columnName, "DOUBLE", 0, false);
                columnNames.Add(cbiSumMaxTarifStavkaForDay);

                columnName = "TYPEBT";
                ColumnBaseInfo cbiTypeBT = new ColumnBaseInfo(columnName, "VARCHAR", 30, false);
                columnNames.Add(cbiTypeBT);

                columnName = "WH";
                ColumnBaseInfo cbiWH = new ColumnBaseInfo(columnName, "DOUBLE", 0, false);
                columnNames.Add(cbiWH);

                columnName = "BD";
                ColumnBaseInfo cbiBD = new ColumnBaseInfo(columnName, "DATE", 0, false);
                columnNames.Add(cbiBD);

                columnName = "ED";
                ColumnBaseInfo cbiED = new ColumnBaseInfo(columnName, "DATE", 0, false);
                columnNames.Add(cbiED);

                columnName = "COUNTDAYSWITHOUTWORK";
                ColumnBaseInfo cbiCountDaysWithoutWork = new ColumnBaseInfo(columnName, "DOUBLE", 0, false);
                columnNames.Add(cbiCountDaysWithoutWork);

                DataSetStructManager.createStructureForTableInDataSet(ref ds, tableName, columnNames, true);

                // The constraint is compared as text with each reader row's ID_BUSINESSTRIP, so
                // "42" matches only when the reader also yields "42".
                String fdmConstraniIDBussinestrip = FilterModel.getConstrainFromFilterModel("ID_BUSINESSTRIP", fdm).ToString();

                while (fbdr != null && fbdr.Read())
                {
                    if (fdmConstraniIDBussinestrip != fbdr["ID_BUSINESSTRIP"].ToString())
                        continue;
                    // These two values are the same for every month of a trip: ProcentBT is always
                    // 100, and SumMaxTarifStavkaForDay is the trip's SUMMEDIUM, or 0 when that
                    // text does not parse.
                    double procentSick = 100;
                    columnName = "SUMMEDIUM";
                    double sumMaxTarifStavkaForDay = 0;
                    double.TryParse(fbdr[columnName].ToString(), out sumMaxTarifStavkaForDay);
                    // Slot n reads DateMonthBTn, CountDaysBTn, COUNTDAYSVACATIONn, SumMonthBTn,
                    // COUNTDAYSBTn, BPERIODn and EPERIODn from the same row.
                    for (int indexMonth = 1; indexMonth <= 6; indexMonth++)
                    {
                        //1. Заливка данных за один месяц
                        columnName = "DateMonthBT" + indexMonth.ToString();
                        String dateMonthBT = fbdr[columnName].ToString();

                        columnName = "CountDaysBT" + indexMonth.ToString();
                        int countDaysBP = 0;
                        // A database NULL converts to empty text and yields 0, but any non-empty
                        // text must parse, because int.Parse throws into the catch block
                        // otherwise.
                        if (fbdr[columnName].ToString() != "")
                            countDaysBP = int.Parse(fbdr[columnName].ToString());

                        columnName = "COUNTDAYSVACATION" + indexMonth.ToString();
                        int countDaysWithoutWork = 0;
                        if (fbdr[columnName].ToString() != "")
                            countDaysWithoutWork = int.Parse(fbdr[columnName].ToString());

                        columnName = "SumMonthBT" + indexMonth.ToString();
                        double sumMonthBT = 0;
                        // The sum follows the same rule as the day counts: empty text gives 0,
                        // otherwise double.Parse must succeed.
                        if (fbdr[columnName].ToString() != "")
                            sumMonthBT = double.Parse(fbdr[columnName].ToString());

                        DataRow dr = ds.Tables[tableName].NewRow();
                        dr["MONTHBT"] = dateMonthBT;
                        dr["WORKDAYS"] = countDaysBP;
                        dr["SUMBT"] = sumMonthBT;
                        dr["ProcentBT"] = procentSick;
                        dr["COUNTDAYSWITHOUTWORK"] = countDaysWithoutWork;
                        dr["SumMaxTarifStavkaForDay"] = sumMaxTarifStavkaForDay;
                        String tybRab = "СС";
                        dr["TYPEBT"] = tybRab;
                        double periodDays = 0;
                        // WH takes the slot's day count again, this time parsed as a double, and
                        // defaults to 0 when it cannot be parsed.
                        Double.TryParse(fbdr["COUNTDAYSBT" + indexMonth.ToString()].ToString(), out periodDays);
                        dr["WH"] = periodDays;
                        DateTime bt = DateTime.Now;
                        // When DateTime.TryParse fails it sets bt to DateTime.MinValue, so the
                        // DateTime.Now start value never survives a failed parse.
                        DateTime.TryParse(fbdr["BPERIOD" + indexMonth.ToString()].ToString(), out bt);
                        // BD and ED hold short date strings formatted by the current culture.
                        dr["BD"] = bt.ToShortDateString();
                        DateTime et = DateTime.Now;
                        DateTime.TryParse(fbdr["EPERIOD" + indexMonth.ToString()].ToString(), out et);
                        dr["ED"] = et.ToShortDateString();

                        // The row is added only when the date, day count and sum of the slot are
                        // all non-empty. For example, a trip with two filled months yields two
                        // rows and the other four slots are dropped.
                        if (fbdr["DateMonthBT" + indexMonth.ToString()].ToString() != "" && fbdr["CountDaysBT" + indexMonth.ToString()].ToString() != ""
                            && fbdr["SumMonthBT" + indexMonth.ToString()].ToString() != "")
                            ds.Tables[tableName].Rows.Add(dr);
                        
                    }
                }
                if (fbdr != null) fbdr.Close();
            }
            catch (Exception e)
            {
                // Any exception, including a failed int.Parse or double.Parse, is shown in a
                // message box, and the method still returns errList.
                MessageBox.Show(e.ToString(), "error в доступе к базе данных");
                fbcConnect.Close();
            }
            finally
            {
                fbcConnect.Close();
            }
            // errList carries whatever the getNewConnection calls added to it.
            return errList;
        }
    }
}
