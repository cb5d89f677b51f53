/*
 * One price row for each currency and price level, with optional cost and price and a group option
 * name and value pair.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Product
{
    public class ProductPricingDto : DataObjectDto
    {
        public int CurrencyId { get; set; }

        public int PriceLevelId { get; set; }

        public Nullable<decimal> Cost { get; set; }

        public Nullable<decimal> Price { get; set; }

        public string GroupOptionName { get; set; }

        public string GroupOptionValue { get; set; }
    }
}
