/*
 * Add/edit form for one row of the table shown by SchetForm; the base class holds the data model
 * and row, and this class only fixes the order in which it is filled.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Schet
{
    public partial class SchetAddEditForm : forOneTableAddEditBaseForm
    {
        public SchetAddEditForm()
        {
            InitializeComponent();
        }

        public SchetAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist before lookup links are loaded
            // and the controls are bound to row activeRow.
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
			fillArrayLinks();
            base.setFillingProperties();

            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }
    }
}
