/*
 * Shows the PENSIONTAX table through the shared one-table view base form. The static createWindow
 * factory builds a DataModel over PensiontaxSqlTxts for that table name and returns a form already
 * set to the filtered state. The overrides give the base form a default grid filter form and a
 * PensiontaxAddEditForm.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
// local
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
 




namespace Talnovio.WC.Pensiontax
{
    public class PensiontaxForm : forOneTableViewBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// createWindow builds a form only when the requested name equals this value.
        /// </summary>
        public static string TABLENAME = "PENSIONTAX";

        public PensiontaxForm()
        {
            InitializeComponent();
        }

        public PensiontaxForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Runs after layout setup, so the form starts in the filtered state.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override System.Windows.Forms.Form createFilterForm(DataModel dm, System.Windows.Forms.DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The filter model is installed on the data model before the filter form is built from
            // it.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

   

        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
             
            // Any other table name returns null.
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts = new PensiontaxSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel model = null;
                model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new PensiontaxForm(model, param.formStates, param.manCoordSys);
            }
            else return null;
        }

       
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
             
            // The add/edit form shares this view's data model and coordination system.
            return new PensiontaxAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so only the base disposal runs here.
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
            // PensiontaxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "PensiontaxForm";
            this.Text = "Ставки пенсионного";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
