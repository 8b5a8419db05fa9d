/*
 * An add/edit form for one master row whose controls are bound to the row at activeRow, with a
 * separate detail model over the SNUDEPENDENCE table linked through ID_SNU. The constructor binds
 * the master row first, then builds and loads the detail model, and finally sets up a FormManager
 * in filtered master-detail mode. Detail rows are added through SnudetailAddEditForm. Three lookup
 * fields open a value picker through base.selectValue.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Collections;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.WC;

namespace Talnovio.WC.Snu
{
    public partial class SnuAddEditForm : Talnovio.forMasterDetailTableBaseForm.forMasterDetailTableViewAddEditBaseForm
    {
        public SnuAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run before setFillingAddEditingProperies, because the binding
        /// needs the designer's controls to exist.
        /// </summary>
        public SnuAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {

            InitializeComponent();

            activeRowMainTable = activeRow;

            ArrayList dialogs = new ArrayList();
            SqlTxts sqlTxts = new SnudependenceSqlTxts(mCoordSys.getManagerConnectionSystem(), "SNUDEPENDENCE");
            AutorisationSystem autorisationSystem = this.dataModel.getAutorisationSystem();

            this.setFillingAddEditingProperies(activeRow);
            // The detail model gets its own new connection, not the master model's connection, and
            // it shares the master's authorisation system.
            this.detailDataModel = new DataModel("ID_SNU", idMasterTable, "SNUDEPENDENCE", sqlTxts, mCoordSys.getManagerConnectionSystem().getNewConnection(ref dialogs), ref autorisationSystem);
            this.detailDataModel.loadData();

            formManager = new FormManager(this, getCurWorkingDbGrid());
            formManager.changeState(FormManagerStates.FILTRED);
            formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The filter model is attached to dm before the form is built, so DefaultFilterForm
            // works on the same filter.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());//создать об-ект фильтра
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // The order is kept: base setup first, then links filled from the database, then the
            // fill properties, and the controls are bound to activeRow last.
            base.setFillingAddEditingProperies(activeRow);

            this.fillArrayLinks();
            
            base.setFillingProperties();

            base.setBidingComponentsWithRow(activeRow);
        }
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new SnudetailAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }

        protected override DataModel getWorkingDataModel()
        {
            // Returns the detail model, not the master dataModel given to the constructor.
            return detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }
        /// <summary>
        /// Each handler is wired to a TextBoxWithButton Click event and passes a lookup table name
        /// with its key column.
        /// </summary>
        private void selectHosoperationBtn_Click(object sender, EventArgs e)
        {
            base.selectValue("HOSOPERATIONS", "ID_HOSOPERATION");
        }

        private void selectSourcefinanceBtn_Click(object sender, EventArgs e)
        {
            base.selectValue("SOURCEFINANCE", "ID_SOURCEFINANCE");
        }

        private void selectKekvBtn_Click(object sender, EventArgs e)
        {
            base.selectValue("KEKV", "ID_KEKV");
        }
    }
}
