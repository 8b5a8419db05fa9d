using Talnovio.DataModels;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;

namespace Talnovio.DataModels
{
    /// <summary>
    /// Central point for modules to open windows, build data models and share events.
    /// </summary>
    public interface IManagerCoordinationSystem
    {
        /// <summary>
        /// Return ManagerEventsDbSystem for handling with other module events
        /// </summary>
        /// <returns>ManagerEventsDbSystem for handling with other module events</returns>
        ManagerEventsDbSystem getManagerEventsDbSystem();

        /// <summary>
        /// Гетод управляет процессом загрузки связанных классов
        /// </summary>
        /// <param name="manConnectSys">Менеджер сотедениия</param>
        /// <param name="autorisationSys">Менедер аутериизации</param>
        /// <param name="foreignTables">Имена таблиц</param>
        void loadForeignTables(ref ManagerConnectionSystem manConnectSys, ref AutorisationSystem autorisationSys, ref string[] foreignTables);

        /// <summary>
        /// Param is passed by ref so results such as fillingRow and dialogResult come back to the
        /// caller.
        /// </summary>
        void sendQuery(ref SendQueryParam param);

        void createReport(CreateReportWindowParam param);

        /// <summary>
        /// Builds the report window and returns it as a filter form.
        /// </summary>
        IForOneTableViewFilterBaseForm createReportWindow(CreateReportWindowParam param);

        /// <summary>
        /// Builds a table view window from the given parameters.
        /// </summary>
        IforOneTableViewBaseForm createWindow(CreatedWindowParam param);

        void setManagerEventsDb(SendQueryParam param);

        /// <summary>
        /// Model with structure only and no data.
        /// </summary>
        DataModel getEmptyDataModelForTable(ref SendQueryParam param);

        DataModel getDataModelForTable(ref SendQueryParam param);

        DataModel getDataModelWithDependedModelsForTable(ref SendQueryParam param, System.Collections.Generic.List<string> dependedModels, string selectedIdInMainTable);

        void fillDependedDataModelsForDataModelSelectId(ref DataModel mainDataModel, ref SendQueryParam param, System.Collections.Generic.List<string> dependedModels, string selectedIdInMainTable);

        void fillDependedDataModelsForDataModel(ref DataModel mainDataModel, ref SendQueryParam param, System.Collections.Generic.List<string> dependedModels);

        /// <summary>
        /// Returns one shared wage calculation data set.
        /// </summary>
        DataSetForWageCalc getSingletonDataSetForWageCalc(ref IOpenSelect currentIOpenSlectRelease);

        /// <summary>
        /// Return data model from current registed if ids in params and in datamodels are equal
        /// </summary>
        /// <param name="param">Class with parameters for find</param>
        /// <returns>Data model from current registed if ids in params and in datamodels are equal</returns>
        DataModel getRegistredDataModelIfExists(DataModels.CreatedWindowParam param);

        /// <summary>
        /// Return ManagerConnectionSystem
        /// </summary>
        /// <returns>returns ManagerConnectionSystem</returns>
        ManagerConnectionSystem getManagerConnectionSystem();

        /// <summary>
        /// Describe datamodel with empty SqlTxts, DataSet ,SqlFieldsInfoArray
        /// </summary>
        /// <param name="dm">Datamodel</param>
        void describeModel(ref  DataModel dm);
    }
}
