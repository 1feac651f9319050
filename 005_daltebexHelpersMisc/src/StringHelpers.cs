using System;
using System.Globalization;

namespace daltebex.Helpers.Misc
{
    /// <summary>
    /// Text helpers. The StringTo* conversions parse with the current culture and give false,
    /// DateTime.MinValue or 0 for text that does not parse.
    /// </summary>
    public static class StringHelpers
    {
        /// <summary>
        /// The exception's message followed by that of each inner exception.
        /// </summary>
        public static string GetExceptionMessage(this Exception ex)
        {
            string message = ex.Message;
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
            {
                message += " " + inner.Message;
            }
            return message;
        }

        public static bool StringToBool(this string value)
        {
            bool result;
            return bool.TryParse(value, out result) && result;
        }

        public static DateTime StringToDateTime(this string value)
        {
            DateTime result;
            return DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out result) ? result : DateTime.MinValue;
        }

        public static decimal StringToDecimal(this string value)
        {
            decimal result;
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out result) ? result : 0;
        }

        public static int StringToInt32(this string value)
        {
            int result;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out result) ? result : 0;
        }

        public static long StringToInt64(this string value)
        {
            long result;
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out result) ? result : 0;
        }
    }
}
