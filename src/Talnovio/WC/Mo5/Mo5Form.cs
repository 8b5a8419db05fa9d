using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Mo5
{
    /// <summary>
    /// форма подпрограммы MO 5
    /// </summary>
    public class Mo5Form : forOneTableViewBaseForm
    {
        /// <summary>
        /// контейнер компонентов формы
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Установка главного окна
        /// </summary>
        public Mo5Form()
        {
            // инииализация компонентов формы
            InitializeComponent();
        }

        /// <summary>
        /// Установка параметров окна
        /// </summary>
        /// <param name="model">модель</param>
        /// <param name="state">статус формы</param>
        /// <param name="manCoordinationSys">менеджер координционной 
        /// системы</param>
        public Mo5Form(DataModel model, FormStates state,
            IManagerCoordinationSystem manCoordinationSys) :
            base(model, state, manCoordinationSys)
        {
            // инициализация компонентов формы
            InitializeComponent();

            // установка параметров на контроллер 
            formManager.changeState(FormManagerStates.PRINTED);
        }

        /// <summary>
        /// Создание формы фильтрации в DefaultGridFilterModel
        /// </summary>
        /// <param name="dm">модель данных</param>
        /// <param name="dgv">обрабатываемый грид</param>
        /// <param name="mcs">Менеджер координационной системы</param>
        /// <returns>Диалоговое окно для фильтрации</returns>
        protected override Form createFilterForm(DataModel dm,
            DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // создание новой модели фильтра
            FilterModel filterModel =
                new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());

            // установка новой модели
            dm.setFilterModel(filterModel);

            // создание формы
            // возвращаем объект нашей формы
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Создание окна подпрограммы
        /// </summary>
        /// <param name="param">параметры для создания окна</param>
        /// <returns>Окно подпрограммы</returns>
        public static IforOneTableViewBaseForm
            createWindow(CreatedWindowParam param)
        {
            // если запрошенная таблица принадлежит этой команде
            if (param.nameTable == TABLENAME)
            {
                // создаем объект работы с запросами
                SqlTxts sql =
                    new Mo5SqlTxts(param.manCoordSys.getManagerConnectionSystem(),
                    param.nameTable);

                // объект модели данных будем создавать ту, 
                // но взятую из Mo5SqlTxts
                DataModel dm = null;

                // создаем объект модели данных - проверка доступа
                // происходит здесь
                dm = new DataModel(
                    param.nameTable, sql, param.connection,
                    ref param.autorisationSys);

                // создаем эту форму
                // возвращаем эту форму как окно подпрограммы
                return new Mo5Form(dm, param.formStates, param.manCoordSys);
            }
            else
                return null;
        }

        /// <summary>
        /// Создание формы для работы с записью
        /// </summary>
        /// <param name="dataModel">менеджер данных</param>
        /// <param name="numRow">Номер строки в представлении, 
        /// -1 если запись добавляется</param>
        /// <param name="idMasterTable">Id главной таблицы</param>
        /// <returns>Окно для работы одной записи</returns>
        protected override
        IforMasterDetailTableViewAddEditBaseForm
            createAddForm(
            DataModel dataModel, int numRow, string idMasterTable
            )
        {
            // The record window gets the same data model and the base form's coordination manager,
            // so edits there work on the model this list shows. numRow and idMasterTable are
            // passed through unchanged.
            return new Mo5AddEditForm(dataModel, numRow,
                managerCoordinationSystem, idMasterTable, false);
        }

        /// <summary>
        /// Создание формы для работы с записью
        /// </summary>
        /// <param name="dm">менеджер данных</param>
        /// <param name="numRow">Номер строки в представлении, 
        /// -1 если запись добавляется</param>
        /// <returns>Окно для работы одной записи</returns>
        protected override Form createAddEditForm(
            DataModel dm, int numRow)
        {
            // The id handed on as the master-table id is read from the row at numRow, through the
            // model's id field name, and converted to a string; when numRow is -1 no row is read
            // and null is handed on. Otherwise the row must exist in the model and its id field
            // must be non-null, or the lookup or ToString call throws before any window is built.
            IforMasterDetailTableViewAddEditBaseForm result =
                createAddForm(dm, numRow, numRow == -1 ? null : dm.getRow(numRow)
                [dm.TableIdFieldName].ToString());

            // The cast throws InvalidCastException if the object returned by createAddForm is not
            // a Form, so any override of createAddForm must keep returning a Form.
            return (Form)result;
        }

        /// <summary>
        /// Освобождение ресурсов формы
        /// </summary>
        /// <param name="disposing">освобождать ли управляемые ресурсы</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on the managed path, and only when it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is always disposed, whatever disposing is, so its own resources are
            // released even when the container is skipped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализация компонентов формы
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // Mo5Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "Mo5Form";
            this.Text = "MO 5";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// имя таблицы 
        /// </summary>
        public static string TABLENAME = "MO5";
    }
}
