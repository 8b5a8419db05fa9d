/*
 * Edits one line of a one-time-part order, holding just the employee and the sum. The controls are
 * bound to row activeRow of the given model by the inherited setup methods. The employee box is
 * read-only and is filled through the SOTRUDNIK picker that a click opens.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.OrderDocForOnce
{
    /// <summary>
    /// Рядок наказу для разової частини. The controls are bound to the row by their names (SQLFIELDSINFOARRAY.COMPONENT).
    /// </summary>
    public class OrderDocForOnceDetAddEditForm : forOneTableAddEditBaseForm
    {
        private Label fioLbl;
        private TextBox fioTxtBox;
        private Label amountLbl;
        private TextBox amountTxtBox;
        private IContainer components = null;

        /// <summary>
        /// Only creates the controls; nothing is bound until the data constructor is used.
        /// </summary>
        public OrderDocForOnceDetAddEditForm()
        {
            InitializeComponent();
        }

        public OrderDocForOnceDetAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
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

        /// <summary>
        /// Opens the SOTRUDNIK list to pick the value of ID_SOTRUDNIK.
        /// </summary>
        private void fioTxtBox_Click(object sender, EventArgs e)
        {
            // A click is the way to set the employee, since fioTxtBox is read-only.
            this.selectValue("SOTRUDNIK", "ID_SOTRUDNIK");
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
        /// Binding goes by each control's Name, so a rename here must still match the COMPONENT
        /// entry of its field.
        /// </summary>
        private void InitializeComponent()
        {
            this.fioLbl = new System.Windows.Forms.Label();
            this.fioTxtBox = new System.Windows.Forms.TextBox();
            this.amountLbl = new System.Windows.Forms.Label();
            this.amountTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 78);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Controls.Add(this.fioTxtBox);
            this.dataPanel.Controls.Add(this.amountLbl);
            this.dataPanel.Controls.Add(this.amountTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(600, 78);
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(12, 11);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Text = "Співробітник";
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Location = new System.Drawing.Point(180, 8);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.Size = new System.Drawing.Size(380, 24);
            this.fioTxtBox.TabIndex = 0;
            this.fioTxtBox.ReadOnly = true;
            this.fioTxtBox.Click += new System.EventHandler(this.fioTxtBox_Click);
            // 
            // amountLbl
            // 
            this.amountLbl.AutoSize = true;
            this.amountLbl.Location = new System.Drawing.Point(12, 41);
            this.amountLbl.Name = "amountLbl";
            this.amountLbl.Text = "Сума";
            // 
            // amountTxtBox
            // 
            this.amountTxtBox.Location = new System.Drawing.Point(180, 38);
            this.amountTxtBox.Name = "amountTxtBox";
            this.amountTxtBox.Size = new System.Drawing.Size(150, 24);
            this.amountTxtBox.TabIndex = 1;
            // 
            // OrderDocForOnceDetAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 138);
            this.Name = "OrderDocForOnceDetAddEditForm";
            this.Text = "Редагування : Рядок наказу для разової частини";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
