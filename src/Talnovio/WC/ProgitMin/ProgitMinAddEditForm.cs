using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.ProgitMin
{
    /// <summary>
    /// Форма добавления и редактирования ставки прожиточного минимума
    /// </summary>
    public partial class ProgitMinAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// конструктор 
        /// </summary>
        public ProgitMinAddEditForm()
        {
            // Without a data model this constructor does no filling or binding, so the form stays
            // unbound.
            InitializeComponent();
        }

        /// <summary>
        /// переопределенный конструктор
        /// </summary>
        /// <param name="dm">модель данных</param>
        /// <param name="activeRow">активнаая строка(таблицы)</param>
        public ProgitMinAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Must follow InitializeComponent: filling and binding work on the designer's
            // controls, which exist only after it.
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            // Linked tables are loaded before properties are set, and binding the controls to
            // activeRow comes last.
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// заполнения массива связанных таблиц
        /// </summary>
        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }
    }
}
