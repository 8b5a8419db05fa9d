/*
 * Hosts the application's MDI main window, which opens table editors, reports and a few modal
 * dialogs. Main starts the message loop on a MainForm. The constructor turns on double buffering,
 * builds the menus and toolbar through the designer half, and paints the MDI client area in the
 * form's own back color. Almost every menu or toolbar click is a one-line handler that passes a
 * table code to openSelectedWindowAsChildToEdit, or a report code to openSelectedReportWindow or
 * openSelectedReportWindowAsChild. The IOpenSelect members forward unchanged to
 * openSelectFunctions, and report requests go through managerCoordinationSys with autorisationSys
 * attached. formMessageForControl is shared state: the modal report helpers overwrite it and the
 * control timer reads its Visible flag.
 */
namespace MainWindow
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using Talnovio.ManagerAutorisation;
    using Talnovio.ManagerConnection;
    using Talnovio.ManagerCoordination;
    using Talnovio.ManagerEventsDb;
    using Talnovio.DataModels;
    using Talnovio.OneTableViewBaseForms;
    using FirebirdSql.Data.FirebirdClient;
    using Scripting;

    using Talnovio.Archiving;
    using Talnovio.WC.Nalognaklad;

    public partial class MainForm : System.Windows.Forms.Form, IOpenSelect
    {
        /// <summary>
        /// Holds the last window returned by managerCoordinationSys.createReportWindow. Both
        /// openSelectedReportWindow and CreateFormMessageForControl overwrite it, so after any
        /// modal report it points at that report rather than at the control list.
        /// timerControlMessageOn_Tick reads its Visible property to decide whether to reopen the
        /// control list.
        /// </summary>
        private ForOneTableViewFilterBaseForm formMessageForControl;
        /// <summary>
        /// Source of the database connections used by getDataBaseVersion and getDLLVersion;
        /// adminTBLToolStripMenuItem_Click also hands it to AdminGeneratorForm.
        /// </summary>
        private ManagerConnectionSystem managerConnectionSys;
        /// <summary>
        /// Coordination object that builds report windows (createReportWindow) and child reports
        /// (createReport). It is copied into every CreateReportWindowParam and CreatedWindowParam
        /// that this form builds.
        /// </summary>
        private ManagerCoordinationSystem managerCoordinationSys;
        /// <summary>
        /// Authorisation object attached to every report and filter parameter built here, so each
        /// window it opens is given the same authorisation context.
        /// </summary>
        private AutorisationSystem autorisationSys;
        /// <summary>
        /// Passed as managerEventsDb to the filter and export dialogs, and to AdminGeneratorForm.
        /// </summary>
        private ManagerEventsDbSystem managerEventsDbSys;
        private ArrayList error;
        private bool manyLettersFromDeclarant;
        private bool manyLettersFromJuridical;
        /// <summary>
        /// Target of every IOpenSelect member below. MainForm adds no logic of its own, so the
        /// behaviour of the table and data-model calls comes entirely from this object.
        /// </summary>
        private IOpenSelect openSelectFunctions;
        /// <summary>
        /// Container that the designer creates and adds both timers to. Dispose(bool) disposes this
        /// container, and the timers go with it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// This field and the control fields after it are created, arranged and wired to the Click
        /// handlers in InitializeComponent. Renaming one here also means updating the designer
        /// half.
        /// </summary>
        private MenuStrip mainMenu;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem directoryMenuItem;
        private ToolStripMenuItem reportSubMenuItem;
        private ToolStripMenuItem departmantsToolStripMenuItem;
        private ToolStripMenuItem positionsToolStripMenuItem;
        private ToolStripMenuItem graphToolStripMenuItem;
        private ToolStripMenuItem remitteeToolStripMenuItem;
        private ToolStripMenuItem hosoperationsToolStripMenuItem;
        private ToolStripMenuItem cascadeToolStripMenuItem;
        private ToolStripMenuItem iconsToolStripMenuItem;
        private ToolStripMenuItem verticalToolStripMenuItem;
        private ToolStripMenuItem horizontalToolStripMenuItem;
        private ToolStripMenuItem SnuToolStripMenuItem;
        private ToolStripMenuItem detaiguidelToolStripMenuItem;
        private ToolStripMenuItem kategoryToolStripMenuItem;
        private ToolStripMenuItem kekvToolStripMenuItem;
        private ToolStripMenuItem typeworksotrudnikToolStripMenuItem;
        private ToolStripMenuItem typepayToolStripMenuItem;
        private ToolStripMenuItem docToolStripMenuItem1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton3;
        private ToolStripMenuItem userspogToolStripMenuItem;
        private Timer timerControlMessageOff;
        private Timer timerControlMessageOn;
        private ToolStripMenuItem reportTypeToolStripMenuItem;
        private ToolStripMenuItem sourcefinanceToolStripMenuItem;
        private ToolStripMenuItem SotrudnikToolStripMenuItem;
        private ToolStripMenuItem системныеСправочникиToolStripMenuItem;
        private ToolStripMenuItem сальдоToolStripMenuItem;
        private ToolStripMenuItem FormP50toolStripMenuItem;
        private ToolStripMenuItem FormP50V2ToolStripMenuItem;
        private ToolStripMenuItem WageCalcListsToolStripMenuItem;
        private ToolStripMenuItem importDBFromPrivinixToolStripMenuItem;
        private ToolStripMenuItem типыВыслугToolStripMenuItem;
        private ToolStripMenuItem calcsToolStripMenuItem;
        private ToolStripMenuItem calcZPToolStripMenuItem;
        private ToolStripMenuItem отчет1ДФToolStripMenuItem;
        private ToolStripMenuItem stavkiToolStripMenuItem;
        private ToolStripMenuItem ставкиПодохНалогаToolStripMenuItem;
        private ToolStripMenuItem ставкиПенсионногоToolStripMenuItem;
        private ToolStripMenuItem ставкиСоцСтрахаToolStripMenuItem;
        private ToolStripMenuItem ставкиБезработицыToolStripMenuItem;
        private ToolStripMenuItem nfzpToolStripMenuItem;
        private ToolStripMenuItem ставкиНФЗПToolStripMenuItem;
        private ToolStripMenuItem видыСтавокНФЗПToolStripMenuItem;
        private ToolStripMenuItem stavkiSocStandartСоцСтандартовToolStripMenuItem;
        private ToolStripMenuItem ставкиМаксимальноЗПДляОбложенияToolStripMenuItem;
        private ToolStripMenuItem ставкиСоцЛьготыToolStripMenuItem;
        private ToolStripMenuItem ставкиМинЗПToolStripMenuItem;
        private ToolStripMenuItem ставкиПрожитМинимумаToolStripMenuItem;
        private ToolStripMenuItem pentaxToolStripMenuItem;
        private ToolStripMenuItem typeassuranceToolStripMenuItem;
        private ToolStripMenuItem esvToolStripMenuItem;
        private ToolStripMenuItem TotalDepToolStripMenuItem;
        private ToolStripMenuItem alimentiToolStripMenuItem;
        private ToolStripMenuItem typealimtaxToolStripMenuItem;
        private ToolStripMenuItem stavkaforpostToolStripMenuItem;
        private ToolStripMenuItem mo5ToolStripMenuItem;
        private ToolStripMenuItem prepaymentToolStripMenuItem;
        private ToolStripMenuItem PreviewMO5предварительныйПросмотрToolStripMenuItem;
        private ToolStripMenuItem ListsToolStripMenuItem;
        private ToolStripMenuItem sotrforeditavansToolStripMenuItem;
        private ToolStripMenuItem cashdocToolStripMenuItem;
        private ToolStripMenuItem больничныйToolStripMenuItem;
        private ToolStripMenuItem отпускToolStripMenuItem;
        private ToolStripMenuItem adminToolStripMenuItem;
        private ToolStripMenuItem видРепортаДляКассовогоДокументаToolStripMenuItem;
        private ToolStripMenuItem типПлатежногоДокументаToolStripMenuItem;
        private ToolStripMenuItem видДокументаToolStripMenuItem;
        private ToolStripMenuItem типСортировкиToolStripMenuItem;
        private ToolStripMenuItem типЗначенияToolStripMenuItem;
        private ToolStripMenuItem документприказНаПостояннуюЧастьToolStripMenuItem;
        private ToolStripMenuItem документприказНаРазовуюЧастьToolStripMenuItem;
        private ToolStripMenuItem видРепортаДляКассовогоДокументаToolStripMenuItem1;
        private ToolStripMenuItem типДокументаПриказовToolStripMenuItem;
        private ToolStripMenuItem типДокументаПриказовДляРазовойЧастиToolStripMenuItem;
        private ToolStripMenuItem отчетПоТрудуToolStripMenuItem;
        private ToolStripMenuItem переходНаСледующийМесяцToolStripMenuItem;
        private ToolStripMenuItem выполнитьПереходToolStripMenuItem;
        private ToolStripMenuItem oncechlistToolStripMenuItem;
        private ToolStripMenuItem constantchlistToolStripMenuItem;
        private ToolStripMenuItem privilegelistToolStripMenuItem;
        private ToolStripMenuItem tabelToolStripMenuItem;
        private ToolStripMenuItem spetsstazhToolStripMenuItem;
        private ToolStripButton toolStripButton4;
        private ToolStripMenuItem NFZPToolStripMenuItem1;
        private ToolStripMenuItem personiddocToolStripMenuItem;
        private ToolStripMenuItem exportPersonToolStripMenuItem;
        private ToolStripMenuItem expoToolStripMenuItem;
        private ToolStripMenuItem rankToolStripMenuItem;
        private ToolStripMenuItem sotrudnikendworkToolStripMenuItem;
        private ToolStripMenuItem docalimonyToolStripMenuItem;
        private ToolStripMenuItem KategorySotrSumsToolStripMenuItem;
        private ToolStripMenuItem optionsprogToolStripMenuItem;
        private ToolStripMenuItem зПОтчетОДоходахToolStripMenuItem;
        private ToolStripMenuItem tmenuItemCreateCopyDataBase;
        private ToolStripMenuItem PnTaxUpperMaxStripMenuItem;
        private ToolStripMenuItem EsvUppertoolStripMenuItem;
        private ToolStripMenuItem recalcProc;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem печатьСписковToolStripMenuItem;
        private ToolStripMenuItem printListNUFromConstantchToolStripMenuItem;
        private ToolStripMenuItem recalcPNToolStripMenuItem;
        private ToolStripMenuItem paydReports;
        private ToolStripMenuItem paydSums;
        private ToolStripMenuItem SldTotalSums;
        private ToolStripMenuItem SchetToolStripMenuItem;
        private ToolStripMenuItem оборотныйБалансToolStripMenuItem;
        private ToolStripMenuItem balancesaldoToolStripMenuItem1;
        private ToolStripMenuItem balanceToolStripMenuItem;
        private ToolStripMenuItem BalanceReports;
        private ToolStripMenuItem balanceInfo;
        private ToolStripMenuItem typeschetToolStripMenuItem;
        private ToolStripMenuItem calcBalanceSaldoToolStripMenuItem;
        private ToolStripMenuItem curdatebalanceToolStripMenuItem;
        private ToolStripMenuItem changecurdatedocToolStripMenuItem;
        private ToolStripMenuItem SpravkiToolStripMenuItem;
        private ToolStripMenuItem RepostForDeclaraciyaToolStripMenuItem;
        private ToolStripMenuItem NalogNakladStripMenuItem;
        private ToolStripMenuItem OrganizationsToolStripMenuItem;
        private ToolStripMenuItem CiToolStripMenuItem;
        private ToolStripMenuItem NalognakladToolStripMenuItem;
        private ToolStripMenuItem tovarToolStripMenuItem;
        private ToolStripMenuItem VidNalogNakladToolStripMenuItem;
        private ToolStripMenuItem RepostForDeclaraciya2ToolStripMenuItem;
        private ToolStripMenuItem exportOurNK_XmlToolStripMenuItem;
        private ToolStripMenuItem formaraschetaToolStripMenuItem;
        private ToolStripMenuItem viddogovorToolStripMenuItem;
        private ToolStripMenuItem другиеРасчетыToolStripMenuItem;
        private ToolStripMenuItem MediumProcFromPositionsSnuToolStripMenuItem;
        private ToolStripMenuItem IndexZPToolStripMenuItem;
        private ToolStripMenuItem RecalcIndexsationToolStripMenuItem;
        private ToolStripMenuItem recalcPnReport;
        private ToolStripMenuItem pffexportTodbfMedoc;
        private ToolStripMenuItem Spravo4nikiToolStripMenuItem;
        private ToolStripMenuItem PlanSchetovToolStripMenuItem;
        private ToolStripMenuItem VidSchetovToolStripMenuItem;
        private ToolStripMenuItem HozoperationsToolStripMenuItem;
        private ToolStripMenuItem KEKV_ToolStripMenuItem;
        private ToolStripMenuItem KEKV_ANALIT_ToolStripMenuItem;
        private ToolStripMenuItem ClassSchetovToolStripMenuItem;
        private ToolStripMenuItem SchetFirstRangПорядкаToolStripMenuItem;
        private ToolStripMenuItem docsbalansToolStripMenuItem;
        private ToolStripMenuItem balancedoc2ToolStripMenuItem;
        private ToolStripMenuItem balancedocToolStripMenuItem;
        private ToolStripMenuItem oborotkaSchetToolStripMenuItem;
        private ToolStripMenuItem adminTBLToolStripMenuItem;
        private ToolStripMenuItem propsToolStripMenuItem;
        private Label lblFon;
        private Panel panel1;
        private ToolStripMenuItem темыToolStripMenuItem;
        private ToolStripMenuItem oPTIONSPROGToolStripMenuItem1;
        private ToolStripMenuItem видРепортаДляОтчетовToolStripMenuItem;
        private LinkLabel lnkUpd;
        private ToolStripMenuItem TarifsToolStripMenuItem;

        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread, for clipboard,
        /// drag-and-drop and the COM calls made through Scripting.FileSystemObject in the About
        /// handler.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Must run before any control is created. Otherwise the menus and buttons are drawn
            // without the current visual styles.
            Application.EnableVisualStyles();
            // This also has to come before the first window is created; called later, it throws
            // InvalidOperationException. false selects GDI-based text rendering as the default for
            // controls that support both.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main form closes. Closing it through exitToolStripMenuItem_Click or
            // the window frame ends the message loop and the process.
            Application.Run(new MainForm());
        }

        public void EnableDoubleBuffering()
        {
            // UserPaint together with AllPaintingInWmPaint and DoubleBuffer makes the form paint
            // in WM_PAINT into an off-screen buffer, which reduces flicker of the zoomed
            // background image. InitializeComponent also sets DoubleBuffered to true.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // SetStyle only records the flags; UpdateStyles makes the window pick up the changed
            // styles.
            this.UpdateStyles();
        }

        public MainForm()
        {
            // Runs before InitializeComponent, so the paint styles are in place before any child
            // control or the MDI client exists.
            this.EnableDoubleBuffering();
            // Creates all menus, the toolbar and the bottom panel. Setting IsMdiContainer to true
            // in there adds an MdiClient control to this.Controls, which the loop below relies on.
            InitializeComponent();
            // No MDI children exist yet at this point, so this call arranges nothing.
            LayoutMdi(MdiLayout.TileHorizontal);
            MdiClient mainWindow;
            // Controls holds the bottom panel, the toolbar, the menu strip and the MdiClient that
            // IsMdiContainer added. Only the MdiClient survives the cast below.
            foreach (Control ctl in this.Controls)
            {
                try
                {
                    // The cast succeeds only for the MdiClient. It then takes the form's
                    // BackColor, which the designer sets to White, instead of the system
                    // AppWorkspace color.
                    mainWindow = (MdiClient)ctl;
                    mainWindow.BackColor = this.BackColor;
                }
                catch (InvalidCastException)
                {
                    // Every other control type lands here and is skipped, so the loop changes no
                    // control except the MdiClient.
                    ;
                }
            }
        }

        /// <summary>
        /// Opens the editor for the table code in nameTable and returns whatever parameter object
        /// openSelectFunctions produces. The handlers below use the AsChild variant, except
        /// urlicaSubMenuItem_Click.
        /// </summary>
        public Talnovio.ManagerCoordination.SendQueryParam openSelectedWindowToEdit(string nameTable)
        {
            return openSelectFunctions.openSelectedWindowToEdit(nameTable);
        }

        /// <summary>
        /// Almost every reference and document handler in this form calls this variant, passing an
        /// upper-case table code such as "SOTRUDNIK" or "KEKV".
        /// </summary>
        public Talnovio.ManagerCoordination.SendQueryParam openSelectedWindowAsChildToEdit(string nameTable)
        {
            return openSelectFunctions.openSelectedWindowAsChildToEdit(nameTable);
        }

        /// <summary>
        /// filterModel is passed by ref, so any change that openSelectFunctions makes to it is
        /// visible to the caller afterwards.
        /// </summary>
        public Talnovio.ManagerCoordination.SendQueryParam openSelectedWindowWithFilterModelToEdit(string nameTable, ref FilterModel filterModel)
        {
            return openSelectFunctions.openSelectedWindowWithFilterModelToEdit(nameTable, ref filterModel);
        }

        /// <summary>
        /// Forwards nameTable unchanged to openSelectFunctions.openSelectedWindow and returns its
        /// result; no handler in this form calls it.
        /// </summary>
        public Talnovio.ManagerCoordination.SendQueryParam openSelectedWindow(string nameTable)
        {
            return openSelectFunctions.openSelectedWindow(nameTable);
        }

        /// <summary>
        /// testToolStripMenuItem_Click uses this to load PNTAX. The returned model exposes
        /// getDataSource() and TableName, and that handler filters the loaded rows through them.
        /// </summary>
        public Talnovio.DataModels.DataModel getDataModelForTable(string tableName)
        {
            return openSelectFunctions.getDataModelForTable(tableName);
        }

        /// <summary>
        /// Эта функция используется при заполнении справочников.
        /// </summary>
        /// <param name="tableName">таблицу в 
        /// которой нужно пересоздать модель данных.</param>
        public Talnovio.DataModels.DataModel getDataModelForTableIgnorePreloadTables(string tableName)
        {
            return openSelectFunctions.getDataModelForTableIgnorePreloadTables(tableName);
        }

        /// <summary>
        /// Forwards to openSelectFunctions.getEmptyDataModelForTable with the same table name and
        /// returns its model unchanged.
        /// </summary>
        public Talnovio.DataModels.DataModel getEmptyDataModelForTable(string tableName)
        {
            return openSelectFunctions.getEmptyDataModelForTable(tableName);
        }

        /// <summary>
        /// dependedModels lists the table names to load together with tableName.
        /// selectedIdInMainTable is passed on unchanged to the coordinating object.
        /// </summary>
        public Talnovio.DataModels.DataModel getDataModelWithDependedModelsForTable(string tableName, List<string> dependedModels, string selectedIdInMainTable)
        {
            return openSelectFunctions.getDataModelWithDependedModelsForTable(tableName, dependedModels, selectedIdInMainTable);
        }

        /// <summary>
        /// mainDataModel is passed by ref, so the caller's variable sees any model that
        /// openSelectFunctions assigns or fills.
        /// </summary>
        public void fillDependedDataModelsForDataModelSelectId(ref Talnovio.DataModels.DataModel mainDataModel, List<string> dependedModels, string selectedIdInMainTable)
        {
            openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref mainDataModel, dependedModels, selectedIdInMainTable);
        }

        /// <summary>
        /// Same as the method above, but without the selected id from the main table.
        /// </summary>
        public void fillDependedDataModelsForDataModel(ref Talnovio.DataModels.DataModel mainDataModel, List<string> dependedModels)
        {
            openSelectFunctions.fillDependedDataModelsForDataModel(ref mainDataModel, dependedModels);
        }

        /// <summary>
        /// Like openSelectedWindowWithFilterModelToEdit; filterModel is again passed by ref and may
        /// be changed on return.
        /// </summary>
        public Talnovio.ManagerCoordination.SendQueryParam openSelectedWindowWithFilterModel(string nameTable, ref FilterModel filterModel)
        {
            return openSelectFunctions.openSelectedWindowWithFilterModel(nameTable, ref filterModel);
        }

        #region Создание филтра для таблицы.

        /// <summary>
        /// Returns the model for tableName built with filterModel; changes to filterModel come back
        /// through ref.
        /// </summary>
        public Talnovio.DataModels.DataModel getDataModelWithFilterModelForTable(string tableName, ref FilterModel filterModel)
        {
            return openSelectFunctions.getDataModelWithFilterModelForTable(tableName, ref filterModel);
        }
        #endregion
        #region Проверка программных обеспечений
        private string getDataBaseVersion(out bool result)
        {
            // The out flag is set to true on entry and is not changed anywhere later in the
            // method.
            result = true;
            string currentBDversion = string.Empty;
            ArrayList mesErr = new ArrayList();
            // Opens a separate connection for this single query. Connection errors are collected
            // into mesErr.
            FbConnection con = managerConnectionSys.getNewConnection(ref mesErr);

            // MAX over BASEVERSION yields a single value: the highest VERSION stored. For rows
            // holding 3, 7 and 5, the scalar read is 7.
            string queryString = "select max(VERSION) from BASEVERSION";
            ParamValues paramValues = new ParamValues();
            string currentBDversionScalar;
            // The scalar comes back through the out string; paramValues stays empty because the
            // query has no parameters.
            DataModel.configReaderForScalar(con, queryString, ref paramValues, out currentBDversionScalar);

            currentBDversion = currentBDversionScalar;

            // Clears every pooled Firebird connection in the process, not only the one opened
            // above. The next getNewConnection call therefore opens a new physical connection.
            FbConnection.ClearAllPools();

            // Returns the scalar exactly as configReaderForScalar produced it, with no parsing or
            // comparison here.
            return currentBDversion;
        }

        /// <summary>
        /// Same steps as getDataBaseVersion, but reads the highest VERSION from DLLVERSION instead
        /// of BASEVERSION; the out flag is likewise always true.
        /// </summary>
        private string getDLLVersion(out bool result)
        {
            result = true;

            string currentLocalDLLversion = string.Empty;

            ArrayList mesErr = new ArrayList();
            FbConnection con = managerConnectionSys.getNewConnection(ref mesErr);

            // As above, MAX collapses the table to one value, so the latest DLL version number is
            // the one returned.
            string queryString = "select max(VERSION) from DLLVERSION";
            ParamValues paramValues = new ParamValues();
            string currentLocalDLLversionScalar;
            DataModel.configReaderForScalar(con, queryString, ref paramValues, out currentLocalDLLversionScalar);

            currentLocalDLLversion = currentLocalDLLversionScalar;

            FbConnection.ClearAllPools();
            return currentLocalDLLversion;
        }
        #endregion
        #region работа с отчетом репорт-формы
        public void openSelectedReportWindow(string codeReport)
        {
            // Shows a report modally. Unlike openSelectedReportWindowAsChild, it keeps the created
            // window in formMessageForControl and reports a missing report to the user.
            CreateReportWindowParam cretatedWindowParam = new CreateReportWindowParam();
            cretatedWindowParam.autorisationSys = this.autorisationSys;
            cretatedWindowParam.managerCoordination = managerCoordinationSys;
            cretatedWindowParam.reportName = codeReport;
            // Overwrites the shared formMessageForControl. The control timer then tests this
            // report window's Visible flag, not the control list's.
            formMessageForControl = managerCoordinationSys.createReportWindow(cretatedWindowParam);
            // A null return means the coordination object found no report for codeReport, so the
            // message "Отчет отсутствует!" (report is missing) is shown instead. When a window is
            // returned, ShowDialog blocks until it closes, so Focus runs only on the closed
            // window.
            if (formMessageForControl != null)
            {
                ((Form)formMessageForControl).ShowDialog();
                ((Control)formMessageForControl).Focus();
            }
            else MessageBox.Show("Отчет отсутствует!");
        }

        public void openSelectedReportWindowAsChild(string codeReport)
        {
            // Called before each child report, to release memory held by data models before the
            // new report loads its data.
            DataModel.tryFreeMemory();
            CreateReportWindowParam cretatedWindowParam = new CreateReportWindowParam();
            cretatedWindowParam.autorisationSys = this.autorisationSys;
            cretatedWindowParam.managerCoordination = managerCoordinationSys;
            cretatedWindowParam.reportName = codeReport;
            // createReport both builds and shows the report, and returns nothing. So no null check
            // or missing-report message is possible here, and formMessageForControl stays as it
            // was.
            managerCoordinationSys.createReport(cretatedWindowParam);
        }
        #endregion

        #region Заполнение справочников
        /// <summary>
        /// Each handler in this region opens one reference table as an editable MDI child. The
        /// table code string is the only thing that differs, and it must match a table name known
        /// to openSelectFunctions.
        /// </summary>
        private void socialstatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("SOCIALSTATUS");
        }

        /// <summary>
        /// Wired to the employee categories item (Категории сотрудников); the table code is
        /// KATEGORY despite the handler name.
        /// </summary>
        private void typereferenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("KATEGORY");
        }

        private void departmantsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("DEPARTMANTS");
        }

        /// <summary>
        /// Wired to the positions item (Должности); the handler name does not match the table it
        /// opens.
        /// </summary>
        private void executerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("POSITIONS");
        }

        /// <summary>
        /// Wired to the working-time norms item (Нормы раб. времени), which opens GRAPH.
        /// </summary>
        private void regionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("GRAPH");
        }

        private void typesourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPESOURCE");
        }

        /// <summary>
        /// Wired to the alimony recipients item (Получатели алиментов), which opens REMITTEE.
        /// </summary>
        private void declarantToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("REMITTEE");
        }

        /// <summary>
        /// Wired to the business operations item under Справочники.
        /// HozoperationsToolStripMenuItem_Click opens the same HOSOPERATIONS table from the balance
        /// menu.
        /// </summary>
        private void revisorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("HOSOPERATIONS");
        }

        /// <summary>
        /// Wired to the wage payment types item (Виды выплат ЗП), which opens TYPEPAY.
        /// </summary>
        private void typemotiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPEPAY");
        }

        /// <summary>
        /// Wired to the employee types item (Виды сотрудников), which opens TYPEWORKSOTRUDNIK.
        /// </summary>
        private void typeperiodToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPEWORKSOTRUDNIK");
        }

        /// <summary>
        /// Wired to the social security types item (Виды соц.обеспечения), which opens
        /// TYPEASSURANCE.
        /// </summary>
        private void typerepeatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPEASSURANCE");
        }

        /// <summary>
        /// Wired to the pension deduction types item under the rates submenu, which opens PENTAX.
        /// </summary>
        private void typeresultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("PENTAX");
        }

        /// <summary>
        /// Wired to the КЕКВ item under the extra references submenu. KEKV_ToolStripMenuItem_Click
        /// opens the same table from the balance menu.
        /// </summary>
        private void typewarningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("KEKV");
        }

        #endregion

        #region контроль письма контроля
        /// <summary>
        /// Builds the report parameter inline instead of calling openSelectedReportWindowAsChild,
        /// so DataModel.tryFreeMemory is not called first.
        /// </summary>
        private void ReportListLettersForControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateReportWindowParam cretatedWindowParam = new CreateReportWindowParam();

            cretatedWindowParam.autorisationSys = this.autorisationSys;
            cretatedWindowParam.managerCoordination = managerCoordinationSys;
            cretatedWindowParam.reportName = "REPORT_LIST_REPORT_FOR_CONTROL";

            managerCoordinationSys.createReport(cretatedWindowParam);
        }

        /// <summary>
        /// Созадет форму со списком писем на контроле.
        /// </summary>
        private void CreateFormMessageForControl()
        {
            // Opens the control list report modally. The steps are the same as
            // openSelectedReportWindow with a fixed report code, so formMessageForControl ends up
            // holding this window.
            CreateReportWindowParam cretatedWindowParam = new CreateReportWindowParam();
            cretatedWindowParam.autorisationSys = this.autorisationSys;
            cretatedWindowParam.managerCoordination = managerCoordinationSys;
            cretatedWindowParam.reportName = "REPORT_LIST_CONTROL_FIZ_LIC";
            // Stored in the shared field, which lets timerControlMessageOn_Tick check later
            // whether this window is still visible.
            formMessageForControl = managerCoordinationSys.createReportWindow(cretatedWindowParam);
            if (formMessageForControl != null)
            {
                ((Form)formMessageForControl).ShowDialog();
                ((Control)formMessageForControl).Focus();
            }
            else MessageBox.Show("Отчет отсутствует!");
        }
        #endregion

        #region Функции поиска в журнале письмах

        /// <summary>
        /// Поиск письма с помощью фильтра. Функция поиска в журнале заявителей по ФИО заявителя.
        /// </summary>
        private void declarantToLettersSubMenuItem_Click(object sender, EventArgs e)
        {
            // The three system objects go into the parameter that CreateFilterForm receives, so
            // the search form works with the same coordination and events objects as the main
            // window.
            CreatedWindowParam cretatedWindowParam = new CreatedWindowParam();

            cretatedWindowParam.autorisationSys = this.autorisationSys;
            cretatedWindowParam.managerEventsDb = this.managerEventsDbSys;
            cretatedWindowParam.manCoordSys = this.managerCoordinationSys;

            // Arguments, in order: window title, input prompt, the DECL table code and the
            // NAMEDECLARANT field that the typed text is matched against.
            CreateFilterForm searchForm = new CreateFilterForm(cretatedWindowParam,
                "Поиск письма в журнале заявителей", "Введите Ф.И.О. заявителя", "DECL",
                "NAMEDECLARANT");

            searchForm.ShowDialog();
        }

        /// <summary>
        /// Функция параметр расположения MDI-окна по каскаду окон.
        /// </summary>
        private void CASCADE_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cascade stacks the open MDI children diagonally, each offset from the previous one.
            this.LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// Функция параметр расположения MDI-окна по иконкам окон.
        /// </summary>
        private void ICON_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ArrangeIcons only lines up minimized MDI children along the bottom of the client
            // area; open windows keep their place.
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// Функция параметр расположения MDI-окна по вертикали
        /// </summary>
        private void VERTICAL_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>
        /// Функция параметр расположения MDI-окна по горизонтали
        /// </summary>
        private void HORIZONTAL_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        /// <summary>
        /// Функция помогает закрыть приложение по пункту подменю главного меню в файле.
        /// </summary>
        /// <param name="sender">Параметр, который не используется</param>
        /// <param name="e">Событие (событие закрытия приложения)</param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the main form ends Application.Run in Main, so this shuts down the whole
            // application, child windows included.
            this.Close();
        }

        #endregion

        #region All MenuItems
        /// <summary>
        /// Функция помогает поиску письма с помощью фильтра по входящему номеру.
        /// </summary>
        private void allLettersSubMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern as declarantToLettersSubMenuItem_Click, but searches the LETTERS table
            // by its NLETTERS field.
            CreatedWindowParam cretatedWindowParam = new CreatedWindowParam();
            cretatedWindowParam.autorisationSys = this.autorisationSys;
            cretatedWindowParam.managerEventsDb = this.managerEventsDbSys;
            cretatedWindowParam.manCoordSys = this.managerCoordinationSys;
            CreateFilterForm searchForm = new CreateFilterForm(cretatedWindowParam,
                "Поиск письма в журнале входящих", "Введите входящий номер", "LETTERS",
                "NLETTERS");

            // Modal, so the main window is blocked until the search form is closed.
            searchForm.ShowDialog();
        }

        /// <summary>
        /// The designer wires both Click and CheckedChanged of the first toolbar button
        /// (Сотрудники) to this handler. It opens the same SOTRUDNIK table as
        /// SotrudnikToolStripMenuItem_Click.
        /// </summary>
        private void newIncomingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("SOTRUDNIK");
        }

        /// <summary>
        /// Wired to the Виды Н\У item; the table code is SNU despite the handler name.
        /// </summary>
        private void organizationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("SNU");
        }


        private void urlicaSubMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the non-child variant, so this editor is not opened through
            // openSelectedWindowAsChildToEdit like the others.
            this.openSelectedWindowToEdit("JURIDICALLETTERS");
        }

        private void newIncomingToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void manyInputDeclarantToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
               
        private void manyInputJuridicalDeclToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void sourceregionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("SOURCEREGION");
        }

        private void userspogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to the program users item (Пользователи программы) in the File menu.
            this.openSelectedWindowAsChildToEdit("USERSPROG");
        }

        /// <summary>
        /// Функция помогает открыть правило который действует 
        /// при заполнении обьекта входящей статистики
        /// </summary>
        private void praviloforstatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("PRAVILOFORSTAT");
        }

        private void äàíåòToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("REPORTS");
        }

        /// <summary>
        /// таймер показывает окно со списком писем на контроле, если оно скрыто.
        /// </summary>
        private void timerControlMessageOn_Tick(object sender, EventArgs e)
        {
            // The timer fires every 10000 ms, that is every 10 seconds.
            // CreateFormMessageForControl shows the list with ShowDialog, and while that dialog is
            // open Visible is true, so later ticks do not stack further copies.
            if (!this.formMessageForControl.Visible)
            {
                CreateFormMessageForControl();
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Toolbar button 3 opens the control list on demand. The designer keeps this button
            // hidden (Visible = false).
            CreateFormMessageForControl();
        }

        private void cellinfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to reportTypeToolStripMenuItem, which the designer hides.
            // REPORTTYPE_ToolStripMenuItem_Click opens the same REPORTTYPE table from the admin
            // references menu.
            this.openSelectedWindowAsChildToEdit("REPORTTYPE");
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Scripting.FileSystemObject is a COM object and is used here only for its FileExists
            // check.
            Scripting.FileSystemObject fileSystemObject;
            fileSystemObject = new Scripting.FileSystemObject();

            FileInfo fileInfo;
            fileInfo = new FileInfo(Application.ExecutablePath);

            String instructionFile;
            // The instruction document is looked up only in the directory of the running
            // executable. For an exe in C:\App, the path is C:\App\instruction_talnovio.doc.
            instructionFile = fileInfo.DirectoryName + "\\instruction_talnovio.doc";

            // When the file is absent the handler does nothing and shows no message.
            if (fileSystemObject.FileExists(instructionFile))
            {
                // Process.Start on a document path opens it with whatever application the shell
                // associates with .doc files.
                Process.Start(instructionFile);
            }
        }

        private void typejlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPEJL");
        }

        private void sourcefinanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("SOURCEFINANCE");
        }

        private void SotrudnikToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same table as the first toolbar button, which calls
            // newIncomingToolStripMenuItem_Click.
            this.openSelectedWindowAsChildToEdit("SOTRUDNIK");
        }

        /// <summary>
        /// This handler and the rate-table handlers that follow (PROGITMIN, MINZP, SOCL, MAXZP,
        /// TYPENFZP, STAVKANFZP, OUTWORKTAX, SOCIALTAX, PENSIONTAX) are wired to items under the
        /// system references submenu. Each opens its rate table as an editable child.
        /// </summary>
        private void PNTAX_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("PNTAX");
        }

        private void PROGITMIN_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("PROGITMIN");
        }

        private void MINZP_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("MINZP");
        }

        private void SOCL_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("SOCL");
        }

        private void MAXZP_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("MAXZP");
        }

        private void TYPENFZP_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPENFZP");
        }

        private void STAVKANFZP_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("STAVKANFZP");
        }

        private void OUTWORKTAX_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("OUTWORKTAX");
        }

        private void SOCIALTAX_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("SOCIALTAX");
        }

        private void PENSIONTAX_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("PENSIONTAX");
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loads the whole PNTAX model through openSelectFunctions before filtering it in
            // memory.
            Talnovio.DataModels.DataModel dataModel = getDataModelForTable("PNTAX");

            // DataTable.Select filters the loaded rows by a BDATE range within 2008 and sorts them
            // ascending. Row 0 is therefore the earliest matching date.
            DataRow[] foundRows = dataModel.getDataSource().Tables[dataModel.TableName].Select("BDATE >= '01.01.2008' and BDATE<='31.12.2008'", "BDATE ASC");

            // If rows match, the stavka column of the earliest row is shown; with no rows in
            // range, a prompt to check the income tax reference (Проверьте справочник подоходного
            // налога!) is shown instead.
            if (foundRows.Length > 0)
                MessageBox.Show(foundRows[0]["stavka"].ToString());
            else
                MessageBox.Show("Проверьте справочник подоходного налога!");
        }

        private void tabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to the timesheet list editing item under Списки, which opens TABELHH.
            this.openSelectedWindowAsChildToEdit("TABELHH");
        }

        private void SICKLIST_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("SICKLIST");
        }

        private void ONLEAVE_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("ONLEAVE");
        }

        /// <summary>
        /// Wired to the item labelled Вид репорта для документов.
        /// DOCREPFILE_ToolStripMenuItem1_Click is wired to the item whose label names the cash
        /// document, so the labels and table codes do not line up by name.
        /// </summary>
        private void CASHDOCREPFILE_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("CASHDOCREPFILE");
        }

        private void TYPECASHDOC_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPECASHDOC");
        }

        private void TYPESORTFORSOTRUDNIK_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPESORTFORSOTRUDNIK");
        }

        /// <summary>
        /// Opens the same CASHDOC table as cashdocToolStripMenuItem_Click.
        /// </summary>
        private void платежныйдокументToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("CASHDOC");
        }

        private void TYPEDOC_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPEDOC");
        }

        private void TYPEVALUE_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPEVALUE");
        }

        private void DOCREPFILE_ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("DOCREPFILE");
        }

        private void TYPEORDERDOC_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPEORDERDOC");
        }

        private void TYPEORDERDOCFORONCE_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPEORDERDOCFORONCE");
        }

        private void SALDO_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("SALDO");
        }

        private void ORDERDOCFORCONST_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("ORDERDOCFORCONST");
        }

        private void ORDERDOCFORONCE_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("ORDERDOCFORONCE");
        }

        /// <summary>
        /// Runs as a modal report. FormP50V2ToolStripMenuItem_Click runs the second variant as a
        /// child report, so the two behave differently on a missing report.
        /// </summary>
        private void FormP50toolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindow("REPORT_FORMP50");
        }

        private void FormP50V2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_FORMP50_V_2");
        }

        private void WageCalcListsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedReportWindowAsChild("REPORT_WAGECALCLIST");
        }

        /// <summary>
        /// Modal report: the user must close it before using the main window again, and a missing
        /// report code produces the missing-report message.
        /// </summary>
        private void importDBFromPrivinixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedReportWindow("REPORT_IMPORTDBFROMCHIZH");
        }

        private void TYPEEXPERIENCE_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPEEXPERIENCE");
        }

        /// <summary>
        /// The wage calculation item runs as a modal report through openSelectedReportWindow.
        /// </summary>
        private void calcZPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedReportWindow("REPORT_CALCZP");
        }

        /// <summary>
        /// Same body as recalcProc_Click, which is the handler the recalculation menu item is wired
        /// to. Neither calls tryFreeMemory first.
        /// </summary>
        private void REPORT_PERCENT_RECOUNT_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateReportWindowParam cretatedWindowParam = new CreateReportWindowParam();
            cretatedWindowParam.autorisationSys = this.autorisationSys;
            cretatedWindowParam.managerCoordination = managerCoordinationSys;
            cretatedWindowParam.reportName = "REPORT_PERCENT_RECOUNT";
            managerCoordinationSys.createReport(cretatedWindowParam);
        }

        /// <summary>
        /// Although it sits in the Отчеты menu, the 1ДФ item opens the DFMASTER table for editing
        /// rather than running a report.
        /// </summary>
        private void DFMASTER_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("DFMASTER");
        }

        /// <summary>
        /// The table code ESVTAX differs from the item's name.
        /// </summary>
        private void esvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("ESVTAX");
        }

        private void TotalDepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Child report: no null check, and tryFreeMemory runs before it is built.
            openSelectedReportWindowAsChild("REPORT_WAGECALC_TOTAL_DEP");
        }

        private void typealimtaxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("TYPEALIMTAX");
        }

        private void stavkaforpostToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("STAVKAFORPOST");
        }

        private void mo5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("MO5");
        }

        private void prepaymentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to the advance item (Аванс) under Документы, which opens PREPAYMENT.
            this.openSelectedWindowAsChildToEdit("PREPAYMENT");
        }

        private void REPORT_SOURCEFIN_MO_5_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_SOURCEFIN_MO_5");
        }

        private void sotrforeditavansToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("SOTRFOREDITAVANS");
        }

        private void cashdocToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("CASHDOC");
        }

        private void oncechlistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("ONCECHLIST");
        }

        private void constantchlistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("CONSTANTCHLIST");
        }

        private void privilegelistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("PRIVILEGELIST");
        }

        private void spetsstazhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("SPETSSTAZH");
        }

        /// <summary>
        /// Wired to toolbar button 4 (Прием сотрудника). It runs a child report, not a table
        /// editor.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_RECRUITMENT");
        }

        private void NFZPToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.openSelectedReportWindowAsChild("REPORT_NFZP");
        }

        private void personiddocToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("PERSONIFDOC");
        }

        /// <summary>
        /// Both export items in the File menu use the modal report helper, so the user waits for
        /// the export window to close.
        /// </summary>
        private void exportPersonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedReportWindow("REPORT_PFF_EXPORT");
        }

        private void expoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedReportWindow("REPORT_1DF_EXPORT");
        }

        /// <summary>
        /// The only item under Переход на следующий месяц; it runs modally through
        /// openSelectedReportWindow.
        /// </summary>
        private void REPORT_TRANSITIONMONTH_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedReportWindow("REPORT_TRANSITIONMONTH");
        }

        private void rankToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("RANK");
        }

        private void sotrudnikendworkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("SOTRUDNIKENDWORK");
        }

        private void docalimonyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openSelectedWindowAsChildToEdit("DOCALIMONY");
        }

        private void KategorySotrSumsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Сводная по категориям item runs REPORT_KATSNUSUMS as a child report.
            this.openSelectedReportWindowAsChild("REPORT_KATSNUSUMS");
        }

        private void optionsprogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to the options item in the File menu. oPTIONSPROGToolStripMenuItem1_Click_1
            // opens the same OPTIONSPROG table from the Help menu.
            this.openSelectedWindowAsChildToEdit("OPTIONSPROG");
        }

        private void REPORT_WAGE_NAKL_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_WAGE_NAKL");
        }



        private void tmenuItemCreateCopyDataBase_Click(object sender, EventArgs e)
        {
            // Closes pooled Firebird connections held by this process before the archiving form
            // starts.
            FbConnection.ClearAllPools();
            // The three strings are passed to ArchivingForm exactly as given; what it does with
            // them is up to that form.
            ArchivingForm menuItemCreateCopyDataBase = new ArchivingForm("WC", "ZP.gdb", "dbWc.rar");
            // Modal, so the main window is blocked while the copy is being made.
            menuItemCreateCopyDataBase.ShowDialog();
        }

        private void PnTaxUpperMaxStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_PNTAX_UPPER");
        }

        private void EsvUppertoolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_ESV_UPPER");
        }

        /// <summary>
        /// Builds the parameter inline and calls createReport directly, so DataModel.tryFreeMemory
        /// is skipped, unlike openSelectedReportWindowAsChild.
        /// </summary>
        private void recalcProc_Click(object sender, EventArgs e)
        {
            CreateReportWindowParam cretatedWindowParam = new CreateReportWindowParam();
            cretatedWindowParam.autorisationSys = this.autorisationSys;
            cretatedWindowParam.managerCoordination = managerCoordinationSys;
            cretatedWindowParam.reportName = "REPORT_PERCENT_RECOUNT";
            managerCoordinationSys.createReport(cretatedWindowParam);
        }

        private void printListNUFromConstantchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_GET_INFO_NU_LIST_FROM_CONSTANTCH");
        }

        private void WageCalcInSaldoMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void recalcPNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_RECALCPN");
        }

        private void paydSums_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_PAYD_SUMS");
        }

        private void SldTotalSums_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_SLD_SUMS");
        }

        /// <summary>
        /// Opens the SCHET table from the Справочники menu. PlanSchetovToolStripMenuItem_Click
        /// opens the same table from the balance references.
        /// </summary>
        private void SchetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("SCHET");
        }

        private void balancesaldoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("BALANCESALDO");
        }

        private void balanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("BALANCE");
        }

        private void balanceInfo_Click(object sender, EventArgs e)
        {
            // The report code passed is REPORT_BALNCE, spelled as shown; it has to match the
            // report's registered code letter for letter.
            openSelectedReportWindowAsChild("REPORT_BALNCE");
        }

        private void typeschetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("TYPESCHET");
        }

        private void calcBalanceSaldoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_CALC_BALANCESALDO");
        }

        /// <summary>
        /// Wired to the balance menu item labelled as the posting document. It runs the
        /// CHANGE_CUR_DATE_BALANCE report as a child, not a table editor.
        /// </summary>
        private void curdatebalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("CHANGE_CUR_DATE_BALANCE");
        }

        /// <summary>
        /// The current documents period item runs CHANGE_CUR_DATE_DOC as a child report.
        /// </summary>
        private void changecurdatedocToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("CHANGE_CUR_DATE_DOC");
        }

        /// <summary>
        /// The designer hides this item (Visible = false); the visible sibling uses
        /// RepostForDeclaraciya2ToolStripMenuItem_Click with REPORT_WAGE_DECLARACIYA2.
        /// </summary>
        private void RepostForDeclaraciyaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_WAGE_DECLARACIYA");
        }

        private void OrganizationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("ORGANIZATIONS");
        }

        private void CiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("CI");
        }

        private void NalognakladToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("NALOGNAKLAD");
        }

        private void tovarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("TOVAR");
        }

        private void VidNalogNakladToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("VIDNALOGNAKLAD");
        }

        private void RepostForDeclaraciya2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_WAGE_DECLARACIYA2");
        }

        private void exportOurNK_XmlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Frees data-model memory before the export dialog starts, as
            // openSelectedReportWindowAsChild does.
            DataModel.tryFreeMemory();
            CreatedWindowParam cretatedWindowParam = new CreatedWindowParam();

            cretatedWindowParam.autorisationSys = this.autorisationSys;
            cretatedWindowParam.managerEventsDb = this.managerEventsDbSys;
            cretatedWindowParam.manCoordSys = this.managerCoordinationSys;

            // The third argument is passed as an empty string; the title Параметры выгрузки labels
            // the dialog.
            ExportToXMLOurNalognakladForm LetterStatusForm = new ExportToXMLOurNalognakladForm(cretatedWindowParam,
                "Параметры выгрузки", "");
            LetterStatusForm.ShowDialog();
        }

        private void formaraschetaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("FORMARASCHETA");
        }

        private void viddogovorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("VIDDOGOVOR");
        }

        private void MediumProcFromPositionsSnuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("MEDIUM_PROC_POSITION_SNU");
        }

        /// <summary>
        /// Wired to the inflation index item (Индексы инфляции), which opens INDEXCOMSUMER, spelled
        /// as shown.
        /// </summary>
        private void IndexZPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("INDEXCOMSUMER");
        }

        private void RecalcIndexsationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_RECALCINDEXATIONS");
        }

        private void recalcPnReport_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_RECALCPN2");
        }

        private void pffexportTodbfMedoc_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REP_PFF_EXP_MDOC");
        }

        /// <summary>
        /// Opens BALANCEDOC like balancedocToolStripMenuItem_Click_1, which is the handler the
        /// designer wires to the balance document item.
        /// </summary>
        private void balancedocToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("BALANCEDOC");
        }

        private void PlanSchetovToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("SCHET");
        }

        private void VidSchetovToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("TYPESCHET");
        }

        private void HozoperationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("HOSOPERATIONS");
        }

        private void KEKV_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("KEKV");
        }
        /// <summary>
        /// The КЕКВ analytics item opens KEKVDET, a different table from KEKV.
        /// </summary>
        private void KEKV_ANALIT_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("KEKVDET");
        }
        /// <summary>
        /// The account classes item passes CLASSSHET, spelled as shown.
        /// </summary>
        private void ClassSchetovToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("CLASSSHET");
        }

        private void SCHETFIRSTORDER_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("SCHETFIRSTORDER");
        }

        private void balancedocToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("BALANCEDOC");
        }

        private void balancedoc2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The second balance document item opens BALANCEDOC2.
            openSelectedWindowAsChildToEdit("BALANCEDOC2");
        }

        private void oborotkaSchetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedReportWindowAsChild("REPORT_OBOROTKASCHET");
        }

        private void adminTBLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // Passes the connection, coordination, authorisation and events objects straight to
            // the generator form, so it works against the same database connection manager as this
            // window.
            Form adminTBL = new AdminGeneratorForm(this.managerConnectionSys,this.managerCoordinationSys
                , this.autorisationSys, this.managerEventsDbSys);
            // Modal: the main window waits until the admin generator form is closed.
            adminTBL.ShowDialog();
        }

        private void propsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("PROPS");
        }

        private void TEMA_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("TEMA");
        }

        private void oPTIONSPROGToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("OPTIONSPROG");
        }

        /// <summary>
        /// The Help menu's OPTIONSPROG item is wired to this _Click_1 variant. It opens the same
        /// table as the sibling above and as optionsprogToolStripMenuItem_Click.
        /// </summary>
        private void oPTIONSPROGToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            openSelectedWindowAsChildToEdit("OPTIONSPROG");
        }

        private void REPORTTYPE_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to the item for the report type used by reports (Вид репорта для Отчетов),
            // which opens REPORTTYPE.
            openSelectedWindowAsChildToEdit("REPORTTYPE");
        }

        private void lnkUpd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts whatever the clicked link carries in LinkData, read as a string, through the
            // shell. A web address therefore opens in the default browser.
            Process.Start(e.Link.LinkData as string);
        }

        private void TarifsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to the tariff salaries item (Тарифні оклади) under the extra references, which
            // opens TARIFS.
            openSelectedWindowAsChildToEdit("TARIFS");
        }
        #endregion
    }
}
