/*
 * Parses and checks numbers held as strings or boxed objects. On bad input these methods return a
 * fallback value or false instead of throwing.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DroidApp.Helpers
{
    public static class FormatHelpers
    {
        /// <summary>
        /// Math.Round on a decimal rounds halves to even, so ("2.345", 2) gives "2.34" and
        /// ("2.355", 2) gives "2.36". Input that cannot be parsed comes back unchanged.
        /// </summary>
        public static string GetRoundedValue(string value, int roundTo)
        {

            try
            {
                decimal odVrednost = Math.Round(Decimal.Parse(value, NumberStyles.Number), roundTo);
                return odVrednost.ToString(); 
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex);
                return value;
            }
        }

        /// <summary>
        /// Returns 0.00 for null or unparsable text, so the caller cannot tell that case apart from
        /// a real zero.
        /// </summary>
        public static decimal GetDobleParsedVale(string receivedValue)
        {
            try
            {
                return decimal.Parse(receivedValue, NumberStyles.Number);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return 0.00m;
            }
        }

        public static bool IsDecimal(object value)
        {
            try
            {
                // This is an unboxing cast, so it succeeds only when the object is a boxed
                // decimal. A boxed int or double fails, and so does null.
                decimal d = (decimal)value;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool IsMoney(object value)
        {
            try
            {
                // Every character other than digits, '.', ',' and '-' is removed before parsing
                // with the current culture. In an en-US culture, "$1,234.50" becomes "1,234.50"
                // and passes. A null value throws in ToString and gives false.
                decimal.Parse(Regex.Replace(value.ToString(), @"[^\d.,-]", ""));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool IsInt(object value)
        {
            try
            {
                // Like IsDecimal, only a boxed int passes. A long or a string such as "5" fails.
                int i = (int)value;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static decimal ConvertToDecimal(object value)
        {
            try
            {
                // The input is cleaned the same way as in IsMoney. Anything that still fails,
                // including null, gives 0.0.
                return decimal.Parse(Regex.Replace(value.ToString(), @"[^\d.,-]", ""));
            }
            catch (Exception)
            {
                return 0.0m;
            }
        }

        public static bool CheckStringIsEmpty(String s)
        {

            // Only null and "" count as empty. Whitespace such as " " returns false.
            if(string.IsNullOrEmpty(s))
            {
                return true;
            }

            return false;
        }

    }

}
