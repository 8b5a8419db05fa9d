/*
 * Add/edit dialog for one row of a DataModel. The designer lays out a KEKV combo box, a code box
 * and a multiline name box, and the data constructor then prepares these controls and binds them
 * to the chosen row.
 */
using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Kekvdet
{
    public partial class KekvdetAddEditForm : Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm
    {
        public KekvdetAddEditForm()
        {
            InitializeComponent();
        }

        public KekvdetAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            :base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the controls it fills and binds already exist.
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);

            // The order is fixed: links are loaded first, then the base properties, and only then
            // are the controls bound to activeRow.
            fillArrayLinks();
            base.setFillingProperties();

            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        private void KekvdetAddEditForm_Load(object sender, EventArgs e)
        {

        }
    }
}
