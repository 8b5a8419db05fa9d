#region using
using System;
using System.Windows.Forms;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
#endregion

namespace Talnovio.WC.StavkaNFZP
{
    /// <summary>
    /// List view of the STAVKANFZP table, with filtering and an add/edit dialog.
    /// </summary>
    public class StavkaNFZPForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// createWindow compares the requested table name to this with exact, case-sensitive string
        /// equality.
        /// </summary>
        public static string TABLENAME = "STAVKANFZP";
                                         
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        /// <param name="disposing">true - освобождать управляемые и неуправляемые, false - только неуправляемые ресурсы</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        

        public StavkaNFZPForm()
		{
			InitializeComponent();
        }
        /// <summary>
        /// Конструктор.
        /// Для работы в качестве дочерней.
        /// </summary>
        /// <param name="model">Модель окна.</param>
        public StavkaNFZPForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Whatever state was passed to the base, the form manager ends in view state once the
            // controls exist.
            formManager.changeState(FormManagerStates.FILTRED);
        }
        /// <summary>
        /// Создание формы фильтра
        /// </summary>
        /// <param name="dm">Модель формы</param>
        /// <param name="dgv">таблица дочерней формы</param>
        /// <param name="mcs">Менеджер управления дочернего окна</param>
        /// <returns>Возвращает фиорму фильтра для формы изображения одной таблицы</returns>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // A new grid filter model is built from the current one and set on the model before
            // the filter form is created, so that form sees it.
            FilterModel filterMod = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterMod);

            return new DefaultFilterForm(dm, dgv, mcs);
        }
        /// <summary>
        /// Создает конкретное окно заданного типа
        /// </summary>
        /// <param name="param">Параметры создоваемого окна (см. CreatedWindowParam)</param>
        /// <returns>Созданное окно</returns>
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name gives null, so callers must check the result.
            if(param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts = new StavkaNFZPSqlTxts(param.manCoordSys.getManagerConnectionSystem(),param.nameTable);
                DataModel dataModel = null;                
                // autorisationSys is passed by ref, so the DataModel constructor can replace that
                // field of param.
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new StavkaNFZPForm(dataModel, param.formStates, param.manCoordSys);
            }
            return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, Int32 numRow)
        {
            // numRow is the row that the dialog binds to.
            return new StavkaNFZPAddEditForm(dataModel, numRow, (ManagerCoordinationSystem)managerCoordinationSystem);
        }
		
		#region Component Designer generated code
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
            // StavkaNFZPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "StavkaNFZPForm";
            this.Text = "Ставки НФЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
