/*
 * Builds the list form for the DOCALIMONY table. The static factory creates a table-specific SQL
 * text object and a data model, wraps them in this form, and returns null for any other table
 * name. Overrides of the base hooks supply the filter window and the add/edit window.
 */
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;


namespace Talnovio.WC.Docalimony
{
    public partial class DocalimonyForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// The only table name that createWindow accepts; the comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        public static string DOCALIMONY = "DOCALIMONY";

        /// <summary>
        /// Runs only the designer setup, with no data model.
        /// </summary>
        public DocalimonyForm():base()
        {
            InitializeComponent();
        }
        public DocalimonyForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Runs after the base constructor: search, filter and print are enabled for the list,
            // whatever state was passed in.
            formManager.changeState(FormManagerStates.PRINTED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            var filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            // The filter model is attached before the filter form is constructed, so the form is
            // built over a data model that already carries it.
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }
        //Этот метод вызывается из внешних метотов: создать форму или перечтиталь записи отчета
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == DOCALIMONY)
            {
                SqlTxts sqlTxt = new DocalimonySqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;
                dataModel = new DataModel(param.nameTable,
                                sqlTxt, param.connection, ref param.autorisationSys);
                return new DocalimonyForm(dataModel, param.formStates, param.manCoordSys);

            }
            return null;
        }
        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            return new DocalimonyAddEditForm(dataModel, numRow,
                                    managerCoordinationSystem,idMasterTable, false);
        }
        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
          // The selected row's id field value becomes idMasterTable. For example, a row whose id
          // is 42 passes "42".
          IforMasterDetailTableViewAddEditBaseForm addForm =  createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            
          // A non-Form result from createAddForm would throw InvalidCastException here.
          return (Form)addForm;

        }
    }
}
