/*
 * Shows the GRAPH table in a one-table grid form, with a quick filter bar above it: a month box
 * and a type combo filled from TYPEGRAPH. The static createWindow factory builds the data model
 * from GraphSqlTxts and then the form, which switches to the filtered state and loads the combo.
 * The apply handler turns the month text and the selected type id into an SQL condition and passes
 * it to the shared applyFilter routine, and the clear handler applies an empty condition. After
 * either one, setConfigColumns runs again to refreeze the key columns, and the Filtred flag on the
 * current DefaultGridFilterModel records whether a filter is in force.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerCoordination;
using Talnovio.SystemFunctions;


namespace Talnovio.WC.Graph
{
    public class GraphForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// createWindow compares this name by value with param.nameTable to decide whether this
        /// form serves the request.
        /// </summary>
        public static String TABLENAME = "GRAPH";//таблица для этой формы

        protected override Boolean canShowConfigColumnsVisibleBtn()
        {
            return true;
        }
        protected override Boolean canConfigColumnsVisible()
        {
            return true;
        }

        protected override Boolean canShowGridPreViewBtn()
        {
            return true;
        }
        protected override Boolean canExecuteGridPreView()
        {
            return true;
        }

        /// <summary>
        /// The grid layout is not stored for this form.
        /// </summary>
        protected override Boolean canStoreGrid()
        {
            return false;
        }

        /// <summary>
        /// Runs the base configuration first and then freezes the three key columns; both filter
        /// handlers call it again after every refilter.
        /// </summary>
        protected override void setConfigColumns()
        {
            base.setConfigColumns();

            DataGridView workDbGrid = getWorkingDbGrid();

            // These column names must exist in the grid, or the indexer returns null and this
            // throws.
            workDbGrid.Columns["ID_GRAPH"].Frozen = true;
            workDbGrid.Columns["NTYPEGRAPH"].Frozen = true;
            workDbGrid.Columns["DATAGRAPH"].Frozen = true;

            // Reordering is turned off so the three frozen key columns stay leftmost.
            workDbGrid.AllowUserToOrderColumns = false;
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The designer container is released only on an explicit dispose, when disposing is true,
        /// and the base then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Puts the filter bar controls into the top panel of the base splitter, which is
        /// horizontal, uncollapsed and 33 pixels high, and wires both buttons to their click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.btnApplyFilter = new System.Windows.Forms.Button();
            this.lblGraphnum = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.dtbMonth = new DateTextBox.DateTextBox();
            this.cbGraphnum = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter
            // 
            this.splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitter.Panel1.Controls.Add(this.cbGraphnum);
            this.splitter.Panel1.Controls.Add(this.dtbMonth);
            this.splitter.Panel1.Controls.Add(this.btnClearFilter);
            this.splitter.Panel1.Controls.Add(this.btnApplyFilter);
            this.splitter.Panel1.Controls.Add(this.lblGraphnum);
            this.splitter.Panel1.Controls.Add(this.lblMonth);
            this.splitter.Panel1Collapsed = false;
            this.splitter.SplitterDistance = 33;
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearFilter.Location = new System.Drawing.Point(577, 7);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(81, 23);
            this.btnClearFilter.TabIndex = 17;
            this.btnClearFilter.Text = "Очистить";
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // btnApplyFilter
            // 
            this.btnApplyFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnApplyFilter.Location = new System.Drawing.Point(449, 7);
            this.btnApplyFilter.Name = "btnApplyFilter";
            this.btnApplyFilter.Size = new System.Drawing.Size(122, 23);
            this.btnApplyFilter.TabIndex = 16;
            this.btnApplyFilter.Text = "Задать фильтр";
            this.btnApplyFilter.UseVisualStyleBackColor = true;
            this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // lblGraphnum
            // 
            this.lblGraphnum.AutoSize = true;
            this.lblGraphnum.Location = new System.Drawing.Point(174, 9);
            this.lblGraphnum.Name = "lblGraphnum";
            this.lblGraphnum.Size = new System.Drawing.Size(118, 18);
            this.lblGraphnum.TabIndex = 15;
            this.lblGraphnum.Text = "Номер графика";
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(4, 9);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(53, 18);
            this.lblMonth.TabIndex = 13;
            this.lblMonth.Text = "Месяц";
            // 
            // dtbMonth
            // 
            this.dtbMonth.AutoSize = true;
            this.dtbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtbMonth.Location = new System.Drawing.Point(63, 3);
            this.dtbMonth.Margin = new System.Windows.Forms.Padding(4);
            this.dtbMonth.Name = "dtbMonth";
            this.dtbMonth.Size = new System.Drawing.Size(103, 32);
            this.dtbMonth.TabIndex = 18;
            this.dtbMonth.TextValue = "";
            // 
            // cbGraphnum
            // 
            this.cbGraphnum.FormattingEnabled = true;
            this.cbGraphnum.Location = new System.Drawing.Point(298, 6);
            this.cbGraphnum.Name = "cbGraphnum";
            this.cbGraphnum.Size = new System.Drawing.Size(145, 26);
            this.cbGraphnum.TabIndex = 19;
            // 
            // GraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "GraphForm";
            this.Text = "Нормы рабочего времени";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Button btnClearFilter;
        private Button btnApplyFilter;
        private Label lblGraphnum;
        private Label lblMonth;
        private DateTextBox.DateTextBox dtbMonth;
        private ComboBox cbGraphnum;

        /// <summary>
        /// Builds the controls only, and skips the model setup, state change and combo fill that
        /// the other constructor does.
        /// </summary>
        public GraphForm()
        {
            InitializeComponent();
        }

        public GraphForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) :
            base(model, state, manCoordinationSys)
        {
            // Must run first, because the lines after it configure and fill cbGraphnum.
            InitializeComponent();

            formManager.changeState(FormManagerStates.FILTRED);

            cbGraphnum.DropDownStyle = ComboBoxStyle.DropDown; // Must specify this so the AutoComplete parameters work
            cbGraphnum.AutoCompleteMode = AutoCompleteMode.Suggest; // This parameter is optional and has many more options
            cbGraphnum.AutoCompleteSource = AutoCompleteSource.ListItems;

            fillGraphnumCbox();
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the current filter model of the SQL texts in a new DefaultGridFilterModel and
            // installs it before the default dialog opens, which is the same wrapping the quick
            // filter handlers do.
            FilterModel filterm = new DefaultGridFilterModel((dm.getSqlTxts().getCurrentFilterModel()));
            dm.setFilterModel(filterm);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name returns null.
            if (param.nameTable == GraphForm.TABLENAME)
            {
                // The SQL texts take the connection manager from the coordination system, and the
                // DataModel uses the same table name with the caller's connection.
                SqlTxts sqlTxts = new GraphSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;
                dataModel = new DataModel(param.nameTable,
                                                     sqlTxts,
                                                     param.connection,
                                                     ref param.autorisationSys);
                return new GraphForm(dataModel, param.formStates, param.manCoordSys);
            }
            return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, Int32 numRow)
        {
            // Opens the add/edit dialog for row numRow, sharing this view's data model and
            // coordination system.
            return new GraphAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        private void fillGraphnumCbox()
        {
            DataModel dm = null;
            DataTable dt = null;
            // Loads TYPEGRAPH through openSelectFunctions into a new model and table, and the
            // combo then shows NAMETYPEGRAPH and holds ID_TYPEGRAPH as its value.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPEGRAPH", out dm, out dt);
            // Binding a data source selects the first row, so the combo is cleared afterwards and
            // the form opens with no type chosen.
            DefaultIAddEditRelease.setDataSourceToCBox(ref cbGraphnum, "NAMETYPEGRAPH", "ID_TYPEGRAPH", dm, dt);
            // This also empties the month box.
            clearCBoxText();
        }

        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            // Tested below with IsNullOrEmpty, so a null or empty result counts as no type chosen.
            String id_typegraph = Talnovio.SystemFunctions.ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cbGraphnum, "ID_TYPEGRAPH");
            // The month text goes into SQL as typed, inside a quoted literal.
            String datagraph = dtbMonth.TextValue;
            // The visible text is checked as well as the selected value, so a selection whose text
            // the user erased does not filter.
            String aTextFromCb = cbGraphnum.Text;
            Int32 value;

            String sqlTxt;

            // A combined filter needs a month, visible combo text and a selected id. The id goes
            // into SQL unquoted, so it is used only when it parses as a non-negative Int32. If all
            // three are present but the id fails that test, no filter is applied at all, month
            // included.
            if ((!String.IsNullOrEmpty(datagraph)) && (!String.IsNullOrEmpty(aTextFromCb)) && (!String.IsNullOrEmpty(id_typegraph)))
            {
                if (Int32.TryParse(id_typegraph, out value))
                {
                    if (value >= 0)
                    {
                        // For id "3" and month text M this gives
                        // (ID_TYPEGRAPH=3)and(DATAGRAPH='M'). Each single quote in the month text
                        // is doubled, so the text stays inside the literal.
                        sqlTxt = "(ID_TYPEGRAPH=" + id_typegraph + ")" +
                                "and(DATAGRAPH='" + datagraph.Replace("'", "''") + "')";
                    }
                    else
                    {
                        sqlTxt = null;
                    }
                }
                else
                {
                    sqlTxt = null;
                }
            }
            else
            {
                // This branch is reached only when one of the three is empty. The type-only
                // condition is built first, and a month-only condition replaces it when a month is
                // present.
                if ((!String.IsNullOrEmpty(id_typegraph)) && (!String.IsNullOrEmpty(aTextFromCb)))
                {
                    if (Int32.TryParse(id_typegraph, out value))
                    {
                        if (value >= 0)
                        {
                            // For id "3" this gives (ID_TYPEGRAPH=3). Negative or non-numeric ids
                            // leave sqlTxt null.
                            sqlTxt = "(ID_TYPEGRAPH=" + id_typegraph + ")";
                        }
                        else
                        {
                            sqlTxt = null;
                        }
                    }
                    else
                    {
                        sqlTxt = null;
                    }
                }
                else
                {
                    sqlTxt = null;
                }

                // With a month present, this branch means the id or the combo text is empty, so
                // sqlTxt is already null and the month condition stands alone.
                if (!String.IsNullOrEmpty(datagraph))
                {
                    sqlTxt = "(DATAGRAPH='" + datagraph.Replace("'", "''") + "')";
                }
            }

            // An empty or null condition leaves the grid and its current filter untouched.
            if (!String.IsNullOrEmpty(sqlTxt))
            {
                DataGridView workingDbGrid = getCurWorkingDbGrid();

                // A new DefaultGridFilterModel that wraps the current one is installed before
                // every apply, as in createFilterForm.
                FilterModel filterm = new DefaultGridFilterModel((dataModel.getSqlTxts().getCurrentFilterModel()));
                dataModel.setFilterModel(filterm);
                ForOneTableViewFilterBaseForm.applyFilter(ref dataModel, ref workingDbGrid, sqlTxt);

                // Column settings such as frozen columns are applied again after the grid is
                // refiltered.
                setConfigColumns();
                // The current filter model is read back from the SQL texts after applyFilter, and
                // the flag is set only when that model is a DefaultGridFilterModel.
                DefaultGridFilterModel filter = dataModel.getSqlTxts().getCurrentFilterModel() as DefaultGridFilterModel;
                if (filter != null)
                {
                    filter.Filtred = true;
                }
            }
        }

        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            // Both inputs are emptied first, so an apply that follows starts with no month and no
            // type.
            clearCBoxText();
            // An empty condition is applied, and the model is then flagged as unfiltered.
            String sqlTxt = "";

            DataGridView workingDbGrid = getCurWorkingDbGrid();

            FilterModel filterm = new DefaultGridFilterModel((dataModel.getSqlTxts().getCurrentFilterModel()));
            dataModel.setFilterModel(filterm);
            ForOneTableViewFilterBaseForm.applyFilter(ref dataModel, ref workingDbGrid, sqlTxt);

            // The frozen columns are restored after the unfiltered reload, just as after an apply.
            setConfigColumns();
            DefaultGridFilterModel filter = dataModel.getSqlTxts().getCurrentFilterModel() as DefaultGridFilterModel;
            if (filter != null)
            {
                filter.Filtred = false;
            }
        }

        /// <summary>
        /// Called after the combo is filled and from the clear button, and it resets the month box
        /// as well as the combo.
        /// </summary>
        private void clearCBoxText()
        {
            dtbMonth.TextValue = "";
            cbGraphnum.Text = "";
            // Text and index are both reset, so no stale selection is left for the apply handler.
            cbGraphnum.SelectedIndex = -1;
        }
    }
}
