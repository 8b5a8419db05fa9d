using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.TypeOrderDocForOnce
{
    /// <summary>
    /// SqlTxts of TYPEORDERDOCFORONCE; the texts come from QUERYFORSQLTXTS.
    /// </summary>
    public class TypeOrderDocForOnceSqlTxts : DefaultSqlTxts
    {
        public TypeOrderDocForOnceSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
