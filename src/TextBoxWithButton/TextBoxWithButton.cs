/*
 * A composite control that pairs a text box with a "..." button and exposes them as one input.
 * Text, ReadOnly and the KeyDown and TextChanged events are forwarded to the inner text box. A
 * button click or Ctrl+Enter in the text box raises BtnClick, which Click shares, with this
 * control as the sender. On resize, the text box stretches or shrinks by the change in width, and
 * the button is kept just to its right.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TextBoxWithButton
{
    public class TextBoxWithButton : UserControl
    {
        private IContainer components = null;

        /// <summary>
        /// Control width seen at the last resize, so SizeChanged can work out the change in width.
        /// </summary>
        protected int width;

        public override string Text
        {
            get { return TextValue; }
            set { TextValue = value; }
        }

        public string TextValue
        {
            get { return displayTxtBox.Text; }
            set { displayTxtBox.Text = value; }
        }

        [Browsable(true)]
        public bool ReadOnly
        {
            get { return displayTxtBox.ReadOnly; }
            set { displayTxtBox.ReadOnly = value; }
        }

        public TextBoxWithButton()
        {
            InitializeComponent();
            // Taken after InitializeComponent so the first resize compares against the
            // designer-set size.
            width = Size.Width;
        }

        // Enventhandling for Buttons COmmand
        public event EventHandler BtnClick;

        public void OnBtnClick(object sender, EventArgs ev)
        {
            if (BtnClick != null)
                BtnClick(sender, ev);
        }

        /// <summary>
        /// Handlers go onto the BtnClick list, so they fire for button clicks and Ctrl+Enter, not
        /// for clicks on the control's own surface.
        /// </summary>
        public event EventHandler Click
        {
            add
            {
                this.BtnClick += value;
            }
            remove
            {
                this.BtnClick -= value;
            }
        }

        public void OnClick(object sender, EventArgs ev)
        {
            if (BtnClick != null)
                BtnClick(sender, ev);
        }

        public event KeyEventHandler KeyDown
        {
            add { this.displayTxtBox.KeyDown += value; }
            remove { this.displayTxtBox.KeyDown -= value; }

        }

        public event EventHandler TextChanged
        {
            add { this.displayTxtBox.TextChanged += value; }
            remove { this.displayTxtBox.TextChanged -= value; }

        }

        // Overriding the Focus Handling
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Passes focus on to the text box so typing goes straight into it.
            this.displayTxtBox.Focus();
        }

        protected override void OnTabIndexChanged(EventArgs e)
        {
            base.OnTabIndexChanged(e);
            // The inner text box gets this control's tab index so tabbing reaches it in the
            // expected order.
            this.displayTxtBox.TabIndex = this.TabIndex;
        }


        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            this.displayTxtBox.TabStop = this.TabStop;
        }

        private void TextBoxWithButton_SizeChanged(object sender, EventArgs e)
        {
            // stretching Display Text Box
            if (width < this.Size.Width)
            {
                // With width 189 resized to 220, the box grows 148+31=179 and the button moves to
                // 1+179+3=183.
                displayTxtBox.Width = displayTxtBox.Size.Width + (this.Size.Width - width);
                displayBtn.Left = displayTxtBox.Left + displayTxtBox.Width + 3;
            }

            // shrinking Display Text Box
            if (width > this.Size.Width)
            {
                displayTxtBox.Width = displayTxtBox.Size.Width - (width - this.Size.Width);
                displayBtn.Left = displayTxtBox.Left + displayTxtBox.Width + 3;
            }

            // Stored so that the next resize applies only the new change in width.
            width = this.Size.Width;
        }

        private void displayBtn_Click(object sender, EventArgs e)
        {
            EventArgs em = new EventArgs();
            OnBtnClick(this, em);
        }

        private void displayTxtBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must be exactly Control, so Ctrl+Shift+Enter does not raise BtnClick.
            if (e.KeyCode == Keys.Return && e.Modifiers == Keys.Control)
            {
                EventArgs em = new EventArgs();
                OnBtnClick(this, em);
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.displayTxtBox = new System.Windows.Forms.TextBox();
            this.displayBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // displayTxtBox
            // 
            this.displayTxtBox.Location = new System.Drawing.Point(1, 1);
            this.displayTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.displayTxtBox.Name = "displayTxtBox";
            this.displayTxtBox.Size = new System.Drawing.Size(148, 24);
            this.displayTxtBox.TabIndex = 0;
            this.displayTxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.displayTxtBox_KeyDown);
            // 
            // displayBtn
            // 
            this.displayBtn.Location = new System.Drawing.Point(151, 1);
            this.displayBtn.Margin = new System.Windows.Forms.Padding(4);
            this.displayBtn.Name = "displayBtn";
            this.displayBtn.Size = new System.Drawing.Size(35, 24);
            this.displayBtn.TabIndex = 1;
            this.displayBtn.Text = "...";
            this.displayBtn.UseVisualStyleBackColor = true;
            this.displayBtn.Click += new System.EventHandler(this.displayBtn_Click);
            // 
            // TextBoxWithButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.displayBtn);
            this.Controls.Add(this.displayTxtBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TextBoxWithButton";
            this.Size = new System.Drawing.Size(189, 26);
            this.SizeChanged += new System.EventHandler(this.TextBoxWithButton_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Control Components

        private System.Windows.Forms.TextBox displayTxtBox;
        private System.Windows.Forms.Button displayBtn;

        #endregion
    }
}
