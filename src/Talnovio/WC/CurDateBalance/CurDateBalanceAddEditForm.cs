/*
 * Dialog for adding or editing one row with a single date field, built on a shared one-table base
 * form. The data constructor lays out the controls first and then runs the row set-up: base
 * set-up, link arrays loaded through fillArrayLinksFromDB, filling properties, and finally binding
 * the controls to the given row.
 */
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

using DateTextBox;

namespace Talnovio.WC.CurDateBalance
{
	public class CurDateBalanceAddEditForm : forOneTableAddEditBaseForm
	{
		private System.Windows.Forms.Label dcurdatebalanceLbl;
		private DateTextBox.DateTextBox dcurdatebalanceDTxtBox;
		private System.ComponentModel.IContainer components = null;

		public CurDateBalanceAddEditForm()
			: base()
		{
			// This constructor only builds the controls, so no row is bound here.
			InitializeComponent();
		}

		public CurDateBalanceAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) :
			base(dm, activeRow, mCoordSys)
		{
			InitializeComponent();
			setFillingAddEditingProperies(activeRow);
		}

		protected override void setFillingAddEditingProperies(int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);
			fillArrayLinks();
			setFillingProperties();
			// Binding runs last, after the link arrays and properties it may depend on are ready.
			setBidingComponentsWithRow(activeRow);
		}

		protected override void fillArrayLinks()
        {
			fillArrayLinksFromDB(this);
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Код, автоматически созданный конструктором форм Windows

		private void InitializeComponent()
		{
			this.dcurdatebalanceLbl = new System.Windows.Forms.Label();
			this.dcurdatebalanceDTxtBox = new DateTextBox.DateTextBox();
			this.buttonsPanel.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 69);
			this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.dcurdatebalanceLbl);
			this.dataPanel.Controls.Add(this.dcurdatebalanceDTxtBox);
			this.dataPanel.Size = new System.Drawing.Size(471, 132);
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(123, 17);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(252, 17);
			// 
			// dcurdatebalanceLbl
			// 
			this.dcurdatebalanceLbl.AutoSize = true;
			this.dcurdatebalanceLbl.Location = new System.Drawing.Point(10, 13);
			this.dcurdatebalanceLbl.Name = "dcurdatebalanceLbl";
			this.dcurdatebalanceLbl.Size = new System.Drawing.Size(43, 18);
			this.dcurdatebalanceLbl.TabIndex = 0;
			this.dcurdatebalanceLbl.Text = "Дата";
			// 
			// dcurdatebalanceDTxtBox
			// 
			this.dcurdatebalanceDTxtBox.AutoSize = true;
			this.dcurdatebalanceDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dcurdatebalanceDTxtBox.Location = new System.Drawing.Point(51, 5);
			this.dcurdatebalanceDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.dcurdatebalanceDTxtBox.Name = "dcurdatebalanceDTxtBox";
			this.dcurdatebalanceDTxtBox.Size = new System.Drawing.Size(103, 32);
			this.dcurdatebalanceDTxtBox.TabIndex = 0;
			this.dcurdatebalanceDTxtBox.TextValue = "";
			// 
			// CurDateBalanceAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 132);
			this.Name = "CurDateBalanceAddEditForm";
			this.Text = "Редактирование : Текущая дата Баланса";
			this.buttonsPanel.ResumeLayout(false);
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
