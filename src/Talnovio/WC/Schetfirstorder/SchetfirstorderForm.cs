/*
 * Grid window for the SCHETFIRSTORDER table, derived from forOneTableViewBaseForm. The static
 * createWindow factory builds a SchetfirstorderSqlTxts and a DataModel for that table name and
 * opens the form. The overrides give the base class its filter dialog and the add/edit dialog for
 * a row.
 */
using System;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;

namespace Talnovio.WC.Schetfirstorder
{
    public partial class SchetfirstorderForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// Table name that createWindow compares with param.nameTable; any other name makes it
        /// return null.
        /// </summary>
        public static String SCHETFIRSTORDER = "SCHETFIRSTORDER";

        public SchetfirstorderForm()
        {
            InitializeComponent();
        }

        public SchetfirstorderForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            formManager.changeState(FormManagerStates.PRINTED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the current filter model from the SQL texts and sets it on the data model
            // before the filter form is created.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == SCHETFIRSTORDER)
            {
                SqlTxts sqlTxts = new SchetfirstorderSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new SchetfirstorderForm(dataModel, param.formStates, param.manCoordSys);
            }
            return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Passes the row number and this form's coordination system on to the dialog.
            return new SchetfirstorderAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }
    }
}
