/*
 * Keeps an in-memory DataSet of employee, service and rate tables and recalculates each employee's
 * service length and seniority percentage for one experience type at a given date. The constructor
 * builds empty table structures from the SQLFIELDSINFOARRAY model and then loads the tables that
 * do not depend on one employee: experience types, their percentage ranges, departments and
 * employees. recalc walks the employees and loads each one's CONSTANTCH and EXPERIENCE rows
 * through addSotrudnikForCondition. It rolls the stored service forward with calcExperience,
 * closes or reopens rate rows, writes both tables back through storeTableToDB and clears them
 * before the next employee. Employees who get a new rate row are listed in a separate result
 * DataSet.
 */
using System;
using System.Collections.Generic;
using Talnovio.DataModels;
using System.Data;
using System.Windows.Forms;


namespace Talnovio.WC.PersentRecount
{
    /// <summary>
    /// One dSPercentRecount is built per instance and reused by every recalc call, so the
    /// per-employee tables must be emptied between employees for the code below to read only one
    /// employee's rows.
    /// </summary>
    public class DataSetForPercentRecount
    {
        //-----------------------переменные-------------------------
        public DataSet        dSPercentRecount;              //набор данных для хранения структуры для пересчета стажа
        /// <summary>
        /// The same interface serves plain selections, filtered selections, dependent-model loading
        /// and, through storeTableToDB, saving.
        /// </summary>
        private IOpenSelect         openSelectFunctions;     //указатель на функции выборки таблиц из БД
        /// <summary>
        /// Describes the column layout that DataSetStructManager uses for every table created here;
        /// recalc also takes the current user id for new rate rows from it.
        /// </summary>
        private DataModel           sqlsModel;               //модель для характеристики информации о БД (указатель наID и Caption для таблиц в БД)
        //------------------------конструктор---------------------
        public DataSetForPercentRecount(ref IOpenSelect openSelectFunction)
        {
            openSelectFunctions = openSelectFunction;
           
            dSPercentRecount = new DataSet();

            // Must be loaded before createStructures, which passes it to every table creation.
            sqlsModel = openSelectFunctions.getDataModelForTable("SQLFIELDSINFOARRAY");

            createStructures();
            // Runs after createStructures because addRowsInDS looks tables up by name and needs
            // them to exist.
            addAllData();//выборка всех данных    
        }


        //---------------------------функции-------------------------
        /// <summary>
        /// функция возвращает набор данных, сгенерированный классом
        /// </summary>
        public DataSet getDataSetForPercentRecount()
        {
            // Returns the live dataset rather than a copy, so the caller's changes are seen by
            // later recalc calls.
            return (dSPercentRecount);
        }//getDataSetForPercentRecount

        /// <summary>функция создает структуру для набра данных, нижеперечисленных таблиц
        /// </summary>
        private void createStructures()
        {
            // CONSTANTCH and EXPERIENCE get structures here but stay empty after construction;
            // recalc fills them one employee at a time.
            string tablename;
            tablename="SOTRUDNIK";
            addEmptyTableToDataSet(tablename);
            addEmptyTableToDataSet(tablename);
            tablename = "CONSTANTCH";
            addEmptyTableToDataSet(tablename);
            tablename = "EXPERIENCE";
            addEmptyTableToDataSet(tablename);
            tablename = "TYPEEXPERIENCE";
            addEmptyTableToDataSet(tablename);
            tablename = "EXPERIENCEVALUE";
            addEmptyTableToDataSet(tablename);
            tablename = "DEPARTMANTS";
            addEmptyTableToDataSet(tablename);
        }//createStructures

        /// <summary>
        /// функция создает в наборе данных(DataSet) dsPercentRecount пустую таблицу для пересчета
        /// стажа и таблицу из параметра
        /// </summary>
        /// <param name="tablename">имя таблицы для создания в dsPercentRecount</param>
        private void addEmptyTableToDataSet(String tablename)
        {
            // Passes the class's own dataset by ref, so the table is created inside
            // dSPercentRecount.
            addEmptyTableToDataSet(tablename,ref dSPercentRecount);// вызов функции добавления пустой таблицы в dsPercentRecount
        }//addEmptyTableToDataSet


        /// <summary>
        /// Lets a caller create the same structure in any DataSet; the table gets the same name as
        /// the database table, with columns described by sqlsModel.
        /// </summary>
        public void addEmptyTableToDataSet(String tablename, ref DataSet dSPercentRecount)
        {
            DataSetStructManager.createStructureForTableInDataSet(ref dSPercentRecount, tablename, tablename, sqlsModel);
            //вызов метода класса DataModel, создающего в dsPercentRecount таблицу tablename с такой же структурой, как в таблице tablename
        }//addEmptyTableToDataSet

        /// <summary>
        /// Copies rows from a loaded DataModel into the same-named table here. Only columns of the
        /// target table are copied, each by name, so the source table must contain every one of
        /// them. Rows whose id is already present are skipped, which makes repeated loads of the
        /// same rows add nothing.
        /// </summary>
        private void addRowsInDS(DataModel dm)
        {
            // A key on the model's id field is set only for this copy, so Rows.Find below can
            // detect ids that are already present.
            if (dSPercentRecount.Tables[dm.TableName].PrimaryKey.Length == 0)
            {
                DataColumn[] pk = new DataColumn[1];
                pk[0] = dSPercentRecount.Tables[dm.TableName].Columns[dm.TableIdFieldName];
                dSPercentRecount.Tables[dm.TableName].PrimaryKey = pk; //установка PK
            }

            foreach (DataRow rowSQLData in dm.getDataSource().Tables[dm.TableName].Rows)
            {
                DataRow rowInBDForPersentRecount = dSPercentRecount.Tables[dm.TableName].NewRow();

                foreach (DataColumn colInSQLData in dSPercentRecount.Tables[dm.TableName].Columns)
                {
                    String fieldName = colInSQLData.ColumnName;
                    rowInBDForPersentRecount[fieldName] = rowSQLData[fieldName];
                }

                // On a duplicate id the new row is dropped and the existing row keeps its values.
                if (dSPercentRecount.Tables[dm.TableName].Rows.Find(rowInBDForPersentRecount[dm.TableIdFieldName]) == null)
                {
                    dSPercentRecount.Tables[dm.TableName].Rows.Add(rowInBDForPersentRecount);
                }
            }
            // The key is removed afterwards, even one that existed before the call, so recalc can
            // later add CONSTANTCH rows that have no id value.
            if (dSPercentRecount.Tables[dm.TableName].PrimaryKey.Length != 0)
            {
                dSPercentRecount.Tables[dm.TableName].PrimaryKey = null;    //очистка PK
            }
            // Marks every row Unchanged, so the loaded rows are not counted as additions and only
            // later edits show as Modified or Added.
            dSPercentRecount.Tables[dm.TableName].AcceptChanges();

        }//addRowsInDS


        /// <summary>
        /// функция выбирает из БД все записи таблицы и добавляет их в набор данных dsPercentRecount;
        /// если таблица не содержит записей, добавление не выполняется
        /// </summary>
        /// <param name="tablename">имя таблицы в БД</param>
        /// <param name="errors">список ошибок</param>
        private void addDataForRateFromTable(string tablename, ref List<ErrorInfo> errors)
        {
            // Reads through an unfilled model of the table, then builds an empty filter from its
            // SQL texts for the filtered selection.
            DataModel dmWithEmptyFilter = openSelectFunctions.getEmptyDataModelForTable(tablename);//выборка информации о таблице со ставками
            FilterModel filterModel = dmWithEmptyFilter.getSqlTxts().createEmptyFilterModel();
            DataModel dmForRates = openSelectFunctions.getDataModelWithFilterModelForTable(dmWithEmptyFilter.TableName, ref filterModel);

            // With no rows the target table stays empty, and every Select that recalc later runs
            // on it returns nothing.
            if (dmForRates.getDataSource().Tables[dmForRates.TableName].Rows.Count == 0)// проверка выборки на наличие в таблице записей
            {//запись в таблице не найдена
                ErrorInfo newError = new ErrorInfo();
                newError.errorMessage = "В БД таблица " + tablename + " не содержит ставок!";
            }//if
            else
            {
                addRowsInDS(dmForRates);
            }

            return;
        }//addDataForRateFromTable



        /// <summary>
        /// TYPEEXPERIENCE is loaded first; EXPERIENCEVALUE is not read on its own but as a
        /// dependent of the TYPEEXPERIENCE model. Because addRowsInDS skips known ids, calling this
        /// again adds only rows whose ids are new.
        /// </summary>
        public void addAllData()
        {
            List<ErrorInfo> errors = new List<ErrorInfo>(); 
            errors = null;              
            addDataForRateFromTable("TYPEEXPERIENCE",ref errors);
            DataModel dmtypeexperience = openSelectFunctions.getEmptyDataModelForTable("TYPEEXPERIENCE");
            
            List<String> tablesForFillingTypes = new List<String>();

            tablesForFillingTypes.Add("EXPERIENCEVALUE");

            // Only the listed EXPERIENCEVALUE dependent is filled on the TYPEEXPERIENCE model.
            openSelectFunctions.fillDependedDataModelsForDataModel(ref dmtypeexperience, tablesForFillingTypes);//заполнить минимальными данными
                                               //подключенные модели

            DataModel dmevalue = dmtypeexperience.getDependedModel("EXPERIENCEVALUE");

            // The dependent model's table name must match a table created in createStructures, or
            // the lookup by name fails.
            addRowsInDS(dmevalue);

            errors = null;
            addDataForRateFromTable("DEPARTMANTS", ref errors);

           
            errors = null;
            // SOTRUDNIK is the list recalc iterates over, so an employee missing here is never
            // recalculated.
            addDataForRateFromTable("SOTRUDNIK", ref errors);

        }//addAllData


        /// <summary>
        /// Loads one employee's rate and service rows into CONSTANTCH and EXPERIENCE. The employee
        /// is first selected with an ID_SOTRUDNIK equality filter; if nothing comes back, errors
        /// gets one entry and both tables are left as they were. Otherwise the two dependents are
        /// filled for that id only and copied in. errors is always a fresh list, empty on success.
        /// </summary>
        public void addSotrudnikForCondition(int idSotrudnik, out List<ErrorInfo> errors)
        {
            errors = new List<ErrorInfo>();

            DataModel dmSotrudnik = openSelectFunctions.getEmptyDataModelForTable("SOTRUDNIK");
            FilterModel filterModel = dmSotrudnik.getSqlTxts().createEmptyFilterModel();
            // The id is put into the filter as text with an equality operation.
            filterModel["ID_SOTRUDNIK"].SqlOperation = SqlOperations.EQUAL;
            ((ColumnValueInfo)filterModel["ID_SOTRUDNIK"]).Value = idSotrudnik.ToString();
            dmSotrudnik = openSelectFunctions.getDataModelWithFilterModelForTable("SOTRUDNIK", ref filterModel);

            if (dmSotrudnik.getDataSource().Tables[dmSotrudnik.TableName].Rows.Count == 0)// проверка выборки на наличие в таблице записей
            {//запись в таблице не найдена
                ErrorInfo newError = new ErrorInfo();
                newError.errorMessage = "Сотрудник не загружен !";
                errors.Add(newError);
            }//if
            else
            {
                List<String> tablesForFillingCond = new List<string>();

                tablesForFillingCond.Add("CONSTANTCH");
                tablesForFillingCond.Add("EXPERIENCE");

                // Fills only CONSTANTCH and EXPERIENCE, restricted to this employee's id.
                openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref dmSotrudnik, tablesForFillingCond, Convert.ToString(idSotrudnik));

                DataModel dmConstantch = dmSotrudnik.getDependedModel("CONSTANTCH");
                DataModel dmExperience = dmSotrudnik.getDependedModel("EXPERIENCE");

                addRowsInDS(dmConstantch);
                addRowsInDS(dmExperience);

                // recalc adds CONSTANTCH rows without ID_CONSTANTCH, so that column must accept
                // nulls and the table must carry no key.
                dSPercentRecount.Tables["CONSTANTCH"].Columns["ID_CONSTANTCH"].AllowDBNull = true;
                dSPercentRecount.Tables["CONSTANTCH"].PrimaryKey = null;
            }

          
        }//addSotrudnikForCondition

        /// <summary>
        /// For a caller that already holds the three models; rows are copied with the same
        /// duplicate-id skipping, and the models are not reassigned here.
        /// </summary>
        public void addSotrudnikForCondition(ref DataModel dmSotrudnik, ref DataModel dmConstanchSotrudnik, ref DataModel dmExperienceSotrudnik)
        {
            addRowsInDS(dmSotrudnik);
            addRowsInDS(dmConstanchSotrudnik);
            addRowsInDS(dmExperienceSotrudnik);
         
        }//addSotrudnikForCondition
       

       

       /// <summary>
       /// Recalculates the seniority percentage for experience type id_typeexp as of curdate, for
       /// the employees of department id_dep or of every department when id_dep is "all". For each
       /// employee it loads the rows, rolls service forward, picks the percent whose range holds
       /// the service years, and closes differing rates or reopens a matching one. It then stores
       /// the changes. An exception stops the loop after earlier employees were already stored.
       /// </summary>
       public DataSet recalc(DateTime curdate, String id_typeexp, String id_dep)
        {
            DataSet dSResult = new DataSet();
            String tblresultname = "RESULTTABLE";
            List<ColumnBaseInfo> columsInfo = new List<ColumnBaseInfo>();
            String columnName = "ID";
            ColumnBaseInfo column = new ColumnBaseInfo(columnName, "INTEGER", 0, false);
            columsInfo.Add(column);
            columnName = "NUMDEP";
            column = new ColumnBaseInfo(columnName, "INTEGER", 0, false);
            columsInfo.Add(column);
            columnName = "NAMEDEP";
            column = new ColumnBaseInfo(columnName, "VARCHAR", 30, false);
            columsInfo.Add(column);
            columnName = "TABNUMBER";
            column = new ColumnBaseInfo(columnName, "INTEGER", 0, false);
            columsInfo.Add(column);
            columnName = "FIO";
            column = new ColumnBaseInfo(columnName, "VARCHAR", 50, false);
            columsInfo.Add(column);
            columnName = "NAMETYPEEXPERIENCE";
            column = new ColumnBaseInfo(columnName, "VARCHAR", 30, false);
            columsInfo.Add(column);
            columnName = "STAGONDATE";
            column = new ColumnBaseInfo(columnName, "DATE", 0, false);
            columsInfo.Add(column);
            columnName = "OLDPERCENT";
            column = new ColumnBaseInfo(columnName, "INTEGER",0,true);
            columsInfo.Add(column);
            columnName = "NEWPERCENT";
            column = new ColumnBaseInfo(columnName, "INTEGER", 0, false);
            columsInfo.Add(column);
            columnName = "CHANGINGDATE";
            column = new ColumnBaseInfo(columnName, "DATE", 0, false);
            columsInfo.Add(column);

            // создание структуры для dSResult
            DataSetStructManager.createStructureForTableInDataSet(
                ref dSResult,
                tblresultname,
                columsInfo,
                true
                );

            // настройка автоинкремента
            dSResult.Tables["RESULTTABLE"].Columns["ID"].AutoIncrement = true;
            // Result ids run 1, 2, 3 in the order rows are added, one per listed employee.
            dSResult.Tables["RESULTTABLE"].Columns["ID"].AutoIncrementSeed = 1;
            dSResult.Tables["RESULTTABLE"].Columns["ID"].AutoIncrementStep = 1;

            List<ErrorInfo> errors = new List<ErrorInfo>();
            String id_sotrudnik;
            DataTable dtsotr = dSPercentRecount.Tables["SOTRUDNIK"];
            String filter;
            int test;
            string begindate;
            int yearexp, monthexp, dayexp, expNews;
            double oldpersent;
            double percent;
            string strpercent;
            int beginyear, endyear;
            double maxpercent;
            DataTable CH;
            String idSNU;
            DateTime begindateCH, enddateCH;
            DateTime endDateCHNews;
            int havePercent;

            // id_dep goes into the filter text unchanged, so it must be a numeric id or exactly
            // "all".
            if (id_dep != "all")
            {
                filter = "ID_DEPARTMANTS=" + id_dep;
            }
            else filter = "";// пустой фильтр - выборка всех строк

            DataRow[] srows = dtsotr.Select(filter);
            foreach (DataRow srow in srows)
            {
                // получение кода сотрудника, его проверка
                // и загрузка данных по нему
                id_sotrudnik = srow["ID_SOTRUDNIK"].ToString();
                // With a non-numeric id nothing is loaded; the tables are still empty from
                // construction or the previous Clear, so the zero-row branch below skips this
                // employee.
                if (int.TryParse(id_sotrudnik, out test) == true)
                {
                    if (test >= 0)
                    {
                        // When the employee is not found, the tables stay empty and the zero-row
                        // EXPERIENCE branch skips him.
                        addSotrudnikForCondition(test, out errors);

                    }
                    else throw new Exception("Invalid id_sotrudnik in SOTRUDNIK");
                }
                // загрузка новой информации о данном сотруднике
                // предполагая, что в настоящий момент его новые данные,
                // отличающиеся от прежних занесены в базу данных

                DataSet perioddiff = new DataSet();

                //загружаем информацию по выслуге лет сотрудника
                expNews = 0;
                // Here the type id is quoted as text; the EXPERIENCEVALUE and TYPEEXPERIENCE
                // filters below use it unquoted.
                filter = "ID_TYPEEXPERIENCE='" + id_typeexp + "'";
                DataRow[] exprows = dSPercentRecount.Tables["EXPERIENCE"].Select(filter);
                // One service row per employee and type is required: none skips the employee, more
                // than one throws.
                if (exprows.Length == 1)
                {
                    begindate = exprows[0]["BEGINDATEEXPERIENCE"].ToString();

                    // Y, M and D hold the service already counted up to BEGINDATEEXPERIENCE.
                    yearexp = int.Parse(exprows[0]["Y"].ToString());
                    monthexp = int.Parse(exprows[0]["M"].ToString());
                    dayexp = int.Parse(exprows[0]["D"].ToString());

                    DateTime newbegindate;
                    // calcExperience turns the stored service into totals at curdate and returns
                    // whole years; for example, 2 stored years with curdate one year after the
                    // start gives 3.
                    if (DateTime.TryParse(begindate, out newbegindate))
                    {
                        // вычисляем общий стаж сотрудника на дату пересчета
                        expNews = calcExperience(curdate.Date, newbegindate.Date, ref yearexp, ref monthexp, ref dayexp);
                    }
                    else throw new Exception("Invalid begindate in EXPERIENCE");

                    // The row is re-based to start at curdate with the new totals. A second run
                    // with the same curdate adds nothing, because calcExperience leaves the values
                    // unchanged when curDate is not after the start.
                    exprows[0]["BEGINDATEEXPERIENCE"] = curdate.Date;
                    exprows[0]["Y"] = yearexp;
                    exprows[0]["M"] = monthexp;
                    exprows[0]["D"] = dayexp;

                }
                else if (exprows.Length == 0)
                {
                    // Both tables are emptied before skipping, or this employee's rows would stay
                    // next to the next employee's.
                    dSPercentRecount.Tables["CONSTANTCH"].Clear();
                    dSPercentRecount.Tables["EXPERIENCE"].Clear();
                    continue;
                }
                else throw new Exception("Two or more rows in EXPERIENCE for one ID");

                // The re-based EXPERIENCE row is saved before the rate is worked out, with
                // SOTRUDNIK passed as the master table.
                storeTableToDB(ref dSPercentRecount, "EXPERIENCE", "SOTRUDNIK");

                // If no range matches, strpercent stays "0", so a percent of 0 is used.
                strpercent = "0";
                percent = 0;
                oldpersent = 0;
                havePercent = 0;
                // If no rate gets closed, a new rate and CHANGINGDATE start at the recalc date.
                // With several closed rates, the last one processed sets the start.
                endDateCHNews = curdate.Date.AddDays(-1);

                // The rate rows loaded for the current employee only.
                CH = dSPercentRecount.Tables["CONSTANTCH"];

                //поиск актуального процента для сотрудника
                foreach (DataRow proprow in dSPercentRecount.Tables["EXPERIENCEVALUE"].Select("ID_TYPEEXPERIENCE=" + id_typeexp))
                {
                    string beginExperience = proprow["BEGINEXPERIENCE"].ToString();
                    string endExperience = proprow["ENDEXPERIENCE"].ToString();
                    // Both bounds must parse as integers; anything else throws and ends recalc.
                    if (int.TryParse(beginExperience, out beginyear) && int.TryParse(endExperience, out endyear))
                    {


                        // Begin is inclusive and end exclusive: with BEGINEXPERIENCE 3 and
                        // ENDEXPERIENCE 5, service of 3 or 4 years matches and 5 does not. The
                        // first matching row in Select order wins.
                        if (!(expNews < beginyear) && (expNews < endyear))
                        {

                            strpercent = proprow["PROCENTEXPERIENCE"].ToString();
                            break;
                        }
                    }//if year_beg and year_end
                    else throw new Exception("Invalid BEGINEXPERIENCE or ENDEXPERIENCE in EXPERIENCEVALUE");
                }//foreach EXPERIENCEVALUE

                if (double.TryParse(strpercent, out percent) == false)
                {
                    throw new Exception("Invalid percent in EXPERIENCEVALUE");
                }


                idSNU = "";
                DataRow[] typeRows = dSPercentRecount.Tables["TYPEEXPERIENCE"].Select("ID_TYPEEXPERIENCE=" + id_typeexp);
                // Any row count other than one throws; ID_SNU links the experience type to its
                // rate rows in CONSTANTCH.
                if (typeRows.Length == 1)
                {
                    idSNU = typeRows[0]["ID_SNU"].ToString();
                }
                else throw new Exception("Two or more rows in TYPEEXPERIENCE for one ID");


                // Filtering by ID_SNU alone is enough, because after the previous Clear CONSTANTCH
                // holds only this employee's rows.
                foreach (DataRow rowCH in CH.Select("ID_SNU=" + idSNU))
                {
                    string strMaxPercent=rowCH["PROCENTVALUE"].ToString();
                    if (!(double.TryParse(strMaxPercent, out maxpercent)))
                    {
                        // An unparsable rate is reported and treated as 0, so unless the new
                        // percent is 0 it counts as a different rate and is closed if still
                        // active.
                        MessageBox.Show("Invalid percent in CONSTANTCH for ID_SNU" + idSNU + " for sotrudnik " + srow["FIO"].ToString());
                        maxpercent = 0;
                        strMaxPercent = "0";
                    }
                    if ((!(DateTime.TryParse(rowCH["BEGINDATE"].ToString(), out begindateCH)))
                        || (!(DateTime.TryParse(rowCH["ENDDATE"].ToString(), out enddateCH))))
                        throw new Exception("Invalid BEGINDATE or ENDDATE in CONSTANTCH");
                    // Exact double comparison of two values that were both parsed from text.
                    if (percent != maxpercent)
                    {
                        // проверка на то, что дата окончания действия ставки больше даты пересчета
                        if (enddateCH.Date >= curdate.Date)
                        {
                            int endYearExpNews;
                            int beginYearExpNews;
                            // Looks up the service range of the old rate; this throws if that
                            // percent has no range for the type.
                            getPecentYearInterval(id_typeexp, strMaxPercent, out beginYearExpNews, out endYearExpNews);
                            // Closes the old rate on the day before service reached the end of its
                            // range. Example: yearexp 5, monthexp 2, dayexp 10 and an old range
                            // ending at 5 shift curdate by 0 years, minus 2 months, minus 11 days.
                            // Rates that already ended before curdate are not touched.
                            endDateCHNews = curdate.AddYears(-yearexp + endYearExpNews);
                            endDateCHNews = endDateCHNews.AddMonths(-monthexp);
                            endDateCHNews = endDateCHNews.AddDays(-dayexp - 1);

                            rowCH["ENDDATE"] = endDateCHNews;

                            // OLDPERCENT reports the highest rate closed here, or 0 if none was
                            // closed.
                            if (maxpercent > oldpersent)
                            {
                                oldpersent = maxpercent;

                            }
                        }
                    }
                    else
                    {
                        // A row that already has the new percent is kept open for 100 years from
                        // its start, and no new row is made.
                        rowCH["ENDDATE"] = begindateCH.AddYears(100);
                        havePercent = 1;
                    }

                }//foreach rowsCH 

                if (havePercent==0)
                {
                    // The new rate starts the day after endDateCHNews and runs for 100 years.
                    DataRow newPercentRow = CH.NewRow();
                    newPercentRow["ID_SOTRUDNIK"] = id_sotrudnik;
                    newPercentRow["ID_SNU"] = idSNU;
                    newPercentRow["PROCENTVALUE"] = percent;
                    newPercentRow["BEGINDATE"] = endDateCHNews.AddDays(1);
                    newPercentRow["ENDDATE"] = endDateCHNews.AddDays(1).AddYears(100);
                    // MODEL_ID is always 1; the user id comes from the authorisation system of
                    // sqlsModel.
                    newPercentRow["USER_ID"] = sqlsModel.getAutorisationSystem().getIdUser();
                    newPercentRow["MODEL_ID"] = 1;
                    //usersys_id, model_id
                    CH.Rows.Add(newPercentRow);
                }

                // занесение в базу данных изменения процента
                storeTableToDB(ref dSPercentRecount, "CONSTANTCH", "SOTRUDNIK");

                // Only employees who received a new rate row are listed; employees whose rate
                // already matched are not.
                if (havePercent == 0)
                {
                    int numdep=0;
                    String namedep="";
                    // ID_DEPARTMANTS must hold an int in the employee row.
                    int depCodeId = (int)srow["ID_DEPARTMANTS"];
                    DataRow[] deprows = 
                        dSPercentRecount.Tables["DEPARTMANTS"].Select("ID_DEPARTMANTS=" + depCodeId);
                    // Any department row count other than one throws.
                    if (deprows.Length == 1)
                    {
                        numdep = (int)deprows[0]["CODEDEP"];
                        namedep = deprows[0]["NAMEDEP"].ToString();
                    }
                    else throw new Exception("Two or more rows in DEPARTMANTS for one ID");

                    //ID, NUMDEP, TABNUMBER,FIO, NAMETYPEEXPERIENCE,STAGONDATE,OLDPERCENT,NEWPERCENT,CHANGINGDATE

                    DataRow resultRow = dSResult.Tables[tblresultname].NewRow();
                    resultRow["NUMDEP"] = numdep;
                    resultRow["NAMEDEP"] = namedep;
                    resultRow["TABNUMBER"] = srow["TABNUMBER"].ToString();
                    resultRow["FIO"] = srow["FIO"].ToString();
                    resultRow["NAMETYPEEXPERIENCE"] = typeRows[0]["NAMETYPEEXPERIENCE"].ToString();
                    resultRow["STAGONDATE"] = curdate;
                    resultRow["OLDPERCENT"] = oldpersent;
                    resultRow["NEWPERCENT"] = percent;
                    // CHANGINGDATE equals the BEGINDATE of the new rate row.
                    resultRow["CHANGINGDATE"] = endDateCHNews.AddDays(1);
                    dSResult.Tables[tblresultname].Rows.Add(resultRow);
                }
                // Emptied after storing, so the next employee's loads and ID_SNU filter see only
                // that employee's rows.
                dSPercentRecount.Tables["CONSTANTCH"].Clear();
                dSPercentRecount.Tables["EXPERIENCE"].Clear();

            }//выборка по ID



            return (dSResult);
        }//recalc

        /// <summary>
        /// Computes service in years, months and days at curDate, given that y, m and d of service
        /// had already been counted at startDate. It writes the totals back into y, m and d and
        /// returns the years. When curDate is not after startDate, the inputs are left unchanged
        /// and the returned value is the stored y.
        /// </summary>
        public int calcExperience(System.DateTime curDate, System.DateTime startDate, ref int y, ref int m, ref int d)
        {
            int year = 0, month = 0, day = 0;
            // to is the effective service start: startDate minus the service already counted.
            DateTime to = startDate.AddYears(-y);

            to = to.AddMonths(-m);
            to = to.AddDays(-d);

            DateTime test = to.Date;

            if (curDate > startDate)
            {
                // Counts anniversaries of to up to curDate. Example: y=2 and curDate exactly one
                // year after startDate gives to = start minus 2 years; the anniversaries to, +1,
                // +2 and +3 are all at or before curDate, so the loop ends with year 4, corrected
                // to 3.
                while (test <= curDate)
                {
                    year++;
                    test = test.AddYears(1);
                }
                // The loop stops on the first anniversary past curDate, so one year is taken
                // back.
                year--;
                test = to.AddYears(year);

                // Steps month by month from the last anniversary; the loop again overshoots by
                // one.
                while (test <= curDate)
                {
                    month++;
                    test = test.AddMonths(1);
                }
                month--;

                // The month position is rebuilt in one AddMonths step, which can land later than
                // the stepwise loop did, because each stepwise AddMonths clamps to a shorter
                // month's end.
                test = to.AddYears(year);
                test = test.AddMonths(month);

                // Example for the else branch: anniversary Jan 31 and curDate Mar 30 in a non-leap
                // year. Stepping goes Feb 28, Mar 28, Apr 28, so month is 2. Jan 31 plus 2 months
                // is Mar 31, past curDate, so month drops to 1 and the days from Feb 28 to Mar 30
                // give 30.
                if (test <= curDate)
                {
                    while (test < curDate)
                    {
                        day++;
                        test = test.AddDays(1);
                    }
                }
                else {
                    month--;
                    test = to.AddYears(year);
                    test = test.AddMonths(month);
                    while (test < curDate)
                    {
                        day++;
                        test = test.AddDays(1);
                    }

                }
    
                y = year;
                m = month;
                d = day;

            }

            // Whole years only; months and days are passed back through m and d.
            return (y);
        }//calcExperience

        /// <summary>
        /// Finds the service range of a given percent for an experience type. percent is inserted
        /// unquoted into the filter, so it must be numeric text. If several rows match, the first
        /// is used; no match or unparsable bounds throw.
        /// </summary>
        public void getPecentYearInterval(String id_typeexp, String percent, out int beginyear, out int endyear)
        {
            string beginExperience, endExperience;
            DataRow[] rows = dSPercentRecount.Tables["EXPERIENCEVALUE"].Select("ID_TYPEEXPERIENCE=" + id_typeexp + " and PROCENTEXPERIENCE=" + percent);
            if (rows.Length != 0)
            {

                beginExperience = rows[0]["BEGINEXPERIENCE"].ToString();
                endExperience = rows[0]["ENDEXPERIENCE"].ToString();
                if (!(int.TryParse(beginExperience, out beginyear) && int.TryParse(endExperience, out endyear)))
                {
                    throw new Exception("Invalid BEGINEXPERIENCE or ENDEXPERIENCE in EXPERIENCEVALUE");

                }//if year_beg and year_end

            }
            else throw new Exception("Percent="+percent+" not found in EXPERIENCEVALUE for ID_TYPEEXPERIENCE="+id_typeexp);

           

        }//getPecentYearInterval





        /// <summary>
        /// функция занесения таблицы из набора данных в БД
        /// </summary>
        /// <param name="sourseDataSet">набор данных,содержащий изменения для таблицы</param>
        /// <param name="storedTableName">имя таблицы, для которой сохраняются изменения</param>
        public void storeTableToDB(ref DataSet sourseDataSet, String storedTableName)
        {
            // The field is copied to a local because it is passed by ref, so a reassignment by the
            // callee changes the local and not the field.
            IOpenSelect openSelectFunctions=this.openSelectFunctions;
            DataModel.storeTableToDB(ref sourseDataSet,storedTableName, ref openSelectFunctions);
            
        }//storeTableToDB


        /// <summary>
        /// функция занесения таблицы из набора данных в БД
        /// </summary>
        /// <param name="sourseDataSet">набор данных,содержащий изменения для таблицы</param>
        /// <param name="storedTableName">имя таблицы, для которой сохраняются изменения</param>
        /// <param name ="masterTableName">таблица для сохранения последовательности записи таблице storedTableName</param>
        public void storeTableToDB(ref DataSet sourseDataSet, String storedTableName, String masterTableName)
        {
            // Same local copy; masterTableName is passed on to DataModel.storeTableToDB together
            // with the table to save.
            IOpenSelect openSelectFunctions = this.openSelectFunctions;
            DataModel.storeTableToDB(ref sourseDataSet, storedTableName, masterTableName, ref openSelectFunctions);
            
        }//storeTableToDB

        /// <summary>
        /// класс информации об ошибках, возникающих при выборки из БД
        /// </summary>
        public class ErrorInfo
        {
            /// <summary>
            /// Set by addSotrudnikForCondition when the employee cannot be selected.
            /// </summary>
            public String errorMessage;

        }//ErrorInfo
    }
}
