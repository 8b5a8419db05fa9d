/*
 * Provides the list window for the TYPESTATEDOC table and its static factory. createWindow builds
 * the SQL texts, the DataModel and the form only when the requested table name matches.
 * createAddForm opens TypestatedocAddEditForm for a chosen row. createFilterForm installs a grid
 * filter model on the data model before it builds the filter dialog. TypestatedocSqlTxts adds
 * nothing to the default SQL texts.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;


namespace Talnovio.WC.Typestatedoc
{
    public class TypestatedocForm : forOneTableViewBaseForm
    {
        #region Переменные класса
        /// <summary>
        /// The factory compares this name case-sensitively with string ==.
        /// </summary>
        public static string TABLENAME = "TYPESTATEDOC";
        private System.ComponentModel.IContainer components = null;
        #endregion Переменные класса

        #region Конструкторы
        public TypestatedocForm()
        {
            InitializeComponent();
        }
        public TypestatedocForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) :
            base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // The form starts in the FILTRED state right after its controls are built.
            formManager.changeState(FormManagerStates.FILTRED);
        }
        #endregion Конструкторы

        #region Обработчики событий
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the model's current filter model, then stores it on dm before
            // DefaultFilterForm receives dm.
            FilterModel filtrModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filtrModel);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        static public IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts = new TypestatedocSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel model = null;
                // autorisationSys is passed by ref, so DataModel can replace the value held in
                // param.
                model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new TypestatedocForm(model, param.formStates, param.manCoordSys);
            }
            // Any other table name gives null.
            return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // numRow becomes the dialog's activeRow, which that dialog binds its text boxes to.
            return new TypestatedocAddEditForm(dataModel, numRow, managerCoordinationSystem);//реализовано!!!
        }
        #endregion Обработчики событий

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // TypestatedocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "TypestatedocForm";
            this.Text = "Состояния документа";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// Only forwards its arguments, so all SQL comes from DefaultSqlTxts.
    /// </summary>
    public class TypestatedocSqlTxts : DefaultSqlTxts
    {
        public TypestatedocSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable)
        {
        }
    }
}
