/*
 * Builds the SQL text for a list of employees (id, name, AMOUNT) from the options the user sets on
 * this dialog. The constructor binds the three combo boxes and precomputes a default query. When
 * the base form calls doReportWork, it reads the radio buttons and calls one builder: saldo,
 * calculation journal, one-off charges, or the plain employee list. The builders share the ids
 * picked through the lookup handlers (department, employee, funding source) and the filter
 * checkboxes. Callers then read SqlText, Filter and UseNewData.
 */
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Data;
using Talnovio.SystemFunctions;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.CashDoc
{
    public partial class ConfigSelectionForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Department id from the last department lookup; stays null until a row is picked, so
        /// department filters are skipped until then.
        /// </summary>
        string id_departmants;
        /// <summary>
        /// Employee id from the last employee lookup, appended as-is into the employee filter.
        /// </summary>
        string id_sotrudnik;
        /// <summary>
        /// Funding-source id from the source lookup; used only while chBoxSourceFinance is checked.
        /// </summary>
        string id_sourcefinance;
        string nameSFin;
        /// <summary>
        /// Last built query. The constructor seeds it, so SqlText is never null even before
        /// doReportWork runs.
        /// </summary>
        protected string sqlText;
        /// <summary>
        /// True when the caller should replace the existing list, false when it should append to
        /// it; mirrors rbtnCreateNewList after doReportWork.
        /// </summary>
        bool isClearDetail;

        public string SqlText
        {
            get { return sqlText; }
        }

        public FilterModel Filter
        {
            get { return this.filterModel; }
        }

        /// <summary>
        /// Returns true by default (set in the constructor) until doReportWork copies the user's
        /// list-mode choice into it.
        /// </summary>
        public bool UseNewData
        {
            get { return isClearDetail; }
        }

        #region Constructors
        public ConfigSelectionForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Формирование формы по объекту FilterDataModel
        /// </summary>
        /// <param name="fdm"></param>
        public ConfigSelectionForm(FilterModel fdm, IManagerCoordinationSystem mcs, Talnovio.ManagerAutorisation.AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            // The designer's Dispose only disposes components when it is non-null; it is cleared
            // before InitializeComponent builds the controls.
            components = null;
            InitializeComponent();
            formManager = new FormManager(this);
            // Computed with no selection made yet, so rbtAll is checked and no department or
            // employee filter is added.
            sqlText = getSqlText();
            isClearDetail = true;

            // setDataSourceToCBox takes the combo box by ref, so the field is passed through a
            // local. The combo box is made editable with suggest-style autocomplete over its own
            // list items.
            ComboBox cBoxSnuJCalc_ = cBoxSnuJCalc;
            cBoxSnuJCalc_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cBoxSnuJCalc_.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            cBoxSnuJCalc_.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            DataModel dm_;
            DataTable dt_;
            // Loads the SNU table into its own model and DataTable, bound with CODESNU shown and
            // ID_SNU as value.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "SNU", out dm_, out dt_);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cBoxSnuJCalc_, "CODESNU", "ID_SNU", dm_, dt_);

            ComboBox cBoxSnuOncech_ = cBoxSnuOncech;
            cBoxSnuOncech_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cBoxSnuOncech_.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            cBoxSnuOncech_.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            DataModel dm1_;
            DataTable dt1_;
            // A second, separate SNU model and table, so the one-off combo box's selection does
            // not move with cBoxSnuJCalc's.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "SNU", out dm1_, out dt1_);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cBoxSnuOncech_, "CODESNU", "ID_SNU", dm1_, dt1_);

            ComboBox cBoxTypePay_ = cBoxTypePay;
            cBoxTypePay_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cBoxTypePay_.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            cBoxTypePay_.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            DataModel dm2_;
            DataTable dt2_;
            // Pay-type list: NAMETYPEPAY shown, ID_TYPEPAY read back by every builder for the
            // PAYPLACE filter.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPEPAY", out dm2_, out dt2_);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cBoxTypePay_, "NAMETYPEPAY", "ID_TYPEPAY", dm2_, dt2_);
        }
        #endregion

        /// <summary>
        /// Chooses the query builder from the radio buttons. The special employee-list mode wins
        /// over everything, then saldo, then the two accrual-type modes. If an accrual-type mode is
        /// chosen but its combo box has no selection, sqlText is left unchanged and keeps the query
        /// from the constructor or an earlier run.
        /// </summary>
        public override void doReportWork()
        {
            // Read before any branch, so UseNewData is updated even when no new query is built.
            isClearDetail = rbtnCreateNewList.Checked;
            if (rbtnSotrListOnly.Checked)
            {
                sqlText = getSqlText();
            }
            else
                if (rbtnSaldo.Checked)
                {
                    // The podr/sotr flags are passed in. The builder applies the department filter
                    // only when a department id exists; otherwise it applies the employee filter
                    // when isSotr is set.
                    sqlText = getSqltTextForSaldo(rbtnPodr.Checked, rbtnSotr.Checked);
                }
                else
                {
                    string idSnu_;
                    if (rbtnSnuFromJCalc.Checked)
                    {
                        // The selection is checked here, and the builder reads it again itself.
                        idSnu_ = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBoxSnuJCalc, "ID_SNU");
                        if (!string.IsNullOrEmpty(idSnu_))
                        {
                            sqlText = getSqltTextForJCalc(rbtnPodr.Checked, rbtnSotr.Checked);
                        }
                    }
                    else
                        if (rbtnSnuOncech.Checked)
                        {
                            idSnu_ = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBoxSnuOncech, "ID_SNU");
                            if (!string.IsNullOrEmpty(idSnu_))
                            {
                                sqlText = getSqltTextForOnceCh(rbtnPodr.Checked, rbtnSotr.Checked);
                            }
                        }
                        else
                            sqlText = getSqlText();
                }
        }

        /// <summary>
        /// Sums one-off amounts (oncech) per employee for the chosen accrual type. With the
        /// blank-sheet option, AMOUNT is written as 0, but the HAVING clause still keeps only
        /// employees whose real sum exceeds 0.001.
        /// </summary>
        private string getSqltTextForOnceCh(bool isPodr, bool isSotr)
        {
            string idSNU_ = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBoxSnuOncech, "ID_SNU");
            StringBuilder sqlText_ = new StringBuilder();
            sqlText_.Append(@" select distinct sotr.id_sotrudnik,sotr.repfio as fio, ");
            if (!rbtnClearSheet.Checked) sqlText_.Append(@" (sum (mtbl.sumavalue)) as AMOUNT "); else sqlText_.Append(" (0) as AMOUNT ");
            sqlText_.Append(@" from oncech mtbl ");
            sqlText_.Append(@" left join sotrudnik  sotr on sotr.id_sotrudnik = mtbl.id_sotrudnik ");
            sqlText_.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText_.Append(@" left join sourcefinance sfin on sfin.id_sourcefinance=mtbl.id_source ");
            // The left join can yield rows with no matching employee; this removes them before
            // grouping.
            sqlText_.Append(@" where sotr.id_sotrudnik is not null ");

            string typePayCode_ = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBoxTypePay, "ID_TYPEPAY");
            // The pay-place filter needs both a selected pay type and the chTypePay checkbox.
            if (!string.IsNullOrEmpty(typePayCode_) && chTypePay.Checked)
            {
                sqlText_.Append(" and sotr.PAYPLACE=" + typePayCode_);
            }
            if (rbtnNotAttSotr.Checked)
            {
                sqlText_.Append(@" and sotr.ID_PENTAX <> 2");
            }
            if (rbtnAttRotr.Checked)
            {
                sqlText_.Append(@" and sotr.ID_PENTAX = 2");
            }
            // The funding-source filter is nested here, so it applies only when an accrual type is
            // selected as well.
            if (!string.IsNullOrEmpty(idSNU_))
            {
                sqlText_.Append(@" and mtbl.id_snu=" + idSNU_);
                if (!string.IsNullOrEmpty(id_sourcefinance) && chBoxSourceFinance.Checked)
                {
                    sqlText_.Append(" and mtbl.ID_SOURCE=" + id_sourcefinance);
                }
            }
            // The department takes priority. If rbtnPodr is checked but no department was ever
            // picked, the else branch runs with isSotr false, so no employee filter is added
            // either and all employees remain.
            if (isPodr && !string.IsNullOrEmpty(id_departmants))
            {
                sqlText_.Append(" and dep.id_departmants=" + id_departmants);
            }
            else
                if (isSotr)
                {
                    sqlText_.Append(" and sotr.id_sotrudnik=" + id_sotrudnik);
                }
            // Grouping by id and name makes the SUM per employee. For example, rows of 100 and
            // -100 give 0, which the HAVING clause then drops.
            sqlText_.Append(@" group by sotr.id_sotrudnik,sotr.repfio ");
            sqlText_.Append(@" having  sum (mtbl.sumavalue) > 0.001 ");
            return sqlText_.ToString();
        }

        /// <summary>
        /// Lists employees from the calculation journal for the chosen accrual type. AMOUNT comes
        /// from the getsumsnu function per employee and type, or 0 for a blank sheet.
        /// </summary>
        private string getSqltTextForJCalc(bool isPodr, bool isSotr)
        {
            string idSNU_ = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBoxSnuJCalc, "ID_SNU");
            StringBuilder sqlText_ = new StringBuilder();
            sqlText_.Append(@" select distinct sotr.id_sotrudnik,sotr.repfio as fio, ");
            if (!rbtnClearSheet.Checked) sqlText_.Append(@" (select sumsnu from getsumsnu(sotr.id_sotrudnik,mtbl.id_snu)) as AMOUNT "); else sqlText_.Append(" (0) as AMOUNT ");
            sqlText_.Append(@" from journalcalczp mtbl ");
            sqlText_.Append(@" left join sotrudnik  sotr on sotr.id_sotrudnik = mtbl.id_sotrudnik ");
            sqlText_.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText_.Append(@" left join sourcefinance sfin on sfin.id_sourcefinance=mtbl.id_sours ");
            sqlText_.Append(@" where sotr.id_sotrudnik is not null "); 
            // Applied whether or not the blank-sheet option is set, so blank sheets still list
            // only employees with a positive journal sum.
            sqlText_.Append(@" and  (select sumsnu from getsumsnu(sotr.id_sotrudnik,mtbl.id_snu))  > 0.001 ");
            if (!string.IsNullOrEmpty(idSNU_))
            {
                sqlText_.Append(@" and mtbl.id_snu= " + idSNU_);
                if (!string.IsNullOrEmpty(id_sourcefinance) && chBoxSourceFinance.Checked)
                {
                    // This journal's funding-source column is id_sours; the other tables use
                    // id_source or id_sourcefinance.
                    sqlText_.Append(" and mtbl.id_sours=" + id_sourcefinance);
                }
            }
            if (isPodr && !string.IsNullOrEmpty(id_departmants))
            {
                sqlText_.Append(" and dep.id_departmants=" + id_departmants);
            }
            else
                if (isSotr)
                {
                    sqlText_.Append(" and sotr.id_sotrudnik=" + id_sotrudnik);
                }
            
            // The same pay-place and employee-kind filters as the other builders, appended here
            // after the unit filter.
            string typePayCode_ = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBoxTypePay, "ID_TYPEPAY");
            if (!string.IsNullOrEmpty(typePayCode_) && chTypePay.Checked)
            {
                sqlText_.Append(" and sotr.PAYPLACE=" + typePayCode_);
            }
            if (rbtnNotAttSotr.Checked)
            {
                sqlText_.Append(@" and sotr.ID_PENTAX <> 2");
            }
            if (rbtnAttRotr.Checked)
            {
                sqlText_.Append(@" and sotr.ID_PENTAX = 2");
            }
            return sqlText_.ToString();
        }

        /// <summary>
        /// Lists employees from the saldo table at the date that createDateForSaldo computes, and
        /// embeds that date string in quotes both in the select and in the where clause.
        /// </summary>
        private string getSqltTextForSaldo(bool isPodr, bool isSotr)
        {
            string saldoDate_;
            createDateForSaldo(out saldoDate_);
            StringBuilder sqlText_ = new StringBuilder();
            sqlText_.Append(@" select distinct sotr.id_sotrudnik,sotr.repfio as fio, ");
            if (!rbtnClearSheet.Checked)
            {
                // With a funding source active, AMOUNT comes from getsimplesaldo_ex restricted to
                // that source; otherwise from getsimplesaldo across all sources.
                if (!string.IsNullOrEmpty(id_sourcefinance) && chBoxSourceFinance.Checked)
                    sqlText_.Append(" (select sumsaldo from getsimplesaldo_ex(sotr.id_sotrudnik, '" + saldoDate_ + "'," + id_sourcefinance + ")) as AMOUNT ");
                else
                    sqlText_.Append(" (select sumsaldo from getsimplesaldo(sotr.id_sotrudnik, '" + saldoDate_ + "')) as AMOUNT ");
            }
            else sqlText_.Append(" (0) as AMOUNT ");
            sqlText_.Append(@" from saldo mtbl ");
            sqlText_.Append(@" left join sotrudnik  sotr on sotr.id_sotrudnik = mtbl.id_sotrudnik ");
            sqlText_.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText_.Append(@" left join sourcefinance sfin on sfin.id_sourcefinance=mtbl.id_sourcefinance ");
            // Matches rows by exact date-string comparison, so the format from ToShortDateString
            // has to be one the database accepts.
            sqlText_.Append(@" where mtbl.ondatesaldo = '" + saldoDate_ + "' ");
            string typePayCode_ = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBoxTypePay, "ID_TYPEPAY");
            if (!string.IsNullOrEmpty(typePayCode_) && chTypePay.Checked)
            {
                sqlText_.Append(" and sotr.PAYPLACE=" + typePayCode_);
            }
            if (rbtnNotAttSotr.Checked)
            {
                sqlText_.Append(@" and sotr.ID_PENTAX <> 2");
            }
            if (rbtnAttRotr.Checked)
            {
                sqlText_.Append(@" and sotr.ID_PENTAX = 2");
            }
            if (isPodr && !string.IsNullOrEmpty(id_departmants))
            {
                sqlText_.Append(" and dep.id_departmants=" + id_departmants);
            }
            else
                if (isSotr)
                {
                    sqlText_.Append(" and sotr.id_sotrudnik=" + id_sotrudnik);
                }
            // The threshold always calls getsimplesaldo without a source, so an employee qualifies
            // by total saldo even when AMOUNT shows only one source's share.
            if(!rbtnClearSheet.Checked)
                sqlText_.Append(" and (select sumsaldo from getsimplesaldo(sotr.id_sotrudnik, '"+saldoDate_+"')) >0.001 ");
            // Restricts the saldo rows joined, on top of the AMOUNT function choice above.
            if (!string.IsNullOrEmpty(id_sourcefinance) && chBoxSourceFinance.Checked)
            {
                sqlText_.Append(" and mtbl.ID_SOURCEFINANCE=" + id_sourcefinance);
            }
            return sqlText_.ToString();
        }

        /// <summary>
        /// Appends an IN filter on sfin.CODESOURCE when isSFinList contains "YES" and the code list
        /// is non-empty and does not contain "EMPTY". Empty entries are dropped while rebuilding
        /// the list. For example, "1,,3" becomes " and ( sfin.CODESOURCE in (1,3) )".
        /// </summary>
        static void addAndSFinCodeListConstrain(string isSFinList,string sfinCodeList, ref StringBuilder sqlText)
        {
            if (!string.IsNullOrEmpty(isSFinList)&&!string.IsNullOrEmpty(sfinCodeList))
            {
                string[] lst = sfinCodeList.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (isSFinList.Contains("YES") && lst.Length > 0&&!sfinCodeList.Contains("EMPTY"))
                {
                    sqlText.Append(" and (");
                    StringBuilder list_ = new StringBuilder(lst[0]);
                    for (int i = 1; i < lst.Length; i++)
                    {
                        list_.Append(",");
                        list_.Append(lst[i]);
                    }
                    sqlText.Append(" sfin.CODESOURCE in (" + list_.ToString() + ")");
                    sqlText.Append(" )");
                }
            }
        }
        
        /// <summary>
        /// Takes DCURDATECALCZP from the selected row of the CURDATECALCZP model and adds one
        /// month. AddMonths clamps the day, so day 31 in a month followed by a 30-day month becomes
        /// day 30. If parsing fails, dateR stays DateTime.MinValue and the result is that value
        /// plus one month. The output uses the current culture's short date format.
        /// </summary>
        private void createDateForSaldo(out string calcDateValue)
        {
            DataModel datamodel = this.getDataModelForTable("CURDATECALCZP");
            DateTime dateR;
            DateTime.TryParse(datamodel.getSelectedRow()["DCURDATECALCZP"].ToString(), out dateR);
            calcDateValue = dateR.AddMonths(1).ToShortDateString();
        }

        /// <summary>
        /// Plain employee list with AMOUNT fixed at 0. It starts from sotrudnik rather than a data
        /// table, so employees with no saldo rows are kept. It is used for the special list mode
        /// and as the fallback.
        /// </summary>
        private string getSqlText()
        {
            string calcDateValue;
            createDateForSaldo(out calcDateValue);
            StringBuilder sqlText_ = new StringBuilder();
            sqlText_.Append(@" select distinct sotr.id_sotrudnik,sotr.repfio as fio, ");
            sqlText_.Append(@" (0) as AMOUNT ");

            sqlText_.Append(@" from sotrudnik  sotr ");
            sqlText_.Append(@" left join saldo mtbl on sotr.id_sotrudnik = mtbl.id_sotrudnik ");
            sqlText_.Append(@" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText_.Append(@" left join sourcefinance sfin on sfin.id_sourcefinance=mtbl.id_sourcefinance ");
            // Excludes employees whose RECINDICATION is '1'; null counts as included because of
            // the explicit null test.
            sqlText_.Append(@" where ((sotr.RECINDICATION is null)or(sotr.RECINDICATION<>'1')) ");
            string typePayCode_=ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBoxTypePay, "ID_TYPEPAY");
            #region доработки по заявке №1100-18
            if (!string.IsNullOrEmpty(typePayCode_)&&chTypePay.Checked)
            {
                sqlText_.Append(" and sotr.PAYPLACE=" + typePayCode_);
            }
            if ( rbtnNotAttSotr.Checked)
            {
                sqlText_.Append(@" and sotr.ID_PENTAX <> 2");
            }
            if ( rbtnAttRotr.Checked)
            {
                sqlText_.Append(@" and sotr.ID_PENTAX = 2");
            }
            #endregion
            // Reads the radio buttons directly instead of taking flags. Otherwise it follows the
            // same department-then-employee priority as the other builders.
            if (rbtnPodr.Checked && !string.IsNullOrEmpty(id_departmants))
            {
                sqlText_.Append(" and dep.id_departmants=" + id_departmants);
            }
            else if (rbtnSotr.Checked)
            {
                sqlText_.Append(" and sotr.id_sotrudnik=" + id_sotrudnik);
            }
            return sqlText_.ToString();
        }

        private void txtBtnDepartmants_Click(object sender, EventArgs e)
        {
            // fillingRow is null when the lookup window returns no row; the previous name and id
            // are then kept.
            DataRow dr = this.openSelectedWindow("DEPARTMANTS").fillingRow;
            if (dr != null)
            {
                this.txtBtnDepartmants.Text = dr["NAMEDEP"].ToString();
                id_departmants = dr["ID_DEPARTMANTS"].ToString();
                // Selecting a department also switches the mode, so the builders apply the id that
                // was just stored.
                rbtnPodr.Checked = true;
            }
        }

        private void txtBtnSotrudnik_Click(object sender, EventArgs e)
        {
            // Same pattern as the department lookup: the name goes into the box, the id goes into
            // id_sotrudnik, and the employee mode is selected.
            DataRow dr = this.openSelectedWindow("SOTRUDNIK").fillingRow;
            if (dr != null)
            {
                this.txtBtnSotrudnik.Text = dr["FIO"].ToString();
                id_sotrudnik = dr["ID_SOTRUDNIK"].ToString();
                rbtnSotr.Checked = true;
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {

        }

        private void txtBoxSourceFinance_Click(object sender, EventArgs e)
        {
            DataRow dr;
            // The returned text is shown even when no row is returned, but the id changes only
            // when a row exists. The previous id can therefore stay active under new text.
            this.txtBoxSourceFinance.Text = getSelectedValueAndRowWithoutBinding("SOURCEFINANCE", "NAMESOURCE", out dr);
            nameSFin = txtBoxSourceFinance.Text;
            if (dr != null)
                this.id_sourcefinance = dr["ID_SOURCEFINANCE"].ToString();
        }

        /// <summary>
        /// Ties the source lookup box's Enabled state to the checkbox, which is also the condition
        /// under which every builder uses id_sourcefinance.
        /// </summary>
        private void setEnabledSFin()
        {
            if (chBoxSourceFinance.Checked) txtBoxSourceFinance.Enabled = true; else txtBoxSourceFinance.Enabled = false;
        }

        /// <summary>
        /// Both Click and CheckedChanged call setEnabledSFin; the result is idempotent, so running
        /// it twice does no harm.
        /// </summary>
        private void chBoxSourceFinance_Click(object sender, EventArgs e)
        {
            setEnabledSFin();
        }

        private void chBoxSourceFinance_CheckedChanged(object sender, EventArgs e)
        {
            setEnabledSFin();
        }

        private void txtBoxSourceFinance_Load(object sender, EventArgs e)
        {

        }
    }
}
