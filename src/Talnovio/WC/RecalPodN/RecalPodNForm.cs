/*
 * Grid form for the table named by RECALCPN. The static createWindow factory builds a DataModel
 * over RecalPodNSqlTxts and returns this form, which starts in PRINTED state. The form uses the
 * default filter form and opens RecalPodNAddEditForm for a row.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;


namespace Talnovio.WC.RecalPodN
{
    public partial class RecalPodNForm : forOneTableViewBaseForm
    {
        public static string RECALCPN = "RECALCPN";

        public RecalPodNForm()
        {
            InitializeComponent();
        }

        public RecalPodNForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the controls exist when the state changes.
            formManager.changeState(FormManagerStates.PRINTED);
        }

        // инициализация формы фильтра св-в
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The default grid filter wraps the current filter model from the model's SQL texts,
            // and it is stored on dm before the filter form is built from dm.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());

            dm.setFilterModel(filterModel);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // The match is an exact, case-sensitive string comparison; any other table name yields
            // null rather than an exception.
            if (param.nameTable == RECALCPN)
            {
                SqlTxts sqlTxts = new RecalPodNSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);

                DataModel model = null;
                // autorisationSys is passed by ref, so the DataModel constructor may reassign that
                // field on param.
                model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new RecalPodNForm(model, param.formStates, param.manCoordSys);
            }
            else
                return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // This passes the coordination system kept by the base form, not a parameter.
            return new RecalPodNAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

    }
}
