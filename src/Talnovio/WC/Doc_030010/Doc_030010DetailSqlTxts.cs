/*
 * Detail SQL text provider adding nothing to DefaultSqlTxts; its constructor only forwards the
 * connection system and table name.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SystemFunctions;


namespace Talnovio.WC.Doc_030010 {
    public class Doc_030010DetailSqlTxts : DefaultSqlTxts {
        public Doc_030010DetailSqlTxts(ManagerConnectionSystem mcs, string nameTable):
            base(mcs, nameTable)
		{
		}
    }   
}
