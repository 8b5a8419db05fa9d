/*
 * Holds the totals of one department/source sheet, filled by createSheetsForDepsSources and added
 * up again by the three summary sheets; the number fields are sheet sums, and the two dictionaries
 * hold per-code totals keyed by column names such as BECREDITED_12.
 */
using Talnovio.SystemFunctions;
using Talnovio.DataModels;
using System.Collections.Generic;


namespace Talnovio.WC.Reports.PayrollCalculationReportExls
{
    public class SumValuesForDepSource
    {
        public double sum_WORKDAYS { set; get; }
        public double sum_WORKHOURS { set; get; }
        public double sum_VACANTIONDAYS { set; get; }
        public double sum_SICKDAYS { set; get; }
        public double sum_BEGIN_BALANCE { set; get; }
        public double sum_BECREDITED_ALL { set; get; }
        public double sum_BEDEBITED_ALL { set; get; }
        public double sum_END_BALANCE { set; get; }
        public double sum_ID_TYPENFZP_6 { set; get; }
        public double sum_ID_TYPENFZP_7_11 { set; get; }
        public double sum_ID_TYPENFZP_9 { set; get; }
        public double sum_ID_TYPENFZP_8 { set; get; }
        public double sum_ID_TYPENFZP { set; get; }

        public Dictionary<string, double> sum_BECREDITED_ { set; get; }
        public Dictionary<string, double> sum_BEDEBITED_ { set; get; }
    }
}
