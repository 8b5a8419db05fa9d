/*
 * Derives from DefaultSqlTxts without adding members; its constructor just passes both arguments
 * to the base.
 */
using System;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Graph
{
    public class GraphSqlTxts : DefaultSqlTxts
    {
        public GraphSqlTxts(ManagerConnectionSystem mcs, String nameTable) : base(mcs, nameTable) { }
    }
}
