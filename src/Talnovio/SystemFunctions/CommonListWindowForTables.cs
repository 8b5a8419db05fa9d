/*
 * Builds a lookup from table names to delegates that create view forms; each subclass fills this
 * lookup in createLinkes, which both constructors call. A static helper loads the PRELOADTABLES
 * table through the coordination system and returns the names of the rows marked for a given
 * database code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;


namespace Talnovio.SystemFunctions
{
    public abstract class CommonListWindowForTables
    {
        public  struct WindowForTaleInfo
        {
            public delegate forOneTableViewBaseForm TDelegate(CreatedWindowParam param);
            public string nameTable;
            public TDelegate nameDelegate;
        }

        /// <summary>
        /// Stays null unless a subclass's createLinkes assigns it.
        /// </summary>
        public WindowForTaleInfo[] linkes;

        /// <summary>
        /// Классы должны переопределить эту функцию, добавляя нужные им классы
        /// </summary>
        public abstract void createLinkes();

        public string[] preloadTables = null;


        public CommonListWindowForTables()
        {
            // The override runs before the subclass constructor body, so it must not rely on
            // fields set there.
            createLinkes();
            
        }

        public CommonListWindowForTables(string[] preloadTablesList)
        {
            // Assigned before createLinkes so an override can already read the list.
            preloadTables = preloadTablesList;
            createLinkes();

        }

        public static string[] getPreloadTables(ref AutorisationSystem auSys, ref ManagerCoordinationSystem managerCoordinationSys,
            string dataBaseCode)
        {
            string[] returnstring=null;

            string[] needToConnectTables ={"PRELOADTABLES"};
            DataModel preloadModel=null;

            CreatedWindowParam param = new CreatedWindowParam();
            param.newFilterModel = null;
            param.nameTable = "PRELOADTABLES";

            

            ManagerConnectionSystem managerConnectionSys = managerCoordinationSys.getManagerConnectionSystem();
            managerCoordinationSys.loadForeignTables(ref managerConnectionSys, ref auSys, ref needToConnectTables);

            preloadModel = managerCoordinationSys.getRegistredDataModelIfExists(param);
            // With no registered model the method returns null; if the model exists but no row
            // matches, it returns an empty array.
            if (preloadModel != null)
            {
                // A null code becomes empty, and quotes are doubled for the Select filter, so O'K
                // becomes O''K.
                string escapedCode = (dataBaseCode ?? string.Empty).Replace("'", "''");
                DataRow[] preloadedtables = preloadModel.getDataSource().Tables[param.nameTable].Select("DATABASECODE='" + escapedCode + "' and NSTATEYN = 1");
                List<string> rs = new List<string>();
                foreach (DataRow row in preloadedtables)
                {
                    rs.Add(row["NAMEPRELOADTABLES"].ToString());
                }
                returnstring = rs.ToArray();
            }


            return returnstring;
        }
        
    }
}
