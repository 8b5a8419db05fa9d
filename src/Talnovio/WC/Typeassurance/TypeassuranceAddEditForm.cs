/*
 * An add/edit dialog with a code field and a name field for one row of the table the list form
 * passes in. The model constructor lets the base class set up the model, row and coordination
 * system, then builds the controls, then fills and binds them to the row. Filling runs in this
 * order: base add/edit settings, then link arrays loaded from the database, then base filling
 * properties, then binding to the active row. The parameterless constructor only builds the
 * layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typeassurance
{
    public class TypeassuranceAddEditForm : forOneTableAddEditBaseForm
    {
        private Label codetypeassuranceLbl;
        private Label nametypeassuranceLbl;
        private TextBox nametypeassuranceTxtBox;
        private TextBox codetypeassuranceTxtBox;

        private IContainer components = null;

        public TypeassuranceAddEditForm()
        {
            InitializeComponent();
        }

        public TypeassuranceAddEditForm(DataModel dm, int activeRow,
                                          IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            
            // This runs after InitializeComponent so that both text boxes are already in dataPanel
            // when the row is bound to them.
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow) 
        {
            base.setFillingAddEditingProperies(activeRow);

            // Links are filled before the filling properties and row binding that follow.
            fillArrayLinks();

            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            // Passes this form so the base loader works on this form's own controls.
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


        private void InitializeComponent()
        {
            this.codetypeassuranceLbl = new System.Windows.Forms.Label();
            this.nametypeassuranceLbl = new System.Windows.Forms.Label();
            this.codetypeassuranceTxtBox = new System.Windows.Forms.TextBox();
            this.nametypeassuranceTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 68);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nametypeassuranceTxtBox);
            this.dataPanel.Controls.Add(this.codetypeassuranceTxtBox);
            this.dataPanel.Controls.Add(this.nametypeassuranceLbl);
            this.dataPanel.Controls.Add(this.codetypeassuranceLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 131);
            // 
            // codetypeassuranceLbl
            // 
            this.codetypeassuranceLbl.AutoSize = true;
            this.codetypeassuranceLbl.Location = new System.Drawing.Point(12, 9);
            this.codetypeassuranceLbl.Name = "codetypeassuranceLbl";
            this.codetypeassuranceLbl.Size = new System.Drawing.Size(23, 18);
            this.codetypeassuranceLbl.TabIndex = 0;
            this.codetypeassuranceLbl.Text = "№";
            // 
            // nametypeassuranceLbl
            // 
            this.nametypeassuranceLbl.AutoSize = true;
            this.nametypeassuranceLbl.Location = new System.Drawing.Point(12, 34);
            this.nametypeassuranceLbl.Name = "nametypeassuranceLbl";
            this.nametypeassuranceLbl.Size = new System.Drawing.Size(111, 18);
            this.nametypeassuranceLbl.TabIndex = 1;
            this.nametypeassuranceLbl.Text = "Наименование";
            // 
            // codetypeassuranceTxtBox
            // 
            this.codetypeassuranceTxtBox.Location = new System.Drawing.Point(125, 6);
            this.codetypeassuranceTxtBox.Name = "codetypeassuranceTxtBox";
            this.codetypeassuranceTxtBox.Size = new System.Drawing.Size(67, 24);
            this.codetypeassuranceTxtBox.TabIndex = 2;
            // 
            // nametypeassuranceTxtBox
            // 
            this.nametypeassuranceTxtBox.Location = new System.Drawing.Point(125, 31);
            this.nametypeassuranceTxtBox.Name = "nametypeassuranceTxtBox";
            this.nametypeassuranceTxtBox.Size = new System.Drawing.Size(388, 24);
            this.nametypeassuranceTxtBox.TabIndex = 3;
            // 
            // TypeassuranceAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 131);
            this.Name = "TypeassuranceAddEditForm";
            this.Text = "Редактирование : Виды соц. обеспечения";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
