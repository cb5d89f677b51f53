/*
 * Holds one day's inventory log totals for the four quantity fields plus Total and RevSum. It
 * renders them as a semicolon-separated line with the invariant culture.
 */
using System;
using System.Globalization;

namespace Galtefen.Charm.Objects.DTO.Inventory
{
    public class StoreProductInventoryLogDailySummaryDto
    {
        public DateTime CreatedDate { get; set; }
        public int QtyOnHand { get; set; }
        public int QtyOnHandReserved { get; set; }
        public int QtyOnOrder { get; set; }
        public int QtyOnOrderReserved { get; set; }
        public int Total { get; set; }
        public int RevSum { get; set; }

        /// <summary>
        /// Writes only the date part as yyyy-MM-dd, then the six ints in declared order, each
        /// followed by a semicolon, the trailing one included. That field order defines the line's
        /// format.
        /// </summary>
        public override string ToString()
        {
            return CreatedDate.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ";" +
                   QtyOnHand.ToString(CultureInfo.InvariantCulture) + ";" +
                   QtyOnHandReserved.ToString(CultureInfo.InvariantCulture) + ";" +
                   QtyOnOrder.ToString(CultureInfo.InvariantCulture) + ";" +
                   QtyOnOrderReserved.ToString(CultureInfo.InvariantCulture) + ";" +
                   Total.ToString(CultureInfo.InvariantCulture) + ";" +
                   RevSum.ToString(CultureInfo.InvariantCulture) + ";";
        }
    }
}
