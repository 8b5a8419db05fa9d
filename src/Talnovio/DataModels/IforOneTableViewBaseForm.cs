/*
 * Declares what a form viewing one table offers: the current grid and data model, data models
 * built by table name with or without a filter or dependent models, grid row actions, printing and
 * report lookup, and selection windows over other tables that return a SendQueryParam.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Talnovio.DataModels
{
    public interface IforOneTableViewBaseForm
    {
        DataGridView getCurWorkingDbGrid();
        DataModel getCurWorkingDataModel();

        /// <summary>
        /// Read-only here, so callers can check the form state but cannot set it through this
        /// interface.
        /// </summary>
        FormStates FormState { get; }
        IOpenSelect OpenSelectFunctions { get; } 

        DataModel getLeadingDataModel();//transactor первый в списке

        DataModel getEmptyDataModelForTable(String tableName);
        DataModel getDataModelForTable(String tableName);
        DataModel getDataModelForTableIgnorePreloadTables(String tableName);
       
        /// <summary>
        /// The filter model is passed by ref, so an implementation may replace the caller's
        /// instance, not only change its contents.
        /// </summary>
        DataModel getDataModelWithFilterModelForTable(String tableName, ref FilterModel filterModel);
        DataModel getDataModelWithDependedModelsForTable(String tableName, List<String> dependedModels, String selectedIdInMainTable);

        void fillDependedDataModelsForDataModel(ref DataModel mainDataModel, List<String> dependedModels);
        void fillDependedDataModelsForDataModelSelectId(ref DataModel mainDataModel, List<String> dependedModels, String selectedIdInMainTable);//первым должен быть main transactor,

        /// <summary>
        /// By ref, so an implementation may hand the caller back a different instance.
        /// </summary>
        void setCreatedAndFillingDataModel(ref DataModel newDataModel);
        
        void configFormCaptionAction();
        void configDbGrid();
        void DepartmantsFormLoad(object sender, System.EventArgs e);

        void filterRows();
        void insertRow();
        /// <summary>
        /// Unlike insertRow and editRow, this takes the data model and grid to act on as arguments.
        /// </summary>
        void deleteRow(DataModel dataModel, DataGridView dataGridView);
        void editRow();
        void EnableDoubleBuffering();

        void printActionExecute();

        string getReportFileNameFromSysTable(String sysRepCode, String defaultValue);
        
        //методы для работы с выбором из других справочников(таблиц)
        SendQueryParam openSelectedWindowToEdit(String nameTable);
        SendQueryParam openSelectedWindow(String nameTable);
        SendQueryParam openSelectedWindowAsChildToEdit(String nameTable);

        SendQueryParam openSelectedWindowWithFilterModelToEdit(String nameTable, ref FilterModel filterModel);
        SendQueryParam openSelectedWindowWithFilterModel(String nameTable, ref FilterModel filterModel);
    }
}
