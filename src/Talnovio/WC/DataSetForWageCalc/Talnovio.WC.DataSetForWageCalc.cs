/*
 * Declares four plain data holders that only carry values: public fields, no methods and no
 * checks, so callers set and read the fields directly.
 */
using FirebirdSql.Data.FirebirdClient;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using System.Windows.Forms;
using Talnovio.SystemFunctions;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;
using Talnovio.WC.DataSetForWageCalc;

namespace Talnovio.WC.DataSetForWageCalc
{
  public class DoubleSumForSource
    {
            public double sum = 0;
            public string nameSource = "";
            public double sumTax = 0;
        }

    /// <summary>
    /// The fields have no initializers, so each stays at the integer or double default of 0 until
    /// assigned.
    /// </summary>
    public class JournalcaclZPNotAddJournal
    {
            public int id_sotr;
            public int code_snu;
            public double sum;
        }

    public class InfoFromId_snuDateu
    {
        /// <summary>
        /// Both values are kept as text, with no parsing into numbers or dates.
        /// </summary>
        public string id_snu;
        public string dateu;
    }

    /// <summary>
    /// All five doubles start at zero, so totals that are never set read as 0.
    /// </summary>
    public class SaldoSoursfin
    {
            public string idSours;
            public double sumDohod = 0;
            public double sumTax = 0;
            public double sumSaldoBegin = 0;
            public double sumSaldoEnd = 0;
            public double sum = 0;
        }


}
