namespace Talnovio.WC.Snu
{
    /// <summary>
    /// Field names of the SNU tables that the forms bind to.
    /// </summary>
    public static class DataBaseData
    {
        public static class SnuDependence
        {
            /// <summary>Name of the dependent accrual, shown beside its code.</summary>
            public const string NAMESNU = "NAMESNU";
        }
    }
}
