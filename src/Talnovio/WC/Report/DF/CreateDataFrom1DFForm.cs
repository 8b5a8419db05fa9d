/*
 * Builds the detail rows of a 1DF report document from the payroll journal. When OK is pressed,
 * the form can first delete the document's existing DFDET rows. It then finds employees with
 * journal entries on the three month dates before the entered date. For each employee it reads the
 * employee card, the privilege code and the income and tax sums per income type, and inserts one
 * detail row through DM per result row. If the alimony checkbox is set, it adds rows for remittee
 * payments, and one running counter numbers the rows across both passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Talnovio.DataModels;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.OneTableViewBaseForms;
using System.Data.Common;
using System.Collections;
using Talnovio.SystemFunctions;

namespace Talnovio.WC.Report.DF
{
    /// <summary>
    /// The base form supplies okBtn, clearBtn, buttonsPanel, workPanel, formManager and
    /// managerCoordination. managerCoordination supplies the new Firebird connection that each
    /// reader and delete query here opens, then closes and drops from the pool.
    /// </summary>
    public class CreateDataFrom1DFForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Id of the master document. It is used only to delete old DFDET rows; new rows take their
        /// master id from DM.IdMainTable.
        /// </summary>
        private string ID_DOC;
        /// <summary>
        /// Detail data model that receives the generated rows. Each row is written with UpdateData
        /// and ApplyChanges as soon as it is filled.
        /// </summary>
        private DataModel DM;
        private CheckBox deleteOldDataChBox;
        private DateTextBox.DateTextBox datePFDTxtBox;
        private Label datePFLbl;
        private TextBox yearTxtBox;
        private TextBox kvartalTxtBox;
        private Label yearLbl;
        private Label kvartalLbl;
        /// <summary>
        /// Checked by default. When set, the employee query drops employees whose ID_TYPEESV is 3.
        /// </summary>
        private CheckBox withoutAttestovSostChBox;
        /// <summary>
        /// Checked by default. Enables the second pass in createDF that appends remittee rows.
        /// </summary>
        private CheckBox isGetRemettee;
        /// <summary>
        /// radioButton1 to radioButton4 decide which month dates bound the new-version sum query.
        /// radioButton4 (whole period) is checked by default.
        /// </summary>
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        /// <summary>
        /// Chooses, in getSumFromZP, between the stored procedure call (false) and the inline
        /// grouped query (true).
        /// </summary>
        private bool isNewVersion=false;
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. ID_DOC and DM stay null and the date and quarter boxes stay
        /// empty.
        /// </summary>
        public CreateDataFrom1DFForm()
        {
            InitializeComponent();
        }

        #region шаг
        /// <summary>
        /// DM keeps the caller's data model reference, so rows inserted here land in that same
        /// object. InitializeComponent must run first, because the date, quarter and year boxes are
        /// filled right after it.
        /// </summary>
        public CreateDataFrom1DFForm(FilterModel fdm, Talnovio.DataModels.IManagerCoordinationSystem mcs
            , Talnovio.ManagerAutorisation.AutorisationSystem aSys
            , string id_doc, ref DataModel dm, bool isNewVersion)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            this.isNewVersion = isNewVersion;
            string curDateCalZp = getCurDateCalZP();
            DateTime dt = DateTime.Now;
            // If parsing fails, dt falls back to DateTime.Now. The "0" returned for a missing
            // setting ends up that way.
            if (!DateTime.TryParse(getCurDateCalZP(),out dt)) { dt = DateTime.Now; }
            // The date is written in the current culture's short format, and okBtn_Click parses it
            // back under the same culture.
            datePFDTxtBox.TextValue = dt.ToShortDateString();
            // Fills the quarter and year boxes from the date. The returned value is the date
            // passed in, unchanged.
            dt = createCurKvartalYear(dt);
            ID_DOC = id_doc;
            DM = dm;

        }

        /// <summary>
        /// Derives the reported quarter from the calculation date and writes it, with the date's
        /// year, into the text boxes. The str_ and int defaults are all overwritten before use.
        /// </summary>
        private DateTime createCurKvartalYear(DateTime curdateZPdt)
        {
            string str_kv="1";
            string str_year="2011";
            int kv = 1;
            int month=1;
            int year=2011;
            year = curdateZPdt.Year;
            month = curdateZPdt.Month;
            // Stepping back one month gives the quarter of the previous month. For example,
            // 01.04.2011 gives month 3, so quarter 1 of 2011. January is not stepped back, so
            // 15.01.2012 gives quarter 1 of 2012.
            if (month > 1) { month-=1;}
            if ((month>0)&&(month<4)){kv = 1;}
            else
            {
                if ((month>3)&&(month<7)){kv = 2;}else{
                if ((month >6) && (month < 10)) { kv = 3; }
                else { if ((month > 9) && (month < 13)) { kv = 4; } }
                }
            }
            str_kv = kv.ToString();
            str_year = year.ToString();
            kvartalTxtBox.Text=str_kv;
            yearTxtBox.Text=str_year;
            return curdateZPdt;
        }

        /// <summary>
        /// Reads the current payroll calculation date from the CURDATECALCZP table through the base
        /// form's data model helpers and an empty filter. The value is returned as text.
        /// </summary>
        private string getCurDateCalZP()
        {
            string resdate = "0";
            DataModel dmdUD;
            dmdUD = getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel fm = dmdUD.getSqlTxts().createEmptyFilterModel();
            dmdUD = getDataModelWithFilterModelForTable("CURDATECALCZP", ref fm);
            DataSet dsUD = dmdUD.getDataSource();
            // Only the first row is used. An empty table leaves the "0" default, which
            // DateTime.TryParse in the constructor rejects.
            foreach (DataRow Row in dsUD.Tables["CURDATECALCZP"].Select())
            {
                resdate = Row["DCURDATECALCZP"].ToString();
                break;
            }
            if (resdate == "0") {
                MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            }
            return resdate;
        }

        /// <summary>
        /// Validates the entered date, optionally removes the document's old detail rows, and then
        /// generates new rows from JOURNALNAK.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            DateTime checkedDate;
            if (!DateTime.TryParse(datePFDTxtBox.TextValue, out checkedDate))
            {
                MessageBox.Show("Некорректная дата");
                return;
            }
            // Deletion is committed in the database before any new row is inserted. With the box
            // cleared, new rows are added next to the old ones and NROW starts again at 1.
            if (deleteOldDataChBox.Checked)
            {
                deleteDataFromDetail(ID_DOC, managerCoordination.getManagerConnectionSystem());
            }
            int kv = 1;
            // int.TryParse sets its out value to 0 on failure, so non-numeric text gives kv or
            // year 0, not the initial values.
            int.TryParse(kvartalTxtBox.Text ,out kv);
            int year = 2011;
            int.TryParse(yearTxtBox.Text ,out year);
            string tableNameFronJournal = "JOURNALNAK";
            DateTime dateFromData = DateTime.Now;
            // The text was checked at the start of this handler, so the parse succeeds here.
            DateTime.TryParse(datePFDTxtBox.TextValue, out dateFromData); 

            createDF(tableNameFronJournal, dateFromData);
        }

        /// <summary>
        /// Runs the employee pass and then the optional remittee pass. count starts at 1 and is
        /// passed by ref, so NROW continues across employees and into the remittee rows.
        /// </summary>
        private void createDF(string tableNameFromJournal, DateTime dateFromData)
        {
            int count=1;
            // typeGetData 1 is the only value that makes getSotrFromJournal build its query.
            List<string> sotrWork = this.getSotrFromJournal(tableNameFromJournal, dateFromData, 1);
            foreach (string sotr in sotrWork)
            {
                ParamValues param = new ParamValues();
                // The three month dates lie before the entered date. For 01.04.2011, DATER1 is
                // 01.01.2011, DATER2 is 01.02.2011 and DATER3 is 01.03.2011.
                ParamValueInfo pvi_dater1 = new ParamValueInfo("DATE", 0, dateFromData.AddMonths(-3).ToShortDateString());
                ParamValueInfo pvi_dater2 = new ParamValueInfo("DATE", 0,  dateFromData.AddMonths(-2).ToShortDateString());
                ParamValueInfo pvi_dater3 = new ParamValueInfo("DATE", 0,  dateFromData.AddMonths(-1).ToShortDateString());
                // A fresh ParamValues per employee carries the dates plus that employee's id into
                // getSumFromZP's query.
                ParamValueInfo pvi_id_sotr = new ParamValueInfo("INTEGER", 0, sotr);
                param.Add("DATER1",pvi_dater1);
                param.Add("DATER2",pvi_dater2);
                param.Add("DATER3",pvi_dater3);
                param.Add("ID_SOTRUDNIK",pvi_id_sotr);

                getDataForInsertToDF(tableNameFromJournal, dateFromData, sotr ,ref param ,ref  count, 0);
            }
            List<RemitteeData> listRemittee = new List<RemitteeData>();
            // The remittee pass runs after all employee rows, so its NROW values follow theirs.
            if (isGetRemettee.Checked)
            {
                 listRemittee = this.getSotrFromJournalFromRemettee(tableNameFromJournal, dateFromData, 1);
                this.isertRemitteeToDFdet(listRemittee, ref count);
        }
        }

        /// <summary>
        /// Inserts one detail row per remittee group. A null list inserts nothing and leaves count
        /// unchanged.
        /// </summary>
        private void isertRemitteeToDFdet(List<RemitteeData> rd, ref int count)
        {
            if (rd != null)
            {
                foreach (RemitteeData item in rd)
                {
                    int id_dfdet = DM.InsertEmptyRow();
                    DataRow newrow_dfdet = DM.getRow(id_dfdet);
                    newrow_dfdet["ID_DFMASTER"] = DM.IdMainTable;
                    newrow_dfdet["NROW"] = count;
                    // A group with no INN gets the running row number as its INN value instead.
                    if (string.IsNullOrEmpty(item.inn_remittee))
                    {
                        newrow_dfdet["INN"] = count;
                    }
                    else
                    {
                    newrow_dfdet["INN"] = item.inn_remittee;
                    }
                    // With no remittee name, the row is labelled "Алименты " followed by the
                    // employee's FIO.
                    if (string.IsNullOrEmpty(item.fio_remittee))
                    {
                        newrow_dfdet["FIOSOTR"] = "Алименты " + item.fio_sotrdunik;
                    }
                    else
                    {
                        newrow_dfdet["FIOSOTR"] = item.fio_remittee;
                    }
                    newrow_dfdet["ID_SOTRUDNIK"] = item.id_sotrudnik;
                    // Income is the gross sum minus the post-tax deductions. For example, 1000 and
                    // 200 give 800 in both SUMDOHOD and SUMDOHODPAY. The tax columns are set to 0.
                    newrow_dfdet["SUMDOHOD"] = item.sum_dohod - item.sum_posttax;
                    newrow_dfdet["SUMDOHODPAY"] = item.sum_dohod - item.sum_posttax;
                    newrow_dfdet["SUMNALOG"] = 0;
                    newrow_dfdet["SUMNALOGPAY"] = 0;
                    // 140 matches the ntypecodesnu = 140 filter in the remittee query.
                    newrow_dfdet["ID_TYPEDOHOD"] = 140;
                    newrow_dfdet["ID_TYPEPILGA"] = 0;
                    newrow_dfdet["TYPEREC"] = "0";
                    newrow_dfdet["USER_ID"] = "1";
                    newrow_dfdet["MODEL_ID"] = "1";
                    // Each row is saved on its own, so rows written before a failure stay in DM.
                    this.DM.UpdateData(UpdateType.INSERT);
                    this.DM.ApplyChanges();
                    count += 1;
                }
            }

        }

        #region 1 GetTableData

        #region may be execute
        /// <summary>
        /// Returns the distinct employee ids, as strings, whose journal rows fall on one of the
        /// three month dates.
        /// </summary>
        private List<string> getSotrFromJournal(string tableNameFromJournal,
                                                     DateTime dateFromData, int typeGetData)
        {
            List<string> listIdSotr = new List<string>();
            ParamValues param = new ParamValues();
            ParamValueInfo pvi_dater1 = new ParamValueInfo("DATE", 0, dateFromData.AddMonths(-3).ToShortDateString());
            ParamValueInfo pvi_dater2 = new ParamValueInfo("DATE", 0, dateFromData.AddMonths(-2).ToShortDateString());
            ParamValueInfo pvi_dater3 = new ParamValueInfo("DATE", 0, dateFromData.AddMonths(-1).ToShortDateString());
            param.Add("DATER1", pvi_dater1);
            param.Add("DATER2", pvi_dater2);
            param.Add("DATER3", pvi_dater3);
            ArrayList arrayWithAliasesIsDisableEventActionsForPrimaryKey = new ArrayList();
            FbConnection connection = new FbConnection();
            connection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrayWithAliasesIsDisableEventActionsForPrimaryKey); ;
            string sql = string.Empty;
            // For any typeGetData other than 1, the SQL stays empty and the reader setup is given
            // empty text.
            if (typeGetData == 1)
            {
                sql = this.getSqlForAllSotrFormJournal(tableNameFromJournal,withoutAttestovSostChBox.Checked);
            }
            try
            {
                FbDataReader myfbDataReader;
                // DataModel.configReaderForSelect binds the DATER parameters and returns the
                // reader. When it reports failure or a null reader, the list stays empty.
                bool isReaderConfigured = DataModel.configReaderForSelect(connection, sql.ToString(), ref param, out myfbDataReader);
                if (isReaderConfigured && myfbDataReader != null)
                {
                    while (myfbDataReader.Read())
                    {
                        listIdSotr.Add(myfbDataReader["ID_SOTRUDNIK"].ToString());
                    }
                }
            }
            catch
            {
                // Any exception shows a generic message and returns the ids read before it.
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                // Runs whether or not the query succeeded, releasing the connection and its pool.
                connection.Close();
                FbConnection.ClearPool(connection);
            }
            return listIdSotr;
        }
        #endregion 1 GetTableData

        #region may be execute Remittee

        /// <summary>
        /// Reads per-remittee, per-employee sums of income and post-tax deductions for the three
        /// month dates, as RemitteeData items.
        /// </summary>
        private List<RemitteeData> getSotrFromJournalFromRemettee(string tableNameFromJournal,
                                                     DateTime dateFromData, int typeGetData)
        {
            List<RemitteeData> listRemitteeData = new List<RemitteeData>();
            ParamValues param = new ParamValues();
            ParamValueInfo pvi_dater1 = new ParamValueInfo("DATE", 0, dateFromData.AddMonths(-3).ToShortDateString());
            ParamValueInfo pvi_dater2 = new ParamValueInfo("DATE", 0, dateFromData.AddMonths(-2).ToShortDateString());
            ParamValueInfo pvi_dater3 = new ParamValueInfo("DATE", 0, dateFromData.AddMonths(-1).ToShortDateString());
            param.Add("DATER1", pvi_dater1);
            param.Add("DATER2", pvi_dater2);
            param.Add("DATER3", pvi_dater3);
            ArrayList arrayWithAliasesIsDisableEventActionsForPrimaryKey = new ArrayList();
            FbConnection connection = new FbConnection();
            connection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrayWithAliasesIsDisableEventActionsForPrimaryKey); ;
            string sql = string.Empty;
            sql = this.getSqlForAllSotrFormJournalFromRemettee(tableNameFromJournal);
            try
            {
                FbDataReader myfbDataReader;
                bool isReaderConfigured = DataModel.configReaderForSelect(connection, sql.ToString(), ref param, out myfbDataReader);
                if (isReaderConfigured && myfbDataReader != null)
                {
                    while (myfbDataReader.Read())
                    {
                        // A row that throws is skipped on its own, so one bad row does not stop
                        // the rest.
                        try
                        {
                            RemitteeData tempRemitteeData = new RemitteeData();
                            // TryParse leaves 0 for NULL sums, because DBNull converts to an empty
                            // string.
                            double.TryParse(myfbDataReader["SUM_DOHOD"].ToString(), out tempRemitteeData.sum_dohod);
                            double.TryParse(myfbDataReader["SUM_POSTTAX"].ToString(), out tempRemitteeData.sum_posttax);
                            double.TryParse(myfbDataReader["SUM_DOHOD_CLEARPOSTTAX"].ToString(), out tempRemitteeData.sum_dohod_clearposttax);
                            int.TryParse(myfbDataReader["ID_SOTRUDNIK"].ToString(), out tempRemitteeData.id_sotrudnik);
                            tempRemitteeData.inn_remittee = myfbDataReader["ID_REMITTEE"].ToString();
                            tempRemitteeData.fio_sotrdunik = myfbDataReader["FIO"].ToString();
                            tempRemitteeData.fio_remittee = myfbDataReader["FIOREMITTEE"].ToString();
                            // This assignment replaces the ID_REMITTEE value read above, so
                            // inn_remittee ends up holding the remittee's INN column.
                            tempRemitteeData.inn_remittee = myfbDataReader["INN"].ToString();
                            listRemitteeData.Add(tempRemitteeData);
                        }
                        catch { }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                connection.Close();
                FbConnection.ClearPool(connection);
            }
            return listRemitteeData;
        }
        #endregion 1 GetTableData

        #region 3 SQL
        /// <summary>
        /// Builds the employee-id query over the given journal table. The table name is joined into
        /// the SQL text, while the dates stay parameters.
        /// </summary>
        private string getSqlForAllSotrFormJournal(string tableNameFromJournal,bool isWithVolnijNajm)
    {
            string sql = "select distinct j.id_sotrudnik from " + tableNameFromJournal + " j  "
                + "left join sotrudnik s on s.ID_SOTRUDNIK=j.ID_SOTRUDNIK "
                + "where (((DATER =@DATER1) or (DATER =@DATER2) or (DATER =@DATER3))";
            // Both branches close the outermost parenthesis opened in the WHERE clause. The flag
            // only adds the ID_TYPEESV filter inside it.
            if (isWithVolnijNajm)
            {
                sql += " and (s.ID_TYPEESV<>3 ))";
            }
            else { sql += ")"; }
        return sql;
    }

    /// <summary>
    /// Groups journal rows of income type 140 on the three month dates by remittee and employee.
    /// The left joins keep rows without a remittee, giving empty FIOREMITTEE and INN.
    /// </summary>
    private string getSqlForAllSotrFormJournalFromRemettee(string tableNameFromJournal)
    {
            return " select sum(j.s) as sum_dohod, sum(j.posttax) as sum_posttax,"+
                " (sum(j.s)-sum(j.posttax)) as sum_dohod_clearposttax " + 
                ", j.id_remittee, r.fioremittee, r.inn, j.id_sotrudnik, s.fio "+
                "from journalnak j "+
                "left join sotrudnik s on s.ID_SOTRUDNIK=j.ID_SOTRUDNIK "+
                "left join snu sn on sn.id_snu=j.id_snu "+
                "left join TYPECODESNU tg on tg.id_typecodesnu=sn.typedohod "+
                "left join remittee r on r.id_remittee=j.id_remittee "+
                "where (((DATER =@DATER1) or (DATER =@DATER2) or (DATER =@DATER3)) and (tg.ntypecodesnu=140)) "+
                "group by j.id_remittee, r.fioremittee, r.inn, j.id_sotrudnik, s.fio";
    }

        #endregion 3 SQL

        #endregion

        #endregion шаг

        #region шаг
        /// <summary>
        /// An employee with no SOTRUDNIK row gets no detail rows, because getInfoForSotr returns
        /// false. Query errors while reading the sums show a message.
        /// </summary>
        private void getDataForInsertToDF(string tableNameFromJournal,
                                                     DateTime dateFromData, string id_sotr, ref ParamValues paramValues, ref int count, int typeData)
        {
            string fullname = string.Empty;
            string idCODE = string.Empty;
            string beginWork = string.Empty;
            string endWork = string.Empty;
            string pilga = "0";
            // An employee with no SOTRUDNIK row is skipped. pilga then keeps "0" from
            // getInfoForSotr.
            if (getInfoForSotr(id_sotr, dateFromData, out fullname, out idCODE, out beginWork, out endWork, out pilga))
            {
            ArrayList arrayWithAliasesIsDisableEventActionsForPrimaryKey = new ArrayList();
            FbConnection connection = new FbConnection();
                connection =managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrayWithAliasesIsDisableEventActionsForPrimaryKey); ;
                // paramValues, built in createDF, supplies DATER1..DATER3 and ID_SOTRUDNIK to
                // whichever query getSumFromZP returns.
                string sql = getSumFromZP(tableNameFromJournal, dateFromData, ref paramValues);
                try
            {
                    FbDataReader myfbDataReader;
                    bool isReaderConfigured = DataModel.configReaderForSelect(connection, sql.ToString(), ref paramValues, out myfbDataReader);
                    if (isReaderConfigured && myfbDataReader != null)
                {
                        // One detail row is added per result row. An employee with several income
                        // types, or several privilege rows in the new query, gets several rows,
                        // each taking the next count.
                        while (myfbDataReader.Read())
                            {
                            double sum_dohod = 0;
                            double sum_nalog = 0;
                            int typedohod = 0;
                            double.TryParse(myfbDataReader["SUMDOHOD_OUT"].ToString(), out sum_dohod); ;
                            double.TryParse(myfbDataReader["SUMNALOG_OUT"].ToString(), out sum_nalog); ;
                            // NULL or non-numeric columns leave 0 in the sums and the income type.
                            int.TryParse(myfbDataReader["NTYPEDOHOD_OUT"].ToString(), out typedohod); ;

                            #region get fio
                            string familiya = "";
                            string imya = "";
                            string otchestvo = "";
                            // The result is ignored. Missing name parts are empty strings, so a
                            // two-word name gives FIOSOTR with a trailing space.
                            if (!getFIO(fullname,out familiya,out imya,out otchestvo)) { }


                            #endregion get fio

                            int id_dfdet = DM.InsertEmptyRow();
                            DataRow newrow_dfdet = DM.getRow(id_dfdet);
                            newrow_dfdet["ID_DFMASTER"] = DM.IdMainTable;
                            newrow_dfdet["NROW"] = count;
                            // INN for employee rows is the IDCODE column from the employee card.
                            newrow_dfdet["INN"] = idCODE;
                            newrow_dfdet["FIOSOTR"] = familiya + " " + imya + " " +otchestvo;
                            newrow_dfdet["ID_SOTRUDNIK"] = id_sotr;
                            newrow_dfdet["SUMDOHOD"] = sum_dohod;
                            newrow_dfdet["SUMDOHODPAY"] = sum_dohod;
                            newrow_dfdet["SUMNALOG"] = sum_nalog;
                            newrow_dfdet["SUMNALOGPAY"] = sum_nalog;
                            newrow_dfdet["ID_TYPEDOHOD"] = typedohod;
                            // An empty string here means the date was outside the reporting window
                            // or unreadable. The column is then left unset.
                            if (beginWork != string.Empty)
                            {
                                newrow_dfdet["BEGINDATEWORK"] = (beginWork);
                            }
                            if (endWork != string.Empty)
                            {
                            newrow_dfdet["ENDDATEWORK"] = (endWork);
                            }
                            newrow_dfdet["ID_TYPEPILGA"] = pilga;
                            newrow_dfdet["TYPEREC"] = "0";
                            newrow_dfdet["USER_ID"] = "1";
                            newrow_dfdet["MODEL_ID"] = "1";

                            this.DM.UpdateData(UpdateType.INSERT);
                            this.DM.ApplyChanges();
                            count += 1;
                    }
                }
                }
                catch
                {
                    MessageBox.Show("При выполнении возникла ошибка.");
                }
                finally
                {
                    connection.Close();
                    FbConnection.ClearPool(connection);
                }
            }
        }

        #region may be execute
        /// <summary>
        /// Reads the employee card for id_sotr and returns true if at least one row was read. The
        /// out values start empty, with pilga "0", so a missing employee or a failed query leaves
        /// them that way.
        /// </summary>
        private bool getInfoForSotr(string id_sotr, DateTime date, 
            out string fio, out string numident, out string beginwork, out string endwork, out string pilga)
        {
            bool isGetRes = false;
            fio = "";
            numident = "";
            pilga = "0";
            beginwork = "";
            endwork = "";
            ParamValues param = new ParamValues();
            ParamValueInfo pvi_id_sotr = new ParamValueInfo("INTEGER", 0, id_sotr);

            param.Add("ID_SOTRUDNIK", pvi_id_sotr);
            ArrayList arrayWithAliasesIsDisableEventActionsForPrimaryKey = new ArrayList();
            FbConnection connection = new FbConnection();
            connection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrayWithAliasesIsDisableEventActionsForPrimaryKey); ;
            string sql = string.Format("select * from SOTRUDNIK where ID_SOTRUDNIK=@ID_SOTRUDNIK");
            try
            {
                FbDataReader myfbDataReader;
                bool isReaderConfigured = DataModel.configReaderForSelect(connection, sql.ToString(), ref param, out myfbDataReader);
                if (isReaderConfigured && myfbDataReader != null)
                {
                    while (myfbDataReader.Read())
                    {
                        beginwork = myfbDataReader["BEGWORKDATE"].ToString();
                        DateTime dt=DateTime.MinValue;
                        DateTime.TryParse(beginwork,out dt);
                        // A work date is kept only inside the three months before the entered
                        // date. For 01.04.2011, 15.02.2011 is kept, while 10.05.2010 and
                        // 01.04.2011 are cleared. An unparsable or empty date becomes
                        // DateTime.MinValue and is also cleared.
                        if ((dt < date.AddMonths(-3))
                            || (dt >= date))
                        {
                            beginwork = string.Empty;
        }
                        endwork = myfbDataReader["ENDWORKDATE"].ToString();
                        dt = DateTime.MinValue;
                        DateTime.TryParse(endwork, out dt);
                        if ((dt < date.AddMonths(-3))
                            || (dt >= date))
                        {
                            endwork = string.Empty;
                        }
                        fio =  myfbDataReader["REPFIO"].ToString();
                        numident =  myfbDataReader["IDCODE"].ToString();
                        // getPilgaFromSotr opens its own connection while this reader is still
                        // open.
                        pilga =  this.getPilgaFromSotr(id_sotr, date);
                        isGetRes = true;
                    }
                }
            }
            catch
                {
                    MessageBox.Show("При выполнении возникла ошибка. ");
                }
            finally
            {
                connection.Close();
                FbConnection.ClearPool(connection);
            }
            return isGetRes;
        }

        /// <summary>
        /// Splits a full name into surname, first name and patronymic on single spaces, and returns
        /// false when fewer than three parts exist. Parts beyond the third are dropped.
        /// </summary>
        private bool getFIO(string fio, out string f, out string i, out string o)
        {
            bool result = true;
            // TrimEnd and TrimStart with an empty char array remove white space at both ends.
            fio=fio.TrimEnd(new char[] { });
            fio=fio.TrimStart(new char[] { });
            // Consecutive inner spaces yield empty entries. For example, "A  B C" gives "A", ""
            // and "B", so the later parts shift.
            string[] fioParse = fio.Split(new[] { ' ' });
            if (fioParse.Length > 0)
            {
                f = fioParse[0];
                if (fioParse.Length > 1)
                {
                    i = fioParse[1];
                        if (fioParse.Length > 2)
                    {
                        o = fioParse[2];
                    }
                        else{
                            result = false;
                        o = "";
                        }
                }
                else { result = false; i = ""; o = "";}
            
            }
            else { result = false; f = ""; i = ""; o = ""; }
            return result;
    }
    #endregion may be execute


        #region sql

        #region SUM for sotr

        #region may be execute
        /// <summary>
        /// Returns the SQL text for one employee's income and tax sums per income type. Both forms
        /// must return SUMDOHOD_OUT, SUMNALOG_OUT and NTYPEDOHOD_OUT, the columns
        /// getDataForInsertToDF reads.
        /// </summary>
        private string getSumFromZP(string tablename, DateTime date, ref ParamValues paramValues)
        {
            #region new_sql_2
            if (!isNewVersion)
            {
                // The older path calls the stored procedure with the three dates and the employee
                // id as parameters.
                return "select * from get_typedohod_sum_from_sotr_jn  (@dater1, @dater2, @dater3, @id_sotrudnik)";
            }

            string sql = string.Empty;
            string dater1 = string.Empty;
            string dater2 = string.Empty;
            string dater3 = string.Empty;
            string id_sotrudnik = string.Empty;
            DateTime curDate = DateTime.Parse(datePFDTxtBox.TextValue);
            // Each radio button picks which parameter names bound the date range. For a single
            // month, both bounds are the same date, so only journal rows on that date qualify.
            if (radioButton1.Checked)
            {
                dater1 = "@DATER1";
                dater2 = "@DATER1";
                dater3 = "@DATER1";
            }
            if (radioButton2.Checked)
            { dater1 = "@DATER2" ; dater2 = "@DATER2" ; dater3 = "@DATER2" ; }
            if (radioButton3.Checked)
            { dater1 = "@DATER3" ; dater2 = "@DATER3" ; dater3 = "@DATER3" ; }
            if (radioButton4.Checked)
            { dater1 = "@DATER1" ; dater2 = "@DATER2" ; dater3 = "@DATER3" ; }
            id_sotrudnik = "@ID_SOTRUDNIK";

            // Only parameter names are joined into the text. Their values still come from
            // paramValues.
            StringBuilder DrawQuerry = new StringBuilder();
            DrawQuerry.Append(" select s.idcode, s.id_sotrudnik, tnu.ntypecodesnu as NTYPEDOHOD_OUT, ");
            DrawQuerry.Append(" p.procentvalue as procentPilgaValue , p.conutchildren as CountChildren , ");
            DrawQuerry.Append(" p.typeprivilege as TYPEPILGA, ");
            DrawQuerry.Append(" sum(jj.s) as SUMDOHOD_OUT, ");
            // Tax for a row is the sum of journal entries with codesnu below 2000 in the same date
            // range whose group type equals the row's income type. COALESCE gives 0 when there are
            // none.
            DrawQuerry.Append(" coalesce(  (select sum(j1.s) from journalnak j1 ");
            DrawQuerry.Append(" left join snu nu1 on nu1.id_snu=j1.id_snu ");
            DrawQuerry.Append(" left join typecodesnu tnu1 on tnu1.id_typecodesnu=nu1.typedohod ");
            DrawQuerry.Append(" left join typegroupsnu gnu1 on gnu1.id_typegroupsnu=nu1.groupsnu ");
            DrawQuerry.Append(" where j1.dater>=" + dater1 + "  and j1.dater<=" + dater3 + " and j1.id_sotrudnik = s.id_sotrudnik ");
            DrawQuerry.Append(" and nu1.codesnu<2000 and gnu1.ntypegroupsnu=tnu.ntypecodesnu ");
            DrawQuerry.Append(" ),0) as SUMNALOG_OUT ");
            DrawQuerry.Append(" from journalnak jj ");
            DrawQuerry.Append(" left join sotrudnik s  on s.id_sotrudnik=jj.id_sotrudnik ");
            DrawQuerry.Append(" left join snu nu on nu.id_snu=jj.id_snu ");
            DrawQuerry.Append(" left join typecodesnu tnu on tnu.id_typecodesnu=nu.typedohod ");
            DrawQuerry.Append(" left join typegroupsnu gnu on gnu.id_typegroupsnu=nu.groupsnu ");
            // The privilege join keeps only privileges covering the whole selected range. Without
            // one, the privilege columns are NULL.
            DrawQuerry.Append(" left join privilege p on s.id_sotrudnik=p.id_sotrudnik and p.begindate<=" + dater1 + " ");
            DrawQuerry.Append(" and p.enddate>=" + dater3 + " ");
            // Income comes from entries with codesnu above 2000. With radioButton4 and the example
            // dates, rows dated from 01.01.2011 to 01.03.2011 inclusive are summed.
            DrawQuerry.Append(" where jj.dater>=" + dater1 + " and jj.dater<=" + dater3 + "  and nu.codesnu>2000 ");
            DrawQuerry.Append(" and jj.id_sotrudnik =" + id_sotrudnik);
            // Grouping also on the privilege columns splits an income type into one row per
            // matching privilege row.
            DrawQuerry.Append(" group by s.idcode, s.id_sotrudnik, tnu.ntypecodesnu ");
            DrawQuerry.Append(" , p.procentvalue, p.conutchildren, p.typeprivilege ");

            sql = DrawQuerry.ToString();
            return sql;
            #endregion new_sql_0
        }
        #endregion may be execute

        /// <summary>
        /// Returns the TYPEPRIVILEGE of a privilege record covering the given date, or "0" when
        /// there is none or the query fails.
        /// </summary>
        private string getPilgaFromSotr(string id_sotrudnik, DateTime date)
        {
        ParamValues param = new ParamValues();
        ParamValueInfo pvi_id_sotrudnik = new ParamValueInfo("INTEGER", 0, id_sotrudnik);
        ParamValueInfo pvi_date = new ParamValueInfo("DATE", 0, date.ToShortDateString());

        param.Add("ID_SOTRUDNIK", pvi_id_sotrudnik);
            param.Add("D", pvi_date);
        ArrayList arrayWithAliasesIsDisableEventActionsForPrimaryKey = new ArrayList();
        FbConnection connection = new FbConnection();
        connection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrayWithAliasesIsDisableEventActionsForPrimaryKey);

        string sql = String.Format("select * from PRIVILEGE where ID_SOTRUDNIK=@ID_SOTRUDNIK and BEGINDATE<=@D and @D<=ENDDATE");
        FbDataReader myfbDataReader;
        string pilga = "0";
        try
        {
        bool isReaderConfigured = DataModel.configReaderForSelect(connection, sql.ToString(), ref param, out myfbDataReader);
        if (isReaderConfigured && myfbDataReader != null)
        {
            // With several covering records, the last one read wins.
            while (myfbDataReader.Read())
            {
                    pilga = myfbDataReader["TYPEPRIVILEGE"].ToString();
                }
            }
        }
        catch
        {
            pilga = "0"; 
            MessageBox.Show("При выполнении возникла ошибка. ");
        }
        finally
        {
            connection.Close();
        FbConnection.ClearPool(connection);
        }
    return pilga;
    }
        #endregion SUM for sotr

        #endregion sql

        #endregion шаг

        #region deleteData
        /// <summary>
        /// Deletes all DFDET rows of the given master document. It is public and static, so it
        /// works without a form instance.
        /// </summary>
        public static void deleteDataFromDetail(string id, Talnovio.ManagerConnection.ManagerConnectionSystem connectSys)
        {
            deleteDataFromTable("DFDET", "ID_DFMASTER", id, connectSys);
        }

        /// <summary>
        /// Runs one parameterized DELETE on its own connection and transaction. The table and field
        /// names are formatted into the SQL text, and the value is passed as an INTEGER parameter.
        /// </summary>
        private static void deleteDataFromTable(string tablename, string nameFieldForRule, string valueRule, Talnovio.ManagerConnection.ManagerConnectionSystem connectSys)
        {
            ParamValues paramValues = new ParamValues();
            ParamValueInfo pvi_id = new ParamValueInfo("INTEGER", 0, valueRule);
            paramValues.Add(nameFieldForRule, pvi_id);
            ArrayList arrayWithAliasesIsDisableEventActionsForPrimaryKey = new ArrayList();
            FbConnection connection = new FbConnection();
            connection = connectSys.getNewConnection(ref arrayWithAliasesIsDisableEventActionsForPrimaryKey); ;
            // For DFDET and ID_DFMASTER this gives " delete from DFDET where ID_DFMASTER =
            // @ID_DFMASTER ", matching the parameter key added above.
            string sql = string.Format(" delete from {0} where {1} = @{2} ", tablename, nameFieldForRule, nameFieldForRule);
            connection.Open();
            FbTransaction fbTransaction = connection.BeginTransaction();
            // The transaction is committed only when the helper reports success. Otherwise the
            // connection is closed without a commit.
            if (DataModel.executeModifySql(ref connection, ref fbTransaction, sql.ToString(), ref paramValues))
            {
                fbTransaction.Commit();
            }
            connection.Close();
            FbConnection.ClearPool(connection);
        }
        #endregion deleteData

        #region Designer
        /// <summary>
        /// Disposes the designer component container, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the options on workPanel and wires okBtn to okBtn_Click. The defaults are:
        /// rebuild the list, only vol'nyi naim employees, include alimony, and whole period.
        /// </summary>
        private void InitializeComponent()
        {
            this.deleteOldDataChBox = new System.Windows.Forms.CheckBox();
            this.datePFDTxtBox = new DateTextBox.DateTextBox();
            this.datePFLbl = new System.Windows.Forms.Label();
            this.kvartalLbl = new System.Windows.Forms.Label();
            this.yearLbl = new System.Windows.Forms.Label();
            this.kvartalTxtBox = new System.Windows.Forms.TextBox();
            this.yearTxtBox = new System.Windows.Forms.TextBox();
            this.withoutAttestovSostChBox = new System.Windows.Forms.CheckBox();
            this.isGetRemettee = new System.Windows.Forms.CheckBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 147);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.radioButton4);
            this.workPanel.Controls.Add(this.radioButton3);
            this.workPanel.Controls.Add(this.radioButton2);
            this.workPanel.Controls.Add(this.radioButton1);
            this.workPanel.Controls.Add(this.isGetRemettee);
            this.workPanel.Controls.Add(this.withoutAttestovSostChBox);
            this.workPanel.Controls.Add(this.yearTxtBox);
            this.workPanel.Controls.Add(this.kvartalTxtBox);
            this.workPanel.Controls.Add(this.yearLbl);
            this.workPanel.Controls.Add(this.kvartalLbl);
            this.workPanel.Controls.Add(this.deleteOldDataChBox);
            this.workPanel.Controls.Add(this.datePFDTxtBox);
            this.workPanel.Controls.Add(this.datePFLbl);
            this.workPanel.Size = new System.Drawing.Size(832, 147);
            // 
            // clearBtn
            // 
            this.clearBtn.Visible = false;
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // deleteOldDataChBox
            // 
            this.deleteOldDataChBox.AutoSize = true;
            this.deleteOldDataChBox.Checked = true;
            this.deleteOldDataChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.deleteOldDataChBox.Location = new System.Drawing.Point(575, 13);
            this.deleteOldDataChBox.Name = "deleteOldDataChBox";
            this.deleteOldDataChBox.Size = new System.Drawing.Size(242, 22);
            this.deleteOldDataChBox.TabIndex = 26;
            this.deleteOldDataChBox.Text = "Сформировать список заново";
            this.deleteOldDataChBox.UseVisualStyleBackColor = true;
            // 
            // datePFDTxtBox
            // 
            this.datePFDTxtBox.AutoSize = true;
            this.datePFDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datePFDTxtBox.Location = new System.Drawing.Point(362, 3);
            this.datePFDTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.datePFDTxtBox.Name = "datePFDTxtBox";
            this.datePFDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datePFDTxtBox.TabIndex = 25;
            this.datePFDTxtBox.TextValue = "";
            // 
            // datePFLbl
            // 
            this.datePFLbl.AutoSize = true;
            this.datePFLbl.Location = new System.Drawing.Point(16, 13);
            this.datePFLbl.Name = "datePFLbl";
            this.datePFLbl.Size = new System.Drawing.Size(339, 18);
            this.datePFLbl.TabIndex = 24;
            this.datePFLbl.Text = "Дата  (первого месяца за отчетным периодом)";
            // 
            // kvartalLbl
            // 
            this.kvartalLbl.AutoSize = true;
            this.kvartalLbl.Location = new System.Drawing.Point(16, 46);
            this.kvartalLbl.Name = "kvartalLbl";
            this.kvartalLbl.Size = new System.Drawing.Size(115, 18);
            this.kvartalLbl.TabIndex = 27;
            this.kvartalLbl.Text = "квартал отчета";
            // 
            // yearLbl
            // 
            this.yearLbl.AutoSize = true;
            this.yearLbl.Location = new System.Drawing.Point(175, 43);
            this.yearLbl.Name = "yearLbl";
            this.yearLbl.Size = new System.Drawing.Size(32, 18);
            this.yearLbl.TabIndex = 28;
            this.yearLbl.Text = "год";
            // 
            // kvartalTxtBox
            // 
            this.kvartalTxtBox.Location = new System.Drawing.Point(137, 40);
            this.kvartalTxtBox.Name = "kvartalTxtBox";
            this.kvartalTxtBox.Size = new System.Drawing.Size(32, 24);
            this.kvartalTxtBox.TabIndex = 29;
            // 
            // yearTxtBox
            // 
            this.yearTxtBox.Location = new System.Drawing.Point(213, 40);
            this.yearTxtBox.Name = "yearTxtBox";
            this.yearTxtBox.Size = new System.Drawing.Size(61, 24);
            this.yearTxtBox.TabIndex = 30;
            // 
            // withoutAttestovSostChBox
            // 
            this.withoutAttestovSostChBox.AutoSize = true;
            this.withoutAttestovSostChBox.Checked = true;
            this.withoutAttestovSostChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.withoutAttestovSostChBox.Location = new System.Drawing.Point(19, 73);
            this.withoutAttestovSostChBox.Name = "withoutAttestovSostChBox";
            this.withoutAttestovSostChBox.Size = new System.Drawing.Size(183, 22);
            this.withoutAttestovSostChBox.TabIndex = 31;
            this.withoutAttestovSostChBox.Text = "Только вольный найм";
            this.withoutAttestovSostChBox.UseVisualStyleBackColor = true;
            // 
            // isGetRemettee
            // 
            this.isGetRemettee.AutoSize = true;
            this.isGetRemettee.Checked = true;
            this.isGetRemettee.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isGetRemettee.Location = new System.Drawing.Point(17, 101);
            this.isGetRemettee.Name = "isGetRemettee";
            this.isGetRemettee.Size = new System.Drawing.Size(247, 22);
            this.isGetRemettee.TabIndex = 32;
            this.isGetRemettee.Text = "Выбрать данные по алиментам";
            this.isGetRemettee.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(504, 41);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(260, 22);
            this.radioButton1.TabIndex = 33;
            this.radioButton1.Text = "только за первый месяц периода";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(504, 63);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(230, 22);
            this.radioButton2.TabIndex = 34;
            this.radioButton2.Text = "только за 2-й месяц периода";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(504, 88);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(230, 22);
            this.radioButton3.TabIndex = 35;
            this.radioButton3.Text = "только за 3-й месяц периода";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Checked = true;
            this.radioButton4.Location = new System.Drawing.Point(504, 116);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(112, 22);
            this.radioButton4.TabIndex = 36;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "весь период";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // CreateDataFrom1DFForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 215);
            this.Name = "CreateDataFrom1DFForm";
            this.Text = "Содание данных для отчета 1ДФ...";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Designer

    }
}
