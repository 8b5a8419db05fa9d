/*
 * Plain data holders that expose public fields and carry no behavior or validation.
 */
using FirebirdSql.Data.FirebirdClient;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Reports.CreateChashDocs
{
    public class Source
    {
        public string id;
        public string name;
        public string kpk;
    }
    public class BankPay
    {
        public string id;
        public string name;
    }

    public class SotrudnikPayment
    {
        public string id_sotrudnik;

        /// <summary>
        /// Typed as object, so readers must cast the stored value back before doing arithmetic on
        /// it.
        /// </summary>
        public object sum;

    }
}
