/*
 * Supplies the privilege list's SQL texts, all inherited unchanged from DefaultSqlTxts.
 */
using System;

using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Privilegelist
{
    public class PrivilegelistSqlTxts : DefaultSqlTxts
    {
        
        public PrivilegelistSqlTxts(ManagerConnectionSystem mcs, String nameTable) : base(mcs, nameTable){}

    }
}
