using System;
using System.Linq;
using System.Text;
using System.Globalization; //NumberFormatInfo
using System.Windows.Forms;

namespace Talnovio.SystemFunctions
{
    /// <summary>
    /// Класс, содержащий статические методы для форматирования различных типов значений
    /// </summary>
    public class MyFormatFunctions
    {
        /// <summary>
        /// Режим управления округлением при превращении в целое
        /// </summary>
        public enum DoubleToIntRule
        {
            FLOOR = 0,  //вниз
            CELING = 1  //вверх
        }

        /// <summary>
        /// Метод для форматирования числового типа данных до 2 цифр после запятой.
        /// </summary>
        /// <param name="doubleValue"></param>
        /// <returns></returns>
        public static double formatMyDoubleValue(string doubleValue)
        {
            // Parses with the current culture. Unparsable or null input gives 0, because TryParse
            // sets res to 0 on failure.
            double res = 0;
            if (double.TryParse(doubleValue, out res))
            {
                // Math.Round here rounds half to even, so 0.125 becomes 0.12, whereas roundForBuh
                // gives 0.13.
                res = Math.Round(res, 2);
            }
            return res;
        }

        /// <summary>
        /// Разбор и округление числового значения
        /// </summary>
        /// <param name="doubleValue">округляемое значение</param>
        /// <param name="digits">если больше 0 - округление до указанного количества знаков после запятой; 0 - до целых по режиму dtir; иначе значение не округляется.</param>
        /// <param name="dtir">Режим округления</param>
        /// <returns></returns>
        public static double formatMyDoubleValue(string doubleValue, int digits, DoubleToIntRule dtir)
        {
            // digits above 0 rounds half to even. 0 applies Floor or Ceiling per dtir, so -2.1
            // gives -3 with FLOOR and -2 with CELING. Any negative digits, -99 included, returns
            // the parsed value unrounded.
            double res = 0;
            if (double.TryParse(doubleValue, out res))
            {
                if (digits > 0)
                {
                    res = Math.Round(res, digits);
                }
                else
                {
                    if (digits != -99)
                    {
                        if (digits == 0)
                        {
                            if (dtir == DoubleToIntRule.CELING)
                            {
                                res = Math.Ceiling(res);
                            }
                            else
                            {
                                res = Math.Floor(res);
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Unparsable input, null, or a value outside the int range gives 0.
        /// </summary>
        public static int formatMyIntegerValue(string intValue)
        {
            int result = 0;
            int.TryParse(intValue, out result);
            return result;
        }

        /// <summary>
        /// Округление числа d до указанного количества знаков с "правильной" логикой округления ДЛЯ БУХГАЛТЕРИИ
        /// </summary>
        /// <param name="d">Число для округления</param>
        /// <param name="decimals">Количество знаков после запятой</param>
        /// <param name="isTakeTail">Учитывать ли хвост последующих значений</param>
        /// <returns></returns>
        public static double roundForBuh(double d, int decimals, bool isTakeTail=true)
        {
            // A call with only d and decimals binds to the two-argument overload, which passes
            // false. So the default of true is never reached through such calls.
            if (isTakeTail)
            {
                return RoundUsedTail(d, decimals, true);
            }
            else
            {
                return RoundUsedTail(d, decimals, false);
            }
        }

        /// <summary>
        /// Округляет по длине хвоста значений
        /// </summary>
        /// <param name="d"></param>
        /// <param name="decimals"></param>
        /// <param name="isTakeTail"></param>
        /// <returns></returns>
        private static double RoundUsedTail(double d, int decimals, bool isTakeTail)
        {
            // Decisions are made on the digits of d.ToString() in the current culture (at most 15
            // significant digits), split on the currency decimal separator.
            double rd = 0;
            string s = d.ToString();
            string[] items = s.Split(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator.ToCharArray());
            if (items.Length > 1)
            {
                // A tail means more fractional digits than decimals + 1. items[1][decimals] is the
                // first dropped digit.
                if (items[1].Length > decimals + 1)
                {
                    //есть хвост значений
                    if (items[1][decimals].ToString() == "4")
                    {
                        //есть хвост + 4 - всегда округляем за 5 :)
                        double roundedUpper = 0;
                        // Re-parses the 15-digit string form, so the value rounded here can differ
                        // slightly from d.
                        double.TryParse(s, out roundedUpper);
                        // Rounding in two steps lets a 5 or higher after the 4 carry into it. For
                        // example, 0.453125 to 0 places gives 0.5 and then 1, but with isTakeTail
                        // false it gives 0.
                        if (isTakeTail)
                        {
                            roundedUpper = Math.Round(roundedUpper, decimals + 1, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            roundedUpper = Math.Round(roundedUpper, decimals, MidpointRounding.AwayFromZero);
                        }
                        rd = Math.Round(roundedUpper, decimals, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        //есть хвост, но не 4
                        double roundedUpper = 0;
                        double.TryParse(s, out roundedUpper);
                        if (isTakeTail)
                        {
                            // Rounds half to even at one extra digit first, then away from zero at
                            // decimals.
                            roundedUpper = Math.Round(Math.Round(d, decimals + 1, MidpointRounding.ToEven), decimals, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // With isTakeTail false, both tail branches reduce to a single
                            // away-from-zero rounding of the re-parsed value.
                            roundedUpper = Math.Round(roundedUpper, decimals, MidpointRounding.AwayFromZero);
                        }
                        rd = Math.Round(roundedUpper, decimals, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    //хвоста за отбрасываемой цифрой нет
                    if (items[1].Length > decimals && items[1][decimals].ToString() == "5")
                    {
                        // Only decimals + 1 digits exist, so a dropped 5 is an exact half and goes
                        // away from zero. For example, 0.125 to 2 places gives 0.13, and 2.5 to 0
                        // places gives 3.
                        rd = Math.Round(Math.Round(d, decimals + 1, MidpointRounding.ToEven), decimals, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // A dropped digit other than 5, or no dropped digit at all, needs only one
                        // away-from-zero rounding.
                        rd = Math.Round(d, decimals, MidpointRounding.AwayFromZero);
                    }
                }
            }
            else
            {
                // A string with no separator, such as a whole number or exponent form like 1E-05,
                // returns d unchanged.
                rd = d;
            }
            return rd;
        }

        /// <summary>
        /// Округление бух. формулы
        /// </summary>
        /// <param name="d">Число для округления</param>
        /// <param name="decimals">Количество знаков после запятой</param>
        /// <returns></returns>
        public static double roundForBuh(double d, int decimals)
        {
            // Two-argument calls land here and use isTakeTail false.
            return roundForBuh(d, decimals,false);
        }

        /// <summary>
        /// Округление числа d до указанного количества знаков (половина - от нуля)
        /// </summary>
        /// <param name="d"></param>
        /// <param name="decimals"></param>
        /// <returns></returns>
        private static double RoundNotUsedTail(double d, int decimals)
        {
            return Math.Round(d, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Округление числа d до указанного количества знаков с "правильной" логикой округления ДЛЯ БУХГАЛТЕРИИ
        /// ОРИГИНАЛЬНАЯ ВЕРСИЯ
        /// </summary>
        /// <param name="d"></param>
        /// <param name="decimals"></param>
        /// <returns></returns>
        private static double roundForBuhOrigVersion(double d, int decimals)
        {
            // Gives the same results as RoundUsedTail with isTakeTail true.
            double rd = 0;
            string s = d.ToString();
            
            //описана ситуация когда есть хвост за отбрасываемыми значениями
            string[] items = s.Split(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator.ToCharArray());
            if(items.Length>1)
            {
                if (items[1].Length > decimals + 1)
                {
                    //есть хвост значений
                    if (items[1][decimals].ToString() == "4")
                    {
                        //есть хвост + 4 - всегда округляем за 5 :)
                        double d1 = 0;
                        double.TryParse(s, out d1);
                        d1 = Math.Round(d1, decimals + 1, MidpointRounding.AwayFromZero);
                        rd = Math.Round(d1, decimals, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        //есть хвост, но не 4
                        rd = Math.Round(Math.Round(d, decimals + 1, MidpointRounding.ToEven), decimals, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    //хвоста за отбрасываемой цифрой нет
                    if (items[1].Length>decimals && items[1][decimals].ToString() == "5")
                    {
                        rd = Math.Round(Math.Round(d, decimals + 1, MidpointRounding.ToEven), decimals, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        rd = Math.Round(d, decimals, MidpointRounding.AwayFromZero);
                    }
                }
            }
            else
            {
                rd = d;
            }

            return rd;
        }

        //Удаление ВСЕХ нецифровых символов из указанной строки, результат - в указанном билдере
        public static string delNonDigits(string phoneValue, ref System.Text.StringBuilder formattedPhoneValue)
        {
            // Appends to the caller's builder without clearing it and returns the builder's whole
            // content. Only ASCII 0 to 9 are kept, so "+38 (044) 123" appends "38044123". Null
            // input throws.
            string s = "0123456789";
            char ch;
            string chs;
            foreach (char c in phoneValue)
            {
                ch = c;
                chs = Convert.ToString(ch);
                if (s.Contains(chs)) formattedPhoneValue.Append(chs);
            }

            return formattedPhoneValue.ToString();
        }
    }
}
