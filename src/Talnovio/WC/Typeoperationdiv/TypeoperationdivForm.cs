/*
 * Builds the list window for the TYPEOPERATIONDIV table on a shared one-table view base form. The
 * static createWindow factory checks the table name, builds the SQL texts and data model, then the
 * window; its overrides supply the filter dialog and the add/edit dialog over that same data
 * model.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typeoperationdiv
{
    public partial class TypeoperationdivForm : forOneTableViewBaseForm
    {
		/// <summary>
		/// createWindow compares the requested table name with this; any other name makes it return
		/// null.
		/// </summary>
		public static string TABLENAME = "TYPEOPERATIONDIV";

        public TypeoperationdivForm():base()
        {
            InitializeComponent();
        }

        public TypeoperationdivForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state,manCoordinationSys)
        {
            InitializeComponent();
            // Only the model-bound constructor switches the form manager to the filtered state.
            formManager.changeState(FormManagerStates.FILTRED);
        }

		protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
		{
			// The current filter model is wrapped and stored back on the data model before the
			// filter form is built over it.
			FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
			return new DefaultFilterForm(dm, dgv,mcs);
		}

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {

            if (param.nameTable == TypeoperationdivForm.TABLENAME)
            {
                //создание  данных
                SqlTxts sqlTxts = new TypeoperationdivSqlTxts(param.manCoordSys.getManagerConnectionSystem(),param.nameTable);
                DataModel dataModel = null;
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new TypeoperationdivForm(dataModel,  param.formStates,param.manCoordSys);
            }
            else return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // A nonexistent code in numRow makes the add/edit form create a new record.
            return new TypeoperationdivAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        #region Освобождение ресурсов
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
