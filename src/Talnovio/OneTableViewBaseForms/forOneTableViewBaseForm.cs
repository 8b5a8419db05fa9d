/*
 * A base Windows Forms window that shows one database table in a grid and runs insert, edit,
 * delete, filter, search, print and column-layout actions on it. The constructor stores the
 * leading data model and the coordination system, which together supply Firebird connections,
 * lookups of other table models and the program's working date. On Load, the toolbar buttons are
 * enabled through overridable can* checks. The grid is then set up in binding or virtual mode and
 * laid out from the model's field descriptions. Inserts and edits open an editor dialog and pass
 * its result to FormGlobalFunctions between overridable before and after hooks, and inserts also
 * reserve a code from the model's code table and later mark it free or in use. Derived forms
 * redirect most of this work by overriding getWorkingDataModel and getWorkingDbGrid.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerMainWindow;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Talnovio.SimpleReport;
using Talnovio.SystemFunctions;
using FirebirdSql.Data.FirebirdClient;
using System.ComponentModel;

namespace Talnovio.OneTableViewBaseForms
{
    public class forOneTableViewBaseForm : Form, IOpenSelect, IforOneTableViewBaseForm
    {
        /// <summary>
        /// Upper bound on the rows a virtual-mode grid starts with. The scroll handler adds rows
        /// one at a time beyond it.
        /// </summary>
        protected const int rowCountInWindow = 20;

        /// <summary>
        /// Target of every IOpenSelect member of this form. It is created only by the constructor
        /// that takes a data model, so it stays null after the parameterless constructor.
        /// </summary>
        protected IOpenSelect openSelectFunctions;

        /// <summary>
        /// Read by the double-click handler to choose between editing a row and returning it as a
        /// selection.
        /// </summary>
        protected FormStates state;

        /// <summary>
        /// Built over firstDbGrid in both constructors. It answers the grid-present, filter, print,
        /// binding-mode and grid-type questions that drive the actions below.
        /// </summary>
        protected FormManager formManager;

        protected ColumnInfoForGridSort[] columnsForSort = new ColumnInfoForGridSort[3];
        
        protected InserUpdateActionStatus insertUpdateActionStatus = InserUpdateActionStatus.DEFAULT;
 
        /// <summary>
        /// Result of the most recent insert dialog, read by doBeforeInsertAction and
        /// doAfterInsertAction. The initial None counts as a cancel, because it is neither Yes nor
        /// OK.
        /// </summary>
        protected DialogResult addEditLastCallResult = DialogResult.None;

        /// <summary>
        /// Owns the report manager, report slot and export filters created in InitializeComponent.
        /// Dispose releases them through this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The grid returned by the base getWorkingDbGrid. setVisibleColums, initDataGridViewColums
        /// and the sort handlers use it directly even when a derived form works on another grid.
        /// </summary>
        public System.Windows.Forms.DataGridView firstDbGrid;
        private System.Windows.Forms.ToolStripButton delBtn;
        private System.Windows.Forms.ToolStripButton editBtn;
        private System.Windows.Forms.ToolStripButton insBtn;
        public System.Windows.Forms.Panel buttonsPanel;
        public System.Windows.Forms.ToolStrip toolBar;
        public System.Windows.Forms.SplitContainer splitter;
        private System.Windows.Forms.ToolStripButton cancelDelBtn;
        private System.Windows.Forms.ToolStripButton accountingBtn;
        private System.Windows.Forms.ToolStripButton cancelAccountBtn;
        public System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.ToolStripButton searchBtn;
        private System.Windows.Forms.ToolStripButton filterBtn;
        private System.Windows.Forms.ToolStripButton updateSqlTxtsFieldsInfoArray;
        private System.Windows.Forms.ToolStripButton toolStripBtnPreView;
        private System.Windows.Forms.ToolStripButton toolStripBtnConfigColumns;
        public System.Windows.Forms.ToolStripButton printBtn;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManagerForPrint;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter excelExportFilter1;
        private PerpetuumSoft.Reporting.Export.Rtf.RtfExportFilter rtfExportFilter1;
        private PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter excelXmlExportFilter1;

        /// <summary>
        /// Null when the form was built with the parameterless constructor.
        /// </summary>
        public IOpenSelect OpenSelectFunctions
        {

            get
            {
                return openSelectFunctions;
            }
        }


        public FormStates FormState
        {
            get { return state; }
        }

        protected void setInserUpdateActionStatus(InserUpdateActionStatus newStatus)
        {
            insertUpdateActionStatus = newStatus;
        }

        protected void setAddEditLastCallResult(DialogResult dialogResult)
        {
            addEditLastCallResult = dialogResult;
        }

 

        public DataRow selectedRow;
        /// <summary>
        /// Source of connections, other table models and describeModel. It is exposed read-only
        /// through both properties below. Inserts, deletes, closing and the year check all need it
        /// set.
        /// </summary>
        public
            IManagerCoordinationSystem managerCoordinationSystem;


        protected IManagerCoordinationSystem ManagerCoordinationSys
        {
            get
            {
                return managerCoordinationSystem;
            }
        }

       public IManagerCoordinationSystem CurrentManagerCoordinationSystem
        {
           get
           {
               return managerCoordinationSystem;
           }
        }



        protected void setState(FormStates newState)
        {
            state = newState;
        }

        /// <summary>
        /// The leading model given to the constructor. Most actions go through getWorkingDataModel
        /// instead, which returns this same object unless a derived form overrides it.
        /// </summary>
        protected DataModel dataModel;

        public DataModel getLeadingDataModel()
        { return dataModel; }

 

        /// <summary>
        /// Each IOpenSelect member from here to fillDependedDataModelsForDataModel forwards
        /// unchanged to openSelectFunctions, so this form can be handed out wherever an IOpenSelect
        /// is expected.
        /// </summary>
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
            return openSelectFunctions.openSelectedWindowWithFilterModelToEdit(nameTable , ref filterModel);
        }

        public SendQueryParam openSelectedWindow(string nameTable)
        {
            return openSelectFunctions.openSelectedWindow(nameTable);
        }

        public DataModel getDataModelForTable(string tableName)
        {
            return openSelectFunctions.getDataModelForTable(tableName);
        }

        public DataModel getEmptyDataModelForTable(string tableName)
        {
            return openSelectFunctions.getEmptyDataModelForTable(tableName);
        }

        public DataModel getDataModelForTableIgnorePreloadTables(string tableName)
        {
            return openSelectFunctions.getDataModelForTableIgnorePreloadTables(tableName);
        }

        public SendQueryParam openSelectedWindowWithFilterModel(string nameTable, ref FilterModel filterModel)
        {
            return openSelectFunctions.openSelectedWindowWithFilterModel(nameTable, ref filterModel);
        }

        public DataModel getDataModelWithFilterModelForTable(string tableName,ref FilterModel filterModel)
        {
            return openSelectFunctions.getDataModelWithFilterModelForTable(tableName, ref filterModel) ;
        }

        public DataModel getDataModelWithDependedModelsForTable(string tableName,
                                                                List<string> dependedModels,
                                                                string selectedIdInMainTable)
        {
            return openSelectFunctions.getDataModelWithDependedModelsForTable(tableName, dependedModels,
                                                                              selectedIdInMainTable);
        }

        public void fillDependedDataModelsForDataModelSelectId(
            ref DataModel mainDataModel,
            List<string> dependedModels,
            string selectedIdInMainTable)
        {
            openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref mainDataModel, dependedModels,
                                                                              selectedIdInMainTable);
        }

        public void fillDependedDataModelsForDataModel(ref DataModel mainDataModel,
                                                                List<string> dependedModels)
        {
            openSelectFunctions.fillDependedDataModelsForDataModel(ref mainDataModel, dependedModels );
        }

        /// <summary>
        /// The model that grid setup, row lookup, editing, inserting, filtering and layout saving
        /// work on. The leading dataModel is still read directly by getCurDataRowFromBindingByGrid,
        /// the insert hooks, createDataSetForPrint, configFieldsModelInDataModel and the
        /// configDbGrid error message, so an override must keep the two consistent.
        /// </summary>
        protected virtual DataModel getWorkingDataModel()
        {
            return dataModel;
        }

        public DataModel getCurWorkingDataModel()
        {
            return getWorkingDataModel();
        }

        /// <summary>
        /// The grid paired with getWorkingDataModel. An override should return a grid whose column
        /// names match that model's field names, since every layout step looks columns up by field
        /// name.
        /// </summary>
        protected virtual DataGridView getWorkingDbGrid()
        {
            return firstDbGrid;
        }

        public DataGridView getCurWorkingDbGrid()
        {
          return  getWorkingDbGrid();
        }

        /// <summary>
        /// Applies captions, visibility, order, width and cell style from fieldsModel to the
        /// working grid. Every field name must match a grid column, or the indexer returns null and
        /// a NullReferenceException names the field.
        /// </summary>
        protected virtual void setConfigColumns()
        {
            DataModel curDataModel = getWorkingDataModel();
            DataGridView dataGridView = getWorkingDbGrid();
            // Row headers size to their content, while column auto-sizing is switched off so the
            // widths assigned from fieldsModel below are kept.
            dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            ArrayList indexOfVisibleColumn = new ArrayList();
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            int curIndex = 0;
            int vis = 0;
            try
            {
         
                for (curIndex = 0; curIndex < curDataModel.fieldsModel.Length; curIndex++)
                {
                  // In virtual mode the grid has no data binding, so columns must be created by
                  // field name before they can be configured; in binding mode they already come
                  // from the data set.
                  if ((dataGridView.VirtualMode)  && (formManager.GridType == GridTypes.VIRTUAL_MODE))
                    {
                        if (!dataGridView.Columns.Contains(curDataModel.fieldsModel[curIndex].name))
                            dataGridView.Columns.Add(curDataModel.fieldsModel[curIndex].name, curDataModel.fieldsModel[curIndex].name);
                    }
                   
                    dataGridView.Columns[curDataModel.fieldsModel[curIndex].name].HeaderText =
                        curDataModel.fieldsModel[curIndex].columnDisplayInfo.caption;
                    
                    dataGridView.Columns[curDataModel.fieldsModel[curIndex].name].Visible =
                        curDataModel.fieldsModel[curIndex].columnDisplayInfo.visible;
                    
                    dataGridView.Columns[curDataModel.fieldsModel[curIndex].name].DisplayIndex =
                        curDataModel.fieldsModel[curIndex].columnDisplayInfo.index;
                    // A stored width outside what the grid accepts throws; the column then keeps
                    // its current width instead of aborting the whole layout.
                    try
                    {
                        dataGridView.Columns[curDataModel.fieldsModel[curIndex].name].Width =
                       curDataModel.fieldsModel[curIndex].columnDisplayInfo.width;
                    }
                    catch
                    { 
                   
                    }

                    // Each column gets its own Tahoma 10 bold font object, which replaces the
                    // bold-italic row style set in InitializeComponent for these cells.
                    dataGridView.Columns[curDataModel.fieldsModel[curIndex].name].DefaultCellStyle.Font =
                        new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);

                    dataGridView.Columns[curDataModel.fieldsModel[curIndex].name].DefaultCellStyle.WrapMode =DataGridViewTriState.False ;
           
                  
                    dataGridView.Columns[curDataModel.fieldsModel[curIndex].name].DefaultCellStyle.Alignment =
                        System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
                    // Float and Double columns show two decimals with Russian number formatting,
                    // e.g. 1234.5 is shown as "1234,50".
                    if (isDoubleFloat(curDataModel.fieldsModel[curIndex].type))
                    {
                        dataGridView.Columns[curDataModel.fieldsModel[curIndex].name].DefaultCellStyle.FormatProvider =
                            new System.Globalization.CultureInfo("ru-RU");
                        dataGridView.Columns[curDataModel.fieldsModel[curIndex].name].DefaultCellStyle.Format =
                            "F02";
                    }
                    // indexOfVisibleColumn records positions in fieldsModel rather than display
                    // positions, so the Fill column chosen below may not be the rightmost one on
                    // screen.
                    if (dataGridView.Columns[curDataModel.fieldsModel[curIndex].name].Visible)
                        indexOfVisibleColumn.Add(curIndex);              
                   
                }
            }
            catch (NullReferenceException)
            {
                // Rethrown with the column name so configDbGrid can report which field description
                // is broken; curIndex still points at the failing field here.
                throw new NullReferenceException("проблема в столбце "+curDataModel.fieldsModel[curIndex].name);
            }


            // The last column marked visible in fieldsModel order fills the remaining width, but
            // never shrinks below its stored width. If no column is visible the list is empty and
            // this index throws.
            vis = (int)indexOfVisibleColumn[indexOfVisibleColumn.Count - 1];
                dataGridView.Columns[curDataModel.fieldsModel[vis].name].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns[curDataModel.fieldsModel[vis].name].MinimumWidth =
                    curDataModel.fieldsModel[vis].columnDisplayInfo.width;
     
         // A column with an empty name, when present, is removed in virtual mode; CellValueNeeded
         // also skips empty names.
         if ((dataGridView.VirtualMode) && (formManager.GridType == GridTypes.VIRTUAL_MODE))
         {
             if (dataGridView.Columns.Contains(""))
             {      
                  dataGridView.Columns.Remove("");
             }
         }
                
           
       
        }

        /// <summary>
        /// Only Float and Double get the two-decimal format; every other Firebird type keeps the
        /// grid's default formatting.
        /// </summary>
        private static bool isDoubleFloat(FbDbType curColumnTypeFromDataModel)
        {
            return curColumnTypeFromDataModel == FbDbType.Float || curColumnTypeFromDataModel == FbDbType.Double;
        }

        /// <summary>
        /// Gives the position of the view row's underlying DataRow in the named table, or -1 when
        /// the row is not in that table. Neither ref argument is reassigned.
        /// </summary>
        private int findRowFromDataRowViewInDataSet(ref DataRowView drv, ref DataSet ds, string tableName)
        {
            return ds.Tables[tableName].Rows.IndexOf(drv.Row);
        }

        /// <summary>
        /// Default single-table editor, opened at row numRow of dataModel. A derived form can
        /// override this method or createAddEditForm to open its own editor.
        /// </summary>
        protected virtual forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new forOneTableAddEditBaseForm(dataModel, numRow, managerCoordinationSystem);
        }


        /// <summary>
        /// The base form has no master-detail editor and returns null. Only an override supplies
        /// one.
        /// </summary>
        protected virtual IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow , string idMasterTable)
        {
            return null ;
        }  

        /// <summary>
        /// The filter dialog receives the model, the grid and the coordination system, so it can
        /// change what the grid shows.
        /// </summary>
        protected virtual Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
             return new ForOneTableViewFilterBaseForm(dm, dgv, mcs);

        }

        /// <summary>
        /// Runs only when a grid is present and formManager allows filtering. The dialog result is
        /// not checked, so the column layout from fieldsModel is reapplied after any close of the
        /// filter form.
        /// </summary>
        public void filterRows()
        {
            if (formManager.isDbGridPresent())
            {
                if (formManager.canFiltred())
                {
                    DataModel curDataModel = getCurWorkingDataModel();
                    DataGridView curDataGridView = getCurWorkingDbGrid();
                    IManagerCoordinationSystem mcs = managerCoordinationSystem;
                    Form filterForm = createFilterForm(curDataModel, curDataGridView, mcs);
                    filterForm.ShowDialog();
                    setConfigColumns();
                }
            }
        }
 
        /// <summary>
        /// Both editRow and insertRow obtain their editor here, so overriding this one method
        /// changes the editor for both actions.
        /// </summary>
        protected virtual Form createAddEditForm(DataModel dm, int numRow)
        {
            return createAddForm(dm, numRow);
        }

        /// <summary>
        /// A negative index from the data set means no current row; 0 is returned instead, so
        /// callers always get a usable index into a non-empty table.
        /// </summary>
        public int getNumberCurentRowFromGrid()
        {
            DataGridView dataGridView = getWorkingDbGrid();
            DataModel dm = getWorkingDataModel();
            // FormGlobalFunctions maps the grid's current row to a row index in the model's data
            // set. Any negative result is treated as no current row.
            int  result=  FormGlobalFunctions.getNumCurrentRowFromDataSet(dataGridView ,ref dm);
            if (result >= 0)
            {
                return result;
            }
            else
            {
                return 0;
            }
           
        }

        public DataRow getCurDataRowFromBindingByGrid()
        {
            int curIndex = getNumberCurentRowFromGrid();
            DataModel dm = getWorkingDataModel();
            dm.setIndexForSelectedRow(curIndex);
            // Reads from the leading model, while the index above was set on the working model;
            // they differ only when a subclass overrides getWorkingDataModel.
            return dataModel.getSelectedRow();
        }


        /// <summary>
        /// Edits only when the grid has focus, so a row the user did not pick is never opened. The
        /// model id is set to the editor's hash code before the dialog opens, and an empty
        /// IdFromTableCode means no new code is reserved for an edit.
        /// </summary>
        public void editRow()
        {
           if (formManager.isDbGridPresent())
           {
               DataGridView dataGridView = getWorkingDbGrid();
               if (!dataGridView.ContainsFocus)
               {
                   return;
               }
               if (canEditActionExecute())
                   {
 
                        DataModel dm = getWorkingDataModel();
                         // A negative row number, which means no current row, skips the whole edit
                         // with no message.
                         int numRow = FormGlobalFunctions.getNumCurrentRowFromDataSet(dataGridView ,ref dm);
                        if (numRow >= 0)
                        {
                               Form af = createAddEditForm(dm, numRow);
                               dm.setDataModelId(af.GetHashCode().ToString());
                               dm.setIndexForSelectedRow(numRow);
                               // addEditLastCallResult is not updated by an edit, so any hook that
                               // reads it still sees the result of the last insert dialog.
                               dm.IdFromTableCode = "";
                               af.ShowDialog();
                               // applyUserUpdate receives the editor's DialogResult, so it decides
                               // whether the edited row is kept. The hooks always run around it,
                               // whatever button closed the dialog.
                               doBeforeUpdateAction();
                               FormGlobalFunctions.applyUserUpdate(dm, af.DialogResult, numRow);
                               doAfterUpdateAction();
                        }
                   }
            }
        }

        /// <summary>
        /// Empty hook that a derived form can override to act just before an edit is applied.
        /// </summary>
        protected virtual void doBeforeUpdateAction()
        {
  
        }

        /// <summary>
        /// Empty hook that a derived form can override to act just after an edit is applied.
        /// </summary>
        protected virtual void doAfterUpdateAction()
        {

        }

        /// <summary>
        /// Puts a freshly generated code into the coding field of row numRow and returns the
        /// code-table id through id. Nothing happens when the model has no code table; when the
        /// table exists but no coding field is set, a warning is shown and id stays null.
        /// </summary>
        public static void setCodeInField(ref IManagerCoordinationSystem managerCoordinationSystem, ref DataModel dm,  int numRow , out string id )
        {
            ArrayList errors = new ArrayList();
            // This connection is used only for the code-table checks. genDefaultCode asks the
            // coordination system for another new connection of its own.
            FbConnection connection = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);
            id = null;
            if (DataModel.isExistsTable(connection, dm.CodeTableName))
            {
                string fieldForCoding = DataModel.getFieldNameForSetCode(ref connection, ref dm);
                if (string.IsNullOrEmpty(fieldForCoding))
                {
                    MessageBox.Show("Для таблицы " + dm.TableName + " существует таблица кодов " + dm.CodeTableName + " но не указано в SqlFieldInfoArray столбец для кодирования",
                        "Ошибка в механизме кодирования",
                        MessageBoxButtons.OK,
                         MessageBoxIcon.Warning);
                    return;
                }

                 string value=    genDefaultCode( ref managerCoordinationSystem,ref dm , out id);
               // Row numRow becomes the model's selected row before the generated code is written
               // into the first table of its data set.
               dm.IndexSelectedRow = numRow ;
               dm.getDataSource().Tables[0].Rows[numRow][fieldForCoding] =
                   value ;

            }

        }

        /// <summary>
        /// Takes the next code from the code table; the one-space template is passed with
        /// AFTER_CODER.
        /// </summary>
        public static string genDefaultCode(ref IManagerCoordinationSystem managerCoordinationSystem, ref DataModel dataModel, out string id)
        {
            string shablon = " ";
            ArrayList errors = new ArrayList();
            // The template and its position are passed with this connection to dataModel.getCode,
            // which both produces the code string and returns the code-table id through id.
            FbConnection connection = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);
            return dataModel.getCode(DataModel.ShablonPosition.AFTER_CODER, shablon, out id, ref connection);

        }

        /// <summary>
        /// Insert sequence: reserve a code into the new row, show the editor, check the code is
        /// still unique, then apply the insert between the before and after hooks. The order
        /// matters: the hooks read addEditLastCallResult, so it must be set right after the dialog
        /// closes.
        /// </summary>
        public void insertRow()
        {
            if (formManager.isDbGridPresent())
            {
  
                if (canInsertActionExecute())
                {
                  
                    // For an insert, the model id is this form's hash code. An edit uses the
                    // editor's hash code instead.
                    DataModel curDataModel = getCurrentDataModelAndSetIdDM();
                    int newRowNumber = FormGlobalFunctions.getNumNewRow(curDataModel);
                     // The code is written into the new row before the editor opens, so the dialog
                     // starts with it already filled in and IdFromTableCode records which
                     // code-table entry was taken.
                     setCodeForFieldInDataModel(ref managerCoordinationSystem, ref curDataModel, newRowNumber);
                    Form af = createAddEditForm(curDataModel, newRowNumber);
                    af.ShowDialog();
                    // The dialog result must be stored before the code check and the hooks,
                    // because doBeforeInsertAction and doAfterInsertAction decide between freeing
                    // the code and marking it in use from this value.
                    setAddEditLastCallResult(af.DialogResult);
                    // When the code is missing or duplicated, the insert is abandoned before
                    // applyUserInsert, so the row is never written.
                    if (ifCodePresentAndWrong(ref managerCoordinationSystem, ref  curDataModel, newRowNumber))
                    {
                        MessageBox.Show("К сожалению ошибка автоматически неустранима. Перезапустите программу и повторите ввод.", 
                            "Нужна ваша помощь!", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        return;
                    }
                    doBeforeInsertAction();
                    FormGlobalFunctions.applyUserInsert(curDataModel, af.DialogResult, newRowNumber);
                    doAfterInsertAction();
                    // Clears all Firebird connection pools, since each coding step above opens its
                    // own new connection.
                    FbConnection.ClearAllPools();
                 
                    
                }
           }
        }


        /// <summary>
        /// Returns true when the coding setup is incomplete or the code in the new row already
        /// exists in the table for a model not yet saved. In the duplicate case the code is first
        /// passed to fixCodeValue, then reported to the user.
        /// </summary>
        public static bool ifCodePresentAndWrong(ref IManagerCoordinationSystem managerCoordinationSystem, 
            ref DataModel  dm, int newRowNumber)
        {
            bool result = false ;
           try
            { 
            ArrayList errors = new ArrayList();
            // Only CodeValueNotUnicException is caught below. A failure while connecting or
            // querying propagates to the caller of insertRow.
            FbConnection connection = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);
            if (DataModel.isExistsTable(connection, dm.CodeTableName))
            {
                string fieldForCoding = DataModel.getFieldNameForSetCode(ref connection, ref dm);
                if (string.IsNullOrEmpty(fieldForCoding)) 
                {
                MessageBox.Show("Для таблицы " + dm.TableName + " существует таблица кодов " + dm.CodeTableName + " но не указано в SqlFieldInfoArray столбец для кодирования",
                         "Ошибка в механизме кодирования",
                         MessageBoxButtons.OK,
                          MessageBoxIcon.Warning);
                return true ;
                }
                dm.IndexSelectedRow = newRowNumber;
                // The code is read back from the row after the editor closed, so a value the user
                // typed over the generated one is what gets checked.
                string value = dm.getDataSource().Tables[0].Rows[newRowNumber][fieldForCoding].ToString();
                // A model already saved is not checked for duplicates, so only unsaved inserts can
                // fail here.
                if ((!dm.ALLReadySaved) && (dm.ifCodeValueExist(value , ref connection)) )
                { 
                    ManagerConnectionSystem mes = managerCoordinationSystem.getManagerConnectionSystem();
                    dm.fixCodeValue(value , ref  mes);
                       // Raised only to jump to the catch below, which shows the message and sets
                       // the result to true.
                       throw new CodeValueNotUnicException (" В таблице " + dm.TableName + " нарушена уникальность кодового поля");
                
                              
                }
            }
            }
            catch (CodeValueNotUnicException ex)
            {
                 MessageBox.Show("Обнаружено повторение кода."+ex.Message, "Внимание.",MessageBoxButtons.OK,MessageBoxIcon.Error);
                  result = true ;
              
                
            }

            return result ;
        }

    


        /// <summary>
        /// id stays null when there is no code table or no coding field, so IdFromTableCode becomes
        /// null here. editRow sets it to an empty string instead.
        /// </summary>
        public static void setCodeForFieldInDataModel(ref IManagerCoordinationSystem managerCoordinationSystem, ref DataModel dm, int newRowNumber)
        {
            string id=null;
             setCodeInField(ref managerCoordinationSystem, ref dm, newRowNumber, out id);
             dm.IdFromTableCode = id;
            
        }


        /// <summary>
        /// Every insert from this form gives the working model the same id, because it comes from
        /// the form's own hash code.
        /// </summary>
        private DataModel getCurrentDataModelAndSetIdDM()
        {
            DataModel result = getWorkingDataModel();
            result.setDataModelId(this.GetHashCode().ToString());
            return result;
        }

        /// <summary>
        /// The editor was cancelled (neither Yes nor OK), so the reserved code is marked FREE
        /// in the code table. The open connection and transaction are not committed or disposed
        /// here.
        /// </summary>
        protected virtual void doBeforeInsertAction()
        {


            if (!((addEditLastCallResult == DialogResult.Yes) || (addEditLastCallResult == DialogResult.OK)))
            {

                ArrayList errors = new ArrayList();
                // This connection serves only the existence test. The status change below runs on
                // a second, opened connection inside its own transaction.
                FbConnection connection = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);

                if (DataModel.isExistsTable(connection, dataModel.CodeTableName))
                {

                    FbConnection fbConnection = managerCoordinationSystem.getManagerConnectionSystem().getNewOpenConnection(ref errors);
                    FbTransaction fbTransaction = fbConnection.BeginTransaction();
                    // The status is changed on the leading dataModel field, not on
                    // getWorkingDataModel, so a derived form with a different working model frees
                    // the leading model's code.
                    DataModel.changeCodeStatus(ref fbConnection, ref fbTransaction, ref dataModel, DataModel.CodeStatus.FREE);

                }
            }
        }

        /// <summary>
        /// The row was accepted, so its code is moved to INUSE.
        /// </summary>
        protected virtual void doAfterInsertAction()
        {

            // Yes and OK are the only dialog results that count as an accepted insert. This
            // mirrors the negated test in doBeforeInsertAction, so exactly one of the two hooks
            // changes the code status.
            if ((addEditLastCallResult == DialogResult.Yes) || (addEditLastCallResult == DialogResult.OK))
            {
                ArrayList errors = new ArrayList();
                FbConnection connection = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);

                if (DataModel.isExistsTable(connection, dataModel.CodeTableName))
                {

                    FbConnection fbConnection = managerCoordinationSystem.getManagerConnectionSystem().getNewOpenConnection(ref errors);
                    FbTransaction fbTransaction = fbConnection.BeginTransaction();
                    // As in doBeforeInsertAction, the leading dataModel is passed and the
                    // transaction is handed over to changeCodeStatus without being committed here.
                    DataModel.changeCodeStatus(ref fbConnection, ref fbTransaction, ref dataModel, DataModel.CodeStatus.INUSE);

                }

            }
        }

        /// <summary>
        /// The parameterless constructor leaves the data model and the coordination system unset;
        /// they must be supplied before any data action.
        /// </summary>
        protected forOneTableViewBaseForm()
        {
            InitializeComponent();
            // FormManager must be built after InitializeComponent, because firstDbGrid only exists
            // once that method has run.
            formManager = new FormManager(this,firstDbGrid );
            formManager.setFormType(FormTypes.ONETABLEVIEW_FORM);
        }

 
        /// <summary>
        /// Sets the double-buffer, user-paint and all-painting-in-WM_PAINT style bits together.
        /// UpdateStyles then applies them to the window, which reduces flicker while the grid
        /// repaints.
        /// </summary>
        public  void EnableDoubleBuffering()
{
    // Set the value of the double-buffering style bits to true.
    this.SetStyle(ControlStyles.DoubleBuffer |
       ControlStyles.UserPaint |
       ControlStyles.AllPaintingInWmPaint,
       true);
    
    this.UpdateStyles();
}

        /// <summary>
        /// Replaces only the leading model. The model id and the openSelectFunctions object built
        /// in the constructor still refer to the earlier setup.
        /// </summary>
        public void setCreatedAndFillingDataModel(ref DataModel newDataModel)
        {
            dataModel = newDataModel;
        }

      /// <summary>
      /// The data model must be non-null: its authorization system and id are used here. The model
      /// id is the form's hash code.
      /// </summary>
      public forOneTableViewBaseForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
        {
            EnableDoubleBuffering();
            InitializeComponent();
            dataModel = model;
            setState(state);
            selectedRow = null;
            // managerCoordinationSystem is assigned before openSelectFunctions is created, because
            // DefaultIOpenSelectRelease receives it together with this form and the model's
            // authorization system.
            managerCoordinationSystem = manCoordinationSys;
            openSelectFunctions = new DefaultIOpenSelectRelease(this, managerCoordinationSystem, dataModel.getAutorisationSystem());
          dataModel.setDataModelId(GetHashCode().ToString());
            // Created after InitializeComponent for the same reason as in the parameterless
            // constructor: it needs the finished firstDbGrid.
            formManager = new FormManager(this, firstDbGrid);
            formManager.setFormType(FormTypes.ONETABLEVIEW_FORM);

        }
        

       void DepartmantsFormActivated(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The can* methods from here to canSetEnableSearchBtn all return true in the base form. A
        /// derived form overrides one of them to hide or disable a single button.
        /// </summary>
        protected virtual bool canExecuteGridPreView()
        {
            return true;    
        }

        protected virtual bool canShowGridPreViewBtn()
        {
            return true;
        }



        protected virtual bool canConfigColumnsVisible()
        {
          return  true;
        }

        protected virtual bool canShowConfigColumnsVisibleBtn()
        {
            return true;
        }

        protected virtual bool canShowSearchBtn()
        {
            return true;
        }

        protected virtual bool canSetEnableSearchBtn()
        {
            return true;
        } 


        /// <summary>
        /// Every action button starts disabled, and each is then enabled only by its own check, so
        /// an overriding can* method controls a single button.
        /// </summary>
        public virtual void configFormCaptionAction()
        {
            filterBtn.Enabled = false;
            searchBtn.Enabled = false;
            searchBtn.Visible = false;
            printBtn.Enabled = false;
            printBtn.Visible = false;
            insBtn.Enabled = false;
            editBtn.Enabled = false;
            delBtn.Enabled = false;
            updateSqlTxtsFieldsInfoArray.Enabled = false;

            // Visibility and enabling of the search button are decided by separate checks, so it
            // can end up enabled but hidden.
            if (canShowSearchBtn())
                searchBtn.Visible = true;

                if (canSetEnableSearchBtn())
                {
                    searchBtn.Enabled = true;
                }

                // The preview and column-configuration buttons are not reset at the top of this
                // method. Each is set on both branches here instead, so both buttons always
                // reflect the current checks.
                if (canExecuteGridPreView())
                    toolStripBtnPreView.Enabled = true;
                else
                    toolStripBtnPreView.Enabled = false;

                if (canShowGridPreViewBtn())
                    toolStripBtnPreView.Visible = true;
                else
                    toolStripBtnPreView.Visible = false;

            if  (canConfigColumnsVisible())
                toolStripBtnConfigColumns.Enabled = true;
            else
                toolStripBtnConfigColumns.Enabled = false;

                if (canShowConfigColumnsVisibleBtn())
                    toolStripBtnConfigColumns.Visible = true;
                else
                    toolStripBtnConfigColumns.Visible = false;

            // Filter and print availability come from formManager rather than from overridable
            // can* methods.
            if (formManager.canFiltred())
                filterBtn.Enabled = true;
            if (formManager.canPrinting())
            {
                printBtn.Visible = true;
                printBtn.Enabled = true;
            }

            // canInsertActionExecute also clears AllNededFieldFill and HasDetail on the leading
            // model, so every call to this method resets those flags as a side effect.
            if (canInsertActionExecute())
                insBtn.Enabled = true;

            if (canEditActionExecute())
            {
                editBtn.Enabled = true;
            }
            // The delete button is enabled from the check without the confirmation dialog, so
            // configuring the toolbar never shows the delete question.
            if (canDelActionExecuteForeEnabledButtons())
            {
                delBtn.Enabled = true;
            }

            if (canStoreGrid())
                updateSqlTxtsFieldsInfoArray.Enabled = true;

        }

        /// <summary>
        /// Default permission for the button that saves the grid layout through storeGrid.
        /// </summary>
        protected virtual bool canStoreGrid()
        { return true; }

        public void configDbGrid()
        {
            if (getWorkingDataModel() != null)
            {
                 // Binding or virtual mode is set first, because setConfigColumns looks up columns
                 // that binding creates, and in virtual mode it adds them itself.
                 configBindingOrSetVirtualMode();
                try
                {
                    setConfigColumns();
                }
                catch (NullReferenceException ex)
                {
                    // Only the NullReferenceException rethrown by setConfigColumns is turned into
                    // a message. Any other exception from the layout step propagates out of the
                    // Load handler.
                    MessageBox.Show("Не верно описаны столбцы для таблицы " + dataModel.TableName + " " + ex.Message
                        , "Ошибка в настройке SqlFieldsInfoArray",
                     MessageBoxButtons.OK,
                         MessageBoxIcon.Error);
                }

            }
        }


        /// <summary>
        /// formManager decides the mode. Binding attaches the model's binding data set, while
        /// virtual mode fills cells on demand from the model's table.
        /// </summary>
        private void configBindingOrSetVirtualMode()
        {
            if (formManager.isBindingModeActive())
            {
                setUpBinding();

            }
            else
            {
                setUpVirtualMode();

            }
        }


        /// <summary>
        /// Virtual mode starts with at most rowCountInWindow rows, e.g. a 500-row table starts with
        /// 20 grid rows and an empty table also gets 20. The scroll handler adds more rows later.
        /// </summary>
        protected virtual void setUpVirtualMode()
        {
            getWorkingDbGrid().VirtualMode = true;
            // Each call subscribes the handlers again, so the method is meant to run once per
            // grid.
            getWorkingDbGrid().CellValueNeeded += new DataGridViewCellValueEventHandler(dataGridView_CellValueNeeded);
            getWorkingDbGrid().Scroll += new ScrollEventHandler(forOneTableViewBaseForm_Scroll);

            DataModel dataModel = getWorkingDataModel();
            int maxCount = dataModel.getDataSource().Tables[dataModel.TableName].Rows.Count;

            // A table of 12 rows gives 12 grid rows. Tables of 0 or more than 20 rows both give 20
            // grid rows.
            if ((maxCount <= 0) || (rowCountInWindow < maxCount))
                getWorkingDbGrid().RowCount = rowCountInWindow;
            else
                getWorkingDbGrid().RowCount = maxCount;


        }

        /// <summary>
        /// The grid is bound to whatever getBindingDataSet returns, so the column names come from
        /// that source and must match the field names used by setConfigColumns.
        /// </summary>
        protected virtual void setUpBinding()
        {
            getWorkingDbGrid().DataSource = getWorkingDataModel().getBindingDataSet();
        }

        /// <summary>
        /// Each vertical scroll event adds one grid row until the grid row count reaches the table
        /// row count.
        /// </summary>
        void forOneTableViewBaseForm_Scroll(object sender, ScrollEventArgs e)
        {



            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                DataGridView dbGrid = getWorkingDbGrid();
                DataModel dataModel = getWorkingDataModel();
                // The row count is compared against the model's table on each event. Scrolling in
                // a grid not in virtual mode adds nothing.
                if ((dbGrid.VirtualMode) &&
                     (dbGrid.RowCount < dataModel.getDataSource().Tables[dataModel.TableName].Rows.Count))
                { dbGrid.Rows.Add(); }
            }

        }

        /// <summary>
        /// Supplies cell text from the data table by row index. Any date or text value that parses as
        /// a date is shown as a short date, so date-like strings in text columns are reformatted too.
        /// </summary>
        void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridView dbGrid = getWorkingDbGrid();
            DataModel dataModel = getWorkingDataModel();

      
            String colName = dbGrid.Columns[e.ColumnIndex].Name;
            String tableName = dataModel.TableName;
            // Columns without a name, or with a name not found in the table, stay blank.
            if (!String.IsNullOrEmpty(colName) && dataModel.getDataSource().Tables[tableName].Columns.Contains(colName))
            {
               
                    // Grid rows beyond the table stay blank. For an empty table, all 20 starting
                    // rows show no values.
                    if (e.RowIndex < dataModel.getDataSource().Tables[tableName].Rows.Count)
                    {
                        object rawValue = dataModel.getDataSource().Tables[tableName].Rows[e.RowIndex][colName];
                        String value = rawValue.ToString();
                        DateTime date;
                        // Values of other types, such as numbers, are shown through ToString even
                        // if the text would parse as a date.
                        if ((rawValue is DateTime || rawValue is string) && DateTime.TryParse(value, out date))
                        {
                            e.Value = date.ToShortDateString();
                        }
                        else
                            e.Value = value;

                    }
            }
        }

        /// <summary>
        /// Load runs once: the toolbar state is set first, then the grid is bound or put in virtual
        /// mode and laid out.
        /// </summary>
        public void DepartmantsFormLoad(object sender, EventArgs e)
        {
            configFormCaptionAction();

            configDbGrid();
        }

        void InsBtnClick(object sender, EventArgs e)
        {
            insertRow();
        }

        /// <summary>
        /// Resets the fill and detail flags on the leading model before each insert check, so a
        /// previous insert does not leave them set.
        /// </summary>
        protected virtual bool canInsertActionExecute()
        {

            DataModel dataModel = getLeadingDataModel();
            if (dataModel != null)
            {
                getLeadingDataModel().AllNededFieldFill = false;
                getLeadingDataModel().HasDetail = false;
            }
            if (checkAction())
                return true;
            else
                return false;
        }


        void EditBtnClick(object sender, EventArgs e)
        {
            editRow();
        }

        /// <summary>
        /// Edits are allowed by default with no year check, unlike inserts and deletes, which go
        /// through checkAction.
        /// </summary>
        protected virtual bool canEditActionExecute()
        {
                  return  true;
        }

        /// <summary>
        /// Changes are allowed only when the connection and the authorization system exist, and
        /// either the database does not depend on a year or its year equals the program's working
        /// date year, e.g. DataBaseYear 2023 and working date 15.03.2024 gives false.
        /// </summary>
        protected virtual bool checkAction()
        {
            if (managerCoordinationSystem == null)
            {
                return false;
            }

            ManagerConnectionSystem mcs = managerCoordinationSystem.getManagerConnectionSystem();
            if (mcs == null)
                return false;
            // A database that does not depend on a year allows changes without looking at the
            // model or the authorization system.
            if (mcs.DataBaseNotDependedFromYear())
            {
                return true;
            }

            DataModel dm = getCurWorkingDataModel();
            if (dm == null)
                return false;

            AutorisationSystem autorisationSystem = dm.getAutorisationSystem();
            if (autorisationSystem == null)
                return false;


            DateTime t = autorisationSystem.getCurProgDate();

            int progYear = t.Year;

            if (mcs.DataBaseYear == progYear)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns null when OPTIONSPROG has no row with that option name.
        /// </summary>
        protected string getOptionValue(string nameOption)
        {
            string result = null;
            // The OPTIONSPROG model is loaded again on every call, and only the first row whose
            // NAMEOPTIONSPROG matches is used.
            DataModel dm = getDataModelForTable("OPTIONSPROG");
            if (dm != null)
            {
               DataRow dr =   dm.findFirstRow("NAMEOPTIONSPROG", nameOption, "VARCHAR");
               if (dr != null)
               {
                   result= dr["VALUEOPTIONSPROG"].ToString();
               }
              
            }
 
            return result;
        }

        /// <summary>
        /// Looks up the report file name by code in REPORTTYPE and falls back to defaultValue when
        /// no row is found or its name is empty.
        /// </summary>
        public string  getReportFileNameFromSysTable( string sysRepCode, string defaultValue)
        {
            string result = null ;
            // An empty model is loaded only to obtain a filter model with the REPORTTYPE columns.
            // The model is then reloaded below with REPORT_CODE equal to sysRepCode.
            DataModel dm = getEmptyDataModelForTable("REPORTTYPE");
            FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
            ((ColumnValueInfo)(fm["REPORT_CODE"])).Value = sysRepCode ;
            fm["REPORT_CODE"].SqlOperation = SqlOperations.EQUAL ;
            dm = getDataModelWithFilterModelForTable("REPORTTYPE" , ref fm );
            if (dm != null)
            {
                // The filtered load should return only matching rows, and findFirstRow still picks
                // the first row with that code.
                DataRow dr = dm.findFirstRow("REPORT_CODE", sysRepCode, "VARCHAR");
                if (dr != null)
                {
                    result = dr["NAMEREPFILE"].ToString();
                }
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }

            }
         
                return defaultValue ;
        }

        /// <summary>
        /// closeBtn also has DialogResult OK set in InitializeComponent, so closing through this
        /// button leaves the form's result as OK.
        /// </summary>
        void CloseBtnClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Display formatting for every cell is delegated to GridGlobalFunctions, together with the
        /// working model.
        /// </summary>
        void firstDbGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            GridGlobalFunctions.CellFormatting(getWorkingDataModel(), dataGridView, e);
        }

        /// <summary>
        /// Text typed into a cell is converted back to a value by GridGlobalFunctions, together
        /// with the working model.
        /// </summary>
        void firstDbGridCellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            GridGlobalFunctions.CellParsing(getWorkingDataModel(), dataGridView, e);
        }

        /// <summary>
        /// In SELECT_EDIT a double click edits the row; in SELECT_ID_EDIT it records the row as selected
        /// and closes the form with OK.
        /// </summary>
        void firstDbGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            switch (state)
            {
                case FormStates.SELECT_EDIT:
                    editRow();
                    break;
                case FormStates.SELECT_ID_EDIT:
                    DataModel dataModel = getWorkingDataModel();
                    // The row is read from the grid that raised the event. The selected index is
                    // set on the working model, where the caller of the dialog can read it after
                    // OK.
                    int numRow =  FormGlobalFunctions.getNumCurrentRowFromDataSet((DataGridView)sender, ref dataModel);
                    if (numRow >= 0)
                    {
                        getWorkingDataModel().setIndexForSelectedRow(numRow);
                        this.DialogResult = DialogResult.OK;
                        Close();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The model is passed to describeModel on every close.
        /// </summary>
        void forOneTableViewBaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataModel dataModel = getWorkingDataModel();
            // describeModel runs on every close, including a close cancelled later, so
            // managerCoordinationSystem must be set before the form can be closed.
            managerCoordinationSystem.describeModel(ref dataModel);
        }

        void delBtn_Click(object sender, EventArgs e)
        {
            // The working model and grid are passed explicitly, so deleteRow can also be called
            // for another pair of model and grid.
            deleteRow(getWorkingDataModel(), getWorkingDbGrid());
        }

        /// <summary>
        /// Shows the irreversible-delete question, defaulting to No; returns true only when the
        /// user answers Yes and the year check passes.
        /// </summary>
        protected virtual bool canDelActionExecute()
        {
            if (checkAction())
            {
                DialogResult dr = MessageBox.Show("Удаление невосстановимо. Вы уверены, что хотите выполнить его?",
                                "Удаление строки",
                                 MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Question,
                                 MessageBoxDefaultButton.Button2);
                // checkAction runs a second time after the answer, so the result also depends on
                // that repeated check.
                return canDelActionExecuteForeEnabledButtons() && (dr == DialogResult.Yes);
            }
            else 
                return false;
        }


        /// <summary>
        /// Only the year and authorization check, with no dialog, so configFormCaptionAction can
        /// use it to enable the delete button.
        /// </summary>
        protected virtual bool canDelActionExecuteForeEnabledButtons()
        {
            if (checkAction())
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Asks for confirmation, then deletes the current row and writes the change with a
        /// deferred update. doAfterDeleteAction runs even when deleteRow returns false.
        /// </summary>
        public void deleteRow(DataModel dataModel, DataGridView dataGridView)
        {
            if (formManager.isDbGridPresent())
            {
                if (!dataGridView.ContainsFocus)
                {
                    // A toolbar click takes focus away from the grid, so the grid must be focused
                    // (for example by the Del key from the grid) for a delete to go ahead.
                    MessageBox.Show("Не указана строка для удаления", "Ошибка активности", MessageBoxButtons.OK);
                }
                else
                {
                   

                    if (canDelActionExecute())
                    {

                        // The before hook runs as soon as the user confirms, even if no current
                        // row is found afterwards.
                        doBeforeDeleteAction();
                        DataModel dm = getWorkingDataModel();
                        // The row number comes from the working model, while the deletion below is
                        // applied to the dataModel parameter. The two coincide when called from
                        // delBtn_Click.
                        int numRow = FormGlobalFunctions.getNumCurrentRowFromDataSet(dataGridView, ref dm);
                        if (numRow >= 0)
                        {
                            if (dataModel.deleteRow(numRow, true))
                                dataModel.UpdateData(UpdateType.DELETE);
                            doAfterDeleteAction();
                        }
                    }
                }
            }
        }


        private void test()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Empty hook that a derived form can override to act after confirmation and before the row
        /// number is read.
        /// </summary>
        protected virtual void doBeforeDeleteAction()
        {
        }

        /// <summary>
        /// Empty hook that runs after each delete attempt that found a row.
        /// </summary>
        protected virtual void doAfterDeleteAction()
        {
        }

        void cancelDelBtn_Click(object sender, EventArgs e)
        {

        } 
         

        void accountingBtn_Click(object sender, EventArgs e)
        {

        } 
          

        void cancelAccountBtn_Click(object sender, EventArgs e)
        {

        } 

        /// <summary>
        /// The search is started by formManager and runs only when a grid is present.
        /// </summary>
        private void searchBtn_Click(object sender, EventArgs e)
        {
            if (formManager.isDbGridPresent())
            {
                formManager.startTypedSearch();
            }
        }

        private void filterBtn_Click(object sender, EventArgs e)
        {
            filterRows();
        }

        private void firstDbGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int t= e.RowIndex;
        }

        /// <summary>
        /// The toolbar button named updateSqlTxtsFieldsInfoArray saves the current grid layout.
        /// </summary>
        private void updateSqlTxtsFieldsInfoArray_Click(object sender, EventArgs e)
        {


         storeGrid();
        }

        /// <summary>
        /// Saves width, display order, visibility and the print flag of every field into
        /// SQLFIELDSINFOARRAY, one updateRow per field, keyed by the field's stored id. Flags are
        /// written as "1" or "0", and each failed row shows one message per error.
        /// </summary>
        protected virtual void storeGrid()
        {
            DataModel dataModel = getWorkingDataModel();
            DataGridView dataGridView = getWorkingDbGrid();

            for (int i = 0; i < dataModel.fieldsModel.Length; i++)
            {
                // The SQLFIELDSINFOARRAY model is fetched again for every field, and each field is
                // written with its own updateRow call.
                DataModel sqlFieldsDataModel = getDataModelForTable("SQLFIELDSINFOARRAY");
                DataModel.NewRow newRow = sqlFieldsDataModel.getNewRow();
                newRow[sqlFieldsDataModel.TableIdFieldName].Value = dataModel.fieldsModel[i].idSqlFieldsInfoArrayFromDb;
                // Width, order and visibility are read from the live grid columns, so any changes
                // the user made by dragging or hiding columns are saved. USEINPRINT comes from
                // fieldsModel unchanged.
                newRow["WIDTH"].Value = dataGridView.Columns[dataModel.fieldsModel[i].name].Width.ToString();
                newRow["INDEXFIELD"].Value = dataGridView.Columns[dataModel.fieldsModel[i].name].DisplayIndex.ToString();
                if (dataGridView.Columns[dataModel.fieldsModel[i].name].Visible)
                    newRow["VISIBLE"].Value = "1"; 
                else
                    newRow["VISIBLE"].Value = "0"; 
                if (dataModel.fieldsModel[i].useInPrint)
                    newRow["USEINPRINT"].Value = "1"; 
                else
                    newRow["USEINPRINT"].Value = "0"; 
               bool dbok=sqlFieldsDataModel.updateRow(newRow);
               if (!dbok)
               {
                   foreach (ErrorDescript error in newRow.getErrors())
                   {
                       string errMesage= "Ошибка в значении для столбца "+error.ColumName  ;
                       if (error.ErrorType == ErrorDescript.ErrorTypes.NotFillNotNull)
                           errMesage += ". Столбец не может быть пустым";
                       else if (error.ErrorType == ErrorDescript.ErrorTypes.NotCorrectValueForType)
                           errMesage += ". Столбец содержит значение не совместимого с типом столбца типа";
                       else if (error.ErrorType == ErrorDescript.ErrorTypes.CurrentLegthGreaterMaxLength)
                           errMesage += ". Введенная длина превышает допустимую";
                       MessageBox.Show(errMesage); 
                   }

               }
            }
      }


        /// <summary>
        /// Only SingleTableModel models get focus and the first row selected when the form appears.
        /// </summary>
        private void forOneTableViewBaseForm_Shown(object sender, EventArgs e)
        {
            DataModel curModel = getCurWorkingDataModel();
            if ((curModel == null) || (!(curModel.TypeDataModel == DataModel.DataModelType.SingleTableModel)))
                return;
            DataGridView curDbGrid = getCurWorkingDbGrid();
            if (curDbGrid != null)
            curDbGrid.Focus();
            if (curDbGrid.RowCount > 0)
                FormGlobalFunctions.setActiveRowInGrid(curDbGrid, 0, true);
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
           printActionExecute();
        }

        /// <summary>
        /// The base form's printAction and both hooks are empty, so printing does nothing unless a
        /// derived form overrides printAction.
        /// </summary>
        public void printActionExecute()
        {
            
            doBeforePrintAction();
            printAction();
            doAfterPrintAction();
        }

        protected virtual void doAfterPrintAction()
        {
        }

        protected virtual void printAction()
        {
        }

        protected virtual void doBeforePrintAction()
        {
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before its controls. They are forwarded to
        /// formManager only while the form type is ONETABLEVIEW_FORM.
        /// </summary>
        private void forOneTableViewBaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (formManager.FormType == FormTypes.ONETABLEVIEW_FORM)
            {
                formManager.forOneTableViewBaseForm_KeyDown(sender,e);
            }
        }

        private void firstDbGrid_Sorted(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Custom comparison: NUMHOUSE compares only the digits it contains, so "12a" and "12b"
        /// tie. Other ties fall back to the key column so the order stays stable.
        /// </summary>
        private void firstDbGrid_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {

            test();

            if (e.Column.Name != "NUMHOUSE")
            {
                e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
            }
            else
            {
             
                test();
                String strSource = e.CellValue1.ToString();
                String strDest = e.CellValue2.ToString();
                StringBuilder digitPartS = new StringBuilder();
                StringBuilder digitPartD = new StringBuilder();
                foreach (char ch in strSource)
                {
                    if (Char.IsDigit(ch))
                    {
                        digitPartS.Append(ch);
                    }
                }
                foreach (char ch in strDest)
                {
                    if (Char.IsDigit(ch))
                    {
                        digitPartD.Append(ch);
                    }
                }
                if (digitPartS.Length > 0 && digitPartD.Length > 0)
                {
                    // Subtraction gives the sign the sort needs, e.g. "7" and "12" give -5. Digit
                    // strings longer than Int32 can hold throw on Parse.
                    e.SortResult = Int32.Parse(digitPartS.ToString()) - Int32.Parse(digitPartD.ToString());
                }

            }
              String keyField = getCurWorkingDataModel().TableIdFieldName;

              if ((e.SortResult == 0) && (e.Column.Name != keyField))
              {
                  e.SortResult = String.Compare(firstDbGrid.Rows[e.RowIndex1].Cells[keyField].Value.ToString()
                      ,     firstDbGrid.Rows[e.RowIndex2].Cells[keyField].Value.ToString());

              }


            e.Handled = true;

        }

        private void firstDbGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A header click is passed to columnHeaderForSortClick, which does nothing in the base
            // form.
            columnHeaderForSortClick(sender, e);
        }

        protected virtual void columnHeaderForSortClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            return;
        }



        private void toolStripBtnPreView_Click(object sender, EventArgs e)
        {
            doPreViewBtnClickAction();
        }


        /// <summary>
        /// Default preview action: print all rows the user sees, with the visible grid columns. A
        /// derived form can override it.
        /// </summary>
        protected virtual void doPreViewBtnClickAction()
        {
            printActionForPreViewBtnClick();   
        }

        protected void printActionForPreViewBtnClick()
        {
            DataSet dataSetForPrint = new DataSet();
            createDataSetForPrint(ref dataSetForPrint);
            DataGridView dbGrid = getCurWorkingDbGrid();
            // The report gets the working grid's columns but the leading dataModel and its table
            // name, and binds the copied data set under the name REPDS.
            DefaultPrintReport printReport = new DefaultPrintReport("FORMP50.rst",reportManagerForPrint, "REPDS", dataSetForPrint, this, dbGrid.Columns, dataModel, dataModel.TableName);
            // The report is prepared before it is rendered and shown.
            printReport.prepareToRender();
            printReport.createAndShowReport();
        }
      

        /// <summary>
        /// Copies the rows the user sees into the report set: when a row filter is active only
        /// matching rows are imported into a clone of the table, otherwise the whole table is
        /// copied. The grid's current sort is then applied to the copy's default view.
        /// </summary>
        private void createDataSetForPrint(ref DataSet reportDataSet)
        {
            reportDataSet.Tables.Clear();
            DataTable insertDataTable = new DataTable();
            // The filter is read from the working model's view, but the rows are taken from the
            // leading model's table. For example, a filter that matches 3 of 10 rows gives a 3-row
            // table in the report.
            string filterExpresion = getCurWorkingDataModel().getWorkView().RowFilter;
            if (!string.IsNullOrEmpty(filterExpresion))
            {
                DataRow[] dataRows = dataModel.getDataSource().Tables[dataModel.TableName].Select(filterExpresion);
                // Clone copies only the schema, and ImportRow then adds copies of the matching
                // rows, so the report cannot change the model's table.
                insertDataTable = dataModel.getDataSource().Tables[dataModel.TableName].Clone();
                foreach (DataRow dataRow in dataRows)
                {
                    insertDataTable.ImportRow(dataRow);
                }

            }
            else
            {
                // Copy duplicates both the schema and all rows of the table.
                insertDataTable = dataModel.getDataSource().Tables[dataModel.TableName].Copy();
            }
            reportDataSet.Tables.Add(insertDataTable);


            DataGridView dbGrid = getCurWorkingDbGrid();
            string dBGridSortExpression = getDBGridSortExpression(dbGrid);
            if (!string.IsNullOrEmpty(dBGridSortExpression))
                reportDataSet.Tables[0].DefaultView.Sort = dBGridSortExpression;
        }


        /// <summary>
        /// Returns null when the grid is unsorted, otherwise "COLUMN ASC" or "COLUMN DESC" in
        /// DataView sort syntax.
        /// </summary>
        protected static string getDBGridSortExpression(DataGridView DbGrid)
        {
            string result = null;
            if (DbGrid.SortOrder != SortOrder.None)
            {
                // Example: a grid sorted descending on NAME gives "NAME DESC".
                String curSortedColumName = DbGrid.SortedColumn.Name;
                if (DbGrid.SortOrder == SortOrder.Ascending)
                {
                    result = curSortedColumName + " ASC";
                }
                if (DbGrid.SortOrder == SortOrder.Descending)
                {
                    result = curSortedColumName + " DESC";
                }
            }

            return result;
        }

        /// <summary>
        /// After the column dialog, the grid gets focus and the first visible cell in row 0 is
        /// clicked.
        /// </summary>
        private void toolStripBtnConfigColumns_Click(object sender, EventArgs e)
        {
            doConfigColumnsVisibleBtnClickAction();
            getCurWorkingDbGrid().Focus();
            if (getCurWorkingDbGrid().Rows.Count > 0)
            {
                for (int col = 0; col < getCurWorkingDbGrid().Rows[0].Cells.Count; col++)
                {
                        if (getCurWorkingDbGrid().Rows[0].Cells[col].Visible)
                        {
                            DataGridViewCellEventArgs colArg = new DataGridViewCellEventArgs(col, 0);
                            firstDbGrid_CellClick(getCurWorkingDbGrid(), colArg);
                            return;
                        }
                }
            }
        }

  
        /// <summary>
        /// A dialog with no columns chosen leaves the grid unchanged. Otherwise all columns are
        /// hidden, the chosen ones shown, the grid state written back into fieldsModel, and the
        /// layout reapplied from it.
        /// </summary>
        protected virtual void doConfigColumnsVisibleBtnClickAction()
        {
            // The dialog is shown modally inside getSetVisibleColumsForm and read after it closes.
            SetVisibleColumnsForm svcf = getSetVisibleColumsForm();
            if (svcf.VisibleColumns.Count > 0)
            {
                initDataGridViewColums();
                setVisibleColums(svcf);
                // The grid state must be written into fieldsModel before setConfigColumns, because
                // that method sets visibility from fieldsModel and would otherwise undo the user's
                // choice.
                configFieldsModelInDataModel();
                setConfigColumns();
            }
        }

        /// <summary>
        /// Copies the grid's live width, order and visibility into fieldsModel, so setConfigColumns
        /// then reapplies the user's layout rather than the stored one.
        /// </summary>
        private void configFieldsModelInDataModel()
        {
            DataGridView dbGrid = getWorkingDbGrid();
            for (int i = 0; i < dataModel.fieldsModel.Length; i++)
            {
                SqlFieldInfo sqlFieldInfo = dataModel.fieldsModel[i];
                // Values are read from the working grid but written into the leading dataModel's
                // fields.
                sqlFieldInfo.columnDisplayInfo.width = dbGrid.Columns[dataModel.fieldsModel[i].name].Width;
                sqlFieldInfo.columnDisplayInfo.index = dbGrid.Columns[dataModel.fieldsModel[i].name].DisplayIndex;
                sqlFieldInfo.columnDisplayInfo.visible = dbGrid.Columns[dataModel.fieldsModel[i].name].Visible;
                // configFieldsModelItem stores the updated description back into the model at
                // index i.
                dataModel.configFieldsModelItem(i, ref sqlFieldInfo);
            }
        }

        /// <summary>
        /// Every name returned by the dialog must be a column of firstDbGrid, or the indexer
        /// returns null and setting Visible throws.
        /// </summary>
        private void setVisibleColums(SetVisibleColumnsForm form)
        {

            foreach (string colName in form.VisibleColumns)
            {
                firstDbGrid.Columns[colName].Visible = true;
            }

        }

        /// <summary>
        /// All columns of firstDbGrid are hidden, so only the columns the dialog names are visible
        /// afterwards.
        /// </summary>
        private void initDataGridViewColums()
        {

            foreach (DataGridViewColumn c in firstDbGrid.Columns)
            {
                c.Visible = false;
            }



        }

        /// <summary>
        /// The dialog is built on the working model and shown modally. It is returned after it
        /// closes so its VisibleColumns list can be read.
        /// </summary>
        private SetVisibleColumnsForm getSetVisibleColumsForm()
        {
            DataModel curDm = getCurWorkingDataModel();

            SetVisibleColumnsForm svcf = new SetVisibleColumnsForm(ref curDm);
            svcf.ShowDialog();
            return svcf;
        }

        private void firstDbGrid_CurrentCellChanged(object sender, EventArgs e)
        {
             currentCellChangedAction(sender, e);
        }

        /// <summary>
        /// Empty hook that a derived form can override to react when the current cell changes.
        /// </summary>
        protected virtual void currentCellChangedAction(object sender, EventArgs e)
        {

        }
 

        private void firstDbGrid_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            rowStateChangedAction(sender, e);
        }

        /// <summary>
        /// Empty hook that a derived form can override to react when a row's state changes.
        /// </summary>
        protected virtual void rowStateChangedAction(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            
        }      

       protected override void Dispose(bool disposing)
       {
            if (disposing)
            {
                // components holds the report manager, the report slot and the three export
                // filters, so they are disposed together with the form.
                if (components != null)
                {
                  components.Dispose();
                }
            }
            base.Dispose(disposing);
       }

      /// <summary>
      /// Builds the toolbar with twelve buttons, the bottom panel with the close button, and the
      /// grid inside the second panel of the splitter, whose first panel is collapsed. The grid is
      /// read-only, uses full-row selection and does not let users add or delete rows, so every
      /// change goes through the editor dialogs and toolbar actions. The Load, Shown, FormClosing,
      /// KeyDown and grid event handlers used above are connected here.
      /// </summary>
      private void InitializeComponent()
      {
            components = new System.ComponentModel.Container();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters2 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters3 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(forOneTableViewBaseForm));
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.closeBtn = new System.Windows.Forms.Button();
            this.splitter = new System.Windows.Forms.SplitContainer();
            this.firstDbGrid = new System.Windows.Forms.DataGridView();
            this.reportManagerForPrint = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.excelExportFilter1 = new PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter(this.components);
            this.rtfExportFilter1 = new PerpetuumSoft.Reporting.Export.Rtf.RtfExportFilter(this.components);
            this.excelXmlExportFilter1 = new PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter(this.components);
            this.insBtn = new System.Windows.Forms.ToolStripButton();
            this.editBtn = new System.Windows.Forms.ToolStripButton();
            this.delBtn = new System.Windows.Forms.ToolStripButton();
            this.cancelDelBtn = new System.Windows.Forms.ToolStripButton();
            this.accountingBtn = new System.Windows.Forms.ToolStripButton();
            this.cancelAccountBtn = new System.Windows.Forms.ToolStripButton();
            this.searchBtn = new System.Windows.Forms.ToolStripButton();
            this.filterBtn = new System.Windows.Forms.ToolStripButton();
            this.printBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPreView = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnConfigColumns = new System.Windows.Forms.ToolStripButton();
            this.updateSqlTxtsFieldsInfoArray = new System.Windows.Forms.ToolStripButton();
            this.toolBar.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel2.SuspendLayout();
            this.splitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firstDbGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.ImageScalingSize = new System.Drawing.Size(38, 38);
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insBtn,
            this.editBtn,
            this.delBtn,
            this.cancelDelBtn,
            this.accountingBtn,
            this.cancelAccountBtn,
            this.searchBtn,
            this.filterBtn,
            this.printBtn,
            this.toolStripBtnPreView,
            this.toolStripBtnConfigColumns,
            this.updateSqlTxtsFieldsInfoArray});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(996, 45);
            this.toolBar.TabIndex = 0;
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.closeBtn);
            this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonsPanel.Location = new System.Drawing.Point(0, 454);
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new System.Drawing.Size(996, 65);
            this.buttonsPanel.TabIndex = 1;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeBtn.Image = global::Talnovio.OneTableViewBaseForms.Properties.Resources.icon_ok;
            this.closeBtn.Location = new System.Drawing.Point(926, 12);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(55, 44);
            this.closeBtn.TabIndex = 0;
            this.closeBtn.Text = " ";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.CloseBtnClick);
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitter.Location = new System.Drawing.Point(0, 45);
            this.splitter.Name = "splitter";
            this.splitter.Panel1Collapsed = true;
            // 
            // splitter.Panel2
            // 
            this.splitter.Panel2.Controls.Add(this.firstDbGrid);
            this.splitter.Size = new System.Drawing.Size(996, 409);
            this.splitter.SplitterDistance = 8;
            this.splitter.TabIndex = 2;
            // 
            // firstDbGrid
            // 
            this.firstDbGrid.AllowUserToAddRows = false;
            this.firstDbGrid.AllowUserToDeleteRows = false;
            this.firstDbGrid.AllowUserToOrderColumns = true;
            this.firstDbGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.firstDbGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstDbGrid.Location = new System.Drawing.Point(0, 0);
            this.firstDbGrid.Name = "firstDbGrid";
            this.firstDbGrid.ReadOnly = true;
            this.firstDbGrid.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.firstDbGrid.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.firstDbGrid.RowTemplate.Height = 24;
            this.firstDbGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.firstDbGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.firstDbGrid.Size = new System.Drawing.Size(996, 409);
            this.firstDbGrid.TabIndex = 0;
            this.firstDbGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.firstDbGrid_CellClick);
            this.firstDbGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.firstDbGridCellDoubleClick);
            this.firstDbGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.firstDbGridCellFormatting);
            this.firstDbGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.firstDbGridCellParsing);
            this.firstDbGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.firstDbGrid_ColumnHeaderMouseClick);
            this.firstDbGrid.CurrentCellChanged += new System.EventHandler(this.firstDbGrid_CurrentCellChanged);
            this.firstDbGrid.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.firstDbGrid_RowStateChanged);
            this.firstDbGrid.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.firstDbGrid_SortCompare);
            this.firstDbGrid.Sorted += new System.EventHandler(this.firstDbGrid_Sorted);
            // 
            // reportManagerForPrint
            // 
            this.reportManagerForPrint.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManagerForPrint.OwnerForm = this;
            this.reportManagerForPrint.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\QM\\FormP50.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // excelExportFilter1
            // 
            extraParameters1.InputFormatName = "XLS";
            extraParameters1.InputFormatVersion = "95";
            this.excelExportFilter1.ExtraParameters = extraParameters1;
            this.excelExportFilter1.WithoutPageBreaks = false;
            // 
            // rtfExportFilter1
            // 
            extraParameters2.InputFormatName = "RTF";
            extraParameters2.InputFormatVersion = "1.518";
            this.rtfExportFilter1.ExtraParameters = extraParameters2;
            // 
            // excelXmlExportFilter1
            // 
            extraParameters3.InputFormatName = "XLS";
            extraParameters3.InputFormatVersion = "2003";
            this.excelXmlExportFilter1.ExtraParameters = extraParameters3;
            // 
            // insBtn
            // 
            this.insBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.insBtn.Image = global::Talnovio.OneTableViewBaseForms.Properties.Resources.icon_new;
            this.insBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.insBtn.Name = "insBtn";
            this.insBtn.Size = new System.Drawing.Size(42, 42);
            this.insBtn.Text = "Добавить[Ins]";
            this.insBtn.ToolTipText = "Insert";
            this.insBtn.Click += new System.EventHandler(this.InsBtnClick);
            // 
            // editBtn
            // 
            this.editBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editBtn.Image = global::Talnovio.OneTableViewBaseForms.Properties.Resources.icon_edit_2;
            this.editBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editBtn.Name = "editBtn";
            this.editBtn.Size = new System.Drawing.Size(42, 42);
            this.editBtn.Text = "Изменить[Enter]";
            this.editBtn.ToolTipText = "edit";
            this.editBtn.Click += new System.EventHandler(this.EditBtnClick);
            // 
            // delBtn
            // 
            this.delBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.delBtn.Image = global::Talnovio.OneTableViewBaseForms.Properties.Resources.icon_del;
            this.delBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.delBtn.Name = "delBtn";
            this.delBtn.Size = new System.Drawing.Size(42, 42);
            this.delBtn.Text = "Удалить[Del]";
            this.delBtn.ToolTipText = "Delete";
            this.delBtn.Click += new System.EventHandler(this.delBtn_Click);
            // 
            // cancelDelBtn
            // 
            this.cancelDelBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cancelDelBtn.Image = ((System.Drawing.Image)(resources.GetObject("cancelDelBtn.Image")));
            this.cancelDelBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cancelDelBtn.Name = "cancelDelBtn";
            this.cancelDelBtn.Size = new System.Drawing.Size(64, 42);
            this.cancelDelBtn.Text = "CancelDel";
            this.cancelDelBtn.ToolTipText = "cencelDel";
            this.cancelDelBtn.Visible = false;
            this.cancelDelBtn.Click += new System.EventHandler(this.cancelDelBtn_Click);
            // 
            // accountingBtn
            // 
            this.accountingBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.accountingBtn.Image = ((System.Drawing.Image)(resources.GetObject("accountingBtn.Image")));
            this.accountingBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.accountingBtn.Name = "accountingBtn";
            this.accountingBtn.Size = new System.Drawing.Size(56, 42);
            this.accountingBtn.Text = "Account";
            this.accountingBtn.Visible = false;
            this.accountingBtn.Click += new System.EventHandler(this.accountingBtn_Click);
            // 
            // cancelAccountBtn
            // 
            this.cancelAccountBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cancelAccountBtn.Image = ((System.Drawing.Image)(resources.GetObject("cancelAccountBtn.Image")));
            this.cancelAccountBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cancelAccountBtn.Name = "cancelAccountBtn";
            this.cancelAccountBtn.Size = new System.Drawing.Size(92, 42);
            this.cancelAccountBtn.Text = "CancelAccount";
            this.cancelAccountBtn.Visible = false;
            this.cancelAccountBtn.Click += new System.EventHandler(this.cancelAccountBtn_Click);
            // 
            // searchBtn
            // 
            this.searchBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.searchBtn.Image = global::Talnovio.OneTableViewBaseForms.Properties.Resources.icon_find;
            this.searchBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.Size = new System.Drawing.Size(42, 42);
            this.searchBtn.Text = "Найти[F7]";
            this.searchBtn.ToolTipText = "Выполнить поиск строки в таблице";
            this.searchBtn.Click += new System.EventHandler(this.searchBtn_Click);
            // 
            // filterBtn
            // 
            this.filterBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.filterBtn.Enabled = false;
            this.filterBtn.Image = global::Talnovio.OneTableViewBaseForms.Properties.Resources.icon_filter;
            this.filterBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filterBtn.Name = "filterBtn";
            this.filterBtn.Size = new System.Drawing.Size(42, 42);
            this.filterBtn.Text = "Фильтр[F6]";
            this.filterBtn.ToolTipText = "Фильтр: Задать условие отбора строк";
            this.filterBtn.Click += new System.EventHandler(this.filterBtn_Click);
            // 
            // printBtn
            // 
            this.printBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printBtn.Enabled = false;
            this.printBtn.Image = global::Talnovio.OneTableViewBaseForms.Properties.Resources.icon_print;
            this.printBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(42, 42);
            this.printBtn.Text = "Печать установленной формы[F5]";
            this.printBtn.ToolTipText = "печать содержимого таблицы";
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // toolStripBtnPreView
            // 
            this.toolStripBtnPreView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPreView.Image = global::Talnovio.OneTableViewBaseForms.Properties.Resources.icon_print_column;
            this.toolStripBtnPreView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPreView.Name = "toolStripBtnPreView";
            this.toolStripBtnPreView.Size = new System.Drawing.Size(42, 42);
            this.toolStripBtnPreView.Text = "Печать всех видимых столбцов";
            this.toolStripBtnPreView.Visible = false;
            this.toolStripBtnPreView.Click += new System.EventHandler(this.toolStripBtnPreView_Click);
            // 
            // toolStripBtnConfigColumns
            // 
            this.toolStripBtnConfigColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnConfigColumns.Image = global::Talnovio.OneTableViewBaseForms.Properties.Resources.icon_customisation;
            this.toolStripBtnConfigColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnConfigColumns.Name = "toolStripBtnConfigColumns";
            this.toolStripBtnConfigColumns.Size = new System.Drawing.Size(42, 42);
            this.toolStripBtnConfigColumns.Text = "Задать видимость столбцов";
            this.toolStripBtnConfigColumns.Visible = false;
            this.toolStripBtnConfigColumns.Click += new System.EventHandler(this.toolStripBtnConfigColumns_Click);
            // 
            // updateSqlTxtsFieldsInfoArray
            // 
            this.updateSqlTxtsFieldsInfoArray.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.updateSqlTxtsFieldsInfoArray.Image = global::Talnovio.OneTableViewBaseForms.Properties.Resources.icon_customisation_save;
            this.updateSqlTxtsFieldsInfoArray.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.updateSqlTxtsFieldsInfoArray.Name = "updateSqlTxtsFieldsInfoArray";
            this.updateSqlTxtsFieldsInfoArray.Size = new System.Drawing.Size(42, 42);
            this.updateSqlTxtsFieldsInfoArray.Text = "Запомнить состояние грида";
            this.updateSqlTxtsFieldsInfoArray.Click += new System.EventHandler(this.updateSqlTxtsFieldsInfoArray_Click);
            // 
            // forOneTableViewBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 519);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.buttonsPanel);
            this.Controls.Add(this.toolBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "forOneTableViewBaseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.DepartmantsFormActivated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.forOneTableViewBaseForm_FormClosing);
            this.Load += new System.EventHandler(this.DepartmantsFormLoad);
            this.Shown += new System.EventHandler(this.forOneTableViewBaseForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.forOneTableViewBaseForm_KeyDown);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.firstDbGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

      }

    }
}
