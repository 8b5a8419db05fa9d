/*
 * Windows Forms view for the ACCOUNTSDOC table, built on the generic one-table base form. The
 * static createWindow factory builds an AccountsdocSqlTxts and a DataModel from the window
 * parameters and wraps them in this form. The overrides supply the filter dialog and the add/edit
 * dialog.
 */
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Common;

namespace Talnovio.WC.Accountsdoc
{
    public class AccountsdocForm : forOneTableViewBaseForm

    {
        /// <summary>
        /// Table name that createWindow compares param.nameTable against; the comparison is exact
        /// and case-sensitive.
        /// </summary>
        public static string ACCOUNTSDOC = "ACCOUNTSDOC";
        private System.ComponentModel.IContainer components = null;

        public AccountsdocForm()
            : base()
        {
            InitializeComponent();
        }
        public AccountsdocForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) :
             base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the layout is set before the form manager
            // switches to the PRINTED state.
            formManager.changeState(FormManagerStates.PRINTED);
        }

        /// <summary>
        /// Создание формы фильтра
        /// </summary>
        /// <param name="dm">Модель данных</param>
        /// <param name="mcs">Контроллер данных</param>
        /// <returns>Форма типа Form</returns>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {

            // Builds a fresh grid filter model from the SQL texts' current filter model and stores
            // it on the data model before the dialog is created, so DefaultFilterForm receives dm
            // already holding it.
            FilterModel model = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(model);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Фабричный метод. По названию таблицы создает новый объект формы
        /// представления таблиц содержимого модели. Устанавливает параметры формы
        /// </summary>
        /// <param name="param">Параметры создаваемого окна</param>
        /// <returns>Создаваемый объект</returns>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {

            // Any other table name falls through to the final return, so the caller gets null
            // instead of a form.
            if (param.nameTable == ACCOUNTSDOC)
            {
               
                SqlTxts sqlTxts = new AccountsdocSqlTxts(param.manCoordSys.getManagerConnectionSystem(),
                        param.nameTable);
                DataModel dmAccountsdoc = null;
                // autorisationSys is passed by ref, so the DataModel constructor can replace the
                // value stored in param.
                dmAccountsdoc = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new AccountsdocForm(dmAccountsdoc, param.formStates, param.manCoordSys);
            } 

            return null;
        }

        /// <summary>
        /// Фабричный метод создает объект диалоговой формы
        /// для добавления или редактирования записи
        /// </summary>
        /// <param name="dataModel">Модель данных</param>
        /// <param name="numRow">Активная строка</param>
        /// <returns>Объект диалоговой формы создания/редактирования</returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
           
                return new AccountsdocAddEditForm(dataModel, numRow, managerCoordinationSystem);
                    
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only resizes the inherited panels and sets the caption: with a 770x438 client area, the
        /// buttons panel starts at y 373 and is 65 high, so it fills the bottom edge.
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
            // AccountsdocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "AccountsdocForm";
            this.Text = "Документы учета расчетов с Дебеторами-Кредиторами";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
