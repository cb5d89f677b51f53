/*
 * Holds one day's inventory adjustment totals and renders them as a semicolon-separated text line.
 * The line is formatted with the invariant culture, so it does not change with the machine's
 * locale settings.
 */
using System;
using System.Globalization;

namespace Galtefen.Charm.Objects.DTO.Inventory
{
    public class StoreProductInventoryAdjustmentDailySummaryDto
    {
        public DateTime CreatedDate { get; set; }
        public int TotalQtyOut { get; set; }
        public int TotalQtyIn { get; set; }
        public decimal TotalCost { get; set; }
        public decimal TotalRetail { get; set; }
        public int Total { get; set; }
        public int CommentLengthTotal { get; set; }
        public int RevSum { get; set; }

        /// <summary>
        /// Writes only the date part of CreatedDate as yyyy-MM-dd, then each field in declared
        /// order with a trailing semicolon, the last included; for example 2 out, 5 in and cost
        /// 10.5 produce ";2;5;10.5;".
        /// </summary>
        public override string ToString()
        {
            return CreatedDate.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ";" +
                   TotalQtyOut.ToString(CultureInfo.InvariantCulture) + ";" +
                   TotalQtyIn.ToString(CultureInfo.InvariantCulture) + ";" +
                   TotalCost.ToString(CultureInfo.InvariantCulture) + ";" +
                   TotalRetail.ToString(CultureInfo.InvariantCulture) + ";" +
                   Total.ToString(CultureInfo.InvariantCulture) + ";" +
                   CommentLengthTotal.ToString(CultureInfo.InvariantCulture) + ";" +
                   RevSum.ToString(CultureInfo.InvariantCulture) + ";";
        }
    }
}
