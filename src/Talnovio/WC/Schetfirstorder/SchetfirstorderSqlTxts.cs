/*
 * Reuses DefaultSqlTxts unchanged; the constructor only forwards the connection manager and table
 * name.
 */
using System;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Schetfirstorder
{
    public class SchetfirstorderSqlTxts : DefaultSqlTxts
    {
        public SchetfirstorderSqlTxts(ManagerConnectionSystem mcs, String nameTable) : base(mcs, nameTable)
        {
        }
    }
}
