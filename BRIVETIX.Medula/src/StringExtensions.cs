/*
 * Parses decimal text without throwing, returning 0 for blank or unreadable input. The
 * culture-aware overload normalizes separators before it parses with NumberStyles.Any.
 */
using System.Globalization;

namespace BRIVETIX.Medula
{
    public static class StringExtensions
    {
        public static decimal DecimalDegerKontrol(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return decimal.Zero;

            if (!decimal.TryParse(value, out var result))
                return decimal.Zero;

            return result;
        }

        public static decimal DecimalDegerKontrol(this string value, CultureInfo cultureInfo)
        {
            // Null or empty text becomes '0'. Whitespace-only text trims to empty, fails parsing
            // and also returns 0.
            if (string.IsNullOrEmpty(value))
                value = "0";

            value = value.Trim();

            // Binlik ayraci varsa kaldir
            string groupSeparator = cultureInfo.NumberFormat.NumberGroupSeparator;
            // The group separator is removed unless it is a dot, the text has no decimal
            // separator, it holds exactly one dot, and that dot is not followed by exactly three
            // characters. Under tr-TR, '1.234' becomes 1234, '12.5' keeps its dot and later turns
            // into 12,5, and '1.234,56' becomes 1234,56. Under en-US, commas are always stripped,
            // so '12,5' becomes 125.
            if (!string.IsNullOrEmpty(groupSeparator) && value.Contains(groupSeparator)
                && !(groupSeparator == "." && !value.Contains(cultureInfo.NumberFormat.NumberDecimalSeparator)
                     && value.IndexOf('.') == value.LastIndexOf('.') && value.Length - value.IndexOf('.') != 4))
            {
                value = value.Replace(groupSeparator, string.Empty);
            }

            // Decimal ayracini kurala gore donustur
            string decimalSeparator = cultureInfo.NumberFormat.NumberDecimalSeparator;
            // Every remaining dot or comma is rewritten as the culture's decimal separator;
            // cultures using another decimal separator skip this step.
            if (decimalSeparator == ",")
            {
                if (value.Contains('.'))
                    value = value.Replace('.', ',');
            }
            else if (decimalSeparator == ".")
            {
                if (value.Contains(','))
                    value = value.Replace(',', '.');
            }

            if (!decimal.TryParse(value, NumberStyles.Any, cultureInfo, out var result))
                return decimal.Zero;

            return result;
        }
    }
}
