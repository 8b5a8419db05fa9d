/*
 * This is the list window for the SICKLIST table. The static factory createWindow builds
 * SicklistSqlTxts and a DataModel for that table and opens the form; any other table name yields
 * null. Filtering uses a DefaultGridFilterModel built from the SQL texts' current filter. Adding
 * or editing a row opens SicklistAddEditForm, with that row's id as the master id.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;


namespace Talnovio.WC.Sicklist
{
    public class SicklistForm : forOneTableViewBaseForm
    {

        /// <summary>
        /// createWindow matches this with a case-sensitive comparison, so "sicklist" returns null.
        /// </summary>
        public static string TABLENAME = "SICKLIST";
        private System.ComponentModel.IContainer components = null;

        public SicklistForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="model">данные</param>
        /// <param name="state">состояние формы</param>
        /// <param name="manCoordinationSys">система координации форм</param>
        public SicklistForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();

            // The list opens in the view state.
            formManager.changeState(FormManagerStates.FILTRED);
        }


        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the SQL texts' current filter and installs it on dm before the filter form is
            // built, since that form receives only dm, the grid and mcs.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);

            return new DefaultFilterForm(dm, dgv, mcs);

        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts = new SicklistSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel model = null;
                // The ref parameter lets the DataModel constructor replace param.autorisationSys.
                model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new SicklistForm(model, param.formStates, param.manCoordSys);
            }
            else
                return null;

        }
        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            return new SicklistAddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable, false);

        }

        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // The value in row numRow's id column becomes the master id as text; for id 42, the
            // add form gets "42".
            IforMasterDetailTableViewAddEditBaseForm frm = createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            // The cast throws InvalidCastException if the returned object is not a Form.
            return (Form)frm;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // SicklistForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "SicklistForm";
            this.Text = "Лікарняні";
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
