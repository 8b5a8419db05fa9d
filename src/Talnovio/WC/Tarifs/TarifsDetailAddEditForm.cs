/*
 * Edits one per-period tariff row (begin date, end date, salary and salary by grade) against the
 * given row of the model it receives. The constructor binds that row as soon as the controls
 * exist.
 */
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Tarifs
{
    /// <summary>
    /// Форма редактирования должностного тарифа за период
    /// </summary>
    public partial class TarifsDetailAddEditForm : forOneTableAddEditBaseForm
    {
        public TarifsDetailAddEditForm()
        {
            InitializeComponent();
        }

        public TarifsDetailAddEditForm( DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys )
            : base( dm, activeRow, mCoordSys )
        {
            InitializeComponent();
            setFillingAddEditingProperies( activeRow );
        }



        /// <summary>
        /// First runs the base preparation, then fills the links from the database, then fills
        /// properties, and last binds the controls to activeRow.
        /// </summary>
        protected override void setFillingAddEditingProperies( int activeRow )
        {
            base.setFillingAddEditingProperies( activeRow );
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow( activeRow );
        }

        /// <summary>
        /// заполняет массив связей связями для элементов управления формы (базовые таблицы)
        /// </summary>
        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB( this );
        }
    }
}
