using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using System.Windows.Forms;

namespace Talnovio.WC.Ho
{
    /// <summary>
    /// Форма добавления и редактирования вторых проводок Хоз. операции
    /// </summary>
    public partial class HoDetailAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса HoDetailAddEditForm
        /// </summary>
        public HoDetailAddEditForm()
        {
            // Parameterless constructor for the designer; no model is bound.
            InitializeComponent();
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса HoDetailAddEditForm
        /// </summary>
        public HoDetailAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Called from the data constructor after InitializeComponent, so the controls exist before
        /// links are filled and bound.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);

            // Lookup lists are loaded first, so the combo boxes have items before the row is bound
            // to them.
            fillArrayLinks();
            setFillingProperties();
            // Binding comes last, after properties are set, so each control shows the value of the
            // active row.
            setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            fillArrayLinksFromDB(this);

        }
    }
}
