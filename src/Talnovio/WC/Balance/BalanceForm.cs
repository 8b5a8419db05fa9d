using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerCoordination;
using Talnovio;

// форма реализующая отображение грида БД для просмотра и редактирования
namespace Talnovio.WC.Balance
{
    /// <summary>
    /// Grid window over the BALANCE table. Adding and editing open BalanceAddEditForm.
    /// </summary>
    public class BalanceForm : forOneTableViewBaseForm
    {
        #region Параметры -------------------------------------------------
        /// <summary>
        /// Имя таблицы к которой привязывается форма
        /// </summary>
        public static string BALANCE = "BALANCE"; //NAMETABLE

        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

#region Конструкторы  -----------------------------------------------------

        public BalanceForm()  
            : base()
        {
            InitializeComponent();
        }

        public BalanceForm(DataModel model, FormStates state, 
            IManagerCoordinationSystem manCoordinationSys)
            : base(model, state,manCoordinationSys)
        {
            InitializeComponent();
            // Runs only in the data constructor. The parameterless constructor leaves the form
            // manager state untouched.
            formManager.changeState(FormManagerStates.PRINTED);
        }
 #endregion

#region Установка настроек формы ------------------------------------------

        /// <summary>
        /// Создание фильтра с дополнительными настройками
        /// </summary>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, 
            IManagerCoordinationSystem mcs)
        {
            // The current filter is wrapped in DefaultGridFilterModel and set on the model before
            // the filter form is built, so that form starts from the wrapped filter.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv,
                mcs);            
        }

        #region Функции для создания родительских окон --------------

        /// <summary>
        /// Создание окна (без учета связанных таблиц), отображающих данные таблицы
        /// </summary>
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Only the BALANCE table name is served. Any other name returns null.
            if (param.nameTable == BalanceForm.BALANCE) //NAMETABLE
            {
                // The SQL texts and the data model both use the table name from param.
                SqlTxts sqls = new BalanceSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                dm = new DataModel(param.nameTable, sqls, param.connection,
                    ref param.autorisationSys);
                
                return new BalanceForm(dm, param.formStates,param.manCoordSys);  //NAMEFORM
            }
            else
                return null;
        }
#endregion

        /// <summary>
        /// Создание окна добавления-редактирования данной формы 
        /// и установка его свойств. Переписать этот имя метода в конкретной форме
        /// (если не переписать, то вызовется метод createAddEditadditWindow базового
        ///  класса и родительский абстрактный add-окно не даст создать свой экземпляр
        ///  для текущей формы).
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm (DataModel dataModel, int numRow)
        {
            // numRow is passed through to the add-edit form, which binds its fields to that row.
            return new BalanceAddEditForm(dataModel, numRow, managerCoordinationSystem);  //NAMEFORM
        }
#endregion

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Освободить все используемые ресурсы.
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
            // BalanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "BalanceForm";
            this.Text = "Баланс";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
