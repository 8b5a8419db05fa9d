using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Tabelhh
{
    /// <summary>
    /// SqlTxts of the timesheet list (TABELHH); the texts come from QUERYFORSQLTXTS.
    /// </summary>
    public class TabelhhSqlTxts : DefaultSqlTxts
    {
        public TabelhhSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
