/*
 * Lists master tariff rows and opens the master-detail editor for a chosen row. createWindow is
 * the factory. It builds a DataModel with TarifsSqlTxts and the form only when the table name is
 * TARIFS. createAddEditForm turns a row number into that row's id text and passes it to
 * createAddForm, which creates a TarifsAddEditForm.
 */
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Tarifs
{
    /// <summary>
    /// должностные тарифы
    /// </summary>
    public partial class TarifsForm : forOneTableViewBaseForm
    {
        public static string TARIFS = "TARIFS";

        public TarifsForm()
        {
            InitializeComponent();
        }

        public TarifsForm( DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys )
            : base( model, state, manCoordinationSys )
        {
            InitializeComponent();
            // Switches the form manager to the filtered state once the controls exist.
            formManager.changeState( FormManagerStates.FILTRED );
        }

        protected override System.Windows.Forms.Form createFilterForm( DataModel dm, System.Windows.Forms.DataGridView dgv, IManagerCoordinationSystem mcs )
        {
            FilterModel fm = new DefaultGridFilterModel( dm.getSqlTxts().getCurrentFilterModel() );
            dm.setFilterModel( fm );
            return new DefaultFilterForm( dm, dgv, mcs );
        }

        public static new IforOneTableViewBaseForm createWindow( CreatedWindowParam param )
        {
            // Case-sensitive match, and any other table name yields null.
            if ( param.nameTable == TARIFS )
            {
                SqlTxts txt = new TarifsSqlTxts( param.manCoordSys.getManagerConnectionSystem(), param.nameTable );
                DataModel dm = null;

                dm = new DataModel( param.nameTable, txt, param.connection, ref param.autorisationSys );

                return new TarifsForm( dm, param.formStates, param.manCoordSys );
            }

            return null;
        }


        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm( DataModel dataModel, int numRow, string idMasterTable )
        {
            // The onlyAdd argument is always false here.
            return new TarifsAddEditForm( dataModel, numRow, managerCoordinationSystem, idMasterTable, false );
        }

        protected override System.Windows.Forms.Form createAddEditForm( DataModel dm, int numRow )
        {
            // The id is read from the column named by TableIdFieldName, so for a row whose id is
            // 12 the editor receives "12".
            IforMasterDetailTableViewAddEditBaseForm f = createAddForm( dm, numRow, dm.getRow( numRow )[dm.TableIdFieldName].ToString() );
            return (System.Windows.Forms.Form)f;
        }
    }
}
