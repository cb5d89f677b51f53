/*
 * Contracts for the calculator and its rate table. The calculator works forward from a base price,
 * backward from a tax-inclusive price, across a whole ticket, or strips taxes to a pre-tax price.
 * The secondary tax is applied only when the main tax is.
 */
using Galtefen.Charm.Common.TaxCalculation.Config;
using System.Collections.Generic;

namespace Galtefen.Charm.Common.TaxCalculation
{
    public interface ITaxCalculator
    {
        ITaxRateTable RateTable { get; set; }
        ITaxCalculationConfig Config { get; set; }
        /// <summary>
        /// The adjustments are added to the main and secondary tax before the final price is
        /// rounded.
        /// </summary>
        TaxCalculationResults CalculateTaxFor(decimal basePrice, bool applyTax2, bool applyTax1 = true, bool useValuesRounding = false, decimal taxAdjustment = 0, decimal secondaryTaxAdjustment = 0);
        TaxCalculationResults CalculateTaxFromPriceWithTaxes(decimal priceWithTaxes, bool applyTax2, bool applyTax1 = true);
        TicketTaxCalculationResult CalculateTaxForTicket(IEnumerable<TicketTaxDetail> details);
        decimal PreTaxPriceFor(decimal price, bool applyTax1, bool applyTax2);
    }

    public interface ITaxRateTable
    {
        /// <summary>
        /// Rates are fractions, for example 0.13 for 13%. They are added to 1 when taxes are
        /// stripped from a price.
        /// </summary>
        decimal TaxRate1 { get; set; }
        decimal TaxRate2 { get; set; }
    }
}
