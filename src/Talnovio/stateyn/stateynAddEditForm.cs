/*
 * Add/edit dialog for one data-model row, placing a number box and a value box in the base form's
 * data panel. The data constructor builds the controls, then runs the filling sequence: base
 * setup, links loaded from the database, then binding the boxes to the active row.
 */
using System.Windows.Forms;
using System.Drawing;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;

namespace Talnovio.stateyn
{
    public class stateynAddEditForm : forOneTableAddEditBaseForm
    {
		
        private System.Windows.Forms.Label nstateynLbl;
        private System.Windows.Forms.TextBox valuestateynTxtBox;
        private System.Windows.Forms.TextBox nstateynTxtBox;
        private System.Windows.Forms.Label valuestateynLbl;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls, so no row is bound.
        /// </summary>
        public stateynAddEditForm() { InitializeComponent(); }
        public stateynAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        { 
            InitializeComponent();
            // Runs after InitializeComponent so the text boxes exist before binding.
            setFillingAddEditingProperies(activeRow);
        }

		protected override void setFillingAddEditingProperies(int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);
			fillArrayLinks();
			setBidingComponentsWithRow(activeRow);
		}

		protected override void fillArrayLinks()
		{
			fillArrayLinksFromDB(this);
		}

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so this branch runs only if it gets set
            // elsewhere.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			this.nstateynLbl = new System.Windows.Forms.Label();
			this.valuestateynLbl = new System.Windows.Forms.Label();
			this.nstateynTxtBox = new System.Windows.Forms.TextBox();
			this.valuestateynTxtBox = new System.Windows.Forms.TextBox();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 69);
			this.buttonsPanel.Size = new System.Drawing.Size(307, 63);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.valuestateynTxtBox);
			this.dataPanel.Controls.Add(this.nstateynTxtBox);
			this.dataPanel.Controls.Add(this.valuestateynLbl);
			this.dataPanel.Controls.Add(this.nstateynLbl);
			this.dataPanel.Size = new System.Drawing.Size(307, 132);
			// 
			// nstateynLbl
			// 
			this.nstateynLbl.AutoSize = true;
			this.nstateynLbl.Location = new System.Drawing.Point(12, 9);
			this.nstateynLbl.Name = "nstateynLbl";
			this.nstateynLbl.Size = new System.Drawing.Size(23, 18);
			this.nstateynLbl.TabIndex = 0;
			this.nstateynLbl.Text = "№";
			// 
			// valuestateynLbl
			// 
			this.valuestateynLbl.AutoSize = true;
			this.valuestateynLbl.Location = new System.Drawing.Point(12, 38);
			this.valuestateynLbl.Name = "valuestateynLbl";
			this.valuestateynLbl.Size = new System.Drawing.Size(74, 18);
			this.valuestateynLbl.TabIndex = 1;
			this.valuestateynLbl.Text = "Значение";
			// 
			// nstateynTxtBox
			// 
			this.nstateynTxtBox.Location = new System.Drawing.Point(109, 6);
			this.nstateynTxtBox.Name = "nstateynTxtBox";
			this.nstateynTxtBox.Size = new System.Drawing.Size(51, 24);
			this.nstateynTxtBox.TabIndex = 2;
			// 
			// valuestateynTxtBox
			// 
			this.valuestateynTxtBox.Location = new System.Drawing.Point(109, 35);
			this.valuestateynTxtBox.Name = "valuestateynTxtBox";
			this.valuestateynTxtBox.Size = new System.Drawing.Size(51, 24);
			this.valuestateynTxtBox.TabIndex = 3;
			// 
			// stateynAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(307, 132);
			this.Name = "stateynAddEditForm";
			this.Text = "Редактирование : Значение Да\\Нет";
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
        }
	}
}
