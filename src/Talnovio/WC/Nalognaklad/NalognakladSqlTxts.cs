/*
 * Derives from DefaultSqlTxts without adding members, passing the connection system and table name
 * to its base constructor.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Nalognaklad
{
    public class NalognakladSqlTxts : DefaultSqlTxts
    {
        public NalognakladSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) { }
    }
}
