/*
 * Adds nothing to DefaultSqlTxts. The constructor passes its arguments straight through.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Typepay
{
    public class TypepaySqlTxts:DefaultSqlTxts
    {
        
        public TypepaySqlTxts(ManagerConnectionSystem mcs, string nameTable):base(mcs, nameTable)
        {
        }
        
    }
}
