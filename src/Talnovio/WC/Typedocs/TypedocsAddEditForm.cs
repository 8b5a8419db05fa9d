using System.Windows.Forms;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Typedocs
{
    public partial class TypedocsAddEditForm : forOneTableAddEditBaseForm
    {

        #region конструкторы
        public TypedocsAddEditForm()
        {
            InitializeComponent();
        }
        #endregion

        #region конструктор
        /// <summary>            
        /// Конструктор
        /// </summary>
        /// <param name="dm">модель данных {@link DataModel}</param>
        /// <param name="activeRow">индекс активной строки</param>
        /// <param name="mCoordSys">менеджер {@link ManagerCoordinationSystem}</param>
        public TypedocsAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : 
            base(dm, activeRow, mCoordSys)
        {
            // Controls must exist before the base setup fills and binds them, so
            // InitializeComponent runs before setFillingAddEditingProperies.
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }
        #endregion

        #region заполняем масиив компонентов

        /// <summary>                            
        /// Заполняем список компонентов для записи и чтения
        /// из таблицы(и) на форме
        /// <param name="activeRow">индекс активной строки</param>
        /// @Override
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Order as written: base setup, then links, then properties, and only after that the
            // controls are bound to the row at activeRow.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            setFillingProperties();
            setBidingComponentsWithRow(activeRow);
        }

        #endregion

        #region заполняем map со связями

        /// <summary>                                
        /// Заполняем map со связями
        /// @Override
        /// </summary>  
        protected override void fillArrayLinks()
        {
            // No control is listed here by hand; the links are built by the base from this form
            // instance.
            fillArrayLinksFromDB(this);
        }
        #endregion

    }

}
