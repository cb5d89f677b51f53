/*
 * String helpers for cutting text to a maximum length and for removing characters outside ASCII.
 */
using System;
using System.Text;

namespace Galtefen.JSMS.Business.Helpers
{
    internal static class StringExtensions
    {
        internal static string Truncate(this string source, int length) {
            // A null source throws here, and a negative length throws from Substring.
            if (source.Length <= length) {
                return source;
            }
            return source.Substring(0, length);
        }

        internal static string ToASCII(this string inputString)
        {
            // The empty-string replacement fallback drops each character ASCII can't encode, so
            // "café" becomes "caf".
            return Encoding.ASCII.GetString(Encoding.Convert(
                Encoding.UTF8, Encoding.GetEncoding(
                    Encoding.ASCII.EncodingName, new EncoderReplacementFallback(
                        string.Empty), new DecoderExceptionFallback()), Encoding.UTF8.GetBytes(inputString)));
        }
    }
}
