using System.Collections.Generic;

namespace Talnovio.DataModels
{
    /// <summary>
    /// Interface for select functions
    /// </summary>
    public interface IOpenSelect
    {
        /// <summary>
        /// Load one window form for choose and return values
        /// </summary>
        /// <param name="nameTable">Name of table for that these window to be loaded</param>
        /// <returns>SendQueryParam structure with return parameters</returns>
        SendQueryParam openSelectedWindowToEdit(string nameTable);

        /// <summary>
        /// Load one window form for choose and return values as Child form
        /// </summary>
        /// <param name="nameTable">Name of table for that these window to be loaded</param>
        /// <returns>SendQueryParam structure with return parameters</returns>
        SendQueryParam openSelectedWindowAsChildToEdit(string nameTable);

        /// <summary>
        /// Load one window form for choose and return values in form DataRow
        /// </summary>
        /// <param name="nameTable">Name of table for that these window to be loaded</param>
        /// <returns>SendQueryParam structure with return parameters</returns>
        SendQueryParam openSelectedWindow(string nameTable);

        /// <summary>
        /// Load one window form for choose and return values in form DataRow with filter model
        /// </summary>
        /// <param name="nameTable">Name of table for that these window to be loaded</param>
        /// <param name="filterModel">FilterModel structure</param>
        /// <returns>SendQueryParam structure with return parameters</returns>
        SendQueryParam openSelectedWindowWithFilterModel(string nameTable, ref DataModels.FilterModel filterModel);

        /// <summary>
        /// Same as openSelectedWindowWithFilterModel, but the window opens in edit mode.
        /// </summary>
        SendQueryParam openSelectedWindowWithFilterModelToEdit(string nameTable, ref DataModels.FilterModel filterModel);

        /// <summary>
        /// Builds a data model using the given filter; the ref lets the callee replace it.
        /// </summary>
        DataModel getDataModelWithFilterModelForTable(string tableName, ref DataModels.FilterModel filterModel);

        DataModel getDataModelForTable(string tableName);

        /// <summary>
        /// Model with the table structure and no rows.
        /// </summary>
        DataModel getEmptyDataModelForTable(string tableName);

        /// <summary>
        /// Main model with dependent tables, limited to selectedIdInMainTable.
        /// </summary>
        DataModel getDataModelWithDependedModelsForTable(string tableName, List<string> dependedModels, string selectedIdInMainTable);

        /// <summary>
        /// Fresh model that does not use preloaded tables.
        /// </summary>
        DataModel getDataModelForTableIgnorePreloadTables(string tableName);

        void fillDependedDataModelsForDataModelSelectId(ref DataModel mainDataModel, List<string> dependedModels, string selectedIdInMainTable);

        void fillDependedDataModelsForDataModel(ref DataModel mainDataModel, List<string> dependedModels);

        /// <summary>
        /// Coordination object used to reach other modules.
        /// </summary>
        IManagerCoordinationSystem CurrentManagerCoordinationSystem { get; }
    }
}
