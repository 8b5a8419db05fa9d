using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.statewm
{
    /// <summary>
    /// Browse window for the STATEWM table, with filtering and add/edit through statewmAddEditForm.
    /// </summary>
    public class statewmForm : forOneTableViewBaseForm
    {
        #region Закрытые поля
        /// <summary>
        /// Контейнер компонентов формы
        /// </summary>
        private IContainer components = null;
        #endregion

        /// <summary>
        /// Имя таблицы
        /// </summary>
        public static string TABLENAME = "STATEWM";

        /// <summary>
        /// Обязательный конструктор формы
        /// </summary> 
        public statewmForm()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  Конструктор создает множество элементов формы просмотра записей таблицы
        /// </summary> 
        /// <param name="model">Модель таблицы</param>
        /// <param name="state">Значения элментов формы и ее доступность для ввода/редактирования</param>
        public statewmForm(DataModel model, FormStates state ,IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Moves the form manager to its view state once the controls exist.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        /// <summary>
        ///  Создание формы отбора записей таблицы
        /// </summary> 
        /// <param name="dm">Модель таблицы</param>
        /// <param name="dgv">Таблица с данными</param>
        /// <returns>Форма для отбора записей таблицы по условиям</returns> 
        protected  override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The filter model is built from the current filter model of the SQL texts and set on
            // the data model before the filter form receives that model.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }
        /// <summary>
        /// Открытие формы в текущем окне(fabric method)
        /// </summary>
        /// <param name="param">параметры</param>
        /// <returns>Новая форма</returns>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // The match is exact and case-sensitive. Any other table name returns null, so callers
            // must check the result.
            if (param.nameTable == TABLENAME)
            {
                SqlTxts st = new StatewmSqlTxts(param.manCoordSys.getManagerConnectionSystem(),param.nameTable);

                DataModel dataModel = null;
                // autorisationSys is passed by reference, so DataModel may reassign it inside
                // param.
                dataModel = new DataModel(param.nameTable, st, param.connection,ref param.autorisationSys);
                return new statewmForm(dataModel, param.formStates, param.manCoordSys);
            }
            else
                return null;

        }
        #region Закрытые методы
        /// <summary>
        ///  Создание формы для добавления или редактирования записи
        /// </summary>
        /// <param name="dataModel">модель данных</param>
        /// <param name="numRow">номер активной записи</param>
        /// <returns>Форма для добавления или редактированиязаписи таблицы</returns> 
        protected  override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Hands the base form's coordination system on to the dialog.
            return new statewmAddEditForm(dataModel, numRow,managerCoordinationSystem);
        }

        /// <summary>
        /// Освобождение используемых ресурсов
        /// </summary>
        /// <param name="disposing">true, если управляемые ресурсы должны быть освобождены</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so this check normally skips.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализация элементов формы
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // statewmForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 562);
            this.Name = "statewmForm";
            this.Text = "Пол";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }

    /// <summary>
    /// Класс SQL-строк 
    /// </summary>
    public class StatewmSqlTxts : Talnovio.DataModels.DefaultSqlTxts
    {
        #region Конструкторы

        /// <summary>
        /// Adds nothing to DefaultSqlTxts; the SQL comes from the base class for the given table
        /// name.
        /// </summary>
        public StatewmSqlTxts(Talnovio.ManagerConnection.ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
            
        }

        #endregion
    }
}
