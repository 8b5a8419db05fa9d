/*
 * Edits one row of an order document type: its number, name and accrual code. InitializeComponent
 * places the controls in dataPanel. The data constructor then fills them and binds them to the
 * active row by control Name. The code box takes its value from the SNU list through selectValue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.TypeOrderDoc
{
    /// <summary>
    /// Тип документа наказу. The controls are bound to the row by their names (SQLFIELDSINFOARRAY.COMPONENT).
    /// </summary>
    public class TypeOrderDocAddEditForm : forOneTableAddEditBaseForm
    {
        private Label ntypeorderdocLbl;
        private TextBox ntypeorderdocTxtBox;
        private Label nametypeorderdocLbl;
        private TextBox nametypeorderdocTxtBox;
        private Label codesnuLbl;
        private TextBoxWithButton.TextBoxWithButton codesnuTxtBox;
        private IContainer components = null;

        /// <summary>
        /// Lays out the controls without a data model, so nothing is filled or bound.
        /// </summary>
        public TypeOrderDocAddEditForm()
        {
            InitializeComponent();
        }

        public TypeOrderDocAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because filling and binding need the controls.
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Order matters: base setup, then the link arrays, then the filling properties, and the
        /// row binding last.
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

        private void codesnuTxtBox_Click(object sender, EventArgs e)
        {
            // The accrual code of the order type is picked from SNU into ID_SNU.
            selectValue("SNU", "ID_SNU");
        }

        /// <summary>
        /// components is never assigned, so disposal normally goes straight to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three rows 30 pixels apart, starting at y = 8. dataPanel is 108 pixels high and
        /// buttonsPanel starts at y = 108, directly below it, inside the 190-pixel client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.ntypeorderdocLbl = new System.Windows.Forms.Label();
            this.ntypeorderdocTxtBox = new System.Windows.Forms.TextBox();
            this.nametypeorderdocLbl = new System.Windows.Forms.Label();
            this.nametypeorderdocTxtBox = new System.Windows.Forms.TextBox();
            this.codesnuLbl = new System.Windows.Forms.Label();
            this.codesnuTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 108);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.ntypeorderdocLbl);
            this.dataPanel.Controls.Add(this.ntypeorderdocTxtBox);
            this.dataPanel.Controls.Add(this.nametypeorderdocLbl);
            this.dataPanel.Controls.Add(this.nametypeorderdocTxtBox);
            this.dataPanel.Controls.Add(this.codesnuLbl);
            this.dataPanel.Controls.Add(this.codesnuTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(600, 108);
            // 
            // ntypeorderdocLbl
            // 
            this.ntypeorderdocLbl.AutoSize = true;
            this.ntypeorderdocLbl.Location = new System.Drawing.Point(12, 11);
            this.ntypeorderdocLbl.Name = "ntypeorderdocLbl";
            this.ntypeorderdocLbl.Text = "№";
            // 
            // ntypeorderdocTxtBox
            // 
            this.ntypeorderdocTxtBox.Location = new System.Drawing.Point(180, 8);
            this.ntypeorderdocTxtBox.Name = "ntypeorderdocTxtBox";
            this.ntypeorderdocTxtBox.Size = new System.Drawing.Size(100, 24);
            this.ntypeorderdocTxtBox.TabIndex = 0;
            // 
            // nametypeorderdocLbl
            // 
            this.nametypeorderdocLbl.AutoSize = true;
            this.nametypeorderdocLbl.Location = new System.Drawing.Point(12, 41);
            this.nametypeorderdocLbl.Name = "nametypeorderdocLbl";
            this.nametypeorderdocLbl.Text = "Назва";
            // 
            // nametypeorderdocTxtBox
            // 
            this.nametypeorderdocTxtBox.Location = new System.Drawing.Point(180, 38);
            this.nametypeorderdocTxtBox.Name = "nametypeorderdocTxtBox";
            this.nametypeorderdocTxtBox.Size = new System.Drawing.Size(380, 24);
            this.nametypeorderdocTxtBox.TabIndex = 1;
            // 
            // codesnuLbl
            // 
            this.codesnuLbl.AutoSize = true;
            this.codesnuLbl.Location = new System.Drawing.Point(12, 71);
            this.codesnuLbl.Name = "codesnuLbl";
            this.codesnuLbl.Text = "Код нарахування";
            // 
            // codesnuTxtBox
            // 
            this.codesnuTxtBox.Location = new System.Drawing.Point(180, 68);
            this.codesnuTxtBox.Name = "codesnuTxtBox";
            this.codesnuTxtBox.Size = new System.Drawing.Size(130, 26);
            this.codesnuTxtBox.TabIndex = 2;
            this.codesnuTxtBox.Click += new System.EventHandler(this.codesnuTxtBox_Click);
            // 
            // TypeOrderDocAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 190);
            this.Name = "TypeOrderDocAddEditForm";
            this.Text = "Редагування : Тип документа наказу";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
