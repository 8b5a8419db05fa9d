/*
 * Adds nothing to DefaultSqlTxts and only forwards the connection system and table name to the
 * base.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Departmants
{
    public class DepartmantsSqlTxts : DefaultSqlTxts
    {
        public DepartmantsSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        { }
    }
}
