/*
 * Dialog for adding or editing one row of a payment document's per-employee amounts, with employee
 * and code combo boxes and amount and note text boxes placed on the base form's data panel. The
 * data constructor builds the controls first, then base-class steps fill the combo lists from the
 * database and bind the controls to the chosen DataModel row.
 */
using System.Windows.Forms;
using System.Drawing;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Paymentdoc
{
    public class PaymentdocDetailAddEditForm : forOneTableAddEditBaseForm
    {
        private Label fioLbl;
        private ComboBox fioCBox;
        private Label sumvalueLbl;
        private TextBox sumvalueTxtBox;
        private Label aboutLbl;
        private TextBox aboutTxtBox;
        private Label nkekvLbl;
        private ComboBox kekvCBox;
        private Label nkekvdetLbl;
        private ComboBox kekvdetCBox;
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.fioLbl = new System.Windows.Forms.Label();
            this.fioCBox = new System.Windows.Forms.ComboBox();
            this.sumvalueLbl = new System.Windows.Forms.Label();
            this.sumvalueTxtBox = new System.Windows.Forms.TextBox();
            this.aboutLbl = new System.Windows.Forms.Label();
            this.aboutTxtBox = new System.Windows.Forms.TextBox();
            this.nkekvLbl = new System.Windows.Forms.Label();
            this.kekvCBox = new System.Windows.Forms.ComboBox();
            this.nkekvdetLbl = new System.Windows.Forms.Label();
            this.kekvdetCBox = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 177);
            this.buttonsPanel.Size = new System.Drawing.Size(579, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nkekvLbl);
            this.dataPanel.Controls.Add(this.kekvCBox);
            this.dataPanel.Controls.Add(this.nkekvdetLbl);
            this.dataPanel.Controls.Add(this.kekvdetCBox);
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Controls.Add(this.fioCBox);
            this.dataPanel.Controls.Add(this.sumvalueLbl);
            this.dataPanel.Controls.Add(this.sumvalueTxtBox);
            this.dataPanel.Controls.Add(this.aboutLbl);
            this.dataPanel.Controls.Add(this.aboutTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(579, 240);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(266, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(395, 17);
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(10, 13);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(56, 18);
            this.fioLbl.TabIndex = 0;
            this.fioLbl.Text = "Ф.И.О.";
            // 
            // fioCBox
            // 
            this.fioCBox.FormattingEnabled = true;
            this.fioCBox.Location = new System.Drawing.Point(105, 10);
            this.fioCBox.Name = "fioCBox";
            this.fioCBox.Size = new System.Drawing.Size(428, 26);
            this.fioCBox.TabIndex = 0;
            // 
            // sumvalueLbl
            // 
            this.sumvalueLbl.AutoSize = true;
            this.sumvalueLbl.Location = new System.Drawing.Point(10, 40);
            this.sumvalueLbl.Name = "sumvalueLbl";
            this.sumvalueLbl.Size = new System.Drawing.Size(56, 18);
            this.sumvalueLbl.TabIndex = 0;
            this.sumvalueLbl.Text = "Сумма";
            // 
            // sumvalueTxtBox
            // 
            this.sumvalueTxtBox.Location = new System.Drawing.Point(105, 37);
            this.sumvalueTxtBox.Name = "sumvalueTxtBox";
            this.sumvalueTxtBox.Size = new System.Drawing.Size(111, 24);
            this.sumvalueTxtBox.TabIndex = 0;
            // 
            // aboutLbl
            // 
            this.aboutLbl.AutoSize = true;
            this.aboutLbl.Location = new System.Drawing.Point(10, 65);
            this.aboutLbl.Name = "aboutLbl";
            this.aboutLbl.Size = new System.Drawing.Size(94, 18);
            this.aboutLbl.TabIndex = 0;
            this.aboutLbl.Text = "Примечание";
            // 
            // aboutTxtBox
            // 
            this.aboutTxtBox.Location = new System.Drawing.Point(105, 62);
            this.aboutTxtBox.Name = "aboutTxtBox";
            this.aboutTxtBox.Size = new System.Drawing.Size(270, 24);
            this.aboutTxtBox.TabIndex = 0;
            // 
            // nkekvLbl
            // 
            this.nkekvLbl.AutoSize = true;
            this.nkekvLbl.Location = new System.Drawing.Point(10, 97);
            this.nkekvLbl.Name = "nkekvLbl";
            this.nkekvLbl.Size = new System.Drawing.Size(48, 18);
            this.nkekvLbl.TabIndex = 3;
            this.nkekvLbl.Text = "КЕКВ";
            // 
            // kekvCBox
            // 
            this.kekvCBox.FormattingEnabled = true;
            this.kekvCBox.Location = new System.Drawing.Point(132, 94);
            this.kekvCBox.Name = "kekvCBox";
            this.kekvCBox.Size = new System.Drawing.Size(78, 26);
            this.kekvCBox.TabIndex = 4;
            // 
            // nkekvdetLbl
            // 
            this.nkekvdetLbl.AutoSize = true;
            this.nkekvdetLbl.Location = new System.Drawing.Point(10, 124);
            this.nkekvdetLbl.Name = "nkekvdetLbl";
            this.nkekvdetLbl.Size = new System.Drawing.Size(104, 18);
            this.nkekvdetLbl.TabIndex = 1;
            this.nkekvdetLbl.Text = "КЕКВ аналит.";
            // 
            // kekvdetCBox
            // 
            this.kekvdetCBox.FormattingEnabled = true;
            this.kekvdetCBox.Location = new System.Drawing.Point(132, 121);
            this.kekvdetCBox.Name = "kekvdetCBox";
            this.kekvdetCBox.Size = new System.Drawing.Size(78, 26);
            this.kekvdetCBox.TabIndex = 2;
            // 
            // PaymentdocDetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 240);
            this.Name = "PaymentdocDetailAddEditForm";
            this.Text = "Редактирование : Суммы по сотруднику Платежные документы";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Calls only InitializeComponent, so no lists are filled and no row is bound.
        /// </summary>
        public PaymentdocDetailAddEditForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public PaymentdocDetailAddEditForm(DataModel dm,int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm,activeRow, mCoordSys)
        {
            // Must run before the filling step so the controls exist when the base fills and binds
            // them.
            InitializeComponent();

            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Order matters: base preparation, combo lists from the database, control properties, then
        /// binding to the row.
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
    }
}
