/*
 * Attaches per-control validation settings and provides static WinForms event handlers that act on
 * them. A MyValidation object is stored in a control's Tag, and each handler reads it back to find
 * the owning form, the error provider, the required flag and the bound field name. The owning form
 * is used only when it is a forOneTableAddEditBaseForm or an
 * IforMasterDetailTableViewAddEditBaseForm. Handlers show or clear an error message and, when a
 * control is left empty, tell that form to clear the bound model field or its foreign fields.
 * Key-press handlers filter characters before they reach a text box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ExtendedComboBox;
using TextBoxWithButton;

namespace Talnovio.OneTableViewBaseForms
{
    /// <summary>
    /// Handlers do nothing for a control whose Tag holds no MyValidation.
    /// </summary>
    public class MyValidation
    {
        /// <summary>
        /// True only for the two constructors built for foreign-id fields, and gates foreign
        /// clearing in DelIdValidated.
        /// </summary>
        bool forWorkWithForeignField;
        string foreignFieldName;
        public bool WorkWithForeginField
        {
            get { return forWorkWithForeignField; }
        }

        public string FieldName
        {
            get { return foreignFieldName; }
        }
        Form form;
        public Form Form
        {
            get { return form; }
        }
        /// <summary>
        /// Stays null with the two-argument constructor, in which case showing and clearing
        /// messages do nothing.
        /// </summary>
        ErrorProvider curErrorProvider;
        bool notnull;
        public bool NotNull
        {
            get { return notnull; }
        }
        
        public void showMessageIfError(Control comp,string errorMessage)
        {
                if (curErrorProvider != null) 
                    curErrorProvider.SetError(comp, errorMessage);
        }
        /// <summary>
        /// An empty message removes the control's error indicator.
        /// </summary>
        public void clearMessage(Control comp)
        {
            if (curErrorProvider != null)
                curErrorProvider.SetError(comp, "");
        }
        /// <summary>
        /// Plain field: the overloads differ only by argument order, and (bool, string) here means
        /// a non-foreign field to clear.
        /// </summary>
        public MyValidation(Form form,ErrorProvider errorProvider, bool notNull, string fieldNameForClear)
        {
            this.notnull = notNull;
            curErrorProvider = errorProvider;
            this.form = form;
            forWorkWithForeignField = false;
            foreignFieldName = fieldNameForClear;
        }

        /// <summary>
        /// Foreign-id field: the (string, bool) order selects this overload and sets
        /// WorkWithForeginField.
        /// </summary>
        public MyValidation(Form form, ErrorProvider errorProvider, string idFieldNameForClear, bool notNull)
        {
            this.notnull = notNull;
            curErrorProvider = errorProvider;
            this.form = form;
            forWorkWithForeignField = true;
            foreignFieldName = idFieldNameForClear;
        }

        /// <summary>
        /// Foreign-id field with no error provider and NotNull left false.
        /// </summary>
        public MyValidation(Form form, string idFieldNameForClear)
        {            
            this.form = form;
            forWorkWithForeignField = true;
            foreignFieldName = idFieldNameForClear;
        }

        /// <summary>
        /// Validated handler for id-holding controls, accepting a TextBox, ComboBox,
        /// TextBoxWithButton or ExtendedComboBox, and ignoring other senders.
        /// </summary>
        public static void DelIdValidated(object sender, EventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (textbox != null)
            {
                clearFields(textbox);
            }
            else
            {
                ComboBox combo = sender as ComboBox;
                if (combo != null)
                {
                    clearFields(combo);
                }
                else
                {
                    TextBoxWithButton.TextBoxWithButton text = sender as TextBoxWithButton.TextBoxWithButton;
                    if (text != null)
                    {
                        clearFields(text);
                    }
                    else
                    {
                        ExtendedComboBox.ExtendedComboBox ecb = sender as ExtendedComboBox.ExtendedComboBox;
                        if (ecb != null)
                        {
                            clearFields(ecb);
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Acts only when the control's text is empty and its validator is a foreign one with a
        /// non-empty FieldName. It then clears the foreign fields on the owning form with
        /// cancelFocus set to true, so the validation handler does not move focus.
        /// </summary>
        private static void clearFields(Control tb)
        {
            if (tb.Text.Length == 0)
            {
                MyValidation validator = tb.Tag as MyValidation;
                if (validator != null)
                {
                    if (validator.FieldName.Length != 0 && validator.WorkWithForeginField)
                    {
                        forOneTableAddEditBaseForm oneForm = validator.Form as forOneTableAddEditBaseForm;
                        if (oneForm != null)
                        {
                            oneForm.clearForeignFields(validator.FieldName, true);
                        }
                        else
                        {
                            IforMasterDetailTableViewAddEditBaseForm masterForm = validator.Form as IforMasterDetailTableViewAddEditBaseForm;
                            if (masterForm != null)
                            {
                                masterForm.clearForeignFields(validator.FieldName, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a DateTextBox whose TextValue is empty, clears the plain field named by the
        /// validator; WorkWithForeginField is not checked here.
        /// </summary>
        public static void DelDateValidated(object sender, EventArgs e)
        {
            DateTextBox.DateTextBox textbox = sender as DateTextBox.DateTextBox;
            if (textbox != null)
            {
                if (string.IsNullOrEmpty(textbox.TextValue))
                {
                    MyValidation validator = textbox.Tag as MyValidation;
                    if (validator != null)
                    {
                        if (validator.FieldName.Length != 0)
                        {
                            forOneTableAddEditBaseForm oneForm = validator.Form as forOneTableAddEditBaseForm;
                            if (oneForm != null)
                            {
                                oneForm.clearField(validator.FieldName);
                            }
                            else
                            {
                                IforMasterDetailTableViewAddEditBaseForm masterForm = validator.Form as IforMasterDetailTableViewAddEditBaseForm;
                                if (masterForm != null)
                                {
                                    masterForm.clearField(validator.FieldName);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets through decimal digits, backspace and the minus sign, and blanks every other key. A
        /// minus is allowed at any position, so text like "1-2" can still reach the validating
        /// handlers.
        /// </summary>
        public static void IntegerDigitOnlyKeyPress(object sender, KeyPressEventArgs e)
        {
            const string D = "\u0008";
            const string Minus = "-";
            string symbol = e.KeyChar.ToString();
            bool isDigit = Char.IsDigit(e.KeyChar);
            bool isBackOrMinus = symbol == D || symbol == Minus;
            // Setting KeyChar to '\0' makes the key produce no character.
            if (!(isDigit || isBackOrMinus)) { e.KeyChar = '\0'; }
        }

        public static void FloatDigitOnlyKeyPress(object sender, KeyPressEventArgs e)
        {
            const string D = "\u0008";
            const string Minus = "-";
            string symbol = e.KeyChar.ToString();
            bool isDigit = Char.IsDigit(e.KeyChar);
            if (symbol == "." || symbol == ","){ symbol = Application.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString();}
            bool badD = true;
            bool isBackOrMinus = symbol == D || symbol == Minus;
            if (!(isDigit || isBackOrMinus || badD)) { e.KeyChar = '\0'; }
        }

        /// <summary>
        /// Never sets e.Cancel, so an error only shows an indicator and focus can still leave the
        /// control.
        /// </summary>
        public static void DigitValidating(object sender, CancelEventArgs e)
        {
            digitValidate(sender);
        }

        public static void DigitValidated(object sender, EventArgs e)
        {
            digitValidate(sender);
        }

        /// <summary>
        /// Handles only TextBox senders. Non-empty text is checked as a number in the current
        /// culture, and empty text clears the bound model field.
        /// </summary>
        private static void digitValidate(object sender)
        {
            MyValidation validator = ((Control)sender).Tag as MyValidation;
            if (validator != null)
            {
                // Any earlier message is removed first, so only the outcome of this check stays
                // visible.
                validator.clearMessage((Control)sender);
                TextBox textbox = sender as TextBox;
                if (textbox != null)
                {
                    if (!string.IsNullOrEmpty(textbox.Text))
                    {
                        try
                        {
                            // Tries long first, then double, so both "12" and "1,5" (in a
                            // comma-decimal culture) count as numbers. A value too large for long
                            // still counts as a number; a value such as "1e400", too large for
                            // double, is flagged like non-numeric input.
                            long digit = long.Parse(textbox.Text);
                            validator.clearMessage((Control)sender);
                        }
                        catch (OverflowException)
                        {
                            validator.clearMessage((Control)sender);
                        }
                        catch (FormatException)
                        {
                            try
                            {
                                double digit = double.Parse(textbox.Text);
                                validator.clearMessage((Control)sender);
                            }
                            catch (OverflowException)
                            {
                                validator.showMessageIfError((Control)sender, "Введено нечисло");
                            }
                            catch (FormatException)
                            {
                                validator.showMessageIfError((Control)sender, "Введено нечисло");
                            }
                        }
                    }
                    else
                    {
                        // Empty input is not an error here, and the model field named by the
                        // validator is set to null instead.
                        clearValidatingField(validator);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the plain field named by the validator on whichever supported form owns it, and
        /// does nothing when FieldName is empty.
        /// </summary>
        private static void clearValidatingField(MyValidation validator)
        {
            if (validator.FieldName.Length != 0)
            {
                forOneTableAddEditBaseForm oneForm = validator.Form as forOneTableAddEditBaseForm;
                if (oneForm != null)
                {
                    oneForm.clearField(validator.FieldName);
                }
                else
                {
                    IforMasterDetailTableViewAddEditBaseForm masterForm = validator.Form as IforMasterDetailTableViewAddEditBaseForm;
                    if (masterForm != null)
                    {
                        masterForm.clearField(validator.FieldName);
                    }
                }
            }
        }

        /// <summary>
        /// Int32 only: a value such as "3000000000" raises OverflowException and is flagged like
        /// non-numeric input.
        /// </summary>
        public static void OnlyIntegerValidating(object sender, CancelEventArgs e)
        {
            MyValidation validator = ((Control)sender).Tag as MyValidation;
            if (validator != null)
            {
                validator.clearMessage((Control)sender);
                TextBox textbox = sender as TextBox;
                if (textbox != null)
                {
                    if (!string.IsNullOrEmpty(textbox.Text))
                    {
                        try
                        {
                            // Uses the current culture and the default integer style, so
                            // surrounding spaces and a leading sign pass, but "1,5" fails with
                            // FormatException.
                            int digitalValue = Int32.Parse(textbox.Text);
                            validator.clearMessage((Control)sender);
                        }
                        catch (OverflowException)
                        {
                            validator.showMessageIfError((Control)sender, "Введено нечисло");
                        }
                        catch (FormatException)
                        {
                            validator.showMessageIfError((Control)sender, "Введено нечисло");
                        }
                    }
                    else
                    {
                        // Empty text clears the model field without a message, since
                        // required-field checks belong to NotNullValidating.
                        clearValidatingField(validator);
                    }
                }
            }
        }

        /// <summary>
        /// Never cancels validation, so focus can still leave an empty required control.
        /// </summary>
        public static void NotNullValidating(object sender, CancelEventArgs e)
        {
            notNullValidate(sender);
        }

        public static void NotNullValidated(object sender, EventArgs e)
        {
            notNullValidate(sender);
        }

        /// <summary>
        /// First asks the owning form to re-run isAllInput, then, when NotNull is set, shows or
        /// clears a required message by control type.
        /// </summary>
        private static void notNullValidate(object sender)
        {
            MyValidation validator = ((Control)sender).Tag as MyValidation;
            if (validator == null) return;
            forOneTableAddEditBaseForm baseForm = validator.Form as forOneTableAddEditBaseForm;
            if (baseForm != null)
            {
                baseForm.isAllInput();
            }
            else
            {
                IforMasterDetailTableViewAddEditBaseForm baseFormMaster = validator.Form as IforMasterDetailTableViewAddEditBaseForm;
                if (baseFormMaster != null)
                {
                    baseFormMaster.isAllInput();
                }
            }
            if (validator != null)
            {
                TextBox textbox = sender as TextBox;
                if (textbox != null)
                {
                    // Without NotNull, the text box gets no message here.
                    if (validator.NotNull)
                    {
                        if (textbox.Text.Length == 0)
                        {
                            validator.showMessageIfError((Control)sender, "Это поле обязательно должно быть заполнено");
                            // Besides the message, an empty required text box also nulls its bound
                            // model field.
                            clearValidatingField(validator);
                        }
                        else
                        {
                            validator.clearMessage((Control)sender);
                        }
                    }
                }
                else
                {
                    DateTextBox.DateTextBox dateBox = sender as DateTextBox.DateTextBox;
                    if (dateBox != null)
                    {
                        if (validator.NotNull)
                        {
                            if (dateBox.TextValue.Length == 0)
                            {
                                validator.showMessageIfError((Control)sender, "Не задана дата");
                                clearValidatingField(validator);
                            }
                            else
                            {
                                validator.clearMessage((Control)sender);
                            }
                        }
                    }
                    // These type checks are separate ifs rather than else-ifs, so a control
                    // matching several types gets each matching check.
                    ComboBox combo = sender as ComboBox;
                    if (combo != null)
                    {
                        if (validator.NotNull)
                        {
                            // A combo counts as empty when nothing is selected by value or its
                            // text is empty, e.g. typed text that matches no item leaves
                            // SelectedValue null.
                            if (combo.SelectedValue == null || combo.Text.Length == 0)
                            {
                                validator.showMessageIfError((Control)sender, "Не выбрано значение");
                                clearValidatingField(validator);
                            }
                            else
                            {
                                validator.clearMessage((Control)sender);
                            }
                        }
                    }
                    ExtendedComboBox.ExtendedComboBox ecb = sender as ExtendedComboBox.ExtendedComboBox;
                    if (ecb != null)
                    {
                            if (validator.NotNull)
                            {
                                if (ecb.SelectedValue == null || ecb.Text.Length == 0)
                                {
                                    validator.showMessageIfError((Control)sender, "Не выбрано значение");
                                    clearValidatingField(validator);
                                }
                                else
                                {
                                    validator.clearMessage((Control)sender);
                                }
                            }
                    }
                    TextBoxWithButton.TextBoxWithButton tbwb = sender as TextBoxWithButton.TextBoxWithButton;
                    if (tbwb != null)
                    {
                            if (validator.NotNull)
                            {
                                // Unlike the other required checks, an empty TextBoxWithButton
                                // gets the message but its model field is not cleared.
                                if (tbwb.Text.Length == 0)
                                {
                                    validator.showMessageIfError((Control)sender, "Не выбрано значение");
                                }
                                else
                                {
                                    validator.clearMessage((Control)sender);
                                }
                            }
                    }
                }
            }
        }
    }
}
