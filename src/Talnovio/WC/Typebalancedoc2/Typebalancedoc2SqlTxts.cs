/*
 * Supplies SQL texts by passing the connection manager and table name unchanged to DefaultSqlTxts,
 * adding no behaviour of its own.
 */
using System;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Typebalancedoc2
{
    public class Typebalancedoc2SqlTxts : DefaultSqlTxts
    {
        public Typebalancedoc2SqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable) { }
    }
}
