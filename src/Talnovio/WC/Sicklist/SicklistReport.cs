/*
 * Builds the data set for a sick-list report from a Firebird database, keyed by the ID_SICKLIST
 * constraint taken from the filter model. initDataSet loads three adapter-filled tables: REPTABLE1
 * from a join of calculation, sick-list, employee and department rows, REPTABLE3 from the
 * sick-list row, and PROPS in full. It then calls two helpers that each declare a nine-column
 * table (REPTABLE2, REPTABLE4) and split the sick-list row's six numbered slot column groups into
 * one report row per slot, choosing slots by their TYPESICKLIST value. Every query embeds the ID
 * as a quoted string literal through quoteSqlValue, and the helpers share the inherited DataSet
 * and fdm members with initDataSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talnovio.ManagerConnection;
using PerpetuumSoft.Reporting.Components;
using Talnovio.DataModels;
using FirebirdSql.Data.FirebirdClient;
using System.Collections;
using Talnovio.SimpleReport;
using System.Windows.Forms;
using System.Data;


namespace Talnovio.WC.Sicklist
{
    /// <summary>
    /// Report over a single sick list; all rows come from initDataSet, and construction only
    /// forwards every argument to the base class.
    /// </summary>
    public class SicklistReport : DefaultSimpleReportForOneTable
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="manConnection">Класс с информацией о подключении</param>
        /// <param name="fdm">Модель условий фильтра, по которой делается выборка данных</param>
        /// <param name="repName">Название(Идентификатор) отчет.</param>
        /// <param name="reportManager">Ссылка на компонент формирования отчетов входящий в проект,
        /// чтобы можно было всплывать всплывающие окна</param>
        /// <param name="nameDataSource">Имя набора данных, генерируемых в отчете</param>
        /// <param name="dataSource">Указатель на класс, который определяет состав данных</param>
        public SicklistReport(ManagerConnectionSystem manConnection,
            FilterModel fdm, String repName, ReportManager reportManager,
            String nameDataSource, Object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        /// <summary>
        /// Значение для подстановки в текст запроса в виде строкового литерала
        /// </summary>
        /// <param name="value">Значение условия фильтра</param>
        /// <returns></returns>
        private static String quoteSqlValue(Object value)
        {
            // A null value becomes empty text, so the result is the literal ''; doubling each
            // quote keeps the value inside one literal, e.g. ab'c becomes 'ab''c'.
            String text = value == null ? "" : value.ToString();
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Создание запроса. Первая часть
        /// </summary>
        /// <param name="filterModel">Набор данных для фильтрации выборки</param>
        /// <returns></returns>
        private StringBuilder createSqlTextForFirstPart(FilterModel filterModel)
        {
            StringBuilder sqlText = new StringBuilder();
            // Left joins start from SICKLISTCALC, but the where clause on sl.id_sicklist drops
            // calculation rows with no matching SICKLIST row, because a comparison with null is
            // never true in SQL.
            sqlText.Append("select slc.*, d.codedep, sotr.tabnumber, sotr.fio, sotr.IDCODE,sl.Begindatesicklist, ");
            sqlText.Append("sl.Enddatesicklist, sl.ProcentSicklist, sl.SumMonthOklad, sl.SumMonthOklad, ");
            sqlText.Append("sl.id_sotrodnik, sl.SUMMEDIUM , sotr.id_departmants from SICKLISTCALC slc ");
            sqlText.Append("left join SICKLIST sl on sl.id_sicklist=slc.id_sicklist ");
            sqlText.Append("left join SOTRUDNIK sotr on sl.id_sotrodnik=sotr.id_sotrudnik ");
            sqlText.Append("left join DEPARTMANTS d on sotr.id_departmants=d.id_departmants ");
            // The ID is always written as a quoted literal, e.g. a constraint of 42 gives where
            // sl.id_sicklist='42'.
            sqlText.Append(" where sl.id_sicklist=" +
                quoteSqlValue(FilterModel.getConstrainFromFilterModel("ID_SICKLIST", filterModel)));

            return sqlText;
        }
        /// <summary>
        /// Создание запроса. Вторая часть
        /// </summary>
        /// <param name="filterModel">Набор данных для фильтрации выборки</param>
        /// <returns></returns>
        private StringBuilder createSqlTextForSecondPart(FilterModel filterModel)
        {
            StringBuilder sqlText = new StringBuilder();
            // Selects the whole SICKLIST row for the filtered ID; both helpers read its numbered
            // slot columns through a reader over this query.
            sqlText.Append("select s.* from SICKLIST s");
            sqlText.Append(" where s.id_sicklist=" +
                quoteSqlValue(FilterModel.getConstrainFromFilterModel("ID_SICKLIST", filterModel)));

            return sqlText;
        }
        /// <summary>
        /// Создание запроса. Третья часть
        /// </summary>
        /// <param name="filterModel">Набор данных для фильтрации выборки</param>
        /// <returns></returns>
        private StringBuilder createSqlTextForEndPart(FilterModel filterModel)
        {
            StringBuilder sqlText = new StringBuilder();
            // Same selection as the second part with a trailing space; initDataSet loads its
            // result into REPTABLE3.
            sqlText.Append("select s.* ");
            sqlText.Append(" from SICKLIST s");
            sqlText.Append(" where s.id_sicklist=" +
                quoteSqlValue(FilterModel.getConstrainFromFilterModel("ID_SICKLIST", filterModel)) + " ");
            return sqlText;
        }
        /// <summary>
        /// Реализация метода initDataSet.
        /// Происходит формирование набора данных
        /// </summary>
        protected override void initDataSet()
        {
            // Without a filter model no query runs and the data set is left as it was.
            if (fdm == null)
            {
                return;
            }
            StringBuilder sqlText = createSqlTextForFirstPart(fdm);
            ArrayList errList = new ArrayList();
            // One connection serves all three adapters; errList is passed by reference so
            // getNewConnection can add its errors to it.
            FbConnection fbcConnect = managerConnection.getNewConnection(ref errList);
            FbDataAdapter fdaHelper = new FbDataAdapter(sqlText.ToString(), fbcConnect);
            StringBuilder sqlText3 = createSqlTextForEndPart(fdm);
            FbDataAdapter fdaHelper3 = new FbDataAdapter(sqlText3.ToString(), fbcConnect);
            // Добавим данные в этот НД. Данные добавятся в заранее созданную структуру таблицы 
            fdaHelper.Fill(DataSet, "REPTABLE1");
            // Добавим данные в этот НД. Данные добавятся в заранее созданную структуру таблицы 
            fdaHelper3.Fill(DataSet, "REPTABLE3");
            // PROPS is loaded in full with no filter, into its own table beside the report tables.
            FbDataAdapter fdaHelper4 = new FbDataAdapter("select * from PROPS", fbcConnect);
            fdaHelper4.Fill(DataSet, "PROPS");
            //  -------------- Обработка за sicklist
            errList = ConfigSickListForSS(errList, fbcConnect);
            errList = ConfigSickListForRD(errList, fbcConnect);

        }

        /// <summary>
        /// Declares REPTABLE2 and fills it from the sick-list row's slots whose type is exactly
        /// "СС"; the row is read through a reader on its own connection, fbcConnect1, while the
        /// passed connection is opened in the try and closed in finally.
        /// </summary>
        private ArrayList ConfigSickListForSS(ArrayList errList, FbConnection fbcConnect)
        {
            
            FbConnection fbcConnect1 = managerConnection.getNewConnection(ref errList);
            DataSet actualReportDataSet = DataSet;
            StringBuilder sqlText13 = createSqlTextForSecondPart(fdm);
            ParamValues paramValuesSelectT2 = new ParamValues();
            ArrayList queryErrorsT2 = new ArrayList();
            FbDataReader mainReaderT3 = null;
            // Opens a reader over the second-part query on fbcConnect1; the null check before the
            // loop covers the case where no reader is produced.
            DataModel.configReaderForSelect(fbcConnect1, sqlText13.ToString(), ref paramValuesSelectT2, out mainReaderT3);
            try
            {
                fbcConnect.Open();
                // Создание таблицы для данных отчета. Объявление заранее только структуры таблицы
                // как таковых нет
                String tableName = "REPTABLE2";
                // Nine columns are declared; ProcentSicklist is the only one built with true as
                // the last argument, and all other columns use false.
                List<ColumnBaseInfo> columnsInfo = new List<ColumnBaseInfo>();

                String columnName = "MONTHSL";
                ColumnBaseInfo monthSlColumn = new ColumnBaseInfo(columnName, "VARCHAR", 30, false);
                columnsInfo.Add(monthSlColumn);
                columnName = "WORKDAYS";
                ColumnBaseInfo workDaysColumn = new ColumnBaseInfo(columnName, "INTEGER", 0, false);
                columnsInfo.Add(workDaysColumn);
                columnName = "SUMSL";
                ColumnBaseInfo sumSlColumn = new ColumnBaseInfo(columnName, "DOUBLE", 0, false);
                columnsInfo.Add(sumSlColumn);
                columnName = "ProcentSicklist";
                ColumnBaseInfo procentSicklistColumn = new ColumnBaseInfo(columnName, "DOUBLE", 0, true);
                columnsInfo.Add(procentSicklistColumn);
                columnName = "SumMaxTarifStavkaForDay";
                ColumnBaseInfo sumMaxTarifStavkaForDayColumn = new ColumnBaseInfo(columnName, "DOUBLE", 0,false);
                columnsInfo.Add(sumMaxTarifStavkaForDayColumn);
                columnName = "TYPESICKLIST";
                ColumnBaseInfo typeSicklistColumn = new ColumnBaseInfo(columnName, "VARCHAR", 30, false);
                columnsInfo.Add(typeSicklistColumn);
                columnName = "WH";
                ColumnBaseInfo whColumn = new ColumnBaseInfo(columnName, "DOUBLE", 0, false);
                columnsInfo.Add(whColumn);
                columnName = "BD";
                ColumnBaseInfo bdColumn = new ColumnBaseInfo(columnName, "DATE", 0, false);
                columnsInfo.Add(bdColumn);
                columnName = "ED";
                ColumnBaseInfo edColumn = new ColumnBaseInfo(columnName, "DATE", 0, false);
                columnsInfo.Add(edColumn);

                // Сформируем на основе полученных данных структуру таблицы, но не заведем в эту таблицу
                // конкретных данных
                DataSetStructManager.createStructureForTableInDataSet(ref actualReportDataSet,
                    tableName, columnsInfo, true);
                // TN is the filter ID as text; if the constraint is null, calling ToString throws
                // and control passes to the catch below.
                String TN = FilterModel.getConstrainFromFilterModel("ID_SICKLIST", fdm).ToString();
                
                if (mainReaderT3 != null)
                    while (mainReaderT3.Read())
                    {
                        // The IDs are compared as strings, so a row value of 42 matches a TN of
                        // "42"; this repeats the filter already applied by the query.
                        if (TN == mainReaderT3["ID_SICKLIST"].ToString())
                        {
                            // In this helper the percentage and average are read from
                            // PROCENTSICKLIST2 and SUMMEDIUM2; an empty or unparsable value makes
                            // TryParse leave 0.
                            columnName = "PROCENTSICKLIST2";
                            double ProcentSicklist = 0;
                            double.TryParse(mainReaderT3[columnName].ToString(), out ProcentSicklist);
                            columnName = "SUMMEDIUM2";
                            double SumMaxTarifStavkaForDay = 0;
                            double.TryParse(mainReaderT3[columnName].ToString(), out SumMaxTarifStavkaForDay);

                            // There are six slots, addressed by suffix, e.g. i = 3 reads
                            // TYPESICKLIST3, DateMonthSickList3, CountDaysMonthSickList3,
                            // SumMonthSickList3, WH3, BD3 and ED3.
                            for (int i = 1; i <= 6; ++i)
                            {
                                // Only slots whose type text equals this exact literal produce a
                                // row; every other slot is skipped.
                                if (mainReaderT3["TYPESICKLIST" + i.ToString()].ToString() == "СС")
                                {
                                    
                                    columnName = "DateMonthSickList" + i.ToString();
                                    String MONTHSL = mainReaderT3[columnName].ToString();

                                    columnName = "CountDaysMonthSickList" + i.ToString();
                                    int MONTHSL1 = 0;
                                    // An empty value leaves 0, but a non-empty value that is not
                                    // an integer (e.g. "5.5") makes int.Parse throw, which ends
                                    // the whole read in the catch.
                                    if (mainReaderT3[columnName].ToString() != "") MONTHSL1 = int.Parse(mainReaderT3[columnName].ToString());
                                    
                                    columnName = "SumMonthSickList" + i.ToString();
                                    double MONTHSL2 = 0;
                                    // double.Parse uses the current culture, so the decimal
                                    // separator stored in the text must match it or the method
                                    // throws into the catch.
                                    if (mainReaderT3[columnName].ToString() != "") MONTHSL2 = double.Parse(mainReaderT3[columnName].ToString());

                                    // Новая строка для помещения данных в НД
                                    DataRow newRow = actualReportDataSet.Tables[tableName].NewRow();
                                    // Заполняем значения в ячейках строки
                                    newRow["MONTHSL"] = MONTHSL;
                                    // Days, sum, percentage and average are written as numbers;
                                    // the percentage and average are the same for every slot taken
                                    // from one row.
                                    newRow["WORKDAYS"] = MONTHSL1;
                                    newRow["SUMSL"] = MONTHSL2;
                                    newRow["ProcentSicklist"] = ProcentSicklist;
                                    newRow["SumMaxTarifStavkaForDay"] = SumMaxTarifStavkaForDay;

                                    // The type is read again from the slot and so always equals
                                    // the literal matched above.
                                    String TYPESICKLIST = mainReaderT3["TYPESICKLIST" + i.ToString()].ToString();
                                    newRow["TYPESICKLIST"] = TYPESICKLIST;
                                    double WH = 0;
                                    double.TryParse(mainReaderT3["WH" + i.ToString()].ToString(), out WH);
                                    newRow["WH"] = WH;
                                    DateTime BD = DateTime.Now;
                                    DateTime.TryParse(mainReaderT3["BD" + i.ToString()].ToString(), out BD);
                                    // BD and ED are written as the short date text of the current
                                    // culture.
                                    newRow["BD"] = BD.ToShortDateString();
                                    DateTime ED = DateTime.Now;
                                    DateTime.TryParse(mainReaderT3["ED" + i.ToString()].ToString(), out ED);
                                    newRow["ED"] = ED.ToShortDateString();
                                    // Добавляем строку в НД, если месяц, количество дней и сумма заполнены
                                    if (
                                    (mainReaderT3["DateMonthSickList" + i.ToString()].ToString() != "") &&
                                    (mainReaderT3["CountDaysMonthSickList" + i.ToString()].ToString() != "") &&
                                    (mainReaderT3["SumMonthSickList" + i.ToString()].ToString() != "")
                                        )
                                    {
                                        
                                        // A row is built for every matching slot but joins the
                                        // table only when month, days and sum are all non-empty,
                                        // e.g. a slot with month and days but an empty sum adds
                                        // nothing.
                                        actualReportDataSet.Tables[tableName].Rows.Add(newRow);
                                    }

                                }
                            }
                        }
                    }
                
                if (mainReaderT3 != null) mainReaderT3.Close();
            }
            catch (Exception ex)
            {
                // Any exception, including parse failures, is shown in a message box and not
                // rethrown; rows already added to REPTABLE2 stay in the table.
                MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
                fbcConnect.Close();
            }
            finally
            {
                // finally closes the passed connection whether or not an exception occurred.
                fbcConnect.Close();
            }
            // Returns the same list it received, with whatever getNewConnection added.
            return errList;
        }

        /// <summary>
        /// Mirrors ConfigSickListForSS, but fills REPTABLE4 from slots of type "РД" and reads the
        /// percentage and average from ProcentSicklist and SUMMEDIUM instead of the suffixed
        /// columns.
        /// </summary>
        private ArrayList ConfigSickListForRD(ArrayList errList, FbConnection fbcConnect)
        {
            FbConnection fbcConnect1 = managerConnection.getNewConnection(ref errList);
            DataSet actualReportDataSet = DataSet;
            StringBuilder sqlText13 = createSqlTextForSecondPart(fdm);
            ParamValues paramValuesSelectT2 = new ParamValues();
            ArrayList queryErrorsT2 = new ArrayList();
            FbDataReader mainReaderT3 = null;
            // Runs the same second-part query as the SS helper, through a new reader on a fresh
            // connection from getNewConnection.
            DataModel.configReaderForSelect(fbcConnect1, sqlText13.ToString(), ref paramValuesSelectT2, out mainReaderT3);
            try
            {                
                // Opens the connection passed from initDataSet, which the SS helper closed in its
                // finally block.
                fbcConnect.Open();
                // Создание таблицы для данных отчета. Объявление заранее только структуры таблицы
                // как таковых нет
                String tableName = "REPTABLE4";
                // The column list matches REPTABLE2 column for column, so both slot tables have
                // the same layout.
                List<ColumnBaseInfo> columnsInfo = new List<ColumnBaseInfo>();

                String columnName = "MONTHSL";
                ColumnBaseInfo monthSlColumn = new ColumnBaseInfo(columnName, "VARCHAR", 30, false);
                columnsInfo.Add(monthSlColumn);
                columnName = "WORKDAYS";
                ColumnBaseInfo workDaysColumn = new ColumnBaseInfo(columnName, "INTEGER", 0, false);
                columnsInfo.Add(workDaysColumn);
                columnName = "SUMSL";
                ColumnBaseInfo sumSlColumn = new ColumnBaseInfo(columnName, "DOUBLE", 0, false);
                columnsInfo.Add(sumSlColumn);
                columnName = "ProcentSicklist";
                ColumnBaseInfo procentSicklistColumn = new ColumnBaseInfo(columnName, "DOUBLE", 0, true);
                columnsInfo.Add(procentSicklistColumn);
                columnName = "SumMaxTarifStavkaForDay";
                ColumnBaseInfo sumMaxTarifStavkaForDayColumn = new ColumnBaseInfo(columnName, "DOUBLE", 0, false);
                columnsInfo.Add(sumMaxTarifStavkaForDayColumn);
                columnName = "TYPESICKLIST";
                ColumnBaseInfo typeSicklistColumn = new ColumnBaseInfo(columnName, "VARCHAR", 30, false);
                columnsInfo.Add(typeSicklistColumn);
                columnName = "WH";
                ColumnBaseInfo whColumn = new ColumnBaseInfo(columnName, "DOUBLE", 0, false);
                columnsInfo.Add(whColumn);
                columnName = "BD";
                ColumnBaseInfo bdColumn = new ColumnBaseInfo(columnName, "DATE", 0, false);
                columnsInfo.Add(bdColumn);
                columnName = "ED";
                ColumnBaseInfo edColumn = new ColumnBaseInfo(columnName, "DATE", 0, false);
                columnsInfo.Add(edColumn);

                // Сформируем на основе полученных данных структуру таблицы, но не заведем в эту таблицу
                // конкретных данных
                DataSetStructManager.createStructureForTableInDataSet(ref actualReportDataSet,
                    tableName, columnsInfo, true);
                // As in the SS helper, a null constraint makes ToString throw and control passes
                // to the catch.
                String TN = FilterModel.getConstrainFromFilterModel("ID_SICKLIST", fdm).ToString();
                
                if (mainReaderT3 != null)
                    while (mainReaderT3.Read())
                    {
                        if (TN == mainReaderT3["ID_SICKLIST"].ToString())
                        {
                            // Unlike the SS helper, these values come from the unsuffixed
                            // ProcentSicklist and SUMMEDIUM columns; an empty or unparsable value
                            // leaves 0.
                            columnName = "ProcentSicklist";
                            double ProcentSicklist = 0;
                            double.TryParse(mainReaderT3[columnName].ToString(), out ProcentSicklist);
                            columnName = "SUMMEDIUM";
                            double SumMaxTarifStavkaForDay = 0;
                            double.TryParse(mainReaderT3[columnName].ToString(), out SumMaxTarifStavkaForDay);

                            for (int i = 1; i <= 6; ++i)
                            {
                                // Only slots whose type equals "РД" exactly reach REPTABLE4, so a
                                // slot never feeds both tables.
                                if (mainReaderT3["TYPESICKLIST" + i.ToString()].ToString() == "РД")
                                {

                                    columnName = "DateMonthSickList" + i.ToString();
                                    String MONTHSL = mainReaderT3[columnName].ToString();

                                    columnName = "CountDaysMonthSickList" + i.ToString();
                                    int MONTHSL1=0;
                                    // Empty text leaves 0 days; non-integer text throws into the
                                    // catch.
                                    if (mainReaderT3[columnName].ToString()!="") MONTHSL1 = int.Parse(mainReaderT3[columnName].ToString());

                                    columnName = "SumMonthSickList" + i.ToString();
                                    double MONTHSL2 = 0;
                                    if (mainReaderT3[columnName].ToString() != "") MONTHSL2 = double.Parse(mainReaderT3[columnName].ToString());

                                    // Новая строка для помещения данных в НД
                                    DataRow newRow = actualReportDataSet.Tables[tableName].NewRow();
                                    // Заполняем значения в ячейках строки
                                    newRow["MONTHSL"] = MONTHSL;
                                    newRow["WORKDAYS"] = MONTHSL1;
                                    newRow["SUMSL"] = MONTHSL2;
                                    newRow["ProcentSicklist"] = ProcentSicklist;
                                    newRow["SumMaxTarifStavkaForDay"] = SumMaxTarifStavkaForDay;

                                    String TYPESICKLIST = mainReaderT3["TYPESICKLIST" + i.ToString()].ToString();
                                    newRow["TYPESICKLIST"] = TYPESICKLIST;
                                    double WH = 0;
                                    double.TryParse(mainReaderT3["WH" + i.ToString()].ToString(), out WH);
                                    newRow["WH"] = WH;
                                    DateTime BD = DateTime.Now;
                                    DateTime.TryParse(mainReaderT3["BD" + i.ToString()].ToString(), out BD);
                                    newRow["BD"] = BD.ToShortDateString();
                                    DateTime ED = DateTime.Now;
                                    DateTime.TryParse(mainReaderT3["ED" + i.ToString()].ToString(), out ED);
                                    newRow["ED"] = ED.ToShortDateString();


                                    // Добавляем строку в НД, если месяц, количество дней и сумма заполнены
                                    if (
                                    (mainReaderT3["DateMonthSickList" + i.ToString()].ToString() != "") &&
                                    (mainReaderT3["CountDaysMonthSickList" + i.ToString()].ToString() != "") &&
                                    (mainReaderT3["SumMonthSickList" + i.ToString()].ToString() != "")
                                        )
                                    {
                                        
                                        // Rows are added only when month, days and sum are all
                                        // present, the same rule as for REPTABLE2.
                                        actualReportDataSet.Tables[tableName].Rows.Add(newRow);
                                    }

                                }
                            }
                        }
                    }
                
                if (mainReaderT3 != null) mainReaderT3.Close();
            }
            catch (Exception ex)
            {
                // The error is shown to the user and not rethrown; REPTABLE4 keeps the rows added
                // before the failure.
                MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
                fbcConnect.Close();
            }
            finally
            {
                fbcConnect.Close();
            }
            // The list passes back to initDataSet with any entries added by getNewConnection.
            return errList;
        }
    }
        
}
