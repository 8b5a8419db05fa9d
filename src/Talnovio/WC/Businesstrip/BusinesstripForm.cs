/*
 * Builds the list window for the BUSINESSTRIP table on top of the shared one-table view base form.
 * The static createWindow factory handles only that table name: it creates the SQL text provider
 * and data model, then the form. Adding or editing a row opens a BusinesstripAddEditForm, and the
 * row's id value is passed as the master id. Filtering wraps the model's current filter in a grid
 * filter model before the default filter form is shown.
 */
namespace Talnovio.WC.Businesstrip
{
    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;
    using Talnovio.ManagerAutorisation;
    using Talnovio.OneTableViewBaseForms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    public class BusinesstripForm : forOneTableViewBaseForm
    {
        
        private IContainer components = null;
        
        public static string BUSINESSTRIP = "BUSINESSTRIP";
        
        public BusinesstripForm()
        {
            InitializeComponent();
        }
        
        public BusinesstripForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Switches to the view state only after the layout has been built.
            formManager.changeState(FormManagerStates.FILTRED);
        }
        
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The grid filter model is built from the SQL text provider's current filter and set
            // on the model before the filter form is constructed, so the form receives the new
            // model.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            
            return new DefaultFilterForm(dm, dgv, mcs);
        }
        
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // This is an exact, case-sensitive string match; any other table name makes the
            // factory return null and builds nothing.
            if ((param.nameTable == BUSINESSTRIP))
            {
                SqlTxts sqlTxts = new BusinesstripSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel commonModel = null;
                
                commonModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                
                return new BusinesstripForm(commonModel, param.formStates, param.manCoordSys);
            }
            else
             return null;
        }
        
        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            return new BusinesstripAddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable, false);
        }
        
        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // The value in the model's id column of row numRow becomes idMasterTable, and
            // createAddForm always passes false as the last argument.
            IforMasterDetailTableViewAddEditBaseForm form = createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            return ((Form)(form));
        }
        
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when it exists and disposal is explicit, then
            // lets the base form release its own controls.
            if ((disposing && !((components == null))))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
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
            this.closeBtn.Location = new System.Drawing.Point(612, 20);
            // 
            // BusinesstripForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "BusinesstripForm";
            this.Text = "Відрядження";
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
