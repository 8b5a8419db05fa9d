/*
 * Lets the user view and change the one current balance date kept in table CURDATEBALANCE. The
 * constructor fills the date box from getCurDateBalance. The OK button runs doReportWork, which
 * checks that the text parses as a date and then calls updateCurDateBalance. That method runs a
 * parameterised UPDATE in its own Firebird connection and transaction, and commits only when the
 * update reports success. createWindow is the factory that builds this form, and only for the
 * report name CHANGE_CUR_DATE_BALANCE.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SimpleReport;
using Talnovio.ManagerConnection;

using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.ChangeCurDateBalance
{
    public partial class ChangeCurDateBalanceForm : ForOneTableViewFilterBaseForm
    {
        public ChangeCurDateBalanceForm()
        {
            InitializeComponent();
        }

        public ChangeCurDateBalanceForm(FilterModel fdm, 
            IManagerCoordinationSystem mcs,
            AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();

            formManager = new FormManager(this);

            isOkBtnClicked = true;
            
            bindingComponentToFilterModel();

            this.report = new ReportCalcZPForm(currentConnectionSystem(),
                fdm, "CalcZPForm.rst", reportManager, "REPDS",
                this.reportDataSet, this);

            IOpenSelect OpenSelects = OpenSelectFunctions;

            // Shows the stored date, or "0" when the table has no row.
            this.datebalanceDTxtBox.TextValue = getCurDateBalance();

        }

        /// <summary>
        /// Reads DCURDATEBALANCE from the first row of CURDATEBALANCE. The "0" default is kept only
        /// when no row exists, and in that case the user gets a warning. A DBNull value becomes an
        /// empty string, which skips the warning.
        /// </summary>
        private string getCurDateBalance()
        {
            string strRet = "0";

            DataModel dm = getEmptyDataModelForTable("CURDATEBALANCE");

            FilterModel fdm = dm.getSqlTxts().createEmptyFilterModel();
            dm = getDataModelWithFilterModelForTable("CURDATEBALANCE", ref fdm);

            DataSet ds = dm.getDataSource();

            DataRow dr;
            // Only the first row counts; the break stops the loop after it.
            foreach (DataRow _dr in ds.Tables["CURDATEBALANCE"].Select())
            {
                dr = _dr;
                strRet = dr["DCURDATEBALANCE"].ToString();
                break;
            }

            if (strRet == "0")
                MessageBox.Show("Отсутсутствует категория информация по текущей дате БАЛАНСА!");

            return strRet;
        }

        /// <summary>
        /// Returns null for any other report name. A match gets a fresh empty filter model.
        /// </summary>
        public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = null;
                fdm = new CalcZPFormFilterModel();

                return new ChangeCurDateBalanceForm(fdm, param.managerCoordination, param.autorisationSys);

            }
            else
                return null;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            doReportWork();
        }

        /// <summary>
        /// An empty or unparsable text shows a prompt and keeps the form open. The form closes only
        /// after the update succeeds, so a failed save leaves the user on the form.
        /// </summary>
        public override void doReportWork()
        {
            if (!string.IsNullOrEmpty(this.datebalanceDTxtBox.TextValue))
            {
                DateTime dateBalance;
                if (!DateTime.TryParse(this.datebalanceDTxtBox.TextValue, out dateBalance))
                {
                    MessageBox.Show("Укажите дату Баланса!");
                    return;
                }
                if (updateCurDateBalance(dateBalance))
                {
                    MessageBox.Show("Дата Баланса - " + dateBalance.ToShortDateString() + " !");
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("Укажите дату Баланса!");
            }
                
        }

        /// <summary>
        /// Returns true only when executeModifySql succeeds and the commit runs. An exception rolls
        /// back and returns false. A false result from the update also returns false, but nothing
        /// is committed.
        /// </summary>
        private bool updateCurDateBalance(DateTime dateBalance)
        {
            bool bRet = false;

            ParamValues paramValues = new ParamValues();

            ParamValueInfo paramValue;

            // The date goes in as text from DateTime.ToString, so its format follows the current
            // culture.
            paramValue = new ParamValueInfo("DATE",0, dateBalance.ToString());
            paramValues.Add("DCURDATEBALANCE", paramValue);

            ArrayList reservedSql = new ArrayList();

            FbConnection newfbconnection = new FbConnection();

            // The connection from the connection manager replaces the one created on the line
            // above.
            newfbconnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref reservedSql);

            StringBuilder sqlStr = createSqlTextForUpdateCurDateBalance();

            // Open and BeginTransaction sit outside the try, so a failure here goes to the caller
            // without the message box.
            newfbconnection.Open();

            FbTransaction newfbtransaction = newfbconnection.BeginTransaction();

            try
            {
                if (DataModel.executeModifySql(ref newfbconnection,
                    ref newfbtransaction, sqlStr.ToString(), ref paramValues))
                {
                    newfbtransaction.Commit();
                    bRet = true;
                }
            }
            catch
            {
                MessageBox.Show("При изменении даты Баланса возникла ошибка!");
                newfbtransaction.Rollback();
                bRet = false;
            }
            finally
            {
                newfbconnection.Close();
                // Clears the pool for this connection after it closes.
                FbConnection.ClearPool(newfbconnection);
            }

            return bRet;
        }

        private StringBuilder createSqlTextForUpdateCurDateBalance()
        {
            StringBuilder sb = new StringBuilder();

            // There is no WHERE clause, so every row of CURDATEBALANCE receives the new date.
            sb.Append(" update CURDATEBALANCE set DCURDATEBALANCE=@DCURDATEBALANCE ");

            return sb;
        }        
    }

    /// <summary>
    /// Adds nothing to DefaultFilterModel. It exists so this form has its own filter model type.
    /// </summary>
    public class CalcZPFormFilterModel : DefaultFilterModel
    {
        public CalcZPFormFilterModel()
            : base()
        {
        }
    }

    public class ReportCalcZPForm : DefaultSimpleReportForOneTable
    {
        public ReportCalcZPForm(ManagerConnectionSystem manConnection,
         FilterModel fdm,
         string repName,
         PerpetuumSoft.Reporting.Components.ReportManager reportManager,
         string nameDataSource,
         object dataSource,
         Form ownerForm)
            : base(manConnection, fdm, repName, reportManager,
                nameDataSource, dataSource, ownerForm)
        {
        }

        /// <summary>
        /// Empty override, so this class prepares no data for the report data set.
        /// </summary>
        protected override void initDataSet()
        {
            
        }
    }
}
