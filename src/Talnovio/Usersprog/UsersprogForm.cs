/*
 * Builds the window for the USERSPROG table on top of the shared one-table view form. createWindow
 * is the factory: when the requested table name matches, it builds the SQL text object and a
 * DataModel from the parameters and wraps them in a form that starts in the filtered view state.
 * For any other name it returns null, so callers can try other factories. The form supplies its
 * own filter form and add/edit form to the base class.
 */
using System;
using System.Windows.Forms;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.Usersprog
{
    /// <summary>
    /// Adds nothing to the default SQL texts and only passes the connection system and table name
    /// on.
    /// </summary>
    public class UsersprogSqlTxts : DefaultSqlTxts
    {
        public UsersprogSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
        
    }
 
    public class UsersprogForm : forOneTableViewBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        public UsersprogForm()
        {
            InitializeComponent();
        }

        public UsersprogForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // The form always opens in the view state, whatever state was given to the base
            // constructor.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The filter model is wrapped and set on the DataModel before the filter form is built
            // from that same model.
            FilterModel fM = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fM);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        

      
        /// <summary>
        /// createWindow compares against this with ==, which matches string content exactly and
        /// case-sensitively.
        /// </summary>
        public static String TABLENAME = "USERSPROG";

        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == TABLENAME)
            {

                SqlTxts sqlText = new UsersprogSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);


                DataModel dataModel = null;

               // autorisationSys is passed by ref, so the DataModel constructor can reassign that
               // field of param.
               dataModel = new DataModel(param.nameTable,
                               sqlText,
                               param.connection,
                               ref param.autorisationSys);
            return new UsersprogForm(dataModel, param.formStates, param.manCoordSys);

            }
            else
                return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // numRow goes to the add/edit form unchanged.
            return new  UsersprogAddEditForm( dataModel, numRow, this.managerCoordinationSystem);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // UsersprogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 500);
            this.Name = "UsersprogForm";
            this.Text = "Пользователи";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
