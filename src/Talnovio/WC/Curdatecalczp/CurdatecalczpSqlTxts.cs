/*
 * Built by CurdatecalczpForm.createWindow, this supplies the table's SQL texts entirely through
 * inherited DefaultSqlTxts behavior.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Curdatecalczp {
	public class CurdatecalczpSqlTxts : Talnovio.DataModels.DefaultSqlTxts {

		public CurdatecalczpSqlTxts(Talnovio.ManagerConnection.ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) { }
	}
}
