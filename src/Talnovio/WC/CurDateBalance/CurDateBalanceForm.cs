/*
 * Provides the list window for the CURDATEBALANCE table. The static createWindow factory wraps
 * CurDateBalanceSqlTxts in a DataModel and passes it, with the requested form states and
 * coordination system, to the parameterized constructor. That constructor switches the form
 * manager to PRINTED. The overrides build a default grid filter form from the SQL texts' current
 * filter model, and a CurDateBalanceAddEditForm for a given row number.
 */
using System.Windows.Forms;

using Talnovio.DataModels;

using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.CurDateBalance
{
    public class CurDateBalanceForm : forOneTableViewBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Unlike the model-taking constructor, this one only lays out controls and leaves the form
        /// manager state unchanged.
        /// </summary>
        public CurDateBalanceForm()
            : base()
        {
            InitializeComponent();
        }

        public CurDateBalanceForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the form is activated only once its controls
            // exist.
            formManager.changeState(FormManagerStates.PRINTED);
        }

		protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
		{
			FilterModel sqlFilterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());

			// The filter model is attached to dm before the filter form is built from the same dm.
			dm.setFilterModel(sqlFilterModel);
			return new DefaultFilterForm(dm, dgv, mcs);
		}

        /// <summary>
        /// Public and not readonly, so reassigning it changes which table name createWindow
        /// accepts.
        /// </summary>
        public static string CURDATEBALANCE = "CURDATEBALANCE";
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Plain string equality is ordinal and case-sensitive; any other table name returns
            // null.
            if (param.nameTable == CURDATEBALANCE)
            {
                SqlTxts sqlTxts = new CurDateBalanceSqlTxts(param.manCoordSys.getManagerConnectionSystem(),
                                                            param.nameTable);
                DataModel dm = null;
                // autorisationSys is passed by ref, so DataModel may reassign that field of param.
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new CurDateBalanceForm(dm, param.formStates, param.manCoordSys);
            }
            else
                return null;
        }

        /// <summary>
        /// The new form receives this form's own managerCoordinationSystem, and numRow is passed
        /// through unchanged.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new CurDateBalanceAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        /// <summary>
        /// The designer container is released only when disposing is true, and the base Dispose
        /// runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Код, автоматически созданный конструктором форм Windows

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
			// CurDateBalanceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(770, 438);
			this.Name = "CurDateBalanceForm";
			this.Text = "Текущая дата Баланса";
			this.buttonsPanel.ResumeLayout(false);
			this.splitter.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
        }
        #endregion
    }
}
