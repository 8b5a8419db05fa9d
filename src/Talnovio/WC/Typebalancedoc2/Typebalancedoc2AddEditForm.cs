/*
 * A dialog adds three label and text-box pairs to the base form's data panel: number, name and
 * code. When it is built with a data model and a row, it binds those boxes to that row through the
 * base class. The parameterless constructor leaves the dialog unbound. In the bound case, setup
 * runs in a fixed order: base setup, then links, then filling properties, then binding.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerCoordination;
using Talnovio.DataModels;

namespace Talnovio.WC.Typebalancedoc2
{
    /// <summary>
    /// Add/edit dialog for one row of the list: number, name and code, each in its own text box.
    /// </summary>
    public class Typebalancedoc2AddEditForm : forOneTableAddEditBaseForm
    {
        
        /// <summary>
        /// Builds the controls only; no data model is attached and no row is bound.
        /// </summary>
        public Typebalancedoc2AddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives the model, row and coordination system before any text box
        /// exists.
        /// </summary>
        public Typebalancedoc2AddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because binding needs the text boxes to exist
            // already.
            setFillingAddEditingProperies(activeRow);
        }
        
        /// <summary>
        /// Binding to activeRow is done last, after the links and the filling properties are set.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            this.fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            // Passes this form itself to the base routine that fills the links.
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

        
        /// <summary>
        /// Layout is suspended on both panels and the form while sizes are set, then resumed. The
        /// text boxes sit 25 pixels apart, at heights 10, 35 and 60.
        /// </summary>
        private void InitializeComponent()
        {
            this.ntypebalancedoc2Lbl = new System.Windows.Forms.Label();
            this.ntypebalancedoc2TxtBox = new System.Windows.Forms.TextBox();
            this.nametypebalancedoc2Lbl = new System.Windows.Forms.Label();
            this.nametypebalancedoc2TxtBox = new System.Windows.Forms.TextBox();
            this.codeLbl = new System.Windows.Forms.Label();
            this.codeTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();            
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 107);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.ntypebalancedoc2Lbl);
            this.dataPanel.Controls.Add(this.ntypebalancedoc2TxtBox);
            this.dataPanel.Controls.Add(this.nametypebalancedoc2Lbl);
            this.dataPanel.Controls.Add(this.nametypebalancedoc2TxtBox);
            this.dataPanel.Controls.Add(this.codeLbl);
            this.dataPanel.Controls.Add(this.codeTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 170);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(123, 17);
             // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(252, 17);
            // 
            // ntypebalancedoc2Lbl
            // 
            this.ntypebalancedoc2Lbl.AutoSize = true;
            this.ntypebalancedoc2Lbl.Location = new System.Drawing.Point(10, 13);
            this.ntypebalancedoc2Lbl.Name = "ntypebalancedoc2Lbl";
            this.ntypebalancedoc2Lbl.Size = new System.Drawing.Size(23, 18);
            this.ntypebalancedoc2Lbl.TabIndex = 0;
            this.ntypebalancedoc2Lbl.Text = "№";
            // 
            // ntypebalancedoc2TxtBox
            // 
            this.ntypebalancedoc2TxtBox.Location = new System.Drawing.Point(87, 10);
            this.ntypebalancedoc2TxtBox.Name = "ntypebalancedoc2TxtBox";
            this.ntypebalancedoc2TxtBox.Size = new System.Drawing.Size(55, 24);
            this.ntypebalancedoc2TxtBox.TabIndex = 0;
            // 
            // nametypebalancedoc2Lbl
            // 
            this.nametypebalancedoc2Lbl.AutoSize = true;
            this.nametypebalancedoc2Lbl.Location = new System.Drawing.Point(10, 38);
            this.nametypebalancedoc2Lbl.Name = "nametypebalancedoc2Lbl";
            this.nametypebalancedoc2Lbl.Size = new System.Drawing.Size(75, 18);
            this.nametypebalancedoc2Lbl.TabIndex = 0;
            this.nametypebalancedoc2Lbl.Text = "Название";
            // 
            // nametypebalancedoc2TxtBox
            // 
            this.nametypebalancedoc2TxtBox.Location = new System.Drawing.Point(87, 35);
            this.nametypebalancedoc2TxtBox.Name = "nametypebalancedoc2TxtBox";
            this.nametypebalancedoc2TxtBox.Size = new System.Drawing.Size(322, 24);
            this.nametypebalancedoc2TxtBox.TabIndex = 0;
            // 
            // codeLbl
            // 
            this.codeLbl.AutoSize = true;
            this.codeLbl.Location = new System.Drawing.Point(10, 63);
            this.codeLbl.Name = "codeLbl";
            this.codeLbl.Size = new System.Drawing.Size(36, 18);
            this.codeLbl.TabIndex = 0;
            this.codeLbl.Text = "Код";
            // 
            // codeTxtBox
            // 
            this.codeTxtBox.Location = new System.Drawing.Point(87, 60);
            this.codeTxtBox.Name = "codeTxtBox";
            this.codeTxtBox.Size = new System.Drawing.Size(150, 24);
            this.codeTxtBox.TabIndex = 0;
            // 
            // Typebalancedoc2AddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 170);
            this.Name = "Typebalancedoc2AddEditForm";
            this.Text = "Редактирование : Тип документа для Баланса Проводки списком";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label ntypebalancedoc2Lbl;
        private System.Windows.Forms.TextBox ntypebalancedoc2TxtBox;
        private System.Windows.Forms.Label nametypebalancedoc2Lbl;
        private System.Windows.Forms.TextBox nametypebalancedoc2TxtBox;
        private System.Windows.Forms.Label codeLbl;
        private System.Windows.Forms.TextBox codeTxtBox;

    }
}
