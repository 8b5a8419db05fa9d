/*
 * Splits a date string into day, month and year numbers, and maps month numbers to month names in
 * Ukrainian or Russian. A string that fails to parse comes back as zeros rather than an error. Any
 * month number outside 1 to 12 yields an empty name.
 */
using System;

namespace Talnovio.SystemFunctions
{
    public class DateFunctions
    {
        public static void decodeStringDateValue(string dateValue, out int Day, out int Month, out int Year)
        {
            DateTime myDateValue;
            // The TryParse result is ignored; on failure myDateValue is DateTime.MinValue, 1
            // January of year 1. Parsing follows the current culture's date format.
            DateTime.TryParse(dateValue, out myDateValue);
            Day = myDateValue.Day;
            Month = myDateValue.Month;
            Year = myDateValue.Year;
            // A failed parse and a real date of 0001-01-01 both reach this branch and report
            // 0/0/0; for example, "abc" gives 0,0,0, while "15.03.2020" in a day-first culture
            // gives 15,3,2020.
            if (Day == 1 && Month == 1 && Year == 1)
            {
                //date has been set to initial in query
                Day = 0;
                Month = 0;
                Year = 0;
            }
        }

        /// <summary>
        /// Returns the same Ukrainian names as ukr; 0, 13 or a negative number gives "".
        /// </summary>
        public static string createNameMonth(int numMonth)
        {
            switch (numMonth)
            {
                case 1: return "січень";
                case 2: return "лютий";
                case 3: return "березень";
                case 4: return "квітень";
                case 5: return "травень";
                case 6: return "червень";
                case 7: return "липень";
                case 8: return "серпень";
                case 9: return "вересень";
                case 10: return "жовтень";
                case 11: return "листопад";
                case 12: return "грудень";

                default:
                    return "";
            }
        }

        public static string createNameMonth(int numMonth, int lng)
        {
            // Only lng 0 selects the Russian names; 1, a negative value or any other number
            // selects Ukrainian.
            if (lng == 0) return rus(numMonth); else return ukr(numMonth);
        }

        private static string ukr(int numMonth)
        {
            switch (numMonth)
            {
                case 1: return "січень";
                case 2: return "лютий";
                case 3: return "березень";
                case 4: return "квітень";
                case 5: return "травень";
                case 6: return "червень";
                case 7: return "липень";
                case 8: return "серпень";
                case 9: return "вересень";
                case 10: return "жовтень";
                case 11: return "листопад";
                case 12: return "грудень";
                default: return "";
            }
        }
        private static string rus(int numMonth)
        {
            switch (numMonth)
            {
                case 1: return "январь";
                case 2: return "февраль";
                case 3: return "март";
                case 4: return "апрель";
                case 5: return "май";
                case 6: return "июнь";
                case 7: return "июль";
                case 8: return "август";
                case 9: return "сентябрь";
                case 10: return "октябрь";
                case 11: return "ноябрь";
                case 12: return "декабрь";

                default: return "";
            }
        }
    }
}
