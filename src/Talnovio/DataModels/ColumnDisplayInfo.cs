using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.ProgressBar;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;

namespace Talnovio.DataModels
{
    /// <summary>
    /// Display settings for one grid column, filled from the column description rows or set
    /// directly for ad hoc views.
    /// </summary>
    public struct ColumnDisplayInfo
    {
        #region Члены

        public string caption;//Отображаемое имя колумны в DataGridView

        public bool visible;//Признак видимости колумны в DataGridView

        public int width;//ширина колумны в DataGridView

        /// <summary>
        /// Zero-based position; the ad hoc view constructor sets it to the order in which columns
        /// were supplied.
        /// </summary>
        public int index;//Порядковый номер колукны 0 нач орент текущего и исп в select

        #endregion Члены
    }

    /// <summary>
    /// Ties a database column name to the matching DataRow column name and a string value.
    /// </summary>
    public struct FieldNameForComponent
    {
        #region Члены

        public string nameColumForBd;

        public string nameComumForRow;

        public string value;

        #endregion Члены
    }
}
