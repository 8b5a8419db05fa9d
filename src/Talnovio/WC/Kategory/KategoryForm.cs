/*
 * Grid window for the KATEGORY table. createWindow is the factory: it builds the form only when
 * the requested table name matches, wiring KategorySqlTxts into a DataModel first. A new form
 * starts in the filtered state. Its filter dialog gets a default grid filter model attached to the
 * data model, and adding or editing a row opens KategoryAddEditForm.
 */
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Kategory
{
	public partial class KategoryForm : forOneTableViewBaseForm
	{
		public static string TABLENAME = "KATEGORY";

		public KategoryForm ()
		{
			InitializeComponent();
		}

		public KategoryForm (DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) : base (model , state, manCoordinationSys)
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the base form's manager is switched to FILTRED
			// once the controls exist.
			formManager.changeState(FormManagerStates.FILTRED);
		}


		protected override Form createFilterForm (DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
		{
			// The filter model is set on dm before DefaultFilterForm is constructed, so the dialog
			// is created with it already in place.
			FilterModel flm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
			dm.setFilterModel(flm);
			return new DefaultFilterForm(dm , dgv, mcs);
		}

		public static IforOneTableViewBaseForm createWindow (CreatedWindowParam param)
		{
			// Exact string match; any other table name returns null.
			if (param.nameTable == TABLENAME)
			{
				SqlTxts sqlTxts= new KategorySqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
				DataModel model = null;
				// autorisationSys is passed by ref, so the DataModel constructor can replace the
				// value held in param.
				model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
				return new KategoryForm(model, param.formStates, param.manCoordSys);
			}
			else return null;
		}

		protected override forOneTableAddEditBaseForm createAddForm (DataModel dataModel, int numRow)
		{
			return new  KategoryAddEditForm (dataModel, numRow, managerCoordinationSystem);
		}

	}
}
