/*
 * Edits one row of the order-document types for the one-off part: a number, a name and an accrual
 * code picked from a lookup. The data constructor builds the controls first and then runs the
 * filling sequence. That sequence loads the link arrays from the database through this form and
 * binds the controls to the active row last. The code box's click opens the SNU lookup.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.TypeOrderDocForOnce
{
    /// <summary>
    /// Тип документа наказу для разової частини. The controls are bound to the row by their names (SQLFIELDSINFOARRAY.COMPONENT).
    /// </summary>
    public class TypeOrderDocForOnceAddEditForm : forOneTableAddEditBaseForm
    {
        private Label ntypeorderdocforonceLbl;
        private TextBox ntypeorderdocforonceTxtBox;
        private Label nametypeorderdocforonceLbl;
        private TextBox nametypeorderdocforonceTxtBox;
        private Label codesnuLbl;
        /// <summary>
        /// Its Click event is wired to codesnuTxtBox_Click in InitializeComponent.
        /// </summary>
        private TextBoxWithButton.TextBoxWithButton codesnuTxtBox;
        private IContainer components = null;

        /// <summary>
        /// Builds only the controls; no data model or row is bound.
        /// </summary>
        public TypeOrderDocForOnceAddEditForm()
        {
            InitializeComponent();
        }

        public TypeOrderDocForOnceAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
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

        /// <summary>
        /// Hands this form to the base, so the link arrays are filled from the database against it.
        /// </summary>
        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        private void codesnuTxtBox_Click(object sender, EventArgs e)
        {
            // The accrual code of the order type is picked from SNU into ID_SNU.
            selectValue("SNU", "ID_SNU");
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
        /// Control names must stay as they are, since binding goes by name. Tab order runs number
        /// (0), name (1), code (2). buttonsPanel starts at y = 108, the dataPanel height, so the
        /// buttons sit under the fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.ntypeorderdocforonceLbl = new System.Windows.Forms.Label();
            this.ntypeorderdocforonceTxtBox = new System.Windows.Forms.TextBox();
            this.nametypeorderdocforonceLbl = new System.Windows.Forms.Label();
            this.nametypeorderdocforonceTxtBox = new System.Windows.Forms.TextBox();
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
            this.dataPanel.Controls.Add(this.ntypeorderdocforonceLbl);
            this.dataPanel.Controls.Add(this.ntypeorderdocforonceTxtBox);
            this.dataPanel.Controls.Add(this.nametypeorderdocforonceLbl);
            this.dataPanel.Controls.Add(this.nametypeorderdocforonceTxtBox);
            this.dataPanel.Controls.Add(this.codesnuLbl);
            this.dataPanel.Controls.Add(this.codesnuTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(600, 108);
            // 
            // ntypeorderdocforonceLbl
            // 
            this.ntypeorderdocforonceLbl.AutoSize = true;
            this.ntypeorderdocforonceLbl.Location = new System.Drawing.Point(12, 11);
            this.ntypeorderdocforonceLbl.Name = "ntypeorderdocforonceLbl";
            this.ntypeorderdocforonceLbl.Text = "№";
            // 
            // ntypeorderdocforonceTxtBox
            // 
            this.ntypeorderdocforonceTxtBox.Location = new System.Drawing.Point(180, 8);
            this.ntypeorderdocforonceTxtBox.Name = "ntypeorderdocforonceTxtBox";
            this.ntypeorderdocforonceTxtBox.Size = new System.Drawing.Size(100, 24);
            this.ntypeorderdocforonceTxtBox.TabIndex = 0;
            // 
            // nametypeorderdocforonceLbl
            // 
            this.nametypeorderdocforonceLbl.AutoSize = true;
            this.nametypeorderdocforonceLbl.Location = new System.Drawing.Point(12, 41);
            this.nametypeorderdocforonceLbl.Name = "nametypeorderdocforonceLbl";
            this.nametypeorderdocforonceLbl.Text = "Назва";
            // 
            // nametypeorderdocforonceTxtBox
            // 
            this.nametypeorderdocforonceTxtBox.Location = new System.Drawing.Point(180, 38);
            this.nametypeorderdocforonceTxtBox.Name = "nametypeorderdocforonceTxtBox";
            this.nametypeorderdocforonceTxtBox.Size = new System.Drawing.Size(380, 24);
            this.nametypeorderdocforonceTxtBox.TabIndex = 1;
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
            // TypeOrderDocForOnceAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 190);
            this.Name = "TypeOrderDocForOnceAddEditForm";
            this.Text = "Редагування : Тип документа наказу для разової частини";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
