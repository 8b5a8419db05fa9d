/*
 * List form for the ADVANCEDOC2 table. The static createWindow method builds the table's DataModel
 * and form when the requested table name matches, and returns null otherwise. Opening a row
 * creates Advancedoc2AddEditForm, with that row's id passed as the master id for its detail lines.
 */
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SystemFunctions;
using Talnovio.ManagerAutorisation;

using System.Data.OleDb;

namespace Talnovio.WC.Advancedoc2
{
    public partial class Advancedoc2Form : forOneTableViewBaseForm
    {

        /// <summary>
        /// Table name that createWindow matches and that the model is built on.
        /// </summary>
        public static string ADVANCEDOC2 = "ADVANCEDOC2";

        public Advancedoc2Form():base()//  конструктор для дизайнера библиотеки
        {
            this.InitializeComponent();
        }



        public Advancedoc2Form(DataModel model, FormStates state,
            IManagerCoordinationSystem manCoordinationSys):base(model,state,manCoordinationSys)
        {
            this.InitializeComponent();
            // The form starts in the PRINTED state.
            formManager.changeState(FormManagerStates.PRINTED);
        }

        #region перегруженные методы проверочные

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Same filter setup as in the edit form: the current filter model is wrapped and set
            // on dm before the filter form is built.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        #endregion

        #region статические методы
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // For any other table name this returns null, and no model is created.
            if (param.nameTable == ADVANCEDOC2)
            {
                SqlTxts sqlTxts = new Advancedoc2SqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                // The model uses the connection supplied in param rather than opening a new one.
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);


                return new Advancedoc2Form(dm, param.formStates, param.manCoordSys);
            }
            return null;
        }



        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            // Always passes false for onlyAdd.
            return new Advancedoc2AddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable, false);
        }

        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // The master id comes from row numRow's id column. For example, a row whose
            // TableIdFieldName column holds 42 opens the editor for document 42 and its detail
            // lines.
            IforMasterDetailTableViewAddEditBaseForm form = createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            return (Form)form;

        }

        #endregion

    }
}
