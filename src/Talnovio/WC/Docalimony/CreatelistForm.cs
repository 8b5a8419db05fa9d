/*
 * Builds the detail rows of an alimony document from the salary journal table journalcalczp. On
 * OK, one reader fetches the distinct remittee/employee pairs whose journal entries carry any of
 * the entered alimony codes. The rows can be limited to one registry number. Each kept pair
 * becomes one detail row. Its alimony sum, postal fee and VAT come from separate per-remittee
 * queries, and its registry number and address are looked up in REMITTEE. The outer reader keeps
 * its connection open until the loop ends, while each per-row query opens and closes its own
 * connection. Rows go into the DataModel given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Text;
using Talnovio.DataModels;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Docalimony
{
    /// <summary>
    /// Класс формы для получения списка переводов из алиментов по реестру	
    /// </summary>
    public partial class CreatelistForm : ForOneTableViewFilterBaseForm
    {
        //ID записи в таблице журнала почты
        string ID_DOCALIMONY = string.Empty;

        //модель данных для детализации
        private DataModel detaildatamodel;

        //текущая дата расчета ЗП
        DateTime curdateZPdt;

        /// <summary>
        /// Only builds the controls. The detail model, the document id and the calculation date are
        /// set only by the other constructor, which okBtn_Click relies on.
        /// </summary>
        public CreatelistForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="fdm"></param>
        /// <param name="mcs"></param>
        /// <param name="aSys"></param>
        /// <param name="id_docalimony"></param>
        /// <param name="dmdet"></param>
        public CreatelistForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_docalimony, ref DataModel dmdet)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();



            //формируем менеджер в создаваемой форме
            formManager = new FormManager(this);
            isOkBtnClicked = true;


            //получаем текущую дату расчета
            string strCurDate = getCurDateCalZP();
            // When no date row was found the string is "0", which does not parse as a date, so
            // curdateZPdt keeps DateTime.MinValue. TryParse reads the text with the current
            // culture's date format.
            DateTime.TryParse(strCurDate, out curdateZPdt);

            ID_DOCALIMONY = id_docalimony;
            // The form keeps the model reference it was given. Every row addRecordFromDoc inserts
            // goes into that model, and its IdMainTable marks both the new rows and the rows
            // deleteDataFromDetail removes.
            detaildatamodel = dmdet;

            //по умолчанию отмечаем
            this.isCreateFromNReestrChBox.Checked = true;
            // The designer already checks the box, so setting Checked to true again raises no
            // CheckedChanged event. The text box is therefore enabled here directly.
            this.nreestrTxtBox.Enabled = true;
        }


        private string getCurDateCalZP()
        {
            // "0" marks that no row was found. The loop below takes only the first row of
            // CURDATECALCZP and then breaks.
            string curDateZP = "0";

            //создаем пустую модель данных
            DataModel dm = getEmptyDataModelForTable("CURDATECALCZP");
            //создаем пустую модель фильтрации
            FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
            //загружаем в модель данных данные по созданому запросу
            dm = getDataModelWithFilterModelForTable("CURDATECALCZP", ref fm);

            // The first empty model is used only to build an empty filter model. The model loaded
            // with that filter replaces dm before its data source is read.
            DataSet ds = dm.getDataSource();
            foreach (DataRow curRow in ds.Tables["CURDATECALCZP"].Select())
            {
                curDateZP = curRow["DCURDATECALCZP"].ToString();
                break;
            }

            // A NULL date comes back as an empty string, not "0", so in that case the method
            // returns "" without showing this message.
            if (curDateZP == "0")
            {
                MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            }

            return curDateZP;
        }




        /// <summary>
        /// Нажатие на кнопку ОК
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okBtn_Click(object sender, EventArgs e)
        {  
            // Both lists stay empty unless both text boxes are non-empty. Each list is then filled
            // by getArrayCode.
            List<string> CodesnuAlim = new List<string>();
            List<string> CodesnuPosttax = new List<string>();
            // The deletion runs before the code fields are checked, so existing detail rows are
            // removed even when the click then ends with one of the validation messages below.
            if (this.deleteOldDataChBox.Checked)
                deleteDataFromDetail();

            if (!string.IsNullOrEmpty(this.codeAlimTxtBox.Text) && !string.IsNullOrEmpty(this.codePosttaxTxtBox.Text))
            {
                // Example: "769, 770,abc" gives ["769","770"]. A field holding only invalid or
                // non-positive entries gives an empty list, which leads to the "correct codes"
                // message.
                CodesnuAlim = getArrayCode(this.codeAlimTxtBox.Text);
                CodesnuPosttax = getArrayCode(this.codePosttaxTxtBox.Text);

                if (CodesnuAlim.Count > 0 && CodesnuPosttax.Count > 0)
                {

                    FbConnection     con = null;
                    // The reader stays bound to con, which getListFromAlimenti obtains and passes
                    // back through ref. The reader must be fully read in the while loop before con
                    // is closed below.
                    FbDataReader curReader = getListFromAlimenti(CodesnuAlim, ref con);

                    //инициализируем progressBar
                    progressBar.Visible = true;
                    // Minimum is 1 and addRecordFromDoc calls PerformStep once per inserted row,
                    // so the bar moves one step per detail row.
                    progressBar.Minimum = 1;
                    progressBar.Value = 1;
                    progressBar.Step = 1;

                    // nrow restarts at 0 on every click and numbers the rows added in this run 1,
                    // 2, 3…, whether or not older rows were deleted first.
                    int nrow = 0;

                    // A null reader, from a failed or throwing query, skips the loop. The
                    // connection is still closed afterwards.
                    if (curReader != null)
                    while (curReader.Read())
                    {
                        //если создавать только по конкретному реестру
                        if (this.isCreateFromNReestrChBox.Checked)
                        {
                            // Selection rules: with the box unchecked, or with empty registry
                            // text, every reader row is taken. With text, a row is taken when the
                            // remittee's NREESTR equals the text exactly, or when the remittee has
                            // no registry number. Example with text "5": registries "5" and "" are
                            // added, "7" and "05" are skipped.
                            if (string.IsNullOrEmpty(this.nreestrTxtBox.Text.ToString()))
                            {
                                addRecordFromDoc(ref nrow, curReader, CodesnuAlim, CodesnuPosttax);
                            }
                            else
                            {
                                if (getNReestrFromIdRemittee(curReader["ID_REMITTEE"].ToString()) == this.nreestrTxtBox.Text.ToString())
                                {
                                    addRecordFromDoc(ref nrow, curReader, CodesnuAlim, CodesnuPosttax);
                                }

                                // An empty string also comes back for an empty ID_REMITTEE or an
                                // id with no REMITTEE row, so such reader rows pass this check as
                                // well.
                                if (getNReestrFromIdRemittee(curReader["ID_REMITTEE"].ToString()) == string.Empty)
                                {
                                    addRecordFromDoc(ref nrow, curReader, CodesnuAlim, CodesnuPosttax);
                                }

                                if (this.nreestrTxtBox.Text.ToString() == string.Empty)
                                {
                                    addRecordFromDoc(ref nrow, curReader, CodesnuAlim, CodesnuPosttax);
                                }
                            }
                        }
                        else
                        {
                            addRecordFromDoc(ref nrow, curReader, CodesnuAlim, CodesnuPosttax);
                        }

                    }


                    //закрываем соединение
                    con.Close();
                    // ClearPool and ClearAllPools make the provider discard pooled connections, so
                    // the physical connection is released instead of being kept for reuse.
                    FbConnection.ClearPool(con);
                    FbConnection.ClearAllPools();
                }
                else
                {
                    MessageBox.Show("Введите корректно коды НУ для алиментов и почтового сбора!");
                }
            }
            else
            {
                MessageBox.Show("Введите коды НУ для алиментов и почтового сбора!");
            }
        }


        private FbDataReader getListFromAlimenti(List<string> codeAlim, ref FbConnection con)
        {
            // Stays null when configReaderForSelect reports failure or throws, and okBtn_Click
            // then adds no rows.
            FbDataReader curReader = null;




            // Parameters are named CODESNU1…CODESNUn in list order, and k ends one past the last
            // number. Example: codes 769,770 give CODESNU1, CODESNU2 and k = 3. The SQL builder
            // writes the same names from k.
            ParamValues prm = new ParamValues();
            int k = 1;
            foreach (string curstrPosttaxCode in codeAlim)
            {
                ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, curstrPosttaxCode);
                prm.Add("CODESNU" + k.ToString(), pvi);
                ++k;
            }


            //создаем строку подключения
            ArrayList connectionInfo = new ArrayList();
            // The connection is not closed in this method, because the reader returned to
            // okBtn_Click still reads from it.
            con = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connectionInfo);

            //создаем строку sql-запроса для создания списка переводов
            StringBuilder sqlTxt = createSqlTextForJournalcalczpFromAlimenti(k);
            bool isRead = false;
            try
            {
                FbDataReader reader = null;
                isRead = DataModel.configReaderForSelect(con, sqlTxt.ToString(), ref prm, out reader);

                if (isRead)
                    if (reader != null)
                        curReader = reader;
                    else
                        curReader = null;
            }
            catch
            {

                // Any exception while preparing the reader is shown in a message box and turned
                // into a null result instead of propagating.
                MessageBox.Show("При получении Max ZP возникла ошибка!");
                curReader = null;
            }

            return curReader;
        }


        /// <summary>
        /// Создание строки запроса для получения списка для перевода из алиментов и почтового сбора
        /// </summary>
        /// <param name="numberCode">Номер, следующий за последним кодом НУ</param>
        /// <returns></returns>
        private StringBuilder createSqlTextForJournalcalczpFromAlimenti(int numberCode)
        {
            //переменная  для строки запросов

            StringBuilder sqlTxt = new StringBuilder();

            //выборка полей
            sqlTxt.Append(" select distinct j.id_remittee, j.id_sotrudnik ");

            //выделяем необходимые данные
            sqlTxt.Append(" from journalcalczp j ");

            // Example for numberCode 3: "... from journalcalczp j where ( (j.CODESNU=@CODESNU1) or
            // (j.CODESNU=@CODESNU2) )". distinct gives one row per remittee/employee pair, so a
            // remittee linked to two employees yields two rows.
            string curSql = string.Empty;
            //фильтруем по коду из журнала почты
            for (int i = 1; i < numberCode; i++)
            {
                if (i == 1)
                    curSql = "where  ( (j.CODESNU=@CODESNU" + (i).ToString() + ") ";
                else
                    curSql = " or (j.CODESNU=@CODESNU" + (i).ToString() + ") ";

                sqlTxt.Append(curSql);
            }

            // The closing bracket is added whenever numberCode > 0, but the opening one comes only
            // from the loop at i = 1. The value must therefore be at least 2 for the text to
            // balance, and okBtn_Click ensures this by requiring a non-empty code list.
            curSql = string.Empty;
            //фильтруем по коду из журнала почты
            if (numberCode > 0)
                curSql = " ) ";


            sqlTxt.Append(curSql);

            return sqlTxt;
        }



        /// <summary>
        /// Splits on commas and keeps only entries that int.TryParse reads as positive integers,
        /// written back by int.ToString. Surrounding spaces and a leading sign are accepted.
        /// Example: " 769,+770,0,-5,x,769" gives ["769","770","769"]. Duplicates are kept, and each
        /// becomes its own SQL parameter.
        /// </summary>
        private List<string> getArrayCode(string str)
        {
            List<string> arrString = new List<string>();


            foreach (string curcode in str.Split(','))
            {
                int curint = 0;
                int.TryParse(curcode, out curint);
                if (curint > 0)
                {
                    arrString.Add(curint.ToString());
                }
            }


            return arrString;
        }




        /// <summary>
        /// Creates, fills and saves one detail row for the current reader row. The model id is set
        /// to this form's hash code before every insert.
        /// </summary>
        private void addRecordFromDoc(ref int nrow, FbDataReader curRow, List<string> CodesnuAlim, List<string> CodesnuPosttax)
        {
            this.detaildatamodel.setDataModelId(this.GetHashCode().ToString());

            //добавляем пустую строку в модель данных для детализации
            int curIndex = this.detaildatamodel.InsertEmptyRow();

            //получаем ссылку на строку детализации
            DataRow curRowDet = this.detaildatamodel.getRow(curIndex);
            // nrow is passed by ref so the caller's counter advances. The incremented value
            // becomes NDOCALIMONYDET.
            ++nrow;
            
            //заполняем данные строки детализации
            curRowDet["ID_DOCALIMONY"] = this.detaildatamodel.IdMainTable;
            curRowDet["NDOCALIMONYDET"] = nrow;

            // The remittee id, not the employee id, is written to ID_SOTRUDNIK. A NULL ID_REMITTEE
            // reads as an empty string and is stored as "0", and the sums below are then queried
            // for remittee 0.
            string curid_sotrudnik = "0";

            if (string.IsNullOrEmpty(curRow["ID_REMITTEE"].ToString()))
                curid_sotrudnik = "0";
            else
                curid_sotrudnik = curRow["ID_REMITTEE"].ToString();


            curRowDet["ID_SOTRUDNIK"] = curid_sotrudnik;

            double Posttax = 0;
            double Nds = 0;
            double Posttax_wthout_nds = 0;

            double sumAlim = 0;

            // Both sums cover all matching journal entries of the remittee, not of the employee.
            // Two reader rows with the same remittee but different employees therefore get the
            // same amounts.
            getSumAlimPosttaxNdsFromRemittee(curid_sotrudnik, CodesnuAlim, CodesnuPosttax, out Posttax, out Nds, out sumAlim);

            // Example: alimony 1000, postal fee 15, VAT 2.5 gives ALIMONYSUM 1015, POSTSUM 15,
            // POSTSUMWITHOUTNDS 12.5, SUMSEND 1000 and NDSSUM 2.5.
            Posttax_wthout_nds = Posttax - Nds;

            curRowDet["ALIMONYSUM"] = sumAlim + Posttax;
            curRowDet["POSTSUM"] = Posttax ;
            curRowDet["POSTSUMWITHOUTNDS"] = Posttax_wthout_nds;
            curRowDet["SUMSEND"] = sumAlim;
            curRowDet["NDSSUM"] = Nds;
            


            curRowDet["USER_ID"] = "1";
            curRowDet["MODEL_ID"] = "1";
            // The journal's employee id goes to ID_SOTR. The address is looked up with the raw
            // ID_REMITTEE text, so a NULL remittee gives an empty address.
            curRowDet["ID_SOTR"] = curRow["ID_SOTRUDNIK"];
            curRowDet["ADRESS"] = getAdress(curRow["ID_REMITTEE"].ToString());

            //выполняем проверку
            this.detaildatamodel.UpdateData(UpdateType.INSERT);

            // Each row is inserted, applied and reloaded on its own. N reader rows therefore cost
            // N saves and N reloads on top of the three lookups made per row.
            this.detaildatamodel.ApplyChanges();



            this.progressBar.PerformStep();

            //перезагружаем данные
            this.detaildatamodel.reLoadData();
        }
        /// <summary>
        /// Метод для получания суммы алиментов, почтового сбора / НДС
        /// </summary>
        private void getSumAlimPosttaxNdsFromRemittee(string id_remittee, List<string> CodesnuAlim, List<string> CodesnuPosttax, out double posttax, out double nds, out double sumAlim)
        {
            // The out values are zeroed first. Each stays 0 when its query finds nothing or fails.
            posttax = 0;
            nds = 0;
            sumAlim = 0;


            sumAlim = getSumAlimFrom(id_remittee, CodesnuAlim);

            // The VAT comes back through getSumPosttaxFromRemittee's own out parameter and goes
            // straight into nds.
            posttax = getSumPosttaxFromRemittee(id_remittee, CodesnuPosttax, out nds);
        }




        /// <summary>
        /// The parameter names ID_REMITTEE and CODESNU1…n must match the names
        /// createSqlTextForGetPosttaxNdsForIdRemittee writes for the same k.
        /// </summary>
        private double getSumPosttaxFromRemittee(string id_remittee, List<string> Codesnu, out double Nds)
        {
            double posttax = 0;
            Nds = 0;

            ParamValues prm = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, id_remittee);
            prm.Add("ID_REMITTEE", pvi);

            int k = 1;
            foreach (string curstrPosttaxCode in Codesnu)
            {
                ParamValueInfo pvi2 = new ParamValueInfo("INTEGER", 0, curstrPosttaxCode);
                prm.Add("CODESNU" + k.ToString(), pvi2);
                ++k;
            }


            //создаем строку подключения
            ArrayList connectionInfo = new ArrayList();
            FbConnection con = new FbConnection();
            con = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connectionInfo);

            //создаем строку sql-запроса для получения почтового сбора и НДС
            StringBuilder sqlTxt = createSqlTextForGetPosttaxNdsForIdRemittee(k);
            FbDataReader curReader = null;
            bool isRead = false;
            try
            {
                // SUM over no matching rows returns NULL, whose ToString is empty. TryParse then
                // fails and the values stay 0. Both sums pass through text and back using the
                // current culture.
                isRead = DataModel.configReaderForSelect(con, sqlTxt.ToString(), ref prm, out curReader);

                if (isRead)
                    if (curReader != null)
                    {
                        if (curReader.Read())
                        {

                            double curS = 0;
                            double.TryParse(curReader["S"].ToString(), out curS);


                            double curNds = 0;
                            double.TryParse(curReader["NDS"].ToString(), out curNds);


                            posttax = curS;
                            Nds = curNds;
                        }
                    }
                    else
                        curReader = null;
            }
            catch
            {

                MessageBox.Show("При получении Max ZP возникла ошибка!");
            }
            finally
            {
                //закрываем соединение
                con.Close();
                // The finally block closes the connection and clears its pool whether the query
                // succeeded, found nothing or threw.
                FbConnection.ClearPool(con);
            }


            return posttax;
        }


        /// <summary>
        /// Создание строки запроса для получения почтового сбора и НДС по получателю
        /// </summary>
        /// <param name="numberCode">Номер, следующий за последним кодом НУ</param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetPosttaxNdsForIdRemittee(int numberCode)
        {
            //переменная  для строки запросов

            StringBuilder sqlTxt = new StringBuilder();

            //выборка полей
            sqlTxt.Append(" select sum(j.s) as S, sum(j.nds) as NDS ");

            //выделяем необходимые данные
            sqlTxt.Append(" from journalcalczp j where j.id_remittee=@ID_REMITTEE ");

            // The codes are ORed inside one bracket and joined to the remittee condition by and.
            // Example for numberCode 2: "... where j.id_remittee=@ID_REMITTEE and (
            // (CODESNU=@CODESNU1) )". As in the list query, the value must be at least 2 for the
            // brackets to balance.
            string curSql = string.Empty;
            //фильтруем по коду из журнала почты
            for (int i = 1; i < numberCode; i++)
            {
                if (i == 1)
                    curSql = "and  ( (CODESNU=@CODESNU" + (i).ToString() + ") ";
                else
                    curSql = " or (CODESNU=@CODESNU" + (i).ToString() + ") ";

                sqlTxt.Append(curSql);
            }

            curSql = string.Empty;
            //фильтруем по коду из журнала почты
            if (numberCode > 0)
                curSql = " ) ";


            sqlTxt.Append(curSql);

            return sqlTxt;
        }


        /// <summary>
        /// Follows the same steps as getSumPosttaxFromRemittee but reads only column S. It returns
        /// 0 when nothing matches, when the sum is NULL or when the query throws.
        /// </summary>
        private double getSumAlimFrom(string id_remittee, List<string> Codesnu)
        {
            double Alim = 0;

            ParamValues prm = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, id_remittee);
            prm.Add("ID_REMITTEE", pvi);

            int k = 1;
            foreach (string curstrPosttaxCode in Codesnu)
            {
                ParamValueInfo pvi2 = new ParamValueInfo("INTEGER", 0, curstrPosttaxCode);
                prm.Add("CODESNU" + k.ToString(), pvi2);
                ++k;
            }


            //создаем строку подключения
            ArrayList connectionInfo = new ArrayList();
            FbConnection con = new FbConnection();
            con = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connectionInfo);

            //создаем строку sql-запроса для получения суммы алиментов
            StringBuilder sqlTxt = createSqlTextForGetAlimentiForIdRemittee(k);
            FbDataReader curReader = null;
            bool isRead = false;
            try
            {
                isRead = DataModel.configReaderForSelect(con, sqlTxt.ToString(), ref prm, out curReader);

                if (isRead)
                    if (curReader != null)
                    {
                        if (curReader.Read())
                        {

                            double curS = 0;
                            double.TryParse(curReader["S"].ToString(), out curS);


                            Alim = curS;
                        }
                    }
                    else
                        curReader = null;
            }
            catch
            {

                MessageBox.Show("При получении Max ZP возникла ошибка!");
            }
            finally
            {
                //закрываем соединение
                con.Close();
                FbConnection.ClearPool(con);
            }


            return Alim;
        }

        /// <summary>
        /// Создание строки запроса для получения суммы алиментов по получателю
        /// </summary>
        /// <param name="countCodesnu">Номер, следующий за последним кодом НУ</param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetAlimentiForIdRemittee(int countCodesnu)
        {
            //переменная  для строки запросов

            StringBuilder sqlTxt = new StringBuilder();

            //выборка полей
            sqlTxt.Append(" select sum(j.s) as S ");

            //выделяем необходимые данные
            sqlTxt.Append(" from journalcalczp j where j.id_remittee=@ID_REMITTEE ");

            // Builds the same code filter as the other two builders. The count passed in must be
            // one past the last CODESNU number used for the parameters.
            string curSql = string.Empty;
            //фильтруем по коду из журнала почты
            for (int i = 1; i < countCodesnu; i++)
            {
                if (i == 1)
                    curSql = "and  ( (CODESNU=@CODESNU" + (i).ToString() + ") ";
                else
                    curSql = " or (CODESNU=@CODESNU" + (i).ToString() + ") ";

                sqlTxt.Append(curSql);
            }

            curSql = string.Empty;
            //фильтруем по коду из журнала почты
            if (countCodesnu > 0)
                curSql = " ) ";


            sqlTxt.Append(curSql);

            return sqlTxt;
        }


        /// <summary>
        /// Returns POSTAGE and ADRESS joined by one space. The result is empty when the id is empty
        /// or no REMITTEE row matches, and when several rows match, the last one read wins.
        /// </summary>
        private string getAdress(string id_remittee)
        {
            string adress = string.Empty;

            if (!string.IsNullOrEmpty(id_remittee))
            {
                DataModel dm = getDataModelForTable("SQLFIELDSINFOARRAY");

                DataSet ds = new DataSet();
                DataSetStructManager.createStructureForTableInDataSet(ref ds, "REMITTEE", "REMITTEE", dm);

                DataModel curDm = getEmptyDataModelForTable("REMITTEE");
                FilterModel fm = curDm.getSqlTxts().createEmptyFilterModel();

                ((ColumnBaseInfo)fm["ID_REMITTEE"]).ALiaseTableName = "REMITTEE";
                ((ColumnValueInfo)fm["ID_REMITTEE"]).Value = id_remittee;
                // The filter selects REMITTEE rows whose ID_REMITTEE equals the given id,
                // qualified with the table alias REMITTEE.
                fm["ID_REMITTEE"].SqlOperation = SqlOperations.EQUAL;

                curDm = getDataModelWithFilterModelForTable(curDm.TableName, ref fm);

                ds = curDm.getDataSource();

                foreach (DataRow dr in ds.Tables["REMITTEE"].Rows)
                {
                    adress = dr["POSTAGE"].ToString() + " " + dr["ADRESS"].ToString();
                }

            }



            return adress;

        }


        /// <summary>
        /// Uses the same REMITTEE lookup as getAdress but returns NREESTR as text. okBtn_Click
        /// compares it with the registry text box by exact, untrimmed string equality.
        /// </summary>
        private string getNReestrFromIdRemittee(string id_remittee)
        {
            string nreestr = string.Empty;

            if (!string.IsNullOrEmpty(id_remittee))
            {
                DataModel dm = getDataModelForTable("SQLFIELDSINFOARRAY");

                DataSet ds = new DataSet();
                DataSetStructManager.createStructureForTableInDataSet(ref ds, "REMITTEE", "REMITTEE", dm);

                DataModel curDm = getEmptyDataModelForTable("REMITTEE");
                FilterModel fm = curDm.getSqlTxts().createEmptyFilterModel();

                ((ColumnBaseInfo)fm["ID_REMITTEE"]).ALiaseTableName = "REMITTEE";
                ((ColumnValueInfo)fm["ID_REMITTEE"]).Value = id_remittee;
                fm["ID_REMITTEE"].SqlOperation = SqlOperations.EQUAL;

                curDm = getDataModelWithFilterModelForTable(curDm.TableName, ref fm);

                ds = curDm.getDataSource();

                foreach (DataRow dr in ds.Tables["REMITTEE"].Rows)
                {
                    nreestr = dr["NREESTR"].ToString();
                }

            }



            return nreestr;

        }


        /// <summary>
        /// Удаление детализации
        /// </summary>
        private void deleteDataFromDetail()
        {
            // Removes every DOCALIMONYDET row whose ID_DOCALIMONY equals the detail model's
            // IdMainTable, the same value addRecordFromDoc writes into new rows.
            ParamValues prm = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, this.detaildatamodel.IdMainTable);
            prm.Add("ID_DOCALIMONY", pvi);


            //создаем строку подключения
            ArrayList connectionInfo = new ArrayList();
            FbConnection con = new FbConnection();
            con = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connectionInfo);


            //создать строку запроса
            string curSql = " delete from DOCALIMONYDET where ID_DOCALIMONY = @ID_DOCALIMONY ";

            con.Open();
            FbTransaction curTran = con.BeginTransaction();
            // The transaction is committed only when executeModifySql reports success. Otherwise
            // the connection is closed without a commit.
            if (DataModel.executeModifySql(ref con, ref curTran, curSql.ToString(), ref prm))
            {
                curTran.Commit();
            }

            //закрываем соединение
            con.Close();
            FbConnection.ClearPool(con);
        }

        /// <summary>
        /// Only enables or disables the text box. okBtn_Click reads the check box itself, so
        /// registry text left in a disabled box is ignored.
        /// </summary>
        private void isCreateFromNReestrChBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isCreateFromNReestrChBox.Checked)
            {
                nreestrTxtBox.Enabled = true;
            }
            else
            {
                nreestrTxtBox.Enabled = false;
            }
        }


    }
}
