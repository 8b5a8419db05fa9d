/*
 * Opens a Windows Forms view of the TYPEOPERATIONMULT table on top of the shared one-table view
 * base form. The static createWindow factory builds the SQL texts and the DataModel, then the
 * form, but only when the requested table name matches TABLENAME; for any other name it returns
 * null. The overrides give the base form its filter window and its add/edit window, both bound to
 * the same DataModel.
 */
using System;
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;
using Talnovio.DataModels;

namespace Talnovio.WC.Typeoperationmult/* NameMainNamespace */
{
    public class TypeoperationmultForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// createWindow compares against this with ordinal string equality, so the table name must
        /// match exactly, case included.
        /// </summary>
        public static String TABLENAME = "TYPEOPERATIONMULT";

        private System.ComponentModel.IContainer components = null;

        public TypeoperationmultForm()
        {
            InitializeComponent();
        }  

        /// <summary>
        /// The base constructor receives the model before the layout is built, and only after that
        /// is the view switched to the filtered state.
        /// </summary>
        public TypeoperationmultForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
          
            /// Установка состояния view окна
            formManager.changeState(FormManagerStates.FILTRED);
        }     

        protected override Form createFilterForm(DataModel dm,  DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The new filter model wraps the current one from the model's SQL texts, and it is set
            // on dm before the filter form is constructed.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);          
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// Создает окно класса TypeoperationmultForm          
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxt = new TypeoperationmultSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel model = null;
                // autorisationSys is passed by ref, so DataModel may reassign the field inside
                // param.
                model = new DataModel(param.nameTable, sqlTxt, param.connection, ref param.autorisationSys);
                return new TypeoperationmultForm(model, param.formStates, param.manCoordSys);
            }
            return null;
        }

        // Создает окно редактирования записи
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel,  int numRow)
        {
            return new TypeoperationmultAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so in this class only base.Dispose does work.
            if (disposing && (components != null))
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
            // TypeoperationmultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "TypeoperationmultForm";
            this.Text = "Операции умножения";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
      
    
    }
}
