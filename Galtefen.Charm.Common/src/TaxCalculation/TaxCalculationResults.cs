/*
 * Result of one price calculation: base, each tax and its rate, and the final price.
 * PriceWithTaxesValueRounded is set only by CalculateTaxFor's normal path and otherwise stays 0.
 */
namespace Galtefen.Charm.Common.TaxCalculation
{
    public class TaxCalculationResults
    {
        public decimal BasePrice { get; set; }
        public decimal MainTax { get; set; }
        public decimal SecondaryTax { get; set; }
        public decimal PriceWithTaxes { get; set; }
        public decimal MainTaxRate { get; set; }
        public decimal SecondaryTaxRate { get; set; }

        public decimal PriceWithTaxesValueRounded { get; set; }

        /// <summary>
        /// Shows what final-price rounding changed. Example: 11.30 final against 11.31
        /// value-rounded gives -0.01.
        /// </summary>
        public decimal RoundingErrorAmount
        {
            get 
            { 
                return PriceWithTaxes - PriceWithTaxesValueRounded; 
            }
        }
    }
}
