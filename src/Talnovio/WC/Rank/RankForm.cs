/*
 * Shows a table in the inherited one-table view and plugs in the rank-specific pieces. The static
 * createWindow builds a RankSqlTxts, a DataModel over it and the form, but only when the table
 * name is RANK. The constructor then switches the form manager to the FILTRED state. The overrides
 * of createFilterForm and createAddForm supply a default filter dialog and a RankAddEditForm for a
 * given row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Rank
{
    public class RankForm : forOneTableViewBaseForm
    {
        #region Objects

        /// <summary>
        /// Table name that createWindow compares param.nameTable against; string equality here
        /// compares values, so the case must match exactly.
        /// </summary>
        public static String RANK = "RANK";
        #endregion Objects

        #region Components

        private System.ComponentModel.IContainer components = null;
        #endregion Components

        /// <summary>
        /// Конструктор класса, без параметров.
        /// </summary>
        public RankForm()
        {
            InitializeComponent();
        }

        public RankForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(Talnovio.DataModels.DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the SQL texts' current filter model and stores it on the data model before the
            // filter form is built, so DefaultFilterForm is constructed with dm already holding
            // that filter.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name yields null rather than a form.
            if (param.nameTable == RANK)
            {
                SqlTxts sqlTxts = new RankSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;
                // autorisationSys goes by ref, so the DataModel constructor can reassign that
                // field on param.
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);                
                return new RankForm(dataModel, param.formStates, param.manCoordSys);
            }
            else
                return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new RankAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        #region Components

        /// <summary>
        /// Освобождает все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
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
            // RankForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "RankForm";
            this.Text = "Звания";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Components
    }
}
