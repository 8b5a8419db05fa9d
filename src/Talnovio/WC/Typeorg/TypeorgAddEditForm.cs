using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typeorg
{
    /// <summary>
    /// Форма добавления и редактирования типа организации.
    /// </summary>
    public partial class TypeorgAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public TypeorgAddEditForm ()
            : base()
        {
            // This constructor sets up only the controls; with no model or row, nothing is bound.
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="dm"></param>
        /// <param name="activeRow"></param>
        /// <param name="mCoordSys"></param>
        public TypeorgAddEditForm( DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys )
            : base( dm, activeRow, mCoordSys )
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the text boxes it fills and binds already
            // exist.
            setFillingAddEditingProperies(activeRow);

        }
        /// <summary>
        /// Задаёт форме параметры заполнения и редактирования.
        /// </summary>
        /// <param name="activeRow">индекс активной строки.</param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            // Links are filled from this form's controls before the row is bound to them.
            fillArrayLinks();
            setBidingComponentsWithRow(activeRow);
        }
        /// <summary>
        /// Заполняет массив свойств форму связями между числовыми.
        /// </summary>
        protected override void fillArrayLinks() {
            base.fillArrayLinksFromDB(this); 
        }
    }
}
