using System.Drawing;
using System.Windows.Forms;


using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.Viddogovor
{
    /// <summary>
    /// List view of the VIDDOGOVOR table. It supplies the filter form and the add/edit dialog to
    /// the base view.
    /// </summary>
    public class ViddogovorForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// createWindow compares this name with the requested table name.
        /// </summary>
        public static string VIDDOGOVOR = "VIDDOGOVOR";

        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-only constructor with no data model and no state change.
        /// </summary>
        public ViddogovorForm()
        {
            //Инициализация визуальных компонентов
            InitializeComponent();
        }

        public ViddogovorForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            //Инициализация визуальных компонентов
            InitializeComponent();

            // The base constructor and the controls are set up before the form state is set.
            formManager.changeState(FormManagerStates.PRINTED);
        }

        //Метод реализующий создание формы фильтра для таблицы
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            //Создаем форму фильтра
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            // The filter model is attached to the data model before the filter form is built, so
            // the form receives dm already carrying it.
            dm.setFilterModel(filterModel);

            return new DefaultFilterForm(dm, dgv, mcs); //Возвращаем созданную форму
        }

        //Создание формы по представлнию
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // This is an exact, case-sensitive string comparison. Any other table name returns
            // null.
            if (param.nameTable == ViddogovorForm.VIDDOGOVOR)
            {
                //Создаем объект DataModel для того, чтобы передавать всю необходимую для потмку информацию в БД
                SqlTxts st = new ViddogovorSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                // The authorisation field is passed by ref, so the DataModel constructor can
                // replace param's value.
                dm = new DataModel(param.nameTable, st, param.connection, ref param.autorisationSys);

                //Созадем форму основного представления
                return new ViddogovorForm(dm, param.formStates, param.manCoordSys);
            }
            else return null;
        }

        //Метод реализует создание формы по добавлению/редактированию выделенной записи в таблице
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // The cast throws InvalidCastException if managerCoordinationSystem holds any other
            // type.
            return new ViddogovorAddEditForm(dataModel, numRow,
                (ManagerCoordinationSystem)managerCoordinationSystem);
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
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
            // ViddogovorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "ViddogovorForm";
            this.Text = "Вид Договора";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
