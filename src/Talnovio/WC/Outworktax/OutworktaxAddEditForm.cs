/*
 * Edit dialog for one row of a table model, built on the shared add/edit base form, which supplies
 * the data and button panels. The designer code adds two date boxes and two text boxes, captioned
 * as start period, end period, value and barrier. The data-model constructor then runs the base
 * fill sequence, which binds these controls to the chosen row.
 */
using System.Drawing;
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Outworktax
{
    public class OutworktaxAddEditForm : forOneTableAddEditBaseForm
    {
        DateTextBox.DateTextBox edateDTxtBox;
        private Label bdateLbl;
        private Label stavkaLbl;
        DateTextBox.DateTextBox bdateDTxtBox;
        TextBox stavkaTxtBox;
        private Label edateLbl;
        private TextBox barTxtBox;
        private Label barLbl;
        private System.ComponentModel.IContainer components = null;

        #region Конструкторы

        public OutworktaxAddEditForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent runs first, so the controls are already created and placed on
        /// dataPanel when the fill and binding steps reach them.
        /// </summary>
        public OutworktaxAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

        #endregion


        /// <summary>
        /// Binding to activeRow is the last step, after the base setup, the link array and the
        /// filling properties are all in place.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();

            base.setBidingComponentsWithRow(activeRow);

        }
        /// <summary>
        /// Hands this form instance to the base, which loads the links from the database.
        /// </summary>
        protected override void fillArrayLinks()
        {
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.edateDTxtBox = new DateTextBox.DateTextBox();
            this.bdateLbl = new System.Windows.Forms.Label();
            this.bdateDTxtBox = new DateTextBox.DateTextBox();
            this.edateLbl = new System.Windows.Forms.Label();
            this.stavkaTxtBox = new System.Windows.Forms.TextBox();
            this.stavkaLbl = new System.Windows.Forms.Label();
            this.barLbl = new System.Windows.Forms.Label();
            this.barTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 162);
            this.buttonsPanel.Size = new System.Drawing.Size(410, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.barTxtBox);
            this.dataPanel.Controls.Add(this.barLbl);
            this.dataPanel.Controls.Add(this.edateDTxtBox);
            this.dataPanel.Controls.Add(this.bdateLbl);
            this.dataPanel.Controls.Add(this.stavkaLbl);
            this.dataPanel.Controls.Add(this.bdateDTxtBox);
            this.dataPanel.Controls.Add(this.stavkaTxtBox);
            this.dataPanel.Controls.Add(this.edateLbl);
            this.dataPanel.Size = new System.Drawing.Size(410, 225);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(130, 18);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(266, 18);
            // 
            // edateDTxtBox
            // 
            this.edateDTxtBox.AutoSize = true;
            this.edateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edateDTxtBox.Location = new System.Drawing.Point(167, 43);
            this.edateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.edateDTxtBox.Name = "edateDTxtBox";
            this.edateDTxtBox.Size = new System.Drawing.Size(136, 32);
            this.edateDTxtBox.TabIndex = 17;
            this.edateDTxtBox.TextValue = "";
            // 
            // bdateLbl
            // 
            this.bdateLbl.AutoSize = true;
            this.bdateLbl.Location = new System.Drawing.Point(21, 20);
            this.bdateLbl.Name = "bdateLbl";
            this.bdateLbl.Size = new System.Drawing.Size(118, 18);
            this.bdateLbl.TabIndex = 12;
            this.bdateLbl.Text = "Период начала ";
            // 
            // bdateDTxtBox
            // 
            this.bdateDTxtBox.AutoSize = true;
            this.bdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bdateDTxtBox.Location = new System.Drawing.Point(167, 14);
            this.bdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bdateDTxtBox.Name = "bdateDTxtBox";
            this.bdateDTxtBox.Size = new System.Drawing.Size(136, 32);
            this.bdateDTxtBox.TabIndex = 16;
            this.bdateDTxtBox.TextValue = "";
            // 
            // edateLbl
            // 
            this.edateLbl.AutoSize = true;
            this.edateLbl.Location = new System.Drawing.Point(21, 52);
            this.edateLbl.Name = "edateLbl";
            this.edateLbl.Size = new System.Drawing.Size(139, 18);
            this.edateLbl.TabIndex = 13;
            this.edateLbl.Text = "Период окончания";
            // 
            // stavkaTxtBox
            // 
            this.stavkaTxtBox.Location = new System.Drawing.Point(167, 82);
            this.stavkaTxtBox.Name = "stavkaTxtBox";
            this.stavkaTxtBox.Size = new System.Drawing.Size(212, 24);
            this.stavkaTxtBox.TabIndex = 15;
            // 
            // stavkaLbl
            // 
            this.stavkaLbl.AutoSize = true;
            this.stavkaLbl.Location = new System.Drawing.Point(21, 85);
            this.stavkaLbl.Name = "stavkaLbl";
            this.stavkaLbl.Size = new System.Drawing.Size(74, 18);
            this.stavkaLbl.TabIndex = 14;
            this.stavkaLbl.Text = "Значение";
            // 
            // barLbl
            // 
            this.barLbl.AutoSize = true;
            this.barLbl.Location = new System.Drawing.Point(21, 118);
            this.barLbl.Name = "barLbl";
            this.barLbl.Size = new System.Drawing.Size(58, 18);
            this.barLbl.TabIndex = 18;
            this.barLbl.Text = "Барьер";
            // 
            // barTxtBox
            // 
            this.barTxtBox.Location = new System.Drawing.Point(167, 115);
            this.barTxtBox.Name = "barTxtBox";
            this.barTxtBox.Size = new System.Drawing.Size(212, 24);
            this.barTxtBox.TabIndex = 19;
            // 
            // OutworktaxAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 225);
            this.Name = "OutworktaxAddEditForm";
            this.Text = "Редактирование : Ставки Безработицы";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
