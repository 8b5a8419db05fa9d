/*
 * Filter window for the report named REPORT_MO6. On construction it reads the current balance date
 * from the CURDATEBALANCE table and pre-fills the period boxes from it. Two check boxes control
 * the financing source code box. The OK button hands all computation to a helper MO4Form. That
 * helper runs the turnover, column-count, saldo, table-building and filling calls in sequence,
 * chaining their ref/out results. The filled table is then shown in a modal gridForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Talnovio.WC.Reports.MO4;

namespace Talnovio.WC.Reports.MO6
{
    public partial class MO6Form : ForOneTableViewFilterBaseForm
    {
        public static string REPORTNAME = "REPORT_MO6";

        MO6Report report;

        public MO6Form():
            base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the form only when the requested report name matches REPORTNAME and returns null
        /// for any other name.
        /// </summary>
        public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == MO6Form.REPORTNAME)
            {
                FilterModel filterModelNew = null;
                filterModelNew = new MO6FilterModel();
                return new MO6Form(filterModelNew, param.managerCoordination, param.autorisationSys);
            }
            return null;
        }

        public MO6Form(FilterModel fdm, IManagerCoordinationSystem mcs,
            AutorisationSystem aSys):
            base(fdm, mcs, aSys)
        {
            InitializeComponent();
            this.formManager = new FormManager(this);

            isOkBtnClicked = true;
            DateTime curDate = new DateTime();
            // If the text does not parse (for example the "0" returned when no row exists),
            // TryParse leaves curDate at DateTime.MinValue, so the boxes show 01.01.0001 to
            // 31.01.0001.
            DateTime.TryParse(getCurDateBalance(), out curDate);

            beginperiodDTxtBox.TextValue = curDate.ToShortDateString();

            // The end date is one month on, minus a day, from the start date: 15.03 gives 14.04,
            // and 01.03 gives 31.03.
            endperiodDTxtBox.TextValue = curDate.AddMonths(1).AddDays(-1).ToShortDateString();
        }

        private string getCurDateBalance()
        {
            string curDateBalance = "0";
            DataModel dataModel = getEmptyDataModelForTable("CURDATEBALANCE");
            FilterModel filterModelEmpty = dataModel.getSqlTxts().createEmptyFilterModel();
            dataModel = getDataModelWithFilterModelForTable("CURDATEBALANCE", ref filterModelEmpty);
            DataSet dataSource = dataModel.getDataSource();

            // Every row overwrites the value, so with several rows the last one wins. With no rows
            // the value stays "0", which triggers the message below.
            foreach (DataRow r in dataSource.Tables["CURDATEBALANCE"].Select())
            {
                curDateBalance = r["DCURDATEBALANCE"].ToString();
            }

            if (curDateBalance == "0")
            {
                MessageBox.Show("Отсутсутствует категория информация по текущей дате Баланса");
            }
            return curDateBalance;
        }

        /// <summary>
        /// Only warns. The box's state is not passed to any of the MO4 calls in okBtn_Click.
        /// </summary>
        private void isCalcSaldoChBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isCalcSaldoChBox.Checked == false)
            {
                MessageBox.Show("Внимание! Формирование по расчитанному сальдо не предусмотрено!");
            }
        }

        private void isCreateFromSFChBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isCreateFromSFChBox.Checked == true)
            {
                codeSfLbl.Enabled = true;
                codeSfTxtBox.Enabled = true;
                // Both branches clear the code. The text box's contents are passed as the
                // financing source code in okBtn_Click, so an unchecked box sends an empty string.
                codeSfTxtBox.Text = String.Empty;
            }
            else
            {
                codeSfTxtBox.Text = String.Empty;
                codeSfLbl.Enabled = false;
                codeSfTxtBox.Enabled = false;
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // The MO4Form is never shown here. It only supplies the query and table-building
            // methods and shares this form's filter model, coordination and authorisation objects.
            MO4Form mo4Form = new MO4Form(filterModel, managerCoordination, autorisationSystem);

            // The same variant string goes to both the turnover and saldo calls, so both follow
            // one variant. The period is passed as the raw text of the date boxes.
            string variant = "6";
            List<oborotiMO> listOborots = new List<oborotiMO>();
            List<TypeOborotForSchet> typeOborots = new List<TypeOborotForSchet>();
            mo4Form.getOborotFromMO4(ref listOborots, variant, beginperiodDTxtBox.TextValue, 
                endperiodDTxtBox.TextValue, codeSfTxtBox.Text, ref typeOborots);

            int CountMaxColumsForOborot;
            int CountColumsForOborot;
            mo4Form.getCountColumsForOborot(ref typeOborots, out CountMaxColumsForOborot, out CountColumsForOborot);

            ItogMO itog;
            mo4Form.getSaldoFromMO4(ref listOborots, beginperiodDTxtBox.TextValue, endperiodDTxtBox.TextValue, variant, codeSfTxtBox.Text, out itog);

            List<int> simpleColumIndex;
            // simpleColumIndex, produced here, is handed on to gridForm below.
            DataTable dataTable = mo4Form.getTable(14, 1, CountMaxColumsForOborot, CountColumsForOborot, ref typeOborots, out simpleColumIndex);
            mo4Form.fillTableFromData(ref dataTable, ref listOborots, itog, CountMaxColumsForOborot, CountColumsForOborot, ref typeOborots);

            DataSet dataSource = new DataSet();
            dataSource.Tables.Add(dataTable);
            gridForm form = new gridForm(ref dataSource, 12, 1, simpleColumIndex, "МО № 6 ");
            form.ShowDialog();

        }
    }


}
