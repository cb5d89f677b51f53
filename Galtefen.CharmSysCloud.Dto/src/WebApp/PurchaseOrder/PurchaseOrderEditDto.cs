/*
 * An editable purchase order with header fields, line Details and log entries. The constructor
 * starts both collections empty, so the computed totals work on a new order.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.PurchaseOrder
{
    public class PurchaseOrderEditDto
    {
        public Nullable<int> Id { get; set; }

        public int Status { get; set; }

        public int Type { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }

        public string InvoiceNumber { get; set; }

        public DateTime? SubmittedDate { get; set; }

        public DateTime? AcknowledgedDate { get; set; }

        public Nullable<int> Store_Id { get; set; }

        public Guid VendorGid { get; set; }

        public bool Errored { get; set; }

        public string ErrorMessage { get; set; }

        public Guid ShippingAddressGid { get; set; }

        public string ShippingAddressEditCode { get; set; }

        public string ShippingAddressName { get; set; }

        /// <summary>
        /// Collection of Line Items
        /// </summary>
        public IEnumerable<PurchaseOrderDetailEditDto> Details { get; set; }

        public IEnumerable<PurchaseOrderLogEditDto> EntryLogs { get; set; }

        /// <summary>
        /// The sum of the line item costs
        /// </summary>
        public decimal TotalCost
        {
            get
            {
                // Sums each line's stored TotalCost; for example, lines of 10.50 and 4.25 give
                // 14.75. Details must not be null, and a lazily evaluated sequence is enumerated
                // twice, once by Any and once by Sum.
                return Details.Any() ? Details.Sum(x => x.TotalCost) : 0.0M;
            }
        }

        /// <summary>
        /// The sum of the quantities of the line items.
        /// </summary>
        public int TotalQty
        {
            get
            {
                // Adds QtyOrdered over all lines; for example, 3 and 2 give 5. An int sum past
                // int.MaxValue throws OverflowException.
                return Details.Any() ? Details.Sum(x => x.QtyOrdered) : 0;
            }
        }

        public PurchaseOrderEditDto()
        {
            Details = new List<PurchaseOrderDetailEditDto>();

            EntryLogs = new List<PurchaseOrderLogEditDto>();
        }

    }
}
