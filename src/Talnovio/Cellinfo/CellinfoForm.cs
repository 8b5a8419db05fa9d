using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;

namespace Talnovio.Cellinfo
{
    /// <summary>
    /// List window for the CELLINFO table; filtering and the add/edit form come from the overrides
    /// below.
    /// </summary>
    public class CellinfoForm : forOneTableViewBaseForm
    {            
        /// <summary>
        /// Имя таблицы с которой идет работа
        /// </summary>
        public static string TABLENAME = "CELLINFO";


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор класса для добавления записей в без указания в какой режим добавлния и редактирования попадает
        /// форма
        /// </summary>        
        public CellinfoForm()
        {        
            this.InitializeComponent();
        }

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="model">Модель данных</param>
        /// <param name="state">Состояние формы</param>
        /// <param name="manCoordinationSys">Менеджер координации над другими формами</param>
        public CellinfoForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            this.InitializeComponent();
            // Switched only after the controls exist, and only when built with a model.
            this.formManager.changeState(FormManagerStates.FILTRED);
        }

        /// <summary>
        /// Создает форму для фильтрации
        /// </summary>
        /// <param name="dm">Модель данных</param>
        /// <returns>Форма для фильтрации</returns>
        protected override System.Windows.Forms.Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Заполнение модели фильтруемых полей фильтра
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            // Stored on the model before the filter form is created from that same model.
            dm.setFilterModel(filterModel);
            // Непосредственно создание окна для фильтра
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Возвращает созданную с пустыми данными форму
        /// </summary>
        /// <param name="param">Параметры окна</param>
        /// <returns>Новое окно</returns>
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Добавлена проверка возможности открытия окна
            if (param.nameTable == TABLENAME)
            {
                // Создание модели.
                SqlTxts clinesSqlTxts = new CellinfoSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                // Reached only when nameTable equals "CELLINFO" exactly, case included; for any
                // other name createWindow returns null, so callers must check.
                DataModel dataModel = null;
                // Passed by ref, so the model may reassign autorisationSys on param.
                dataModel = new DataModel(param.nameTable, clinesSqlTxts, param.connection, ref param.autorisationSys);

                // теперь в окон Windows Forms 
                return new CellinfoForm(dataModel, param.formStates, param.manCoordSys);
            }
            else
                return null;
        }

        /// <summary>
        /// Создает форму для добавления записей в таблицу
        /// </summary>
        /// <param name="dataModel">Модель данных</param>
        /// <returns>Форма для добавления записей в таблицу</returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // numRow picks the table row that fills the form.
            return new CellinfoAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        #region ДЕЙСТВИЯ С ВИНДОВС ФОРМОЙ

        /// <summary>
        /// Очистка ресурсов, используемых приложением.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container, so components is not null after this runs; the grid and buttons
        /// come from the base form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CellinfoForm";
        }

        #endregion
    }
}
