using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Remittee
{
    /// <summary>
    /// SqlTxts of the alimony recipients (REMITTEE); the texts come from QUERYFORSQLTXTS.
    /// </summary>
    public class RemitteeSqlTxts : DefaultSqlTxts
    {
        public RemitteeSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
