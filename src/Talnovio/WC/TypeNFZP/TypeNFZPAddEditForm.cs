/*
 * Builds an add/edit dialog for one row of a data model. Two text boxes and a hidden combo box,
 * each with a label, are placed on the inherited data panel. The data constructor then runs the
 * overridden fill step: base setup, links loaded from the database, filling properties, and
 * finally binding the controls to the active row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.TypeNFZP
{
    public class TypeNFZPAddEditForm : forOneTableAddEditBaseForm
    {
        private System.Windows.Forms.TextBox nametypenfzpTxtBox;
        private System.Windows.Forms.Label nametypenfzpLbl;
        private System.Windows.Forms.TextBox ntypenfzpTxtBox;
        private System.Windows.Forms.Label ntypenfzpLbl;
        /// <summary>
        /// Starts hidden together with its label.
        /// </summary>
        private System.Windows.Forms.ComboBox ntypegroupsnuCBox;
        private System.Windows.Forms.Label ntypegroupsnuLbl;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This constructor builds the controls only; no data model, row or binding is set up.
        /// </summary>
        public TypeNFZPAddEditForm()
        {
            InitializeComponent();
        }
        public TypeNFZPAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // Controls must exist before the virtual fill step below binds them to the row.
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            // Must run after the base setup and before the filling properties. The override passes
            // this form itself to the base database loader.
            fillArrayLinks();
            base.setFillingProperties();

            // Binding to the active row runs last, after the links and filling properties are set.
            base.setBidingComponentsWithRow(activeRow);
        }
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

        /// <summary>
        /// Layout of the inherited panels is suspended while all six controls are added and placed,
        /// then resumed. The client size matches the data panel at 425 by 156.
        /// </summary>
        private void InitializeComponent()
        {
            this.nametypenfzpLbl = new System.Windows.Forms.Label();
            this.nametypenfzpTxtBox = new System.Windows.Forms.TextBox();
            this.ntypenfzpTxtBox = new System.Windows.Forms.TextBox();
            this.ntypenfzpLbl = new System.Windows.Forms.Label();
            this.ntypegroupsnuCBox = new System.Windows.Forms.ComboBox();
            this.ntypegroupsnuLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 93);
            this.buttonsPanel.Size = new System.Drawing.Size(425, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.ntypegroupsnuCBox);
            this.dataPanel.Controls.Add(this.ntypegroupsnuLbl);
            this.dataPanel.Controls.Add(this.ntypenfzpTxtBox);
            this.dataPanel.Controls.Add(this.ntypenfzpLbl);
            this.dataPanel.Controls.Add(this.nametypenfzpTxtBox);
            this.dataPanel.Controls.Add(this.nametypenfzpLbl);
            this.dataPanel.Size = new System.Drawing.Size(425, 156);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(143, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(279, 17);

            // 
            // nametypenfzpLbl
            // 
            this.nametypenfzpLbl.AutoSize = true;
            this.nametypenfzpLbl.Location = new System.Drawing.Point(21, 34);
            this.nametypenfzpLbl.Name = "nametypenfzpLbl";
            this.nametypenfzpLbl.Size = new System.Drawing.Size(75, 18);
            this.nametypenfzpLbl.TabIndex = 0;
            this.nametypenfzpLbl.Text = "Название";
            // 
            // nametypenfzpTxtBox
            // 
            this.nametypenfzpTxtBox.Location = new System.Drawing.Point(136, 31);
            this.nametypenfzpTxtBox.Name = "nametypenfzpTxtBox";
            this.nametypenfzpTxtBox.Size = new System.Drawing.Size(275, 24);
            this.nametypenfzpTxtBox.TabIndex = 1;
            // 
            // ntypenfzpTxtBox
            // 
            this.ntypenfzpTxtBox.Location = new System.Drawing.Point(136, 6);
            this.ntypenfzpTxtBox.Name = "ntypenfzpTxtBox";
            this.ntypenfzpTxtBox.Size = new System.Drawing.Size(55, 24);
            this.ntypenfzpTxtBox.TabIndex = 3;
            // 
            // ntypenfzpLbl
            // 
            this.ntypenfzpLbl.AutoSize = true;
            this.ntypenfzpLbl.Location = new System.Drawing.Point(21, 9);
            this.ntypenfzpLbl.Name = "ntypenfzpLbl";
            this.ntypenfzpLbl.Size = new System.Drawing.Size(23, 18);
            this.ntypenfzpLbl.TabIndex = 2;
            this.ntypenfzpLbl.Text = "№";
            // 
            // ntypegroupsnuCBox
            // 
            this.ntypegroupsnuCBox.FormattingEnabled = true;
            this.ntypegroupsnuCBox.Location = new System.Drawing.Point(136, 56);
            this.ntypegroupsnuCBox.Name = "ntypegroupsnuCBox";
            this.ntypegroupsnuCBox.Size = new System.Drawing.Size(100, 26);
            this.ntypegroupsnuCBox.TabIndex = 43;
            this.ntypegroupsnuCBox.Visible = false;
            // 
            // ntypegroupsnuLbl
            // 
            this.ntypegroupsnuLbl.AutoSize = true;
            this.ntypegroupsnuLbl.Location = new System.Drawing.Point(21, 59);
            this.ntypegroupsnuLbl.Name = "ntypegroupsnuLbl";
            this.ntypegroupsnuLbl.Size = new System.Drawing.Size(112, 18);
            this.ntypegroupsnuLbl.TabIndex = 42;
            this.ntypegroupsnuLbl.Text = "Вид группы НУ";
            this.ntypegroupsnuLbl.Visible = false;
            // 
            // TypeNFZPAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 156);
            this.Name = "TypeNFZPAddEditForm";
            this.Text = "Редактирование : Виды Ставок НФЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
