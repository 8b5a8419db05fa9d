/*
 * Subclasses DefaultSqlTxts without adding any members, so all of its behavior comes from the base
 * class.
 */
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using System.Windows.Forms;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Personifdoc
{
    public class PersonifdocSqlTxts : DefaultSqlTxts
    {
        #region Constructors
        /// <summary>
        /// Passes both arguments to the base constructor unchanged.
        /// </summary>
        public PersonifdocSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
        #endregion
    }
}
