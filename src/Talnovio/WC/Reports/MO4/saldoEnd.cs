/*
 * Holds kekv, kekvdet and schet strings with six zero-initialised double sums: sumD and sumK, and
 * begin and end saldo, each in D and K.
 */
namespace Talnovio.WC.Reports.MO4
{
    public class saldoEnd
    {
            public string kekv;
            public string kekvdet;
            public string schet;
            public double sumD = 0;
            public double sumK = 0;
            public double sumSaldoBegD = 0;
            public double sumSaldoBegK = 0;
            public double sumSaldoEndD = 0;
            public double sumSaldoEndK = 0;
    }
}
