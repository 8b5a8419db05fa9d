/*
 * Edits a single holiday detail row (its date and description) and is what the master form's
 * createAddForm opens over the detail model. After the designer controls exist, the fill sequence
 * runs in a fixed order: base setup, link arrays loaded from the database, filling properties, and
 * finally binding the controls to activeRow.
 */
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using System.Windows.Forms;

namespace Talnovio.WC.Holiidays
{
    public partial class HoliidaysDetailAddEditForm : forOneTableAddEditBaseForm
    {

        public HoliidaysDetailAddEditForm():base() { InitializeComponent(); }

        public HoliidaysDetailAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys):base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);             
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            setFillingProperties();
            // activeRow selects the row of the model whose values the controls are bound to.
            setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        #region 
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
