/*
 * Spells an amount in Ukrainian or Russian words. The string overload parses the text and passes a
 * decimal to the decimal overload. That overload cuts the whole part into three-digit groups from
 * the lowest up, spells each one with triadToWords and adds the group name chosen by pluralForm.
 * The static read-only tables are shared by all instances, and any lang other than UK selects the
 * Russian ones. Fractions are dropped, negative amounts get a minus word, and amounts past the
 * trillions group are refused.
 */
using System;
using System.Globalization;
using System.Text;

namespace Talnovio.SystemFunctions
{
    /// <summary>
    /// Writes a whole amount in words (Ukrainian or Russian), in the feminine gender of the
    /// currency unit (гривня), e.g. 1234 -> "одна тисяча двісті тридцять чотири". The caller
    /// appends the currency and the kopecks.
    /// </summary>
    public class NumbersInWords
    {
        /// <summary>
        /// Indexed by digit 0-9. Index 0 is empty, so a zero units digit adds no word. The
        /// masculine and feminine tables differ only at 1 and 2.
        /// </summary>
        private static readonly string[] unitsMascUK = { "", "один", "два", "три", "чотири", "п'ять", "шість", "сім", "вісім", "дев'ять" };
        private static readonly string[] unitsFemUK = { "", "одна", "дві", "три", "чотири", "п'ять", "шість", "сім", "вісім", "дев'ять" };
        /// <summary>
        /// Used when the tens digit is 1 and indexed by the units digit, so 13 gives teensUK[3].
        /// </summary>
        private static readonly string[] teensUK = { "десять", "одинадцять", "дванадцять", "тринадцять", "чотирнадцять", "п'ятнадцять", "шістнадцять", "сімнадцять", "вісімнадцять", "дев'ятнадцять" };
        /// <summary>
        /// Indexes 0 and 1 are empty: zero tens adds nothing, and 10-19 come from the teens table
        /// instead.
        /// </summary>
        private static readonly string[] tensUK = { "", "", "двадцять", "тридцять", "сорок", "п'ятдесят", "шістдесят", "сімдесят", "вісімдесят", "дев'яносто" };
        private static readonly string[] hundredsUK = { "", "сто", "двісті", "триста", "чотириста", "п'ятсот", "шістсот", "сімсот", "вісімсот", "дев'ятсот" };
        // forms for 1, 2-4, 5+ ; gender of the group (true = feminine)
        private static readonly string[][] groupsUK = {
            new[] { "", "", "" },
            new[] { "тисяча", "тисячі", "тисяч" },
            new[] { "мільйон", "мільйони", "мільйонів" },
            new[] { "мільярд", "мільярди", "мільярдів" },
            new[] { "трильйон", "трильйони", "трильйонів" } };

        /// <summary>
        /// Russian tables with the same layout and indexing as the Ukrainian ones.
        /// </summary>
        private static readonly string[] unitsMascRU = { "", "один", "два", "три", "четыре", "пять", "шесть", "семь", "восемь", "девять" };
        private static readonly string[] unitsFemRU = { "", "одна", "две", "три", "четыре", "пять", "шесть", "семь", "восемь", "девять" };
        private static readonly string[] teensRU = { "десять", "одиннадцать", "двенадцать", "тринадцать", "четырнадцать", "пятнадцать", "шестнадцать", "семнадцать", "восемнадцать", "девятнадцать" };
        private static readonly string[] tensRU = { "", "", "двадцать", "тридцать", "сорок", "пятьдесят", "шестьдесят", "семьдесят", "восемьдесят", "девяносто" };
        private static readonly string[] hundredsRU = { "", "сто", "двести", "триста", "четыреста", "пятьсот", "шестьсот", "семьсот", "восемьсот", "девятьсот" };
        /// <summary>
        /// Russian group names in the same order of forms as groupsUK; row 0 stays empty so the
        /// lowest group gets no name.
        /// </summary>
        private static readonly string[][] groupsRU = {
            new[] { "", "", "" },
            new[] { "тысяча", "тысячи", "тысяч" },
            new[] { "миллион", "миллиона", "миллионов" },
            new[] { "миллиард", "миллиарда", "миллиардов" },
            new[] { "триллион", "триллиона", "триллионов" } };

        /// <summary>
        /// Gender per group index for both languages: the lowest group and thousands are feminine,
        /// millions and up are masculine, so 2000 gives "дві тисячі". Its length of 5 also caps the
        /// groups at trillions.
        /// </summary>
        private static readonly bool[] groupFeminine = { true, true, false, false, false };

        /// <summary>
        /// The whole part of the amount (given as text, e.g. "1234" or "1234,56") in words.
        /// </summary>
        public string SumToString(string amount, LANG lang)
        {
            decimal value;
            // Null is treated as empty text. Spaces and non-breaking spaces are removed, so
            // grouped input such as "1 234,56" can parse.
            string text = (amount ?? "").Trim().Replace(" ", "").Replace("\u00A0", "");
            // The current culture is tried first and the invariant culture only if that fails. For
            // example, under a comma-decimal culture "1234,56" parses to 1234.56 on the first try.
            if (!decimal.TryParse(text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture, out value) &&
                !decimal.TryParse(text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out value))
                throw new FormatException("Сума не є числом: " + amount);
            return SumToString(value, lang);
        }

        public string SumToString(decimal amount, LANG lang)
        {
            bool uk = lang == LANG.UK;
            // Only the absolute whole part is spelled: 1234.99 gives 1234, and the sign is added
            // at the end.
            decimal whole = decimal.Truncate(Math.Abs(amount));
            if (whole == 0)
                return uk ? "нуль" : "ноль";

            StringBuilder sb = new StringBuilder();
            int group = 0;
            while (whole > 0)
            {
                // Takes the lowest three digits, then drops them: 1234 gives triad 234 in group 0,
                // then triad 1 in group 1.
                int triad = (int)(whole % 1000);
                whole = decimal.Truncate(whole / 1000);
                // A zero group adds neither words nor its name, so 1000000 gives only "один
                // мільйон".
                if (triad != 0)
                {
                    // Amounts of 10^15 or more reach group 5, which has no table entries, and are
                    // rejected.
                    if (group >= groupFeminine.Length)
                        throw new ArgumentOutOfRangeException("amount");
                    string words = triadToWords(triad, groupFeminine[group], uk);
                    string[] forms = (uk ? groupsUK : groupsRU)[group];
                    // The form follows the triad's own last digits: 234 thousand ends in 4, so it
                    // takes "тисячі".
                    string name = forms[pluralForm(triad)];
                    string part = name.Length > 0 ? words + " " + name : words;
                    // Groups arrive lowest first, so each is inserted at the front, with a space
                    // only when text already follows it.
                    sb.Insert(0, sb.Length > 0 ? part + " " : part);
                }
                group++;
            }
            // Tests the original amount. -0.5 has a whole part of 0 and has already returned
            // "нуль" without a sign, while -5 gets the minus word.
            if (amount < 0)
                sb.Insert(0, uk ? "мінус " : "минус ");
            return sb.ToString();
        }

        /// <summary>0 for 1 (21, 31...), 1 for 2-4 (22-24...), 2 for the rest (5-20, 25-30...).</summary>
        private static int pluralForm(int n)
        {
            // The last two digits are checked first, so 11-19 (and 111, 212...) take the "many"
            // form even though they end in 1-4.
            int lastTwo = n % 100, last = n % 10;
            if (lastTwo >= 11 && lastTwo <= 19) return 2;
            if (last == 1) return 0;
            if (last >= 2 && last <= 4) return 1;
            return 2;
        }

        /// <summary>
        /// Spells 0-999 as the hundreds word, then either one teen word or tens plus units;
        /// feminine picks the feminine units.
        /// </summary>
        private static string triadToWords(int n, bool feminine, bool uk)
        {
            StringBuilder sb = new StringBuilder();
            int h = n / 100, t = (n / 10) % 10, u = n % 10;
            // Skips empty words and adds a space only between words, so 205 gives "двісті п'ять"
            // with no gap for the zero tens.
            Action<string> add = delegate (string w) { if (w.Length == 0) return; if (sb.Length > 0) sb.Append(' '); sb.Append(w); };
            add((uk ? hundredsUK : hundredsRU)[h]);
            // A tens digit of 1 means 10-19 and produces one word from the teens table, so 115
            // gives "сто п'ятнадцять".
            if (t == 1)
                add((uk ? teensUK : teensRU)[u]);
            else
            {
                add((uk ? tensUK : tensRU)[t]);
                add(feminine ? (uk ? unitsFemUK : unitsFemRU)[u] : (uk ? unitsMascUK : unitsMascRU)[u]);
            }
            return sb.ToString();
        }
    }
}
