/*
 * Builds the add/edit dialog for one row of the category grid. The data constructor creates the
 * designer's code and name text boxes first, then runs the fill sequence: the base step, loading
 * links from the database for this form, setting filling properties and binding the components to
 * activeRow, in that order.
 */
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Kategory
{
    public partial class KategoryAddEditForm : forOneTableAddEditBaseForm
    {
        public KategoryAddEditForm()
        {
            InitializeComponent();
        }

		public KategoryAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base (dm, activeRow, mCoordSys)
		{
            InitializeComponent();
            // Must follow InitializeComponent, since binding to activeRow needs the text boxes to
            // exist already.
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
