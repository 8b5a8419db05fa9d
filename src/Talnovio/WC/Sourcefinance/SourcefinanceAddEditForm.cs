/*
 * Builds the add/edit dialog for SOURCEFINANCE rows in code. Three labelled text boxes go into
 * dataPanel, and then the base class fills them and binds them to the active row. Each box's Name
 * is what links it to its field, so renaming a control breaks its binding.
 */
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Sourcefinance
{
	/// <summary>
	/// Text boxes are bound to the fields by their names (SQLFIELDSINFOARRAY.COMPONENT).
	/// </summary>
	public class SourcefinanceAddEditForm : forOneTableAddEditBaseForm
	{
		private TextBox codesourceTxtBox;
		private TextBox namesourceTxtBox;
		private TextBox kpkTxtBox;

		public SourcefinanceAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base (dm, activeRow, mCoordSys)
		{
			// Rows are 28 pixels apart, starting at y = 6. After three rows y is 90, so the client
			// height becomes 170, which leaves 80 pixels below the last row.
			int y = 6;
			codesourceTxtBox = new TextBox { Name = "codesourceTxtBox", Location = new System.Drawing.Point(120, y), Size = new System.Drawing.Size(142, 24) };
			dataPanel.Controls.Add(new Label { Text = "Код", AutoSize = true, Location = new System.Drawing.Point(13, y + 3) });
			dataPanel.Controls.Add(codesourceTxtBox);
			y += 28;
			namesourceTxtBox = new TextBox { Name = "namesourceTxtBox", Location = new System.Drawing.Point(120, y), Size = new System.Drawing.Size(400, 24) };
			dataPanel.Controls.Add(new Label { Text = "Назва", AutoSize = true, Location = new System.Drawing.Point(13, y + 3) });
			dataPanel.Controls.Add(namesourceTxtBox);
			y += 28;
			kpkTxtBox = new TextBox { Name = "kpkTxtBox", Location = new System.Drawing.Point(120, y), Size = new System.Drawing.Size(142, 24) };
			dataPanel.Controls.Add(new Label { Text = "КПК", AutoSize = true, Location = new System.Drawing.Point(13, y + 3) });
			dataPanel.Controls.Add(kpkTxtBox);
			y += 28;
			ClientSize = new System.Drawing.Size(544, y + 80);
			Text = "Редагування : Статті фінансування";
			// Called last, once every control is in dataPanel, because binding finds the controls
			// by name.
			setFillingAddEditingProperies(activeRow);
		}

		protected override void setFillingAddEditingProperies (int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);
			fillArrayLinks();
			setFillingProperties();
			setBidingComponentsWithRow(activeRow);
		}

		protected override void fillArrayLinks ()
		{
			fillArrayLinksFromDB (this);
		}
	}
}
