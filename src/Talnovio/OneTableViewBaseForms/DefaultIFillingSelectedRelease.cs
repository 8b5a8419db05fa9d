/*
 * Moves values from a row picked in a selection window into the data model's bound row and onto
 * the form's linked controls, and clears them again. Each selectValue overload asks the
 * IOpenSelect for a selection window and, when the user confirms, passes the chosen row to either
 * the link-driven fill (fillForeignFields) or the explicit-column fill
 * (selectValueFromForignFields). Both fills end in setValueToField for text-style controls, while
 * combo controls are set by value. The data model and the link array are shared with the owning
 * form, and clearing ends the current row edit before writing nulls.
 */
using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using System.Data;
using ExtendedComboBox;
using TextBoxWithButton;

namespace Talnovio.OneTableViewBaseForms
{
    public class DefaultIFillingSelectedRelease : IFillingSelected
    {
        /// <summary>
        /// Model whose bound row receives the copied values; its IndexSelectedRow and endEditRow
        /// are used before any clearing write.
        /// </summary>
        protected DataModel dataModel;
        /// <summary>
        /// Each entry ties a bound field name to an on-form component, the foreign column to copy
        /// from, and an optional visualisation column shown as text.
        /// </summary>
        protected DataModels.LinkComponentField[] arrayLinks;
        protected IOpenSelect openselect;
        /// <summary>
        /// Only the array reference is kept, so element changes in that array are seen here, but a
        /// later reassignment of the caller's variable is not.
        /// </summary>
        public DefaultIFillingSelectedRelease(IOpenSelect openselect, DataModel dm, ref DataModels.LinkComponentField[] links)
        {
            this.openselect = openselect;
            dataModel = dm;
            arrayLinks = links;
        }

        #region IFillingSelected Members

        /// <summary>
        /// Explicit-column fill: for every link whose fieldName equals presentFieldName and whose
        /// component is not a ComboBox or ExtendedComboBox, copies foreignFieldName from sourceRow.
        /// Unlike fillForeignFields it does not test isNotForeignField, and combo-bound links are
        /// skipped rather than set by value.
        /// </summary>
        public void selectValueFromForignFields(string presentFieldName, string foreignFieldName, ref DataRow sourceRow)
        {
            if (arrayLinks == null || sourceRow == null) return;
            for (int i = 0; i < arrayLinks.Length; i++)
            {
                if (arrayLinks[i].fieldName == presentFieldName)
                {
                    if (arrayLinks[i].component != null)
                    {
                        ComboBox cmb = arrayLinks[i].component as ComboBox;
                        ExtendedComboBox.ExtendedComboBox ExtComboBox = arrayLinks[i].component as ExtendedComboBox.ExtendedComboBox;
                        if (cmb == null && ExtComboBox == null)
                        {
                            string fillingFieldName = presentFieldName;
                            string fieldNameFromForeignTable = foreignFieldName;
                            // Falls back to the copied column when the link names no visualisation
                            // column, e.g. with foreignFieldName "ID" and no link setting, the
                            // visualisation text comes from row["ID"].
                            string fieldNameForVisualisation = string.IsNullOrEmpty(arrayLinks[i].foreignFieldForVisualisation) ? foreignFieldName : arrayLinks[i].foreignFieldForVisualisation;
                            LinkComponentField linksField = arrayLinks[i];
                            setValueToField(ref sourceRow, fillingFieldName, fieldNameFromForeignTable, fieldNameForVisualisation, ref linksField);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Link-driven fill: for each foreign link whose fieldName equals nameField, the source
        /// column is the link's own nameForeignField. Text-style components go through
        /// setValueToField, and combos get the value selected directly.
        /// </summary>
        public void fillForeignFields(string nameField, ref DataRow row)
        {
            if (arrayLinks == null) return;
            for (int i = 0; i < arrayLinks.Length; i++)
            {
                if (!arrayLinks[i].isNotForeignField)
                {
                    if (arrayLinks[i].fieldName == nameField)
                    {
                        if (arrayLinks[i].component != null)
                        {
                            ComboBox cmb = arrayLinks[i].component as ComboBox;
                            ExtendedComboBox.ExtendedComboBox ExtComboBox = arrayLinks[i].component as ExtendedComboBox.ExtendedComboBox;
                            if (cmb == null && ExtComboBox == null)
                            {
                                string fillingFieldName = arrayLinks[i].fieldName;
                                string fieldNameFromForeignTable = arrayLinks[i].nameForeignField;
                                // Taken from the link exactly as set, with no fallback to the
                                // foreign field name.
                                string fieldNameForVisualisation = arrayLinks[i].foreignFieldForVisualisation;

                                LinkComponentField linksField = arrayLinks[i];
                                setValueToField(ref row, fillingFieldName, fieldNameFromForeignTable, fieldNameForVisualisation, ref linksField);
                            }
                            else
                            {
                                // Selection is by value, so the combo's value column must hold the
                                // same values as the foreign column for an item to become
                                // selected.
                                if (cmb != null)
                                {
                                    cmb.SelectedValue = row[arrayLinks[i].nameForeignField];
                                    cmb.Focus();
                                }
                                if (ExtComboBox != null)
                                {
                                    ExtComboBox.SelectedValue = row[arrayLinks[i].nameForeignField];
                                    ExtComboBox.Focus();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks the model to store the foreign column's value from row into fillingFieldName. When
        /// the link names a visualisation field, it also stores row[fieldNameForVisualisation] as a
        /// string in that field, shows the same string in the component and focuses it.
        /// </summary>
        private void setValueToField(ref DataRow row, string fillingFieldName, string fieldNameFromForeignTable, 
            string fieldNameForVisualisation, ref LinkComponentField arrayLinksItem)
        {
            dataModel.setValueToColumForBidingRow(fillingFieldName, fieldNameFromForeignTable, ref row);
            string visualisationField = arrayLinksItem.nameVisualisationField;
            // With no visualisation field only the model is updated, and the component's text and
            // focus stay as they were.
            if (!string.IsNullOrEmpty(visualisationField))
            {
                dataModel.setValueToColumForBidingRow(visualisationField, fieldNameForVisualisation,row[fieldNameForVisualisation].ToString());
                arrayLinksItem.component.Text = row[fieldNameForVisualisation].ToString();
                arrayLinksItem.component.Focus();
            }
        }

        /// <summary>
        /// Clears the model value and the control of each foreign link matching nameField. The
        /// comparison is against nameField.ToUpper(), so a link stored as "CLIENT_ID" matches
        /// "client_id", but one stored in lower case never matches.
        /// </summary>
        public void clearForeignFields(string nameField, bool cancelFocus)
        {
            for (int i = 0; i < arrayLinks.Length; i++)
            {
                if (!arrayLinks[i].isNotForeignField)
                {
                    if (arrayLinks[i].fieldName == nameField.ToUpper())
                    {
                        // The selected row's edit is ended first, then the null is written through
                        // the model.
                        int index = dataModel.IndexSelectedRow;
                        dataModel.endEditRow(index);
                        dataModel.setValueToColumForBidingRow(arrayLinks[i].fieldName, arrayLinks[i].nameForeignField, null);
                        #region Очистка визуальных кампонентов
                        if (arrayLinks[i].component is TextBox || arrayLinks[i].component is TextBoxWithButton.TextBoxWithButton)
                        {
                            arrayLinks[i].component.Text = "";
                        }
                        else
                        {
                            ComboBox combo = arrayLinks[i].component as ComboBox;
                            if (combo != null)
                            {
                                combo.SelectedItem = null;
                            }
                            ExtendedComboBox.ExtendedComboBox extcombo = arrayLinks[i].component as ExtendedComboBox.ExtendedComboBox;
                            if (extcombo != null)
                            {
                                extcombo.SelectedItem = null;
                            }
                        }
                        #endregion
                        // cancelFocus lets validation handlers clear a field without moving focus
                        // to it.
                        if (!cancelFocus && arrayLinks[i].component != null) arrayLinks[i].component.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Ends the current row edit and writes null into fieldName, using the same name as both
        /// the target and the source column.
        /// </summary>
        public void clearField(string fieldName)
        {
            int index = dataModel.IndexSelectedRow;
            dataModel.endEditRow(index);
            dataModel.setValueToColumForBidingRow(fieldName, fieldName, null);
        }

        private void fillForForeignId(string linkedFieldName, DataRow row)
        {
            if (row != null) fillForeignFields(linkedFieldName, ref row);
        }

        /// <summary>
        /// Opens the selection window for tableName and, on confirmation, fills the link whose
        /// fieldName is linkedFieldName from the chosen row.
        /// </summary>
        public void selectValue(string tableName, string linkedFieldName)
        {
            SendQueryParam param = openselect.openSelectedWindow(tableName);
            // Only OK or Yes counts as a choice, and any other result leaves the model and the
            // controls unchanged.
            if (param.dialogResult == DialogResult.OK || param.dialogResult == DialogResult.Yes)
            {
                DataRow row = param.fillingRow;
                fillForForeignId(linkedFieldName, row);
            }
        }

        /// <summary>
        /// Same as the link-driven overload, but copies the explicitly named foreign column into
        /// fillingFieldName.
        /// </summary>
        public void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable)
        {
            SendQueryParam param = openselect.openSelectedWindow(tableName);
            if (param.dialogResult == DialogResult.OK || param.dialogResult == DialogResult.Yes)
            {
                DataRow row = param.fillingRow;
                fillSelectedField(fillingFieldName, fieldNameFromForeignTable, row);
            }
        }

        /// <summary>
        /// rowFromForeignTable is null when the window is cancelled, otherwise it is the chosen
        /// row, which may itself be null.
        /// </summary>
        public void selectValue(string tableName, string linkedFieldName, out DataRow rowFromForeignTable)
        {
            rowFromForeignTable = null;
            SendQueryParam param = openselect.openSelectedWindow(tableName);
            if (param.dialogResult == DialogResult.OK || param.dialogResult == DialogResult.Yes)
            {
                DataRow row = param.fillingRow;
                fillForForeignId(linkedFieldName, row);
                rowFromForeignTable = row;
            }
        }

        /// <summary>
        /// Explicit-column variant that also returns the chosen row, or null when the window is
        /// cancelled.
        /// </summary>
        public void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable, out DataRow rowFromForeignTable)
        {
            rowFromForeignTable = null;
            SendQueryParam param = openselect.openSelectedWindow(tableName);
            if (param.dialogResult == DialogResult.OK || param.dialogResult == DialogResult.Yes)
            {
                DataRow row = param.fillingRow;
                fillSelectedField(fillingFieldName,fieldNameFromForeignTable,row);
                rowFromForeignTable = row;
            }
        }

        /// <summary>
        /// A null row from the window is ignored, so nothing is written.
        /// </summary>
        private void fillSelectedField(string fillingFieldName, string fieldNameFromForeignTable, DataRow row)
        {
            if (row != null)selectValueFromForignFields(fillingFieldName, fieldNameFromForeignTable, ref row);
        }
        #endregion
    }
}
