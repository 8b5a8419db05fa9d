/*
 * Edits one personification document: the master row's number, date and note sit in a header
 * panel, and three detail tables (PFF05, PFF06, PFF07) are each held in their own DataModel
 * filtered by the master id. The constructor binds the header to the master row and then loads all
 * three detail models. A single grid is moved between tab pages, so the selected tab decides which
 * model is the working detail and which add/edit form opens. Import and export buttons open modal
 * dialogs; after three of them all detail models are reloaded and the grid rebound. The sum button
 * totals the PFF06 rows in memory and shows the result in a message box.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

using Talnovio.forMasterDetailTableBaseForm;
using System.Threading;
using Talnovio.ManagerAutorisation;

namespace Talnovio.WC.Personifdoc
{
	/// <summary>
	/// detailDataModel, inherited from the base form, is reassigned on every tab switch and is what
	/// getWorkingDataModel returns, so base-class grid and edit logic follow the selected tab.
	/// </summary>
	public class PersonifdocAddEditForm : forMasterDetailTableViewAddEditBaseForm
	{
		/// <summary>
		/// PFF05 rows of the current master; used for tab index 0 and set as the detail model by
		/// the constructor. It is passed by ref to the import dialogs, so they may replace the
		/// reference itself.
		/// </summary>
		private DataModel pff05DM;
		/// <summary>
		/// PFF06 rows; used for tab index 1 and the only source read by calculateSum_Click.
		/// </summary>
		private DataModel pff06DM;
		/// <summary>
		/// PFF07 rows; used for tab index 2.
		/// </summary>
		private DataModel pff07DM;

		/// <summary>
		/// Holds the thread started by the Load handler; nothing in this class joins or stops it.
		/// </summary>
		private Thread sThread = null;
		private System.ComponentModel.IContainer components = null;

		#region Интерфейс

		/// <summary>
		/// Tab order fixes the index both switch statements depend on: 0 is PFF05, 1 is PFF06, 2 is
		/// PFF07, in the order the pages are added in InitializeComponent.
		/// </summary>
		private TabControl tabControl;
		private TabPage pff05TabPage;
		private TabPage pff06TabPage;
		private TabPage pff07TabPage;
		private Panel panel1;
		private TextBox aboutTxtBox;
		private Label aboutLbl;
		/// <summary>
		/// Its TextValue feeds both the export note text and the date handed to the PFZ import.
		/// </summary>
		private DateTextBox.DateTextBox datepersonifdocDTxtBox;
		private Label datepersonifdocLbl;
		/// <summary>
		/// The number typed here appears only in the export note text; the exports themselves are
		/// keyed by the selected row's id field.
		/// </summary>
		private TextBox npersonifdocTxtBox;
		private Label npersonifdocLbl;
		private Button createListSotrForPrepaymentBtn;
		private Button btnDbfExport;
		private Button btnMedocdbf;
        /// <summary>
        /// Registered with one data source named REPDS, initially null, and one file report slot.
        /// </summary>
        private PerpetuumSoft.Reporting.Components.ReportManager myReportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private Button importPFZBtn;
        private Button calculateSumBtn;
        private ToolTip toolTip1;

		#endregion
		/// <summary>
		/// Lays out the header panel docked at the top, the tab control filling the rest of the
		/// splitter's first panel, and the second panel collapsed. It also wires the Click,
		/// SelectedIndexChanged and Load handlers, so removing a line here silently disconnects
		/// that feature.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.importPFZBtn = new System.Windows.Forms.Button();
            this.aboutTxtBox = new System.Windows.Forms.TextBox();
            this.aboutLbl = new System.Windows.Forms.Label();
            this.btnDbfExport = new System.Windows.Forms.Button();
            this.datepersonifdocDTxtBox = new DateTextBox.DateTextBox();
            this.datepersonifdocLbl = new System.Windows.Forms.Label();
            this.npersonifdocTxtBox = new System.Windows.Forms.TextBox();
            this.npersonifdocLbl = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.pff05TabPage = new System.Windows.Forms.TabPage();
            this.pff06TabPage = new System.Windows.Forms.TabPage();
            this.pff07TabPage = new System.Windows.Forms.TabPage();
            this.createListSotrForPrepaymentBtn = new System.Windows.Forms.Button();
            this.btnMedocdbf = new System.Windows.Forms.Button();
            this.myReportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.calculateSumBtn = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Location = new System.Drawing.Point(763, 10);
            this.myApplyBtn.Size = new System.Drawing.Size(58, 46);
            this.myApplyBtn.Text = "";
            // 
            // printBtn
            // 
            this.printBtn.Image = global::Talnovio.WC.Personifdoc.Properties.Resources.icon_print;
            this.printBtn.Location = new System.Drawing.Point(12, 10);
            this.printBtn.Size = new System.Drawing.Size(58, 43);
            this.printBtn.Text = "";
            this.printBtn.Visible = true;
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.calculateSumBtn);
            this.buttonsPanel.Controls.Add(this.btnMedocdbf);
            this.buttonsPanel.Controls.Add(this.createListSotrForPrepaymentBtn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 472);
            this.buttonsPanel.Size = new System.Drawing.Size(928, 65);
            this.buttonsPanel.Controls.SetChildIndex(this.closeBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.myApplyBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.printBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.createListSotrForPrepaymentBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.btnMedocdbf, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.calculateSumBtn, 0);
            // 
            // splitter
            // 
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.tabControl);
            this.splitter.Panel1.Controls.Add(this.panel1);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Panel2Collapsed = true;
            this.splitter.Size = new System.Drawing.Size(928, 427);
            this.splitter.SplitterDistance = 61;
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(831, 11);
            this.closeBtn.Size = new System.Drawing.Size(58, 46);
            this.closeBtn.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.importPFZBtn);
            this.panel1.Controls.Add(this.aboutTxtBox);
            this.panel1.Controls.Add(this.aboutLbl);
            this.panel1.Controls.Add(this.btnDbfExport);
            this.panel1.Controls.Add(this.datepersonifdocDTxtBox);
            this.panel1.Controls.Add(this.datepersonifdocLbl);
            this.panel1.Controls.Add(this.npersonifdocTxtBox);
            this.panel1.Controls.Add(this.npersonifdocLbl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(928, 43);
            this.panel1.TabIndex = 0;
           
            // 
            // importPFZBtn
            // 
            this.importPFZBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.importPFZBtn.Location = new System.Drawing.Point(850, 3);
            this.importPFZBtn.Name = "importPFZBtn";
            this.importPFZBtn.Size = new System.Drawing.Size(74, 33);
            this.importPFZBtn.TabIndex = 77;
            this.importPFZBtn.Text = "Імпорт з PFZ\r\n";
            this.importPFZBtn.UseVisualStyleBackColor = true;
            this.importPFZBtn.Click += new System.EventHandler(this.importPFZBtn_Click);
            // 
            // aboutTxtBox
            // 
            this.aboutTxtBox.Location = new System.Drawing.Point(413, 10);
            this.aboutTxtBox.Name = "aboutTxtBox";
            this.aboutTxtBox.Size = new System.Drawing.Size(336, 24);
            this.aboutTxtBox.TabIndex = 5;
            // 
            // aboutLbl
            // 
            this.aboutLbl.AutoSize = true;
            this.aboutLbl.Location = new System.Drawing.Point(313, 13);
            this.aboutLbl.Name = "aboutLbl";
            this.aboutLbl.Size = new System.Drawing.Size(94, 18);
            this.aboutLbl.TabIndex = 4;
            this.aboutLbl.Text = "Примечание";
            // 
            // btnDbfExport
            // 
            this.btnDbfExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDbfExport.Location = new System.Drawing.Point(774, 3);
            this.btnDbfExport.Name = "btnDbfExport";
            this.btnDbfExport.Size = new System.Drawing.Size(74, 33);
            this.btnDbfExport.TabIndex = 76;
            this.btnDbfExport.Text = "Импорт из DBF\r\n (dbase IV и 866 ukr)";
            this.btnDbfExport.UseVisualStyleBackColor = true;
            this.btnDbfExport.Click += new System.EventHandler(this.btnDbfExport_Click);
            // 
            // datepersonifdocDTxtBox
            // 
            this.datepersonifdocDTxtBox.AutoSize = true;
            this.datepersonifdocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datepersonifdocDTxtBox.Location = new System.Drawing.Point(193, 4);
            this.datepersonifdocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datepersonifdocDTxtBox.Name = "datepersonifdocDTxtBox";
            this.datepersonifdocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datepersonifdocDTxtBox.TabIndex = 3;
            this.datepersonifdocDTxtBox.TextValue = "";

            // 
            // datepersonifdocLbl
            // 
            this.datepersonifdocLbl.AutoSize = true;
            this.datepersonifdocLbl.Location = new System.Drawing.Point(145, 13);
            this.datepersonifdocLbl.Name = "datepersonifdocLbl";
            this.datepersonifdocLbl.Size = new System.Drawing.Size(43, 18);
            this.datepersonifdocLbl.TabIndex = 2;
            this.datepersonifdocLbl.Text = "Дата";
            // 
            // npersonifdocTxtBox
            // 
            this.npersonifdocTxtBox.Location = new System.Drawing.Point(39, 10);
            this.npersonifdocTxtBox.Name = "npersonifdocTxtBox";
            this.npersonifdocTxtBox.Size = new System.Drawing.Size(100, 24);
            this.npersonifdocTxtBox.TabIndex = 1;
            // 
            // npersonifdocLbl
            // 
            this.npersonifdocLbl.AutoSize = true;
            this.npersonifdocLbl.Location = new System.Drawing.Point(10, 13);
            this.npersonifdocLbl.Name = "npersonifdocLbl";
            this.npersonifdocLbl.Size = new System.Drawing.Size(23, 18);
            this.npersonifdocLbl.TabIndex = 0;
            this.npersonifdocLbl.Text = "№";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.pff05TabPage);
            this.tabControl.Controls.Add(this.pff06TabPage);
            this.tabControl.Controls.Add(this.pff07TabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 43);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(928, 384);
            this.tabControl.TabIndex = 1;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // pff05TabPage
            // 
            this.pff05TabPage.Location = new System.Drawing.Point(4, 27);
            this.pff05TabPage.Name = "pff05TabPage";
            this.pff05TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pff05TabPage.Size = new System.Drawing.Size(920, 353);
            this.pff05TabPage.TabIndex = 0;
            this.pff05TabPage.Text = "Таблица 5";
            this.pff05TabPage.UseVisualStyleBackColor = true;
            // 
            // pff06TabPage
            // 
            this.pff06TabPage.Location = new System.Drawing.Point(4, 27);
            this.pff06TabPage.Name = "pff06TabPage";
            this.pff06TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pff06TabPage.Size = new System.Drawing.Size(940, 331);
            this.pff06TabPage.TabIndex = 1;
            this.pff06TabPage.Text = "Таблица 6";
            this.pff06TabPage.UseVisualStyleBackColor = true;
            // 
            // pff07TabPage
            // 
            this.pff07TabPage.Location = new System.Drawing.Point(4, 27);
            this.pff07TabPage.Name = "pff07TabPage";
            this.pff07TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pff07TabPage.Size = new System.Drawing.Size(940, 331);
            this.pff07TabPage.TabIndex = 2;
            this.pff07TabPage.Text = "Таблица 7";
            this.pff07TabPage.UseVisualStyleBackColor = true;
            // 
            // createListSotrForPrepaymentBtn
            // 
            this.createListSotrForPrepaymentBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.createListSotrForPrepaymentBtn.Location = new System.Drawing.Point(141, 11);
            this.createListSotrForPrepaymentBtn.Name = "createListSotrForPrepaymentBtn";
            this.createListSotrForPrepaymentBtn.Size = new System.Drawing.Size(84, 44);
            this.createListSotrForPrepaymentBtn.TabIndex = 75;
            this.createListSotrForPrepaymentBtn.Text = "Сформировать список сотрудников";
            this.createListSotrForPrepaymentBtn.UseVisualStyleBackColor = true;
            this.createListSotrForPrepaymentBtn.Click += new System.EventHandler(this.createListSotrForPrepaymentBtn_Click);
            // 
            // btnMedocdbf
            // 
            this.btnMedocdbf.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnMedocdbf.Location = new System.Drawing.Point(226, 11);
            this.btnMedocdbf.Name = "btnMedocdbf";
            this.btnMedocdbf.Size = new System.Drawing.Size(84, 44);
            this.btnMedocdbf.TabIndex = 0;
            this.btnMedocdbf.Text = "экспорт в dbf M.E.Doc";
            this.btnMedocdbf.UseVisualStyleBackColor = true;
            this.btnMedocdbf.Click += new System.EventHandler(this.btnMedocdbf_Click);
            // 
            // myReportManager
            // 
            this.myReportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] {"REPDS"}, new object[] {
            null});
            this.myReportManager.OwnerForm = this;
            this.myReportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\FormP50.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // calculateSumBtn
            // 
            this.calculateSumBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.calculateSumBtn.Image = global::Talnovio.WC.Personifdoc.Properties.Resources.icon_calculate;
            this.calculateSumBtn.Location = new System.Drawing.Point(76, 9);
            this.calculateSumBtn.Name = "calculateSumBtn";
            this.calculateSumBtn.Size = new System.Drawing.Size(57, 46);
            this.calculateSumBtn.TabIndex = 76;
            this.calculateSumBtn.UseVisualStyleBackColor = true;
            this.calculateSumBtn.Click += new System.EventHandler(this.calculateSum_Click);
            // 
            // PersonifdocAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 537);
            this.Name = "PersonifdocAddEditForm";
            this.Text = "Редактирование : Документ Персонификация";
            this.Load += new System.EventHandler(this.PersonifdocAddEditForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#region Конструктор
		/// <summary>
		/// Builds the controls only; no data model or form manager is created on this path.
		/// </summary>
		public PersonifdocAddEditForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Order matters here: InitializeComponent must run first because the bindings target the
		/// controls it creates. createDependedDataModel must also run before detailDataModel is set
		/// to pff05DM, which is null until then.
		/// </summary>
		public PersonifdocAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys,
														     string idMasterTable, bool onlyAdd)
                                                             : base(dm, activeRow, mCoordSys, idMasterTable)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The base constructor has already run before this. The bindings are set here before
			// the detail models are created below.
			setFillingAddEditingProperies(activeRow);

			//Инициализация переменных
			dataModel = dm;
			activeRowMainTable = activeRow;
			managerCoordinationSystem = mCoordSys;
			ArrayList error = new ArrayList();
			AutorisationSystem autoSys = dataModel.getAutorisationSystem();
			//Инициализация формы : формат
			formManager = new FormManager(this, getCurWorkingDbGrid());
			formManager.changeState(FormManagerStates.DEFAULT);
			formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
			//Загрузили данные
			createDependedDataModel(ref dataModel, mCoordSys, idMasterTable, ref error, ref autoSys);
			//Установка детейла
			detailDataModel = pff05DM;
		}

		/// <summary>
		/// Runs the base setup, fills the link array, then sets the combo filling properties, and
		/// finally binds the controls to the active master row, so the later steps work on links
		/// already filled.
		/// </summary>
		protected override void setFillingAddEditingProperies(int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);
			fillArrayLinks();
			//Установка заполнения комбобоксов на форме
			base.setFillingProperties();
			//Установка связей
			base.setBidingComponentsWithRow(activeRow);
		}
		#endregion

		/// <summary>
		/// Passes this form to the base so the links for its own controls are read from the
		/// database.
		/// </summary>
		protected override void fillArrayLinks()
		{
			base.fillArrayLinksFromDB(this);
		}

		/// <summary>
		/// The three blocks differ only in the SqlTxts class and the table name, and each model is
		/// loaded as soon as it is built. Adding a detail table needs a field, a block here, a tab
		/// page and a case in both tab switches.
		/// </summary>
		private void createDependedDataModel(ref DataModel dataModel, IManagerCoordinationSystem mCoordSys,
											 string idMasterTable, ref ArrayList error,
											 ref AutorisationSystem autoSys)
		{
			// Each detail table gets its own connection from the connection manager. All three
			// tables are filtered by ID_PERSONIFDOC against the master id.
			SqlTxts pff05SqlTxts = new Pff05SqlTxts(mCoordSys.getManagerConnectionSystem(), "PFF05");
			pff05DM = new DataModel("ID_PERSONIFDOC", idMasterTable, "PFF05",
				pff05SqlTxts, mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
			pff05DM.loadData();
			
			SqlTxts pff06SqlTxts = new Pff06SqlTxts(mCoordSys.getManagerConnectionSystem(), "PFF06");
			pff06DM = new DataModel("ID_PERSONIFDOC", idMasterTable, "PFF06",
				pff06SqlTxts, mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
			pff06DM.loadData();

			SqlTxts pff07SqlTxts = new Pff07SqlTxts(mCoordSys.getManagerConnectionSystem(), "PFF07");
			pff07DM = new DataModel("ID_PERSONIFDOC", idMasterTable, "PFF07",
				pff07SqlTxts, mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
			pff07DM.loadData();


		}

		private void startLoadDataInThread()
		{
			// The thread only marshals an empty call back to the UI thread. The detail models are
			// already loaded in the constructor, and loadDependedDataModels is not called from
			// here.
			sThread = new Thread(new ThreadStart(ThreadProcSafe));
			// Start returns at once, so Load carries on with the tab setup on the UI thread while
			// the worker waits inside Invoke until the UI thread processes the call.
			sThread.Start();
		}

		/// <summary>
		/// Off the UI thread, this re-invokes itself through Invoke. On the UI thread
		/// InvokeRequired is false and the method returns without doing anything, so the round trip
		/// changes no data.
		/// </summary>
		private void loadDataInThread()
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.getCurWorkingDbGrid().InvokeRequired)
			{
				ForLoadDataCallback d = new ForLoadDataCallback(loadDataInThread);
				this.Invoke(d);
			}
		}

		/// <summary>
		/// Parameterless signature matching loadDataInThread, so that method can be handed to
		/// Invoke.
		/// </summary>
		private delegate void ForLoadDataCallback();

		private void ThreadProcSafe()
		{
            loadDataInThread();
		}

		private void loadDependedDataModels()
		{
			// Same load order as the constructor: PFF05, PFF06, PFF07.
			pff05DM.loadData();
			pff06DM.loadData();
			pff07DM.loadData();
		}
		
		protected override DataModel getWorkingDataModel()
		{
			// Returns the model chosen by the last tab switch, not the master model held in
			// dataModel.
			return detailDataModel;
		}

		private void PersonifdocAddEditForm_Load(object sender, EventArgs e)
		{
			// The tab setup below binds the grid for the tab that is selected when the form loads;
			// later switches go through tabControl_SelectedIndexChanged.
			startLoadDataInThread();
			getDetailDataModelForTabPage();
            // The tooltip ties the sum button to table 6, which matches the PFF06 source used in
            // calculateSum_Click.
            toolTip1.SetToolTip(this.calculateSumBtn, "Підсумки по таблиці 6");
		}

		private void getDetailDataModelForTabPage()
		{
			// FILTRED state is set before the grid is moved and rebound.
			formManager.changeState(FormManagerStates.FILTRED);
			// Only one grid exists. It is moved onto the selected tab page, and the detail model
			// is swapped before configDbGrid so the grid binds to the matching table.
			firstDbGrid.Parent = tabControl.TabPages[tabControl.SelectedIndex];
			// Tab indexes 0, 1 and 2 map to PFF05, PFF06 and PFF07. Any other index keeps the
			// previous detail model.
			switch (tabControl.SelectedIndex)
			{
				case 0:
					detailDataModel = pff05DM;
					break;
				case 1:
					detailDataModel = pff06DM;
					break;
				case 2:
					detailDataModel = pff07DM;
					break;
			}
			// The grid goes back to its first line's "N" before it is rebound: it keeps its horizontal
			// scroll, and under Mono a scroll past the next table's columns ends the program.
			if (firstDbGrid.RowCount > 0)
				firstDbGrid.CurrentCell = firstDbGrid["ROWNUM", 0];
			// Rebinds the grid after the model swap, so it shows the columns of the newly selected
			// table.
			base.configDbGrid();
		}

		protected override void doPrintAction()
		{
		}

		private void createDataSetForPrint(ref DataSet reportDataSet, ref DataModel dataModel)
		{
			// The report dataset is rebuilt on every call. When a row filter is active, only the
			// matching rows are copied into a clone of the table schema. Otherwise the whole table
			// is copied.
			reportDataSet.Tables.Clear();
			// The filter comes from the currently working model, but the rows are selected from
			// the dataModel argument, so the filter's columns must exist in that table.
			string selectionText = getCurWorkingDataModel().getWorkView().RowFilter;
			// This empty table is always replaced in one of the two branches below.
			DataTable newTableForReport = new DataTable();
			if (!string.IsNullOrEmpty(selectionText))
			{
				//таблица 1 - проверенная таблица 2 - выбранные данные для печати
				DataRow[] dbr1 = dataModel.getDataSource().Tables[dataModel.TableName].Select(selectionText);
				// Clone copies only the schema, so ImportRow is needed to bring each selected row
				// across with its values and row state.
				newTableForReport = dataModel.getDataSource().Tables[dataModel.TableName].Clone();
				foreach (DataRow r in dbr1)
				{
					newTableForReport.ImportRow(r);
				}
			}
			else
			{
				// Copy takes the schema and every row, including rows a view's filter would hide.
				newTableForReport = dataModel.getDataSource().Tables[dataModel.TableName].Copy();
			}
			reportDataSet.Tables.Add(newTableForReport);
			DataGridView dbGrid = getCurWorkingDbGrid();
			// Copies the grid's sort into the report table's default view so the printed order
			// matches the screen.
			string expr = forOneTableViewBaseForm.getDBGridSortExpression(dbGrid);
			if (!string.IsNullOrEmpty(expr))
				reportDataSet.Tables[0].DefaultView.Sort = expr;

		}

		protected override Form createAddEditForm(DataModel dm, int numRow)
		{
			// Both add and edit go through createAddForm, so the same tab-dependent form handles
			// both, with numRow passed through unchanged.
			return this.createAddForm(dm, numRow);
		}

		protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow) 
		{
			forOneTableAddEditBaseForm addForm = null;
			// Must use the same tab-to-model mapping as getDetailDataModelForTabPage. An index
			// outside 0 to 2 returns null.
			switch (tabControl.SelectedIndex)
			{
				case 0:
					// Each form receives the pff field that belongs to its tab.
					addForm = new Pff05.Pff05AddEditForm(pff05DM, numRow, managerCoordinationSystem);
					break;
				case 1:
					addForm = new Pff06.Pff06AddEditForm(pff06DM, numRow, managerCoordinationSystem);
					break;
				case 2:
					addForm = new Pff07.Pff07AddEditForm(pff07DM, numRow, managerCoordinationSystem);
					break;
			}
			return addForm;
		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Each switch moves and rebinds the single grid.
			getDetailDataModelForTabPage();
		}

        private void createListSotrForPrepaymentBtn_Click(object sender, EventArgs e)
        {
            // The dialog receives the three detail models by reference. After it closes, all three
            // are reloaded so the grids show whatever it wrote.
            CreateDataFromPFForm createDataFromPFForm = new CreateDataFromPFForm(dataModel.getSqlTxts().getCurrentFilterModel(),
                managerCoordinationSystem, dataModel.getAutorisationSystem(), detailDataModel.IdMainTable, ref pff05DM, ref pff06DM, ref pff07DM);
            createDataFromPFForm.ShowDialog();

            pff05DM.reLoadData();
            pff06DM.reLoadData();
            pff07DM.reLoadData();

            // Rebinds the grid for the current tab after the reload.
            base.configDbGrid();
        }

        private void btnDbfExport_Click(object sender, EventArgs e)
        {
            // Unlike the two import buttons, this starts from an empty filter model rather than
            // the current one.
            FilterModel currentFilterModel = dataModel.getSqlTxts().createEmptyFilterModel();
            IManagerCoordinationSystem mcs1 = managerCoordinationSystem;
            AutorisationSystem as1 = dataModel.getAutorisationSystem();
            // The selected row's id field is passed to the export form under the name
            // npersonifdoc. An empty id skips the export entirely.
            string npersonifdoc = dataModel.getSelectedRow()[dataModel.TableIdFieldName].ToString();
            if (!string.IsNullOrEmpty(npersonifdoc))
            {

                // For example, number 12, date 01.02.2020 and note "x" give "Отчет № 12 от
                // 01.02.2020(x)".
                string lastAddInfo = "Отчет № " + npersonifdocTxtBox.Text + " от " + datepersonifdocDTxtBox.TextValue
                     + "(" + aboutTxtBox.Text + ")";
                Talnovio.WC.Reports.PffExportToDbf.PffExportForm exportForm =
                    new WC.Reports.PffExportToDbf.PffExportForm(currentFilterModel, mcs1, as1, npersonifdoc, lastAddInfo);
                if (exportForm != null)
                {
                    exportForm.ShowDialog();
                    // After the export dialog closes, all three models are reloaded and the grid
                    // rebound, as the import buttons do.
                    pff05DM.reLoadData();
                    pff06DM.reLoadData();
                    pff07DM.reLoadData();
                    base.configDbGrid();
                }
            }
        }

        private void btnMedocdbf_Click(object sender, EventArgs e)
        {
            // Takes the same inputs as btnDbfExport_Click, including the same empty filter model,
            // id and note text, but opens the M.E.Doc export form and does not reload the detail
            // models afterwards.
            FilterModel currentFilterModel = dataModel.getSqlTxts().createEmptyFilterModel();
            IManagerCoordinationSystem mcs1 = managerCoordinationSystem;
            AutorisationSystem as1 = dataModel.getAutorisationSystem();
            string npersonifdoc = dataModel.getSelectedRow()[dataModel.TableIdFieldName].ToString();
            if (!string.IsNullOrEmpty(npersonifdoc))
            {

                // The note follows the same format as the DBF export: number, date and note in
                // parentheses.
                string lastAddInfo = "Отчет № " + npersonifdocTxtBox.Text + " от " + datepersonifdocDTxtBox.TextValue
                     + "(" + aboutTxtBox.Text + ")";
                Talnovio.WC.Reports.PffExportToDbfMedoc.PffExportToDbfMedocForm exportForm =
                    new WC.Reports.PffExportToDbfMedoc.PffExportToDbfMedocForm(currentFilterModel, mcs1, as1, npersonifdoc, lastAddInfo);
                if (exportForm != null)
                {
                    exportForm.ShowDialog();
                }
            }
        }

        private void importPFZBtn_Click(object sender, EventArgs e)
        {
            DateTime dt;
            dt = new DateTime();
            // If the date text does not parse, dt stays at DateTime's default value and the import
            // form receives that value.
            DateTime.TryParse(datepersonifdocDTxtBox.TextValue, out dt);
            // Receives the header date as typed, not a saved value, together with the three models
            // by reference; all three are reloaded and the grid rebound afterwards.
            ImportDataFromPFZForm createDataFromPFForm = new ImportDataFromPFZForm(dataModel.getSqlTxts().getCurrentFilterModel(),
                managerCoordinationSystem, dataModel.getAutorisationSystem(), detailDataModel.IdMainTable, dt, ref pff05DM, ref pff06DM, ref pff07DM);
            createDataFromPFForm.ShowDialog();

            pff05DM.reLoadData();
            pff06DM.reLoadData();
            pff07DM.reLoadData();

            base.configDbGrid();
        }

        private void calculateSum_Click(object sender, EventArgs e)
        {
            // Totals always come from the PFF06 table held in memory, whatever tab is selected.
            // Rows not yet reloaded from the database are counted as they stand. With no rows,
            // every total shows 0.00.
            DataRow[] dr = pff06DM.getDataSource().Tables["PFF06"].Select();
            // Sixteen totals, two for each of the eight branches below: SUM_TOTAL goes into the
            // first of each pair and SUM_FZP_ESV into the second.
            double FZP = 0;
            double FZP_N = 0;
            double FZP_LYST = 0;
            double FZP_LYST_N = 0;
            double FZP_DECR = 0;
            double FZP_DECR_N = 0;
            double FZP_LYST_VAG = 0;
            double FZP_LYST_VAG_N = 0;
            double FZP_N_1 = 0;
            double FZP_N_N = 0;
            double FZP_LYST_N_1 = 0;
            double FZP_LYST_N_N = 0;
            double FZP_DECR_N_1 = 0;
            double FZP_DECR_N_N = 0;
            double FZP_LYST_VAG_N_1 = 0;
            double FZP_LYST_VAG_N_N = 0;
            // Checked case by case, the eight branches together cover every combination of ZO and
            // PAY_TP, so each row adds to exactly one pair of totals. ZO and PAY_TP are compared
            // as text, so a value such as "02" or " 2" counts as an unlisted code, not as 2.
            foreach (DataRow dr1 in dr)
            {
                // Rows are bucketed by the first branch whose condition matches, so the order of
                // these else-if branches decides which total a row lands in. The first branch
                // takes every row whose ZO is not 29, 2, 36, 42 or 43 and whose PAY_TP is not 10.
                // Rows that fall through to a later branch are only those with one of those ZO
                // codes or with PAY_TP 10.
                if (dr1["ZO"].ToString() != "29" && dr1["ZO"].ToString() != "2" && dr1["ZO"].ToString() != "36" && dr1["ZO"].ToString() != "42" && dr1["ZO"].ToString() != "43" && dr1["PAY_TP"].ToString() != "10")
                {
                    double dSUM_TOTAL = 0;
                    double dSUM_FZP_ESV = 0;
                    double sumTotal;
                    sumTotal = 0;
                    double sumFzpEsv;
                    sumFzpEsv = 0;
                    // TryParse leaves the out value at 0 when the cell is empty, DBNull or
                    // unparseable, so a bad cell adds nothing and raises no error. Parsing uses
                    // the current culture, so the decimal separator must match the machine's
                    // culture.
                    double.TryParse(dr1["SUM_TOTAL"].ToString(), out sumTotal);
                    dSUM_TOTAL = sumTotal;
                    double.TryParse(dr1["SUM_FZP_ESV"].ToString(), out sumFzpEsv);
                    dSUM_FZP_ESV = sumFzpEsv;
                    FZP = FZP + dSUM_TOTAL;
                    FZP_N = FZP_N + dSUM_FZP_ESV;
                }
                else if (dr1["ZO"].ToString() != "29" && dr1["ZO"].ToString() != "36" && dr1["ZO"].ToString() != "42" && dr1["ZO"].ToString() != "43" && dr1["PAY_TP"].ToString() != "10")
                {
                    // Only rows with ZO 2 and a PAY_TP other than 10 get here. For example, ZO 2
                    // with PAY_TP 1 adds to FZP_N_1 and FZP_N_N.
                    double dSUM_TOTAL = 0;
                    double dSUM_FZP_ESV = 0;
                    double sumTotal;
                    sumTotal = 0;
                    double sumFzpEsv;
                    sumFzpEsv = 0;
                    double.TryParse(dr1["SUM_TOTAL"].ToString(), out sumTotal);
                    dSUM_TOTAL = sumTotal;
                    double.TryParse(dr1["SUM_FZP_ESV"].ToString(), out sumFzpEsv);
                    dSUM_FZP_ESV = sumFzpEsv;
                    FZP_N_1 = FZP_N_1 + dSUM_TOTAL;
                    FZP_N_N = FZP_N_N + dSUM_FZP_ESV;
                }
                else if (dr1["ZO"].ToString() != "2" && dr1["ZO"].ToString() != "36" && dr1["ZO"].ToString() != "42" && dr1["ZO"].ToString() != "43" && dr1["PAY_TP"].ToString() == "10")
                {
                    // This branch takes PAY_TP 10 rows whose ZO is 29 or any code other than 2,
                    // 36, 42 and 43. For example, ZO 29 with PAY_TP 10 lands in FZP_DECR, not in
                    // FZP_LYST.
                    double dSUM_TOTAL = 0;
                    double dSUM_FZP_ESV = 0;
                    double sumTotal;
                    sumTotal = 0;
                    double sumFzpEsv;
                    sumFzpEsv = 0;
                    double.TryParse(dr1["SUM_TOTAL"].ToString(), out sumTotal);
                    dSUM_TOTAL = sumTotal;
                    double.TryParse(dr1["SUM_FZP_ESV"].ToString(), out sumFzpEsv);
                    dSUM_FZP_ESV = sumFzpEsv;
                    FZP_DECR = FZP_DECR + dSUM_TOTAL;
                    FZP_DECR_N = FZP_DECR_N + dSUM_FZP_ESV;
                }
                else if (dr1["ZO"].ToString() == "2" && dr1["PAY_TP"].ToString() == "10")
                {
                    // Only rows with ZO 2 and PAY_TP 10 get here.
                    double dSUM_TOTAL = 0;
                    double dSUM_FZP_ESV = 0;
                    double sumTotal;
                    sumTotal = 0;
                    double sumFzpEsv;
                    sumFzpEsv = 0;
                    double.TryParse(dr1["SUM_TOTAL"].ToString(), out sumTotal);
                    dSUM_TOTAL = sumTotal;
                    double.TryParse(dr1["SUM_FZP_ESV"].ToString(), out sumFzpEsv);
                    dSUM_FZP_ESV = sumFzpEsv;
                    FZP_DECR_N_1 = FZP_DECR_N_1 + dSUM_TOTAL;
                    FZP_DECR_N_N = FZP_DECR_N_N + dSUM_FZP_ESV;
                }
                else if (dr1["ZO"].ToString() == "29")
                {
                    // Only rows with ZO 29 and a PAY_TP other than 10 get here, because ZO 29 with
                    // PAY_TP 10 was already taken by the FZP_DECR branch.
                    double dSUM_TOTAL = 0;
                    double dSUM_FZP_ESV = 0;
                    double sumTotal;
                    sumTotal = 0;
                    double sumFzpEsv;
                    sumFzpEsv = 0;
                    double.TryParse(dr1["SUM_TOTAL"].ToString(), out sumTotal);
                    dSUM_TOTAL = sumTotal;
                    double.TryParse(dr1["SUM_FZP_ESV"].ToString(), out sumFzpEsv);
                    dSUM_FZP_ESV = sumFzpEsv;
                    FZP_LYST = FZP_LYST + dSUM_TOTAL;
                    FZP_LYST_N = FZP_LYST_N + dSUM_FZP_ESV;
                }
                else if (dr1["ZO"].ToString() == "36")
                {
                    // Every ZO 36 row, whatever its PAY_TP, since no earlier branch admits ZO 36.
                    double dSUM_TOTAL = 0;
                    double dSUM_FZP_ESV = 0;
                    double sumTotal;
                    sumTotal = 0;
                    double sumFzpEsv;
                    sumFzpEsv = 0;
                    double.TryParse(dr1["SUM_TOTAL"].ToString(), out sumTotal);
                    dSUM_TOTAL = sumTotal;
                    double.TryParse(dr1["SUM_FZP_ESV"].ToString(), out sumFzpEsv);
                    dSUM_FZP_ESV = sumFzpEsv;
                    FZP_LYST_N_1 = FZP_LYST_N_1 + dSUM_TOTAL;
                    FZP_LYST_N_N = FZP_LYST_N_N + dSUM_FZP_ESV;
                }
                else if (dr1["ZO"].ToString() == "42")
                {
                    // Every ZO 42 row, whatever its PAY_TP.
                    double dSUM_TOTAL = 0;
                    double dSUM_FZP_ESV = 0;
                    double sumTotal;
                    sumTotal = 0;
                    double sumFzpEsv;
                    sumFzpEsv = 0;
                    double.TryParse(dr1["SUM_TOTAL"].ToString(), out sumTotal);
                    dSUM_TOTAL = sumTotal;
                    double.TryParse(dr1["SUM_FZP_ESV"].ToString(), out sumFzpEsv);
                    dSUM_FZP_ESV = sumFzpEsv;
                    FZP_LYST_VAG = FZP_LYST_VAG + dSUM_TOTAL;
                    FZP_LYST_VAG_N = FZP_LYST_VAG_N + dSUM_FZP_ESV;
                }
                else if (dr1["ZO"].ToString() == "43")
                {
                    // Every ZO 43 row, whatever its PAY_TP.
                    double dSUM_TOTAL = 0;
                    double dSUM_FZP_ESV = 0;
                    double sumTotal;
                    sumTotal = 0;
                    double sumFzpEsv;
                    sumFzpEsv = 0;
                    double.TryParse(dr1["SUM_TOTAL"].ToString(), out sumTotal);
                    dSUM_TOTAL = sumTotal;
                    double.TryParse(dr1["SUM_FZP_ESV"].ToString(), out sumFzpEsv);
                    dSUM_FZP_ESV = sumFzpEsv;
                    FZP_LYST_VAG_N_1 = FZP_LYST_VAG_N_1 + dSUM_TOTAL;
                    FZP_LYST_VAG_N_N = FZP_LYST_VAG_N_N + dSUM_FZP_ESV;
                }
            }

            // The labels do not follow the order in which the totals are computed. FZP_DECR is
            // summed from PAY_TP 10 rows and FZP_LYST from ZO 29 rows. Check the branch conditions
            // above before relabelling or reordering these lines.
            string message = "Фонд ЗП без інвалідів : " + FZP.ToString("0.00") + 
                "\nЭСВ з ЗП без інвалідів : " + FZP_N.ToString("0.00") + 
                "\nФонд відпусних без інвалідів : " + FZP_DECR.ToString("0.00") + 
                "\nЭСВ з відпускних без інвалідів : " + FZP_DECR_N.ToString("0.00") + 
                "\nФонд лікарняних без інвалідів : " + FZP_LYST.ToString("0.00") + 
                "\nЭСВ з лікарняних без інвалідів : " + FZP_LYST_N.ToString("0.00") + 
                "\nФонд лікарняних по вагітності без інвалідів : " + FZP_LYST_VAG.ToString("0.00") + 
                "\nЭСВ з лікарняних по вагітності без інвалідів : " + FZP_LYST_VAG_N.ToString("0.00") +
                "\nФонд ЗП інвалідів : " + FZP_N_1.ToString("0.00") +
                "\nЭСВ з ЗП інвалідів : " + FZP_N_N.ToString("0.00") +
                "\nФонд відпусних інвалідів : " + FZP_DECR_N_1.ToString("0.00") +
                "\nЭСВ з відпускних інвалідів : " + FZP_DECR_N_N.ToString("0.00") +
                "\nФонд лікарняних інвалідів : " + FZP_LYST_N_1.ToString("0.00") +
                "\nЭСВ з лікарняних інвалідів : " + FZP_LYST_N_N.ToString("0.00") +
                "\nФонд лікарняних по вагітності інвалідів : " + FZP_LYST_VAG_N_1.ToString("0.00") +
                "\nЭСВ з лікарняних по вагітності інвалідів : " + FZP_LYST_VAG_N_N.ToString("0.00");

            // ToString("0.00") rounds to two decimals with the current culture's separator and no
            // grouping; for example, 1234.567 shows as 1234.57.
            MessageBox.Show(message, "Інформація");
        }

		protected override void Dispose(bool disposing)
		{
			// The container owns the report manager, the report slot and the tooltip that were
			// created with it, so disposing it releases all three before the base disposes the
			// rest.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
