/*
 * Edit form for one row of the table, built on the shared add/edit base form. The data constructor
 * first lays out the text boxes. It then fills the form in a fixed order: base setup, link arrays
 * loaded from the database, property filling, and finally binding the controls to the given row.
 */
using System;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Typeworksotrudnik
{
    public partial class TypeworksotrudnikAddEditForm : forOneTableAddEditBaseForm
    {
        public TypeworksotrudnikAddEditForm()
        {
            InitializeComponent();
        }
        public TypeworksotrudnikAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm,activeRow, mCoordSys )
        {

            // Creates the controls before the next call binds them to the row.
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }
        protected override void setFillingAddEditingProperies(Int32 activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);

            this.fillArrayLinks();

            base.setFillingProperties();

            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);

        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
