using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.ManagerAutorisation;

namespace Talnovio.WC.Ho
{
    /// <summary>
    /// Класс, представляющий из себя визуальную форму Хоз. операций
    /// </summary>
    public partial class HoForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// Table name that createWindow matches; any other name gets no window.
        /// </summary>
        public static string HOSOPERATIONS = "HOSOPERATIONS";
        public HoForm()
        {
            InitializeComponent();
        }

        public HoForm(DataModel model,
                       FormStates state,
                       IManagerCoordinationSystem manCoordinationSys)
            : base(model,
                   state,
                   manCoordinationSys)
        {
            InitializeComponent();

            // Изменяем состояние
            this.formManager.changeState(FormManagerStates.PRINTED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The filter model is replaced on the data model before the filter form is created.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Builds an operations window with its own data model and HoSqlTxts. Returns null if the
        /// table name is not HOSOPERATIONS, so callers must check for null.
        /// </summary>
        public static new forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == HoForm.HOSOPERATIONS)
            {
                SqlTxts sqlt = new HoSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                dm = new DataModel(param.nameTable, sqlt, param.connection, ref param.autorisationSys);
                return new HoForm(dm, param.formStates, param.manCoordSys);
            }

            return null;
        }

        /// <summary>
        /// Метод, создащий форму добавления/редактирования мастер записей (и  деталей на основе мастер записей). Нужен для того, чтобы переопределять.
        /// </summary>
        /// <param name="dataModel">модель данных, на основе которой надо редактриова запись</param>
        /// <param name="numRow">номер редактируемой записи</param>
        /// <returns>форма добавления/редактирования записи</returns>
        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            forMasterDetailTableViewAddEditBaseForm res = null;
            // The master record id is passed so the edit form can show that operation's secondary
            // entries.
            res = new HoAddEditForm(dataModel,
                                                 numRow,
                                                 this.managerCoordinationSystem,
                                                 idMasterTable,
                                                 false);
            return res;
        }
        /// <summary>
        /// Создаёт форму добавления/редактирования Хоз. операции,
        /// передавая ей идентификатор редактируемой записи
        /// </summary>
        /// <param name="dm"></param>
        /// <param name="numRow"></param>
        /// <returns></returns>
        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // The id is read from the row at numRow using the model's id field name, so numRow
            // must point to an existing row.
            IforMasterDetailTableViewAddEditBaseForm res = createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            return (Form)res;
        }
    }
}
