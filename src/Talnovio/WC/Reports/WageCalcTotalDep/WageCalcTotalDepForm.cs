/*
 * Collects a user's choices for a department wage-calculation summary report and hands them to a
 * WageCalcTotalDepList report object. createWindow builds the form only when asked for this
 * report's name. The constructor wires the filter model, the report and the ESV-type combo box. On
 * OK, doReportWork rebuilds the filter model from the controls: each create… helper turns one
 * group of controls into a "YES"/"NO" flag string plus a value. The department and finance-source
 * ids are remembered in fields by the picker click handlers until the next rebuild, and the radio
 * handlers enable only the input box that matches the chosen option.
 */
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.SystemFunctions;
using System;
using System.Data;
using Talnovio.SimpleReport;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Reports.WageCalcTotalDep
{
	public partial class WageCalcTotalDepForm : ForOneTableViewFilterBaseForm
	{
		/// <summary>
		/// Key compared against the requested report name in createWindow.
		/// </summary>
		public static string REPORTNAME = "REPORT_WAGECALC_TOTAL_DEP";

		private WageCalcTotalDepList report;
		
		/// <summary>
		/// Set by the picker click handlers and read only when the filter is rebuilt, so a pick
		/// stays in effect until another pick replaces it.
		/// </summary>
		private string id_departmants;
		private string id_sourcefinance;
		private string codedeplist;

		private System.Windows.Forms.Panel panelForSelectJournal;
		private DateTextBox.DateTextBox dtxtBoxDateJournalNak;
		private RadioButton rbtnCalcedForPeriod;
		private RadioButton rbtnCurrentCalc;
		private GroupBox grBoxDataSource;
		private TextBoxWithButton.TextBoxWithButton txtBoxDepartmantsCodeList;
		private TextBoxWithButton.TextBoxWithButton txtBoxDepartmants;
		private RadioButton rbtnDepartmantsCodeList;
		private RadioButton RbtnDepartmants;
		private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
		private DataSet reportDataSet;
		private PerpetuumSoft.Reporting.Components.FileReportSlot frs;
		private RadioButton rbtAllSotrFromAllDep;
		private CheckBox chWithoutUder;
		private PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter excelExport;
		private GroupBox groupBox1;
		private RadioButton rbtnAllSotr;
		private RadioButton rbtnNotAttSotr;
		private RadioButton rbtnAttRotr;
		private GroupBox groupBox2;
		private TextBoxWithButton.TextBoxWithButton txtBoxSourceFinance;
		private RadioButton rbtListCodeSFin;
		private RadioButton chBoxSourceFinance;
		private TextBox txtBoxListSFinCodes;
		private GroupBox groupBox3;
		private RadioButton rbtnNotUseTypeEsv;
		private ComboBox cBoxTypeEsv;
		private RadioButton rbtnUseTypeesv;

		/// <summary>
		/// Returns null for any other report name, so the caller can tell this form does not serve
		/// that request.
		/// </summary>
		public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
		{
			if (param.reportName == REPORTNAME) {
				FilterModel FilterModel = null;
				FilterModel = new WageCalcTotalDepFilterModel();
				return new WageCalcTotalDepForm(FilterModel, param.managerCoordination, param.autorisationSys);
			}
			return null;
		}

		public WageCalcTotalDepForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
			: base(fdm, mcs, aSys)
		{
			// The parameters are bound once here so the filter model is filled before the report
			// object below receives it.
			InitializeComponent();
            formManager = new FormManager(this);
			
			isOkBtnClicked = true;
			bindingComponentToFilterModel();

			// At this point the model already holds ISCREATEOPERATION as "NO" from the binding
			// above, and this "YES" entry is added after it. doReportWork clears the model before
			// its first run, so this entry does not reach a later report run.
			ColumValueFilterInfo columValueInfo = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
			columValueInfo.Value = "YES";
			filterModel.Add(columValueInfo);

			report = new WageCalcTotalDepList(currentConnectionSystem(),
												filterModel,
												"FormP50.rst",
												reportManager,
												"REPORTDATASET",
												reportDataSet,
												this);

            DataModel dmTypeEsv = null;
            DataTable dtTypeEsv = null;
            // Fills cBoxTypeEsv from the TYPEESV table, showing NAMETYPEESV and keeping ID_TYPEESV
            // as the value that createTypeEsvValues reads back.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPEESV", out dmTypeEsv, out dtTypeEsv);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cBoxTypeEsv, "NAMETYPEESV", "ID_TYPEESV", dmTypeEsv, dtTypeEsv);
		}

		public WageCalcTotalDepForm()
		{
			InitializeComponent();
		}	

		/// <summary>
		/// Clearing first makes each run start from an empty model instead of adding to the entries
		/// of an earlier run or of the constructor. The model is then rebuilt, given to the report,
		/// and cleared again after the report is shown.
		/// </summary>
		public override void doReportWork()
		{
			clearFilter();
			base.doReportWork();
			bindingComponentToFilterModel();
							
			report.setFilter(filterModel);
			report.createAndShowReport();
			clearFilter();
		}

		public void clearFilter()
		{
			filterModel.Clear();
		}

		/// <summary>
		/// Reads every control group into local flag/value pairs first, then adds one
		/// ColumValueFilterInfo per parameter. Unselected options are sent as sentinels ("NO",
		/// "-1", "EMPTY" or an empty string), not left out.
		/// </summary>
		public override void bindingComponentToFilterModel()
		{
			base.bindingComponentToFilterModel();

			string isAllSotrFromAllDep;	createAllSotrAllDepValue(out isAllSotrFromAllDep);
			string isPredPeriodCalcValue, calcDateValue; cretePeriodForCalcInfo(out isPredPeriodCalcValue, out calcDateValue);
			string isOneDepValue, id_depValue; createDepartmantValue(out isOneDepValue, out id_depValue);
			string isDepListValue, codeDepListValue; createDepartmantsCodeListValue(out isDepListValue, out codeDepListValue);
			string isOneSFinValue, id_sfinValue; createSFinValue(out isOneSFinValue, out id_sfinValue);
			// When the source list option is chosen, this call also resets isOneSFinValue to "NO",
			// so ISONESFIN is "NO" even if an id was picked earlier.
			string isCodelistValue; createSourceFinCodeListValue(ref isOneSFinValue, out isCodelistValue); 			
			string isUsePenTax, id_pentaxValue; createPenTaxValue(out isUsePenTax, out id_pentaxValue);
            string isUseESVtype, id_typeesv; createTypeEsvValues(out isUseESVtype, out id_typeesv);

			ColumValueFilterInfo columValueInfo = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
			columValueInfo.Value = "NO";
			filterModel.Add(columValueInfo);

			columValueInfo = new ColumValueFilterInfo("ISPREDPERIODCALC", "VARCHAR", 10);
			columValueInfo.Value = isPredPeriodCalcValue;
			filterModel.Add(columValueInfo);

			columValueInfo = new ColumValueFilterInfo("CALCDATE", "VARCHAR", 10);
			columValueInfo.Value = calcDateValue;
			filterModel.Add(columValueInfo);
			
			columValueInfo = new ColumValueFilterInfo("ISALLSOTRALLDEPCALC", "VARCHAR", 10);
			columValueInfo.Value = isAllSotrFromAllDep;
			filterModel.Add(columValueInfo);
			
			columValueInfo = new ColumValueFilterInfo("ISONEDEPARTMANT", "VARCHAR", 10);
			columValueInfo.Value = isOneDepValue;
			filterModel.Add(columValueInfo);
			
			columValueInfo = new ColumValueFilterInfo("ID_DEPARTMANTS", "VARCHAR", 100);
			columValueInfo.Value = id_depValue; 
			filterModel.Add(columValueInfo);
			
			columValueInfo = new ColumValueFilterInfo("ISDEPARTMANTSLIST", "VARCHAR", 10);
			columValueInfo.Value = isDepListValue;
			filterModel.Add(columValueInfo);
			
			columValueInfo = new ColumValueFilterInfo("CODEDEPLIST", "VARCHAR", 1000);
			columValueInfo.Value = codeDepListValue;
			filterModel.Add(columValueInfo);

			columValueInfo = new ColumValueFilterInfo("ISONESFIN", "VARCHAR", 10);
			columValueInfo.Value = isOneSFinValue;
			filterModel.Add(columValueInfo);

			columValueInfo = new ColumValueFilterInfo("ID_SOURCEFINANCE", "VARCHAR", 100);
			columValueInfo.Value = id_sfinValue;
			filterModel.Add(columValueInfo);

			columValueInfo = new ColumValueFilterInfo("ID_SOURCEFINANCELIST", "VARCHAR", 100);
			columValueInfo.Value = isCodelistValue; 
			filterModel.Add(columValueInfo);

			columValueInfo = new ColumValueFilterInfo("ISUSEPENTAX", "VARCHAR", 10);
			columValueInfo.Value = isUsePenTax;
			filterModel.Add(columValueInfo);

			columValueInfo = new ColumValueFilterInfo("ID_PENTAX", "VARCHAR", 100);
			columValueInfo.Value = id_pentaxValue;
			filterModel.Add(columValueInfo);

            columValueInfo = new ColumValueFilterInfo("ISUSETYPEESV", "VARCHAR", 10);
            columValueInfo.Value = isUseESVtype;
            filterModel.Add(columValueInfo);

            columValueInfo = new ColumValueFilterInfo("ID_TYPEESV", "VARCHAR", 100);
            columValueInfo.Value = id_typeesv;
            filterModel.Add(columValueInfo);

			// An empty string, not "NO", is sent here when the box is unchecked. In the designer
			// settings this box is not visible.
			columValueInfo = new ColumValueFilterInfo("ISONLYNOTPAYD", "VARCHAR", 10);
			if (chWithoutUder.Checked) {
				columValueInfo.Value = "YES";
			} else {
				columValueInfo.Value = string.Empty;
			}
			filterModel.Add(columValueInfo);
		}

        /// <summary>
        /// With an item selected and rbtnUseTypeesv checked, the result is "YES" plus the selected
        /// id. With any other radio checked the id is blanked and the flag stays "NO". If the combo
        /// helper returns null or empty, that value is passed on with "NO".
        /// </summary>
        private void createTypeEsvValues(out string isUseESVtype, out string id_typeesv)
        {
            id_typeesv = string.Empty;
            isUseESVtype = "NO";

            id_typeesv =  ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBoxTypeEsv, "ID_TYPEESV");
            if (!string.IsNullOrEmpty(id_typeesv)) {
                if (rbtnUseTypeesv.Checked) { 
                    isUseESVtype = "YES";
                } else { 
                    id_typeesv = string.Empty;
                    isUseESVtype = "NO";
                }
            }
        }

		/// <summary>
		/// rbtnAttRotr yields ("YES", "2") and rbtnNotAttSotr yields ("YES", "-1"). The default
		/// rbtnAllSotr keeps ("NO", empty).
		/// </summary>
		private void createPenTaxValue(out string isUsePenTax, out string id_pentaxValue)
		{
			id_pentaxValue = string.Empty;
			isUsePenTax = "NO";
			if (rbtnAttRotr.Checked){
				id_pentaxValue = "2";
				isUsePenTax = "YES";
			}

			if (rbtnNotAttSotr.Checked){
				id_pentaxValue = "-1";
				isUsePenTax = "YES";
			}
		}

		private void createSFinValue(out string isOneSFinValue, out string id_sfinValue)
		{
			id_sfinValue = "-1";
			isOneSFinValue = "NO";
			// Both conditions are needed. If the radio is checked but nothing was ever picked, the
			// result falls back to ("NO", "-1").
			if (chBoxSourceFinance.Checked && !string.IsNullOrEmpty(id_sourcefinance)) {
				id_sfinValue = id_sourcefinance; 
				isOneSFinValue = "YES";
			}
		}

		private void createAllSotrAllDepValue(out string isAllSotrFromAllDep)
		{
			isAllSotrFromAllDep = "NO";
			if (rbtAllSotrFromAllDep.Checked) {
				isAllSotrFromAllDep = "YES";
			}
		}

		/// <summary>
		/// The text box content is passed on unparsed; the caption asks for comma-separated codes
		/// such as 1,20,34. If the option is not chosen, "EMPTY" is sent.
		/// </summary>
		private void createDepartmantsCodeListValue(out string isDepListValue, out string codeDepListValue)
		{
			isDepListValue = "NO";
			codeDepListValue = "EMPTY";
			if (rbtnDepartmantsCodeList.Checked) {
				codedeplist = txtBoxDepartmantsCodeList.Text;
				isDepListValue = "YES";
				codeDepListValue = codedeplist;
			}
		}

		private void createDepartmantValue(out string isOneDepValue, out string id_depValue)
		{
			id_depValue = "-1";
			isOneDepValue = "NO";
			// Like the finance source, this needs both the radio and an id from an earlier
			// txtBoxDepartmants pick; otherwise it gives ("NO", "-1").
			if (RbtnDepartmants.Checked && !string.IsNullOrEmpty(id_departmants)) {
				id_depValue = id_departmants;
				isOneDepValue = "YES";
			}
		}

		private void cretePeriodForCalcInfo(out string isPredPeriodCalcValue, out string calcDateValue)
		{
			isPredPeriodCalcValue = "NO";

			// The default date comes from the selected row of CURDATECALCZP. The cast needs
			// DCURDATECALCZP to hold a DateTime, and ToShortDateString formats it with the current
			// culture.
			DataModel CurrentDateCalcZP = getDataModelForTable("CURDATECALCZP");
			calcDateValue = ((DateTime)CurrentDateCalcZP.getSelectedRow()["DCURDATECALCZP"]).ToShortDateString();

			// The previous-month option replaces that date with the text of dtxtBoxDateJournalNak.
			// Both controls are hidden in the designer settings.
			if (rbtnCalcedForPeriod.Checked) { 
				isPredPeriodCalcValue = "YES";
				calcDateValue =  dtxtBoxDateJournalNak.TextValue;
			}
		}

		private void okBtn_Click(object sender, EventArgs e)
		{
			doReportWork();
		}

		private void txtBoxDepartmants_Click(object sender, EventArgs e)
		{
			// The chosen name is written to the box even when no row comes back. The id is updated
			// only when a row is returned, so cancelling keeps the previous id.
			DataRow dr = null;
            txtBoxDepartmants.Text = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out dr);

			if (dr != null)
				id_departmants = dr["ID_DEPARTMANTS"].ToString();
		}

		private void txtBoxSourceFinance_Click(object sender, EventArgs e)
		{
			DataRow dr = null;
            txtBoxSourceFinance.Text = getSelectedValueAndRowWithoutBinding("SOURCEFINANCE", "NAMESOURCE", out dr);
			
			if (dr != null)
				id_sourcefinance = dr["ID_SOURCEFINANCE"].ToString();
		}

		/// <summary>
		/// The parameters are named for departments, but the caller passes the finance-source flag
		/// by ref, and the out value carries the typed source list text or "EMPTY".
		/// </summary>
		private void createSourceFinCodeListValue(ref string isDepListValue, out string codeDepListValue)
		{
			codeDepListValue = "EMPTY";
			if (rbtListCodeSFin.Checked) {
				codeDepListValue = txtBoxListSFinCodes.Text;
				isDepListValue = "NO";
			}
		}

		private void rbtnDepartmantsCodeList_Click(object sender, EventArgs e)
		{
			txtBoxDepartmantsCodeList.Enabled = rbtnDepartmantsCodeList.Checked;
		}

		/// <summary>
		/// CheckedChanged also fires when another radio in the group takes the check, so the code
		/// box is disabled again; Click alone would miss that.
		/// </summary>
		private void rbtnDepartmantsCodeList_CheckedChanged(object sender, EventArgs e)
		{
			txtBoxDepartmantsCodeList.Enabled = rbtnDepartmantsCodeList.Checked;
		}

		private void chBoxSourceFinance_Click(object sender, EventArgs e)
		{
			txtBoxSourceFinance.Enabled = chBoxSourceFinance.Checked;
		}

		/// <summary>
		/// Same pairing as for the department code list: enables txtBoxSourceFinance only while
		/// this radio is checked.
		/// </summary>
		private void chBoxSourceFinance_CheckedChanged(object sender, EventArgs e)
		{
			txtBoxSourceFinance.Enabled = chBoxSourceFinance.Checked;
		}

		private void rbtListCodeSFin_Click(object sender, EventArgs e)
		{
			txtBoxListSFinCodes.Enabled = rbtListCodeSFin.Checked;
		}

		private void cancelBtn_Click(object sender, EventArgs e)
		{

		}
	}	
}
