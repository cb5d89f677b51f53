/*
 * String extension methods that strip or swap characters; both return null or empty input as is,
 * so callers can pass either.
 */
using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraFactura40.Interface.Objects
{
    public static class Ultra40EncodingHelper
    {
        public static string RemoveLineEndings(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            string LineSeparator = ((char)0x2028).ToString();
            string ParagraphSeparator = ((char)0x2029).ToString();
            // Breaks are deleted, not turned into spaces: "a", CRLF, "b" becomes "ab".
            return value.Replace("\r\n", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).Replace(LineSeparator, string.Empty).Replace(ParagraphSeparator, string.Empty);
        }

        public static string RemoveWeirdCharacters(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Drops the trademark sign and turns a curly apostrophe into a straight one: "it’s™"
            // becomes "it's".
            return value.Replace("™", string.Empty).Replace("’", "'");
        }
    }
}
