/*
 * Holds the two tax rates. EmptyTable is a shared instance whose rates stay zero unless it is
 * changed.
 */
namespace Galtefen.Charm.Common.TaxCalculation
{
    public class TaxRateTable : ITaxRateTable
    {
        public decimal TaxRate1 { get; set; }
        public decimal TaxRate2 { get; set; }
        public static TaxRateTable EmptyTable = new TaxRateTable();
    }
}
