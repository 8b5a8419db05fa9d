/*
 * List window for the table named by TABLENAME. The static createWindow factory builds a DataModel
 * over OutworktaxSqlTxts and opens the form, which switches itself to the FILTRED state on
 * construction. Its overrides plug in a default grid filter dialog and OutworktaxAddEditForm as
 * the add/edit dialog. OutworktaxSqlTxts only forwards to DefaultSqlTxts, so the SQL comes from
 * there unchanged.
 */
using System.Drawing;
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Outworktax
{
    public class OutworktaxForm : forOneTableViewBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Коннстанты

        /// <summary>
        /// Public, static and not readonly; createWindow compares the requested table name against
        /// it.
        /// </summary>
        public static string TABLENAME = "OUTWORKTAX";

        #endregion

        #region Конструкторы

        public OutworktaxForm()
        {
            InitializeComponent();
        }
        public OutworktaxForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // The state change comes after InitializeComponent, so the designer-built controls
            // exist by then.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        #endregion

        #region Abstract

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The grid filter model wraps the current filter model from the SQL texts. It is set
            // on the DataModel before the dialog is created, so the dialog receives a model that
            // already carries it.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Any other table name returns null; string == is an ordinal, case-sensitive match, so
        /// "outworktax" also yields null.
        /// </summary>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == OutworktaxForm.TABLENAME)
            {
                SqlTxts sqlTxts = new OutworktaxSqlTxts(param.manCoordSys.getManagerConnectionSystem(),param.nameTable);

                DataModel dataModel = null;

                // autorisationSys is passed by ref, so the DataModel constructor may reassign the
                // field on param.
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new OutworktaxForm(dataModel, param.formStates, param.manCoordSys);
            }
            else return null;
        }

        /// <summary>
        /// numRow becomes the dialog's active row; the coordination system is the one held by this
        /// form.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new OutworktaxAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }
        #endregion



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
            // OutworktaxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "OutworktaxForm";
            this.Text = "Ставки Безработицы";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
    /// <summary>
    /// Declares no members beyond the forwarding constructor.
    /// </summary>
    public class OutworktaxSqlTxts : DefaultSqlTxts
    {
        public OutworktaxSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) { }
    }
}
