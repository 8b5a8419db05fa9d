/*
 * Builds a SendQueryParam for a table and hands it to the coordination manager, either to open a
 * selection window or to load a data model without any window. Every request starts from
 * setUpSendQueryParam, which fills in the authorisation system, a new connection, the events
 * manager, the owner form and the form state. Methods named "ToEdit" use FormStates.SELECT_EDIT
 * and the rest use SELECT_ID_EDIT. Window methods return the param after sendQuery, and callers
 * read results from it, such as dialogResult and fillingRow.
 */
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talnovio.OneTableViewBaseForms
{
    public class DefaultIOpenSelectRelease : IOpenSelect
    {
        /// <summary>
        /// Dependencies fixed at construction and copied into every SendQueryParam built by this
        /// object.
        /// </summary>
        protected IManagerCoordinationSystem managerCoordinationSystem;
        protected AutorisationSystem autorisationSys;
        protected Form ownerForm;
        public IManagerCoordinationSystem CurrentManagerCoordinationSystem
        {
            get { return managerCoordinationSystem; }
        }

        public DefaultIOpenSelectRelease(Form ownerForm, IManagerCoordinationSystem mcs, AutorisationSystem autorisationSys)
        {
            this.managerCoordinationSystem = mcs;
            this.autorisationSys = autorisationSys;
            this.ownerForm = ownerForm;
        }

        /// <summary>
        /// The param is passed by ref so that the assignments land on the caller's variable even if
        /// SendQueryParam is a value type.
        /// </summary>
        private void setUpSendQueryParam(string nameTable, ref SendQueryParam param, DataModels.FormStates states)
        {
            System.Collections.ArrayList array = null;
            param.autorisationSys = autorisationSys;
            // Each request asks the connection manager for a new connection, and the ArrayList
            // argument starts as null.
            param.connection = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref array);
            param.formStates = states;
            param.managerEventsDb = managerCoordinationSystem.getManagerEventsDbSystem();
            param.nameTable = nameTable;
            param.owner = ownerForm;
            // No parent is set, so windows are tied to the owner form only.
            param.parent = null;
            param.manCoordSys = managerCoordinationSystem;
        }
        #region IOpenSelect Members
        
        /// <summary>
        /// Opens the table's window in SELECT_EDIT state and returns the param after sendQuery has
        /// run.
        /// </summary>
        public SendQueryParam openSelectedWindowToEdit(string nameTable)
        {
            SendQueryParam param = new SendQueryParam();
            setUpSendQueryParam(nameTable, ref param, DataModels.FormStates.SELECT_EDIT);
            managerCoordinationSystem.sendQuery(ref param);
            return param;
        }

        /// <summary>
        /// Same as openSelectedWindowToEdit, with showAsChild set before sending.
        /// </summary>
        public SendQueryParam openSelectedWindowAsChildToEdit(string nameTable)
        {
            SendQueryParam param = new SendQueryParam();
            setUpSendQueryParam(nameTable, ref param, DataModels.FormStates.SELECT_EDIT);
            param.showAsChild = true;
            managerCoordinationSystem.sendQuery(ref param);
            return param;
        }

        /// <summary>
        /// Selection in SELECT_ID_EDIT state, the call DefaultIFillingSelectedRelease uses before
        /// reading dialogResult and fillingRow.
        /// </summary>
        public SendQueryParam openSelectedWindow(string nameTable)
        {
            SendQueryParam param = new SendQueryParam();
            setUpSendQueryParam(nameTable, ref param, DataModels.FormStates.SELECT_ID_EDIT);
            managerCoordinationSystem.sendQuery(ref param);
            return param;
        }

        /// <summary>
        /// Loads the table's model through getDataModelForTable instead of sendQuery, without
        /// opening a window.
        /// </summary>
        public DataModel getDataModelForTable(string tableName)
        {
            SendQueryParam param = new SendQueryParam();
            setUpSendQueryParam(tableName, ref param, DataModels.FormStates.SELECT_ID_EDIT);
            return managerCoordinationSystem.getDataModelForTable(ref param);
        }

        /// <summary>
        /// Same as getDataModelForTable, with doNotUsePreloadTables set on the param.
        /// </summary>
        public DataModel getDataModelForTableIgnorePreloadTables(string tableName)
        {
            SendQueryParam param = new SendQueryParam();
            setUpSendQueryParam(tableName, ref param, DataModels.FormStates.SELECT_ID_EDIT);
            param.doNotUsePreloadTables = true;
            return managerCoordinationSystem.getDataModelForTable(ref param);
        }

        /// <summary>
        /// Requests the table's model through getEmptyDataModelForTable.
        /// </summary>
        public DataModel getEmptyDataModelForTable(string tableName)
        {
            SendQueryParam param = new SendQueryParam();
            setUpSendQueryParam(tableName, ref param, DataModels.FormStates.SELECT_ID_EDIT);
            return managerCoordinationSystem.getEmptyDataModelForTable(ref param);
        }
        
        /// <summary>
        /// The filter is passed by ref, but only its current value is placed on the param.
        /// </summary>
        public DataModel getDataModelWithFilterModelForTable(string tableName, ref FilterModel filterModel)
        {
            SendQueryParam param = new SendQueryParam();
            setUpSendQueryParam(tableName, ref param, DataModels.FormStates.SELECT_ID_EDIT);
            param.newFilterModel = filterModel;
            return managerCoordinationSystem.getDataModelForTable(ref param);
        }

        /// <summary>
        /// Passes the dependent model names and the selected main-table id through to the
        /// coordination manager with a SELECT_ID_EDIT param.
        /// </summary>
        public DataModel getDataModelWithDependedModelsForTable(string tableName, List<string> dependedModels, string selectedIdInMainTable)
        {
            SendQueryParam param = new SendQueryParam();
            setUpSendQueryParam(tableName, ref param, DataModels.FormStates.SELECT_ID_EDIT);
            return managerCoordinationSystem.getDataModelWithDependedModelsForTable(ref param, dependedModels, selectedIdInMainTable);
        }

        /// <summary>
        /// The param is built for mainDataModel's own table, and the manager receives the model by
        /// ref together with the id.
        /// </summary>
        public void fillDependedDataModelsForDataModelSelectId(ref DataModel mainDataModel, List<string> dependedModels, string selectedIdInMainTable)
        {
            SendQueryParam param = new SendQueryParam();
            setUpSendQueryParam(mainDataModel.TableName, ref param, DataModels.FormStates.SELECT_ID_EDIT);
            managerCoordinationSystem.fillDependedDataModelsForDataModelSelectId(ref mainDataModel, ref param, dependedModels, selectedIdInMainTable);
        }

        /// <summary>
        /// Same as the id variant, but without a selected id.
        /// </summary>
        public void fillDependedDataModelsForDataModel(ref DataModel mainDataModel, List<string> dependedModels)
        {
            SendQueryParam param = new SendQueryParam();
            setUpSendQueryParam(mainDataModel.TableName, ref param, DataModels.FormStates.SELECT_ID_EDIT);
            managerCoordinationSystem.fillDependedDataModelsForDataModel(ref mainDataModel, ref param, dependedModels);
        }

        /// <summary>
        /// Window request in SELECT_ID_EDIT state with the given filter placed on the param.
        /// </summary>
        public SendQueryParam openSelectedWindowWithFilterModel(string nameTable, ref FilterModel filterModel)
        {
            SendQueryParam param = new SendQueryParam();
            setUpSendQueryParam(nameTable, ref param, DataModels.FormStates.SELECT_ID_EDIT);
            param.newFilterModel = filterModel;
            managerCoordinationSystem.sendQuery(ref param);
            return param;
        }

        /// <summary>
        /// Window request in SELECT_EDIT state with the given filter placed on the param.
        /// </summary>
        public SendQueryParam openSelectedWindowWithFilterModelToEdit(string nameTable, ref FilterModel filterModel)
        {
            SendQueryParam param = new SendQueryParam();
            setUpSendQueryParam(nameTable, ref param, DataModels.FormStates.SELECT_EDIT);
            param.newFilterModel = filterModel;
            managerCoordinationSystem.sendQuery(ref param);
            return param;
        }
        #endregion

    }
}
