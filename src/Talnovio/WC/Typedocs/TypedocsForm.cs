using System;
using System.Windows.Forms;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typedocs
{
    public partial class TypedocsForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// Table name that createWindow answers to; string.Equals compares it exactly and
        /// case-sensitively.
        /// </summary>
        public static string TYPEDOCS = "TYPEDOCS";

        #region конструкторы
        public TypedocsForm()
        {
            InitializeComponent();
        }
        #endregion

        #region метод создания формы-фильтра

        /// <summary>
        /// Метод создания формы-фильтра
        /// @override
        /// dm - модель данных
        /// dgv - таблица данных
        /// mcs - менеджер
        /// @return forOneTableViewFilterBaseForm
        /// </summary>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv,
            IManagerCoordinationSystem mcs)
        {
            // The new filter model is set on dm before DefaultFilterForm is built, so the filter
            // form works against it.
            FilterModel defaultModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(defaultModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }
        #endregion

        #region метод создания окна
        /// <summary>	
        ///  Конструктор
        /// </summary>
        /// <param name="model">модель данных {@link DataModel}</param>				
        /// <param name="state">состояние формы {@link FormStates}</param>
        /// <param name="manCoordinationSys">менеджер {@link ManagerCoordinationSystem}</param>
        public TypedocsForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys):
            base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            formManager.changeState(FormManagerStates.PRINTED);
        }

        #region вызов окна
        /// <summary>	
        /// Метод создания окна формы через менеджера форм
        /// энкапсулирует все создания окна
        ///	<param name="param">объект {@link CreatedWindowParam} параметры создания окна</param>
        /// </summary>
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name returns null, which callers must handle; a null nameTable
            // throws NullReferenceException.
            if (param.nameTable.Equals(TYPEDOCS))
            {
                SqlTxts sqlTxts = new TypedocsSqlTxts(param.manCoordSys.getManagerConnectionSystem(),
                        param.nameTable);
                DataModel dataModel = null;
                // autorisationSys goes by ref, so DataModel may replace the value held in param.
                dataModel = new DataModel(param.nameTable,
                        sqlTxts, param.connection, ref param.autorisationSys);
                return new TypedocsForm(dataModel, param.formStates, param.manCoordSys);
            }
            return null;
        }
        #endregion

        #region создание формы для добавления или редактирования
        /// <summary>
        /// Метод создания окна формы добавления или редактирования данных над записью
        /// @override
        ///	<param name="dataModel">модель данных {@link DataModel}</param>
        ///	<param name="numRow">индекс выбранной записи</param>
        ///	<returns>{@link forOneTableAddEditBaseForm}</returns>
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Add and edit share one form; numRow picks the record that gets bound.
            return new TypedocsAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }
        #endregion
        #endregion

    }
}
