/*
 * SQL text set for the TNFZP table that adds nothing to DefaultSqlTxts.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.TNFZP {
    public class TNFZPSqlTxts : DefaultSqlTxts {

        public TNFZPSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) { }
    }
}
