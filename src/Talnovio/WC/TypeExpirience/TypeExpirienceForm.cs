/*
 * Lists TYPEEXPERIENCE rows in a grid and opens TypeExpirienceAddEditForm to add or edit one.
 * createWindow builds the SQL texts, the DataModel and the form for that table name, and returns
 * null for any other name. The form starts in the FILTRED state, and its filter form works on the
 * default grid filter model taken from the SQL texts.
 */
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.TypeExpirience
{
	public class TypeExpirienceForm : forOneTableViewBaseForm
	{
		public static string TABLENAME = "TYPEEXPERIENCE";

		public TypeExpirienceForm (DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) : base (model , state, manCoordinationSys)
		{
			ClientSize = new System.Drawing.Size(764, 416);
			Name = "TypeExpirienceForm";
			Text = "Типи вислуги";
			formManager.changeState(FormManagerStates.FILTRED);
		}

		protected override Form createFilterForm (DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
		{
			FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
			dm.setFilterModel(filterModel);
			return new DefaultFilterForm(dm , dgv, mcs);
		}

		public static IforOneTableViewBaseForm createWindow (CreatedWindowParam param)
		{
			if (param.nameTable == TABLENAME)
			{
				SqlTxts sqlTxts = new TypeExpirienceSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
				DataModel model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
				return new TypeExpirienceForm(model, param.formStates, param.manCoordSys);
			}
			else return null;
		}

		protected override forOneTableAddEditBaseForm createAddForm (DataModel dataModel, int numRow)
		{
			// The add/edit form receives the same data model as the grid and the row index to
			// bind, with the coordination system passed through.
			return new TypeExpirienceAddEditForm (dataModel, numRow, managerCoordinationSystem);
		}
	}

	public class TypeExpirienceSqlTxts : DefaultSqlTxts
	{
		public TypeExpirienceSqlTxts (ManagerConnectionSystem mcs, string nameTable) : base (mcs, nameTable)
		{
		}
	}
}
