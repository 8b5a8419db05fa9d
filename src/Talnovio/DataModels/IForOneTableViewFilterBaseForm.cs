/*
 * Contract for a table view form that supports filtering. It opens selection windows by table name
 * and returns their results as SendQueryParam. It builds DataModel instances for a table: empty,
 * filled, filled with depended models, bypassing preload tables, or restricted by a FilterModel.
 * It exposes its connection manager and an IOpenSelect offering the same selection operations.
 */
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;

namespace Talnovio.DataModels
{
    /// <summary>
    /// Interface for one OneTableViewBaseForm created with filter option
    /// </summary>
    public interface IForOneTableViewFilterBaseForm
    {
        #region Интерфейсные методы

        void EnableDoubleBuffering();
        
        ManagerConnectionSystem currentConnectionSystem();

        SendQueryParam openSelectedWindowToEdit(string nameTable);

        SendQueryParam openSelectedWindowAsChildToEdit(string nameTable);

        SendQueryParam openSelectedWindow(string nameTable);

        void fillDependedDataModelsForDataModel(ref DataModel mainDataModel, System.Collections.Generic.List<string> dependedModels);

        /// <summary>
        /// Same as fillDependedDataModelsForDataModel but also takes the id of the selected row in
        /// the main table.
        /// </summary>
        void fillDependedDataModelsForDataModelSelectId(ref DataModel mainDataModel, System.Collections.Generic.List<string> dependedModels, string selectedIdInMainTable);

        DataModel getEmptyDataModelForTable(string tableName);

        DataModel getDataModelForTable(string tableName);

        DataModel getDataModelWithDependedModelsForTable(string tableName, System.Collections.Generic.List<string> dependedModels, string selectedIdInMainTable);

        DataModel getDataModelForTableIgnorePreloadTables(string tableName);

        /// <summary>
        /// The filter model is passed by ref, so an implementation may replace the caller's
        /// instance.
        /// </summary>
        DataModel getDataModelWithFilterModelForTable(string tableName, ref DataModels.FilterModel filterModel);

        SendQueryParam openSelectedWindowWithFilterModel(string nameTable, ref DataModels.FilterModel filterModel);

        SendQueryParam openSelectedWindowWithFilterModelToEdit(string nameTable, ref DataModels.FilterModel filterModel);


        /// <summary>
        /// Returns a string and also passes the picked row back through the out parameter.
        /// </summary>
        string getSelectedValueAndRowWithoutBinding(string tableName, string fieldNameFromForeignTable, out System.Data.DataRow rowFromForeignTable);

        string getReportFileNameFromSysTable(string sysRepCode, string defaultValue);

        void bindingComponentToFilterModel();

        void doReportWork();

        #endregion Интерфейсные методы

        #region Свойство

        /// <summary>
        /// Selection operations grouped behind IOpenSelect, whose members mirror many of the
        /// methods above.
        /// </summary>
        IOpenSelect OpenSelectFunctions { get; }
        #endregion Свойство

    }
}
