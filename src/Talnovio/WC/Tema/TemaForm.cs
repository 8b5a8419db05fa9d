/*
 * Shows the "TEMA" table in a grid form built on the shared one-table view base form. The static
 * factory builds TemaSqlTxts and a DataModel from the window parameters and hands them to the
 * constructor, which then puts the form manager into its filtered state. The overrides supply the
 * filter form and the add/edit form.
 */
namespace Talnovio.WC.Tema
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using Talnovio.OneTableViewBaseForms;
    using Talnovio.ManagerCoordination;
    using Talnovio.DataModels;

	public class TemaForm : Talnovio.OneTableViewBaseForms.forOneTableViewBaseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TemaForm()
		{
            InitializeComponent();
        }

		public TemaForm(Talnovio.DataModels.DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
			: base(model, state, manCoordinationSys)
		{
            InitializeComponent();

            // Runs after the designer layout, so the form starts out filtered.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the current filter model and sets it on the data model before the filter form
            // is created from that same model.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());

            dm.setFilterModel(fm);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static string TEMA = "TEMA";

        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {

            // Any other table name makes the factory return null.
            if (param.nameTable == TEMA)
            {
                SqlTxts sql = new TemaSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);

                DataModel dm = null;

                dm = new DataModel(param.nameTable, sql, param.connection, ref param.autorisationSys);

                return new TemaForm(dm, param.formStates, param.manCoordSys);
            }
            else
                return null;

        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Passes the row number through unchanged, along with the base form's coordination
            // system.
            return new TemaAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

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
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "TemaForm";
            this.Text = "Тема";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
