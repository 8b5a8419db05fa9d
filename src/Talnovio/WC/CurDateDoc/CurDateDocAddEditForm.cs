using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;


namespace Talnovio.WC.CurDateDoc
{
    /// <summary>
    /// Форма добавления-редактирования.
    /// </summary>
    public partial class CurDateDocAddEditForm : forOneTableAddEditBaseForm
    {

        /// <summary>
        /// Конструктор для определения в дизайнере формы
        /// </summary>
        public CurDateDocAddEditForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор формы
        /// </summary>
        /// <param name="dm">модель</param>
        /// <param name="activeRow">
        /// (добавления 0 , -1)
        /// (редактирования строка для редактирования и  >=0)
        /// </param>
        /// <param name="mCoordSys">менеджер координационной системы</param>
        public CurDateDocAddEditForm(DataModel dm, int activeRow
        , IManagerCoordinationSystem mCoordSys)
        : base(dm, activeRow, mCoordSys)
        {
            // InitializeComponent must run first, because the date boxes it creates have to exist
            // before setFillingAddEditingProperies binds controls to the row.
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Установка свойств заполнения и редактирования формы
        /// </summary>
        /// <param name="activeRow">
        /// (добавления 0 , -1)
        /// (редактирования строка для редактирования и  >=0)
        /// </param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // The steps run in this order: base setup for the row, then links, then filling
            // properties, and binding with the row last.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Установка ссылок (связей) на другие формы
        /// </summary>
        protected override void fillArrayLinks()
        {
            // Links to other forms are read from the database for this form, not listed in code.
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Используемые ресурсы
        /// </summary>
        /// <param name="disposing">
        /// true если управляемый ресурс должен быть удален; иначе false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
