/*
 * Lists SOURCEFINANCE rows in a grid and opens SourcefinanceAddEditForm for adding or editing.
 * createWindow is the factory that builds the SQL texts, the DataModel and the form together. The
 * filter form reuses the default grid filter model, built from the SQL texts' current filter.
 */
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Sourcefinance
{
	public class SourcefinanceForm : forOneTableViewBaseForm
	{
		public static string TABLENAME = "SOURCEFINANCE";

		public SourcefinanceForm (DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) : base (model , state, manCoordinationSys)
		{
			ClientSize = new System.Drawing.Size(764, 416);
			Name = "SourcefinanceForm";
			Text = "Статті фінансування";
			formManager.changeState(FormManagerStates.FILTRED);
		}

		protected override Form createFilterForm (DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
		{
			// The filter model is set on the data model before the filter form is built from that
			// model.
			FilterModel flm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
			dm.setFilterModel(flm);
			return new DefaultFilterForm(dm , dgv, mcs);
		}

		public static IforOneTableViewBaseForm createWindow (CreatedWindowParam param)
		{
			// Only an exact, case-sensitive match on the table name builds the window; any other
			// name returns null.
			if (param.nameTable == TABLENAME)
			{
				SqlTxts sqlTxts = new SourcefinanceSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
				DataModel model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
				return new SourcefinanceForm(model, param.formStates, param.manCoordSys);
			}
			else return null;
		}

		protected override forOneTableAddEditBaseForm createAddForm (DataModel dataModel, int numRow)
		{
			return new SourcefinanceAddEditForm (dataModel, numRow, managerCoordinationSystem);
		}
	}

	public class SourcefinanceSqlTxts : DefaultSqlTxts
	{
		public SourcefinanceSqlTxts (ManagerConnectionSystem mcs, string nameTable) : base (mcs, nameTable)
		{
		}
	}
}
