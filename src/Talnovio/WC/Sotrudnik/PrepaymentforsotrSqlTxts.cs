using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;



namespace Talnovio.WC.Sotrudnik
{
    /// <summary>
    /// Инструкции к БД для аванса сотрудикам
    /// </summary>
    internal class PrepaymentforsotrSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Has no overrides, so advances use the default command texts for the table passed in.
        /// </summary>
        public PrepaymentforsotrSqlTxts(ManagerConnection.ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
