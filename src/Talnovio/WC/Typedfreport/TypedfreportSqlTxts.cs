/*
 * SQL text provider for a table; it adds nothing and forwards both arguments to DefaultSqlTxts.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Typedfreport
{
    public class TypedfreportSqlTxts : DefaultSqlTxts
	{
     	public TypedfreportSqlTxts (ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable)
		{
        }
    }
}
