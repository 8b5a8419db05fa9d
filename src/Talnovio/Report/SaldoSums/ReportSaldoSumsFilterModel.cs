/*
 * Report filter type inheriting DefaultFilterModel, adding no members.
 */
using Talnovio.DataModels;

namespace Talnovio.Report.SaldoSums {
    public class ReportSaldoSumsFilterModel : DefaultFilterModel {

        /// <summary>
        /// Only runs the base constructor; sets nothing else.
        /// </summary>
        public ReportSaldoSumsFilterModel() : base() {

        }
    }
}
