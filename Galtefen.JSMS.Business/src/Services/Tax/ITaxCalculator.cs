/*
 * The tax contract: per-line amounts from price, quantity and product, per-invoice totals, and a
 * tax-inclusive product price, with primary and secondary taxes kept apart.
 */
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Tax
{
    public interface ITaxCalculator
    {
        decimal TaxAmountFor(decimal price, int qty, Product product, Model.Store.TaxTable taxTable = null);
        decimal SecondaryTaxAmountFor(decimal price, int qty, Product product, Model.Store.TaxTable taxTable = null);
        decimal TotalTaxForInvoice(Invoice invoice);
        decimal TotalSecondaryTaxForInvoice(Invoice invoice);
        decimal PriceIncludingTaxes(Product product);
        bool PricesShownWithTaxIncluded { get; }
    }
}
