/*
 * Tags a tax calculator class with the culture it serves and with whether it applies when prices
 * are forced to USD.
 */
using System;

namespace Galtefen.JSMS.Business.Services.Tax.Base
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TaxCalculatorAttribute : Attribute
    {
        public string Culture { get; set; }
        public bool ForcedUSD { get; set; }

        public TaxCalculatorAttribute(string culture, bool forcedUSD = false)
        {
            Culture = culture;
            ForcedUSD = forcedUSD;
        }

    }
}
