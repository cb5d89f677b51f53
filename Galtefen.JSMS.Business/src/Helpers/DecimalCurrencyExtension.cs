/*
 * Formats a decimal as currency by finding a culture whose region uses the given ISO currency
 * code, and falls back to plain two-decimal text when no culture uses that code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Galtefen.JSMS.Business.Helpers
{
    public static class DecimalCurrencyExtension
    {
        public static string FormatCurrency(this decimal amount, string currencyCode)
        {
            CultureInfo culture;
            // The lookup ignores letter case, so "usd" and "USD" find the same culture; a null
            // code makes TryGetValue throw ArgumentNullException.
            if (ISOCurrenciesToACultureMap.TryGetValue(currencyCode, out culture))
                return string.Format(culture, "{0:C}", amount);
            else
                return amount.ToString("0.00");
        }
        // construct directory of ISO currencies to cultures
        private static readonly Dictionary<string, CultureInfo> ISOCurrenciesToACultureMap =
            (from c in CultureInfo.GetCultures(CultureTypes.SpecificCultures)
             let r = new RegionInfo(c.Name)
             select new { c, r.ISOCurrencySymbol })
            .GroupBy(x => x.ISOCurrencySymbol)
            .ToDictionary(g => g.Key, g => g.First().c, System.StringComparer.OrdinalIgnoreCase);
    }
}
