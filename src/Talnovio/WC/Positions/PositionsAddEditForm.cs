/*
 * Add/edit dialog for one positions row. The data constructor passes model, row index and
 * coordination system to the base, builds the code and name text boxes, then loads links,
 * properties and bindings for that row.
 */
namespace Talnovio.WC.Positions
{
    using System.Windows.Forms;
    using ManagerCoordination;
    using OneTableViewBaseForms;
    using DataModels;

    public partial class PositionsAddEditForm : forOneTableAddEditBaseForm
    {
        public PositionsAddEditForm()
        {
            InitializeComponent();
        }

        public PositionsAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) :
            base (dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the designer's text boxes already exist when the
            // row-filling steps reach them.
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            setFillingProperties();
            setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }
    }
}
