/*
 * Window for the SQLFIELDSINFOARRAY table, built on the shared one-table view base form. The
 * static createWindow factory checks the requested table name, then builds a
 * SqlFieldsInfoArraySqlTxts and a DataModel from the parameters and constructs the form; for any
 * other name it returns null. The overrides give the base form its filter window, which first
 * installs a DefaultGridFilterModel on the model, and its add/edit window, which receives the
 * selected row's id.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.SqlFieldsInfoArray
{
    public partial class SqlFieldsInfoArrayForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// This field is static but not readonly, so it can be reassigned; createWindow compares
        /// names against it with exact, case-sensitive string equality.
        /// </summary>
        public static string TABLENAME = "SQLFIELDSINFOARRAY";

        /// <summary>
        /// Конструктор без параметров
        /// </summary>
        public SqlFieldsInfoArrayForm()
        {
            InitializeComponent();

        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == SqlFieldsInfoArrayForm.TABLENAME)
            {
                SqlTxts dataModelSqlTxts = new SqlFieldsInfoArraySqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;
                // autorisationSys is passed by ref, so the DataModel constructor can reassign that
                // field of param.
                dataModel = new DataModel(param.nameTable, dataModelSqlTxts, param.connection, ref param.autorisationSys);

                return new SqlFieldsInfoArrayForm(dataModel, param.formStates, param.manCoordSys);
            }
            return null;
        }


        /// <summary>
        /// Конструктор c параметрами
        /// </summary>
        /// <param name="model">дата модель</param>
        public SqlFieldsInfoArrayForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) :
            base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // The window opens in the view state.
            formManager.changeState(FormManagerStates.FILTRED);
        }


        /// <summary>
        /// The base form calls this to get its filter window; the filter model wraps the SQL texts'
        /// current filter model and is set on dm before DefaultFilterForm is created.
        /// </summary>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Устанавливаем фильтр для модели данных
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            return new SqlFieldsInfoArrayAddEditForm
                                                (dataModel, numRow, managerCoordinationSystem, idMasterTable);

        }

        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // numRow must index an existing row of dm; that row's TableIdFieldName value, as a
            // string, is passed on as idMasterTable.
            IforMasterDetailTableViewAddEditBaseForm form =
                createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            return (Form)form;
        }

    }
}
