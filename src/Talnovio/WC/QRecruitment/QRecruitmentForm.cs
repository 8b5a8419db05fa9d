/*
 * Builds a Windows Forms dialog that creates one employee record per save and can repeat for
 * further records. The constructor fills the lists from directory tables and proposes the next
 * personnel number. On OK, the Validating handlers decide whether applyAction runs. applyAction
 * inserts the SOTRUDNIK row, resolves fixed codes through Firebird lookups and then fills
 * dependent rows: one accrual, one timesheet per month up to the payroll date, and a
 * PERSON_INFO_SOTRUDNIK entry. The direct Firebird queries each take a new connection, close it
 * and clear its pool afterwards.
 */
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SimpleReport;
using Talnovio.SystemFunctions;
using FirebirdSql.Data.FirebirdClient;
using PerpetuumSoft.Reporting.Components;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.QRecruitment
{
	public class QRecruitmentForm : ForOneTableViewFilterBaseForm
	{
		/// <summary>
		/// createWindow compares the requested report name with this value, so changing it changes
		/// which request opens this form.
		/// </summary>
		public static string REPORTNAME = "REPORT_QRECRUITMENT";

		/// <summary>
		/// Built in the constructor around Recruitment.rst, reportManager and reportDataSet.
		/// </summary>
		QReportRecruitmentForm report;

		/// <summary>
		/// Registered in reportManager under the name "REPDS", the same source name handed to the
		/// report object.
		/// </summary>
		public DataSet reportDataSet;
		private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
		private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;

		private ErrorProvider errorProvider;
		private CheckBox addNextPersonChBox;
		private CheckBox invalidPersonChBox;
		private Label summa1Lbl;
		private Label proc1Lbl;
		private TextBox summa1TxtBox;
		private TextBox proc1TxtBox;
		/// <summary>
		/// This name, like proc1TxtBox and summa1TxtBox, is rebuilt from prefix, index and suffix
		/// in addDataFromConstantch, so the three names must keep that pattern.
		/// </summary>
		private ComboBox nu1CBox;
		private Label nu1Lbl;
		private Label bankLbl;
		private TextBox bankaccountTxtBox;
		private Label typepayLbl;
		private ComboBox typepayCBox;
		private CheckBox profTaxChBox;
		private Label sourceLbl;
		private ComboBox sourcefinanceCBox;
		private ComboBox graphCBox;
		private Label graphLbl;
		private ComboBox positionsCBox;
		private Label positionsLbl;
		private Label tabnLbl;
		private TextBox tabnumberTxtBox;
		private Label depLbl;
		private ComboBox depCBox;
		private Label begindataLbl;
		private Label idcodeLbl;
		private Label fioLbl;
		private TextBox fioTxtBox;
		private TextBox idcodeTxtBox;
		private Label sexLbl;
		private ComboBox sexCBox;
		/// <summary>
		/// Its TextValue sets the start date of the employee row, the accrual row and the first
		/// timesheet month.
		/// </summary>
		private DateTextBox.DateTextBox begworkdateDTxtBox;
		private Label lblSnuName;
		private Label nNakazLbl;
		private TextBox nNakazTxtBox;
		private Label dateNakazLbl;
		/// <summary>
		/// No Validating handler is attached, so the order date may be left empty and is then
		/// stored as an empty value.
		/// </summary>
		private DateTextBox.DateTextBox dateNakazDTxtBox;
		/// <summary>
		/// Concatenated straight into the PERSON_INFO_SOTRUDNIK insert as the ID_TYPE_PERSON_INFO
		/// value, not passed as a parameter.
		/// </summary>
		private static string ID_TYPE_PERSON_INFO_VALUES = "1";
		
		/// <summary>
		/// Factory entry point that builds the form with a fresh QRecruitmentFormFilterModel and
		/// the caller's coordination and authorisation objects.
		/// </summary>
		public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
		{
			// Any other report name gets null.
			if (param.reportName == REPORTNAME)
			{
				FilterModel fdm = null;
				fdm = new QRecruitmentFormFilterModel();
				return new QRecruitmentForm(fdm, param.managerCoordination, param.autorisationSys);
			}
			return null;
		}
		
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// The order of the steps matters. The designer controls must exist before the filter model
		/// binding and the report set-up use them, and the lists are filled before the personnel
		/// number query runs.
		/// </summary>
		public QRecruitmentForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys):base(fdm, mcs, aSys)
		{	
			InitializeComponent();
			
			formManager = new FormManager(this);
			
			base.isOkBtnClicked = true;
			
			bindingComponentToFilterModel();
			
			
			// The report gets the filter model, the report manager and the data set under the
			// source name "REPDS", which matches the name registered in InitializeComponent.
			report = new QReportRecruitmentForm(
			                                     currentConnectionSystem(),
			                                     fdm,
			                                     "Recruitment.rst",
			                                     reportManager,
			                                     "REPDS",
			                                     reportDataSet,
			                                     this);
			
			// Only the accrual-type list gets the typed, suggesting style. The other lists keep
			// the style set in the designer.
			setCBoxStyle(ref nu1CBox);
			// Filling the lists must come before clearing the selection, because binding a list
			// can preselect its first item.
			fillAllCBox();
			// With no selection every list fails ValidateForCBox, so the user has to pick each
			// value explicitly.
			setDefaultValueCBox();
			// The proposed number is only a suggestion. The box stays editable, and validation
			// only requires it to be non-empty.
			setTabNumber();
		}
		
		
		/// <summary>
		/// Typing filters the list by suggestion but still has to land on an existing item to pass
		/// validation.
		/// </summary>
		private static void setCBoxStyle(ref ComboBox cbDep)
		{
			cbDep.DropDownStyle = ComboBoxStyle.DropDown;
			cbDep.AutoCompleteMode = AutoCompleteMode.Suggest;
			cbDep.AutoCompleteSource = AutoCompleteSource.ListItems;
		}
		
		/// <summary>
		/// Overwrites whatever is in the box with a fresh max+1 read from the database.
		/// </summary>
		private void setTabNumber()
		{
			tabnumberTxtBox.Text = getNextTabNumber();
		}
		
		/// <summary>
		/// Designer-only constructor: no filter model, no lists filled, no personnel number
		/// proposed.
		/// </summary>
		public QRecruitmentForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Each list is bound by display column and key column. applyAction later reads the same
		/// key column names (ID_STATEWM, ID_DEPARTMANTS, ID_POSITIONS, ID_TYPEGRAPH,
		/// ID_SOURCEFINANCE, ID_TYPEPAY), so a change here must be matched there.
		/// </summary>
		private void fillAllCBox()
		{
			DataModel dmsexnn;
			DataTable dtsexnn;
			DefaultIAddEditRelease.createDataSourceForTable(
				openSelectFunctions,
				"STATEWM",
				out dmsexnn,
				out dtsexnn);
			DefaultIAddEditRelease.setDataSourceToCBox(ref sexCBox,
			                                           "VALUESTATEWM",
			                                           "ID_STATEWM",
			                                           dmsexnn,
			                                           dtsexnn);
			
			
			DataModel dmDepNN;
			DataTable dtDepNN;
			DefaultIAddEditRelease.createDataSourceForTable(
				openSelectFunctions,
				"DEPARTMANTS",
				out dmDepNN,
				out dtDepNN);
			DefaultIAddEditRelease.setDataSourceToCBox(ref depCBox,
			                                           "NAMEDEP",
			                                           "ID_DEPARTMANTS",
			                                           dmDepNN,
			                                           dtDepNN);
			
			DataModel dmPosNN;
			DataTable dtPosNN;
			DefaultIAddEditRelease.createDataSourceForTable(
				openSelectFunctions,
				"POSITIONS",
				out dmPosNN,
				out dtPosNN);
			DefaultIAddEditRelease.setDataSourceToCBox(ref positionsCBox,
			                                           "NAMEPOSITIONS",
			                                           "ID_POSITIONS",
			                                           dmPosNN,
			                                           dtPosNN);
			
			DataModel dmGrraphNN;
			DataTable dtGraphNN;
			DefaultIAddEditRelease.createDataSourceForTable(
				openSelectFunctions,
				"TYPEGRAPH",
				out dmGrraphNN,
				out dtGraphNN);
			DefaultIAddEditRelease.setDataSourceToCBox(ref graphCBox,
			                                           "NAMETYPEGRAPH",
			                                           "ID_TYPEGRAPH",
			                                           dmGrraphNN,
			                                           dtGraphNN);
			
			DataModel dmFinanceNN;
			DataTable dtFinanceNN;
			DefaultIAddEditRelease.createDataSourceForTable(
				openSelectFunctions,
				"SOURCEFINANCE",
				out dmFinanceNN,
				out dtFinanceNN);
			DefaultIAddEditRelease.setDataSourceToCBox(ref sourcefinanceCBox,
			                                           "NAMESOURCE",
			                                           "ID_SOURCEFINANCE",
			                                           dmFinanceNN,
			                                           dtFinanceNN);
			
			DataModel dmTypePayNN;
			DataTable dtTypePayNN;
			DefaultIAddEditRelease.createDataSourceForTable(
				openSelectFunctions,
				"TYPEPAY",
				out dmTypePayNN,
				out dtTypePayNN);
			DefaultIAddEditRelease.setDataSourceToCBox(ref typepayCBox,
			                                           "NAMETYPEPAY",
			                                           "ID_TYPEPAY",
			                                           dmTypePayNN,
			                                           dtTypePayNN);
			
			fillCBox(ref nu1CBox);
			
		}
		
		/// <summary>
		/// Binds the SNU table, showing CODESNU with key ID_SNU. nu1CBox_Validated also reads
		/// NAMESNU from this same bound data.
		/// </summary>
		private void fillCBox(ref ComboBox cbox)
		{
			DataModel dmRecoverNN;
			DataTable dtRecoverNN;
			DefaultIAddEditRelease.createDataSourceForTable(
				openSelectFunctions,
				"SNU",
				out dmRecoverNN,
				out dtRecoverNN);
			DefaultIAddEditRelease.setDataSourceToCBox(ref cbox,
			                                           "CODESNU",
			                                           "ID_SNU",
			                                           dmRecoverNN,
			                                           dtRecoverNN);
		}
		
		/// <summary>
		/// Index -1 leaves the lists blank, and ValidateForCBox rejects a blank list.
		/// </summary>
		private void setDefaultValueCBox()
		{
			sexCBox.SelectedIndex = -1;
			depCBox.SelectedIndex = -1;
			graphCBox.SelectedIndex = -1;
			positionsCBox.SelectedIndex = -1;
			sourcefinanceCBox.SelectedIndex = -1;
			typepayCBox.SelectedIndex = -1;
			nu1CBox.SelectedIndex = -1;
		}
		
		void okBtn_Click(object sender, EventArgs e)
		{
			
			// Both buttons stay disabled while the record is written, so a second click cannot
			// start another save, and the finally block turns them back on.
			okBtn.Enabled = false;
			cancelBtn.Enabled = false;
			
			try
			{
				// ValidateChildren returns false as soon as any handler sets Cancel, and only then
				// is the save skipped.
				bool valid = true;
				
				// Only visible, enabled, selectable tab-stop controls are validated, and each
				// handler cancels on empty or unparsable input.
				valid = ValidateChildren(ValidationConstraints.Selectable
				                          | ValidationConstraints.Enabled
				                          | ValidationConstraints.Visible
				                          | ValidationConstraints.TabStop);

				
				if (valid)
				{
					
					// Writes the employee and every dependent row. An exception from any step
					// lands in the catch below.
					applyAction();
					// Answering Yes keeps the department, position, schedule, funding and payment
					// choices for the next card. Only the personal fields are cleared and a new
					// personnel number is proposed.
					valid = (!(MessageBox.Show("Картка створена! Продовжити введення карток? ", "", MessageBoxButtons.YesNo) == DialogResult.No));
				
					// Answering No closes the form. Answering Yes keeps it open for the next card.
					if (!valid){
						this.Close();
					}else{
						
					// The name box gets a single space, which already passes the non-empty check,
					// while the ID code box is emptied and must be retyped before the next save
					// validates.
					fioTxtBox.Text = " ";
					idcodeTxtBox.Text = string.Empty;
					// The number is read again after the insert. If the saved number was the
					// highest, e.g. 158, the next suggestion is 159.
					tabnumberTxtBox.Text = getNextTabNumber();
					invalidPersonChBox.Checked = false;
					bankaccountTxtBox.Text = string.Empty;
						
					}
					
				}
				
			}
			catch
			{
				// Any failure while saving marks the dialog for retry and leaves the form open.
				this.DialogResult = DialogResult.Retry;
				// The same message covers every failure in validation handling, applyAction or the
				// dependent inserts.
				MessageBox.Show("Некоректні дані!");
			}
			finally
			{
				okBtn.Enabled = true;
				cancelBtn.Enabled = true;
			}
			
		}
		
		
		/// <summary>
		/// Returns the text of max(tabnumber)+1. An empty result becomes "-1", and an empty string
		/// is returned only when the reader could not be configured.
		/// </summary>
		private string getNextTabNumber()
		{
			string result = string.Empty;
			
			
			ParamValues pvs = new ParamValues();
			ArrayList al = new ArrayList();
			FbConnection connReader = new FbConnection();
			// Each call takes a new connection from the connection manager and releases it below.
			connReader = managerCoordination.getManagerConnectionSystem().getNewConnection(ref al);
			
			
			StringBuilder sb = getSqlForNextTabNumber();
			
			FbDataReader readerTabn;
			
			
			if (DataModel.configReaderForSelect(connReader,
			                                    sb.ToString(), ref pvs, out readerTabn)){
				
				if (readerTabn!=null){
					
					// max+1 over all personnel numbers, e.g. 157 becomes 158. An empty table
					// yields null and so "-1". If the reader cannot be set up, the result stays
					// empty.
					while (readerTabn.Read()) {
						result = DefaultSqlTxts.getValue(readerTabn, "TABNUMBER", string.Empty);
					}
					readerTabn.Close();
					if (String.IsNullOrEmpty(result)) result = "-1";
				}
				
			}
			// Clearing the pool after each close means no pooled connection is reused by the next
			// lookup.
			connReader.Close();
			FbConnection.ClearPool(connReader);
			
			return result;
		}
		
		
		
		/// <summary>
		/// The query covers every row of sotrudnik, with no filter by department or type.
		/// </summary>
		private StringBuilder getSqlForNextTabNumber(){
			
			
			return new StringBuilder("select (max(s.tabnumber)+1) as TABNUMBER from sotrudnik s");
			
		}
		
		
		/// <summary>
		/// Performs eight getIdFromDirectory lookups, each on its own connection. It then saves the
		/// employee row before any dependent row, because those rows need its key.
		/// </summary>
		private void applyAction(){
			
			int sex = 0;
			int pentax = 0;
			
			// The ID_TYPEESV found for NTYPEESV = 1 decides ID_PENTAX: 1 maps to 0, 2 to 1, 3 to
			// 2. Anything else, including the "-1" lookup fallback or an unparsable value, maps to
			// 0.
			int.TryParse(getIdFromDirectory("TYPEESV", "NTYPEESV", "1", "ID_TYPEESV"), out sex);
			
			switch (sex) {
				case 1 : pentax = 0; break;
					
				case 2 : pentax = 1; break;
						
				case 3 : pentax = 2; break;
						
				default: pentax = 0; break;
			}
			
			
			// An empty SOTRUDNIK model is used only to hold the single new row. InsertEmptyRow
			// returns the index that getRow reads back.
			DataModel dmSot = getEmptyDataModelForTable("SOTRUDNIK");
			
			int pointer = dmSot.InsertEmptyRow();
			
			DataRow rowSot = dmSot.getRow(pointer);
			
			DateTime startWorkDate;
			// ValidateForDTxtBox already required this text to parse with the same
			// DateTime.TryParse. The DateTime.MinValue fallback is therefore reached only when
			// that check did not run.
			DateTime.TryParse(begworkdateDTxtBox.TextValue, out startWorkDate);
			
			// FIO and REPFIO both receive the text exactly as typed.
			rowSot["FIO"] = fioTxtBox.Text;
			rowSot["REPFIO"] = fioTxtBox.Text;
			// The personnel number is stored as typed, which may differ from the suggested max+1.
			rowSot["TABNUMBER"] = tabnumberTxtBox.Text;
			rowSot["IDCODE"] = idcodeTxtBox.Text;
			rowSot["BANKACCOUNT"] = bankaccountTxtBox.Text;
			rowSot["BEGWORKDATE"] = startWorkDate.ToShortDateString();
			// The key column names passed here must match those bound in fillAllCBox, or no value
			// is found.
			rowSot["ID_POSITIONS"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref positionsCBox, "ID_POSITIONS");
			rowSot["ID_DEPARTMANTS"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref depCBox, "ID_DEPARTMANTS");
			// Employee type is always the directory row with code 0.
			rowSot["SOTRUDNIK_TYPE"] = getIdFromDirectory("TYPEWORKSOTRUDNIK", "CODETYPEWORKSOTRUDNIK", "0", "ID_TYPEWORKSOTRUDNIK");
			
			// The union checkbox drives two fields: PROFTAXCALC takes STATEYN 1 or 0, and
			// ID_TYPEASSURANCE takes code 1 or 2.
			if (profTaxChBox.Checked){
				rowSot["PROFTAXCALC"] = getIdFromDirectory("STATEYN", "NSTATEYN", "1", "ID_STATEYN");
			}else{
				rowSot["PROFTAXCALC"] = getIdFromDirectory("STATEYN", "NSTATEYN", "0", "ID_STATEYN");
			}
			
			// The schedule key read from graphCBox under ID_TYPEGRAPH is stored in the column
			// ID_GRAPH.
			rowSot["ID_GRAPH"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref graphCBox, "ID_TYPEGRAPH");
			rowSot["ID_SOURCEFINANCE"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref sourcefinanceCBox, "ID_SOURCEFINANCE");
			
			rowSot["SEX"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref sexCBox, "ID_STATEWM");
			
			// Stored as text, e.g. ID_TYPEESV 2 gives "1".
			rowSot["ID_PENTAX"] = pentax.ToString();
			
			if (profTaxChBox.Checked){
				rowSot["ID_TYPEASSURANCE"] = getIdFromDirectory("TYPEASSURANCE", "CODETYPEASSURANCE", "1", "ID_TYPEASSURANCE");
			}else{
				rowSot["ID_TYPEASSURANCE"] = getIdFromDirectory("TYPEASSURANCE", "CODETYPEASSURANCE", "2", "ID_TYPEASSURANCE");
			}
			
			// With setMinIdValue the code value is ignored and the smallest ID_KATEGORY in the
			// whole table is taken.
			rowSot["ID_KATEGORY"] = getIdFromDirectory("KATEGORY", "CODEKATEGORY", "0", "ID_KATEGORY", true);
			// The same lookup that chose ID_PENTAX above, so the two columns stay consistent.
			rowSot["ID_TYPEESV"] = getIdFromDirectory("TYPEESV", "NTYPEESV", "1", "ID_TYPEESV");
			
			
			// Nationality always takes the STATEYN row with code 1, the same value PROFTAXCALC
			// gets when the checkbox is ticked.
			rowSot["NATIONALITY"] = getIdFromDirectory("STATEYN", "NSTATEYN", "1", "ID_STATEYN");
			rowSot["ID_SPETSSTAZH"] = getIdFromDirectory("SPECSTAZH", "NSPETSSTAZH", "0", "ID_SPECSTAZH");
			// The payment type key goes into PAYPLACE.
			rowSot["PAYPLACE"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref typepayCBox, "ID_TYPEPAY");
			
			rowSot["RECINDICATION"] = "0";
			// USER_ID and MODEL_ID are fixed at 1 here, as in every row this form writes.
			rowSot["USER_ID"] = 1;
			rowSot["MODEL_ID"] = 1;
			
			
			// The employee row must be inserted and applied before the dependent models are built,
			// because they are keyed by its ID_SOTRUDNIK.
			dmSot.UpdateData(UpdateType.INSERT);
			dmSot.ApplyChanges();
			
			// Dependent models are created for all six tables. This method fills only CONSTANTCH
			// and TABEL, plus the separate PERSON_INFO_SOTRUDNIK insert.
			List<string> listDepNames = new List<string>();
			listDepNames.Add("CONSTANTCH");
			listDepNames.Add("TABEL");
			listDepNames.Add("PRIVILEGE");
			listDepNames.Add("ONCECH");
			listDepNames.Add("PREPAYMENTFORSOTR");
			listDepNames.Add("EXPERIENCE");
			
			ManagerConnectionSystem mcs =  managerCoordination.getManagerConnectionSystem();
			
			// The key is taken from the selected row of dmSot after ApplyChanges.
			DataModel.createDependedDataModels(ref mcs,
			                                   ref dmSot,
			                                   ref listDepNames,
			                                   dmSot.getSelectedRow()["ID_SOTRUDNIK"].ToString());
			
			
			// Order matters: accruals, then timesheets, then the order entry, all tied to the
			// employee row saved above.
			DataModel dmc = dmSot.getDependedModel("CONSTANTCH");
			addDataFromConstantch(ref dmc);
			
			
			// The same dependent model gets one row per month in addDataFromTabel.
			DataModel dmTabel = dmSot.getDependedModel("TABEL");
			
			addDataFromTabel(ref dmTabel);
			
			// Department and position are passed as their display texts, not their keys.
			// "QRECRUITMENT" marks the entry's type of creation.
			addDataFromPerson_info(dmTabel.IdMainTable,
			                       dateNakazDTxtBox.TextValue,
			                       nNakazTxtBox.Text,
			                       startWorkDate.ToShortDateString(),
			                       depCBox.Text,
			                       positionsCBox.Text,
			                       "QRECRUITMENT",
			                       managerCoordination.getManagerConnectionSystem());
			
		}
		
		
		/// <summary>
		/// Static, so any code holding a ManagerConnectionSystem can write this entry without the
		/// form. It inserts one PERSON_INFO_SOTRUDNIK row.
		/// </summary>
		public static void addDataFromPerson_info(string id_sotr,
		                                          string dateNakaz,
		                                          string nNakaz,
		                                          string dateBeginWork,
		                                          string nameDep,
		                                          string namePosition,
		                                          string typeCreated,
		                                          ManagerConnectionSystem mcs){

			// Parameters and literal tags fill PERSON_INFO_VALUE1 to PERSON_INFO_VALUE11 in the
			// written order, so the placeholder order must match the column list.
			string sqlTxt = @"insert into PERSON_INFO_SOTRUDNIK (ID_SOTRUDNIK,
                               ID_TYPE_PERSON_INFO, 
                               PERSON_INFO_VALUE1,
                               PERSON_INFO_VALUE2,
                               PERSON_INFO_VALUE3,
                               PERSON_INFO_VALUE4,
                               PERSON_INFO_VALUE5, 
                               PERSON_INFO_VALUE6,
                               PERSON_INFO_VALUE7,
                               PERSON_INFO_VALUE8,
                               PERSON_INFO_VALUE9,
                               PERSON_INFO_VALUE10, 
                               PERSON_INFO_VALUE11,
                               USER_ID,
                               MODEL_ID) values (@ID_SOTRUDNIK, " +
				ID_TYPE_PERSON_INFO_VALUES +
				@", 
 @BEGINWORKDATE,
                               'BEGINWORKDATE',
 @N_NAKAZ,
                               'N_NAKAZ',
 @DATE_NAKAZ, 
 'DATE_NAKAZ',
 @DEPARTMENT,
                               'DEPARTMENT',
 @POSITION,
                               @TYPE_CREATED,
                               'TYPE_CREATED',
1,1)";
			
			// A null argument is sent as an empty string.
			FbParameter[] parameters = new FbParameter[] {
				new FbParameter("@ID_SOTRUDNIK", id_sotr ?? string.Empty),
				new FbParameter("@BEGINWORKDATE", dateBeginWork ?? string.Empty),
				new FbParameter("@N_NAKAZ", nNakaz ?? string.Empty),
				new FbParameter("@DATE_NAKAZ", dateNakaz ?? string.Empty),
				new FbParameter("@DEPARTMENT", nameDep ?? string.Empty),
				new FbParameter("@POSITION", namePosition ?? string.Empty),
				new FbParameter("@TYPE_CREATED", typeCreated ?? string.Empty)
			};
			
			// Errors inside executeCommand do not reach the caller, so a failed insert does not
			// stop the save.
			executeCommand(sqlTxt, parameters, mcs);
			
		}
		
		/// <summary>
		/// Runs one statement in its own transaction on a newly opened connection. The parameters
		/// are added in array order.
		/// </summary>
		private static void executeCommand(string sqlText, FbParameter[] parameters, ManagerConnectionSystem mcs){
			
			ArrayList al = new ArrayList();
			 FbConnection connReader = new FbConnection();
			
			connReader = mcs.getNewConnection(ref al);
			// Opened explicitly because BeginTransaction and ExecuteNonQuery need an open
			// connection.
			connReader.Open();
			
			FbTransaction fbt = connReader.BeginTransaction();
			bool executed = false;
			using (FbCommand command = new FbCommand(sqlText, connReader, fbt))
			{
				foreach (FbParameter parameter in parameters)
				{
					command.Parameters.Add(parameter);
				}
				try
				{
					// A failing statement is caught here. executed stays false, so the commit
					// below is skipped.
					command.ExecuteNonQuery();
					executed = true;
				}
				catch {}
			}
			// The transaction is committed only when the insert has run.
			if (executed)
			{
				// A failing commit is also swallowed, and the connection is still closed and its
				// pool cleared.
				try{ fbt.Commit(); } catch  {}
			}
			connReader.Close();
			FbConnection.ClearPool(connReader);
		}

		/// <summary>
		/// Returns the value of fieldReturn as text, or "-1" when no row matches. Every call opens
		/// and clears its own connection.
		/// </summary>
		private string getIdFromDirectory(string tableName,
		                                  string fieldWhere,
		                                  string valueWhere,
		                                  string fieldReturn,
		                                  bool setMinIdValue = false){
			
			
			string result = string.Empty;
			
			ParamValues pvs = new ParamValues();
			ArrayList al = new ArrayList();
			FbConnection connReader = new FbConnection();
			connReader = managerCoordination.getManagerConnectionSystem().getNewConnection(ref al);
			
			StringBuilder sb;
			
			
			
			// The minimum query ignores fieldWhere and valueWhere and reads the whole table.
			if (setMinIdValue){
				sb = getSqlForMinIdDirectoryValue(tableName, fieldWhere, valueWhere, fieldReturn);
			}else{
				// valueWhere is placed unquoted, so codes are compared as bare numbers, e.g.
				// NSTATEYN=1.
				sb = getSqlForDirectoryValue(tableName, fieldWhere, valueWhere);
			}
			
			FbDataReader readerId;
			
			
			if (DataModel.configReaderForSelect(connReader,
			                                    sb.ToString(), ref pvs, out readerId)){
				
				if (readerId!=null){
					
					// If several rows match, the last one read wins. No rows gives "-1", and a
					// reader that could not be set up gives an empty string.
					while (readerId.Read()) {
						result = DefaultSqlTxts.getValue(readerId, fieldReturn, "-1");
					}
					readerId.Close();
					// A row whose fieldReturn is null also yields "-1", through the default passed
					// to getValue.
					if (String.IsNullOrEmpty(result)) result = "-1";
				}
				
			}
			connReader.Close();
			FbConnection.ClearPool(connReader);
			
			return result;
			
		}
		
		
		
		/// <summary>
		/// E.g. KATEGORY and ID_KATEGORY give "select min(ID_KATEGORY) as ID_KATEGORY from
		/// KATEGORY". The alias lets the reader find the column by fieldReturn.
		/// </summary>
		private StringBuilder getSqlForMinIdDirectoryValue(string tableName,
		                                                   string fieldWhere,
		                                                   string valueWhere,
		                                                   string fieldReturn){
			
			return new StringBuilder("select min("+ fieldReturn +") as "+fieldReturn+" from " + tableName);
			
		}
		
		/// <summary>
		/// E.g. "select * from TYPEESV where NTYPEESV=1". With select *, fieldReturn must be a
		/// column of that table.
		/// </summary>
		private StringBuilder getSqlForDirectoryValue(string tableName,
		                                              string fieldWhere,
		                                              string valueWhere){
			
			return new StringBuilder("select * from " + tableName + " where " + fieldWhere + "=" + valueWhere);
			
		}
		
		/// <summary>
		/// Writes at most one accrual row for the new employee, starting on the employee's start
		/// date.
		/// </summary>
		private void addDataFromConstantch(ref DataModel dmConstantch){

			
			string dateBegin = begworkdateDTxtBox.TextValue;
			DateTime beginc = DateTime.MinValue;
			// An unparsable date leaves beginc at DateTime.MinValue.
			DateTime.TryParse(dateBegin, out beginc);
			// An end date 200 years on stands for an open-ended accrual, e.g. 01.03.2020 gives
			// 01.03.2220.
			DateTime endsc = beginc.AddYears(200);
			
			// Only index 1 exists, and the controls are found by built names, e.g. "nu1CBox",
			// "proc1TxtBox", "summa1TxtBox". Renaming those controls breaks the lookup.
			for (int i = 1; i <= 1; i ++)
			{
				
				// getComponent never returns null, but a control that is not a ComboBox makes the
				// cast below yield null.
				Control cntrl_nu  = getComponent(i, "nu", "CBox");
				Control cntrl_proc = getComponent(i, "proc", "TxtBox");
				Control cntrl_summa = getComponent(i, "summa", "TxtBox");
				
				ComboBox cmb_nu = cntrl_nu as ComboBox;
				
				
				// The accrual row is added only when a type is chosen. Percent or amount text that
				// does not parse is stored as 0.
				if (cmb_nu.SelectedIndex > -1){
					
					// nu1CBox and summa1TxtBox have Validating handlers that reject empty input,
					// so after a passing save a type is chosen and the amount is an integer.
					// proc1TxtBox has no handler and starts at "100".
					double proc = 0;
					double.TryParse(cntrl_proc.Text, out proc);
					double summa = 0;
					double.TryParse(cntrl_summa.Text, out summa);
					
					int curInd = dmConstantch.InsertEmptyRow();
					DataRow dtRow = dmConstantch.getRow(curInd);
					
					
					// The dependent model's IdMainTable supplies the employee key.
					dtRow["ID_SOTRUDNIK"] =dmConstantch.IdMainTable;
					dtRow["ID_SNU"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cmb_nu, "ID_SNU");
					dtRow["PROCENTVALUE"] = proc;
					dtRow["SUMAVALUE"] = summa;
					dtRow["BEGINDATE"] = beginc.ToShortDateString();
					dtRow["ENDDATE"] = endsc.ToShortDateString();
					dtRow["USER_ID"] = 1;
					dtRow["MODEL_ID"] = 1;
					
					// The row is inserted and applied on its own, before any timesheet is written.
					dmConstantch.UpdateData(UpdateType.INSERT);
					dmConstantch.ApplyChanges();
					
				}
				
			}
			
		}
		
		/// <summary>
		/// Controls.Find with searchAllChildren true also finds controls nested in workPanel, and
		/// the first match is used.
		/// </summary>
		private Control getComponent(int i, string pref, string suf){
			
			Control[] controls = this.Controls.Find(pref + i.ToString() + suf, true);
			
			
			// The fallback Control belongs to no form, so reading its Text gives an empty string.
			Control cntrl = new Control();
			
			// A name that is not found yields a fresh empty Control, never null.
			if (controls.Length > 0) {
				cntrl = controls[0];
			}
			return cntrl;
		}
		
		
		
		/// <summary>
		/// Builds the monthly timesheets for the chosen schedule, from the start month up to the
		/// payroll date.
		/// </summary>
		private void addDataFromTabel(ref DataModel dmTabel)
		{
			
			
			// The selected schedule key as text, used both as the GRAPH filter and as the
			// timesheet's ID_GRAPH.
			string selTypeGraph = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref graphCBox, "ID_TYPEGRAPH").ToString();
			
			// When no payroll date exists, this returns DateTime.MinValue, and the check below
			// then creates no timesheets.
			DateTime curdateCalcZP = getCurDateCalZP();
			
			DateTime beginDateWork =DateTime.Now;
			// If the start date cannot be parsed, beginDateWork is DateTime.MinValue, not the
			// current time.
			DateTime.TryParse(begworkdateDTxtBox.TextValue, out beginDateWork);

			
			if (createDate(beginDateWork) <= curdateCalcZP)
			{
				
				
				// One timesheet is written per calendar month, from the first day of the start
				// month up to and including the current payroll date. Example: start 15.03.2020,
				// payroll date 01.05.2020 gives months 01.03, 01.04 and 01.05. If the payroll date
				// falls before the start month, no timesheet is created.
				for (DateTime dateTabel = createDate(beginDateWork); dateTabel <= curdateCalcZP; dateTabel = dateTabel.AddMonths(1))
				{
						
					// One GRAPH query runs per month.
					DataSet graphDataSet = getGraphForSotr(selTypeGraph, dateTabel);
					addTabel(dateTabel, ref graphDataSet, beginDateWork, ref dmTabel, selTypeGraph);

				}
				
			}
		}
		
		
		
		/// <summary>
		/// Writes a timesheet for one month by copying the schedule's day values and totalling the
		/// work days and hours.
		/// </summary>
		private void addTabel(DateTime dateTabel,
		                      ref DataSet graphDS,
		                      DateTime beginDateWork,
		                      ref DataModel dm,
		                      string id_typegraph){
			// A month with no schedule row for the chosen schedule type and date gets no timesheet
			// at all, and the loop moves on.
			if (graphDS.Tables["GRAPH"].Rows.Count > 0)
			{
				// Select() with no filter returns every row, but only rowsGraph[0] is read.
				DataRow[] rowsGraph = graphDS.Tables["GRAPH"].Select();
				
				int begDay = 1;
				
				// In the start month, days before the start day are neither copied nor counted.
				// Example: start on the 15th with 8 on 12 of the days D15..D31 gives WORKDAYS 12
				// and WORKHOURS 96. Every later month starts at D1.
				if ((beginDateWork.Month == dateTabel.Month) && (beginDateWork.Year == dateTabel.Year)) begDay = beginDateWork.Day;
				
				
				int WorkDays = 0;
				double WorkHours = 0;

				
				// Each month gets a new row in the same TABEL model.
				int pointer = dm.InsertEmptyRow();
				DataRow dtr = dm.getRow(pointer);
				
				dtr["ID_SOTRUDNIK"] = dm.IdMainTable;
				// DATEGRAPH is always the first of the month, the same date used in the GRAPH
				// filter.
				dtr["DATEGRAPH"] = dateTabel.ToShortDateString();
				dtr["ID_GRAPH"] = id_typegraph;
				
				// Runs to D31 whatever the month's length, so the GRAPH row must carry all columns
				// D1..D31. Only the first matching graph row is used.
				for (int i = begDay; i <= 31; i++)
				{
				
					dtr["D" + i.ToString()] = rowsGraph[0]["D" + i.ToString()];
					
					if ( isWorkDay(rowsGraph[0]["D" + i.ToString()].ToString()) ){
						WorkDays++;
						WorkHours += parseHours(rowsGraph[0]["D" + i.ToString()].ToString());
					}
				}
				
				dtr["WORKDAYS"] = WorkDays;
				dtr["WORKHOURS"] = WorkHours;
				// CALC, USER_ID and MODEL_ID are fixed values written to every timesheet.
				dtr["CALC"] = 1;
				dtr["USER_ID"] = 1;
				dtr["MODEL_ID"] = 1;
				
				// Each month is inserted and applied at once, so months written before a failure
				// stay applied.
				dm.UpdateData(UpdateType.INSERT);
				dm.ApplyChanges();
				
				
			}
		}
		
		/// <summary>
		/// Parsed with the current culture, so whether "7.5" or "7,5" gives 7.5 depends on its
		/// decimal separator.
		/// </summary>
		private double parseHours(string value){
			double hours = 0;
			// Text that does not parse counts as 0 hours.
			double.TryParse(value, out hours);
			return hours;
		}
		
		private bool isWorkDay(string value){
			bool isWorkDay = false;
			double workDayTime = 0;
			double.TryParse(value, out workDayTime);
			// A day counts as a work day only when its value parses to more than zero hours. Blank
			// or non-numeric entries do not count.
			if (workDayTime > 0) isWorkDay = true;
			return isWorkDay;
		}
		
		/// <summary>
		/// Reads the payroll date from CURDATECALCZP. When the table has no rows, a message is
		/// shown and DateTime.MinValue is returned, because "0" does not parse.
		/// </summary>
		private DateTime getCurDateCalZP()
		{
			string dcurdateCalcZP = "0";
			DateTime curdateCalcZP = DateTime.Now;
			
			// The empty model only supplies an empty filter model, so the filtered load below
			// returns the whole table.
			DataModel dmCurdateCalcZP = getEmptyDataModelForTable("CURDATECALCZP");
			FilterModel fdmCurdateCalcZP = dmCurdateCalcZP.getSqlTxts().createEmptyFilterModel();
			dmCurdateCalcZP = getDataModelWithFilterModelForTable("CURDATECALCZP", ref fdmCurdateCalcZP);
			DataSet dsCurdateCalcZP = dmCurdateCalcZP.getDataSource();
			
			
			DataRow[] rowsCurdateCalcZP = dsCurdateCalcZP.Tables["CURDATECALCZP"].Select();
			
			for (int i = 0; i < rowsCurdateCalcZP.Length; i++)
			{
				// Row 0 is read on every pass, so with several rows the first row's date is used.
				DataRow rowCalc = rowsCurdateCalcZP[0];
				
				dcurdateCalcZP = rowCalc["DCURDATECALCZP"].ToString();
				
			}
			
			if (dcurdateCalcZP == "0")
			{
				MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
			}
			
			
			// TryParse overwrites the DateTime.Now default, so a failed parse gives
			// DateTime.MinValue.
			DateTime.TryParse(dcurdateCalcZP, out curdateCalcZP);
			
			return curdateCalcZP;
		}
		
		
		
		
		/// <summary>
		/// Returns the first day of the given month, e.g. 15.03.2020 becomes 01.03.2020.
		/// </summary>
		private DateTime createDate(DateTime Date)
		{
			DateTime resultDate;
			
			string mounth;
			
			// Pads the month to two digits, e.g. 3 becomes "03".
			if (Date.Month < 10) {
				mounth = "0" + Date.Month.ToString();
			}else {
				
				mounth = Date.Month.ToString();
			}
			
			string year = Date.Year.ToString();
			// The string is read with the current culture, so that culture has to be day-first for
			// the result to be the first of the month. A failed parse returns DateTime.MinValue.
			DateTime.TryParse("01." + mounth + "." + year, out resultDate);
			return resultDate;
		}
		
		
		/// <summary>
		/// Returns the GRAPH rows for one schedule type and month, which addTabel reads as the
		/// table "GRAPH".
		/// </summary>
		private DataSet getGraphForSotr(string selectFromTypegraph, DateTime date)
		{
			
			DataModel dmSqlfi = getDataModelForTable("SQLFIELDSINFOARRAY");
			DataSet resDataSet = new DataSet();
			DataSetStructManager.createStructureForTableInDataSet(ref resDataSet,
			                                                      "GRAPH", "GRAPH", dmSqlfi);
			
			DataModel dmGraph = getEmptyDataModelForTable("GRAPH");
			FilterModel fdmGraph = dmGraph.getSqlTxts().createEmptyFilterModel();
			
			// With no schedule type the filter is left empty and the query is not narrowed.
			// Otherwise it matches the type and the exact month date, always the first of the
			// month.
			if (selectFromTypegraph.Length > 0)
			{
				
				fdmGraph["ID_TYPEGRAPH"].ALiaseTableName = "GRAPH";
				fdmGraph["ID_TYPEGRAPH"].Value = selectFromTypegraph;
				fdmGraph["ID_TYPEGRAPH"].SqlOperation = SqlOperations.EQUAL;
				
				fdmGraph["DATAGRAPH"].ALiaseTableName = "GRAPH";
				// The date is formatted with ToShortDateString, the same format DATEGRAPH gets in
				// the timesheet.
				fdmGraph["DATAGRAPH"].Value = date.ToShortDateString();
				fdmGraph["DATAGRAPH"].SqlOperation = SqlOperations.EQUAL;
				
			}
			
			// The model is reloaded through the filter, and its data source replaces the data set
			// built above.
			dmGraph = getDataModelWithFilterModelForTable(dmGraph.TableName, ref fdmGraph);
			resDataSet = dmGraph.getDataSource();
			return resDataSet;
		}
		
		

		
		/// <summary>
		/// Checks only that the text is non-empty. A single space passes, and "" fails and shows
		/// "!".
		/// </summary>
		public bool ValidateStringForTxtBox(Control c)
		{
			bool valid = false;
			// Any control that is not a TextBox counts as invalid and gets the error mark.
			if (c is TextBox)
			{
				if (c.Text.Length > 0){
					valid = true;
					// Clearing the error text removes the mark left by an earlier failed check.
					errorProvider.SetError(c, "");
				}
			}
			if (!valid){
				
				errorProvider.SetError(c, "!");
				
			}
			return valid;

		}

		
		/// <summary>
		/// Requires non-empty text that parses as int, e.g. "1500" passes, while "12.5" and "1 500"
		/// fail.
		/// </summary>
		public bool ValidateIntForTxtBox(Control c)
		{
			
			bool valid = false;
			int iValue;
			
			if (c is TextBox)
			{
				if (c.Text.Length > 0){

					iValue = 0;
					if (int.TryParse(c.Text.ToString(), out iValue)){
						valid = true;
						errorProvider.SetError(c, "");
					}
					
				}
			}
			
			if (!valid){
				errorProvider.SetError(c, "!");
			}
			
			return valid;
			
		}
		
		
		/// <summary>
		/// Like the int check, but accepts fractional numbers in the current culture's format.
		/// </summary>
		public bool ValidateDoubleForTxtBox(Control c)
		{
			bool valid = false;
			double dValue;
			
			if (c is TextBox)
			{
				if (c.Text.Length > 0){
					
					dValue = 0;
					if (double.TryParse(c.Text.ToString(), out dValue)){
						valid = true;
						errorProvider.SetError(c, "");
					}
					
					
				}
			}
			if (!valid){
				errorProvider.SetError(c, "!");
			}
			return valid;
			
		}
		
		
		/// <summary>
		/// Reads TextValue rather than Text, so the date control's own value is what is checked.
		/// </summary>
		public bool ValidateForDTxtBox(Control c)
		{
			bool valid = false;
			DateTime date;

			DateTextBox.DateTextBox dtxt  = c as DateTextBox.DateTextBox;
			
			if (dtxt != null)
			{
				if (dtxt.TextValue.Length > 0){
					
					if (DateTime.TryParse(dtxt.TextValue.ToString(), out date)){
						
						// The strict bounds reject DateTime.MinValue and DateTime.MaxValue even
						// when they parse.
						if ((date > DateTime.MinValue) && (date < DateTime.MaxValue)){
							valid = true;
							errorProvider.SetError(c, "");
						}

					}
					
				}
			}
			if (!valid){
				errorProvider.SetError(c, "!");
			}
			
			return valid;
		}
		
		
		/// <summary>
		/// The list must show text and have an item selected. Both fail after setDefaultValueCBox
		/// until the user chooses.
		/// </summary>
		public bool ValidateForCBox(Control c){
			
			bool valid = false;
			
			ComboBox box = c as ComboBox;
			
			if (box != null){
				
				
				if (box.Text.Length > 0){
					
					// Typed text that matches no list item leaves SelectedIndex at -1 and fails.
					if (box.SelectedIndex > -1){
						
						valid = true;
						errorProvider.SetError(c, "");
						
					}
					
				}
				
			}

			if (!valid){
				errorProvider.SetError(c, "!");
			}

			return valid;
			
			
		}


		/// <summary>
		/// Setting Cancel keeps focus in the field and makes ValidateChildren return false.
		/// </summary>
		private static void actionIfValueIsNotValid(CancelEventArgs e, bool result)
		{
			if (!result) e.Cancel = true;
		}

		
		/// <summary>
		/// Attached to fioTxtBox, idcodeTxtBox and tabnumberTxtBox.
		/// </summary>
		void StrTxtBox_Validating(object sender, CancelEventArgs e)
		{
			bool res = ValidateStringForTxtBox(sender as Control);
			actionIfValueIsNotValid(e, res);
		}

		
		/// <summary>
		/// Attached only to summa1TxtBox, so the accrual amount must be a whole number.
		/// </summary>
		void IntTxtBox_Validating(object sender, CancelEventArgs e)
		{
			bool res = ValidateIntForTxtBox(sender as Control);
			actionIfValueIsNotValid(e, res);
		}
		
		/// <summary>
		/// Attached only to begworkdateDTxtBox.
		/// </summary>
		void DateTxtBox_Validating(object sender, CancelEventArgs e)
		{
			bool res = ValidateForDTxtBox(sender as Control);
			actionIfValueIsNotValid(e, res);
		}
		
		/// <summary>
		/// Attached to all seven lists, which makes each of them required.
		/// </summary>
		void CBoxTxtBox_Validating(object sender, CancelEventArgs e)
		{
			bool res = ValidateForCBox(sender as Control);
			actionIfValueIsNotValid(e, res);
		}
		
		void cancelBtn_Click(object sender, EventArgs e)
		{
			// The cancel button does not trigger validation, so the form can be closed with
			// invalid fields.
			this.Close();
		}

		
		void QRecruitmentForm_Validating(object sender, CancelEventArgs e)
		{
			int t = 0;
			t++;
		}
		
		
		void cancelBtn_Validating(object sender, CancelEventArgs e)
		{
			int t = 0;
			t++;
		}
		
		/// <summary>
		/// Runs only after CBoxTxtBox_Validating accepted the list, so a choice exists. NAMESNU
		/// comes from the SNU table bound in fillCBox.
		/// </summary>
		void nu1CBox_Validated(object sender, EventArgs e)
		{
			
			string curSelectedNameSnu = string.Empty;
			// Shows the name of the chosen accrual type next to its code once the choice is
			// validated.
			curSelectedNameSnu = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref nu1CBox, "NAMESNU");
			lblSnuName.Text = curSelectedNameSnu;
		}
		
		/// <summary>
		/// Other close reasons keep whatever e.Cancel already holds.
		/// </summary>
		void QRecruitmentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing with DialogResult.Cancel clears any cancel set earlier, so the form closes
			// even while a field is invalid.
			if (System.Windows.Forms.DialogResult.Cancel == this.DialogResult)
			{
				e.Cancel = false;
			}
		}
		
		
		
		/// <summary>
		/// components owns reportManager, fileReportSlot1 and errorProvider, so disposing it
		/// releases them too.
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
		/// The Validating handlers wired here decide which fields are required. cancelBtn has
		/// CausesValidation set to false, so clicking it does not start validation.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.reportDataSet = new System.Data.DataSet();
			this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
			this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.fioLbl = new System.Windows.Forms.Label();
			this.fioTxtBox = new System.Windows.Forms.TextBox();
			this.idcodeTxtBox = new System.Windows.Forms.TextBox();
			this.sexLbl = new System.Windows.Forms.Label();
			this.sexCBox = new System.Windows.Forms.ComboBox();
			this.idcodeLbl = new System.Windows.Forms.Label();
			this.begindataLbl = new System.Windows.Forms.Label();
			this.begworkdateDTxtBox = new DateTextBox.DateTextBox();
			this.depLbl = new System.Windows.Forms.Label();
			this.depCBox = new System.Windows.Forms.ComboBox();
			this.tabnLbl = new System.Windows.Forms.Label();
			this.tabnumberTxtBox = new System.Windows.Forms.TextBox();
			this.positionsCBox = new System.Windows.Forms.ComboBox();
			this.positionsLbl = new System.Windows.Forms.Label();
			this.graphCBox = new System.Windows.Forms.ComboBox();
			this.graphLbl = new System.Windows.Forms.Label();
			this.sourceLbl = new System.Windows.Forms.Label();
			this.sourcefinanceCBox = new System.Windows.Forms.ComboBox();
			this.profTaxChBox = new System.Windows.Forms.CheckBox();
			this.typepayLbl = new System.Windows.Forms.Label();
			this.typepayCBox = new System.Windows.Forms.ComboBox();
			this.bankLbl = new System.Windows.Forms.Label();
			this.bankaccountTxtBox = new System.Windows.Forms.TextBox();
			this.summa1Lbl = new System.Windows.Forms.Label();
			this.proc1Lbl = new System.Windows.Forms.Label();
			this.summa1TxtBox = new System.Windows.Forms.TextBox();
			this.proc1TxtBox = new System.Windows.Forms.TextBox();
			this.nu1CBox = new System.Windows.Forms.ComboBox();
			this.nu1Lbl = new System.Windows.Forms.Label();
			this.invalidPersonChBox = new System.Windows.Forms.CheckBox();
			this.addNextPersonChBox = new System.Windows.Forms.CheckBox();
			this.lblSnuName = new System.Windows.Forms.Label();
			this.dateNakazLbl = new System.Windows.Forms.Label();
			this.dateNakazDTxtBox = new DateTextBox.DateTextBox();
			this.nNakazLbl = new System.Windows.Forms.Label();
			this.nNakazTxtBox = new System.Windows.Forms.TextBox();
			this.buttonsPanel.SuspendLayout();
			this.workPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.addNextPersonChBox);
			this.buttonsPanel.Location = new System.Drawing.Point(0, 401);
			this.buttonsPanel.Size = new System.Drawing.Size(723, 68);
			this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
			this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
			this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
			this.buttonsPanel.Controls.SetChildIndex(this.addNextPersonChBox, 0);
			// 
			// workPanel
			// 
			this.workPanel.Controls.Add(this.nNakazLbl);
			this.workPanel.Controls.Add(this.nNakazTxtBox);
			this.workPanel.Controls.Add(this.dateNakazLbl);
			this.workPanel.Controls.Add(this.dateNakazDTxtBox);
			this.workPanel.Controls.Add(this.lblSnuName);
			this.workPanel.Controls.Add(this.invalidPersonChBox);
			this.workPanel.Controls.Add(this.summa1Lbl);
			this.workPanel.Controls.Add(this.proc1Lbl);
			this.workPanel.Controls.Add(this.summa1TxtBox);
			this.workPanel.Controls.Add(this.proc1TxtBox);
			this.workPanel.Controls.Add(this.nu1CBox);
			this.workPanel.Controls.Add(this.nu1Lbl);
			this.workPanel.Controls.Add(this.bankLbl);
			this.workPanel.Controls.Add(this.bankaccountTxtBox);
			this.workPanel.Controls.Add(this.typepayLbl);
			this.workPanel.Controls.Add(this.typepayCBox);
			this.workPanel.Controls.Add(this.profTaxChBox);
			this.workPanel.Controls.Add(this.sourceLbl);
			this.workPanel.Controls.Add(this.sourcefinanceCBox);
			this.workPanel.Controls.Add(this.graphCBox);
			this.workPanel.Controls.Add(this.graphLbl);
			this.workPanel.Controls.Add(this.positionsCBox);
			this.workPanel.Controls.Add(this.positionsLbl);
			this.workPanel.Controls.Add(this.tabnLbl);
			this.workPanel.Controls.Add(this.tabnumberTxtBox);
			this.workPanel.Controls.Add(this.depLbl);
			this.workPanel.Controls.Add(this.depCBox);
			this.workPanel.Controls.Add(this.begindataLbl);
			this.workPanel.Controls.Add(this.idcodeLbl);
			this.workPanel.Controls.Add(this.fioLbl);
			this.workPanel.Controls.Add(this.fioTxtBox);
			this.workPanel.Controls.Add(this.idcodeTxtBox);
			this.workPanel.Controls.Add(this.sexLbl);
			this.workPanel.Controls.Add(this.sexCBox);
			this.workPanel.Controls.Add(this.begworkdateDTxtBox);
			this.workPanel.Size = new System.Drawing.Size(723, 401);
			// 
			// cancelBtn
			// 
			this.cancelBtn.CausesValidation = false;
			this.cancelBtn.Location = new System.Drawing.Point(657, 7);
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			this.cancelBtn.Validating += new System.ComponentModel.CancelEventHandler(this.cancelBtn_Validating);
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(599, 7);
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// reportDataSet
			// 
			this.reportDataSet.DataSetName = "repDS";
			// 
			// reportManager
			// 
			this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] {
			"REPDS"}, new object[] {
			this.reportDataSet});
			this.reportManager.OwnerForm = this;
			this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
			this.fileReportSlot1});
			// 
			// fileReportSlot1
			// 
			this.fileReportSlot1.FilePath = "";
			this.fileReportSlot1.ReportName = "";
			this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// fioLbl
			// 
			this.fioLbl.AutoSize = true;
			this.fioLbl.Location = new System.Drawing.Point(13, 9);
			this.fioLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.fioLbl.Name = "fioLbl";
			this.fioLbl.Size = new System.Drawing.Size(44, 18);
			this.fioLbl.TabIndex = 43;
			this.fioLbl.Text = "П.І.Б.";
			// 
			// fioTxtBox
			// 
			this.fioTxtBox.Location = new System.Drawing.Point(102, 5);
			this.fioTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.fioTxtBox.Name = "fioTxtBox";
			this.fioTxtBox.Size = new System.Drawing.Size(577, 24);
			this.fioTxtBox.TabIndex = 40;
			this.fioTxtBox.Tag = "1";
			this.fioTxtBox.Validating += new System.ComponentModel.CancelEventHandler(this.StrTxtBox_Validating);
			// 
			// idcodeTxtBox
			// 
			this.idcodeTxtBox.Location = new System.Drawing.Point(102, 31);
			this.idcodeTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.idcodeTxtBox.Name = "idcodeTxtBox";
			this.idcodeTxtBox.Size = new System.Drawing.Size(102, 24);
			this.idcodeTxtBox.TabIndex = 41;
			this.idcodeTxtBox.Tag = "2";
			this.idcodeTxtBox.Validating += new System.ComponentModel.CancelEventHandler(this.StrTxtBox_Validating);
			// 
			// sexLbl
			// 
			this.sexLbl.AutoSize = true;
			this.sexLbl.Location = new System.Drawing.Point(13, 60);
			this.sexLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.sexLbl.Name = "sexLbl";
			this.sexLbl.Size = new System.Drawing.Size(49, 18);
			this.sexLbl.TabIndex = 44;
			this.sexLbl.Text = "Стать";
			// 
			// sexCBox
			// 
			this.sexCBox.FormattingEnabled = true;
			this.sexCBox.Location = new System.Drawing.Point(102, 57);
			this.sexCBox.Name = "sexCBox";
			this.sexCBox.Size = new System.Drawing.Size(80, 26);
			this.sexCBox.TabIndex = 42;
			this.sexCBox.Tag = "3";
			this.sexCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
			// 
			// idcodeLbl
			// 
			this.idcodeLbl.AutoSize = true;
			this.idcodeLbl.Location = new System.Drawing.Point(13, 34);
			this.idcodeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.idcodeLbl.Name = "idcodeLbl";
			this.idcodeLbl.Size = new System.Drawing.Size(33, 18);
			this.idcodeLbl.TabIndex = 45;
			this.idcodeLbl.Text = "ІПН";
			// 
			// begindataLbl
			// 
			this.begindataLbl.AutoSize = true;
			this.begindataLbl.Location = new System.Drawing.Point(13, 87);
			this.begindataLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.begindataLbl.Name = "begindataLbl";
			this.begindataLbl.Size = new System.Drawing.Size(86, 18);
			this.begindataLbl.TabIndex = 108;
			this.begindataLbl.Text = "Прийняти з";
			// 
			// begworkdateDTxtBox
			// 
			this.begworkdateDTxtBox.AutoSize = true;
			this.begworkdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.begworkdateDTxtBox.Location = new System.Drawing.Point(98, 79);
			this.begworkdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.begworkdateDTxtBox.Name = "begworkdateDTxtBox";
			this.begworkdateDTxtBox.Size = new System.Drawing.Size(103, 36);
			this.begworkdateDTxtBox.TabIndex = 107;
			this.begworkdateDTxtBox.Tag = "8";
			this.begworkdateDTxtBox.TextValue = "";
			this.begworkdateDTxtBox.Validating += new System.ComponentModel.CancelEventHandler(this.DateTxtBox_Validating);
			// 
			// depLbl
			// 
			this.depLbl.AutoSize = true;
			this.depLbl.Location = new System.Drawing.Point(13, 112);
			this.depLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.depLbl.Name = "depLbl";
			this.depLbl.Size = new System.Drawing.Size(77, 18);
			this.depLbl.TabIndex = 110;
			this.depLbl.Text = "Підрозділ";
			// 
			// depCBox
			// 
			this.depCBox.FormattingEnabled = true;
			this.depCBox.Location = new System.Drawing.Point(102, 109);
			this.depCBox.Name = "depCBox";
			this.depCBox.Size = new System.Drawing.Size(257, 26);
			this.depCBox.TabIndex = 109;
			this.depCBox.Tag = "3";
			this.depCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
			// 
			// tabnLbl
			// 
			this.tabnLbl.AutoSize = true;
			this.tabnLbl.Location = new System.Drawing.Point(13, 140);
			this.tabnLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.tabnLbl.Name = "tabnLbl";
			this.tabnLbl.Size = new System.Drawing.Size(57, 18);
			this.tabnLbl.TabIndex = 112;
			this.tabnLbl.Text = "Таб. №";
			// 
			// tabnumberTxtBox
			// 
			this.tabnumberTxtBox.Location = new System.Drawing.Point(102, 137);
			this.tabnumberTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.tabnumberTxtBox.Name = "tabnumberTxtBox";
			this.tabnumberTxtBox.Size = new System.Drawing.Size(95, 24);
			this.tabnumberTxtBox.TabIndex = 111;
			this.tabnumberTxtBox.Tag = "7";
			this.tabnumberTxtBox.Validating += new System.ComponentModel.CancelEventHandler(this.StrTxtBox_Validating);
			// 
			// positionsCBox
			// 
			this.positionsCBox.FormattingEnabled = true;
			this.positionsCBox.Location = new System.Drawing.Point(102, 163);
			this.positionsCBox.Name = "positionsCBox";
			this.positionsCBox.Size = new System.Drawing.Size(257, 26);
			this.positionsCBox.TabIndex = 113;
			this.positionsCBox.Tag = "3";
			this.positionsCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
			// 
			// positionsLbl
			// 
			this.positionsLbl.AutoSize = true;
			this.positionsLbl.Location = new System.Drawing.Point(13, 166);
			this.positionsLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.positionsLbl.Name = "positionsLbl";
			this.positionsLbl.Size = new System.Drawing.Size(61, 18);
			this.positionsLbl.TabIndex = 114;
			this.positionsLbl.Text = "Посада";
			// 
			// graphCBox
			// 
			this.graphCBox.FormattingEnabled = true;
			this.graphCBox.Location = new System.Drawing.Point(102, 191);
			this.graphCBox.Name = "graphCBox";
			this.graphCBox.Size = new System.Drawing.Size(257, 26);
			this.graphCBox.TabIndex = 134;
			this.graphCBox.Tag = "6";
			this.graphCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
			// 
			// graphLbl
			// 
			this.graphLbl.AutoSize = true;
			this.graphLbl.Location = new System.Drawing.Point(13, 194);
			this.graphLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.graphLbl.Name = "graphLbl";
			this.graphLbl.Size = new System.Drawing.Size(57, 18);
			this.graphLbl.TabIndex = 133;
			this.graphLbl.Text = "Графік";
			// 
			// sourceLbl
			// 
			this.sourceLbl.AutoSize = true;
			this.sourceLbl.Location = new System.Drawing.Point(13, 222);
			this.sourceLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.sourceLbl.Name = "sourceLbl";
			this.sourceLbl.Size = new System.Drawing.Size(83, 18);
			this.sourceLbl.TabIndex = 136;
			this.sourceLbl.Text = "Джер. фін.";
			// 
			// sourcefinanceCBox
			// 
			this.sourcefinanceCBox.FormattingEnabled = true;
			this.sourcefinanceCBox.Location = new System.Drawing.Point(102, 219);
			this.sourcefinanceCBox.Name = "sourcefinanceCBox";
			this.sourcefinanceCBox.Size = new System.Drawing.Size(257, 26);
			this.sourcefinanceCBox.TabIndex = 135;
			this.sourcefinanceCBox.Tag = "12";
			this.sourcefinanceCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
			// 
			// profTaxChBox
			// 
			this.profTaxChBox.AutoSize = true;
			this.profTaxChBox.Location = new System.Drawing.Point(16, 248);
			this.profTaxChBox.Name = "profTaxChBox";
			this.profTaxChBox.Size = new System.Drawing.Size(156, 22);
			this.profTaxChBox.TabIndex = 137;
			this.profTaxChBox.Text = "Член проф. спілки";
			this.profTaxChBox.UseVisualStyleBackColor = true;
			// 
			// typepayLbl
			// 
			this.typepayLbl.AutoSize = true;
			this.typepayLbl.Location = new System.Drawing.Point(13, 276);
			this.typepayLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.typepayLbl.Name = "typepayLbl";
			this.typepayLbl.Size = new System.Drawing.Size(86, 18);
			this.typepayLbl.TabIndex = 139;
			this.typepayLbl.Text = "Виплата на";
			// 
			// typepayCBox
			// 
			this.typepayCBox.FormattingEnabled = true;
			this.typepayCBox.Location = new System.Drawing.Point(102, 273);
			this.typepayCBox.Name = "typepayCBox";
			this.typepayCBox.Size = new System.Drawing.Size(257, 26);
			this.typepayCBox.TabIndex = 138;
			this.typepayCBox.Tag = "9";
			this.typepayCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
			// 
			// bankLbl
			// 
			this.bankLbl.AutoSize = true;
			this.bankLbl.Location = new System.Drawing.Point(13, 304);
			this.bankLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.bankLbl.Name = "bankLbl";
			this.bankLbl.Size = new System.Drawing.Size(80, 18);
			this.bankLbl.TabIndex = 141;
			this.bankLbl.Text = "№ рахунку";
			// 
			// bankaccountTxtBox
			// 
			this.bankaccountTxtBox.Location = new System.Drawing.Point(102, 301);
			this.bankaccountTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.bankaccountTxtBox.Name = "bankaccountTxtBox";
			this.bankaccountTxtBox.Size = new System.Drawing.Size(195, 24);
			this.bankaccountTxtBox.TabIndex = 140;
			this.bankaccountTxtBox.Tag = "13";
			// 
			// summa1Lbl
			// 
			this.summa1Lbl.AutoSize = true;
			this.summa1Lbl.Location = new System.Drawing.Point(275, 330);
			this.summa1Lbl.Name = "summa1Lbl";
			this.summa1Lbl.Size = new System.Drawing.Size(56, 18);
			this.summa1Lbl.TabIndex = 147;
			this.summa1Lbl.Text = "Сумма";
			// 
			// proc1Lbl
			// 
			this.proc1Lbl.AutoSize = true;
			this.proc1Lbl.Location = new System.Drawing.Point(201, 330);
			this.proc1Lbl.Name = "proc1Lbl";
			this.proc1Lbl.Size = new System.Drawing.Size(21, 18);
			this.proc1Lbl.TabIndex = 146;
			this.proc1Lbl.Text = "%";
			// 
			// summa1TxtBox
			// 
			this.summa1TxtBox.Location = new System.Drawing.Point(337, 327);
			this.summa1TxtBox.Name = "summa1TxtBox";
			this.summa1TxtBox.Size = new System.Drawing.Size(100, 24);
			this.summa1TxtBox.TabIndex = 145;
			this.summa1TxtBox.Validating += new System.ComponentModel.CancelEventHandler(this.IntTxtBox_Validating);
			// 
			// proc1TxtBox
			// 
			this.proc1TxtBox.Location = new System.Drawing.Point(228, 327);
			this.proc1TxtBox.Name = "proc1TxtBox";
			this.proc1TxtBox.Size = new System.Drawing.Size(41, 24);
			this.proc1TxtBox.TabIndex = 144;
			this.proc1TxtBox.Text = "100";
			// 
			// nu1CBox
			// 
			this.nu1CBox.FormattingEnabled = true;
			this.nu1CBox.Location = new System.Drawing.Point(102, 327);
			this.nu1CBox.Name = "nu1CBox";
			this.nu1CBox.Size = new System.Drawing.Size(93, 26);
			this.nu1CBox.TabIndex = 143;
			this.nu1CBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
			this.nu1CBox.Validated += new System.EventHandler(this.nu1CBox_Validated);
			// 
			// nu1Lbl
			// 
			this.nu1Lbl.AutoSize = true;
			this.nu1Lbl.Location = new System.Drawing.Point(13, 330);
			this.nu1Lbl.Name = "nu1Lbl";
			this.nu1Lbl.Size = new System.Drawing.Size(60, 18);
			this.nu1Lbl.TabIndex = 142;
			this.nu1Lbl.Text = "Вид НУ";
			// 
			// invalidPersonChBox
			// 
			this.invalidPersonChBox.AutoSize = true;
			this.invalidPersonChBox.Location = new System.Drawing.Point(178, 248);
			this.invalidPersonChBox.Name = "invalidPersonChBox";
			this.invalidPersonChBox.Size = new System.Drawing.Size(75, 22);
			this.invalidPersonChBox.TabIndex = 148;
			this.invalidPersonChBox.Text = "Інвалід";
			this.invalidPersonChBox.UseVisualStyleBackColor = true;
			// 
			// addNextPersonChBox
			// 
			this.addNextPersonChBox.AutoSize = true;
			this.addNextPersonChBox.Checked = true;
			this.addNextPersonChBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.addNextPersonChBox.Location = new System.Drawing.Point(146, 27);
			this.addNextPersonChBox.Name = "addNextPersonChBox";
			this.addNextPersonChBox.Size = new System.Drawing.Size(252, 22);
			this.addNextPersonChBox.TabIndex = 149;
			this.addNextPersonChBox.Text = "Продовжити створювати картки";
			this.addNextPersonChBox.UseVisualStyleBackColor = true;
			this.addNextPersonChBox.Visible = false;
			// 
			// lblSnuName
			// 
			this.lblSnuName.AutoSize = true;
			this.lblSnuName.Location = new System.Drawing.Point(99, 356);
			this.lblSnuName.Name = "lblSnuName";
			this.lblSnuName.Size = new System.Drawing.Size(0, 18);
			this.lblSnuName.TabIndex = 149;
			// 
			// dateNakazLbl
			// 
			this.dateNakazLbl.AutoSize = true;
			this.dateNakazLbl.Location = new System.Drawing.Point(16, 374);
			this.dateNakazLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.dateNakazLbl.Name = "dateNakazLbl";
			this.dateNakazLbl.Size = new System.Drawing.Size(94, 18);
			this.dateNakazLbl.TabIndex = 151;
			this.dateNakazLbl.Text = "Дата наказу";
			// 
			// dateNakazDTxtBox
			// 
			this.dateNakazDTxtBox.AutoSize = true;
			this.dateNakazDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dateNakazDTxtBox.Location = new System.Drawing.Point(107, 368);
			this.dateNakazDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.dateNakazDTxtBox.Name = "dateNakazDTxtBox";
			this.dateNakazDTxtBox.Size = new System.Drawing.Size(103, 36);
			this.dateNakazDTxtBox.TabIndex = 150;
			this.dateNakazDTxtBox.Tag = "8";
			this.dateNakazDTxtBox.TextValue = "";
			// 
			// nNakazLbl
			// 
			this.nNakazLbl.AutoSize = true;
			this.nNakazLbl.Location = new System.Drawing.Point(225, 374);
			this.nNakazLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.nNakazLbl.Name = "nNakazLbl";
			this.nNakazLbl.Size = new System.Drawing.Size(74, 18);
			this.nNakazLbl.TabIndex = 153;
			this.nNakazLbl.Text = "№ наказу";
			// 
			// nNakazTxtBox
			// 
			this.nNakazTxtBox.Location = new System.Drawing.Point(310, 371);
			this.nNakazTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.nNakazTxtBox.Name = "nNakazTxtBox";
			this.nNakazTxtBox.Size = new System.Drawing.Size(164, 24);
			this.nNakazTxtBox.TabIndex = 152;
			this.nNakazTxtBox.Tag = "2";
			// 
			// QRecruitmentForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(723, 469);
			this.Name = "QRecruitmentForm";
			this.Text = "Створення картки співробітника";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QRecruitmentForm_FormClosing);
			this.Validating += new System.ComponentModel.CancelEventHandler(this.QRecruitmentForm_Validating);
			this.buttonsPanel.ResumeLayout(false);
			this.buttonsPanel.PerformLayout();
			this.workPanel.ResumeLayout(false);
			this.workPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
