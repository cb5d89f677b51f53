/*
 * Read-only XPO mapping onto the viewProductInventoryHistory database object, with one row per
 * inventory change for a product and optionally a location. Each row carries the change type, who
 * made it, comments, the resulting on-hand and on-order quantities with their reserved parts, and
 * a timestamp.
 */
using System;
using Galtefen.JSMS.Business;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    [Persistent("viewProductInventoryHistory")]
    public class ProductInventoryHistory : XPLiteObject
    {
        public ProductInventoryHistory(Session s) : base(s) { }

        /// <summary>
        /// Builds a new lookup table on every read, mapping numeric change-type codes to labels,
        /// for example 302 to Purchase Order - Received, so reading it inside a loop allocates a
        /// table each time.
        /// </summary>
        public static ReadonlyLookupTable changeTypeLookupTable
        {
            get
            {
                return new ReadonlyLookupTable
                {
                    { 101, "Inventory Run Commits" },
                    { 200, "Invoice" },
                    { 301, "Purchase Order - Ordered" },
                    { 302, "Purchase Order - Received" },
                    { 303, "Purchase Order - Other" },
                    { 401, "Adjustment - Inventory Move" },
                    { 410, "Adjustment - Other" },
                    { 500, "Unknown" }
                };
            }
        }
        
        [Key]
        public int id { get; set; }

        public int changeTypeId { get; set; }

        public string changeType { get; set; }

        public User createdBy { get; set; }

        public string comments { get; set; }
        
        [Persistent("productId"), Association("ProductProductInventoryHistory")]
        public Product product { get; set; }

        [Persistent("productLocationId")]
        public ProductLocation productLocation { get; set; }

        public int qtyOnHand { get; set; }

        public int qtyOnHandReserved { get; set; }

        public int qtyOnOrder { get; set; }

        public int qtyOnOrderReserved { get; set; }

        public DateTime createdTime { get; set; }
    }
}
