/*
 * Grid view of the OPTIONSPROG table, built on the shared one-table view form. The static
 * createWindow factory checks the requested table name, builds the SQL texts and data model, and
 * opens the form, which then switches itself to the filtered state. Overrides supply a default
 * grid filter and the OptionsprogAddEditForm used for rows.
 */
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.Optionsprog
{
	public partial class OptionsprogForm : forOneTableViewBaseForm
	{
        public static string TABLENAME = "OPTIONSPROG";
		public OptionsprogForm()
		{
			InitializeComponent();
		}
		public OptionsprogForm(DataModel model,FormStates state,IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
		{
			InitializeComponent();
            // Switches to the view state after the base constructor, whatever state was passed in.
            formManager.changeState(FormManagerStates.FILTRED);
		}
       
        /// <summary>
        /// The filter model is built from the current one and set on the data model before the
        /// filter form is made, so the form reads it.
        /// </summary>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }
        /// <summary>
        /// Returns null for any table name other than OPTIONSPROG.
        /// </summary>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlQueries = new OptionsprogSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;
                dataModel = new DataModel(param.nameTable, sqlQueries, param.connection,ref param.autorisationSys);
                return new OptionsprogForm(dataModel, param.formStates, param.manCoordSys);
            }
            else
                return null;
        }
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new OptionsprogAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }
	}
}
