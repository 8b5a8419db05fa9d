/*
 * Builds the MO No. 8 turnover statement for a chosen period and shows it in a grid window. For
 * each account, kekv and employee it shows the opening balance, the period's debit and credit
 * entries and the resulting closing balance. createWindow opens the form only for REPORT_MO8, and
 * the constructor presets the period from the current balance date read from the database. Both
 * report buttons run the same pipeline: getOborotFromMO8 loads turnover rows from Firebird in a
 * fixed sort order, getSaldoFromMO8 attaches stored opening balances and computes closing balances
 * over runs of rows with the same key, and getTable makes the header before a fill method writes
 * data and total rows. oborotkaBtn_Click also merges rows per employee with foldAmountFromSotr and
 * prints net balances, while okBtn_Click keeps every entry with separate debit and credit columns.
 * getSaldoFromMO8 changes the turnover list in place, so it must run after getOborotFromMO8 and
 * before any fill.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;
using System.Data;
using System.Text;

using FirebirdSql.Data.FirebirdClient;

using PerpetuumSoft.Reporting.RichText;
using PerpetuumSoft.Reporting.Rendering;
using PerpetuumSoft.Reporting.Preview;
using PerpetuumSoft.Reporting.Export.Pdf;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Framework;

namespace Talnovio.WC.Reports.MO8
{
    public partial class MO8Form : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Key compared with param.reportName in createWindow; only a request carrying exactly this
        /// string gets an MO8 form.
        /// </summary>
        public static string REPORTNAME = "REPORT_MO8";
        MO8Report report;

        /// <summary>
        /// Only builds the controls: unlike the three-argument constructor it sets no filter model,
        /// coordination manager or FormManager, and the period boxes keep the empty text set in
        /// InitializeComponent.
        /// </summary>
        public MO8Form()
        {
            InitializeComponent();
        }

        #region Методы для создания и работы с формой
        /// <summary>
        /// Метод для создания окна для фильтра
        /// </summary>
        /// <param name="param">параметры создания окна отчета</param>
        /// <returns>если формирователь запуска отчета,то возвращает форму для заполнения фильтра,иначе null</returns>
        public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            // The string comparison is exact and case-sensitive; any other name, including null,
            // makes the method return null.
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = null;
                fdm = new MO8FilterModel();
                // The explicit cast throws InvalidCastException when managerCoordination holds an
                // object of another type, while a null passes through unchanged.
                return new MO8Form(fdm, (ManagerCoordinationSystem)param.managerCoordination, param.autorisationSys);
            }

            else
            {
                return null;
            }
        }

        /// <summary>
        /// Конструктор для открытия основной формы
        /// </summary>
        /// <param name="fdm">модель фильтра</param>
        public MO8Form(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;

            //базадан получить баланс по текущую даты если он есть
            DateTime time;
            // When getCurDateBalance returns its "0" marker or any text that is not a date,
            // TryParse fails and time becomes DateTime.MinValue, so the boxes show the first day
            // of year 1 and the last day of its January.
            DateTime.TryParse(getCurDateBalance(), out time);
            beginperiodDTxtBox.TextValue = time.ToShortDateString();
            // The period ends one month after the start, minus a day: a balance date of 1 March
            // gives 31 March, while a mid-month date such as 15 March gives 14 April.
            endperiodDTxtBox.TextValue = time.AddMonths(1).AddDays(-1).ToShortDateString();
        }
        #endregion
        #region Методы для событий
        #region button
        /// <summary>
        /// Reads CURDATEBALANCE through the base-class data model helpers: the empty data model is
        /// requested first so that its SQL texts can supply an empty filter model, which is then
        /// passed by ref to the helper that loads the data.
        /// </summary>
        private string getCurDateBalance()
        {
            // Stays "0" when the table has no rows, which triggers the warning below; a stored
            // value whose text is exactly "0" is treated the same way.
            string dCurBalance = "0";
            DataModel dm = getEmptyDataModelForTable("CURDATEBALANCE");
            FilterModel fmCurBalance = dm.getSqlTxts().createEmptyFilterModel();
            dm = getDataModelWithFilterModelForTable("CURDATEBALANCE", ref fmCurBalance);
            DataSet ds = dm.getDataSource();

            // Select() with no filter returns all rows, and the break keeps only the first, so
            // with several rows the order the DataTable returns decides which date is used.
            foreach (DataRow dr in ds.Tables["CURDATEBALANCE"].Select())
            {
                dCurBalance = dr["DCURDATEBALANCE"].ToString();
                break;
            }

            // The warning does not stop the constructor: it still parses "0", fails, and fills the
            // period boxes from DateTime.MinValue.
            if (dCurBalance == "0")
                MessageBox.Show("Отсутсутствует категория информация по текущей дате Баланса");

            return dCurBalance;
        }

        /// <summary>
        /// Builds the detailed statement: every turnover row keeps its own date, document text and
        /// amounts, with the opening balance on the first row and the closing balance on the last
        /// row of each account, kekv and employee group.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {

            // The MO number as text; it is bound as the VARCHAR(10) parameter NMO and compared
            // with h.nmo, mo_d and mo_k in the queries.
            string nMO = "8";

            List<oborotiMO> listOborotMO = new List<oborotiMO>();
            // The two data methods take their arguments in different orders: getOborotFromMO8
            // expects the MO number before the dates, getSaldoFromMO8 after them. The period boxes
            // are passed as text and bound as DATE parameters.
            getOborotFromMO8(ref listOborotMO, nMO,
                beginperiodDTxtBox.TextValue, endperiodDTxtBox.TextValue, codeSfTxtBox.Text);

            ItogMO itogi;
            // Must follow getOborotFromMO8 on the same list, because it writes opening and closing
            // balances into those rows and appends balance-only rows at the end.
            getSaldoFromMO8(ref listOborotMO, beginperiodDTxtBox.TextValue, endperiodDTxtBox.TextValue, nMO, codeSfTxtBox.Text, out itogi);

            // The 13 columns match indexes 0 to 12 used by fillTableFromData, and the single row
            // becomes the header.
            DataTable table = getTable(13, 1);

            fillTableFromData(ref table, ref listOborotMO, itogi);

            DataSet ds = new DataSet();
            ds.Tables.Add(table);

            // Shown modally, so the handler returns only after the grid window closes.
            gridForm grF = new gridForm(ref ds, 12, 1);
            grF.ShowDialog();
        }

        /// <summary>
        /// метод получающий из базы данных записи для остатков з справочнику schet 
        /// по данному  счету,по указанной дате, и дополняющий ими список оборотов
        /// </summary>
        /// <param name="listOborotMO">список оборотов</param>
        /// <param name="bdate">дата(за)</param>
        /// <param name="edate">дата(по)</param>
        /// <param name="nMO">номер МО</param>
        /// <param name="id_sf">код источника финансирования</param>
        /// <param name="itogi">итоговые суммы</param>
        public void getSaldoFromMO8(ref List<oborotiMO> listOborotMO,
            string bdate, string edate, string nMO, string id_sf, out ItogMO itogi)
        {
            // Walks listOborotMO, which must already be sorted so that rows with the same
            // employee, kekv and account are adjacent, and treats each such run as one group. The
            // opening balance is added to the first row of the group, and the closing balance is
            // written to its last row. The closing balance is the opening debit minus the opening
            // credit, plus the group's debits minus its credits. itogi receives the grand totals.
            itogi = new ItogMO();

            List<saldoMO> listSaldoMO = new List<saldoMO>();
            // Loads the stored balances for the period start; each record begins with isFill 0,
            // meaning it is not yet attached to a turnover row.
            getSaldoFromDB(bdate, edate,nMO, id_sf, ref listSaldoMO);

            // The start values 0, empty text and 0 differ from any row with a nonzero employee or
            // account id, so such a first row opens a group while newOborot is still null and no
            // closing balance is written yet.
            int sotr = 0;
            string kekv = string.Empty;
            string kekvdet = string.Empty;
            int idSchet = 0;
            // sumDt and sumKt are the current group's turnover, saldoBeg and saldoBegK its opening
            // debit and credit; sumd and sumk below run over all rows for the grand totals.
            double sumDt = 0, sumKt = 0, saldoBeg = 0, saldoBegK = 0, saldoEnd = 0;
            oborotiMO newOborot = null;
            double sumSaldoBegD = 0;
            double sumSaldoBegK = 0;
            double sumSaldoEndD = 0;
            double sumSaldoEndK = 0;
            double sumd = 0, sumk = 0;
            foreach (oborotiMO ob in listOborotMO)
            {
                // A change in any of the three key parts closes the previous group. kekvdet and
                // date are not in the key, so rows that differ only in them share one running
                // balance.
                if (sotr != ob.id_sotr || kekv != ob.kekv || idSchet != ob.id_schet)
                {
                    // Signed closing balance of the group just finished. Example: opening debit
                    // 100, credit 0, debits 50 and 30 and a credit of 200 give 100 + 80 − 200 =
                    // −20.
                    saldoEnd = (saldoBeg - saldoBegK) + sumDt - sumKt;
                    if (newOborot != null)
                    {
                        // A positive balance goes to the debit side. A zero or negative balance
                        // goes to the credit side as its absolute value, so −20 is stored as
                        // saldoEndK 20 and an exact 0 lands in saldoEndK as 0.
                        if (saldoEnd > 0)
                        {
                            newOborot.saldoEndD = saldoEnd;
                            sumSaldoEndD += saldoEnd;
                        }
                        else
                        {
                            newOborot.saldoEndK = Math.Abs(saldoEnd);
                            sumSaldoEndK += Math.Abs(saldoEnd);
                        }
                    }

                    sotr = ob.id_sotr;
                    kekv = ob.kekv;
                    kekvdet = ob.kekvdet;
                    idSchet = ob.id_schet;
                    // The first row of the new group. Because the row objects are shared with the
                    // caller's list, the opening balance added to ob below appears in the report
                    // on this row.
                    newOborot = ob;
                    sumDt = ob.sumD;
                    sumKt = ob.sumK;
                    sumd += ob.sumD;
                    sumk += ob.sumK;
                    saldoBeg = 0;
                    saldoBegK = 0;
                    // The loop does not stop at the first match. Every unused record with this key
                    // is marked used and added to the opening totals, and the row and saldoBeg
                    // accumulate the amounts of all of them.
                    for (int i = 0; i < listSaldoMO.Count; i++)
                    {
                        // Matching uses the kekv code text, not an id, together with the account
                        // and employee ids. kekvdet is ignored, so balances that the query splits
                        // by kekvdet all go to this one row. isFill stops a record from being
                        // attached twice and marks it as covered for the pass after the loop.
                        if (listSaldoMO[i].name_kekv == ob.kekv &&
                            listSaldoMO[i].id_schet == ob.id_schet &&
                            listSaldoMO[i].id_sotr == ob.id_sotr &&
                            listSaldoMO[i].isFill == 0)
                        {
                            listSaldoMO[i].isFill = 1;
                            ob.saldoBeginD += listSaldoMO[i].sumD;
                            saldoBeg += listSaldoMO[i].sumD;
                            ob.saldoBeginK += listSaldoMO[i].sumK;
                            saldoBegK += listSaldoMO[i].sumK;

                            sumSaldoBegD += listSaldoMO[i].sumD;
                            sumSaldoBegK += listSaldoMO[i].sumK;

                        }
                    }
                }
                else
                {
                    // A continuation of the same group: newOborot moves forward, so when the run
                    // ends it points at the group's last row, where the closing balance is
                    // written.
                    newOborot = ob;
                    sumDt += ob.sumD;
                    sumKt += ob.sumK;
                    sumd += ob.sumD;
                    sumk += ob.sumK;
                }
            }

            // Closes the last group, which no later key change would close. With an empty turnover
            // list newOborot is null and nothing is written.
            saldoEnd = (saldoBeg - saldoBegK) + sumDt - sumKt;

            if (newOborot != null)
            {
                if (saldoEnd > 0)
                {
                    newOborot.saldoEndD = saldoEnd;
                    sumSaldoEndD += saldoEnd;
                }
                else
                {
                    newOborot.saldoEndK = Math.Abs(saldoEnd);
                    sumSaldoEndK += Math.Abs(saldoEnd);
                }
            }

            //теперь сумму по сальдо добавляем в обороты если они небыли изменены
            foreach (saldoMO sm in listSaldoMO)
            {
                // Balances never attached to a turnover row belong to keys with no movement in the
                // period. Each gets its own row whose closing balance equals its opening balance,
                // on the same debit or credit side.
                if (sm.isFill == 0)
                {
                    oborotiMO ob = new oborotiMO();
                    ob.fio = sm.fio;
                    ob.id_schet = sm.id_schet;
                    ob.id_sotr = sm.id_sotr;
                    ob.kekv = sm.name_kekv;
                    ob.kekvdet = sm.name_kekvdet;
                    ob.nameDep = "";
                    ob.nameSchet = sm.name_schet;
                    ob.saldoBeginD = sm.sumD;
                    ob.saldoBeginK = sm.sumK;
                    ob.saldoEndD = sm.sumD;
                    ob.saldoEndK = sm.sumK;
                    // isOnlySaldo makes fillTableFromData leave the date column empty. These rows
                    // are appended after the sorted ones, so they follow the balance query's
                    // order, not the turnover order.
                    ob.isOnlySaldo = true;

                    listOborotMO.Add(ob);
                    // Their amounts join the balance totals only here; sumd and sumk are
                    // unaffected because such rows have no turnover.
                    sumSaldoEndD += ob.saldoEndD;
                    sumSaldoEndK += ob.saldoEndK;
                    sumSaldoBegD += ob.saldoBeginD;
                    sumSaldoBegK += ob.saldoBeginK;
                }
            }

            // sumD and sumK count every turnover row, and each balance total counts every attached
            // and every balance-only record once.
            itogi.sumD = sumd;
            itogi.sumK = sumk;
            itogi.sumSaldoBegD = sumSaldoBegD;
            itogi.sumSaldoBegK = sumSaldoBegK;
            itogi.sumSaldoEndD = sumSaldoEndD;
            itogi.sumSaldoEndK = sumSaldoEndK;
        }

        /// <summary>
        /// метод получающий из базы данных записи для остатков з справочнику schet 
        /// по данному  счету,по указанной дате
        /// </summary>
        /// <param name="bdate">дата(за)</param>
        /// <param name="edate">дата(по)</param>
        /// <param name="nMO">код МО</param>
        /// <param name="nsf">код источника финансирования</param>
        /// <param name="listSaldoMO">список объектов (saldoMO)</param>
        private void getSaldoFromDB(string bdate, string edate, string nMO, string nsf, ref List<saldoMO> listSaldoMO)
        {
            // Fills listSaldoMO over a fresh connection, which is closed and removed from the pool
            // in finally whether or not the read succeeds.
            FbDataReader configReader = null;
            // The parameter names must match the @ placeholders in the query text built by
            // getSqlForGetSaldoFromMO8.
            ParamValues paramVal = new ParamValues();
            ParamValueInfo pviDateb = new ParamValueInfo("DATE", 0, bdate);
            paramVal.Add("DATEB", pviDateb);
            ParamValueInfo pviDatee = new ParamValueInfo("DATE", 0, edate);
            paramVal.Add("DATEE", pviDatee);
            ParamValueInfo pviNMO = new ParamValueInfo("VARCHAR", 10, nMO);
            paramVal.Add("NMO", pviNMO);
            ParamValueInfo pviNsf = new ParamValueInfo("INTEGER", 0, nsf);
            paramVal.Add("NSF", pviNsf);

            ArrayList errorsList = new ArrayList();
            FbConnection fbConn = new FbConnection();
            fbConn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref errorsList);

            StringBuilder sbSql = new StringBuilder();
            sbSql = getSqlForGetSaldoFromMO8(nsf);

            try
            {
                // configReaderForSelect reports success through its return value and hands out the
                // reader; a false result or a null reader leaves the list unchanged without any
                // message.
                if (DataModel.configReaderForSelect(fbConn, sbSql.ToString(), ref paramVal, out configReader))
                {
                    if (configReader != null)
                    {
                        while (configReader.Read())
                        {
                            saldoMO saldo = new saldoMO();
                            // TryParse turns NULL columns, whose ToString is empty text, and any
                            // unparsable text into 0, so a balance with no employee gets id_sotr 0
                            // and a missing sum counts as 0.
                            int.TryParse(configReader["ID_SCHET"].ToString(), out saldo.id_schet);
                            int.TryParse(configReader["ID_SOTRUDNIKMOL"].ToString(), out saldo.id_sotr);
                            int.TryParse(configReader["ID_KEKV"].ToString(), out saldo.id_kekv);
                            int.TryParse(configReader["ID_KEKVDET"].ToString(), out saldo.id_kekvdet);
                            saldo.name_kekv = configReader["CODEKEKV"].ToString();
                            saldo.name_kekvdet = configReader["NKEKVDET"].ToString();
                            saldo.name_schet = configReader["NAMESCHET"].ToString();
                            saldo.fio = configReader["FIO"].ToString();

                            double.TryParse(configReader["SUMVALUED"].ToString(), out saldo.sumD);
                            double.TryParse(configReader["SUMVALUEK"].ToString(), out saldo.sumK);

                            saldo.fio = configReader["FIO"].ToString();
                            // getSaldoFromMO8 sets isFill to 1 once the record is attached to a
                            // turnover row.
                            saldo.isFill = 0;

                            listSaldoMO.Add(saldo);
                        }
                    }
                }

            }
            catch
            {
                // Any failure in the query or the read ends in a generic message; rows read before
                // the failure stay in the list and the report goes on with them.
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                // ClearPool after Close drops the pooled connections for this connection string,
                // so the next call opens a new physical connection.
                fbConn.Close();
                FbConnection.ClearPool(fbConn);
            }
        }

        private StringBuilder getSqlForGetSaldoFromMO8(string nsf)
        {
            // Sums the stored debit and credit balances per kekv, kekvdet, employee and account
            // for the date @DATEB, limited to accounts whose mo_d and mo_k both equal the MO
            // number.
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(" select bs.id_kekv, bs.id_kekvdet, bs.id_sotrudnikmol, k.codekekv, kd.nkekvdet, sotr.fio, s.nameschet, s.id_schet, sum(bs.dtsum) as SUMVALUED, sum(bs.ktsum) as SUMVALUEK ");
            sbSql.Append(" from balancesaldo bs ");
            sbSql.Append(" left join schet s on s.id_schet=bs.id_schet left join kekv k on k.id_kekv=bs.id_kekv ");
            sbSql.Append(" left join kekvdet kd on kd.id_kekvdet = bs.id_kekvdet left join sotrudnikmol sotr on sotr.id_sotrudnikmol=bs.id_sotrudnikmol  left join sourcefinance sf on sf.id_sourcefinance=s.id_sf ");

            // The where conditions on s and sf drop balance rows whose account or source of
            // financing has no match, even though those tables are left-joined.
            sbSql.Append(" where bs.datesaldo=@DATEB and s.mo_d=@NMO and s.mo_k=@NMO ");
            // An empty code adds no source condition, so balances of all sources are included; the
            // turnover query follows the same rule, so both cover the same set.
            if (!string.IsNullOrEmpty(nsf))
            {
                sbSql.Append(" and sf.codesource=@NSF ");
            }
            sbSql.Append(" group by bs.id_kekv, bs.id_kekvdet, bs.id_sotrudnikmol, k.codekekv, kd.nkekvdet, sotr.fio, s.nameschet, s.id_schet ");
            // This order decides only the sequence of the balance-only rows that getSaldoFromMO8
            // appends; matching to turnover rows is done by search, not by position.
            sbSql.Append(" order by s.nameschet, k.codekekv, kd.nkekvdet, sotr.fio ");
            return sbSql;
        }

        /// <summary>
        /// метод оставляет одну запись по сотруднику с учетом его инн.
        /// </summary>
        /// <param name="listOborotMO">список,из которого берем инн</param>
        /// <param name="itogi">итоговые суммы</param>
        /// <returns>новый список с измененными записями</returns>
        public List<oborotiMO> foldAmountFromSotr(
            ref List<oborotiMO> listOborotMO, ItogMO itogi)
        {
            // Returns a new list with one row per employee, kekv and account name, summing
            // balances and turnover; the input list and its objects are not changed. Example: two
            // rows with the same key and sumD 50 and 30 become one row with sumD 80.
            List<oborotiMO> newListOborotiMO = new List<oborotiMO>();

            foreach (oborotiMO ob in listOborotMO)
            {
                // The key uses the account name, so rows with different account ids but equal
                // names merge into one.
                int idNew = getIdNewListOborotiMO(ref newListOborotiMO, ob.id_sotr, ob.kekv, ob.nameSchet);

                if (idNew == -1)
                {
                    // Later rows with the same key add only their amounts; text fields such as
                    // kekvdet and fio and the isOnlySaldo flag stay as taken from this first row.
                    oborotiMO newOb = new oborotiMO();
                    newOb.fio = ob.fio;
                    newOb.id_schet = ob.id_schet;
                    newOb.id_sf = ob.id_sf;
                    newOb.id_sotr = ob.id_sotr;
                    newOb.isOnlySaldo = ob.isOnlySaldo;
                    newOb.kekv = ob.kekv;
                    newOb.kekvdet = ob.kekvdet;
                    newOb.nameDep = ob.nameDep;
                    newOb.nameSchet = ob.nameSchet;
                    newOb.saldoBeginD = ob.saldoBeginD;
                    newOb.saldoBeginK = ob.saldoBeginK;
                    newOb.saldoEndD = ob.saldoEndD;
                    newOb.saldoEndK = ob.saldoEndK;
                    newOb.sumD = ob.sumD;
                    newOb.sumK = ob.sumK;

                    newListOborotiMO.Add(newOb);
                }
                else
                {
                    newListOborotiMO[idNew].saldoBeginD += ob.saldoBeginD;
                    newListOborotiMO[idNew].saldoBeginK += ob.saldoBeginK;
                    newListOborotiMO[idNew].saldoEndD += ob.saldoEndD;
                    newListOborotiMO[idNew].saldoEndK += ob.saldoEndK;
                    newListOborotiMO[idNew].sumD += ob.sumD;
                    newListOborotiMO[idNew].sumK += ob.sumK;
                }

            }

            return newListOborotiMO;
        }

        /// <summary>
        /// получить индекс записи по id сотрудника, kekv и названию счета
        /// </summary>
        private int getIdNewListOborotiMO(ref List<oborotiMO> newListOborotiMO, int id_sotr, string kekv, string nameSchet)
        {
            // Linear search returning the index of the first row with the same kekv, account name
            // and employee id, or -1. Each call scans the new list, so folding n rows can cost
            // about n²/2 comparisons.
            int idNewListOborotiMO = -1;
            int i = 0;
            foreach (oborotiMO ob in newListOborotiMO)
            {
                if (ob.kekv == kekv && ob.nameSchet == nameSchet)
                    if (ob.id_sotr == id_sotr)
                    {
                        idNewListOborotiMO = i;
                        break;
                    }
                i++;
            }

            return idNewListOborotiMO;
        }

        /// <summary>
        /// метод выполняет заполнение таблицы из списка
        /// </summary>
        /// <param name="table">таблица,которая будет заполнена</param>
        /// <param name="listOborotMO">список с данными,из которых формируется таблица</param>
        /// <param name="itogi">список итогов</param>
        private void fillTableFromData(ref DataTable table, ref List<oborotiMO> listOborotMO, ItogMO itogi)
        {
            // Per-kekv subtotals, in the order each kekv first appears in listOborotMO.
            List<saldoEnd> saldo_end = new List<saldoEnd>();

            // Running row number for column 0; it starts at 1 because the header already occupies
            // the first table row.
            int i = 1;
            foreach (oborotiMO ob in listOborotMO)
            {
                int idSaldoEnd = getIdSaldoEndFromKekv(ref saldo_end, ob.kekv);
                if (idSaldoEnd == -1)
                {
                    saldoEnd sa = new saldoEnd();
                    sa.kekv = ob.kekv;
                    sa.sumD = 0;
                    sa.sumK = 0;
                    sa.sumSaldoBegD = 0;
                    sa.sumSaldoBegK = 0;
                    sa.sumSaldoEndD = 0;
                    sa.sumSaldoEndK = 0;

                    saldo_end.Add(sa);
                    // Repeating the search after Add returns the new element's index, which is the
                    // last one.
                    idSaldoEnd = getIdSaldoEndFromKekv(ref saldo_end, ob.kekv);
                }
                
                DataRow dr = table.NewRow();

                dr[0] = i;
                dr[1] = ob.nameSchet;
                dr[2] = ob.kekv;
                // Balance-only rows have no date, so for them column 3 stays empty.
                if (ob.isOnlySaldo==false)
                {
                    dr[3] =ob.date.ToShortDateString();
                }
                dr[4] = ob.fio;

                // A zero amount leaves its cell unset instead of printing 0.00; since adding zero
                // would change nothing, the subtotals still come out right.
                if (ob.saldoBeginD != 0)
                {
                    // The "0.00" format rounds to two decimals and uses the current culture's
                    // decimal separator; all table cells hold text.
                    dr[5] = ob.saldoBeginD.ToString("0.00");
                    saldo_end[idSaldoEnd].sumSaldoBegD += ob.saldoBeginD;
                }
                if (ob.saldoBeginK != 0)
                {
                    dr[6] =ob.saldoBeginK.ToString("0.00");
                    saldo_end[idSaldoEnd].sumSaldoBegK += ob.saldoBeginK;
                }

                dr[7] = ob.ndokD;
                if (ob.sumD != 0)
                {
                    dr[8] = ob.sumD.ToString("0.00");
                    saldo_end[idSaldoEnd].sumD += ob.sumD;
                }

                dr[9] = ob.ndokK;
                if (ob.sumK != 0)
                {
                    dr[10] = ob.sumK.ToString("0.00");
                    saldo_end[idSaldoEnd].sumK += ob.sumK;
                }

                if (ob.saldoEndD != 0)
                {
                    dr[11] = ob.saldoEndD.ToString("0.00");
                    saldo_end[idSaldoEnd].sumSaldoEndD += ob.saldoEndD;
                }
                if (ob.saldoEndK!= 0)
                {
                    dr[12] = ob.saldoEndK.ToString("0.00");
                    saldo_end[idSaldoEnd].sumSaldoEndK += ob.saldoEndK;
                }
                
                table.Rows.Add(dr);
                // AcceptChanges after each add marks the rows Unchanged, so the table carries no
                // pending changes when it reaches the grid.
                table.AcceptChanges();

                i++;
            }

            // The grand-total row comes from itogi and, unlike the data rows, prints zeros as
            // 0.00. Its figures equal the sums of the per-kekv rows below, up to rounding of the
            // additions, because both add the same row values.
            DataRow dri = table.NewRow();

            dri[4] = "Усього";
            dri[5] = itogi.sumSaldoBegD.ToString("0.00");
            dri[6] = itogi.sumSaldoBegK.ToString("0.00");
            dri[8] = itogi.sumD.ToString("0.00");
            dri[10] = itogi.sumK.ToString("0.00");
            dri[11] = itogi.sumSaldoEndD.ToString("0.00");
            dri[12] = itogi.sumSaldoEndK.ToString("0.00");

            table.Rows.Add(dri);
            table.AcceptChanges();


            // An empty row separates the grand total from the per-kekv totals.
            dri = table.NewRow();

            table.Rows.Add(dri);
            table.AcceptChanges();

            // One subtotal row per kekv, with the code in column 2 and the same Усього label in
            // column 4.
            foreach (saldoEnd sa in saldo_end)
            {
                dri = table.NewRow();

                dri[2] = sa.kekv;
                dri[4] = "Усього";
                dri[5] = sa.sumSaldoBegD.ToString("0.00");
                dri[6] = sa.sumSaldoBegK.ToString("0.00");
                dri[8] = sa.sumD.ToString("0.00");
                dri[10] = sa.sumK.ToString("0.00");
                dri[11] = sa.sumSaldoEndD.ToString("0.00");
                dri[12] = sa.sumSaldoEndK.ToString("0.00");

                table.Rows.Add(dri);
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// A variant of fillTableFromData for folded rows: it writes no date and shows each balance
        /// as one signed net figure, debit minus credit, in the debit column, leaving columns 6 and
        /// 12 empty.
        /// </summary>
        public void fillTableFromDataFoldAmount(ref DataTable table, ref List<oborotiMO> listOborotMO, ItogMO itogi)
        {
            List<saldoEnd> saldo_end = new List<saldoEnd>();

            int i = 1;
            foreach (oborotiMO ob in listOborotMO)
            {
                int idSaldoEnd = getIdSaldoEndFromKekv(ref saldo_end, ob.kekv);
                if (idSaldoEnd == -1)
                {
                    saldoEnd sa = new saldoEnd();
                    sa.kekv = ob.kekv;
                    sa.sumD = 0;
                    sa.sumK = 0;
                    sa.sumSaldoBegD = 0;
                    sa.sumSaldoBegK = 0;
                    sa.sumSaldoEndD = 0;
                    sa.sumSaldoEndK = 0;

                    saldo_end.Add(sa);
                    idSaldoEnd = getIdSaldoEndFromKekv(ref saldo_end, ob.kekv);
                }

                DataRow dr = table.NewRow();

                dr[0] = i;
                dr[1] = ob.nameSchet;
                dr[2] = ob.kekv;
                dr[4] = ob.fio;

                // The net opening balance. Example: an opening debit of 0 and credit of 20 prints
                // -20.00 in column 5, while an equal debit and credit net to 0 and leave the cell
                // empty.
                double saldoBeginD = ob.saldoBeginD - ob.saldoBeginK;

                // The subtotals keep the debit and credit parts apart and net them only when the
                // subtotal rows are written, which gives the same figure as summing the nets.
                saldo_end[idSaldoEnd].sumSaldoBegD += ob.saldoBeginD;

                saldo_end[idSaldoEnd].sumSaldoBegK += ob.saldoBeginK;

                if (saldoBeginD != 0)
                {
                    dr[5] = saldoBeginD.ToString("0.00");
                }

                dr[7] = ob.ndokD;
                if (ob.sumD != 0)
                {
                    dr[8] = ob.sumD.ToString("0.00");
                    saldo_end[idSaldoEnd].sumD += ob.sumD;
                }

                dr[9] = ob.ndokK;
                if (ob.sumK != 0)
                {
                    dr[10] = ob.sumK.ToString("0.00");
                    saldo_end[idSaldoEnd].sumK += ob.sumK;
                }

                // The closing balance is netted the same way: a merged row with a debit closing of
                // 30 and a credit closing of 10 shows 20.00.
                double saldoEndD = (ob.saldoEndD - ob.saldoEndK);

                saldo_end[idSaldoEnd].sumSaldoEndD += ob.saldoEndD;
                saldo_end[idSaldoEnd].sumSaldoEndK += ob.saldoEndK;

                if (saldoEndD !=0)
                {
                    dr[11] = saldoEndD.ToString("0.00");
                }

                table.Rows.Add(dr);
                table.AcceptChanges();

                i++;
            }

            DataRow dri = table.NewRow();

            dri[4] = "Усього";
            // The grand totals from itogi are netted the same way as the rows.
            double itosaldoBeginD = itogi.sumSaldoBegD - itogi.sumSaldoBegK;
            dri[5] = itosaldoBeginD.ToString("0.00");
            dri[8] = itogi.sumD.ToString("0.00");
            dri[10] = itogi.sumK.ToString("0.00");
            double itosaldoEndD = itogi.sumSaldoEndD - itogi.sumSaldoEndK;
            dri[11] = itosaldoEndD.ToString("0.00");

            table.Rows.Add(dri);
            table.AcceptChanges();


            dri = table.NewRow();

            table.Rows.Add(dri);
            table.AcceptChanges();

            foreach (saldoEnd sa in saldo_end)
            {
                dri = table.NewRow();

                dri[2] = sa.kekv;
                dri[4] = "Усього";

                double saldoBegD = sa.sumSaldoBegD - sa.sumSaldoBegK;
                dri[5] = saldoBegD.ToString("0.00");
                dri[8] = sa.sumD.ToString("0.00");
                dri[10] = sa.sumK.ToString("0.00");
                double saldoEndD = sa.sumSaldoEndD - sa.sumSaldoEndK;
                dri[11] = saldoEndD.ToString("0.00");

                table.Rows.Add(dri);
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// метод по ккв ищет индекс элемента
        /// со списка ,с такими же ккв
        /// </summary>
        private int getIdSaldoEndFromKekv(ref List<saldoEnd> saldo_end, string kekv)
        {
            // Linear search for the first subtotal with exactly this kekv text, or -1; empty kekv
            // text is a key like any other.
            int id = -1;
            int i = 0;
            foreach (saldoEnd se in saldo_end)
            {
                if (se.kekv == kekv)
                {
                    id = i;
                    break;
                }

                i++;
            }
            return id;
        }

        /// <summary>
        /// метод создает таблицу
        /// </summary>
        /// <param name="countColums">колличество столбцов</param>
        /// <param name="countRows">количество строк</param>
        public DataTable getTable(int countColums,int countRows)
        {
            // Creates countColums string columns named Colums0 onward and countRows rows of empty
            // strings, then writes 13 header labels into row 0. It therefore needs at least 13
            // columns and one row, as both callers pass 13 and 1, or the header assignments throw.
            DataTable table = new DataTable("MO8");

            object[] objsRow = new object[countColums];

            //создаем столбцы
            for (int i = 0; i < countColums; i++)
            {
                table.Columns.Add("Colums" + i.ToString(), typeof(string));
                objsRow[i] = string.Empty;
            }

            // The same object array is passed for every row; Rows.Add copies its values into each
            // new row.
            for (int i=0;i<countRows;i++)
                table.Rows.Add(objsRow);

            table.Rows[0][0] = "№ з/п";
            table.Rows[0][1] = "Счет";
            table.Rows[0][2] = "КЕКВ";
            table.Rows[0][3] = "Дата";
            table.Rows[0][4] = "П.І.Б.";
            table.Rows[0][5] = "Сальдо Д";
            table.Rows[0][6] = "Сальдо К";
            table.Rows[0][7] = "№ док-та";
            table.Rows[0][8] = "Сумма Д";
            table.Rows[0][9] = "№ док-та";
            table.Rows[0][10] = "Сумма К";
            table.Rows[0][11] = "Сальдо Д";
            table.Rows[0][12] = "Сальдо К";

            return table;
        }
        #endregion
        #region дробление и сортировка
        /// <summary>
        /// метод получающий из базы данных обороты сортированные
        /// по счету,по указанной дате,по id источника финансирования
        /// </summary>
        /// <param name="bdate">дата(за)</param>
        /// <param name="edate">дата(по)</param>
        /// <param name="nMO">номер МО</param>
        /// <param name="idSF">id источника финансирования</param>
        /// <param name="listOborotMO">список объектов (oborotiMO)</param>
        public void getOborotFromMO8(ref List<oborotiMO> listOborotMO, string nMO, string bdate, string edate, string idSF)
        {
            // Appends one oborotiMO per row of the union query to listOborotMO, which is not
            // cleared first. Each row carries either a debit amount with ABOUTDOCD or a credit
            // amount with ABOUTDOCK.
            FbDataReader configReader = null;
            ParamValues paramVal = new ParamValues();
            ParamValueInfo pviDateb = new ParamValueInfo("DATE", 0, bdate);
            paramVal.Add("DATEB", pviDateb);
            ParamValueInfo pviDatee = new ParamValueInfo("DATE", 0, edate);
            paramVal.Add("DATEE", pviDatee);
            ParamValueInfo pviNMO = new ParamValueInfo("VARCHAR", 10, nMO);
            paramVal.Add("NMO", pviNMO);
            ParamValueInfo pviIdSF = new ParamValueInfo("INTEGER", 0, idSF);
            paramVal.Add("NSF", pviIdSF);

            ArrayList errorsList = new ArrayList();
            FbConnection fbConn = new FbConnection();
            // A new connection for each call, closed and cleared from the pool in finally.
            fbConn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref errorsList);

            StringBuilder sbSql = new StringBuilder();
            sbSql = getSqlForGetOborotFromMO8(idSF);

            try
            {
                if (DataModel.configReaderForSelect(fbConn, sbSql.ToString(), ref paramVal, out configReader))
                {
                    if (configReader != null)
                    {
                        while (configReader.Read())
                        {
                            oborotiMO ob = new oborotiMO();

                            // A NULL or unparsable date leaves ob.date at DateTime.MinValue.
                            DateTime.TryParse(configReader["DATEBALANCE"].ToString(), out ob.date);
                            ob.fio = configReader["FIO"].ToString();
                            int.TryParse(configReader["ID_SCHET"].ToString(), out ob.id_schet);
                            int.TryParse(configReader["ID_SOTRUDNIKMOL"].ToString(), out ob.id_sotr);
                            ob.kekv = configReader["CODEKEKV"].ToString();
                            ob.kekvdet = configReader["NKEKVDET"].ToString();
                            ob.nameDep = configReader["NAMEDEP"].ToString();
                            ob.nameSchet = configReader["NAMESCHET"].ToString();
                            ob.ndokD = configReader["ABOUTDOCD"].ToString();
                            ob.ndokK = configReader["ABOUTDOCK"].ToString();
                            // The NULL side of each row reads as empty text and becomes 0 through
                            // TryParse, so debit rows carry sumK 0 and credit rows sumD 0; the
                            // missing document text likewise reads as empty.
                            double.TryParse(configReader["SUMVALUED"].ToString(), out ob.sumD);
                            double.TryParse(configReader["SUMVALUEK"].ToString(), out ob.sumK);
                            // The balances start at zero; getSaldoFromMO8 fills them later.
                            ob.saldoBeginD = 0;
                            ob.saldoBeginK = 0; 
                            ob.saldoEndD = 0;
                            ob.saldoEndK = 0;
                            listOborotMO.Add(ob);
                        }
                    }
                }

            }
            catch
            {
                // As in getSaldoFromDB, errors end in a generic message and the rows already read
                // remain in the list.
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                fbConn.Close();
                FbConnection.ClearPool(fbConn);
            }
        }

        /// <summary>
        /// метод выполняет формирование текста sql-запроса
        /// </summary>
        /// <param name="idSF">id источника финансирования</param>
        private StringBuilder getSqlForGetOborotFromMO8(string idSF)
        {
            // Builds a two-branch query over the MO's balance entries: the first branch reports
            // each entry under its debit account, the second under its credit account.
            StringBuilder sbSql = new StringBuilder();


            // The positions in this select list set the result's column names and the numbers used
            // by the order by clause below. A column added before position 12 would shift the
            // sort. The casts give the null placeholders types that line up with the second
            // branch.
            sbSql.Append(" select b.datebalance, sd.nameschet, k.codekekv, kd.nkekvdet, d.namedep, sotr.fio, b.id_sotrudnikmol, b.sumvalue as SUMVALUED, ");
            // GET_INFO_DOC_BALANCE is used as a singleton subquery, so it must yield at most one
            // row per balance id or Firebird raises an error.
            sbSql.Append(" (select ABOUTDOC  from  GET_INFO_DOC_BALANCE(b.id_balance) ) as ABOUTDOCD, cast (null as DOUBLE PRECISION) as SUMVALUEK, cast (null as VARCHAR(300)) as ABOUTDOCK, sd.id_schet,k.id_kekv, kd.id_kekvdet, d.id_departmants ");
            
            // The where clause tests columns of h and sd, so entries without an operation, or
            // whose debit account has no matching mo_d, drop out despite the left joins.
            sbSql.Append(" from balance b left join hosoperations h on h.id_hosoperations=b.id_hozoperation ");
            sbSql.Append(" left join schet sd on sd.id_schet=h.id_schetdb left join schet sk on sk.id_schet=h.id_schetkr ");
            sbSql.Append(" left join kekv k on k.id_kekv=b.id_kekv  left join kekvdet kd on kd.id_kekvdet=b.id_kekvdet ");
            sbSql.Append(" left join sourcefinance sf on sf.id_sourcefinance=h.id_sourcefinance left join sotrudnikmol sotr on sotr.id_sotrudnikmol=b.id_sotrudnikmol ");
            sbSql.Append(" left join departmants d on d.id_departmants=sotr.id_dep ");
            
            // The period is closed: entries dated on the end date itself are included. With the
            // defaults set in the constructor, that end date is the last day of the month.
            sbSql.Append(" where h.nmo =@NMO and sd.mo_d=@NMO  and b.datebalance>=@DATEB and b.datebalance<=@DATEE ");
            
            // The same empty-means-all rule as the balance query; the condition is added to both
            // branches because each has its own where clause.
            if (!string.IsNullOrEmpty(idSF))
            {
                sbSql.Append(" and sf.codesource=@NSF ");
            }
            // The second branch yields credit entries. A UNION takes its column names from the
            // first branch, so here b.sumvalue is read as SUMVALUEK, the document text as
            // ABOUTDOCK, and SUMVALUED is null. Each row is therefore debit-only or credit-only.
            // UNION ALL keeps rows even when they are equal in every selected column.
            sbSql.Append(" union all ");

            //кредиторы
            sbSql.Append(" select b.datebalance, sk.nameschet, k.codekekv, kd.nkekvdet, d.namedep, ");
            // Positions 8 and 9 are null here, while 10 and 11 carry the amount and the document
            // text in the slots of SUMVALUEK and ABOUTDOCK; id_schet at position 12 is the credit
            // account's.
            sbSql.Append(" sotr.fio,b.id_sotrudnikmol, cast (null as DOUBLE PRECISION) as q4, cast (null as VARCHAR(300)) as q5, ");
            sbSql.Append(" b.sumvalue, (select ABOUTDOC  from  GET_INFO_DOC_BALANCE(b.id_balance) ) as ABOUTDOC, sk.id_schet,k.id_kekv, kd.id_kekvdet, d.id_departmants ");
            sbSql.Append(" from balance b left join hosoperations h on h.id_hosoperations=b.id_hozoperation ");
            sbSql.Append(" left join schet sd on sd.id_schet=h.id_schetdb left join schet sk on sk.id_schet=h.id_schetkr ");
            sbSql.Append(" left join kekv k on k.id_kekv=b.id_kekv left join kekvdet kd on kd.id_kekvdet=b.id_kekvdet ");
            sbSql.Append(" left join sourcefinance sf on sf.id_sourcefinance=h.id_sourcefinance ");
            sbSql.Append(" left join sotrudnikmol sotr on sotr.id_sotrudnikmol=b.id_sotrudnikmol left join departmants d on d.id_departmants=sotr.id_dep  ");
            
            sbSql.Append(" where h.nmo =@NMO and sk.mo_d=@NMO  and b.datebalance>=@DATEB and b.datebalance<=@DATEE ");
            
            if (!string.IsNullOrEmpty(idSF))
            {
                sbSql.Append(" and sf.codesource=@NSF ");
            }
            
            // Sorts by account name, account id, kekv code, full name, employee id, kekv detail and
            // date (select positions 2, 12, 3, 6, 7, 4, 1). getSaldoFromMO8 relies on this order
            // to find its groups.
            sbSql.Append(" order by 2, 12, 3, 6, 7, 4, 1 ");

            return sbSql;
        }

        #endregion

        /// <summary>
        /// метод запускается по выбору расчета сальдо и выдает сообщение пользователю
        /// </summary>
        private void isCalcSaldoChBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only shows this warning: neither okBtn_Click nor oborotkaBtn_Click reads
            // the box, so both still use the stored balances for the start date.
            if (!isCalcSaldoChBox.Checked)
            {
                MessageBox.Show("Внимание! Формирование по расчитанному сальдо не предусмотрено!");
            }
        }

        /// <summary>
        /// метод запускается по выбору формирования по источникам
        /// финансирования и включает поле ввода кода 
        /// источника финансирования
        /// </summary>
        private void isCreateFromSFChBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches clear the code, and an empty code removes the source condition from
            // both queries, so checking the box alone filters nothing until a code is typed.
            if (isCreateFromSFChBox.Checked)
            {
                codeSfLbl.Enabled = true;
                codeSfTxtBox.Enabled = true;
                codeSfTxtBox.Text = string.Empty;
            }
            else
            {
                codeSfTxtBox.Text = string.Empty;
                codeSfLbl.Enabled = false;
                codeSfTxtBox.Enabled = false;
            }

        }

        /// <summary>
        /// метод формирует оборотную ведомость со сложенными суммами по сотрудникам
        /// </summary>
        private void oborotkaBtn_Click(object sender, EventArgs e)
        {
            // Runs the same data steps as okBtn_Click, then folds the rows per employee, kekv and
            // account name before filling. InitializeComponent sets this button's Visible to
            // false.
            string nMO = "8";

            //получаем обороты
            List<oborotiMO> listOborotMO = new List<oborotiMO>();
            getOborotFromMO8(ref listOborotMO, nMO,
                beginperiodDTxtBox.TextValue, endperiodDTxtBox.TextValue, codeSfTxtBox.Text);

            //получаем сальдо
            ItogMO itogi;
            getSaldoFromMO8(ref listOborotMO, beginperiodDTxtBox.TextValue, 
                endperiodDTxtBox.TextValue, nMO, codeSfTxtBox.Text, out itogi);

            //складываем суммы по сотруднику,но с одинаковыми kekv и названием счета
            List<oborotiMO> newListOborotiMO = foldAmountFromSotr(ref listOborotMO, itogi);

            DataTable table = getTable(13, 1);

            // Uses the net-balance layout: the header from getTable still names separate Сальдо Д
            // and Сальдо К columns, but only the Д columns are filled.
            fillTableFromDataFoldAmount(ref table, ref newListOborotiMO, itogi);

            DataSet ds = new DataSet();
            ds.Tables.Add(table);

            gridForm grF = new gridForm(ref ds, 12, 1);
            grF.ShowDialog();
        }
        #endregion
    }
}
