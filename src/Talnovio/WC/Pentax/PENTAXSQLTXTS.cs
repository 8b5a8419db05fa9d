using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Pentax {
    public class PentaxSqlTxts : DefaultSqlTxts {
        /// <summary>
        /// Adds nothing to DefaultSqlTxts and forwards the connection system and table name
        /// unchanged.
        /// </summary>
        public PentaxSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) { 
        }
    }
}
