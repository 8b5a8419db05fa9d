/*
 * Lists posting documents and opens a chosen one in the header-and-lines edit form. The static
 * createWindow builds a model for BALANCEDOC and returns this form, and it returns null for any
 * other table name. Opening a row takes that row's id and passes it to BalancedocAddEditForm as
 * the master id. That form then loads only the lines with this id.
 */
using System.Windows.Forms;

using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.DataModels;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.OneTableViewBaseForms;
using Talnovio.forMasterDetailTableBaseForm;



namespace Talnovio.WC.Balancedoc
{
    /// <summary>
    /// List form for posting documents; opening a row shows its header-and-lines edit form.
    /// </summary>
    public class BalancedocForm : forOneTableViewBaseForm

    {
        /// <summary>
        /// Table name that createWindow compares with param.nameTable to decide whether it handles
        /// the request.
        /// </summary>
        public static string BALANCEDOC = "BALANCEDOC"; 
        private System.ComponentModel.IContainer components = null;

        public BalancedocForm()
        {
            InitializeComponent();
        }

        public BalancedocForm(DataModel model, FormStates state,
            IManagerCoordinationSystem manCoordinationSys )
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Sets the form manager's state to PRINTED once the base form and the layout exist.
            formManager.changeState(FormManagerStates.PRINTED);
            
        }

//--------Общие методы
        //--- Создать фрейм фильтра
        protected override Form createFilterForm(DataModel dm,
           System.Windows.Forms.DataGridView dgv, 
           IManagerCoordinationSystem mcs)
        {
            // The current filter is wrapped in a grid filter model and set on the model before the
            // filter form is built on it.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            // The wrapped filter replaces the model's own filter model, so the filter form reads
            // and edits that object.
            dm.setFilterModel(filterModel); 
            
            return new DefaultFilterForm(dm, dgv, mcs);
        }

//Создать окно 'Балансовые документы'
        public static IforOneTableViewBaseForm createWindow(
            CreatedWindowParam param)
        {
//------------- балансовый документ------------------------------------
            if (param.nameTable == BALANCEDOC)
{
    // The model uses the connection and authorisation that came in param rather than opening its
    // own.
    SqlTxts sqlTxtsBalancedoc = new BalancedocSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModelBalance = null;


                // The model uses the connection and authorisation passed in param.
                dataModelBalance = new DataModel(param.nameTable, sqlTxtsBalancedoc, param.connection, ref param.autorisationSys);

                return new BalancedocForm(dataModelBalance,
        param.formStates, param.manCoordSys
    );

            }

            
//----------------------------
            else
                return null;
        }

        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            // The header form receives the list's model and row, so it binds to the same row shown
            // in this list.
            return new BalancedocAddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable, false);
        }

        /// <summary>
        /// The selected row's id column value becomes idMasterTable, which links the detail lines
        /// to that document.
        /// </summary>
        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // Example: if the row's id column holds 15, the edit form builds its lines model with
            // ID_BALANCEDOC = 15.
            IforMasterDetailTableViewAddEditBaseForm form = createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            // The cast needs the object returned by createAddForm to be a Form, which
            // BalancedocAddEditForm is through its base class.
            return (Form)form;
        }
  //-------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


 // ---------------------------   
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
            // BalancedocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "BalancedocForm";
            this.Text = "Документа для проводки";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        

  
    }
}
