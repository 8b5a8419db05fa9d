/*
 * Translates grid cell values between stored database values and display values, using the
 * per-field display tables in a DataModel. Both handlers match the grid column's Name against each
 * field's name and then scan that field's DisplayInfoArray. CellFormatting turns a DbValue into
 * its DisplayGridValue and styles the cell, and CellParsing maps edited display text back to the
 * DbValue. The file also holds a message-only exception type and a read-only holder for a column
 * name and sort direction.
 */
using System;

using System.Windows.Forms;

using Talnovio.DataModels;

namespace Talnovio.OneTableViewBaseForms
{
    public class CodeValueNotUnicException : Exception
    {
        public CodeValueNotUnicException(string message) : base(message)
        {
        }
    }
    /// <summary>
    /// Name and direction are set only through the constructor and exposed read-only.
    /// </summary>
    public class ColumnInfoForGridSort
    {
        protected string nameColumn;
        protected System.ComponentModel.ListSortDirection sortDirect;
        public string NameColumn
        {
            get { return nameColumn; }
        }
        public System.ComponentModel.ListSortDirection SortDirection
        {
            get { return sortDirect; }
        }
        public ColumnInfoForGridSort(string name, System.ComponentModel.ListSortDirection sortDirect)
        {
            nameColumn = name;
            this.sortDirect = sortDirect;
        }
    }
    public class GridGlobalFunctions
    {
        /// <summary>
        /// Unmatched text passes through unchanged. The loop does not stop on a match, so later
        /// entries are compared against the already replaced value.
        /// </summary>
        public static void CellParsing(DataModel dataModel, DataGridView dGrV, DataGridViewCellParsingEventArgs e)
        {
            var nameColumn = dGrV.Columns[e.ColumnIndex].Name;
            for (var cnt = 0; cnt < dataModel.fieldsModel.Length; cnt++)
            {
                if (dataModel.fieldsModel[cnt].name == nameColumn)
                {
                    for (var inner = 0; inner < dataModel.fieldsModel[cnt].DisplayInfoArray.Length; inner++)
                    {
                        if (e.Value.ToString() == dataModel.fieldsModel[cnt].DisplayInfoArray[inner].DisplayGridValue)
                        {
                            e.Value = dataModel.fieldsModel[cnt].DisplayInfoArray[inner].DbValue;
                        }
                    }
                }
            }
        }

        public static void CellFormatting(DataModel dataModel, DataGridView dGrV, DataGridViewCellFormattingEventArgs e)
        {
            // This runs before the null checks, so the current cell gets the selection color even
            // when no model is given.
            if (dGrV.Rows[e.RowIndex].Cells[e.ColumnIndex] == dGrV.CurrentCell)
            {
                e.CellStyle.SelectionBackColor = System.Drawing.Color.DarkSeaGreen;
            }
            //************************************************************************//
            //****если DataModel (то есть Input) = null, то просто 
            //****выходим из процедуры и ждем новых сообщений, и так же выходим из процедуры
            //****если fieldsModel (то есть Fields) = null , тоже выходим из процедуры
            if (dataModel == null)
                return;
            if (dataModel.fieldsModel == null)
                return;
            //************************************************************************//

            var nameColumn = dGrV.Columns[e.ColumnIndex].Name;
            // Hidden columns keep their raw values.
            if (dGrV.Columns[e.ColumnIndex].Visible == true)
            {
                for (var cnt = 0; cnt < dataModel.fieldsModel.Length; cnt++)
                {
                    if (dataModel.fieldsModel[cnt].name == nameColumn)
                    {
                        for (var inner = 0; inner < dataModel.fieldsModel[cnt].DisplayInfoArray.Length; inner++)
                        {
                            // For example, an entry with DbValue "1" and DisplayGridValue "Yes"
                            // makes a cell holding 1 show "Yes", centered, in bold 7-point type,
                            // with that entry's back color.
                            if ((e.Value != null) && (e.Value.ToString() == dataModel.fieldsModel[cnt].DisplayInfoArray[inner].DbValue))
                            {
                                e.Value = dataModel.fieldsModel[cnt].DisplayInfoArray[inner].DisplayGridValue;
                                e.CellStyle.BackColor = dataModel.fieldsModel[cnt].DisplayInfoArray[inner].DisplayValueFonColor;
                                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                e.CellStyle.Font = new System.Drawing.Font("Times New Roman", 7, System.Drawing.FontStyle.Bold);
                            }
                        }
                        // Only the first field whose name matches is used.
                        break;
                    }
                }
            }
        }
    }
}
