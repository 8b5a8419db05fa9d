/*
 * Dialog for adding or editing one row, built on forOneTableAddEditBaseForm. The data constructor
 * builds the controls, then fills links, properties and bindings for the given row.
 */
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Schetfirstorder
{
    public partial class SchetfirstorderAddEditForm : forOneTableAddEditBaseForm
    {
        public SchetfirstorderAddEditForm()
        {
            InitializeComponent();
        }

        public SchetfirstorderAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer's text boxes exist before they are
            // bound to the row.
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
            fillArrayLinksFromDB(this);
        }
    }
}
