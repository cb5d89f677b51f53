/*
 * Reduces inventory log entries to their net effect and can write that effect back, negated, into
 * a log. netChangeFrom groups entries by product, location and adjustment type, and sums the four
 * quantity fields. Groups that net to zero on all four are dropped. ReverseChangeToLog writes
 * negated totals, so a log built from it cancels that net change.
 */
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductInventoryLogNetChange
    {
        public Product product { get; set; }
        public ProductLocation productLocation { get; set; }
        public ProductInventoryLog.InventoryAdjustmentType adjustmentType { get; set; }
        public int qtyOnHand { get; set; }
        public int qtyOnOrder { get; set; }
        public int qtyOnHandReserved { get; set; }
        public int qtyOnOrderReserved { get; set; }

        public static IEnumerable<ProductInventoryLogNetChange> netChangeFrom(IEnumerable<ProductInventoryLog> log)
        {
            // Example: two entries for one product and location with the same type, qtyOnHand +5
            // and -5 with the other fields at 0, sum to all zeros and are filtered out. The query
            // is deferred, so it runs again each time the result is enumerated.
            return
            from g in log.GroupBy(l => new { l.product, l.productLocation, l.adjustmentType })
            select new ProductInventoryLogNetChange()
            {
                product = g.Key.product,
                productLocation = g.Key.productLocation,
                adjustmentType = g.Key.adjustmentType,
                qtyOnHand = g.Sum(l => l.qtyOnHand),
                qtyOnOrder = g.Sum(l => l.qtyOnOrder),
                qtyOnHandReserved = g.Sum(l => l.qtyOnHandReserved),
                qtyOnOrderReserved = g.Sum(l => l.qtyOnOrderReserved),
                
            } into gg where gg.qtyOnHand != 0 || gg.qtyOnHandReserved != 0 || gg.qtyOnOrder != 0 || gg.qtyOnOrderReserved != 0 select gg;
        }

        public void ReverseChangeToLog(ProductInventoryLog log)
        {
            log.product = this.product;
            log.productLocation = this.productLocation;
            log.adjustmentType = this.adjustmentType;
            // Example: a net qtyOnHand of 3 is written as -3.
            log.qtyOnHand = this.qtyOnHand * -1;
            log.qtyOnHandReserved = this.qtyOnHandReserved * -1;
            log.qtyOnOrder = this.qtyOnOrder * -1;
            log.qtyOnOrderReserved = this.qtyOnOrderReserved * -1;
        }
    }
}
