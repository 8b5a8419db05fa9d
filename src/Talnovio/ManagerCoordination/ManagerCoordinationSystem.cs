/*
 * Builds table and report windows and supplies the DataModels behind them. Windows are found by
 * table name in ListLinkesWindowForTable and by report name in ListWindowsForReports, and each is
 * created through the delegate stored in the matching entry. The constructors that take an
 * AutorisationSystem load the listed preload tables at once into a dictionary keyed by table name.
 * Later requests without a filter reuse those models. Other requests build, load and subscribe a
 * fresh model. The events manager is not passed to the constructor; it is taken from the first
 * SendQueryParam seen by sendQuery or setManagerEventsDb.
 */
using System.Collections.Generic;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.ListWindowsForTables;
using Talnovio.ListWindowsForReports;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using System.Runtime.Remoting;

namespace Talnovio.ManagerCoordination
{
  public class ManagerCoordinationSystem : IManagerCoordinationSystem
  {
    private ListLinkesWindowForTable linkedWindows;
    private ManagerEventsDbSystem manEventsDb;
    private ManagerConnectionSystem manConnectSys;

    /// <summary>
    /// Models loaded at construction or by loadForeignTables, keyed by table name; the first model
    /// stored for a name stays, and later loads of the same name are not stored.
    /// </summary>
    private Dictionary<string, DataModel> registredDataModels;

    private DataSetForWageCalc dataSetForWageCalc;

    /// <summary>
    /// Lazily created on the first call; later calls return that same instance and ignore the
    /// argument passed.
    /// </summary>
    public DataSetForWageCalc getSingletonDataSetForWageCalc(ref IOpenSelect currentIOpenSlectRelease)
    {
      if (dataSetForWageCalc == null)
      {
        dataSetForWageCalc = new DataSetForWageCalc(ref currentIOpenSlectRelease);
      }
      return dataSetForWageCalc;
    }

    /// <summary>
    /// Reads the table list from linkedWindows and loads through the manConnectSys field, so both
    /// fields must be assigned before this runs, as the constructors do.
    /// </summary>
    private void preloadDataModel(ref AutorisationSystem autorisationSys, ref ArrayList err)
    {
      string[] linkes = linkedWindows.preloadTables;
      if (registredDataModels == null)
      {
        registredDataModels = new Dictionary<string, DataModel>();
      }
      if (linkes != null)
      {
        foreach (string table in linkes)
        {
          registredAndLoadNewDataModel(ref autorisationSys, ref err, table, ref manConnectSys);
        }
      }
    }

    /// <summary>
    /// Loads through the connection manager passed in, not the field, and drops the error list of
    /// each table.
    /// </summary>
    public void loadForeignTables(ref ManagerConnectionSystem manConnectSys, ref AutorisationSystem autorisationSys, ref string[] foreignTables)
    {
      string[] linkes = foreignTables;
      if (registredDataModels == null)
      {
        registredDataModels = new Dictionary<string, DataModel>();
      }
      if (linkes != null)
      {
        foreach (string table in linkes)
        {
          ArrayList err = null;
          registredAndLoadNewDataModel(ref autorisationSys, ref err, table, ref manConnectSys);
        }
      }
    }

    /// <summary>
    /// The model is built and loaded before the duplicate check, so a repeated table name still
    /// costs a connection and a query. It is then discarded. The err argument is replaced by a
    /// fresh list before the connection is requested.
    /// </summary>
    private void registredAndLoadNewDataModel(ref AutorisationSystem autorisationSys, ref ArrayList err, string tableName, ref ManagerConnectionSystem manCon)
    {  
        SqlTxts sql = new DefaultSqlTxts(manCon, tableName);
        err = new ArrayList();
        FbConnection con = manCon.getNewConnection(ref err);
        DataModel dm = new DataModel(tableName, sql, con, ref autorisationSys);
        dm.loadData();
        if (!registredDataModels.ContainsKey(tableName))
        {
          registredDataModels.Add(tableName, dm);
        }
    }

    /// <summary>
    /// A request carrying a newFilterModel never gets a shared model, so a filter is never applied
    /// to a model that other windows reuse.
    /// </summary>
    public DataModel getRegistredDataModelIfExists(CreatedWindowParam param)
    {

      if (param.newFilterModel == null)
      {
        if (registredDataModels.ContainsKey(param.nameTable))
        {
          return registredDataModels[param.nameTable];
        }
      }
      return null;
    }

    /// <summary>
    /// Uses the events manager field, which stays null until sendQuery or setManagerEventsDb
    /// supplies one.
    /// </summary>
    public void describeModel(ref DataModel dm)
    {
        manEventsDb.describe(dm.DbEventName, ref dm);
    }

    /// <summary>
    /// With no window registered for the table, createWindow returns null and nothing is shown.
    /// </summary>
    public void sendQuery(ref SendQueryParam param)
    {
      IforOneTableViewBaseForm form;
      if (manEventsDb == null) manEventsDb = param.managerEventsDb;
      form = createWindow(param);
      if (form != null)
      {
        if (param.formStates == FormStates.SELECT_ID_EDIT) 
        {
          // Captured before the dialog opens, so the selected row can be read after it closes.
          DataModel leadingDm = form.getLeadingDataModel();
          
          param.dialogResult = ((Form)form).ShowDialog();
          // Only OK or Yes copy the selected row out; any other result sets fillingRow to null so
          // the caller can tell nothing was picked.
          if (param.dialogResult == DialogResult.OK || param.dialogResult == DialogResult.Yes)
          {
            param.fillingRow = leadingDm.getSelectedRow();
          }
          else
          {
            param.fillingRow = null;
          }
        }
        else
        {
          ((Form)form).Show();
        }
      }
    }

     /// <summary>
     /// Does nothing unless there is a main model, at least one depended table and a non-empty id.
     /// It uses the connection manager of param.manCoordSys, not this instance's field.
     /// </summary>
     public void fillDependedDataModelsForDataModelSelectId(ref DataModel mainDataModel, ref SendQueryParam param, List<string> dependedModels, string selectedIdInMainTable)
    {
      if (mainDataModel != null && dependedModels != null && dependedModels.Count > 0 && !string.IsNullOrEmpty(selectedIdInMainTable))
      {
        ManagerConnectionSystem manCon = param.manCoordSys.getManagerConnectionSystem();
        DataModel.createDependedDataModels(ref manCon, ref mainDataModel, ref dependedModels, selectedIdInMainTable);
      }
    }

    /// <summary>
    /// Same guard as above but without an id, so the depended models get full data instead of rows
    /// for one id.
    /// </summary>
    public void fillDependedDataModelsForDataModel(ref DataModel mainDataModel ,ref SendQueryParam param, List<string> dependedModels)
    {
      if (mainDataModel != null && dependedModels != null && dependedModels.Count > 0 )
      {
        ManagerConnectionSystem manCon = param.manCoordSys.getManagerConnectionSystem();
        DataModel.createDependedDataModelsWithFullData(ref manCon, ref mainDataModel, ref dependedModels);
      }    
    
    }

    /// <summary>
    /// Returns null without loading the main table when there are no depended tables or the id is
    /// empty.
    /// </summary>
    public DataModel getDataModelWithDependedModelsForTable(ref SendQueryParam param, List<string> dependedModels, string selectedIdInMainTable)
    {
      DataModel md;
      if (dependedModels != null && dependedModels.Count > 0 && !string.IsNullOrEmpty(selectedIdInMainTable))
      {
        md = getDataModelForTable(ref param);
        ManagerConnectionSystem manCon = param.manCoordSys.getManagerConnectionSystem();
        DataModel.createDependedDataModels(ref manCon, ref md, ref dependedModels, selectedIdInMainTable);
        return md;
      }
      else return null;
    }

    public DataModel getDataModelForTable(ref SendQueryParam param)
    {
      DataModel dm = getRegistredDataModelIfExists(param);
      // doNotUsePreloadTables forces a fresh model even when a registered one exists.
      if (dm == null || param.doNotUsePreloadTables)
      {
        setManagerEventsDb(param);
        SqlTxts sql = new DefaultSqlTxts(getManagerConnectionSystem(), param.nameTable);
        ArrayList err = new ArrayList();
        FbConnection con = param.connection;
        // Uses the connection carried in param rather than asking the connection manager for a new
        // one.
        dm = new DataModel(param.nameTable, sql, con, ref param.autorisationSys);

        // Checked after the model is built but before it loads, so an unregistered table never
        // queries the database.
        if (!isTableRegistredInListWindow(param.nameTable))
        {
          MessageBox.Show("Таблица " + param.nameTable + " не зарегистрирована в Talnovio.ListWindowsForTables.dll", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return null;
        }

        if (param.newFilterModel != null)
        {
          dm.setFilterModel(param.newFilterModel);
        }
        // The fresh model is loaded and subscribed to events but not added to registredDataModels,
        // so later calls do not reuse it.
        fillAndRegistredDataModel(ref param.managerEventsDb, ref dm);
      }
      return dm;
    }

    /// <summary>
    /// Gives a model with the table's columns and no rows, and it is not subscribed to database
    /// events.
    /// </summary>
    public DataModel getEmptyDataModelForTable(ref SendQueryParam param)
    {
        if (!isTableRegistredInListWindow(param.nameTable))
        {
            MessageBox.Show("Таблица " + param.nameTable + " не зарегистрирована в Talnovio.ListWindowsForTables.dll", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }


        SqlTxts sql = new DefaultSqlTxts(getManagerConnectionSystem(), param.nameTable);
        //Меняем SelectSqlText
        string SqlTxt = sql.SelectSqlText;
        //Начиная с WHERE ставим условие id такой-то таблицы = -1 (ничего не вернётся)
        if (!sql.isWhereExpressionPresent())
        {
            // Ids are taken not to be -1, so nothing matches. For table EMP with no where clause
            // the query ends in " where EMP.id_EMP = -1".
            SqlTxt += " where " + param.nameTable + ".id_" + param.nameTable + " = -1";
        }
        else
        {
            // The existing where text is added back and joined by "and" with the id test, which
            // keeps the original conditions in force.
            SqlTxt += " where " + sql.WhereForSelectSqlText + " and " + param.nameTable + ".id_" + param.nameTable + " = -1";
        }

        if (sql.isOrderExpressionPresent())
        {
            // Added after the where clause because SQL requires ORDER BY to follow WHERE.
            SqlTxt += " order by " + sql.OrderForSelectSqlText;
        }
        
        sql.setSelectSql(SqlTxt);





        ArrayList err = new ArrayList();
        FbConnection con = param.connection;
        DataModel dm = new DataModel(param.nameTable, sql, con, ref param.autorisationSys);
        dm.loadData();
        return dm;
    }
    /// <summary>
    /// Linear search by exact, case-sensitive name match.
    /// </summary>
    private bool isTableRegistredInListWindow(string tableName)
    {
        foreach (CommonListWindowForTables.WindowForTaleInfo window in linkedWindows.linkes)
        {
            if (window.nameTable == tableName) return true;
        }
        return false;
    }
     
    /// <summary>
    /// Returns null when no entry matches. Only the first entry with the table's name is used
    /// because of the break.
    /// </summary>
    public IforOneTableViewBaseForm createWindow(CreatedWindowParam param )
    {
        IforOneTableViewBaseForm rezult = null;
        
        for (int i = 0; i < linkedWindows.linkes.Length; i++)
        {
            if (linkedWindows.linkes[i].nameTable == param.nameTable)
            {
                rezult = linkedWindows.linkes[i].nameDelegate(param);
                DataModel pregDataModel = getRegistredDataModelIfExists(param);
                // A registered model is handed to the form as already filled, so it is neither
                // reloaded nor subscribed again.
                if (pregDataModel != null)
                {
                    rezult.setCreatedAndFillingDataModel(ref pregDataModel);
                }
                else
                {
                    // Otherwise the form's own leading model gets any filter before loading, so
                    // the first query already applies it.
                    DataModel dm = rezult.getLeadingDataModel();
                    if (param.newFilterModel != null)
                    {
                        dm.setFilterModel(param.newFilterModel);
                    }
                    fillAndRegistredDataModel(ref param.managerEventsDb, ref dm);
                }
                if (param.owner != null)
                {
                    // The owner is required for either placement; without one the form stays a
                    // top-level window.
                    param.owner.AddOwnedForm(rezult as Form);
                    // MDI child only when asked for and the state is
                    // SELECT_EDIT; otherwise a given parent control is used.
                    if (param.showAsChild == true && param.formStates == FormStates.SELECT_EDIT)
                    {
                        ((Form)rezult).MdiParent = param.owner;
                    }
                    else
                    {
                        if (param.parent != null)
                        {
                            ((Form)rezult).Parent = param.parent;
                        }
                    }
                }
                break;
            }
        }
        return rezult;
    }

    /// <summary>
    /// Loads before subscribing. When no events manager is given the model loads but gets no change
    /// notifications.
    /// </summary>
    private void fillAndRegistredDataModel(ref ManagerEventsDbSystem managerEventsDb, ref DataModel dm)
    {
       dm.loadData();
       if (managerEventsDb != null)
            managerEventsDb.subscribe(dm.DbEventName, ref dm);
    }

    public IForOneTableViewFilterBaseForm createReportWindow(CreateReportWindowParam param)
    {
        IForOneTableViewFilterBaseForm rezult = null;
        // A fresh report list is built on every call. The first entry with the report name wins,
        // and null comes back when none matches.
        ListWindowsForReports.ListWindowsForReports reports = new ListWindowsForReports.ListWindowsForReports();
        for (int i = 0; i < reports.linkes.Length; i++)
        {
            if (reports.linkes[i].nameReport == param.reportName)
            {
              rezult = reports.linkes[i].nameDelegate(param);
              break;
            }
        }
        return rezult;
    }

    public void createReport(CreateReportWindowParam param)
    {
      IForOneTableViewFilterBaseForm form = createReportWindow(param);
      if (form != null)
        {
            ((Form)form).Show();
        }
    }

    /// <summary>
    /// Sets the field only while it is null; a null value in param leaves it null, so a later call
    /// can still fill it.
    /// </summary>
    public void setManagerEventsDb(SendQueryParam param)
    {
      if (manEventsDb == null)
      {
          manEventsDb = param.managerEventsDb;
      }
    }

    public ManagerEventsDbSystem getManagerEventsDbSystem()
    {
        return manEventsDb;
    }
    public ManagerConnectionSystem getManagerConnectionSystem(){
      return manConnectSys;
    }

    /// <summary>
    /// Builds no preloaded models, so getRegistredDataModelIfExists finds nothing until
    /// loadForeignTables adds some.
    /// </summary>
    public ManagerCoordinationSystem(ref ManagerConnectionSystem manConSys)
    {
        linkedWindows = new ListLinkesWindowForTable();
        registredDataModels = new Dictionary<string, DataModel>();
        manConnectSys = manConSys;
    }

    /// <summary>
    /// Preloads the tables in the default ListLinkesWindowForTable list. The connection manager is
    /// stored first because loading reads that field, and any errors are discarded.
    /// </summary>
    public ManagerCoordinationSystem(ref ManagerConnectionSystem manConSys, ref AutorisationSystem autorisationSys)
    {
      linkedWindows = new ListLinkesWindowForTable();
      manConnectSys = manConSys;
      ArrayList err = null;
      preloadDataModel(ref autorisationSys, ref err);
    }

     /// <summary>
     /// Same as above, but the preload list passed in replaces the default one.
     /// </summary>
     public ManagerCoordinationSystem(ref ManagerConnectionSystem manConSys,ref AutorisationSystem autorisationSys, string[] preloadTablesList)
    {
        linkedWindows = new ListLinkesWindowForTable(preloadTablesList);
        manConnectSys = manConSys;
      ArrayList err = null;
        preloadDataModel(ref autorisationSys,ref err);
    }
  }
}
