/*
 * Builds the data set for a yearly wage report: an employee table, plus accrual and deduction
 * lines per employee with twelve monthly sums. initDataSet fills PROPS, SOTRS, NUCH and UDR from
 * Firebird on one connection. It then walks the NUCH and UDR rows, loading each employee's year of
 * JOURNALNAK entries and writing the month totals into m01..m12, with one progress-bar step per
 * row. The ISDATER constraint chooses the date column for the whole run: "1" selects DATER in the
 * SQL, the journal load and the monthly matching, and anything else selects DATEU. The static
 * helpers turn filter-model constraints into SQL clauses, most of them appended as " and (...)".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Talnovio.SimpleReport;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using PerpetuumSoft.Reporting.Components;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

using Talnovio.ProgressBar;

namespace Talnovio.WC.Reports.WageCalcLists
{
  public class WageListYear : DefaultSimpleReportForOneTable
  {
    #region Поля

    ProgressBar.ProgressBar pb = null;    // Этот класс сам ведает (запускает, рисует и закрывает) прогресс-баром в этой форме

    /// <summary>
    /// Report year as text. Each period bound is '01.01.' or '31.12.' plus this value, and each
    /// month key is '01.' plus the two-digit month plus this value. The SQL literals and the
    /// in-memory journal filters both depend on it.
    /// </summary>
    public string Year;

    #endregion

    #region Конструкторы

    public WageListYear(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager, string nameDataSource, Object dataSource, Form ownerForm, string year, Talnovio.ProgressBar.ProgressBar curProgressBar)
      : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
    {
      // Stored for initDataSet and the SQL builders, which all read the year from this field
      // rather than from the filter model.
      Year = year;
      this.pb = curProgressBar;
    }
    #endregion

    #region Методы наследуемые от базового класса

    /// <summary>
    /// Подготавливает датасет для печати
    /// </summary>
    protected override void initDataSet()
    {
      // With no filter model the method does nothing, so the data set stays as the base class left
      // it.
      if (this.fdm != null)
      {
        // Read once here, it picks the calendar (DATER) branch or the deduction-date (DATEU)
        // branch below. createSqlTextForGetSNu reads the same constraint, so the SQL and the
        // in-memory matching always agree on the date column.
        string isFinanceIspolz = Talnovio.DataModels.FilterModel.getConstrainFromFilterModel("ISDATER", fdm);
        // Employee rows for SOTRS. Year is passed explicitly, but createSqlTextForGetSNu reads the
        // field, and both hold the same value.
        StringBuilder sqlTextMain = createSqlTextForMainTaibleInReport(fdm, Year);
        ArrayList excP = new ArrayList();
        // One connection serves all four adapters. It is opened once inside the try, and Fill
        // leaves an already-open connection open, so every table is filled over the same session.
        FbConnection fbcon = this.managerConnection.getNewConnection(ref excP);
        FbDataAdapter adapMain = new FbDataAdapter(sqlTextMain.ToString(), fbcon);
        // NUCH holds accrual lines (codesnu above 2000) and UDR holds deduction lines (codesnu
        // below 2000). A code of exactly 2000 lands in neither table.
        StringBuilder sqlTextNuch = createSqlTextForGetNuch(fdm);
        FbDataAdapter adapNuch = new FbDataAdapter(sqlTextNuch.ToString(), fbcon);
        StringBuilder sqlTextUder = createSqlTextForGetUder(fdm);
        FbDataAdapter adapUder = new FbDataAdapter(sqlTextUder.ToString(), fbcon);
        ForOneTableViewFilterBaseForm formFilterModelAndDataModel = (ForOneTableViewFilterBaseForm)form;
        try
        {

          //подключаем----------------
          fbcon.Open();
          FbDataAdapter adapProps = new FbDataAdapter("select * from PROPS", fbcon);
          adapProps.Fill(DataSet, "PROPS");
          // SOTRS must be filled before the loops, because makeProgressBarStepAndCaption looks up
          // each employee's FIO there.
          adapMain.Fill(DataSet, "SOTRS");
          adapNuch.Fill(DataSet, "NUCH");
          adapUder.Fill(DataSet, "UDR");
          // Starts empty so the first row of NUCH always triggers a journal load. The variable is
          // not reset between the two loops, so UDR reuses the last NUCH journal when its first
          // employee is the same one.
          String curIdSotr = String.Empty;
          DataSet curDSNak = new DataSet();
          int progressConter = 0;
          object sender = System.Threading.Thread.CurrentThread;

          // Progress maximum is one step per line in NUCH and UDR together. For example, 40
          // accrual rows and 25 deduction rows give 65 steps.
          int maxProgressState = DataSet.Tables["NUCH"].Rows.Count + DataSet.Tables["UDR"].Rows.Count;
          Talnovio.ProgressBar.ShowProgressArgs e = new Talnovio.ProgressBar.ShowProgressArgs(maxProgressState, 0);
          // "1" sums by DATER (calendar month of accrual); any other value, including empty, sums
          // by DATEU.
          if (isFinanceIspolz == "1")
          {
            //получается по календарному
            foreach (DataRow curRow in DataSet.Tables["NUCH"].Rows)
            {
              string id_sotr_str = curRow["ID_SOTRUDNIK"].ToString();
              string caption = "Нарахування ";
              progressConter = makeProgressBarStepAndCaption(progressConter, sender, e, id_sotr_str, caption);
              // Cancelling from the progress bar leaves immediately, without relations or
              // DATEINFO. The finally block still closes the connection.
              if (e.Cancel) return;
              // NUCH and UDR are ordered by id_sotrudnik, so an employee's rows are contiguous and
              // the journal is queried once per run of rows. For rows for employees 7, 7, 9 the
              // journal is queried for 7, reused, then queried for 9.
              if (curIdSotr != id_sotr_str)
              {
                curIdSotr = id_sotr_str;
                curDSNak = getNakFromIdSotrPeriod(curIdSotr, ("01.01." + Year), ("31.12." + Year));
              }
              // Overwrites the row's twelve zero placeholders with that employee's journal sums
              // for this SNU.
              correctNuch(curRow, curDSNak);
            }
            // Deduction rows go through the same month summing as accruals; only the source table
            // and the caption differ.
            foreach (DataRow curRow in DataSet.Tables["UDR"].Rows)
            {
              string id_sotr_str = curRow["ID_SOTRUDNIK"].ToString();
              string caption = "Утримання ";
              progressConter = makeProgressBarStepAndCaption(progressConter, sender, e, id_sotr_str, caption);
              if (e.Cancel) return;
              if (curIdSotr != id_sotr_str)
              {
                curIdSotr = id_sotr_str;
                curDSNak = getNakFromIdSotrPeriod(curIdSotr, ("01.01." + Year), ("31.12." + Year));
              }
              correctNuch(curRow, curDSNak);
            }
            // Пересоздание отношений необходимо, чтобы таблица NUCH не отсекала таблицу NUCHS
            System.Data.DataRelation dr1 = new System.Data.DataRelation("NUCHS", DataSet.Tables["SOTRS"].Columns["ID_SOTRUDNIK"], DataSet.Tables["NUCH"].Columns["ID_SOTRUDNIK"], false);

            // The relation is created with createConstraints false, so no unique or foreign-key
            // constraint is added to SOTRS or NUCH. The name check stops a second run on the same
            // data set from adding a duplicate name, which Relations.Add rejects.
            if (!DataSet.Relations.Contains("NUCHS"))
              DataSet.Relations.Add(dr1);

            // Пересоздание отношений необходимо, чтобы таблица UDR не отсекала таблицу UDRS
            System.Data.DataRelation dr2 = new System.Data.DataRelation("UDRS", DataSet.Tables["SOTRS"].Columns["ID_SOTRUDNIK"], DataSet.Tables["UDR"].Columns["ID_SOTRUDNIK"], false);

            // Same guard for the deduction relation, which links SOTRS to UDR on ID_SOTRUDNIK.
            if (!DataSet.Relations.Contains("UDRS"))
              DataSet.Relations.Add(dr2);

          }
          else
          {
            //получается по дате удержания
            foreach (DataRow curRow in DataSet.Tables["NUCH"].Rows)
            {
              string id_sotr_str = curRow["ID_SOTRUDNIK"].ToString();
              string caption = "Нарахування ";
              progressConter = makeProgressBarStepAndCaption(progressConter, sender, e, id_sotr_str, caption);
              if (e.Cancel) return;
              if (curIdSotr != id_sotr_str)
              {
                curIdSotr = id_sotr_str;
                curDSNak = getNakFromIdSotrPeriodForDateU(curIdSotr, ("01.01." + Year), ("31.12." + Year));
              }
              correctNuchForDateU(curRow, curDSNak);
            }
            foreach (DataRow curRow in DataSet.Tables["UDR"].Rows)
            {
              string id_sotr_str = curRow["ID_SOTRUDNIK"].ToString();
              string caption = "Утримання ";
              progressConter = makeProgressBarStepAndCaption(progressConter, sender, e, id_sotr_str, caption);
              if (e.Cancel) return;
              if (curIdSotr != id_sotr_str)
              {
                curIdSotr = id_sotr_str;
                curDSNak = getNakFromIdSotrPeriodForDateU(curIdSotr, ("01.01." + Year), ("31.12." + Year));
              }
              correctNuchForDateU(curRow, curDSNak);
            }

            // Пересоздание отношений необходимо, чтобы таблица NUCH не отсекала таблицу NUCHS
            System.Data.DataRelation dr1 = new System.Data.DataRelation("NUCHS", DataSet.Tables["SOTRS"].Columns["ID_SOTRUDNIK"], DataSet.Tables["NUCH"].Columns["ID_SOTRUDNIK"], false);

            // The relation set-up is the same in both branches; only the summing above differs.
            if (!DataSet.Relations.Contains("NUCHS"))
              DataSet.Relations.Add(dr1);

            // Пересоздание отношений необходимо, чтобы таблица UDR не отсекала таблицу UDRS
            System.Data.DataRelation dr2 = new System.Data.DataRelation("UDRS", DataSet.Tables["SOTRS"].Columns["ID_SOTRUDNIK"], DataSet.Tables["UDR"].Columns["ID_SOTRUDNIK"], false);

            if (!DataSet.Relations.Contains("UDRS"))
              DataSet.Relations.Add(dr2);

          }
          // Создаем таблицу информирования о параметрах расчета
          createStructureTableForHeaderInfo(DataSet);
          //Добавляем информацию о дате расчета и последнего дня или даты удержания
          addDateInformation(DataSet, fdm);
        }
        catch (Exception ex)
        {
          // Any exception in the try reaches here. That includes an employee who has journal lines
          // but no SOTRS row, which makes makeProgressBarStepAndCaption index an empty array.
          MessageBox.Show("В журналах расчетов есть свдения о зп. сотрудников, которые были удалены из таблицы Сотрудники. Обратитьсь к разработчику. Далее свдения об ошибке для разработчика :  " + ex.ToString(), "error в доступе к базе данных");
          // tst always throws, so after the message box initDataSet ends with an exception instead
          // of returning normally.
          tst();
        }
        finally
        {
          // Runs on normal completion, on the cancel return and on the exception raised from the
          // catch.
          fbcon.Close();
        }

      }
    }

    /// <summary>
    /// Advances the shared counter by one and reports it before returning it, so the first row
    /// shows step 1 of the maximum. The caption is the given prefix followed by the employee's FIO
    /// from SOTRS. An empty id leaves the FIO blank; an id with no SOTRS row throws on rowsSS[0].
    /// </summary>
    private int makeProgressBarStepAndCaption(int progressConter, object sender, ShowProgressArgs e, String id_sotr_str, string caption)
    {
      String id_sotr_str_with_fio = String.Empty;
      if (!string.IsNullOrEmpty(id_sotr_str))
      {
        DataRow[] rowsSS = DataSet.Tables["SOTRS"].Select("ID_SOTRUDNIK=" + id_sotr_str);
        id_sotr_str_with_fio = rowsSS[0]["FIO"].ToString();
      }
      progressConter++;
      e.EventsSoFar = progressConter;
      e.Caption = (caption + id_sotr_str_with_fio);
      // The current thread object is passed as sender; e carries the running count, the maximum
      // and the Cancel flag that initDataSet checks after each step.
      pb.ShowProgress(sender, e);
      return progressConter;
    }

    /// <summary>
    /// Adds exactly one row to DATEINFO, which createStructureTableForHeaderInfo must have created
    /// first. If an assignment fails, for example a value that does not convert to the DATE column,
    /// the empty catch keeps the row with that column and any later one left null.
    /// </summary>
    private void addDateInformation(DataSet DataSet, FilterModel filterModel)
    {
      String dateBeg = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
      String dateEnd = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
      DataRow row = DataSet.Tables["DATEINFO"].NewRow();
      try
      {
        row["BEGDATE"] = dateBeg;
        row["ENDDATE"] = dateEnd;
      }
      catch
      { }
      DataSet.Tables["DATEINFO"].Rows.Add(row);
      // AcceptChanges marks the new row as unchanged, so the table holds no pending insert.
      DataSet.Tables["DATEINFO"].AcceptChanges();
    }

    /// <summary>
    /// Defines the DATEINFO table with two DATE columns, BEGDATE and ENDDATE, both with size 0. The
    /// table name and column names must match those addDateInformation writes.
    /// </summary>
    private static void createStructureTableForHeaderInfo(DataSet ds)
    {
      string headerTableConstName = "DATEINFO";
      List<ColumnBaseInfo> columnbasInfos = new List<ColumnBaseInfo>();
      string columnName = "BEGDATE";
      string columnType = "DATE";
      string columnSize = "0";
      ColumnBaseInfo columnbasInfo = new ColumnBaseInfo(columnName, columnType, int.Parse(columnSize), false);
      columnbasInfos.Add(columnbasInfo);
      columnName = "ENDDATE";
      columnType = "DATE";
      columnSize = "0";
      columnbasInfo = new ColumnBaseInfo(columnName, columnType, int.Parse(columnSize), false);
      columnbasInfos.Add(columnbasInfo);
      DataSetStructManager.createStructureForTableInDataSet(ref ds, headerTableConstName, columnbasInfos, true);

    }

    /// <summary>
    /// Builds a JOURNALNAK filter for one employee with DATER between dateBegin and dateEnd, and
    /// returns the filtered model's data source. correctNuch then reads the JOURNALNAK table from
    /// that data set. The form must be a ForOneTableViewFilterBaseForm or the cast throws.
    /// </summary>
    private DataSet getNakFromIdSotrPeriod(String id_sotr, string dateBegin, string dateEnd)
    {
      ForOneTableViewFilterBaseForm formFilterModelAndDataModel = (ForOneTableViewFilterBaseForm)form;
      DataModel dmJournalNak = formFilterModelAndDataModel.OpenSelectFunctions.getEmptyDataModelForTable("JOURNALNAK");
      FilterModel fdmJournalNak = dmJournalNak.getSqlTxts().createEmptyFilterModel();
      (fdmJournalNak["ID_SOTRUDNIK"]).ALiaseTableName = "JOURNALNAK";
      (fdmJournalNak["ID_SOTRUDNIK"]).Value = id_sotr;
      // ID_SOTRUDNIK must equal the employee id that the caller took from the NUCH or UDR row.
      fdmJournalNak["ID_SOTRUDNIK"].SqlOperation = SqlOperations.EQUAL;
      (fdmJournalNak["DATER"]).ALiaseTableName = "JOURNALNAK";
      (fdmJournalNak["DATER"]).LessValue = dateBegin;
      (fdmJournalNak["DATER"]).GreaterValue = dateEnd;
      // LessValue holds the lower bound and GreaterValue the upper one; initDataSet passes the
      // first and last day of Year.
      fdmJournalNak["DATER"].SqlOperation = SqlOperations.BETWEEN;
      dmJournalNak = formFilterModelAndDataModel.OpenSelectFunctions.getDataModelWithFilterModelForTable("JOURNALNAK", ref fdmJournalNak);
      return dmJournalNak.getDataSource();
    }

    /// <summary>
    /// Same as getNakFromIdSotrPeriod, except the period filter is on DATEU. It pairs with
    /// correctNuchForDateU, which matches on the same column.
    /// </summary>
    private DataSet getNakFromIdSotrPeriodForDateU(String id_sotr, string dateBegin, string dateEnd)
    {
      ForOneTableViewFilterBaseForm formFilterModelAndDataModel = (ForOneTableViewFilterBaseForm)form;
      DataModel dmJournalNak = formFilterModelAndDataModel.OpenSelectFunctions.getEmptyDataModelForTable("JOURNALNAK");
      FilterModel fdmJournalNak = dmJournalNak.getSqlTxts().createEmptyFilterModel();
      (fdmJournalNak["ID_SOTRUDNIK"]).ALiaseTableName = "JOURNALNAK";
      (fdmJournalNak["ID_SOTRUDNIK"]).Value = id_sotr;
      fdmJournalNak["ID_SOTRUDNIK"].SqlOperation = SqlOperations.EQUAL;
      (fdmJournalNak["DATEU"]).ALiaseTableName = "JOURNALNAK";
      (fdmJournalNak["DATEU"]).LessValue = dateBegin;
      (fdmJournalNak["DATEU"]).GreaterValue = dateEnd;
      fdmJournalNak["DATEU"].SqlOperation = SqlOperations.BETWEEN;
      dmJournalNak = formFilterModelAndDataModel.OpenSelectFunctions.getDataModelWithFilterModelForTable("JOURNALNAK", ref fdmJournalNak);
      return dmJournalNak.getDataSource();
    }

    /// <summary>
    /// Fills m01..m12 of one NUCH or UDR row. For each month it selects journal lines with the
    /// row's SNU and employee and a DATER exactly equal to the first of that month, then sums their
    /// S values. Lines dated on any other day are not counted. A month with no matches gets 0.
    /// </summary>
    private void correctNuch(DataRow row, DataSet ds)
    {
      for (int i = 1; i <= 12; i++)
      {
        // For i = 3 the key is '01.03.' plus Year in quotes, and the total goes to column m03.
        String curPeriod = ("'01." + i.ToString("00") + "." + Year + "'");
        double curSum = 0;
        foreach (DataRow curRow in ds.Tables["JOURNALNAK"].Select("ID_SNU=" + row["id_snu"] + " and ID_SOTRUDNIK=" + row["id_sotrudnik"] + " and DATER=" + curPeriod))
        {
          double curOneSum = 0;
          // An S value that does not parse, including DBNull (which becomes an empty string), adds
          // 0 instead of failing the row.
          double.TryParse(curRow["S"].ToString(), out curOneSum);
          curSum += curOneSum;
        }
        row["m" + i.ToString("00")] = curSum;
      }
      // Accepting the edits keeps the row unchanged in the data set after the twelve writes.
      row.AcceptChanges();
    }
    /// <summary>
    /// The DATEU counterpart of correctNuch: the same twelve-month loop and summing, with journal
    /// lines matched on DATEU.
    /// </summary>
    private void correctNuchForDateU(DataRow row, DataSet ds)
    {
      for (int i = 1; i <= 12; i++)
      {
        String curPeriod = ("'01." + i.ToString("00") + "." + Year + "'");
        double curSum = 0;
        foreach (DataRow curRow in ds.Tables["JOURNALNAK"].Select("ID_SNU=" + row["id_snu"] + " and ID_SOTRUDNIK=" + row["id_sotrudnik"] + " and DATEU=" + curPeriod))
        {
          double curOneSum = 0;
          double.TryParse(curRow["S"].ToString(), out curOneSum);
          curSum += curOneSum;
        }
        row["m" + i.ToString("00")] = curSum;
      }
      row.AcceptChanges();
    }

    private string getValueFromExecuteSQL(string fieldName, string sqltext)
    {
      string ret = String.Empty;
      StringBuilder sqlTextMain = new StringBuilder(sqltext);
      FbCommand cm = new FbCommand();
      ArrayList excP = null;
      FbConnection fbcon = this.managerConnection.getNewConnection(ref excP);
      fbcon.Open();
      cm.Connection = fbcon;
      cm.Transaction = cm.Connection.BeginTransaction();
      cm.CommandText = sqlTextMain.ToString();
      FbDataReader reader = null;
      try
      {
        reader = cm.ExecuteReader();
        while (reader.Read())
        {
          ret = reader[fieldName].ToString();
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
      }
      finally
      {
        fbcon.Close();
      }
      return ret;
    }

    private void tst()
    {
      throw new Exception("The method or operation is not implemented.");
    }

    private StringBuilder createSqlTextForGetTotalSumSnu()
    {
      StringBuilder sqlText = new StringBuilder();

      sqlText.Append("select  ");
      sqlText.Append("jczp.id_snu, ");
      sqlText.Append("(select pgetcode.codesnu from getcodesnu(jczp.id_snu) pgetcode)as codesnu, ");
      sqlText.Append("s.namesnu, ");
      sqlText.Append("sum( coalesce(jczp.s,0)) as SUMSNU ");
      sqlText.Append("from ");
      createMainTableName(ref fdm, ref sqlText, "jczp");
      sqlText.Append("left join snu s on s.id_snu=jczp.id_snu ");

      return sqlText;
    }

    /// <summary>
    /// Deduction query: the shared select plus the filter clauses, then codesnu below 2000. Rows
    /// are grouped per employee and SNU. They are ordered by employee so initDataSet's per-employee
    /// journal reuse works, and within an employee by SNU code descending.
    /// </summary>
    private StringBuilder createSqlTextForGetUder(FilterModel filterModel)
    {
      StringBuilder sqlText = new StringBuilder();
      sqlText = createSqlTextForGetSNu(filterModel);
      // typeWhere 1 is needed because createSqlTextForGetSNu has already opened the WHERE clause,
      // so every appended clause starts with "and".
      addConstrainToWhereExpression(ref filterModel, ref sqlText, 1);
      sqlText.Append(" and  jczp.codesnu < 2000 ");
      sqlText.Append(" group by jczp.id_sotrudnik,jczp.id_snu,s.codesnu, s.namesnu");
      sqlText.Append(" order by jczp.id_sotrudnik asc, s.codesnu desc");
      return sqlText;
    }

    private static void addSnuConstrain(FilterModel filterModel, StringBuilder sqlText)
    {
      string testPredPeriodCalc = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
      string dateCalc = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
      if (!string.IsNullOrEmpty(testPredPeriodCalc) && testPredPeriodCalc.Contains("YES") && !string.IsNullOrEmpty(dateCalc))
      {
        string testIsOnlyNotPayd = FilterModel.getConstrainFromFilterModel("ISONLYNOTPAYD", filterModel);
        if (!string.IsNullOrEmpty(testIsOnlyNotPayd) && testIsOnlyNotPayd.Contains("YES"))
        {
          sqlText.Append(" and (");
          sqlText.Append(" jczp.codesnu not in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) ");
          sqlText.Append(" )");

        }
      }
    }


    /// <summary>
    /// Accrual query. It matches createSqlTextForGetUder except that it takes codesnu above 2000
    /// and orders SNU codes ascending within each employee.
    /// </summary>
    private StringBuilder createSqlTextForGetNuch(FilterModel filterModel)
    {
      StringBuilder sqlText = new StringBuilder();
      sqlText = createSqlTextForGetSNu(filterModel);
      addConstrainToWhereExpression(ref filterModel, ref sqlText, 1);
      sqlText.Append(" and  jczp.codesnu > 2000 ");
      sqlText.Append(" group by jczp.id_sotrudnik,jczp.id_snu,s.codesnu, s.namesnu");
      sqlText.Append(" order by jczp.id_sotrudnik asc, s.codesnu");
      return sqlText;
    }

    /// <summary>
    /// Shared select for NUCH and UDR. It returns distinct employee/SNU pairs with journal lines
    /// inside Year, together with twelve literal 0.00 month columns that correctNuch later
    /// overwrites. The date column in the WHERE follows ISDATER, like the branch in initDataSet.
    /// </summary>
    private StringBuilder createSqlTextForGetSNu(FilterModel filterModel)
    {
      string testFinance = FilterModel.getConstrainFromFilterModel("ISDATER", filterModel);
      // Apostrophes in Year are doubled so the value stays inside the quoted literal built below.
      string dBegin = "01.01." + escapeSqlLiteral(Year);
      string dEnd = "31.12." + escapeSqlLiteral(Year);
      dBegin = "'" + dBegin + "'";
      dEnd = "'" + dEnd + "'";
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
      if (testFinance == "1")
      {
        // The s.id_snu>0 condition drops journal lines with no matching SNU row, even though snu
        // is joined with a left join.
        sqlText.Append(" where (jczp.dater>=" + dBegin + ") and (jczp.dater<=" + dEnd + ") and s.id_snu>0 ");
      }
      else
      {
        sqlText.Append(" where (jczp.dateu>=" + dBegin + ") and (jczp.dateu<=" + dEnd + ") and s.id_snu>0 ");
      }
      return sqlText;
    }

    /// <summary>
    /// Создает сиквел-текст для создания главной таблицы
    /// </summary>
    /// <param name="filterModel">сиквел-модель</param>
    private StringBuilder createSqlTextForMainTaibleInReport(FilterModel filterModel, string Year)
    {
      string testIsSfinUses = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", this.fdm);
      StringBuilder sqlText = new StringBuilder();

      sqlText.Append("select distinct ");
      sqlText.Append(" sotr.id_sotrudnik,sotr.tabnumber,sotr.idcode,sotr.fio,p.namepositions, kat.namekategory, rnk.namerank , sotr.BEGWORKDATE, sotr.ENDWORKDATE, ");
      sqlText.Append(" '01.01." + escapeSqlLiteral(Year) + "' as begindateperiod, '31.12." + escapeSqlLiteral(Year) + "' as enddateperiod, ");

      sqlText.Append(" dep.ID_DEPARTMANTS,dep.codedep,dep.namedep ");
      sqlText.Append(" from sotrudnik sotr ");

      // Adds the department, position, category and rank joins that the select list and the ORDER
      // BY refer to.
      createMainTableName(ref filterModel, ref sqlText, "jc");
      //-----Условия для отбора
      string dep = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
      string sotr = FilterModel.getConstrainFromFilterModel("ISONESOTRUDNIK", filterModel);
      if (dep.Contains("YES") || sotr.Contains("YES"))
      {
        sqlText.Append(" where 1=1 ");
        // typeWhere 1 makes every appended clause start with "and", so they can follow the
        // always-true WHERE condition.
        addConstrainToWhereExpression(ref filterModel, ref sqlText, 1);
      }
      // Any non-empty ISFIOORDER value switches to ordering by name within each department.
      string IsFIOOrder = FilterModel.getConstrainFromFilterModel("ISFIOORDER", filterModel);
      if (string.IsNullOrEmpty(IsFIOOrder))
      {
        sqlText.Append(" order by dep.codedep, sotr.tabnumber, kat.codekategory,rnk.nrank ");
      }
      else
      {
        sqlText.Append(" order by dep.codedep, sotr.fio");
      }

      return sqlText;
    }

    //добавление условия важности в where-башку
    private void addConstrainToWhereExpression(ref FilterModel filterModel, ref StringBuilder sqlText, int typeWhere)
    {
      // По отдельному работнику
      addAndSotrudnikIdConstrain(ref filterModel, ref sqlText, typeWhere);
      // По отдельному подразделению
      addAndDepartmantIdConstrain(ref filterModel, ref sqlText, typeWhere);
      // По списку кодов подразделений
      addAndDepartmantCodeListConstrain(ref filterModel, ref sqlText);
      // По списку табельных сомеров сотрудников
      addAndSotrudnikCodeListConstrain(ref filterModel, ref sqlText);
      // По категории работников
      addAndKategorySotrudnikIdConstrain(ref filterModel, ref sqlText);
    }

    /// <summary>
    /// Установить условие запроса на использование только категории сотрудников
    /// </summary>
    /// <param name="filterModel">Модель фильтра по таблице</param>
    /// <param name="sqlText">Текст SQl-запроса</param>
    private void addAndKategorySotrudnikIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
    {
      string isKategorySot = FilterModel.getConstrainFromFilterModel("ISONEKATSOTRUDNIK", filterModel);
      string idKatSot = FilterModel.getConstrainFromFilterModel("ID_KATEGORY", filterModel);
      if (!string.IsNullOrEmpty(isKategorySot) && !string.IsNullOrEmpty(idKatSot))
      {
        if (isKategorySot.Contains("YES") && isIntegerValue(idKatSot))
        {
          sqlText.Append(" and (");
          sqlText.Append(" sotr.id_kategory = " + idKatSot);
          sqlText.Append(" )");
        }

      }
    }

    /// <summary>
    /// Restricts to one employee id. The id is inserted only if it parses as a long, so a
    /// non-numeric value drops the condition instead of reaching the SQL.
    /// </summary>
    private static void addAndSotrudnikIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText, int typeWhere)
    {
      string isSotr = FilterModel.getConstrainFromFilterModel("ISONESOTRUDNIK", filterModel);
      string idSotr = FilterModel.getConstrainFromFilterModel("ID_SOTRUDNIK", filterModel);
      if (!string.IsNullOrEmpty(isSotr) && !string.IsNullOrEmpty(idSotr))
      {
        if (isSotr.Contains("YES") && isIntegerValue(idSotr))
        {
          if (typeWhere == 0)
          {
            sqlText.Append(" (");
            sqlText.Append(" sotr.ID_SOTRUDNIK = " + idSotr);
            sqlText.Append(" )");
          }
          else
          {
            sqlText.Append(" and (");
            sqlText.Append(" sotr.ID_SOTRUDNIK = " + idSotr);
            sqlText.Append(" )");
          }
        }
      }
    }
    /// <summary>
    /// Turns TABNUMLIST into an IN list. "12,,15" splits to 12 and 15 and gives " and (
    /// sotr.tabnumber in (12,15) )". If any entry fails to parse as a long, no clause is added at
    /// all.
    /// </summary>
    private static void addAndSotrudnikCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
    {
      string isSotr = FilterModel.getConstrainFromFilterModel("ISSOTRUDNIKLIST", filterModel);
      string tablistSotr = FilterModel.getConstrainFromFilterModel("TABNUMLIST", filterModel);
      if (!string.IsNullOrEmpty(isSotr) && !string.IsNullOrEmpty(tablistSotr))
      {
        string[] tabNumArrays = tablistSotr.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        if (isSotr.Contains("YES") && tabNumArrays.Length > 0 && areIntegerValues(tabNumArrays))
        {
          sqlText.Append(" and (");
          StringBuilder sb = new StringBuilder(tabNumArrays[0]);
          for (int i = 1; i < tabNumArrays.Length; i++)
          {
            sb.Append("," + tabNumArrays[i]);
          }
          sqlText.Append(" sotr.tabnumber in (" + sb.ToString() + ")");
          sqlText.Append(" )");
        }

      }
    }

    /// <summary>
    /// Same as the tab-number list, but reads CODEDEPLIST and filters dep.codedep, so the query
    /// must have joined departmants as dep.
    /// </summary>
    private static void addAndDepartmantCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
    {
      string isDep = FilterModel.getConstrainFromFilterModel("ISDEPARTMANTSLIST", filterModel);
      string codelistDep = FilterModel.getConstrainFromFilterModel("CODEDEPLIST", filterModel);
      if (!string.IsNullOrEmpty(isDep) && !string.IsNullOrEmpty(codelistDep))
      {
        string[] codeArray = codelistDep.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        if (isDep.Contains("YES") && codeArray.Length > 0 && areIntegerValues(codeArray))
        {
          sqlText.Append(" and (");
          StringBuilder sb = new StringBuilder(codeArray[0]);
          for (int i = 1; i < codeArray.Length; i++)
          {
            sb.Append("," + codeArray[i]);
          }
          sqlText.Append(" dep.codedep in (" + sb.ToString() + ")");
          sqlText.Append(" )");
        }

      }
    }

    /// <summary>
    /// One-department restriction on dep.id_departmants. It follows the same flag, integer and
    /// typeWhere rules as the single-employee clause.
    /// </summary>
    private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText, int typeWhere)
    {
      string isDep = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
      string idDep = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
      if (!string.IsNullOrEmpty(isDep) && !string.IsNullOrEmpty(idDep))
      {
        if (isDep.Contains("YES") && isIntegerValue(idDep))
        {
          if (typeWhere == 0)
          {
            sqlText.Append(" (");
            sqlText.Append(" dep.id_departmants = " + idDep);
            sqlText.Append(" )");
          }
          else
          {
            sqlText.Append(" and (");
            sqlText.Append(" dep.id_departmants = " + idDep);
            sqlText.Append(" )");
          }
        }
      }
    }

    private static string getDepartmantIdConstrain(ref FilterModel filterModel)
    {
      string isDep = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
      string idDep = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
      if (!string.IsNullOrEmpty(isDep) && !string.IsNullOrEmpty(idDep))
      {
        if (isDep.Contains("YES"))
        {
          return idDep;
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Взять значение Sfin
    /// </summary>
    /// <param name="filterModel">Опорная модель фильтрации</param>
    /// <returns>Возвращается значение кода Sfin </returns>
    private static string getSFinIdConstrain(ref FilterModel filterModel)
    {
      string isSfin = FilterModel.getConstrainFromFilterModel("USESOURCEFINANCE", filterModel);
      string idSfin = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel);
      if (!string.IsNullOrEmpty(isSfin) && !string.IsNullOrEmpty(idSfin))
      {
        if (isSfin.Contains("YES"))
        {
          return idSfin;
        }
      }
      return string.Empty;
    }

    private static void addAndSfinIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
    {
      string isSfin = FilterModel.getConstrainFromFilterModel("USESOURCEFINANCE", filterModel);
      string idSfin = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", filterModel);
      if (!string.IsNullOrEmpty(isSfin) && !string.IsNullOrEmpty(idSfin))
      {
        if (isSfin.Contains("YES") && isIntegerValue(idSfin))
        {
          sqlText.Append(" and (");
          sqlText.Append(" sfin.ID_SOURCEFINANCE = " + idSfin);
          sqlText.Append(" )");
        }
      }
    }

    /// <summary>
    /// прикручиа главные таблицы
    /// </summary>
    private static void createMainTableName(ref FilterModel filterModel, ref StringBuilder sqlText, String mainTableSecondName)
    {
      sqlText.Append("left join departmants dep on dep.id_departmants=sotr.id_departmants ");
      sqlText.Append("left join positions p on p.id_positions=sotr.id_positions ");
      sqlText.Append("left join kategory kat on kat.id_kategory=sotr.id_kategory ");
      sqlText.Append("left join rank rnk on rnk.id_rank=sotr.id_rank ");
    }

    /// <summary>
    /// Uses long.TryParse with default styles: "-5" and " 5 " pass, while "5.0", "" and null fail.
    /// </summary>
    private static bool isIntegerValue(string value)
    {
      long number;
      return long.TryParse(value, out number);
    }

    /// <summary>
    /// Returns true for an empty array, so callers also check that the array has at least one
    /// element.
    /// </summary>
    private static bool areIntegerValues(string[] values)
    {
      foreach (string value in values)
      {
        if (!isIntegerValue(value)) return false;
      }
      return true;
    }

    /// <summary>
    /// Doubles each apostrophe and passes null through; concatenating null then just leaves the
    /// date prefix.
    /// </summary>
    private static string escapeSqlLiteral(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }

    #endregion
  }
}
