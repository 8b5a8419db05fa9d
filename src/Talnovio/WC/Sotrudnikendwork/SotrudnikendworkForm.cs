namespace Talnovio.WC.Sotrudnikendwork
{  
    #region Using

    using Talnovio.DataModels;
    using Talnovio.ManagerAutorisation;
    using Talnovio.ManagerConnection;
    using Talnovio.ManagerCoordination;
    using Talnovio.OneTableViewBaseForms;
    using System.Windows.Forms;

    #endregion Using

    /// <summary>
    /// Дочернее окно просмотра "Вернуть уволенного сотрудника". 
    /// </summary>
    public class SotrudnikendworkForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// Переменная необходимая для создания именованной константы данной формы.
        /// Чтобы было удобно записывать в App.Settings данную константу активной формы
        /// </summary>
        public static string SOTRUDNIKENDWORK = "SOTRUDNIKENDWORK";

        /// <summary>
        /// Контейнер компонентов формы.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors

        /// <summary>
        /// Инициализировать форму. Метод, который  используется конструктором по умолчанию WinForms Disigner - ом.
        /// При использовании в отдельном проекте не рекомендуется к использованию
        /// </summary>
        public SotrudnikendworkForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор дочернего окна просмотра "Вернуть уволенного сотрудника" 
        /// Конструктор используется стандартным валидатором 
        /// </summary>
        /// <param name="model">Модель данных</param>
        /// <param name="state">Состояние формы</param>
        /// <param name="manCoordinationSys">Менеджер координации для всей системы</param>
        public SotrudnikendworkForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) :
            base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Runs only in this constructor, after the controls exist. The designer constructor
            // leaves the form manager untouched. The view begins in the NOT_SEARCHED state.
            formManager.changeState(FormManagerStates.DEFAULT);
        }

        #endregion Constructors

        #region Common Form Realized Methods

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, 
            IManagerCoordinationSystem mcs)
        {
            // При создании формы фильтра удалить старую модель
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            // Replaces the data model's filter model before the filter form is built, so the new
            // form works against the fresh model and not the previous one. A new model is derived
            // from the current one on every call.
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Создание объекта формы в цикле контроллера.
        /// Дочернее окно просмотра "Вернуть уволенного сотрудника" возвращается методом вызова.
        /// </summary>
        /// <param name="param">Параметры, необходимые для создания окна</param>
        /// <returns>Окно просмотра "Вернуть уволенного сотрудника" создано и возвращается</returns>
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // String == compares contents, not references. Any other table name returns null, so
            // callers must check the result.
            if (param.nameTable == SotrudnikendworkForm.SOTRUDNIKENDWORK)
            {
                // The SQL texts are built from the coordination system's connection manager and
                // keyed by the same table name as the model.
                SqlTxts sqlTxts =
                    new SotrudnikendworkSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);

                DataModel dataModel = null;
                // The authorisation object is passed by ref, so the DataModel constructor may
                // reassign that field inside param.
                dataModel = new DataModel(param.nameTable, sqlTxts,
                    param.connection, ref param.autorisationSys);
                return new SotrudnikendworkForm(dataModel, param.formStates, param.manCoordSys);
            }
            return null;
        }

        /// <summary>
        /// Создать форму AddEdit.
        /// </summary>
        /// <param name="dataModel">Модель данных AddEdit формы</param>
        /// <param name="numRow">Номер редактируемой строки. 
        /// Если Add - форма по умолчанию необходимо установить значение -1.</param>
        /// <returns>Базовая для всех AddEdit форм</returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // numRow is passed on unchanged as activeRow. It is the edited row, or -1 when adding.
            return new SotrudnikendworkAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        #endregion Common Form Realized Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Освободить используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализация компонент формы.
        /// Метод, который  используется конструктором по умолчанию WinForms Disigner - ом.
        /// При использовании в отдельном проекте не рекомендуется к использованию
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
            // Splitter
            // 
            this.splitter.Size = new System.Drawing.Size(770, 348);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(612, 20);
            // 
            // SotrudnikendworkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "SotrudnikendworkForm";
            this.Text = "Change ME!!!";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code

    }
}
