/*
 * List window for the TYPEPAY table. The static createWindow builds TypepaySqlTxts and a DataModel
 * when the requested table name matches, and returns null otherwise. The form starts filtered,
 * supplies a filter form backed by a default grid filter model, and opens TypepayAddEditForm for a
 * given row.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Typepay
{
    public class TypepayForm : forOneTableViewBaseForm
    {
        public TypepayForm()
        {
            InitializeComponent();
        }

        public TypepayForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Puts the form manager in the FILTRED state once the layout exists.
            formManager.changeState(FormManagerStates.FILTRED);
        }


        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The current filter model is wrapped in a DefaultGridFilterModel and set on dm before
            // the filter form is created, so the form receives the model with the new filter in
            // place.
            FilterModel newfilterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(newfilterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }


        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param) //Создание конкретного окна
        {
            // Plain string equality, so any other name, including a differently cased one, returns
            // null.
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts;

                sqlTxts = new TypepaySqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);

                DataModel dataModel = null;
                // autorisationSys is passed by ref, so the constructor can write back into param's
                // field.
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new TypepayForm(dataModel, param.formStates, param.manCoordSys);

            }
            else
                return null;
        }


        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Uses the inherited managerCoordinationSystem, not a parameter.
            return new TypepayAddEditForm(dataModel, numRow, managerCoordinationSystem);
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
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Size = new System.Drawing.Size(763, 65);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(763, 452);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(376, 17);
            // 
            // TypepayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 562);
            this.Name = "TypepayForm";
            this.Text = "Вид виплати ЗП";
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        #region Variables
        /// <summary>
        /// Static but not readonly, so reassigning it changes which name createWindow accepts.
        /// </summary>
        public static string TABLENAME = "TYPEPAY";
        #endregion
    }

    
}
