/*
 * A dialog for adding or editing one detail row bound through the base add/edit form. The
 * constructor binds the active row, stamps the date field with the given month, and seeds default
 * values when SUMA1 is empty. Each fill helper wraps a single value in a one-element
 * ColumnBaseInfo array and passes it to dataModel.setValueToColumForBidingRow. While the user
 * types, editing the amount field recalculates the two derived amount fields.
 */
using System;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.SystemFunctions;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Nalognaklad
{
    public partial class NalognakladDetailAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Only builds the controls; no row is bound and no defaults are written.
        /// </summary>
        public NalognakladDetailAddEditForm()
        {
            InitializeComponent();
        }

        public NalognakladDetailAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, DateTime curMonth)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();

            // The row must be bound before the writes below, because they target the current
            // binding row.
            setFillingAddEditingProperies(activeRow);

            fillCurrentBindingRowFromValueForDate(curMonth, "DATANO");

            // An empty SUMA1 on the selected row is taken as the sign that the row is new and
            // needs defaults.
            if (string.IsNullOrEmpty(dataModel.getSelectedRow()["SUMA1"].ToString()))
            {
                // minVal is incremented between writes, so SUMA1 gets -1.00, SUMA2 0.00,
                // SUMAWITHOUTNDS 1.00 and SUMA3 2.00.
                double minVal = -1;



                fillCurrentBindingRowFromValueForString("послуги", 50, "KVO2");
                fillCurrentBindingRowFromValueForDouble(minVal, "SUMA1");
                minVal++;
                fillCurrentBindingRowFromValueForDouble(minVal, "SUMA2");
                minVal++;
                fillCurrentBindingRowFromValueForDouble(minVal, "SUMAWITHOUTNDS");
                minVal++;
                fillCurrentBindingRowFromValueForDouble(minVal, "SUMA3");


                fillCurrentBindingRowFromValueForCBox(1, "ID_CI", "NAMECI", 50, ref ciCBox);
                fillCurrentBindingRowFromValueForCBox(1, "ID_TOVAR", "NAMETOVAR", 300, ref tovarCBox);

                fillCurrentBindingRowFromValueForCBox(1, "ID_CI", "NAMECI", 256, ref ciCBox);
                fillCurrentBindingRowFromValueForString(ciCBox.Text, 50, "NAMECI");

                fillCurrentBindingRowFromValueForCBox(1, "ID_TOVAR", "NAMETOVAR", 256, ref tovarCBox);
                fillCurrentBindingRowFromValueForString(tovarCBox.Text, 50, "NAMETOVAR");
            }
        }


        private void fillCurrentBindingRowFromValueForDouble(double value, string nameField)
        {


            ColumnBaseInfo[] colArray = new ColumnBaseInfo[1];

            colArray[0] = new ColumnBaseInfo(nameField, "DOUBLE", 2, false);
            // ToString("0.00") uses the current culture, so the decimal separator follows system
            // settings, e.g. 2.5 becomes "2.50" or "2,50".
            colArray[0].Value = value.ToString("0.00");

            dataModel.setValueToColumForBidingRow(ref colArray);
        }

        private void fillCurrentBindingRowFromValueForDate(DateTime value, string nameField)
        {


            ColumnBaseInfo[] colArray = new ColumnBaseInfo[1];

            colArray[0] = new ColumnBaseInfo(nameField, "DATE", 10, false);
            // ToShortDateString also follows the current culture's date format.
            colArray[0].Value = value.ToShortDateString();

            dataModel.setValueToColumForBidingRow(ref colArray);
        }


        /// <summary>{Заполнить данные в таблицу с помощью списка}
        /// </summary>
        private void fillCurrentBindingRowFromValueForCBox(int id_valur, string nameIdField, string nameValueField, int sizeStr, ref ComboBox cb)
        {


            ColumnBaseInfo[] colArray = new ColumnBaseInfo[1];

            // The id is written to the row first; the combo box is then synced by nameValueField,
            // and its resulting text is copied back into that field.
            colArray[0] = new ColumnBaseInfo(nameIdField, "INTEGER", 0, false);
            colArray[0].Value = id_valur.ToString();

            dataModel.setValueToColumForBidingRow(ref colArray);



            ComboBoxFunctions.fillComboBoxSelectedValue(ref cb, nameValueField);
            fillTxtValCBox(ref cb, nameValueField);
            fillCurrentBindingRowFromValueForString(cb.Text, sizeStr, nameValueField);
        }

        private void fillTxtValCBox(ref System.Windows.Forms.ComboBox cb, string nameFieldTxtValue)
        {
            cb.Text = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cb, nameFieldTxtValue);
            cb.Focus();
        }

        private void fillCurrentBindingRowFromValueForString(string value, int size, string nameField)
        {
            // Null or empty text is skipped, so a blank combo box leaves the existing field value
            // as it is.
            if (!string.IsNullOrEmpty(value))
            {
                ColumnBaseInfo[] colArray = new ColumnBaseInfo[1];

                colArray[0] = new ColumnBaseInfo(nameField, "VARCHAR", size, false);
                colArray[0].Value = value;

                dataModel.setValueToColumForBidingRow(ref colArray);
            }
        }




        /// <summary>
        /// The order is base setup, then fillArrayLinks, then setFillingProperties, then binding to
        /// activeRow.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);

            fillArrayLinks();

            base.setFillingProperties();

            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        private void suma1TxtBox_TextChanged(object sender, EventArgs e)
        {
            double sumaTxt = 0;
            double summasNDS = 0;
            double NDStxt = 0;
            // If parsing fails, sumaTxt stays 0, so both derived fields show 0.00.
            Double.TryParse(suma1TxtBox.Text, out sumaTxt);



            // The tax is one sixth of the gross amount, rounded to 2 places: 120 gives 20.00 tax
            // and 100.00 net, and 100 gives 16.67 tax and 83.33 net.
            NDStxt = Math.Round(sumaTxt / 6, 2);
            summasNDS = sumaTxt - NDStxt;
            sumawithoutndsTxtBox.Text = summasNDS.ToString("0.00");
            suma2TxtBox.Text = NDStxt.ToString("0.00");
        }
        private void okBtn_Click(object sender, EventArgs e)
        {

        }
        private void tovarCBox_Validated(object sender, EventArgs e)
        {
        }
        private void ciCBox_Validated(object sender, EventArgs e)
        {

        }
    }
}
