/*
 * Static helpers for a DataGridView shown over a DataModel. They move and select a row, search for
 * a row by one column's value, read the current row's index in the underlying table, copy the
 * grid's sort onto the model's work view, and commit or cancel an edit or insert by dialog result.
 * Searching runs in two steps. searchPositionRowInDataSet builds a DataTable.Select expression
 * suited to the column's type and picks a table row. searchPositionRowInDbGrid then finds the grid
 * row whose visible cells equal that table row. In virtual mode, primary keys are set on the model
 * before table lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Talnovio.DataModels;

namespace Talnovio.OneTableViewBaseForms
{
    public class FormGlobalFunctions
    {
        /// <summary>
        /// A negative position, or one at or past the grid's row count, leaves the grid untouched.
        /// In bound mode the CurrencyManager's Position is moved so the binding follows the row. In
        /// virtual mode the row is only selected and the current cell moved.
        /// </summary>
        public static void setActiveRowInGrid(DataGridView DbGrid,int position,bool canSelect)
        {
            if (position >= 0)
            {
                DbGrid.Focus();
                if (!DbGrid.VirtualMode)
                {
                    CurrencyManager cm = (CurrencyManager)DbGrid.BindingContext[DbGrid.DataSource, DbGrid.DataMember];
                    if (position < DbGrid.Rows.Count)
                        cm.Position = position;
                    else
                        return;
                    if (canSelect)
                    {
                        DbGrid.Rows[position].Selected = true;
                    }
                }//if
                else
                {
                    if (position < DbGrid.Rows.Count)
                    { }
                    else
                        return;
                    if (canSelect)
                    {
                        DbGrid.Rows[position].Selected = true;
                        // With more than one cell, the do-while starts at index 1 and stops at the
                        // first visible cell, so cell 0 is never chosen even when visible. With a
                        // single cell, cell 0 becomes current.
                        int colNum = 0;
                        if (DbGrid.SelectedRows[0].Cells.Count > 1)
                        {
                            do
                            {
                                colNum++;
                            } while (!DbGrid.SelectedRows[0].Cells[colNum].Visible);
                        }
                        DbGrid.CurrentCell = DbGrid.SelectedRows[0].Cells[colNum];
                    }
                }
            }
        } //setActiveRowInGrid

        /// <summary>
        /// Returns -1 when either string is empty or no table row matches. Otherwise the table row
        /// index is looked up in the grid. If a grid row matches, its grid index is returned; if
        /// none does, findInDbGrid leaves numRow alone and the table index is returned unchanged.
        /// </summary>
        public static int searchPositionRowInDbGrid(DataGridView DbGrid,DataModel dataModel,String columnName,String valueForSearch,int resultPosition)
        {
            int numRow = -1;
            if ((columnName.Length > 0) & (valueForSearch.Length > 0))
            {
                numRow=searchPositionRowInDataSet(dataModel, DbGrid, columnName, valueForSearch, resultPosition);
                if (numRow >= 0)
                {
                    DataView dv = dataModel.getWorkView();
                    dv.Table.CaseSensitive = false;
                    bool result = findInDbGrid(DbGrid, ref numRow, dv.Table.Rows[numRow]);
                }
            }
            return numRow;
        }//searchPositionRowInDbGrid
        
        /// <summary>
        /// Returns the first grid row in which every visible, named column whose cell is non-null
        /// has the same ToString text as the DataRow's column of that name. Null cells are skipped,
        /// so a row of all-null cells matches. Example: rval Name "Ann", Age 5, and a grid row with
        /// Name "Ann", Age null matches. numRow is written only on a match; on no match it keeps
        /// its input and false is returned.
        /// </summary>
        private static bool findInDbGrid(DataGridView DbGrid, ref int numRow, DataRow rval)
        {
            int rowIndex = 0;
            foreach (DataGridViewRow row in DbGrid.Rows)
            {
                bool find = true;
                // check all applicable columns in the row for matching values
                foreach (DataGridViewColumn column in DbGrid.Columns)
                {
                    if (column.Visible)
                    {
                        if ((!String.IsNullOrEmpty(column.Name)) && (row.Cells[column.Name].Value!=null) && (row.Cells[column.Name].Value.ToString() != rval[column.Name].ToString()))
                        {
                            find = false;
                            break;
                        }
                    }
                }//foreach
                if (find)
                {
                    numRow = rowIndex;
                    return true;
                }
                rowIndex++;
            }//foreach
            return false;
        }

        private static bool isFiltred(DataModel dataModel)
        {
            return (dataModel.getSqlTxts().getCurrentFilterModel().isFilterApply());
        }

        /// <summary>
        /// Returns -1 when either string is empty or the text does not parse as the column's date,
        /// integer or real type. Otherwise it returns searchInDataTable's index into the table that
        /// was searched. In bound mode that table is the one owning the grid's current row. In
        /// virtual mode it is the model's table named TableName, after primary keys are set.
        /// </summary>
        public static int searchPositionRowInDataSet(DataModel dataModel,DataGridView DbGrid,String columnName,String valueForSearch,int resultPosition)
        {
            int numRow = -1;
            if ((columnName.Length > 0) & (valueForSearch.Length > 0))
            {
                DataTable dt;
                if (!DbGrid.VirtualMode)
                {
                    DataRowView drv = (DataRowView)DbGrid.BindingContext[DbGrid.DataSource, DbGrid.DataMember].Current;
                    DataRow dr = drv.Row;
                    dt = dr.Table;
                }
                else
                {
                    DataModel.setPrimaryKeys(ref dataModel);
                    dt = dataModel.getDataSource().Tables[dataModel.TableName];
                }
                String searchexpr;
                String typeColumn = (dt.Columns[columnName].DataType).Name;
                // Date, integer and real columns are matched with "=" against the quoted text once
                // it parses. Any other column gets a case-insensitive prefix LIKE with single
                // quotes doubled. Example: column Name with text "O'Br" gives "Name LIKE
                // 'O''Br*'".
                if (MyTypes.isFrameworkDateTimeType(typeColumn))
                {
                    bool result;
                    searchexpr = createSearchExpressionForDateTime(columnName, valueForSearch, ref numRow, out result);
                    if (!result) return numRow;
                }
                else
                    if (MyTypes.isFrameworkIntegerType(typeColumn))
                    {
                        bool result;
                        searchexpr = createSearchExpressionForInteger(columnName, valueForSearch, ref numRow, out result);
                        if (!result) return numRow;
                    }
                    else
                        if (MyTypes.isFrameworkRealType(typeColumn))
                        {
                            bool result;
                            searchexpr = createSearchExpressionForReal(columnName, valueForSearch, ref numRow, out result);
                            if (!result) return numRow;
                        }
                        else
                        {
                            searchexpr = columnName + " LIKE '" + valueForSearch.Replace("'", "''") + "*'";
                        }//else
                numRow=searchInDataTable(dataModel,DbGrid, columnName, resultPosition, dt, searchexpr);
                DataModel.removePrimaryKeys(ref dataModel);
            }//if
            return numRow;
        }//searchPositionRowInDataSet

        /// <summary>
        /// The Select runs case-insensitively. When the model's current filter is applied, matches
        /// not shown in the grid are dropped. resultPosition chooses among the remaining matches,
        /// and an out-of-range value picks the last one. Example: 3 matches and resultPosition 5
        /// give the table index of the third match. The result is -1 when nothing is left.
        /// </summary>
        private static int searchInDataTable(DataModel dataModel,DataGridView DbGrid, String columnName, int resultPosition, DataTable dt, String searchexpr)
        {
            int numRow = -1;
            dt.CaseSensitive = false;
            DataRow[] res = dt.Select(searchexpr);
            if (isFiltred(dataModel))
            {
                leftOnlyVisivbeInGrid(DbGrid, columnName, ref res);
            }
            if (res.Length > 0)
            {
                if ((resultPosition >= 0) & (resultPosition < res.Length))
                    numRow = dt.Rows.IndexOf(res[resultPosition]);
                else
                    numRow = dt.Rows.IndexOf(res[res.Length - 1]);
            }
            return numRow;
        }

        /// <summary>
        /// The parse only checks the text. The expression still quotes the original text, not the
        /// parsed value. On a failed parse, result is false and numRow is set to -1, and the caller
        /// returns that -1 at once.
        /// </summary>
        private static string createSearchExpressionForReal(string columnName, string valueForSearch, ref int numRow, out bool result)
        {
            result = true;
            String searchexpr;
            double dd;
            if (!Double.TryParse(valueForSearch, out dd))
            {
                numRow = -1;
                result = false;
            }
            searchexpr = columnName + " = '" + valueForSearch + "'";
            return searchexpr;
        }//createSearchExpressionForReal

        /// <summary>
        /// Same shape as the real-number version, checked with Int32.TryParse, so values outside
        /// the Int32 range also fail.
        /// </summary>
        private static string createSearchExpressionForInteger(string columnName, string valueForSearch, ref int numRow, out bool result)
        {
            result = true;
            String searchexpr;
            int intVal;
            if (!Int32.TryParse(valueForSearch, out intVal))
            {
                numRow = -1;
                result = false;
            }
            searchexpr = columnName + " = '" + valueForSearch + "'";
            return searchexpr;
        }//createSearchExpressionForInteger

        /// <summary>
        /// Same shape again, checked with DateTime.TryParse under the current culture's rules.
        /// </summary>
        private static string createSearchExpressionForDateTime(string columnName,string valueForSearch,ref int numRow,out bool result)
        {
            result = true;
            String searchexpr;
            DateTime dtVal;
            if (!DateTime.TryParse(valueForSearch, out dtVal))
            {
                numRow = -1;
                result = false;
            }
            searchexpr = columnName + " = '" + valueForSearch + "'";
            return searchexpr;
        }//createSearchExpressionForDateTime

        /// <summary>
        /// Replaces res with only the rows for which findInDbGrid finds a matching grid row,
        /// keeping their order. numRow serves only as scratch for that call.
        /// </summary>
        private static void leftOnlyVisivbeInGrid(DataGridView DbGrid, string columnName, ref DataRow[] res)
        {
            int numRow = -1;
            List<DataRow> Rows = new List<DataRow>();
            foreach (DataRow dr in res)
            {
                if (findInDbGrid(DbGrid, ref numRow, dr))
                {
                    Rows.Add(dr);
                }
            }//foreach
            res = Rows.ToArray();
        }
        
        /// <summary>
        /// Returns the current row's index in its DataTable. It returns -1 when there is no binding
        /// context, the bound list is empty, or in virtual mode there is no current cell. In
        /// virtual mode the row is found through Rows.Find on the current row's id-field cell. That
        /// lookup needs the primary keys set just before it and removed after.
        /// </summary>
        public static int getNumCurrentRowFromDataSet(DataGridView DbGrid, ref DataModel dataModel)
        {
            int numRow = -1;
            DataRow dr=null;
            if (!DbGrid.VirtualMode)
            {
                if (DbGrid.BindingContext==null)
                {
                    return numRow;
                }
                if (DbGrid.BindingContext[DbGrid.DataSource,DbGrid.DataMember].Count > 0)
                {
                    DataRowView drv = (DataRowView)DbGrid.BindingContext[DbGrid.DataSource, DbGrid.DataMember].Current;
                    dr = drv.Row;
                    numRow = dr.Table.Rows.IndexOf(dr);
                }
            }
            else
            {
                if (DbGrid.CurrentCell==null)
                {
                    return numRow;
                }
                DataModel.setPrimaryKeys(ref dataModel);
                dr = dataModel.getDataSource().Tables[dataModel.TableName].Rows.Find(DbGrid.CurrentCell.OwningRow.Cells[dataModel.TableIdFieldName].Value);
                numRow = dataModel.getDataSource().Tables[dataModel.TableName].Rows.IndexOf(dr);
                DataModel.removePrimaryKeys(ref dataModel);
            }
            return numRow;
        }//getNumCurrentRow

        /// <summary>
        /// Acts only when the grid is sorted, and sorted by columnName. It then copies the
        /// direction into the work view's Sort, such as "Name ASC" or "Name DESC", and returns
        /// true. In every other case it returns false and leaves the work view's Sort as it was.
        /// </summary>
        public static bool sortingGrid(DataModel dataModel, DataGridView DbGrid, string columnName)
        {
            bool sorted = false;
            if (DbGrid.SortOrder != SortOrder.None)
            {
                if (columnName == DbGrid.SortedColumn.Name)
                {
                    String sort = DbGrid.SortedColumn.Name;
                    if (DbGrid.SortOrder == SortOrder.Ascending)
                    {
                        dataModel.getWorkView().Sort = sort + " ASC";
                    }
                    if (DbGrid.SortOrder == SortOrder.Descending)
                    {
                        dataModel.getWorkView().Sort = sort + " DESC";
                    }
                    sorted = true;
                }
            }//if
            return sorted;
        }

        /// <summary>
        /// OK stamps the model id, user id and main-table id on row numRow and then saves as
        /// UPDATE. Any other result, Yes included, cancels the pending changes.
        /// </summary>
        public static void applyUserUpdate(DataModel dataModel, DialogResult dialogResult,int numRow) {
            if (dialogResult == DialogResult.OK) {
                dataModel.updateModelId(numRow);
                dataModel.updateUserId(numRow);
                dataModel.updateIdMainTable(numRow);
                dataModel.UpdateData(UpdateType.UPDATE);
            }
            else
            {
                dataModel.CancelChanges();
            }
        }//applyUserUpdate

        public static int getNumNewRow(DataModel dataModel)
        {
            return dataModel.InsertEmptyRow();
        }

        /// <summary>
        /// OK or Yes ends the edit of the new row and saves it as INSERT. Otherwise, when
        /// canSaveToDelete is false, the changes are cancelled. When it is true, the row is deleted
        /// and a DELETE save runs only if deleteRow reports success.
        /// </summary>
        public static void applyUserInsert(DataModel dataModel, DialogResult dialogResult, int newRowNumber)
        {
            if (dialogResult == DialogResult.OK || dialogResult==DialogResult.Yes)
            {
                dataModel.endEditRow(newRowNumber);
                dataModel.UpdateData(UpdateType.INSERT);
            }
            else
            {
                if (!dataModel.canSaveToDelete())
                {
                    dataModel.CancelChanges();
                }
                else
                {
                    bool result = dataModel.deleteRow(newRowNumber, true);
                    if (result)
                        dataModel.UpdateData(UpdateType.DELETE);
                }
            }
        } //applyUserInsert

        /// <summary>
        /// ALLWAYS_SAVE forces OK whatever the default. Every other status returns the default
        /// unchanged.
        /// </summary>
        public static DialogResult castApplyInsertUpdateActionToDialogResult(InserUpdateActionStatus insertUpdateActionStatus, DialogResult dialogResultDefaultValue)
        {
            if (insertUpdateActionStatus == InserUpdateActionStatus.ALLWAYS_SAVE)
                return DialogResult.OK;
            return dialogResultDefaultValue;
        }
    }//FormGlobalFunctions
}
