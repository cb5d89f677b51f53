/*
 * Purchase order contract: status, type and ship method enums, name, number, vendor and shipping
 * address Gids, an invoice number, optional submitted and acknowledged dates, and read-only detail
 * lines and log entries.
 */
using System;
using System.Collections.Generic;


namespace Galtefen.Charm.Objects.Specs.Store.Inventory
{
    public interface IStorePurchaseOrder : IIdentifiedByGid
    {
        PurchaseOrderStatus Status { get; set; }
        PurchaseOrderType Type { get; set; }
        PurchaseOrderShipMethod ShipMethod { get; set; }

        string Name { get; set; }
        string Number { get; set; }
        Guid VendorGid { get; set; }
        string InvoiceNumber { get; set; }
        DateTime? SubmittedDate { get; set; }
        DateTime? AcknowledgedDate { get; set; }

        Guid ShippingAddressGid { get; set; }

        IEnumerable<IStorePurchaseOrderDetail> Details { get; }
        IEnumerable<IStorePurchaseOrderLogEntry> LogEntries { get; }
    }
}
