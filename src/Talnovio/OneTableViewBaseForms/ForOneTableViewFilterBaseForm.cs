/*
 * Base dialog behind grid filters and report parameter forms; it works in one of two modes, chosen
 * by which public constructor is used. The grid constructor stores a data model and grid and
 * selects GRID_DATASET_FILTRED, while the filter-model constructor stores only a filter model and
 * selects REPORT_FILTRED, so each mode leaves the other mode's fields null. Both build a
 * DefaultIOpenSelectRelease around this form, and most IOpenSelect members simply forward to it.
 * Confirming runs okhandlingStatesDepend either from the OK click or from FormClosing, guarded by
 * isOkBtnClicked, and closing ends with memory release through DataModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection.Emit;
using ExtendedComboBox;
using Talnovio.DataModels;
using Talnovio.SystemFunctions;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;


namespace Talnovio.OneTableViewBaseForms
{
    /// <summary>
    /// Реализует всю логику для DefualtFilterForm и ReportForm
    /// </summary>
    public partial class ForOneTableViewFilterBaseForm : Form, IOpenSelect, IForOneTableViewFilterBaseForm
    {

        /// <summary>
        /// Выступает в роли хелпера для взаимодействия с главным модулем
        /// </summary>
        protected IOpenSelect openSelectFunctions;

        /// <summary>
        /// Read-only access to the same helper the forwarding methods below use; it is null only
        /// after the protected parameterless constructor.
        /// </summary>
        public IOpenSelect OpenSelectFunctions
        {
            get { return openSelectFunctions; }
        }

        /// <summary>
        /// Отметка, что все введенные данные на фильтре были введены успешно
        /// </summary>
        protected bool isOkBtnClicked;
        /// <summary>
        /// Для доступа к данным
        /// </summary>
        protected DataModel dataModel;
        /// <summary>
        /// Фильтр предыдущего окна
        /// </summary>
        protected FilterModel filterModel;
        /// <summary>
        /// Грид, запомненный с предыдущего окна
        /// </summary>
        protected DataGridView DbGrid;
        /// <summary>
        /// Обобщенный объект для доступа к главному менеджеру
        /// </summary>
        protected IManagerCoordinationSystem managerCoordination;

        public IManagerCoordinationSystem CurrentManagerCoordinationSystem
        {
            get { return managerCoordination; }
        }

        /// <summary>
        /// Goes through the coordination manager on every call, so it needs a form built with a
        /// non-null IManagerCoordinationSystem.
        /// </summary>
        public ManagerConnectionSystem currentConnectionSystem()
        {
            return managerCoordination.getManagerConnectionSystem();
        }

        /// <summary>
        /// Менеджер авторизации
        /// </summary>
        protected AutorisationSystem autorisationSystem;

        /// <summary>
        /// Менеджер форм (для передачи в модули генерации отчетов)
        /// </summary>
        protected FormManager formManager;

        /// <summary>
        /// Режим работы для фильтра (блок обработки нажатия кнопки OK, фильтр по ДатаСет, фильтр по Отчет)
        /// </summary>
        protected FilterFormStates filterStates;

        /// <summary>
        /// Turns on user painting with full double buffering; UpdateStyles makes the new styles
        /// take effect on the existing window.
        /// </summary>
        public void EnableDoubleBuffering()
        {            
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// Leaves every field null and filterStates at its enum default, so derived forms using it
        /// must set up the helper and mode themselves.
        /// </summary>
        protected ForOneTableViewFilterBaseForm()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Grid mode: the authorisation system comes from the data model, so dm must not be null;
        /// filterModel stays null here.
        /// </summary>
        public ForOneTableViewFilterBaseForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            EnableDoubleBuffering();
            InitializeComponent();
            dataModel = dm;
            DbGrid = dgv;           
            managerCoordination = mcs;
            autorisationSystem = dataModel.getAutorisationSystem();
            openSelectFunctions = new DefaultIOpenSelectRelease(this, managerCoordination,
               autorisationSystem);
            filterStates = FilterFormStates.GRID_DATASET_FILTRED;
            isOkBtnClicked = false;
        }

        /// <summary>
        /// Report mode: dataModel and DbGrid stay null, and every report-mode branch reads
        /// filterModel instead.
        /// </summary>
        public ForOneTableViewFilterBaseForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem autorisationSystem)
        {
            InitializeComponent();
            filterModel = fdm;
            managerCoordination = mcs;
            this.autorisationSystem = autorisationSystem;
            openSelectFunctions = new DefaultIOpenSelectRelease(this, managerCoordination,
                this.autorisationSystem);
            filterStates = FilterFormStates.REPORT_FILTRED;
            isOkBtnClicked = false;
        }

        /// <summary>
        /// Получает имя файла отчета из системной таблицы
        /// </summary>
        /// <returns></returns>
        public String getReportFileNameFromSysTable(String sysRepCode, String defaultValue)
        {
            String rez=null;
            // The empty model is loaded only to obtain a filter template whose fields match the
            // REPORTTYPE query.
            DataModel dmForRepCode = getEmptyDataModelForTable("REPORTTYPE");
            if (dmForRepCode != null)
            {
                FilterModel fm = dmForRepCode.getSqlTxts().createEmptyFilterModel();
                fm["REPORT_CODE"].Value = sysRepCode;
                fm["REPORT_CODE"].SqlOperation = SqlOperations.EQUAL;
                // Replaces the empty model with rows matching REPORT_CODE exactly; the local fm is
                // passed by ref as the helper requires.
                dmForRepCode = getDataModelWithFilterModelForTable("REPORTTYPE", ref fm);

                if (dmForRepCode != null)
                {
                    // The filtered set is searched again by code, so a missing row leaves rez
                    // null.
                    DataRow drReport = dmForRepCode.findFirstRow("REPORT_CODE", sysRepCode, "VARCHAR");
                    if (drReport != null)
                    {

                        rez = drReport["NAMEREPFILE"].ToString();
                    }
                    if (!String.IsNullOrEmpty(rez)){
                      return rez;
                    }
                }
            }
            // Reached when the table, the row or NAMEREPFILE is missing or empty; for example a
            // code whose NAMEREPFILE is blank yields defaultValue.
            return defaultValue;
        }

        protected String getOptionValue(String nameOption)
        {

            String optVal = String.Empty;
            // Loads the whole OPTIONSPROG table and takes the first row with the given name; on
            // any miss the result is String.Empty, never null.
            DataModel dmOpt = getDataModelForTable("OPTIONSPROG");
            if (dmOpt != null)
            {
                DataRow drOption = dmOpt.findFirstRow("NAMEOPTIONSPROG", nameOption, "VARCHAR");
                if (drOption != null)
                {
                    optVal = drOption["VALUEOPTIONSPROG"].ToString();
                }
            }
            return optVal;
        }


        public String getSelectedValueAndRowWithoutBinding(String tableName, String fieldNameFromForeignTable,
          out DataRow rowFromForeignTable)
        {
            String rez = null;
            rowFromForeignTable = null;
 
                // Opens the selection window for the table and waits for its result.
                SendQueryParam sqp =  openSelectedWindow(tableName);
                // Both OK and Yes count as a choice; any other result returns null with the out
                // row also null.
                if (sqp.dialogResult == DialogResult.OK || sqp.dialogResult == DialogResult.Yes)
                {
                    DataRow dr = sqp.fillingRow;
                    rowFromForeignTable = dr;
                    rez = dr[fieldNameFromForeignTable].ToString();
                }
            return rez;
        }

        #region Функции, вызывающие дополнительные модули 

        public SendQueryParam openSelectedWindowToEdit(string nameTable)
        {
            return openSelectFunctions.openSelectedWindowToEdit(nameTable);
        }

        public SendQueryParam openSelectedWindowAsChildToEdit(string nameTable)
        {
            return openSelectFunctions.openSelectedWindowAsChildToEdit(nameTable);
        }

        public SendQueryParam openSelectedWindowWithFilterModelToEdit(string nameTable, ref FilterModel filterModel)
        {
            return openSelectFunctions.openSelectedWindowWithFilterModelToEdit(nameTable, ref filterModel);
        }

         public SendQueryParam openSelectedWindow(string nameTable)
        {
           return openSelectFunctions.openSelectedWindow(nameTable);
        }

         public DataModel getDataModelForTable(String tableName)
        {
            return openSelectFunctions.getDataModelForTable(tableName);
        }

        public DataModel getDataModelForTableIgnorePreloadTables(String tableName)
        {
            return openSelectFunctions.getDataModelForTableIgnorePreloadTables(tableName);
        }

        /// <summary>
        /// Возвращает пустое множество для таблицы.
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DataModel getEmptyDataModelForTable(String tableName)
        {
            return openSelectFunctions.getEmptyDataModelForTable(tableName);
        }

        public DataModel getDataModelWithDependedModelsForTable(String tableName, List<string> dependedModels,
            String selectedIdInMainTable)
        {
            return openSelectFunctions.getDataModelWithDependedModelsForTable(tableName, dependedModels,
                selectedIdInMainTable);
        }

        public void fillDependedDataModelsForDataModelSelectId(ref DataModel mainDataModel,
             List<string> dependedModels, String selectedIdInMainTable)
        {
           openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref mainDataModel, dependedModels,
                 selectedIdInMainTable);
        }


        public void fillDependedDataModelsForDataModel(ref DataModel mainDataModel, List<string> dependedModels)
        {
            openSelectFunctions.fillDependedDataModelsForDataModel(ref mainDataModel, dependedModels);
        }


        public SendQueryParam openSelectedWindowWithFilterModel(String nameTable, ref FilterModel filterModel)
        {
            return openSelectFunctions.openSelectedWindowWithFilterModel(nameTable, ref filterModel);
        }

        public DataModel getDataModelWithFilterModelForTable(String tableName, ref FilterModel filterModel)
        {
            return openSelectFunctions.getDataModelWithFilterModelForTable(tableName, ref filterModel);
        }

        #endregion

        /// <summary>
        /// Осуществляет биндинг компонентов формы к полям фильтра
        /// <para> Метод переопределен в дочерних классах</para>
        /// </summary>
        virtual public void bindingComponentToFilterModel()
        {           

        }

        /// <summary>
        /// Выстраивает работу по формированию отчета
        /// <para> Метод переопределен в дочерних классах</para>
        /// </summary>
        public virtual void doReportWork()
        {

            // Предосторожность 23.10.2012
            DataModel.tryFreeMemory();
            // Waits for pending finalizers, forces a full collection through GetTotalMemory(true),
            // then waits again for finalizers that collection queued; an override replaces this
            // clean-up unless it calls the base method.
            GC.WaitForPendingFinalizers();
            GC.GetTotalMemory(true);
            GC.WaitForPendingFinalizers();
          


        }                  

        /// <summary>
        /// Обработка работы нажатия в фильтре кнопки 'ОК' в зависимости от режима
        /// </summary>
        /// <param name="isOkBtnClicked"></param>
        private void okhandlingStatesDepend(bool isOkBtnClicked)
        {
            // Skips all work once OK has already been handled, so the click handler and
            // FormClosing never run it twice.
            if (!isOkBtnClicked)
            {
             
                switch (filterStates)
                {
                    case FilterFormStates.GRID_DATASET_FILTRED:
                        // The cast gives null when the current filter model is not a
                        // DefaultGridFilterModel; then the Filtred flag is simply not tracked.
                        DefaultGridFilterModel dgfm = 
                             dataModel .getSqlTxts() .getCurrentFilterModel() as DefaultGridFilterModel;
                        if (dgfm != null)
                        {
                            dgfm.Filtred = false;
                        }
                        // Filtred is cleared first and set again only for a non-empty expression;
                        // an empty expression leaves it false and applyFilter shows every row.
                        String exprForFilter = dataModel.getSqlTxts().getCurrentFilterModel().getExpressionForDataView();
                        if (!String.IsNullOrEmpty(exprForFilter))
                        {
                            if (dgfm != null)
                            {
                                dgfm.Filtred = true;
                            }
                        }
                        applyFilter(ref dataModel, ref DbGrid, exprForFilter);
                        break;
                    case FilterFormStates.REPORT_FILTRED:
                        // Report mode hands the work to doReportWork, which derived report forms
                        // replace.
                        doReportWork();
                        break;
                }                
            }
        }

        /// <summary>
        /// Применяет фильтр к данным и заново привязывает их к гриду
        /// </summary>
        /// <param name="dataModel"></param>
        /// <param name="DbGrid"></param>
        /// <param name="filterStr"></param>
        public static void applyFilter(ref DataModel dataModel, ref DataGridView DbGrid,  String filterStr)
        {          
            // The filter is set on the model's work view itself, so any other consumer of that
            // view sees the same rows.
            DataView dv = dataModel.getWorkView();
            dv.RowFilter = filterStr;
            // A new BindingSource is built on each call, and assigning it to the grid replaces
            // whatever source the grid had.
            BindingSource newBind = new BindingSource();
            // The binding source hands its own Filter to the view it is given (Mono), so it carries the same one.
            newBind.Filter = filterStr;
            // A grid in virtual mode is cleared first, which also switches VirtualMode off, so it
            // is rebound as an ordinary data-bound grid.
            if (DbGrid.VirtualMode)
            {
                clearDbGrid(ref DbGrid);
            }
           
            newBind.DataSource = dv;
            DbGrid.DataSource = newBind;            

        }

        /// <summary>
        /// Очищает грид
        /// </summary>
        /// <param name="DbGrid"></param>
        protected static void clearDbGrid(ref DataGridView DbGrid)
        {
            // Bindings and rows go first, then the row count and columns; VirtualMode is turned
            // off only after everything is emptied.
            DbGrid.DataBindings.Clear();
            DbGrid.Rows.Clear();
            DbGrid.RowCount = 0;
            DbGrid.Columns.Clear();            
            DbGrid.Refresh();
            DbGrid.VirtualMode = false;
        }

        private void ForOneTableViewFilterBaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
           
            // The result comes from the button that closed the form: OK from okBtn, Retry from
            // clearBtn, Cancel from cancelBtn.
            switch (DialogResult)
            {
                case DialogResult.OK:                    
                    // After an OK click isOkBtnClicked is already true, so this does work only
                    // when the form closes with OK set some other way.
                    this.okhandlingStatesDepend(isOkBtnClicked);
                    break;
                // Retry cancels the close, keeping the form open, and resets the active filter to
                // use all query fields: the data model's current filter in grid mode, the stored
                // filterModel in report mode.
                case DialogResult.Retry:
                    switch (filterStates)
                    {
                        case FilterFormStates.GRID_DATASET_FILTRED:
                            MessageBox.Show("Clear");
                            e.Cancel = true;
                            this.dataModel.getSqlTxts().getCurrentFilterModel().
                                useAllFieldsFromQueryInFilter(true);
                            break;
                        case FilterFormStates.REPORT_FILTRED:
                            e.Cancel = true;
                            this.filterModel.useAllFieldsFromQueryInFilter(true);
                            break;
                    }
                    break;
            }
            
            // Runs on every closing attempt, including Retry ones that were cancelled above.
            FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();         
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Handling runs before the flag is set, so the first click does the work and the later
            // FormClosing call with OK skips it.
            this.okhandlingStatesDepend(this.isOkBtnClicked);
            this.isOkBtnClicked = true;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so FormClosing performs no filter or report
            // work.
            this.Close();
        }

        private void clearBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// После окончательного закрытия окна
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ForOneTableViewFilterBaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Fires only after a close that was not cancelled, then hands off to the overridable
            // release hook.
            doFreeMemyActionsAfterCloseWindow();
        }

        /// <summary>
        /// Действия, возвращающие использованную память после закрытия окна
        /// </summary>
        protected virtual void doFreeMemyActionsAfterCloseWindow()
        {
            // Derived forms can extend this; replacing it without calling the base drops the
            // DataModel memory release.
            doFreMemoryActionDefaultRealize();
   
        }

        /// <summary>
        /// Возвращает кол-вол памяти, выделенное программой в операционной системе
        /// </summary>
        private void doFreMemoryActionDefaultRealize()
        {
            DataModel.tryFreeMemory();
        }

    }
}
