using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraGenesis.Interface.Objects
{
    public static class EncodingHelper
    {
        public static string RemoveLineEndings(this string value)
        {
            if (String.IsNullOrEmpty(value))
            {
                return value;
            }

            // U+2028 and U+2029 are Unicode line and paragraph separators, which the ASCII
            // replacements would otherwise leave in place.
            string lineSeparator = ((char)0x2028).ToString();
            string paragraphSeparator = ((char)0x2029).ToString();

            // "\r\n" is removed before the single characters, and since every break is deleted
            // rather than replaced, the words on either side are joined.
            return value.Replace("\r\n", String.Empty).Replace("\n", String.Empty).Replace("\r", String.Empty).Replace(lineSeparator, String.Empty).Replace(paragraphSeparator, String.Empty);
        }

        /// <summary>
        /// UltraGenesis has given instructions to remove all weird characters
        /// that may be put in item descriptions, names, or addresses
        /// </summary>
        public static string RemoveWeirdCharacters(this string value)
        {
            if (String.IsNullOrEmpty(value))
            {
                return value;
            }
            
            // The curly apostrophe becomes a plain one rather than being dropped, so the wording
            // survives.
            return value.Replace("™", String.Empty).Replace("’", "'");
        }
    }
}
