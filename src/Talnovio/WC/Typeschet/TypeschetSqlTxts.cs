/*
 * Subclasses DefaultSqlTxts without new members; its constructor only forwards both arguments to
 * base.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Typeschet
{
    public class TypeschetSqlTxts : DefaultSqlTxts
    {
        public TypeschetSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        { }
    }
}
