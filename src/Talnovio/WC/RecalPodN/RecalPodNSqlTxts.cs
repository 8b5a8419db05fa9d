/*
 * Forwards the connection system and table name to DefaultSqlTxts, adding nothing.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.RecalPodN
{
    public class RecalPodNSqlTxts : DefaultSqlTxts
    {
        public RecalPodNSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) { } 
    }
}
