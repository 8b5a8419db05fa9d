/*
 * Grid form for the PNTAX table. The static createWindow factory builds the SQL texts and
 * DataModel for a matching table name and opens the form, which switches to the FILTRED state
 * right after layout. The overrides supply a default filter form and this table's add/edit form.
 */
using System.Windows.Forms;

using Talnovio.DataModels;

using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.PnTax
{
    public partial class PnTaxForm : forOneTableViewBaseForm
    {
        public static string TABLENAME = "PNTAX";

        public PnTaxForm()
        {
            InitializeComponent();
        }

        public PnTaxForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the SQL texts' current filter model in a DefaultGridFilterModel and sets it on
            // the model before the filter form is built from that same model.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel); 

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Only the name "PNTAX" is handled; for any other table name the method returns null.
            if (param.nameTable == TABLENAME) { 
                PnTaxSqlTxts sqlTxts = new PnTaxSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);

                DataModel dataModel = null;

                // autorisationSys is passed by ref, so the DataModel constructor can reassign that
                // field of param.
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new PnTaxForm(dataModel, param.formStates, param.manCoordSys);
            }

            return null;
         }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // numRow is handed on as the active row that the edit form binds its controls to.
            return new PnTaxAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }
    }
}
