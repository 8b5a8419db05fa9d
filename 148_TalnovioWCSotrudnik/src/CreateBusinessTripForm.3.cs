using System;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.WC.Businesstrip;
using Talnovio.WageCalculator;
using Talnovio.SystemFunctions;

namespace Talnovio.WC.Sotrudnik
{
    public partial class CreateBusinessTripForm : ForOneTableViewFilterBaseForm
    {
    }

    /// <summary>
    /// Per-month record of business trip figures; bd and ed bound the period and countHolidayDays
    /// starts at zero until set.
    /// </summary>
    class SumBTFromMonth
    {
        public DateTime month;
        public double sum;
        public double days;
        public string type;
        public double wh;

        public DateTime bd;
        public DateTime ed;
        public double countHolidayDays = 0;
    }
}
