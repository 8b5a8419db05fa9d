using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.ProgitMin
{
    /// <summary>
    /// Форма просмотра ставок прожиточного минимума
    /// </summary>
    public partial class ProgitMinForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// createWindow compares each request's table name against this value.
        /// </summary>
        public static string TABLENAME = "PROGITMIN";

        /// <summary>
        /// Конструктор
        /// </summary>
        public ProgitMinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// доп. конструктор
        /// </summary>
        /// <param name="model">модель данных</param>
        /// <param name="state">состояние формы</param>
        public ProgitMinForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Switch to ShowTable only after InitializeComponent has created the designer
            // controls.
            formManager.changeState(FormManagerStates.FILTRED);            
        }

        /// <summary>
        /// создание формы фильтра
        /// </summary>
        /// <param name="dm">модель данных</param>
        /// <param name="dgv">грид</param>
        /// <param name="mcs">система удаленного запроса</param> 
        /// <returns></returns>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The new filter model is derived from the current one held in the SQL texts and is
            // set on dm before DefaultFilterForm receives dm.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);

            return new DefaultFilterForm(dm,
                                                                             dgv,
                                                                             mcs);
        }


        /// <summary>
        /// метод создания множества форм для плагина управления окнами
        /// </summary>
        /// <param name="param">параметры, необходимые для создания формы</param>
        /// <returns>созданную форму</returns>
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // The table name must match TABLENAME exactly (ordinal, case-sensitive); any other
            // name yields null, not a form.
            if (param.nameTable == TABLENAME)
            {
                ManagerConnectionSystem managerConnectionSystem = param.manCoordSys.getManagerConnectionSystem();

                // Queries are built per table name; ProgitMinSqlTxts adds nothing to
                // DefaultSqlTxts.
                SqlTxts sqlTxts = new ProgitMinSqlTxts(managerConnectionSystem, param.nameTable);

                DataModel dataModel = null;

                dataModel = new DataModel(param.nameTable,
                                          sqlTxts,
                                          param.connection,
                                          ref param.autorisationSys);

                return new ProgitMinForm(dataModel,
                                          param.formStates,
                                          param.manCoordSys);
            }
            else
                return null;
        }

        /// <summary>
        /// Создание формы для добавления
        /// </summary>
        /// <param name="dataModel">модель данных</param>
        /// <param name="numRow">номер строки</param>
        /// <returns>форма</returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // The same dialog serves both adding and editing; numRow becomes its active row.
            return new ProgitMinAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }
    }
}
