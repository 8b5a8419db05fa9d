/*
 * Checks that payroll totals come out as Ukrainian words for the hryvnias with the kopecks as
 * digits, using a local copy of the report's formula.
 */
using System;
using Talnovio.SystemFunctions;
using Xunit;

namespace TalnovioWC.Tests
{
    /// <summary>The amount in words under the payroll sheet, made as PayrollCalculationReport makes it.</summary>
    public class NumbersInWordsTests
    {
        [Fact]
        public void PayrollTotalsInUkrainianWords()
        {
            Assert.Equal("нуль грн. 29 коп.", sumToText(0.29));
            Assert.Equal("сім грн. 0 коп.", sumToText(7));
            Assert.Equal("дванадцять грн. 50 коп.", sumToText(12.5));
            Assert.Equal("двадцять одна грн. 5 коп.", sumToText(21.05));
            Assert.Equal("дві тисячі дві грн. 2 коп.", sumToText(2002.02));
            Assert.Equal("одна тисяча двісті тридцять чотири грн. 56 коп.", sumToText(1234.56));
            Assert.Equal("одинадцять тисяч п'ятсот грн. 0 коп.", sumToText(11500));
            Assert.Equal("сто двадцять п'ять тисяч сорок дев'ять грн. 99 коп.", sumToText(125049.99));
            Assert.Equal("два мільйони триста сорок п'ять тисяч шістсот сімдесят вісім грн. 1 коп.", sumToText(2345678.01));
        }

        // PayrollCalculationReport: words of the floored total, then the kopecks as a number.
        private static string sumToText(double sum_all_becredited_all)
        {
            NumbersInWords numbersInWords = new NumbersInWords();
            // The kopecks are the remainder of sum * 100 modulo 100 passed through roundForBuh
            // with 0, so a product such as 21.05 * 100 still gives 5; no padding follows, hence "5
            // коп.".
            double fractInt = MyFormatFunctions.roundForBuh((sum_all_becredited_all * 100) % 100, 0);
            // Only the floored whole part goes to SumToString with LANG.UK; for 1234.56 that is
            // "1234".
            return numbersInWords.SumToString(Math.Floor(sum_all_becredited_all).ToString(), LANG.UK) + " грн. " + fractInt + " коп.";
        }
    }
}
