/*
 * Shows the table named PROPS through the shared one-table view base form. The static factory
 * builds the SQL text object and data model from a window parameter and returns the form, or null
 * for any other table. Overrides give the base the filter form and the add/edit form it asks for,
 * and the layout method sets sizes and the caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerCoordination;

namespace Talnovio.Props
{
    public class PropsForm : forOneTableViewBaseForm
    {
        public static String TABLENAME = "PROPS";
        private IContainer components = null;

        /// <summary>
        /// Builds only the layout; no model, state or coordination system reaches the base.
        /// </summary>
        public PropsForm()
        {
            InitializeComponent();
        }

        public PropsForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Forces the view state, whatever state was handed to the base constructor.
            formManager.changeState(FormManagerStates.FILTRED); 
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The new filter model is built from the current one and set on the model before the
            // filter form is created with that same model.
            FilterModel newFilterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(newFilterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// For PROPS, wires PropsSqlTxts, a DataModel and the form together from the parameter's
        /// connection, states and coordination system.
        /// </summary>
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Ordinal, case-sensitive match; any other table name returns null.
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts = new PropsSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;
                // Passed by ref, so the constructor may replace param's authorisation object.
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new PropsForm(dataModel, param.formStates, param.manCoordSys);
            }
            return null;
        }

        /// <summary>
        /// Passes the model and numRow on unchanged, adding this form's coordination system.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new PropsAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }

        /// <summary>
        /// The components container is released only when disposing is true, not from a finalizer,
        /// and then the base releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the panel, splitter and form while sizes are set, then resumed,
        /// so layout runs with the final values.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 138);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(1000, 113);
            // 
            // PropsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 203);
            this.Name = "PropsForm";
            this.Text = "Реквизиты Организации";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
