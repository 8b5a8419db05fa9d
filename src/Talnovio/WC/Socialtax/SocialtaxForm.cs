/*
 * Opens the SOCIALTAX table in a one-table grid window built on forOneTableViewBaseForm. The
 * static createWindow factory builds the form only for a matching table name. It wires
 * SocialtaxSqlTxts into a DataModel and hands that model to the constructor, which starts the form
 * manager in the FILTRED state. The filter and add/edit hooks supply this table's dialogs from the
 * same model.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using FirebirdSql.Data.FirebirdClient;

using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;


namespace Talnovio.WC.Socialtax
{
    public class SocialtaxForm : forOneTableViewBaseForm
    {
        public static string TABLENAME = "SOCIALTAX";

        public SocialtaxForm()
        { this.InitializeComponent(); }

        public SocialtaxForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the window is laid out before it switches to
            // FILTRED.
            this.formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the current filter model from the SQL texts and installs it on the model
            // before the filter form is built from that model.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Exact, case-sensitive comparison; any other table name returns null.
            if (param.nameTable == TABLENAME)
            { 
                SqlTxts sqlTxts = new SocialtaxSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                // The authorisation system is passed by ref, as the DataModel constructor
                // requires.
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);	
                return new SocialtaxForm(dm, param.formStates, param.manCoordSys);
            }
            else
                return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // The row index goes to the add/edit form unchanged.
            return new SocialtaxAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;		

		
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
			// SocialtaxForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 562);
			this.Name = "SocialtaxForm";
			this.Text = "Ставки Соц. Страха";
			this.buttonsPanel.ResumeLayout(false);
			this.splitter.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
    }
}
