/*
 * Product filter criteria that also carry a discount percentage and a rounding flag, which this
 * class only stores.
 */
using System.ComponentModel;


namespace Galtefen.JSMS.Business.Helpers.Filters.Products
{
    [TypeConverter(typeof(MyExpandableObjectConverter))]
    public class SalePromotionProductCriteria: ProductFilterCriteria {
        public decimal DiscountPercent { get; set; }
        public bool RoundUp { get; set; }
    }
}
