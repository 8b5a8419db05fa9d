/*
 * Shows the SNU table in a one-table grid window, built by the static createWindow factory, which
 * pairs a DataModel with SnudependenceSqlTxts. The form starts in the filtered state. It builds
 * its filter form from the model's current filter model and opens SnuAddEditForm for editing,
 * passing the selected row's id as the master id.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.Snu
{
    public partial class SnuForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// createWindow matches the requested table name against this field; it is public and not
        /// readonly, so reassigning it changes which name is accepted.
        /// </summary>
        public static string TABLENAME = "SNU";

        public SnuForm()
        {
            InitializeComponent();
        }

        public SnuForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Puts the form into the filtered state once its controls are built.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {            
            // A new DefaultGridFilterModel wraps the filter model currently held by the model's
            // SQL texts, and it is stored on the model before the filter form is created.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());

            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Создает одно из окон-наследников baseForm
        /// </summary>
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name returns null.
            if (param.nameTable == SnuForm.TABLENAME)
            {
                SqlTxts sqlTxts = new SnudependenceSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);

                DataModel dm = null;
                // autorisationSys is passed by reference, so the DataModel constructor can
                // reassign that field inside param.
                dm = new DataModel(param.nameTable, sqlTxts, param.connection,ref param.autorisationSys);

                return new SnuForm(dm, param.formStates, param.manCoordSys);
            }
            else return null;
        }

        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            forMasterDetailTableViewAddEditBaseForm nextForm;
            nextForm = new SnuAddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable, false);
            return nextForm;
        }

        protected override System.Windows.Forms.Form createAddEditForm(DataModel dm, int numRow)
        {
            // Reads the id field of row numRow as text and uses it as the master id; a null value
            // in that cell would throw here.
            return (System.Windows.Forms.Form)createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
        }

    }
}
