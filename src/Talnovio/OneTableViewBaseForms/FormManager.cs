/*
 * Handles keyboard commands, searching and closing for a list form built around a DataGridView.
 * The state gates each command. Grid commands need any state but WITHOUTGRID, and search and
 * filter also need FILTRED or PRINTED, so a manager left in DEFAULT ignores them. Searches
 * remember the last column, text and result position. F3 then asks for the next match, while a new
 * text or column starts again from the first. The key handler is public for the form to attach,
 * and init wires the grid's right-click to the context search.
 */
using System;
using System.Windows.Forms;
using Talnovio.DataModels;


namespace Talnovio.OneTableViewBaseForms
{
    public class FormManager : ITestImplements
    {
        protected GridTypes gridType;
        protected FormTypes formType;
        protected FormManagerStates state;
        protected forOneTableViewBaseForm form;
        protected Form formWithOutGrid;
        protected DataGridView dbGrid;
        
        /// <summary>
        /// resultPosition is the index among the last search's matches. predColumnNum and
        /// predSearchValue are the column and text of that search, reused by F3 and compared by
        /// configResultPosition.
        /// </summary>
        protected int resultPosition;
        protected int predColumnNum;
        protected String predSearchValue;

        public GridTypes GridType
        {
            get { return gridType; }
            set { gridType = value; }
        }

        public bool isBindingModeActive()
        {
            return GridType == GridTypes.BINDING_MODE;
        }

        public FormTypes FormType
        {
            get { return formType; }
        }

        public void setFormType(FormTypes ftype)
        {
            formType = ftype;
        }

        /// <summary>
        /// WITHOUTGRID closes formWithOutGrid, and every other state closes form. With isOk false,
        /// DialogResult is not touched, so it stays whatever was already set.
        /// </summary>
        protected void closeForm(bool isOk)
        {
            if (state==FormManagerStates.WITHOUTGRID)
            {
                if (formWithOutGrid!=null)
                {
                    if (isOk) formWithOutGrid.DialogResult = DialogResult.OK;
                    formWithOutGrid.Close();
                }
            }
            else
            {
                if (form != null)
                {
                    if (isOk) form.DialogResult = DialogResult.OK;
                    form.Close();
                }
            }
        }
        
        /// <summary>
        /// Only assigns the state. On a manager built from a plain Form, form is null, so moving it
        /// out of WITHOUTGRID makes closeForm do nothing.
        /// </summary>
        public void changeState(FormManagerStates newState)
        {
            if (newState != state)
            {
                state = newState;
            }
        }

        /// <summary>
        /// A null grid forces WITHOUTGRID whatever state was passed, and the form is then the one
        /// that closeForm closes. Otherwise the right-click search handler is hooked to the grid.
        /// </summary>
        protected void init(forOneTableViewBaseForm form, DataGridView dbGrid, FormManagerStates state)
        {
            gridType = GridTypes.BINDING_MODE;
            formType = FormTypes.NOT_DEFINE;
            this.state = state;
            this.form = form;
            if (dbGrid != null)
            {
                this.dbGrid = dbGrid;
                this.dbGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(firstDbGrid_CellMouseDown);
            }
            else
            {
                this.state = FormManagerStates.WITHOUTGRID;
                this.formWithOutGrid = form;
            }
        }

        /// <summary>
        /// No grid and no handler are attached, and form stays null. Escape and F2 close
        /// formWithOutGrid, and isDbGridPresent refuses the grid commands.
        /// </summary>
        public FormManager(Form form)
        {
            state = FormManagerStates.WITHOUTGRID;
            formType = FormTypes.NOT_DEFINE;
            formWithOutGrid = form;
            gridType = GridTypes.BINDING_MODE;
        }

        /// <summary>
        /// Starts in DEFAULT, where canFiltred is false. Search, F3, F7 and filter keys do nothing
        /// until changeState moves the manager to FILTRED or PRINTED.
        /// </summary>
        public FormManager(forOneTableViewBaseForm form, DataGridView dbGrid)
        {
            init( form, dbGrid,FormManagerStates.DEFAULT);
        }

        /// <summary>
        /// True only for FILTRED and PRINTED.
        /// </summary>
        public bool canFiltred()
        {
            switch (state)
            {
                case FormManagerStates.DEFAULT :
                    return false;
                case FormManagerStates.FILTRED:
                    return true;
                case FormManagerStates.PRINTED:
                    return true;
                case FormManagerStates.WITHOUTGRID:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// False only for WITHOUTGRID, and unknown states count as having a grid.
        /// </summary>
        public bool isDbGridPresent()
        {
            switch (state)
            {
                case FormManagerStates.DEFAULT:
                    return true;
                case FormManagerStates.FILTRED:
                    return true;
                case FormManagerStates.PRINTED:
                    return true;
                case FormManagerStates.WITHOUTGRID:
                    return false;
                default:
                    return true;
            }
        }


        /// <summary>
        /// Only menu mode with column -1 opens the dialog for picking a column and text. Every
        /// other call goes to startContextSearch, which ignores numColumnForSearch and uses the
        /// current cell's column. Example: a right-click reaches here as CONTEXT with
        /// e.ColumnIndex, yet the search uses whichever cell is current.
        /// </summary>
        public void startSearch(int numColumnForSearch, SearchForm.SearchFormStates regim)
        {
            if ((numColumnForSearch < 0) && (regim == SearchForm.SearchFormStates.FROMMENU))
            {
                DataGridView dbGrid = form.getCurWorkingDbGrid();
                SearchForm f = new SearchForm(dbGrid.Columns, numColumnForSearch, regim, resultPosition);
                f.ShowDialog();
                // A cancelled dialog or an empty text leaves the grid and the remembered search
                // unchanged.
                if (f.DialogResult == DialogResult.OK)
                {
                    String searchValue = f.getSearchValue();
                    if (!String.IsNullOrEmpty(searchValue))
                    {
                        int numColumFromUser = f.getNumSelectedColumn();
                        int curPos = f.ResultPosition();
                        simpleSearch(dbGrid, searchValue, numColumFromUser, curPos);
                    }
                }
            }//if
            else
            {
                startContextSearch();
            }
        }//startSearch
        
        /// <summary>
        /// When nothing matches, nRow is -1 and setActiveRowInGrid ignores it, so the selection
        /// stays where it was.
        /// </summary>
        public void simpleSearch(DataGridView DbGrid, String searchValue, int numColumFromUser, int curPos) {
                configResultPosition(searchValue, numColumFromUser, curPos);
                int nRow = FormGlobalFunctions.searchPositionRowInDbGrid(DbGrid, form.getLeadingDataModel(), DbGrid.Columns[numColumFromUser].Name, searchValue, resultPosition);
                FormGlobalFunctions.setActiveRowInGrid(DbGrid, nRow, true);
        }//simpleSearch
        
        /// <summary>
        /// The same column and text as last time keeps the caller's position, while anything new
        /// restarts at 0 and is remembered. Example: search "Sm" in column 1, then F3 passes 1 and
        /// gets the second match. A later search for "Sma" goes back to the first match.
        /// </summary>
        private void configResultPosition(string searchValue,int numColumFromUser,int position) {
            if ((predColumnNum == numColumFromUser) & (predSearchValue == searchValue))
                resultPosition = position;
            else
            {
                resultPosition = 0;
                predColumnNum = numColumFromUser;
                predSearchValue = searchValue;
            }
        }//configResultPosition

        /// <summary>
        /// Only the right button counts, and only in FILTRED or PRINTED.
        /// </summary>
        private void firstDbGrid_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if ((isDbGridPresent())&(canFiltred()))
                {
                    startSearch(e.ColumnIndex, SearchForm.SearchFormStates.CONTEXT);
                }
            }
        }//firstDbGrid_CellMouseDown

        /// <summary>
        /// If the grid is unfocused or has no current cell, the menu dialog opens. Otherwise the
        /// context search runs on the current cell's column.
        /// </summary>
        public void startTypedSearch()
        {
            if (!form.getCurWorkingDbGrid().Focused) {
                startSearch(-1,SearchForm.SearchFormStates.FROMMENU);
            }//if
            else
            {
                DataGridView dbGrid = form.getCurWorkingDbGrid();
                if (dbGrid.CurrentCell==null)
                    startSearch(-1, SearchForm.SearchFormStates.FROMMENU);
                else
                    startSearch(dbGrid.CurrentCell.ColumnIndex, SearchForm.SearchFormStates.CONTEXT);
            }
        }//startTypedSearch

        
        #region keyboardhandler
        /// <summary>
        /// The tests form one else-if chain from Escape to F5 and a second one from Ctrl+F to
        /// Delete. Within a chain the first matching key wins. Escape closes without setting OK,
        /// and F2 closes with OK.
        /// </summary>
        public void forOneTableViewBaseForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            #region escape
            if (e.KeyCode == Keys.Escape)
            {
                closeForm(false);
            }
            else
            #endregion
            #region F2
                if (e.KeyCode == Keys.F2)
                    {
                        closeForm(true);
                    } else
            #endregion
            #region Enter
                    if ((e.KeyCode == Keys.Return) && (e.Modifiers != Keys.Control))
                    {
                        // In SELECT_EDIT state Enter edits the row. In SELECT_ID_EDIT state it records the current
                        // row as the chosen one and closes with OK. With no current row (-1) the
                        // form stays open.
                        if (isDbGridPresent()) {
                            switch (form.FormState)
                            {
                                case FormStates.SELECT_EDIT:
                                    {
                                        
                                        form.editRow();
                                        break;
                                    }//edit
                                case FormStates.SELECT_ID_EDIT:
                                    {
                                        DataModel dataModel = form.getCurWorkingDataModel();
                                        // dataModel is passed by ref because the lookup takes it
                                        // by ref. In virtual mode that lookup sets and removes the
                                        // model's primary keys.
                                        int numCurRow = FormGlobalFunctions.getNumCurrentRowFromDataSet(form.getCurWorkingDbGrid(), ref dataModel);
                                        if (numCurRow >= 0) {
                                            // The chosen row's index is stored on the model so the
                                            // caller can read it after the OK result.
                                            form.getCurWorkingDataModel().setIndexForSelectedRow(numCurRow);
                                            form.DialogResult = DialogResult.OK;
                                            form.Close();
                                        }
                                        break;
                                    }
                            }//switch
                        }//if
                    }
            #endregion
            else
            #region ctrl+enter
              if ((e.KeyCode == Keys.Return) && (e.Modifiers == Keys.Control))
                {
                    if (isDbGridPresent())
                    {
                        form.editRow();
                    }//if
                } else
            #endregion
            #region F3
                if (e.KeyCode == Keys.F3) {
                    if ((isDbGridPresent()) & (canFiltred())) {
                        startNextSearch();
                    }//if
                } else
            #endregion
            #region F7
                if (e.KeyCode == Keys.F7) {
                    if ((isDbGridPresent()) & (canFiltred())) {
                        startTypedSearch();
                    }
                } else
            #endregion
            #region F6
                if (e.KeyCode == Keys.F6) {
                    if ((isDbGridPresent()) & (canFiltred())) {
                        form.filterRows();
                    }//if
                } else
            #endregion
            #region F5
                if (e.KeyCode == Keys.F5) {
                        form.printActionExecute();
                }
            #endregion
            #region Ctrl+F
                if ((e.Modifiers == Keys.Control) && 
                    (e.KeyCode == Keys.F)) {
                    if ((isDbGridPresent()) && (canFiltred())) {
                        startTypedSearch();
                    }//if
                } else
            #endregion
            #region Alt+F
                if ((e.Modifiers == Keys.Alt) && (e.KeyCode == Keys.F)) {
                    if ((isDbGridPresent()) && (canFiltred())) {
                        form.filterRows();
                    }//if
                } else
            #endregion
            #region Insert
                if ((e.KeyCode == Keys.Insert) && 
                    (e.Modifiers!=Keys.Control)&(e.Modifiers!=Keys.Shift))
                {
                    if (isDbGridPresent()) {
                        form.insertRow();
                    }//if
                } else
            #endregion
            #region Delete
                if ((e.KeyCode == Keys.Delete)&&(isDbGridPresent())&&(dbGrid.Focused))
                {
                    if (isDbGridPresent()) {
                        form.deleteRow(form.getCurWorkingDataModel(), form.getCurWorkingDbGrid());
                    }//if
                }
            #endregion
        }//forOneTableViewBaseForm_KeyDown
        #endregion

        /// <summary>
        /// Does nothing unless the working grid has focus and a current cell. The dialog gets this
        /// manager, the grid and the current column, and starts from the remembered resultPosition.
        /// </summary>
        private void startContextSearch()
        {
            if (form.getCurWorkingDbGrid().Focused)
            {
                DataGridView dbGrid= form.getCurWorkingDbGrid();
                if (dbGrid.CurrentCell != null)
                {
                    SearchForm s = new SearchForm(this, dbGrid, dbGrid.Columns, dbGrid.CurrentCell.ColumnIndex, SearchForm.SearchFormStates.CONTEXT, resultPosition);
                    s.ShowDialog();
                }
            }//if
        }//startContextSearch
        
        /// <summary>
        /// Does nothing before a text has been searched. It asks for resultPosition + 1, which
        /// configResultPosition keeps because the column and text still match. Past the last match,
        /// searchInDataTable returns the last match again.
        /// </summary>
        private void startNextSearch()
        {
            if (!String.IsNullOrEmpty(predSearchValue))
            {
                DataGridView dbGrid = form.getCurWorkingDbGrid();
                int newCurPosition = resultPosition + 1;
                simpleSearch(dbGrid, predSearchValue, predColumnNum, newCurPosition);
            }
        }//startNextSearch

        /// <summary>
        /// Printing is allowed only in the PRINTED state.
        /// </summary>
        public bool canPrinting()
        {
            return state == FormManagerStates.PRINTED;
        }
    }//FormManager
}
