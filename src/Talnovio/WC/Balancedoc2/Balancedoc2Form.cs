/*
 * Lists BALANCEDOC2 headers in a single-table view and opens Balancedoc2AddEditForm for a chosen
 * row, passing that row's id as the master id for its detail lines. createWindow is the factory:
 * it builds the DataModel and form only when the requested table name matches BALANCEDOC2,
 * otherwise it returns null.
 */
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Balancedoc2
{
    public class Balancedoc2Form : forOneTableViewBaseForm
    {
        /// <summary>
        /// The table name createWindow matches against.
        /// </summary>
        public static string BALANCEDOC2 = "BALANCEDOC2";

        #region IContainer
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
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
            this.closeBtn.Location = new System.Drawing.Point(607, 20);
            // 
            // Balancedoc2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "Balancedoc2Form";
            this.Text = "Документ по проводкам";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        /// <summary>
        /// Конструктор.
        /// </summary>
        public Balancedoc2Form()
        {
            // Only lays out controls; no data model is attached on this path.
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public Balancedoc2Form(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) :
            base(model, state, manCoordinationSys)
        {            
            InitializeComponent();
            this.formManager.changeState(FormManagerStates.PRINTED);
        }

        /// <summary>
        /// выполняет установки связанные с фильтром. тоесть создает форму для этого
        /// должна быть переопределена в классах потомках
        /// </summary>
        /// <returns></returns>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Same filter setup as the edit form: the model's current filter becomes a grid filter
            // model before DefaultFilterForm is built.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        //создание формы			
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {

            // String == is ordinal and case-sensitive, so "balancedoc2" returns null.
            if (param.nameTable == (Balancedoc2Form.BALANCEDOC2))
            {
                SqlTxts sqlTxts = new Balancedoc2SqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                //создание модели данных
                DataModel dm = null;

                // The model uses the connection supplied in param; autorisationSys is passed by
                // ref.
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new Balancedoc2Form(dm, param.formStates, param.manCoordSys);
            }
            else
                return null;
        }
        
        /// <summary>
        /// Должна быть переопределена в классах-потомках.
        /// </summary>
        /// <returns></returns>
        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            //создание формы для добавления
            // onlyAdd is always false here, so the same form handles both adding and editing.
            return new Balancedoc2AddEditForm(dataModel, numRow, this.managerCoordinationSystem,idMasterTable, false);
        }

        //переопределили, чтобы можно было создать c корректным запросом вложенную форму
        //для MD
        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // The selected row's id field becomes idMasterTable, so the edit form's detail model
            // loads the lines for that header; the cast holds because createAddForm returns
            // Balancedoc2AddEditForm.
            IforMasterDetailTableViewAddEditBaseForm form 
                = this.createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            return (Form)form;
        }                
    }
}
