/*
 * Derives from DefaultSqlTxts and adds nothing, leaving all of its behavior to the base class.
 */
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using System.Windows.Forms;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Personifdoc
{
    public class Pff05SqlTxts : DefaultSqlTxts
    {
        #region Constructors
        /// <summary>
        /// Only hands mcs and nameTable to the base constructor.
        /// </summary>
        public Pff05SqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
        #endregion
    }
}
