/*
 * Settings a tax calculator reads: rounding digits for intermediate values and final prices, a
 * price multiplier, the ticket method and whether prices include tax.
 */
namespace Galtefen.Charm.Common.TaxCalculation.Config
{
    public interface ITaxCalculationConfig
    {
        int ValuesRoundTo { get; set; }
        int FinalPriceRoundsTo { get; set; }
        int Multiplier { get; set; }
        TicketTaxCalculationMethod TicketTaxCalculationMethod { get; set; }
        bool PricesShownWithTaxIncluded { get; set; }
    }

    public enum TicketTaxCalculationMethod
    {
        /// <summary>
        /// Taxes are computed once on the ticket's taxable subtotals.
        /// </summary>
        FromTotal = 1,
        /// <summary>
        /// Taxes are computed per unit and then multiplied by quantity.
        /// </summary>
        FromUnitPrice = 2
    }
}
