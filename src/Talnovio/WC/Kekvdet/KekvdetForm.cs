/*
 * Grid window for the KEKVDET table. createWindow builds a DataModel with KekvdetSqlTxts only when
 * the requested table name matches. The constructor starts the form manager in the FILTRED state.
 * The overrides supply a default grid filter form and KekvdetAddEditForm as the add/edit dialog.
 */
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Kekvdet
{
    public partial class KekvdetForm : Talnovio.OneTableViewBaseForms.forOneTableViewBaseForm
    {
        public KekvdetForm()
        {
            InitializeComponent();
        }

        public KekvdetForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            :base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the current filter model held by the SQL texts and installs it on the model
            // before the filter form receives that model.
            FilterModel filtrationModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filtrationModel);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static string KEKVDET = "KEKVDET";

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // The string comparison is case-sensitive, and any other table name returns null.
            if (param.nameTable == KekvdetForm.KEKVDET)
            {
                SqlTxts sqlTxts = new KekvdetSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel model = null;
                // autorisationSys is passed by ref, so the constructor can replace the field in
                // param.
                model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new KekvdetForm(model, param.formStates, param.manCoordSys);
            }
            else
                return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // numRow is the row to add or edit, and the dialog shares this form's coordination
            // system.
            return new KekvdetAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }
    }
}
