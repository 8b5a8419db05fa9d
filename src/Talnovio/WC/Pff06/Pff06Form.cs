/*
 * List window for the PFF06 table, built on the shared one-table view base. The static
 * createWindow factory builds Pff06SqlTxts and a DataModel from its parameter and returns the form
 * only for the PFF06 table name. Overrides supply a default filter form and a Pff06AddEditForm for
 * new or edited rows.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;
using Talnovio.WC.Personifdoc;
namespace Talnovio.WC.Pff06
{
    public partial class Pff06Form : forOneTableViewBaseForm
    {
        public static string PFF06 = "PFF06";
        public Pff06Form()
        {
            InitializeComponent();
        }


        public Pff06Form(DataModel model,FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model,state,manCoordinationSys)
        {
            InitializeComponent();
            // The list opens in FILTRED state, so search and filter keys work.
            formManager.changeState( FormManagerStates.FILTRED);
        }
        
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The new filter model wraps the current one from the model's SQL texts and is set on
            // dm before the filter form is built from dm.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);

            //Создаем встроенную форму: Fltr
            return new DefaultFilterForm(dm, dgv,mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // String equality here is ordinal and case-sensitive, so a name like "pff06" yields
            // null.
            if (param.nameTable == PFF06)
            {
                SqlTxts sqlTxts = new Pff06SqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel=null;

                // The authorisation field is passed by ref, so DataModel may replace it inside
                // param.
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new Pff06Form(dataModel, param.formStates, param.manCoordSys);       
            }        
            else return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // numRow becomes the active row the dialog binds its controls to.
            return new Pff06AddEditForm(dataModel, numRow, managerCoordinationSystem);
       }

    }
}
