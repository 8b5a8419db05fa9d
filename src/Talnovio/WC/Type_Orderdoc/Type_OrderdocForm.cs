/*
 * The list window for the TYPE_ORDERDOC reference table, built on the one-table view base form.
 * Static createWindow is a factory: for a matching table name it builds the SQL texts, a DataModel
 * and then this form, and for any other name it returns null. The constructor sets the form
 * manager to PRINTED. The overrides supply the filter form and the add/edit dialog that the base
 * form opens.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Type_Orderdoc
{
    public class Type_OrderdocForm : forOneTableViewBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// имя для справочника Type_Orderdoc
        /// </summary>
        public static string TYPE_ORDERDOC = "TYPE_ORDERDOC";

        public Type_OrderdocForm()
        {
            InitializeComponent();
        }
        public Type_OrderdocForm(DataModel model, FormStates state, 
            IManagerCoordinationSystem manCoordinationSys)
            : base(model, state,manCoordinationSys)
        {

            InitializeComponent();
            // Search, filter and print are enabled for the list.
            formManager.changeState(FormManagerStates.PRINTED);
        }
        /// <summary>
        /// Создает форму фильтра
        /// </summary>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv,
           IManagerCoordinationSystem mcs)
        {
            // Wraps the current filter model from the SQL texts and installs it on the model
            // before the filter form is built over it.
            FilterModel filter = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filter);
            return new DefaultFilterForm(dm, dgv, mcs);
        }
        /// <summary>
        /// Создает форму в процессе работы пользователя
        /// </summary>
        public new static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Exact string comparison, so "type_orderdoc" in lower case yields null.
            if (param.nameTable == TYPE_ORDERDOC)
            {
                SqlTxts sqlTxts = new Type_OrderdocSqlTxts(param.manCoordSys.getManagerConnectionSystem(),
                    param.nameTable);

                DataModel dataModel = null;

                // autorisationSys is passed by reference, so the DataModel constructor can replace
                // the value held in param.
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection,
                    ref param.autorisationSys);
                return new Type_OrderdocForm(dataModel, param.formStates,
                    param.manCoordSys);
            }
            return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel,
            int numRow)
        {

            // numRow becomes the dialog's activeRow, and the dialog shares this form's
            // coordination system.
            return new Type_OrderdocAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }
    

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 

        /// <summary>
        /// Sets the 770 by 438 client area, with the button panel at y 373 and the close button
        /// near its right edge.
        /// </summary>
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
            this.splitter.Size = new System.Drawing.Size(770, 328);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(702, 17);
            // 
            // Type_OrderdocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "Type_OrderdocForm";
            this.Text = "Тип Наказу";
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
    }
}
