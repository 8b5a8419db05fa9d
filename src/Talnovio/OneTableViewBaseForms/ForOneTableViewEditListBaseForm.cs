using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerMainWindow;
using Talnovio.DataModels;

namespace Talnovio.OneTableViewBaseForms
    {
    public class ForOneTableViewEditListBaseForm : forOneTableViewBaseForm
        {
        private IContainer components = null;

        public ForOneTableViewEditListBaseForm()
            {
            InitializeComponent();
            } // ForOneTableView

        public ForOneTableViewEditListBaseForm( DataModel model, FormStates state, Talnovio.DataModels.IManagerCoordinationSystem manCoordinationSys)
            : base(model, FormStates.SELECT_EDIT, manCoordinationSys)
            {
            // Редактируемый грид
            firstDbGrid.ReadOnly = false; // update 13.01.2011
            firstDbGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;// update 06/102010
            // A value typed into a cell changes no row state of the grid: its end saves the row the same way.
            firstDbGrid.CellEndEdit += new DataGridViewCellEventHandler(firstDbGrid_CellEndEdit);
            } // ForOneTableView
        #region protectredMethodsForEditGrid

        protected override void currentCellChangedAction(object sender, EventArgs e)
            {
            // !!! это необходимо так как другие формы получают управления из основной формы
            base.currentCellChangedAction(sender, e);
        } // currentCellChangedAction

        protected override void rowStateChangedAction(object sender, DataGridViewRowStateChangedEventArgs e)
            {

            // Every change of a row's state checks the current row, which is saved only if edited.
            // Inserting and deleting rows are disabled below.
            cellInfoChanged();

            } // rowStateChangedAction

        private void firstDbGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
            {
            cellInfoChanged();
            } // firstDbGrid_CellEndEdit

        private void cellInfoChanged()
            {
            DataModel curModel = getCurWorkingDataModel();

            int curNumRow = FormGlobalFunctions.getNumCurrentRowFromDataSet(getCurWorkingDbGrid(), ref curModel);

            // Текущей строки нет - сохранять нечего.
            if (curNumRow < 0)
                return;

            DataRow curRow = curModel.getRow(curNumRow);

            // Строка не изменялась - сохранять нечего.
            if (curRow.RowState == DataRowState.Unchanged && !curRow.HasVersion(DataRowVersion.Proposed))
                return;

            // The model is tagged with this form's hash code before the update, so the update can
            // be matched to this form instance.
            curModel.setDataModelId(this.GetHashCode().ToString());
            curModel.setIndexForSelectedRow(curNumRow);
            // The table code is cleared before each save.
            curModel.IdFromTableCode = "";
            // The before and after hooks wrap the save, which lets derived forms act around each
            // committed row.
            doBeforeUpdateAction();
            FormGlobalFunctions.applyUserUpdate(curModel, DialogResult.OK, curNumRow);
            doAfterUpdateAction();
            } // cellInfoChanget

        protected override bool canDelActionExecute()
            {
            // Rows cannot be deleted from this editable list.
            return false;
            } // canDelActionExecute

        protected override bool canInsertActionExecute()
            {
            // New rows cannot be added either. Only existing rows are edited in place.
            return false;
            } // canInsertActionExecute
        #endregion protectredMethodsForEditGrid


        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                } // if (disposing ...
            base.Dispose(disposing);
            } // Dispose
        #endregion Dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ForOneTableViewEditListBaseForm";
            } // InitializeComponent
        #endregion
        } // ForOneTableViewEditListBaseForm
    } // namespace Talnovio.OneTableViewBaseForms
