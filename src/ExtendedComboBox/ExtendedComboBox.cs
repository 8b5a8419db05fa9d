/*
 * A user control that wraps a ComboBox with an add button ("+") and a clear button ("X") beside
 * it, and exposes the inner list's data binding, selection and events as its own. The ShowAddBtn
 * and ShowClearBtn setters rearrange the buttons and call Resizing, which fits the control around
 * its rightmost visible child. The SizeChanged handler then stretches or shrinks the combo and
 * shifts the buttons to match the outer width. The width and height fields hold the last accepted
 * size and are shared by both paths. The add button and Ctrl+Enter raise the control's Click
 * event; the clear button raises ClearClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ExtendedComboBox
{
    [DefaultEvent("Click")]
    [Description("ComboBox c 2 кнопками")]
    [DefaultProperty("Text")]
    public class ExtendedComboBox : UserControl
    {
        #region Property

        //высота и ширина
        protected int width;
        protected int height;
        protected bool showAddBtn;
        protected bool showClearBtn;
        protected bool textValueCursorEnable;

        /// <summary>
        /// Set only by TryDataBinding and read through the CurrencyManager property; it keeps its
        /// old value when no binding is attempted.
        /// </summary>
        protected CurrencyManager currencyManager;

        public CurrencyManager CurrencyManager
        {
            get { return currencyManager; }
        }

        /// <summary>
        /// Backing delegate for ClearClick, invoked by removeBtn_Click.
        /// </summary>
        protected event EventHandler onClearClick;
        #endregion

        #region Show property

        [Description("кнопка добавления новой записи в выпадающий список")]
        [Category("Buttons")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ShowAddBtn
        {
            get
            {
                return showAddBtn;
            }
            set
            {
                showAddBtn = value;
                // Places the clear button 3 px right of whichever child now sits before it. Hiding
                // the add button gives 0 + 170 + 3 = 173 with the default combo width.
                if (showAddBtn)
                    {
                        addBtn.Visible = true;
                        removeBtn.Left = this.addBtn.Location.X + this.addBtn.Width + 3;
                    }
                    else
                    {
                        addBtn.Visible = false;
                        removeBtn.Left = this.cmbBox.Location.X + this.cmbBox.Width + 3;
                    }
                Resizing();
            }

        }

        [Category("Buttons")]
        [Description("кнопка очистки выпадающего списока")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool ShowClearBtn
        {
            get
            {
                return showClearBtn;
            }
            set
            {
                showClearBtn = value;
                // Only visibility changes here; the clear button's position stays where the
                // ShowAddBtn setter put it.
                if (showClearBtn) removeBtn.Visible = true; else removeBtn.Visible = false;
                Resizing();
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("разрешен ли ввод текста с клавиатуры в выпадающий список")]
        [DefaultValue(true)]
        public bool TextValueCursorEnable
        {
            get { return textValueCursorEnable; }
            set
            {
                textValueCursorEnable = value;
                // DropDown lets the user type, with suggestions drawn from the list items.
                // DropDownList allows picking from the list only, so auto-complete is switched
                // off.
                if (textValueCursorEnable)
                {
                    cmbBox.DropDownStyle = ComboBoxStyle.DropDown;
                    cmbBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                    cmbBox.AutoCompleteSource = AutoCompleteSource.ListItems;
                }
                else
                {
                    cmbBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbBox.AutoCompleteMode = AutoCompleteMode.None;
                    cmbBox.AutoCompleteSource = AutoCompleteSource.None;
                }
            }
        }

        #endregion





        [Category("Appearance")]
        [Description("Текст в выпадающем списке")]
        public override string Text
        {
            get
            {
                return cmbBox.Text;
            }
            set
            {
                // Assignments are ignored while nothing is selected, so Text cannot set free text
                // on an empty selection.
                if (cmbBox.SelectedItem != null)
                {
                    cmbBox.Text = value;
                }
            }
        }





        #region дата биндинг
        [Browsable(true)]
        [Category("Data")]
        public object DataSource
        {
            get { return cmbBox.DataSource; }
            set
            {
                // Reassigning only when the reference differs avoids rebinding the same source and
                // calling TryDataBinding for nothing.
                if (cmbBox.DataSource != value)
                {
                    cmbBox.DataSource = value;

                    TryDataBinding();
                }
            }
        }

        void TryDataBinding()
        {
            #region
            bool trydb;

            // The binding manager is fetched only when a source is present and DisplayMember is
            // empty. In every other case currencyManager is left as it was.
            trydb = DataSource != null && string.IsNullOrEmpty(DisplayMember);
            if (trydb)
            {
                CurrencyManager cm;
                cm = (CurrencyManager)this.BindingContext[DataSource, DisplayMember];
                // Replaces the cached manager only when BindingContext returns a different
                // instance.
                trydb = currencyManager != cm;
                if (trydb)
                {
                    currencyManager = cm;
                }
            }
            #endregion
        }

        private void cm_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            string s = e.ToString();
        }

        private void cm_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            string s = e.ToString();
        }

        private void cm_PositionChanged(object sender, EventArgs e)
        {
            string s = e.ToString();
        }

        private void cm_ListChanged(object sender, ListChangedEventArgs e)
        {
            string s = e.ToString();
        }


        [Browsable(true)]
        [Category("Data")]
        public string DisplayMember
        {
            get { return cmbBox.DisplayMember; }
            set
            {
                cmbBox.DisplayMember = value;
                TryDataBinding();
            }
        }

        [Category("Data")]
        [Browsable(true)]
        public string ValueMember
        {
            get { return cmbBox.ValueMember; }
            set
            {
                cmbBox.ValueMember = value;
                TryDataBinding();
            }
        }



        #endregion

        
        [Browsable(true)]
        public event EventHandler ClearClick
        {
            // Subscribers receive the clear button as sender, because removeBtn_Click passes its
            // own sender through.
            add { onClearClick += value; }
            remove { onClearClick -= value; }
        }

        [Browsable(true)]
        public event EventHandler SelectedIndexChanged
        {
            // Forwarded events subscribe straight to the inner combo, so handlers see cmbBox as
            // sender, not this control.
            add { cmbBox.SelectedIndexChanged += value; }
            remove { cmbBox.SelectedIndexChanged -= value; }
        }

        [Browsable(true)]
        public event EventHandler SelectedValueChanged
        {
            add { cmbBox.SelectedValueChanged += value; }
            remove { cmbBox.SelectedValueChanged -= value; }
        }

        [Browsable(true)]
        public event EventHandler SelectionChangeCommitted
        {
            add { cmbBox.SelectionChangeCommitted += value; }
            remove { cmbBox.SelectionChangeCommitted -= value; }
        }
        [Browsable(true)]
        public event CancelEventHandler Validating
        {
            add { cmbBox.Validating += value; }
            remove { cmbBox.Validating -= value; }
        }

        [Browsable(true)]
        public event EventHandler Validated
        {
            add { cmbBox.Validated += value; }
            remove { cmbBox.Validated -= value; }
        }

        [Browsable(true)]
        public event EventHandler TextChanged
        {
            add { cmbBox.TextChanged += value; }
            remove { cmbBox.TextChanged -= value; }
        }



        #region выбросы событий

        private void ExtendedComboBox_FontChanged(object sender, EventArgs e)
        {
            // The combo does not follow the control's font on its own, so the font is copied
            // before the outer size is recomputed.
            cmbBox.Font = this.Font;
            Resizing();
        }

        void Resizing()
        {
            // Fits the control around its rightmost visible child: the clear button, then the add
            // button, then the combo. With the default layout this is 199 + 25 = 224 wide and 26
            // high. The field is written before this.Width, so the SizeChanged event this raises
            // finds no difference and changes nothing.
            if (showClearBtn)
            {
                width = removeBtn.Location.X + removeBtn.Width;
                height = this.removeBtn.Height;
                this.Width = width;
                this.Height = height;
            }
            else if (showAddBtn)
            {
                width = this.addBtn.Location.X + this.addBtn.Width;
                height = this.addBtn.Height;
                this.Width = width;
                this.Height = height;
            }
            else
            {
                width = this.cmbBox.Location.X + this.cmbBox.Width;
                height = this.cmbBox.Height;
                this.Width = width;
                this.Height = height;
            }
        }

        private void ExtendedComboBox_SizeChanged(object sender, EventArgs e)
        {
            // Widening moves every child by the difference. From 226 to 266 the combo grows
            // 170→210, the add button moves to 213 and the clear button 199→239.
            if (width < this.Size.Width)
            {
                cmbBox.Width += (this.Size.Width - width);
                addBtn.Left = cmbBox.Width + 3;
                removeBtn.Left += (this.Size.Width - width);
            }
            else if (width > this.Size.Width && 
                    width > 86 + this.addBtn.Width + this.removeBtn.Width)
            {
                cmbBox.Width = cmbBox.Width - (width - this.Size.Width);

                addBtn.Left = addBtn.Left - (width - this.Size.Width);
                removeBtn.Left = removeBtn.Left - (this.width - this.Size.Width);
            }
            else
            {
                this.Width = width;
            }
            // Takes the accepted width as the new baseline. The height is always forced back to
            // the stored one, so the control can only be resized horizontally.
            width = this.Width;
            if (height != this.Height) this.Height = height;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Passes focus on to the inner combo so that typing reaches it.
            cmbBox.Focus();
        }

        protected override void OnTabIndexChanged(EventArgs e)
        {
            base.OnTabIndexChanged(e);
            // Mirrors tab settings onto the combo, because the combo is the only child that takes
            // part in tab order.
            cmbBox.TabIndex = this.TabIndex;
        }
        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            cmbBox.TabStop = this.TabStop;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }


        #endregion выбросы событий

        private void addBtn_Click(object sender, EventArgs e)
        {
            EventArgs emptyE = new EventArgs();
            // Clicking "+" raises the control's own Click event, which is the default event in the
            // designer.
            this.OnClick(emptyE);
        }

        #region KeyBindings

        private void ExtendedComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Enter behaves like the add button, but only while that button is shown.
            if (e.KeyCode == Keys.Return && e.Modifiers == Keys.Control && showAddBtn)
            {
                EventArgs emptyE = new EventArgs();
                this.OnClick(emptyE);
            }
            else if (e.KeyCode == Keys.Back)
            {
                
                // Backspace with the whole text selected clears the selection. This also holds
                // when the text is empty, since both lengths are then zero.
                if (cmbBox.Text.Length == cmbBox.SelectedText.Length)
                {
                    cmbBox.SelectedItem = null;
                }
            }
        }

        public event KeyEventHandler KeyDown
        {
            add { cmbBox.KeyDown += value; }
            remove { cmbBox.KeyDown -= value; }
        }

        #endregion

        public object SelectedValue
        {
            get
            {
                return cmbBox.SelectedValue;
            }
            set
            {
                cmbBox.SelectedValue = value;
            }
        }

        public object SelectedItem
        {
            get
            {
                return cmbBox.SelectedItem;
            }
            set
            {
                cmbBox.SelectedItem = value;
            }
        }
        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void removeBtn_Click(object sender, EventArgs e)
        {
            // Only notifies subscribers; the list and selection are left unchanged here.
            if (onClearClick != null) onClearClick(sender, e);
        }

        /// <summary>
        /// Получит элемент сомбо бокс - стоковый
        /// </summary>
        /// <returns></returns>
        public ComboBox getComboBox()
        {
            // Changing the returned combo's size directly bypasses the width and height fields, so
            // the next SizeChanged works from a stale baseline.
            return cmbBox;
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ExtendedComboBox()
        {
            // Assigns the backing fields directly instead of the properties, so the designer
            // layout is kept and Resizing does not run. The width and height baseline is taken
            // from the designer size (226 × 28).
            InitializeComponent();
            showAddBtn = true;
            showClearBtn = true;
            textValueCursorEnable = true;
            cmbBox.DropDownStyle = ComboBoxStyle.DropDown;
            cmbBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            cmbBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            width = this.Width;
            height = this.Height;
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbBox = new System.Windows.Forms.ComboBox();
            this.addBtn = new System.Windows.Forms.Button();
            this.removeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbBox
            // 
            this.cmbBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbBox.FormattingEnabled = true;
            this.cmbBox.Location = new System.Drawing.Point(0, 0);
            this.cmbBox.Margin = new System.Windows.Forms.Padding(4);
            this.cmbBox.Name = "cmbBox";
            this.cmbBox.Size = new System.Drawing.Size(170, 26);
            this.cmbBox.TabIndex = 0;
            this.cmbBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExtendedComboBox_KeyDown);
            // 
            // addBtn
            // 
            this.addBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.addBtn.Location = new System.Drawing.Point(173, 0);
            this.addBtn.Margin = new System.Windows.Forms.Padding(4);
            this.addBtn.Name = "addBtn";
            this.addBtn.Size = new System.Drawing.Size(25, 26);
            this.addBtn.TabIndex = 1;
            this.addBtn.TabStop = false;
            this.addBtn.Text = "+";
            this.addBtn.UseVisualStyleBackColor = true;
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // removeBtn
            // 
            this.removeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.removeBtn.Location = new System.Drawing.Point(199, 0);
            this.removeBtn.Margin = new System.Windows.Forms.Padding(4);
            this.removeBtn.Name = "removeBtn";
            this.removeBtn.Size = new System.Drawing.Size(25, 26);
            this.removeBtn.TabIndex = 2;
            this.removeBtn.TabStop = false;
            this.removeBtn.Text = "X";
            this.removeBtn.UseVisualStyleBackColor = true;
            this.removeBtn.Click += new System.EventHandler(this.removeBtn_Click);
            // 
            // ExtendedComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.removeBtn);
            this.Controls.Add(this.addBtn);
            this.Controls.Add(this.cmbBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ExtendedComboBox";
            this.Size = new System.Drawing.Size(226, 28);
            this.FontChanged += new System.EventHandler(this.ExtendedComboBox_FontChanged);
            this.SizeChanged += new System.EventHandler(this.ExtendedComboBox_SizeChanged);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Created and laid out in InitializeComponent; every wrapper member reads them, so they
        /// must exist before any property is set.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbBox;
        private System.Windows.Forms.Button addBtn;
        private System.Windows.Forms.Button removeBtn;

        #endregion

    }
}
