/*
 * Declares how selection windows are opened for a table and how DataModel objects are obtained for
 * it. Every open method returns a SendQueryParam, and its variants add editing, display as a
 * child, or a FilterModel passed by ref. The DataModel methods vary by filter, emptiness and
 * ignoring preload tables. They can also fill listed dependent models, optionally for one id
 * selected in the main table.
 */
using System.Collections.Generic;

using Talnovio.ManagerCoordination;
using Talnovio.DataModels;

namespace Talnovio.OneTableViewBaseForms
{
    public interface IOpenSelect
    {
        SendQueryParam openSelectedWindowToEdit(string nameTable);
        SendQueryParam openSelectedWindowAsChildToEdit(string nameTable);
        SendQueryParam openSelectedWindow(string nameTable);
        SendQueryParam openSelectedWindowWithFilterModel(string nameTable, ref FilterModel filterModel);
        SendQueryParam openSelectedWindowWithFilterModelToEdit(string nameTable, ref FilterModel filterModel);
        DataModel getDataModelWithFilterModelForTable(string tableName, ref FilterModel filterModel);
        DataModel getDataModelForTable(string tableName);
        DataModel getEmptyDataModelForTable(string tableName);
        DataModel getDataModelWithDependedModelsForTable(string tableName, List<string> dependedModels, string selectedIdInMainTable);
        DataModel getDataModelForTableIgnorePreloadTables(string tableName);
        void fillDependedDataModelsForDataModelSelectId(ref DataModel mainDataModel, List<string> dependedModels, string selectedIdInMainTable);
        void fillDependedDataModelsForDataModel(ref DataModel mainDataModel, List<string> dependedModels);

    }

}
