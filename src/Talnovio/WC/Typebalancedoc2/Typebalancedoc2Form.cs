/*
 * Shows a one-table list window for the TYPEBALANCEDOC2 table on top of forOneTableViewBaseForm.
 * The static createWindow factory builds a Typebalancedoc2SqlTxts, wraps it in a DataModel and
 * returns a new form, but only for that table name. The overridden hooks supply a default filter
 * form and a Typebalancedoc2AddEditForm for a given row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.Typebalancedoc2
{
    public class Typebalancedoc2Form : forOneTableViewBaseForm
    {
        public Typebalancedoc2Form()
        {
            InitializeComponent();
        }
        
        public Typebalancedoc2Form(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Only this constructor switches the form manager to PRINTED; the parameterless one
            // leaves its state as the base sets it.
            this.formManager.changeState(FormManagerStates.PRINTED);
        }
        
        #region Создание отдельных форм для справочного окна :
        
        /// <summary>
        /// создание формы фильтра 
        /// </summary>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The filter model must be set on dm before DefaultFilterForm is built, so the form
            // receives a model that already carries the new filter.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }
        
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // String == compares by value; any other table name returns null, so callers must
            // check the result.
            if (param.nameTable == Typebalancedoc2Form.TYPEBALANCEDOC2)
            {                
                SqlTxts sqlTxts = new Typebalancedoc2SqlTxts(param.manCoordSys.getManagerConnectionSystem(),param.nameTable);
                DataModel dataModel = null;
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new Typebalancedoc2Form(dataModel, param.formStates, param.manCoordSys);
            } 
            else
                return null;
        }
        
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new Typebalancedoc2AddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }


        #endregion

        #region Windows Form Designer generated code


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
            // Typebalancedoc2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "Typebalancedoc2Form";
            this.Text = "Тип документа для Баланса Проводки списком";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Переменные
        /// <summary>
        /// Table name that createWindow matches, and so the name the SQL texts and data model
        /// receive.
        /// </summary>
        public static String TYPEBALANCEDOC2 = "TYPEBALANCEDOC2";
        private IContainer components = null;
        #endregion

    }
}
