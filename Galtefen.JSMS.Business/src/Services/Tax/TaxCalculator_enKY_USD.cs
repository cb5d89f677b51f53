/*
 * Tax calculator for en-KY with USD forced, rounding both tax components and final prices to two
 * decimals.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Tax.Base;
using Galtefen.JSMS.Business.Model.Store;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("en-KY", true)]
    public class TaxCalculator_enKY_USD : RoundedTaxCalculator, ITaxCalculator
    {
        public TaxCalculator_enKY_USD(IAppSession appSession)
            : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 2)
        {

        }
        public TaxCalculator_enKY_USD(TaxTable taxTable)
            : base(taxTable, 2, finalPriceRoundsTo: 2)
        {

        }

        /// <summary>
        /// Rounds once, on the summed taxable line totals: three 0.10 lines at 5% give 0.015, which
        /// rounds to 0.02, while per-line rounding of 0.005 gives 0.00 each. It hides the base
        /// method, so a RoundedTaxCalculator reference still reaches the base version.
        /// </summary>
        public decimal TotalTaxForInvoice(Invoice invoice)
        {
            //SPECIAL CASE. We need to always add tax to final sum of item sum
            //otherwise we could loose the penny.
            return Math.Round(
                (invoice.taxable ? invoice.details.Where(d => d.taxable).Sum(d => d.total) : decimal.Zero) * invoice.GetTaxRate()
                , FinalPriceRoundsTo);
        }

        public bool PricesShownWithTaxIncluded
        {
            get { return false; }
        }
    }
}
