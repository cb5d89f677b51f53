/*
 * Defines plain report row types for inventory reports, and groups product count ages per
 * location. Types marked with the XPO NonPersistent attribute are not mapped to database tables.
 * ProductLocationCounts is a list holding one ProductLocationCountStat per location. Each call to
 * its Add method finds or creates that location's stat and passes the days since the product's
 * last count to the stat's own Add, which sorts it into an age bucket. The same call adds the
 * product's cost and quantity to the stat's running sums and rewrites the stat's last manual
 * inventory text.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Net.Mime.MediaTypeNames;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Inventory
{
    public class InventoryReorderLineItem
    {
        public string product_style { get; set; }
        public string product_title { get; set; }
        public string product_release { get; set; }
        public decimal product_cost { get; set; }
        public int qty_onhand { get; set; }
        public int qty_onorder { get; set; }
        public int qty_sold { get; set; }
        public int qty_to_order { get; set; }
        public string vendor { get; set; }
        public int prdId { get; set; }
        public string department { get; set; }
        public string collection { get; set; }
    }

    public class NegativeQtyInventory
    {
        public string locationName { get; set; }
        public int locationId { get; set; }
        public string product_style { get; set; }
        public string product_title { get; set; }
        public int qty_onhand { get; set; }
        public int prdId { get; set; }
        public int vendorId { get; set; }
        public string vendorName { get; set; }
        public decimal cost { get; set; }
        public decimal price { get; set; }
        public decimal total_cost { get; set; }
    }

    public class InventoryLocationQty
    {
        public string locationName { get; set; }
        public int locationId { get; set; }
        public string product_style { get; set; }
        public string product_title { get; set; }
        public int qty_onhand { get; set; }
        public int prdId { get; set; }
        public int vendorId { get; set; }
        public string vendorName { get; set; }
        public decimal cost { get; set; }
        public decimal price { get; set; }
        public decimal total_cost { get; set; }
    }

    public class InventoryMoves
    {
        public string locationName { get; set; }
        public string product_style { get; set; }
        public string product_title { get; set; }
        public int qty_onhand { get; set; }
        public int qty_moved { get; set; }
        public int prdId { get; set; }
        public int vendorId { get; set; }
        public string vendorName { get; set; }
        public string userName { get; set; }
        public int changeType { get; set; }
        public string ChangeTypeDescription { get; set; }
        public DateTime createdTime { get; set; }
        public string comments { get; set; }
    }

    public class InventorySum
    {
        public int productId { get; set; }
        public int qtySold { get; set; }
        public decimal qtySoldRetail { get; set; }
    }

    public class InventoryTopSelling
    {
        public int productId { get; set; }
        public int qtySold { get; set; }
        public string vendor { get; set; }
        public string styleNumber { get; set; }
        public string title { get; set; }
        public string department { get; set; }
        public string releaseDate { get; set; }
        public decimal qtySoldRetail { get; set; }
    }

    [NonPersistent]
    public class InventoryTopPerformers
    {
        public int productId { get; set; }
        public string styleNumber { get; set; }
        public string title { get; set; }
        public int vendorId { get; set; }
        public int qty { get; set; }
        public decimal total { get; set; }
        public int QtyBP { get; set; }
        public int QtyEP { get; set; }
        public decimal AvgQty { get; set; }
        public decimal TurnB { get; set; }
        public decimal Turn { get; set; }
    }

    [NonPersistent]
    public class InventoryTurn
    {
        public int productId { get; set; }
        public string styleNumber { get; set; }
        public decimal cost { get; set; }
        public string title { get; set; }
        public decimal retail { get; set; }
        public int vendorId { get; set; }
        public int opening_bal_qty { get; set; }
        public decimal opening_bal_val { get; set; }
        public int SalesQty { get; set; }
        public decimal SalesAmount { get; set; }
        public int ReturnQtyIN { get; set; }
        public decimal ReturnAmountOut { get; set; }
        public int RecievedOrdersQtyIn { get; set; }
        public decimal RecievedOrdersAmountIn { get; set; }
        public int RTVQtyOut { get; set; }
        public decimal RTVAmountOut { get; set; }
        public int adj_qty { get; set; }
        public decimal adj_val { get; set; }
        public int closing_bal_qty { get; set; }
        public decimal closing_bal_val { get; set; }
        public int delta_qty { get; set; }
        public decimal delta_val { get; set; }
        public decimal turn { get; set; }

    }

    public class ExternalInventory
    {
        public int id { get; set; }
        public int productId { get; set; }
        public string styleNumber { get; set; }
        public int externalLocationId { get; set; }
        public string externalLocationName { get; set; }
        public int qtyOnHand { get; set; }
        public DateTime timeStamp { get; set; }
        public decimal retailUSD { get; set; }
    }

    [NonPersistent]
    public class InventoryAssignedForCountDto
    {
        public int locationId { get; set; }
        public int productId { get; set; }
        /// <summary>
        /// Nullable, so a product that has never been counted can carry no date here.
        /// </summary>
        public DateTime? lastCountDate { get; set; }
        public decimal cost { get; set; }
        public int qty { get; set; }
        public string lastManualInventory { get; set; }
        public bool isAssigned { get; set; }
        public int daysSinceCount { get; set; }


        public string styleNumber { get; set; }
        public string productName { get; set; }
    }

    [NonPersistent]
    public class ProductLocationLastInventoried
    {
        public int LocationId { get; set; }
        public int ProductId { get; set; }
        /// <summary>
        /// Computed on every read from the local clock and truncated to whole days. A LastCountDate
        /// 10 days and 5 hours ago gives 10, and a future date gives zero or a negative number.
        /// </summary>
        public int DaysSinceLastCount => DateTime.Now.Subtract(LastCountDate).Days;
        public DateTime LastCountDate { get; set; }
    }

    /// <summary>
    /// Keeps at most one stat per ProductLocation instance, because Add looks up an existing entry
    /// before appending a new one.
    /// </summary>
    public class ProductLocationCounts : List<ProductLocationCountStat>
    {
        /// <summary>
        /// The location must not be null, because its id is read after the stat is created. Each
        /// call stands for one product at that location and counts it once in the stat's buckets
        /// and Total.
        /// </summary>
        public void Add(ProductLocation location, DateTime? lastCount, decimal cost, int qty, DateTime? lastManualInv)
        {
            var currentCulture = System.Globalization.CultureInfo.CurrentCulture;
            // The casts to object force reference equality. Two different ProductLocation
            // instances with the same id therefore get separate stats.
            var locationStat = this.FirstOrDefault(l => (object)l.Location == (object)location);
            if (locationStat == null)
            {
                locationStat = new ProductLocationCountStat { Location = location };
                Add(locationStat);
            }

            var id = location.id;
            // A missing date falls back to 1 January 2000, which is far more than 90 days back, so
            // an uncounted product always lands in Gte90.
            var days = DateTime.Now.Subtract(lastCount ?? new DateTime(2000, 1, 1)).Days;
            // Uses the same fallback, but this value is only shown in the text, and only when
            // lastManualInv is not null.
            var daysInv = DateTime.Now.Subtract(lastManualInv ?? new DateTime(2000, 1, 1)).Days;

            locationStat.Add(days);
            // Cost and quantity are plain sums across all products added for the location. No
            // per-unit figure is derived here.
            locationStat.Cost += cost;
            locationStat.Qty += qty;

            // The culture is matched by substring on its name, for example en-US or es-MX. For any
            // other culture LastManualInventory keeps its earlier value. Each matching call
            // overwrites the text, so it reflects the last product added.
            if (currentCulture.Name.Contains("en"))
            {
                // A null date yields an empty string. Otherwise the text is the date in
                // month/day/year order followed by the day count, such as "... 12 days".
                locationStat.LastManualInventory = lastManualInv == null ? "" : lastManualInv?.ToString("MM/dd/yyyy") + " " + daysInv.ToString() + " days";
            } else if (currentCulture.Name.Contains("es"))
            {
                // Same as the English case, but with day/month/year order and the Spanish word for
                // days.
                locationStat.LastManualInventory = lastManualInv == null ? "" : lastManualInv?.ToString("dd/MM/yyyy") + " " + daysInv.ToString() + " días";
            }
        }
    }

    [NonPersistent]
    public class ProductLocationCountStat
    {
        public ProductLocation Location { get; set; }
        /// <summary>
        /// Reads through Location, so reading this or LocationId throws if Location was never set.
        /// </summary>
        public string LocationName => Location.description;
        public int LocationId => Location.id;
        public int Lt15 { get; set; }
        public int Lt30 { get; set; }
        public int Lt60 { get; set; }
        public int Lt90 { get; set; }
        public int Gte90 { get; set; }
        public int Total { get; set; }
        public bool IsAssigned { get; set; }
        public int DaysSinceCount { get; set; }
        public string LastManualInventory { get; set; }
        public int Qty { get; set; }
        public decimal Cost { get; set; }

        /// <summary>
        /// The buckets are half-open ranges: 14 goes to Lt15, 15 and 29 go to Lt30, 30 goes to
        /// Lt60, 89 goes to Lt90, and 90 goes to Gte90. Negative days, from future dates, fall into
        /// Lt15. Total grows by the same count on every call, so it always equals the sum of the
        /// five buckets.
        /// </summary>
        internal void Add(int days, int count = 1)
        {
            if (days < 15)
                Lt15 += count;
            else if (days < 30)
                Lt30 += count;
            else if (days < 60)
                Lt60 += count;
            else if (days < 90)
                Lt90 += count;
            else
                Gte90 += count;

            Total += count;
        }

        /// <summary>
        /// Nested inside ProductLocationCountStat, so outside code must name it through that class.
        /// </summary>
        [NonPersistent]
        public class InventoryBreackDown
        {
            public int locationId { get; set; }
            public string styleNumber { get; set; }
            public string description { get; set; }
            public decimal cost { get; set; }
            public int piecesOnDisplay { get; set; }
            public int piecesInStock { get; set; }
            public int damagedPieces { get; set; }
            public int reservedPieces { get; set; }
            public DateTime createdTime { get; set; }
            public bool isDisplay { get; set; }
            public bool isDamaged { get; set; }
            public bool isReserved { get; set; }
            /// <summary>
            /// Carries no logic tying it to the three piece counts above. Whatever fills the row
            /// sets it.
            /// </summary>
            public int totalStock { get; set; }
        }
    }



}
