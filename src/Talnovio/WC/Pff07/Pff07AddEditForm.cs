/*
 * Edit form for one row of the PFF07 table: the data constructor passes the model, row and
 * coordination system to the base, lays out the text boxes, then runs the base class's fill and
 * bind steps in a fixed order.
 */
using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Pff07
{
    public partial class Pff07AddEditForm : forOneTableAddEditBaseForm
    {
        public Pff07AddEditForm()
        {
            InitializeComponent();
        }
        public Pff07AddEditForm(DataModel dm, Int32 activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the controls exist before the base fills them and
            // binds them to the row.
            setFillingAddEditingProperies(activeRow);
        }

         protected override void setFillingAddEditingProperies(Int32 activeRow)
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
