/*
 * Shows the PFF05 table in a one-table grid window that opens in the filtered state. createWindow
 * builds a DataModel from Pff05SqlTxts, taken from the Personifdoc namespace, and wraps it in this
 * form. The createFilterForm override supplies a grid filter dialog. createAddForm opens
 * Pff05AddEditForm on a row number alone, with no master-table id.
 */
using System;

using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Pff05 {
    public partial class Pff05Form : forOneTableViewBaseForm {
        /// <summary>
        /// createWindow matches the requested table name against this value.
        /// </summary>
        public static String PFF05 = "PFF05";

        public Pff05Form() { 
            InitializeComponent();
        }

        public Pff05Form(DataModel model, FormStates state,
            IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys) {
            InitializeComponent();
            // The state switches to FILTRED only after InitializeComponent has created the
            // controls.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override System.Windows.Forms.Form createFilterForm(DataModel dm, System.Windows.Forms.DataGridView dgv, IManagerCoordinationSystem mcs) {
            // A new grid filter model is built from the current filter and set on the data model
            // before the dialog is created.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Форма отображения
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param) {
            if (param.nameTable == PFF05) {
                SqlTxts sqltxt = new Talnovio.WC.Personifdoc.Pff05SqlTxts(param.manCoordSys.getManagerConnectionSystem(),
                                                                                  param.nameTable);
                DataModel pff05DM = null;

                // autorisationSys goes by ref, so the DataModel constructor may reassign that
                // field inside param.
                pff05DM = new DataModel(param.nameTable, sqltxt, param.connection,
                                        ref param.autorisationSys);

                return new Pff05Form(pff05DM, param.formStates,
                    param.manCoordSys);
            }
            // Any other table name yields null.
            return null;
        }

        /// <summary>
        /// Метод выбора формы добавления данных
        /// </summary>
        /// <param name="dataModel"></param>
        /// <param name="numRow"></param>
        /// <returns></returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel,
            int numRow) {
            return new Pff05AddEditForm(dataModel, numRow,
                managerCoordinationSystem);
        }

    }
}
