/*
 * Supplies SQL texts for a named table, adding nothing to the defaults.
 */
using System;

using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Esvtax
{
    public class EsvtaxSqlTxts : DefaultSqlTxts
    {
        public EsvtaxSqlTxts(ManagerConnectionSystem mcs, String nameTable) : base(mcs, nameTable)
        {
        }
    }
}
