/*
 * Grid window for the POSITIONS table. createWindow builds it, with a PositionsSqlTxts and a
 * DataModel over the given connection, only when the requested table name matches TABLENAME, and
 * returns null for any other name. The data constructor puts the form manager into the FILTRED
 * state. The overrides supply a default filter dialog and a PositionsAddEditForm for a chosen row.
 */
using System;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerCoordination;


namespace Talnovio.WC.Positions
{
    public partial class PositionsForm : forOneTableViewBaseForm
    {
        public static String TABLENAME = "POSITIONS";

        public PositionsForm()
        {
            InitializeComponent();
        }

        public PositionsForm(DataModel model,
                            FormStates state,
                            IManagerCoordinationSystem manCoordinationSys) :
            base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            formManager.changeState(FormManagerStates.FILTRED);
        }

 

        protected override Form createFilterForm(DataModel dm, 
            DataGridView dgv, 
            IManagerCoordinationSystem mcs)
        {
            // Wraps the SQL texts' current filter model in a DefaultGridFilterModel and sets it on
            // the model before the filter dialog is built over that model.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);

            return new DefaultFilterForm(dm, dgv, (ManagerCoordinationSystem)mcs);
        } 

        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Ordinal, case-sensitive string comparison, so a request for "positions" falls
            // through to null.
            if (param.nameTable == PositionsForm.TABLENAME)
            {
                SqlTxts sqlTxts = new PositionsSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;

                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new PositionsForm(dataModel, param.formStates, (ManagerCoordinationSystem)param.manCoordSys);
            }

            return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, Int32 numRow)
        {
            return new PositionsAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }
    }
}
