/*
 * Adds nothing to DefaultSqlTxts; it only forwards the connection manager and table name to it.
 */
using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Typeworksotrudnik
{
    public class TypeworksotrudnikSqlTxts : DefaultSqlTxts
    {
        public TypeworksotrudnikSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {

        }
    }
}
