/*
 * Replaces a calculator's rate table with a new one holding the given rates and returns the same
 * instance for chaining.
 */
namespace Galtefen.Charm.Common.TaxCalculation
{
    public static class TaxCalculatorExtensions
    {
        public static TaxCalculator WithRates(this TaxCalculator tc, decimal tax1Rate, decimal tax2Rate = 0)
        {
            tc.RateTable = new TaxRateTable() { TaxRate1 = tax1Rate, TaxRate2 = tax2Rate };
            return tc;
        }
    }
}
