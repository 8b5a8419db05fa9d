/*
 * Shows one database table in a grid form and supplies its factory, filter window and add/edit
 * window. createWindow builds the SQL texts and data model only when the table name is
 * TYPEACCOUNTSDOC, then hands them to the form. createFilterForm and createAddForm then work on
 * that same data model and coordination system.
 */
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Typeaccountsdoc
{
    /// <summary>
    /// форма вывода таблицы
    /// </summary>
    public partial class TypeaccountsdocForm : forOneTableViewBaseForm
    {
        public TypeaccountsdocForm()
        {
            InitializeComponent();
        }

        public TypeaccountsdocForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Only this constructor switches the form manager to PRINTED, after
            // InitializeComponent; the parameterless one leaves the state unchanged.
            formManager.changeState(FormManagerStates.PRINTED);
        }

        public static string TYPEACCOUNTSDOC = "TYPEACCOUNTSDOC";

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The new filter model is set on the data model before DefaultFilterForm is built with
            // that same model.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Exact, case-sensitive match; any other table name yields null.
            if (param.nameTable == TYPEACCOUNTSDOC)
            {
                SqlTxts sqlT = new TypeaccountsdocSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                dm = new DataModel(param.nameTable, sqlT, param.connection, ref param.autorisationSys);
                return new TypeaccountsdocForm(dm, param.formStates, param.manCoordSys);
            }
            else return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new TypeaccountsdocAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }
    }
}
