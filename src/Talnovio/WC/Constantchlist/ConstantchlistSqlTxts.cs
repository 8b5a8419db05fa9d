using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Constantchlist
{
    /// <summary>
    /// SqlTxts of the constant accruals list (CONSTANTCHLIST); the texts come from QUERYFORSQLTXTS.
    /// </summary>
    public class ConstantchlistSqlTxts : DefaultSqlTxts
    {
        public ConstantchlistSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
