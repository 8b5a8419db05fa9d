namespace Talnovio.WC.Prepayment
{
    /// <summary>
    /// One accrual/deduction type (SNU) the user checked in SelectNUForm.
    /// </summary>
    public class NU
    {
        public string id_snu;
        public string codesnu;
    }
}
