/*
 * A list form for the TYPEASSURANCE table. The static createWindow factory builds
 * TypeassuranceSqlTxts and a DataModel from the window parameters and opens the form. It returns
 * null for any other table name, so callers can try several factories in turn. The constructor
 * puts the form manager in the FILTRED state. The filtering and add/edit hooks supply a default
 * grid filter form and TypeassuranceAddEditForm.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typeassurance
{
    public class TypeassuranceForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// Compared with == in createWindow, so the match is exact and case-sensitive:
        /// "typeassurance" gives null.
        /// </summary>
        public static string TABLENAME = "TYPEASSURANCE";

        private IContainer components = null;

        public TypeassuranceForm()
        {
            InitializeComponent();
        }

        public TypeassuranceForm(DataModel model, FormStates state,
                                        IManagerCoordinationSystem manCoordinationSys)
                                        : base(model, state, manCoordinationSys)
        {
            InitializeComponent();

            // The form opens in the FILTRED state rather than the state the base constructor sets.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        #region Фильтрация

        protected override Form createFilterForm(DataModel dm, DataGridView dgv,
                                                        IManagerCoordinationSystem mcs)
        {
            // The new filter wraps the current filter model from the SQL texts and is set on dm
            // before DefaultFilterForm is built, so that form gets a model that already has it.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);

            return new DefaultFilterForm(dm, dgv, mcs);
        }
        #endregion

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts = new TypeassuranceSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;

                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new TypeassuranceForm(dataModel, param.formStates, param.manCoordSys);
            }
            // если не верный nameTable возвращаем null
            else return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // The add/edit form gets the same model and the base form's coordination system, with
            // numRow as its active row.
            return new TypeassuranceAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Size = new System.Drawing.Size(823, 65);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(823, 472);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(673, 17);
            // 
            // TypeassuranceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 562);
            this.Name = "TypeassuranceForm";
            this.Text = "Виды соц. обеспечения";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
