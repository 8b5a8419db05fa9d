using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Journalcalczp
{
    /// <summary>
    /// SqlTxts of the pay calculation journal (JOURNALCALCZP); the texts come from QUERYFORSQLTXTS.
    /// </summary>
    public class JournalcalczpSqlTxts : DefaultSqlTxts
    {
        public JournalcalczpSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
