/*
 * Passes the connection manager and table name to DefaultSqlTxts, adding no behaviour of its own.
 */
using System;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Rank
{
    public class RankSqlTxts : DefaultSqlTxts
    {
        public RankSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable) { }
    }
}
