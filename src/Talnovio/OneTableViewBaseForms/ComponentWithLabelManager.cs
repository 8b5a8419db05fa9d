/*
 * Keeps a label showing one field of whatever row a source control points to. The two combo box
 * constructors hook SelectedValueChanged, and each change copies the named field of the selected
 * row's data into the label's Text. The text-box-with-button constructor attaches no handler.
 * Instead it data-binds the label's Text to the field through the data model's binding source, so
 * the label follows that source's current row. Each instance holds one source, and the fields for
 * the other kinds stay null.
 */
using System;
using Talnovio.DataModels;
using Talnovio.SystemFunctions;
using ExtendedComboBox;
using TextBoxWithButton;
using System.Windows.Forms;


namespace Talnovio.OneTableViewBaseForms
{
    public class ComponentWithLabelManager
    {
        String fieldNameForVisualisation;
        ComboBox cBoxForSource;
        ExtendedComboBox.ExtendedComboBox exCBoxForSource;
        TextBoxWithButton.TextBoxWithButton txtBoxForSource;
        Label lblForName;
        
        /// <summary>
        /// The label is not filled here, so it stays as it was until the first selection change
        /// raises the handler.
        /// </summary>
        public ComponentWithLabelManager(ref ExtendedComboBox.ExtendedComboBox excBox,ref Label lbl, String fieldNameForVisualisation)
        {
            this.fieldNameForVisualisation = fieldNameForVisualisation;
            exCBoxForSource = excBox;
            lblForName = lbl;
            exCBoxForSource.SelectedValueChanged += new EventHandler(managedExtendedComboBox_SelectedValueChanged);
        }

        public ComponentWithLabelManager(ref ComboBox cBox, ref Label lbl, String fieldNameForVisualisation)
        {
            this.fieldNameForVisualisation = fieldNameForVisualisation;
            cBoxForSource = cBox;
            lblForName = lbl;
            cBoxForSource.SelectedValueChanged += new EventHandler(ComboBox_SelectedValueChanged);
        }

        /// <summary>
        /// The text box is only stored. The label is driven by the binding alone, so it shows the
        /// field of the binding source's current row rather than anything typed into the box.
        /// </summary>
        public ComponentWithLabelManager(ref TextBoxWithButton.TextBoxWithButton txtBtn, ref Label lbl, ref DataModel curDm, String fieldNameForVisualisation)
        {
            this.fieldNameForVisualisation = fieldNameForVisualisation;
            txtBoxForSource = txtBtn;
            lblForName = lbl;
            BindingSource bs = curDm.getBindingDataSet();
            Binding b = new Binding("Text", bs, this.fieldNameForVisualisation);
            this.lblForName.DataBindings.Add(b);
        }
        
        private void managedExtendedComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The inner ComboBox is taken out of the wrapper because the lookup helper works on a
            // plain ComboBox passed by ref.
            ComboBox cBox = exCBoxForSource.getComboBox();
            String val = Talnovio.SystemFunctions.ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBox, fieldNameForVisualisation);
            lblForName.Text = val;
        }//managed_ExtendedComboBox_SelectedValueChanged

        private void ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            string val = Talnovio.SystemFunctions.ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBoxForSource, fieldNameForVisualisation);
            lblForName.Text = val;
        }//ComboBox_SelectedValueChanged
    }//class
}
