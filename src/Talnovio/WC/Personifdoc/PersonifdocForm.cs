/*
 * Shows the PERSONIFDOC table in a one-table grid window that opens in the filtered state. The
 * static createWindow builds PersonifdocSqlTxts and a DataModel for that table name and wraps them
 * in this form. The overrides supply a grid filter dialog, and an add/edit form that is passed the
 * selected row's id.
 */
using System;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Personifdoc
{
    public partial class PersonifdocForm : forOneTableViewBaseForm {
        /// <summary>
        /// createWindow compares the requested table name against this value; string == in C#
        /// compares by value.
        /// </summary>
        public static String PERSONIFDOC = "PERSONIFDOC";

        public PersonifdocForm() { 
            InitializeComponent();
        }

        public PersonifdocForm(DataModel model, FormStates state,
            IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys) {
            InitializeComponent();
            // This runs after InitializeComponent, so the state switches to FILTRED only once the
            // controls exist.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override System.Windows.Forms.Form createFilterForm(DataModel dm, System.Windows.Forms.DataGridView dgv, IManagerCoordinationSystem mcs) {
            // A new grid filter model is seeded from the SQL texts' current filter and set on the
            // data model before DefaultFilterForm is created over it.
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
            if (param.nameTable == PERSONIFDOC) {
                SqlTxts sqltxt = new PersonifdocSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel PERSONIFDOCDM = null;
                // autorisationSys is passed by ref, so the DataModel constructor may reassign that
                // field inside param.
                PERSONIFDOCDM = new DataModel(param.nameTable, sqltxt, param.connection,
                                                                         ref param.autorisationSys);
                return new PersonifdocForm(PERSONIFDOCDM, param.formStates,
                    param.manCoordSys);
            }
            // Any other table name returns null without building anything.
            return null;
        }

        /// <summary>
        /// Метод выбора формы добавления данных
        /// </summary>
        /// <param name="dataModel"></param>
        /// <param name="numRow"></param>
        /// <returns></returns>
        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, String idMasterTable) {
            return new PersonifdocAddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable, false);
        } 

        protected override System.Windows.Forms.Form createAddEditForm(DataModel dm, int numRow) {
            // The selected row's TableIdFieldName value, as text, becomes idMasterTable. For
            // example, a row whose id column holds 42 opens the add form with "42".
            IforMasterDetailTableViewAddEditBaseForm frm = createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            return (System.Windows.Forms.Form )frm;
        }
    }
}
