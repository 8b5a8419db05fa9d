/*
 * Provides a date entry control made of a text box with a narrow drop-down date picker beside it.
 * Typing is limited to digits and backspace, and a separator is added before the third and sixth
 * digits. A two-digit year is widened to four digits by Enter or by validation. On validation,
 * text that DateTime.TryParse rejects is replaced with the last day of the previous month. The
 * picker's CloseUp copies its text into the box, and TextValue gives callers read and write access
 * with the same checks.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace DateTextBox
{
    public class DateTextBox : UserControl
    {
        /// <summary>
        /// Length of a full date such as 05.03.2024. It caps typed input through MaxLength and is
        /// the cut point when a time part is stripped.
        /// </summary>
        protected const int dateLength = 10;

        protected string dateSeparator;
        /// <summary>
        /// Backspace as KeyPress reports it, so deletions pass the digit filter and never trigger
        /// separator insertion.
        /// </summary>
        protected string DelChar;

        public DateTextBox()
        {
            InitializeComponent();
            dateSeparator = ".";
            DelChar = "\b";
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Passes focus to the inner text box, since the UserControl itself takes no typing.
            this.displayTextBox.Focus();
        }
        
        protected override void OnTabIndexChanged(EventArgs e)
        {
            base.OnTabIndexChanged(e);
            this.displayTextBox.TabIndex = TabIndex;
        }

        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            this.displayTextBox.TabStop = TabStop;
        }

        /// <summary>
        /// Hands subscribers straight to the inner text box, so callers see the keys typed into it.
        /// </summary>
        public event KeyEventHandler KeyDown
        {
            add
            {
                this.displayTextBox.KeyDown += value;
            }
            remove
            {
                this.displayTextBox.KeyDown -= value;
            }
        }

        private void displayDateTimePicker_CloseUp(object sender, EventArgs e)
        {
            displayTextBox.Text = displayDateTimePicker.Text;
        }

        private bool isDotPosition(int pos)
        {
            return (pos == 2 || pos == 5);
        }

        private bool isNotDel(string key)
        {
            return (key != DelChar);
        }

        private void addSymbol(string sym)
        {
            displayTextBox.Text += sym;
            displayTextBox.SelectionStart = displayTextBox.TextLength;
        }

        /// <summary>
        /// Setting KeyChar to '\0' makes the text box ignore the key. At length 2 or 5 the
        /// separator and digit are appended here and the original key is swallowed, so "12" plus 0
        /// becomes "12.0". addSymbol always appends at the end, whatever the caret position.
        /// </summary>
        private void displayTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string allowedSymbols = "0123456789";
            string str = e.KeyChar.ToString();

            if (!allowedSymbols.Contains(str) && !str.Equals(DelChar))
            {
                e.KeyChar = '\0';
                return;
            }
            if (isDotPosition(displayTextBox.Text.Length) && isNotDel(str))
            {
                addSymbol(dateSeparator.ToString());
                addSymbol(str);
                e.KeyChar = '\0';
            }
        }

        private bool isYearInputComplete(int p, bool isLongFormat)
        {
            if (isLongFormat)
            {
                return (p == 9);
            }
            else
            {
                return (p == 7);
            }
        }

        private bool isMonthInputComplete(int p)
        {
            return false;
        }

        private bool isDayInputComplete(int p)
        {
            return false;
        }

        private void displayTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The check passes only when the text is 8 characters long, which is the short
                // form such as 01.02.24.
                if (isYearInputComplete(displayTextBox.TextLength - 1, false))
                {
                    AutoCompleteYearInput();
                }
            }
        }

        private void AutoCompleteYearInput()
        {
            string str;
            // Offset 6 is just after the second separator, so 01.02.24 becomes 01.02.2024.
            str = displayTextBox.Text.Insert(6, "20");
            displayTextBox.Text = str;
            displayTextBox.SelectionStart = displayTextBox.TextLength;
        }

        public string TextValue
        {
            get { return displayTextBox.Text; }
            set 
            {
                displayTextBox.Text = value; 
                string str = displayTextBox.Text;
                str = deleteTimeTeplate(str);
                displayTextBox.Text = str;
                // TryParse uses the current culture, and empty text counts as valid, so only text
                // that is non-empty and unparseable is cleared.
                if (!isCorrectDateValue()) displayTextBox.Text = "";
            }
        }

        private static string deleteTimeTeplate(string textValue)
        {
            string timeCompanentLintTemplate = " 0:00:00";
            if (textValue.Contains(timeCompanentLintTemplate))
            {
                // Keeps the first 10 characters, so 05.03.2024 0:00:00 becomes 05.03.2024.
                textValue = textValue.Substring(0, dateLength);
            }
            return textValue;
        }

        public bool isCorrectDateValue()
        {
            DateTime dt = new DateTime();
            return DateTime.TryParse(displayTextBox.Text, out dt) || displayTextBox.TextLength == 0;
        }

        private void displayTextBox_Validating(object sender, CancelEventArgs e)
        {
            if (isYearInputComplete(displayTextBox.TextLength - 1, false))
            {
                AutoCompleteYearInput();
            }
            if (!isCorrectDateValue())
            {
                DateTime dt = DateTime.Now;
                // Builds the first day of the current month. Stepping back one day then gives the
                // last day of the previous month: in a day-first culture, a current date in March
                // 2024 yields 29 Feb 2024. The result passes through the TextValue setter, so it
                // is checked once more.
                string goodDate = "01" + "." + dt.Month.ToString("00") + "." + dt.Year.ToString();
                DateTime.TryParse(goodDate, out dt);
                TextValue = dt.AddDays(-1).ToShortDateString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The text box sits left of a 24-pixel-wide picker. The picker has TabStop off, so tabbing
        /// stops only on the text box.
        /// </summary>
        private void InitializeComponent()
        {
            this.displayTextBox = new System.Windows.Forms.TextBox();
            this.displayDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // displayTextBox
            // 
            this.displayTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.displayTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.displayTextBox.Location = new System.Drawing.Point(4, 6);
            this.displayTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.displayTextBox.MaxLength = dateLength;
            this.displayTextBox.Name = "displayTextBox";
            this.displayTextBox.Size = new System.Drawing.Size(68, 22);
            this.displayTextBox.TabIndex = 0;
            this.displayTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.displayTextBox_KeyPress);
            this.displayTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.displayTextBox_Validating);
            this.displayTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.displayTextBox_KeyDown);
            // 
            // displayDateTimePicker
            // 
            this.displayDateTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.displayDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.displayDateTimePicker.Location = new System.Drawing.Point(75, 6);
            this.displayDateTimePicker.Margin = new System.Windows.Forms.Padding(4);
            this.displayDateTimePicker.Name = "displayDateTimePicker";
            this.displayDateTimePicker.Size = new System.Drawing.Size(24, 22);
            this.displayDateTimePicker.TabIndex = 1;
            this.displayDateTimePicker.TabStop = false;
            this.displayDateTimePicker.CloseUp += new System.EventHandler(this.displayDateTimePicker_CloseUp);
            // 
            // DateTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.displayDateTimePicker);
            this.Controls.Add(this.displayTextBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DateTextBox";
            this.Size = new System.Drawing.Size(105, 33);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBox displayTextBox;
        private DateTimePicker displayDateTimePicker;
        private System.ComponentModel.IContainer components = null;
    }
}
