using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using System.Windows.Forms;
using System.Collections;
using Talnovio.ManagerAutorisation;
using Talnovio.forMasterDetailTableBaseForm;

namespace Talnovio.WC.Ho
{
    /// <summary>
    /// Форма добавления и редактирования Хоз. операции и её вторых проводок
    /// </summary>
    public partial class HoAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        public HoAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Форма мастер записи: Хоз. операция и её вторые проводки (HOSOPERATIONSDET по ID_HOSOPERATIONS)
        /// </summary>
        public HoAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();
            activeRowMainTable = activeRow;

            ArrayList arList = new ArrayList();
            SqlTxts detailSqlTxts = new HoDetailSqlTxts(mCoordSys.getManagerConnectionSystem(), "HOSOPERATIONSDET");
            AutorisationSystem autSys = dataModel.getAutorisationSystem();
            setFillingAddEditingProperies(activeRow);
            detailDataModel = new DataModel("ID_HOSOPERATIONS", idMasterTable, "HOSOPERATIONSDET", detailSqlTxts, mCoordSys.getManagerConnectionSystem().getNewConnection(ref arList), ref autSys);
            detailDataModel.loadData();

            formManager = new FormManager(this, getCurWorkingDbGrid());
            formManager.changeState(FormManagerStates.PRINTED);
            formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {

            // The filter model is built from the current filter of the data model's SQL texts and
            // set on the model before the filter form is made from it.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);

            return new DefaultFilterForm(dm, dgv,mcs);

        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);

            // Same order as in the detail form: lookup lists, then properties, then binding to the
            // active row.
            fillArrayLinks();
            setFillingProperties();
            setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Переопределяем метод, т.к. вторые проводки редактируются с помощью формы HoDetailAddEditForm
        /// </summary>
        /// <param name="dataModel"></param>
        /// <param name="numRow"></param>
        /// <returns></returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Each secondary entry is edited in its own HoDetailAddEditForm, which shares this
            // form's coordination manager.
            return new HoDetailAddEditForm(
                dataModel,
                numRow,
                this.managerCoordinationSystem);
        }

        /// <summary>
        /// переопределяем метод,т.к в работе данный класс будет использовать не модель данных HOSOPERATIONS,
        /// а модель данных HOSOPERATIONSDET
        /// </summary>
        /// <returns></returns>
        protected override DataModel getWorkingDataModel()
        {
            // Adding and editing in this form work on the detail model of secondary entries, not
            // on the master operation model.
            return this.detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            fillArrayLinksFromDB(this);
        }
    }
}
