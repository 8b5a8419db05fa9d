using Talnovio.DataModels;

namespace Talnovio.WC.Prepayment
{
    /// <summary>
    /// Фильтр-модель для TableForm 
    /// </summary>
    public class PrePaymentFilterModel: DefaultFilterModel
    {
        /// <summary>
        /// Adds nothing to DefaultFilterModel; it only gives this screen its own filter type.
        /// </summary>
        public PrePaymentFilterModel():base()
        {
        }
    }
}
