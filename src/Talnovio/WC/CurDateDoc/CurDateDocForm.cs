using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.CurDateDoc
{
	public partial class CurDateDocForm : forOneTableViewBaseForm
	{
        /// <summary>
        /// Table name that createWindow accepts. It is a mutable static field, so changing it
        /// changes which name builds this form.
        /// </summary>
        public static string CURDATEDOC = "CURDATEDOC";

        #region Конструкторы формы

        /// <summary>
        /// Конструктор для определения в дизайнере формы
        /// </summary>
        public CurDateDocForm()
            : base()
        {
            InitializeComponent();
        }

        public CurDateDocForm(DataModel model, FormStates state
            , IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            // changeState runs after InitializeComponent, once the designer controls exist.
            InitializeComponent();
            // сменить состояние формы
            formManager.changeState(FormManagerStates.PRINTED);
        }

        /// <summary>
        /// Создание формы выделения данных
        /// </summary>
        /// <param name="dm">модель данных</param>
        /// <param name="dgv"> компонент таблицы</param>
        /// <param name="mcs">менеджер координационной системы</param>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv
            , IManagerCoordinationSystem mcs)
        {
            // The filter model is set on dm before DefaultFilterForm is built, so the form is
            // constructed against a model that already holds it.
            FilterModel fModel 
                = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            //установка модели фильтра
            dm.setFilterModel(fModel);
            // Дать форму фильтра по умолчанию
            return new DefaultFilterForm(dm, dgv, mcs);
        }


        /// <summary>
        /// Создание формы и внедрение через делегат параметра createdWindow
        /// </summary>
        /// <param name="param">параметр внедрения</param>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Ordinal, case-sensitive match against CURDATEDOC. Any other table name gives null.
            if (param.nameTable == CURDATEDOC)
            {
                SqlTxts sqlTxts 
                    = new CurDateDocSqlTxts(param.manCoordSys.getManagerConnectionSystem()
                    , param.nameTable);

                DataModel dataModel=null;

                // autorisationSys goes by ref, so DataModel may replace the value held in param.
                dataModel 
                    = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new CurDateDocForm(dataModel, param.formStates, param.manCoordSys);
            }
            return null;
        }

        /// <summary>
        /// Создание формы добавления-изменения
        /// </summary>
        /// <param name="dataModel">модель данных</param>
        /// <param name="numRow">бит режима</param>
        /// <returns>форма добавления изменения</returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel
        , int numRow)
        {
            return new CurDateDocAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }


        #endregion

    }
}
