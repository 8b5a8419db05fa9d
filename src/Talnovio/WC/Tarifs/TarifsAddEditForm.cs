/*
 * Edits one master tariff row together with its per-period detail rows. The constructor binds the
 * master row's controls first. It then builds and loads a second DataModel over table TARIFSDET,
 * keyed by the master id text, and only after that creates the form manager over the working grid.
 * getWorkingDataModel hands that detail model to the base form, and createAddForm opens a
 * TarifsDetailAddEditForm for a detail row.
 */
using System.Collections;

using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.ManagerAutorisation;

namespace Talnovio.WC.Tarifs
{
    /// <summary>
    /// Форма редактирования должностного тарифа с тарифами за периоды
    /// </summary>
    public partial class TarifsAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        public TarifsAddEditForm()
        {
            InitializeComponent();
        }

        public TarifsAddEditForm( DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd )
            : base( dm, activeRow, mCoordSys, idMasterTable )
        {
            InitializeComponent();

            this.activeRowMainTable = activeRow;
            ArrayList ch = new ArrayList();
            // SQL texts for the detail table, built on the same connection system as the master
            // form.
            TarifsDetailSqlTxts txt = new TarifsDetailSqlTxts( mCoordSys.getManagerConnectionSystem(), "TARIFSDET" );
            AutorisationSystem aut = dataModel.getAutorisationSystem();
            // The master-row controls are bound before the detail model exists.
            setFillingAddEditingProperies( activeRow );
            // The detail model is given the column name ID_TARIFS, the master id and table
            // TARIFSDET. It runs on a connection newly obtained from the connection system and
            // shares the master model's authorisation system, passed by reference.
            detailDataModel = new DataModel( "ID_TARIFS", idMasterTable, "TARIFSDET", txt,
                mCoordSys.getManagerConnectionSystem().getNewConnection( ref ch ), ref aut );
            detailDataModel.loadData();
            
            // The form manager is created only after the detail data are loaded. It works over the
            // grid from getCurWorkingDbGrid and is set to the filtered state and the master-detail
            // form type.
            formManager = new FormManager( this, getCurWorkingDbGrid() );
            formManager.changeState( FormManagerStates.FILTRED );
            formManager.setFormType( FormTypes.MASTERDETAIL_FORM );
        }

        /// <summary>
        /// Before the filter form is created, dm's filter model is replaced with a grid filter
        /// model built from its SQL texts' current filter model.
        /// </summary>
        protected override Form createFilterForm( DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs )
        {
            FilterModel fm = new DefaultGridFilterModel( dm.getSqlTxts().getCurrentFilterModel() );
            dm.setFilterModel( fm );
            return new DefaultFilterForm( dm, dgv, mcs );
        }


        /// <summary>
        /// Runs the base preparation for activeRow, fills the control links from the database, then
        /// fills properties and binds the controls to activeRow, in that order.
        /// </summary>
        protected override void setFillingAddEditingProperies( int activeRow )
        {
            base.setFillingAddEditingProperies( activeRow );
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow( activeRow );
        }


        /// <summary>
        /// Detail rows are edited in a TarifsDetailAddEditForm over the given model and row number.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm( DataModel dataModel, int numRow )
        {
            return new TarifsDetailAddEditForm( dataModel, numRow, managerCoordinationSystem );
        }

        /// <summary>
        /// дает рабочую модель для отображения
        /// </summary>
        /// <returns></returns>
        protected override DataModel getWorkingDataModel()
        {
            // Returns the detail model built in the constructor rather than the master model.
            return detailDataModel;
        }

        /// <summary>
        /// заполняет массив связей связями для элементов управления формы (базовые таблицы)
        /// </summary>
        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB( this );
        }
    }
}
