using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typeorg
{
    /// <summary>
    /// Класс-форма "Тип организации".
    /// </summary>
    public partial class TypeorgForm : forOneTableViewBaseForm
    {
        /// <summary>
        ///  Конструктор.
        /// </summary>
        public TypeorgForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="state"></param>
        /// <param name="manCoordinationSys"></param>
        public TypeorgForm (DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Switches to data mode only after InitializeComponent. The parameterless constructor
            // never does this.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        /// <summary>
        /// Создать форму фильтрации.
        /// </summary>
        /// <param name="dm"></param>
        /// <param name="dgv"></param>
        /// <param name="mcs"></param>
        /// <returns></returns>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The filter model is set on dm before the filter form is built, so the form gets dm
            // with this filter in place.
            Talnovio.DataModels.FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }
        /// <summary>
        /// Создание окна "Тип организации".
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static IforOneTableViewBaseForm createWindow( CreatedWindowParam param )
        {
            // Any other table name returns null, so callers must check the result. The comparison
            // is an exact, case-sensitive string match.
            if ( param.nameTable == TABLENAME ) {
                SqlTxts s = new TypeorgSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable );
                DataModel dataModel = null;
                // The authorisation object is passed by ref, so the model can replace it in param.
                dataModel = new DataModel(param.nameTable, s, param.connection, ref param.autorisationSys);
                return new TypeorgForm( dataModel, param.formStates, param.manCoordSys );
            }
            return null;
        }
        /// <summary>
        /// Создать форму редактирования "Тип организации".
        /// </summary>
        /// <param name="dataModel"></param>
        /// <param name="numRow"></param>
        /// <returns></returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // The dialog gets this form's coordination system, so both share it.
            return new TypeorgAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }
        /// <summary>
        /// Имя таблицы в БД.
        /// </summary>
        public static string TABLENAME = "TYPEORG";
    }
}
