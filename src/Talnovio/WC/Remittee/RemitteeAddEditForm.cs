/*
 * An edit card for one remittee row, whose controls are bound to row activeRow by the base form's
 * filling sequence, which runs in the constructor after the controls exist.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Remittee
{
    /// <summary>
    /// Отримувач по виконавчому листу. The controls are bound to the row by their names (SQLFIELDSINFOARRAY.COMPONENT).
    /// </summary>
    public class RemitteeAddEditForm : forOneTableAddEditBaseForm
    {
        private Label fioremitteeLbl;
        private TextBox fioremitteeTxtBox;
        private Label innLbl;
        private TextBox innTxtBox;
        private Label typealimtaxLbl;
        private ComboBox typealimtaxCBox;
        private Label postageLbl;
        private TextBox postageTxtBox;
        private Label adressLbl;
        private TextBox adressTxtBox;
        private Label nreestrLbl;
        private TextBox nreestrTxtBox;
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls; no row is bound and no link arrays are read.
        /// </summary>
        public RemitteeAddEditForm()
        {
            InitializeComponent();
        }

        public RemitteeAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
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
            // Reads the link arrays from the database for the controls of this form.
            base.fillArrayLinksFromDB(this);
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
        /// Control names set here are what binding matches on, so renaming a text box or combo box
        /// detaches it from its field.
        /// </summary>
        private void InitializeComponent()
        {
            this.fioremitteeLbl = new System.Windows.Forms.Label();
            this.fioremitteeTxtBox = new System.Windows.Forms.TextBox();
            this.innLbl = new System.Windows.Forms.Label();
            this.innTxtBox = new System.Windows.Forms.TextBox();
            this.typealimtaxLbl = new System.Windows.Forms.Label();
            this.typealimtaxCBox = new System.Windows.Forms.ComboBox();
            this.postageLbl = new System.Windows.Forms.Label();
            this.postageTxtBox = new System.Windows.Forms.TextBox();
            this.adressLbl = new System.Windows.Forms.Label();
            this.adressTxtBox = new System.Windows.Forms.TextBox();
            this.nreestrLbl = new System.Windows.Forms.Label();
            this.nreestrTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 198);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.fioremitteeLbl);
            this.dataPanel.Controls.Add(this.fioremitteeTxtBox);
            this.dataPanel.Controls.Add(this.innLbl);
            this.dataPanel.Controls.Add(this.innTxtBox);
            this.dataPanel.Controls.Add(this.typealimtaxLbl);
            this.dataPanel.Controls.Add(this.typealimtaxCBox);
            this.dataPanel.Controls.Add(this.postageLbl);
            this.dataPanel.Controls.Add(this.postageTxtBox);
            this.dataPanel.Controls.Add(this.adressLbl);
            this.dataPanel.Controls.Add(this.adressTxtBox);
            this.dataPanel.Controls.Add(this.nreestrLbl);
            this.dataPanel.Controls.Add(this.nreestrTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(600, 198);
            // 
            // fioremitteeLbl
            // 
            this.fioremitteeLbl.AutoSize = true;
            this.fioremitteeLbl.Location = new System.Drawing.Point(12, 11);
            this.fioremitteeLbl.Name = "fioremitteeLbl";
            this.fioremitteeLbl.Text = "ПІБ отримувача";
            // 
            // fioremitteeTxtBox
            // 
            this.fioremitteeTxtBox.Location = new System.Drawing.Point(180, 8);
            this.fioremitteeTxtBox.Name = "fioremitteeTxtBox";
            this.fioremitteeTxtBox.Size = new System.Drawing.Size(380, 24);
            this.fioremitteeTxtBox.TabIndex = 0;
            // 
            // innLbl
            // 
            this.innLbl.AutoSize = true;
            this.innLbl.Location = new System.Drawing.Point(12, 41);
            this.innLbl.Name = "innLbl";
            this.innLbl.Text = "ІПН";
            // 
            // innTxtBox
            // 
            this.innTxtBox.Location = new System.Drawing.Point(180, 38);
            this.innTxtBox.Name = "innTxtBox";
            this.innTxtBox.Size = new System.Drawing.Size(150, 24);
            this.innTxtBox.TabIndex = 1;
            // 
            // typealimtaxLbl
            // 
            this.typealimtaxLbl.AutoSize = true;
            this.typealimtaxLbl.Location = new System.Drawing.Point(12, 71);
            this.typealimtaxLbl.Name = "typealimtaxLbl";
            this.typealimtaxLbl.Text = "Тип перерахування";
            // 
            // typealimtaxCBox
            // 
            this.typealimtaxCBox.Location = new System.Drawing.Point(180, 68);
            this.typealimtaxCBox.Name = "typealimtaxCBox";
            this.typealimtaxCBox.Size = new System.Drawing.Size(380, 24);
            this.typealimtaxCBox.TabIndex = 2;
            // 
            // postageLbl
            // 
            this.postageLbl.AutoSize = true;
            this.postageLbl.Location = new System.Drawing.Point(12, 101);
            this.postageLbl.Name = "postageLbl";
            this.postageLbl.Text = "Поштовий індекс";
            // 
            // postageTxtBox
            // 
            this.postageTxtBox.Location = new System.Drawing.Point(180, 98);
            this.postageTxtBox.Name = "postageTxtBox";
            this.postageTxtBox.Size = new System.Drawing.Size(100, 24);
            this.postageTxtBox.TabIndex = 3;
            // 
            // adressLbl
            // 
            this.adressLbl.AutoSize = true;
            this.adressLbl.Location = new System.Drawing.Point(12, 131);
            this.adressLbl.Name = "adressLbl";
            this.adressLbl.Text = "Адреса";
            // 
            // adressTxtBox
            // 
            this.adressTxtBox.Location = new System.Drawing.Point(180, 128);
            this.adressTxtBox.Name = "adressTxtBox";
            this.adressTxtBox.Size = new System.Drawing.Size(380, 24);
            this.adressTxtBox.TabIndex = 4;
            // 
            // nreestrLbl
            // 
            this.nreestrLbl.AutoSize = true;
            this.nreestrLbl.Location = new System.Drawing.Point(12, 161);
            this.nreestrLbl.Name = "nreestrLbl";
            this.nreestrLbl.Text = "№ реєстру";
            // 
            // nreestrTxtBox
            // 
            this.nreestrTxtBox.Location = new System.Drawing.Point(180, 158);
            this.nreestrTxtBox.Name = "nreestrTxtBox";
            this.nreestrTxtBox.Size = new System.Drawing.Size(100, 24);
            this.nreestrTxtBox.TabIndex = 5;
            // 
            // RemitteeAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 258);
            this.Name = "RemitteeAddEditForm";
            this.Text = "Редагування : Отримувач по виконавчому листу";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
