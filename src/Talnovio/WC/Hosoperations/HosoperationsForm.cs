/*
 * Lists the HOSOPERATIONS table in the shared one-table view form. createWindow builds the SQL
 * texts and data model for that table and opens the form. The overrides supply the filter dialog
 * and, for a given row, a HosoperationsAddEditForm.
 */
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using Talnovio.ManagerAutorisation;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;


namespace Talnovio.WC.Hosoperations
{
    public partial class HosoperationsForm : forOneTableViewBaseForm
    {
        public static string TABLENAME = "HOSOPERATIONS";

        public HosoperationsForm()
        {
            InitializeComponent();
        }

        public HosoperationsForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            :base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Puts the form manager into the PRINTED state right after the controls are built.
            formManager.changeState(FormManagerStates.PRINTED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // A new grid filter model is built from the current one and installed on the data
            // model before the filter form is created over it.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name yields null and no form is created.
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts = new HosoperationsSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new HosoperationsForm(dm, param.formStates, param.manCoordSys);
            }
            else
                return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new HosoperationsAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }
    }
}
