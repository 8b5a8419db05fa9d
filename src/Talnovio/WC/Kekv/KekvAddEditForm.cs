/*
 * Provides the add/edit dialog for one KEKV row, with a code box above a name box. The
 * three-argument constructor builds the controls and then runs the fill sequence: base setup, a
 * link lookup from the database through this form, property setup, and binding of the given row.
 * The parameterless constructor leaves the form unbound.
 */
namespace Talnovio.WC.Kekv
{
    using Talnovio.OneTableViewBaseForms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    public class KekvAddEditForm : Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm
    {
        private TextBox namekekvTxtBox;
        /// <summary>
        /// Sits above the name box and has tab index 21, so focus reaches it before the name box.
        /// </summary>
        private TextBox codekekvTxtBox;
        private Label namekekvLbl;
        private Label codekekvLbl;
        private IContainer components = null;
        /// <summary>
        /// Builds only the controls; no data model, row or bindings are set up.
        /// </summary>
        public KekvAddEditForm()
        {
            this.InitializeComponent();
        }
        public KekvAddEditForm(Talnovio.DataModels.DataModel dm, int activeRow, Talnovio.DataModels.IManagerCoordinationSystem mCoordSys) : 
                base(dm, activeRow, mCoordSys)
        {
            // The controls must exist before the fill below, which hands this form to the link
            // lookup and binds the row.
            this.InitializeComponent();
            this.setFillingAddEditingProperies(activeRow);
        }
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // The order matters: links are filled before the properties are set, and the row is
            // bound last.
            base.setFillingAddEditingProperies(activeRow);
            this.fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }
        protected override void fillArrayLinks()
        {
            this.fillArrayLinksFromDB(this);
        }
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended on both panels and the form while the controls are placed, then
        /// resumed, with the data panel laid out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.namekekvTxtBox = new TextBox();
            this.codekekvTxtBox = new TextBox();
            this.namekekvLbl = new Label();
            this.codekekvLbl = new Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            this.buttonsPanel.Location = new Point(0, 67);
            this.dataPanel.Controls.Add(this.namekekvTxtBox);
            this.dataPanel.Controls.Add(this.codekekvTxtBox);
            this.dataPanel.Controls.Add(this.namekekvLbl);
            this.dataPanel.Controls.Add(this.codekekvLbl);
            this.dataPanel.Size = new Size(544, 130);
            this.namekekvTxtBox.Location = new Point(138, 31);
            this.namekekvTxtBox.Margin = new Padding(4);
            this.namekekvTxtBox.Name = "namekekvTxtBox";
            this.namekekvTxtBox.Size = new Size(375, 24);
            this.namekekvTxtBox.TabIndex = 22;
            this.codekekvTxtBox.Location = new Point(138, 6);
            this.codekekvTxtBox.Margin = new Padding(4);
            this.codekekvTxtBox.Name = "codekekvTxtBox";
            this.codekekvTxtBox.Size = new Size(73, 24);
            this.codekekvTxtBox.TabIndex = 21;
            this.namekekvLbl.AutoSize = true;
            this.namekekvLbl.Location = new Point(13, 34);
            this.namekekvLbl.Margin = new Padding(4, 0, 4, 0);
            this.namekekvLbl.Name = "namekekvLbl";
            this.namekekvLbl.Size = new Size(111, 18);
            this.namekekvLbl.TabIndex = 20;
            this.namekekvLbl.Text = "Наименование";
            this.codekekvLbl.AutoSize = true;
            this.codekekvLbl.Location = new Point(13, 9);
            this.codekekvLbl.Margin = new Padding(4, 0, 4, 0);
            this.codekekvLbl.Name = "codekekvLbl";
            this.codekekvLbl.Size = new Size(36, 18);
            this.codekekvLbl.TabIndex = 19;
            this.codekekvLbl.Text = "Код";
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 130);
            this.Name = "KekvAddEditForm";
            this.Text = "Редактирование : КЕКВ";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
