/*
 * Edits one detail row of an order document, which links that row to an employee. The constructor
 * hands the data model and active row to the base form, then runs the setup chain, which fills the
 * link array from the database, sets field properties and binds the controls to the row. The
 * employee field's button opens a selection from SOTRUDNIK keyed by ID_SOTRUDNIK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Order_doc
{
    public class Order_docDetailAddEditForm : forOneTableAddEditBaseForm
    {
        private Label repfioLbl;
        private TextBoxWithButton.TextBoxWithButton sotrudnikTxtBoxBtn;
        private System.ComponentModel.IContainer components = null;

        public Order_docDetailAddEditForm()
        {
            InitializeComponent();
        }

        public Order_docDetailAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            :base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();

            setFillingAddEditingProperies(activeRow);
        }
        #region Methods

        /// <summary>
        /// The order is kept: base setup first, then links from the database, then field
        /// properties, and only then binding to the active row.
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
        #endregion

        private void sotrudnikTxtBoxBtn_Click(object sender, EventArgs e)
        {
            // Lets the user pick a SOTRUDNIK row; the selection uses ID_SOTRUDNIK as its key.
            selectValue("SOTRUDNIK", "ID_SOTRUDNIK");
        }

        private void sotrudnikTxtBoxBtn_Load(object sender, EventArgs e)
        {

        }

        #region Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; both handlers of the employee field are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.repfioLbl = new System.Windows.Forms.Label();
            this.sotrudnikTxtBoxBtn = new TextBoxWithButton.TextBoxWithButton();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 49);
            this.buttonsPanel.Size = new System.Drawing.Size(703, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.repfioLbl);
            this.dataPanel.Controls.Add(this.sotrudnikTxtBoxBtn);
            this.dataPanel.Size = new System.Drawing.Size(703, 112);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(579, 7);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(640, 7);
            // 
            // repfioLbl
            // 
            this.repfioLbl.AutoSize = true;
            this.repfioLbl.Location = new System.Drawing.Point(10, 13);
            this.repfioLbl.Name = "repfioLbl";
            this.repfioLbl.Size = new System.Drawing.Size(98, 18);
            this.repfioLbl.TabIndex = 0;
            this.repfioLbl.Text = "Співробітник";
            // 
            // sotrudnikTxtBoxBtn
            // 
            this.sotrudnikTxtBoxBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sotrudnikTxtBoxBtn.Location = new System.Drawing.Point(123, 10);
            this.sotrudnikTxtBoxBtn.Margin = new System.Windows.Forms.Padding(4);
            this.sotrudnikTxtBoxBtn.Name = "sotrudnikTxtBoxBtn";
            this.sotrudnikTxtBoxBtn.ReadOnly = false;
            this.sotrudnikTxtBoxBtn.Size = new System.Drawing.Size(555, 25);
            this.sotrudnikTxtBoxBtn.TabIndex = 0;
            this.sotrudnikTxtBoxBtn.TextValue = "";
            this.sotrudnikTxtBoxBtn.Click += new System.EventHandler(this.sotrudnikTxtBoxBtn_Click);
            this.sotrudnikTxtBoxBtn.Load += new System.EventHandler(this.sotrudnikTxtBoxBtn_Load);
            // 
            // Order_docDetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 112);
            this.Name = "Order_docDetailAddEditForm";
            this.Text = "Редагування: Співробітник до наказу";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
