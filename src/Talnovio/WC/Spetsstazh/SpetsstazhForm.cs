using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Spetsstazh
{
    /// <summary>
    /// обработчик формы
    /// </summary>
    public class SpetsstazhForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// название таблицы БД
        /// </summary>
        public static string SPETSSTAZH = "SPETSSTAZH";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// пустой конструктор
        /// </summary>
        public SpetsstazhForm()
        {
            // Used by the designer; no data model or window state is set.
            InitializeComponent();
        }

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="model">модель данных</param>
        /// <param name="state">состояние окна</param>
        /// <param name="manCoordinationSys">менеджер координации системы</param>
        public SpetsstazhForm(DataModel model, FormStates state,  IManagerCoordinationSystem manCoordinationSys)
            :base(model, state,manCoordinationSys)         
        {
            InitializeComponent();
            // Runs after InitializeComponent so the state change reaches controls that already
            // exist; the list starts in the afterFidByFilter state.
            this.formManager.changeState(FormManagerStates.FILTRED);
        }
        

        /// <summary>
        /// создает форму фильтра для формы обработчика таблицы
        /// </summary>
        /// <param name="dm">модель данных таблицы</param>
        /// <param name="dgv">таблица изображения модели данных</param>
        /// <param name="mcs">менеджер координации системы</param>
        /// <returns>возвращает форму фильтра</returns>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The default grid filter wraps the current filter model from the SQL texts and is set
            // on dm before the filter form is built from dm.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);

            return new DefaultFilterForm(dm,dgv,mcs);
        }

        /// <summary>
        /// открывает форму обработчика таблицы SPETSSTAZH
        /// </summary>
        /// <param name="param">параметры открываемой формы:название таблицы, состояния окна, менеджер координации системы, сведения о подключении к БД, менеджер авторизаций, система авторизаций, разрешения авторизаций</param>
        /// <returns>возвращает созданное окно таблицы SPETSSTAZH</returns>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Only the SPETSSTAZH table is handled; the comparison is ordinal and case-sensitive.
            if (param.nameTable == SPETSSTAZH)
            {
                SqlTxts sqlTxts = new SpetsstazhSqlTxts(param.manCoordSys.getManagerConnectionSystem(),param.nameTable);
                DataModel model =null;

                // autorisationSys is passed by ref, so the DataModel constructor may replace the
                // value held in param.
                model = new DataModel(param.nameTable, sqlTxts,param.connection,ref param.autorisationSys);

                return new SpetsstazhForm(model, param.formStates, param.manCoordSys);

            }

            // Null means the name is not this table, and callers must check for it.
            return null;
        }

        /// <summary>
        /// создает форму добавления/редактирования
        /// </summary>
        /// <param name="dataModel">модель данных</param>
        /// <param name="numRow">активная строка</param>
        /// <returns>возвращает форму добавления/редактирования</returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // The add/edit form shares this list's data model and coordination manager.
            return new SpetsstazhAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }

        /// <summary>
        /// проверяет возможность выполнения действия удаления в данной форме
        /// </summary>
        /// <returns>воввращает возможность выполнения действия удаления в данной форме</returns>
        protected override bool canDelActionExecuteForeEnabledButtons()
        {
            // The base check still runs, but its result is ignored, so the delete button is never
            // enabled.
            base.canDelActionExecuteForeEnabledButtons();

            return false;
        }

        /// <summary>
        /// проверяет физическую возможность и разрешения пользователя для выполнения действия удаления в данной форме
        /// </summary>
        /// <returns>воввращает его</returns>
        protected override bool canDelActionExecute()
        {
            // Deletion is refused here too, whatever the base permissions say.
            base.canDelActionExecute();
            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.buttonsPanel.Size = new System.Drawing.Size(921, 65);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(921, 348);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(765, 20);
            // 
            // SpetsstazhForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 438);
            this.Name = "SpetsstazhForm";
            this.Text = "Виды спецстажа";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();


        }
        #endregion
    }
}
