/*
 * Helpers for a ComboBox bound to a DataTable: read a column of the selected row, copy that value
 * into the box's text, or select the first item whose text starts with a given string. The read
 * step returns null whenever a value cannot be found, and the copy step passes that result
 * straight into Text.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Talnovio.SystemFunctions
{
    public static class ComboBoxFunctions
    {
        public static string getSelectedValueFromComboBoxDataSet(ref System.Windows.Forms.ComboBox cb, String fieldName)
        {
            // rv stays null when DataSource is not a DataTable, fieldName is null or empty,
            // nothing is selected, or the lookup throws.
            string rv = null;
            // The `as` cast gives null for any other kind of data source, which skips the lookup
            // entirely.
            System.Data.DataTable dt = cb.DataSource as DataTable;
            if (dt != null && string.IsNullOrEmpty(fieldName) == false)
            {
                // SelectedIndex is -1 when no item is selected.
                int ind = cb.SelectedIndex;
                try
                {
                    if (ind >= 0) //если выбран элемент (была возможность, что ComboBox - создан, но пустой)
                    {
                        // The list shows the table's default view, so the row is taken from it.
                        rv = dt.DefaultView[ind][fieldName].ToString();
                    }
                }
                catch (Exception ex)
                {
                    // A column name that is not in the table, or an index past the end of the
                    // view, lands here; the message is shown and null is returned.
                    MessageBox.Show("Проблема в getSelectedValueFromComboBoxDataSet : " + ex.Message);
                }
            }
            return rv;
        }

        public static void fillComboBoxSelectedValue(ref System.Windows.Forms.ComboBox comboBox, string nameColumnForValue)
        {
            comboBox.Focus();

            // The text is the named column of the selected row, read through
            // getSelectedValueFromComboBoxDataSet, so it is null in every case where that method
            // finds nothing.
            comboBox.Text = getSelectedValueFromComboBoxDataSet(ref comboBox, nameColumnForValue);

            comboBox.Focus();
        }

        public static void fillComboBoxSelectedIndex(ref ComboBox comboBox, string valueForFill)
        {
            // FindString returns the index of the first item whose text starts with valueForFill,
            // ignoring case, or -1 when none matches; assigning -1 clears the selection.
            int n = comboBox.FindString(valueForFill);
            comboBox.SelectedIndex = n;
        }
    }
}
