/*
 * In-memory summary of one product's stock at one location: counts on hand and on order, the
 * reserved share of each, and the last time it was inventoried. All counts start at zero and both
 * references at null.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Exceptions;
using DevExpress.Xpo.Metadata;
using Newtonsoft.Json;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;

namespace Galtefen.JSMS.Business.Services.Business.Model
{
    public class ProductInventorySummary
    {

        public Product product { get; set; }

        public ProductLocation productLocation { get; set; }
        public int qtyOnHand { get; set; }
        public int qtyOnOrder { get; set; }
        public int qtyOnHandReserved { get; set; }
        public int qtyOnOrderReserved { get; set; }
        /// <summary>
        /// Null when no inventory time is known; the constructor leaves it unset.
        /// </summary>
        public DateTime? lastTimeInventoried { get; set; }

        public ProductInventorySummary()
        {
            qtyOnHand = 0;
            qtyOnOrder = 0;
            qtyOnHandReserved = 0;
            qtyOnOrderReserved = 0;
            this.product = null;
            this.productLocation = null;
        }

        public bool hasInventory()
        {
            // Any non-zero count, including a negative one, counts as having inventory; the
            // last-inventoried time plays no part.
            return qtyOnHand != 0 || qtyOnOrder != 0 || qtyOnHandReserved != 0 || qtyOnOrderReserved != 0;
        }
    }
}
