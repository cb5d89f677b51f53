/*
 * Plain data shapes for batching web orders. One shape is a row per pending order with a selection
 * flag. The other is a pull report listing the chosen order numbers and, for each product, the
 * total quantity to pick along with up to three stock locations.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Services.Web.WebOrderBatch
{
    public class WebOrderBatchDetail
    {
        /// <summary>
        /// WebOrderBatchManager.getPullReportForSelectedItems reads only the rows where this is
        /// true.
        /// </summary>
        public bool selected { get; set; }
        public int id { get; set; }
        public string webOrderNumber { get; set; }
        public string customerName { get; set; }
        public DateTime orderDate { get; set; }
        public string shippingMethod { get; set; }
        /// <summary>
        /// Filled by WebOrderBatchManager as total minus tax and shipping, e.g. 110 - (8 + 12) =
        /// 90.
        /// </summary>
        public decimal subTotal { get; set; }
        public decimal total { get; set; }
    }

    public class WebOrderPullReportModel
    {
        public List<WebOrderHeader> listOfOrders { get; set; }
        public List<WebOrderItemToPull> listOfItemsToPull { get; set; }
        public WebOrderPullReportModel()
        {
            listOfOrders = new List<WebOrderHeader>();
            listOfItemsToPull = new List<WebOrderItemToPull>();
        }
    }

    public class WebOrderHeader
    {
        public string webOrderNumber { get; set; }
    }

    public class WebOrderItemToPull
    {
        public string styleNumber { get; set; }
        public string title { get; set; }
        public int qtyNeeded { get; set; }
        public string bin { get; set; }
        /// <summary>
        /// inventory1 to inventory3 expose the first three list entries as fixed properties and
        /// return null where the list is shorter, e.g. with two entries inventory3 is null.
        /// </summary>
        public WebOrderItemToPullInventoryStats inventory1 { get { if (inventory.Count > 0) { return inventory[0]; } else { return null; } } }
        public WebOrderItemToPullInventoryStats inventory2 { get { if (inventory.Count > 1) { return inventory[1]; } else { return null; } } }
        public WebOrderItemToPullInventoryStats inventory3 { get { if (inventory.Count > 2) { return inventory[2]; } else { return null; } } }

        public List<WebOrderItemToPullInventoryStats> inventory { get; set; }
        public WebOrderItemToPull()
        {
            inventory = new List<WebOrderItemToPullInventoryStats>();
        }
    }

    public class WebOrderItemToPullInventoryStats
    {
        public string location { get; set; }
        public int qtyAvailable { get; set; }
    }
}
