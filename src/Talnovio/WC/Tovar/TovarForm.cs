/*
 * List window for the TOVAR table, built on the shared one-table view form. The static
 * createWindow factory pairs a TovarSqlTxts with a DataModel for that table name and wraps them in
 * this form. The form then supplies a default grid filter form when a filter is requested and
 * opens TovarAddEditForm for adding rows, handing on its own coordination system.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Tovar
{
    public class TovarForm: forOneTableViewBaseForm
    {
        #region инициализация
        /// <summary>
        /// Builds only the layout; no data model or coordination system is attached.
        /// </summary>
        public TovarForm()
        {
            InitializeComponent();
        }

        public TovarForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();

            // The state is set only after the layout is built.
            formManager.changeState(FormManagerStates.PRINTED);
        }
        #endregion инициализация

        #region Методы

        #region createFilterForm
        /// <summary>
        /// The data model's filter model is replaced before the filter form is created, so the new
        /// form is built against the DefaultGridFilterModel made from the SQL texts' current filter
        /// model.
        /// </summary>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {

            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);

            return new DefaultFilterForm(dm, dgv, mcs);
        }
        #endregion createFilterForm


        /// <summary>
        /// в зависимости от типа таблицы создает новое окно и записывает в него датамоделу
        /// </summary>
        /// <param name="param"></param>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // string == compares by value, so only the exact text in TOVAR matches; any other
            // table name gets null.
            if (param.nameTable == TOVAR)
            {
                SqlTxts sqlTxts = new TovarSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;

                // The authorisation field is passed by ref, so the DataModel constructor may
                // reassign it inside param.
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new TovarForm(dataModel, param.formStates, param.manCoordSys);
            }
            return null;
        }

        /// <summary>
        /// Создание формы добавления
        /// </summary>
        /// <param name="dataModel">Модель данных</param>
        /// <param name="numRow">Номер активной строки</param>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {

            // Uses the form's own coordination system rather than one passed in by the caller.
            return new TovarAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }



        #endregion Методы

        #region неиспоьлзуемое
        /// <summary>
        /// Очистка используемых ресурсов
        /// </summary>
        /// <param name="disposing">true если управляемый ресурс должен быть удален; иначе false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код созданный конструктором

        /// <summary>
        /// The buttons panel starts at y=373 and is 65 high, so it ends at 438, the client height.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 373);
            this.buttonsPanel.Size = new System.Drawing.Size(770, 65);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(770, 348);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(382, 20);
            // 
            // TovarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "TovarForm";
            this.Text = "Товары";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components = null;
        #endregion код созданный конструктором
        #endregion неиспоьлзуемое

        #region Свойства

        #region таблица Товар, использованная переменная
        /// <summary>
        /// Public, static and not readonly, so any code may reassign it, which changes what
        /// createWindow matches.
        /// </summary>
        public static string TOVAR = "TOVAR";
      
        #endregion таблица Товар, использованная переменная
        #endregion Свойства
    }
}
