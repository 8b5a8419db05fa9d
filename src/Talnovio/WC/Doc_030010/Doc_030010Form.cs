/*
 * A list form for DOC_030010 records. Its static createWindow factory builds a DataModel over
 * Doc_030010SqlTxts and opens the form only when the requested table name matches. Filtering
 * installs a DefaultGridFilterModel, seeded from the SQL texts' current filter, on the model
 * before the filter form is built. Adding or editing opens Doc_030010AddEditForm keyed by the
 * selected row's id.
 */
using System;
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SystemFunctions;

namespace Talnovio.WC.Doc_030010
{
    public class Doc_030010Form : forOneTableViewBaseForm
    {
        /// <summary>
        /// createWindow compares the requested table name against this value.
        /// </summary>
        public static string DOC_030010 = "DOC_030010";
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Runs designer setup only, with no model, state or coordination system.
        /// </summary>
        public Doc_030010Form()
        {
            InitializeComponent();
        }
        public Doc_030010Form(DataModel model, FormStates state,
            IManagerCoordinationSystem manCoordinationSys): 
            base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Search, filter and print are enabled for the list, whatever state it was given.
            formManager.changeState(FormManagerStates.PRINTED);
        }

        protected override System.Windows.Forms.Form createFilterForm(DataModel dm, 
            System.Windows.Forms.DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            FilterModel filtMod = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            // Set before DefaultFilterForm is constructed, so the form is created over a model
            // that already holds this filter.
            dm.setFilterModel(filtMod);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {             
            if (param.nameTable == DOC_030010)
            {
                SqlTxts sqlTxts = 
					new Doc_030010SqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;

                // autorisationSys goes by ref, so the DataModel constructor may reassign the field
                // inside param.
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new Doc_030010Form(dm, param.formStates, param.manCoordSys);
            }
            
            // Any other table name yields null, so callers must check the result.
            return null;
        }

        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {            
            return new Doc_030010AddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable, false);
        }

        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // The value in the table's id column for row numRow, as text, becomes the master id
            // handed to the add/edit form.
            String idMasterTable = dm.getRow(numRow)[dm.TableIdFieldName].ToString();
			IforMasterDetailTableViewAddEditBaseForm frm = createAddForm(dm, numRow, idMasterTable);
			// The cast succeeds because createAddForm here returns a Doc_030010AddEditForm, which
			// is cast to Form.
			return (System.Windows.Forms.Form) frm;
        }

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
            this.closeBtn.Location = new System.Drawing.Point(711, 17);

            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "Doc_030010Form";
            this.Text = "Звіт. повідомлення про прийняття працівника на роботу";
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
