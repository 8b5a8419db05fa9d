/*
 * Edit dialog for one row of a DataModel. The constructor builds the controls, then fills the
 * dropdown link arrays from the database, sets the component properties and binds the controls to
 * the active row.
 */
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Data;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Pff05 {
    public partial class Pff05AddEditForm : forOneTableAddEditBaseForm {
        public Pff05AddEditForm() { 
            InitializeComponent();
        }

        public Pff05AddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base(dm, activeRow, mCoordSys) {
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }   

        /// <summary>
        /// Установка свойств при добавлении/редактировании записи
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow) {
            base.setFillingAddEditingProperies(activeRow);

            // The order is kept: lookup arrays from the database first, then component properties,
            // then binding to activeRow.
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }
        
        /// <summary>
        /// Заполнение массивов для выпадающих списков
        /// </summary>
        protected override void fillArrayLinks() {
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// These four controls are declared here, but InitializeComponent in the designer part of
        /// this partial class creates and places them.
        /// </summary>
        private TextBox pid_zvTxtBox;
        private Label pid_zvLbl;
        private Label nrm_dtLbl;
        private DateTextBox.DateTextBox nrm_dtDTxtBox;
    }
}
