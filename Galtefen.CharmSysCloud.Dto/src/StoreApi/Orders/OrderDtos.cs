using System;
using System.Collections.Generic;
using Galtefen.CharmSysCloud.Dto.WebApp.Orders;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.Orders
{
    /// <summary>
    /// Web order pushed from the cloud to a store, including customer, lines, totals and card
    /// details.
    /// </summary>
    public class StoreOrderDto
    {
        public Guid Gid          { get; set; }
        
        public string OrderSourceCode { get; set; }
        public string OrderNumber { get; set; }

        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerPhone { get; set; }

        public string CustomerAddress1 { get; set; }
        public string CustomerAddress2 { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerState { get; set; }
        public string CustomerZipCode { get; set; }

        public string PromoCode { get; set; }

        public IEnumerable<StoreOrderDetailDto> Details { get; set; }

        public decimal SubTotal { get; set; }
        public decimal Tax { get; set; }
        /// <summary>
        /// Totals travel as given; nothing here checks that SubTotal plus Tax equals Total or
        /// matches the detail lines.
        /// </summary>
        public decimal Total { get; set; }

        /// <summary>
        /// Null when no ready-by time is set.
        /// </summary>
        public DateTime? ReadyByTime { get; set; }


        /// <summary>
        /// Expiration month and year are plain ints with no range enforced by this type.
        /// </summary>
        public string CreditCardNumber { get; set; }
        public int ExpirationMonth { get; set; }
        public int ExpirationYear { get; set; }
        public string CvvCode { get; set; }

    }

    /// <summary>
    /// One order line; Gid identifies the line and ProductGid the product it refers to.
    /// </summary>
    public class StoreOrderDetailDto
    {
        public Guid ProductGid { get; set; }
        public Guid Gid { get; set; }
        public int Qty { get; set; }
        public decimal ListPrice { get; set; }
        public decimal Price { get; set; }
        public decimal Total { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal PromoPrice { get; set; }
        /// <summary>
        /// Promo fields sit on each line as well as on the order, so a promo can apply to single
        /// lines.
        /// </summary>
        public decimal MinimumPurchaseRequirement { get; set; }
        public string PromoCode { get; set; }
    }

    /// <summary>
    /// Moves a synced web order to a new status, keyed by the store-side gid.
    /// </summary>
    public class StoreOrderStatusUpdateDto
    {
        /// <summary>
        /// The 'SyncedGid' of the cloud.  The 'gid' column in the store database.
        /// </summary>
        public Guid Gid { get; set; }

        /// <summary>
        /// New status to set the underlying web order to
        /// </summary>
        public OrderDto.OrderStatuses NewStatus { get; set; }
    }

    /// <summary>
    /// Adds a log message to a synced web order, keyed by the store-side gid.
    /// </summary>
    public class StoreOrderLogUpdateDto
    {
        /// <summary>
        /// The 'SyncedGid' of the cloud.  The 'gid' column in the store database.
        /// </summary>
        public Guid Gid { get; set; }

        /// <summary>
        /// Message to insert into the session is created, and always into the log file.
        /// </summary>
        public string Message { get; set; }
    }

}
