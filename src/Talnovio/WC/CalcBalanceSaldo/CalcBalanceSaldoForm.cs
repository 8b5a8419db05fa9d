/*
 * Recalculates the BALANCESALDO rows of one date. The constructor fills the date box with one
 * month after the date read from CURDATEBALANCE. Pressing OK runs doReportWork, which first
 * deletes the saldo rows already stored for that date. It then lists the account and KEKV pairs
 * that have saldo at the period start (one month earlier) or turnover in the period. For each pair
 * it adds opening saldo, debit turnover and credit turnover, splits the result by account type and
 * inserts one new row. Query helpers each take a new connection from the connection manager, then
 * close it and clear its pool.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Reporting;
using PerpetuumSoft.Reporting.Components;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;
using FirebirdSql.Data.FirebirdClient;
using PerpetuumSoft.Reporting.DOM;
using Talnovio.SimpleReport;
using System.Text;
using Talnovio.SystemFunctions;
using System.Collections;

#endregion

namespace Talnovio.WC.CalcBalanceSaldo
{
    //--------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Форма для ввода даты и расчета сальдо баланса
    /// </summary>
    public class CalcBalanceSaldoForm : ForOneTableViewFilterBaseForm
    {
        //--------------------------------------------------
        #region Конструкторы формы
        //--------------------------------------------------
        private ReportCalcZPForm report;

        /// <summary>
        /// Named "repDS" in InitializeComponent and handed to ReportCalcZPForm as the data source
        /// registered under "REPDS"; the calculation itself never fills it.
        /// </summary>
        public DataSet reportDataSet;
        /// <summary>
        /// Created on the components container, so Dispose releases it; it holds fileReportSlot1 as
        /// its only report slot.
        /// </summary>
        private ReportManager reportManager;
        private FileReportSlot fileReportSlot1;
        /// <summary>
        /// createWindow compares the requested report name with this key and builds the form only
        /// on an exact match.
        /// </summary>
        public static string REPORTNAME = "REPORT_CALC_BALANCESALDO";
        /// <summary>
        /// Holds the saldo date as text; doReportWork reads TextValue and parses it with
        /// DateTime.TryParse, so any text that fails to parse is refused with a message.
        /// </summary>
        private DateTextBox.DateTextBox dateEndCalcDTxtBox;
        private Label dateEndCalcLbl;
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public CalcBalanceSaldoForm()
        {
            // Builds only the controls: no report helper is created, no filter model is bound and
            // the date box keeps its empty default text.
            InitializeComponent();
        }

        //--------------------------------------------------------------------------------------------------------

        public CalcBalanceSaldoForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            // Must run first, because reportManager and reportDataSet are created inside it and
            // are passed to ReportCalcZPForm a few lines below.
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            bindingComponentToFilterModel();
            // The report helper gets the file name "CalcZPForm.rst", the "REPDS" source name and
            // reportDataSet; its initDataSet override does nothing.
            report = new ReportCalcZPForm(currentConnectionSystem(), fdm, "CalcZPForm.rst",
                reportManager, "REPDS", reportDataSet, this);

            //устанавливаем значения по умолчанию
            var os = OpenSelectFunctions;
            DateTime enddate;
            // If getCurDateBalance returns "0", an empty string or other unparseable text,
            // TryParse leaves enddate at DateTime.MinValue, so the box then shows 1 February of
            // year 1. With a valid date, AddMonths keeps the day where it can and clamps it
            // otherwise: day 31 followed by a 30-day month gives day 30.
            DateTime.TryParse(getCurDateBalance(), out enddate);
            dateEndCalcDTxtBox.TextValue = enddate.AddMonths(1).ToShortDateString();
        }

        /// <summary>
        /// Loads CURDATEBALANCE through a data model and returns DCURDATEBALANCE of the first row
        /// as text. With no rows it returns the sentinel "0" after showing a message.
        /// </summary>
        private string getCurDateBalance()
        {
            string res = "0";
            // This empty model is used only to get the table's SQL texts, from which an empty
            // filter model is made; the model is then replaced by one loaded with that filter.
            var dm = getEmptyDataModelForTable("CURDATEBALANCE");

            var fm = dm.getSqlTxts().createEmptyFilterModel();

            // fm is passed by ref, so the loading call may change the filter model it was given.
            dm = getDataModelWithFilterModelForTable("CURDATEBALANCE", ref fm);

            var ds = dm.getDataSource();

            DataRow curRow;
            DataRow[] drows = ds.Tables["CURDATEBALANCE"].Select();
            // The break means only the first row in Select order counts; further rows are ignored.
            for (int i = 0; i < drows.Length; i++)
            {
                curRow = drows[i];
                res = curRow["DCURDATEBALANCE"].ToString();
                break;
            }
            // Only the "0" sentinel triggers the message. A row whose DCURDATEBALANCE is null
            // gives an empty string, skips the message, and then fails to parse in the
            // constructor.
            if (res == "0") MessageBox.Show("Отсутсутствует категория информация по текущей дате БАЛАНСА!");
            return res;
        }
        //--------------------------------------------------------------------------------------------------------

        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            // Factory keyed by report name: any other name returns null and no form is created.
            if (param.reportName == REPORTNAME)
            {
                CalcZPFormFilterModel fm = null;
                // A fresh, empty filter model is created for each window.
                fm = new CalcZPFormFilterModel();
                return new CalcBalanceSaldoForm(fm, param.managerCoordination, param.autorisationSys);
            }
            else
                return null;
        }


        //--------------------------------------------------------------------------------------------------------
        #endregion
        //--------------------------------------------------

        //--------------------------------------------------
        #region События Формы
        //--------------------------------------------------

        //--------------------------------------------------------------------------------------------------------
        #region Нажатие на кнопку Ok
        /// <summary>
        ///   Нажатие на кнопку Ok фильтра
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // The OK button runs the whole calculation directly; there is no separate confirmation
            // step.
            doReportWork();
        }
        //--------------------------------------------------------------------------------------------------------

        #endregion
        //--------------------------------------------------
        //--------------------------------------------------------------------------------------------------------
        #endregion
        //--------------------------------------------------

        public override void doReportWork()
        {
            // An empty date box only shows a message; the form stays open and nothing is deleted.
            if (!String.IsNullOrEmpty(dateEndCalcDTxtBox.TextValue))
            {
                DateTime dateSaldo, startDate;

                // Text that is present but does not parse gets the same message and also stops
                // before any database change.
                if (!DateTime.TryParse(dateEndCalcDTxtBox.TextValue, out dateSaldo))
                {
                    MessageBox.Show("Укажите дату расчета сальдо!");
                    return;
                }
                // The period start is one month back: day 1 of a month gives day 1 of the previous
                // month. It is used both as the exact date of the opening saldo rows and as the
                // inclusive lower bound of the turnovers, while dateSaldo is the inclusive upper
                // bound.
                startDate = dateSaldo.AddMonths(-1);

                try
                {
                    // Deleting first lets a repeated run replace the rows for this date. The
                    // delete commits in its own transaction, so if a later step throws, the date
                    // keeps only the rows inserted before the failure.
                    deleteSaldoFromEndDate(dateSaldo);
                    // Pairs come from saldo rows at startDate and from BALANCE rows in the period.
                    // The rows just deleted at dateSaldo are therefore not read back.
                    List<SchetKekv> schets = getArraySchetForCurPeriodFromSaldoAndBalanceSaldo(startDate, dateSaldo);
                    foreach (var schet in schets)
                    {
                        double endSaldoDt = 0, endSaldoKt = 0;
                        // Each pair runs its own opening-saldo, turnover and account-type queries,
                        // each on a new connection.
                        double endSaldo = calcEndSaldo(startDate, dateSaldo, schet, out endSaldoDt, out endSaldoKt);
                        // One insert per pair; a failing insert throws, ending the loop in the
                        // catch below.
                        addEndSaldoFromDB(dateSaldo, endSaldo, endSaldoDt, endSaldoKt, schet);
                    }
                }
                catch
                {
                    // Helpers that throw have already shown their own message, so this second
                    // message follows it; the form stays open after a failure.
                    MessageBox.Show("Расчет сальдо не выполнен!");
                    return;
                }
                MessageBox.Show("Расчет сальдо окончен!");
                // The form closes only after every pair has been inserted without an exception.
                Close();
            }
            else
            {
                MessageBox.Show("Укажите дату расчета сальдо!");
            }
        }



        /// <summary>
        /// Deletes every BALANCESALDO row whose DATESALDO equals endDate inside one transaction. A
        /// false result from executeModifySql is treated as a failure, so it is rolled back and
        /// rethrown to doReportWork.
        /// </summary>
        private void deleteSaldoFromEndDate(DateTime endDate)
        {
            var parVals = new ParamValues();
            var pt = new ParamValueInfo("DATE", 0, endDate.ToString());
            // The key "DATESALDO" matches the @DATESALDO parameter in the DELETE text.
            parVals.Add("DATESALDO", pt);

            //создаем соединение для выполнения запроса
            var al = new ArrayList();
            var fcon = new FbConnection();
            // The connection manager supplies the connection used below; the FbConnection created
            // on the line above is replaced.
            fcon = managerCoordination.getManagerConnectionSystem().getNewConnection(ref al);
            //создаем текст запроса sql
            StringBuilder sbsql = createSqlTextForDeleteSaldoForSchetFromDate();

            // The connection is opened explicitly because BeginTransaction needs an open
            // connection.
            fcon.Open();


            var ftrn = fcon.BeginTransaction();

            try
            {
                if (DataModel.executeModifySql(ref fcon, ref ftrn, sbsql.ToString(), ref parVals))
                {
                    ftrn.Commit();
                }
                else
                {
                    // Turns a false result into an exception, so the catch below rolls back and
                    // passes it on.
                    throw new DataException();
                }
            }
            catch
            {
                // The failure is shown as a message and passed on, so doReportWork stops before it
                // calculates and inserts.
                MessageBox.Show("При очистки сальдо на конечную дату возникла ошибка!");
                ftrn.Rollback();
                throw;
            }
            finally
            {
                // Runs after both commit and rethrow, so the connection is always closed and its
                // pool cleared.
                fcon.Close();
                FbConnection.ClearPool(fcon);
            }
        }

        //------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// текст оператора для удаления сальдо на опред. дату
        /// </summary>
        /// <returns></returns>
        private StringBuilder createSqlTextForDeleteSaldoForSchetFromDate()
        {
            var sb = new StringBuilder();
            // Removes rows of every account and KEKV at that date, not only the pairs recalculated
            // afterward.
            sb.Append(" delete from BALANCESALDO where DATESALDO=@DATESALDO ");
            return sb;
        }

        //-----------------------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// добавляем в таблицу для сальдо конечное сальдо из расчета
        /// </summary>
        /// <param name="endDate"></param>
        /// <param name="endSaldo"></param>
        /// <param name="curIdSchet"></param>
        private void addEndSaldoFromDB(DateTime endDate, double endSaldo, double endSaldoDt, double endSaldoKt, SchetKekv curIdSchet)
        {
            // Adds one BALANCESALDO row through the table's data model. DTSUM and KTSUM take the
            // split debit and credit parts; the net endSaldo is not written to the row.
            var dm = getEmptyDataModelForTable("BALANCESALDO");

            int rowNumber = dm.InsertEmptyRow();

            var dr = dm.getRow(rowNumber);


            // An empty id means no account, and the column is left unset instead of being filled
            // with an empty string.
            if (!String.IsNullOrEmpty(curIdSchet.id_schet))
            {
                dr["ID_SCHET"] = curIdSchet.id_schet;
            }

            // Dates and sums are written as strings; DATESALDO gets only the date part.
            dr["DATESALDO"] = endDate.ToShortDateString();
            dr["DTSUM"] = endSaldoDt.ToString();
            dr["KTSUM"] = endSaldoKt.ToString();
            // An empty id_kekv means the pair has no KEKV. The column is left unset, matching the
            // "id_kekv is null" filters used when this date is read back as opening saldo.
            if (!String.IsNullOrEmpty(curIdSchet.id_kekv))
            {
                dr["ID_KEKV"] = curIdSchet.id_kekv;
            }
            dr["DATECREATE"] = DateTime.Now.ToShortDateString();
            dr["USER_ID"] = 1;
            dr["MODEL_ID"] = 1;

            try
            {
                dm.UpdateData(UpdateType.INSERT);
                // UpdateData reports a refused insert itself and takes the row back out.
                if (dr.RowState == DataRowState.Detached)
                {
                    throw new DataException();
                }
                // ApplyChanges runs only after the insert succeeded, as checked by the row still
                // being attached.
                dm.ApplyChanges();
            }
            catch
            {
                // The failure is shown as a message and passed on, so doReportWork stops and
                // reports the calculation as not done.
                MessageBox.Show("При сохранении сальдо на конечную дату возникла ошибка!");
                throw;
            }
        }

        //------------------------------------------------------------------------------------------------------------
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="curSchet"></param>
        /// <param name="endSaldoDt"></param>
        /// <param name="endSaldoKt"></param>
        /// <returns></returns>
        private double calcEndSaldo(DateTime beginDate, DateTime endDate, SchetKekv curSchet, out double endSaldoDt, out double endSaldoKt)
        {
            // saldoDt and saldoKt receive the opening debit and credit sums at beginDate. The
            // split below works with these two parts rather than with their difference.
            double saldoDt = 0, saldoKt = 0;

            //добавляем дебетуемое сальдо из ячейки ИЗ БАЛАНСА			
            double beginSaldo = getBeginSaldoFromIdSchet(beginDate, curSchet, out saldoDt, out saldoKt);

            //добавляем оборот дебетуемый по счету
            double oborotDt = getOborotDtFromIdSchet(beginDate, endDate, curSchet);

            //удаляем оборот кредитуемый по счету
            double oborotKt = getOborotKtFromIdSchet(beginDate, endDate, curSchet);

            endSaldoDt = 0;
            endSaldoKt = 0;
            // The net saldo is opening debit minus opening credit plus debit turnover minus credit
            // turnover, rounded to 2 places. For example, saldoDt 100, saldoKt 0, oborotDt 50 and
            // oborotKt 30 give 120. A positive value means a debit balance.
            double endSaldoAll = saldoDt - saldoKt + oborotDt - oborotKt;
            endSaldoAll = MyFormatFunctions.roundForBuh(endSaldoAll, 2);
            // вычисляем тип счета для невязки и накапливаем в текущее сальдо итоговую дт или кт
            int schetType = getTypeFromSchet(curSchet.id_schet);
            // Active account: everything goes to debit and any opening credit is left out. With
            // saldoDt 100, oborotDt 50 and oborotKt 30 this gives endSaldoDt 120; the result can
            // be negative.
            if (schetType == 0)
            {
                endSaldoDt = saldoDt + oborotDt - oborotKt;
                endSaldoKt = 0;
            }
            else if (schetType == 1)
            {
                endSaldoDt = 0;
                endSaldoKt = saldoKt + oborotKt - oborotDt;
            }
            else if (schetType == 2)
            {
                // Active-passive account: the side that had a nonzero opening saldo is kept, with
                // debit checked first. Only when both opening sides are 0 does the sign of the
                // rounded net decide. With oborotDt 30 and oborotKt 80, the net is -50, which
                // gives endSaldoKt 50; a net of exactly 0 also lands on credit as 0.
                if (saldoDt != 0)
                {
                    endSaldoDt = saldoDt + oborotDt - oborotKt;
                    endSaldoKt = 0;
                }
                else if (saldoKt != 0)
                {
                    endSaldoDt = 0;
                    endSaldoKt = saldoKt + oborotKt - oborotDt;
                }
                else if (endSaldoAll > 0)
                {
                    endSaldoDt = endSaldoAll;
                    endSaldoKt = 0;
                }
                else
                {
                    endSaldoDt = 0;
                    endSaldoKt = Math.Abs(endSaldoAll);
                }
            }
            return endSaldoAll;
        }

        //------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// возращается тип счета (0-активный, 1-пассивный, 2-активно-пассивный)
        /// </summary>
        /// <param name="id_schet"></param>
        /// <returns></returns>
        private int getTypeFromSchet(string id_schet)
        {
            // Stays 0 (active) when no row is read, when NTYPESCHET is null or unparseable, and
            // when the query fails, because the catch below does not rethrow.
            int res = 0;

            var cpValues = new ParamValues();
            ParamValueInfo parValue = new ParamValueInfo("INTEGER", 0, id_schet);
            cpValues.Add("ID_SCHET", parValue);

            //создаем соединение для выполнения запроса
            var al = new ArrayList();
            var fcon = new FbConnection();
            fcon = managerCoordination.getManagerConnectionSystem().getNewConnection(ref al);
            //создаем текст запроса sql
            var queryStringBuilder = createSqlTextForGetTypeSchet();

            //Retrieve data using a datareader
            try
            {
                FbDataReader fr;
                if (DataModel.configReaderForSelect(fcon, queryStringBuilder.ToString(), ref cpValues, out fr))
                {
                    // If several rows came back, the last one read would decide the type.
                    while (fr != null && fr.Read())
                    {
                        if (!String.IsNullOrEmpty(fr["NTYPESCHET"].ToString()))
                        {
                            Int32.TryParse(fr["NTYPESCHET"].ToString(), out res);
                        }
                        else
                        {
                            res = 0;
                        }
                    }
                }
            }
            catch
            {
                // The error is only shown; the calculation goes on with the type read so far,
                // which is 0 by default.
                MessageBox.Show("При получении типа счета возникла ошибка!");
            }
            finally
            {
                fcon.Close();
                FbConnection.ClearPool(fcon);
            }

            return res;
        }


        //------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// текст оператора для получения типа счета
        /// </summary>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetTypeSchet()
        {
            var sb = new StringBuilder();
            sb.Append(" select ts.ntypeschet from schet s ");
            // A left join, so an account without a type row still returns one row with a null
            // NTYPESCHET, which maps to 0.
            sb.Append(" left join typeschet ts on ts.id_typeschet=s.id_typeschet ");
            sb.Append(" where s.id_schet=@ID_SCHET ");
            return sb;
        }

        //------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// возращаем оборот по кредиту из баланса по счету и кекв
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="curSchet"></param>
        /// <returns></returns>
        private double getOborotKtFromIdSchet(DateTime beginDate, DateTime endDate, SchetKekv curSchet)
        {
            // Sums BALANCE.SUMVALUE for operations whose credit account is this account inside the
            // inclusive period, filtered by KEKV. The aggregate yields one row; with no matching
            // rows the SUM is null, its string is empty, and the result stays 0.
            double res = 0;
            var cpValues = new ParamValues();
            ParamValueInfo bdate = new ParamValueInfo("DATE", 0, beginDate.ToString());
            ParamValueInfo edate = new ParamValueInfo("DATE", 0, endDate.ToString());
            ParamValueInfo id_schet = new ParamValueInfo("INTEGER", 0, curSchet.id_schet);
            ParamValueInfo id_kekv = new ParamValueInfo("INTEGER", 0, curSchet.id_kekv);
            cpValues.Add("ID_SCHET", id_schet);
            cpValues.Add("ID_KEKV", id_kekv);
            cpValues.Add("BDATE", bdate);
            // The dates are passed as text with type "DATE"; ID_KEKV is added even when the query
            // text below has no @id_kekv.
            cpValues.Add("EDATE", edate);

            //создаем соединение для выполнения запроса
            var al = new ArrayList();
            var fcon = new FbConnection();
            fcon = managerCoordination.getManagerConnectionSystem().getNewConnection(ref al);
            //создаем текст запроса sql
            var queryStringBuilder = createSqlTextForGetOborotKtForSchetFromDate(curSchet);

            //Retrieve data using a datareader
            try
            {
                FbDataReader fr;
                if (DataModel.configReaderForSelect(fcon, queryStringBuilder.ToString(), ref cpValues, out fr))
                {
                    while (fr != null && fr.Read())
                    {
                        if (!String.IsNullOrEmpty(fr["KRSUM"].ToString()))
                        {
                            // An unparseable sum leaves res at 0 because TryParse writes 0 on
                            // failure.
                            Double.TryParse(fr["KRSUM"].ToString(), out res);
                        }
                        else
                        {
                            res = 0;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки для получения оборота за период возникла ошибка!");
                // Rethrown, so doReportWork stops the whole run instead of saving a saldo without
                // this turnover.
                throw;
            }
            finally
            {
                fcon.Close();
                FbConnection.ClearPool(fcon);
            }

            return res;
        }

        //------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Текст запроса для Оборота кредит по период из баланса по счету кекв счету
        /// </summary>
        /// <param name="schetKekv"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetOborotKtForSchetFromDate(SchetKekv schetKekv)
        {
            var sb = new StringBuilder();
            sb.Append(" select sum(coalesce(b.sumvalue,0)) as krsum ");
            sb.Append(" from balance b left join hosoperations hop on hop.id_hosoperations=b.id_hozoperation ");
            sb.Append(" left join  schet schkr on schkr.id_schet=hop.id_schetkr ");
            sb.Append(" where (b.datebalance>=@bdate and b.datebalance<=@edate ) and schkr.id_schet=@id_schet ");
            if (!String.IsNullOrEmpty(schetKekv.id_kekv))
            {
                // With a KEKV, an entry matches if either the operation or the BALANCE row carries
                // it; without one, both must be null.
                sb.Append(" and ((hop.id_kekv=@id_kekv) or (b.id_kekv=@id_kekv))");
            }
            else
            {
                sb.Append(" and ((hop.id_kekv is null) and (b.id_kekv is null))");
            }
            return sb;
        }
        //------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// возращаем оборот по дебету из баланса по счету и кекв
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="curSchet"></param>
        /// <returns></returns>
        private double getOborotDtFromIdSchet(DateTime beginDate, DateTime endDate, SchetKekv curSchet)
        {
            // Debit counterpart of getOborotKtFromIdSchet: the same parameters and handling, but
            // it reads DBSUM for operations whose debit account is this account.
            double res = 0;
            var cpValues = new ParamValues();
            ParamValueInfo bdate = new ParamValueInfo("DATE", 0, beginDate.ToString());
            ParamValueInfo edate = new ParamValueInfo("DATE", 0, endDate.ToString());
            ParamValueInfo id_schet = new ParamValueInfo("INTEGER", 0, curSchet.id_schet);
            ParamValueInfo id_kekv = new ParamValueInfo("INTEGER", 0, curSchet.id_kekv);
            cpValues.Add("ID_SCHET", id_schet);
            cpValues.Add("ID_KEKV", id_kekv);
            cpValues.Add("BDATE", bdate);
            cpValues.Add("EDATE", edate);

            //создаем соединение для выполнения запроса
            var al = new ArrayList();
            var fcon = new FbConnection();
            fcon = managerCoordination.getManagerConnectionSystem().getNewConnection(ref al);
            //создаем текст запроса sql
            var queryStringBuilder = createSqlTextForGetOborotDtForSchetFromDate(curSchet);

            //Retrieve data using a datareader
            try
            {
                FbDataReader fr;
                if (DataModel.configReaderForSelect(fcon, queryStringBuilder.ToString(), ref cpValues, out fr))
                {
                    while (fr != null && fr.Read())
                    {
                        if (!String.IsNullOrEmpty(fr["DBSUM"].ToString()))
                        {
                            Double.TryParse(fr["DBSUM"].ToString(), out res);
                        }
                        else
                        {
                            res = 0;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки для получения оборота за период возникла ошибка!");
                // Rethrown like the credit turnover, so a failed debit query stops the run.
                throw;
            }
            finally
            {
                fcon.Close();
                FbConnection.ClearPool(fcon);
            }

            return res;
        }

        //------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Текст запроса для Оборота дебет по период из баланса по счету кекв счету
        /// </summary>
        /// <param name="schetKekv"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetOborotDtForSchetFromDate(SchetKekv schetKekv)
        {
            var sb = new StringBuilder();
            sb.Append(" select sum(coalesce(b.sumvalue,0)) as dbsum ");
            sb.Append(" from balance b left join hosoperations hop on hop.id_hosoperations=b.id_hozoperation ");
            sb.Append(" left join  schet schdb on schdb.id_schet=hop.id_schetdb ");
            // Only the joined account column differs from the credit query: id_schetdb instead of
            // id_schetkr.
            sb.Append(" where (b.datebalance>=@bdate and b.datebalance<=@edate) and schdb.id_schet=@id_schet ");
            if (!String.IsNullOrEmpty(schetKekv.id_kekv))
            {
                sb.Append(" and ((hop.id_kekv=@id_kekv) or (b.id_kekv=@id_kekv))");
            }
            else
            {
                sb.Append(" and ((hop.id_kekv is null) and (b.id_kekv is null))");
            }
            return sb;
        }
        //------------------------------------------------------------------------------------------------------------

        private double getBeginSaldoFromIdSchet(DateTime beginDate, SchetKekv curSchet, out double saldoDt, out double saldoKt)
        {
            // Reads the opening debit and credit sums from BALANCESALDO at exactly beginDate and
            // returns their difference. With no matching row both stay 0, so a pair that has only
            // turnover starts from zero.
            double res = 0;
            saldoDt = 0;
            saldoKt = 0;

            var cpValues = new ParamValues();
            ParamValueInfo bdate = new ParamValueInfo("DATE", 0, beginDate.ToString());
            ParamValueInfo id_schet = new ParamValueInfo("INTEGER", 0, curSchet.id_schet);
            ParamValueInfo id_kekv = new ParamValueInfo("INTEGER", 0, curSchet.id_kekv);
            cpValues.Add("ID_SCHET", id_schet);
            cpValues.Add("ID_KEKV", id_kekv);
            cpValues.Add("BDATE", bdate);

            //создаем соединение для выполнения запроса
            var al = new ArrayList();
            var fcon = new FbConnection();
            fcon = managerCoordination.getManagerConnectionSystem().getNewConnection(ref al);
            //создаем текст запроса sql
            var queryStringBuilder = createSqlTextForGetSaldoForSchetFromDate(curSchet);

            //Retrieve data using a datareader
            try
            {
                FbDataReader fr;
                // If the query fails, the message below is shown and the error is passed on.
                if (DataModel.configReaderForSelect(fcon, queryStringBuilder.ToString(), ref cpValues, out fr))
                {
                    while (fr != null && fr.Read())
                    {
                        if (!String.IsNullOrEmpty(fr["DTSUM"].ToString()))
                        {
                            // Several saldo rows for the same pair and date are already summed by
                            // the query, so this loop reads a single aggregate row.
                            Double.TryParse(fr["DTSUM"].ToString(), out saldoDt);
                        }
                        else
                        {
                            saldoDt = 0;
                        }
                        if (!String.IsNullOrEmpty(fr["KTSUM"].ToString()))
                        {
                            Double.TryParse(fr["KTSUM"].ToString(), out saldoKt);
                        }
                        else
                        {
                            saldoKt = 0;
                        }
                    }
                }
                // For example, DTSUM 100 and KTSUM 30 give 70.
                res = saldoDt - saldoKt;

            }
            catch
            {
                MessageBox.Show("При выполнении выборки для получения сальдо на конечную дату возникла ошибка!");
                throw;
            }
            finally
            {
                fcon.Close();
                FbConnection.ClearPool(fcon);
            }

            return res;
        }

        //------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// текст оператрора для получения дебетуемого сальдо из БАЛАНСА по опред. дату
        /// </summary>
        /// <param name="schetKekv"></param>
        /// <returns></returns>
        /// 
        private StringBuilder createSqlTextForGetSaldoForSchetFromDate(SchetKekv schetKekv)
        {
            var sb = new StringBuilder();
            sb.Append("select sum(coalesce(bsld.dtsum,0)) as dtsum,sum(coalesce(bsld.ktsum,0)) as ktsum ");
            sb.Append("from balancesaldo bsld ");
            // An exact date match: saldo stored on any other date is not picked up as opening
            // saldo.
            sb.Append("where bsld.datesaldo=@bdate  and bsld.id_schet=@id_schet ");
            if (!String.IsNullOrEmpty(schetKekv.id_kekv))
            {
                sb.Append(" and bsld.id_kekv=@id_kekv ");
            }
            else
            {
                // An empty id_kekv stands for no KEKV, so only rows with a null id_kekv are
                // summed.
                sb.Append(" and bsld.id_kekv is null ");
            }
            return sb;
        }

        //------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// получаем массив счетов для которых есть начальное сальдо или обороты в периоде расчета завл.
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        private List<SchetKekv> getArraySchetForCurPeriodFromSaldoAndBalanceSaldo(DateTime beginDate, DateTime endDate)
        {
            //идентификатор текущего счета
            List<SchetKekv> res = new List<SchetKekv>();
            // Builds the list of pairs to recalculate from the union query. Null ids become empty
            // strings, which later helpers treat as no account or no KEKV.
            var cpValues = new ParamValues();
            ParamValueInfo bdate = new ParamValueInfo("DATE", 0, beginDate.ToString());
            ParamValueInfo edate = new ParamValueInfo("DATE", 0, endDate.ToString());
            cpValues.Add("EDATE", edate);
            cpValues.Add("BDATE", bdate);

            //создаем соединение для выполнения запроса
            var al = new ArrayList();
            var fcon = new FbConnection();
            fcon = managerCoordination.getManagerConnectionSystem().getNewConnection(ref al);
            //создаем текст запроса sql
            var queryStringBuilder = createSqlTextForGetArraySchet();

            //Retrieve data using a datareader
            try
            {
                FbDataReader fr;
                if (DataModel.configReaderForSelect(fcon, queryStringBuilder.ToString(), ref cpValues, out fr))
                {
                    // Duplicates are removed only by the UNION in the query; every row read is
                    // added as a new pair.
                    while (fr != null && fr.Read())
                    {
                        //промежуточное представление для счета
                        string id_Schet = string.Empty;
                        string id_Kekv = string.Empty;
                        if (!String.IsNullOrEmpty(fr["ID_SCHET"].ToString()))
                        {
                            id_Schet = fr["ID_SCHET"].ToString();
                        }
                        else
                        {
                            id_Schet = string.Empty;
                        }
                        if (!String.IsNullOrEmpty(fr["ID_KEKV"].ToString()))
                        {
                            id_Kekv = fr["ID_KEKV"].ToString();
                        }
                        else
                        {
                            id_Kekv = string.Empty;
                        }
                        SchetKekv itm = new SchetKekv();
                        itm.id_schet = id_Schet;
                        itm.id_kekv = id_Kekv;
                        res.Add(itm);
                    }
                }
            }
            catch
            {
                // The error is only shown, and the pairs read so far are returned. The run then
                // goes on, after the deletion, with a partial or empty list.
                MessageBox.Show("При выполнении выборки для получения массива счетов возникла ошибка!");
            }
            finally
            {
                fcon.Close();
                FbConnection.ClearPool(fcon);
            }

            return res;
        }

        //------------------------------------------------------------------------------------------------------------


        /// <summary>
        /// текст оператрора для получения вучка счетов
        /// </summary>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetArraySchet()
        {
            var sb = new StringBuilder();
            // Union of three parts: pairs with saldo at @bdate, credit accounts of operations in
            // the period, and debit accounts of operations in the period. In the two turnover
            // parts the KEKV comes from the BALANCE row only.
            sb.Append(" select distinct ");
            sb.Append(" kv.id_kekv,kv.codekekv,sch.id_schet,sch.nschet,sch.subschet ");
            sb.Append(" from ");
            sb.Append(" balancesaldo bsld left join schet sch on sch.id_schet=bsld.id_schet ");
            sb.Append(" left join kekv kv on kv.id_kekv=bsld.id_kekv ");
            sb.Append(" where bsld.datesaldo= @bdate ");
            sb.Append(" union ");
            sb.Append(" select distinct ");
            sb.Append(" kv.id_kekv,kv.codekekv,schkr.id_schet,schkr.nschet,schkr.subschet ");
            sb.Append(" from balance b left join hosoperations hop on hop.id_hosoperations=b.id_hozoperation ");
            sb.Append(" left join  schet schkr on schkr.id_schet=hop.id_schetkr ");
            sb.Append(" left join kekv kv on kv.id_kekv=b.id_kekv ");
            sb.Append(" where b.datebalance>=@bdate  and b.datebalance<=@edate ");
            sb.Append(" union ");
            sb.Append(" select distinct ");
            sb.Append(" kv.id_kekv,kv.codekekv,schdb.id_schet ,schdb.nschet,schdb.subschet ");
            sb.Append(" from balance b left join hosoperations hop on hop.id_hosoperations=b.id_hozoperation ");
            sb.Append(" left join  schet schdb on schdb.id_schet=hop.id_schetdb ");
            sb.Append(" left join kekv kv on kv.id_kekv=b.id_kekv ");
            sb.Append(" where b.datebalance>=@bdate   and b.datebalance<=@edate ");
            // Sorted by id_kekv (column 1) and then nschet (column 4).
            sb.Append(" order by 1,4 ");
            return sb;
        }

        //-------------------------------------------------------------------------------------------------------------


        #region Освобождение использованных ресурсов
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion



        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Passed to ReportManager and FileReportSlot in InitializeComponent, so Dispose releases
        /// both through this container.
        /// </summary>
        private IContainer components = null;

        //--------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Инициализация компонентов формы
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            reportDataSet = new DataSet();
            reportManager = new ReportManager(components);
            fileReportSlot1 = new FileReportSlot(components);
            this.dateEndCalcLbl = new System.Windows.Forms.Label();
            this.dateEndCalcDTxtBox = new DateTextBox.DateTextBox();
            buttonsPanel.SuspendLayout();
            workPanel.SuspendLayout();
            ((ISupportInitialize)(reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            buttonsPanel.Location = new Point(0, 61);
            buttonsPanel.Size = new System.Drawing.Size(468, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.dateEndCalcDTxtBox);
            this.workPanel.Controls.Add(this.dateEndCalcLbl);
            this.workPanel.Size = new System.Drawing.Size(468, 61);
            // 
            // clearBtn
            // 
            this.clearBtn.Location = new System.Drawing.Point(14, 21);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(329, 21);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            this.okBtn.Location = new System.Drawing.Point(209, 21);
            // 
            // reportDataSet
            // 
            reportDataSet.DataSetName = "repDS";
            // 
            // reportManager
            // 
            reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            reportManager.Reports.AddRange(new ReportSlot[] {
            fileReportSlot1});
            reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            reportManager.StringRegKey = "{REPORT_REGISTRATION_KEY}";
            // 
            // fileReportSlot1
            // 
            fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\CalcZP.rst";
            fileReportSlot1.ReportName = "";
            fileReportSlot1.StyleSheet = null;
            // 
            // dateEndCalcLbl
            // 
            this.dateEndCalcLbl.AutoSize = true;
            this.dateEndCalcLbl.Location = new System.Drawing.Point(12, 18);
            this.dateEndCalcLbl.Name = "dateEndCalcLbl";
            this.dateEndCalcLbl.Size = new System.Drawing.Size(170, 18);
            this.dateEndCalcLbl.TabIndex = 0;
            this.dateEndCalcLbl.Text = "Расчет Сальдо на дату";
            // 
            // dateEndCalcDTxtBox
            // 
            this.dateEndCalcDTxtBox.AutoSize = true;
            this.dateEndCalcDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dateEndCalcDTxtBox.Location = new System.Drawing.Point(189, 11);
            this.dateEndCalcDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dateEndCalcDTxtBox.Name = "dateEndCalcDTxtBox";
            this.dateEndCalcDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateEndCalcDTxtBox.TabIndex = 1;
            this.dateEndCalcDTxtBox.TextValue = "";
            //
            // CalcBalanceSaldoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;            
            this.ClientSize = new System.Drawing.Size(468, 129);
            this.Name = "CalcBalanceSaldoForm";
            this.Text = "Расчет Сальдо Баланс";
            buttonsPanel.ResumeLayout(false);
            workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((ISupportInitialize)(reportDataSet)).EndInit();
            this.ResumeLayout(false);
        }


        #endregion
        //--------------------------------------------------------------------------------------------------------
    }
}
