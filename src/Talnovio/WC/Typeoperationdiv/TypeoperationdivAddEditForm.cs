using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typeoperationdiv
{
	public partial class TypeoperationdivAddEditForm : forOneTableAddEditBaseForm
	{
		/// <summary>
		/// Builds only the controls; no data model is set and nothing is bound.
		/// </summary>
		public TypeoperationdivAddEditForm()
		{
			InitializeComponent();
		}
		
		//параметры : 
		//1. объект содержащий данные.
		//2. номер открываемой записи в этом объекте или несуществующий код, если нужно создать новую запись.
		//3. объект обеспечивающий связь между окнами
		public TypeoperationdivAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
			: base(dm, activeRow,mCoordSys)
		{
			InitializeComponent();
            // Runs after InitializeComponent so the text boxes already exist when fields are
            // bound.
            setFillingAddEditingProperies(activeRow);
		
		}
        /// <summary>
        /// Order matters: base settings first, then the link array, then binding to activeRow.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
			// установка связей с БД
			base.setBidingComponentsWithRow(activeRow);//если это был просомотр то биндим как для tableSpr[] если добовление то для activeRow
		
        }
		
		protected override void fillArrayLinks()
		{
            base.fillArrayLinksFromDB(this);// заполнение массива информации о связанных полях. вытаскивает из БД
		}

      
        #region Освобождение ресурсов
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
