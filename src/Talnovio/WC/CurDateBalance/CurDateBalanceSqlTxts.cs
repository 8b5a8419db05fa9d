/*
 * Adds nothing to DefaultSqlTxts, because its constructor passes the connection system and table
 * name straight to the base.
 */
using System;

using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.CurDateBalance
{
    public class CurDateBalanceSqlTxts : DefaultSqlTxts
    {
        public CurDateBalanceSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        { }
    }
}
