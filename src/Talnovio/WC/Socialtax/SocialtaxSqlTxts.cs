/*
 * Supplies the SOCIALTAX SQL texts, passing connection manager and table name to DefaultSqlTxts
 * unchanged.
 */
using System.Windows.Forms;

using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Socialtax
{
    public class SocialtaxSqlTxts : DefaultSqlTxts
    {
        public SocialtaxSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) { }
    }
}
