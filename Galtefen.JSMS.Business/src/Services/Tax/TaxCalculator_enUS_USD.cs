/*
 * Tax calculator tagged es-US, not USD-forced, rounding tax components and final prices to two
 * decimals.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-US", false)]
    public class TaxCalculator_enUS_USD : RoundedTaxCalculator, ITaxCalculator
    {
        public TaxCalculator_enUS_USD(IAppSession appSession)
            : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 2)
        {

        }
        public TaxCalculator_enUS_USD(TaxTable taxTable)
            : base(taxTable, 2, finalPriceRoundsTo: 2)
        {

        }

        /// <summary>
        /// Tax is taken on the rounded-once sum of taxable line totals, not on summed per-line
        /// taxes; an untaxable invoice gives zero. The method hides the base one rather than
        /// overriding it.
        /// </summary>
        public decimal TotalTaxForInvoice(Invoice invoice)
        {
            //SPECIAL CASE. We need to always add tax to final sum of item sum
            //otherwise we could loose the penny.
            return Math.Round(
                (invoice.taxable ? invoice.details.Where(d => d.taxable).Sum(d => d.total) : 0) * invoice.GetTaxRate()
                , FinalPriceRoundsTo);
        }

        public bool PricesShownWithTaxIncluded
        {
            get { return false; }
        }
    }
}
