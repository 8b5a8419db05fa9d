/*
 * Edits one SALDO row: the employee, the finance source, the date, and the debit and credit sums.
 * The full constructor builds the controls and then runs the filling and binding sequence on the
 * given row. The employee box is read-only, so its value is set only through the picker opened by
 * a click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Saldo
{
    /// <summary>
    /// Сальдо співробітника. The controls are bound to the row by their names (SQLFIELDSINFOARRAY.COMPONENT).
    /// </summary>
    public class SaldoAddEditForm : forOneTableAddEditBaseForm
    {
        private Label fioLbl;
        private TextBox fioTxtBox;
        private Label sourcefinanceLbl;
        private ComboBox sourcefinanceCBox;
        private Label ondatesaldoLbl;
        private DateTextBox.DateTextBox ondatesaldoDTxtBox;
        private Label sumdebLbl;
        private TextBox sumdebTxtBox;
        private Label sumkreLbl;
        private TextBox sumkreTxtBox;
        private IContainer components = null;

        /// <summary>
        /// Builds the controls only, with no model and no binding.
        /// </summary>
        public SaldoAddEditForm()
        {
            InitializeComponent();
        }

        public SaldoAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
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
            // Reads the link arrays from the database for this form's controls.
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Opens the SOTRUDNIK list to pick the value of ID_SOTRUDNIK.
        /// </summary>
        private void fioTxtBox_Click(object sender, EventArgs e)
        {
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
        /// Control names are what tie each control to its column, so renaming one here breaks its
        /// binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.fioLbl = new System.Windows.Forms.Label();
            this.fioTxtBox = new System.Windows.Forms.TextBox();
            this.sourcefinanceLbl = new System.Windows.Forms.Label();
            this.sourcefinanceCBox = new System.Windows.Forms.ComboBox();
            this.ondatesaldoLbl = new System.Windows.Forms.Label();
            this.ondatesaldoDTxtBox = new DateTextBox.DateTextBox();
            this.sumdebLbl = new System.Windows.Forms.Label();
            this.sumdebTxtBox = new System.Windows.Forms.TextBox();
            this.sumkreLbl = new System.Windows.Forms.Label();
            this.sumkreTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 176);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Controls.Add(this.fioTxtBox);
            this.dataPanel.Controls.Add(this.sourcefinanceLbl);
            this.dataPanel.Controls.Add(this.sourcefinanceCBox);
            this.dataPanel.Controls.Add(this.ondatesaldoLbl);
            this.dataPanel.Controls.Add(this.ondatesaldoDTxtBox);
            this.dataPanel.Controls.Add(this.sumdebLbl);
            this.dataPanel.Controls.Add(this.sumdebTxtBox);
            this.dataPanel.Controls.Add(this.sumkreLbl);
            this.dataPanel.Controls.Add(this.sumkreTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(600, 176);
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
            // sourcefinanceLbl
            // 
            this.sourcefinanceLbl.AutoSize = true;
            this.sourcefinanceLbl.Location = new System.Drawing.Point(12, 41);
            this.sourcefinanceLbl.Name = "sourcefinanceLbl";
            this.sourcefinanceLbl.Text = "Стаття фінансування";
            // 
            // sourcefinanceCBox
            // 
            this.sourcefinanceCBox.Location = new System.Drawing.Point(180, 38);
            this.sourcefinanceCBox.Name = "sourcefinanceCBox";
            this.sourcefinanceCBox.Size = new System.Drawing.Size(380, 24);
            this.sourcefinanceCBox.TabIndex = 1;
            // 
            // ondatesaldoLbl
            // 
            this.ondatesaldoLbl.AutoSize = true;
            this.ondatesaldoLbl.Location = new System.Drawing.Point(12, 71);
            this.ondatesaldoLbl.Name = "ondatesaldoLbl";
            this.ondatesaldoLbl.Text = "На дату";
            // 
            // ondatesaldoDTxtBox
            // 
            this.ondatesaldoDTxtBox.Location = new System.Drawing.Point(180, 68);
            this.ondatesaldoDTxtBox.Name = "ondatesaldoDTxtBox";
            this.ondatesaldoDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.ondatesaldoDTxtBox.TabIndex = 2;
            this.ondatesaldoDTxtBox.TextValue = "";
            // 
            // sumdebLbl
            // 
            this.sumdebLbl.AutoSize = true;
            this.sumdebLbl.Location = new System.Drawing.Point(12, 109);
            this.sumdebLbl.Name = "sumdebLbl";
            this.sumdebLbl.Text = "Дебет";
            // 
            // sumdebTxtBox
            // 
            this.sumdebTxtBox.Location = new System.Drawing.Point(180, 106);
            this.sumdebTxtBox.Name = "sumdebTxtBox";
            this.sumdebTxtBox.Size = new System.Drawing.Size(150, 24);
            this.sumdebTxtBox.TabIndex = 3;
            // 
            // sumkreLbl
            // 
            this.sumkreLbl.AutoSize = true;
            this.sumkreLbl.Location = new System.Drawing.Point(12, 139);
            this.sumkreLbl.Name = "sumkreLbl";
            this.sumkreLbl.Text = "Кредит";
            // 
            // sumkreTxtBox
            // 
            this.sumkreTxtBox.Location = new System.Drawing.Point(180, 136);
            this.sumkreTxtBox.Name = "sumkreTxtBox";
            this.sumkreTxtBox.Size = new System.Drawing.Size(150, 24);
            this.sumkreTxtBox.TabIndex = 4;
            // 
            // SaldoAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 236);
            this.Name = "SaldoAddEditForm";
            this.Text = "Редагування : Сальдо співробітника";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
