/*
 * Grid window for the SCHET table: createWindow builds the SQL texts and data model for that name
 * and wraps them in a SchetForm, whose overrides supply a default filter form and a
 * SchetAddEditForm for adding or editing rows.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Schet
{
    public partial class SchetForm : forOneTableViewBaseForm
    {
		public static string SCHET= "SCHET";
		
        public SchetForm()
        {
            InitializeComponent();
        }

        public SchetForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys):
                                        base(model, state, manCoordinationSys)
        {
            InitializeComponent();

            formManager.changeState(FormManagerStates.PRINTED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the SQL texts' current filter model and installs it on the data model before
            // the filter form is built on that model.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

		public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
		{
			// The match is case-sensitive, so any other table name, for example "schet", makes the
			// method return null.
			if(param.nameTable==SCHET)
			{
				SqlTxts sqlTxts= new SchetSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
				DataModel dm=null;
				dm=new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
				
				return new SchetForm(dm, param.formStates, param.manCoordSys);
			}
			
			return null;

		}
		
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new SchetAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }
    }
}
