/*
 * Builds the add/edit dialog for TYPEEXPERIENCE rows in code: a name text box and an accrual
 * picker that fills ID_SNU from the SNU list. The controls go into dataPanel before
 * setFillingAddEditingProperies runs, because the base class binds them to the row by their Names.
 */
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.TypeExpirience
{
	/// <summary>
	/// Text boxes are bound to the fields by their names (SQLFIELDSINFOARRAY.COMPONENT).
	/// </summary>
	public class TypeExpirienceAddEditForm : forOneTableAddEditBaseForm
	{
		private TextBox nametypeexperienceTxtBox;
		private TextBoxWithButton.TextBoxWithButton codesnuTxtBox;

		public TypeExpirienceAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base (dm, activeRow, mCoordSys)
		{
			// Rows start at y = 6. The first step is 28 and the picker's step is 30 for its taller
			// 26-pixel box, so y ends at 64 and the client height is 144.
			int y = 6;
			nametypeexperienceTxtBox = new TextBox { Name = "nametypeexperienceTxtBox", Location = new System.Drawing.Point(120, y), Size = new System.Drawing.Size(400, 24) };
			dataPanel.Controls.Add(new Label { Text = "Назва", AutoSize = true, Location = new System.Drawing.Point(13, y + 3) });
			dataPanel.Controls.Add(nametypeexperienceTxtBox);
			y += 28;
			codesnuTxtBox = new TextBoxWithButton.TextBoxWithButton { Name = "codesnuTxtBox", Location = new System.Drawing.Point(120, y), Size = new System.Drawing.Size(130, 26) };
			codesnuTxtBox.Click += codesnuTxtBox_Click;
			dataPanel.Controls.Add(new Label { Text = "Нарахування", AutoSize = true, Location = new System.Drawing.Point(13, y + 3) });
			dataPanel.Controls.Add(codesnuTxtBox);
			y += 30;
			ClientSize = new System.Drawing.Size(544, y + 80);
			Text = "Редагування : Типи вислуги";
			setFillingAddEditingProperies(activeRow);
		}

		/// <summary>
		/// Same order as the other add/edit forms: base setup, link arrays, filling properties, and
		/// row binding last.
		/// </summary>
		protected override void setFillingAddEditingProperies (int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);
			fillArrayLinks();
			setFillingProperties();
			setBidingComponentsWithRow(activeRow);
		}

		private void codesnuTxtBox_Click (object sender, System.EventArgs e)
		{
			// The accrual whose percentage the service length sets (DataSetForPercentRecount reads ID_SNU).
			selectValue ("SNU", "ID_SNU");
		}

		protected override void fillArrayLinks ()
		{
			fillArrayLinksFromDB (this);
		}
	}
}
