/*
 * Parameter objects for the coordination interface. CreatedWindowParam carries what createWindow
 * needs to open a table window. SendQueryParam extends it with the chosen row, the dialog outcome
 * and a preload switch, and sendQuery takes it by ref so those fields can be filled in.
 * CreateReportWindowParam carries the report name for createReport and createReportWindow.
 */
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;

namespace Talnovio.DataModels
{
    #region Param special classes for functions

    public class CreatedWindowParam
    {
        #region Члены

        public string nameTable;

        public AutorisationSystem autorisationSys;

        public FbConnection connection;

        public ManagerEventsDbSystem managerEventsDb;

        public Form owner;

        public Control parent;

        public FormStates formStates;

        public IManagerCoordinationSystem manCoordSys;

        public DataModels.FilterModel newFilterModel;

        public bool showAsChild;

        #endregion Члены
    }

    public class SendQueryParam : CreatedWindowParam
    {
        #region Члены

        public System.Data.DataRow fillingRow;

        public DialogResult dialogResult;

        public bool doNotUsePreloadTables;

        #endregion Члены
    }

    public class CreateReportWindowParam
    {
        #region Члены

        public string reportName;

        public IManagerCoordinationSystem managerCoordination;

        public AutorisationSystem autorisationSys;

        #endregion Члены
    }

    #endregion Param special classes for functions

    /// <summary>
    /// These are the two form modes; the window parameters carry one of them in formStates.
    /// </summary>
    public enum FormStates { SELECT_EDIT, SELECT_ID_EDIT };
}
