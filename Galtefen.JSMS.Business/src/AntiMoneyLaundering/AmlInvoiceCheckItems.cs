/*
 * Plain data holder for a quantity and a unit price with and without tax.
 */
namespace Galtefen.JSMS.Business.AntiMoneyLaundering
{
    public class AmlInvoiceCheckItems
    {
        public int Qty { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal UnitPriceWithTax { get; set; }
    }
}
