using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Saldo
{
    /// <summary>
    /// SqlTxts of the employee balances (SALDO); the texts come from QUERYFORSQLTXTS.
    /// </summary>
    public class SaldoSqlTxts : DefaultSqlTxts
    {
        public SaldoSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
