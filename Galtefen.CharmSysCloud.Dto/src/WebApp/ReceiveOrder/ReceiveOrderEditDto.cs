/*
 * An editable receive order with header fields, a credit balance, error reporting, line Details
 * and log entries. Unlike the purchase order, it computes no totals. The constructor only starts
 * both collections as empty lists, so callers can enumerate them without a null check.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.ReceiveOrder
{
    public class ReceiveOrderEditDto
    {
        public Nullable<int> Id { get; set; }

        public int Type { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }

        public DateTime? BillDate { get; set; }

        public bool IsSubmitted { get; set; }

        public Nullable<int> Store_Id { get; set; }

        public Guid VendorGid { get; set; }

        public bool Errored { get; set; }

        public string ErrorMessage { get; set; }

        public decimal CreditBalance { get; set; }

        /// <summary>
        /// Collection of Line Items
        /// </summary>
        public IEnumerable<ReceiveOrderDetailEditDto> Details { get; set; }

        public IEnumerable<ReceiveOrderLogEditDto> EntryLogs { get; set; }

        public ReceiveOrderEditDto()
        {
            Details = new List<ReceiveOrderDetailEditDto>();

            EntryLogs = new List<ReceiveOrderLogEditDto>();
        }
    }

}
