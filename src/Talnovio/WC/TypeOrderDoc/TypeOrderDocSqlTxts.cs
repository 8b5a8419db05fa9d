using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.TypeOrderDoc
{
    /// <summary>
    /// SqlTxts of TYPEORDERDOC; the texts come from QUERYFORSQLTXTS.
    /// </summary>
    public class TypeOrderDocSqlTxts : DefaultSqlTxts
    {
        public TypeOrderDocSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
