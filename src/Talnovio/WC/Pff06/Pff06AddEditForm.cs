/*
 * Editing dialog for one PFF06 row, built on the shared one-table add/edit base form. The data
 * constructor lays out the designer controls, then runs a fixed setup: base setup for the row, the
 * link array filled from the database using this form, properties filled, and controls bound to
 * the active row.
 */
using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Pff06
{
    public partial class Pff06AddEditForm : forOneTableAddEditBaseForm
    {
        public Pff06AddEditForm()
        {
            InitializeComponent();
        }
        public Pff06AddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm,activeRow,mCoordSys)
                
                {
            InitializeComponent();
            // Runs after InitializeComponent, so the designer controls exist when setup hands this
            // form to the base.
            setFillingAddEditingProperies(activeRow);

        }
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            // The link array is filled before the property fill and row binding that follow.
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
            
        }
        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
