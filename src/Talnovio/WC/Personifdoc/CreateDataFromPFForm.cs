/*
 * Builds the personification detail rows PFF05, PFF06 and PFF07 for one document from payroll
 * journal data when the OK button is clicked. The constructor stores the document id and the three
 * caller-supplied data models, and fills the date box from the current payroll date. okBtn_Click
 * can first delete the document's old detail rows. It then picks JOURNALCALCZP or JOURNALNAK by
 * comparing the chosen date with that payroll date, and runs PFF05, PFF06 and PFF07 creation and
 * one or two PFF06 normalization passes in a fixed order. PFF05 must come first, because PFF06
 * reads its hire and dismissal days back from DMPFF05. Each database helper takes its own
 * connection from the coordination manager and closes it when done.
 */
namespace Talnovio.WC.Personifdoc
{
    #region USING
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using Talnovio.DataModels;
    using Talnovio.ManagerAutorisation;
    using Talnovio.OneTableViewBaseForms;
    using Talnovio.WC.Reports.PffExportToDbf;
    using Talnovio.WC.Reports.PffExportToDbfMedoc;
    #endregion USING
    public partial class CreateDataFromPFForm : ForOneTableViewFilterBaseForm
    {
        #region [FIELDS}
        /// <summary>
        /// Document id passed in by the caller. It is bound as an INTEGER parameter to the deletes
        /// and to the PFF06 selects that take it, so it must hold a numeric string.
        /// </summary>
        private string ID_DOC;
        /// <summary>
        /// Model for PFF05 rows. createPFF05 inserts hire and dismissal rows into it, and
        /// getKalendarDaysFaktForSotr later filters its PFF05 table in memory, so the PFF06 day
        /// counts depend on what this model holds.
        /// </summary>
        private DataModel DMPFF05;
        /// <summary>
        /// Model for PFF06 rows. Its IdMainTable is written into ID_PERSONIFDOC of every new row
        /// and is the document id used by the 2016 normalization queries. The delete and grouping
        /// in the 2017 pass use ID_DOC instead.
        /// </summary>
        private DataModel DMPFF06;
        /// <summary>
        /// Model for PFF07 rows. createPFF07 inserts one row per special-service employee found in
        /// the journal and stamps each with this model's IdMainTable.
        /// </summary>
        private DataModel DMPFF07;
        #endregion [FIELDS]
        #region [SERVICE METHODS]

        #region [CreateDataFromPFForm]
        /// <summary>
        /// Only builds the controls. ID_DOC and the three models stay null and the date box stays
        /// empty, so the data creation path needs the other constructor.
        /// </summary>
        public CreateDataFromPFForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the filter model, coordination manager and authorisation system to the base form,
        /// then prepares the form for one document. The ref on the models has no effect beyond the
        /// assignment: the fields keep the references the caller passed, and nothing is assigned
        /// back.
        /// </summary>
        public CreateDataFromPFForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_doc, ref DataModel dmPff05, ref DataModel dmPff06, ref DataModel dmPff07)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            this.isOkBtnClicked = true;
            // Runs the payroll date query. When CURDATECALCZP has no row, getCurDateCalZP shows
            // its warning here, and again two lines below because it is called a second time.
            string CodeCurDateCalcZP = getCurDateCalZP();

            // Today is only the starting value. DateTime.TryParse sets its out argument to
            // DateTime.MinValue when parsing fails, so if the payroll date is missing (the "0"
            // sentinel) the box shows that minimum date instead.
            DateTime set_date = DateTime.Now;

            DateTime.TryParse(getCurDateCalZP(), out set_date);

            // The short date text uses the current culture. okBtn_Click parses the same text back
            // with DateTime.TryParse, so the round trip relies on that culture staying the same.
            this.datePFDTxtBox.TextValue = set_date.ToShortDateString();
            //Передача id_doc
            this.ID_DOC = id_doc;
            //Передача моделей данных перед открытием формы
            this.DMPFF05 = dmPff05;
            this.DMPFF06 = dmPff06;
            this.DMPFF07 = dmPff07;
        }
        #endregion [CreateDataFromPFForm]

        #region [getCurDateCalZP]
        /// <summary>
        /// Получение информации по текущей дате расчета ЗП
        /// </summary>
        private string getCurDateCalZP()
        {
            // "0" means no row was found. Callers compare the returned text with
            // DateTime.ToString(), which never yields "0", so a missing payroll date makes every
            // such comparison choose JOURNALNAK.
            string result = "0";
            // The first model only serves to create an empty filter model from its SQL texts. The
            // second call loads CURDATECALCZP with that filter and supplies the DataSet that is
            // read below.
            DataModel dm = this.getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel dfm = dm.getSqlTxts().createEmptyFilterModel();
            dm = this.getDataModelWithFilterModelForTable("CURDATECALCZP", ref dfm);
            DataSet curDataSet = dm.getDataSource();
            DataRow curRow;
            // Select() with no expression returns every row of the table. The loop reads the first
            // row and breaks, so with several rows only that first row's DCURDATECALCZP counts.
            DataRow[] curRows = curDataSet.Tables["CURDATECALCZP"].Select();
            for (int i = 0; i < curRows.Length; i++)
            {
                curRow = curRows[i];
                // The value is returned as its ToString() text, date and time included when the
                // column holds a DateTime. okBtn_Click and getDataFromDateForJournal compare it
                // with DateTime.ToString() of the chosen date, so both sides must format alike.
                result = curRow["DCURDATECALCZP"].ToString();
                break;
            }
            // The check compares strings only, so a column that itself holds the text "0" also
            // triggers the warning.
            if (result == "0")
                MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            return result;
        }
        #endregion [getCurDateCalZP]

        #region [okBtn_Click]

        /// <summary>
        /// Runs the whole creation for the chosen date. The delete helpers commit on their own
        /// connections, so rows removed at the start stay removed even if a later step fails.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // When checked, every PFF05, PFF06 and PFF07 row of ID_DOC is deleted first. When
            // unchecked, the new rows are added next to the existing ones, and their ROWNUM values
            // start again from 1.
            if (this.deleteOldDataChBox.Checked)
            {
                //Произвести очистку всех данных в DETAIL таблицах перед формированием
                deleteDataFromDetail();
            }
            // If the box text does not parse, TryParse leaves DateFromData at DateTime.MinValue
            // rather than now, and every following step then works on that date.
            DateTime DateFromData = DateTime.Now;
            string tableNameFromJournal = "JOURNALCALCZP";
            DateTime.TryParse(this.datePFDTxtBox.TextValue, out DateFromData);
            // DateFromData.ToString() includes the time part. It matches the payroll date text
            // only when both are formatted the same way and the stored value also has a midnight
            // time; any mismatch switches the journal reads to JOURNALNAK.
            if (DateFromData.ToString() == getCurDateCalZP())
            {
                tableNameFromJournal = "JOURNALCALCZP";
            }
            else
                tableNameFromJournal = "JOURNALNAK";
            // PFF05 is built before PFF06 so that getKalendarDaysFaktForSotr finds this month's
            // hire and dismissal rows in DMPFF05.
            createPFF05(DateFromData);
            // The PFF06 rows written here are what both normalization passes read back from the
            // database, so this call must come before them.
            createPFF06_2(tableNameFromJournal, DateFromData);
            createPFF07(tableNameFromJournal, DateFromData);
            // Runs on every click. It recalculates the vacation part of SUM_FZP_ESV per person and
            // month, and warns about ESV bases below the minimum wage base.
            normalizationPFF06_2016(DateFromData);
            // The merge is optional. When it runs it comes after the 2016 pass, so the merged rows
            // add up the SUM_FZP_ESV values that pass wrote.
            if (isUnionSumFroZPChBox.Checked)
            {
                normalizationPFF06_2017(DateFromData);
            }
        }
        #endregion [okBtn_Click]

        /// <summary>
        /// Replaces the document's PFF06 rows with PAY_TP 0 and ZO 1 or 2 by one row per group of
        /// identical person attributes, with the three sum columns added up. The new rows are dated
        /// to the report month and inserted through DMPFF06.
        /// </summary>
        private void normalizationPFF06_2017(DateTime dateFromData)
        {
            // The grouped rows are read before the delete so that the data survives it. If the
            // read fails it returns null, and nothing is deleted.
            DataTable personData = getPersonData(this.ID_DOC);
            if (personData == null)
            {
                return;
            }
            // Select() copies the rows into an array before the delete runs, so the loop works
            // from this snapshot.
            DataRow[] prs = personData.Select();
            // Merged rows are numbered from 5000 upward so they stay apart from the numbers from 1
            // that createPFF06_2 gives. For example, three groups get ROWNUM 5000, 5001 and 5002.
            int count = 5000;
            // Deletes with the same WHERE clause the grouping query used, so exactly the rows that
            // were summed are removed before their replacements are inserted.
            deletePersonData(this.ID_DOC);
            foreach (DataRow dr in prs)
            {
                int inr = this.DMPFF06.InsertEmptyRow();
                DataRow dr1 = this.DMPFF06.getRow(inr);
                // ID_PERSONIFDOC comes from DMPFF06.IdMainTable, while the rows were read and
                // deleted by ID_DOC. The two must name the same document for the merged rows to
                // take the place of the deleted ones.
                dr1["ID_PERSONIFDOC"] = this.DMPFF06.IdMainTable;
                // Every merged row gets the report month and year as its period, and the same
                // values as its pay period further down, even when the summed source rows belonged
                // to earlier months.
                dr1["PERIOD_M"] = dateFromData.Month.ToString();
                dr1["PERIOD_Y"] = dateFromData.Year.ToString();
                dr1["ROWNUM"] = count;
                // These three are the sums from the grouping query. For example, two rows of one
                // person with SUM_TOTAL 1200 and 300 become one row with 1500.
                dr1["SUM_TOTAL"] = dr["SUM_TOTAL"];
                dr1["SUM_MAX"] = dr["SUM_MAX"];
                dr1["SUM_FZP_ESV"] = dr["SUM_FZP_ESV"];
                dr1["UKR_GROMAD"] = dr["UKR_GROMAD"];
                dr1["ST"] = dr["ST"];
                dr1["NUMIDENT"] = dr["NUMIDENT"];
                dr1["FLN"] = dr["FLN"];
                dr1["NM"] = dr["NM"];
                dr1["FTN"] = dr["FTN"];
                // KD_PTV is recomputed from the hire and dismissal days in DMPFF05 for the report
                // month. The summed kd_ptv column of the query does not go into the row.
                dr1["KD_PTV"] = getKalendarDaysFaktForSotr(dr["NUMIDENT"].ToString(), dateFromData).ToString();
                int workDay, sickDay, mvDay, admDay;
                // The employee id (MODEL_ID) is passed as the timesheet employee id. Together with
                // the report date, this decides which timesheet row is matched.
                getDaysFromTbl(dr["MODEL_ID"].ToString(), dateFromData.ToShortDateString(), out workDay, out sickDay, out mvDay, out admDay);
                // Only the administrative leave count from the timesheet goes into the row, as
                // KD_NZP. When several timesheet rows match, getDaysFromTbl has already added them
                // up.
                dr1["KD_NZP"] = admDay;



                // ZO and PAY_TP are grouping keys, so here they hold the values the delete
                // selected: ZO 1 or 2 and PAY_TP 0.
                dr1["ZO"] = dr["ZO"];
                dr1["PAY_TP"] = dr["PAY_TP"];
                dr1["PAY_MNTH"] = dateFromData.Month.ToString();
                dr1["PAY_YEAR"] = dateFromData.Year.ToString();
                // SUM_INS starts at zero on every merged row.
                dr1["SUM_INS"] = 0.00;
                dr1["OTK"] = dr["OTK"];
                dr1["EXP"] = dr["EXP"];
                dr1["WRM"] = dr["WRM"];
                dr1["USER_ID"] = "1";
                dr1["MODEL_ID"] = dr1["MODEL_ID"];
                // Each merged row is sent to the database on its own, with an INSERT update and
                // ApplyChanges, before the next row is built.
                this.DMPFF06.UpdateData(UpdateType.INSERT);
                this.DMPFF06.ApplyChanges();
                count += 1;
            }
        }

        /// <summary>
        /// Removes the document's PFF06 rows with PAY_TP 0 and ZO 1 or 2, which is the same set
        /// getPersonData groups.
        /// </summary>
        private void deletePersonData(string ID_DOC)
        {
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, ID_DOC);
            par.Add("ID_PFF06", par_info);
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete ");
            sb.Append(" from pff06 p ");
            sb.Append(" where p.id_personifdoc=@ID_PFF06 ");
            sb.Append(" and (p.pay_tp=0 and( (p.zo=1) or (p.zo=2)) ) ");
            ArrayList listCreatedControls = new ArrayList();
            FbConnection cn = new FbConnection();
            cn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            // Open and BeginTransaction are outside any try block, so a failure to connect
            // propagates up to okBtn_Click.
            cn.Open();
            FbTransaction tr = cn.BeginTransaction();
            // The transaction is committed only when executeModifySql reports success. Otherwise
            // the connection is closed with nothing committed and no message.
            if (DataModel.executeModifySql(ref cn, ref tr, sb.ToString(), ref par))
            {
                tr.Commit();
            }
            cn.Close();
        }

        /// <summary>
        /// Returns the grouped PFF06 rows for the document. It returns an empty table when the
        /// query brings no rows, and null when the query throws, which normalizationPFF06_2017
        /// takes as the signal to skip its delete.
        /// </summary>
        private DataTable getPersonData(string ID_DOC)
        {
            DataTable resDt = new DataTable();

            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            FbDataReader dr;
            StringBuilder sb = new StringBuilder();
            // Every descriptive column is both selected and grouped on. Rows of one person that
            // differ in any of them, for example in EXP or OTK, stay in separate groups.
            sb.Append(" select p.ukr_gromad, p.st, p.numident, p.fln, p.nm, p.ftn, p.zo, p.pay_tp, p.exp, p.otk, p.wrm, ");
            sb.Append(" sum(p.sum_total) as sum_total, sum(p.sum_max) as sum_max, sum(p.sum_fzp_esv) as  sum_fzp_esv, ");
            // max(model_id) picks one employee id per group, the largest, which the merge later
            // uses to look up timesheet days.
            sb.Append(" sum(p.kd_ptv) as kd_ptv, max(p.model_id) as model_id ");
            sb.Append(" from pff06 p ");
            sb.Append(" where p.id_personifdoc=@ID_PERSONIFDOC ");
            sb.Append(" and (p.pay_tp=0 and( (p.zo=1) or (p.zo=2)) ) ");
            sb.Append(" group by p.ukr_gromad, p.st, p.numident, p.fln, p.nm, p.ftn, p.zo, p.pay_tp, p.exp, p.otk, p.wrm ");
            sb.Append("  ");
            sb.Append("  ");
            sb.Append("  ");
            sb.Append("  ");
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, ID_DOC);
            par.Add("ID_PERSONIFDOC", par_info);
            try
            {
                // configReaderForSelect reports whether the reader was set up. Load then pulls all
                // result rows into resDt at once.
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        resDt.Load(dr);
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
                resDt = null;
            }
            finally
            {
                // The connection is closed and its pool cleared whether the query succeeded or
                // not.
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            return resDt;
        }

        /// <summary>
        /// For each distinct person in the document and each month of that person's PFF06 rows,
        /// moves the vacation share out of the salary row's SUM_FZP_ESV. It also warns when the
        /// month's ESV base falls below the minimum wage base.
        /// </summary>
        private void normalizationPFF06_2016(DateTime dateFromData)
        {
            // Each Person arrives with its months already loaded and classified by
            // getInfoZPForSotrFromMonth.
            List<Person> pers_list = getDistinctPersons();
            foreach (Person pers in pers_list)
            {
                foreach (InfoZPFromMonth inz in pers.infoZPFromMonth)
                {
                    // Both totals are taken before the vacation adjustment below, so the minimum
                    // wage check uses the values as read from PFF06.
                    double zp_and_otp = inz.sumZP + inz.sumOtpusk + inz.sumBL;
                    double esv_zp_and_otp = inz.sumZP_nfzp + inz.sumOtpusk_nfzp + inz.sumBL_nfzp;
                    // Builds the first day of the month as day.month.year text, padding the month
                    // to two digits, so month "3" becomes "03". int.Parse throws on a non-numeric
                    // month, and nothing in this method catches that.
                    string datestr = "01." + int.Parse(inz.month).ToString("00") + "." + inz.year;
                    DateTime curdate = DateTime.MinValue;
                    // Parsing depends on the culture accepting that day.month.year form. On
                    // failure curdate stays DateTime.MinValue and the lookups use that date.
                    DateTime.TryParse(datestr, out curdate);
                    double minzp = getMinZP(curdate);
                    // The rate is looked up by the person's tax number, passed in the id_sotr
                    // slot, for the first of the month and type group code 20. The next line looks
                    // up code 21 the same way.
                    double esv_zp = getStavkaNFZP_EsvFromSotr(pers.inn, curdate.ToShortDateString(), "20");
                    double esv_zp_invalid = getStavkaNFZP_EsvFromSotr(pers.inn, curdate.ToShortDateString(), "21");

                    // Any non-zero vacation total, negative corrections included, triggers the
                    // split. With zero, the salary base is left as read.
                    if ((inz.sumOtpusk > 0) || (inz.sumOtpusk < 0))
                    {
                        // Vacation base = vacation total × rate, rounded to cents, and that amount
                        // is taken off the salary base. Example: vacation 1000, rate 0.22 and
                        // salary base 2000 give vacation base 220.00 and salary base 1780.00.
                        inz.sumOtpusk_nfzp = Math.Round(inz.sumOtpusk * esv_zp, 2);
                        inz.sumZP_nfzp = Math.Round(inz.sumZP_nfzp - inz.sumOtpusk_nfzp, 2);
                    }

                    // The warning needs three things: the minimum wage above the month's total
                    // pay, the minimum wage × rate above the month's ESV base, and the warnings
                    // box unchecked. Example: minimum 6000, rate 0.22, total 5000 and ESV base
                    // 1100 give 1320 > 1100, so the message appears.
                    if (minzp > zp_and_otp)
                    {
                        double minBaseEsv = Math.Round(minzp * esv_zp, 2);
                        if ((minBaseEsv) > (esv_zp_and_otp))
                        {
                            if (!isNotShowMessageChBox.Checked)
                            {
                                MessageBox.Show("Співробітник " + pers.fio + " (" +
                                    "ІПН: " + pers.inn + ") має нарахування ЄСВ з меншем значенням для цього періоду!", "Увага!!!");
                            }
                        }
                    }
                    // updateDataPFF06 writes all of the person's months. It runs once per month of
                    // that person, and the last pass writes every month with its final values.
                    updateDataPFF06(pers);
                }
            }
        }

        /// <summary>
        /// Writes the adjusted bases back by PFF06 id. An id that is empty or not a positive
        /// integer is skipped, so a month lacking a salary row or a vacation row only gets the
        /// other write. Sick-leave rows are not written here.
        /// </summary>
        private void updateDataPFF06(Person person)
        {
            foreach (InfoZPFromMonth inz in person.infoZPFromMonth)
            {
                int id_zp;
                int.TryParse(inz.id_zp, out id_zp);
                int id_otpusk;
                int.TryParse(inz.id_otpusk, out id_otpusk);
                if (id_zp > 0)
                {
                    updateSumNFZP(inz.id_zp, inz.sumZP_nfzp);
                }
                if (id_otpusk > 0)
                {
                    updateSumNFZP(inz.id_otpusk, inz.sumOtpusk_nfzp);
                }
            }
        }

        /// <summary>
        /// Sets SUM_FZP_ESV of one PFF06 row to the given value, in its own transaction.
        /// </summary>
        private void updateSumNFZP(string id, double sum_esv_nfzp)
        {
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, id);
            ParamValueInfo par_esv = new ParamValueInfo("DOUBLE", 2, sum_esv_nfzp.ToString());
            par.Add("ID_PFF06", par_info);
            par.Add("SUM_INS", par_esv);
            // The number goes into the SQL text rather than a parameter, with the comma turned
            // into a dot. In a culture with a decimal comma, 1780.5 prints as "1780,5", which SQL
            // would not read as one number, so it becomes "1780.5".
            StringBuilder sb = createSqlTextForUpdateInfoEsvNFZPForPFF06(sum_esv_nfzp.ToString().Replace(',', '.'));
            ArrayList listCreatedControls = new ArrayList();
            FbConnection cn = new FbConnection();
            cn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            cn.Open();
            FbTransaction tr = cn.BeginTransaction();
            // Committed only when executeModifySql succeeds. A failed update is dropped with the
            // connection and no message.
            if (DataModel.executeModifySql(ref cn, ref tr, sb.ToString(), ref par))
            {
                tr.Commit();
            }
            cn.Close();
        }

        /// <summary>
        /// Lists the document's distinct tax numbers from PFF06 and builds a Person for each. Each
        /// person's months are loaded while this outer reader is still open.
        /// </summary>
        private List<Person> getDistinctPersons()
        {
            List<Person> pers_list = new List<Person>();

            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sb = "select distinct(p.numident) from pff06 p where p.id_personifdoc = @ID_PERSONIFDOC";
            FbDataReader dr;
            ParamValues par = new ParamValues();
            // The document id comes from DMPFF06.IdMainTable, the same id createPFF06_2 wrote into
            // ID_PERSONIFDOC.
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, this.DMPFF06.IdMainTable.ToString());
            par.Add("ID_PERSONIFDOC", par_info);
            try
            {
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            Person pers = new Person();
                            pers.inn = dr["NUMIDENT"].ToString();
                            // Each person triggers further queries, each on a new connection: one
                            // for the month list and one per month.
                            pers.infoZPFromMonth = getInfoForSotrFromMonthes(pers.inn);
                            // The name is taken from the first month. A person with no month rows
                            // makes this index throw; the catch below then shows its message, and
                            // only the persons added so far are returned.
                            pers.fio = pers.infoZPFromMonth[0].fio;
                            pers_list.Add(pers);

                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }

            return pers_list;
        }

        /// <summary>
        /// Returns one InfoZPFromMonth per distinct PERIOD_M and PERIOD_Y pair of this person in
        /// the document, each filled with that month's sums.
        /// </summary>
        private List<InfoZPFromMonth> getInfoForSotrFromMonthes(string inn)
        {
            List<InfoZPFromMonth> infoZPFromMonthes = new List<InfoZPFromMonth>();
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sb = "select distinct p.period_m, p.period_y from pff06 p where p.id_personifdoc=@ID_PERSONIFDOC"
                + " and p.numident=@NUMIDENT";
            FbDataReader dr;
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, this.DMPFF06.IdMainTable.ToString());
            // The tax number is bound as VARCHAR of length 10.
            ParamValueInfo par_info_inn = new ParamValueInfo("VARCHAR", 10, inn);
            par.Add("ID_PERSONIFDOC", par_info);
            par.Add("NUMIDENT", par_info_inn);
            try
            {
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            InfoZPFromMonth iz = new InfoZPFromMonth();
                            iz.year = dr["PERIOD_Y"].ToString();
                            iz.month = dr["PERIOD_M"].ToString();
                            // The object that comes back is the same instance that was passed in,
                            // because getInfoZPForSotrFromMonth fills its argument and returns it.
                            iz = getInfoZPForSotrFromMonth(inn, iz);
                            infoZPFromMonthes.Add(iz);
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            return infoZPFromMonthes;
        }

        /// <summary>
        /// Sorts every PFF06 row of the person and month into sick leave, vacation or salary. For
        /// each class it stores SUM_TOTAL, SUM_FZP_ESV, ZO and the row id on the passed object.
        /// </summary>
        private InfoZPFromMonth getInfoZPForSotrFromMonth(string inn, InfoZPFromMonth infoZPFromMonth)
        {
            InfoZPFromMonth result = new InfoZPFromMonth();
            // result becomes the caller's object, so the new instance from the previous line is
            // dropped and the caller sees every change made below.
            result = infoZPFromMonth;
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sb = "select * from pff06 p where p.id_personifdoc=@ID_PERSONIFDOC"
                + " and p.numident=@NUMIDENT and p.period_m = @PERIOD_M and p.period_y=@PERIOD_Y";
            FbDataReader dr;
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, this.DMPFF06.IdMainTable.ToString());
            ParamValueInfo par_info_inn = new ParamValueInfo("VARCHAR", 10, inn);
            ParamValueInfo par_info_m = new ParamValueInfo("INTEGER", 0, infoZPFromMonth.month);
            ParamValueInfo par_info_y = new ParamValueInfo("INTEGER", 0, infoZPFromMonth.year);
            par.Add("ID_PERSONIFDOC", par_info);
            par.Add("NUMIDENT", par_info_inn);
            par.Add("PERIOD_M", par_info_m);
            par.Add("PERIOD_Y", par_info_y);
            try
            {
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            // The full name is rebuilt from FLN, NM and FTN on every row, so the
                            // last row read decides it.
                            result.fio = dr["FLN"].ToString() + " " + dr["NM"].ToString() + " " + dr["FTN"].ToString();
                            // The checks run in this order. ZO 29 or 36 counts as sick leave
                            // whatever PAY_TP is; otherwise PAY_TP 10 counts as vacation;
                            // otherwise only ZO 1 or 25 count as salary. Rows with other ZO
                            // values, such as 2, 26 or 42, are not stored here.
                            if ((dr["ZO"].ToString() == "29") || (dr["ZO"].ToString() == "36"))
                            {
                                // Within one class each row overwrites the previous one. Two
                                // salary rows of 500 and 700 in the same month leave sumZP at
                                // whichever was read last, not 1200. A null column prints as empty
                                // text and parses to 0.
                                double.TryParse(dr["SUM_TOTAL"].ToString(), out result.sumBL);
                                double.TryParse(dr["SUM_FZP_ESV"].ToString(), out result.sumBL_nfzp);
                                result.type_ZO = dr["ZO"].ToString();
                                result.id_bl = dr["ID_PFF06"].ToString();
                            }
                            else
                            {
                                if (dr["PAY_TP"].ToString() == "10")
                                {
                                    double.TryParse(dr["SUM_TOTAL"].ToString(), out result.sumOtpusk);
                                    double.TryParse(dr["SUM_FZP_ESV"].ToString(), out result.sumOtpusk_nfzp);
                                    result.type_ZO = dr["ZO"].ToString();
                                    result.id_otpusk = dr["ID_PFF06"].ToString();
                                }
                                else
                                {
                                    if (((dr["ZO"].ToString() == "1") || (dr["ZO"].ToString() == "25")) && (dr["PAY_TP"].ToString() != "10"))
                                    {
                                        double.TryParse(dr["SUM_TOTAL"].ToString(), out result.sumZP);
                                        double.TryParse(dr["SUM_FZP_ESV"].ToString(), out result.sumZP_nfzp);
                                        result.type_ZO = dr["ZO"].ToString();
                                        result.id_zp = dr["ID_PFF06"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            return result;
        }

        /// <summary>
        /// Finds the document's vacation rows (PAY_TP 10, ZO other than 29) whose SUM_INS is 0.00,
        /// and gives each a base computed from the employee's ESV rate.
        /// </summary>
        private void setEsvWhereOtpuskEsvIsNull(DateTime dateFromData)
        {
            List<InfoFromZP> listForUpdateData = new List<InfoFromZP>();
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, this.ID_DOC);
            par.Add("ID_PERSONIFDOC", par_info);
            StringBuilder sb = createSqlTextForGetInfoFromPFF06WhereEsvForOtpuskNull();
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            FbDataReader dr;
            // All matching rows are read into listForUpdateData first. The updates run only after
            // the read, each on its own connection.
            if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
            {
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        InfoFromZP info = new InfoFromZP();
                        info.id = dr["ID_PFF06"].ToString();
                        info.id_sotr = dr["MODEL_ID"].ToString();
                        info.inn = dr["NUMIDENT"].ToString();
                        info.pay_mnth = dr["PAY_MNTH"].ToString();
                        info.pay_year = dr["PAY_YEAR"].ToString();
                        info.sum_total = dr["SUM_TOTAL"].ToString();
                        info.sum_ins = dr["SUM_INS"].ToString();
                        listForUpdateData.Add(info);

                    }
                }
            }
            foreach (InfoFromZP curInfo in listForUpdateData)
            {
                setEsvWhereEsvForOtpuskNull(curInfo.inn, dateFromData, curInfo.pay_mnth, curInfo.pay_year, curInfo.id, curInfo.id_sotr, curInfo.sum_total, curInfo.sum_ins);
            }
        }

        /// <summary>
        /// Computes total × rate for one row and writes it into SUM_FZP_ESV. The rate comes from
        /// the employee's ESV type for the first day of the row's pay month. Example: total 1500
        /// and rate 0.22 give 330.00.
        /// </summary>
        private void setEsvWhereEsvForOtpuskNull(string inn, DateTime dateFromData, string month, string year,
            string id, string id_sotr, string sum_total, string sum_ins)
        {
            double curSumTotal = 0.00;
            double curSumIns = 0.00;
            double.TryParse(sum_total, out curSumTotal);
            double.TryParse(sum_ins, out curSumIns);
            int curIntMonth = 0;
            string curStringMonth = string.Empty;
            int.TryParse(month, out curIntMonth);
            // Pads the month to two digits. An unparsable month becomes 0 and gives "00", which is
            // not a valid month.
            if (curIntMonth < 10)
            {
                curStringMonth = "0" + curIntMonth.ToString();
            }
            else
                curStringMonth = curIntMonth.ToString();
            // The text is day.month.year and getStavkaEsvFromSotr binds it as a DATE parameter.
            // With no rate row the rate is 0, and the written base is 0.00.
            double curEsv = getStavkaEsvFromSotr(id_sotr, "01." + curStringMonth + "." + year);
            curSumIns = Math.Round(curSumTotal * curEsv, 2);
            this.updateInfoForEsv(curSumIns, id);
        }

        /// <summary>
        /// Selects the document's vacation rows that still hold SUM_INS 0.00. createPFF06_2 writes
        /// SUM_INS as 0 on every row it creates, so this covers all its vacation rows except those
        /// with ZO 29.
        /// </summary>
        private StringBuilder createSqlTextForGetInfoFromPFF06WhereEsvForOtpuskNull()
        {
            StringBuilder result = new StringBuilder();
            result.Append(" select * from pff06 p ");
            result.Append(" where p.zo<>29 ");
            result.Append(" and p.pay_tp=10 ");
            result.Append(" and p.id_personifdoc=@ID_PERSONIFDOC and p.SUM_INS=0.00 ");
            result.Append(" order by p.numident, p.pay_year, p.pay_year ");
            return result;
        }
        /// <summary>
        /// Процедура по нормализации данных для PFF06
        /// </summary>
        private void normalizationPFF06(DateTime dateFromData)
        {
            // Reads the document's main rows (PAY_TP 0, ZO other than 29). For each one it then
            // looks up vacation rows of the same person and pay month, and splits the ESV value
            // between them.
            List<InfoFromZP> listForUpdateData = new List<InfoFromZP>();
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, this.ID_DOC);
            ParamValueInfo par_info_f_m = new ParamValueInfo("VARCHAR", 2, dateFromData.Month.ToString());
            ParamValueInfo par_info_f_y = new ParamValueInfo("VARCHAR", 4, dateFromData.Year.ToString());
            par.Add("ID_PERSONIFDOC", par_info);
            par.Add("PERIOD_M", par_info_f_m);
            par.Add("PERIOD_Y", par_info_f_y);
            StringBuilder sb = createSqlTextForGetInfoFromPFF06();
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            // Uses two connections. The first reads the main rows and is closed after the read;
            // the second is passed by ref to every per-row call.
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            listCreatedControls = new ArrayList();
            FbConnection connectionUpdate = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);

            FbDataReader dr;
            if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
            {
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        InfoFromZP info = new InfoFromZP();
                        info.id = dr["ID_PFF06"].ToString();
                        info.id_sotr = dr["MODEL_ID"].ToString();
                        info.inn = dr["NUMIDENT"].ToString();
                        info.pay_mnth = dr["PAY_MNTH"].ToString();
                        info.pay_year = dr["PAY_YEAR"].ToString();
                        info.sum_total = dr["SUM_TOTAL"].ToString();
                        info.sum_ins = dr["SUM_INS"].ToString();
                        listForUpdateData.Add(info);

                    }
                }
            }
            // The read finishes before any update starts, so no update runs while a reader is
            // still open on this connection.
            connectionSelect.Close();
            foreach (InfoFromZP curInfo in listForUpdateData)
            {
                getInfoFromPFF06ForSotrWhereOtpusk(curInfo.inn, dateFromData, curInfo.pay_mnth, curInfo.pay_year, curInfo.id,
                    curInfo.id_sotr, curInfo.sum_total, curInfo.sum_ins, ref connectionUpdate);
            }

            // ClearAllPools empties every Firebird connection pool of the process, not only the
            // ones opened here.
            if (connectionUpdate.State == ConnectionState.Open)
            {
                connectionUpdate.Close();
            }
            FbConnection.ClearAllPools();
        }

        /// <summary>
        /// For one main row, finds the vacation rows of the same person whose PAY_MNTH and PAY_YEAR
        /// equal the main row's pay month and year. For each one it moves total × rate from the
        /// main row to the vacation row in SUM_FZP_ESV.
        /// </summary>
        private void getInfoFromPFF06ForSotrWhereOtpusk(string inn, DateTime dateFromData, string month, string year,
            string id, string id_sotr, string sum_total, string sum_ins, ref FbConnection connectionSelect)
        {
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, this.ID_DOC);
            ParamValueInfo par_info_f_m = new ParamValueInfo("VARCHAR", 2, dateFromData.Month.ToString());
            ParamValueInfo par_info_f_y = new ParamValueInfo("VARCHAR", 4, dateFromData.Year.ToString());
            ParamValueInfo par_info_t_m = new ParamValueInfo("VARCHAR", 2, month);
            ParamValueInfo par_info_t_y = new ParamValueInfo("VARCHAR", 4, year);
            ParamValueInfo par_info_inn = new ParamValueInfo("VARCHAR", 10, inn);
            par.Add("ID_PERSONIFDOC", par_info);
            par.Add("PERIOD_M", par_info_f_m);
            par.Add("PERIOD_Y", par_info_f_y);
            par.Add("PAY_MNTH", par_info_t_m);
            par.Add("PAY_YEAR", par_info_t_y);
            par.Add("NUMIDENT", par_info_inn);
            StringBuilder sb = createSqlTextForGetInfoFromPFF06ForOtpusk();
            FbDataReader dr;
            if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
            {
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        double curSumTotal = 0.00;
                        double curSumIns = 0.00;
                        double otpuskSumTotal = 0.00;
                        double otpuskSumIns = 0.00;
                        // curSumIns is parsed again from sum_ins for each vacation row, so each
                        // write of the main row subtracts only the current vacation row's amount.
                        // Example: main SUM_INS 500, vacation total 1000 and rate 0.22 give
                        // vacation 220.00 and main 280.
                        double.TryParse(sum_total, out curSumTotal);
                        double.TryParse(sum_ins, out curSumIns);
                        double.TryParse(dr["SUM_TOTAL"].ToString(), out otpuskSumTotal);
                        double.TryParse(dr["SUM_INS"].ToString(), out otpuskSumIns);
                        int curIntMonth = 0;
                        string curStringMonth = string.Empty;
                        int.TryParse(month, out curIntMonth);
                        if (curIntMonth < 10)
                        {
                            curStringMonth = "0" + curIntMonth.ToString();
                        }
                        else
                            curStringMonth = curIntMonth.ToString();
                        // The rate is for the first day of the main row's pay month, built the
                        // same way as in setEsvWhereEsvForOtpuskNull.
                        double curEsv = getStavkaEsvFromSotr(id_sotr, "01." + curStringMonth + "." + year);
                        otpuskSumIns = Math.Round(otpuskSumTotal * curEsv, 2);
                        curSumIns -= otpuskSumIns;
                        // The main value starts from SUM_INS, but both writes go to SUM_FZP_ESV
                        // through updateInfoForEsv.
                        this.updateInfoForEsv(curSumIns, id);
                        this.updateInfoForEsv(otpuskSumIns, dr["ID_PFF06"].ToString());
                    }
                }
            }
            // Closes the connection it was given, and clears its pool, at the end of each call.
            connectionSelect.Close();
            FbConnection.ClearPool(connectionSelect);
        }

        /// <summary>
        /// Follows the same steps as updateSumNFZP: the value goes into SUM_FZP_ESV of the row with
        /// the given id, in its own transaction.
        /// </summary>
        private void updateInfoForEsv(double sum_esv_dohod, string id)
        {
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, id);
            ParamValueInfo par_esv = new ParamValueInfo("DOUBLE", 2, sum_esv_dohod.ToString());
            par.Add("ID_PFF06", par_info);
            par.Add("SUM_INS", par_esv);
            StringBuilder sb = createSqlTextForUpdateInfoEsvForPFF06(sum_esv_dohod.ToString().Replace(',', '.'));
            ArrayList listCreatedControls = new ArrayList();
            FbConnection cn = new FbConnection();
            cn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            cn.Open();
            FbTransaction tr = cn.BeginTransaction();
            if (DataModel.executeModifySql(ref cn, ref tr, sb.ToString(), ref par))
            {
                tr.Commit();
            }
            cn.Close();
        }

        /// <summary>
        /// The value is spliced into the text, so it must already use a dot as decimal separator.
        /// Only the row id is a parameter.
        /// </summary>
        private StringBuilder createSqlTextForUpdateInfoEsvForPFF06(string sum_value)
        {
            return new StringBuilder(@"update PFF06 p set p.SUM_FZP_ESV=" + sum_value + " where p.ID_PFF06=@ID_PFF06");
        }

        /// <summary>
        /// Produces the same statement as createSqlTextForUpdateInfoEsvForPFF06.
        /// </summary>
        private StringBuilder createSqlTextForUpdateInfoEsvNFZPForPFF06(string sum_value)
        {
            return new StringBuilder(@"update PFF06 p set p.SUM_FZP_ESV=" + sum_value + " where p.ID_PFF06=@ID_PFF06");
        }

        /// <summary>
        /// Selects the vacation rows (PAY_TP 10, ZO other than 29) of one person and one pay month
        /// in the document.
        /// </summary>
        private StringBuilder createSqlTextForGetInfoFromPFF06ForOtpusk()
        {
            StringBuilder result = new StringBuilder();
            result.Append(" select * from pff06 p ");
            result.Append(" where p.zo<>29 ");
            result.Append(" and p.pay_mnth=@PAY_MNTH and p.pay_year=@PAY_YEAR and p.pay_tp=10 ");
            result.Append(" and p.id_personifdoc=@ID_PERSONIFDOC and p.NUMIDENT=@NUMIDENT ");
            result.Append(" order by p.numident, p.pay_year, p.pay_year ");
            return result;
        }

        /// <summary>
        /// Selects the main rows (PAY_TP 0, ZO other than 29) of the document, ordered by tax
        /// number and pay year.
        /// </summary>
        private StringBuilder createSqlTextForGetInfoFromPFF06()
        {
            StringBuilder result = new StringBuilder();
            result.Append(" select * from pff06 p ");
            result.Append(" where  p.zo<>29 and ");
            result.Append(" p.id_personifdoc=@ID_PERSONIFDOC and p.pay_tp=0 ");
            result.Append(" order by p.numident, p.pay_year, p.pay_year ");
            return result;
        }

        /// <summary>
        /// Reads the minimum wage rate valid on a date from the MINZP table loaded through a data
        /// model, filtering in memory rather than with SQL.
        /// </summary>
        private double getStavkaSocstandartValueFromTables(string date)
        {
            double result = 0.00;
            DataModel curDm = this.getDataModelForTable("MINZP");
            DataTable curDT = curDm.getDataSource().Tables["MINZP"];
            DataRow[] info;
            // The date text goes into a DataTable filter expression. How it compares with BDATE
            // and EDATE depends on the column types and on the date format of the text.
            info = curDT.Select("BDATE<='" + date + "' and EDATE>='" + date + "'");
            // With one or more matching rows the first row's STAVKA is used. With none the result
            // stays 0, and text that does not parse as a number also gives 0.
            if (((info != null) && (info.Length > 0)) || (info.Length < 2))
            {
                if (info.Length > 0)
                {
                    double.TryParse(info[0]["STAVKA"].ToString(), out result);
                }
                else
                    result = 0.00;
            }
            else
            {
                result = 0.00;
                throw new Exception("В базе данных несколько ставок MINZP  на дату " + date);
            }
            return result;
        }

        /// <summary>
        /// Выполнить создание первой таблицы (PFF06) для PFF
        /// </summary>
        private void createPFF06_2(string tableNameFromJournal, DateTime dateFromData)
        {

            // The MVSKHR option changes two rules below when it is exactly "YES": which rows count
            // as special service, and how OTK is filled.
            string setting_mvskhr = getOptionValue("MVSKHR");
            bool isSetting_mvskhr = false;
            if (setting_mvskhr == "YES")
            {
                isSetting_mvskhr = true;
            }
            double minZP = this.getStavkaSocstandartValueFromTables(dateFromData.ToShortDateString());
            // Returns one row per employee, accrual month and pay class (1, 3, 71 or 81) for the
            // calculation date, each already carrying its timesheet day counts.
            List<FieldTable6> naklData = getDataFromDateForJournal(tableNameFromJournal, dateFromData);
            // Fills sumFzpEsv on the list's objects in place and only ever sets sumEsv to 0, so
            // SUM_INS is written as 0 on every row below. The returned date is the one passed in.
            dateFromData = this.getEsvForAllSotrudnik(tableNameFromJournal, dateFromData, naklData);
            // ROWNUM counts inserted rows from 1. A row whose processing throws does not advance
            // it.
            int countRows = 1;
            foreach (FieldTable6 curRow1 in naklData)
            {
                // An exception for one employee shows a message with the name and the error text,
                // and the loop goes on with the next row.
                try
                {
                    string lastname = "";
                    string firstname = "";
                    string middlename = "";

                    // A name with fewer than three parts still produces a row; the missing parts
                    // are empty strings.
                    if (!this.getFIO(curRow1.fio, out lastname, out firstname, out middlename))
                    {
                        MessageBox.Show("Обратите внимание на сотрудника " + curRow1.fio + "! Проблема с ФИО!");
                    }
                    int row = this.DMPFF06.InsertEmptyRow();
                    DataRow dr = this.DMPFF06.getRow(row);
                    dr["ID_PERSONIFDOC"] = this.DMPFF06.IdMainTable;
                    // PERIOD is the accrual month from DATEU, which can be earlier than the report
                    // month for back pay.
                    dr["PERIOD_M"] = curRow1.dater.Month.ToString();
                    dr["PERIOD_Y"] = curRow1.dater.Year.ToString();
                    dr["ROWNUM"] = countRows;
                    dr["SUM_TOTAL"] = curRow1.sumTotal;
                    dr["SUM_MAX"] = curRow1.sumForPens;
                    dr["SUM_FZP_ESV"] = curRow1.sumFzpEsv;
                    // getDataFromDateForJournal sets grUkr to "1" on every row, so rows built from
                    // it get UKR_GROMAD 1.
                    if (curRow1.grUkr == "1")
                    {
                        dr["UKR_GROMAD"] = 1;
                    }
                    else
                    {
                        dr["UKR_GROMAD"] = 0;
                    }
                    // ST is 1 only for the sex code "1"; any other code, or none, gives 0.
                    if (curRow1.sex == "1")
                    {
                        dr["ST"] = 1;
                    }
                    else
                    {
                        dr["ST"] = 0;
                    }
                    dr["NUMIDENT"] = curRow1.inn;
                    dr["FLN"] = lastname;
                    dr["NM"] = firstname;
                    dr["FTN"] = middlename;
                    /*КАЛЕНДАРНЫЕ ДНИ ФАКТ*/
                    if (dateFromData.Month.ToString() == curRow1.month)
                    {
                        // Only the month numbers are compared, not the years. For the report
                        // month, KD_PTV comes from DMPFF05 and KD_NZP from administrative leave
                        // days. For other months, KD_PTV is the day before the same day of the
                        // next month, which is the month length when dater is the 1st: 30 for a
                        // 30-day month.
                        dr["KD_PTV"] = this.getKalendarDaysFaktForSotr(curRow1.inn, dateFromData).ToString();
                        /*КАЛЕНДАРНЫЕ ДНИ НЕ ОТРАБОТАНО*/
                        dr["KD_NZP"] = curRow1.countDayWithoutWork;
                    }
                    else
                    {
                        dr["KD_PTV"] = curRow1.dater.AddMonths(1).AddDays(-1).Day.ToString();
                    }
                    /*ТИП ЗО*/
                    if (((curRow1.typegroupSnu == 1) || (curRow1.typegroupSnu == 3)) && (curRow1.typeKategSotr == "1"))
                    {//основная работа
                        // Pay groups 1 or 3 with category "1" give ZO 1, and with category "2"
                        // give ZO 2. Groups 71 to 73 give 36 for category "2" and 29 otherwise,
                        // with 73 overriding to 42. Group 81 gives 26. Any other combination
                        // leaves ZO unset here.
                        dr["ZO"] = "1";
                    }
                    else
                    {
                        if (((curRow1.typegroupSnu == 1) || (curRow1.typegroupSnu == 3)) && (curRow1.typeKategSotr == "2"))
                        {//по совместительству
                            dr["ZO"] = "2";
                        }
                        else
                        {
                            if ((curRow1.typegroupSnu == 71) || (curRow1.typegroupSnu == 72) || (curRow1.typegroupSnu == 73))
                            {//больничный
                                if (curRow1.typeKategSotr == "2")
                                {
                                    dr["ZO"] = "36";
                                }
                                else
                                    dr["ZO"] = "29";//код ЗО 29 для ЕСВ по основному месту работы, 36 – для по совместитель
                                if (curRow1.typegroupSnu == 73)
                                {
                                    dr["ZO"] = "42";
                                }
                                /*КАЛЕНДАРНЫЕ ДНИ НА БОЛ*/
                                dr["KD_NP"] = curRow1.countDaySicklist;
                                // Sick-leave rows carry their sick days in KD_NP and no paid
                                // calendar days.
                                dr["KD_PTV"] = "0";
                            }
                            else
                            {
                                if (curRow1.typegroupSnu == 81)
                                {//отпуск
                                    dr["ZO"] = "26";
                                }
                            }
                        }
                    }
                    // With MVSKHR on, special service needs nSpecStazh exactly "1" and ID_PENTAX
                    // "0". With it off, any nSpecStazh other than "0" counts, empty text included.
                    // Sick-leave groups never count in either case.
                    bool isSpecStazh = false;
                    if (isSetting_mvskhr)
                    {
                        isSpecStazh = (((curRow1.nSpecStazh == "1") && (curRow1.ID_PENTAX == "0")) && (curRow1.typegroupSnu != 71) && (curRow1.typegroupSnu != 72) && (curRow1.typegroupSnu != 73));
                    }
                    else
                    {
                        isSpecStazh = ((curRow1.nSpecStazh != "0") && (curRow1.typegroupSnu != 71) && (curRow1.typegroupSnu != 72) && (curRow1.typegroupSnu != 73));
                    }
                    if (isSpecStazh)
                    {
                        dr["ZO"] = "25";
                        // The value that stays is the one formatSpecStazh returns: "25" for its
                        // single listed code and "1" for every other code. It replaces the ZO
                        // chosen above.
                        dr["ZO"] = this.formatSpecStazh(curRow1.codeSpecStazh);
                    }
                    /*тип начислений*/
                    if (curRow1.typegroupSnu == 3)
                    {//отпускные
                        // Group 3 rows become PAY_TP 10 with no calendar days. Every other group
                        // gets PAY_TP 0, which is the value the later normalization passes select
                        // on.
                        dr["PAY_TP"] = "10";
                        dr["KD_PTV"] = "0";
                    }
                    else//основное начисление
                        dr["PAY_TP"] = "0";
                    /*год и месяц начисления*/
                    if ((curRow1.year != dateFromData.Year.ToString()) || (curRow1.month != dateFromData.Month.ToString()))
                    {
                        // Both branches yield the accrual's month and year, because the second
                        // branch only runs when they equal the report's.
                        dr["PAY_MNTH"] = curRow1.month;
                        dr["PAY_YEAR"] = curRow1.year;
                    }
                    else
                    {
                        dr["PAY_MNTH"] = dateFromData.Month.ToString();
                        dr["PAY_YEAR"] = dateFromData.Year.ToString();
                    }
                    /*сумма ЕСВ*/
                    dr["SUM_INS"] = curRow1.sumEsv;
                    // With MVSKHR on, OTK takes the worker type code as it is. With it off, codes
                    // "0" and "1" map to "1" and all others to "0".
                    if (isSetting_mvskhr)
                    {
                        /*отработанное время в льготных условиях работы*/
                        dr["OTK"] = curRow1.typeSotr;
                    }
                    else
                    {
                        /*отработанное время в льготных условиях работы*/
                        dr["OTK"] = (((curRow1.typeSotr == "0") || (curRow1.typeSotr == "1")) ? "1" : "0");
                    }
                    /*Специальный стаж*/
                    dr["EXP"] = (curRow1.nSpecStazh != "0" ? "1" : "0");
                    dr["WRM"] = "0";
                    dr["USER_ID"] = "1";
                    // MODEL_ID holds the employee id. The 2017 merge reads it back as
                    // max(model_id) and passes it to the timesheet lookup.
                    dr["MODEL_ID"] = curRow1.id_sotr;
                    // Each row is inserted and applied at once, so the rows before a failing one
                    // are already stored.
                    this.DMPFF06.UpdateData(UpdateType.INSERT);
                    this.DMPFF06.ApplyChanges();
                    countRows += 1;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("У сотрудника " + curRow1.fio + " не заполнены все обязательные поля для персонификации. " +
                        "Детальные сведения об ошибке " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Starts from the number of days in the month of dateFromData and removes the days before
        /// each START_DT and after each END_DT in that person's PFF05 rows. Example: 31 days, hired
        /// on the 10th gives 22.
        /// </summary>
        private int getKalendarDaysFaktForSotr(string inn, DateTime dateFromData)
        {
            //Получить количество календарных дней факт 3-графа по сотруднику на определенную дату
            int result;
            // A PFF05 row with both START_DT and END_DT set subtracts both ends. Example: a 31-day
            // month with START_DT 10 and END_DT 25 gives 31 − 9 − 6 = 16. Separate hire and
            // dismissal rows for one person add up the same way.
            DateTime date;
            date = dateFromData.AddMonths(1);
            date = date.AddDays(-1);
            result = date.Day;
            // The rows come from DMPFF05's in-memory PFF05 table, matched by tax number. Only rows
            // that model holds are counted, including those createPFF05 inserted during this
            // click.
            DataRow[] rows = this.DMPFF05.getDataSource().Tables["PFF05"].Select("NUMIDENT='" + inn + "'");
            foreach (DataRow dr in rows)
            {
                int start_form, end_form;
                start_form = end_form = 0;
                // Empty or unparsable day values become 0, which means no limit on that side.
                int.TryParse(dr["START_DT"].ToString(), out start_form);
                int.TryParse(dr["END_DT"].ToString(), out end_form);
                // A dismissal removes the days after it. Dismissed on the 20th of a 30-day month
                // gives 20.
                if (start_form > 0)
                    result = result - (start_form - 1);
                if (end_form > 0)
                    result = result - (date.Day - end_form);
            }
            return result;
        }

        /// <summary>
        /// Returns "25" only for the listed code, and "1" for any other input, empty text included.
        /// </summary>
        private string formatSpecStazh(string SPETSSTAZH)
        {
            string result = SPETSSTAZH;
            switch (SPETSSTAZH)
            {
                case "ЗДС037А1":
                    {
                        return "25";
                    }
                default:
                    {
                        return "1";
                    }
            }
        }

        /// <summary>
        /// Sets sumFzpEsv and zeroes sumEsv on each journal row according to its ESV type and pay
        /// group. The sums come from the journal, matched by an id_typenfzp code that is passed to
        /// getSumFzpEsv as one VARCHAR parameter.
        /// </summary>
        private DateTime getEsvForAllSotrudnik(string tableNameFromJournal, DateTime dateFromData, List<FieldTable6> nakData)
        {
            foreach (FieldTable6 curRow in nakData)
            {
                string curName = curRow.fio;
                // Groups 71 and 72 are fetched here with the text "7, 8 , 11" as a single
                // parameter value. They also reach the last branch of the chain below, which
                // fetches again with "7" and overwrites this result.
                if ((curRow.typegroupSnu > 70) && (curRow.typegroupSnu < 73))
                {
                    curRow.sumEsv = 0.00;
                    string code = "7, 8 , 11";
                    curRow.sumFzpEsv = (this.getSumFzpEsv(tableNameFromJournal, curRow, dateFromData, code));
                }
                //минимальный взнос со страховых выплат
                //если ТИПЕЗВ=1, берем ЕСВужефактическийвзносзапределом
                //если предел исчерпан - вносим суммызаисключениемвзносовотСТРАХОВЫХВПЛАТ
                //(коды 307 и 308)
                if ((curRow.typeEsv == "1") && (curRow.typegroupSnu < 70)) //страховой
                {
                    // ESV type "1": every group below 70 except 3 uses code "6", and category "2"
                    // then refetches with code "8", which replaces that value. Group 3 rows keep
                    // the zeros they started with.
                    if (curRow.typegroupSnu != 3)
                    {
                        curRow.sumEsv = 0.00;
                        string code = "6";//! typegroupsnu = 6 //ЕСВужефактическийвзносзапределом 2017
                        curRow.sumFzpEsv = this.getSumFzpEsv(tableNameFromJournal, curRow, dateFromData, code);
                        if (curRow.typeKategSotr == "2")
                        {
                            code = "8";//! typegroupsnu = 8 //ЕСВужефактическийвзносзаисключениемвзносовотСТРАХОВЫХВПЛАТ
                            curRow.sumFzpEsv = this.getSumFzpEsv(tableNameFromJournal, curRow, dateFromData, code);
                        }
                    }
                }
                else
                {//внебюджетный
                    // ESV type "2" works like type "1" for groups below 70 except 3, with code "6"
                    // and no category override.
                    if ((curRow.typeEsv == "2") && (curRow.typegroupSnu < 70)) //внебюджетный
                    {
                        if (curRow.typegroupSnu != 3)
                        {
                            curRow.sumEsv = 0.00;
                            string code = "6";//! typegroupsnu = 6 //ЕСВужефактическийвзносзапределом 2017
                            curRow.sumFzpEsv = this.getSumFzpEsv(tableNameFromJournal, curRow, dateFromData, code);
                        }
                    }
                    else
                    {//специальный пенсионный взнос
                        // ESV type "4" with vacation group 81 uses code "9".
                        if ((curRow.typeEsv == "4") && (curRow.typegroupSnu == 81))
                        {
                            curRow.sumEsv = 0.00;
                            string code = "9";//! typegroupsnu = 9
                            curRow.sumFzpEsv = this.getSumFzpEsv(tableNameFromJournal, curRow, dateFromData, code);
                        }
                        else
                        {
                            if ((curRow.typegroupSnu > 70) && (curRow.typegroupSnu < 73))
                            {
                                curRow.sumEsv = 0.00;
                                string code = "7";//! typegroupsnu = 7
                                curRow.sumFzpEsv = this.getSumFzpEsv(tableNameFromJournal, curRow, dateFromData, code);
                            }
                            else
                            {
                                // Any other case ends with both sums 0. Examples are group 73,
                                // group 81 with a type other than "4", or type "4" with any group
                                // other than 81.
                                curRow.sumEsv = 0.00;
                                curRow.sumFzpEsv = 0.00;
                            }
                        }
                    }
                }
            }
            // The date comes back unchanged, so the caller's assignment keeps the same value.
            return dateFromData;
        }


        /// <summary>
        /// Sums j.s of the journal rows for one employee, accrual date, calculation date and
        /// CODESNU.
        /// </summary>
        private double getSumEsv(string tableNameFromJournal, FieldTable6 curRow, DateTime dateR, string codeSnu)
        {
            double result = 0.00;
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("DATE", 0, dateR.ToShortDateString());
            ParamValueInfo par_info2 = new ParamValueInfo("DATE", 0, curRow.dateu.ToShortDateString());
            ParamValueInfo par_info3 = new ParamValueInfo("INTEGER", 0, curRow.id_sotr);
            ParamValueInfo par_info4 = new ParamValueInfo("INTEGER", 0, codeSnu);
            par.Add("DATER", par_info);
            par.Add("DATEU", par_info2);
            par.Add("ID_SOTRUDNIK", par_info3);
            par.Add("CODESNU", par_info4);
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            StringBuilder sb = new StringBuilder();
            sb = getSqlForGetEsv(tableNameFromJournal);
            try
            {
                FbDataReader dr;
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            // An unaliased sum(...) comes back in a column named SUM. A NULL sum,
                            // when nothing matches, prints as empty text and parses to 0.
                            double.TryParse(dr["SUM"].ToString(), out result);
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            return result;
        }

        private StringBuilder getSqlForGetEsv(string tableNameFromJournal)
        {
            StringBuilder result = new StringBuilder();
            // The journal table name is concatenated into the text. The join to snu does not
            // filter rows, since it is a left join and nothing in WHERE refers to it.
            result.Append(" select sum(j.s) from " + tableNameFromJournal + " j ");
            result.Append(" left join snu s on s.id_snu=j.id_snu ");
            result.Append(" where j.id_sotrudnik=@id_sotrudnik and j.dateu=@dateu and j.codesnu=@codesnu and j.dater=@dater");
            return result;
        }

        /// <summary>
        /// Works like getSumEsv, but matches id_typenfzp against the given code text instead of
        /// CODESNU.
        /// </summary>
        private double getSumFzpEsv(string tableNameFromJournal, FieldTable6 curRow, DateTime dateR, string TypeGroupSnu)
        {
            double result = 0.00;
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("DATE", 0, dateR.ToShortDateString());
            ParamValueInfo par_info2 = new ParamValueInfo("DATE", 0, curRow.dateu.ToShortDateString());
            ParamValueInfo par_info3 = new ParamValueInfo("INTEGER", 0, curRow.id_sotr);
            ParamValueInfo par_info4 = new ParamValueInfo("VARCHAR", 50, TypeGroupSnu);
            par.Add("DATER", par_info);
            par.Add("DATEU", par_info2);
            par.Add("ID_SOTRUDNIK", par_info3);
            par.Add("NTYPEGROUPSNU", par_info4);
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            StringBuilder sb = new StringBuilder();
            sb = getSqlForGetFzpEsv(tableNameFromJournal);
            try
            {
                FbDataReader dr;
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            double.TryParse(dr["SUM"].ToString(), out result);
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            return result;
        }

        private StringBuilder getSqlForGetFzpEsv(string tableNameFromJournal)
        {
            StringBuilder result = new StringBuilder();
            result.Append(" select sum(j.s) from " + tableNameFromJournal + " j ");
            // The IN list holds a single parameter, so rows must equal that whole parameter value.
            result.Append(" where j.id_sotrudnik=@id_sotrudnik and j.dateu=@dateu and j.id_typenfzp in (@NTYPEGROUPSNU) and j.dater=@dater");
            return result;
        }

        /// <summary>
        /// Adds up work, sick, vacation and administrative leave days from every timesheet row of
        /// the employee on the given date. When the read throws, it returns false along with the
        /// sums gathered so far.
        /// </summary>
        private bool getDaysFromTbl(string id_sotrudnik, string tblDate, out int workDays, out int sickDays, out int vocationDays, out int admVocationDays)
        {
            bool result = true;
            workDays = 0;
            sickDays = 0;
            vocationDays = 0;
            admVocationDays = 0;
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, id_sotrudnik);
            // The date is bound as VARCHAR of length 10 holding the caller's short date text, so
            // the DATEGRAPH match depends on the current culture's short date form.
            ParamValueInfo par_date = new ParamValueInfo("VARCHAR", 10, tblDate);
            par.Add("id_sotrudnik", par_info);
            par.Add("DATEGRAPH", par_date);
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            StringBuilder sb = createSqlTextForGetDaysFromTbl();
            try
            {
                FbDataReader dr;
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            // The casts require the columns to arrive as Int32. Any other numeric
                            // type makes a cast throw, and the catch below handles it.
                            workDays = workDays + (int)dr["workdays"];
                            sickDays = sickDays + (int)dr["hospitaldays"];
                            vocationDays = vocationDays + (int)dr["vacationdays"];
                            admVocationDays = admVocationDays + (int)dr["admvacationdays"];
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("Возникла ошибка при получении типа алиментов!");
                result = false;
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            return result;
        }

        private StringBuilder createSqlTextForGetDaysFromTbl()
        {
            // coalesce turns missing values into 0, so every row adds a number to each total.
            return new StringBuilder(@"select  coalesce( tbl.workdays,0) as workdays, coalesce( tbl.admvacationdays,0) as admvacationdays,coalesce( tbl.vacationdays,0) as vacationdays, coalesce( tbl.hospitaldays,0) as hospitaldays from tabel tbl where tbl.id_sotrudnik=@id_sotrudnik and tbl.dategraph=@DATEGRAPH");
        }

        /// <summary>
        /// Reads one row per employee, accrual month and pay class from the journal for the
        /// calculation date. It then adds that employee's timesheet days for the accrual date.
        /// </summary>
        private List<FieldTable6> getDataFromDateForJournal(string tableNameFromJournal, DateTime dateFromData)
        {
            List<FieldTable6> result = new List<FieldTable6>();
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("DATE", 0, dateFromData.ToShortDateString());
            par.Add("DATER", par_info);
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            StringBuilder sb = new StringBuilder();
            FbDataReader dr;
            FieldTable6 curRow;
            DateTime newDate;
            // The journal table is chosen here by the same comparison as in okBtn_Click, and the
            // payroll date is queried again for it.
            if (dateFromData.ToString() == getCurDateCalZP())
            {
                sb = getSqlForNakAllSotrFormJournal("JOURNALCALCZP");
            }
            else
                sb = getSqlForNakAllSotrFormJournal("JOURNALNAK");
            try
            {
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            curRow = new FieldTable6();
                            curRow.fio = dr["REPFIO"].ToString();
                            double.TryParse(dr["SUM"].ToString(), out curRow.sumTotal);
                            // The pension base starts equal to the total pay.
                            curRow.sumForPens = curRow.sumTotal;
                            newDate = new DateTime();
                            // An unparsable DATEU leaves DateTime.MinValue, which gives month 1
                            // and year 1.
                            DateTime.TryParse(dr["DATEU"].ToString(), out newDate);
                            curRow.dateu = newDate;
                            curRow.month = newDate.Month.ToString();
                            curRow.year = newDate.Year.ToString();
                            curRow.inn = dr["IDCODE"].ToString();
                            curRow.typeEsv = dr["NTYPEESV"].ToString();
                            curRow.nSpecStazh = dr["NSPETSSTAZH"].ToString();
                            curRow.codeSpecStazh = dr["CODESPETSSTAZH"].ToString();
                            curRow.ID_PENTAX = dr["ID_PENTAX"].ToString();
                            curRow.sex = dr["NSTATEWM"].ToString();
                            curRow.typeSotr = dr["CODETYPEWORKSOTRUDNIK"].ToString();
                            curRow.typeKategSotr = dr["CODETYPEASSURANCE"].ToString();
                            curRow.sumEsv = 0.00;
                            curRow.sumFzpEsv = 0.00;
                            curRow.countDaySicklist = 0;
                            curRow.countDayWithoutWork = 0;
                            // grUkr is set to "1" for every row.
                            curRow.grUkr = "1";
                            curRow.id_sotr = dr["ID_SOTRUDNIK"].ToString();
                            // The query emits only the constants 1, 3, 71 and 81 as NTYPEGROUPSNU;
                            // groups 71, 72 and 73 are all labeled 71.
                            int.TryParse(dr["NTYPEGROUPSNU"].ToString(), out curRow.typegroupSnu);
                            DateTime resDate = DateTime.MinValue;
                            DateTime.TryParse(dr["DATEU"].ToString(), out resDate);
                            // dater also holds DATEU, the accrual date, not the journal's DATER
                            // column.
                            curRow.dater = resDate;

                            /*ОПРЕДЕЛЕНИЕ РАБОЧИХ ДНЕЙ, БОЛЬНИЧНОГО И ОТПУСКА, КТОРЫЕ БЫЛИ*/
                            int workDay, sickDay, mvDay, admDay;
                            // Timesheet days are fetched per row, each time on a new connection,
                            // keyed by employee id and the accrual date text.
                            this.getDaysFromTbl(curRow.id_sotr, curRow.dater.ToShortDateString(), out workDay, out sickDay, out mvDay, out admDay);
                            curRow.countDayWithoutWork = admDay;
                            curRow.countDaySicklist = sickDay;
                            curRow.countDayVocation = mvDay;
                            curRow.countWorkDays = workDay;
                            result.Add(curRow);
                        }
                    }
                }
            }
            catch
            {
                // On any error the rows read so far are returned after the message.
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            return result;
        }

        /// <summary>
        /// Four UNION ALL blocks sum j.s per employee and accrual date for the calculation date.
        /// Each block labels its rows with a constant pay class: 1 for groups below 70 other than
        /// 3, 3 for group 3, 71 for groups 71 to 73, and 81 for group 81.
        /// </summary>
        private StringBuilder getSqlForNakAllSotrFormJournal(string tableNameFromJournal)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" select sum(j.s), j.dateu, j.id_sotrudnik, sotr.repfio, sotr.idcode, tesv.ntypeesv, ");
            sb.Append(" stag.nspetsstazh,stag.CODESPETSSTAZH,sex.nstatewm, tw.codetypeworksotrudnik, ta.codetypeassurance, 1 as ntypegroupsnu, j.dater,sotr.ID_PENTAX ");
            sb.Append(" from ");
            sb.Append(" " + tableNameFromJournal + " ");
            sb.Append(" j ");
            sb.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=j.id_sotrudnik ");
            sb.Append(" left join snu nu on nu.id_snu=j.id_snu ");
            sb.Append(" left join typeesv tesv on tesv.id_typeesv=sotr.id_typeesv ");
            sb.Append(" left join typegroupsnu tnu on tnu.id_typegroupsnu=nu.groupsnu ");
            sb.Append(" left join spetsstazh stag on stag.id_spetsstazh=sotr.id_spetsstazh ");
            sb.Append(" left join statewm sex on sex.id_statewm=sotr.sex ");
            sb.Append(" left join typeworksotrudnik tw on tw.id_typeworksotrudnik=sotr.sotrudnik_type ");
            sb.Append(" left join typeassurance ta on ta.id_typeassurance=sotr.id_typeassurance ");
            // All four blocks share these filters: CODESNU above 2000, ESV type other than 3, and
            // both ESV flags of the accrual non-null with at least one of them non-zero. Because
            // WHERE tests columns of the left-joined tables, rows whose joins find nothing drop
            // out as with an inner join.
            sb.Append(" where j.codesnu>2000 and tesv.ntypeesv<>3 and tnu.ntypegroupsnu<70 and tnu.ntypegroupsnu<>3 and (nu.ESVTAXCALC is not null and  nu.ESVCHERGE is not null ) and ( (nu.ESVTAXCALC<>0) or (nu.ESVCHERGE<>0) )");
            sb.Append(" and j.dater=@DATER  ");
            // The employee attribute columns come from that employee's single SOTRUDNIK row and
            // its lookups, so grouping on them still gives one row per employee and accrual date
            // in each block.
            sb.Append(" group by j.dateu, j.id_sotrudnik, sotr.repfio, sotr.idcode ");
            sb.Append(" , tesv.ntypeesv,stag.nspetsstazh,stag.CODESPETSSTAZH, sex.nstatewm, tw.codetypeworksotrudnik, ta.codetypeassurance, j.dater,sotr.ID_PENTAX ");
            sb.Append(" union all ");
            sb.Append(" select sum(j.s), j.dateu, j.id_sotrudnik, sotr.repfio, sotr.idcode, tesv.ntypeesv, ");
            sb.Append(" stag.nspetsstazh,stag.CODESPETSSTAZH, sex.nstatewm, tw.codetypeworksotrudnik, ta.codetypeassurance, 3 as ntypegroupsnu, j.dater,sotr.ID_PENTAX ");
            sb.Append(" from ");
            sb.Append(" " + tableNameFromJournal + " ");
            sb.Append(" j ");
            sb.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=j.id_sotrudnik ");
            sb.Append(" left join snu nu on nu.id_snu=j.id_snu ");
            sb.Append(" left join typeesv tesv on tesv.id_typeesv=sotr.id_typeesv ");
            sb.Append(" left join typegroupsnu tnu on tnu.id_typegroupsnu=nu.groupsnu ");
            sb.Append(" left join spetsstazh stag on stag.id_spetsstazh=sotr.id_spetsstazh ");
            sb.Append(" left join statewm sex on sex.id_statewm=sotr.sex ");
            sb.Append(" left join typeworksotrudnik tw on tw.id_typeworksotrudnik=sotr.sotrudnik_type ");
            sb.Append(" left join typeassurance ta on ta.id_typeassurance=sotr.id_typeassurance ");
            sb.Append(" where j.codesnu>2000 and tesv.ntypeesv<>3 and tnu.ntypegroupsnu<70 and tnu.ntypegroupsnu=3 and (nu.ESVTAXCALC is not null and  nu.ESVCHERGE is not null ) and ( (nu.ESVTAXCALC<>0) or (nu.ESVCHERGE<>0) )");
            sb.Append(" and j.dater=@DATER  ");
            sb.Append(" group by j.dateu, j.id_sotrudnik, sotr.repfio, sotr.idcode ");
            sb.Append(" , tesv.ntypeesv,stag.nspetsstazh,stag.CODESPETSSTAZH, sex.nstatewm, tw.codetypeworksotrudnik, ta.codetypeassurance, j.dater,sotr.ID_PENTAX ");
            sb.Append(" union all ");
            sb.Append(" select sum(j.s), j.dateu, j.id_sotrudnik, sotr.repfio, sotr.idcode, tesv.ntypeesv, ");
            sb.Append(" stag.nspetsstazh,stag.CODESPETSSTAZH, sex.nstatewm, tw.codetypeworksotrudnik, ta.codetypeassurance, 71 as ntypegroupsnu, j.dater,sotr.ID_PENTAX ");
            sb.Append(" from ");
            sb.Append(" " + tableNameFromJournal + " ");
            sb.Append(" j ");
            sb.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=j.id_sotrudnik ");
            sb.Append(" left join snu nu on nu.id_snu=j.id_snu ");
            sb.Append(" left join typeesv tesv on tesv.id_typeesv=sotr.id_typeesv ");
            sb.Append(" left join typegroupsnu tnu on tnu.id_typegroupsnu=nu.groupsnu ");
            sb.Append(" left join spetsstazh stag on stag.id_spetsstazh=sotr.id_spetsstazh ");
            sb.Append(" left join statewm sex on sex.id_statewm=sotr.sex ");
            sb.Append(" left join typeworksotrudnik tw on tw.id_typeworksotrudnik=sotr.sotrudnik_type ");
            sb.Append(" left join typeassurance ta on ta.id_typeassurance=sotr.id_typeassurance ");
            sb.Append(" where j.codesnu>2000 and tesv.ntypeesv<>3 and ((tnu.ntypegroupsnu=71) or (tnu.ntypegroupsnu=72) or (tnu.ntypegroupsnu=73)) and (nu.ESVTAXCALC is not null and  nu.ESVCHERGE is not null ) and ( (nu.ESVTAXCALC<>0) or (nu.ESVCHERGE<>0) )");
            sb.Append(" and j.dater=@DATER  ");
            sb.Append(" group by j.dateu, j.id_sotrudnik, sotr.repfio, sotr.idcode, tesv.ntypeesv ");
            sb.Append(" , tesv.ntypeesv,stag.nspetsstazh,stag.CODESPETSSTAZH, sex.nstatewm, tw.codetypeworksotrudnik, ta.codetypeassurance, j.dater,sotr.ID_PENTAX ");
            sb.Append(" union all ");
            sb.Append(" select sum(j.s), j.dateu, j.id_sotrudnik, sotr.repfio, sotr.idcode, tesv.ntypeesv, ");
            sb.Append(" stag.nspetsstazh,stag.CODESPETSSTAZH, sex.nstatewm, tw.codetypeworksotrudnik, ta.codetypeassurance, 81 as ntypegroupsnu, j.dater,sotr.ID_PENTAX ");
            sb.Append(" from ");
            sb.Append(" " + tableNameFromJournal + " ");
            sb.Append(" j ");
            sb.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=j.id_sotrudnik ");
            sb.Append(" left join snu nu on nu.id_snu=j.id_snu ");
            sb.Append(" left join typeesv tesv on tesv.id_typeesv=sotr.id_typeesv ");
            sb.Append(" left join typegroupsnu tnu on tnu.id_typegroupsnu=nu.groupsnu ");
            sb.Append(" left join spetsstazh stag on stag.id_spetsstazh=sotr.id_spetsstazh ");
            sb.Append(" left join statewm sex on sex.id_statewm=sotr.sex ");
            sb.Append(" left join typeworksotrudnik tw on tw.id_typeworksotrudnik=sotr.sotrudnik_type ");
            sb.Append(" left join typeassurance ta on ta.id_typeassurance=sotr.id_typeassurance ");
            sb.Append(" where j.codesnu>2000 and tesv.ntypeesv<>3 and ((tnu.ntypegroupsnu=81)) and (nu.ESVTAXCALC is not null and  nu.ESVCHERGE is not null ) and ( (nu.ESVTAXCALC<>0) or (nu.ESVCHERGE<>0) )");
            sb.Append(" and j.dater=@DATER  ");
            sb.Append(" group by j.dateu, j.id_sotrudnik, sotr.repfio, sotr.idcode, tesv.ntypeesv ");
            sb.Append(" , tesv.ntypeesv,stag.nspetsstazh,stag.CODESPETSSTAZH, sex.nstatewm, tw.codetypeworksotrudnik, ta.codetypeassurance, j.dater,sotr.ID_PENTAX ");
            // Ordered by the third column (employee id) and then the second (accrual date), across
            // all four blocks.
            sb.Append(" order by 3,2 ");
            return sb;
        }

        /// <summary>
        /// Adds one PFF07 row for each employee who has a positive special-service value and a
        /// journal entry on the calculation date, with the days worked in the report month.
        /// </summary>
        private void createPFF07(string tableNameFromJournal, DateTime dateFromData)
        {

            int countRows = 1;
            //Получить список сотрудников
            List<string> idSotr = getSotrFromJournal(tableNameFromJournal, dateFromData, 2);
            // Type 2 selects employees joined to a spetsstazh row with nspetsstazh above 0.
            foreach (string id_sotr in idSotr)
            {
                //Получить данные по сотруднику
                string fio = "";
                string gromad = "";
                string st = "";
                string inn = "";
                string codeZO = "";
                string otpwork = "";
                string exp = "";
                string typeesv = "";
                string beginwork = "";
                string endwork = "";
                string dateViplat = "";
                string numViplat = "";
                // Employees whose SOTRUDNIK row is not found, or whose read throws, are skipped
                // and get no row.
                if (getInfoForSotr(id_sotr, out fio, out gromad, out inn, out codeZO, out otpwork, out exp,
                    out st, out typeesv, out beginwork, out endwork, out dateViplat, out numViplat))
                {
                    string lastname = "";
                    string firstname = "";
                    string middlename = "";
                    if (!this.getFIO(fio, out lastname, out firstname, out middlename))
                    {
                        MessageBox.Show("Обратите внимание на сотрудника " + fio + "! Проблема с ФИО!");
                    }
                    int row = this.DMPFF07.InsertEmptyRow();
                    DataRow dr = this.DMPFF07.getRow(row);
                    dr["ID_PERSONIFDOC"] = this.DMPFF07.IdMainTable;
                    // PERIOD_M and PERIOD_Y are stored as numbers here, while createPFF06_2 stores
                    // them as text.
                    dr["PERIOD_M"] = dateFromData.Month;
                    dr["PERIOD_Y"] = dateFromData.Year;
                    dr["ROWNUM"] = countRows;
                    dr["UKR_GROMAD"] = gromad;
                    dr["NUMIDENT"] = inn;
                    dr["FLN"] = lastname;
                    dr["NM"] = firstname;
                    dr["FTN"] = middlename;
                    dr["C_PID"] = getNameCodeSpetsStazh(id_sotr);
                    // The start day defaults to the report date's own day, which is 1 when the
                    // report date is the first of the month. The stop day defaults to the last day
                    // of the month.
                    string startDay = dateFromData.Day.ToString();
                    string stopDay = dateFromData.AddMonths(1).AddDays(-1).Day.ToString();
                    int countDay = 0;
                    int iMinB = 0;
                    int iMaxE = 0;
                    int.TryParse(stopDay, out countDay);
                    DateTime tmpMinB = DateTime.MinValue;
                    // An empty or unparsable hire date becomes DateTime.MinValue, whose year is 1,
                    // so it never counts as falling in the report month; the same holds for the
                    // dismissal date.
                    DateTime.TryParse(beginwork, out tmpMinB);
                    if ((tmpMinB.Month == dateFromData.Month) && (tmpMinB.Year == dateFromData.Year))
                    {
                        startDay = tmpMinB.Day.ToString();
                        iMinB = tmpMinB.Day;
                    }
                    DateTime tmpMaxE = DateTime.MinValue;
                    DateTime.TryParse(endwork, out tmpMaxE);
                    if ((tmpMaxE.Month == dateFromData.Month) && (tmpMaxE.Year == dateFromData.Year))
                    {
                        stopDay = tmpMaxE.Day.ToString();
                        iMaxE = tmpMaxE.Day;
                    }
                    //если iMinB больше 0 и iMaxE больше нуля, то расчет точной, расчет количества календарных дней по ДП
                    if ((iMinB > 0) && (iMaxE > 0))
                        countDay = (iMaxE - iMinB) + 1;
                    else
                        if ((iMinB > 0) && (iMaxE == 0))
                            countDay = (countDay - iMinB) + 1;
                        else
                            if ((iMinB == 0) && (iMaxE > 0))
                                countDay = iMaxE;
                    // With both a hire and a dismissal in the month, days = stop − start + 1. With
                    // only a hire, days = month length − start + 1. With only a dismissal, days =
                    // the dismissal day; otherwise days = the month length. In a 30-day month:
                    // hired 10th and dismissed 20th gives 11, hired 10th gives 21, dismissed 20th
                    // gives 20.
                    dr["START_DT"] = startDay;
                    dr["STOP_DT"] = stopDay;
                    dr["DAYS"] = countDay.ToString();
                    // NORMA is the month length when the report date is the first of the month.
                    dr["NORMA"] = dateFromData.AddMonths(1).AddDays(-1).Day;
                    // The attestation number and date are written only together. If either is
                    // empty, both columns stay unset.
                    if ((!string.IsNullOrEmpty(numViplat)) && (!string.IsNullOrEmpty(dateViplat)))
                    {
                        dr["NUM_NAK"] = numViplat;
                        dr["DT_NAK"] = dateViplat;
                    }
                    dr["SEAZON"] = "1";
                    dr["USER_ID"] = "1";
                    dr["MODEL_ID"] = "1";
                    this.DMPFF07.UpdateData(UpdateType.INSERT);
                    this.DMPFF07.ApplyChanges();
                    countRows += 1;
                }
            }

        }

        /// <summary>
        /// Returns the employee's spetsstazh code (the last one read) or empty text. Any exception
        /// is swallowed without a message.
        /// </summary>
        private string getNameCodeSpetsStazh(string id_sotr)
        {
            string result = string.Empty;

            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, id_sotr);
            par.Add("ID_SOTRUDNIK", par_info);
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sb = " select sp.codespetsstazh "
                        + " from sotrudnik s "
                        + " left join spetsstazh sp on sp.id_spetsstazh=s.id_spetsstazh "
                        + " where s.ID_SOTRUDNIK=@ID_SOTRUDNIK ";
            try
            {
                FbDataReader dr;
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            result = dr["CODESPETSSTAZH"].ToString();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            return result;
        }

        /// <summary>
        /// Finds the ESV rate of the employee's ESV type that is valid on the date, for type group
        /// 20. With several matching rows the last one read wins; with none, or on an error, the
        /// result is 0.
        /// </summary>
        private double getStavkaEsvFromSotr(string id_sotr, string date)
        {
            double result = 0.00;
            string stavka = "";
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, id_sotr);
            ParamValueInfo par_info2 = new ParamValueInfo("DATE", 0, date);
            par.Add("ID_SOTRUDNIK", par_info);
            par.Add("BDATE", par_info2);
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sb = " select e.stavka "
                        + " from sotrudnik s "
                        + " left join typeesv t on s.id_typeesv = t.id_typeesv "
                        + " left join ESVTAX e on e.id_typeesv = t.id_typeesv "
                        + " where e.bdate<=@BDATE and e.edate>=@BDATE and s.id_sotrudnik=@ID_SOTRUDNIK and ID_TYPEGROUPSNU=20";
            try
            {
                FbDataReader dr;
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            stavka = dr["STAVKA"].ToString();
                            double.TryParse(stavka, out result);
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка. ");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            // stavka is parsed again after the reader closes, so the returned rate is that of the
            // last row read, and empty text gives 0.
            double.TryParse(stavka, out result);
            return result;
        }

        /// <summary>
        /// Looks up an NFZP rate by insurance type, for NFZP type 19, the given type group and the
        /// date. The first argument is bound both as INTEGER ID_SOTRUDNIK and as VARCHAR IDCODE,
        /// but the query filters only on idcode, so callers pass a tax number.
        /// </summary>
        private double getStavkaNFZP_EsvFromSotr(string id_sotr, string date, string id_type_group_nu)
        {
            double result = 0.00;
            string stavka = "";
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, id_sotr);
            ParamValueInfo par_info2 = new ParamValueInfo("DATE", 0, date);
            ParamValueInfo par_info3 = new ParamValueInfo("INTEGER", 0, id_type_group_nu);
            ParamValueInfo par_info4 = new ParamValueInfo("VARCHAR", 10, id_sotr);
            par.Add("ID_SOTRUDNIK", par_info);
            par.Add("BDATE", par_info2);
            par.Add("ID_TYPEGROUPSNU", par_info3);
            par.Add("IDCODE", par_info4);
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sb = " select nfzp.stavka "
                        + " from sotrudnik s "
                        + " left join stavkanfzp nfzp on nfzp.id_typeassurance=s.id_typeassurance "
                        + " where nfzp.id_typenfzp=19 and nfzp.bdate<=@BDATE and nfzp.edate>=@BDATE "
                        + " and nfzp.id_typegroupsnu=@ID_TYPEGROUPSNU and s.idcode=@IDCODE";
            try
            {
                FbDataReader dr;
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            stavka = dr["STAVKA"].ToString();
                            double.TryParse(stavka, out result);
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка. ");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            // As in getStavkaEsvFromSotr, the last row's rate is returned, or 0 when there is
            // none.
            double.TryParse(stavka, out result);
            return result;
        }

        /// <summary>
        /// SQL for one employee's pay accrued for earlier periods (DATER differs from DATEU),
        /// summed per accrual date. It leaves out groups 71, 72 and 81 and anything outside 1 to
        /// 99, and keeps only rows without id_typenfzp.
        /// </summary>
        private string getSumFromZPNotCurMonth(string tableNameFromJournal)
        {
            return " select sum(j.s) as S, j.dateu "
                           + " from " + tableNameFromJournal + " j "
                           + " left join snu s on s.id_snu=j.id_snu "
                           + " left join typegroupsnu tgs on tgs.id_typegroupsnu= s.groupsnu "
                           + " where j.DATER =@DATER and j.id_sotrudnik=@ID_SOTRUDNIK "
                           + " and tgs.ntypegroupsnu<>71 and tgs.ntypegroupsnu<>72 and tgs.ntypegroupsnu<>81 "
                           + " and tgs.ntypegroupsnu<100 and tgs.ntypegroupsnu>0 and j.id_typenfzp is null "
                           + " and s.codesnu>2000 and j.dater<>j.dateu "
                           + " group by j.dateu ";
        }

        /// <summary>
        /// SQL for one employee's group 81 pay on the calculation date, read from journalcalczp and
        /// summed per accrual date.
        /// </summary>
        private string getSumFromWC(string tableNameFromJournal)
        {
            return " select sum(j.s) as S, j.dateu "
                           + " from journalcalczp j "
                           + " left join snu s on s.id_snu=j.id_snu "
                           + " left join typegroupsnu tgs on tgs.id_typegroupsnu= s.groupsnu "
                           + " where j.DATER =@DATER and j.id_sotrudnik=@ID_SOTRUDNIK "
                           + " and j.id_typenfzp is null "
                           + " and s.codesnu>2000 and "
                           + " ((tgs.ntypegroupsnu=81)) group by j.dateu ";
        }

        /// <summary>
        /// SQL for one employee's group 71 and 72 pay on the calculation date, read from
        /// journalcalczp and summed per accrual date.
        /// </summary>
        private string getSumFromSicklist(string tableNameFromJournal)
        {
            return " select sum(j.s) as S, j.dateu "
                           + " from journalcalczp j "
                           + " left join snu s on s.id_snu=j.id_snu "
                           + " left join typegroupsnu tgs on tgs.id_typegroupsnu= s.groupsnu "
                           + " where j.DATER =@DATER and j.id_sotrudnik=@ID_SOTRUDNIK "
                           + " and j.id_typenfzp is null "
                           + " and s.codesnu>2000 and "
                           + " ((tgs.ntypegroupsnu=71) or (tgs.ntypegroupsnu=72)) group by j.dateu ";
        }

        /// <summary>
        /// Picks one of the ESV sum queries by typeData and adds up the S column of every returned
        /// row. Errors are swallowed, and the method then returns the sum gathered so far.
        /// </summary>
        private double getEsvFromMonthForType(string tablename, DateTime Date, int typeData, string id_sotr, string pay_tp)
        {
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sb = string.Empty;
            FbDataReader dr;
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, id_sotr);
            ParamValueInfo par_info2 = new ParamValueInfo("DATE", 0, Date.ToShortDateString());
            par.Add("ID_SOTRUDNIK", par_info);
            // These queries compare the DATER parameter with DATEU, so it selects by accrual date.
            par.Add("DATER", par_info2);
            // typeData 4 takes only positive amounts when pay_tp is "2", and all amounts
            // otherwise; 5 always takes positive amounts only. Any value other than 1 to 5 leaves
            // the SQL empty, and the result is then 0.
            switch (typeData)
            {
                case 1://ЕСВ для основного периода
                    sb = getSumFromEsvCurMonth(tablename);
                    break;
                case 2://ЕСВ для больничного
                    sb = getSumFromEsvSicklistForMonth(tablename);
                    break;
                case 3://ЕСВ для НС
                    sb = getSumFromWCForMonth(tablename);
                    break;
                case 4://начисление за предыдущие периоды
                    if (pay_tp == "2")
                    {
                        sb = getPositiveSumFromEsvNotCurMonth(tablename);
                    }
                    else
                    {
                        sb = getNegativeSumFromEsvNotCurMonth(tablename);
                    }
                    break;
                case 5://сумма ЕСВ по РГ за предыдущие периоды
                    sb = getPositiveSumFromEsvNotCurMonth(tablename);
                    break;
            }
            double result = 0.00;
            try
            {
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            double curSum = 0.00;
                            double.TryParse(dr["S"].ToString(), out curSum);
                            result += curSum;
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            return result;
        }

        /// <summary>
        /// Codes 320 and 315 for earlier periods (DATER differs from DATEU), with any sign.
        /// </summary>
        private string getNegativeSumFromEsvNotCurMonth(string tablename)
        {
            return "select sum(j.s) as S, j.dateu "
                            + " from " + tablename + " j "
                            + " left join snu s on s.id_snu=j.id_snu "
                            + " left join typegroupsnu tgs on tgs.id_typegroupsnu= s.groupsnu "
                            + " where (((j.DATEU =@DATER) and (j.id_sotrudnik=@ID_SOTRUDNIK)) "
                            + " and  ((s.codesnu=320) or (s.codesnu=315))) "
                            + " and j.dater<>j.dateu "
                            + "  group by j.dateu  ";
        }

        /// <summary>
        /// Same as the previous query, but only rows with a positive amount.
        /// </summary>
        private string getPositiveSumFromEsvNotCurMonth(string tablename)
        {
            return "select sum(j.s) as S, j.dateu "
                            + " from " + tablename + " j "
                            + " left join snu s on s.id_snu=j.id_snu "
                            + " left join typegroupsnu tgs on tgs.id_typegroupsnu= s.groupsnu "
                            + " where (((j.DATEU =@DATER) and (j.id_sotrudnik=@ID_SOTRUDNIK)) "
                            + " and  ((s.codesnu=320) or (s.codesnu=315))) "
                            + " and j.dater<>j.dateu and j.s>0 "
                            + "  group by j.dateu  ";
        }

        /// <summary>
        /// Code 305 rows of the employee for the accrual date, whatever the calculation date.
        /// </summary>
        private string getSumFromWCForMonth(string tablename)
        {
            return "select sum(j.s) as S, j.dateu "
                            + " from " + tablename + " j "
                            + " left join snu s on s.id_snu=j.id_snu "
                            + " left join typegroupsnu tgs on tgs.id_typegroupsnu= s.groupsnu "
                            + " where (((j.DATEU =@DATER) and (j.id_sotrudnik=@ID_SOTRUDNIK)) "
                            + " and  ((s.codesnu=305))) "
                            + "   group by j.dateu  ";
        }

        /// <summary>
        /// Code 300 rows of the employee for the accrual date.
        /// </summary>
        private string getSumFromEsvSicklistForMonth(string tablename)
        {
            return "select sum(j.s) as S, j.dateu "
                                        + " from " + tablename + " j "
                                        + " left join snu s on s.id_snu=j.id_snu "
                                        + " left join typegroupsnu tgs on tgs.id_typegroupsnu= s.groupsnu "
                                        + " where (((j.DATEU =@DATER) and (j.id_sotrudnik=@ID_SOTRUDNIK)) "
                                        + " and  ((s.codesnu=300))) "
                                        + "  group by j.dateu  ";
        }

        /// <summary>
        /// Codes 320 and 315 where DATER equals DATEU, that is, accrued in the month they belong
        /// to.
        /// </summary>
        private string getSumFromEsvCurMonth(string tablename)
        {
            return "select sum(j.s) as S, j.dateu "
            + " from " + tablename + " j "
            + " left join snu s on s.id_snu=j.id_snu "
            + " left join typegroupsnu tgs on tgs.id_typegroupsnu= s.groupsnu "
            + " where (((j.DATEU =@DATER) and (j.id_sotrudnik=@ID_SOTRUDNIK)) "
            + " and  ((s.codesnu=320) or (s.codesnu=315))) "
            + " and j.dater=j.dateu "
            + "  group by j.dateu  ";
        }

        /// <summary>
        /// Returns STAVKA of the MAXZP row valid on the date. With several valid rows the last one
        /// read wins; with none the result is 0.
        /// </summary>
        private double getMaxZP(DateTime dateFromData)
        {
            string stavka = "";
            double result = 0.00;
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("DATE", 0, dateFromData.ToShortDateString());
            par.Add("DATEMAXZP", par_info);
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sb = "select * from MAXZP where BDATE<=@DATEMAXZP and @DATEMAXZP<=EDATE";
            try
            {
                FbDataReader dr;
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            stavka = dr["STAVKA"].ToString();
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка. ");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            double.TryParse(stavka, out result);
            return result;
        }

        //метод для определения минимальной зарплаты
        private double getMinZP(DateTime dateFromData)
        {
            // Does the same lookup as getMaxZP against MINZP. The 2016 normalization uses it for
            // the minimum wage check.
            string stavka = "";
            double result = 0.00;
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("DATE", 0, dateFromData.ToShortDateString());
            par.Add("DATEMINZP", par_info);
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sb = "select * from MINZP where BDATE<=@DATEMINZP and @DATEMINZP<=EDATE";
            try
            {
                FbDataReader dr;
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            stavka = dr["STAVKA"].ToString();
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка. ");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            double.TryParse(stavka, out result);
            return result;
        }

        /// <summary>
        /// Reads one SOTRUDNIK row into text outputs and turns some codes into flags. While the
        /// reader is open, each lookup opens its own connection. Returns true once a row has been
        /// processed to the end.
        /// </summary>
        private bool getInfoForSotr(string id_sotr, out string fio, out string ukr_gromad, out string numident, out string zo, out string otp, out string exp,
            out string st, out string typeesv, out string beginwork, out string endwork,
            out string datenakatest, out string numnakatest)
        {
            bool result = false;
            fio = "";
            ukr_gromad = "";
            numident = "";
            zo = "";
            otp = "";
            exp = "";
            st = "";
            typeesv = "";
            beginwork = "";
            endwork = "";
            datenakatest = "";
            numnakatest = "";
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, id_sotr);
            par.Add("ID_SOTRUDNIK", par_info);
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sb = "select * from SOTRUDNIK where ID_SOTRUDNIK=@ID_SOTRUDNIK";
            try
            {
                FbDataReader dr;
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            /*данные об образовании рабочего места*/
                            datenakatest = dr["DATEATESTWORKPLACE"].ToString();
                            numnakatest = dr["NUMNAKATESTWORKPLACE"].ToString();
                            /*данные о дате приема на работу и увольнения*/
                            beginwork = dr["BEGWORKDATE"].ToString();
                            endwork = dr["ENDWORKDATE"].ToString();
                            /*Пол*/
                            if (dr["SEX"].ToString() == "2")
                            {
                                // SEX "2" gives ST "0"; any other value, empty included, gives
                                // "1".
                                st = "0";
                            }
                            else
                            {
                                st = "1";
                            }
                            /*Тип ЕСВ*/
                            typeesv = dr["ID_TYPEESV"].ToString();
                            /*получение ФИО сотрудника*/
                            fio = dr["REPFIO"].ToString();
                            /*получение информации об "Ukr_Gromad"*/
                            ukr_gromad = dr["NATIONALITY"].ToString();
                            /*получение ИНН*/
                            numident = dr["IDCODE"].ToString();
                            /*получение типа ЗО*/
                            zo = getZO(dr["ID_TYPEASSURANCE"].ToString());
                            /*определение основного трудоустройства*/
                            if (getWork(dr["SOTRUDNIK_TYPE"].ToString()) == "1")
                            {
                                // otp is "1" only when the worker type code is exactly "1".
                                otp = "1";
                            }
                            else
                            {
                                otp = "0";
                            }
                            /*Стаж*/
                            if (getCodeSpetsStazh(dr["ID_SPETSSTAZH"].ToString()) == "0")
                            {
                                // exp is "0" only when the spetsstazh code is exactly "0". An
                                // employee with no spetsstazh id gets empty text back, and so gets
                                // exp "1".
                                exp = "0";
                            }
                            else
                            {
                                exp = "1";
                            }
                            result = true;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка. ");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            return result;
        }

        private string getCodeSpetsStazh(string id)
        {
            return getValueFromTableForField(id, "NSPETSSTAZH", "ID_SPETSSTAZH", "SPETSSTAZH");
        }

        private string getWork(string id)
        {
            return getValueFromTableForField(id, "CODETYPEWORKSOTRUDNIK", "ID_TYPEWORKSOTRUDNIK", "TYPEWORKSOTRUDNIK");
        }

        private string getZO(string id)
        {
            return getValueFromTableForField(id, "CODETYPEASSURANCE", "ID_TYPEASSURANCE", "TYPEASSURANCE");
        }

        /// <summary>
        /// Returns one column of the row whose id column equals id, from a table the caller names.
        /// The table and column names go into the SQL text; only the id is a parameter. An empty id
        /// returns empty text without a query, no row also gives empty text, and with several rows
        /// the last one read wins.
        /// </summary>
        private string getValueFromTableForField(string id, string fieldname, string nameFieldForParam, string tablename)
        {
            string result = "";
            if (id.Length > 0)
            {
                ParamValues par = new ParamValues();
                ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, id);
                par.Add(nameFieldForParam, par_info);
                ArrayList listCreatedControls = new ArrayList();
                FbConnection connectionSelect = new FbConnection();
                connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
                string sb = "select * from " + tablename + " where " + nameFieldForParam + "=@" + nameFieldForParam + "";
                try
                {
                    FbDataReader dr;
                    if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                    {
                        if (dr != null)
                        {
                            while (dr.Read())
                            {
                                result = dr[fieldname].ToString();
                            }
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("При выполнении возникла ошибка. ");
                }
                finally
                {
                    connectionSelect.Close();
                    FbConnection.ClearPool(connectionSelect);
                }
            }
            return result;
        }

        #endregion [SERVICE METHODS]

        #region [getSumFromZPCurMonth]

        /// <summary>
        /// SQL for one employee's pay accrued in the month it belongs to (DATER equals DATEU), with
        /// the same group and code filters as getSumFromZPNotCurMonth.
        /// </summary>
        private string getSumFromZPCurMonth(string tablename)
        {
            return " select sum(j.s) as S, j.dateu "
                           + " from " + tablename + " j "
                           + " left join snu s on s.id_snu=j.id_snu "
                           + " left join typegroupsnu tgs on tgs.id_typegroupsnu= s.groupsnu "
                           + " where j.DATER =@DATER and j.id_sotrudnik=@ID_SOTRUDNIK "
                           + " and tgs.ntypegroupsnu<>71 and tgs.ntypegroupsnu<>72 and tgs.ntypegroupsnu<>81 "
                           + " and tgs.ntypegroupsnu<100 and tgs.ntypegroupsnu>0 and j.id_typenfzp is null "
                           + " and s.codesnu>2000 and j.dater=j.dateu "
                           + " group by j.dateu ";
        }
        #endregion [getSumFromZPCurMonth]

        #region [getSotrFromJournal]
        /// <summary>
        /// Returns the distinct employee ids from the journal for the calculation date. typeGetData
        /// 1 returns employees whose ESV type id is not 3; any other value returns employees with
        /// special service.
        /// </summary>
        private List<string> getSotrFromJournal(string tableNameFromJournal, DateTime dateFromData, int typeGetData)
        {
            List<string> result = new List<string>();
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("DATE", 0, dateFromData.ToShortDateString());
            par.Add("DATER", par_info);
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sb = string.Empty;
            FbDataReader dr;
            if (typeGetData == 1)
            {
                sb = this.getSqlForAllSotrFormJournal(tableNameFromJournal);
            }
            else
            {
                sb = this.getSqlForAllSotrSpetsstzhFormJournal(tableNameFromJournal);
            }
            try
            {
                if (DataModel.configReaderForSelect(connectionSelect, sb.ToString(), ref par, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            result.Add(dr["ID_SOTRUDNIK"].ToString());

                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
            return result;
        }
        #endregion [getSotrFromJournal]

        #region [getSqlForAllSotrSpetsstzhFormJournal / getSqlForAllSotrFormJournal]
        /// <summary>
        /// Testing nspetsstazh &gt; 0 in WHERE also drops employees with no spetsstazh row.
        /// </summary>
        private string getSqlForAllSotrSpetsstzhFormJournal(string tableNameFromJournal)
        {
            return " select distinct j.id_sotrudnik "
                        + " from " + tableNameFromJournal
                        + " j "
                       + " left join sotrudnik s on s.id_sotrudnik = j.id_sotrudnik "
                       + " left join spetsstazh sp on sp.id_spetsstazh =s.id_spetsstazh "
                       + " where ((j.DATER =@DATER) and (sp.nspetsstazh>0)) ";
        }

        /// <summary>
        /// Keeps only employees whose id_typeesv differs from 3; a null id_typeesv drops out as
        /// well.
        /// </summary>
        private string getSqlForAllSotrFormJournal(string tableNameFromJournal)
        {
            return "select distinct j.id_sotrudnik "
                       + " from " + tableNameFromJournal
                       + " j "
                       + " left join sotrudnik s on (s.id_sotrudnik=j.id_sotrudnik) " + " where (j.DATER =@DATER) and (s.id_typeesv<>3)";
        }
        #endregion [getSqlForAllSotrSpetsstzhFormJournal / getSqlForAllSotrFormJournal]

        #region [tst]
        /// <summary>
        /// Throws on every call.
        /// </summary>
        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion [tst]

        #region [createPFF05]
        /// <summary>
        /// Builds the month range of the report date and inserts PFF05 rows for employees hired in
        /// it, then for those dismissed in it, numbering the rows in one sequence.
        /// </summary>
        private void createPFF05(DateTime date)
        {
            DateTime bDate = DateTime.Now, eDate;
            // The first of the month is rebuilt as day.month.year text and parsed. On failure
            // bDate becomes DateTime.MinValue, not now.
            DateTime.TryParse("01." + date.Month.ToString("00") + "." + date.Year.ToString(), out bDate);
            // eDate is the last day of that month: one month on, one day back. For example, the
            // 1st of a 31-day month gives the 31st.
            eDate = bDate.AddMonths(1);
            eDate = eDate.AddDays(-1);

            ParamValues par = new ParamValues();
            ParamValueInfo par_info0 = new ParamValueInfo("DATE", 0, bDate.ToShortDateString());
            ParamValueInfo par_info = new ParamValueInfo("DATE", 0, eDate.ToShortDateString());
            par.Add("BDATE", par_info0); par.Add("EDATE", par_info);

            // countRows is shared by ref, so with three hires the dismissal rows start at 4.
            int countRows = 1;
            //формирование ТИПА 5 - приняты на работу
            this.getDataForInsertToF5(ref bDate, ref par, ref countRows, 1);
            //формирование ТИПА 5 - уволены с работы
            this.getDataForInsertToF5(ref bDate, ref par, ref countRows, 2);
        }

        /// <summary>
        /// Inserts one PFF05 row for each employee returned by the hire query (OutInput 1) or by
        /// the dismissal query (any other value).
        /// </summary>
        private void getDataForInsertToF5(ref DateTime bDate, ref ParamValues paramValues, ref int count, int OutInput)
        {
            ArrayList listCreatedControls = new ArrayList();
            FbConnection connectionSelect = new FbConnection();
            connectionSelect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sql = "";
            if (OutInput == 1)
            {
                sql = this.getSotrFromRecruitFromCurMonth();
            }
            else
            {
                sql = this.getSotrFromOutFromCurMonth();
            }
            FbDataReader dr;
            try
            {
                if (DataModel.configReaderForSelect(connectionSelect, sql.ToString(), ref paramValues, out dr))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            string lastname = "";
                            string firstname = "";
                            string middlename = "";
                            if (!this.getFIO(dr["REPFIO"].ToString(), out lastname, out firstname, out middlename))
                            {
                                MessageBox.Show("Обратите внимание на сотрудника " + dr["REPFIO"].ToString() + "! Проблема с ФИО!");
                            }
                            int row = this.DMPFF05.InsertEmptyRow();
                            DataRow dr1 = this.DMPFF05.getRow(row);
                            dr1["ID_PERSONIFDOC"] = this.DMPFF05.IdMainTable;
                            // The period is the report month taken from bDate.
                            dr1["PERIOD_M"] = bDate.Month;
                            dr1["PERIOD_Y"] = bDate.Year;
                            dr1["ROWNUM"] = count;
                            dr1["UKR_GROMAD"] = dr["NATIONALITY"];
                            dr1["NUMIDENT"] = dr["IDCODE"];
                            dr1["FLN"] = lastname;
                            dr1["NM"] = firstname;
                            dr1["FTN"] = middlename;
                            // An unparsable hire or dismissal date makes curDataDate
                            // DateTime.MinValue, so the stored day becomes 1.
                            DateTime curDataDate = bDate;
                            DateTime.TryParse(dr["BEGWORKDATE"].ToString(), out curDataDate);
                            /*ЕСЛИ ВХОДЯЩЕЕ СОТРУДНИК*/
                            if (OutInput == 1)
                            {
                                DateTime.TryParse(dr["BEGWORKDATE"].ToString(), out curDataDate);
                                // Hires store the hire day in START_DT and 0 in END_DT; dismissals
                                // store the reverse. getKalendarDaysFaktForSotr treats 0 as no
                                // limit, and an employee hired and dismissed in the same month
                                // gets one row of each kind.
                                dr1["START_DT"] = curDataDate.Day;
                                dr1["END_DT"] = 0;
                            }
                            else
                            {
                                DateTime.TryParse(dr["ENDWORKDATE"].ToString(), out curDataDate);
                                dr1["START_DT"] = 0;
                                dr1["END_DT"] = curDataDate.Day;
                            }
                            dr1["USER_ID"] = "1";
                            dr1["MODEL_ID"] = "1";
                            // getInfoFromTypeZO returns "1" whatever the reader holds.
                            dr1["ZO"] = this.getInfoFromTypeZO(ref dr);
                            dr1["PID_ZV"] = string.Empty;
                            // Each row is inserted and applied before the next one is read, so the
                            // rows for earlier employees stay if a later one fails.
                            this.DMPFF05.UpdateData(UpdateType.INSERT);
                            this.DMPFF05.ApplyChanges();
                            count = count + 1;
                        }
                    }
                }
            }
            catch
            {
                // A failure ends this pass after the message; the other pass still runs.
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                connectionSelect.Close();
                FbConnection.ClearPool(connectionSelect);
            }
        }

        private object getInfoFromTypeZO(ref FbDataReader dr)
        {
            //ЗО может быть ставить 1 - всегда
            return "1";
        }



        /// <summary>
        /// Splits a full name at single spaces, after trimming, into surname, first name and
        /// patronymic. Returns false when fewer than three parts remain, filling the missing ones
        /// with empty text; a fourth part and any after it are ignored. Example: "A B" gives "A",
        /// "B", "" and false.
        /// </summary>
        private bool getFIO(string fio, out string f, out string i, out string o)
        {
            bool result = true;
            fio = fio.TrimEnd();
            fio = fio.TrimStart();
            // Two passes of replacing double spaces collapse runs of up to four spaces into one.
            // Five or more leave extra spaces behind, which split into empty parts.
            fio = fio.Replace("  ", " ");
            fio = fio.Replace("  ", " ");
            // Split returns at least one element, so f is set from the first part.
            string[] split = fio.Split(' ');
            if (split.Length > 0)
            {
                f = split[0];
                if (split.Length > 1)
                {
                    i = split[1];
                    if (split.Length > 2)
                    {
                        o = split[2];
                    }
                    else
                    {
                        result = false;
                        o = "";
                    }
                }
                else
                {
                    result = false;
                    i = "";
                    o = "";
                }
            }
            else
            {
                result = false;
                f = "";
                i = "";
                o = "";
            }
            return result;
        }

        private string getSotrFromRecruitFromCurMonth()
        {
            StringBuilder sb = new StringBuilder();
            // Selects employees whose hire date lies between BDATE and EDATE inclusive and whose
            // ESV type id is not 3.
            sb.Append("select * from sotrudnik where ((begworkdate>=@BDATE) and (begworkdate<=@EDATE) ) and ID_TYPEESV<>3");
            return sb.ToString();
        }

        private string getSotrFromOutFromCurMonth()
        {
            StringBuilder sb = new StringBuilder();
            // Selects employees whose dismissal date is non-null and lies in the same inclusive
            // range, with an ESV type id other than 3.
            sb.Append("select * from sotrudnik where ((endworkdate is not null) and (endworkdate>=@BDATE) and (endworkdate<=@EDATE))  and ID_TYPEESV<>3");
            return sb.ToString();
        }

        #endregion [createPFF05]
        /// <summary>
        /// Метод по удалению старых данных с таблиц detail
        /// </summary>
        private void deleteDataFromDetail()
        {
            //PFF05
            this.deleteDataFromTable("PFF05", "ID_PERSONIFDOC", this.ID_DOC);
            //PFF06
            this.deleteDataFromTable("PFF06", "ID_PERSONIFDOC", this.ID_DOC);
            //PFF07
            this.deleteDataFromTable("PFF07", "ID_PERSONIFDOC", this.ID_DOC);
        }
        /// <summary>
        /// Удаление данных из таблиц с параметром для указанной модели
        /// </summary>
        /// <param name="tablename">Название таблицы</param>
        /// <param name="nameFieldForRule">Имя поля для параметра</param>
        /// <param name="valueRule">Значение параметра</param>
        private void deleteDataFromTable(string tablename, string nameFieldForRule, string valueRule)
        {
            // Deletes every row of the named table whose given column equals the value, in its own
            // transaction. The table and column names go into the SQL text; the value is an
            // INTEGER parameter.
            ParamValues par = new ParamValues();
            ParamValueInfo par_info = new ParamValueInfo("INTEGER", 0, valueRule);
            par.Add(nameFieldForRule, par_info);
            ArrayList listCreatedControls = new ArrayList();
            FbConnection cn = new FbConnection();
            cn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listCreatedControls);
            string sb = " delete from " + tablename + " where " + nameFieldForRule + " = @" + nameFieldForRule + " ";
            cn.Open();
            FbTransaction tr = cn.BeginTransaction();
            // Committed only on success. A failed delete leaves the old rows in place, and the new
            // rows are then added beside them.
            if (DataModel.executeModifySql(ref cn, ref tr, sb.ToString(), ref par))
            {
                tr.Commit();
            }
            cn.Close();
            FbConnection.ClearPool(cn);
        }
    }
}
